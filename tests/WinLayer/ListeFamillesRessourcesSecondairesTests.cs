/*
 * Checks that frmListeFamilleRessourcesSecondaires lists the secondary resource families by their
 * order, and that the Down button swaps their orders in the table and sets Actualise_Affichage.
 */
using System.Data;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.WinLayer
{
    public class ListeFamillesRessourcesSecondairesTests
    {
        [Fact]
        public void The_families_are_listed_in_their_order_and_moved_down_by_the_order_button()
        {
            var w_oPlanning = Planning();
            var w_Table = w_oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire;
            // Rows are given as id, label and order, so Personnel (order 1) is listed before
            // Outillage (order 2).
            w_Table.Rows.Add(10, "Outillage", 2);
            w_Table.Rows.Add(11, "Personnel", 1);
            using (var w_frm = new frmListeFamilleRessourcesSecondaires(w_oPlanning.Bag, w_oPlanning))
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Modification));
                Assert.Equal(2, ((DataView)w_frm.gri_Liste.DataSource).Count);
                Assert.Equal("Personnel", w_frm.gri_Liste[0, 1]);
                // Actualise_Affichage is false right after configuring and becomes true once the
                // move has changed the table.
                Assert.False(w_frm.Actualise_Affichage);

                w_frm.gri_Liste.CurrentRowIndex = 0;
                w_frm.ts_btn_Liste_Down.PerformClick();

                Assert.Equal("Outillage", w_frm.gri_Liste[0, 1]);
                Assert.Equal(2, w_Table.Rows.Find(11)["ORDRE"]);
                Assert.True(w_frm.Actualise_Affichage);
            }
        }
    }
}
