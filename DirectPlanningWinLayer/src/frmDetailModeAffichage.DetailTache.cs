/*
 * Manages the enabled, read-only and visible state of the form's controls, and handles the
 * task-detail tab: binding its colour lists, loading saved values, and deriving each control's
 * state from those values. The Formulaire_Agencer_Controles_* methods switch whole groups of
 * controls on or off with a single flag. Formulaire_Charger_Controles_Onglets_Detail_Tache binds
 * the colour lists that Formulaire_Positionne_Donnees_Onglet_Detail_Tache later selects values in,
 * using _RowModif. Formulaire_Agencer_Onglet_Detail_Tache then reads the current control states
 * and sets read-only, visible and enabled flags, and for each line it calls
 * f_Agencer_Onglet_Detail_Tache_Couleurs. That method finds its controls by name, which is the
 * only place the f_get_* helpers are used.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailModeAffichage : frmDetailRoot
    {

        /// <summary>
        /// Sets Enabled to the same flag on every combo listed, so true unlocks all of them and
        /// false locks all of them. The task-detail colour combos are not in this list; their state
        /// comes from ReadOnly in Formulaire_Agencer_Onglet_Detail_Tache.
        /// </summary>
        private void Formulaire_Agencer_Controles_Combobox(bool p_blnActif)
        {
            cbo_Couleur_Layer_1.Enabled = p_blnActif;
            cbo_Couleur_Layer_2.Enabled = p_blnActif;
            cbo_Couleur_Layer_3.Enabled = p_blnActif;
            cbo_Couleur_Layer_4.Enabled = p_blnActif;
            cbo_Couleur_Layer_5.Enabled = p_blnActif;
            cbo_Donnee_Groupement.Enabled = p_blnActif;
            cbo_Donnee_Projection.Enabled = p_blnActif;
            cbo_Echelle_Temps.Enabled = p_blnActif;
            cbo_Rest_Apres_Periode.Enabled = p_blnActif;
            cbo_Rest_Avant_Periode.Enabled = p_blnActif;
            cbo_Taille_Texte.Enabled = p_blnActif;
            cbo_Zone_Groupement_Affichage.Enabled = p_blnActif;
            cbo_Zone_Groupement_Asc.Enabled = p_blnActif;
            cbo_Zone_Groupement_Tri.Enabled = p_blnActif;
            cbo_Zone_Projection_Affichage.Enabled = p_blnActif;
            cbo_Zone_Projection_Asc.Enabled = p_blnActif;
            cbo_Zone_Projection_Tri.Enabled = p_blnActif;
        }

        /// <summary>
        /// Toggles Enabled on the display checkboxes, the rdo_A_planifier radios and the ten marker
        /// checkboxes, all with the same flag.
        /// </summary>
        private void Formulaire_Agencer_Controles_Checkbox(bool p_blnActif)
        {
            chk_Affiche_Alerte.Enabled = p_blnActif;
            // For a Service planning, the gauge and direct-link checkboxes are hidden whatever the
            // flag is, and nothing here sets Visible back to true. Their Enabled is still updated
            // below.
            if (_oPlanning.Type_Planning == eTypePlanning.Service)
            {
                chk_Affiche_Jauge.Visible = false;
                chk_Affiche_liens_directs.Visible = false;
            }

            chk_Affiche_Grille.Enabled = p_blnActif;
            chk_Affiche_Jauge.Enabled = p_blnActif;
            chk_Affiche_liens_directs.Enabled = p_blnActif;
            chk_Affiche_Verrou.Enabled = p_blnActif;
            chk_Couleur_Layer_1.Enabled = p_blnActif;
            chk_Couleur_Layer_2.Enabled = p_blnActif;
            chk_Couleur_Layer_3.Enabled = p_blnActif;
            chk_Couleur_Layer_4.Enabled = p_blnActif;
            chk_Couleur_Layer_5.Enabled = p_blnActif;
            chk_Echelle_Temps_Condensee.Enabled = p_blnActif;
            chk_Rest_Apres.Enabled = p_blnActif;
            chk_Rest_Avant.Enabled = p_blnActif;
            rdo_A_planifier_1.Enabled = p_blnActif;
            rdo_A_planifier_2.Enabled = p_blnActif;
            rdo_A_planifier_3.Enabled = p_blnActif;
            chk_Rest_Ressource.Enabled = p_blnActif;
            chk_VisuMarqueur_1.Enabled = p_blnActif;
            chk_VisuMarqueur_2.Enabled = p_blnActif;
            chk_VisuMarqueur_3.Enabled = p_blnActif;
            chk_VisuMarqueur_4.Enabled = p_blnActif;
            chk_VisuMarqueur_5.Enabled = p_blnActif;
            chk_VisuMarqueur_6.Enabled = p_blnActif;
            chk_VisuMarqueur_7.Enabled = p_blnActif;
            chk_VisuMarqueur_8.Enabled = p_blnActif;
            chk_VisuMarqueur_9.Enabled = p_blnActif;
            chk_VisuMarqueur_10.Enabled = p_blnActif;
        }

        /// <summary>
        /// Toggles the colour-style and restriction radio buttons. Both the rdo_ and rad_ prefixes
        /// are used, so a search by prefix would miss some of them.
        /// </summary>
        private void Formulaire_Agencer_Controles_RadioBouton(bool p_blnActif)
        {
            rdo_Couleur_Degrade_Inactivite.Enabled = p_blnActif;
            rdo_Couleur_Uni_Inactivite.Enabled = p_blnActif;
            rad_Couleur_Degrade.Enabled = p_blnActif;
            rad_Couleur_Uni.Enabled = p_blnActif;
            rad_Rest_Apres_Date.Enabled = p_blnActif;
            rad_Rest_Apres_Periode.Enabled = p_blnActif;
            rad_Rest_Avant_Date.Enabled = p_blnActif;
            rad_Rest_Avant_Periode.Enabled = p_blnActif;
        }

        /// <summary>
        /// Mixes two mechanisms: the text boxes become ReadOnly (the inverse of the flag), so they
        /// stay enabled but cannot be edited, while the colour box, trackbars, schema control and
        /// default-scale button toggle Enabled.
        /// </summary>
        private void Formulaire_Agencer_Controles_Text(bool p_blnActif)
        {
            txt_Couleur_Inactivite.Enabled = p_blnActif;
            txt_Lib.ReadOnly = !p_blnActif;
            txt_Rest_Apres_Periode.ReadOnly = !p_blnActif;
            txt_Rest_Avant_Periode.ReadOnly = !p_blnActif;
            trk_Zoom_1.Enabled = p_blnActif;
            trk_Zoom_2.Enabled = p_blnActif;
            trk_Zoom_3.Enabled = p_blnActif;
            trk_Zoom_4.Enabled = p_blnActif;
            trk_Zoom_5.Enabled = p_blnActif;
            Ctl_SchemaTache.Enabled = p_blnActif;
            btn_Echelle_Defaut.Enabled = p_blnActif;

        }
        /// <summary>
        /// Binds the seven task-detail colour lists by position: entry 0 goes to the background
        /// combo, entries 1 to 5 go to the line combos with the same number, and entry 6 goes to
        /// the navigation combo. _tab_source_Couleur_Detail_Tache must hold at least seven entries.
        /// These bindings have to be in place before
        /// Formulaire_Positionne_Donnees_Onglet_Detail_Tache selects values through SelectedValue.
        /// </summary>
        private void Formulaire_Charger_Controles_Onglets_Detail_Tache()
        {
            cbo_Couleur_Fond_Ticket.ValueMember = claStrDonnee.ValueMember;
            cbo_Couleur_Fond_Ticket.DisplayMember = claStrDonnee.DisplayMember;
            cbo_Couleur_Fond_Ticket.DataSource = _tab_source_Couleur_Detail_Tache[0];
            txt_Couleur_Ligne_1.ValueMember = claStrDonnee.ValueMember;
            txt_Couleur_Ligne_1.DisplayMember = claStrDonnee.DisplayMember;
            txt_Couleur_Ligne_1.DataSource = _tab_source_Couleur_Detail_Tache[1];
            txt_Couleur_Ligne_2.ValueMember = claStrDonnee.ValueMember;
            txt_Couleur_Ligne_2.DisplayMember = claStrDonnee.DisplayMember;
            txt_Couleur_Ligne_2.DataSource = _tab_source_Couleur_Detail_Tache[2];
            txt_Couleur_Ligne_3.ValueMember = claStrDonnee.ValueMember;
            txt_Couleur_Ligne_3.DisplayMember = claStrDonnee.DisplayMember;
            txt_Couleur_Ligne_3.DataSource = _tab_source_Couleur_Detail_Tache[3];
            txt_Couleur_Ligne_4.ValueMember = claStrDonnee.ValueMember;
            txt_Couleur_Ligne_4.DisplayMember = claStrDonnee.DisplayMember;
            txt_Couleur_Ligne_4.DataSource = _tab_source_Couleur_Detail_Tache[4];
            txt_Couleur_Ligne_5.ValueMember = claStrDonnee.ValueMember;
            txt_Couleur_Ligne_5.DisplayMember = claStrDonnee.DisplayMember;
            txt_Couleur_Ligne_5.DataSource = _tab_source_Couleur_Detail_Tache[5];
            txt_Navigation_Couleur.ValueMember = claStrDonnee.ValueMember;
            txt_Navigation_Couleur.DisplayMember = claStrDonnee.DisplayMember;
            txt_Navigation_Couleur.DataSource = _tab_source_Couleur_Detail_Tache[6];
        }

        /// <summary>
        /// Recomputes the tab's state purely from the values currently in its controls, so it gives
        /// the right result only once those values have been positioned. It can be rerun after any
        /// change.
        /// </summary>
        private void Formulaire_Agencer_Onglet_Detail_Tache()

        {
            // This starting value is overwritten by the first loop, which resets i itself.
            int i = 5;
            chk_Couleur_Fond_Ticket.ReadOnly = !chk_Afficher_Detail_Tache.Checked;
            cbo_Couleur_Fond_Ticket.ReadOnly = !chk_Couleur_Fond_Ticket.Checked;

            // Hides the groups above the requested line count. For example, with a count of 3, i
            // takes the values 5 and 4 (grp_Ligne_5 and grp_Ligne_4 are hidden) and the loop stops
            // at 3. A count of 5 hides nothing and a count of 0 hides all five.
            for (i = 5; i > Convert.ToDecimal(upd_Nb_Ligne_Par_Tache.Value); i -= 1)
            {
                var w_grp = ong_Detail_Tache.Controls.Find("grp_Ligne_" + i.ToString(), false);
                if (w_grp.Length > 0)
                {
                    w_grp[0].Visible = false;
                }
            }

            // Shows groups 1 through the count, so a count of 3 shows grp_Ligne_1 to grp_Ligne_3.
            // Find is called with searchAllChildren false, so the groups must be direct children
            // of ong_Detail_Tache; a name that isn't found is simply skipped.
            for (i = 1; i <= Convert.ToDecimal(upd_Nb_Ligne_Par_Tache.Value); i++)
            {
                var w_grp = ong_Detail_Tache.Controls.Find("grp_Ligne_" + i.ToString(), false);
                if (w_grp.Length > 0)
                {
                    w_grp[0].Visible = true;
                }
            }

            // Enabled follows the master checkbox for all five groups, including the hidden ones,
            // so a group shown later already has the right state.
            for (i = 1; i <= 5; i++)
            {
                var w_grp = ong_Detail_Tache.Controls.Find("grp_Ligne_" + i.ToString(), false);
                if (w_grp.Length > 0)
                {
                    if (chk_Afficher_Detail_Tache.Checked == false)
                    {
                        w_grp[0].Enabled = false;
                    }
                    else
                    {
                        w_grp[0].Enabled = true;
                    }
                }
            }

            // Applies the per-line colour and label rules to all five lines, whatever the line
            // count is.
            for (int w_intLigne = 1; w_intLigne <= 5; w_intLigne++)
            {
                f_Agencer_Onglet_Detail_Tache_Couleurs(w_intLigne);
            }

            // The navigation colour can be edited only when its override checkbox is checked.
            txt_Navigation_Couleur.ReadOnly = !chk_Navigation_Couleur.Checked;

            // The combo's left button appears only when the selected value starts with
            // METHODE_CALCUL. When nothing is selected, for example after the selection was
            // cleared while loading, the button is hidden.
            if ((txt_Navigation_Couleur.SelectedItem is not null))
            {
                txt_Navigation_Couleur.LbtnButtonVisible = (Conversions.ToString(txt_Navigation_Couleur.SelectedValue)?.StartsWith("METHODE_CALCUL") == true);
            }
            else
            {
                txt_Navigation_Couleur.LbtnButtonVisible = false;
            }

            txt_Navigation_Texte.ReadOnly = !chk_Navigation_Texte.Checked;
            txt_Navigation_Texte.RbtnEnabled = chk_Navigation_Texte.Checked;
            // The second right button depends only on whether the text is non-blank, not on the
            // checkbox.
            txt_Navigation_Texte.Rbtn2Enabled = txt_Navigation_Texte.Text.Trim().Length > 0;
            // Tag holds the raw field code set while loading, not the long name shown as text, so
            // the METHODE_CALCUL test is made on that code.
            if ((txt_Navigation_Texte.Tag is not null))
            {
                txt_Navigation_Texte.LbtnVisible = Conversions.ToString(txt_Navigation_Texte.Tag)?.StartsWith("METHODE_CALCUL") == true;
            }
            else
            {
                txt_Navigation_Texte.LbtnVisible = false;
            }
        }

        private void f_Agencer_Onglet_Detail_Tache_Couleurs(int w_intLigne)
        {
            // All four names must resolve to a control, because the results are used below without
            // a null check.
            var w_txt = f_get_TextControl("txt_Visuel_Ligne_" + w_intLigne);
            var w_opt = f_get_rdoControl("rdo_Ligne_Identique_" + w_intLigne);
            var w_chk = f_get_CheckControl("chk_Couleur_Ticket_Ligne_" + w_intLigne);
            var w_cbo = f_get_ComboBoxControl("txt_Couleur_Ligne_" + w_intLigne);
            bool w_blnRdoIdentique = w_opt.Checked;
            w_chk.ReadOnly = w_opt.Checked;
            w_cbo.ReadOnly = w_opt.Checked || w_chk.Checked == false;
            w_txt.RbtnEnabled = !w_blnRdoIdentique;
            w_txt.Rbtn2Enabled = !w_blnRdoIdentique && w_txt.Text.Trim().Length > 0;
            // The label text box stays read-only in both modes; its content is set from code
            // through Value and Tag.
            w_txt.ReadOnly = true;
            if ((w_cbo.SelectedItem is not null))
            {
                w_cbo.LbtnButtonVisible = (Conversions.ToString(w_cbo.SelectedValue)?.StartsWith("METHODE_CALCUL") == true);
            }
            else
            {
                w_cbo.LbtnButtonVisible = false;
            }
        }

        /// <summary>
        /// Find with searchAllChildren true also searches nested containers such as tabs and group
        /// boxes. The first match is cast, which throws InvalidCastException if it is another
        /// control type, and the method returns null when no control has that name. The three
        /// helpers below follow the same pattern for other control types.
        /// </summary>
        private CalreVo.Controls.VSComboBox f_get_ComboBoxControl(string p_Name)
        {
            var w_ctl = this.Controls.Find(p_Name, true);
            if (w_ctl.Length > 0)
            {
                return (CalreVo.Controls.VSComboBox)w_ctl[0];
            }

            return null;
        }

        private CalreVo.Controls.VSTextBox f_get_TextControl(string p_Name)
        {
            var w_ctl = this.Controls.Find(p_Name, true);
            if (w_ctl.Length > 0)
            {
                return (CalreVo.Controls.VSTextBox)w_ctl[0];
            }

            return null;
        }

        private CalreVo.Controls.VSCheckBox f_get_CheckControl(string p_Name)
        {
            var w_ctl = this.Controls.Find(p_Name, true);
            if (w_ctl.Length > 0)
            {
                return (CalreVo.Controls.VSCheckBox)w_ctl[0];
            }

            return null;
        }

        private RadioButton f_get_rdoControl(string p_Name)
        {
            var w_ctl = this.Controls.Find(p_Name, true);
            if (w_ctl.Length > 0)
            {
                return (RadioButton)w_ctl[0];
            }

            return null;
        }

        /// <summary>
        /// Copies the saved row into the tab's controls and does nothing when _RowModif is null.
        /// When p_blnChangeActif is true, the master checkbox, the background flag and the
        /// background colour keep their current on-screen values, and only the per-line and
        /// navigation values are reloaded.
        /// </summary>
        private void Formulaire_Positionne_Donnees_Onglet_Detail_Tache(bool p_blnChangeActif = false)
        {
            if (_RowModif is not null)
            {
                if (p_blnChangeActif == false)
                {
                    chk_Afficher_Detail_Tache.Checked = _RowModif.FLAG_AFFICHE_TICKET_DETAIL_TACHE;
                    chk_Couleur_Fond_Ticket.Checked = _RowModif.FLAG_COULEUR_TICKET_DETAIL_TACHE;
                    cbo_Couleur_Fond_Ticket.SelectedValue = _RowModif.ZONE_COULEUR_FOND_TICKET_DETAIL_TACHE;
                }

                // Both radios of each pair are set explicitly from the same flag, so exactly one
                // of them ends up checked.
                rdo_Ligne_Identique_1.Checked = _RowModif.FLAG_LIGNE_1_IDENTIQUE;
                rdo_Ligne_Differente_1.Checked = !_RowModif.FLAG_LIGNE_1_IDENTIQUE;
                chk_Couleur_Ticket_Ligne_1.Checked = _RowModif.FLAG_IMPOSE_COULEUR_1_DETAIL_TACHE;
                rdo_Ligne_Identique_2.Checked = _RowModif.FLAG_LIGNE_2_IDENTIQUE;
                rdo_Ligne_Differente_2.Checked = !_RowModif.FLAG_LIGNE_2_IDENTIQUE;
                chk_Couleur_Ticket_Ligne_2.Checked = _RowModif.FLAG_IMPOSE_COULEUR_2_DETAIL_TACHE;
                rdo_Ligne_Identique_3.Checked = _RowModif.FLAG_LIGNE_3_IDENTIQUE;
                rdo_Ligne_Differente_3.Checked = !_RowModif.FLAG_LIGNE_3_IDENTIQUE;
                chk_Couleur_Ticket_Ligne_3.Checked = _RowModif.FLAG_IMPOSE_COULEUR_3_DETAIL_TACHE;
                rdo_Ligne_Identique_4.Checked = _RowModif.FLAG_LIGNE_4_IDENTIQUE;
                rdo_Ligne_Differente_4.Checked = !_RowModif.FLAG_LIGNE_4_IDENTIQUE;
                chk_Couleur_Ticket_Ligne_4.Checked = _RowModif.FLAG_IMPOSE_COULEUR_4_DETAIL_TACHE;
                rdo_Ligne_Identique_5.Checked = _RowModif.FLAG_LIGNE_5_IDENTIQUE;
                rdo_Ligne_Differente_5.Checked = !_RowModif.FLAG_LIGNE_5_IDENTIQUE;
                chk_Couleur_Ticket_Ligne_5.Checked = _RowModif.FLAG_IMPOSE_COULEUR_5_DETAIL_TACHE;
                // Selecting by value relies on the colour lists having been bound beforehand.
                txt_Couleur_Ligne_1.SelectedValue = _RowModif.ZONE_COULEUR_1_TICKET_DETAIL_TACHE;
                txt_Couleur_Ligne_2.SelectedValue = _RowModif.ZONE_COULEUR_2_TICKET_DETAIL_TACHE;
                txt_Couleur_Ligne_3.SelectedValue = _RowModif.ZONE_COULEUR_3_TICKET_DETAIL_TACHE;
                txt_Couleur_Ligne_4.SelectedValue = _RowModif.ZONE_COULEUR_4_TICKET_DETAIL_TACHE;
                txt_Couleur_Ligne_5.SelectedValue = _RowModif.ZONE_COULEUR_5_TICKET_DETAIL_TACHE;
                // Tag keeps the raw field code and Value shows the long name returned by
                // GetLongName; the buttons' visibility is decided from the code, not from the text
                // shown.
                txt_Visuel_Ligne_1.Tag = _RowModif.ZONE_LIBELLE_1_TICKET_DETAIL_TACHE;
                txt_Visuel_Ligne_2.Tag = _RowModif.ZONE_LIBELLE_2_TICKET_DETAIL_TACHE;
                txt_Visuel_Ligne_3.Tag = _RowModif.ZONE_LIBELLE_3_TICKET_DETAIL_TACHE;
                txt_Visuel_Ligne_4.Tag = _RowModif.ZONE_LIBELLE_4_TICKET_DETAIL_TACHE;
                txt_Visuel_Ligne_5.Tag = _RowModif.ZONE_LIBELLE_5_TICKET_DETAIL_TACHE;
                txt_Visuel_Ligne_1.Value = _ds_ListeChamp.LISTECHAMP.GetLongName(_RowModif.ZONE_LIBELLE_1_TICKET_DETAIL_TACHE);
                txt_Visuel_Ligne_2.Value = _ds_ListeChamp.LISTECHAMP.GetLongName(_RowModif.ZONE_LIBELLE_2_TICKET_DETAIL_TACHE);
                txt_Visuel_Ligne_3.Value = _ds_ListeChamp.LISTECHAMP.GetLongName(_RowModif.ZONE_LIBELLE_3_TICKET_DETAIL_TACHE);
                txt_Visuel_Ligne_4.Value = _ds_ListeChamp.LISTECHAMP.GetLongName(_RowModif.ZONE_LIBELLE_4_TICKET_DETAIL_TACHE);
                txt_Visuel_Ligne_5.Value = _ds_ListeChamp.LISTECHAMP.GetLongName(_RowModif.ZONE_LIBELLE_5_TICKET_DETAIL_TACHE);
                // StartsWith is called directly on the row's columns, so these columns must be
                // non-null when the row is loaded.
                txt_Visuel_Ligne_1.LbtnVisible = _RowModif.ZONE_LIBELLE_1_TICKET_DETAIL_TACHE.StartsWith("METHODE_CALCUL") == true;
                txt_Visuel_Ligne_2.LbtnVisible = _RowModif.ZONE_LIBELLE_2_TICKET_DETAIL_TACHE.StartsWith("METHODE_CALCUL") == true;
                txt_Visuel_Ligne_3.LbtnVisible = _RowModif.ZONE_LIBELLE_3_TICKET_DETAIL_TACHE.StartsWith("METHODE_CALCUL") == true;
                txt_Visuel_Ligne_4.LbtnVisible = _RowModif.ZONE_LIBELLE_4_TICKET_DETAIL_TACHE.StartsWith("METHODE_CALCUL") == true;
                txt_Visuel_Ligne_5.LbtnVisible = _RowModif.ZONE_LIBELLE_5_TICKET_DETAIL_TACHE.StartsWith("METHODE_CALCUL") == true;
                txt_Visuel_Ligne_1.BoxVisible = true;
                txt_Visuel_Ligne_2.BoxVisible = true;
                txt_Visuel_Ligne_3.BoxVisible = true;
                txt_Visuel_Ligne_4.BoxVisible = true;
                txt_Visuel_Ligne_5.BoxVisible = true;
                txt_Navigation_Texte.BoxVisible = true;
                txt_Couleur_Inactivite.BoxVisible = true;
                txt_Rest_Avant_Periode.BoxVisible = true;
                txt_Rest_Apres_Periode.BoxVisible = true;

                chk_Navigation_Couleur.Checked = _RowModif.FLAG_NAVIGATION_COULEUR_DIFFERENTE;
                chk_Navigation_Texte.Checked = _RowModif.FLAG_NAVIGATION_TEXTE_DIFFERENT;

                // When the override is off, SelectedIndex -1 clears the selection.
                // Formulaire_Agencer_Onglet_Detail_Tache then sees a null SelectedItem and hides
                // the combo's left button.
                if (chk_Navigation_Couleur.Checked)
                {
                    txt_Navigation_Couleur.SelectedValue = _RowModif.ZONE_COULEUR_NAVIGATION;
                }
                else
                {
                    txt_Navigation_Couleur.SelectedIndex = -1;
                }

                // The navigation text's code and long name are loaded whether or not the override
                // is checked; only its editability depends on the checkbox.
                txt_Navigation_Texte.Tag = _RowModif.ZONE_TEXTE_NAVIGATION;
                txt_Navigation_Texte.Value = _ds_ListeChamp.LISTECHAMP.GetLongName(_RowModif.ZONE_TEXTE_NAVIGATION);
            }
        }
    }
}
