/*
 * Builds three tasks on one resource, each with its own declared dates, and checks the two start
 * dates that the real-start entry form offers for the last task. Each radio button carries its
 * candidate date in its Tag. Once OK is clicked, DateSelection takes the date of the ticked
 * button.
 */
using System;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    public class SaisieDateDebutReelleTests
    {
        private static readonly DateTime Jour = new DateTime(2026, 3, 2);

        /// <summary>
        /// The planned end is always one hour after the start. The declared start equals the
        /// planned start, while the declared end is given separately, so that it can differ from
        /// the planned end.
        /// </summary>
        private static void Tache(ClaAppPlanning p_oPlanning, long p_Id, double p_Debut, double p_FinDeclaree, bool p_blnTerminee)
        {
            var w_Row = p_oPlanning.dsTache.TACHE.InitNewRow(p_Id);
            w_Row.COD_RESSOURCE = "R1";
            w_Row.DATE_DEBUT_TACHE = Jour.AddHours(p_Debut);
            w_Row.DATE_FIN_TACHE = Jour.AddHours(p_Debut + 1);
            w_Row.DATE_DEBUT_TACHE_DECLAREE = Jour.AddHours(p_Debut);
            w_Row.DATE_FIN_TACHE_DECLAREE = Jour.AddHours(p_FinDeclaree);
            w_Row.FLAG_TACHE_TERMINEE = p_blnTerminee;
            p_oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
        }

        [Fact]
        public void The_offered_starts_are_the_ends_of_the_previous_task_and_of_the_last_finished_one()
        {
            var w_oPlanning = Planning();
            // Only task 1 is finished. Its declared end of 9.5h lies half an hour after its
            // planned end of 9h.
            Tache(w_oPlanning, 1, 8, 9.5, true);
            Tache(w_oPlanning, 2, 10, 11, false);
            Tache(w_oPlanning, 3, 12, 12, false);
            claAppGestionTache w_oTache = null;
            claAppGestionTache.Factory(w_oPlanning, 3, ref w_oTache);

            using (var w_frm = new frmSaisieDateDebutReelle(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(ref w_oTache);
                // The previous task is task 2, which ends at 11h.
                Assert.Equal(Jour.AddHours(11), w_frm.rdo_DateFin_Prec.Tag);
                // The last finished task is task 1, and the offered date is its declared end of
                // 9.5h, not its planned end of 9h.
                Assert.Equal(Jour.AddHours(9.5), w_frm.rdo_DateFin_PrecTerminee.Tag);

                w_frm.rdo_DateFin_PrecTerminee.Checked = true;
                Cliquer(w_frm.btn_OK);
                Assert.Equal(Jour.AddHours(9.5), w_frm.DateSelection);
            }
        }
    }
}
