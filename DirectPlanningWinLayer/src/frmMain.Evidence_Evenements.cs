/*
 * Keeps the main form's highlighting ("Evidence") state in step with the Gantt view: it changes
 * the current context, turns special highlight and filter lists on and off, and reacts to task
 * selection, planning events and processing events. The f_AddHandlers_* methods attach the
 * handlers to _oPlanning, _frmGantt and _claTraitement, and the matching f_RemoveHandlers_*
 * methods detach the same handlers. The special highlight and the special filter share
 * _lastEvidence, _blnEvidenceSpeciale, _blnFiltrageSpeciale and _shtSourceFiltreSpeciale. Each of
 * them checks the other's flag before it restores the saved context or notifies the Gamme or
 * Localiseur window. Messages and notifications end in dialogs, the status bar and a time-stamped
 * notification log. A separate routine compares the running version with a version number
 * downloaded over HTTPS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My;
using VelneTro;
using VelneTro.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    public partial class frmMain : RibbonForm, IMainWindow
    {
        #region "Helper methodes"
        /// <summary>
        /// Stores p_Valeur as the current context index, passes it to Evidence, rebuilds the menus,
        /// saves it as a user preference when a planning is open, and sets the ribbon combo to
        /// match. Without a Gantt window nothing happens. p_Valeur must not be null, because
        /// GetType is called on it before any check.
        /// </summary>
        private void f_Positionne_Contexte(object p_Valeur)
        {
            if (_frmGantt is null)
                return;
            switch (p_Valeur.GetType())
            {
                case var @case when @case == typeof(string):
                    {
                        _ = int.TryParse((string)p_Valeur, out int _);
                        break;
                    }

                case var case1 when case1 == typeof(int):
                    {
                        _ = int.TryParse(_IndexContexte, out int _);
                        break;
                    }

                case var case2 when case2 == typeof(sElementSource):
                    {
                        // For an sElementSource value, the stored index is parsed back into an
                        // element. If it equals the incoming one, the method returns before any
                        // refresh, preference write or combo update.
                        var w_id = sElementSource.Parse(_IndexContexte);
                        if (w_id != (object)null && w_id.Equals((sElementSource)p_Valeur))
                        {
                            return;
                        }

                        break;
                    }
            }

            // An eCleCriteresRapides value is stored as its integer text, not its member name. A
            // member whose underlying value is 7 is stored as "7", while ToString would give the
            // name.
            if (p_Valeur.GetType() == typeof(eCleCriteresRapides))
            {
                _IndexContexte = ((int)p_Valeur).ToString();
            }
            else
            {
                _IndexContexte = p_Valeur.ToString();
            }

            // MAJ 10/03/2011 : on récupère la liste en cours de la tache en recherche avant d'actualiser l'évidence
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_IndexContexte, "113", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
            {
                // Only when the index text matches "113" (ignoring case, kana type and width) and
                // the task search window is open and not disposed, its grid is copied into
                // Evidence. This happens before ContexteChange, so the refresh sees that list.
                if (_frmRechercheTaches is object && !_frmRechercheTaches.IsDisposed)
                {
                    Evidence.Liste_Tache_Recherche_Courante = _frmRechercheTaches.Grille_To_Liste_ElementsEvidence();
                }
            }

            if (Evidence is object)
            {
                // Evidence receives the original typed value, not the string kept in
                // _IndexContexte.
                Evidence.ContexteChange(p_Valeur);
            }

            Configuration_Menu_Accueil();
            Configuration_Menu_Parcourir(true);
            // The preference is written only with a planning open, and it holds the string form
            // computed above.
            if (Planning_Ouvert)
            {
                _oPlanning.Utilisateur_Courant.SetPreference(eChapitreSysRegistreUtilisateur.App, eSousChapitreSysRegistreUtilisateur.Accueil, eCleSysRegistreUtilisateur_Preferences.Index_Contexte_Courant, _IndexContexte);
            }

            f_Recherche_Tache_Agencer_MAJ_Evidence(p_Valeur);
            // si le contexte ne vient pas du rbcAccueil_Contexte_ValueChanged, ex : rbcAccueil_Recherche_PrecedentSuivant_Click
            rbcAccueil_Contexte.SelectedValue = p_Valeur.ToString();
        }

        /// <summary>
        /// Refreshes the highlighting with false and then rebuilds the browse menu. It does nothing
        /// when Evidence is null.
        /// </summary>
        private void Action_Actualise_Mise_En_Evidence()
        {
            if (Evidence is object)
            {
                Evidence.Actualise_Evidence(false);
                Configuration_Menu_Parcourir(true);
            }
        }

        /// <summary>
        /// Turns the special highlight list on or off. The application is frozen first, and every
        /// exit after that point unfreezes it, including the early return for a null list. When
        /// activating, the list replaces Liste_Tache_Speciales and the context switches to Special.
        /// When deactivating, the previous context is restored, or the special filter is reapplied
        /// if it is still active.
        /// </summary>
        public void Action_Mettre_En_Evidence_Liste_Speciale(short p_shtSource, bool p_Actif, List<claItemEvidence> p_lstEvidence, bool p_blnMettreEnEvidence)
        {
            if (Evidence is null)
            {
                return;
            }

            Formulaire_Geler_Application(true, true);
            if (p_Actif)
            {
                // Activating with a null list leaves every flag and list untouched. Deactivating
                // ignores p_lstEvidence entirely.
                if (p_lstEvidence is null)
                {
                    Formulaire_Geler_Application(false, true);
                    return;
                }

                Evidence.Liste_Tache_Speciales.Clear();
                // Filter is turned off while the list is refilled, then set at 127 to
                // _blnFiltrageSpeciale, so a special filter that is already running stays on after
                // the switch to Special.
                Evidence.Filter = false;
                foreach (var l_oItemEvidence in p_lstEvidence)
                    Evidence.Liste_Tache_Speciales.Add(l_oItemEvidence);
                // The current combo value is saved for later restoration only when an item is
                // selected. Otherwise the previously saved _lastEvidence is kept.
                if (rbcAccueil_Contexte.SelectedItem is not null)
                {
                    _lastEvidence = rbcAccueil_Contexte.SelectedValue;
                }

                Evidence.Efface_Liste_Courante();
                Evidence.Actif = p_blnMettreEnEvidence;
                Evidence.Filter = _blnFiltrageSpeciale;
                Evidence.ContexteChange(eCleCriteresRapides.Special);
                rpl_Accueil_Criteres_Rapides.Enabled = false;
                _blnEvidenceSpeciale = true;
            }
            else
            {
                // With no special filter running, the saved context is put back and the quick
                // criteria panel is re-enabled. If _lastEvidence is null, the current list is only
                // cleared and the panel stays disabled.
                if (!_blnFiltrageSpeciale)
                {
                    Evidence.Efface_Liste_Courante();
                    if (_lastEvidence is not null)
                    {
                        rbcAccueil_Contexte.SelectedValue = _lastEvidence.ToString();
                        rpl_Accueil_Criteres_Rapides.Enabled = true;
                        Evidence.Actif = false;
                        Evidence.Efface_Liste_Courante();
                        Evidence.ContexteChange(rbcAccueil_Contexte.SelectedValue);
                        _shtSourceFiltreSpeciale = -1;
                    }
                }
                else
                {
                    // The special filter is still active, so only the highlighting turns off.
                    // Filtering is recomputed with Filter off, switched back on, and the Gantt is
                    // filtered again with the special list.
                    Evidence.Actif = false;
                    Evidence.Filter = false;
                    Mise_En_Evidence_Actualise_Filtrage();
                    Evidence.Filter = true;
                    _frmGantt.Action_Filtrer(Evidence.Filter, Evidence.Liste_Tache_Speciales);
                }

                _blnEvidenceSpeciale = false;
            }

            // si le ruban Accueil est le déclencheur il n'y a pas mise à jour de la source (sauf si le contexte est inchangé)
            // ceci afin d'empêcher un cycle infini entre les rubans Accueil et Gamme (twoWayBinding)
            if (!_blnFiltrageSpeciale)
            {
                // Source 1 notifies the Gamme window and any other value notifies the Localiseur.
                // A window that is null, disposed or closing is skipped.
                _shtSourceFiltreSpeciale = p_shtSource;
                if (p_shtSource == 1)
                {
                    if (_frmGamme is object && !_frmGamme.IsDisposed && !_frmGamme.IsClosing)
                    {
                        _frmGamme.Suspend_Mise_En_Evidence(p_Actif);
                    }
                }
                else
                {
                    if (_frmLocaliseur is object && !_frmLocaliseur.IsDisposed && !_frmLocaliseur.IsClosing)
                    {
                        _frmLocaliseur.Suspend_Mise_En_Evidence(p_Actif);
                    }
                }
            }

            Formulaire_Geler_Application(false, true);
        }

        /// <summary>
        /// Turns the special filter on or off, and also requires a Gantt window. When activating,
        /// the Gantt selection is captured, the special list is filled, and selected tasks that are
        /// not in the list are deselected. When deactivating, the filter is removed, the saved
        /// context is restored unless a special highlight still uses Special, and the deselected
        /// tasks are selected again.
        /// </summary>
        public void Action_Filtrer_Liste_Speciale(short p_shtSource, bool p_Actif, List<claItemEvidence> p_lstEvidence, bool p_blnMettreEnEvidence)
        {
            if (Evidence is null || _frmGantt is null)
            {
                return;
            }

            Formulaire_Geler_Application(true, true);
            if (p_Actif)
            {
                // The selection is captured before the null-list check, so even an activation that
                // returns early replaces w_lstSelectionFiltre.
                w_lstSelectionFiltre = _frmGantt.GetListeTacheSelectionnee();
                if (p_lstEvidence is null)
                {
                    Formulaire_Geler_Application(false, true);
                    return;
                }

                // si pas de liste spéciale en cours, on sauve le contexte courant
                if (rbcAccueil_Contexte.SelectedItem is not null)
                {
                    _lastEvidence = rbcAccueil_Contexte.SelectedValue;
                }

                Evidence.Liste_Tache_Speciales.Clear();
                // Each listed task is removed from the captured selection, so only tasks the
                // filter hides remain. Example: selection {10, 11, 12} with a list holding 10 and
                // 12 leaves {11}, so task 11 is deselected now and reselected when the filter is
                // removed.
                foreach (var l_oItemEvidence in p_lstEvidence)
                {
                    Evidence.Liste_Tache_Speciales.Add(l_oItemEvidence);
                    if (w_lstSelectionFiltre.Contains(l_oItemEvidence.Id_Tache))
                    {
                        w_lstSelectionFiltre.Remove(l_oItemEvidence.Id_Tache);
                    }
                }
                // retire les tâches non éligibles
                foreach (var lngTache in w_lstSelectionFiltre)
                {
                    _frmGantt.Action_DeselectionnerNoeud((int)lngTache);
                }

                Evidence.Efface_Liste_Courante();
                Evidence.ContexteChange(eCleCriteresRapides.Special);
                // If filtering is already on, its result is recomputed explicitly. Otherwise
                // setting Filter to true is the only step taken here.
                if (Evidence.Filter)
                {
                    Evidence.Actualise_Filtrage();
                }
                else
                {
                    Evidence.Filter = true;
                }
                rpl_Accueil_Criteres_Rapides.Enabled = false;
                _blnFiltrageSpeciale = true;
            }
            else
            {
                Evidence.Filter = false;
                // The saved context is restored only when no special highlight is active, because
                // that highlight still needs the Special context.
                if (!_blnEvidenceSpeciale && _lastEvidence is not null)
                {
                    Evidence.Efface_Liste_Courante();
                    Evidence.ContexteChange(_lastEvidence);
                    rpl_Accueil_Criteres_Rapides.Enabled = true;
                    _shtSourceFiltreSpeciale = -1;
                }

                if (w_lstSelectionFiltre is not null)
                {
                    // MAJ 25/11/2011 : ajout du paramètre pour tenir compte de la sélection infinie sur mise en évidence
                    // wSelect DOIT être false sinon on en revient au bug état modifé parce qu'on reselectionne ...
                    // ne pas remettre en sélection les tâches sélectionnées pour compenser la désélection pour Evidence.Filter, sauf si la mise en évidence l'exige
                    foreach (var lngTache in w_lstSelectionFiltre)
                    {
                        _frmGantt.Action_SelectionnerNoeud(lngTache, false, false);
                    }
                }

                _blnFiltrageSpeciale = false;
            }

            // si le ruban Accueil est le déclencheur il n'y a pas mise à jour de la source
            // ceci afin d'empêcher un cycle infini entre les rubans Accueil et Gamme (twoWayBinding)
            if (!_blnEvidenceSpeciale)
            {
                // Same routing as in the highlight method: source 1 goes to Gamme, any other value
                // goes to Localiseur. Here it is guarded by the highlight flag, so each method
                // defers to the other while the other is active.
                _shtSourceFiltreSpeciale = p_shtSource;
                if (p_shtSource == 1)
                {
                    if (_frmGamme is object && !_frmGamme.IsDisposed && !_frmGamme.IsClosing)
                    {
                        // réinitialise la source si le filtrage gamme est inactivé
                        // MAJ 04/07/2011
                        _frmGamme.Suspend_Mise_En_Evidence(p_Actif);
                    }
                }
                else
                {
                    if (_frmLocaliseur is object && !_frmLocaliseur.IsDisposed && !_frmLocaliseur.IsClosing)
                    {
                        _frmLocaliseur.Suspend_Mise_En_Evidence(p_Actif);
                    }
                }
            }

            Formulaire_Geler_Application(false, true);
        }

        /// <summary>
        /// Forwards the menu configuration to the Gantt window with a fixed final argument of
        /// false. It does nothing when no Gantt window exists.
        /// </summary>
        public void MenusRibbonsDeplacerVers_Configurer(object p_menuConfigurer, bool p_PlusieursNoeuds = true, long p_Id_Tache = 0L)
        {
            if (_frmGantt is object)
            {
                _frmGantt.MenusRibbonsDeplacerVers_Configurer(p_menuConfigurer, p_PlusieursNoeuds, p_Id_Tache, false);
            }
        }
        #endregion

        #region "Event Handlers"
        private void _frmGantt_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes the ribbon orb drop-down and gives focus back to the Gantt.
        /// </summary>
        private void _frmGantt_ClickGantt(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();            // fermeture de l'OrbDropDown
            _frmGantt.setFocus();
        }

        /// <summary>
        /// With no selection, the single-task menus are disabled and the status message is cleared.
        /// The alert list receives -1 with false unless _blnBloqueMessageToAlerte is set. Gamme and
        /// Localiseur receive null, while a multiple selection sends them -1, so the two cases stay
        /// distinct.
        /// </summary>
        private void _frmGantt_Selection_Aucune_Tache(EventArgs e)
        {
            if (Evidence is object)
            {
                Evidence.SelectionChange((int)eTypeSelection.Aucune_selection);
            }

            Menu_Ruban_Selection_Tache_Unique(false);
            Configuration_Menu_Parcourir(false);
            tss_Message.Text = string.Empty;
            if (_frmListeAlertes is object)
            {
                if (!_blnBloqueMessageToAlerte)
                {
                    _frmListeAlertes.SelectionTache(-1L, false);
                }
            }
            if (_frmGamme is object && !_frmGamme.IsDisposed)
            {
                _frmGamme.Changement_Selection(null);
            }
            if (_frmLocaliseur is object && !_frmLocaliseur.IsDisposed)
            {
                _frmLocaliseur.Changement_Selection(null);
            }
        }

        private void _frmGantt_Selection_Tache_Multiples(EventArgs e)
        {
            if (Evidence is object)
            {
                Evidence.SelectionChange((int)eTypeSelection.Taches_Multiples);
            }

            Menu_Ruban_Selection_Tache_Unique(false);
            Menu_Ruban_Selection_Tache_Multiple(true);
            // The selected count replaces %1 in the localized text, and the total duration is
            // appended below.
            tss_Message.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2174", "%1 tâches sélectionnées", new[] { _frmGantt.GetListeTacheSelectionnee().Count.ToString() });
            // The duration is in minutes. TotalHours is truncated and the minute part is padded to
            // two digits: 135 gives "2 h 15", and 1505 gives "25 h 05", because TotalHours is not
            // capped at 24.
            long l_intDuree = _frmGantt.GetDuree_ListeTacheSelectionnee().Result;
            tss_Message.Text += _oBag.Local.GetText(Asy.Id_Res, "_#4004", " pour une charge de  %1 h %2", new[]
            {
                Math.Truncate(TimeSpan.FromMinutes(l_intDuree).TotalHours).ToString(),
                TimeSpan.FromMinutes(l_intDuree).Minutes.ToString("00")
            });
            if (_frmListeAlertes is object)
            {
                if (!_blnBloqueMessageToAlerte)
                {
                    _frmListeAlertes.SelectionTache(-1L, false);
                }
            }
            if (_frmGamme is object && !_frmGamme.IsDisposed)
            {
                _frmGamme.Changement_Selection(-1L);
            }
            if (_frmLocaliseur is object && !_frmLocaliseur.IsDisposed)
            {
                _frmLocaliseur.Changement_Selection(-1L);
            }
        }

        /// <summary>
        /// The planning's current task is set before Evidence is told, so later consumers see the
        /// new task. Index 0 of the selection list is then read three times, so this handler relies
        /// on the list holding at least one entry.
        /// </summary>
        private void _frmGantt_Selection_Tache_Unique(EventArgs e)
        {
            _oPlanning.Selectionner_Tache(_frmGantt.getCurrent_Tache);
            if (Evidence is object)
            {
                Evidence.SelectionChange((int)eTypeSelection.Tache_Unique);
            }

            Menu_Ruban_Selection_Tache_Unique(true);
            tss_Message.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2175", "Une tâche sélectionnée");
            long l_intDuree = _frmGantt.GetDuree_ListeTacheSelectionnee().Result;
            tss_Message.Text += _oBag.Local.GetText(Asy.Id_Res, "_#4004", " pour une charge de  %1 h %2", new[]
            {
                Math.Truncate(TimeSpan.FromMinutes(l_intDuree).TotalHours).ToString(),
                TimeSpan.FromMinutes(l_intDuree).Minutes.ToString("00")
            });
            if (_frmListeAlertes is object)
            {
                if (!_blnBloqueMessageToAlerte)
                {
                    // The alert list takes an int, so the task id is cast down here, while Gamme
                    // and Localiseur receive it uncast.
                    _frmListeAlertes.SelectionTache((int)_frmGantt.GetListeTacheSelectionnee()[0], true);
                }
            }
            if (_frmGamme is object && !_frmGamme.IsDisposed)
            {
                _frmGamme.Changement_Selection(_frmGantt.GetListeTacheSelectionnee()[0]);
            }
            if (_frmLocaliseur is object && !_frmLocaliseur.IsDisposed)
            {
                _frmLocaliseur.Changement_Selection(_frmGantt.GetListeTacheSelectionnee()[0]);
            }
        }

        private void evt_Afficher_Fenetre_Apropos(object sender, EventArgs e)
        {
            Action_Affiche_Apropos();
        }

        /// <summary>
        /// The chosen display mode is written back into the event arguments, so the code that
        /// raised the event reads it after the handlers return.
        /// </summary>
        private void _oPlanning_Evt_Afficher_Selection_ModeAffichage(object sender, EventModeAffichage e)
        {
            e.intModeAffichage = Action_Affiche_Selection_Affichage();
        }

        private void evt_VLS_Fermer_Planning()
        {
            // Invocation Async Mini
            this.SafeInvokeMin(() => Planning_Fermer_VLS());
        }

        /// <summary>
        /// The alert list timer is paused from the start of planning assistance until its end. The
        /// status bar is refreshed at the end only when claGlobalInfo.ModeCalculTemps is set.
        /// </summary>
        private void _oPlanning_Fin_AidePlannification(object sender, EventArgs e)
        {
            if (_frmListeAlertes is object)
            {
                _frmListeAlertes.Suspend_Timer = false;
            }

            if (claGlobalInfo.ModeCalculTemps)
            {
                Formulaire_Mettre_A_Jour_Infos_Barre_Status();
            }
        }

        private void _oPlanning_Debut_AidePlannification(object sender, EventArgs e)
        {
            if (_frmListeAlertes is object)
            {
                _frmListeAlertes.Suspend_Timer = true;
            }
        }

        /// <summary>
        /// Events are ignored once the form is disposed or the planning is closing. The user's
        /// answer is written into e.eResult. Any exception, including TimeoutException, sets Abort
        /// instead, so the code that raised the event always gets a result back.
        /// </summary>
        private void _oPlanning_Message(object sender, EventMessage e)
        {
            if (IsDisposed || _Planning_En_Cours_Fermeture || e == null)
                return;
            try
            {
                var reponse = f_Invoke_oPlanning_Message(e.strDescription, e.strMessage, e.strTitre, e.eIcon, e.eBouton, e.oException, e.eResult);
                e.eResult = reponse;
            }
            catch (TimeoutException)
            {
                e.eResult = DialogResult.Abort;
            }
            catch (Exception)
            {
                e.eResult = DialogResult.Abort;
            }
        }
        #endregion

        /// <summary>
        /// Each call adds another subscription, because C# events are multicast, so calling this
        /// twice makes every handler run twice. Pair each call with f_RemoveHandlers_OPlanning.
        /// </summary>
        private void f_AddHandlers_OPlanning()
        {
            if (_oPlanning != null)
            {
                _oPlanning.Evt_Afficher_Fenetre_Apropos += evt_Afficher_Fenetre_Apropos;
                _oPlanning.Evt_Afficher_Selection_ModeAffichage += _oPlanning_Evt_Afficher_Selection_ModeAffichage;
                _oPlanning.Evt_Fermer_Planning += evt_VLS_Fermer_Planning;
                _oPlanning.Fin_AidePlanification += _oPlanning_Fin_AidePlannification;
                _oPlanning.Debut_AidePlanification += _oPlanning_Debut_AidePlannification;
                _oPlanning.Message += _oPlanning_Message;
            }
        }

        /// <summary>
        /// Subscribes the five Gantt click and selection handlers. Like the other add methods, it
        /// skips silently when its source is null.
        /// </summary>
        private void f_AddHandlers_XGantt()
        {
            if (_frmGantt != null)
            {
                _frmGantt.Click += _frmGantt_Click;
                _frmGantt.ClickGantt += _frmGantt_ClickGantt;
                _frmGantt.Selection_Aucune_Tache += _frmGantt_Selection_Aucune_Tache;
                _frmGantt.Selection_Tache_Multiples += _frmGantt_Selection_Tache_Multiples;
                _frmGantt.Selection_Tache_Unique += _frmGantt_Selection_Tache_Unique;
            }
        }

        /// <summary>
        /// Routes the ten processing events to the form's journal, notification, tooltip, message,
        /// highlight and status handlers.
        /// </summary>
        private void f_AddHandlers_claTraitement()
        {
            if (_claTraitement != null)
            {
                _claTraitement.AjouteJournal += _claTraitement_AjouteJournal;
                _claTraitement.AfficheFormulaire += _claTraitement_AfficheFormulaire;
                _claTraitement.ActualiserPlanning += _claTraitement_ActualiserPlanning;
                _claTraitement.ChangeStatut += _claTraitement_ChangeStatut;
                _claTraitement.Notification += _claTraitement_Notification;
                _claTraitement.AfficheToolTip += _claTraitement_AfficheToolTip;
                _claTraitement.AfficheMessage += _claTraitement_AfficheMessage;
                _claTraitement.AfficheMessageErreur += _claTraitement_AfficheMessageErreur;
                _claTraitement.MiseEnEvidence += _claTraitement_MiseEnEvidence;
                _claTraitement.StatutPlanning += _claTraitement_StatutPlanning;
            }
        }

        /// <summary>
        /// Removes exactly the handlers added by f_AddHandlers_OPlanning. Removing a handler that
        /// was never added has no effect.
        /// </summary>
        private void f_RemoveHandlers_OPlanning()
        {
            if (_oPlanning != null)
            {
                _oPlanning.Evt_Afficher_Fenetre_Apropos -= evt_Afficher_Fenetre_Apropos;
                _oPlanning.Evt_Afficher_Selection_ModeAffichage -= _oPlanning_Evt_Afficher_Selection_ModeAffichage;
                _oPlanning.Evt_Fermer_Planning -= evt_VLS_Fermer_Planning;
                _oPlanning.Fin_AidePlanification -= _oPlanning_Fin_AidePlannification;
                _oPlanning.Debut_AidePlanification -= _oPlanning_Debut_AidePlannification;
                _oPlanning.Message -= _oPlanning_Message;
            }
        }


        private void f_RemoveHandlers_XGantt()
        {
            if (_frmGantt != null)
            {
                _frmGantt.Click -= _frmGantt_Click;
                _frmGantt.ClickGantt -= _frmGantt_ClickGantt;
                _frmGantt.Selection_Aucune_Tache -= _frmGantt_Selection_Aucune_Tache;
                _frmGantt.Selection_Tache_Multiples -= _frmGantt_Selection_Tache_Multiples;
                _frmGantt.Selection_Tache_Unique -= _frmGantt_Selection_Tache_Unique;
            }
        }

        /// <summary>
        /// Mirrors f_AddHandlers_claTraitement event by event, so any handler added there must also
        /// be removed here.
        /// </summary>
        private void f_RemoveHandlers_claTraitement()
        {
            if (_claTraitement != null)
            {
                _claTraitement.AjouteJournal -= _claTraitement_AjouteJournal;
                _claTraitement.AfficheFormulaire -= _claTraitement_AfficheFormulaire;
                _claTraitement.ActualiserPlanning -= _claTraitement_ActualiserPlanning;
                _claTraitement.ChangeStatut -= _claTraitement_ChangeStatut;
                _claTraitement.Notification -= _claTraitement_Notification;
                _claTraitement.AfficheToolTip -= _claTraitement_AfficheToolTip;
                _claTraitement.AfficheMessage -= _claTraitement_AfficheMessage;
                _claTraitement.AfficheMessageErreur -= _claTraitement_AfficheMessageErreur;
                _claTraitement.MiseEnEvidence -= _claTraitement_MiseEnEvidence;
                _claTraitement.StatutPlanning -= _claTraitement_StatutPlanning;
            }
        }

        #region "Methodes"

        /// <summary>
        /// Error messages open the frmErreur dialog. With no exception and a blank description,
        /// that dialog shows the message, title, icon and buttons. Otherwise it shows the exception
        /// and description, and strDescription must not be null, because Trim is called on it. Any
        /// other icon uses a standard MessageBox.
        /// </summary>
        private DialogResult f_Invoke_oPlanning_Message(string strDescription, string strMessage, string strTitre, MessageBoxIcon eIcon, MessageBoxButtons eBouton, Exception oException, DialogResult p)
        {
            var reponse = p;
            if (eIcon == MessageBoxIcon.Error)
            {
                frmErreur frmErr = new frmErreur(_oBag);
                frmErr.SupportEmail = "support@vendor.example";
                frmErr.AppName = "DirectPlanning 4";
                frmErr.SupportEmail = "support@vendor.example";
                if (oException is null && strDescription.Trim().Length == 0)
                {
                    frmErr.Formulaire_Configurer(strMessage, strTitre, eIcon, eBouton);
                }
                else
                {
                    frmErr.Formulaire_Configurer(oException, strDescription);
                }

                frmErr.ShowInTaskbar = false;
                reponse = frmErr.ShowDialog(this);
            }
            else
            {
                var l_bln_Chrono_Actif_Avant_Arret = false;
                // A visible progress indicator is stopped while the modal box is open and
                // restarted only if this code stopped it.
                if (_oBag.Progression.Visible)
                {
                    _oBag.Progression.Stop();
                    l_bln_Chrono_Actif_Avant_Arret = true;
                }

                reponse = MessageBox.Show(this, strMessage, strTitre, eBouton, eIcon);
                if (l_bln_Chrono_Actif_Avant_Arret)
                {
                    _oBag.Progression.Start();
                }
            }

            return reponse;
        }

        /// <summary>Recherche une nouvelle version sur le site</summary>
        /// <param name="p_blnAfficheTT">si True, un tooltip avisera l'utilisateur</param>
        /// <returns>True si une version existe</returns>
        /// <remarks></remarks>
        private bool Recherche_Mise_A_Jour(bool p_blnAfficheTT, ref Version p_Version)
        {
            // Downloads the published version file and parses it with DTDs ignored and no
            // resolver, so no external reference is fetched. It returns true only when the remote
            // version is greater. Any failure (network, XML, empty or malformed version text,
            // non-numeric revision resource) is swallowed and gives false.
            var client = new WebClient();
            StringReader STR = null;
            XmlTextReader reader = null;
            XmlDocument xmlDoc = null;
            try
            {
                // With p_blnAfficheTT, the calling thread sleeps 10 seconds before the download,
                // and later also while it waits to show the tooltip.
                if (p_blnAfficheTT)
                {
                    System.Threading.Thread.Sleep(10000);
                }

                // This sets ServicePointManager.SecurityProtocol, which applies to the whole
                // process, not just this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                client.BaseAddress = "https://updates.example";
                var data = client.DownloadData("version/app_version.xml");
                STR = new StringReader(Encoding.UTF8.GetString(data));
                reader = new XmlTextReader(STR);
                reader.DtdProcessing = DtdProcessing.Ignore;
                reader.XmlResolver = null;
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(reader);
                var l_strVersion = string.Empty;
                foreach (XmlNode nd in xmlDoc.ChildNodes)
                {
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(nd.Name, "version", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        l_strVersion = nd.InnerText;
                    }
                }

                var l_verEnCours = new Version(Assembly.GetExecutingAssembly().GetName().Version.Major, Assembly.GetExecutingAssembly().GetName().Version.Minor, int.Parse(My.Resources.Resources.Revision), Assembly.GetExecutingAssembly().GetName().Version.Build);
                // p_Version is assigned before the comparison, so it holds the remote version even
                // when that version is not newer. If parsing fails, the caller's value is kept.
                p_Version = new Version(l_strVersion);
                if (p_Version.CompareTo(l_verEnCours) > 0)
                {
                    // nouvelle version disponible
                    if (p_blnAfficheTT)
                    {
                        // On attend avant l'affichage du tooltip si et s.si on ne travaille pas dans les autres fenêtres de l'application
                        while (!Visible || Form.ActiveForm != this || _oPlanning != null && _oPlanning.Statut != eStatutPlanning.Aucun)
                        {
                            System.Threading.Thread.Sleep(5000);
                        }

                        System.Threading.Thread.Sleep(1000);
                        Affiche_ToolTip("_#2176", "", "");
                    }

                    return true;
                }
            }
            catch
            {
            }
            finally
            {
                client.Dispose();
                client = null;
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }

                if (STR != null)
                {
                    STR.Close();
                    STR = null;
                }

                if (xmlDoc != null)
                {
                    xmlDoc = null;
                }
            }

            return false;
        }

        /// <summary>
        /// Every processing journal message is recorded with level 0.
        /// </summary>
        private void _claTraitement_AjouteJournal(object sender, EventJournal e)
        {
            _oBag.AjouterJournal(e.strMessage, 0);
        }

        private void _claTraitement_AfficheFormulaire(object sender, EventArgs e)
        {
            Affiche_Notification();
        }

        /// <summary>
        /// The automatic refresh is run through SafeInvokeMin instead of running directly in the
        /// handler.
        /// </summary>
        private void _claTraitement_ActualiserPlanning(object sender, EventBoolean e)
        {
            this.SafeInvokeMin(() => f_Actualisation_Automatique(e.bBool));
        }

        private void f_Actualisation_Automatique(bool p_Bool)
        {
            // Automatic refresh needs all of the following: the form is idle and not minimized,
            // the ActualiserAuto preference is true, and no other window is open. The planning
            // must also be in consultation mode, either unrestricted or restricted with no pending
            // changes.
            if (_blnIdle && WindowState != FormWindowState.Minimized && Convert.ToBoolean(_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.ActualiserAuto)) && !Fenetre_Ouverte)
            {
                // & binds tighter than ||, and unlike && it evaluates every operand. So when the
                // first clause is false, HasChanges(false) is called even if Planning_Restreint is
                // false.
                if (Planning_Consultation & !Planning_Restreint || Planning_Consultation & Planning_Restreint & !_oPlanning.HasChanges(false))
                {
                    if (p_Bool)
                    {
                        // Actualise
                        Planning_Actualiser(true);
                    }

                    // When the Position_Jour_Actualisation preference is set, the view jumps to
                    // today and the current-date line is redrawn. This happens even when p_Bool is
                    // false and no refresh took place.
                    if (Convert.ToBoolean(_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.Position_Jour_Actualisation)))
                    {
                        // on repositionne la date courante quand elle est
                        // en dehors de la plage visible de l'écran
                        Action_Aller(eNavigationXgantt.AujourdHui);
                        _frmGantt.Actualise_Ligne_Date_Courante();
                    }

                    return;
                }
            }

            // If the conditions fail and a refresh was requested, the user gets an information
            // status and a notification instead.
            if (p_Bool)
            {
                SetStatut(eTabEtat.Information);
                f_Ajoute_Notification(DateTime.Now, "_#1151", "", "");
            }
        }

        private void _claTraitement_ChangeStatut(object sender, EventStatut e)
        {
            SetStatut(e.eStatut);
        }

        private void _claTraitement_Notification(object sender, EventNotification e)
        {
            Ajoute_Notification(e.dteNotification, e.strNotification, e.strNotification1, e.strNotification2);
        }

        private void _claTraitement_AfficheToolTip(object sender, EventNotification e)
        {
            Affiche_ToolTip(e.strNotification, e.strNotification1, e.strNotification2);
        }

        private void _claTraitement_AfficheMessage(object sender, EventNotification e)
        {
            Affiche_Message(e.strNotification, e.strNotification1, e.strNotification2);
        }

        private void _claTraitement_AfficheMessageErreur(object sender, EventNotification e)
        {
            Affiche_MessageErreur(e.strNotification, e.strNotification1, e.strNotification2);
        }


        private void _claTraitement_MiseEnEvidence(object sender, EventMiseEnEvidence e)
        {
            Affiche_MiseEnEvidence(e._intCodeControle);
        }

        private void _claTraitement_StatutPlanning(object sender, EventNotification e)
        {
            Affiche_StatutPlanning(e.strNotification, e.strNotification1, e.strNotification2);
        }

        /// <summary>
        /// Logs the notification text, then updates the status with false. f_Statut_Planning passes
        /// true for the same call.
        /// </summary>
        private void f_Ajoute_Notification(DateTime p_Date, string p_Notification, string p_strComp1, string p_strComp2)
        {
            f_Ajoute_Texte_Notification(p_Date, p_Notification, p_strComp1, p_strComp2);
            f_Statut_Notification(p_Notification, p_strComp1, p_strComp2, false);
        }

        private void f_Ajoute_Texte_Notification(DateTime p_Date, string p_Notification, string p_strComp1, string p_strComp2)
        {
            // Only the key is compared (null treated as empty, ignoring case, kana and width), not
            // p_strComp1 or p_strComp2. So "A" at 10:05 followed by "A" at 10:07 with different
            // values adds only the first line.
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_LastStatus ?? "", p_Notification ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
            {
                _LastStatus = p_Notification;
                rtxt_Statut_Notification.TextBoxText = f_getMessageTraitement(p_Notification, p_strComp1, p_strComp2);
                // New lines are stamped HH:mm and prepended, so the log reads newest first. The
                // process window, when one exists, receives the whole log each time.
                _strNotifications = p_Date.ToString("HH:mm") + " : " + f_getMessageTraitement(p_Notification, p_strComp1, p_strComp2) + Environment.NewLine + _strNotifications;
                if (_frmProcessus is object)
                {
                    _frmProcessus.Contenu = _strNotifications;
                }
            }
        }

        /// <summary>
        /// Unlike notifications, planning status text is shown without checking for repeats, then
        /// forwarded with true.
        /// </summary>
        private void f_Statut_Planning(string p_Statut, string p_strComp1, string p_strComp2)
        {
            rtxt_Statut_Planning.TextBoxText = f_getMessageTraitement(p_Statut, p_strComp1, p_strComp2);
            f_Statut_Notification(p_Statut, p_strComp1, p_strComp2, true);
        }
        #endregion

    }
}
