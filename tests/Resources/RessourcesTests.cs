using DirectPlanning;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Resources
{
    public class RessourcesTests
    {
        [Fact]
        public void A_new_resource_needs_a_section_of_the_planning_and_is_placed_last()
        {
            var w_oPlanning = Planning();
            var w_Groupe = w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.NewRow();
            w_Groupe["COD_GROUPE_RESSOURCE"] = "IMP";
            w_Groupe["LIB_GROUPE_RESSOURCE"] = "Impression";
            w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Rows.Add(w_Groupe);
            var w_Ressource = new claAppGestionRessource(w_oPlanning.Bag, w_oPlanning) { Active_Evenement_Message = false };
            int w_NumChamp = 0;

            foreach (var w_strCode in new[] { "M1", "M2" })
            {
                Assert.True(w_Ressource.Ajouter(w_strCode));
                w_Ressource.Enregistrement.LIB_RESSOURCE = "Machine " + w_strCode;
                w_Ressource.Enregistrement.COD_GROUPE_RESSOURCE = "XXX";
                Assert.False(w_Ressource.Valider(ref w_NumChamp));
                Assert.Equal(3, w_NumChamp);
                w_Ressource.Enregistrement.COD_GROUPE_RESSOURCE = "IMP";
                Assert.True(w_Ressource.Valider(ref w_NumChamp));
                Assert.True(w_Ressource.Enregistrer());
            }

            Assert.Equal(2, w_Ressource.Ordre);
            Assert.Equal("Impression", w_Ressource.Libelle_Section);
        }

    }
}
