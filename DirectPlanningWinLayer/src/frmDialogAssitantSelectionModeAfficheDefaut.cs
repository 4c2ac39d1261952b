/*
 * Lists the display modes the current user may use and, on confirmation, stores the chosen one as
 * that user's default. Formulaire_Configurer fills the list from the user's authorised modes once
 * the controls exist and their texts are set. OK and a double click share one handler, which
 * writes the mode through the user's record and closes with DialogResult.OK. Callers read the
 * result from Mode_Affichage_Selectionner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Choix du mode d'affichage de l'utilisateur qui n'en a pas par défaut : les modes qui lui
    /// sont permis, dans leur ordre. OK (ou un double clic) rend le mode dans
    /// Mode_Affichage_Selectionner et le garde comme mode par défaut de l'utilisateur.
    /// </summary>
    public class frmDialogAssitantSelectionModeAfficheDefaut : Form
    {
        private readonly claBag _oBag;
        private readonly ClaLocalisation _oLocal;
        private readonly ClaAppPlanning _oPlanning;

        internal Label lbl_Titre;
        internal ListBox lst_Modes;
        internal Button btn_OK;
        internal Button btn_Annuler;

        public frmDialogAssitantSelectionModeAfficheDefaut(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
            InitializeComponent();
            Formulaire_Localiser();
            Formulaire_Configurer();
        }

        private void InitializeComponent()
        {
            lbl_Titre = new Label { Location = new Point(12, 12), Size = new Size(320, 20), Name = "lbl_Titre" };
            lst_Modes = new ListBox { Location = new Point(12, 36), Size = new Size(320, 180), Name = "lst_Modes", DisplayMember = "LIB_MODE_AFFICHAGE" };
            btn_OK = new Button { Location = new Point(176, 226), Size = new Size(75, 23), Name = "btn_OK" };
            btn_Annuler = new Button { Location = new Point(257, 226), Size = new Size(75, 23), Name = "btn_Annuler", DialogResult = DialogResult.Cancel };
            btn_OK.Click += btn_OK_Click;
            lst_Modes.DoubleClick += btn_OK_Click;
            SuspendLayout();
            Controls.AddRange(new Control[] { lbl_Titre, lst_Modes, btn_OK, btn_Annuler });
            AcceptButton = btn_OK;
            CancelButton = btn_Annuler;
            ClientSize = new Size(344, 261);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmDialogAssitantSelectionModeAfficheDefaut";
            ResumeLayout(false);
        }

        private void Formulaire_Localiser()
        {
            Text = "DirectPlanning 4";
            lbl_Titre.Text = _oLocal.GetText(Asy.Id_Res, "_#1727", "Mode d'affichage");
            btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        private void Formulaire_Configurer()
        {
            lst_Modes.Items.Clear();
            // With no current user the list stays empty and OK is disabled, so only Cancel can
            // close the dialog.
            if (_oPlanning.Utilisateur_Courant != null)
                foreach (dsModeAffichage0.MODE_AFFICHAGERow w_Mode in _oPlanning.Utilisateur_Courant.GetListeModeAffichageAuthorises())
                    lst_Modes.Items.Add(w_Mode);
            // The first authorised mode is preselected so that OK works straight away.
            if (lst_Modes.Items.Count > 0)
                lst_Modes.SelectedIndex = 0;
            btn_OK.Enabled = lst_Modes.Items.Count > 0;
        }

        /// <summary>L'identifiant du mode choisi (1 tant qu'aucun ne l'est).</summary>
        public int Mode_Affichage_Selectionner
        {
            get { return lst_Modes.SelectedItem is dsModeAffichage0.MODE_AFFICHAGERow w_Mode ? w_Mode.ID_MODE_AFFICHAGE : 1; }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Guards the double-click path: with nothing selected the handler returns and the
            // dialog stays open.
            if (lst_Modes.SelectedItem == null)
                return;
            // The default is written only when the user, its management class and its record all
            // exist. Otherwise the dialog still closes with OK, and the caller gets the mode
            // through Mode_Affichage_Selectionner alone.
            var w_Utilisateur = _oPlanning.Utilisateur_Courant?.ClasseGestion?.Enregistrement;
            if (w_Utilisateur != null)
                w_Utilisateur.ID_MODE_AFFICHAGE_DEFAUT = Mode_Affichage_Selectionner;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
