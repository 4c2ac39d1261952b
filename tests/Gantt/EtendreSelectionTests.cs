using System.Linq;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Gantt
{
    /// <summary>« Etendre la sélection » (ruban Edition) et le menu d'extension de la tâche du Gantt.</summary>
    [Collection("WinForms")]
    public class EtendreSelectionTests
    {
        [Fact]
        public void Extending_the_selection_of_task_1_to_the_same_resource_selects_the_tasks_of_M1_and_the_Gantt_menu_offers_the_same_criteria()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                frmMain w_frm = w_oTest.Main;
                var w_Gantt = w_oTest.Gantt;
                var w_Ruban = w_frm.rbtEdition_Etendre_selection.DropDownItems.Cast<RibbonItem>().ToList();
                var w_Menu = w_Gantt.pop_Tache_Etendre_Selection.DropDownItems.Cast<ToolStripItem>().ToList();

                // Les critères relatifs à la tâche courante, dans le ruban comme dans le menu du Gantt.
                Assert.Equal(new[] { "Même ressource", "Même ressource après la tâche courante" }, w_Ruban.Select(i => i.Text).OrderBy(t => t));
                Assert.Equal(w_Ruban.Select(i => i.Text), w_Menu.Select(i => i.Text));
                // Les listes rechargées remplacent leurs entrées.
                w_frm.Configuration_Menu_Charger();
                Assert.Equal(2, w_frm.rbtEdition_Etendre_selection.DropDownItems.Count);
                Assert.Equal(2, w_Gantt.pop_Tache_Etendre_Selection.DropDownItems.Count);
                w_Ruban = w_frm.rbtEdition_Etendre_selection.DropDownItems.Cast<RibbonItem>().ToList();
                w_Menu = w_Gantt.pop_Tache_Etendre_Selection.DropDownItems.Cast<ToolStripItem>().ToList();

                // La tâche 1 sélectionnée, « Même ressource » sélectionne les tâches de M1.
                w_Gantt.Action_SelectionnerNoeud(1, false);
                w_Ruban.Single(i => i.Text == "Même ressource").PerformClick();
                Assert.Equal(new long[] { 1, 2 }, w_Gantt.GetListeTacheSelectionnee().OrderBy(i => i));

                // Par le menu du Gantt : la tâche 2 sélectionnée, les tâches de M1 qui commencent après elle : elle seule.
                w_Gantt.Action_SelectionnerNoeud(2, false);
                w_Menu.Single(i => i.Text == "Même ressource après la tâche courante").PerformClick();
                Assert.Equal(new long[] { 2 }, w_Gantt.GetListeTacheSelectionnee());
                w_Gantt.Action_SelectionnerNoeud(1, false);
                w_Menu.Single(i => i.Text == "Même ressource après la tâche courante").PerformClick();
                Assert.Equal(new long[] { 1, 2 }, w_Gantt.GetListeTacheSelectionnee().OrderBy(i => i));
            }
        }
    }
}
