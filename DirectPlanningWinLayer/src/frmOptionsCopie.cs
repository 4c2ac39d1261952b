/*
 * Shows a modal dialog of check boxes that lets the user pick which copy options to apply, and
 * returns them through Options. The caller builds the form, calls Formulaire_Configurer to pass
 * title, message, initial options and which boxes to show, then shows it and reads DialogResult
 * and Options. Each CheckedChanged handler writes its box into _sOptions as it changes, and OK
 * copies the visible boxes once more before hiding the form. Formulaire_Agencer shrinks the form
 * and group box by the height of every hidden box so that no empty rows remain.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using Microsoft.VisualBasic;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Impose les options de suppression du masquage des semaines types durant la copie
    /// </summary>
    public partial class frmOptionsCopie
    {
        #region "*********** CONSTRUCTEUR DE CLASSE *************"

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Constructeur de classe
        /// </summary>
        /// <param name="p_oBag"></param>
        /// -----------------------------------------------------------------------------
        public frmOptionsCopie(claBag p_oBag)
        {
            // The fields must be set before Formulaire_Localiser runs, since it reads _oBag;
            // _blnAfficheSemaineType stays false until Formulaire_Configurer sets it.
            _oBag = p_oBag;
            _blnAfficheAnnuelle = true;
            _blnAfficheFeries = true;

            // InitializeComponent must come before Formulaire_Localiser, which writes into the
            // check boxes and buttons it creates.
            InitializeComponent();
            Formulaire_Localiser();
        }

        #endregion

        #region "********* ATTRIBUTS OU PROPRIETES **************"

        /// <summary>
        /// Holds the values from Formulaire_Configurer as reworked by Formulaire_Agencer and the
        /// check box handlers; it only reflects the user's choice after OK.
        /// </summary>
        public sOptionsCopie Options
        {
            get
            {
                return _sOptions;
            }
        }

        public bool DisplayAnnuelle
        {
            get { return _blnAfficheAnnuelle; }
            set { _blnAfficheAnnuelle = value; }
        }

        public bool DisplayFeries
        {
            get { return _blnAfficheFeries; }
            set { _blnAfficheFeries = value; }
        }

        public bool DisplaySemaine
        {
            get { return _blnAfficheSemaineType; }
            set { _blnAfficheSemaineType = value; }
        }

        #endregion

        #region "************** EVENEMENT *******************"
        /// <summary>
        /// Escape closes the form, and closing a modal form this way leaves DialogResult as Cancel,
        /// as the Annuler button does.
        /// </summary>
        private void frmCalendrierRessouces_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

        }
        #endregion

        #region "********** FONCTION PRIVEES ****************"

        /// <summary>
        /// Configure les textes à affiche dans le formulaire
        /// </summary>
        /// <param name="p_Titre">Titre du formulaire</param>
        /// <param name="p_Texte">Message à afficher</param>
        /// <param name="p_Options">Options de copie</param>
        /// <param name="p_blnAffiche_Annuelle">Afficher l'option Semaine type annuelle</param>
        /// <param name="p_blnAffiche_Feries">Afficher l'option Jours fériés</param>
        /// <param name="p_blnAffiche_Semaine">Afficher l'option Semaine Hebdo</param>
        public void Formulaire_Configurer(string p_Titre,
                                         string p_Texte,
                                         sOptionsCopie p_Options,
                                         bool p_blnAffiche_Annuelle = true,
                                         bool p_blnAffiche_Feries = true,
                                         bool p_blnAffiche_Semaine = true)
        {

            // The stored values are read again by Formulaire_Agencer, which applies them to the
            // controls.
            _strTitre = p_Titre;
            _strTexte = p_Texte;
            _sOptions = p_Options;
            _blnAfficheAnnuelle = p_blnAffiche_Annuelle;
            _blnAfficheFeries = p_blnAffiche_Feries;
            _blnAfficheSemaineType = p_blnAffiche_Semaine;

            Formulaire_Agencer();
        }

        /// <summary>
        /// Ajuste l'interface d'AFF_OptionsCopieur par rapport aux options disponible dans l'appel de la fenêtre
        /// </summary>
        public void Formulaire_Agencer()
        {
            this.Text = _strTitre;
            lbl_Message.Text = _strTexte;

            this.grp_Options.SuspendLayout();
            // Setting Checked fires the CheckedChanged handlers, which already write these values
            // into _sOptions; the annual and holiday boxes always start unchecked whatever the
            // caller passed.
            chk_Semaine_Annuelle.Checked = false; ;
            chk_Semaine_Hebdo.Checked = _sOptions.blnSemaineHebdo;
            chk_Horaires_Jours_Imposes.Checked = _sOptions.blnJoursExceptionnels;
            chk_Jour_Feries.Checked = false;
            _sOptions.blnJoursFeries = false;
            _sOptions.blnSemaineAnnuelle = false;

            chk_Semaine_Annuelle.Visible = _blnAfficheAnnuelle;
            chk_Semaine_Hebdo.Visible = _blnAfficheSemaineType;
            chk_Jour_Feries.Visible = _blnAfficheFeries;

            // Each hidden box removes its own height from both the form and the group box; with
            // the designer's 23-pixel boxes, hiding the annual and holiday boxes takes a 211-pixel
            // client area down to 165.
            if (_blnAfficheAnnuelle == false)
            {
                this.Height -= chk_Semaine_Annuelle.Height;
                grp_Options.Height = grp_Options.Height - chk_Semaine_Annuelle.Height;
            }

            if (_blnAfficheFeries == false)
            {

                this.Height -= chk_Jour_Feries.Height;
                grp_Options.Height = grp_Options.Height - chk_Jour_Feries.Height;
            }

            if (_blnAfficheSemaineType == false)
            {
                this.Height -= chk_Semaine_Hebdo.Height;
                grp_Options.Height = grp_Options.Height - chk_Semaine_Hebdo.Height;
            }
            // The weekly option is reset to whether its box is shown, overriding the value the
            // handler copied at the checked step.
            _sOptions.blnSemaineHebdo = _blnAfficheSemaineType;
            grp_Options.ResumeLayout(true);

        }

        /// <summary>
        /// Charge les libellés du formulaire en fonction du fichier de langue utilisé
        /// </summary>
        public void Formulaire_Localiser()
        {

            // *** Boutons
            btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
            btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1026", "OK");

            // *** Options 
            chk_Semaine_Annuelle.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3131", "Semaine type annuelle");
            chk_Semaine_Hebdo.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3133", "Semaine type hebdomadaire");
            chk_Horaires_Jours_Imposes.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3134", "Horaire journalier imposé (jour type ou horaire exceptionnel)");
            chk_Jour_Feries.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3200", "Jours fériés");

        }

        /// <summary>
        /// Copies only the boxes that are visible, so a hidden option keeps the value
        /// Formulaire_Agencer left in _sOptions.
        /// </summary>
        private void f_EnregistreOptions()
        {
            // Visible reads false while the form itself is hidden, so this copy only takes effect
            // while the dialog is on screen, as it is when OK is clicked.
            if ((chk_Semaine_Annuelle.Visible == true))
            {
                _sOptions.blnSemaineAnnuelle = chk_Semaine_Annuelle.Checked;
            }
            if ((chk_Semaine_Hebdo.Visible == true))
            {
                _sOptions.blnSemaineHebdo = chk_Semaine_Hebdo.Checked;
            }
            if ((chk_Horaires_Jours_Imposes.Visible == true))
            {
                _sOptions.blnJoursExceptionnels = chk_Horaires_Jours_Imposes.Checked;
            }
            if ((chk_Jour_Feries.Visible == true))
            {
                _sOptions.blnJoursFeries = chk_Jour_Feries.Checked;
            }
        }

        #endregion

        #region "************* EVENEMENTS ******************"
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            // The OK click is refused while no box is checked, hidden boxes included; for example,
            // with only the holiday box shown and unchecked, the warning appears and the dialog
            // stays open.
            if (chk_Horaires_Jours_Imposes.Checked == false & chk_Jour_Feries.Checked == false & chk_Semaine_Annuelle.Checked == false & chk_Semaine_Hebdo.Checked == false)
            {
                MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#3179", "Vous devez au moins avoir sélectionner une option"), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            f_EnregistreOptions();
            // Hide is used rather than Close, so the caller can still read Options after the modal
            // call returns.
            this.DialogResult = DialogResult.OK;
            this.Hide();

        }

        private void btn_Annuler_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// These four handlers keep _sOptions in step with each box as soon as it changes,
        /// including changes made in code by Formulaire_Agencer.
        /// </summary>
        private void chk_Semaine_Annuelle_CheckedChanged(object sender, System.EventArgs e)
        {
            _sOptions.blnSemaineAnnuelle = chk_Semaine_Annuelle.Checked;
        }

        private void chk_Semaine_Hebdo_CheckedChanged(object sender, System.EventArgs e)
        {
            _sOptions.blnSemaineHebdo = chk_Semaine_Hebdo.Checked;
        }

        private void chk_Horaires_Jours_Imposes_CheckedChanged(object sender, System.EventArgs e)
        {
            _sOptions.blnJoursExceptionnels = chk_Horaires_Jours_Imposes.Checked;
        }

        private void chk_Jour_Feries_CheckedChanged(object sender, System.EventArgs e)
        {
            _sOptions.blnJoursFeries = chk_Jour_Feries.Checked;
        }
        #endregion

        #region "**************** PARTIE DECLARATION *****************"

        /// <summary>
        /// The bag supplies the localised texts used for labels and the warning message.
        /// </summary>
        private claBag _oBag;
        private string _strTitre;
        private string _strTexte;
        /// <summary>
        /// The working copy of the options, filled by Formulaire_Configurer and updated by the
        /// handlers and by f_EnregistreOptions.
        /// </summary>
        private sOptionsCopie _sOptions;
        private bool _blnAfficheAnnuelle;
        private bool _blnAfficheFeries;
        private bool _blnAfficheSemaineType;

        #endregion

    }
}
