/*
 * Creates machine R1 and opens the operation detail in add mode with that machine set, then saves
 * operation IMP. It then checks that an IMP–R1 link exists, and that reopening IMP in modification
 * mode locks the code and unit fields.
 */
using System.Data;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    public class DetailOperationTests
    {
        [Fact]
        public void An_operation_created_from_a_machine_is_made_compatible_with_it_and_its_unit_then_stays_locked()
        {
            var w_oPlanning = Planning();
            DataRow w_Ressource = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "R1";
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            claAppGestionRessource w_oRessource = null;
            // `Factory` fills `w_oRessource` by ref, and the form's `Ressource` property receives
            // it.
            claAppGestionRessource.Factory(w_oPlanning, "R1", ref w_oRessource);

            using (var w_frm = new frmDetailOperation(w_oPlanning.Bag, w_oPlanning, null, null) { Ressource = w_oRessource })
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Ajout);
                w_frm.txt_Cod.BoxText = "IMP";
                w_frm.txt_Lib.BoxText = "Impression";
                Cliquer(w_frm.btn_OK);
            }
            Assert.Equal("Impression", w_oPlanning.dsActivite.ACTIVITE.FindByCOD_ACTIVITE("IMP").LIB_ACTIVITE);
            claAppGestionActiviteRessource w_oLien = null;
            // `Factory` succeeds only if saving the form created the IMP–R1 link.
            Assert.True(claAppGestionActiviteRessource.Factory(w_oPlanning, "IMP", "R1", ref w_oLien, true));

            using (var w_frm = new frmDetailOperation(w_oPlanning.Bag, w_oPlanning, null, null))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification, "IMP");
                Assert.True(w_frm.txt_Cod_Unite.ReadOnly);          // une machine compatible fixe l'unité d'œuvre
                // The code field is also read-only when modifying an existing operation.
                Assert.True(w_frm.txt_Cod.ReadOnly);
            }
        }
    }
}
