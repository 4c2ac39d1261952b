/*
 * Checks the data classes for secondary resource families and for secondary resources on a bare
 * planning. Each object is reused for several records: `Ajouter` starts a new one, then `Valider`
 * and `Enregistrer` store it. `Factory` reloads a stored record into the same reference. One test
 * covers family order and the default family. The other covers refusing to delete a resource that
 * a need uses, and dropping unsaved edits on reload.
 */
using System.Data;
using System.Linq;
using DirectPlanning;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Resources
{
    public class RessourcesSecondairesTests
    {
        [Fact]
        public void A_family_is_added_last_and_a_new_resource_goes_in_the_first_family()
        {
            var w_oPlanning = Planning();
            var w_Famille = new claAppGestionFamilleRessourceSecondaire(w_oPlanning.Bag, w_oPlanning);
            // `Valider` can write into `w_NumChamp`, which is passed by reference.
            int w_NumChamp = -1;
            foreach (var w_strLibelle in new[] { "Opérateurs", "Outillage" })
            {
                Assert.True(w_Famille.Ajouter(w_strLibelle));
                Assert.True(w_Famille.Valider(ref w_NumChamp));
                Assert.True(w_Famille.Enregistrer());
            }
            Assert.Equal(new[] { "Opérateurs", "Outillage" }, claAppGestionFamilleRessourceSecondaire.get_Liste_Famille(w_oPlanning.Bag, ref w_oPlanning).Select(f => f.Libelle));
            // After two additions, the object holds the second family, which has identifier 2 and
            // order 2, so a new family goes last.
            Assert.Equal(2, w_Famille.Identifiant);
            Assert.Equal(2, w_Famille.Ordre);

            var w_Ressource = new claAppGestionRessourceSecondaire(w_oPlanning.Bag, w_oPlanning);
            Assert.True(w_Ressource.Ajouter(eTypeRS.Ressource_Quantitative));
            w_Ressource.Libelle = "Régleurs";
            Assert.True(w_Ressource.Enregistrer());
            // No family was given, so the resource goes into family 1, the first one.
            Assert.Equal(1, w_Ressource.Identifiant_Famille);

        }

        [Fact]
        public void A_resource_used_by_a_need_is_not_deleted_and_reloading_drops_pending_changes()
        {
            var w_oPlanning = Planning();
            var w_Ressource = new claAppGestionRessourceSecondaire(w_oPlanning.Bag, w_oPlanning);
            foreach (var w_strLibelle in new[] { "Caristes", "Régleurs" })
            {
                w_Ressource.Ajouter(eTypeRS.Ressource_Quantitative);
                w_Ressource.Libelle = w_strLibelle;
                w_Ressource.Enregistrer();
            }
            // This link row is added by hand. Need 7 has no need record; the row only needs to
            // point at resource 1.
            var w_Lien = w_oPlanning.dsRessourceSecondaire.Besoin_Ressource_Secondaire.NewRow();
            w_Lien["ID_BESOIN"] = 7;
            w_Lien["ID_RS"] = 1;
            w_oPlanning.dsRessourceSecondaire.Besoin_Ressource_Secondaire.Rows.Add(w_Lien);

            Assert.True(claAppGestionRessourceSecondaire.Factory(w_oPlanning, 1, ref w_Ressource, true));
            // Resource 1 now counts as used by a need, so deleting it fails.
            Assert.True(w_Ressource.EstAffecterBesoin());
            Assert.False(w_Ressource.Supprimer());

            Assert.True(claAppGestionRessourceSecondaire.Factory(w_oPlanning, 2, ref w_Ressource, true));
            w_Ressource.Libelle = "Modifié";
            // Loading resource 2 again replaces the unsaved label with the stored one.
            Assert.True(claAppGestionRessourceSecondaire.Factory(w_oPlanning, 2, ref w_Ressource, true));
            Assert.Equal("Régleurs", w_Ressource.Libelle);
            Assert.True(w_Ressource.Supprimer());
            // The deletion removes the row from the data table itself.
            Assert.Null(w_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.Rows.Find(2));
        }
    }
}
