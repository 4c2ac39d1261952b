/*
 * Shows a fixed dialog that announces a newer version than the installed one and lets the user
 * open the download site. The caller builds the form with the bag and the planning, then calls
 * Formulaire_Configurer with the version found before showing it; that call fills both version
 * labels and writes a journal line through the bag. Télécharger opens SITE_MISES_A_JOUR, shows any
 * launch error in a message box and closes with OK, while Fermer or Escape closes with Cancel.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Annonce d'une nouvelle version : la version trouvée sur le site des mises à jour et celle
    /// installée. Télécharger ouvre la page de téléchargement dans le navigateur.
    /// </summary>
    public class frmMiseAJourDisponible : Form
    {
        /// <summary>Le site des mises à jour (celui où frmMain lit la dernière version).</summary>
        public const string SITE_MISES_A_JOUR = "https://updates.example";

        private readonly claBag _oBag;
        private readonly ClaLocalisation _oLocal;
        private readonly ClaAppPlanning _oPlanning;

        internal Label lbl_Message;
        internal Label lbl_Version_Disponible;
        internal Label lbl_Version_Installee;
        internal Button btn_Telecharger;
        internal Button btn_Fermer;

        public frmMiseAJourDisponible(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            // The localisation object is taken from the bag once; Formulaire_Localiser and
            // Formulaire_Configurer both read it.
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
            // The controls must exist before Formulaire_Localiser sets their texts, so these two
            // calls must stay in this order.
            InitializeComponent();
            Formulaire_Localiser();
        }

        private void InitializeComponent()
        {
            lbl_Message = new Label { Location = new Point(12, 12), Size = new Size(400, 34), Name = "lbl_Message", Font = new Font(Font, FontStyle.Bold) };
            lbl_Version_Disponible = new Label { Location = new Point(12, 52), Size = new Size(400, 20), Name = "lbl_Version_Disponible" };
            lbl_Version_Installee = new Label { Location = new Point(12, 76), Size = new Size(400, 20), Name = "lbl_Version_Installee" };
            btn_Telecharger = new Button { Location = new Point(176, 108), Size = new Size(155, 23), Name = "btn_Telecharger" };
            btn_Fermer = new Button { Location = new Point(337, 108), Size = new Size(75, 23), Name = "btn_Fermer", DialogResult = DialogResult.Cancel };
            btn_Telecharger.Click += btn_Telecharger_Click;
            SuspendLayout();
            Controls.AddRange(new Control[] { lbl_Message, lbl_Version_Disponible, lbl_Version_Installee, btn_Telecharger, btn_Fermer });
            CancelButton = btn_Fermer;
            ClientSize = new Size(424, 143);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmMiseAJourDisponible";
            ResumeLayout(false);
        }

        private void Formulaire_Localiser()
        {
            Text = "DirectPlanning 4";
            lbl_Message.Text = _oLocal.GetText(Asy.Id_Res, "_#3409", "Une nouvelle version de DirectPlanning est disponible.");
            btn_Telecharger.Text = "Télécharger";
            btn_Fermer.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");
        }

        /// <summary>Montre la version trouvée, p_Version, à côté de la version installée.</summary>
        public bool Formulaire_Configurer(Version p_Version)
        {
            // Kept so the caller can read back, after the dialog closes, the version it was
            // configured with.
            Version_Disponible = p_Version;
            lbl_Version_Disponible.Text = _oLocal.GetText(Asy.Id_Res, "_#2082", "Version") + " : " + p_Version;
            lbl_Version_Installee.Text = _oLocal.GetText(Asy.Id_Res, "_#2082", "Version") + " (DirectPlanning 4) : " + claGlobalInfo.Version_Produit;
            _oBag.AjouterJournal("Nouvelle version disponible : " + p_Version);
            // Always true; nothing in this method reports a failure.
            return true;
        }

        public Version Version_Disponible { get; private set; }

        private void btn_Telecharger_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(SITE_MISES_A_JOUR);
            }
            catch (Exception ex) when (ex is System.ComponentModel.Win32Exception || ex is InvalidOperationException)
            {
                MessageBox.Show(this, ex.Message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Reached after a successful start and after a caught failure alike, so the caller
            // sees OK whenever Télécharger was clicked.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
