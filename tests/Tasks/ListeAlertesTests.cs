/*
 * Builds tasks that all share the latest real end `FIN_PLUS_TARD`. The alert controller lists
 * nothing until the alerts are rebuilt. After the rebuild it lists tasks 1 and 3, which end 1 and
 * 2 days after that limit, but not task 2, which ends a day before. Acknowledging task 1's alert
 * removes it from the list and records an alert change for that task.
 */
using System;
using System.Data;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    /// <summary>La liste des alertes (claControleurListeAlertes) : une ligne par tâche en alerte.</summary>
    public class ListeAlertesTests
    {
        private static readonly DateTime FIN_PLUS_TARD = new DateTime(2026, 3, 10, 12, 0, 0);
        private readonly ClaAppPlanning _oPlanning = Planning();

        public ListeAlertesTests()
        {
            _oPlanning.Initialiser_Registre();
        }

        private void Tache(long p_Id, DateTime p_dteFin)
        {
            var w_Row = _oPlanning.dsTache.TACHE.InitNewRow(p_Id);
            // Each task starts 8 hours before its end.
            w_Row.DATE_DEBUT_TACHE = p_dteFin.AddHours(-8);
            w_Row.DATE_FIN_TACHE = p_dteFin;
            w_Row["DATE_FIN_AU_PLUS_TARD_REELLE"] = FIN_PLUS_TARD;
            _oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
        }

        private long[] Taches_Listees(claControleurListeAlertes p_oControleur)
        {
            p_oControleur.Charger_Liste();
            // The IDs are sorted, so the comparison does not depend on row order.
            return p_oControleur.DataTableListe.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ID"])).OrderBy(i => i).ToArray();
        }

        [Fact]
        public void The_list_shows_each_task_in_alert_rebuild_finds_the_late_task_and_an_acknowledged_alert_leaves()
        {
            Tache(1, FIN_PLUS_TARD.AddDays(1));
            Tache(2, FIN_PLUS_TARD.AddDays(-1));
            Tache(3, FIN_PLUS_TARD.AddDays(2));
            var w_oControleur = new claControleurListeAlertes(_oPlanning.Bag, _oPlanning);
            Assert.Empty(Taches_Listees(w_oControleur));

            _oPlanning.Actualise_Toutes_Alertes(DateTime.MinValue, false, false);
            Assert.Equal(new long[] { 1, 3 }, Taches_Listees(w_oControleur));

            var w_oAlertes = claAppGestionTacheAlertesCollection.Factory(_oPlanning.Bag, _oPlanning, 1);
            // This acknowledges the first alert of task 1, taken from its alert collection.
            w_oControleur.AcquitterAlerte(1, w_oAlertes.First().Identifiant, false, true);
            Assert.Equal(new long[] { 3 }, Taches_Listees(w_oControleur));
            Assert.Contains(_oPlanning.ColModifTache.Values, m => m.Id_Tache == 1 && m.ModifAlerte);
        }
    }
}
