/*
 * Checks production resources on a bare planning. Adding a resource is validated against the
 * resource sections of the planning, and resources are ordered in the order they were entered. The
 * resource tree lists sections with their resources in that order. A resource returns its planned
 * tasks and its tasks to plan as two separate lists, each sorted by date.
 */
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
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
            // A single section, IMP, is the only valid group code in this test.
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
                // The unknown code XXX makes validation fail, and field number 3 is reported as
                // the one in error.
                w_Ressource.Enregistrement.COD_GROUPE_RESSOURCE = "XXX";
                Assert.False(w_Ressource.Valider(ref w_NumChamp));
                Assert.Equal(3, w_NumChamp);
                w_Ressource.Enregistrement.COD_GROUPE_RESSOURCE = "IMP";
                Assert.True(w_Ressource.Valider(ref w_NumChamp));
                Assert.True(w_Ressource.Enregistrer());
            }

            // After the loop, the object holds M2, the second resource entered, which is ranked 2.
            Assert.Equal(2, w_Ressource.Ordre);
            Assert.Equal("Impression", w_Ressource.Libelle_Section);
            Assert.NotNull(w_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("M2"));
        }


        [Fact]
        public void The_resource_tree_shows_each_section_with_its_resources_in_order_and_a_ticked_resource_is_selected()
        {
            var w_oPlanning = Planning();
            var w_Groupe = w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.NewRow();
            w_Groupe["COD_GROUPE_RESSOURCE"] = "IMP";
            w_Groupe["LIB_GROUPE_RESSOURCE"] = "Impression";
            w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Rows.Add(w_Groupe);
            var w_Ressource = new claAppGestionRessource(w_oPlanning.Bag, w_oPlanning) { Active_Evenement_Message = false };
            int w_NumChamp = 0;
            // M2 is entered before M1. The tree must follow that order, not the order of the
            // codes.
            foreach (var w_strCode in new[] { "M2", "M1" })
            {
                Assert.True(w_Ressource.Ajouter(w_strCode));
                w_Ressource.Enregistrement.LIB_RESSOURCE = "Machine " + w_strCode;
                w_Ressource.Enregistrement.COD_GROUPE_RESSOURCE = "IMP";
                Assert.True(w_Ressource.Valider(ref w_NumChamp));
                Assert.True(w_Ressource.Enregistrer());
            }

            using (var w_Arbre = new ctlRessourceTreeView { oPlanning = w_oPlanning })
            {
                w_Arbre.Charger(true, false);
                TreeNode w_Section = w_Arbre.tvw_Select.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Impression", w_Section.Text);
                Assert.Equal(new object[] { "M2", "M1" }, w_Section.Nodes.Cast<TreeNode>().Select(n => n.Tag).ToArray());

                // Ticking the second child selects M1, and only M1.
                w_Arbre.tvw_Select.CheckNode(w_Section.Nodes[1]);
                Assert.Equal(new object[] { "M1" }, w_Arbre.Ressource_SelectedList.ToArray());
            }
        }

        [Fact]
        public void A_resource_lists_its_planned_tasks_and_its_tasks_to_plan_each_in_date_order_as_its_task_list_is_built_from_them()
        {
            var w_oPlanning = Planning();
            var w_Row = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Row["COD_RESSOURCE"] = "M1";
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Row);
            var w_Lundi = new System.DateTime(2025, 3, 3, 8, 0, 0);
            // Each tuple gives an id, a resource, a day offset and the to-plan flag. For M1, tasks
            // 2, 5 and 1 are planned on days 0, 1 and 2, and task 4 is still to plan. Task 3
            // belongs to M2.
            foreach (var (w_Id, w_strRessource, w_intJour, w_blnAPlanifier) in new[] { (1L, "M1", 2, false), (2L, "M1", 0, false), (3L, "M2", 1, false), (4L, "M1", 1, true), (5L, "M1", 1, false) })
            {
                var w_Tache = w_oPlanning.dsTache.TACHE.InitNewRow(w_Id);
                w_Tache.COD_RESSOURCE = w_strRessource;
                w_Tache.DATE_DEBUT_TACHE = w_Lundi.AddDays(w_intJour);
                w_Tache.DATE_FIN_TACHE = w_Lundi.AddDays(w_intJour).AddHours(2);
                w_Tache.FLAG_TACHE_A_PLANIFIER = w_blnAPlanifier;
                w_oPlanning.dsTache.TACHE.AddTACHERow(w_Tache);
            }
            claAppGestionRessource w_Ressource = null;
            Assert.True(claAppGestionRessource.Factory(w_oPlanning, "M1", ref w_Ressource));

            // Planned tasks come back by start date, which gives 2, 5, 1. Task 4 appears only in
            // the to-plan list.
            Assert.Equal(new[] { 2L, 5L, 1L }, w_Ressource.getListeTaches(false).Cast<System.Data.DataRowView>().Select(v => (long)v["ID_TACHE"]).ToArray());
            Assert.Equal(new[] { 4L }, w_Ressource.getListeTaches(true).Cast<System.Data.DataRowView>().Select(v => (long)v["ID_TACHE"]).ToArray());
        }
    }
}
