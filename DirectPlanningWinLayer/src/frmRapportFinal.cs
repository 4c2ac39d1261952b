/*
 * Shows the outcome of a batch run as a fixed-size modal dialog: a short message above a read-only
 * report box, both set by the caller through Message and Rapport after construction. The close
 * button text and the window title are localized through the bag passed in, which the constructor
 * only reads.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>Compte rendu d'un traitement par lot : un message, puis le rapport (une ligne par élément non traité).</summary>
    public class frmRapportFinal : Form
    {
        internal Label lbl_Message;
        internal TextBox txt_Rapport;
        internal Button btn_Fermer;

        public frmRapportFinal(ref claBag p_oBag)
        {
            lbl_Message = new Label { Location = new Point(12, 9), Size = new Size(520, 32), Name = "lbl_Message" };
            // Word wrap is off and both scroll bars are shown, so each report line stays on one
            // line however long it is.
            txt_Rapport = new TextBox { Location = new Point(12, 44), Size = new Size(520, 260), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Name = "txt_Rapport" };
            btn_Fermer = new Button { Location = new Point(457, 314), Size = new Size(75, 23), Name = "btn_Fermer", DialogResult = DialogResult.OK };
            btn_Fermer.Text = p_oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
            Text = p_oBag.Local.GetText(Asy.Id_Res, "_#3153", "Traitement terminé");
            Controls.AddRange(new Control[] { lbl_Message, txt_Rapport, btn_Fermer });
            // Enter and Escape both press the close button, so the dialog ends with OK either way.
            AcceptButton = btn_Fermer;
            CancelButton = btn_Fermer;
            ClientSize = new Size(544, 349);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmRapportFinal";
        }

        public string Message { get => lbl_Message.Text; set => lbl_Message.Text = value; }

        public string Rapport { get => txt_Rapport.Text; set => txt_Rapport.Text = value; }
    }
}
