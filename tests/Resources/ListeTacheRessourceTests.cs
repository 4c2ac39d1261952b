using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;
using static Tests.Charts.ChartsTestHelper;

namespace Tests.Resources
{
    /// <summary>
    /// Ce que claListeTacheRessource (qui attend la fenêtre principale pour entrer dans le build)
    /// contrôle avant d'enregistrer une tâche dont le réglage a été recalculé.
    /// </summary>
    public class ListeTacheRessourceTests
    {
        [Fact]
        public void A_task_that_its_calendar_stretches_far_beyond_its_duration_is_an_aberrant_interval()
        {
            ClaAppPlanning w_oPlanning = Planning();
            Tache(w_oPlanning, 1, "R1", Lundi.AddHours(9), Lundi.AddHours(10)).DUREE_PASSAGE_PLANIFIEE = 60;
            claAppGestionTache w_Tache = null;
            Assert.True(claAppGestionTache.Factory(w_oPlanning, 1, ref w_Tache));
            System.Func<System.DateTime, int, int, string, System.DateTime> w_fnFin = w_oPlanning.Chrono.Calendrier_DureePlus_TempsReglageInclus;
            double w_dblNiveau3 = w_oPlanning.SysRegistre.Facteur_Appel_Niveau3E, w_dblNiveau2 = w_oPlanning.SysRegistre.Facteur_Appel_Niveau2E;

            Assert.Null(w_Tache.Test_Asnerie_Intervalle(w_fnFin, w_dblNiveau3, w_dblNiveau2, Lundi.AddHours(9), "CAL1"));
            // Lundi 16 h 30 : fin mardi 8 h 30, 16 fois l'heure de travail.
            Assert.StartsWith("Niveau 2", w_Tache.Test_Asnerie_Intervalle(w_fnFin, w_dblNiveau3, w_dblNiveau2, Lundi.AddHours(16.5), "CAL1"));
            // Vendredi 16 h 30 : fin lundi 8 h 30, 64 fois.
            Assert.StartsWith("Niveau 3", w_Tache.Test_Asnerie_Intervalle(w_fnFin, w_dblNiveau3, w_dblNiveau2, Lundi.AddDays(4).AddHours(16.5), "CAL1"));
            // Un calendrier sans temps de travail ne place pas la tâche.
            Assert.Contains("AUCUN", w_Tache.Test_Asnerie_Intervalle(w_fnFin, w_dblNiveau3, w_dblNiveau2, Lundi.AddHours(9), "AUCUN"));
        }
    }
}
