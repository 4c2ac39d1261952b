/*
 * Drives the secondary-resource order form through its list view and buttons, then checks both the
 * rows it shows and what reaches the planning. Each test builds a planning with secondary
 * resources and needs using the ChartsTestHelper helpers. It opens the form in modification mode,
 * selects rows and clicks Monter or Descendre. The first test reopens the form to check that OK
 * kept the new order and that Annuler dropped a later move.
 */
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.Charts.ChartsTestHelper;


namespace Tests.Resources
{
    public class ChangementOrdreRessourcesSecondairesTests
    {
        /// <summary>
        /// Renders each list row as need/resource from sub-items 1 and 2, so a whole order compares
        /// as one array, e.g. "Conduite/Opérateurs".
        /// </summary>
        private static string[] Lignes(frmDetailChangementOrdreRessourcesSecondaires p_frm)
        {
            return p_frm.lstOrdre.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "/" + i.SubItems[2].Text).ToArray();
        }

        [Fact]
        public void A_resource_moved_up_keeps_its_new_rank_once_saved_and_a_cancelled_move_is_undone()
        {
            ClaAppPlanning w_oPlanning = Planning();
            int w_Rs1 = RessourceSecondaire(w_oPlanning, "Opérateurs", 2);
            int w_Rs2 = RessourceSecondaire(w_oPlanning, "Régleurs", 1);
            int w_Rs3 = RessourceSecondaire(w_oPlanning, "Caristes", 1);
            int w_IdConduite = Besoin(w_oPlanning, "Conduite", w_Rs1, w_Rs2);
            Besoin(w_oPlanning, "Réglage", w_Rs3);

            using (var w_frm = new frmDetailChangementOrdreRessourcesSecondaires(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification, null);
                w_frm.Show();
                Assert.Equal(new[] { "Conduite/Opérateurs", "Conduite/Régleurs", "Réglage/Caristes" }, Lignes(w_frm));
                // After Show the first row is already selected, so it is cleared here to move row
                // 1 alone; the second test relies on that default selection.
                w_frm.lstOrdre.Items[0].Selected = false;
                w_frm.lstOrdre.Items[1].Selected = true;
                w_frm.btn_Monter.PerformClick();
                // Moving row 1 up swaps it with row 0 inside Conduite; Réglage/Caristes stays
                // last.
                Assert.Equal(new[] { "Conduite/Régleurs", "Conduite/Opérateurs", "Réglage/Caristes" }, Lignes(w_frm));
                Assert.True(w_frm.Formulaire_Controle_Modification());
                Tests.WinLayer.WinLayerTestHelper.Cliquer(w_frm.btn_OK);
            }

            claAppGestionBesoin w_Besoin = null;
            // The need is rebuilt through Factory so the check reads the saved associations, not
            // the form's list: Régleurs now comes before Opérateurs.
            Assert.True(claAppGestionBesoin.Factory(w_oPlanning, w_IdConduite, ref w_Besoin));
            Assert.Equal(new[] { w_Rs2, w_Rs1 }, w_Besoin.Liste_Ressources_Associees().Select(r => r.Identifiant_Ressource_Secondaire));

            using (var w_frm = new frmDetailChangementOrdreRessourcesSecondaires(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification, null);
                w_frm.Show();
                Assert.Equal(new[] { "Conduite/Régleurs", "Conduite/Opérateurs", "Réglage/Caristes" }, Lignes(w_frm));
                w_frm.lstOrdre.Items[0].Selected = false;
                w_frm.lstOrdre.Items[2].Selected = true;
                w_frm.btn_Monter.PerformClick();
                // Moving the last row up puts Réglage/Caristes between the two Conduite rows, so
                // the order is one list across needs.
                Assert.Equal("Réglage/Caristes", Lignes(w_frm)[1]);
                Tests.WinLayer.WinLayerTestHelper.Cliquer(w_frm.btn_Annuler);
            }
            // After Annuler, the ORDRE values of Régleurs, Opérateurs and Caristes are still the
            // saved 1, 2, 3, so the cancelled move never reached the table.
            Assert.Equal(new[] { 1, 2, 3 }, new[] { w_Rs2, w_Rs1, w_Rs3 }.Select(r => (int)w_oPlanning.dsRessourceSecondaire.Besoin_Ressource_Secondaire.Select("ID_RS = " + r)[0]["ORDRE"]));
        }

        [Fact]
        public void Two_selected_resources_moved_down_go_down_one_place_together()
        {
            ClaAppPlanning w_oPlanning = Planning();
            int w_Rs1 = RessourceSecondaire(w_oPlanning, "Opérateurs", 2);
            int w_Rs2 = RessourceSecondaire(w_oPlanning, "Régleurs", 1);
            int w_Rs3 = RessourceSecondaire(w_oPlanning, "Caristes", 1);
            int w_Rs4 = RessourceSecondaire(w_oPlanning, "Soudeurs", 1);
            Besoin(w_oPlanning, "Conduite", w_Rs1, w_Rs2);
            Besoin(w_oPlanning, "Réglage", w_Rs3, w_Rs4);

            using (var w_frm = new frmDetailChangementOrdreRessourcesSecondaires(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification, null);
                w_frm.Show();
                // Row 0 stays selected from Show, so both Conduite rows move down together and
                // Réglage/Caristes, formerly row 2, rises to the top while Soudeurs keeps the last
                // place.
                w_frm.lstOrdre.Items[1].Selected = true;
                w_frm.btn_Descendre.PerformClick();
                Assert.Equal(new[] { "Réglage/Caristes", "Conduite/Opérateurs", "Conduite/Régleurs", "Réglage/Soudeurs" }, Lignes(w_frm));
            }
        }
    }
}
