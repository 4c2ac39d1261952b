/*
 * Shows two security options, letting each user remember their login name and password in their
 * Windows profile. Controle_Charger fills the two check boxes from the General/Avance values of
 * the planning's SysRegistre, and Controle_Sauvegarder writes them back. Controle_Localiser
 * replaces the designer texts with resource texts. The password option depends on the name option
 * through chk_Memo_Nom_CheckedChanged.
 */
using System;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class ctlConfigOptions : ctlConfigBase
	{
        public ctlConfigOptions(claBag p_obag)
            : base(p_obag)
        {
            InitializeComponent();
        }

        #region "Localisation"
        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();

            // The title uses the same resource key as the localisation code.
            _strCode_Localisation = "_#2850";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#2850", "Configuration des options avancées", Array.Empty<string>());
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();

            // ' "Sécurité et droits d'accès"
            ln_Securite.Text = Bag.Local.GetText(Asy.Id_Res, "_#1253", "Sécurité et droits d'accès", Array.Empty<string>());
            this.chk_Memo_Nom.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#1254", "Autoriser chaque utilisateur à mémoriser son nom d'utilisateur (login) dans son profil Windows.", Array.Empty<string>());
            this.chk_Memo_Pwd.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#1255", "Autoriser chaque utilisateur à mémoriser son mot de passe dans son profil Windows.", Array.Empty<string>());
        }
        #endregion

        #region "Chargement"
        public override bool Controle_Charger(ClaAppPlanning _oPlanning)
		{
			base.Controle_Charger(_oPlanning);

            // The name box is set first, so its CheckedChanged handler enables or clears the
            // password box before the stored password value is applied. The handler runs only if
            // the value actually changes. The (bool) casts throw if the stored value is not a
            // boxed bool.
            this.chk_Memo_Nom.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Avance, ecleSysRegistre_Avance.AutoriseMemoNom);
			this.chk_Memo_Pwd.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Avance, ecleSysRegistre_Avance.AutoriseMemoPassword);

			return true;
		}
        #endregion

        #region "Sauvegarde"
        public override bool Controle_Sauvegarder(ClaAppPlanning _oPlanning)
		{
			base.Controle_Sauvegarder(_oPlanning);

            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Avance, ecleSysRegistre_Avance.AutoriseMemoNom, this.chk_Memo_Nom.Checked);
			_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Avance, ecleSysRegistre_Avance.AutoriseMemoPassword, this.chk_Memo_Pwd.Checked);

			return true;
		}
        #endregion

        #region "Evenements"
        /// <summary>
        /// The password box starts disabled in the designer. Unchecking the name box also unchecks
        /// the password box, so a later save writes false for AutoriseMemoPassword.
        /// </summary>
        private void chk_Memo_Nom_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_Memo_Nom.Checked)
            {
                this.chk_Memo_Pwd.Enabled = true;
            }
            else
            {
                this.chk_Memo_Pwd.Checked = false;
                this.chk_Memo_Pwd.Enabled = false;
            }
        }
        #endregion
    }
}
