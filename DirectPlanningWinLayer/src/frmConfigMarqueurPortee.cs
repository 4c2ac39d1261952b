/*
 * Edits the scope of one marker row. Formulaire_Configurer fills the entity combo from the
 * planning's entity table and copies FLAG_PORTEE_ETENDUE and NUM_ENTITE_PORTEE into the controls.
 * Formulaire_Saisie_Enregistrer writes both values back to that same row and then hands over to
 * the base save. Formulaire_Configurer must run first, since saving writes nothing while
 * _RowMarqueur is null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Portée d'un marqueur : étendue, le marqueur saisi sur une tâche est reporté sur toutes les
    /// tâches qui portent le même code de l'entité choisie (FLAG_PORTEE_ETENDUE, NUM_ENTITE_PORTEE
    /// de la configuration du marqueur, écrits par OK).
    /// </summary>
    public class frmConfigMarqueurPortee : frmDetailRoot
    {
        /// <summary>
        /// Row being edited, set by Formulaire_Configurer and written in place by the save.
        /// </summary>
        private dsConfigMarqueur0.CONFIG_MARQUEURRow _RowMarqueur;
        internal VSCheckBox chk_Portee_Etendue;
        internal ComboBox cbo_Entite_Portee;
        internal Label lbl_Entite_Portee;

        public frmConfigMarqueurPortee(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning, null)
        {
            chk_Portee_Etendue = new VSCheckBox { Name = "chk_Portee_Etendue", Location = new Point(12, 14), Size = new Size(420, 20), LabelAutoSize = false };
            lbl_Entite_Portee = new Label { Name = "lbl_Entite_Portee", Location = new Point(30, 46), Size = new Size(150, 20) };
            cbo_Entite_Portee = new ComboBox { Name = "cbo_Entite_Portee", Location = new Point(184, 43), Size = new Size(248, 21), DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Libelle", ValueMember = "Numero" };
            // The combo can be used only while the box is ticked and the form is not read-only;
            // Formulaire_Configurer applies the same rule again after loading.
            chk_Portee_Etendue.CheckedChanged += (s, e) => cbo_Entite_Portee.Enabled = chk_Portee_Etendue.Checked && !Mode_Lecture;
            Controls.Add(chk_Portee_Etendue);
            Controls.Add(lbl_Entite_Portee);
            Controls.Add(cbo_Entite_Portee);
            ClientSize = new Size(450, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        /// <summary>Montre la portée du marqueur p_RowMarqueur parmi les entités configurées.</summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, dsConfigMarqueur0.CONFIG_MARQUEURRow p_RowMarqueur)
        {
            base.Formulaire_Configurer(p_Mode);
            _RowMarqueur = p_RowMarqueur;
            Text = _oLocal.GetText(Asy.Id_Res, "_#2679", "Portée du marqueur...").TrimEnd('.', ' ') + " : " + p_RowMarqueur.LABEL_MARQUEUR;
            chk_Portee_Etendue.LabelText = _oLocal.GetText(Asy.Id_Res, null, "Reporter le marqueur sur les tâches de la même entité");
            lbl_Entite_Portee.Text = _oLocal.GetText(Asy.Id_Res, "_#1567", "Entités") + " :";
            Formulaire_Localiser();
            // Deleted rows are skipped because their fields cannot be read, and entities without a
            // label are left out. Items are anonymous {Numero, Libelle} pairs sorted by number,
            // matching the combo's DisplayMember and ValueMember.
            cbo_Entite_Portee.DataSource = _oPlanning.dsConfigEntite.CONFIG_ENTITE.Rows.Cast<dsConfigEntite0.CONFIG_ENTITERow>()
                .Where(r => r.RowState != DataRowState.Deleted && !string.IsNullOrEmpty(r.LABEL_ENTITE))
                .OrderBy(r => r.NUM_ENTITE).Select(r => new { Numero = (int)r.NUM_ENTITE, Libelle = r.LABEL_ENTITE }).ToList();
            chk_Portee_Etendue.Checked = p_RowMarqueur.FLAG_PORTEE_ETENDUE;
            // Numero is an int, so the stored short is cast to int before it is matched. A number
            // with no listed entity, such as 0 after a plain scope, leaves the combo with no
            // selection.
            cbo_Entite_Portee.SelectedValue = (int)p_RowMarqueur.NUM_ENTITE_PORTEE;
            chk_Portee_Etendue.Enabled = !Mode_Lecture;
            // Set directly rather than left to the CheckedChanged handler, so the combo state is
            // right even when the assignment above did not change the box.
            cbo_Entite_Portee.Enabled = chk_Portee_Etendue.Checked && !Mode_Lecture;
            btn_Suivant.Visible = false;
            _FormulaireCharge = true;
            return true;
        }

        /// <summary>Ecrit la portée dans la configuration du marqueur ; une portée étendue demande son entité.</summary>
        protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            // In read-only mode, or before the form is configured, this reports success without
            // touching the row.
            if (Mode_Lecture || _RowMarqueur == null)
                return true;
            // An extended scope with no entity chosen is refused, and the form stays open.
            if (chk_Portee_Etendue.Checked && cbo_Entite_Portee.SelectedValue == null)
            {
                MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, null, "Choisissez l'entité sur laquelle le marqueur est reporté."), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            _RowMarqueur.FLAG_PORTEE_ETENDUE = chk_Portee_Etendue.Checked;
            // A plain scope stores entity 0. With the box ticked and entity 3 chosen, the row gets
            // true and 3.
            _RowMarqueur.NUM_ENTITE_PORTEE = chk_Portee_Etendue.Checked ? Convert.ToInt16(cbo_Entite_Portee.SelectedValue) : (short)0;
            return base.Formulaire_Saisie_Enregistrer(p_Confirmer);
        }
    }
}
