/*
 * Handles the main window's ribbon actions for planning assistance, left and right alignment,
 * pointer mode, time scale, navigation, saving, switching between edit and consultation modes, and
 * browsing highlighted tasks. Most handlers freeze the application first and remember whether they
 * did, so that only the call that froze it unfreezes it, and they end by giving focus back to the
 * Gantt view. The mode handlers change the flags in _oPlanning.SysRegistre between opening a
 * history group and closing it with Valider_Groupe. While that group is open they rerun the
 * planning automaton and refresh the modified tasks. Gantt-only actions run only when the active
 * MDI type matches frmGanttXGantt.ClassMDIType. A claException from the automaton is shown to the
 * user and turns off assistance and alignment, and any exception from the highlight methods is
 * shown as a warning.
 */
namespace DirectPlanning.WinLayer
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Windows.Forms;
    using DirectPlanning.AppLayer;
    using CalreVo.Kernel;

    public partial class frmMain : System.Windows.Forms.RibbonForm, VelneTro.IMainWindow
    {
        /// <summary>
        /// Switches planning assistance on or off. Turning it on clears both alignment flags, so
        /// assistance and alignment never stay set together after this call. Turning it off picks
        /// the history action kind from the alignment flag set at that moment: left alignment
        /// first, then right, then neither. The activation and the automaton run only happen when
        /// assistance ends up on. The task refresh and the closing of the history group happen in
        /// every case.
        /// </summary>
        private void Action_Changer_AideAlaPlanification(bool p_actif)
        {
            // Stays false when the application was already frozen by a caller, so the unfreeze at
            // the end leaves that outer freeze in place.
            bool blnAppGelee = false;

            if (_Application_Gelee == false)
            {
                Formulaire_Geler_Application(true, true);
                blnAppGelee = true;
            }

            // Tracing is written only when claGlobalInfo.ModeTrace is set; the matching end trace
            // is at the bottom of the method.
            if (claGlobalInfo.ModeTrace)
            {
                _oBag.Trace.AjouterInfo("frmMain  : Action_Changer_AideAlaPlanification : " + p_actif.ToString());
            }

            if (p_actif)
            {
                // The history group is opened before the flags change and stays open through the
                // automaton run and the refresh; Valider_Groupe below closes it.
                _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2162", "Changer l'état de l'aide à la planification"), DirectPlanning.eTypeGroupeHistorique.Configuration_Ruban, DirectPlanning.eTypeActionGroupeHistorique.Activer_Aide_Planification, Type.Missing, null);
                _oPlanning.SysRegistre.Mode_Aide_Planification = true;
                _oPlanning.SysRegistre.Mode_Calage_Gauche = false;
                _oPlanning.SysRegistre.Mode_Calage_Droite = false;
            }
            else
            {
                if (_oPlanning.SysRegistre.Mode_Calage_Gauche)
                {
                    _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2162", "Changer l'état de l'aide à la planification"), DirectPlanning.eTypeGroupeHistorique.Configuration_Ruban, DirectPlanning.eTypeActionGroupeHistorique.Desactiver_Aide_Planification_et_Caler_a_Gauche);
                }
                else if (_oPlanning.SysRegistre.Mode_Calage_Droite)
                {
                    _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2162", "Changer l'état de l'aide à la planification"), DirectPlanning.eTypeGroupeHistorique.Configuration_Ruban, DirectPlanning.eTypeActionGroupeHistorique.Desactiver_Aide_Planification_et_Caler_a_Droite);
                }
                else
                {
                    _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2162", "Changer l'état de l'aide à la planification"), DirectPlanning.eTypeGroupeHistorique.Configuration_Ruban, DirectPlanning.eTypeActionGroupeHistorique.Desactiver_Aide_Planification);
                }

                _oPlanning.SysRegistre.Mode_Aide_Planification = false;
            }

            // After the branches above this flag always equals p_actif, so the activation and the
            // automaton run only when assistance was just switched on.
            if (_oPlanning.SysRegistre.Mode_Aide_Planification)
            {
                // The activation sits outside the try, so an exception thrown here is not caught
                // by this method.
                _oPlanning.IndusTache_Activation_AidePlanification();

                try
                {
                    // Both task arguments are null and the remaining options are passed as shown;
                    // the same call appears unchanged in the three alignment handlers below.
                    _oPlanning.IndusTache_AutomatePlanification(null, null,
                        ClaAppPlanning.ePlanif_MajAlertes.Oui,
                        ClaAppPlanning.ePlanif_Historisation.Oui,
                        ClaAppPlanning.ePlanif_ActivationManuelle.Automatique,
                        ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
                }
                catch (claException exV)
                {
                    // Only claException is handled. Progress is stopped before the message box,
                    // then assistance and both alignments are cleared and the planning menu is
                    // rebuilt. Execution then continues to the refresh and the history validation
                    // below as if the run had finished.
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();

                    MessageBox.Show(this, exV.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }
            }


            // Runs whether or not the automaton succeeded, so the display always reflects the
            // flags as they stand now.
            MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

            // Closes the group opened above, storing the Gantt's current left date and selected
            // tasks with it.
            _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());

            // Progress may still be showing after a successful automaton run, so it is stopped
            // here as well as in the error path.
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();

            // Unfreezes only if this call did the freezing, before focus returns to the Gantt.
            if (blnAppGelee == true)
                Formulaire_Geler_Application(false, true);
            _frmGantt.setFocus();

            if (claGlobalInfo.ModeTrace)
            {
                _oBag.Trace.AjouterInfo("frmMain  : Action_Changer_AideAlaPlanification : Fin ");
            }
        }

        /// <summary>
        /// Handles the no-alignment button. With p_actif true it clears both alignment flags inside
        /// a history group and reruns the automaton. The history action records disabling right
        /// alignment if that was set, and disabling left alignment otherwise, including when
        /// neither was set. With p_actif false no flag changes and only the ribbon selection
        /// buttons are refreshed. The assistance flag is never touched here.
        /// </summary>
        private void Action_Changer_Sans_Calage(bool p_actif)
        {
            bool blnAppGelee = false;

            if (_Application_Gelee == false)
            {
                Formulaire_Geler_Application(true, true);
                blnAppGelee = true;
            }

            if (p_actif)
            {
                if (_oPlanning.SysRegistre.Mode_Calage_Droite)
                    _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2163", "Aucun calage de tâche"), DirectPlanning.eTypeGroupeHistorique.Configuration_Ruban, DirectPlanning.eTypeActionGroupeHistorique.Desactiver_Mode_Calage_Date_Droite);
                else
                    _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2163", "Aucun calage de tâche"), DirectPlanning.eTypeGroupeHistorique.Configuration_Ruban, DirectPlanning.eTypeActionGroupeHistorique.Desactiver_Mode_Calage_Date_Gauche);

                _oPlanning.SysRegistre.Mode_Calage_Gauche = false;
                _oPlanning.SysRegistre.Mode_Calage_Droite = false;

                try
                {
                    _oPlanning.IndusTache_AutomatePlanification(null, null,
                        ClaAppPlanning.ePlanif_MajAlertes.Oui,
                        ClaAppPlanning.ePlanif_Historisation.Oui,
                        ClaAppPlanning.ePlanif_ActivationManuelle.Automatique,
                        ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
                }
                catch (claException exV)
                {
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();

                    MessageBox.Show(this, exV.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Same reset as in the assistance handler: assistance and both alignments are
                    // cleared and the planning menu is rebuilt before continuing.
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            }

            // 'Active ou désactive les boutons des taches sélectionnées
            switch (_frmGantt.GetListeTacheSelectionnee().Count)
            {
                // The ribbon buttons follow the Gantt selection count: zero disables the
                // single-task buttons, one enables them, and two or more disable them and enable
                // the multiple-task buttons.
                case 0:
                    {
                        Menu_Ruban_Selection_Tache_Unique(false);
                        break;
                    }

                case 1:
                    {
                        Menu_Ruban_Selection_Tache_Unique(true);
                        break;
                    }

                default:
                    {
                        Menu_Ruban_Selection_Tache_Unique(false);
                        Menu_Ruban_Selection_Tache_Multiple(true);
                        break;
                    }
            }


            // Unfreezes when this call froze the application, then stops any progress still shown
            // and gives focus back to the Gantt.
            if (blnAppGelee == true)
                Formulaire_Geler_Application(false, true);
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();

            _frmGantt.setFocus();
        }

        /// <summary>
        /// Handles left alignment. With p_actif true it sets left on and right off inside a history
        /// group, reruns the automaton, refreshes the tasks and repositions the Gantt. The history
        /// action is Desactiver_Mode_Calage_Date_Droite when right alignment was set, and
        /// Activer_Mode_Calage_Gauche otherwise. With p_actif false only the left flag is cleared,
        /// with no history group and no automaton run.
        /// </summary>
        private void Action_Changer_CalageGauche(bool p_actif)
        {
            bool blnAppGelee = false;

            if (_Application_Gelee == false)
            {
                Formulaire_Geler_Application(true, true);
                blnAppGelee = true;
            }

            if (p_actif)
            {
                if (_oPlanning.SysRegistre.Mode_Calage_Droite)
                    _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2164", "Caler les tâches à gauche"), DirectPlanning.eTypeGroupeHistorique.Configuration_Ruban, DirectPlanning.eTypeActionGroupeHistorique.Desactiver_Mode_Calage_Date_Droite);
                else
                    _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2164", "Caler les tâches à gauche"), DirectPlanning.eTypeGroupeHistorique.Configuration_Ruban, DirectPlanning.eTypeActionGroupeHistorique.Activer_Mode_Calage_Gauche);

                // Both flags are written, so at most one alignment is set after this call.
                _oPlanning.SysRegistre.Mode_Calage_Gauche = true;
                _oPlanning.SysRegistre.Mode_Calage_Droite = false;

                try
                {
                    _oPlanning.IndusTache_AutomatePlanification(null, null,
                        ClaAppPlanning.ePlanif_MajAlertes.Oui,
                        ClaAppPlanning.ePlanif_Historisation.Oui,
                        ClaAppPlanning.ePlanif_ActivationManuelle.Automatique,
                        ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
                }
                catch (claException exV)
                {
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();

                    MessageBox.Show(this, exV.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On an automaton error every mode is reset, including the left alignment that
                    // was just set above.
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                // Repositioning comes after the refresh and before Valider_Groupe, so the left
                // date stored with the history group is the one after repositioning.
                _frmGantt.Repositionne_Affichage();
                _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            }
            else
            {
                _oPlanning.SysRegistre.Mode_Calage_Gauche = false;
            }

            // 'Active ou désactive les boutons des taches sélectionnées
            switch (_frmGantt.GetListeTacheSelectionnee().Count)
            {
                // Here zero selected tasks disables both the single-task and the multiple-task
                // buttons.
                case 0:
                    {
                        Menu_Ruban_Selection_Tache_Unique(false);
                        Menu_Ruban_Selection_Tache_Multiple(false);
                        break;
                    }

                case 1:
                    {
                        Menu_Ruban_Selection_Tache_Unique(true);
                        break;
                    }

                default:
                    {
                        Menu_Ruban_Selection_Tache_Unique(false);
                        Menu_Ruban_Selection_Tache_Multiple(true);
                        break;
                    }
            }


            if (blnAppGelee == true)
                Formulaire_Geler_Application(false, true);
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();
            _frmGantt.setFocus();
        }

        /// <summary>
        /// Handles right alignment, mirroring the left handler: right on and left off inside a
        /// history group, then the automaton, the refresh and the Gantt repositioning. The history
        /// action kind depends on whether left alignment was set before the change. With p_actif
        /// false only the right flag is cleared, with nothing recorded.
        /// </summary>
        private void Action_Changer_CalageDroite(bool p_actif)
        {
            bool blnAppGelee = false;

            if (_Application_Gelee == false)
            {
                Formulaire_Geler_Application(true, true);
                blnAppGelee = true;
            }

            if (p_actif)
            {
                if (_oPlanning.SysRegistre.Mode_Calage_Gauche == false)
                    _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2165", "Caler les tâches à droite"), DirectPlanning.eTypeGroupeHistorique.Configuration_Ruban, DirectPlanning.eTypeActionGroupeHistorique.Activer_Mode_Calage_Date_Droite);
                else
                    _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2165", "Caler les tâches à droite"), DirectPlanning.eTypeGroupeHistorique.Configuration_Ruban, DirectPlanning.eTypeActionGroupeHistorique.Activer_Mode_Calage_Gauche);

                // Left is cleared before right is set, so the two flags never end up both true.
                _oPlanning.SysRegistre.Mode_Calage_Gauche = false;
                _oPlanning.SysRegistre.Mode_Calage_Droite = true;

                try
                {
                    _oPlanning.IndusTache_AutomatePlanification(null, null,
                        ClaAppPlanning.ePlanif_MajAlertes.Oui,
                        ClaAppPlanning.ePlanif_Historisation.Oui,
                        ClaAppPlanning.ePlanif_ActivationManuelle.Automatique,
                        ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
                }
                catch (claException exV)
                {
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();

                    MessageBox.Show(this, exV.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                // Refresh, reposition, then validate, in the same order as the left handler, so
                // the history group stores the repositioned left date.
                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                _frmGantt.Repositionne_Affichage();
                _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            }
            else
            {
                _oPlanning.SysRegistre.Mode_Calage_Droite = false;
            }

            // 'Active ou désactive les boutons des taches sélectionnées
            switch (_frmGantt.GetListeTacheSelectionnee().Count)
            {
                // The button states follow the selection count exactly as in the left alignment
                // handler.
                case 0:
                    {
                        Menu_Ruban_Selection_Tache_Unique(false);
                        Menu_Ruban_Selection_Tache_Multiple(false);
                        break;
                    }

                case 1:
                    {
                        Menu_Ruban_Selection_Tache_Unique(true);
                        break;
                    }

                default:
                    {
                        Menu_Ruban_Selection_Tache_Unique(false);
                        Menu_Ruban_Selection_Tache_Multiple(true);
                        break;
                    }
            }


            if (blnAppGelee == true)
                Formulaire_Geler_Application(false, true);
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();
            _frmGantt.setFocus();
        }

        /// <summary>
        /// Forwards a pointer interaction mode to the Gantt view. Freezing, forwarding and focus
        /// all sit inside the MDI type check, so nothing happens while another view type is active.
        /// </summary>
        private void Action_Changer_ModePointeur(VelneTro.eModeInteraction p_Mode_Interaction)
        {
            bool blnAppGelee = false;

            // Both sides fall back to an empty string when null, and the comparison uses
            // current-culture rules ignoring case, kana type and width. A type key that differs
            // from the class key only in letter case therefore counts as the Gantt view.
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_MDIType_Actif ?? "", VelneTro.frmGanttXGantt.ClassMDIType ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
            {
                if (_Application_Gelee == false)
                {
                    Formulaire_Geler_Application(true, true);
                    blnAppGelee = true;
                }

                _frmGantt.Action_Changer_ModePointeur(p_Mode_Interaction);

                if (blnAppGelee == true)
                    Formulaire_Geler_Application(false, true);
                _frmGantt.setFocus();
            }
        }

        /// <summary>
        /// Changes the Gantt time scale without freezing the application, then reapplies the
        /// condensed state taken from the rckAffichage_Temps_Condenser ribbon check box.
        /// </summary>
        private void Action_Changer_EchelleTemps(int p_Num_Echelle)
        {
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_MDIType_Actif ?? "", VelneTro.frmGanttXGantt.ClassMDIType ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
            {
                // new DateTime(0) is the zero-tick value, DateTime.MinValue, and it is passed for
                // both date arguments.
                _frmGantt.Action_Changer_EchelleTemps(p_Num_Echelle, new DateTime(0), new DateTime(0));
                _frmGantt.Action_Condenser_EchelleTemps(rckAffichage_Temps_Condenser.Checked);
                _frmGantt.setFocus();
            }
        }

        /// <summary>
        /// Turns condensing of the time scale on or off in the Gantt, freezing the application
        /// around the call only when the Gantt is the active view.
        /// </summary>
        private void Action_Condenser_EchelleTemps(bool p_Condenser)
        {
            bool blnAppGelee = false;

            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_MDIType_Actif ?? "", VelneTro.frmGanttXGantt.ClassMDIType ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
            {
                if (_Application_Gelee == false)
                {
                    Formulaire_Geler_Application(true, true);
                    blnAppGelee = true;
                }

                _frmGantt.Action_Condenser_EchelleTemps(p_Condenser);

                if (blnAppGelee == true)
                    Formulaire_Geler_Application(false, true);
                _frmGantt.setFocus();
            }
        }

        /// <summary>
        /// Public entry that forwards a navigation request to the Gantt, wrapped in the same
        /// conditional freeze as the other Gantt actions.
        /// </summary>
        public void Action_Aller(eNavigationXgantt p_Navigation)
        {
            bool blnAppGelee = false;

            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_MDIType_Actif ?? "", VelneTro.frmGanttXGantt.ClassMDIType ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
            {
                if (_Application_Gelee == false)
                {
                    Formulaire_Geler_Application(true, true);
                    blnAppGelee = true;
                }

                _frmGantt.Action_Aller(p_Navigation);

                if (blnAppGelee == true)
                    Formulaire_Geler_Application(false, true);
                _frmGantt.setFocus();
            }
        }

        /// <summary>
        /// In Saisie mode, or when the file info reports a converted file, the planning goes
        /// through Save As and the menu is rebuilt only if that returns true. Otherwise it is saved
        /// in place. If that save fails and ForcerFermeture is set, the planning is closed.
        /// </summary>
        private void Action_Sauvegarder()
        {
            if (_oPlanning.ModeSaisie == eModeSaisie.Saisie || _oPlanning.FileInfo.IsConverted)
            {
                if (Planning_EnregistrerSous())
                    Configuration_Menu();
            }
            else if (!Planning_Enregistrer(false))
            {
                if (_oPlanning.ForcerFermeture)
                    Planning_Fermer(true, true);
            }
        }

        /// <summary>
        /// Switches the planning to edit mode. Background processing is stopped around the switch.
        /// Returns false only when the switch fails, in which case the planning is closed after a
        /// message. When the switch succeeds but the resulting mode is not Modification, only the
        /// tray notification is reset.
        /// </summary>
        private bool Planning_Basculer_Mode_Modification()
        {
            bool blnAppGelee = false;

            if (_Application_Gelee == false)
            {
                Formulaire_Geler_Application(true, true);
                blnAppGelee = true;
            }

            // Processing stays stopped while the mode changes and is restarted only on the success
            // path below.
            f_StopProcessusTraitement();

            // On failure the application is unfrozen even if this call did not freeze it, and the
            // planning is closed before returning false.
            if (_oPlanning.Basculer_Mode_Modification() == false)
            {
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#2166", "Le planning va se fermer"), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Formulaire_Geler_Application(false, true);
                Planning_Fermer(false, true);
                return false;
            }

            f_StartProcessusTraitement();

            // The mode is checked again after the switch, and only a real Modification mode
            // rebuilds the Gantt display and the menus.
            if (_oPlanning.ModeSaisie == eModeSaisie.Modification)
            {
                // When the display combo has no selection the key is built from the Gantt display
                // type; otherwise it is built from the combo's SelectedValue cast to int.
                string strNewAffichage =

                // Protection car on peut avoir nothing en param
                rcbAffichage_Affichage.SelectedItem == null ? claStrModeAffichage.BuildKey((int)claStrModeAffichage.g_typModeAffichage.Gantt) : claStrModeAffichage.BuildKey((int)rcbAffichage_Affichage.SelectedValue);
                // A new display object built from the planning and that key replaces the Gantt's
                // active display.
                _frmGantt.FormStatus.AffichageActif = new claGanttAffichage(_oPlanning, strNewAffichage);

                // The menus are reconfigured before Planning_Actualiser(true) refreshes the
                // planning, so the refresh runs with the edit-mode menus in place.
                Configuration_Menu();
                Configuration_Menu_Charger();
                Planning_Actualiser(true);
            }
            else
            {
                {
                    // Resets the tray icon and text to the notification_dp2 image and clears the
                    // pending status notifications.
                    Bitmap img = My.Resources.Images.notification_dp2;
                    nti_DirectPlanning.Icon = CreateIcon(ref img);
                    nti_DirectPlanning.Text = "DirectPlanning 4";
                    _lstStatusNofication.Clear();
                }
            }

            // Both outcomes end with the status tab shown in the ribbon.
            ribMain.ActiveTab = rtb_Statut;

            if (blnAppGelee == true)
                Formulaire_Geler_Application(false, true);
            return true;
        }

        /// <summary>
        /// Switches the planning to consultation mode, first offering to save unsaved edits.
        /// Returns true both after a successful switch and when the user aborts, in which case
        /// nothing changes. Returns false only when the switch itself fails and the planning is
        /// closed.
        /// </summary>
        private bool Planning_Basculer_Mode_Consultation()
        {
            bool blnSortieOk;
            bool blnAppGelee = false;
            DialogResult vResponse;

            if (_Application_Gelee == false)
            {
                Formulaire_Geler_Application(true, true);
                blnAppGelee = true;
            }

            f_StopProcessusTraitement();

            // The prompt appears only in Modification mode with pending changes; in any other case
            // the switch goes ahead without asking.
            if (_oPlanning.ModeSaisie == eModeSaisie.Modification && _oPlanning.HasChanges(false) == true)
            {
                // The Gantt's border is removed before the prompt, which is shown with the Gantt
                // form as its owner.
                _frmGantt.FormBorderStyle = FormBorderStyle.None;
                vResponse = MessageBox.Show(_frmGantt, _oLocal.GetText(Asy.Id_Res, "_#0572", "Voulez-vous enregistrer les modifications apportées au planning courant ?"), "DirectPlanning 4", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (vResponse == DialogResult.Yes) // 'enregistre les chages
                {
                    // Inside this branch ModeSaisie is Modification, so Save As is chosen here
                    // only when the file is marked as converted.
                    if (_oPlanning.ModeSaisie == eModeSaisie.Saisie || _oPlanning.FileInfo.IsConverted)
                        blnSortieOk = Planning_EnregistrerSous();
                    else
                        blnSortieOk = Planning_Enregistrer(false);
                }
                else if (vResponse == DialogResult.Cancel) // 'Sélection d'un répertoire sans sélection de fichier
                {
                    // Cancel aborts the switch, and so does a save that returns false; No lets the
                    // switch proceed without saving.
                    blnSortieOk = false;
                } // 'Il faut afficher encore la fenetre de fermeture
                else
                {
                    blnSortieOk = true;
                }
            }
            else
            {
                blnSortieOk = true;
            }

            // The abort path unfreezes if needed, restarts processing and returns true, leaving
            // the mode unchanged.
            if (!blnSortieOk)
            {
                if (blnAppGelee == true)
                    Formulaire_Geler_Application(false, true);
                f_StartProcessusTraitement();
                return true;
            }

            // The user's global settings are saved before the mode switch is attempted.
            _oBag.UserGlobalSettings.Save();

            // On failure the planning is closed without restarting background processing, and
            // false is returned.
            if (_oPlanning.Basculer_Mode_Consultation() == false)
            {
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#2166", "Le planning va se fermer"), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (blnAppGelee == true)
                    Formulaire_Geler_Application(false, true);
                Planning_Fermer(false, true);
                return false;
            }

            f_StartProcessusTraitement();

            // After a switch to consultation the undo history is emptied, the display is redrawn
            // and the menus are rebuilt, which hides the save buttons.
            if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
            {
                // Réinitialise la mémoire d'historique
                _oPlanning.Historique.Effacer_Tout();
                MDI_Raffraichir_Affichage(true);

                // Cache les boutons de sauvegarde
                Configuration_Menu();
                Configuration_Menu_Charger();
            }

            ribMain.ActiveTab = rtb_Statut;

            if (blnAppGelee == true)
                Formulaire_Geler_Application(false, true);
            {
                // The tray icon is reset on every successful path here, after unfreezing, whereas
                // the edit-mode switch resets it only when edit mode was not reached.
                Bitmap img = My.Resources.Images.notification_dp2;
                nti_DirectPlanning.Icon = CreateIcon(ref img);
                nti_DirectPlanning.Text = "DirectPlanning 4";
                _lstStatusNofication.Clear();
            }

            return true;
        }

        /// <summary>
        /// Opens a date picker and moves the Gantt to the chosen date. The freeze happens before
        /// the MDI type check, so it is applied and then released even when no Gantt is active.
        /// </summary>
        public void Action_Aller_UneDate()
        {
            frmPickerDate objFrm;
            VelneTro.frmGanttXGantt myGantt;
            bool blnAppGelee = false;

            if (_Application_Gelee == false)
            {
                Formulaire_Geler_Application(true, true);
                blnAppGelee = true;
            }

            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_MDIType_Actif ?? "", VelneTro.frmGanttXGantt.ClassMDIType ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
            {
                objFrm = new frmPickerDate(ref _oLocal);
                myGantt = _frmGantt;
                // The picker allows 1 January of the year before the planning start up to 31
                // December of the year after the planning end. A planning running from year Y to
                // year Z allows Y-1 through Z+1, and the picker opens on today.
                objFrm.MinDate = new DateTime(myGantt.FormStatus.DateDebutPlanning.Year - 1, 1, 1);
                objFrm.MaxDate = new DateTime(myGantt.FormStatus.DateFinPlanning.Year + 1, 12, 31);
                objFrm.DateChoisie = DateTime.Today;
                if (objFrm.ShowDialog(this) == DialogResult.OK)
                {
                    // Navigation happens only when the dialog returns OK; the picker is disposed
                    // either way.
                    myGantt.Action_Aller_UneDate(objFrm.DateChoisie, (decimal)0.2);
                }

                objFrm.Dispose();
                objFrm = null;
                _frmGantt.setFocus();
            }

            if (blnAppGelee == true)
                Formulaire_Geler_Application(false, true);
        }

        /// <summary>
        /// Clears the Gantt highlighting when a Gantt form exists and is the active view; any
        /// exception is reported as a warning instead of propagating.
        /// </summary>
        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public void Mise_En_Evidence_Efface()
        {
            try
            {
                if (_frmGantt != null)
                {
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(_MDIType_Actif ?? "", VelneTro.frmGanttXGantt.ClassMDIType ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        _frmGantt.Action_Efface_Mise_En_Evidence();
                        _frmGantt.setFocus();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is passed as the argument of the localized warning text.
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3312", "Une erreur est survenue lors de la suppression de la mise en évidence%/%1", new[] { ex.Message }), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reapplies the current highlighting in the Gantt, with the same null check, view check
        /// and warning on any exception as the clearing method.
        /// </summary>
        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public void Mise_En_Evidence_Actualise()
        {
            try
            {
                if (_frmGantt != null)
                {
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(_MDIType_Actif ?? "", VelneTro.frmGanttXGantt.ClassMDIType ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        _frmGantt.Action_Mettre_En_Evidence();
                        _frmGantt.setFocus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3313", "Une erreur est survenue lors de la mise en évidence%/%1", new[] { ex.Message }), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Refilters the Gantt using Evidence.Filter and Evidence.Liste_Courante; any exception
        /// becomes a warning.
        /// </summary>
        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public void Mise_En_Evidence_Actualise_Filtrage()
        {
            try
            {
                if (_frmGantt != null)
                {
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(_MDIType_Actif ?? "", VelneTro.frmGanttXGantt.ClassMDIType ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        _frmGantt.Action_Filtrer(Evidence.Filter, Evidence.Liste_Courante);
                        _frmGantt.setFocus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3314", "Une erreur est survenue lors de l'actualisation du filtrage%/%1", new[] { ex.Message }), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Has the same body as Mise_En_Evidence_Actualise_Filtrage, but its sender and EventArgs
        /// signature lets it be attached directly to an event.
        /// </summary>
        private void f_Mise_En_Evidence_Actualise_Filtrage(object sender, EventArgs e)
        {
            try
            {
                if (_frmGantt != null)
                {
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(_MDIType_Actif ?? "", VelneTro.frmGanttXGantt.ClassMDIType ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        _frmGantt.Action_Filtrer(Evidence.Filter, Evidence.Liste_Courante);
                        _frmGantt.setFocus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3314", "Une erreur est survenue lors de l'actualisation du filtrage%/%1", new[] { ex.Message }), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rebuilds the home menu and the browse menu, then gives focus back to the Gantt.
        /// </summary>
        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public void Mise_En_Evidence_Configuration_Menu()
        {
            Configuration_Menu_Accueil();
            Configuration_Menu_Parcourir(false);
            _frmGantt.setFocus();
        }

        /// <summary>
        /// Moves the highlight cursor to the first element and selects the node it returns in the
        /// Gantt, then updates the browse menu. Does nothing when Evidence is null.
        /// </summary>
        private void Action_Selectionner_Premier()
        {
            if (Evidence != null)
            {
                _frmGantt.Action_SelectionnerNoeud(Evidence.Positionne_Premier_Element(), true, false);
                Configuration_Menu_Parcourir(false);
                _frmGantt.setFocus();
            }
        }

        /// <summary>
        /// Steps the highlight cursor back one element, selects the returned node in the Gantt and
        /// updates the browse menu.
        /// </summary>
        private void Action_Selectionner_Precedent()
        {
            if (Evidence != null)
            {
                _frmGantt.Action_SelectionnerNoeud(Evidence.Positionne_Element_Precedent(), true, false);
                Configuration_Menu_Parcourir(false);
                _frmGantt.setFocus();
            }
        }

        /// <summary>
        /// Steps the highlight cursor forward one element and selects the returned node; this
        /// handler does not call Configuration_Menu_Parcourir.
        /// </summary>
        private void Action_Selectionner_Suivant()
        {
            if (Evidence != null)
            {
                _frmGantt.Action_SelectionnerNoeud(Evidence.Positionne_Element_Suivant(), true, false);
                _frmGantt.setFocus();
            }
        }

        /// <summary>
        /// Moves the highlight cursor to the last element, selects it in the Gantt and updates the
        /// browse menu; does nothing when Evidence is null.
        /// </summary>
        private void Action_Selectionner_Dernier()
        {
            if (Evidence != null)
            {
                _frmGantt.Action_SelectionnerNoeud(Evidence.Positionne_Dernier_Element(), true, false);
                Configuration_Menu_Parcourir(false);
                _frmGantt.setFocus();
            }
        }
    }
}
