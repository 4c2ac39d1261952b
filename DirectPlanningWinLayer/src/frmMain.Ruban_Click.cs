/*
 * Maps the main window's ribbon buttons, check boxes, combo boxes and quick-access buttons to the
 * form's action methods and to the Gantt child form held in _frmGantt. Most handlers only forward
 * the click. Handlers that act on the Gantt first check that the child is open. The display
 * handlers run only when the application is not frozen (_Application_Gelee), no planning is
 * closing and no processing is under way, and they freeze the form around the work. The
 * general-configuration handler chains the most steps: a modal dialog, then menu and selection
 * refresh, optional replanning, history clearing and the marker alert colour.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CalreVo.Kernel;
using System.Drawing.Drawing2D;
using DirectPlanning.AppLayer;
using CalreVo.Data;
using System.Data;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Implementation des évènement généré sur le formulaire principal (Ruban)
    /// </summary>
    partial class frmMain
    {

        #region Menu - Aller

        /// <summary>
        /// Jumps the Gantt view to the end of the planning through the shared navigation action.
        /// </summary>
        private void rbtAller_Derniere_Tache_Click(object sender, EventArgs e)
        { this.Action_Aller(eNavigationXgantt.FinPlanning); }
        #endregion

        #region Menu - Accueil

        /// <summary>
        /// Without an open Gantt child there is nothing to switch into move mode, so the click is
        /// ignored.
        /// </summary>
        private void rbtAccueil_Navigation_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            // Force le mode de deplacement
            _frmGantt.Active_Mode_Deplacement();
            ((RibbonButton)this.rbtAccueil_Navigation).CloseDropDown();

            // Rafraichit l'etat affichage du bouton de navigation
            this.rbtAccueil_Navigation.Enabled = false;
            // Disabling and then re-enabling the button in the same call leaves it enabled but
            // makes the ribbon redraw its state after the dropdown closes.
            this.rbtAccueil_Navigation.Enabled = true;
        }


        /// <summary>
        /// The context is taken from the button's Tag when one is set, otherwise from its Value.
        /// Senders of any other type, and clicks while the application is frozen, are ignored.
        /// </summary>
        private void rbtContexte_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            // The exact type is compared, so a subclass of VSRibbonButton would not match here.
            if (sender.GetType() == typeof(VSRibbonButton))
            {
                VSRibbonButton ctrl = (VSRibbonButton)sender;
                if (this._Application_Gelee == false)
                {
                    if (ctrl.Tag != null)
                        f_Positionne_Contexte(ctrl.Tag);
                    else
                        f_Positionne_Contexte(ctrl.Value);
                }
            }
        }

        /// <summary>
        /// Cut, copy, paste and delete call the form-level actions directly, without checking for a
        /// Gantt child here.
        /// </summary>
        private void rbtEdition_Couper_Click(object sender, EventArgs e)
        { Action_Couper(); }

        private void rbtEdition_Copier_Click(object sender, EventArgs e)
        { Action_Copier(); }

        private void rbtEdition_Coller_Click(object sender, EventArgs e)
        { Action_Coller(); }

        private void rbtEdition_Supprimer_Click(object sender, EventArgs e)
        { Action_Nodes_Supprimer(); }

        /// <summary>
        /// The task-state buttons down to the lock pair forward to the Gantt child. The
        /// "A_Planifier", "Terminer", "Commencer" and "Verrouiller" buttons pass true, and their
        /// counterparts pass false. Each does nothing while no Gantt form is open.
        /// </summary>
        private void rbtEdition_Planifier_A_Planifier_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            this._frmGantt.Action_Nodes_Bascule_APlanifier(true);
        }

        private void rbtEdition_Planifier_Planifier_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            this._frmGantt.Action_Nodes_Bascule_APlanifier(false);
        }

        /// <summary>
        /// Same toggle as the previous pair, but applied to the routing (Gamme) of the selected
        /// nodes.
        /// </summary>
        private void rbtEdition_Planifier_A_PlanifierGamme_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            this._frmGantt.Action_Nodes_Bascule_APlanifier_Gamme(true);
        }

        private void rbtEdition_Planifier_PlanifierGamme_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            this._frmGantt.Action_Nodes_Bascule_APlanifier_Gamme(false);
        }

        private void rbtEdition_Terminer_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            this._frmGantt.Action_Nodes_Bascule_Termine(true);
        }

        private void rbtEdition_Non_Terminer_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            this._frmGantt.Action_Nodes_Bascule_Termine(false);
        }

        private void rbtEdition_Commencer_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            this._frmGantt.Action_Nodes_Commencer_Taches(true);
        }

        private void rbtEdition_Non_Commencer_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            this._frmGantt.Action_Nodes_Commencer_Taches(false);
        }

        private void rbtEdition_Verrrouiller_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            this._frmGantt.Action_Nodes_Bascule_Verrou(true);
        }

        private void rbtEdition_Non_Verrouiller_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            this._frmGantt.Action_Nodes_Bascule_Verrou(false);
        }

        private void rbtAction_Detail_Tache_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            // Opens the detail form in modification mode for the Gantt selection, passing -1 as
            // the first argument.
            this._frmGantt.Action_Nodes_Detail(-1, eModeSaisie.Modification);
        }


        private void rbtAction_Subdiviser_Click(object sender, EventArgs e)
        {
            if (this._frmGantt != null)
            {
                // Subdivision is requested by day, and the main form is passed as the owner.
                _frmGantt.Action_Node_Subdiviser(eTypeSubdivision.jour, this);
            }
        }

        private void rbtAction_Caler_A_Gauche_Click(object sender, EventArgs e)
        {
            MessageBox.Show("TODO");
        }

        private void rbtAction_Caler_A_Droite_Click(object sender, EventArgs e)
        {
            MessageBox.Show("TODO");
        }

        private void rbtRecherche_Click(object sender, EventArgs e)
        {
            MessageBox.Show("TODO");
        }

        private void rbtGestion_Listes_Click(object sender, EventArgs e)
        {
            MessageBox.Show("TODO");
        }

        private void rbtMenu_Options_Click(object sender, EventArgs e)
        {
            // The orb dropdown is closed before the options dialog opens, so it does not stay
            // drawn behind the dialog.
            ribMain.HideOrbDropDown();
            this.Action_Affiche_Options_Utilisateur();
        }

        /// <summary>
        /// Two kinds of sender lead to the same choice: a ribbon button carries the index in Value
        /// and a menu item carries it in Tag. Either one must hold a boxed int, or the unboxing
        /// cast throws.
        /// </summary>
        private void rbtSelection_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(VSRibbonButton))
            {
                VSRibbonButton ctrl = (VSRibbonButton)sender;
                f_Selectionne_Choix((int)ctrl.Value);
            }
            else if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                ToolStripMenuItem ctrl = (ToolStripMenuItem)sender;
                f_Selectionne_Choix((int)ctrl.Tag);
            }
        }

        private void rckOptions_Liens_Directs_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            // The check box's current Checked state is passed through, so checking shows the
            // direct links and unchecking hides them.
            this.Action_Afficher_LiensDirects(this.rckAffichage_Liens_Directs.Checked);
        }

        private void rckOptions_Messages_Alerte_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            this.Action_Afficher_Alerte(this.rckAffichage_Messages_Alerte.Checked);
        }

        /// <summary>
        /// The view is switched only when the application is not frozen, not closing and not
        /// processing. In that case the handler freezes the form, applies the global-view state and
        /// unfreezes only what it froze itself. For example, with all three flags false, the
        /// handler freezes, sets the view and then unfreezes.
        /// </summary>
        private void rckOptions_Vue_Globale_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            bool blnGeler;
            switch (this._Application_Gelee)
            {
                case false:
                    switch (this._Planning_En_Cours_Fermeture)
                    {
                        case false:
                            switch (this._blnTraitementEnCours)
                            {
                                case false:
                                    if (this._Application_Gelee == false)
                                    {
                                        // The freeze keeps other ribbon events from starting while
                                        // the view is rebuilt. The reentrant handlers check
                                        // _Application_Gelee first.
                                        this.Formulaire_Geler_Application(true);
                                        blnGeler = true;
                                    }
                                    else
                                    {
                                        blnGeler = false;
                                    }
                                    // Runs whether or not this handler took the freeze.
                                    this.Action_Afficher_VueGlobale(this.rckAffichage_Vue_Globale.Checked);
                                    if (blnGeler == true)
                                        this.Formulaire_Geler_Application(false);
                                    break;
                            }
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Follows the same guard and freeze pattern as the global-view handler, here to condense
        /// or expand the time scale.
        /// </summary>
        private void rckEchelle_Temps_Condenser_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            bool blnGeler;
            switch (this._Application_Gelee)
            {
                case false:
                    switch (this._Planning_En_Cours_Fermeture)
                    {
                        case false:
                            switch (this._blnTraitementEnCours)
                            {
                                case false:
                                    if (this._Application_Gelee == false)
                                    {
                                        this.Formulaire_Geler_Application(true);
                                        blnGeler = true;
                                    }
                                    else
                                    {
                                        blnGeler = false;
                                    }

                                    this.Action_Condenser_EchelleTemps(this.rckAffichage_Temps_Condenser.Checked);
                                    if (blnGeler == true)
                                        this.Formulaire_Geler_Application(false);

                                    break;
                            }

                            break;
                    }

                    break;
            }
        }

        private void rbtEchelle_Configurer_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A change of display mode is applied only when a combo item is selected and none of the
        /// frozen, closing or processing flags is set. The item's Value must be a boxed int.
        /// </summary>
        private void rcbAffichage_Affichage_Selection_Changed(object sender, RibbonItemEventArgs e)
        {
            bool blnGeler;
            switch (this._Application_Gelee)
            {
                case false:
                    switch (this._Planning_En_Cours_Fermeture)
                    {
                        case false:
                            switch (this._blnTraitementEnCours)
                            {
                                case false:
                                    if (e.Item != null)
                                    {
                                        if (this._Application_Gelee == false)
                                        {
                                            this.Formulaire_Geler_Application(true);
                                            blnGeler = true;
                                        }
                                        else
                                        {
                                            blnGeler = false;
                                        }
                                        // The progress window is titled and shown before the
                                        // possibly long redraw, and it is stopped after the freeze
                                        // is released.
                                        _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2141", "Actualisation de l'affichage");
                                        _oBag.Progression.Start();

                                        this.Action_Changer_Affichage((int)e.Item.Value);

                                        if (blnGeler == true)
                                            this.Formulaire_Geler_Application(false);
                                        _oBag.Progression.Stop();
                                    }
                                    break;
                            }

                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// A null item is rejected before the state checks. The item's Value must be a string
        /// naming the colour scheme.
        /// </summary>
        private void rcbAffichage_Couleur_Selection_Changed(object sender, RibbonItemEventArgs e)
        {
            if (e.Item == null) return;
            switch (this._Application_Gelee)
            {
                case false:
                    switch (this._Planning_En_Cours_Fermeture)
                    {
                        case false:
                            switch (this._blnTraitementEnCours)
                            {
                                case false:
                                    //Interdiction d'agir pendant la fermeture, un traitement ou si l'application est gele
                                    this.Action_Changer_Couleur((string)e.Item.Value);
                                    break;
                            }

                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// The new planning-assist state is applied first. Then both the quick menu and the
        /// planning menu are rebuilt so their buttons match it. The three handlers that follow
        /// repeat this order for the no-alignment, left-alignment and right-alignment options.
        /// </summary>
        private void rbtAide_Planification_Click(object sender, EventArgs e)
        {
            this.Action_Changer_AideAlaPlanification(this.rbtPlanification_Aide_Planification.Checked);
            Configuration_Menu_Rapide();
            Configuration_Menu_Planification();
        }
        private void rbtPlanification_Sans_Calage_Click(object sender, EventArgs e)
        {
            this.Action_Changer_Sans_Calage(this.rbtPlanification_Sans_Calage.Checked);
            Configuration_Menu_Rapide();
            Configuration_Menu_Planification();
        }

        private void rbtAide_Calage_Gauche_Click(object sender, EventArgs e)
        {
            this.Action_Changer_CalageGauche(this.rbtPlanification_Calage_Gauche.Checked);
            Configuration_Menu_Rapide();
            Configuration_Menu_Planification();
        }

        private void rbtAide_Calage_Droite_Click(object sender, EventArgs e)
        {
            this.Action_Changer_CalageDroite(this.rbtPlanification_Calage_Droite.Checked);
            Configuration_Menu_Rapide();
            Configuration_Menu_Planification();
        }

        private void rbtAide_Configurer_Dates_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            this._frmGantt.Action_Afficher_Formulaire_Dates();
        }

        private void rbtOrdonnancement_Click(object sender, EventArgs e)
        { this.Action_Ordonnancer(); }
        private void rbtHistogramme_Click(object sender, EventArgs e)
        { this.Action_Afficher_Histogramme(0, ""); }

        /// <summary>
        /// The status-bar access button saves the planning when it is open in modification mode,
        /// and otherwise reloads it from storage.
        /// </summary>
        private void rbt_Statut_Acces_Click(object sender, EventArgs e)
        {
            if (this._oPlanning.ModeSaisie == eModeSaisie.Modification)
            {
                this.Planning_Enregistrer(false);
            }
            else
            {
                this.Planning_Actualiser(false);
            }
        }

        /// <summary>
        /// Clears the pending notifications: the status text box, the cached text and the tray icon
        /// are reset, and the process window is hidden if it is showing.
        /// </summary>
        private void rbt_Statut_Notification_Click(object sender, EventArgs e)
        {
            this.rtxt_Statut_Notification.TextBoxText = string.Empty;
            this._strNotifications = string.Empty;
            System.Drawing.Bitmap bmpNotification = WinLayer.My.Resources.Images.notification_dp2;
            // The resource bitmap is turned into the tray icon. The tooltip is reset to the fixed
            // product title.
            nti_DirectPlanning.Icon = CreateIcon(ref bmpNotification);
            nti_DirectPlanning.Text = "Direct Planning 3";
            if (this._frmProcessus != null)
            {
                if (this._frmProcessus.Visible)
                    this._frmProcessus.Hide();
            }
            // Puts the status tab back to its normal look once no notification is pending.
            this.rtb_Statut.Etat = System.Windows.Forms.eTabEtat.Normal;
        }
        private void rbt_Statut_Basculer_Click(object sender, EventArgs e)
        {
            Action_Planning_Basculer();
        }
        private void rtxt_Statut_Notification_ClickImage(object sender, EventArgs e)
        {

            this.Affiche_Formulaire_Notification();
        }



        #endregion

        #region Menu - DONNEES
        private void rbtDonnees_Jour_Type_Click(object sender, EventArgs e)
        {
            this.Action_Afficher_Jours_Type();
        }

        private void rbtDonnees_Semaines_Type_Click(object sender, EventArgs e)
        {
            this.Action_Afficher_Semaines_Type();
        }

        private void rbtDonnees_Calendrier_Click(object sender, EventArgs e)
        {
            // The calendar button opens the V2 calendar list.
            Action_Afficher_Calendriers_V2();
        }

        private void rbtDonnees_Ressources_Click(object sender, EventArgs e)
        {
            this.Action_Lister_Ressources();
        }

        private void rbtDonnees_GroupeRessource_Click(object sender, EventArgs e)
        {
            this.Action_Lister_Groupe_Ressources();
        }

        private void rbtDonnees_UniteOeuvres_Click(object sender, EventArgs e)
        {
            this.Action_Lister_Unites_Oeuvre();
        }

        private void rbtDonnees_Operations_Click(object sender, EventArgs e)
        {
            // An empty string is passed as the operation filter.
            this.Action_Lister_Operations("");
        }

        private void rbtDonnees_Epuration_Click(object sender, EventArgs e)
        {
            this.Action_Afficher_Epuration();
        }

        private void rbtDonnees_Compatible_Click(object sender, EventArgs e)
        {
            this.Action_Lister_Machines_Compatible();
        }

        #endregion

        #region Menu - CONFIGURATION

        private void rbtConfiguration_Entites_Click(object sender, EventArgs e)
        {
            this.Action_Configurer_Entites();
        }

        private void rbtConfiguration_Technique_Click(object sender, EventArgs e)
        {
            this.Action_Configurer_Elements();
        }

        private void rbtConfiguration_Affichage_Click(object sender, EventArgs e)
        {
            this.Action_Configurer_ModesAffichage();
        }

        private void rbtConfiguration_DonneesRef_Click(object sender, EventArgs e)
        {
            this.Action_Configurer_Donnees_Ref();
        }

        private void rbtConfiguration_InfoProcess_Click(object sender, EventArgs e)
        {
            this.Action_Configurer_Informations_Process();
        }

        /// <summary>
        /// Opens the user list modally in modification mode. Afterwards the planning's user list is
        /// reloaded and the quick menu rebuilt, so changes made in the dialog take effect before
        /// the form is disposed.
        /// </summary>
        private void rbtConfiguration_Utilisateurs_Click(object sender, EventArgs e)
        {

            frmListeUtilisateur frmConfigUtilisateur = new frmListeUtilisateur(this._oBag, this._oPlanning);
            frmConfigUtilisateur.Formulaire_Configurer(eModeSaisie.Modification);
            frmConfigUtilisateur.ShowDialog(this);
            _oPlanning.RechargeListe_Utilisateurs();
            this.Configuration_Menu_Rapide();
            frmConfigUtilisateur.Dispose();
        }

        /// <summary>
        /// Shows the general configuration dialog. Only an OK result leads to the refresh sequence
        /// below. The progress window is stopped in both cases, and the dialog is disposed at the
        /// end.
        /// </summary>
        private void rbtConfiguration_Generale_Click(object sender, EventArgs e)
        {
            bool blnGeler;
            frmConfigGenerale frmConfigGene = new frmConfigGenerale(this._oBag, this._oPlanning);

            frmConfigGene.Formulaire_Configurer();

            _ = frmConfigGene.ShowDialog(this);
            if (frmConfigGene.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // The application is frozen for the whole refresh unless it already was. blnGeler
                // records whether this handler must release the freeze.
                if (this._Application_Gelee == false)
                {
                    this.Formulaire_Geler_Application(true);
                    blnGeler = true;
                }
                else
                {
                    blnGeler = false;
                }
                this.MDI_Mettre_A_Jour_Titre();
                Configuration_Menu();
                // After the menus are rebuilt, the Configuration tab is made active again so the
                // user stays where the dialog was opened.
                this.ribMain.ActiveTab = (System.Windows.Forms.RibbonTab)this.rtb_Configuration;
                int intNbSelection;
                // The number of selected tasks decides which ribbon groups are enabled. With 0,
                // single-task and browse commands are off. With 1, single-task commands are on.
                // With 2 or more, single-task commands are off and multi-task commands are on.
                // Without a Gantt child the count is taken as 0.
                intNbSelection = this._frmGantt != null ? this._frmGantt.GetNbTacheSelectionnee() : 0;
                if (intNbSelection == 0)
                {
                    this.Menu_Ruban_Selection_Tache_Unique(false);
                    this.Configuration_Menu_Parcourir(false);
                }
                else if (intNbSelection == 1)
                {
                    this.Menu_Ruban_Selection_Tache_Unique(true);
                }
                else
                {
                    this.Menu_Ruban_Selection_Tache_Unique(false);
                    this.Menu_Ruban_Selection_Tache_Multiple(true);
                }

                _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2137", "Application des modifications");
                _oBag.Progression.Start();
                _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2138", "Modification des tâches."));

                // When the dialog asks for a full refresh, the four limit lines are redrawn and
                // the alerts recomputed. The automatic planning is then rerun with alert update,
                // history kept, manual activation on, no locked-task check and no extraction.
                if (frmConfigGene.Force_Actualisation)
                {
                    if (this._frmGantt != null)
                    {
                        // Each date pair is read twice, with true for the first line and false for
                        // the second, and drawn as the named Gantt date line.
                        _frmGantt.SetDateLine("LigneLimiteOrdo", this._oPlanning.IndusTache_GetDatesOrdonnancement(true));
                        _frmGantt.SetDateLine("LigneLimiteFinOrdo", this._oPlanning.IndusTache_GetDatesOrdonnancement(false));
                        _frmGantt.SetDateLine("LigneLimitePlanif", this._oPlanning.IndusTache_GetDatesPlanification(true));
                        _frmGantt.SetDateLine("LigneLimiteFinPlanif", this._oPlanning.IndusTache_GetDatesPlanification(false));
                    }
                    this._oPlanning.IndusTache_Actualise_Alertes();
                    try
                    {
                        DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes pPlanif_MajAlertes = ClaAppPlanning.ePlanif_MajAlertes.Oui;
                        DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation pPlanif_Historisation_A_Conserver = ClaAppPlanning.ePlanif_Historisation.Oui;
                        DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle pPlanif_ActivationPlanifManuelle = ClaAppPlanning.ePlanif_ActivationManuelle.Oui;
                        DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees pPlanif_VerifVerrouillees = ClaAppPlanning.ePlanif_VerifVerrouillees.Non;
                        bool pPlanif_GenererExtraction = false;
                        _oPlanning.IndusTache_AutomatePlanification(null, null, pPlanif_MajAlertes, pPlanif_Historisation_A_Conserver, pPlanif_ActivationPlanifManuelle, pPlanif_VerifVerrouillees, pPlanif_GenererExtraction);
                    }
                    catch (claException ce)
                    {
                        if (this._oBag.Progression.Visible) this._oBag.Progression.Stop();
                        System.Windows.Forms.MessageBox.Show(this, ce.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //Désactive la plannification manuelle en cas d'er, ce qui est un echec complet
                        this._oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                        this.Configuration_Menu_Planification();
                    }

                    // Progress moves to 25 before the whole display is redrawn.
                    _oBag.Progression.ModifierProgression1(25, _oBag.Local.GetText(Asy.Id_Res, "_#2139", "Actualisation des tâches."));
                    MDI_Raffraichir_Affichage(true);
                }
                else
                {
                    // Without a full refresh, only the time units per step are synchronised.
                    // Service plannings are skipped. The registry value is converted to int, cast
                    // to short, and assigned only when it differs from the Gantt's current value.
                    if (_oPlanning.Type_Planning != eTypePlanning.Service && _frmGantt != null)
                    {
                        if (_frmGantt.TimeUnitsPerStep != (short)Convert.ToInt32(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Fonctionnement, eSousChapitreSysRegistre_General.Divers, eCleSysRegistre_Taches.nb_unite_par_jour)))
                            _frmGantt.TimeUnitsPerStep = (short)Convert.ToInt32(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Fonctionnement, eSousChapitreSysRegistre_General.Divers, eCleSysRegistre_Taches.nb_unite_par_jour));
                    }

                }

                // Clearing the history is a separate dialog choice and does not depend on the
                // forced refresh.
                if (frmConfigGene.Suppression_Historique)
                {
                    _oPlanning.Historique.Effacer_Tout();
                }
                if (this._frmGantt != null)
                {
                    this.MDI_Mettre_A_Jour_Titre();
                    // With a Gantt child open, the title and modified-task markers are updated and
                    // resizing is re-enabled.
                    this.MDI_Mettre_A_Jour_Taches_Modifiees(true, true, true);
                    this._frmGantt.Formulaire_Active_Redimensionnement();
                }
                // The task search and task list windows are closed, so none stays open after the
                // configuration change.
                this.f_Recherche_Tache_Fermer();
                this.f_Liste_Tache_Fermer();
                // A default colour is set first. It stays in place when no marker has the
                // planning-alert type.
                _oPlanning.SysRegistre.Couleur_Alerte_Marqueurs = -257; //Rouge opaque
                DataRow[] drConfigMarqueur;
                // The markers are read in NUM_MARQUEUR order, current rows only. The first one
                // whose type is the planning alert provides the alert colour, and the loop stops
                // there.
                drConfigMarqueur = _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows);
                foreach (dsConfigMarqueur0.CONFIG_MARQUEURRow oRowConfigMarqueur in drConfigMarqueur)
                {
                    if (oRowConfigMarqueur.TYPE_MARQUEUR == (int)DirectPlanning.AppLayer.ClaAppPlanning.eAlertePlanif.AlertePlanif)
                    {
                        _oPlanning.SysRegistre.Couleur_Alerte_Marqueurs = oRowConfigMarqueur.COULEUR_ALERTE;
                        break;
                    }
                }

                // The freeze is released only if this handler took it, so an outer freeze stays in
                // place.
                if (blnGeler)
                {
                    this.Formulaire_Geler_Application(false);
                }
                _oBag.Progression.Stop();
            }
            // Also covers the cancel path and any progress window left visible after the refresh.
            if (this._oBag.Progression.Visible) this._oBag.Progression.Stop();
            frmConfigGene.Dispose();
            frmConfigGene = null;
        }
        #endregion

        #region Menu - Quick
        private void rbtConfiguration_Listes_Click(object sender, EventArgs e)
        {
            this.Action_Configurer_ListesParametrables();
        }

        #endregion

        private void rbtQuick_Recent_Click(object sender, EventArgs e)
        {
            this.Action_Ouvrir_Recents();
        }

        private void rbtQuick_Importer_Click(object sender, EventArgs e)
        {
            // Starts importing new elements, passing true and then false as the two options.
            this.Action_Importer_Nouveau_Elements(true,false);
        }

        private void rbtQuick_Rafraichir_Click(object sender, EventArgs e)
        {
            this.Planning_Actualiser(false);
        }

        private void rbtQuick_Signaler_Click(object sender, EventArgs e)
        {
            this.Action_Signaler_Modification();
        }
        private void rbtQuick_Annuler_Click(object sender, EventArgs e)
        {
            this.Action_Defaire();
        }
        private void rbtQuick_Retablir_Click(object sender, EventArgs e)
        {
            this.Action_Refaire();
        }
        private void rbtQuick_Apercu_Click(object sender, EventArgs e)
        {
            // The preview and print buttons share one print action: true requests the preview and
            // false sends the job to print.
            this.IMW_Action_Imprimer(true);
        }
        private void rbtQuick_Impression_Click(object sender, EventArgs e)
        {
            this.IMW_Action_Imprimer(false);
        }


        private void rbtQuick_Ouvrir_Click(object sender, EventArgs e)
        {
            this.Action_Ouvrir_Planning();
        }
        private void rbtQuick_Sauver_Click(object sender, EventArgs e)
        {
            this.Action_Sauvegarder();
        }

        #region Menu - Tache


        /// <summary>
        /// The sender is cast directly, so the handler expects a VSRibbonButton whose Value is a
        /// boxed short giving the entity to list. The two handlers that follow read their element
        /// and reference-data ids the same way.
        /// </summary>
        private void rbtDonnee_Entite_Click(object sender, EventArgs e)
        {
            VSRibbonButton ctrl = (VSRibbonButton)sender;
            this.Action_Lister_Entites((short)ctrl.Value);
        }

        private void rbtDonnees_Technique_Click(object sender, EventArgs e)
        {
            VSRibbonButton ctrl = (VSRibbonButton)sender;
            this.Action_Lister_Elements_Techniques((short)ctrl.Value);
        }

        private void rbtEntites_DonneesRef_Click(object sender, EventArgs e)
        {
            VSRibbonButton ctrl = (VSRibbonButton)sender;
            this.Action_Lister_Donnees_Reference((short)ctrl.Value);
        }

        /// <summary>
        /// The Value of the clicked button is the marker number applied to the selected Gantt
        /// nodes. The click is ignored without a Gantt child.
        /// </summary>
        private void rbtMarqueur_Click(object sender, EventArgs e)
        {
            if (this._frmGantt == null) return;
            VSRibbonButton ctrl = (VSRibbonButton)sender;
            this._frmGantt.Action_Nodes_Modifier_Marqueur((short)ctrl.Value);
        }

        /// <summary>
        /// A string Value selects a command, compared without case: "config" opens the
        /// configurable-list setup and "recherche" opens task search. Any other string does
        /// nothing. A non-string Value is unboxed as the int id of the task list to show.
        /// </summary>
        private void rbtListeParam_Click(object sender, EventArgs e)
        {
            VSRibbonButton ctrl = (VSRibbonButton)sender;
            if ((ctrl.Value as string) != null)
            {
                if (string.Compare(ctrl.Value as string, "config", true) == 0)
                {
                    Action_Configurer_ListesParametrables();
                }
                else if (string.Compare(ctrl.Value as string, "recherche", true) == 0)
                {
                    Action_Rechercher_Taches(null, "");
                }
            }
            else
            {
                this.Action_Lister_Taches((int)ctrl.Value);
            }
        }

        /// <summary>
        /// A plugin runs only when the planning is open in modification mode. The short-message
        /// handler is attached just for the run, so messages raised by the plugin reach
        /// f_Gestion_Message_Court. Any exception is shown in a message box.
        /// </summary>
        private void rbtPlugin_Click(object sender, EventArgs e)
        {

            VSRibbonButton ctrl = (VSRibbonButton)sender;
            try
            {
                if (this._oPlanning.ModeSaisie == eModeSaisie.Modification)
                {
                    Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    _oPlanning.Collection_Plugins.Message_Court += new claAppGestionRoot.Message_CourtEventHandler(f_Gestion_Message_Court);
                    _oPlanning.Collection_Plugins.Lancer_Traitement((string)ctrl.Value);
                    _oPlanning.Collection_Plugins.Message_Court -= new claAppGestionRoot.Message_CourtEventHandler(f_Gestion_Message_Court);
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Recupère l'écran correspondant à une position
        /// </summary>
        /// <returns></returns>
        private Screen f_getScreenByPosition(Point p_Location)
        {
            // The point is shifted 30 pixels right and down before the screen is looked up. A
            // window at (-5, 10) is matched by the screen containing (25, 40).
            return Screen.FromPoint(new Point(p_Location.X + 30, p_Location.Y + 30));
        }
        /// <summary>
        /// Returns the screen whose working area has the smallest left edge. On a tie the first one
        /// enumerated is kept. The result is null only if AllScreens yields nothing.
        /// </summary>
        private Screen f_getScreenGauche()
        {
            int intMinX = int.MaxValue;
            Screen res = null;
            foreach (Screen scr in Screen.AllScreens)
            {
                if (intMinX > scr.WorkingArea.Left)
                {
                    intMinX = scr.WorkingArea.Left;
                    res = scr;
                }
            }
            return res;
        }
        /// <summary>
        /// Recupère l'écran le plus à droite
        /// </summary>
        /// <returns></returns>
        private Screen f_getScreenDroite()
        {
            // Starting from int.MinValue, the screen with the largest working-area left edge wins.
            // For screens at Left 0 and 1920, the one at 1920 is returned.
            int intMaxX = int.MinValue;
            Screen res = null;
            foreach (Screen scr in Screen.AllScreens)
            {
                if (intMaxX < scr.WorkingArea.Left)
                {
                    intMaxX = scr.WorkingArea.Left;
                    res = scr;
                }
            }
            return res;
        }

        #endregion

    }
}
