/*
 * Checks that the process-information form in add mode numbers the new entry one past the highest
 * existing number. It also checks that pressing OK writes the label and the name and type of zone
 * 2 into the planning's CONFIG_INFO_PROCESS table.
 */
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Zones
{
    public class ConfigInfoProcessTests
    {
        [Fact]
        public void A_new_process_information_is_numbered_after_the_last_and_saves_its_zone_names_and_types()
        {
            var w_oPlanning = Planning();
            var w_Existant = w_oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.NewRow();
            // NUM_INFO_PROCESS is a short. The test later looks the new row up by that type.
            w_Existant["NUM_INFO_PROCESS"] = (short)4;
            w_Existant["LABEL_INFO_PROCESS"] = "Peinture";
            w_oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Rows.Add(w_Existant);

            using (var w_frm = new frmConfigInfoProcess(w_oPlanning.Bag, w_oPlanning, null))
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Ajout, 0));
                // The existing number 4 gives 4 + 1 = 5.
                Assert.Equal("5", w_frm.txt_Num.BoxText);
                w_frm.txt_Lib.BoxText = "Emballage";
                w_frm.Zp_2.Text = "Carton";
                w_frm.Zp_2.TypeDeZone = eNumTypeZone.LISTE_DONNEE_REF;
                Cliquer(w_frm.btn_OK);
            }
            // Rows.Find by the short 5 relies on NUM_INFO_PROCESS being the table's key.
            var w_Row = (dsConfigInfoProcess.CONFIG_INFO_PROCESSRow)w_oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Rows.Find((short)5);
            Assert.NotNull(w_Row);
            Assert.Equal("Emballage", w_Row.LABEL_INFO_PROCESS);
            Assert.Equal("Carton", w_Row.LABEL_PARAM_2);
            // The type is stored as a number, and GetTypeZone turns it back into the zone type.
            Assert.Equal(eNumTypeZone.LISTE_DONNEE_REF, claDataZoneParametrable.GetTypeZone(w_Row.TYPE_PARAM_2));
        }
    }
}
