using System.Data;
using System.Drawing;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Config
{
    public class ListesConfigTests
    {
        [Fact]
        public void The_reference_data_list_shows_the_values_of_its_datum_under_its_name_and_deletes_one()
        {
            var w_oPlanning = Planning();
            w_oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.Rows.Add((short)3, "Couleurs", (short)1);
            var w_Valeurs = w_oPlanning.dsDonneesReference.DONNEE_REF;
            w_Valeurs.Rows.Add((short)3, "RG", "Rouge", Color.Red.ToArgb());
            w_Valeurs.Rows.Add((short)3, "BL", "Bleu", Color.Blue.ToArgb());
            w_Valeurs.Rows.Add((short)4, "X", "Autre", Color.Gray.ToArgb());
            using (var w_frm = new frmListeDonneesRef(w_oPlanning.Bag, w_oPlanning))
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Modification, 3));
                Assert.Equal("Couleurs", w_frm.Text);
                var w_Vue = (DataView)w_frm.gri_Liste.DataSource;
                Assert.Equal(new[] { "BL", "RG" }, new[] { w_Vue[0]["COD_DONNEE_REF"], w_Vue[1]["COD_DONNEE_REF"] });

                w_frm.gri_Liste.CurrentRowIndex = 1;
                Assert.Single(ConfigTestHelper.Oui(() => w_frm.ts_btn_Liste_Supprimer.PerformClick()));
            }
            Assert.Null(w_Valeurs.FindByNUM_DONNEE_REFCOD_DONNEE_REF(3, "RG"));
            Assert.NotNull(w_Valeurs.FindByNUM_DONNEE_REFCOD_DONNEE_REF(3, "BL"));
        }
    }
}
