/*
 * Builds the data-zone descriptors offered by the form's combos, fills the display-mode edit form
 * from a stored mode, and saves what the user enters. Formulaire_Saisie_Charger copies each column
 * of the mode row into its control, clamping numbers to the control's range. It then loads the
 * mode's resource restrictions into two origin lists and gives the tree its own copies.
 * Formulaire_Saisie_Enregistrer may ask for confirmation and requires a label. It then adds or
 * rewrites the row and finally refreshes the parent list. The origin lists and _RowModif link
 * loading to saving.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailModeAffichage
    {
        /// <summary>
        /// A "COD" zone names a plain column of the given object and number, so its parameter
        /// number is always 0.
        /// </summary>
        private claZoneDonnee Combos_NewZone_Entite(int p_Num_Entite, string p_Label)
        {
            return new claZoneDonnee("COD", "ENTITE", p_Num_Entite, 0, p_Label);
        }

        /// <summary>
        /// A "PARAM" zone carries both the object number and a parameter number, unlike the "COD"
        /// zones.
        /// </summary>
        private claZoneDonnee Combos_NewZone_Entite_Param(int p_Num_Entite, int p_Num_Param, string p_Label)
        {
            return new claZoneDonnee("PARAM", "ENTITE", p_Num_Entite, p_Num_Param, p_Label);
        }

        private claZoneDonnee Combos_NewZone_Element_Technique(int p_Num_Element, string p_Label)
        {
            return new claZoneDonnee("COD", "ELEMENT_TECHNIQUE", p_Num_Element, 0, p_Label);
        }

        private claZoneDonnee Combos_NewZone_Groupe_Ressource(int p_Num, string p_Label)
        {
            return new claZoneDonnee("COD", "GROUPE_RESSOURCE", p_Num, 0, p_Label);
        }

        private claZoneDonnee Combos_NewZone_Ressource(int p_Num, string p_Label)
        {
            return new claZoneDonnee("COD", "RESSOURCE", p_Num, 0, p_Label);
        }

        private claZoneDonnee Combos_NewZone_Ressource_Param(int p_Num, int p_Num_Param, string p_Label)
        {
            return new claZoneDonnee("PARAM", "RESSOURCE", p_Num, p_Num_Param, p_Label);
        }

        /// <summary>Unité d'œuvre de la machine de la tâche, sous son nom quand p_Label est vide.</summary>
        private claZoneDonnee Combos_NewZone_UniteOeuvre(int p_Num, string p_Label)
        {
            // A null or empty label falls back to the localized text, so a caller can pass
            // string.Empty to get the default name.
            return new claZoneDonnee("COD", "UNITE_OEUVRE", p_Num, 0, string.IsNullOrEmpty(p_Label) ? _oLocal.GetText(Asy.Id_Res, "_#1382", "Unité d'œuvre") : p_Label);
        }

        /// <summary>Opération de la tâche, sous son nom quand p_Label est vide.</summary>
        private claZoneDonnee Combos_NewZone_Operation(int p_Num, string p_Label)
        {
            return new claZoneDonnee("COD", "OPERATION", p_Num, 0, string.IsNullOrEmpty(p_Label) ? _oLocal.GetText(Asy.Id_Res, "_#1328", "Opération") : p_Label);
        }

        /// <summary>Un nouveau mode part des échelles de temps par défaut.</summary>
        private void f_Initialiser_Coefficients()
        {
            // Calls the default-scale button handler directly, so a new mode gets the same scales
            // as a user click on that button.
            btn_Echelle_Defaut_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Montre le mode p_Code (son identifiant) dans la fiche : l'inverse de
        /// ModeAffichage_Modifier_Row, zone par zone, puis ses ressources et l'onglet du détail de
        /// la tâche ; un mode introuvable laisse une saisie vierge.
        /// </summary>
        protected override void Formulaire_Saisie_Charger(object p_Code)
        {
            // Runs the base loading first and only then looks up the row; a code with no matching
            // row resets the form instead of filling it.
            base.Formulaire_Saisie_Charger(p_Code);
            _RowModif = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.FindByID_MODE_AFFICHAGE(Convert.ToInt32(p_Code));
            if (_RowModif == null)
            {
                Formulaire_Saisie_Initialiser();
                return;
            }
            var w_Row = _RowModif;
            txt_Lib.BoxText = w_Row.LIB_MODE_AFFICHAGE;
            Text = _oLocal.GetText(Asy.Id_Res, "_#1521", "Modification : %1 < %2 >", _oLocal.GetText(Asy.Id_Res, "_#1727", "Mode d'affichage"), w_Row.LIB_MODE_AFFICHAGE);
            // The grouping data combo is set before Combos_Charger_Zones_Groupement runs, and the
            // sort and display zones only after it, so those two are chosen among whatever that
            // call sets up.
            f_Selectionner(cbo_Donnee_Groupement, w_Row.ZONE_GROUPEMENT);
            Combos_Charger_Zones_Groupement();
            f_Selectionner(cbo_Zone_Groupement_Tri, w_Row.ZONE_GROUPEMENT_TRI);
            f_Selectionner(cbo_Zone_Groupement_Affichage, w_Row.ZONE_GROUPEMENT_AFFICHAGE);
            // The flag maps to index 1 when true and 0 when false; the projection block below
            // follows the same pattern.
            cbo_Zone_Groupement_Asc.SelectedIndex = w_Row.FLAG_TRI_ASC_GROUPEMENT ? 1 : 0;
            f_Selectionner(cbo_Donnee_Projection, w_Row.ZONE_PROJECTION);
            Combos_Charger_Zones_Projection();
            f_Selectionner(cbo_Zone_Projection_Tri, w_Row.ZONE_PROJECTION_TRI);
            f_Selectionner(cbo_Zone_Projection_Affichage, w_Row.ZONE_PROJECTION_AFFICHAGE);
            cbo_Zone_Projection_Asc.SelectedIndex = w_Row.FLAG_TRI_ASC_PROJECTION ? 1 : 0;
            // NUM_ECHELLE_TEMPS is 1-based and clamped to the list. With 5 items, a value of 7
            // gives min(5,7)-1 = 4, and a value of 0 gives -1, raised to 0.
            cbo_Echelle_Temps.SelectedIndex = Math.Max(0, Math.Min(cbo_Echelle_Temps.Items.Count, w_Row.NUM_ECHELLE_TEMPS) - 1);
            chk_Affiche_Grille.Checked = w_Row.FLAG_AFFICHE_GRILLE;
            chk_Echelle_Temps_Condensee.Checked = w_Row.FLAG_ECHELLE_TEMPS_CONDENSEE;
            // A NumericUpDown throws when Value falls outside Minimum..Maximum, so the stored
            // count is clamped first.
            upd_Nb_Ligne_Par_Tache.Value = Math.Max(upd_Nb_Ligne_Par_Tache.Minimum, Math.Min(upd_Nb_Ligne_Par_Tache.Maximum, w_Row.NB_LIGNE_PAR_TACHE));
            cbo_Donnee_Couleur_Tache.SelectedValue = w_Row.ZONE_COULEUR_TACHE ?? string.Empty;
            rad_Couleur_Degrade.Checked = w_Row.FLAG_ACTIVE_COULEUR_DEGRADEE;
            rad_Couleur_Uni.Checked = !w_Row.FLAG_ACTIVE_COULEUR_DEGRADEE;
            // A text size missing from _tab_Taille_Texte leaves IndexOf at -1, and the combo then
            // falls back to index 3.
            int w_Taille = Array.IndexOf(_tab_Taille_Texte, (int)w_Row.TAILLE_TEXTE);
            cbo_Taille_Texte.SelectedIndex = w_Taille < 0 ? 3 : w_Taille;
            // The row holds 5 layers of 3 zones each, read through 1-based accessors. An empty key
            // shows a blank box; any other key shows its long name from the field list.
            for (int i = 0; i <= 4; i++)
            {
                for (int j = 0; j <= 2; j++)
                {
                    _tab_key_zone_Layer[i, j] = w_Row.get_ZONE_LAYER(i + 1, j + 1) ?? string.Empty;
                    _tab_txt_Zone_Layer[i, j].BoxText = _tab_key_zone_Layer[i, j].Length == 0 ? string.Empty : _ds_ListeChamp.LISTECHAMP.GetLongName(_tab_key_zone_Layer[i, j]);
                }
                _tab_chk_Couleur_Layer[i].Checked = w_Row.get_IMPOSE_COULEUR_LAYER(i + 1);
                // A layer without an imposed colour copies the task colour combo's index, so it
                // shows the same colour zone as the tasks.
                if (_tab_chk_Couleur_Layer[i].Checked)
                    _tab_cbo_Couleur_Layer[i].SelectedValue = w_Row.get_ZONE_COULEUR_LAYER(i + 1) ?? string.Empty;
                else
                    _tab_cbo_Couleur_Layer[i].SelectedIndex = cbo_Donnee_Couleur_Tache.SelectedIndex;
            }
            chk_Affiche_Alerte.Checked = w_Row.FLAG_AFFICHE_ALERTE;
            chk_Affiche_Jauge.Checked = w_Row.FLAG_AFFICHE_JAUGE;
            chk_Affiche_Verrou.Checked = w_Row.FLAG_AFFICHE_VERROU;
            chk_Affiche_liens_directs.Checked = w_Row.FLAG_AFFICHE_LIENS_DIRECTS_SEULEMENT;
            chk_Affiche_Coloration_Lien.Checked = w_Row.FLAG_ACTIVE_COLORATION_LIEN;
            chk_Affiche_Layer_Reglage.Checked = w_Row.FLAG_AFFICHE_LAYER_REGLAGE;
            upd_Num_Ligne_Principale.Value = Math.Max(upd_Num_Ligne_Principale.Minimum, Math.Min(upd_Num_Ligne_Principale.Maximum, w_Row.NUM_LIGNE_PRINCIPALE));
            upd_Num_Ligne_Alerte.Value = Math.Max(upd_Num_Ligne_Alerte.Minimum, Math.Min(upd_Num_Ligne_Alerte.Maximum, w_Row.NUM_LIGNE_ALERTE));
            txt_Zoom_Global.Valeur = w_Row.ZOOM_AFFICHAGE;
            // Each of the ten marker checkboxes is also pushed to Ctl_SchemaTache, using the
            // 0-based index k.
            for (int k = 0; k <= 9; k++)
            {
                _tab_chk_VisuMarqueur[k].Checked = w_Row.get_AFFICHE_MARQUEUR(k + 1);
                Ctl_SchemaTache.set_MarqueurActif(k, _tab_chk_VisuMarqueur[k].Checked);
            }
            chk_Rest_Avant.Checked = w_Row.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT;
            // The date radio is chosen when a date is stored and the period radio when it is null.
            // A null date also clears the picker instead of assigning a value.
            rad_Rest_Avant_Date.Checked = !w_Row.IsDATE_FILTRE_TEMPOREL_AVANTNull();
            rad_Rest_Avant_Periode.Checked = w_Row.IsDATE_FILTRE_TEMPOREL_AVANTNull();
            if (w_Row.IsDATE_FILTRE_TEMPOREL_AVANTNull())
                dat_Rest_Avant.SetNullDate();
            else
                dat_Rest_Avant.BoxDate = w_Row.DATE_FILTRE_TEMPOREL_AVANT;
            txt_Rest_Avant_Periode.BoxText = w_Row.NB_PERIODE_AVANT.ToString();
            // The period type uses the same 1-based clamp as the time scale.
            cbo_Rest_Avant_Periode.SelectedIndex = Math.Max(0, Math.Min(cbo_Rest_Avant_Periode.Items.Count, w_Row.TYPE_PERIODE_AVANT) - 1);
            chk_Rest_Apres.Checked = w_Row.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES;
            rad_Rest_Apres_Date.Checked = !w_Row.IsDATE_FILTRE_TEMPOREL_APRESNull();
            rad_Rest_Apres_Periode.Checked = w_Row.IsDATE_FILTRE_TEMPOREL_APRESNull();
            if (w_Row.IsDATE_FILTRE_TEMPOREL_APRESNull())
                dat_Rest_Apres.SetNullDate();
            else
                dat_Rest_Apres.BoxDate = w_Row.DATE_FILTRE_TEMPOREL_APRES;
            txt_Rest_Apres_Periode.BoxText = w_Row.NB_PERIODE_APRES.ToString();
            cbo_Rest_Apres_Periode.SelectedIndex = Math.Max(0, Math.Min(cbo_Rest_Apres_Periode.Items.Count, w_Row.TYPE_PERIODE_APRES) - 1);
            // The two stored flags select one of three radios: shown and not excluded gives 1,
            // shown and excluded gives 2, not shown gives 3.
            rdo_A_planifier_1.Checked = w_Row.FLAG_AFFICHE_A_PLANIFIER && !w_Row.FLAG_ACTIVE_EXCLUSION_A_PLANIFIER;
            rdo_A_planifier_2.Checked = w_Row.FLAG_AFFICHE_A_PLANIFIER && w_Row.FLAG_ACTIVE_EXCLUSION_A_PLANIFIER;
            rdo_A_planifier_3.Checked = !w_Row.FLAG_AFFICHE_A_PLANIFIER;
            // The stored coefficients are truncated to int and clamped to each track bar's range.
            // f_Calcul_Coefficient runs only after all five bars are set.
            trk_Zoom_1.Value = Math.Max(trk_Zoom_1.Minimum, Math.Min(trk_Zoom_1.Maximum, (int)w_Row.COEFF_ECHELLE_1));
            trk_Zoom_2.Value = Math.Max(trk_Zoom_2.Minimum, Math.Min(trk_Zoom_2.Maximum, (int)w_Row.RAPPORT_ZOOM_ECHELLE_2));
            trk_Zoom_3.Value = Math.Max(trk_Zoom_3.Minimum, Math.Min(trk_Zoom_3.Maximum, (int)w_Row.RAPPORT_ZOOM_ECHELLE_3));
            trk_Zoom_4.Value = Math.Max(trk_Zoom_4.Minimum, Math.Min(trk_Zoom_4.Maximum, (int)w_Row.RAPPORT_ZOOM_ECHELLE_4));
            trk_Zoom_5.Value = Math.Max(trk_Zoom_5.Minimum, Math.Min(trk_Zoom_5.Maximum, (int)w_Row.RAPPORT_ZOOM_ECHELLE_5));
            f_Calcul_Coefficient();
            txt_Couleur_Inactivite.BoxRoBackColor = Color.FromArgb(w_Row.COULEUR_ZONES_INACTIVITE);
            // _blnCheckChange is true only while the two inactivity radios are set from the row,
            // and false again right after.
            _blnCheckChange = true;
            rdo_Couleur_Degrade_Inactivite.Checked = w_Row.FLAG_COULEUR_ZONES_INACTIVITE_DEGRADEE;
            rdo_Couleur_Uni_Inactivite.Checked = !w_Row.FLAG_COULEUR_ZONES_INACTIVITE_DEGRADEE;
            _blnCheckChange = false;

            // Ressources du mode : celles d'origine, que l'enregistrement compare au choix de l'arbre.
            _Groupe_SelectedList_Origine = new ArrayList();
            _Ressource_SelectedList_Origine = new ArrayList();
            // The DataTable.Select filter has the form "ID_MODE_AFFICHAGE = n" and keeps only this
            // mode's resource rows.
            foreach (DirectPlanning.dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow w_Ressource in _oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.Select(_oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.ID_MODE_AFFICHAGEColumn.ColumnName + " = " + w_Row.ID_MODE_AFFICHAGE))
            {
                // Rows typed GROUPE go to the group list; every other type goes to the resource
                // list.
                if (w_Ressource.TYPE_GROUPE_OU_RESSOURCE == (short)ePorteeRessource.GROUPE)
                    _Groupe_SelectedList_Origine.Add(w_Ressource.COD_GROUPE_OU_RESSOURCE);
                else
                    _Ressource_SelectedList_Origine.Add(w_Ressource.COD_GROUPE_OU_RESSOURCE);
            }
            // The tree gets new ArrayList copies, so changes made in the tree leave the origin
            // lists untouched for the later comparison.
            tvw_Ressource.Groupe_SelectedList = new ArrayList(_Groupe_SelectedList_Origine);
            tvw_Ressource.Ressource_SelectedList = new ArrayList(_Ressource_SelectedList_Origine);
            // The restriction box is checked when either list has an entry. Setting Checked to its
            // current value raises no CheckedChanged event, so the handler is called directly to
            // apply the state anyway.
            chk_Rest_Ressource.Checked = _Groupe_SelectedList_Origine.Count > 0 || _Ressource_SelectedList_Origine.Count > 0;
            chk_Rest_Ressource_CheckedChanged(chk_Rest_Ressource, EventArgs.Empty);

            // The task-detail tab is filled last, after every other control has been set.
            Formulaire_Positionne_Donnees_Onglet_Detail_Tache();
        }

        /// <summary>La zone p_strCle dans la liste ; la première quand la liste ne l'a pas.</summary>
        private static void f_Selectionner(CalreVo.Controls.VSComboBox p_cbo, string p_strCle)
        {
            // A null key is looked up as an empty string. When that leaves no selection and the
            // list has items, the first item is chosen; an empty list stays unselected.
            p_cbo.SelectedValue = p_strCle ?? string.Empty;
            if (p_cbo.SelectedIndex < 0 && p_cbo.Items.Count > 0)
                p_cbo.SelectedIndex = 0;
        }

        /// <summary>
        /// Enregistre la saisie : un libellé est exigé ; une création ou une copie ajoute le mode,
        /// une modification réécrit le sien quand la fiche en diffère. Avec p_Confirmer (la fiche
        /// se ferme), une saisie modifiée est d'abord proposée à l'enregistrement.
        /// </summary>
        protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            // In read-only mode nothing is saved, and returning true lets the form close.
            if (Mode_Lecture)
                return true;
            // Both add and duplicate create a new row; only modify rewrites the existing one.
            bool w_blnNouveau = _ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication;
            if (p_Confirmer)
            {
                // The prompt is skipped when nothing changed, unless this is a new entry with a
                // label. A new entry with a blank label therefore closes without a question.
                if (!ModeAffichage_Row_Modifie() && !(w_blnNouveau && txt_Lib.BoxText.Trim().Length > 0))
                    return true;
                // Cancel returns false and keeps the form open. No returns true and drops the
                // changes. Yes goes on to the checks below.
                DialogResult w_Reponse = MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, null, "Voulez-vous enregistrer les modifications ?"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (w_Reponse == DialogResult.Cancel)
                    return false;
                if (w_Reponse == DialogResult.No)
                    return true;
            }
            // The label check also runs when no confirmation was asked for, so a direct save with
            // a blank label stops here and returns false.
            if (txt_Lib.BoxText.Trim().Length == 0)
            {
                MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, null, "Le libellé du mode d'affichage est obligatoire."), _oLocal.GetText(Asy.Id_Res, "_#1564", "Contrôle des informations"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txt_Lib.Focus();
                return false;
            }
            // A modification is written only when a row was loaded and the form differs from it;
            // an unchanged mode is not rewritten.
            if (w_blnNouveau)
                ModeAffichage_Ajouter_Row();
            else if (_RowModif != null && ModeAffichage_Row_Modifie())
                ModeAffichage_Modifier_Row();
            // The base save runs after the row work. The parent list is then refreshed with the
            // row's id, or with null when _RowModif is null.
            base.Formulaire_Saisie_Enregistrer(p_Confirmer);
            _frmListeParent?.Formulaire_Raffraichir_Liste(_RowModif?.ID_MODE_AFFICHAGE);
            return true;
        }
    }
}
