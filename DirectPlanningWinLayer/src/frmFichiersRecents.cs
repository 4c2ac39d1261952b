/*
 * A dialog that lists the user's recent documents from BasesRecentes and returns the chosen one.
 * The constructor sets the texts, and the caller then runs Formulaire_Configurer to fill the list.
 * After an OK result it reads Fichier, and FreeMemory empties the list. The OK button and a double
 * click both go through btn_OK_Click, and the selection decides whether OK is enabled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Documents récents des réglages de l'utilisateur, le plus récent en tête : fichiers de
    /// planning et bases d'un serveur. OK (ou un double clic) rend le document choisi dans Fichier ;
    /// un fichier qui n'existe plus est grisé mais reste ouvrable (l'ouverture le signale).
    /// </summary>
    public class frmFichiersRecents : Form
    {
        private readonly claBag _oBag;
        private readonly ClaLocalisation _oLocal;

        internal Label lbl_Titre;
        internal ListView lvw_Documents;
        internal ColumnHeader col_Nom;
        internal ColumnHeader col_Emplacement;
        internal Button btn_OK;
        internal Button btn_Annuler;

        public frmFichiersRecents(ref claBag p_oBag)
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            InitializeComponent();
            Formulaire_Localiser();
        }

        private void InitializeComponent()
        {
            lbl_Titre = new Label { Location = new Point(12, 9), Size = new Size(560, 20), Name = "lbl_Titre" };
            col_Nom = new ColumnHeader { Width = 200 };
            col_Emplacement = new ColumnHeader { Width = 350 };
            lvw_Documents = new ListView
            {
                Location = new Point(12, 32), Size = new Size(560, 260), Name = "lvw_Documents", View = View.Details,
                FullRowSelect = true, MultiSelect = false, HideSelection = false, HeaderStyle = ColumnHeaderStyle.Nonclickable,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            lvw_Documents.Columns.AddRange(new[] { col_Nom, col_Emplacement });
            btn_OK = new Button { Location = new Point(416, 302), Size = new Size(75, 23), Name = "btn_OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btn_Annuler = new Button { Location = new Point(497, 302), Size = new Size(75, 23), Name = "btn_Annuler", Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            lvw_Documents.SelectedIndexChanged += (s, e) => btn_OK.Enabled = Fichier != null;
            lvw_Documents.DoubleClick += btn_OK_Click;
            btn_OK.Click += btn_OK_Click;
            SuspendLayout();
            Controls.AddRange(new Control[] { lbl_Titre, lvw_Documents, btn_OK, btn_Annuler });
            AcceptButton = btn_OK;
            CancelButton = btn_Annuler;
            ClientSize = new Size(584, 337);
            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmFichiersRecents";
            ResumeLayout(false);
        }

        /// <summary>Le document choisi ; null tant qu'aucun n'est sélectionné.</summary>
        public claFileInfo Fichier
        {
            // Tag holds the claFileInfo set in Formulaire_Configurer, and MultiSelect is false, so
            // at most one item counts.
            get { return lvw_Documents.SelectedItems.Count == 0 ? null : (claFileInfo)lvw_Documents.SelectedItems[0].Tag; }
        }

        private void Formulaire_Localiser()
        {
            Text = _oLocal.GetText(Asy.Id_Res, "_#2643", "Récents");
            lbl_Titre.Text = Text;
            col_Nom.Text = _oLocal.GetText(Asy.Id_Res, "_#1821", "Nom");
            col_Emplacement.Text = _oLocal.GetText(Asy.Id_Res, "_#1586", "Fichier");
            btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        /// <summary>Remplit la liste des documents récents, le premier sélectionné.</summary>
        public bool Formulaire_Configurer()
        {
            lvw_Documents.Items.Clear();
            foreach (claFileInfo w_Document in _oBag.UserGlobalSettings.BasesRecentes)
            {
                string w_strNom = w_Document.Nom_Courant;
                // Without a current name, a file shows its name minus extension (a path ending in
                // atelier.dpl shows "atelier"), while a server base shows FileName.
                if (string.IsNullOrEmpty(w_strNom))
                    w_strNom = w_Document.Est_Fichier ? Path.GetFileNameWithoutExtension(w_Document.FilePath) : w_Document.FileName;
                // Server bases have no path, so their location is shown as HostName\FileName.
                string w_strEmplacement = w_Document.Est_Fichier ? w_Document.FilePath : w_Document.HostName + "\\" + w_Document.FileName;
                var w_Item = new ListViewItem(new[] { w_strNom, w_strEmplacement }) { Tag = w_Document };
                // Only file entries are checked on disk, so a server base is never greyed.
                if (w_Document.Est_Fichier && !File.Exists(w_Document.FilePath))
                    w_Item.ForeColor = SystemColors.GrayText;
                lvw_Documents.Items.Add(w_Item);
            }
            if (lvw_Documents.Items.Count > 0)
                lvw_Documents.Items[0].Selected = true;
            // With an empty list nothing is selected and OK stays disabled. After this, the
            // SelectedIndexChanged handler keeps it in step.
            btn_OK.Enabled = Fichier != null;
            return true;
        }

        /// <summary>Vide la liste des documents, une fois le document choisi ouvert.</summary>
        public void FreeMemory()
        {
            lvw_Documents.Items.Clear();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // A double click with no selected item reaches here and leaves the dialog open.
            if (Fichier == null)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
