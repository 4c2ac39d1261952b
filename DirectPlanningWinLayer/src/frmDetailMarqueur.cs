/*
 * Builds at run time the edit dialog for one marker of a task. It shows only the fields that the
 * marker's configuration uses, fills them from the marker's record, writes them back on save and
 * reports whether other tasks were touched. Formulaire_Configurer must be called first, because it
 * picks the marker object that the Marqueur property casts. It then lays out, labels and loads the
 * controls. The load comes last because it reads _lstEtats and _dicParametres, which the layout
 * builds. Rows are stacked by f_Placer through a shared y value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Saisie d'un marqueur d'une tâche : actif ou non, son état (marqueur multi-état), les dates de
    /// réception prévue et effective de l'élément attendu (multi-état avec attente de réception) et ses
    /// zones paramétrables. Actualise_Planning dit, après OK, que d'autres tâches (sa portée) ont changé.
    /// </summary>
    public class frmDetailMarqueur : frmAdvDetailRoot
    {
        private readonly CheckBox chk_Actif = new CheckBox { AutoSize = true };
        private readonly Label lbl_Etat = new Label { AutoSize = true };
        private readonly ComboBox cbo_Etat = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        private readonly Label lbl_Reception_Prevue = new Label { AutoSize = true };
        private readonly DateTimePicker dte_Reception_Prevue = new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short, Width = 120 };
        private readonly Label lbl_Reception_Effective = new Label { AutoSize = true };
        private readonly DateTimePicker dte_Reception_Effective = new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short, Width = 120 };
        /// <summary>
        /// Parameter number (1 to 10) mapped to its text box, filled only for parameters whose
        /// configured label is not blank, so loading and saving touch only the visible parameters.
        /// </summary>
        private readonly Dictionary<short, TextBox> _dicParametres = new Dictionary<short, TextBox>();
        /// <summary>
        /// State numbers in the same order as the combo items, so combo index k stands for state
        /// _lstEtats[k]; with labels on states 1, 3 and 4 the list is [1, 3, 4] and index 1 means
        /// state 3.
        /// </summary>
        private readonly List<short> _lstEtats = new List<short>();
        /// <summary>
        /// Kept so that the save step can read the task's marker collection and its portée list.
        /// </summary>
        private claAppGestionTache _oTache;

        public frmDetailMarqueur(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent) : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            Masque_Suivant = true;
        }

        /// <summary>
        /// Valid only once Formulaire_Configurer has set _oClassGestion; the cast throws
        /// InvalidCastException if the object is of another type.
        /// </summary>
        private claAppGestionTacheMarqueur Marqueur => (claAppGestionTacheMarqueur)_oClassGestion;

        /// <summary>Vrai après un enregistrement qui a touché d'autres tâches (la portée du marqueur).</summary>
        public bool Actualise_Planning { get; private set; }

        /// <summary>Prépare la saisie du marqueur p_NumMarqueur de la tâche ; faux quand ce marqueur n'est pas configuré.</summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, claAppGestionTache p_oTache, short p_NumMarqueur)
        {
            _oTache = p_oTache;
            _oClassGestion = p_oTache.ColGestionMarqueurs.GetObjetGestionMarqueur(p_NumMarqueur);
            // Returns before any layout when the task has no management object for this marker
            // number, leaving the form unconfigured.
            if (_oClassGestion == null)
                return false;
            base.Formulaire_Configurer(p_Mode);
            _rowDetail = Marqueur.Enregistrement;
            // Layout must run before loading data: f_Positionne_Donnees_Formulaire maps the stored
            // state through _lstEtats and fills the text boxes in _dicParametres, both built by
            // Formulaire_Agencer.
            f_Addhandlers();
            Formulaire_Agencer();
            Formulaire_Localiser();
            f_Positionne_Donnees_Formulaire();
            _FormulaireCharge = true;
            return true;
        }

        protected override void Formulaire_Localiser()
        {
            var w_Config = Marqueur.ConfigMarqueur.Enregistrement;
            // The window title is the label configured for this marker.
            _strTitreFenetre = w_Config.LABEL_MARQUEUR;
            chk_Actif.Text = _oLocal.GetText(Asy.Id_Res, null, "Marqueur actif");
            lbl_Etat.Text = _oLocal.GetText(Asy.Id_Res, null, "Etat");
            lbl_Reception_Prevue.Text = _oLocal.GetText(Asy.Id_Res, null, "Réception prévue");
            lbl_Reception_Effective.Text = _oLocal.GetText(Asy.Id_Res, null, "Réception effective");
            base.Formulaire_Localiser();
        }

        /// <summary>Les zones que le type du marqueur utilise, l'une sous l'autre ; en lecture seule en consultation.</summary>
        protected override void Formulaire_Agencer()
        {
            var w_Config = Marqueur.ConfigMarqueur.Enregistrement;
            // Rows start 12 pixels from the top; every f_Placer call moves the next row 28 pixels
            // down.
            int w_Y = 12;
            f_Placer(chk_Actif, null, ref w_Y);
            // Cleared before refilling so that combo indexes and _lstEtats stay aligned.
            _lstEtats.Clear();
            cbo_Etat.Items.Clear();
            // Every marker type other than the simple one has states; the five state slots with a
            // blank label are skipped, so the combo holds only named states.
            if (w_Config.TYPE_MARQUEUR != claAppGestionTacheMarqueur.MARQUEUR_SIMPLE)
            {
                for (short i = 1; i <= 5; i++)
                {
                    if (string.IsNullOrWhiteSpace(w_Config.get_LABEL_ETAT(i)))
                        continue;
                    _lstEtats.Add(i);
                    cbo_Etat.Items.Add(w_Config.get_LABEL_ETAT(i));
                }
                f_Placer(cbo_Etat, lbl_Etat, ref w_Y);
            }
            // Only a reception marker gets the two date pickers added to the form, and the save
            // step relies on this through their Parent.
            if (w_Config.TYPE_MARQUEUR == claAppGestionTacheMarqueur.MARQUEUR_RECEPTION)
            {
                f_Placer(dte_Reception_Prevue, lbl_Reception_Prevue, ref w_Y);
                f_Placer(dte_Reception_Effective, lbl_Reception_Effective, ref w_Y);
            }
            for (short i = 1; i <= 10; i++)
            {
                if (string.IsNullOrWhiteSpace(w_Config.get_LABEL_PARAM(i)))
                    continue;
                // A new text box per labelled parameter, made read-only rather than disabled in
                // consultation mode.
                var w_txt = new TextBox { Width = 220, ReadOnly = Mode_Lecture };
                _dicParametres[i] = w_txt;
                f_Placer(w_txt, new Label { AutoSize = true, Text = w_Config.get_LABEL_PARAM(i) }, ref w_Y);
            }
            // Height is the next free row, plus an 8-pixel margin, plus the bottom panel;
            // checkbox, state, two dates and one parameter give y = 12 + 5 × 28 = 152, so height
            // is 160 plus the panel.
            ClientSize = new Size(380, w_Y + 8 + pan_Bas.Height);
            // Annuler is right-aligned 12 pixels from the edge, and OK sits 7 pixels to its left.
            btn_Annuler.Left = ClientSize.Width - btn_Annuler.Width - 12;
            btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            // The fixed controls are disabled in consultation mode, including those that were
            // never placed.
            foreach (Control w_Zone in new Control[] { chk_Actif, cbo_Etat, dte_Reception_Prevue, dte_Reception_Effective })
                w_Zone.Enabled = !Mode_Lecture;
        }

        /// <summary>
        /// Puts a label at x 12, three pixels lower so its text lines up, and the control at x 140;
        /// without a label the control itself starts at x 12.
        /// </summary>
        private void f_Placer(Control p_Zone, Label p_Libelle, ref int p_Y)
        {
            if (p_Libelle != null)
            {
                p_Libelle.Location = new Point(12, p_Y + 3);
                Controls.Add(p_Libelle);
            }
            p_Zone.Location = new Point(p_Libelle == null ? 12 : 140, p_Y);
            Controls.Add(p_Zone);
            p_Y += 28;
        }

        protected override void f_Positionne_Donnees_Formulaire()
        {
            var w_Row = Marqueur.Enregistrement;
            chk_Actif.Checked = w_Row.FLAG_ACTIF;
            // IndexOf gives -1 when the stored state has no labelled slot or the list is empty
            // (simple marker), which leaves the combo with no selection.
            cbo_Etat.SelectedIndex = _lstEtats.IndexOf(w_Row.NUM_ETAT);
            // Both pickers are loaded whatever the marker type; they are shown only for reception
            // markers.
            f_Date(dte_Reception_Prevue, w_Row, "DATE_RECEPTION_PREVUE");
            f_Date(dte_Reception_Effective, w_Row, "DATE_RECEPTION_EFFECTIVE");
            foreach (var w_Param in _dicParametres)
                w_Param.Value.Text = w_Row.get_DONNEE_PARAM(w_Param.Key) ?? string.Empty;
        }

        private static void f_Date(DateTimePicker p_dte, System.Data.DataRow p_Row, string p_strColonne)
        {
            // A null column leaves the picker unchecked and its value unchanged; otherwise it is
            // checked and set to the stored date.
            p_dte.Checked = !p_Row.IsNull(p_strColonne);
            if (p_dte.Checked)
                p_dte.Value = (DateTime)p_Row[p_strColonne];
        }

        protected override void f_Positionne_Donnees_Enregistrement()
        {
            var w_Row = Marqueur.Enregistrement;
            w_Row.FLAG_ACTIF = chk_Actif.Checked;
            // With no state selected the state is left as stored; otherwise the combo index is
            // mapped back to the state number and applied through Changer_Etat rather than written
            // to a column.
            if (cbo_Etat.SelectedIndex >= 0)
                Marqueur.Changer_Etat(_lstEtats[cbo_Etat.SelectedIndex]);
            // Parent is set only for reception markers, so other types keep their stored dates;
            // checked dates are saved without their time part, and unchecked ones become DBNull.
            if (dte_Reception_Prevue.Parent != null)
            {
                w_Row["DATE_RECEPTION_PREVUE"] = dte_Reception_Prevue.Checked ? (object)dte_Reception_Prevue.Value.Date : DBNull.Value;
                w_Row["DATE_RECEPTION_EFFECTIVE"] = dte_Reception_Effective.Checked ? (object)dte_Reception_Effective.Value.Date : DBNull.Value;
            }
            foreach (var w_Param in _dicParametres)
                w_Row.set_DONNEE_PARAM(w_Param.Key, w_Param.Value.Text);
        }

        /// <summary>Enregistre le marqueur (et sa portée) ; Actualise_Planning quand d'autres tâches ont changé.</summary>
        protected override DialogResult Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            // Actualise_Planning changes only on OK; a null or empty portée list makes the
            // ?.Length test false.
            DialogResult w_Resultat = base.Formulaire_Saisie_Enregistrer(p_Confirmer);
            if (w_Resultat == DialogResult.OK)
                Actualise_Planning = _oTache.ColGestionMarqueurs.tab_Taches_Portee?.Length > 0;
            return w_Resultat;
        }
    }
}
