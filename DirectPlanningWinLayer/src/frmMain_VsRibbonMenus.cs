/*
 * Rebuilds the main window's ribbon menus from the open planning and its current user: display
 * modes, parameterizable lists, quick criteria, plugins and the resource list used for planning
 * tasks. Most loaders start by emptying their target control, and where they attach Click handlers
 * they detach the old ones first, so calling a loader again replaces its entries instead of adding
 * to them. Several loaders stop after clearing when Planning_Ouvert is false, which leaves the
 * menu empty. The plugin loader stores each button's trigger kind in Tag, and
 * Configuration_Menu_Plugins later reads that Tag to enable or disable the buttons, so it depends
 * on the loader having run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning;
using DirectPlanning.WinLayer;
using DirectPlanning.AppLayer;
using VelneTro;
using DpWpf;
using Microsoft.Win32;
using DirectPlanning.WinLayer.My.Resources;
using System.Drawing;
using Interfaces;

namespace DirectPlanning.WinLayer
{
    public partial class frmMain : RibbonForm, IMainWindow
    {
        #region VSCombo
        /// <summary>
        /// Fills the display-mode combo with the modes the current user is authorized to use, then
        /// selects the Gantt form's active mode. _cbo_Xgantt_Affichage_Disponible is set false
        /// first and true only at the very end, so on every early return the combo reads as
        /// unavailable.
        /// </summary>
        public void Configuration_Menu_Charger_Affichages()
        {
            _cbo_Xgantt_Affichage_Disponible = false;
            _tab_cbo_Xgantt_Affichage.Clear();

            if (!Planning_Ouvert)
                return;

            // _blnTraitementEnCours stays true while the combo is reset and refilled and is
            // lowered before the selection is restored, so the final SelectedValue assignment is
            // the only one made while it is false.
            _blnTraitementEnCours = true;
            rcbAffichage_Affichage.SelectedValue = -1;
            rcbAffichage_Affichage.TextBoxText = string.Empty;
            rcbAffichage_Affichage.DropDownItems.Clear();
            // This exit must also clear _blnTraitementEnCours; without that the flag would stay
            // true after the method returns.
            if (_oPlanning.Utilisateur_Courant is null || _oPlanning.Utilisateur_Courant.GetListeModeAffichageAuthorises().Length == 0)
            {
                _blnTraitementEnCours = false;
                return;
            }
            VSRibbonButton rbt;
            // Each authorized mode becomes a split button whose Value is the mode id, which is
            // what the SelectedValue assignments below match against.
            foreach (dsModeAffichage0.MODE_AFFICHAGERow moda in _oPlanning.Utilisateur_Courant.GetListeModeAffichageAuthorises())
            {
                rbt = new VSRibbonButton(moda.LIB_MODE_AFFICHAGE);
                rbt.ShowDropDownAutomatique = true;
                rbt.Value = moda.ID_MODE_AFFICHAGE;
                rbt.Style = VSRibbonButtonStyle.SplitButton;
                rcbAffichage_Affichage.DropDownItems.Add(rbt);
            }

            _blnTraitementEnCours = false;
            // With no Gantt form open nothing is selected and SelectedValue stays -1.
            if (_frmGantt is object)
            {
                // A Gantt form with no active display record falls back to the user's default mode
                // id.
                if (_frmGantt.FormStatus.AffichageActif.Enregistrement is null)
                {
                    rcbAffichage_Affichage.SelectedValue = _oPlanning.Utilisateur_Courant.ClasseGestion.Enregistrement.ID_MODE_AFFICHAGE_DEFAUT;
                }
                else
                {
                    rcbAffichage_Affichage.SelectedValue = _frmGantt.FormStatus.AffichageActif.Enregistrement.ID_MODE_AFFICHAGE;
                }
            }

            _cbo_Xgantt_Affichage_Disponible = true;

        }

        #endregion


        /// <summary>
        /// Builds the parameterizable-list dropdown in a fixed order: a "Recherche" entry, then
        /// ungrouped lists, then one sub-dropdown per group in ascending group ORDRE, then the
        /// export entry and, for administrators on an editable planning, the configuration entry.
        /// When every authorized list belongs to a single group, that group's lists are shown flat
        /// with no sub-dropdown.
        /// </summary>
        public void Configuration_Menu_Charger_ListesParametrables()
        {
            VSRibbonButton rbt, rbtGrp;
            dsListeParametrable.LISTE_PARAMETRABLERow[] lprows;
            var dicGroupe = new SortedDictionary<short, Tuple<short, string>>();
            var dicGroupeControl = new Dictionary<short, VSRibbonButton>();
            bool bln_premiergroupeseul= false;
            bool _blnExisteSansGroupe = false;
            // Only top-level buttons are detached here, before Clear drops them.
            foreach (RibbonItem item in rbtAccueil_Recherche_Liste.DropDownItems)
            {
                if (item is VSRibbonButton)
                    item.Click -= rbtListeParam_Click;
            }
            rbtAccueil_Recherche_Liste.DropDownItems.Clear();
            // A closed planning leaves the menu completely empty, without even the Recherche or
            // export entries.
            if (!Planning_Ouvert)
                return;
            rbt = new VSRibbonButton();
            rbt.ShowDropDownAutomatique = true;
            rbt.Value = "recherche";
            rbt.Style = VSRibbonButtonStyle.SingleButton;
            rbt.Text = _oLocal.GetText(Asy.Id_Res, "_#2110", "Recherche");
            rbt.SmallImage = Images.binoculars_16;
            rbt.Click += rbtListeParam_Click;
            rbtAccueil_Recherche_Liste.DropDownItems.Add(rbt);
            lprows = _oPlanning.Utilisateur_Courant.GetListeListeParamAutorisees();
            // GetUpperBound(0) is -1 for an empty array, so this block runs only when at least one
            // list is authorized.
            if (lprows.GetUpperBound(0) > -1)
            {
                rbtAccueil_Recherche_Liste.DropDownItems.Add(new RibbonSeparator());
                // TRIS POUR TRAITER LES GROUPES EN PREMIER
                foreach (dsListeParametrable.LISTE_PARAMETRABLERow item in lprows)
                {
                    // dicGroupe is keyed by the group's ORDRE, so the SortedDictionary yields
                    // groups in display order; only the first row seen for each ORDRE is kept.
                    // Example: lists in groups with ORDRE 2 and 1 give dropdowns in the order 1,
                    // then 2.
                    if (item.ID_GROUPE > 0)
                    {
                        if (!dicGroupe.ContainsKey(item.GROUPE_LISTE_PARAMETRABLERow.ORDRE))
                        {
                            dicGroupe.Add(item.GROUPE_LISTE_PARAMETRABLERow.ORDRE, new Tuple<short, string>(item.GROUPE_LISTE_PARAMETRABLERow.ID_GROUPE, item.GROUPE_LISTE_PARAMETRABLERow.LIB_GROUPE));
                        }
                    }
                    else
                    {
                        _blnExisteSansGroupe = true;
                    }
                }

                // Example: three lists all in group 5 and none ungrouped give Count 1 and the flag
                // true, so all three go flat into the top level; one extra ungrouped list makes it
                // false and group 5 gets its own dropdown.
                if (dicGroupe.Count == 1 && _blnExisteSansGroupe == false)
                {
                    bln_premiergroupeseul = true;
                }
                else 
                {
                    bln_premiergroupeseul = false;
                }
                foreach (dsListeParametrable.LISTE_PARAMETRABLERow item in lprows)
                {
                    // In the single-group case this loop adds every row, grouped or not, so the
                    // group loops below are skipped.
                    if (item.ID_GROUPE == 0 || bln_premiergroupeseul == true)
                    {
                        rbt = new VSRibbonButton();
                        rbt.ShowDropDownAutomatique = true;
                        rbt.Value = item.ID_LISTE_PARAMETRABLE;
                        rbt.MinSizeMode = RibbonElementSizeMode.Large;
                        rbt.Style = VSRibbonButtonStyle.SingleButton;
                        rbt.Text = item.LIB_LISTE_PARAMETRABLE;
                        rbt.SmallImage = Images.listes_parametrables_16;
                        rbt.Click += rbtListeParam_Click;
                        rbtAccueil_Recherche_Liste.DropDownItems.Add(rbt);
                    }
                }

                if (bln_premiergroupeseul == false)
                {
                    foreach (Tuple<Int16, String> item in dicGroupe.Values)
                    {
                        // dicGroupeControl maps group id to its dropdown, so two ORDRE entries
                        // that share a group id still yield one dropdown; group headers carry
                        // Value 0 and a blank 16x16 image.
                        if (item.Item1 != 0 && dicGroupeControl.ContainsKey(item.Item1) == false)
                        {
                            rbt = new VSRibbonButton();
                            rbt.Style = VSRibbonButtonStyle.DropDown;
                            rbt.ShowDropDownAutomatique = true;
                            rbt.Value = 0;
                            rbt.Text = item.Item2;
                            rbt.SmallImage = new Bitmap(16, 16);
                            rbtAccueil_Recherche_Liste.DropDownItems.Add(rbt);
                            dicGroupeControl.Add(item.Item1, rbt);
                        }
                    }

                    foreach (dsListeParametrable.LISTE_PARAMETRABLERow item in lprows)
                    {
                        if (item.ID_GROUPE != 0)
                        {
                            rbtGrp = null;
                            // A grouped row whose group id has no dropdown is not shown.
                            if (dicGroupeControl.TryGetValue(item.ID_GROUPE, out rbtGrp))
                            {
                                rbt = new VSRibbonButton();
                                rbt.ShowDropDownAutomatique = true;
                                rbt.Value = item.ID_LISTE_PARAMETRABLE;
                                rbt.MinSizeMode = RibbonElementSizeMode.Large;
                                rbt.Style = VSRibbonButtonStyle.SingleButton;
                                rbt.Text = item.LIB_LISTE_PARAMETRABLE;
                                rbt.SmallImage = Images.listes_parametrables_16;
                                rbt.Click += rbtListeParam_Click;
                                rbtGrp.DropDownItems.Add(rbt);
                            }
                        }
                    }
                }
            }
            // The export entry is added whenever the planning is open, whatever the number of
            // lists.
            rbtAccueil_Recherche_Liste.DropDownItems.Add(new RibbonSeparator());
            rbt = new VSRibbonButton();
            rbt.ShowDropDownAutomatique = true;
            rbt.Value = "Export";
            rbt.MinSizeMode = RibbonElementSizeMode.Large;
            rbt.Style = VSRibbonButtonStyle.SingleButton;
            rbt.Text = _oLocal.GetText(Asy.Id_Res, "_#4100", "Export ponctuel des listes paramétrables");
            rbt.SmallImage = Images.export_16;
            rbt.Click += rbtAccueil_ExportManuel_Click;
            rbtAccueil_Recherche_Liste.DropDownItems.Add(rbt);
            // The configuration entry needs an editable planning and either the administrator
            // access level or the administrator role. Its Value "config", like "recherche" above,
            // differs from the numeric list ids the other entries pass to the same handler.
            if (Planning_Consultation == false && Planning_Restreint == false)
            {
                if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Administrateur))
                {
                    rbt = new VSRibbonButton();
                    rbt.ShowDropDownAutomatique = true;
                    rbt.Value = "config";
                    rbt.MinSizeMode = RibbonElementSizeMode.Large;
                    rbt.Style = VSRibbonButtonStyle.SingleButton;
                    rbt.Text = _oLocal.GetText(Asy.Id_Res, "_#2111", "Configurer les listes paramétrables");
                    rbt.SmallImage = Images.listes_parametrables_16;
                    rbt.Click += rbtListeParam_Click;
                    rbtAccueil_Recherche_Liste.DropDownItems.Add(rbt);
                }
            }
        }

        /// <summary>
        /// The Selection list is always loaded; the Visibilite list only when a Gantt form exists.
        /// </summary>
        public void Configuration_Menu_Charger_Selection()
        {
            AjoutDansListe(eTypeChargementListe.Selection);
            if (_frmGantt is object)
            {
                AjoutDansListe(eTypeChargementListe.Visibilite);
            }
        }

        public void Configuration_Menu_Charger_Criteres_Rapides()
        {

            AjoutDansListe(eTypeChargementListe.CriteresRapides);
            // The last context index is read from the user's preferences; text that parses as an
            // integer is selected as an int, any other text as the raw string.
            Object obj = _oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.App, eSousChapitreSysRegistreUtilisateur.Accueil, eCleSysRegistreUtilisateur_Preferences.Index_Contexte_Courant);
            int intDernierCriteresRapides;
            if (int.TryParse((string)obj, out intDernierCriteresRapides))
            {
                rbcAccueil_Contexte.SelectedValue = intDernierCriteresRapides;
            }
            else
            {
                rbcAccueil_Contexte.SelectedValue = (string)obj;
            }
            // The context is repositioned only when Evidence is active and its current context is
            // a quick-criteria key other than sort or filter.
            if (Evidence is object && Evidence.Actif == true && Evidence.ContexteCourant.GetType() == typeof(eCleCriteresRapides) && (eCleCriteresRapides)Evidence.ContexteCourant != eCleCriteresRapides.ChVue_Trier && (eCleCriteresRapides)Evidence.ContexteCourant != eCleCriteresRapides.ChVue_Filtrer)
            {
                // An empty or -1 selection falls back to the ChVue_CModeAff key, set as the string
                // form of its integer value.
                if (rbcAccueil_Contexte.SelectedValue is null || rbcAccueil_Contexte.SelectedValue.Equals(-1))
                {
                    rbcAccueil_Contexte.SelectedValue = ((int)eCleCriteresRapides.ChVue_CModeAff).ToString();
                }
                if (rbcAccueil_Contexte.SelectedItem is object)
                {
                    // Tag, when set, takes precedence over Value as the context passed on.
                    if (rbcAccueil_Contexte.SelectedItem.Tag is object)
                    {
                        f_Positionne_Contexte(rbcAccueil_Contexte.SelectedItem.Tag);
                    }
                    else
                    {
                        f_Positionne_Contexte(rbcAccueil_Contexte.SelectedItem.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the active, successfully instantiated ribbon-button plugins that implement
        /// IDirectPlanningPlugin, as buttons ordered by their Ordre, and shows the plugin tab only
        /// when the planning is open and editable and at least one button exists.
        /// </summary>
        public void Configuration_Menu_Charger_Plugins()
        {
            VSRibbonButton rbt;
            SortedList<int, string> slGUID = new SortedList<int, string>();
            claAppGestionPlugin plugin;

            foreach (RibbonItem it in rpl_Plugin.Items)
            {
                if (it is VSRibbonButton)
                {
                    // Errors while detaching are ignored so that the panel is always cleared.
                    try
                    {
                        it.Click -= rbtPlugin_Click;
                    }
                    catch
                    {
                    }
                }
            }

            rpl_Plugin.Items.Clear();

            if (Planning_Ouvert == true)
            {
                // Plugin buttons are built only in Modification mode, the only mode in which their
                // click runs the plugin. In any other mode the panel stays empty and the tab is hidden.
                if (_oPlanning.ModeSaisie == eModeSaisie.Modification)
                {
                    // TRI PAR ORDRE
                    foreach (claAppGestionPlugin count in _oPlanning.Collection_Plugins)
                    {
                        plugin = count;
                        if (plugin.Declencheur == eDeclencheurPlugin.BoutonRibbon || plugin.Declencheur == eDeclencheurPlugin.BoutonRibbonRestrictif)
                        {
                            if (plugin.StatutActivation == eStatutActivationPlugin.InstanceReussi && plugin.Actif == true && plugin.Instance is IDirectPlanningPlugin)
                            {
                                // slGUID is a SortedList keyed by Ordre, giving ascending button
                                // order; two eligible plugins with the same Ordre make Add throw
                                // an ArgumentException.
                                slGUID.Add(plugin.Ordre, plugin.GUID);
                            }
                        }
                    }

                    foreach (KeyValuePair<int, string> item in slGUID)
                    {
                        // Each plugin is looked up again by GUID so that buttons are created in
                        // Ordre order.
                        plugin = _oPlanning.Collection_Plugins.FindByGUID(item.Value);

                        rbt = new VSRibbonButton();
                        rbt.AltKey = null;
                        rbt.Code_Localisation = "_#0000";
                        rbt.Code_Localisation_ToolTip = "_#0000";
                        rbt.DropDownArrowDirection = RibbonArrowDirection.Down;
                        rbt.DropDownArrowSize = new Size(5, 3);
                        rbt.PositionSectionMenu = RibbonItem.ePositionsSectionMenu.Gauche;
                        rbt.Image = Images.Box_Green2_32;
                        rbt.SmallImage = Images.Box_Green2_16;
                        rbt.Style = VSRibbonButtonStyle.SingleButton;
                        // Tag keeps the trigger kind that Configuration_Menu_Plugins reads to
                        // decide whether the button may stay enabled.
                        rbt.Tag = plugin.Declencheur;
                        rbt.Text = plugin.Libelle;
                        rbt.ToolTip = null;
                        rbt.ToolTipImage = null;
                        rbt.ToolTipTitle = null;
                        rbt.Value = plugin.GUID;
                        rbt.Click += rbtPlugin_Click;

                        rpl_Plugin.Items.Add(rbt);
                    }

                }
            }

            rtb_Plugin.Visible = (Planning_Ouvert == true && Planning_Consultation == false && Planning_Restreint == false && rpl_Plugin.Items.Count > 0);
        }

        /// <summary>
        /// Recomputes the plugin tab visibility, then sets each button's Enabled state: while the
        /// planning reports changes through HasChanges(true), BoutonRibbonRestrictif buttons are
        /// disabled and all others enabled; with no changes every button is enabled.
        /// </summary>
        public void Configuration_Menu_Plugins()
        {
            {
                rtb_Plugin.Visible = (Planning_Ouvert == true && Planning_Consultation == false && Planning_Restreint == false && rpl_Plugin.Items.Count > 0);

                if (!Planning_Ouvert)
                    return;


                // Each item is cast to VSRibbonButton and its Tag to eDeclencheurPlugin, matching
                // what Configuration_Menu_Charger_Plugins puts in the panel.
                foreach (VSRibbonButton rbt in rpl_Plugin.Items)
                {
                    if (_oPlanning.HasChanges(true))
                    {
                        if ((eDeclencheurPlugin)rbt.Tag == eDeclencheurPlugin.BoutonRibbonRestrictif)
                        {
                            rbt.Enabled = false;
                        }
                        else
                        {
                            rbt.Enabled = true;
                        }
                    }
                    else
                    {
                        rbt.Enabled = true;
                    }
                }

            }
        }





        /// <summary>
        /// Builds a two-level dropdown: one entry per resource group returned by GetListe, each
        /// holding one button per resource of that group. Only resource buttons get the click
        /// handler, and their Tag holds the resource code it passes on. Unlike the other loaders,
        /// this one does not check Planning_Ouvert.
        /// </summary>
        public void Configuration_Menu_Charger_Liste_Planification()
        {
            VSRibbonButton rbtMain, rbtSub;
            List<claAppGestionGroupeRessource> lstGrp = claAppGestionGroupeRessource.GetListe(_oBag, _oPlanning, true); 

            // suppression des events ressource

            foreach (RibbonItem it in rbt_AccueilAction_PlanifierListe.DropDownItems)
            {
                if (it is VSRibbonButton)
                {
                    try
                    {
                        foreach (RibbonItem sub in ((VSRibbonButton)it).DropDownItems)
                        {
                            var rbtSubTmp = (VSRibbonButton)sub;
                            it.Click -= this.Planification_Liste_Click;
                        }
                    }
                    catch
                    {
                    }

                }
            }

            // Clearing here removes every group and resource entry before the new ones are added.
            rbt_AccueilAction_PlanifierListe.DropDownItems.Clear();

            foreach (claAppGestionGroupeRessource grp in lstGrp)
            {
                rbtMain = new VSRibbonButton();
                rbtMain.AltKey = null;
                // Blank 16x16 bitmaps are used as the entries' images.
                rbtMain.Image = new Bitmap(16, 16);
                rbtMain.SmallImage = new Bitmap(16, 16);
                rbtMain.Style = VSRibbonButtonStyle.DropDown;
                rbtMain.ShowDropDownAutomatique = true;
                rbtMain.Tag = grp.Code_Groupe_Ressource;
                rbtMain.Text = grp.Libelle;
                rbtMain.Value = grp.Code_Groupe_Ressource;
                rbt_AccueilAction_PlanifierListe.DropDownItems.Add(rbtMain);

                foreach (claAppGestionRessource res in grp.GetListeRessource())
                {
                    rbtSub = new VSRibbonButton();
                    rbtSub.Image = new Bitmap(16, 16);
                    rbtSub.SmallImage = new Bitmap(16, 16);
                    rbtSub.Style = VSRibbonButtonStyle.SingleButton;
                    rbtSub.Tag = res.Code_Ressource;
                    rbtSub.Text = res.Libelle;
                    rbtSub.Value = res.Code_Ressource;
                    rbtSub.Click += Planification_Liste_Click;

                    rbtMain.DropDownItems.Add(rbtSub);
                }
            }
        }



        #region "Affichage"

        /// <summary>
        /// Returns whether the condensed-time checkbox in the Affichage tab is checked.
        /// </summary>
        public bool GetTempsCondenser()
        {
            return rckAffichage_Temps_Condenser.Checked;
        }

        /// <summary>
        /// The sender's Tag is the resource code stored on the resource button when the list was
        /// built, and it is cast to string before tasks are planned for that resource.
        /// </summary>
        private void Planification_Liste_Click(object sender, EventArgs e)
        {
            Action_Planifier_Taches((string)((dynamic)sender).Tag);
        }


        #endregion








    }
}
