/*
 * Checks that duplicating a technical element value in frmDetailElementTech copies its label into
 * a new row under the same element number, with only the code changed and the copy ordered after
 * its source.
 */
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.WinLayer
{
    public class DetailElementTechTests
    {
        [Fact]
        public void Duplication_copies_the_value_under_a_new_code_of_the_same_element()
        {
            var w_oPlanning = Planning();
            // Configures element 2 for the form to work on, then adds value A under it with order
            // 1.
            w_oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows.Add((short)2, "Matière", "Code matière", "Libellé matière");
            var w_Valeurs = w_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE;
            w_Valeurs.Rows.Add((short)2, "A", "Acier", System.Drawing.Color.Silver.ToArgb(), (short)1);
            using (var w_frm = new frmDetailElementTech(w_oPlanning.Bag, w_oPlanning, null, null))
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Duplication, 2, "A"));
                Assert.Equal("Acier", w_frm.txt_Lib.BoxText);
                w_frm.txt_Cod.BoxText = "B";
                Cliquer(w_frm.btn_OK);

                // Rows are keyed by element number and code, so the copy is found by 2 and B. Its
                // order 2 follows the source's 1, and the count of 2 shows that the source row was
                // kept.
                var w_Copie = (dsElementTechnique0.ELEMENT_TECHNIQUERow)w_Valeurs.Rows.Find(new object[] { (short)2, "B" });
                Assert.Equal("Acier", w_Copie.LIB_ELEMENT_TECHNIQUE);
                Assert.Equal(2, w_Copie.ORDRE);
                Assert.Equal(2, w_Valeurs.Count);
            }
        }
    }
}
