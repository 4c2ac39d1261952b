/*
 * Creates task 1 in a fresh planning and drives its progress and planning flags through the task
 * manager. The setters keep the flags consistent: finishing a task also starts it, and unstarting
 * it also clears finished. In read-only mode the task manager refuses to take a task out of the
 * plan.
 */
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    public class TacheEtatTests
    {
        /// <summary>
        /// The row always has id 1, so each call needs a planning of its own. The read-only flag is
        /// set after Factory has loaded the task.
        /// </summary>
        private static claAppGestionTache Tache(ClaAppPlanning p_oPlanning, bool p_blnLectureSeule = false)
        {
            p_oPlanning.dsTache.TACHE.AddTACHERow(p_oPlanning.dsTache.TACHE.InitNewRow(1));
            claAppGestionTache w_oTache = null;
            claAppGestionTache.Factory(p_oPlanning, 1, ref w_oTache);
            w_oTache.Lecture_Seule = p_blnLectureSeule;
            return w_oTache;
        }

        [Fact]
        public void A_finished_task_is_started_at_full_progress_and_a_task_not_started_is_not_finished()
        {
            var w_oTache = Tache(Planning());
            Assert.Equal("Non commencée", w_oTache.Libelle_Etat_Avancement());

            // Finishing implies starting and sets progress to 100.
            w_oTache.Terminer = true;
            Assert.True(w_oTache.Commencer);
            Assert.Equal(100, w_oTache.Enregistrement.DEGRE_AVANCEMENT);
            Assert.Equal("Terminée", w_oTache.Libelle_Etat_Avancement());

            w_oTache.Non_Terminer();
            // Non_Terminer only clears finished, so the task is still reported as started.
            Assert.Equal("Commencée", w_oTache.Libelle_Etat_Avancement());

            // Clearing Commencer on a finished task also clears Terminer.
            w_oTache.Terminer = true;
            w_oTache.Commencer = false;
            Assert.False(w_oTache.Terminer);
        }

        [Fact]
        public void A_task_leaves_and_rejoins_the_plan_unless_it_is_read_only()
        {
            var w_oTache = Tache(Planning());
            // Non_Planifier returns true when it succeeds. A_Planifier and Est_Planifier then
            // always hold opposite values.
            Assert.True(w_oTache.Non_Planifier());
            Assert.True(w_oTache.A_Planifier);
            Assert.False(w_oTache.Est_Planifier);
            Assert.True(w_oTache.Planifier());
            Assert.False(w_oTache.A_Planifier);
            Assert.True(w_oTache.Est_Planifier);

            var w_oLecture = Tache(Planning(), true);
            // In read-only mode the call returns false and the flag does not change.
            Assert.False(w_oLecture.Non_Planifier());
            Assert.False(w_oLecture.A_Planifier);
        }
    }
}
