/*
 * Checks that a technical element configuration cannot be deleted while an operation points to its
 * number, and can be deleted once nothing points to it. The test sets up one configuration (number
 * 2), one value "A", a task using that value and an operation in activity family "TOUR". Deleting
 * the configuration must also remove its values and blank the task's matching code column.
 */
using System.Drawing;
using DirectPlanning;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Config
{
    public class ElementsTechniquesTests
    {
        [Fact]
        public void An_element_used_by_an_operation_cannot_be_removed_and_removing_a_free_one_erases_its_values_and_task_codes()
        {
            var w_oPlanning = Planning();
            // The number 2 matches the suffix of the task column COD_ELEMENT_TECHNIQUE_2, which
            // the final assertion relies on.
            w_oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows.Add((short)2, "Matière", "Code matière", "Libellé matière");
            w_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.Rows.Add((short)2, "A", "Acier", Color.Silver.ToArgb(), (short)1);
            var w_Tache = w_oPlanning.dsTache.TACHE.InitNewRow(1);
            w_Tache.COD_RESSOURCE = "M1";
            w_Tache["COD_ELEMENT_TECHNIQUE_2"] = "A";
            w_oPlanning.dsTache.TACHE.AddTACHERow(w_Tache);
            var w_Famille = w_oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE.NewRow();
            w_Famille["ID_ACTIVITE_FAMILLE_RESSOURCE"] = 1;
            w_Famille["COD_ACTIVITE"] = "TOUR";
            w_oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE.Rows.Add(w_Famille);
            var w_Operation = w_oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.NewRow();
            w_Operation["ID_ACTIVITE_FAMILLE_RESSOURCE"] = 1;
            w_Operation["COD_RESSOURCE"] = "M1";
            // This reference blocks deletion, and the family row supplies the "TOUR" code expected
            // in the blocking message.
            w_Operation["NUM_ELEMENT_TECHNIQUE_PASSAGE_1"] = (short)2;
            w_oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.Rows.Add(w_Operation);

            var w_oConfig = new claAppGestionConfigElementTechnique(w_oPlanning.Bag, w_oPlanning) { Active_Evenement_Message = false };
            Assert.True(w_oConfig.Charger(2));
            Assert.Contains("TOUR", w_oConfig.Controle_Suppression_Possible());
            // The task's use of "Acier" shows up only in the non-blocking check.
            Assert.Contains("Acier", w_oConfig.Controle_Suppression_Non_bloquant());

            // Setting the pass column to zero drops the reference, so the blocking check then
            // returns an empty string.
            w_Operation["NUM_ELEMENT_TECHNIQUE_PASSAGE_1"] = (short)0;
            Assert.Equal("", w_oConfig.Controle_Suppression_Possible());
            Assert.True(w_oConfig.Supprimer());
            Assert.True(w_oConfig.Actualise_Planning);
            Assert.Null(w_oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUE(2));
            Assert.Null(w_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE(2, "A"));
            // The task row is kept, and its code for the deleted element becomes an empty string.
            Assert.Equal("", w_Tache["COD_ELEMENT_TECHNIQUE_2"]);
        }
    }
}
