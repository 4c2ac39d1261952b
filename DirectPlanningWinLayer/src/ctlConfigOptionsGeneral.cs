/*
 * Lets the user choose the application language and two startup options, plus a multi-screen
 * option. The multi-screen checkbox and its section line are hidden by the designer but are still
 * loaded and saved. Settings flow from Bag.UserGlobalSettings into the controls in
 * Controle_Charger and back in Controle_Sauvegarder. A private flag, exposed read-only through
 * MultiEcranModifier, records whether the multi-screen checkbox has raised CheckedChanged since
 * the control was built.
 */
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class ctlConfigOptionsGeneral : ctlConfigBase
    {

        /// <summary>
        /// Set only by chk_Multi_Ecran_CheckedChanged and never cleared after construction, so once
        /// true it stays true for the life of the control.
        /// </summary>
        private bool _ChangeMultiEcran;

        public ctlConfigOptionsGeneral(claBag p_obag) : base(p_obag)
        {
            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
            _ChangeMultiEcran = false;
        }

        public bool MultiEcranModifier
        {
            get
            {
                return _ChangeMultiEcran;
            }
        }

        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();
            _strCode_Localisation = "_#2852";
            _strTitre = base.Bag.Local.GetText(Asy.Id_Res, "_#2852", "Options générales");

            // Fills the language list from the current language of Bag.Local, and Controle_Charger
            // selects the saved entry from it through SelectedKey.
            cbo_Langues.Fill(base.Bag.Local.Language);
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            ln_Langues.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1259", "Langue");
            ln_Options.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1260", "Lancement de DirectPlanning");
            ln_Poste.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#3560", "Poste de travail");
            cbo_Langues.LabelText = base.Bag.Local.GetText(Asy.Id_Res, "_#1261", "Langage");
            chk_Dernier_Planning.LabelText = base.Bag.Local.GetText(Asy.Id_Res, "_#1262", "Au lancement de DirectPlanning, ouvrir automatiquement le dernier planning consulté.");
            chk_Recherche_Update.LabelText = base.Bag.Local.GetText(Asy.Id_Res, "_#1263", "Rechercher automatiquement les mises à jour.");
            chk_Multi_Ecran.LabelText = base.Bag.Local.GetText(Asy.Id_Res, "_#3561", "Dans le cas d'un poste de travail à plusieurs écrans, l'action 'maximiser' étend Direct Planning sur l'ensemble des écrans (bureau complet). Dès lors la fenêtre d'alertes se positionne à gauche ou à droite du bureau.");
        }

        public override bool Controle_Valider(ClaAppPlanning _oPlanning)
        {
            base.Controle_Valider(_oPlanning);

            return true;
        }
        public override bool Controle_Charger(ClaAppPlanning _oPlanning)
        {
            base.Controle_Charger(_oPlanning);
            // The language key is passed through as the raw stored object, while the three boolean
            // casts below throw if a setting is null or not a bool.
            cbo_Langues.SelectedKey = base.Bag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.AppLanguage);
            chk_Dernier_Planning.Checked = (bool)base.Bag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.GetDernierPlanningAuDémarrage);
            chk_Recherche_Update.Checked = (bool)base.Bag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.ControlerLesMisesAJour);
            chk_Multi_Ecran.Checked = (bool)base.Bag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.Multi_Ecran);

            return true;
        }
        public override bool Controle_Sauvegarder(ClaAppPlanning _oPlanning)
        {
            base.Controle_Sauvegarder(_oPlanning);
            // Writes back the same four settings that Controle_Charger reads, storing the language
            // as whatever SelectedKey returns.
            base.Bag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.AppLanguage, cbo_Langues.SelectedKey);
            base.Bag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.GetDernierPlanningAuDémarrage, chk_Dernier_Planning.Checked);
            base.Bag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.ControlerLesMisesAJour, chk_Recherche_Update.Checked);
            base.Bag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.Multi_Ecran, chk_Multi_Ecran.Checked);
            return true;
        }

        private void chk_Multi_Ecran_CheckedChanged(object sender, EventArgs e)
        {
            // Any change, checking or unchecking, sets the flag. It does not compare the box with
            // the loaded value, so toggling the box twice still leaves the flag true.
            _ChangeMultiEcran = true;
        }
    }
}
