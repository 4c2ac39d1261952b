/*
 * Lets the user pick the default spreadsheet application and enter a default date format for each
 * of the two applications, all kept in Bag.UserGlobalSettings. Controle_Charger copies the stored
 * choice and formats into the controls, and Controle_Sauvegarder writes them back.
 * Controle_Localiser sets the captions, building each group title from the matching radio button's
 * text.
 */
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class ctlConfigOptionsExcel : ctlConfigBase
    {
        public ctlConfigOptionsExcel(claBag p_obag) : base(p_obag)
        {

            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
        }

        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();
            _strCode_Localisation = "_#2851";
            _strTitre = base.Bag.Local.GetText(Asy.Id_Res, "_#2851", "Options tableurs");
        }
        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();

            grp_Tableur.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1256", "Choix du tableur");
            // The product names are set as literals, not localised, and must be assigned before
            // the group titles below, which pass them as the argument for %1.
            rad_Excel.Text = "Microsoft Excel";
            rad_OpenOffice.Text = "OpenOffice Calc";
            grp_Excel.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1257", "Configuration %1", rad_Excel.Text);
            txt_Excel_DateDefaut.LabelText = base.Bag.Local.GetText(Asy.Id_Res, "_#1258", "Format pour la date par défaut");
            grp_oo.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1257", "Configuration %1", rad_OpenOffice.Text);
            // Reuses the Excel label so both boxes show the same caption, so it must run after the
            // Excel label is set just above.
            txt_OpenOffice_DateDefaut.LabelText = txt_Excel_DateDefaut.LabelText;
        }
        public override bool Controle_Valider(ClaAppPlanning _oPlanning)
        {
            base.Controle_Valider(_oPlanning);

            return true;
        }
        public override bool Controle_Charger(ClaAppPlanning _oPlanning)
        {
            base.Controle_Charger(_oPlanning);
            // Both buttons are cleared first so that only the branch below decides which one ends
            // up checked.
            rad_Excel.Checked = false;
            rad_OpenOffice.Checked = false;
            object oChoix = base.Bag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.DefaultSpreadsheet);
            // Only a boxed int equal to 1 selects OpenOffice Calc. A stored 0, null, another
            // number or a value of another type, such as a boxed long 1, falls back to Excel.
            if (oChoix is int && ((int)oChoix) == 1)
            {
                rad_OpenOffice.Checked = true;
            }
            else
            {
                rad_Excel.Checked = true;
            }
            // These direct casts throw if a stored format is not a string, and a null setting
            // passes null to BoxText.
            txt_Excel_DateDefaut.BoxText = (string)base.Bag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.SpreadsheetDateDefaultFormat);
            txt_OpenOffice_DateDefaut.BoxText = (string)base.Bag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.OpenOfficeDateDefaultFormat);

            return true;
        }
        public override bool Controle_Sauvegarder(ClaAppPlanning _oPlanning)
        {
            // Stores 1 for OpenOffice Calc and 0 otherwise, matching the test in Controle_Charger,
            // so a saved choice loads back into the same radio button.
            if (rad_OpenOffice.Checked)
            {
                base.Bag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.DefaultSpreadsheet, 1);
            }
            else
            {
                base.Bag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.DefaultSpreadsheet, 0);
            }
            base.Bag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.SpreadsheetDateDefaultFormat, txt_Excel_DateDefaut.BoxText);
            base.Bag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.OpenOfficeDateDefaultFormat, txt_OpenOffice_DateDefaut.BoxText);
            return true;
        }
    }
}
