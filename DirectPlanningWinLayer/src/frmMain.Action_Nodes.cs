/*
 * Handles the task actions of the main window's Gantt view: editing a task in its detail dialog,
 * subdividing a task, merging subdivided tasks and editing a task marker. Each action opens an
 * undo group with Historique.Ajouter_Groupe, records elements with Ajouter_Element and closes the
 * group with Valider_Groupe; the cancel and error exits of the detail and marker actions return
 * before that close. Changed tasks are flagged in _oPlanning.ColModifTache, and their rows are
 * gathered in a list passed to IndusTache_AutomatePlanificationCollection. If that call throws
 * claException, planning aid and calage are switched off, and the views and menus are then
 * refreshed. The explicit IMainWindow members only forward to the public IMW_ methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using VelneTro;
using Microsoft.VisualBasic;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmMain : RibbonForm, IMainWindow
    {
        /// <summary>
        /// Active le formulaire détail tâche pour la tâche sélectionnée.
        /// </summary>
        /// <param name="p_idTache">Id de la tâche sélectionnée.</param>
        /// <param name="p_ModeSaisie">Mode d'affichage.</param>
        /// <returns>
        /// Mise à jour :
        /// [AY] 04/11/2011	Mise à jour Historique : Disparition des éléments cloned
        /// Supprimé tous les mixComparetype sauf ceux de Visual Basic
        ///
        /// </returns>
        public void Action_Nodes_Detail(long p_idTache, eModeSaisie p_ModeSaisie = eModeSaisie.Modification)
        {
            var fenetre_taches = default(frmDetailTache);
            long idTache;
            bool va_actualiser = false;
            var tache_modifier = default(claModifTache);
            // Rows gathered here go to the planning automaton at the end: the edited task, the
            // next task whose setup time is recalculated, the tasks saved while navigating in the
            // dialog, and the successors or predecessors moved in planning-aid mode.
            System.Collections.Generic.List<dsTache1.TACHERow> ColEnregistrerTaches = new System.Collections.Generic.List<dsTache1.TACHERow>();
            eModeSaisie iMode;
            claAppHistorique Histo;
            string codeRessource;
            DateTime xDateDebut, xDateFin, xDateDebutApresMAJ, xDateFinApresMAJ;
            // Set when the resource code or start date changes, or later when the reloaded task
            // falls outside the visible Gantt range; it triggers Repositionne_Affichage.
            bool blnRepositionnement = false;
            bool ModifEntites = false;
            string ssGanRes = string.Empty;
            dsTache1.TACHERow ressource_a_changer = null;
            claAppGestionTache oTacheSuivante = null;
            // Reset at the start of each detail action, before the dialog is configured.
            _oPlanning.MsgFindErrorDisplayed = false;
            // A planning opened in consultation forces the dialog into consultation, whatever
            // p_ModeSaisie asks for.
            if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
                // Mode Consultation pour traiter le cas où il y a des messages d'informations
                iMode = eModeSaisie.Consultation;
            else
                iMode = p_ModeSaisie;

            // Ajoute un groupe à l'historique
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2736", "Modification d'une tâche"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, _frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            // Histo goes into the undo group; _ElementDetail is a form field initialised from the
            // same record but not added to the history here.
            Histo = new claAppHistorique();
            _ElementDetail = new claAppHistorique();
            idTache = p_idTache;
            fenetre_taches = new frmDetailTache(_oBag, _oPlanning);
            // If configuration fails, the dialog is never shown and its handlers are never
            // attached, so the else branch below only refreshes, disposes and refocuses.
            if (fenetre_taches.Formulaire_Configurer(iMode, p_idTache))
            {
                // Initialised before ShowDialog, from the record as loaded. If the history refuses
                // the element, it is disposed and dropped.
                Histo.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, fenetre_taches.ClasseGestion.Enregistrement);
                if (!_oPlanning.Historique.Ajouter_Element(Histo))
                {
                    Histo.Dispose();
                    Histo = null;
                }

                _ElementDetail.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, fenetre_taches.ClasseGestion.Enregistrement);
                // Values before the dialog. After it, a resource or start change requests
                // repositioning, an end change moves successors, an earlier start moves
                // predecessors, and any date change forces replanning.
                codeRessource = fenetre_taches.ClasseGestion.Code_Ressource;
                xDateDebut = fenetre_taches.ClasseGestion.Date_Debut_Tache;
                xDateFin = fenetre_taches.ClasseGestion.Date_Fin_Tache;

                //Ajout des event handler Deplacement et Deplacement_Tache_Modifiee de la form frmDetailTache
                fenetre_taches.Deplacement += frm_DetailTache_Deplacement;
                // Both handlers stay attached while the dialog is open; the exit paths that
                // dispose the form after this point detach them first.
                fenetre_taches.Deplacement_Tache_Modifiee += frm_DetailTache_Modifiee;

                // On OK the edit is saved here. On any other result the method returns at once,
                // unless the user saved tasks while navigating, in which case it falls through to
                // save those.
                if (fenetre_taches.ShowDialog(this) == DialogResult.OK)
                {
                    ColEnregistrerTaches.Add(fenetre_taches.ClasseGestion.Enregistrement);
                    // ModifierTout flags every aspect of the edited task for refresh in the views.
                    tache_modifier = new claModifTache(fenetre_taches.ClasseGestion.Enregistrement.ID_TACHE);
                    tache_modifier.ModifierTout();
                    _oPlanning.ColModifTache.Add(tache_modifier);
                    // Ajoute les marqueurs à réactualiser
                    if (fenetre_taches.ClasseGestion.ColGestionMarqueurs.tab_Taches_Portee != null)
                    {
                        // Tasks in the scope of the task's markers get only a marker refresh flag.
                        // Deleted rows are skipped because ADO.NET throws when a column of a
                        // deleted DataRow is read.
                        foreach (dsTache1.TACHERow item in fenetre_taches.ClasseGestion.ColGestionMarqueurs.tab_Taches_Portee)
                        {
                            if (item.RowState != DataRowState.Deleted)
                            {
                                tache_modifier = new claModifTache(item.ID_TACHE);
                                tache_modifier.ModifMarqueur = true;
                                _oPlanning.ColModifTache.Add(tache_modifier);
                            }
                        }
                    }
                    // Test pour savoir s'il y a modification ou encore s'il faut quand même enregistrer
                    va_actualiser = fenetre_taches.Donnees_Modifiees;
                    int add = -1;
                    // Saved only when validation passes; either the dialog's Donnees_Modifiees or
                    // the management object's EstModifie makes va_actualiser true.
                    if (fenetre_taches.ClasseGestion.Valider(ref add))
                    {
                        if (fenetre_taches.ClasseGestion.EstModifie == true)
                            va_actualiser = true;
                        // After the save, the resource code is compared with the one captured
                        // before the dialog under the current culture, ignoring case, kana type
                        // and width, so "abc" against "ABC" is not a change; a resource change or
                        // a different start date requests repositioning.
                        fenetre_taches.ClasseGestion.Enregistrer();
                    }
                    // Teste si la ressource a été changé (dans le cas de plusieurs occurences de la tâche, il ne prend pas en compte les modifications.
                    if (string.Compare(codeRessource, fenetre_taches.ClasseGestion.Code_Ressource, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0 || xDateDebut != fenetre_taches.ClasseGestion.Date_Debut_Tache)
                        blnRepositionnement = true;
                    // récupèrent la tâche et sa ressource au cas où il y aurait des modifications et qu'il faudrait replanifier les éventuels successeurs
                    if (ressource_a_changer == null)
                    {
                        // In this branch the saved record and its resource code are kept; the else
                        // clears the record and clears ssGanRes if the resource differs.
                        ressource_a_changer = fenetre_taches.ClasseGestion.Enregistrement;
                        ssGanRes = fenetre_taches.ClasseGestion.Code_Ressource;
                    }
                    else
                    {
                        ressource_a_changer = null;
                        if (ssGanRes != fenetre_taches.ClasseGestion.Code_Ressource)
                            ssGanRes = null;
                    }

                    // The task that follows the edited one. If it is loaded, its planned setup
                    // time is recalculated against the edited task's identifier: no forcing, and
                    // -1 for no chosen method, as the trace text says.
                    oTacheSuivante = fenetre_taches.ClasseGestion.GetTacheSuivante();

                    if (oTacheSuivante != null && oTacheSuivante.EstCharger == true)
                    {
                        // The undo element is built before the recalculation. It is added to the
                        // history only when the next task validates and is saved.
                        var histoTmp = new claAppHistorique();
                        histoTmp.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, oTacheSuivante.Enregistrement);
                        if (claGlobalInfo.ModeTrace)
                        {
                            _oBag.AjouterTrace("Lancement du recalcul du temps de réglage sur la tâche : " + oTacheSuivante.Identifiant);
                            _oBag.AjouterTrace("Pas de forcage, pas de méthode de calcul choisie (-1), Identifiant de la tâche précédente : " + fenetre_taches.ClasseGestion.Identifiant);
                        }
                        oTacheSuivante.Calcul_Temps_Reglage_Prevu(false, -1, fenetre_taches.ClasseGestion.Identifiant);
                        int iRetour = -1;
                        // On failed validation, Annuler discards the recalculated values, and the
                        // next task is neither queued nor flagged.
                        if (oTacheSuivante.Valider(ref iRetour))
                        {
                            oTacheSuivante.Enregistrer();
                            ColEnregistrerTaches.Add(oTacheSuivante.Enregistrement);
                            tache_modifier = new claModifTache(oTacheSuivante.Identifiant);
                            tache_modifier.ModifierTout();
                            _oPlanning.ColModifTache.Add(tache_modifier);
                            // Historise la tâche suivante pour UnDo
                            if (!_oPlanning.Historique.Ajouter_Element(histoTmp))
                            {
                                histoTmp.Dispose();
                                histoTmp = null;
                            }
                        }
                        else
                            oTacheSuivante.Annuler();
                    }
                    var classeGestion = fenetre_taches.ClasseGestion;
                    // Shows the limit dates of the edited task on the Gantt before filtering is
                    // switched off.
                    _frmGantt.Xgantt_AfficherDatesLimites(classeGestion);
                    Action_Desactiver_Filtrage(); // Obligatoire !!  Sinon la gestion de l'angine de plus-tard fait beaucoup d'erreurs
                }
                else
                {
                    // [AY] A-t-on délégué au detail_tache d'actualiser les affichages ?
                    if (fenetre_taches.Actualise_Affichage && fenetre_taches.ClasseGestion.EstCharger)
                        _frmGantt.Formulaire_Actualise_Affichage_Tache(Convert.ToInt32(fenetre_taches.ClasseGestion.Identifiant), fenetre_taches.Actualise_Raison, fenetre_taches.Actualise_Reference);

                    // Est ce pas une modification par navigation ?
                    if (fenetre_taches.Modification_Par_Navigation == false)
                    {
                        // Plain cancel with no navigation: detach the handlers, close and dispose
                        // the form, give focus back to this window and the Gantt, and save
                        // nothing.
                        fenetre_taches.Deplacement -= frm_DetailTache_Deplacement;
                        fenetre_taches.Deplacement_Tache_Modifiee -= frm_DetailTache_Modifiee;
                        fenetre_taches.Close();
                        fenetre_taches.Dispose();
                        fenetre_taches = null;
                        Focus();
                        _frmGantt.setFocus();
                        return;
                    }
                }
            }
            else
            {
                // [AY] A-t-on délégué au detail_tache d'actualiser les affichages ?
                if (fenetre_taches.Actualise_Affichage && fenetre_taches.ClasseGestion.EstCharger)
                    _frmGantt.Formulaire_Actualise_Affichage_Tache(Convert.ToInt32(fenetre_taches.ClasseGestion.Identifiant), fenetre_taches.Actualise_Raison, fenetre_taches.Actualise_Reference);
                // Configuration failed, so there are no handlers to detach: only dispose and
                // refocus.
                fenetre_taches.Dispose();
                fenetre_taches = null;
                Focus();
                _frmGantt.setFocus();
                return;
            }

            #region Sauvegarde les tâches en mode par navigation

            // In navigation mode the user saved several tasks from inside the dialog. Each saved
            // id is looked up in the dataset; ids with no row are skipped. Replanning is forced
            // even when the dialog was cancelled, and the dialog's navigation history is added as
            // one element.
            if (fenetre_taches.Modification_Par_Navigation)
            {
                va_actualiser = true;
                foreach (long x in fenetre_taches.ColModificationNavigation)
                {
                    var rows = _oPlanning.dsTache.TACHE.FindByID_TACHE(x);
                    if (rows != null)
                        ColEnregistrerTaches.Add(rows);
                }
                // Met à jour l'historique
                if (fenetre_taches.HistoriqueNavigation != null)
                    _oPlanning.Historique.Ajouter_Element(fenetre_taches.HistoriqueNavigation);
            }

            #endregion Sauvegarde les tâches en mode par navigation

            // Read before the form is disposed; it decides the ENTITE refresh near the end.
            ModifEntites = fenetre_taches.Modification_Entite;

            // [AY] A-t-on délégué au detail_tache d'actualiser les affichages ?
            if (fenetre_taches.Actualise_Affichage && fenetre_taches.ClasseGestion.EstCharger)
                _frmGantt.Formulaire_Actualise_Affichage_Tache(Convert.ToInt32(fenetre_taches.ClasseGestion.Identifiant), fenetre_taches.Actualise_Raison, fenetre_taches.Actualise_Reference);

            // Traitement pour la planification avant
            //*****************************************************************************
            if (_oPlanning.SysRegistre.Mode_Aide_Planification && fenetre_taches.ClasseGestion.EstCharger == true)
            {
                // Planning aid only runs while the edited task is still loaded. Any end change
                // moves successors (Reporter_Enfants). Only an earlier start moves predecessors:
                // start moved from the 10th to the 8th calls Reporter_Parents, but a move to the
                // 12th does not. Each moved task that validates is flagged, queued, fully saved
                // and unloaded; one that fails validation is left as it is.
                System.Collections.Generic.List<claAppGestionTache> ColTacheSuccess = new System.Collections.Generic.List<claAppGestionTache>();
                if (xDateFin != fenetre_taches.ClasseGestion.Date_Fin_Tache)
                {
                    ColTacheSuccess = fenetre_taches.ClasseGestion.Reporter_Enfants();
                    if (ColTacheSuccess != null)
                    {
                        foreach (claAppGestionTache item in ColTacheSuccess)
                        {
                            int add = -1;
                            if (item.Valider(ref add))
                            {
                                tache_modifier = new claModifTache(item.Identifiant);
                                tache_modifier.ModifierTout();
                                _oPlanning.ColModifTache.Add(tache_modifier);
                                ColEnregistrerTaches.Add(item.Enregistrement);
                                item.EnregistrerFull(true, false);
                                item.Decharger();
                            }
                        }
                    }
                }
                if (xDateDebut > fenetre_taches.ClasseGestion.Date_Debut_Tache)
                {
                    ColTacheSuccess = fenetre_taches.ClasseGestion.Reporter_Parents();
                    if (ColTacheSuccess != null)
                    {
                        foreach (claAppGestionTache item in ColTacheSuccess)
                        {
                            int add = -1;
                            if (item.Valider(ref add))
                            {
                                tache_modifier = new claModifTache(item.Identifiant);
                                tache_modifier.ModifierTout();
                                _oPlanning.ColModifTache.Add(tache_modifier);
                                ColEnregistrerTaches.Add(item.Enregistrement);
                                item.EnregistrerFull(true, false);
                                item.Decharger();
                            }
                        }
                    }
                }
            }
            //*****************************************************************************

            #region valide et enregistre la tache

            int iCode = -1;
            // Reached on every path that gets this far, including a cancel after navigation, so
            // the task is validated and saved after its neighbours have moved.
            if (fenetre_taches.ClasseGestion.Valider(ref iCode))
            {
                fenetre_taches.ClasseGestion.Enregistrer();
            }

            #endregion valide et enregistre la tache

            // Dates after all updates. Comparing them with the pre-dialog values forces replanning
            // even when no data flag was raised.
            xDateDebutApresMAJ = fenetre_taches.ClasseGestion.Date_Debut_Tache;
            xDateFinApresMAJ = fenetre_taches.ClasseGestion.Date_Fin_Tache;

            fenetre_taches.Deplacement -= frm_DetailTache_Deplacement;
            fenetre_taches.Deplacement_Tache_Modifiee -= frm_DetailTache_Modifiee;

            // The form is disposed here, so everything below relies only on local values read
            // earlier.
            fenetre_taches.Dispose();
            fenetre_taches = null;

            // Example: start 08:00 before the dialog and 09:00 after; va_actualiser may be false,
            // yet the dates differ, so the queued rows are replanned.
            if (va_actualiser || xDateDebut != xDateDebutApresMAJ || xDateFin != xDateFinApresMAJ)
            {
                // enregistrement et actualise le gantt
                try
                {
                    // Alerts updated, historised, manual activation Valider. On claException the
                    // message is shown, planning aid and calage are switched off and the planning
                    // menu is rebuilt; the scheduling is made invalid in both cases.
                    _oPlanning.IndusTache_AutomatePlanificationCollection(ColEnregistrerTaches, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Valider, ClaAppPlanning.ePlanif_VerifVerrouillees.Normal);
                }
                catch (claException ex)
                {
                    bool progressVisible = _oBag.Progression.Visible;
                    MessageBox.Show(ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                Planning_rendreInvalideOrdonnancement();
            }
            // Refreshes the modified tasks and the search results whether or not any replanning
            // took place.
            MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            MDI_Actualise_Recherche();
            // When no repositioning is requested yet, the task is reloaded. Its start, or its
            // Xgantt start constraint, past the right date or before the left date forces
            // repositioning. The left-side constraint test ignores a constraint equal to
            // XGANTT_DATE_NULLE. If the reload fails, the flag stays false.
            if (blnRepositionnement == false)
            {
                Histo = new claAppHistorique();
                claAppGestionTache oTache = null;
                if (claAppGestionTache.Factory(_oPlanning, idTache, ref oTache, true))
                {
                    if (oTache.Date_Debut_Tache > _frmGantt.GetDateDroite() || oTache.GetDateContrainte(eTypeContrainte.Xgantt_Tache_Debut, -1) > _frmGantt.GetDateDroite())
                    {
                        blnRepositionnement = true;
                    }
                    else if (oTache.Date_Debut_Tache < _frmGantt.GetDateGauche() || (oTache.GetDateContrainte(eTypeContrainte.Xgantt_Tache_Debut, -1) != claGlobalInfo.XGANTT_DATE_NULLE && oTache.GetDateContrainte(eTypeContrainte.Xgantt_Tache_Debut, -1) < _frmGantt.GetDateGauche()))
                    {
                        blnRepositionnement = true;
                    }
                }
            }
            // The projection of the task is added before any repositioning of the view.
            _frmGantt.Ajoute_Projection_Xgantt(idTache);
            if (blnRepositionnement)
                _frmGantt.Repositionne_Affichage();

            // The ENTITE data is reloaded only when the dialog reported an entity change.
            _oBag.Progression.ModifierProgression1(80, _oBag.Local.GetText(Asy.Id_Res, "_#2737", "Actualisation des entités"));
            if (ModifEntites)
                MDI_Raffraichir_Donnees("ENTITE");

            _oBag.Progression.ModifierProgression1(90, _oBag.Local.GetText(Asy.Id_Res, "_#2081", "Finalisation"));

            // Closes the undo group opened at the start, with the current left date and selection.
            _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            Configuration_Menu_Rapide();
            // A move controller may be absent; when present it is told the move has ended.
            if(_octrlDeplacement != null)
                _octrlDeplacement.Genere_Fin_Deplacement();
            // Links are shown for the whole selection or only the current task, depending on
            // AfficheLienMutiples.
            if (_frmGantt.AfficheLienMutiples)
                _frmGantt.Liens_Afficher_Connexes_Taches(_frmGantt.GetListeTacheSelectionnee());
            else
                _frmGantt.Liens_Afficher_Connexes_Tache();
            // LZO - 10/03/2014
            _frmGantt.setFocus();
        }

        /// <summary>
        /// Action lancée quand on demande la subdivion d'une tache
        /// </summary>
        /// <param name="p_Type"></param>
        /// <param name="p_Identifiant"></param>
        /// <remarks>
        /// Mise à jour :
        /// [XV - 20/02/2012] : Suppression d'un paramètre retour pour mode détaillé.
        /// </remarks>
        public void Action_Node_Subdiviser(eTypeSubdivision p_Type, long p_Identifiant)
        {
            // Rows of the tasks created by the subdivision are gathered for one planning pass.
            var fenetre = new frmDialogSubdivisions();
            claAppGestionTache oTache = null;
            System.Collections.Generic.List<dsTache1.TACHERow> ColEnregistrerTaches = new System.Collections.Generic.List<dsTache1.TACHERow>();

            this.Cursor = Cursors.WaitCursor;
            // An identifier of 0 means no task; the method returns before anything is loaded or
            // recorded.
            if (p_Identifiant == 0)
                return;

            // Loads the task handed to the subdivision dialog.
            claAppGestionTache.Factory(_oPlanning, p_Identifiant, ref oTache, true);

            fenetre.Formulaire_Initialiser(_oBag, _oPlanning);
            var gererAffich = new claAppGestionModeAffichage(_oBag, _oPlanning);
            // Read-only display mode: if it cannot be loaded, the method leaves before the undo
            // group is opened.
            gererAffich.Lecture_Seule = true; // pour ne pas avoir de demande de sauvegarde de l'affichage
            if (!gererAffich.Charger(GetModeAffichage()))
                return;

            // The undo group is opened only after every early exit.
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2738", "Subdivision d'une tâche"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, _frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());

            // On affiche la forme
            fenetre.Formulaire_Configurer(eModeSaisie.Modification, p_Type, oTache, gererAffich);
            this.Cursor = Cursors.Default;
            // The dialog result is not checked. Whatever ListeTachesAjoutees and
            // ListeLiensSupprimes hold when the dialog closes is applied.
            fenetre.ShowDialog(this);
            // Maintenant on sauvegarde dans la base
            this.Cursor = Cursors.WaitCursor;
            // Each created task is flagged for full refresh, queued for planning and given its
            // effective gamme.
            foreach (var tache_ajoutee in fenetre.ListeTachesAjoutees.Values)
            {
                claModifTache modif = new claModifTache(tache_ajoutee.Identifiant);
                modif.ModifierTout();
                _oPlanning.ColModifTache.Add(modif);

                ColEnregistrerTaches.Add(tache_ajoutee.Enregistrement);
                tache_ajoutee.Recherche_Gamme_Reelle(); // Gamme effective Modif XV 01 12 2011
            }

            foreach (var item in fenetre.ListeLiensSupprimes)
            {
                // Each removed link is an (Item1, Item2) pair turned into a link deletion entry.
                var lien = new claModifLien(item.Item1, item.Item2, 1, eTypeActionModification.Supprimer);
                _oPlanning.ColModifLiens.Add(lien);
            }

            _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2137", "Application des modifications");
            _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2169", "Lissage du planning"));

            try
            {
                // Unlike the detail action, manual activation is Aucun. The cursor is set back to
                // the default while the error box is shown, then to the wait cursor again.
                _oPlanning.IndusTache_AutomatePlanificationCollection(ColEnregistrerTaches, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Aucun, ClaAppPlanning.ePlanif_VerifVerrouillees.Normal);
            }
            catch (claException ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.WaitCursor;
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                Configuration_Menu_Planification();
            }

            // Scheduling is made invalid whether or not planning succeeded.
            Planning_rendreInvalideOrdonnancement();

            _oBag.Progression.ModifierProgression1(50, _oBag.Local.GetText(Asy.Id_Res, "_#2170", "Actualisation des tâches"));
            MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

            // The resource window is refreshed only when it exists and has not been disposed.
            if (_frmRessource != null && !_frmRessource.IsDisposed)
                _frmRessource.Actualise_Grilles(_frmGantt.GetListeTacheSelectionnee());

            _frmGantt.Liens_Afficher_Connexes_Tache();

            _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();

            // The dialog is disposed only after its lists have been read.
            fenetre.Dispose();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Active le formulaire de fusion des tâches subdivisées
        /// </summary>
        /// <param name="p_ListItems"></param>
        /// <param name="p_lstSelection"></param>
        public void Action_Node_Fusionner(System.Collections.Generic.List<claAppGestionTache> p_ListItems, System.Collections.Generic.List<long> p_lstSelection)
        {
            System.Collections.Generic.List<dsTache1.TACHERow> ColEnregistrerTaches = new System.Collections.Generic.List<dsTache1.TACHERow>();
            claAppGestionTache oTache = null;

            // The undo group is opened without the left date or the selection, unlike the other
            // actions.
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#4157", "Fusionner des tâches subdivisées"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune);
            // A merge happens only when all items share one subdivision: the task chosen by
            // get_Tache_Subdivision_Minimum takes the others in, and only its row is queued.
            if (claControleurSubdivision.Controle_Meme_subdivision(p_ListItems) == true)
            {
                oTache = claControleurSubdivision.get_Tache_Subdivision_Minimum(p_ListItems);
                ColEnregistrerTaches.Add(oTache.Enregistrement);
                claControleurSubdivision.Refusionne_Taches(oTache, p_ListItems);
            }
            // Every selected id is flagged for full refresh even when no merge took place; in that
            // case the planning call gets an empty list.
            foreach (long selected_tache in p_lstSelection)
            {
                claModifTache modif = new claModifTache(selected_tache);
                modif.ModifierTout();
                _oPlanning.ColModifTache.Add(modif);
            }
            try
            {
                // Locked-task checking uses Ordo here, where the other actions use Normal.
                _oPlanning.IndusTache_AutomatePlanificationCollection(ColEnregistrerTaches, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Aucun, ClaAppPlanning.ePlanif_VerifVerrouillees.Ordo);
            }
            catch (claException ex)
            {
                MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                Configuration_Menu_Planification();
            }

            _oBag.Progression.ModifierProgression1(50, _oBag.Local.GetText(Asy.Id_Res, "_#2170", "Actualisation des tâches"));
            MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            Planning_rendreInvalideOrdonnancement();

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Planification();
        }

        /// <summary>
        /// Active le formulaire de modification d'un marqueur pour une tâche donnée.
        /// </summary>
        /// <param name="p_idTache"></param>
        /// <param name="p_NumMarqueur"></param>
        /// <remarks>
        /// Mise à jour :
        /// [AY] 11/12/2008	Mise à jour interne
        /// 
        /// [AY] 28/09/2011	Mise à jour interne
        /// Bug XV-123 : quand on repasse un marqueur optionnel importé à l'état sélectionné, il faut renvoyer
        ///              l'information client et la remettre à jour
        /// Bug XV-381 : planification de la tâche majeure s'il y a des subdivisées pour tenir compte des changements 
        ///              entraînés par les portées sur les subdivisées
        /// 
        /// [XV - 13/09/2011] : Corrige Bug XV-381 : Si la portée, positionnée, déplace la tâche
        /// alors il faut actualiser enfants et parents ( deps finish-finish ).
        /// </remarks>
        public void IMW_Action_Nodes_Modifier_Marqueur(long p_idTache, short p_NumMarqueur)
        {
            claAppGestionTache tache = null;
            claAppGestionTacheMarqueur marqueur;
            System.Collections.Generic.List<dsTache1.TACHERow> ColEnregistrerTaches = new System.Collections.Generic.List<dsTache1.TACHERow>();
            claModifTache tache_modifiee;
            eModeSaisie iMode;
            bool blnReposiontionnement = false;

            // Zero and negative ids are ignored.
            if (p_idTache <= 0)
                return;

            // On load failure the task's last message is shown and nothing is recorded.
            if (!claAppGestionTache.Factory(_oPlanning, p_idTache, ref tache, true))
            {
                MessageBox.Show(this, tache.Dernier_Message, "DirectPlanning 4");
                return;
            }

            // A marker number with no management object unloads the task and leaves before the
            // undo group is opened.
            marqueur = tache.ColGestionMarqueurs.GetObjetGestionMarqueur(p_NumMarqueur);
            if (marqueur == null)
            {
                tache.Decharger();
                return;
            }
            // Ajoute un groupe à l'historique
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2204", "Modification d'un marqueur"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, _frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            // Tache
            var histo = new claAppHistorique();
            // Two undo elements: the task, then the marker, which is recorded as an Ajout when new
            // and as a Modification otherwise; each is disposed if the history refuses it.
            histo.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, tache.Enregistrement);
            if (!_oPlanning.Historique.Ajouter_Element(histo))
            {
                histo.Dispose();
                histo = null;
            }
            // Marqueur
            histo = new claAppHistorique();
            if (marqueur.EstNouveau)
                histo.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Marqueur, marqueur.Enregistrement);
            else
                histo.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Marqueur, marqueur.Enregistrement);
            if (!_oPlanning.Historique.Ajouter_Element(histo))
            {
                histo.Dispose();
                histo = null;
            }

            // Markers of type 1 are toggled directly with no dialog; in consultation without
            // access level 2, the group is closed and nothing changes.
            if (marqueur.ConfigMarqueur.Enregistrement.TYPE_MARQUEUR == 1)
            {
                if (_oPlanning.ModeSaisie == eModeSaisie.Consultation & (int)_oPlanning.Utilisateur_Courant.Niveau_Acces != 2)
                {
                    _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
                    tache.Decharger();
                    return;
                }
                marqueur.Basculer_Activation_Marqueur_Simple();
            }
            else
            {
                // Other types open the marker dialog. In consultation without access level 2, an
                // inactive marker ends the action and an active one is shown read-only.
                if (_oPlanning.ModeSaisie == eModeSaisie.Consultation & (int)_oPlanning.Utilisateur_Courant.Niveau_Acces != 2)
                {
                    if (!marqueur.GetEtatMarqueur().Actif)
                    {
                        _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
                        tache.Decharger();
                        return;
                    }
                    iMode = eModeSaisie.Consultation;
                }
                else
                {
                    iMode = eModeSaisie.Modification;
                }
                frmAdvListeRoot root = null;
                var fenetre = new frmDetailMarqueur(_oBag, _oPlanning, root);
                fenetre.Formulaire_Configurer(iMode, tache, p_NumMarqueur);
                // Any result but OK closes the group, unloads the task and leaves.
                if (fenetre.ShowDialog(this) != DialogResult.OK)
                {
                    _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
                    tache.Decharger();
                    return;
                }
            }

            // Start before the marker dates are recalculated. Only a later start moves children:
            // 10th to 12th calls Reporter_Enfants, 10th to 8th does not.
            var old_date_debut_tache = tache.Date_Debut_Tache;
            System.Collections.Generic.List<long> lstLocked = new System.Collections.Generic.List<long>();
            System.Collections.Generic.List<claAppGestionTache> ColTacheSuccess = new System.Collections.Generic.List<claAppGestionTache>();
            // Calcul la nouvelle date min des marqueurs
            tache.Calcul_Date_Plus_Tot_Marqueurs();

            if (old_date_debut_tache < tache.Date_Debut_Tache)
                ColTacheSuccess = tache.Reporter_Enfants(false, lstLocked);
            int iRetour = -1;
            // If the task fails validation, the task and every moved child are cancelled and the
            // method returns without saving.
            if (!tache.Valider(ref iRetour))
            {
                tache.Annuler();
                // Annule les success
                foreach (claAppGestionTache itm in ColTacheSuccess)
                {
                    itm.Annuler();
                    itm.Decharger();
                }
                return;
            }
            // Each child must validate before anything is saved; the first failure cancels the
            // task and all children.
            if (ColTacheSuccess != null)
            {
                foreach (claAppGestionTache item in ColTacheSuccess)
                {
                    int add = -1;
                    if (!item.Valider(ref add))
                    {
                        tache.Annuler();
                        foreach (claAppGestionTache item2 in ColTacheSuccess)
                        {
                            item2.Annuler();
                            item2.Decharger();
                        }
                        return;
                    }
                }
            }
            ColEnregistrerTaches.Add(tache.Enregistrement);
            // The row is queued before the save; if the save fails, the task is unloaded and the
            // children are cancelled.
            if (!tache.Enregistrer())
            {
                tache.Decharger();
                if (ColTacheSuccess != null)
                {
                    foreach (claAppGestionTache item in ColTacheSuccess)
                    {
                        item.Annuler();
                        item.Decharger();
                    }
                }
                return;
            }

            // Children are saved only after the task itself has been saved.
            if (ColTacheSuccess != null)
            {
                foreach (claAppGestionTache item in ColTacheSuccess)
                    item.Enregistrer();
            }
            // The task is flagged for dates, marker and alert; each child for dates and alert,
            // with its row queued.
            tache_modifiee = new claModifTache(p_idTache);
            tache_modifiee.ModifDates = true;
            tache_modifiee.ModifMarqueur = true;
            tache_modifiee.ModifAlerte = true; // Ajout d'une alerte
            _oPlanning.ColModifTache.Add(tache_modifiee);
            if (ColTacheSuccess != null)
            {
                foreach (claAppGestionTache itm in ColTacheSuccess)
                {
                    var tm = new claModifTache(itm.Identifiant);
                    tm.ModifDates = true;
                    tm.ModifAlerte = true;
                    _oPlanning.ColModifTache.Add(tm);
                    ColEnregistrerTaches.Add(itm.Enregistrement);
                }
            }
            ColEnregistrerTaches.Add(tache.Enregistrement);
            // Tasks in the marker scope get marker and alert flags and are replanned; deleted rows
            // are skipped as they cannot be read.
            if (tache.ColGestionMarqueurs.tab_Taches_Portee != null)
            {
                foreach (dsTache1.TACHERow item in tache.ColGestionMarqueurs.tab_Taches_Portee)
                {
                    if (item.RowState != DataRowState.Deleted)
                    {
                        claModifTache tm = new claModifTache(item.ID_TACHE);
                        tm.ModifMarqueur = true;
                        tm.ModifAlerte = true;
                        _oPlanning.ColModifTache.Add(tm);
                        ColEnregistrerTaches.Add(item);
                    }
                }
            }
            // Children are unloaded once their rows have been queued.
            if (ColTacheSuccess != null)
            {
                foreach (claAppGestionTache itm in ColTacheSuccess)
                    itm.Decharger();
            }
            if (ColEnregistrerTaches.Count > 0)
            {
                try
                {
                    // The queued rows are replanned; on claException, planning aid and calage are
                    // switched off and the menu is rebuilt.
                    _oPlanning.IndusTache_AutomatePlanificationCollection(ColEnregistrerTaches, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Aucun, ClaAppPlanning.ePlanif_VerifVerrouillees.Normal);
                }
                catch (claException ex)
                {
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                Planning_rendreInvalideOrdonnancement();
            }

            // The group is closed before the views refresh; the first argument true also refreshes
            // the markers.
            _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            MDI_Mettre_A_Jour_Taches_Modifiees(true, true, true); // Modif XV 28 09 2011 Mise a jour des marqueurs

            #region Repositionne l'affichage ?

            // The task is reloaded into the same variable, and the same visible-range test as in
            // the detail action decides repositioning.
            if (claAppGestionTache.Factory(_oPlanning, p_idTache, ref tache, true) == true)
            {
                if (tache.Date_Debut_Tache > _frmGantt.GetDateDroite() || tache.GetDateContrainte(eTypeContrainte.Xgantt_Tache_Debut, -1) > _frmGantt.GetDateDroite())
                {
                    blnReposiontionnement = true;
                }
                else if (tache.Date_Debut_Tache < _frmGantt.GetDateGauche() || (tache.GetDateContrainte(eTypeContrainte.Xgantt_Tache_Debut, -1) != claGlobalInfo.XGANTT_DATE_NULLE && tache.GetDateContrainte(eTypeContrainte.Xgantt_Tache_Debut, -1) < _frmGantt.GetDateGauche()))
                {
                    blnReposiontionnement = true;
                }
            }
            if (blnReposiontionnement)
                _frmGantt.Repositionne_Affichage();

            #endregion Repositionne l'affichage ?
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Planification();
            // Rebuilds the Gantt node selection after the marker change.
            _frmGantt.Xgantt_Nouvelle_Selection_Nodes(true);
        }

        /// <summary>
        /// Explicit interface member forwarding to the public method.
        /// </summary>
        void IMainWindow.Action_Nodes_Modifier_Marqueur(long p_idTache, short p_NumMarqueur)
        {
            IMW_Action_Nodes_Modifier_Marqueur(p_idTache, p_NumMarqueur);
        }

        /// <summary>
        /// Actualise les Mise en Evidence pour le planning en cours.
        /// </summary>
        /// <param name="p_blnForcer">Indique s'il faut ré-actualiser toutes les mise en évidence même si elles ne sont pas actives.</param>
        /// <remarks>
        /// Action lancée lorsque l'utilisateur change de mise en évidence pour une tâche
        /// déjà affichée sur le diagramme de Gantt.
        /// </remarks>
        public void IMW_MiseEnEvidenceActualise(bool p_blnForcer)
        {
            // Delegates to the highlighting object; p_blnForcer also refreshes inactive
            // highlights.
            this.Evidence.Actualise_Evidence(p_blnForcer);
        }

        /// <summary>
        /// Explicit interface member forwarding to the public method.
        /// </summary>
        void IMainWindow.MiseEnEvidenceActualise(bool p_blnForcer)
        {
            IMW_MiseEnEvidenceActualise(p_blnForcer);
        }

        public void IMW_MDI_Gantt_Aide_Planification(List<dsTache1.TACHERow> p_colRowTacheModifiee = null)
        {
            // A null list is passed through as it is.
            MDI_Gantt_Aide_Planification(p_colRowTacheModifiee);
        }

        void VelneTro.IMainWindow.MDI_Gantt_Aide_Planification(List<dsTache1.TACHERow> p_colRowTacheModifiee = null)
        {
            // Explicit interface member forwarding to the public method.
            IMW_MDI_Gantt_Aide_Planification(p_colRowTacheModifiee);
        }

        /// <summary>
        /// Désactive le mode mise en évidence et filtrage global
        /// </summary>
        public void IMW_Desactiver_Mise_En_Evidence_Filtrage(bool p_blndisable)
        {
            Action_Desactiver_Mise_En_Evidence_Filtrage(p_blndisable);
        }

        void VelneTro.IMainWindow.Desactiver_Mise_En_Evidence_Filtrage(bool p_blndisable)
        {
            // Explicit interface member forwarding to the public method.
            IMW_Desactiver_Mise_En_Evidence_Filtrage(p_blndisable);
        }

        /// <summary>
        /// Interroge la collection de mise en évidence pour savoir si une tâche est dedans.
        /// </summary>
        /// <param name="p_idTache">Identifiant de la tâche à tester.</param>
        public bool MiseEnEvidenceTache_Existe_Liste_Courante(long p_idTache)
        {
            // Asks the highlighting object whether the task is in its current list.
            return this.Evidence.Tache_Existe_Liste_Courante(p_idTache);
        }

        /// <summary>
        /// Configure les menus pour une barre de menus Gantt/Pert/Calendrier.
        /// </summary>
        /// <param name="p_ChangeContext">S'il vrai, efface le contexte actuel en mémoire sinon se base sur le contexte de la barre de menu active.</param>
        /// <returns>
        /// Mise à jour : 2009-05-02 [XV] Mise a jour du menu permettant de voir l'affichage tabulé
        /// </returns>
        public void IMW_Configuration_Menu_Parcourir(bool p_ChangeContext)
        {
            Configuration_Menu_Parcourir(p_ChangeContext);
        }

        void VelneTro.IMainWindow.Configuration_Menu_Parcourir(bool p_ChangeContext)
        {
            // Explicit interface member forwarding to the public method.
            IMW_Configuration_Menu_Parcourir(p_ChangeContext);
        }

        /// <summary>
        /// Controle si les items sélectionnés sont []fusionnable
        /// </summary>
        /// <param name="w_lstItems"></param>
        /// <returns></returns>
        public bool Fusionner_Possible(System.Collections.Generic.List<claAppGestionTache> w_lstItems)
        {
            // The same same-subdivision test that the merge action uses before merging.
            return claControleurSubdivision.Controle_Meme_subdivision(w_lstItems);
        }

        public void GammeCourante_SuppressionTache(long p_IdTache)
        {
            //nullable check
            if (frmGamme_Courante != null)
            {
                // Only acts when a current gamme window exists; the id is passed by reference.
                frmGamme_Courante.Suppression_Tache(ref p_IdTache);
            }
        }

        public void IMW_Configuration_Menu_Coller()
        {
            Configuration_Menu_Coller();
        }

        void IMainWindow.Configuration_Menu_Coller()
        {
            // Explicit interface member forwarding to the public method.
            IMW_Configuration_Menu_Coller();
        }
    } ;
}
