/*
 * Reads and writes the options of a display-mode detail form. Saving copies the task-detail ticket
 * and navigation settings from the controls into _RowModif. Other methods enable or disable the
 * restriction and alert controls to match their check boxes, fill the fixed combo lists and marker
 * appearance, reset every control to creation defaults, or load an existing mode for duplication.
 * The save code finds each per-line control by a name built from the index 1 to 5, and it writes
 * row columns whose names are built from the same index, so control names and column names must
 * stay in step. The initialiser selects combo entries by index, so the fixed lists must already
 * hold enough items when it runs.
 */
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
public partial class frmDetailModeAffichage : frmDetailRoot
{
    private void Formulaire_Enregistre_Donnees_Onglet_Detai_Tache()
    {
        // The show flag is always saved as checked, even when the rest of the ticket settings are
        // then cleared.
        _RowModif.FLAG_AFFICHE_TICKET_DETAIL_TACHE = chk_Afficher_Detail_Tache.Checked;
        if (chk_Afficher_Detail_Tache.Checked)
        {
            // A background colour is kept only when the box is checked and a value is selected; a
            // checked box with no selection is saved as no colour, with the flag false and an
            // empty colour.
            if (chk_Couleur_Fond_Ticket.Checked && cbo_Couleur_Fond_Ticket.SelectedValue != null)
            {
                _RowModif.FLAG_COULEUR_TICKET_DETAIL_TACHE = true;
                _RowModif.ZONE_COULEUR_FOND_TICKET_DETAIL_TACHE = (string)cbo_Couleur_Fond_Ticket.SelectedValue;
            }
            else
            {
                _RowModif.FLAG_COULEUR_TICKET_DETAIL_TACHE = false;
                _RowModif.ZONE_COULEUR_FOND_TICKET_DETAIL_TACHE = string.Empty;
            }

            // Each ticket line i, from 1 to 5, has its own group named grp_Ligne_i. The search
            // only looks at the direct children of ong_Detail_Tache, so a group nested deeper is
            // not found.
            for (int i = 1; i <= 5; i++)
            {
                Control[] groupes = ong_Detail_Tache.Controls.Find("grp_Ligne_" + Conversions.ToString(i), searchAllChildren: false);
                // When the group for a line is not found, none of that line's columns are written
                // and the row keeps its previous values.
                if (groupes.Length != 0)
                {
                    // A hidden group is treated as an unused line and is reset in the else branch
                    // below.
                    if (groupes[0].Visible)
                    {
                        Control[] controles = groupes[0].Controls.Find("rdo_Ligne_Identique_" + Conversions.ToString(i), searchAllChildren: false);
                        if (controles.Length != 0)
                        {
                            // The radio button's state is copied into FLAG_LIGNE_i_IDENTIQUE
                            // before that column is read back on the next test.
                            _RowModif["FLAG_LIGNE_" + Conversions.ToString(i) + "_IDENTIQUE"] = ((RadioButton)controles[0]).Checked;
                        }

                        // The test reads the row column rather than the radio button, so when the
                        // radio button is missing, the value already in the row decides the
                        // branch.
                        if (!(bool)_RowModif["FLAG_LIGNE_" + Conversions.ToString(i) + "_IDENTIQUE"])
                        {
                            controles = groupes[0].Controls.Find("txt_Visuel_Ligne_" + Conversions.ToString(i), searchAllChildren: false);
                            if (controles.Length != 0)
                            {
                                // The line label is taken from the text box's Tag, not from its
                                // displayed text.
                                _RowModif["ZONE_LIBELLE_" + Conversions.ToString(i) + "_TICKET_DETAIL_TACHE"] = RuntimeHelpers.GetObjectValue(((CalreVo.Controls.VSTextBox)controles[0]).Tag);
                            }

                            // A null or whitespace-only label makes the line fall back to the
                            // identical defaults in the else branch.
                            if (!string.IsNullOrWhiteSpace((string)_RowModif["ZONE_LIBELLE_" + Conversions.ToString(i) + "_TICKET_DETAIL_TACHE"]))
                            {
                                controles = groupes[0].Controls.Find("chk_Couleur_Ticket_Ligne_" + Conversions.ToString(i), searchAllChildren: false);
                                if (controles.Length != 0)
                                {
                                    _RowModif["FLAG_IMPOSE_COULEUR_" + Conversions.ToString(i) + "_DETAIL_TACHE"] = ((CalreVo.Controls.VSCheckBox)controles[0]).Checked;
                                    if ((bool)_RowModif["FLAG_IMPOSE_COULEUR_" + Conversions.ToString(i) + "_DETAIL_TACHE"])
                                    {
                                        // The colour control is named with a txt_ prefix but is
                                        // cast to VSComboBox.
                                        controles = groupes[0].Controls.Find("txt_Couleur_Ligne_" + Conversions.ToString(i), searchAllChildren: false);
                                        if (controles.Length != 0)
                                        {
                                            // When no colour is selected, the impose flag is
                                            // forced back to false rather than saving a null
                                            // colour.
                                            if (((CalreVo.Controls.VSComboBox)controles[0]).SelectedValue != null)
                                            {
                                                _RowModif["ZONE_COULEUR_" + Conversions.ToString(i) + "_TICKET_DETAIL_TACHE"] = RuntimeHelpers.GetObjectValue(((CalreVo.Controls.VSComboBox)controles[0]).SelectedValue);
                                            }
                                            else
                                            {
                                                _RowModif["FLAG_IMPOSE_COULEUR_" + Conversions.ToString(i) + "_DETAIL_TACHE"] = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A colour that is not imposed is stored as an empty
                                        // string.
                                        _RowModif["ZONE_COULEUR_" + Conversions.ToString(i) + "_TICKET_DETAIL_TACHE"] = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                // A custom line with a blank label is saved exactly like an
                                // identical line: empty label and colour, no imposed colour,
                                // identical flag true.
                                _RowModif["ZONE_LIBELLE_" + Conversions.ToString(i) + "_TICKET_DETAIL_TACHE"] = string.Empty;
                                _RowModif["ZONE_COULEUR_" + Conversions.ToString(i) + "_TICKET_DETAIL_TACHE"] = string.Empty;
                                _RowModif["FLAG_IMPOSE_COULEUR_" + Conversions.ToString(i) + "_DETAIL_TACHE"] = false;
                                _RowModif["FLAG_LIGNE_" + Conversions.ToString(i) + "_IDENTIQUE"] = true;
                            }
                        }
                        else
                        {
                            // Choosing identical clears any custom label and colour that were left
                            // in the row.
                            _RowModif["ZONE_LIBELLE_" + Conversions.ToString(i) + "_TICKET_DETAIL_TACHE"] = string.Empty;
                            _RowModif["ZONE_COULEUR_" + Conversions.ToString(i) + "_TICKET_DETAIL_TACHE"] = string.Empty;
                            _RowModif["FLAG_IMPOSE_COULEUR_" + Conversions.ToString(i) + "_DETAIL_TACHE"] = false;
                            _RowModif["FLAG_LIGNE_" + Conversions.ToString(i) + "_IDENTIQUE"] = true;
                        }
                    }
                    else
                    {
                        // A hidden line is stored with the same four reset values as an identical
                        // line.
                        _RowModif["FLAG_LIGNE_" + Conversions.ToString(i) + "_IDENTIQUE"] = true;
                        _RowModif["ZONE_LIBELLE_" + Conversions.ToString(i) + "_TICKET_DETAIL_TACHE"] = string.Empty;
                        _RowModif["ZONE_COULEUR_" + Conversions.ToString(i) + "_TICKET_DETAIL_TACHE"] = string.Empty;
                        _RowModif["FLAG_IMPOSE_COULEUR_" + Conversions.ToString(i) + "_DETAIL_TACHE"] = false;
                    }
                }
            }
        }
        else
        {
            // When ticket details are off, the background colour is cleared and all five lines are
            // reset, whatever their controls show.
            _RowModif.FLAG_COULEUR_TICKET_DETAIL_TACHE = false;
            _RowModif.ZONE_COULEUR_FOND_TICKET_DETAIL_TACHE = string.Empty;
            for (int j = 1; j <= 5; j++)
            {
                _RowModif["FLAG_LIGNE_" + Conversions.ToString(j) + "_IDENTIQUE"] = true;
                _RowModif["ZONE_LIBELLE_" + Conversions.ToString(j) + "_TICKET_DETAIL_TACHE"] = string.Empty;
                _RowModif["ZONE_COULEUR_" + Conversions.ToString(j) + "_TICKET_DETAIL_TACHE"] = string.Empty;
                _RowModif["FLAG_IMPOSE_COULEUR_" + Conversions.ToString(j) + "_DETAIL_TACHE"] = false;
            }
        }

        // Both navigation flags are saved as checked, even when their colour or text is then
        // stored empty.
        _RowModif.FLAG_NAVIGATION_COULEUR_DIFFERENTE = chk_Navigation_Couleur.Checked;
        _RowModif.FLAG_NAVIGATION_TEXTE_DIFFERENT = chk_Navigation_Texte.Checked;
        // The navigation colour is kept only when its box is checked and a value is selected;
        // otherwise it is saved as an empty string.
        if (chk_Navigation_Couleur.Checked && txt_Navigation_Couleur.SelectedValue != null)
        {
            _RowModif.ZONE_COULEUR_NAVIGATION = (string)txt_Navigation_Couleur.SelectedValue;
        }
        else
        {
            _RowModif.ZONE_COULEUR_NAVIGATION = string.Empty;
        }

        if (chk_Navigation_Texte.Checked)
        {
            // The navigation text comes from the text box's Tag, as the line labels do.
            _RowModif.ZONE_TEXTE_NAVIGATION = (string)RuntimeHelpers.GetObjectValue(txt_Navigation_Texte.Tag);
        }
        else
        {
            _RowModif.ZONE_TEXTE_NAVIGATION = string.Empty;
        }
    }

    private void Formulaire_Agencer_Alerte()
    {
        // The alert line number can only be edited while alerts are shown.
        upd_Num_Ligne_Alerte.Enabled = chk_Affiche_Alerte.Checked;
    }

    private void Formulaire_Agencer_Restriction()
    {
        // The "before" and "after" blocks follow the same rule. When the block's box is unchecked,
        // only the group is disabled and the inner controls keep their last Enabled state. When it
        // is checked, the date option enables the date picker and disables the period box and unit
        // combo, and the period option does the opposite.
        if (chk_Rest_Avant.Checked)
        {
            grp_Rest_Avant.Enabled = true;
            if (rad_Rest_Avant_Date.Checked)
            {
                dat_Rest_Avant.Enabled = true;
                txt_Rest_Avant_Periode.Enabled = false;
                cbo_Rest_Avant_Periode.Enabled = false;
            }
            else
            {
                dat_Rest_Avant.Enabled = false;
                txt_Rest_Avant_Periode.Enabled = true;
                cbo_Rest_Avant_Periode.Enabled = true;
            }
        }
        else
        {
            grp_Rest_Avant.Enabled = false;
        }

        // The "after" block repeats the "before" logic with its own controls.
        if (chk_Rest_Apres.Checked)
        {
            grp_Rest_Apres.Enabled = true;
            if (rad_Rest_Apres_Date.Checked)
            {
                dat_Rest_Apres.Enabled = true;
                txt_Rest_Apres_Periode.Enabled = false;
                cbo_Rest_Apres_Periode.Enabled = false;
            }
            else
            {
                dat_Rest_Apres.Enabled = false;
                txt_Rest_Apres_Periode.Enabled = true;
                cbo_Rest_Apres_Periode.Enabled = true;
            }
        }
        else
        {
            grp_Rest_Apres.Enabled = false;
        }
    }

    private void Formulaire_Charger_Valeurs_Fixes()
    {
        // DESC sits at index 0 and ASC at index 1, so the initialiser's SelectedIndex 1 makes
        // ascending the default.
        cbo_Zone_Groupement_Asc.Items.Add("DESC");
        cbo_Zone_Groupement_Asc.Items.Add("ASC");
        cbo_Zone_Projection_Asc.Items.Add("DESC");
        cbo_Zone_Projection_Asc.Items.Add("ASC");
        // Each entry is a localized text looked up by key, with the French string as the fallback.
        cbo_Echelle_Temps.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1728", "Echelle 1"));
        cbo_Echelle_Temps.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1729", "Echelle 2"));
        cbo_Echelle_Temps.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1730", "Echelle 3"));
        cbo_Echelle_Temps.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1731", "Echelle 4"));
        cbo_Echelle_Temps.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1732", "Echelle 5"));
        // _tab_Taille_Texte holds one value for each text-size entry, in the same order as
        // cbo_Taille_Texte. For example, the default SelectedIndex 3 ("Grand") matches 360.
        _tab_Taille_Texte[0] = 220;
        _tab_Taille_Texte[1] = 260;
        _tab_Taille_Texte[2] = 300;
        _tab_Taille_Texte[3] = 360;
        _tab_Taille_Texte[4] = 420;
        cbo_Taille_Texte.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#0916", "Très petit"));
        cbo_Taille_Texte.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#0917", "Petit"));
        cbo_Taille_Texte.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#0919", "Normal"));
        cbo_Taille_Texte.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#0920", "Grand"));
        cbo_Taille_Texte.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1733", "Très grand"));
        // The period units are in the order days, weeks, months, so index 0 (days) is the default
        // unit.
        cbo_Rest_Avant_Periode.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1642", "Jours avant le jour courant"));
        cbo_Rest_Avant_Periode.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1643", "Semaines avant la semaine courante"));
        cbo_Rest_Avant_Periode.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1644", "Mois avant le mois courant"));
        cbo_Rest_Apres_Periode.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1645", "Jours après le jour courant"));
        cbo_Rest_Apres_Periode.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1646", "Semaines après la semaine courante"));
        cbo_Rest_Apres_Periode.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1647", "Mois après le mois courant"));
        // All ten markers start hidden in the schema, and each marker checkbox carries its
        // zero-based index in its Tag.
        for (int i = 0; i <= 9; i++)
        {
            Ctl_SchemaTache.set_MarqueurVisible(i, false);
            _tab_chk_VisuMarqueur[i].Tag = i;
        }

        // The empty filter takes all current rows of the marker configuration, sorted by
        // NUM_MARQUEUR.
        dsConfigMarqueur0.CONFIG_MARQUEURRow[] marqueurs = (dsConfigMarqueur0.CONFIG_MARQUEURRow[])_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows);
        foreach (dsConfigMarqueur0.CONFIG_MARQUEURRow rowMarqueur in marqueurs)
        {
            if (rowMarqueur.RowState != DataRowState.Deleted)
            {
                // NUM_MARQUEUR is one-based while the arrays are zero-based. For example, marker 3
                // uses index 2, so numbers must lie between 1 and 10.
                int index = rowMarqueur.NUM_MARQUEUR - 1;
                _tab_chk_VisuMarqueur[index].LabelText = _oLocal.GetText(Asy.Id_Res, "_#1734", "Voir le marqueur '%1'", new string[1] { rowMarqueur.LABEL_MARQUEUR });
                Ctl_SchemaTache.SetToolTipMarqueur(index, rowMarqueur.LABEL_MARQUEUR);
                // A type 1 marker is drawn with its simple colour and pattern; any other type uses
                // its state-1 colour and pattern.
                if (rowMarqueur.TYPE_MARQUEUR == 1)
                {
                    claCouleur couleur = new claCouleur(rowMarqueur.COULEUR_SIMPLE);
                    Ctl_SchemaTache.set_MarqueurBrush(index, couleur.GetBrush((int)rowMarqueur.MOTIF_SIMPLE));
                }
                else
                {
                    claCouleur couleur = new claCouleur(rowMarqueur.COULEUR_ETAT_1);
                    Ctl_SchemaTache.set_MarqueurBrush(index, couleur.GetBrush((int)rowMarqueur.MOTIF_ETAT_1));
                }
            }
        }
    }

    private void Formulaire_Saisie_Initialiser_Ouverture()
    {
        // Opening the form for creation just runs the overridable initialiser.
        Formulaire_Saisie_Initialiser();
    }

    protected override void Formulaire_Saisie_Initialiser()
    {
        txt_Lib.BoxText = "";
        // The title reads "Création : Mode d'affichage", with each part localized.
        Text = _oBag.Local.GetText(Asy.Id_Res, "_#0105", "Création : %1", _oBag.Local.GetText(Asy.Id_Res, "_#1727", "Mode d'affichage"));
        // The grouping and projection lists are loaded before their first entries are selected
        // just below.
        Combos_Charger_Zones_Groupement();
        Combos_Charger_Zones_Projection();
        cbo_Zone_Groupement_Tri.SelectedIndex = 0;
        cbo_Zone_Groupement_Affichage.SelectedIndex = 0;
        cbo_Zone_Groupement_Asc.SelectedIndex = 1;
        cbo_Zone_Projection_Tri.SelectedIndex = 0;
        cbo_Zone_Projection_Affichage.SelectedIndex = 0;
        cbo_Zone_Projection_Asc.SelectedIndex = 1;
        cbo_Echelle_Temps.SelectedIndex = 0;
        chk_Affiche_Grille.Checked = true;
        chk_Echelle_Temps_Condensee.Checked = false;
        upd_Nb_Ligne_Par_Tache.Value = 1m;
        cbo_Donnee_Couleur_Tache.SelectedValue = claZoneDonnee.BuildUniqueKey("COD", "RESSOURCE", 1, 0);
        rad_Couleur_Uni.Checked = true;
        rad_Couleur_Degrade.Checked = false;
        cbo_Taille_Texte.SelectedIndex = 3;
        // Five layers have three zone cells each. The colour checkbox and combo of a layer sit in
        // the inner loop, so they are set three times with the same result.
        for (int i = 0; i <= 4; i++)
        {
            for (int j = 0; j <= 2; j++)
            {
                _tab_key_zone_Layer[i, j] = "";
                _tab_txt_Zone_Layer[i, j].BoxText = "";
                _tab_chk_Couleur_Layer[i].Checked = false;
                // Each layer colour combo starts on the same index as the task colour combo, which
                // was set just above.
                _tab_cbo_Couleur_Layer[i].SelectedIndex = cbo_Donnee_Couleur_Tache.SelectedIndex;
            }
        }

        chk_Affiche_Alerte.Checked = true;
        chk_Affiche_Jauge.Checked = true;
        chk_Affiche_Verrou.Checked = true;
        chk_Affiche_liens_directs.Checked = true;
        chk_Affiche_Coloration_Lien.Checked = false;
        chk_Affiche_Layer_Reglage.Checked = true;
        txt_Zoom_Global.Valeur = 100;
        upd_Num_Ligne_Alerte.Value = 1m;
        // Every marker is first turned off, and then each configured, non-deleted marker is turned
        // back on, so a new mode shows all configured markers.
        for (int k = 0; k <= 9; k++)
        {
            _tab_chk_VisuMarqueur[k].Checked = false;
            Ctl_SchemaTache.set_MarqueurActif(k, false);
        }

        dsConfigMarqueur0.CONFIG_MARQUEURRow[] marqueurs = (dsConfigMarqueur0.CONFIG_MARQUEURRow[])_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows);
        foreach (dsConfigMarqueur0.CONFIG_MARQUEURRow rowMarqueur in marqueurs)
        {
            if (rowMarqueur.RowState != DataRowState.Deleted)
            {
                int index = rowMarqueur.NUM_MARQUEUR - 1;
                _tab_chk_VisuMarqueur[index].Checked = true;
                Ctl_SchemaTache.set_MarqueurActif(index, true);
            }
        }

        // Both restrictions start off, in date mode with no date, and with a period of "0" in the
        // first unit.
        chk_Rest_Avant.Checked = false;
        rad_Rest_Avant_Date.Checked = true;
        dat_Rest_Avant.SetNullDate();
        rad_Rest_Avant_Periode.Checked = false;
        txt_Rest_Avant_Periode.BoxText = "0";
        cbo_Rest_Avant_Periode.SelectedIndex = 0;
        chk_Rest_Apres.Checked = false;
        rad_Rest_Apres_Date.Checked = true;
        dat_Rest_Apres.SetNullDate();
        rad_Rest_Apres_Periode.Checked = false;
        txt_Rest_Apres_Periode.BoxText = "0";
        cbo_Rest_Apres_Periode.SelectedIndex = 0;
        tvw_Ressource.PorteeRessource = ePorteeRessource.DesMembres;
        chk_Rest_Ressource.Checked = false;
        // The original and current group and resource selections all start as empty lists.
        _Groupe_SelectedList_Origine = new ArrayList();
        _Ressource_SelectedList_Origine = new ArrayList();
        tvw_Ressource.Groupe_SelectedList = new ArrayList();
        tvw_Ressource.Ressource_SelectedList = new ArrayList();
        f_Initialiser_Coefficients();
        txt_Lib.Focus();
    }

    protected void Formulaire_Saisie_Dupliquer(int p_IdAffichage)
    {
        // Loading the existing mode first fills txt_Lib, so the duplication title can include its
        // label.
        Formulaire_Saisie_Charger(p_IdAffichage);
        Text = _oBag.Local.GetText(Asy.Id_Res, "_#1735", "Duplication : %1 '%2'", _oBag.Local.GetText(Asy.Id_Res, "_#1727", "Mode d'affichage"), txt_Lib.BoxText);
        // The entry mode is set to Duplication only after the load, which overrides whatever mode
        // the load left.
        base._ModeSaisie = eModeSaisie.Duplication;
        // Only display mode 1 gets this fixed read-only background colour on the inactivity colour
        // box.
        if (p_IdAffichage == 1)
        {
            txt_Couleur_Inactivite.BoxRoBackColor = Color.FromArgb(170, 170, 255);
        }

        txt_Lib.Focus();
    }
}
}
