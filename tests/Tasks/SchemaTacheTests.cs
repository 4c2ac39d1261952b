/*
 * Checks the task diagram control alone. A click on a marker picture raises the control's Click
 * with the zone and the marker number. Setting the number of lines resizes the task panel.
 */
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    public class SchemaTacheTests
    {
        [Fact]
        public void A_click_on_a_marker_reports_its_number_and_the_panel_ends_below_the_last_line_marker()
        {
            using (var w_ctl = new ctlSchemaTache())
            {
                ctlSchemaTacheClicEventArgs w_Clic = null;
                w_ctl.Click += (s, e) => w_Clic = e;
                Cliquer(w_ctl.pic_Marqueur_7);
                Assert.Equal(eSchemaTableZone.Marqueur, w_Clic.Zone);
                Assert.Equal(7, w_Clic.NumMarqueur);

                w_ctl.NbLignes = 3;
                // With three lines, the panel ends 5 pixels below marker 8, which closes the last
                // line.
                Assert.Equal(w_ctl.pic_Marqueur_8.Bottom + 5, w_ctl.pan_Tache.Height);
            }
        }
    }
}
