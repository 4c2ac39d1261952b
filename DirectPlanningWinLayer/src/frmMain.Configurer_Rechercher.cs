/*
 * Drives the main window's ribbon actions for the Gantt view: switching display mode and task
 * colouring, opening configuration dialogs, managing the task search and task list windows, and
 * showing the current routing window. The display and colouring actions run only when the active
 * MDI type matches the Gantt window's class type, and they change the Gantt window through
 * _frmGantt. The configuration actions share one pattern: wait cursor, build the dialog, set its
 * input mode (mostly from the user's Modifier role), show it modally, reload the affected menus on
 * OK, then reload the quick and file menus and dispose the dialog. Shared state includes the
 * _Application_Gelee freeze flag, the Gantt's active display (copied into child list windows) and
 * the Evidence highlight lists.
 */
using VelneTro;
using VelneTro.AppLayer;
using DpWpf;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Windows.Forms;
using CalreVo.Kernel;
using CalreVo.Tools;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Classe définissant la fenêtre principale de l'application.
    /// </summary>
    public partial class frmMain : RibbonForm, VelneTro.IMainWindow
    {
        #region Action Affichage


        /// <summary>
        /// Permet d'activer un nouveau mode d'affichage (par ID)
        /// </summary>
        /// <param name="p_Id_Mode_Affichage">Id mode d'affichage</param>
        private void Action_Changer_Affichage(int p_Id_Mode_Affichage)
        {
            // Built from the display row's colour zone so the ribbon colour combo can be set to
            // the matching key.
            claStrDonnee oDonneeAffichage;
            // True only when this call froze the application itself, so a freeze already held by a
            // caller is not released here.
            bool blnDeverrouiller = false;
            // si on se trouve sur la fenêtre principale du gantt.
            if (string.Compare((_MDIType_Actif ?? ""), (frmGanttXGantt.ClassMDIType ?? ""), CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
            {
                // Freezing only when not already frozen lets this method run inside another frozen
                // operation without ending that freeze too early.
                if (_Application_Gelee == false)
                {
                    Formulaire_Geler_Application(true);
                    blnDeverrouiller = true;
                }

                // Traiter les zones de couleurs
                // Chercher la ligne correspondant à l'affichage
                dsModeAffichage0.MODE_AFFICHAGERow MyLigneAffichage = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.FindByID_MODE_AFFICHAGE(p_Id_Mode_Affichage);
                // When no display row has this id, the colour combo keeps its current selection,
                // but the Gantt display is still changed below.
                if (MyLigneAffichage is object)
                {
                    // The comparison ignores case, kana type and width. For example, a zone of
                    // "cod_ressource" also takes this branch and maps to the key
                    // "COD_RESSOURCE_1".
                    if (string.Compare(MyLigneAffichage.ZONE_COULEUR_TACHE, "COD_RESSOURCE", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        oDonneeAffichage = new claStrDonnee("COD_RESSOURCE_1");
                    }
                    else
                    {
                        oDonneeAffichage = new claStrDonnee(MyLigneAffichage.ZONE_COULEUR_TACHE);
                    }

                    // calcul la nom de l'élement à sélectionner
                    rcbAffichage_Couleur.SelectedValue = oDonneeAffichage.Key;
                }

                // The Gantt changes display first, because the time scale and every child window
                // below read the Gantt's new active display.
                _frmGantt.Action_Changer_Affichage(p_Id_Mode_Affichage, false, false, true);
                // Applies the time scale number stored on the newly active display record.
                Action_Changer_EchelleTemps(_frmGantt.FormStatus.AffichageActif.Enregistrement.NUM_ECHELLE_TEMPS);

                // on remet le menu unique si besoin
                if (_frmGantt.GetListeTacheSelectionnee().Count > 0)
                {
                    // The single-task ribbon menu is turned on when at least one Gantt task is
                    // selected, and turned off when none is.
                    Menu_Ruban_Selection_Tache_Unique(true);
                }
                else
                {
                    Menu_Ruban_Selection_Tache_Unique(false);
                }

                // liste des taches
                if (frmListeTaches is object)
                {
                    // Points the task list window at the new active display so its columns follow
                    // the Gantt.
                    frmListeTaches.AffichageActif = _frmGantt.FormStatus.AffichageActif;
                }

                // liste des recherche des taches
                if (frmRechercherTache is object)
                {
                    frmRechercherTache.AffichageActif = _frmGantt.FormStatus.AffichageActif;
                }

                // The status bar is refreshed after the display switch, so it shows the new
                // display's information.
                Formulaire_Mettre_A_Jour_Infos_Barre_Status();


                // liste des taches
                if (frmListeTaches is object)
                {
                    frmListeTaches.AffichageActif = _frmGantt.FormStatus.AffichageActif;
                }

                // liste des recherche des taches
                if (frmRechercherTache is object)
                {
                    frmRechercherTache.AffichageActif = _frmGantt.FormStatus.AffichageActif;
                }

                // Handing the current form status to Evidence lets the highlighting convert times
                // with the new display's scale.
                if (Evidence is object && FormStatus is object)
                {
                    // rafraichir la mise en évidence pour la bonne conversion temporelle
                    Evidence.FormStatus = FormStatus;
                }


                // liste des alertes
                if (_frmListeAlertes is object)
                {
                    // Alerts are reloaded so the alert list matches the newly active display.
                    _frmListeAlertes.RechargerListe();
                }

                // The freeze is released before the routing and locator windows recalculate, so
                // both recalculate against a visible, unfrozen main window.
                if (blnDeverrouiller == true)
                {
                    Formulaire_Geler_Application(false);
                }



                // FRM Gamme courante
                if (_frmGamme is object && !_frmGamme.IsDisposed)
                {
                    // Disposed windows are skipped because the field can still hold a form that
                    // the user has closed.
                    _frmGamme.Recalculer(true);
                }

                // fenetre localiseur
                if (_frmLocaliseur is object && !_frmLocaliseur.IsDisposed)
                {
                    _frmLocaliseur.Recalculer(true);
                }
            }
        }


        /// <summary>
        /// Sert à afficher les tâches en couleurs selon des codes. 
        /// </summary>
        /// <param name="p_Key"></param>
        private void Action_Changer_Couleur(string p_Key)
        {
            // on note si l'affichage est gelé ou non
            // au cas où on change de mode de saisie avec la liste recherche affichée par exemple.
            bool blnDeverrouiller = false;

            // court refernce 
            claZoneDonnee oDonnee;

            // si on se trouve sur la fenêtre principale du gantt.
            if (string.Compare((_MDIType_Actif ?? ""), (frmGanttXGantt.ClassMDIType ?? ""), CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
            {
                // Variante et Version : désactivation de la mise en évidence...
                if (_Application_Gelee == false)
                {
                    // The same ownership rule as in the display change applies: the freeze is
                    // lifted at the end only when it was taken here.
                    Formulaire_Geler_Application(true);
                    blnDeverrouiller = true;
                }
                // Highlighting and sub-diagram modes are switched off before colouring so their
                // state does not mix with the new colours.
                rbtAccueil_Mise_Evidence.Checked = false;
                rbtAccueil_Sous_Diagramme.Checked = false;

                // lance la coloration !
                oDonnee = new claZoneDonnee(p_Key);
                // The key passed in is wrapped as a data zone and sent to the Gantt, which colours
                // the tasks by that zone.
                _frmGantt.fa_gantt_Coloriser(oDonnee, true, true);


                if (blnDeverrouiller == true)
                {
                    Formulaire_Geler_Application(false);
                }

                // Focus goes back to the Gantt so keyboard input continues there after the ribbon
                // click.
                _frmGantt.setFocus();
            }
        }
        #endregion
        #region Configuration du programme


        /// <summary>Configurer les entitées de planning.</summary>
        /// <remarks>
        /// Appelé depuis le menu Configuration ==> Caratérisiques du planning. Permet d'activer la fenêtre de configuration 'frmConfigEntites'
        /// qui permet de configurer par exemple :
        /// - Le nom du planning,
        /// - Le mode de vérification de ressource selon l'option InvalidationRessouAutoSem
        /// - Active le paramètre GestionSousTraitance dans la table PARAMETRE.
        /// - Modifier le paramètre InvalidationRessouAutoSem dans la table PARAMETRE,
        /// - etc.
        /// </remarks>
        public void Action_Configurer_Entites()
        {
            // The wait cursor covers only dialog construction and setup, and is reset before the
            // modal dialog opens.
            Cursor = Cursors.WaitCursor;
            string strCleAffichageActif;
            frmConfigEntites oFrm;
            // The active display key is read before the dialog opens, so the display can be
            // reselected by key after entities change.
            strCleAffichageActif = _frmGantt.FormStatus.AffichageActif.Cle;
            oFrm = new frmConfigEntites(_oBag, _oPlanning);
            // Users with the Modifier role can edit; every other user gets a read-only dialog.
            if (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Modifier))
            {
                oFrm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Modification);
            }
            else
            {
                oFrm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Consultation);
            }

            Cursor = Cursors.Default;

            // After OK, the display is reselected before the entity and colour menus reload; a
            // true result also closes the search and list windows.
            if (oFrm.ShowDialog(this) == DialogResult.OK)
            {
                // A true return from Changer_Affichage leads to closing the search and task list
                // windows.
                if (_frmGantt.FormStatus.Changer_Affichage(strCleAffichageActif) == true)
                {
                    DefInstance.Action_Desactiver_Recherche_et_Liste_Taches();
                }

                // The menu reloads run while frozen, and the display is refreshed only after the
                // freeze is lifted.
                Formulaire_Geler_Application(true);
                Configuration_Menu_Charger_Entites();
                Configuration_Menu_Charger_Couleurs();

                Formulaire_Geler_Application(false);

                MDI_Raffraichir_Affichage(true);

                // modification de la référence 'Référentiel'.
                // Il existe peut être des références dans l'historique de commande qui n'existent plus dans LPP_ENTITE.
                // Dans ce cas-là, on vide le fichier xml des commandes de l'historique pour ne pas conserver des références vers des commande inexistantes.
                if (oFrm.Suppressions == true)
                {
                    // When the dialog reports deletions, the command history is emptied so it
                    // keeps no entries for entities that were removed.
                    _oPlanning.Historique.Effacer_Tout();
                }
            }
            else if (_frmGantt.FormStatus.Changer_Affichage(strCleAffichageActif) == true)
            {
                DefInstance.Action_Desactiver_Recherche_et_Liste_Taches();
            }

            // liste des taches
            if (_frmListeTaches is object)
            {
                // Child list windows are rebound to the Gantt's active display after the dialog,
                // whatever the dialog result.
                _frmListeTaches.AffichageActif = _frmGantt.FormStatus.AffichageActif;
            }

            if (_frmRechercheTaches is object)
            {
                _frmRechercheTaches.AffichageActif = _frmGantt.FormStatus.AffichageActif;
            }

            // The Gantt data lists are reset so later lookups pick up entities changed in the
            // dialog.
            this._frmGantt.Donnees.ResetListes();
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            // The dialog is disposed here because ShowDialog does not dispose the form when it
            // closes.
            oFrm.Dispose();
            oFrm = null;
        }


        /// <summary>Configurer les éléments techniques de planning.</summary>
        /// <remarks>
        /// Appelé depuis le menu Configuration ==> Caratérisiques du planning. 
        /// Permet d'activer la fenêtre de configuration 'frmConfigEntites' qui permet de configurer :
        /// - les élements techniques
        /// - les coefficient de productivité de ressource
        /// </remarks>
        public void Action_Configurer_Elements()
        {
            Cursor = Cursors.WaitCursor;
            // The form is built with the same bag and planning as the main window, so changes
            // apply to the open planning.
            frmConfigElementTechnique oFrm = new frmConfigElementTechnique(_oBag, _oPlanning);
            if (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Modifier))
            {
                oFrm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Modification);
            }
            else
            {
                oFrm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Consultation);
            }

            Cursor = Cursors.Default;
            // Element menus reload on OK. A full recalculation of the planning follows only when
            // the dialog sets Force_Actualisation.
            if (oFrm.ShowDialog(this) == DialogResult.OK)
            {
                Configuration_Menu_Charger_Elements_Techniques();
                if (oFrm.Force_Actualisation == true)
                {
                    // The progress title and messages are localised by resource id, with the
                    // French text as fallback.
                    _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2137", "Application des modifications");

                    // active l'affichage de la barre de progression
                    _oBag.Progression.Start();
                    // Progress is driven by hand: 0 before the task changes, 25 before the
                    // refresh, then stopped.
                    _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2138", "Modification des tâches."));

                    // actualiser les lignes de la planif du mode d'affichage pour la fenetre balayée
                    if (_frmGantt is object)
                    {
                        // The scheduling and planning limit lines are moved first, so the Gantt
                        // shows the new start and end boundaries. The true/false argument picks
                        // the start or end date.
                        _frmGantt.SetDateLine("LigneLimiteOrdo", _oPlanning.IndusTache_GetDatesOrdonnancement(true));
                        _frmGantt.SetDateLine("LigneLimiteFinOrdo", _oPlanning.IndusTache_GetDatesOrdonnancement(false));

                        _frmGantt.SetDateLine("LigneLimitePlanif", _oPlanning.IndusTache_GetDatesPlanification(true));
                        _frmGantt.SetDateLine("LigneLimiteFinPlanif", _oPlanning.IndusTache_GetDatesPlanification(false));
                    }

                    // Alerts are updated before the scheduling run, which is itself asked to
                    // update alerts and record history.
                    _oPlanning.IndusTache_Actualise_Alertes();
                    // recalculer les dates
                    try
                    {
                        // Only claException is caught; any other exception leaves this method with
                        // the progress bar still shown.
                        _oPlanning.IndusTache_AutomatePlanification(null, null, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Oui);
                    }
                    catch (claException ex)
                    {
                        // The progress bar is stopped before the message box, so it does not stay
                        // over the error dialog.
                        if (_oBag.Progression.Visible)
                        {
                            _oBag.Progression.Stop();
                        }

                        // The title joins the product name with the localised word for error.
                        MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // désactiver l'ordonnancement et les calages dans le planning
                        _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();

                        // actualiser les menus
                        Configuration_Menu_Planification();
                    }

                    // The display is refreshed even after a failed scheduling run, once planning
                    // assistance is off.
                    _oBag.Progression.ModifierProgression1(25, _oBag.Local.GetText(Asy.Id_Res, "_#2139", "Actualisation des tâches."));
                    MDI_Raffraichir_Affichage(true);

                    _oBag.Progression.Stop();
                }
                else if (_oPlanning.Type_Planning != eTypePlanning.Service)
                {
                    // Outside Service plannings, the Gantt's editing step is synced with the
                    // registry's default task duration step. The stored value is converted to int,
                    // then narrowed to short.
                    if (_frmGantt.TimeUnitsPerStep != (short)Convert.ToInt32(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Planning, eSousChapitreSysRegistre_General.TacheDefaut, eCleSysRegistre_Taches.PasEditionDuree)))
                        _frmGantt.TimeUnitsPerStep = (short)Convert.ToInt32(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Planning, eSousChapitreSysRegistre_General.TacheDefaut, eCleSysRegistre_Taches.PasEditionDuree));   // Unité de base pour la durée de la tâche.
                }

                // The title, modified-task marks and resize behaviour are updated after any OK,
                // with or without a forced recalculation.
                if (_frmGantt is object)
                {
                    MDI_Mettre_A_Jour_Titre();
                    this.MDI_Mettre_A_Jour_Taches_Modifiees(true, true, true);
                    _frmGantt.Formulaire_Active_Redimensionnement();
                }
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();

            // A last guard stops the progress bar if any path left it visible.
            if (_oBag.Progression.Visible)
            {
                _oBag.Progression.Stop();
            }

            oFrm.Dispose();
            oFrm = null;
        }


        /// <summary>Configurer modes d'affichage</summary>
        public void Action_Configurer_ModesAffichage()
        {
            // Stays empty in this method; nothing reads it here.
            string strCleAffichageActif = string.Empty;
            frmListeModesAffichage oFrm;
            // Stays empty when no Gantt window exists, so the dialog then locks no display.
            List<string> lstCleAffichage = new List<string>();       //tableau des modes d'affichage à verrouiller.

            Cursor = Cursors.WaitCursor;
            oFrm = new frmListeModesAffichage(_oBag, _oPlanning);

            // verrouillage affichage en cours
            if (_frmGantt is object)
            {
                lstCleAffichage.Add(_frmGantt.FormStatus.AffichageActif.Cle);
            }
            // The dialog always opens in Modification mode; no user role is checked here.
            oFrm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Modification, lstCleAffichage);

            Cursor = Cursors.Default;
            if (oFrm.ShowDialog(this) == DialogResult.OK)
            {
                // The flag is set directly, not through Formulaire_Geler_Application, while the
                // display and colour menus reload.
                _Application_Gelee = true;
                Configuration_Menu_Charger_Affichages();

                Configuration_Menu_Charger_Couleurs();
                _Application_Gelee = false;
                // Only displays the dialog reports as modified are refreshed; the search and list
                // windows close only when there is at least one.
                if (oFrm.ListeAffichagesModifies.Count > 0)
                {
                    MDI_Raffraichir_Affichage(oFrm.ListeAffichagesModifies);
                    Action_Desactiver_Recherche_et_Liste_Taches();
                }

                // The property is copied to a local because a property cannot be passed by ref;
                // any replacement object the callee puts in the local is not written back to
                // FormStatus.
                claGanttFormStatus oFormStatus = FormStatus;
                Configuration_Menu_Affichage_Options(ref oFormStatus);
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            // Markers are reloaded whatever the dialog result, along with the quick and file
            // menus.
            Configuration_Menu_Charger_Marqueurs();
            oFrm.Dispose();
            oFrm = null;
        }


        /// <summary>Configurer les types des informations liées à la ligne club (données de references) </summary>
        public void Action_Configurer_Donnees_Ref()
        {
            Cursor = Cursors.WaitCursor;

            var frm = new frmConfigListeDonneesRef(_oBag, _oPlanning);
            // Editing is allowed only to users with the Modifier role; everyone else gets
            // Consultation mode.
            if (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Modifier))
            {
                frm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Modification);
            }
            else
            {
                frm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Consultation);
            }

            Cursor = Cursors.Default;
            // Only the reference data menu depends on the dialog result; the quick and file menus
            // reload in every case.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                Configuration_Menu_Charger_Donnees_Reference();
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            frm.Dispose();
            frm = null;
        }


        /// <summary>
        /// Configurer les type d'informations liées à la Ligne_club (informations process). 
        /// </summary>
        public void Action_Configurer_Informations_Process()
        {
            Cursor = Cursors.WaitCursor;

            var frm = new frmConfigListeInfoProcess(_oBag, _oPlanning);
            if (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Modifier))
            {
                frm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Modification);
            }
            else
            {
                frm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Consultation);
            }

            Cursor = Cursors.Default;
            // The dialog result is ignored, so the menus and quick criteria reload after every
            // close, including a cancel.
            frm.ShowDialog(this);

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Charger_Criteres_Rapides();
            frm.Dispose();
            frm = null;
        }


        /// <summary>
        /// Plugins are configured in Modification mode with no role check; the quick menu reloads
        /// once inside the frozen block on OK and once more afterwards.
        /// </summary>
        public void Action_Configurer_Plugin()
        {
            Cursor = Cursors.WaitCursor;

            var frm = new frmListePlugin(_oBag, _oPlanning);
            frm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Modification);

            Cursor = Cursors.Default;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The flag keeps the application marked frozen while the plugin and quick menus
                // are rebuilt.
                _Application_Gelee = true;
                Configuration_Menu_Charger_Plugins();
                Configuration_Menu_Rapide();
                _Application_Gelee = false;
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            frm.Dispose();
        }


        /// <summary>Configurer les listes paramétrables.</summary>
        private void Action_Configurer_ListesParametrables()
        {
            Cursor = Cursors.WaitCursor;
            frmListeListesParametrables oFrm = new frmListeListesParametrables(_oBag, _oPlanning);
            if (_frmGantt is object)
            {
                // The active Gantt display is passed on so the dialog can work against it; with no
                // Gantt window the property is left unset.
                oFrm.AffichageActif = _frmGantt.FormStatus.AffichageActif;
            }

            oFrm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Modification);
            Cursor = Cursors.Default;
            if (oFrm.ShowDialog(this) == DialogResult.OK)
            {
                // The configurable lists menu is rebuilt only on OK, with the frozen flag set
                // during the reload.
                _Application_Gelee = true;
                Configuration_Menu_Charger_ListesParametrables();
                _Application_Gelee = false;
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            oFrm.Dispose();
            oFrm = null;
        }

        /// <summary>Configurer les groupes de listes paramétrables.</summary>
        /// <param name="p_frm"></param>
        public void Action_Configurer_Groupes_ListesParametrables([Optional] ref Form p_frm)
        {
            Cursor = Cursors.WaitCursor;

            // When no owner is given, the main window owns the dialog.
            if (p_frm is null)
            {
                p_frm = this;
            }

            frmListeGroupesParametrables oFrm = new frmListeGroupesParametrables(_oBag, _oPlanning);
            if (_frmGantt is object)
            {
                oFrm.AffichageActif = _frmGantt.FormStatus.AffichageActif;
            }

            oFrm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Modification);
            Cursor = Cursors.Default;
            // The dialog is modal to p_frm, which may be a window other than this one when a
            // caller passes its own form.
            if (oFrm.ShowDialog(p_frm) == DialogResult.OK)
            {
                _Application_Gelee = true;
                Configuration_Menu_Charger_ListesParametrables();
                _Application_Gelee = false;
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            oFrm.Dispose();
            oFrm = null;
        }
        #endregion
        #region Listes paramétrables

        /// <summary>Assigne pour la recherche courante de nouvelles tâches et la fenêtre liste correspondante.</summary>
        /// <param name="p_Liste"></param>
        /// <param name="p_IndexFenetreListe"></param>
        public void Set_New_ListeTaches_RechercheCourante(SortedSet<claItemEvidence> p_Liste, int p_IndexFenetreListe)
        {
            // A null list is replaced by an empty set that uses the OrderItemEvidence ordering, so
            // Evidence never receives null from this method.
            if (p_Liste is null)
            {
                // nouvelle liste vide (indéfini)
                p_Liste = new SortedSet<claItemEvidence>(new OrderItemEvidence());
            }
            // The field and Evidence share the same set instance, so later changes to the field's
            // set are seen by Evidence.
            _ListeTaches_RechercheCourante = p_Liste;
            if (Evidence is object)
            {
                Evidence.Liste_Tache_Recherche_Courante = _ListeTaches_RechercheCourante;
                // A list window index of -1 is what Action_Desactiver_Recherche_et_Liste_Taches
                // passes when it clears the current search.
                Evidence.IndexFenetreListe = p_IndexFenetreListe;
            }
        }

        /// <summary>Assigne les nouvelles taches importées ou crées.</summary>
        /// <param name="p_Liste"></param>
        public void Set_New_ListeTaches_DernierImport(Dictionary<long, DateTime> p_Liste)
        {
            int intMyCase;
            // Created without an explicit comparer, so ordering and duplicate checks use
            // claItemEvidence's default comparison.
            _ListeTaches_DernierImport = new SortedSet<claItemEvidence>();
            foreach (long lngCle in p_Liste.Keys)
            {
                // An entry that the set's comparer sees as already present is skipped, so one task
                // is stored only once even if its key and date match another entry.
                if (_ListeTaches_DernierImport.Contains(new claItemEvidence(lngCle, p_Liste[lngCle])) == false)
                {
                    _ListeTaches_DernierImport.Add(new claItemEvidence(lngCle, p_Liste[lngCle]));
                }
            }
            if (Evidence is object)
            {
                Evidence.Liste_Tache_Dernier_Import = _ListeTaches_DernierImport;
            }

            // The ribbon context value is read as text and parsed. For example "3" gives 3, while
            // no selection or a value such as "abc" gives -1, which matches no context.
            if (rbcAccueil_Contexte.SelectedItem is null || rbcAccueil_Contexte.SelectedValue is null)
            {
                intMyCase = -1;
            }
            else if (!int.TryParse(Conversions.ToString(rbcAccueil_Contexte.SelectedValue), out intMyCase))
            {
                intMyCase = -1;
            }

            // Highlighting is refreshed at once only when the ribbon is showing the last-import
            // context; otherwise the new list is only stored.
            if (intMyCase == (int)DirectPlanning.AppLayer.ClaAppPlanning.eWM_TypeContexte.DernierImport)
            {
                MDI_Mettre_En_Evidence();
            }
        }

        /// <summary>Désactiver 'Recherche_et_Liste_Taches'.</summary>
        public void Action_Desactiver_Recherche_et_Liste_Taches()
        {
            // The ribbon selection is read before the search list is cleared.
            RibbonItem oRubItem = rbcAccueil_Contexte.SelectedItem;
            int intMyCase;
            object strKey = rbcAccueil_Contexte.SelectedValue;
            // Clears the current search list to an empty set and sets the list window index to -1.
            Set_New_ListeTaches_RechercheCourante(null, -1);
            if (oRubItem is null || strKey is null)
            {
                intMyCase = -1;
            }
            else if (!int.TryParse(Conversions.ToString(strKey), out intMyCase))
            {
                intMyCase = -1;
            }

            // When the ribbon is showing the last search, highlighting is rerun so the now-empty
            // list removes the old marks.
            if (intMyCase == (int)DirectPlanning.AppLayer.ClaAppPlanning.eWM_TypeContexte.Last_Recherche_Tache)
            {
                MDI_Mettre_En_Evidence();
            }

            // Both the search window and the task list window close after the highlight update.
            f_Recherche_Tache_Fermer();
            f_Liste_Tache_Fermer();
        }

        /// <summary>Fermer frmRechercherTache.</summary>
        public void Action_Fermer_Rechercher_Taches()
        {
            f_Recherche_Tache_Fermer();
        }

        /// <summary>Fermer frmRechercherTacheAlertes.</summary>
        public void Action_Fermer_Rechercher_Alertes_Taches()
        {
            f_Liste_Alertes_Fermer();
            // Restores the main window state saved in _lastWindowsState when the alert list is
            // closed.
            WindowSate = _lastWindowsState;
        }

        /// <summary>
        /// Recherche une liste de tache selon un un paramétrage.
        /// </summary>
        /// <param name="p_ZoneDonnee"></param>
        /// <param name="p_strCode"></param>
        public void Action_Rechercher_Taches(claZoneDonnee p_ZoneDonnee = null, string p_strCode = "")
        {
            // Wraps the by-ref screen check. The form is passed through a local and cast back into
            // the field, so the field gets whatever reference the helper leaves.
            bool localFormulaire_Visible_Ecran()
            {
                Form argFrm = _frmRechercheTaches;
                bool ret = ScreenExtension.Formulaire_Visible_Ecran(ref argFrm);
                _frmRechercheTaches = (frmDetailListeParametrable)argFrm;
                return ret;
            }

            DirectPlanning.eModeSaisie eModeSaisie;
            // Defaults to the boxed integer 1 when the ribbon has no selected context item.
            object strKey = 1;
            // Search and list windows are not shown together, so the list window is closed first.
            f_Liste_Tache_Fermer();

            // Recherche Programmée !
            if (p_ZoneDonnee is object)
            {
                // A programmed search always starts from a new search window, so the forced zone
                // and code below are applied.
                f_Recherche_Tache_Fermer();
            }
            else if (_frmRechercheTaches is object
                        && _frmRechercheTaches.ZoneDonnee_Forcee is object)
            {
                // An existing window built for a forced zone is closed so a plain search does not
                // reuse its forced criteria.
                f_Recherche_Tache_Fermer();
            }

            // formulaire de recherche inexistant, on le crée et on le configure
            if (_frmRechercheTaches is null || _frmRechercheTaches.IsDisposed)
            {
                // A new search window takes the active Gantt display when there is one.
                _frmRechercheTaches = new frmDetailListeParametrable(_oBag, _oPlanning);
                if (_frmGantt is object)
                {
                    _frmRechercheTaches.AffichageActif = _frmGantt.FormStatus.AffichageActif;
                }

                // The search window follows the planning's own input mode, and not the user's
                // role.
                if (_oPlanning.ModeSaisie == DirectPlanning.eModeSaisie.Consultation)
                {
                    eModeSaisie = DirectPlanning.eModeSaisie.Consultation;
                }
                else
                {
                    eModeSaisie = DirectPlanning.eModeSaisie.Modification;
                }

                _frmRechercheTaches.ZoneDonnee_Forcee = p_ZoneDonnee;
                _frmRechercheTaches.Code_Force = p_strCode;

                // Position and size come from the current user's saved preferences for the search
                // window.
                _frmRechercheTaches.Left = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.X);
                _frmRechercheTaches.Top = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.Y);
                _frmRechercheTaches.Width = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_WIDTH);
                _frmRechercheTaches.Height = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_HEIGHT);
                var blnIsInAScreen = false;
                // Checks whether the saved top-left corner is inside any connected screen's
                // bounds.
                foreach (Screen oScreen in Screen.AllScreens)
                {
                    if (oScreen.Bounds.Contains(new Point(_frmRechercheTaches.Left, _frmRechercheTaches.Top)))
                    {
                        blnIsInAScreen = true;
                        break;
                    }
                }
                // si la fenetre n'est pas visible a l'ecran, on la reinitialise
                if (localFormulaire_Visible_Ecran() == false)
                {
                    _oPlanning.Utilisateur_Courant.f_Reinitialise_Position_Fenetre_Recherche();
                    _frmRechercheTaches.Left = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.X);
                    _frmRechercheTaches.Top = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.Y);
                    _frmRechercheTaches.Width = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_WIDTH);
                    _frmRechercheTaches.Height = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_HEIGHT);
                }

                // A corner outside every screen is marked with -1, which the next test turns into
                // a centred window.
                if (!blnIsInAScreen)
                {
                    _frmRechercheTaches.Left = -1;
                }

                // Left equal to -1, from the test above or from the saved preference, moves the
                // window to 0,0 and centres it on screen; any other value keeps the saved
                // position.
                if (_frmRechercheTaches.Left == -1)
                {
                    _frmRechercheTaches.Left = 0;
                    _frmRechercheTaches.Top = 0;
                    _frmRechercheTaches.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    _frmRechercheTaches.StartPosition = FormStartPosition.Manual;
                }


                // The saved state is restored, but a saved minimized state opens as normal so the
                // window is not hidden at start.
                _frmRechercheTaches.WindowState = (FormWindowState)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.STATE);
                // fenetre min -> normale
                if (_frmRechercheTaches.WindowState == FormWindowState.Minimized)
                {
                    _frmRechercheTaches.WindowState = FormWindowState.Normal;
                }

                // When configuration fails, the field is cleared and no window is shown.
                if (_frmRechercheTaches.Formulaire_Configurer(true, eModeSaisie, false, false, -1))
                {
                    if (rbcAccueil_Contexte.SelectedItem is object)
                    {
                        strKey = rbcAccueil_Contexte.SelectedValue;
                    }

                    f_Recherche_Tache_Agencer_MAJ_Evidence(strKey);
                    // Last_WindowState is applied only after configuration, replacing the state
                    // set from preferences.
                    _frmRechercheTaches.WindowState = _frmRechercheTaches.Last_WindowState;
                    // The list name is remembered as the current search list name for the main
                    // window.
                    _strNomListeRechercheCourante = _frmRechercheTaches.Nom_Liste;
                    _frmRechercheTaches.Show(this);
                }
                else
                {
                    _frmRechercheTaches = null;
                }
            }
            // formulaire de recherche existant 
            else
            {
                if (rbcAccueil_Contexte.SelectedItem is object)
                {
                    strKey = rbcAccueil_Contexte.SelectedValue;
                }

                f_Recherche_Tache_Agencer_MAJ_Evidence(strKey);
                // An existing window is restored from minimized to its last state, or shown again
                // if hidden.
                if (_frmRechercheTaches.WindowState == FormWindowState.Minimized)
                {
                    _frmRechercheTaches.WindowState = _frmRechercheTaches.Last_WindowState;
                }
                else if (_frmRechercheTaches.Visible == false)
                {
                    try
                    {
                        // Any exception thrown by Show is caught and ignored, so the method goes
                        // on to bring the window forward.
                        _frmRechercheTaches.Show(this);
                    }
                    catch (Exception e)
                    {
                    }
                }

                _frmRechercheTaches.BringToFront();
                _strNomListeRechercheCourante = _frmRechercheTaches.Nom_Liste;
            }

            // Quick criteria reload after every call, whether the window was created, reused or
            // failed to configure.
            Configuration_Menu_Charger_Criteres_Rapides();
            if (_frmRechercheTaches is object)
            {
                // The closing flag is cleared so the window is treated as open from now on.
                _frmRechercheTaches.Fermeture = false;
                _frmRechercheTaches.BringToFront();
            }
        }

        /// <summary>Lister tache via une liste paramétrable existante.</summary>
        /// <param name="p_Id_Liste"></param>
        public void Action_Lister_Taches(int p_Id_Liste)
        {
            DirectPlanning.eModeSaisie eModeSaisie;
            object strKey = 1;
            // The search window is closed and any existing list window is discarded, so each call
            // builds a new list window.
            f_Recherche_Tache_Fermer();
            if (_frmListeTaches is object)
            {
                _frmListeTaches.Close();
                _frmListeTaches.Dispose();
                _frmListeTaches = null;
            }

            _frmListeTaches = new frmDetailListeParametrable(_oBag, _oPlanning);
            if (_frmGantt is object && _frmGantt.FormStatus is object)
            {
                _frmListeTaches.AffichageActif = _frmGantt.FormStatus.AffichageActif;
            }

            // Editing is allowed only on a planning that is neither in consultation nor
            // restricted, and only for a user with the administrator access level or the
            // administrator role.
            if (_oPlanning is object
                        && !Planning_Consultation
                        && !Planning_Restreint
                        && (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur)
                            || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Administrateur)))
            {
                eModeSaisie = DirectPlanning.eModeSaisie.Modification;
            }
            else
            {
                eModeSaisie = DirectPlanning.eModeSaisie.Consultation;
            }

            _frmListeTaches.StartPosition = FormStartPosition.CenterScreen;
            // The scope is set to AUCUNE and the code to an empty string, so no forced criteria
            // carry over into this list.
            _frmListeTaches.Portee_Forcee = ePorteeRessource.AUCUNE;
            _frmListeTaches.Code_Force = "";
            // The list id chooses the saved configurable list to open; on failure the field is
            // cleared and nothing is shown.
            if (_frmListeTaches.Formulaire_Configurer(false, eModeSaisie, false, true, p_Id_Liste))
            {
                if (rbcAccueil_Contexte.SelectedItem is object)
                {
                    strKey = rbcAccueil_Contexte.SelectedValue;
                }

                f_Recherche_Tache_Agencer_MAJ_Evidence(strKey);
                _strNomListeRechercheCourante = _frmListeTaches.Nom_Liste;
                _frmListeTaches.Show(this);
            }
            else
            {
                _frmListeTaches = null;
            }

            Configuration_Menu_Charger_Criteres_Rapides();
            // The quick menu reloads here in addition to the quick criteria.
            Configuration_Menu_Rapide();

            if (_frmListeTaches is object)
            {
                _frmListeTaches.BringToFront();
            }
        }
        #endregion

        /// <summary>
        /// Shares the routing window field that the display change and
        /// Action_Affiche_Gamme_Courante also use, so a window set from outside is recalculated on
        /// display changes.
        /// </summary>
        public frm_Gamme_Courante frmGamme_Courante
        {
            get
            {
                return _frmGamme;
            }

            set
            {
                _frmGamme = value;
            }
        }

        /// <summary>
        /// Shares the locator window field; a null value makes Action_Affiche_Gamme_Courante clear
        /// _lastEvidence.
        /// </summary>
        public frm_Localiseur frmLocalisateur
        {
            get
            {
                return _frmLocaliseur;
            }

            set
            {
                _frmLocaliseur = value;
            }
        }

        /// <summary>
        /// Opens or reuses the current routing window, links it to this window, suspends its
        /// highlighting when highlighting is active, passes the selected Gantt task, and checks the
        /// ribbon button.
        /// </summary>
        public void Action_Affiche_Gamme_Courante()
        {
            // Réorganise les icônes des fenêtres enfants réduites.
            LayoutMdi(MdiLayout.ArrangeIcons);
            // With no locator window open, the last highlight is forgotten.
            if (_frmLocaliseur is null)
                _lastEvidence = null;

            // afficher la fenetre gamme
            if (_frmGamme is null
                        || _frmGamme.IsDisposed)
            {
                // The window is placed manually and shown before Formulaire_Configurer runs, so
                // setup runs on a window that is already shown.
                _frmGamme = new frm_Gamme_Courante(_oBag, _oPlanning);
                _frmGamme.StartPosition = FormStartPosition.Manual;
                _frmGamme.Show(this);
                _frmGamme.Formulaire_Configurer();
            }

            // The main window link is set on every call, including when an existing window is
            // reused.
            _frmGamme.MainForm = this;
            // Highlighting in the routing window is suspended while main highlighting is active,
            // or while special highlighting or filtering is on with a source other than 2.
            if (Evidence.Actif
                        || ((_blnEvidenceSpeciale || _blnFiltrageSpeciale)
                            && _shtSourceFiltreSpeciale != 2))
            {
                if (_frmGamme is object && !_frmGamme.IsDisposed)
                {
                    _frmGamme.Suspend_Mise_En_Evidence(true);
                }
            }

            // mettre en évidence la tâche de Gantt qui est éventuellement sélectionnée
            if (_frmGantt is object && _frmGantt.GetListeTacheSelectionnee().Count >= 1)
            {
                // Only the first selected Gantt task is passed to the routing window.
                _frmGamme.Changement_Selection(_frmGantt.GetListeTacheSelectionnee()[0]);
            }

            // The routing window stays a separate top-level window that is not pinned above other
            // windows.
            _frmGamme.TopLevel = true;
            _frmGamme.TopMost = false;
            _frmGamme.Focus();
            rbtAccueil_Gamme_Courante.Checked = true;
        }
    }
}
