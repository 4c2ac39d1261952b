/*
 * Runs the main window's calendar-related actions, and a few neighbouring ones. Most methods open
 * a modal dialog on the shared _oPlanning and _oBag. If the dialog reports that the planning
 * changed, the method clears the undo history, reloads calendars, tells _frmGantt which calendars,
 * weeks and dates changed, refreshes the display, reruns automatic scheduling inside a
 * claException guard, and pushes modified tasks to the views. Whatever the outcome, the ribbon
 * menus are then reconfigured, a visible progress display is stopped, and the dialog is disposed.
 * The remaining methods set the state of the alert buttons, open the load histogram, and start
 * ordering the resource selected in the Gantt view.
 */
using System;
using System.Data;
using System.Globalization;
using System.Management;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Kernel;
using VelneTro;
namespace DirectPlanning.WinLayer
{
    public partial class frmMain : RibbonForm, IMainWindow
    {
        /// <summary>
        /// Opens the single-calendar editor on p_CodeCalendrier, optionally positioned at
        /// p_dateVisualisation; the default DateTime value is forwarded unchanged when no date is
        /// given.
        /// </summary>
        public void Action_Afficher_1_Calendrier(string p_CodeCalendrier, DateTime p_dateVisualisation = default(DateTime))
        {
            var calendrierUnique = new frmCalendrierUnique(_oBag, _oPlanning);
            // Loads the calendar management collection before the dialog is configured; the
            // collection instance is not kept after Charger returns.
            new claAppCollectionGestionCalendrier(_oBag, _oPlanning).Charger();
            // The dialog mode follows the planning's current entry mode: simple consultation stays
            // simple, and every other mode opens the dialog in complex mode.
            if (_oPlanning.ModeSaisie == eModeSaisie.eConsultation_Simple)
            {
                calendrierUnique.Formulaire_Configurer(eModeSaisie.eConsultation_Simple, p_CodeCalendrier, p_dateVisualisation);
            }
            else
            {
                calendrierUnique.Formulaire_Configurer(eModeSaisie.eConsultation_Complexe, p_CodeCalendrier, p_dateVisualisation);
            }

            // Modal call: everything below runs only after the user closes the editor.
            calendrierUnique.ShowDialog(this);
            // Only a dialog that reports a planning change triggers the reload, reschedule and
            // task refresh chain; otherwise only the menus are reconfigured.
            if (calendrierUnique.Actualise_Planning)
            {
                // The undo history is cleared before the calendars are reloaded, so no recorded
                // step refers to the old calendar data.
                _oPlanning.Historique.Effacer_Tout();
                _oPlanning.Reinitialise_Calendriers();
                if (_frmGantt != null)
                {
                    // The Gantt receives the changed calendars, weeks and dates from the dialog,
                    // so its calendar refresh is driven by these three lists.
                    _frmGantt.ActualiseCalendrier = true;
                    _frmGantt.SetCalendriersActualisables(calendrierUnique.GetListeCalendrierModifies);
                    _frmGantt.SetCalendriersSemainesActualisables(calendrierUnique.GetListeSemaineModifiees);
                    _frmGantt.SetDatesCalendriersModifies(calendrierUnique.GetListeDateModifiees);
                }

                MDI_Raffraichir_Affichage(true);
                // Reapplies the Gantt's current time scale number after the display refresh.
                Action_Changer_EchelleTemps(_frmGantt.FormStatus.Num_Echelle_Temps);
                var dateModifiees = calendrierUnique.GetListeDateModifiees;
                // Tasks are updated for the modified dates taken from the dialog, after the Gantt
                // refresh and before automatic scheduling runs.
                _oPlanning.Actualise_Tache_Changement_Calendrier(dateModifiees);
                try
                {
                    // A null task row is passed to the scheduling automaton, as the other methods
                    // do with a literal null.
                    dsTache1.TACHERow tache = null;
                    _oPlanning.IndusTache_AutomatePlanification(tache);
                }
                catch (claException ex)
                {
                    // The progress display is stopped before the error box appears, so it does not
                    // stay on screen behind the modal message.
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // After a scheduling failure, planning help and calage are turned off and the
                    // planning menu is reconfigured to match.
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                // Runs whether or not the automaton threw, since the claException is caught above.
                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            }

            // These menu updates run even when the dialog was closed without changes.
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Charger_Criteres_Rapides();
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();
            calendrierUnique.dispose();
            calendrierUnique = null;
        }

        /// <summary>
        /// Opens the planning purge dialog; on change it clears history, the copy buffer and the
        /// selection, and optionally reloads calendars. Unlike the calendar dialogs, it does not
        /// run automatic scheduling.
        /// </summary>
        private void Action_Afficher_Epuration()
        {
            var epurerPlanning = new frmEpurerPlanning(_oBag, _oPlanning);
            epurerPlanning.Formulaire_Configurer();
            epurerPlanning.ShowDialog(this);
            if (epurerPlanning.Actualiser_Planning)
            {
                _oPlanning.Historique.Effacer_Tout();
                // The copy buffer is emptied and Paste is disabled, so nothing copied before the
                // purge can be pasted afterwards.
                _oPlanning.ClearCopie();
                rbtEdition_Coller.Enabled = false;
                Configuration_Menu_Rapide();
                // Deselects every task in the Gantt, so the selection count read below reflects
                // the state after the purge.
                _frmGantt.Action_SelectionnerTout(false);
                // Calendars are reloaded only when the purge touched them; the progress label is
                // changed while its current value is kept.
                if (epurerPlanning.Epuration_Calendriers)
                {
                    _oBag.Progression.ModifierProgression1(_oBag.Progression.Valeur_Courante1,
                        _oBag.Local.GetText(Asy.Id_Res, "_#4003", "Rechargement des calendriers"));
                    _oPlanning.Reinitialise_Calendriers();
                }

                if (_frmGantt != null)
                {
                    _frmGantt.ActualiseCalendrier = true;
                    // The list of refreshable calendars is emptied here instead of being filled
                    // from the dialog.
                    _frmGantt.CalendriersActualisables.Clear();
                }

                MDI_Raffraichir_Affichage(true);
                // Ribbon state follows the selection count: 0 disables the single-task and browse
                // menus, 1 enables the single-task menu, and 2 or more switch to the multiple-task
                // menu.
                var nbTacheSelectionnee = _frmGantt.GetNbTacheSelectionnee();
                if (nbTacheSelectionnee == 0)
                {
                    Menu_Ruban_Selection_Tache_Unique(false);
                    Configuration_Menu_Parcourir(false);
                }
                else if (nbTacheSelectionnee == 1)
                {
                    Menu_Ruban_Selection_Tache_Unique(true);
                }
                else
                {
                    Menu_Ruban_Selection_Tache_Unique(false);
                    Menu_Ruban_Selection_Tache_Multiple(true);
                }
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            epurerPlanning.Dispose();
            epurerPlanning = null;
        }

        /// <summary>
        /// Orders the resource selected in the Gantt, but only when the active MDI child is the
        /// Gantt type.
        /// </summary>
        private void Action_Afficher_Planifier_Par_Liste()
        {
            // Null MDI types become empty strings before the comparison; case, kana type and width
            // are ignored, so a result of 0 means the Gantt view is active.
            var num = string.Compare(_MDIType_Actif ?? "", frmGanttXGantt.ClassMDIType ?? "", CultureInfo.CurrentCulture,
                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth);
            var Ressource_Selectionnee = string.Empty;
            if (num == 0)
            {
                Ressource_Selectionnee = _frmGantt.Get_Ressource_Selectionnee();
                // A blank or whitespace-only resource code starts nothing.
                if (!string.IsNullOrWhiteSpace(Ressource_Selectionnee))
                {
                    IMW_Action_Ordonnancer_Ressource(Ressource_Selectionnee);
                }
            }
        }

        /// <summary>
        /// Enables the alert ribbon buttons from the alerts of the selected tasks.
        /// </summary>
        private void Configuration_Menu_Edition_Alertes()
        {
            // flag3 is set when any alert exists for a selected task. flag1 is set when a counted
            // alert is unacknowledged. flag2 is set when a counted alert is acknowledged, either
            // normally or permanently.
            var flag1 = false;
            var flag2 = false;
            var flag3 = false;
            if (_frmGantt != null && _frmGantt.GetListeTacheSelectionnee().Count > 0)
            {
                if (!flag3 || !flag1 || !flag2)
                {
                    foreach (var item in _frmGantt.GetListeTacheSelectionnee())
                    {
                        // Items of the selected-task list are cast to int and used as task record
                        // numbers for the alert lookup.
                        var Num_Enr_Tache = (int)item;
                        foreach (var current in claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, Num_Enr_Tache))
                        {
                            flag3 = true;
                            // An alert counts toward flag1 or flag2 only if it is loaded, its row
                            // is not deleted and it is active; other alerts still set flag3.
                            if (current.EstCharger && current.Enregistrement.RowState != DataRowState.Deleted && current.Active)
                            {
                                if (!current.Alerte_Acquittee && !current.Alerte_Acquittee_Permanent)
                                    flag1 = true;
                                else
                                    flag2 = true;
                            }
                        }
                    }
                }
            }

            rbtEdition_Alertes.Visible = true;
            // Example: one selected task has an active unacknowledged alert and another has an
            // acknowledged one, so both acknowledge buttons and Reactivate are enabled. In simple
            // consultation mode only the parent Alerts button is disabled, and the sub-buttons
            // keep their previous state.
            if (flag3 && _oPlanning.ModeSaisie != eModeSaisie.eConsultation_Simple)
            {
                rbtEdition_Alertes.Enabled = true;
                if (flag1)
                {
                    rbtEdition_Alerte_Acquitter.Enabled = true;
                    rbtEdition_Alerte_AcquitterPerm.Enabled = true;
                }
                else
                {
                    rbtEdition_Alerte_Acquitter.Enabled = false;
                    rbtEdition_Alerte_AcquitterPerm.Enabled = false;
                }

                if (flag2)
                    rbtEdition_Alerte_Reactiver.Enabled = true;
                else
                    rbtEdition_Alerte_Reactiver.Enabled = false;
            }
            else
            {
                rbtEdition_Alertes.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the load histogram for a scope (resource by default) and an optional code over a
        /// three-week window.
        /// </summary>
        public void Action_Afficher_Histogramme(ePorteeRessource p_ePortee = ePorteeRessource.Ressource,
            string p_strCode = "")
        {
            var dtDate_Debut = default(DateTime);
            var dtDate_Fin = default(DateTime);
            var flag = false;
            // The application is frozen only if it was not already frozen, and flag records that
            // this call froze it. Only in that case is it unfrozen again, before the dialog is
            // shown.
            if (!_Application_Gelee)
            {
                Formulaire_Geler_Application(true);
                flag = true;
            }

            // The visible dates are read only when the Gantt is the active MDI child; otherwise
            // dtDate_Debut keeps its default value.
            var num = string.Compare(_MDIType_Actif, frmGanttXGantt.ClassMDIType, true);
            if (num == 0)
                _frmGantt.GetDatesVisibles(ref dtDate_Debut, ref dtDate_Fin);
            dtDate_Debut = DateTimeTools.GetFirstDayOfWeek(dtDate_Debut);
            // The window runs from the first day of the week containing the start to 20 days
            // later: a start on day D ends on day D+20, which spans three calendar weeks.
            dtDate_Fin = dtDate_Debut.AddDays(20.0);
            var frmHistogrammeCharge = new frmHistogrammeCharge(_oBag, _oPlanning);
            frmHistogrammeCharge.Formulaire_Configurer(dtDate_Debut, dtDate_Fin, (int)p_ePortee, p_strCode);
            if (flag)
                Formulaire_Geler_Application(false);
            frmHistogrammeCharge.ShowDialog(this);
            frmHistogrammeCharge.Dispose();
        }
        /// <summary>
        /// Opens the standard-weeks list for management, then follows the common reload and
        /// reschedule chain when the planning changed.
        /// </summary>
        private void Action_Afficher_Semaines_Type()
        {
            var frmListeSemainesType = new frmListeSemainesType(_oBag, _oPlanning);
            // Selection mode is turned off before Formulaire_Initialiser runs.
            frmListeSemainesType.Mode_Selection = false;
            frmListeSemainesType.Formulaire_Initialiser();
            // Complex (editable) mode requires that the planning is neither in consultation nor
            // restricted, and that the user is an administrator or has the production role; anyone
            // else gets simple consultation.
            if (!Planning_Consultation && !Planning_Restreint &&
                (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) ||
                 _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.eProduction)))
                frmListeSemainesType.Formulaire_Configurer(eModeSaisie.eConsultation_Complexe);
            else
                frmListeSemainesType.Formulaire_Configurer(eModeSaisie.eConsultation_Simple);
            frmListeSemainesType.ShowDialog(this);
            if (frmListeSemainesType.Actualise_Planning)
            {
                _oPlanning.Historique.Effacer_Tout();
                _oPlanning.Reinitialise_Calendriers();
                if (_frmGantt != null)
                {
                    _frmGantt.ActualiseCalendrier = true;
                    // The Gantt's calendar, week and date lists come from the standard-weeks
                    // dialog's own properties.
                    _frmGantt.SetCalendriersActualisables(frmListeSemainesType.ListeCalendriersModifies);
                    _frmGantt.SetCalendriersSemainesActualisables(frmListeSemainesType.ListeSemainesModifiees);
                    _frmGantt.SetDatesCalendriersModifies(frmListeSemainesType.ListeDatesCalendrierModifiees);
                }

                MDI_Raffraichir_Affichage(true);
                try
                {
                    _oPlanning.IndusTache_AutomatePlanification(null);
                }
                catch (claException ex)
                {
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Charger_Criteres_Rapides();
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();
            frmListeSemainesType.Dispose();
            frmListeSemainesType = null;
        }

        /// <summary>
        /// Same sequence as the standard-weeks action, applied to the standard-days list (version 2
        /// form).
        /// </summary>
        private void Action_Afficher_Jours_Type()
        {
            var frmListeJoursTypeV = new frmListeJoursTypeV2(_oBag, _oPlanning);
            frmListeJoursTypeV.Mode_Selection = false;
            frmListeJoursTypeV.Formulaire_Initialiser();
            // Same access rule as the standard weeks: complex mode requires that the planning is
            // not in consultation and not restricted, and that the user is an administrator or has
            // the production role.
            if (!Planning_Consultation && !Planning_Restreint &&
                (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) ||
                 _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.eProduction)))
                frmListeJoursTypeV.Formulaire_Configurer(eModeSaisie.eConsultation_Complexe);
            else
                frmListeJoursTypeV.Formulaire_Configurer(eModeSaisie.eConsultation_Simple);
            frmListeJoursTypeV.ShowDialog(this);
            if (frmListeJoursTypeV.Actualise_Planning)
            {
                _oPlanning.Historique.Effacer_Tout();
                _oPlanning.Reinitialise_Calendriers();
                if (_frmGantt != null)
                {
                    _frmGantt.ActualiseCalendrier = true;
                    _frmGantt.SetCalendriersActualisables(frmListeJoursTypeV.ListeCalendriersModifies);
                    _frmGantt.SetCalendriersSemainesActualisables(frmListeJoursTypeV.ListeSemainesModifiees);
                    _frmGantt.SetDatesCalendriersModifies(frmListeJoursTypeV.ListeDatesCalendrierModifiees);
                }

                MDI_Raffraichir_Affichage(true);
                try
                {
                    _oPlanning.IndusTache_AutomatePlanification(null);
                }
                catch (claException ex)
                {
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Charger_Criteres_Rapides();
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();
            frmListeJoursTypeV.Dispose();
            frmListeJoursTypeV = null;
        }

        /// <summary>
        /// Opens the resource calendar dialog, starting at the Gantt's left-most visible date.
        /// </summary>
        public void Action_Affiche_Calendriers_Ressource()
        {
            var frmCalendrierRessouces = new frmCalendrierRessouces(_oBag, _oPlanning);
            // The wait cursor covers only the dialog configuration and is reset before the modal
            // display.
            Cursor = Cursors.WaitCursor;
            if (!Planning_Consultation && !Planning_Restreint &&
                (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) ||
                 _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.eProduction)))
                frmCalendrierRessouces.Formulaire_Configurer(eModeSaisie.eConsultation_Complexe, _frmGantt.GetDateGauche());
            else
                frmCalendrierRessouces.Formulaire_Configurer(eModeSaisie.eConsultation_Simple, _frmGantt.GetDateGauche());
            Cursor = Cursors.Default;
            frmCalendrierRessouces.ShowDialog(this);
            if (frmCalendrierRessouces.Actualise_Planning)
            {
                _oPlanning.Historique.Effacer_Tout();
                _oPlanning.Reinitialise_Calendriers();
                // Here tasks are updated for the changed dates right after the calendar reload and
                // before the Gantt is notified, an earlier point than in the single-calendar
                // action.
                var dateModifiees = frmCalendrierRessouces.GetListeDateModifiees;
                _oPlanning.Actualise_Tache_Changement_Calendrier(dateModifiees);
                if (_frmGantt != null)
                {
                    _frmGantt.ActualiseCalendrier = true;
                    _frmGantt.SetCalendriersActualisables(frmCalendrierRessouces.GetListeCalendriersModifies);
                    _frmGantt.SetCalendriersSemainesActualisables(frmCalendrierRessouces.GetListeSemainesModifies);
                    _frmGantt.SetDatesCalendriersModifies(frmCalendrierRessouces.GetListeDateModifiees);
                }

                MDI_Raffraichir_Affichage(true);
                // Lets pending window messages, such as repaints from the refresh, be processed
                // before the scheduling automaton runs.
                Application.DoEvents();
                try
                {
                    _oPlanning.IndusTache_AutomatePlanification(null);
                }
                catch (claException ex)
                {
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                // Processes pending messages again before the modified tasks are pushed to the
                // views.
                Application.DoEvents();
                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Charger_Criteres_Rapides();
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();
            frmCalendrierRessouces.Dispose();
            frmCalendrierRessouces = null;
        }

        /// <summary>
        /// Opens the single-calendar editor in scale-calendar mode on the calendar coded
        /// "BaseCalendar".
        /// </summary>
        public void Action_Affiche_Calendriers_Echelle()
        {
            var calendrierUnique = new frmCalendrierUnique(_oBag, _oPlanning);
            Cursor = Cursors.WaitCursor;
            // Scale mode is set before Formulaire_Configurer is called.
            calendrierUnique.Calendrier_Echelle = true;
            if (!Planning_Consultation && !Planning_Restreint &&
                (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) ||
                 _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.eProduction)))
                calendrierUnique.Formulaire_Configurer(eModeSaisie.eConsultation_Complexe, "BaseCalendar",
                    _frmGantt.GetDateGauche());
            else
                calendrierUnique.Formulaire_Configurer(eModeSaisie.eConsultation_Simple, "BaseCalendar",
                    _frmGantt.GetDateGauche());
            Cursor = Cursors.Default;
            calendrierUnique.ShowDialog(this);
            if (calendrierUnique.Actualise_Planning)
            {
                _oPlanning.Historique.Effacer_Tout();
                _oPlanning.Reinitialise_Calendriers();
                var dateModifiees = calendrierUnique.GetListeDateModifiees;
                _oPlanning.Actualise_Tache_Changement_Calendrier(dateModifiees);
                if (_frmGantt != null)
                {
                    _frmGantt.ActualiseCalendrier = true;
                    // "BaseCalendar" is appended to the Gantt's existing list of refreshable
                    // calendars instead of replacing it with a list from the dialog.
                    _frmGantt.CalendriersActualisables.Add("BaseCalendar");
                    _frmGantt.SetCalendriersSemainesActualisables(calendrierUnique.GetListeSemaineModifiees);
                    _frmGantt.SetDatesCalendriersModifies(calendrierUnique.GetListeDateModifiees);
                }

                MDI_Raffraichir_Affichage(true);
                try
                {
                    _oPlanning.IndusTache_AutomatePlanification(null);
                }
                catch (claException ex)
                {
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Charger_Criteres_Rapides();
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();
            calendrierUnique.dispose();
            calendrierUnique = null;
        }

        /// <summary>
        /// Explicit IMainWindow implementation that forwards to the public scale-calendar action.
        /// </summary>
        void IMainWindow.Affiche_Calendriers_Echelle()
        {
            Action_Affiche_Calendriers_Echelle();
        }

        /// <summary>
        /// Opens the calendar list dialog at the Gantt's left-most visible date, using the same
        /// access rule as the other list dialogs.
        /// </summary>
        public void Action_Affiche_Calendriers_Detail(string p_strCodeCalendrier = "")
        {
            var frmListeCalendriers = new frmListeCalendriers(_oBag, _oPlanning);
            if (!Planning_Consultation && !Planning_Restreint &&
                (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) ||
                 _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.eProduction)))
                frmListeCalendriers.Formulaire_Configurer(eModeSaisie.eConsultation_Complexe,
                    _frmGantt.GetDateGauche());
            else
                frmListeCalendriers.Formulaire_Configurer(eModeSaisie.eConsultation_Simple, _frmGantt.GetDateGauche());
            frmListeCalendriers.ShowDialog(this);
            if (frmListeCalendriers.Actualise_Planning)
            {
                _oPlanning.Historique.Effacer_Tout();
                _oPlanning.Reinitialise_Calendriers();
                if (_frmGantt != null)
                {
                    _frmGantt.ActualiseCalendrier = true;
                    _frmGantt.SetCalendriersActualisables(frmListeCalendriers.GetListeCalendrierModifies);
                    _frmGantt.SetCalendriersSemainesActualisables(frmListeCalendriers.GetListeSemaineModifiees);
                    _frmGantt.SetDatesCalendriersModifies(frmListeCalendriers.GetListeDateModifiees);
                }

                MDI_Raffraichir_Affichage(true);
                // As in the single-calendar action, the current time scale is reapplied after the
                // display refresh.
                Action_Changer_EchelleTemps(_frmGantt.FormStatus.Num_Echelle_Temps);
                try
                {
                    _oPlanning.IndusTache_AutomatePlanification(null);
                }
                catch (claException ex)
                {
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Charger_Criteres_Rapides();
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();
            frmListeCalendriers.Dispose();
            frmListeCalendriers = null;
        }

        /// <summary>
        /// Opens the batch calendar processing dialog, always in complex mode whatever the user's
        /// rights.
        /// </summary>
        public void Action_Affiche_Calendriers_Lots()
        {
            var frmCalendrierTraitementLot = new frmCalendrierTraitementLot(_oBag, _oPlanning);
            // The main window takes focus before the dialog is configured and shown.
            Focus();
            frmCalendrierTraitementLot.Formulaire_Configurer(eModeSaisie.eConsultation_Complexe);
            frmCalendrierTraitementLot.ShowDialog(this);
            if (frmCalendrierTraitementLot.Actualise_Planning)
            {
                _oPlanning.Historique.Effacer_Tout();
                _oPlanning.Reinitialise_Calendriers();
                if (_frmGantt != null)
                {
                    _frmGantt.ActualiseCalendrier = true;
                    _frmGantt.SetCalendriersActualisables(frmCalendrierTraitementLot.ListeCalendriersModifies);
                    _frmGantt.SetCalendriersSemainesActualisables(frmCalendrierTraitementLot.ListeSemainesModifies);
                    _frmGantt.SetDatesCalendriersModifies(frmCalendrierTraitementLot.GetListeDateModifiees);
                }

                MDI_Raffraichir_Affichage(true);
                try
                {
                    _oPlanning.IndusTache_AutomatePlanification(null);
                }
                catch (claException ex)
                {
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            }

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Charger_Criteres_Rapides();
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();
            frmCalendrierTraitementLot.Dispose();
            frmCalendrierTraitementLot = null;
        }

        /// <summary>
        /// Opens the public holidays dialog centred on screen, always in complex mode, starting at
        /// the Gantt's left-most visible date.
        /// </summary>
        public void Action_Affiche_Gestion_Jour_Feries()
        {
            var frmCalendrierJoursFeries = new frmCalendrierJoursFeries(_oBag, _oPlanning);
            Cursor = Cursors.WaitCursor;
            frmCalendrierJoursFeries.Formulaire_Configurer(eModeSaisie.eConsultation_Complexe,
                _frmGantt.GetDateGauche());
            Cursor = Cursors.Default;
            frmCalendrierJoursFeries.StartPosition = FormStartPosition.CenterScreen;
            frmCalendrierJoursFeries.ShowDialog(this);
            if (frmCalendrierJoursFeries.Actualise_Planning)
            {
                _oPlanning.Historique.Effacer_Tout();
                _oPlanning.Reinitialise_Calendriers();
                if (_frmGantt != null)
                {
                    // Only the changed calendars and weeks are passed to the Gantt; no list of
                    // changed dates is set here.
                    _frmGantt.ActualiseCalendrier = true;
                    _frmGantt.SetCalendriersActualisables(frmCalendrierJoursFeries.GetListeCalendriersModifies);
                    _frmGantt.SetCalendriersSemainesActualisables(frmCalendrierJoursFeries.GetListeSemainesModifiees);
                }

                MDI_Raffraichir_Affichage(true);
                try
                {
                    _oPlanning.IndusTache_AutomatePlanification(null);
                }
                catch (claException ex)
                {
                    if (_oBag.Progression.Visible)
                        _oBag.Progression.Stop();
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }

                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            }

            // As in the other calendar actions, the menus are reconfigured, progress is stopped
            // and the dialog is disposed whether or not anything changed.
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Charger_Criteres_Rapides();
            if (_oBag.Progression.Visible)
                _oBag.Progression.Stop();
            frmCalendrierJoursFeries.Dispose();
            frmCalendrierJoursFeries = null;
        }
    }
}
