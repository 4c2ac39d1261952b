/*
 * Tests that a duplicate code is refused in two places: on the technical element detail form, and
 * directly through claAppGestionEntite. In both cases the same message text is expected. Entity
 * codes only clash within the same entity number.
 */
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Config
{
    public class CodesTests
    {
        [Fact]
        public void A_technical_element_code_already_used_is_refused_with_its_message()
        {
            var w_oPlanning = Planning();
            // Configures technical element number 2, which the form is opened on below.
            w_oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows.Add((short)2, "Matière", "Code matière", "Libellé matière");
            var w_Valeurs = w_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE;
            // Code "A" already exists for element 2.
            w_Valeurs.Rows.Add((short)2, "A", "Acier", System.Drawing.Color.Silver.ToArgb(), (short)1);
            using (var w_frm = new frmDetailElementTech(w_oPlanning.Bag, w_oPlanning, null, null))
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Ajout, 2, null));
                w_frm.txt_Cod.BoxText = "A";
                w_frm.txt_Lib.BoxText = "Autre acier";
                // Messages collects the message boxes shown while OK is clicked; at least one must
                // appear.
                Assert.NotEmpty(Messages(() => Cliquer(w_frm.btn_OK)));
                Assert.Equal("Le code « A » existe déjà.", w_frm.ClasseGestion.Dernier_Message);
            }
            // The refused entry was never added, and the existing row keeps its label.
            Assert.Equal(1, w_Valeurs.Count);
            Assert.Equal("Acier", w_Valeurs.FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE(2, "A").LIB_ELEMENT_TECHNIQUE);
        }

        [Fact]
        public void An_entity_code_already_used_in_its_entity_is_refused_and_free_in_another()
        {
            var w_oPlanning = Planning();
            w_oPlanning.dsEntite.ENTITE.Rows.Add((short)1, "C1", "Client 1");
            // Turning message events off keeps the refusal in Dernier_Message without showing a
            // dialog.
            var w_oEntite = new claAppGestionEntite(w_oPlanning.Bag, w_oPlanning) { Active_Evenement_Message = false };
            int w_intChamp = 0;

            Assert.True(w_oEntite.Ajouter(1, "C1"));
            w_oEntite.Enregistrement.LIB_ENTITE = "Doublon";
            // Valider refuses the duplicate and reports field 1 through the ref argument.
            Assert.False(w_oEntite.Valider(ref w_intChamp));
            Assert.Equal(1, w_intChamp);
            Assert.Equal("Le code « C1 » existe déjà.", w_oEntite.Dernier_Message);

            // The same code is accepted under entity 2, because codes are only compared within one
            // entity.
            Assert.True(w_oEntite.Ajouter(2, "C1"));
            w_oEntite.Enregistrement.LIB_ENTITE = "Commande 1";
            Assert.True(w_oEntite.Valider(ref w_intChamp));
            Assert.True(w_oEntite.Enregistrer());
            Assert.NotNull(w_oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE(2, "C1"));
        }
    }
}
