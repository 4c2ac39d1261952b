/*
 * Asks the user to confirm deleting a local database. The caller builds the form, optionally with
 * a bag whose localisation supplies the texts, then calls Formulaire_Configurer with the database
 * name before showing it. Every way of closing goes through OnClosing, which maps the OK flag to
 * DialogResult Yes or No.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmDialogBaseSupprimer : Form
    {
        /// <summary>
        /// Set only by the drop button; OnClosing reads it to choose Yes or No.
        /// </summary>
        private bool _Btn_OK_clic = false;
        private claBag _oBag;
        private ClaLocalisation _oLocal;

        public frmDialogBaseSupprimer() : base()
        {
            InitializeComponent();
            Formulaire_Initialiser();
        }

        public frmDialogBaseSupprimer(claBag p_oBag) : base()
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            InitializeComponent();
            Formulaire_Initialiser();
            Formulaire_Localiser();
        }

        /// <summary>
        /// Receives keys first because the designer sets KeyPreview; Escape closes with the flag
        /// still false, giving No.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Overwrites any DialogResult set elsewhere, so the result depends only on the flag.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (_Btn_OK_clic)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
        }

        #region " Méthodes locales "

        private void Formulaire_Initialiser()
        {
            return;
        }

        private void Formulaire_Localiser()
        {
            lbl_Msg.Text = _oLocal.GetText(Asy.Id_Res, "_#2698", "Suppression de la base (et de toutes ses données)") + " :";
            btn_DropBase.Text = _oLocal.GetText(Asy.Id_Res, "_#2699", "Détruire la base locale");
            btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        #endregion

        #region " Méthodes publiques "

        /// <summary>Avant d'afficher la boîte de dialogue, appeler cette routine pour passer les paramètres nécessaires.</summary>
        public void Formulaire_Configurer(string p_Nom_Base)
        {
            // The parameterless constructor leaves _oLocal null, so the designer texts stay.
            if (_oLocal != null)
            {
                Formulaire_Localiser();
            }
            this.Text = "";
            lbl_NomBase.Text = p_Nom_Base;
            // Focus starts on Annuler, not on the drop button.
            btn_Annuler.Focus();
        }

        #endregion

        #region " Evènements "

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Must be set before Close so OnClosing sees it.
            _Btn_OK_clic = true;
            this.Close();
        }

        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
