/*
 * Drives the Gantt's task actions against the fixture built by GanttTestHelper, then reads the
 * task rows in Planning.dsTache, the Gantt nodes and the row labels. Actions that change rows are
 * followed by MDI_Mettre_A_Jour_Taches_Modifiees before the display is checked. Historique.Defaire
 * and Refaire, given Planning.Bag, undo and redo those actions. Times are offsets from
 * GanttTestHelper.LUNDI, and the asserts show task 1 at 8 h and task 2 at 12 h on M1, task 3 at 10
 * h on M2, and new tasks taking id 5. Confirmation dialogs are answered through
 * GanttEcranTests.Repondre.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DirectPlanning;
using Xunit;

namespace Tests.Gantt
{
    /// <summary>Les actions du Gantt sur les tâches et l'historique qui les défait et les refait.</summary>
    [Collection("WinForms")]
    public class GanttActionsTests
    {
        /// <summary>
        /// FindByID_TACHE returns null for an id with no row, which the deletion test relies on.
        /// </summary>
        private static dsTache1.TACHERow Tache(GanttTestHelper p_oTest, long p_Id) => p_oTest.Planning.dsTache.TACHE.FindByID_TACHE(p_Id);

        [Fact]
        public void A_task_set_to_plan_goes_to_its_resource_s_row_to_plan_and_back_when_planned_again()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // Ligne(n) is the row label of task n's node; the [*] mark goes with a row holding
                // a to-plan task, such as task 4 on M2.
                Assert.Equal("M2 [*]", w_oTest.Ligne(4));
                w_oTest.Gantt.Action_Nodes_Bascule_APlanifier_List(true, new List<long> { 2 });
                // The refresh is needed before Ligne shows the task's new row.
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();
                Assert.True(Tache(w_oTest, 2).FLAG_TACHE_A_PLANIFIER);
                Assert.Equal("M1 [*]", w_oTest.Ligne(2));

                w_oTest.Gantt.Action_Nodes_Bascule_APlanifier_List(false, new List<long> { 2 });
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();
                Assert.False(Tache(w_oTest, 2).FLAG_TACHE_A_PLANIFIER);
                Assert.Equal("M1", w_oTest.Ligne(2));
            }
        }

        [Fact]
        public void A_task_started_then_finished_is_so_and_undo_takes_back_the_finish()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                w_oTest.Gantt.Action_Nodes_Commencer_List(new List<long> { 1 }, true);
                Assert.True(Tache(w_oTest, 1).FLAG_TACHE_COMMENCEE);
                Assert.False(Tache(w_oTest, 1).FLAG_TACHE_TERMINEE);

                w_oTest.Gantt.Action_Nodes_Bascule_Termine_List(new List<long> { 1 }, true);
                Assert.True(Tache(w_oTest, 1).FLAG_TACHE_TERMINEE);

                // One Defaire takes back only the last action, the finish, so the task stays
                // started.
                Assert.True(w_oTest.Planning.Historique.Defaire_Possible);
                w_oTest.Planning.Historique.Defaire(w_oTest.Planning.Bag);
                Assert.False(Tache(w_oTest, 1).FLAG_TACHE_TERMINEE);
                Assert.True(Tache(w_oTest, 1).FLAG_TACHE_COMMENCEE);
            }
        }

        [Fact]
        public void After_acknowledging_the_alerts_of_a_task_that_has_none_undo_takes_back_a_postpone()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // The offset (1, 12) from the bar's origin lands inside task 1's bar and selects
                // it.
                GanttAffichageTests.Cliquer(w_oTest.Gantt.Gantt, GanttAffichageTests.Barre(w_oTest, 1) + new System.Drawing.Size(1, 12));
                Tests.Start.RubanAidePlanificationTests.Cliquer(w_oTest.Main, "Edition", "Acquitter toutes les alertes");
                // Postponing by 24 h moves task 1 from 8 h to 8 + 24 = 32 h.
                Tests.Start.RubanAidePlanificationTests.Cliquer(w_oTest.Main, "Edition", "Reporter dans 24h00");
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(32), Tache(w_oTest, 1).DATE_DEBUT_TACHE);

                // Acknowledging alerts on a task that has none must still leave the undo button
                // usable for the postpone.
                Assert.True(w_oTest.Main.rbtQuick_Annuler.Enabled);
                w_oTest.Main.rbtQuick_Annuler.PerformClick();
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(8), Tache(w_oTest, 1).DATE_DEBUT_TACHE);
            }
        }

        [Fact]
        public void Redo_replays_an_undone_move_and_a_new_change_after_an_undo_drops_the_redo()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // Task 3 moves from M2 to M1.
                w_oTest.Gantt.Action_SelectionnerNoeud(3, false);
                w_oTest.Gantt.Action_Nodes_Deplacer_vers_Machine("M1");
                Assert.Equal("M1", Tache(w_oTest, 3).COD_RESSOURCE);

                w_oTest.Planning.Historique.Defaire(w_oTest.Planning.Bag);
                Assert.Equal("M2", Tache(w_oTest, 3).COD_RESSOURCE);
                // After an undo a redo is available until a new action is recorded.
                Assert.True(w_oTest.Planning.Historique.Refaire_Possible);

                w_oTest.Planning.Historique.Refaire(w_oTest.Planning.Bag);
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();
                Assert.Equal("M1", Tache(w_oTest, 3).COD_RESSOURCE);
                Assert.Equal("M1", w_oTest.Ligne(3));

                w_oTest.Planning.Historique.Defaire(w_oTest.Planning.Bag);
                // Locking is a new change recorded after the undo, so it drops the pending redo.
                w_oTest.Gantt.Action_Nodes_Bascule_Verrou(true);
                Assert.False(w_oTest.Planning.Historique.Refaire_Possible);
            }
        }

        [Fact]
        public void Undo_brings_back_a_deleted_task()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                w_oTest.Gantt.Action_SelectionnerNoeud(2, false);
                // Yes answers the delete confirmation.
                GanttEcranTests.Repondre(DialogResult.Yes, () => w_oTest.Gantt.Action_Nodes_Supprimer());
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();
                Assert.Null(Tache(w_oTest, 2));
                Assert.Null(w_oTest.Noeud(2));

                w_oTest.Planning.Historique.Defaire(w_oTest.Planning.Bag);
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();
                Assert.NotNull(Tache(w_oTest, 2));
                // Undo restores the task at its former 12 h start and on the M1 row.
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(12), Tache(w_oTest, 2).DATE_DEBUT_TACHE);
                Assert.Equal("M1", w_oTest.Ligne(2));
            }
        }

        [Fact]
        public void A_task_duplicated_to_a_date_is_a_new_task_there_and_the_original_stays()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // The copy's date is LUNDI plus 2 days plus 8 h.
                DateTime w_dteCopie = GanttTestHelper.LUNDI.AddDays(2).AddHours(8);
                w_oTest.Gantt.Action_SelectionnerNoeud(3, false);
                w_oTest.Gantt.Action_Nodes_DupliquerReporter_Taches(eTypeReport._Date_, w_dteCopie, true);
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();

                // The original keeps its 10 h start, and the copy is a new row with id 5 on the
                // same machine, M2.
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(10), Tache(w_oTest, 3).DATE_DEBUT_TACHE);
                var w_Copie = Tache(w_oTest, 5);
                Assert.NotNull(w_Copie);
                Assert.Equal(w_dteCopie, w_Copie.DATE_DEBUT_TACHE);
                Assert.Equal("M2", w_Copie.COD_RESSOURCE);
                Assert.Equal("M2", w_oTest.Ligne(5));
            }
        }

        [Fact]
        public void Grouping_a_routing_brings_the_next_task_against_its_predecessor_and_a_locked_one_refuses()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // A link from task 1 to task 2 with a zero delay. AcceptChanges leaves it as an
                // unchanged row.
                w_oTest.Planning.dsLien.LIEN.Rows.Add(1L, 2L, (short)0, 0);
                w_oTest.Planning.dsLien.LIEN.AcceptChanges();

                // Toute la gamme depuis 2 : la tâche 1 verrouillée refuse d'être amenée contre 2.
                Tache(w_oTest, 1).FLAG_TACHE_VERROUILLEE = true;
                // The dialog is answered with OK, and Repondre is expected to return 1. The locked
                // task 1 keeps its 8 h start.
                Assert.Equal(1, GanttEcranTests.Repondre(DialogResult.OK, () => w_oTest.Gantt.Action_nodes_Regrouper_Gamme_Tache_Liste(1, new List<long> { 2 })));
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(8), Tache(w_oTest, 1).DATE_DEBUT_TACHE);
                Tache(w_oTest, 1).FLAG_TACHE_VERROUILLEE = false;

                Tache(w_oTest, 2).FLAG_TACHE_VERROUILLEE = true;
                // Grouped the other way, from task 1 selected, the locked task 2 keeps its 12 h
                // start.
                Assert.Equal(1, GanttEcranTests.Repondre(DialogResult.OK, () => w_oTest.Gantt.Action_nodes_Regrouper_Gamme_Tache_Liste(2, new List<long> { 1 })));
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(12), Tache(w_oTest, 2).DATE_DEBUT_TACHE);

                Tache(w_oTest, 2).FLAG_TACHE_VERROUILLEE = false;
                // Unlocked, task 2 is brought to 10 h, where task 1 (8 h to 10 h) ends. The node's
                // date field shows the same value after the refresh, and task 1 is left in place.
                w_oTest.Gantt.Action_nodes_Regrouper_Gamme_Tache_Liste(2, new List<long> { 1 });
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(10), Tache(w_oTest, 2).DATE_DEBUT_TACHE);
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(10), (DateTime)w_oTest.Noeud(2).get_DataField(2));
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(8), Tache(w_oTest, 1).DATE_DEBUT_TACHE);

                // One undo returns task 2 to 12 h.
                w_oTest.Planning.Historique.Defaire(w_oTest.Planning.Bag);
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(12), Tache(w_oTest, 2).DATE_DEBUT_TACHE);
            }
        }

        /// <summary>Deux gammes : 1 (M1, 8 h) -> 3 (M2, 20 h) après p_intDureeLien minutes, 2 (M1, 12 h) -> 4 (M2, 23 h).</summary>
        private static void Deux_Gammes(GanttTestHelper p_oTest, int p_intDureeLien)
        {
            // The last value is the delay in minutes from task 1 to task 3; task 2 to task 4 has
            // none.
            p_oTest.Planning.dsLien.LIEN.Rows.Add(1L, 3L, (short)0, p_intDureeLien);
            p_oTest.Planning.dsLien.LIEN.Rows.Add(2L, 4L, (short)0, 0);
            p_oTest.Planning.dsLien.LIEN.AcceptChanges();
            // Tasks 3 and 4 are moved later on M2, and task 4 is no longer to plan, so grouping
            // has something to bring back.
            Tache(p_oTest, 3).DATE_DEBUT_TACHE = GanttTestHelper.LUNDI.AddHours(20);
            Tache(p_oTest, 3).DATE_FIN_TACHE = GanttTestHelper.LUNDI.AddHours(22);
            Tache(p_oTest, 4).FLAG_TACHE_A_PLANIFIER = false;
            Tache(p_oTest, 4).DATE_DEBUT_TACHE = GanttTestHelper.LUNDI.AddHours(23);
            Tache(p_oTest, 4).DATE_FIN_TACHE = GanttTestHelper.LUNDI.AddHours(25);
        }

        [Fact]
        public void Grouping_the_routings_of_two_selected_tasks_brings_each_next_task_against_its_own_predecessor()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // With no delay, task 3 starts at 10 h, when task 1 ends, and task 4 starts at 14
                // h, when task 2 (12 h to 14 h) ends.
                Deux_Gammes(w_oTest, 0);
                w_oTest.Gantt.Action_nodes_Regrouper_Gamme_Tache_Liste(2, new List<long> { 1, 2 });
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(10), Tache(w_oTest, 3).DATE_DEBUT_TACHE);
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(14), Tache(w_oTest, 4).DATE_DEBUT_TACHE);
            }
        }

        [Fact]
        public void Grouping_two_routings_at_once_leaves_the_first_routing_s_task_in_place_on_a_shared_machine()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // Ramenées, 3 (15 h - 17 h) et 4 (14 h - 16 h) se chevauchent sur M2 : 4, de la gamme regroupée en second, passe après 3.
                Deux_Gammes(w_oTest, 300);
                // Planning-aid mode is on for this case. The 300-minute delay targets task 3 at 10
                // h + 5 h = 15 h.
                w_oTest.Planning.SysRegistre.Mode_Aide_Planification = true;
                w_oTest.Gantt.Action_nodes_Regrouper_Gamme_Tache_Liste(2, new List<long> { 1, 2 });
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(15), Tache(w_oTest, 3).DATE_DEBUT_TACHE);
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(17), Tache(w_oTest, 4).DATE_DEBUT_TACHE);
            }
        }

        [Fact]
        public void A_task_pasted_at_a_clicked_date_starts_there_with_its_duration()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // The clicked date is LUNDI plus 1 day plus 9 h.
                DateTime w_dteClic = GanttTestHelper.LUNDI.AddDays(1).AddHours(9);
                w_oTest.Gantt.Action_SelectionnerNoeud(3, false);
                // Only the selected task 3 is copied, and it is pasted on M2 in ATELIER at the
                // clicked date.
                w_oTest.Gantt.Action_Nodes_Copier(false);
                w_oTest.Gantt.Action_Nodes_Coller("ATELIER", "M2", w_dteClic);
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();

                // La date cliquée, calée sur le pas du glisser-déposer.
                DateTime w_dteDebut = w_oTest.Main.Deplacement_Ajuste_Date_Debut(w_dteClic, true);
                // The pasted task takes id 5 and starts at the adjusted date. It keeps task 3's 2
                // h duration, its node shows the same start, and task 3 stays at 10 h.
                Assert.Equal(w_dteDebut, Tache(w_oTest, 5).DATE_DEBUT_TACHE);
                Assert.Equal(w_dteDebut.AddHours(2), Tache(w_oTest, 5).DATE_FIN_TACHE);
                Assert.Equal(w_dteDebut, (DateTime)w_oTest.Noeud(5).get_DataField(2));
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(10), Tache(w_oTest, 3).DATE_DEBUT_TACHE);
            }
        }
    }
}
