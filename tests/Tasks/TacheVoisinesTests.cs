/*
 * Checks what the task manager derives from one task's surroundings. It finds the planned tasks
 * before and after it on the same resource, and it finds the links entering and leaving it. It
 * also gets the earliest start allowed by its predecessors. The link lists are cached: they change
 * only when they are refreshed explicitly or when Factory loads another task.
 */
using System;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    public class TacheVoisinesTests
    {
        private static readonly DateTime Jour = new DateTime(2026, 3, 2);

        /// <summary>
        /// Each task runs one hour from p_Heure. p_blnAPlanifier marks a task that is waiting to be
        /// planned.
        /// </summary>
        private static void Tache(ClaAppPlanning p_oPlanning, long p_Id, string p_strRessource, int p_Heure, bool p_blnAPlanifier = false)
        {
            var w_Row = p_oPlanning.dsTache.TACHE.InitNewRow(p_Id);
            w_Row.COD_RESSOURCE = p_strRessource;
            w_Row.DATE_DEBUT_TACHE = Jour.AddHours(p_Heure);
            w_Row.DATE_FIN_TACHE = Jour.AddHours(p_Heure + 1);
            w_Row.FLAG_TACHE_A_PLANIFIER = p_blnAPlanifier;
            p_oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
        }

        [Fact]
        public void The_previous_and_next_tasks_are_the_planned_neighbours_on_the_same_resource()
        {
            var w_oPlanning = Planning();
            Tache(w_oPlanning, 1, "R1", 8);
            Tache(w_oPlanning, 2, "R1", 10);
            Tache(w_oPlanning, 3, "R1", 12);
            // Task 4 is on another resource and task 5 is waiting to be planned, so neither counts
            // as a neighbour, even though both sit at 9h.
            Tache(w_oPlanning, 4, "R2", 9);
            Tache(w_oPlanning, 5, "R1", 9, true);
            claAppGestionTache w_oTache = null;
            // Factory returns true when it loads the task.
            Assert.True(claAppGestionTache.Factory(w_oPlanning, 2, ref w_oTache));

            Assert.Equal(1, w_oTache.GetTachePrecedente().Identifiant);
            Assert.Equal(3, w_oTache.GetTacheSuivante().Identifiant);
            // Given a date, the previous task is the last one before it: before 13h that is task
            // 3, which runs 12h to 13h.
            Assert.Equal(3, w_oTache.GetTachePrecedente(Jour.AddHours(13)).Identifiant);
            Assert.Equal(3, w_oTache.Identifiant_Tache_Suivante);

            claAppGestionTache.Factory(w_oPlanning, 1, ref w_oTache);
            Assert.Null(w_oTache.GetTachePrecedente());
            // When there is no previous task, the id is -1.
            Assert.Equal(-1, w_oTache.Identifiant_Tache_Precedente);
        }

        [Fact]
        public void The_links_of_a_task_are_reread_when_asked_or_when_another_task_is_loaded()
        {
            var w_oPlanning = Planning();
            Tache(w_oPlanning, 1, "R1", 8);
            Tache(w_oPlanning, 2, "R1", 10);
            Tache(w_oPlanning, 3, "R1", 12);
            var w_oLien = new claAppGestionLien(w_oPlanning.Bag, w_oPlanning);
            w_oLien.Ajouter(1, 2);
            w_oLien.Enregistrer();
            claAppGestionTache w_oTache = null;
            claAppGestionTache.Factory(w_oPlanning, 2, ref w_oTache);
            Assert.Single(w_oTache.LiensEntrants(false));
            Assert.Empty(w_oTache.LiensSortants(false));

            w_oLien.Ajouter(2, 3);
            w_oLien.Enregistrer();
            // The link added after loading does not show until Actualise_LiensSortants rereads the
            // outgoing links.
            Assert.Empty(w_oTache.LiensSortants(false));
            w_oTache.Actualise_LiensSortants();
            Assert.Equal(3, w_oTache.LiensSortants(false)[0].Identifiant_Destination);

            // Passing the existing manager back to Factory reloads it for task 1, incoming and
            // outgoing links included.
            claAppGestionTache.Factory(w_oPlanning, 1, ref w_oTache);
            Assert.Empty(w_oTache.LiensEntrants(false));
            Assert.Equal(2, w_oTache.LiensSortants(false)[0].Identifiant_Destination);
        }
    
        [Fact]
        public void The_links_give_the_earliest_start_after_the_predecessors_with_their_offset_or_overlap()
        {
            var w_oPlanning = Planning();
            Tache(w_oPlanning, 1, "R1", 9);
            Tache(w_oPlanning, 2, "R2", 10);
            Tache(w_oPlanning, 3, "R1", 12);
            claAppGestionTache w_oTache = null;
            claAppGestionTache.Factory(w_oPlanning, 3, ref w_oTache);
            // With no predecessor, the result is DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, w_oTache.DateFin_TachePrecedentes());

            foreach (var w_Lien in new[] { (1L, 30), (2L, -60) })
            {
                // Link rows are added straight to the dataset with their own offset values.
                var w_Row = w_oPlanning.dsLien.LIEN.InitNewRow(w_Lien.Item1, 3, 1);
                w_Row.DUREE_LIEN = w_Lien.Item2;
                w_oPlanning.dsLien.LIEN.AddLIENRow(w_Row);
            }
            // Task 1 ends at 10h, and +30 gives 10h30. Task 2 ends at 11h, and -60 gives 10h. The
            // latest of the two, 10h30, wins.
            Assert.Equal(Jour.AddHours(10.5), w_oTache.DateFin_TachePrecedentes());
        }
    }
}
