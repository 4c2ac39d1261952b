/*
 * Implements the main window's commands for opening and closing the locator and routing child
 * windows, choosing which resource to schedule, and opening the modal list editors for data types.
 * Most list editors follow one sequence: show a wait cursor, pick modification or consultation
 * mode from the planning state and the user's rights, show the dialog, then refresh data and menus
 * from the editor's flags. Replanning follows its own order: freeze the application if needed, run
 * the planning automaton under a progress display, update modified tasks, then unfreeze only if
 * this call did the freezing. Closing the locator or the routing form also cancels the special
 * filter and highlight those windows started, using the shared _shtSourceFiltreSpeciale marker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using VelneTro;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmMain : IMainWindow
    {
        /// <summary>
        /// Shows the locator, creating it again if it was never built or has been disposed, then
        /// syncs its selection with the first task selected in the Gantt view.
        /// </summary>
        public void Action_Affiche_Localiseur()
        {
            // Lays out the icons of minimized MDI child windows before the locator is shown.
            LayoutMdi(MdiLayout.ArrangeIcons);
            // With no routing form open, any remembered highlight is dropped.
            if (this._frmGamme is null)
            {
                _lastEvidence = null;
            }
            // A disposed locator cannot be shown again, so a new one is built, configured and
            // shown as an owned window.
            if (_frmLocaliseur is null || ((Control)_frmLocaliseur).IsDisposed)
            {
                _frmLocaliseur = new frm_Localiseur(_oBag, _oPlanning);
                _frmLocaliseur.StartPosition = FormStartPosition.Manual;
                // The start date defaults to today's date from the planning's system registry. The
                // field keeps its value after the locator closes, so a rebuilt locator reopens on
                // the last date used.
                if (!_dteCouranteLocalisateur.HasValue)
                {
                    _dteCouranteLocalisateur = _oPlanning.SysRegistre.GetDateNow().Date;
                }
                _frmLocaliseur.Date_Debut = _dteCouranteLocalisateur.Value;
                _frmLocaliseur.MainForm = this;
                _frmLocaliseur.Formulaire_Configurer();
                _frmLocaliseur.Show((IWin32Window)this);
            }
            // Highlighting in the locator is suspended when general highlighting is on, or when a
            // special highlight or filter is active that the locator itself did not start (source
            // 1 is the value this class resets when the locator closes).
            if ((Evidence.Actif || ((_blnEvidenceSpeciale || _blnFiltrageSpeciale) && _shtSourceFiltreSpeciale != 1)) && _frmLocaliseur is not null && !((Control)_frmLocaliseur).IsDisposed)
            {
                _frmLocaliseur.Suspend_Mise_En_Evidence(true);
            }
            // With no Gantt form or no selected task, the locator gets null and shows no current
            // task.
            if (_frmGantt is not null && _frmGantt.GetListeTacheSelectionnee().Count >= 1)
            {
                _frmLocaliseur.Changement_Selection(_frmGantt.GetListeTacheSelectionnee()[0]);
            }
            else
            {
                _frmLocaliseur.Changement_Selection(null);
            }
            // Makes the locator a top-level window that is not kept above other applications.
            _frmLocaliseur.TopLevel = true;
            _frmLocaliseur.TopMost = false;
            ((Control)_frmLocaliseur).Focus();
            ((RibbonItem)rbtAccueil_Localiseur).Checked = true;
        }

        /// <summary>
        /// Passes the request to the Gantt form. It does nothing when no Gantt form exists.
        /// </summary>
        public void Action_Fermer_Ordonnancement_Ressource()
        {
            if (_frmGantt is not null)
            {
                _frmGantt.Action_Fermer_Ordonnancer_Ressource();
            }
        }

        /// <summary>
        /// Fermer la gamme courante
        /// </summary>
        public void Action_Fermer_Gamme_Courante(bool p_blnInterne)
        {
            // With p_blnInterne false the form is not saved, closed or disposed here. Only the
            // reference is dropped and the special filter is reset.
            if (_frmGamme is not null)
            {
                // Saving comes before Close so the form's state is kept before it is torn down.
                if (p_blnInterne && !_frmGamme.IsDisposed)
                {
                    _frmGamme.Formulaire_Sauvegarder();
                    _frmGamme.Close();
                    if (_frmGamme is not null)
                    {
                        ((Component)(object)_frmGamme).Dispose();
                    }
                }
                // A special filter or highlight started from the routing form (source 2) is
                // switched off in both its filter and highlight modes. The source marker is then
                // set back to -1 so other windows stop treating it as active.
                if (_blnEvidenceSpeciale || _blnFiltrageSpeciale)
                {
                    if (_shtSourceFiltreSpeciale == 2)
                    {
                        Action_Filtrer_Liste_Speciale(2, p_Actif: false, null, false);
                        Action_Mettre_En_Evidence_Liste_Speciale(2, p_Actif: false, null, false);
                        _shtSourceFiltreSpeciale = -1;
                    }
                }
                // Clearing the field lets Action_Affiche_Localiseur detect that no routing form is
                // open.
                _frmGamme = null;
            }
            ((RibbonItem)rbtAccueil_Gamme_Courante).Checked = false;
        }

        /// <summary>
        /// Fermer le Localiseur
        /// </summary>
        public void Action_Fermer_Localiseur(bool p_blnInterne)
        {
            // Follows the same sequence as closing the routing form, but the reference is cleared
            // before the special filter reset, and only a filter started from the locator (source
            // 1) is cancelled.
            if ((object?)_frmLocaliseur != null)
            {
                if (p_blnInterne && !((Control)_frmLocaliseur).IsDisposed)
                {
                    _frmLocaliseur.Formulaire_Sauvegarder();
                    _frmLocaliseur.Close();
                    if (_frmLocaliseur is not null)
                    {
                        ((Component)(object)_frmLocaliseur).Dispose();
                    }
                }
                _frmLocaliseur = null;
                if (_blnEvidenceSpeciale || _blnFiltrageSpeciale)
                {
                    if (_shtSourceFiltreSpeciale == 1)
                    {
                        Action_Filtrer_Liste_Speciale(1, p_Actif: false, null, false);
                        Action_Mettre_En_Evidence_Liste_Speciale(1, p_Actif: false, null, false);
                        _shtSourceFiltreSpeciale = -1;
                    }
                }
            }
            ((RibbonItem)rbtAccueil_Localiseur).Checked = false;
        }

        public void Action_Localiser_Taches(claZoneDonnee? p_ZoneDonnee = null, string p_strCode = "")
        {
            MessageBox.Show((IWin32Window)(object)this, "Fonctionnalité bientôt disponible", "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Resolves which resource to schedule when none is given, then opens resource scheduling
        /// for it. p_Code_Ressource must not be null because it is trimmed first. A blank code with
        /// no planning loaded is passed on unchanged.
        /// </summary>
        public void Action_Planifier_Taches(string p_Code_Ressource)
        {
            if (string.IsNullOrEmpty(p_Code_Ressource.Trim()) && _oPlanning is not null)
            {
                // The first source is the resource of the current task.
                if (_oPlanning.Tache_Courante is not null)
                {
                    p_Code_Ressource = _oPlanning.Tache_Courante.COD_RESSOURCE;
                }
                else if ((object?)_frmGantt is not null && _frmGantt.Projection_Selectionnee(ref p_Code_Ressource))
                {
                    if (string.IsNullOrEmpty(p_Code_Ressource.Trim()))
                    {
                        return;
                    }
                }
                else
                {
                    // The last fallback is the resource with the lowest Ordre in the group with
                    // the lowest Ordre. The strict comparison keeps the first item when two share
                    // an order. Example: groups with Ordre 3, 1 and 1 give the second group.
                    claAppGestionGroupeRessource groupePrioritaire = null;
                    int intOrdreGroupe = int.MaxValue;
                    foreach (claAppGestionGroupeRessource groupe in claAppGestionGroupeRessource.GetListe(_oBag, _oPlanning, true))
                    {
                        if (intOrdreGroupe > groupe.Ordre)
                        {
                            groupePrioritaire = groupe;
                            intOrdreGroupe = groupe.Ordre;
                        }
                    }
                    // If the chosen group has no resources, the blank code is kept and passed on.
                    // If no group exists at all, nothing is scheduled.
                    if (groupePrioritaire is not null)
                    {
                        int intOrdreRessource = int.MaxValue;
                        foreach (claAppGestionRessource ressource in groupePrioritaire.GetListeRessource())
                        {
                            if (intOrdreRessource > ressource.Ordre)
                            {
                                p_Code_Ressource = ressource.Code_Ressource;
                                intOrdreRessource = ressource.Ordre;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            IMW_Action_Ordonnancer_Ressource(p_Code_Ressource);
        }

        /// <summary>
        /// Routes a data zone to the matching list editor by its TypeDonnee. The comparison uses
        /// the current culture and ignores case, kana type and width, so "ressource" matches
        /// "RESSOURCE". A null type counts as empty, and an unknown type does nothing.
        /// </summary>
        public void Action_Lister_Donnees(claZoneDonnee p_ZoneDonnee)
        {
            string typeDonnee = p_ZoneDonnee.TypeDonnee ?? "";
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(typeDonnee, "GROUPE_RESSOURCE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                Action_Lister_Groupe_Ressources();
                return;
            }

            typeDonnee = p_ZoneDonnee.TypeDonnee ?? "";
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(typeDonnee, "RESSOURCE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                Action_Lister_Ressources();
                return;
            }

            typeDonnee = p_ZoneDonnee.TypeDonnee ?? "";
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(typeDonnee, "ENTITE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                // Entities and technical elements open on the number carried by the zone.
                // Operations open with an empty filter.
                Action_Lister_Entites(p_ZoneDonnee.NumDonnee);
                return;
            }

            typeDonnee = p_ZoneDonnee.TypeDonnee ?? "";
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(typeDonnee, "ELEMENT_TECHNIQUE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                Action_Lister_Elements_Techniques(p_ZoneDonnee.NumDonnee);
                return;
            }

            typeDonnee = p_ZoneDonnee.TypeDonnee ?? "";
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(typeDonnee, "OPERATION", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                Action_Lister_Operations("");
            }
        }

        /// <summary>
        /// Opens the entity list editor for one entity type. It refreshes entity data only when the
        /// dialog returns OK and the planning is not read-only.
        /// </summary>
        public void Action_Lister_Entites(int p_Num_Entite)
        {
            frmListeEntites p_frmFormulaire;
            claAppGestionConfigEntite p_Objet_Gestion = null;

            // When no configuration object can be built for this entity number, the method returns
            // before the cursor changes or any form is created.
            if (!claAppGestionConfigEntite.Factory(_oPlanning, p_Num_Entite, ref p_Objet_Gestion, false))
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            p_frmFormulaire = new frmListeEntites(_oBag, _oPlanning);
            // Modification mode needs a planning that is neither in consultation nor restricted,
            // plus an administrator level or the parameter-management role. Every other case opens
            // read-only. The non-short-circuit & evaluates both sides in all cases.
            if (!(Planning_Consultation | Planning_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePriv_Gestion_Parametres)))
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Modification, p_Num_Entite);
            }
            else
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Consultation, p_Num_Entite);
            }
            Cursor = Cursors.Default;
            if (p_frmFormulaire.ShowDialog((IWin32Window)(object)this) == DialogResult.OK && !Planning_Consultation)
            {
                // The refresh key carries the entity number. Entity 7, for example, gives
                // "ENTITE_7".
                MDI_Raffraichir_Donnees("ENTITE_" + p_Num_Entite.ToString());
            }
            // Menus are rebuilt after any close, since the dialog may have changed data they
            // depend on. The form is disposed last.
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            p_frmFormulaire.Dispose();
        }

        /// <summary>
        /// Opens the technical element list. Unlike entities, the right needed is resource
        /// management. The refresh depends on the editor's Actualise_Planning flag, not on the
        /// dialog result.
        /// </summary>
        public void Action_Lister_Elements_Techniques(int p_Num_Element)
        {
            Cursor = Cursors.WaitCursor;
            frmListeElementTechniques p_frmFormulaire = new frmListeElementTechniques(_oBag, _oPlanning);
            if (!(Planning_Consultation | Planning_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePriv_Gestion_Ressources)))
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Modification, p_Num_Element);
            }
            else
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Consultation, p_Num_Element);
            }
            Cursor = Cursors.Default;
            p_frmFormulaire.ShowDialog((IWin32Window)(object)this);
            if (!Planning_Consultation && p_frmFormulaire.Actualise_Planning)
            {
                // The key carries the element number, such as "ELEMENT_TECHNIQUE_3" for element 3.
                MDI_Raffraichir_Donnees("ELEMENT_TECHNIQUE_" + p_Num_Element.ToString());
            }
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            p_frmFormulaire.Dispose();
        }

        /// <summary>
        /// Opens the reference data list with parameter-management rights. It triggers no data
        /// refresh afterwards and only rebuilds the quick and file menus.
        /// </summary>
        public void Action_Lister_Donnees_Reference(int p_Num_Donnee_Ref)
        {
            Cursor = Cursors.WaitCursor;
            frmListeDonneesRef p_frmFormulaire = new frmListeDonneesRef(_oBag, _oPlanning);
            if (!(Planning_Consultation | Planning_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePriv_Gestion_Parametres)))
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Modification, p_Num_Donnee_Ref);
            }
            else
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Consultation, p_Num_Donnee_Ref);
            }
            Cursor = Cursors.Default;
            p_frmFormulaire.ShowDialog((IWin32Window)(object)this);
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            p_frmFormulaire.Dispose();
        }

        /// <summary>
        /// Opens the calculation method editor for one method type, then applies the effects of any
        /// changed formulas for that type. It collects whether the display must refresh and whether
        /// the colour menu must reload, and acts on both after the form is disposed.
        /// </summary>
        public void Action_Lister_Methodes_Calcul(eTypeMethodeCalcul p_Type_Methodes_Calcul)
        {
            // True only when this method froze the application. Unfreezing at the end then undoes
            // its own freeze and never one made by the caller.
            bool blnApplicationDejaGelee = false;
            bool blnRafraicr = false;
            bool blnActBarreCouleur = false;
            Cursor = Cursors.WaitCursor;
            frmListeMethodesCalcul p_frmFormulaire = new frmListeMethodesCalcul(_oBag, _oPlanning);
            if (!(Planning_Consultation | Planning_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePriv_Gestion_Parametres)))
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Modification, p_Type_Methodes_Calcul);
            }
            else
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Consultation, p_Type_Methodes_Calcul);
            }
            Cursor = Cursors.Default;
            p_frmFormulaire.ShowDialog((IWin32Window)(object)this);
            // After the editor asks for recompilation, formulas are rebuilt once, the work for the
            // given type runs, and RecompilationEffectue is called. This also happens for types
            // the switch does not handle.
            if (p_frmFormulaire.DoitRecompiler)
            {
                _oPlanning.Compilateur.ReCompile();
                switch (p_Type_Methodes_Calcul)
                {
                    case eTypeMethodeCalcul.TempsReglage:
                    case eTypeMethodeCalcul.Cadence:
                        {
                            // Setup time and rate formulas feed task durations, so when the editor
                            // asks for it, the affected activity-resource pairs are reset and the
                            // planning is smoothed again.
                            if (p_frmFormulaire.DoitLancerCalculTaches)
                            {
                                MessageBox.Show((IWin32Window)(object)this, _oBag.Local.GetText(Asy.Id_Res, "_#3693", "La modification d'une ou plusieurs formule programmable va entrainer le recalcul des temps des tâches."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                if (!_Application_Gelee)
                                {
                                    Formulaire_Geler_Application(p_Bln_Gel: true, p_Bln_ForceVerifInteraction: true);
                                    blnApplicationDejaGelee = true;
                                }
                                string strCodeActivite = string.Empty;
                                string strCodeRessource = string.Empty;
                                List<string> lstAffectations = new List<string>();
                                foreach (claAppGestionMethodeCalcul methodeCalcul in _oPlanning.MethodesCalculPlanning.FindA_Recompiler())
                                {
                                    lstAffectations.AddRange((IEnumerable<string>)methodeCalcul.Affectations);
                                    foreach (string strAffectation in lstAffectations)
                                    {
                                        // Each assignment string is split into an activity code
                                        // and a resource code. The matching activity-resource
                                        // record gets Change_Valeur_Defaut(-1), is saved only when
                                        // Valider succeeds, and is unloaded whether or not it was
                                        // loaded.
                                        claAppGestionMethodeCalcul.GetActiviteRessourceFromAffectation(strAffectation, ref strCodeActivite, ref strCodeRessource);
                                        claAppGestionActiviteRessource activiteRessource = new claAppGestionActiviteRessource(_oBag, _oPlanning);
                                        if (claAppGestionActiviteRessource.Factory(_oPlanning, strCodeActivite, strCodeRessource, ref activiteRessource, true))
                                        {
                                            activiteRessource.Change_Valeur_Defaut(-1);
                                            int intErreur = -1;
                                            if (((claAppGestionRoot)activiteRessource).Valider(ref intErreur))
                                            {
                                                ((claAppGestionRoot)activiteRessource).Enregistrer();
                                            }
                                        }
                                        ((claAppGestionRoot)activiteRessource).Decharger();
                                    }
                                }
                                _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2167", "Actualisation des données");
                                _oBag.Progression.Start();
                                _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2169", "Lissage du planning"));
                                try
                                {
                                    // Runs the planning automaton synchronously, with alert update
                                    // and locked-task checks, no history, and manual activation
                                    // after the automaton.
                                    _oPlanning.IndusTache_AutomatePlanification(null, null, ClaAppPlanning.ePlanif_MajAlertes.ePlanifMajAlert_Synchrone, ClaAppPlanning.ePlanif_Historisation.Non, ClaAppPlanning.ePlanif_ActivationManuelle.ePlanifActivationManuelle_ApresAutomate, ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanifVerifVerrouillees_Synchrone, false);
                                }
                                catch (claException exception)
                                {
                                    // A planning error is shown, then the planning aid and
                                    // calibration are turned off and the planning menu is rebuilt.
                                    // Execution continues to the task update either way.
                                    MessageBox.Show((IWin32Window)(object)this, exception.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                                    Configuration_Menu_Planification();
                                }
                                _oBag.Progression.ModifierProgression1(50, _oBag.Local.GetText(Asy.Id_Res, "_#2170", "Actualisation des tâches"));
                                // Pushes the tasks changed by the smoothing to the open views.
                                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                                if (_oBag.Progression.Visible)
                                {
                                    _oBag.Progression.Stop();
                                }
                                if (blnApplicationDejaGelee)
                                {
                                    Formulaire_Geler_Application(p_Bln_Gel: false, p_Bln_ForceVerifInteraction: true);
                                }
                            }
                            break;
                        }
                    case eTypeMethodeCalcul.Couleur:
                    case eTypeMethodeCalcul.DonneeProgrammable:
                        {
                            // Colour and programmable data formulas change only how tasks are
                            // drawn. The display refreshes only if an assignment names the display
                            // mode active in the Gantt form, and the colour menu reloads in every
                            // case.
                            blnActBarreCouleur = true;
                            int intIdModeAffichage = -1;
                            foreach (claAppGestionMethodeCalcul methodeCalcul in _oPlanning.MethodesCalculPlanning.FindA_Recompiler())
                            {
                                foreach (string strAffectation in methodeCalcul.Affectations)
                                {
                                    claAppGestionMethodeCalcul.GetModeAffichageFromAffectation(strAffectation, ref intIdModeAffichage);
                                    if (_frmGantt is not null && _frmGantt.FormStatus is not null && intIdModeAffichage == _frmGantt.FormStatus.AffichageActif.Enregistrement.ID_MODE_AFFICHAGE)
                                    {
                                        blnRafraicr = true;
                                        // This break leaves only the inner loop over one method's
                                        // assignments. Later methods are still checked.
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    case eTypeMethodeCalcul.ContraintesTechniques:
                        {
                            // Rechecks every task against the expert constraint formula of its
                            // resource. Resource codes are compared by culture rules without case,
                            // kana or width.
                            string strMessage = string.Empty;
                            bool blnBloquant = false;
                            foreach (claAppGestionRessource ressource in claAppGestionRessource.GetListe(_oBag, _oPlanning))
                            {
                                if (ressource.Active_Formule_Contrainte_Expert)
                                {
                                    foreach (claAppGestionTache tache in _oPlanning.Collection_Taches.Values)
                                    {
                                        strMessage = string.Empty;
                                        blnBloquant = false;
                                        if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(tache.Code_Ressource ?? "", ressource.Code_Ressource ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                                        {
                                            // An incompatible task gets a resource warning alert.
                                            // A compatible task loses that alert if it had one.
                                            // Either change makes the display refresh.
                                            if (!ressource.Est_Tache_Compatible(tache, ref strMessage, ref blnBloquant))
                                            {
                                                bool blnAlerteAjoutee = false;
                                                tache.Alertes.Ajouter_Alerte(eFamille_Alerte.eFamAlerte_Ressource, eClasse_Alerte.eClasAlerte_Avertissement, eNumero_Alerte.eNumAlerte_Formule_Contrainte_Expert, 0, tache.Date_Debut_Tache, tache.Date_Fin_Tache, ref blnAlerteAjoutee);
                                                blnRafraicr = true;
                                            }
                                            else if (tache.Alertes.Supprimer_Alerte(eFamille_Alerte.eFamAlerte_Ressource, eClasse_Alerte.eClasAlerte_Avertissement, eNumero_Alerte.eNumAlerte_Formule_Contrainte_Expert, 0))
                                            {
                                                blnRafraicr = true;
                                            }
                                        }
                                    }
                                    // Skips the cleanup loop below, which is only for resources
                                    // whose expert formula is off.
                                    continue;
                                }
                                // When a resource's expert formula is off, the constraint alert is
                                // removed from all its tasks.
                                foreach (claAppGestionTache tache in _oPlanning.Collection_Taches.Values)
                                {
                                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(tache.Code_Ressource ?? "", ressource.Code_Ressource ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0 && tache.Alertes.Supprimer_Alerte(eFamille_Alerte.eFamAlerte_Ressource, eClasse_Alerte.eClasAlerte_Avertissement, eNumero_Alerte.eNumAlerte_Formule_Contrainte_Expert, 0))
                                    {
                                        blnRafraicr = true;
                                    }
                                }
                            }
                            break;
                        }
                    case eTypeMethodeCalcul.QuantiteRS:
                        {
                            foreach (claAppGestionMethodeCalcul methodeCalcul in _oPlanning.MethodesCalculPlanning.FindA_Recompiler())
                            {
                                foreach (string strAffectation in methodeCalcul.Affectations)
                                {
                                    // For this type, each assignment is used as a key into the
                                    // resource collection. Keys that match no resource are
                                    // skipped.
                                    claAppGestionRessource ressource = (claAppGestionRessource)_oPlanning.Collection_Ressources[(object)strAffectation];
                                    if (ressource is null)
                                    {
                                        continue;
                                    }
                                    foreach (claAppGestionTache tache in _oPlanning.Collection_Taches.Values)
                                    {
                                        // Only tasks not yet started that end today or later, on
                                        // the matching resource, have their needs recomputed with
                                        // this method's identifier.
                                        if (!tache.Commencer && tache.Date_Fin_Tache >= _oPlanning.SysRegistre.GetDateNow().Date && System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(tache.Code_Ressource ?? "", ressource.Code_Ressource ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                                        {
                                            tache.Calcul_Valeur_Besoins(methodeCalcul.Identifiant);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                }
                _oPlanning.MethodesCalculPlanning.RecompilationEffectue();
            }
            // Even without recompilation, an editor that asks for refresh on colour or
            // programmable data formulas triggers a check of the active Gantt display. This branch
            // reads _frmGantt.FormStatus without a null check, so it expects the Gantt form to be
            // open.
            if (p_frmFormulaire.DoitActualiser && (p_Type_Methodes_Calcul == eTypeMethodeCalcul.Couleur || p_Type_Methodes_Calcul == eTypeMethodeCalcul.DonneeProgrammable))
            {
                blnActBarreCouleur = true;
                bool blnFM = false;
                foreach (claAppGestionMethodeCalcul methodeCalcul in _oPlanning.MethodesCalculPlanning.FindByType(p_Type_Methodes_Calcul))
                {
                    // Null, unloaded or inactive methods are skipped.
                    if (methodeCalcul is null || !methodeCalcul.EstCharger || !methodeCalcul.Actif)
                    {
                        continue;
                    }
                    if (p_Type_Methodes_Calcul == eTypeMethodeCalcul.DonneeProgrammable)
                    {
                        // Programmable data formulas are matched against the display's labels, and
                        // colour formulas against its colours.
                        if (_frmGantt.FormStatus.AffichageActif.UtiliseMethodeCalculLibelle(methodeCalcul.Identifiant))
                        {
                            blnFM = true;
                        }
                    }
                    else if (p_Type_Methodes_Calcul == eTypeMethodeCalcul.Couleur && _frmGantt.FormStatus.AffichageActif.UtiliseMethodeCalculCouleur(methodeCalcul.Identifiant))
                    {
                        blnFM = true;
                    }
                    // The first method used by the display shows one message and requests a
                    // refresh. The loop then stops, so the message appears at most once.
                    if (blnFM)
                    {
                        MessageBox.Show((IWin32Window)(object)this, _oBag.Local.GetText(Asy.Id_Res, "_#3917", "Une ou plusieurs formules de calcul ont été désactivées%/L'affichage va être actualisé pour tenir compte de ces changements"), "DirectPlanning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        blnRafraicr = true;
                        break;
                    }
                }
                // A task colour zone named after a formula carries its numeric id after the
                // "METHODE_CALCUL_" prefix. "METHODE_CALCUL_12", for example, gives 12. int.Parse
                // throws if the rest is not numeric.
                if (_frmGantt.FormStatus.AffichageActif.Enregistrement.ZONE_COULEUR_TACHE.Contains("METHODE_CALCUL"))
                {
                    string s = _frmGantt.FormStatus.AffichageActif.Enregistrement.ZONE_COULEUR_TACHE.Replace("METHODE_CALCUL_", "");
                    claAppGestionMethodeCalcul objGestion = _oPlanning.MethodesCalculPlanning.FindByID(int.Parse(s));
                    // If that formula now exists but is inactive, the colour selector falls back
                    // to the resource code.
                    if (objGestion is not null && !objGestion.Actif)
                    {
                        rcbAffichage_Couleur.SelectedValue = (object)"COD_RESSOURCE";
                    }
                }
            }
            Configuration_Menu_Rapide();
            Configuration_Menu_Planification();
            p_frmFormulaire.Dispose();
            // The display refresh and colour reload run after the editor is disposed.
            if (blnRafraicr)
            {
                MDI_Raffraichir_Affichage(true);
            }
            if (blnActBarreCouleur)
            {
                // The application is marked frozen only while the colour menu reloads, and is set
                // back to false afterwards.
                _Application_Gelee = true;
                Configuration_Menu_Charger_Couleurs();
                _Application_Gelee = false;
            }
        }

        /// <summary>
        /// Recalculates all tasks, smooths the planning with the same automaton as the editors, and
        /// always refreshes the display at the end.
        /// </summary>
        public void Action_Relance_Calcul_Complet()
        {
            bool blnApplicationDejaGelee = false;
            // Freezes only when not already frozen, and remembers that so only its own freeze is
            // undone.
            if (!_Application_Gelee)
            {
                Formulaire_Geler_Application(p_Bln_Gel: true, p_Bln_ForceVerifInteraction: true);
                blnApplicationDejaGelee = true;
            }
            _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#3694", "Recalcul des tâches");
            _oBag.Progression.Start();
            // The full recalculation is skipped when no planning is loaded.
            if (_oPlanning is not null)
            {
                _oPlanning.Relance_Calcul_Complet();
            }
            _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2167", "Actualisation des données");
            _oBag.Progression.Start();
            _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2169", "Lissage du planning"));
            try
            {
                _oPlanning.IndusTache_AutomatePlanification(null, null, ClaAppPlanning.ePlanif_MajAlertes.ePlanifMajAlert_Synchrone, ClaAppPlanning.ePlanif_Historisation.Non, ClaAppPlanning.ePlanif_ActivationManuelle.ePlanifActivationManuelle_ApresAutomate, ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanifVerifVerrouillees_Synchrone, false);
            }
            catch (claException exception)
            {
                // On a planning error the aid and calibration are turned off and the planning menu
                // is rebuilt. The progress display is still stopped and the display still
                // refreshed.
                MessageBox.Show((IWin32Window)this, exception.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                Configuration_Menu_Planification();
            }
            _oBag.Progression.ModifierProgression1(50, _oBag.Local.GetText(Asy.Id_Res, "_#2170", "Actualisation des tâches"));
            if (_oBag.Progression.Visible)
            {
                _oBag.Progression.Stop();
            }
            if (blnApplicationDejaGelee)
            {
                Formulaire_Geler_Application(p_Bln_Gel: false, p_Bln_ForceVerifInteraction: true);
            }
            MDI_Raffraichir_Affichage(true);
        }

        /// <summary>
        /// Opens the resource list. After it closes, the method syncs the activity-resource table
        /// and, when the editor asks for it, smooths the planning again and refreshes resource
        /// data.
        /// </summary>
        public void Action_Lister_Ressources()
        {
            frmListeRessources p_frmFormulaire;
            bool blnApplicationDejaGelee = false;
            Cursor = Cursors.WaitCursor;
            p_frmFormulaire = new frmListeRessources(_oBag, _oPlanning);
            if (!(Planning_Consultation | Planning_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePriv_Gestion_Ressources)))
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Modification, string.Empty);
            }
            else
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Consultation, string.Empty);
            }
            Cursor = Cursors.Default;
            // On OK, the Gantt form is told whether calendars changed and which ones, for its own
            // refresh.
            if (p_frmFormulaire.ShowDialog((IWin32Window)(object)this) == DialogResult.OK && _frmGantt is not null)
            {
                _frmGantt.ActualiseCalendrier = p_frmFormulaire.Actualise_Calendrier;
                _frmGantt.SetCalendriersActualisables(p_frmFormulaire.GetListeCalendrierModifies);
            }
            // Whatever the dialog result, the activity dataset's ACTIVITE_RESSOURCE table is
            // rebuilt from a copy of the table in dsActiviteRessource. Clearing first keeps old
            // rows from staying next to merged ones.
            _oPlanning.dsActivite.ACTIVITE_RESSOURCE.Clear();
            _oPlanning.dsActivite.ACTIVITE_RESSOURCE.Merge(_oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.Copy());
            if (!Planning_Consultation && p_frmFormulaire.Actualise_Planning)
            {
                if (!_Application_Gelee)
                {
                    Formulaire_Geler_Application(p_Bln_Gel: true, p_Bln_ForceVerifInteraction: true);
                    blnApplicationDejaGelee = true;
                }
                _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2167", "Actualisation des données");
                _oBag.Progression.Start();
                _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2169", "Lissage du planning"));
                try
                {
                    // The same synchronous automaton call as the other editors. An error does not
                    // stop the task update that follows.
                    _oPlanning.IndusTache_AutomatePlanification(null, null, ClaAppPlanning.ePlanif_MajAlertes.ePlanifMajAlert_Synchrone, ClaAppPlanning.ePlanif_Historisation.Non, ClaAppPlanning.ePlanif_ActivationManuelle.ePlanifActivationManuelle_ApresAutomate, ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanifVerifVerrouillees_Synchrone, false);
                }
                catch (claException exception)
                {
                    MessageBox.Show((IWin32Window)(object)this, exception.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }
                _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2168", "Modification des tâches"));
                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                // The planning history is emptied after the resource changes and replanning.
                _oPlanning.Historique.Effacer_Tout();
                if (_oBag.Progression.Visible)
                {
                    _oBag.Progression.Stop();
                }
                if (blnApplicationDejaGelee)
                {
                    Formulaire_Geler_Application(p_Bln_Gel: false, p_Bln_ForceVerifInteraction: true);
                }
                // The resource data refresh comes after unfreezing, once the progress display has
                // stopped.
                MDI_Raffraichir_Donnees("RESSOURCE");
            }
            Configuration_Menu_Accueil();
            Configuration_Menu_Donnees();
            Configuration_Menu_Charger_Criteres_Rapides();
            Configuration_Menu_Rapide();
            p_frmFormulaire.Dispose();
            p_frmFormulaire = null;
        }

        /// <summary>
        /// Opens the resource group list with resource-management rights. When the editor asks for
        /// a planning refresh, group data is refreshed under a progress display, without running
        /// the planning automaton.
        /// </summary>
        public void Action_Lister_Groupe_Ressources()
        {
            frmListeGroupes_Ressources p_frmFormulaire;
            bool blnApplicationDejaGelee = false;
            Cursor = Cursors.WaitCursor;
            p_frmFormulaire = new frmListeGroupes_Ressources(_oBag, _oPlanning);
            if (!(Planning_Consultation | Planning_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePriv_Gestion_Ressources)))
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Modification);
            }
            else
            {
                p_frmFormulaire.Formulaire_Configurer(eModeSaisie.Consultation);
            }
            Cursor = Cursors.Default;
            p_frmFormulaire.ShowDialog((IWin32Window)(object)this);
            // The group table of the resource dataset is cleared and refilled from
            // dsGroupeRessource after every close, so both datasets hold the same groups.
            _oPlanning.dsRessource.GROUPE_RESSOURCE.Clear();
            _oPlanning.dsRessource.GROUPE_RESSOURCE.Merge(_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE);
            if (!Planning_Consultation && p_frmFormulaire.Actualise_Planning)
            {
                if (!_Application_Gelee)
                {
                    Formulaire_Geler_Application(p_Bln_Gel: true, p_Bln_ForceVerifInteraction: true);
                    blnApplicationDejaGelee = true;
                }
                _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2167", "Actualisation des données");
                _oBag.Progression.Start();
                _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2168", "Modification des tâches"));
                MDI_Raffraichir_Donnees("GROUPE_RESSOURCE");
                // The progress display is stopped without checking Visible, unlike the other
                // editors.
                _oBag.Progression.Stop();
                if (blnApplicationDejaGelee)
                {
                    Formulaire_Geler_Application(p_Bln_Gel: false, p_Bln_ForceVerifInteraction: true);
                }
            }
            Configuration_Menu_Accueil();
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            p_frmFormulaire.Dispose();
            p_frmFormulaire = null;
        }
    }
}
