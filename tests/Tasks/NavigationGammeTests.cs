/*
 * Sets up one routing of six one-hour tasks on a single resource, then checks what task navigation
 * reports about it. The first test reads the lists straight from the task manager that Factory
 * returns. The second test feeds the same manager into the navigation control and records the task
 * id raised by each button click. The constructor must link the tasks before any test runs,
 * because every answer depends on those links. Task 6 has no link at all and shows what an
 * isolated task gives.
 */
using System;
using System.Collections.Generic;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    /// <summary>Ce que la navigation du détail de tâche propose : les tâches voisines et les extrémités de la gamme.</summary>
    public class NavigationGammeTests
    {
        private static readonly DateTime Jour = new DateTime(2026, 3, 2);
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own planning and its
        /// own links.
        /// </summary>
        private readonly ClaAppPlanning _oPlanning = Planning();

        public NavigationGammeTests()
        {
            // Gamme : 1 -> 2 -> 3 -> 5, et une autre branche 4 -> 3 ; la tâche 6 est seule.
            var w_Ressource = _oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "R1";
            w_Ressource["LIB_RESSOURCE"] = "Presse";
            _oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            // Task i starts at hour i and ends at hour i + 1, so task 3 runs from 3h to 4h. Every
            // task is therefore planned and distinct in time.
            for (long i = 1; i <= 6; i++)
            {
                var w_Row = _oPlanning.dsTache.TACHE.InitNewRow(i);
                w_Row.COD_RESSOURCE = "R1";
                w_Row.DATE_DEBUT_TACHE = Jour.AddHours(i);
                w_Row.DATE_FIN_TACHE = Jour.AddHours(i + 1);
                _oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
            }
            // One link manager serves all four links. Each Ajouter is followed by its own
            // Enregistrer, so each link is committed before the next one is added.
            var w_oLien = new claAppGestionLien(_oPlanning.Bag, _oPlanning);
            foreach (var (w_Source, w_Destination) in new[] { (1L, 2L), (2L, 3L), (4L, 3L), (3L, 5L) })
            {
                w_oLien.Ajouter(w_Source, w_Destination);
                w_oLien.Enregistrer();
            }
        }

        /// <summary>
        /// Factory returns the manager through its ref argument. Starting from null means each call
        /// gives a manager loaded for p_Id alone.
        /// </summary>
        private claAppGestionTache Tache(long p_Id)
        {
            claAppGestionTache w_oTache = null;
            claAppGestionTache.Factory(_oPlanning, p_Id, ref w_oTache);
            return w_oTache;
        }

        [Fact]
        public void Navigation_goes_to_the_previous_and_next_tasks_of_the_same_routing_and_to_its_ends()
        {
            var w_oTache = Tache(2);
            Assert.Equal(new List<long> { 1 }, w_oTache.getListeTachePrecedentes());
            Assert.Equal(new List<long> { 3 }, w_oTache.getListeTacheSuivantes());
            // Both starts of the routing are listed, and the flag is true only for a start that
            // leads to this task. Task 1 reaches 2, but task 4 only joins at 3, so it is false
            // here.
            Assert.Equal(new[] { Tuple.Create(1L, true), Tuple.Create(4L, false) }, w_oTache.getListePremieresTachesGamme());
            // Every path from task 2 ends at task 5 (2 -> 3 -> 5), so it is the only end and it is
            // flagged true.
            Assert.Equal(new[] { Tuple.Create(5L, true) }, w_oTache.getListeDernieresTachesGamme());

            w_oTache = Tache(3);
            // Task 3 has two incoming links, from 2 and from 4, so both are its predecessors.
            Assert.Equal(new List<long> { 2, 4 }, w_oTache.getListeTachePrecedentes());
            // Both starts reach task 3, one through 1 -> 2 and one through 4 directly, so both
            // flags are true.
            Assert.Equal(new[] { Tuple.Create(1L, true), Tuple.Create(4L, true) }, w_oTache.getListePremieresTachesGamme());

            w_oTache = Tache(6);                            // hors gamme : rien autour
            Assert.Empty(w_oTache.getListeTachePrecedentes());
            Assert.Empty(w_oTache.getListePremieresTachesGamme());
            Assert.Empty(w_oTache.getListeDernieresTachesGamme());
        }
        [Fact]
        public void The_detail_navigation_raises_the_move_to_the_next_and_previous_task_of_the_routing()
        {
            // The navigation control needs a display mode before it can refresh, so a mode row is
            // added and loaded in read-only mode.
            var w_Mode = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.InitNewRow();
            w_Mode.LIB_MODE_AFFICHAGE = "Atelier";
            _oPlanning.dsModeAffichage.MODE_AFFICHAGE.Rows.Add(w_Mode);
            var w_oMode = new claAppGestionModeAffichage(_oPlanning.Bag, _oPlanning) { Lecture_Seule = true };
            w_oMode.Charger(w_Mode.ID_MODE_AFFICHAGE);
            var w_oTache = Tache(2);
            var w_lstDestinations = new List<long>();
            using (var w_ctl = new ctlDetailTacheNavigation { Bag = _oPlanning.Bag, Planning = _oPlanning })
            {
                w_ctl.Deplacement += (s, e) => w_lstDestinations.Add(e._lngIdTache);
                w_ctl.SetModeAffichage(w_oMode);
                // The task's place in its routing is computed first. GammeReel is only read after
                // that, when it is handed to the control.
                w_oTache.Determine_Position_Gamme(true);
                w_ctl.ClasseGestion = w_oTache;
                w_ctl.SetGamme(w_oTache.GammeReel);
                w_ctl.Actualise();
                // Going forward from task 2 raises task 3, and going back raises task 1, so the
                // recorded destinations are {3, 1}.
                Cliquer(w_ctl.CtlDetailTacheNavigationBaseSuivant.btn_Gamme_Action);
                Cliquer(w_ctl.CtlDetailTacheNavigationBasePrecedent.btn_Gamme_Action);
            }
            Assert.Equal(new List<long> { 3, 1 }, w_lstDestinations);
        }
    }
}
