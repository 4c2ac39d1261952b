/*
 * Fills the planning dates dialog. An end date before the start date gives exactly one message and
 * no OK result. Valid planning and scheduling dates are then written to the planning on OK.
 */
using System;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    public class DialogDatesPlanningTests
    {
        [Fact]
        public void The_planning_dates_are_written_on_OK_and_an_end_before_the_start_is_refused()
        {
            var w_oPlanning = Planning();
            using (var w_frm = new frmDialogDatesPlanning(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer();
                w_frm.dte_Debut_Planification.Value = new DateTime(2026, 3, 2);
                w_frm.dte_Fin_Planification.Value = new DateTime(2026, 3, 1);
                // An end of 1 March is before the start of 2 March. `Messages` collects the
                // message boxes shown during the click.
                Assert.Single(Messages(() => Cliquer(w_frm.btn_OK)));
                Assert.NotEqual(DialogResult.OK, w_frm.DialogResult);

                w_frm.dte_Fin_Planification.Value = new DateTime(2026, 4, 30);
                // The scheduling pickers have check boxes, so they must be checked for their dates
                // to count.
                w_frm.dte_Debut_Ordonnancement.Checked = true;
                w_frm.dte_Debut_Ordonnancement.Value = new DateTime(2026, 3, 9);
                w_frm.dte_Fin_Ordonnancement.Checked = true;
                w_frm.dte_Fin_Ordonnancement.Value = new DateTime(2026, 3, 20);
                Cliquer(w_frm.btn_OK);
                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
            }
            // `true` reads the start date and `false` the end date. The same applies to the
            // scheduling dates.
            Assert.Equal(new DateTime(2026, 3, 2), w_oPlanning.IndusTache_GetDatesPlanification(true));
            Assert.Equal(new DateTime(2026, 4, 30), w_oPlanning.IndusTache_GetDatesPlanification(false));
            Assert.Equal(new DateTime(2026, 3, 9), w_oPlanning.IndusTache_GetDatesOrdonnancement(true));
            Assert.Equal(new DateTime(2026, 3, 20), w_oPlanning.IndusTache_GetDatesOrdonnancement(false));
        }
    }
}
