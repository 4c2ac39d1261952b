/*
 * Tests the entity configuration. Planning_Entites seeds three entities with one value each, with
 * the lot value linked to client C1, and Config gets a configuration object for each entity. The
 * swap test keeps a fixed order: both copies are taken before either paste, the lot's link is
 * moved to slot 2 and stale links are removed, value rows are renumbered through a temporary
 * number 10+n, everything is saved, and only then do the rows take their final numbers and the lot
 * its extra labels. The second test checks name uniqueness and the deletion check against a marker
 * scope.
 */
using System.Data;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Config
{
    public class EntitesConfigTests
    {
        /// <summary>Entités 1 Client (valeur C1), 2 Commande (K1), 3 Lot (L1, liée au client C1).</summary>
        private static ClaAppPlanning Planning_Entites()
        {
            var w_oPlanning = Planning();
            var w_Config = w_oPlanning.dsConfigEntite.CONFIG_ENTITE;
            foreach (var (w_Num, w_Nom) in new[] { (1, "Client"), (2, "Commande"), (3, "Lot") })
            {
                DataRow w_Row = w_Config.NewRow();
                w_Row["NUM_ENTITE"] = (short)w_Num;
                w_Row["LABEL_ENTITE"] = w_Nom;
                // Only the lot (entity 3) gets a link toward entity 1, which is what lets row L1
                // carry COD_ENTITE_LIEE_1.
                w_Row["FLAG_LIAISON_ENTITE_1"] = w_Num == 3;
                w_Config.Rows.Add(w_Row);
            }
            w_oPlanning.dsEntite.ENTITE.Rows.Add((short)1, "C1", "Client 1");
            w_oPlanning.dsEntite.ENTITE.Rows.Add((short)2, "K1", "Commande 1");
            DataRow w_Lot = w_oPlanning.dsEntite.ENTITE.Rows.Add((short)3, "L1", "Lot 1");
            w_Lot["COD_ENTITE_LIEE_1"] = "C1";
            return w_oPlanning;
        }

        private static claAppGestionConfigEntite Config(ClaAppPlanning p_oPlanning, int p_Num)
        {
            claAppGestionConfigEntite w_oConfig = null;
            // Factory hands the object back through the ref argument, and the assert fails the
            // test when it returns false.
            Assert.True(claAppGestionConfigEntite.Factory(p_oPlanning, p_Num, ref w_oConfig));
            w_oConfig.Active_Evenement_Message = false;
            return w_oConfig;
        }

        [Fact]
        public void Two_entities_that_change_places_take_their_values_and_the_links_to_them_along()
        {
            var w_oPlanning = Planning_Entites();
            claAppGestionConfigEntite w_Client = Config(w_oPlanning, 1), w_Commande = Config(w_oPlanning, 2), w_Lot = Config(w_oPlanning, 3);
            // L'écran des entités échange les places 1 et 2 : chacune copie l'autre, puis colle.
            var w_Source = w_Client;
            // Each side copies the other before any paste, so both pastes use the original data.
            // The copies go through separate locals because the ref parameter could replace the
            // variable passed in.
            w_Commande.Copier(ref w_Source);
            var w_Dest = w_Commande;
            w_Client.Copier(ref w_Dest);
            w_Commande.Coller();
            w_Client.Coller();
            // La liaison du lot vers l'entité 1 suit le client à la place 2.
            w_Lot.set_Liaison_Active(2, true);
            w_Lot.set_Liaison_Active(1, false);
            // Slot 1 of the lot's links is shifted to slot 2. The asserts below expect this as
            // COD_ENTITE_LIEE_1 emptied and COD_ENTITE_LIEE_2 holding C1.
            w_Lot.TabLiaisonsDecale[1] = 2;

            Assert.True(w_Lot.Supprime_Liaisons());
            foreach (var w_oConfig in new[] { w_Client, w_Commande })
                w_oPlanning.dsEntite.ENTITE.ReplaceNumEntite(w_oConfig.Numero_Origine, 10 + w_oConfig.Numero_Origine);
            foreach (var w_oConfig in new[] { w_Client, w_Commande, w_Lot })
                Assert.True(w_oConfig.Enregistrer());
            foreach (var w_oConfig in new[] { w_Client, w_Commande })
                w_oPlanning.dsEntite.ENTITE.ReplaceNumEntite(10 + w_oConfig.Numero_Origine, w_oConfig.Numero);
            w_Lot.Libelle_Supplementaires();

            Assert.Equal("Commande", w_oPlanning.dsConfigEntite.CONFIG_ENTITE.FindByNUM_ENTITE(1).LABEL_ENTITE);
            Assert.Equal("Client", w_oPlanning.dsConfigEntite.CONFIG_ENTITE.FindByNUM_ENTITE(2).LABEL_ENTITE);
            Assert.NotNull(w_oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE(1, "K1"));
            Assert.NotNull(w_oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE(2, "C1"));
            DataRow w_RowLot = w_oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE(3, "L1");
            Assert.Equal(string.Empty, w_RowLot["COD_ENTITE_LIEE_1"]);
            Assert.Equal("C1", w_RowLot["COD_ENTITE_LIEE_2"]);
            Assert.Equal("Client 1", w_RowLot["SUP_LIB_ENTITE_2"]);
        }

        [Fact]
        public void Two_active_entities_may_not_share_a_name_and_one_used_by_a_marker_scope_says_so()
        {
            var w_oPlanning = Planning_Entites();
            claAppGestionConfigEntite w_Client = Config(w_oPlanning, 1), w_Commande = Config(w_oPlanning, 2);
            // Leading and trailing spaces and lower case do not hide the duplicate: the check
            // still refuses, and its message names the first entity's label.
            w_Commande.Enregistrement.LABEL_ENTITE = " client ";
            Assert.False(w_Client.Controle_Unicite(ref w_Commande));
            Assert.Equal("Les entités 1 et 2 portent le même nom « Client ».", w_Client.Dernier_Message);
            w_Commande.Active = false;
            // Once the second entity is inactive, the same two names pass.
            Assert.True(w_Client.Controle_Unicite(ref w_Commande));

            // An empty string means nothing blocks deletion. After a marker with extended scope on
            // entity 1 is saved, the returned text names that marker.
            Assert.Equal(string.Empty, w_Client.Controle_Suppression_Possible());
            var w_oMarqueur = new claAppgestionConfigMarqueur(w_oPlanning.Bag, w_oPlanning);
            Assert.True(w_oMarqueur.Ajouter("1"));
            w_oMarqueur.Enregistrement.LABEL_MARQUEUR = "Urgent";
            w_oMarqueur.Enregistrement.FLAG_PORTEE_ETENDUE = true;
            w_oMarqueur.Enregistrement.NUM_ENTITE_PORTEE = 1;
            Assert.True(w_oMarqueur.Enregistrer());
            Assert.Contains("Urgent", w_Client.Controle_Suppression_Possible());
        }
    }
}
