using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Resources
{
    public class MachinesCompatiblesTests
    {
        [Fact]
        public void A_machine_made_compatible_with_an_operation_is_the_one_the_resource_picker_offers_for_it()
        {
            ClaAppPlanning w_oPlanning = Planning();
            foreach (var w_strCode in new[] { "M1", "M2" })
            {
                var w_Row = w_oPlanning.dsRessource.RESSOURCE.NewRow();
                w_Row["COD_RESSOURCE"] = w_strCode;
                w_Row["LIB_RESSOURCE"] = "Machine " + w_strCode;
                w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Row);
            }
            var w_oActivite = new claAppGestionActivite(w_oPlanning.Bag, w_oPlanning);
            w_oActivite.Ajouter("OP1");
            w_oActivite.Enregistrement.LIB_ACTIVITE = "Impression";
            int w_Erreur = 0;
            Assert.True(w_oActivite.Valider(ref w_Erreur));
            w_oActivite.Enregistrer();
            w_oActivite.Charger_RessourceFamille(false);

            // Ce que fait l'écran des machines compatibles quand M1 est posée dans la première famille.
            var w_oLien = new claAppGestionActiviteRessource(w_oPlanning.Bag, w_oPlanning);
            Assert.True(w_oLien.Ajouter("OP1", "M1", w_oActivite.ActiviteFamille.getIdentifiantFamille(1)));
            Assert.True(w_oLien.Valider(ref w_Erreur));
            w_oLien.Enregistrer();

            using (var w_Picker = new frmPickerRessource(w_oPlanning.Bag, w_oPlanning))
            {
                w_Picker.Ajoute_Option(1, "Machines compatibles", true, "OP1");
                w_Picker.Formulaire_Configurer();
                w_Picker.Codes_Filtrer_Liste();
                TreeNode w_Famille = w_Picker.trv_List.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(new object[] { "M1" }, w_Famille.Nodes.Cast<TreeNode>().Select(n => n.Tag).ToArray());

                w_Picker.trv_List.SelectedNode = w_Famille.Nodes[0];
                Cliquer(w_Picker.btn_OK);
                Assert.Equal(new[] { "M1" }, w_Picker._Code_Choisi);
            }
        }
    }
}
