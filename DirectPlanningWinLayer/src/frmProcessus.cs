using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>Fenêtre des notifications du planning (traitements en cours, imports...), montrée au-dessus sans prendre la main.</summary>
    public class frmProcessus : Form
    {
        private readonly TextBox txt_Contenu = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, BorderStyle = BorderStyle.None };

        public frmProcessus()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(320, 160);
            txt_Contenu.BackColor = SystemColors.Info;
            Controls.Add(txt_Contenu);
        }

        /// <summary>Texte des notifications.</summary>
        public string Contenu
        {
            get { return txt_Contenu.Text; }
            set { txt_Contenu.Text = value ?? string.Empty; }
        }

        protected override bool ShowWithoutActivation => true;

        /// <summary>Montre p_frm au premier plan, sans l'activer : la fenêtre active garde la main.</summary>
        public static void ShowInactiveTopmost(Form p_frm)
        {
            p_frm.TopMost = true;
            p_frm.Show();
        }
    }
}
