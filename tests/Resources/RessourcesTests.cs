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

        [Fact]
        public void A_resource_holding_tasks_is_not_deleted()
        {
            var w_oPlanning = Planning();
            foreach (var w_strCode in new[] { "M1", "M2" })
            {
                var w_Row = w_oPlanning.dsRessource.RESSOURCE.NewRow();
                w_Row["COD_RESSOURCE"] = w_strCode;
                w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Row);
            }
            var w_Tache = w_oPlanning.dsTache.TACHE.NewRow();
            w_Tache["ID_TACHE"] = 1;
            w_Tache["COD_RESSOURCE"] = "M1";
            w_oPlanning.dsTache.TACHE.Rows.Add(w_Tache);

            claAppGestionRessource w_Ressource = null;
            Assert.True(claAppGestionRessource.Factory(w_oPlanning, "M1", ref w_Ressource));
            Assert.False(w_Ressource.Supprimer());
            Assert.True(claAppGestionRessource.Factory(w_oPlanning, "M2", ref w_Ressource));
            Assert.True(w_Ressource.Supprimer());
            Assert.NotNull(w_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("M1"));
            Assert.Null(w_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("M2"));
        }
    }
}
