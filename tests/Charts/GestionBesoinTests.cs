/*
 * Tests claAppGestionBesoin directly. The first test edits a need's ordered resource list and
 * cancels the edits. The second checks that a need used by a task cannot be deleted, while a free
 * need can be, along with its resource links. Ressources reads a need's associated resource ids in
 * order.
 */
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;
using static Tests.Charts.ChartsTestHelper;

namespace Tests.Charts
{
    public class GestionBesoinTests
    {
        private static int[] Ressources(claAppGestionBesoin p_Besoin)
        {
            // Returns the ids in the order the need holds them, which the assertions compare
            // position by position.
            return p_Besoin.Liste_Ressources_Associees().Select(r => r.Identifiant_Ressource_Secondaire).ToArray();
        }

        [Fact]
        public void A_needs_resources_keep_the_order_given_and_cancel_puts_them_back()
        {
            ClaAppPlanning w_oPlanning = Planning();
            int w_Rs1 = RessourceSecondaire(w_oPlanning, "Opérateurs", 2);
            int w_Rs2 = RessourceSecondaire(w_oPlanning, "Régleurs", 1);
            int w_Rs3 = RessourceSecondaire(w_oPlanning, "Caristes", 1);
            int w_IdBesoin = Besoin(w_oPlanning, "Conduite", w_Rs1, w_Rs2);
            claAppGestionBesoin w_Besoin = null;
            Assert.True(claAppGestionBesoin.Factory(w_oPlanning, w_IdBesoin, ref w_Besoin));
            // Only resources not yet associated are offered, so only Rs3.
            Assert.Equal(new[] { w_Rs3 }, w_Besoin.Liste_Ressources_Disponibles().Select(r => r.Identifiant_Ressource_Secondaire));

            // Inserts Rs3 right after Rs1: [Rs1, Rs2] becomes [Rs1, Rs3, Rs2].
            w_Besoin.Insere_Ressource_Secondaire(w_Rs3, w_Rs1);
            Assert.Equal(new[] { w_Rs1, w_Rs3, w_Rs2 }, Ressources(w_Besoin));
            // Moves Rs1 one place down, giving [Rs3, Rs1, Rs2]; removing Rs2 then leaves [Rs3,
            // Rs1].
            w_Besoin.ChangeOrdreRessource(true, w_Rs1);
            w_Besoin.Retire_Ressource_Secondaire(w_Rs2);
            Assert.Equal(new[] { w_Rs3, w_Rs1 }, Ressources(w_Besoin));
            Assert.True(w_Besoin.EstModifie);
            // Each associated entry also exposes the resource's label, here for Rs1 in second
            // position.
            Assert.Equal("Opérateurs", w_Besoin.Liste_Ressources_Associees()[1]["Libelle"]);

            // Annuler restores the order from before the edits and clears EstModifie.
            w_Besoin.Annuler();
            Assert.Equal(new[] { w_Rs1, w_Rs2 }, Ressources(w_Besoin));
            Assert.False(w_Besoin.EstModifie);
            // The need row's SUP_NB_RS_AFFECTES column holds 2 again, matching the two restored
            // resources.
            Assert.Equal(2, w_oPlanning.dsRessourceSecondaire.BESOIN.Rows.Find(w_IdBesoin)["SUP_NB_RS_AFFECTES"]);
        }

        [Fact]
        public void A_need_a_task_carries_is_not_deleted_and_a_free_one_leaves_with_its_resources()
        {
            ClaAppPlanning w_oPlanning = Planning();
            int w_Rs = RessourceSecondaire(w_oPlanning, "Opérateurs", 2);
            int w_IdPorte = Besoin(w_oPlanning, "Conduite", w_Rs);
            int w_IdLibre = Besoin(w_oPlanning, "Réglage", w_Rs);
            Tache(w_oPlanning, 1, "R1", Lundi.AddHours(8), Lundi.AddHours(9));
            BesoinTache(w_oPlanning, 1, w_IdPorte, 1);

            claAppGestionBesoin w_Besoin = null;
            claAppGestionBesoin.Factory(w_oPlanning, w_IdPorte, ref w_Besoin);
            // With message events off, the refusal text is only stored in Dernier_Message, so no
            // dialog blocks the test.
            w_Besoin.Active_Evenement_Message = false;
            // Task 1 carries this need, so deletion is refused and the message names the need.
            Assert.False(w_Besoin.Supprimer());
            Assert.Contains("Conduite", w_Besoin.Dernier_Message);
            // Factory is called again with the same variable for the second need; the extra true
            // argument is passed along with it.
            claAppGestionBesoin.Factory(w_oPlanning, w_IdLibre, ref w_Besoin, true);
            Assert.True(w_Besoin.Supprimer());

            Assert.Equal(new[] { "Conduite" }, claAppGestionBesoin.getListeBesoins(w_oPlanning.Bag, w_oPlanning).Select(b => b.Libelle));
            // CurrentRows leaves out deleted rows, so only the remaining need's link to the
            // resource is counted.
            Assert.Single(w_oPlanning.dsRessourceSecondaire.Besoin_Ressource_Secondaire.Select("", "", System.Data.DataViewRowState.CurrentRows));
        }
    }
}
