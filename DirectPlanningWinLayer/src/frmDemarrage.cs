/*
 * Borderless, topmost splash screen, centred on the screen, showing the product name, the running
 * assembly's version and a startup status line.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Ecran de démarrage, montré par Main pendant l'initialisation (trois secondes au moins) :
    /// le nom du produit et la version du programme, sans bordure, au centre de l'écran.
    /// </summary>
    public class frmDemarrage : Form
    {
        internal Label lbl_Produit;
        internal Label lbl_Version;
        internal Label lbl_Etat;

        public frmDemarrage()
        {
            InitializeComponent();
            // Read from the executing assembly's version, so the text follows the build instead of
            // being fixed.
            lbl_Version.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void InitializeComponent()
        {
            lbl_Produit = new Label { Location = new Point(20, 40), Size = new Size(420, 50), Name = "lbl_Produit", Text = "DirectPlanning 4", Font = new Font(FontFamily.GenericSansSerif, 24f, FontStyle.Bold), ForeColor = Color.White };
            lbl_Version = new Label { Location = new Point(24, 96), Size = new Size(416, 20), Name = "lbl_Version", ForeColor = Color.White };
            lbl_Etat = new Label { Location = new Point(24, 190), Size = new Size(416, 20), Name = "lbl_Etat", Text = "Démarrage…", ForeColor = Color.White };
            SuspendLayout();
            Controls.AddRange(new Control[] { lbl_Produit, lbl_Version, lbl_Etat });
            BackColor = Color.FromArgb(0, 84, 147);
            ClientSize = new Size(460, 230);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Name = "frmDemarrage";
            Text = "DirectPlanning 4";
            ResumeLayout(false);
        }
    }
}
