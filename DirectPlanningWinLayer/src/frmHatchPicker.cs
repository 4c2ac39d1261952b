/*
 * Shows a grid of squares for picking a hatch pattern: a blank "Aucun" square first, then one
 * square for each distinct HatchStyle name. Formulaire_Configurer must be called before the form
 * is shown. It sets the current pattern and builds the squares. Clicking a square stores its
 * pattern in MotifChoisi and closes with OK, while Escape closes with Cancel.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Choix d'un motif de hachures (celui d'un état de marqueur) : chaque motif est montré dans sa
    /// case, « Aucun » en premier ; un clic le choisit (MotifChoisi, -1 pour aucun) et ferme par OK.
    /// </summary>
    public class frmHatchPicker : Form
    {
        private const int TAILLE_CASE = 28;
        private readonly FlowLayoutPanel pnl_Motifs;
        private readonly ToolTip tip_Motif = new ToolTip();

        public frmHatchPicker()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            Text = "Motif";
            pnl_Motifs = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(4) };
            Controls.Add(pnl_Motifs);
            // The size fits eight squares across and eight down. Each square takes 28 pixels plus
            // 3 pixels of margin on each side (34), plus 8 pixels of panel padding: 8 * 34 + 8 =
            // 280.
            ClientSize = new Size(8 * (TAILLE_CASE + 6) + 8, 8 * (TAILLE_CASE + 6) + 8);
            KeyPreview = true;
            // KeyPreview lets the form see Escape even when a square has focus. On Cancel,
            // MotifChoisi keeps the value passed to Formulaire_Configurer.
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) { DialogResult = DialogResult.Cancel; Close(); } };
        }

        /// <summary>Motif choisi ; (HatchStyle)(-1) : aucun motif.</summary>
        public HatchStyle MotifChoisi { get; private set; } = (HatchStyle)(-1);

        /// <summary>Montre les motifs, p_Motif (ou « Aucun » pour -1) encadré comme le motif courant.</summary>
        public void Formulaire_Configurer(HatchStyle p_Motif)
        {
            // This must be set before any square is built, because f_Case compares each pattern
            // with MotifChoisi to give the current one the Fixed3D border.
            MotifChoisi = p_Motif;
            pnl_Motifs.Controls.Clear();
            pnl_Motifs.Controls.Add(f_Case((HatchStyle)(-1), "Aucun"));
            foreach (HatchStyle w_Motif in Enum.GetValues(typeof(HatchStyle)))
            {
                // HatchStyle has several names that share one value, so Enum.GetValues yields some
                // values more than once with the same ToString. Checking by name keeps one square
                // per name.
                if (!pnl_Motifs.Controls.ContainsKey(w_Motif.ToString()))
                    pnl_Motifs.Controls.Add(f_Case(w_Motif, w_Motif.ToString()));
            }
        }

        private PictureBox f_Case(HatchStyle p_Motif, string p_strNom)
        {
            var w_Case = new PictureBox { Name = p_strNom, Size = new Size(TAILLE_CASE, TAILLE_CASE), BorderStyle = p_Motif == MotifChoisi ? BorderStyle.Fixed3D : BorderStyle.FixedSingle, BackColor = Color.White, Tag = p_Motif, Margin = new Padding(3) };
            tip_Motif.SetToolTip(w_Case, p_strNom);
            w_Case.Paint += (s, e) =>
            {
                // The "Aucun" square (-1) is not a valid HatchStyle for HatchBrush, so it keeps
                // only its white background.
                if ((int)p_Motif < 0)
                    return;
                using (var w_Pinceau = new HatchBrush(p_Motif, Color.Black, Color.White))
                    e.Graphics.FillRectangle(w_Pinceau, w_Case.ClientRectangle);
            };
            w_Case.Click += (s, e) =>
            {
                // The caller reads MotifChoisi after the dialog returns OK.
                MotifChoisi = p_Motif;
                DialogResult = DialogResult.OK;
                Close();
            };
            return w_Case;
        }
    }
}
