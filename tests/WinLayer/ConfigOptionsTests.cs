/*
 * Drives the spreadsheet options control through its initialise, load and save steps on a fresh
 * claBag, then checks that the chosen spreadsheet and the date format reach the user global
 * settings.
 */
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.WinLayer
{
    public class ConfigOptionsTests
    {
        [Fact]
        public void The_spreadsheet_page_loads_and_saves_the_user_settings()
        {
            var w_oBag = new claBag();
            using (var w_ctl = new ctlConfigOptionsExcel(w_oBag))
            {
                w_ctl.Controle_Initialiser();
                // Loading with null leaves the default state, in which the Excel option is
                // checked.
                w_ctl.Controle_Charger(null);
                Assert.True(w_ctl.rad_Excel.Checked);
                Assert.Equal("Options tableurs", w_ctl.Titre);

                w_ctl.rad_OpenOffice.Checked = true;
                w_ctl.txt_Excel_DateDefaut.BoxText = "yyyy-MM-dd";
                Assert.True(w_ctl.Controle_Sauvegarder(null));

                // Choosing OpenOffice is stored as 1 under DefaultSpreadsheet.
                Assert.Equal(1, w_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.DefaultSpreadsheet));
                Assert.Equal("yyyy-MM-dd", w_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.SpreadsheetDateDefaultFormat));
            }
        }
    }
}
