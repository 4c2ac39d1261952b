/*
 * Tests the task diagram control ctlSchemaTache. A click on a marker picture raises Click with the
 * marker zone and number. Setting NbLignes sizes the task panel. A brush handed to
 * set_MarqueurBrush still paints after the control has been collected and finalized.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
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
                // The control's Click reports the marker's number, 7, along with the marker zone.
                Cliquer(w_ctl.pic_Marqueur_7);
                Assert.Equal(eSchemaTableZone.Marqueur, w_Clic.Zone);
                Assert.Equal(7, w_Clic.NumMarqueur);

                // With 3 lines the panel ends 5 pixels below marker 8's picture.
                w_ctl.NbLignes = 3;
                Assert.Equal(w_ctl.pic_Marqueur_8.Bottom + 5, w_ctl.pan_Tache.Height);
            }
        }

        /// <summary>Un schéma, jamais libéré, qui peint son marqueur 1 avec p_Pinceau ; il est ensuite abandonné.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Schema_Abandonne(Brush p_Pinceau)
        {
            // Index 0 is marker 1. NoInlining keeps the control in this frame, so it can no longer
            // be reached once the method returns and GC.Collect can finalize it.
            var w_ctl = new ctlSchemaTache();
            w_ctl.set_MarqueurActif(0, true);
            w_ctl.set_MarqueurBrush(0, p_Pinceau);
        }

        [Fact]
        public void A_marker_brush_handed_in_by_the_caller_still_paints_after_the_control_is_finalized()
        {
            using (var w_Pinceau = new SolidBrush(Color.Red))
            using (var w_Image = new Bitmap(4, 4))
            using (var w_Graphique = Graphics.FromImage(w_Image))
            {
                Schema_Abandonne(w_Pinceau);
                // Collecting and waiting for finalizers makes the abandoned control's finalizer
                // run before the caller's brush is used again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                w_Graphique.FillRectangle(w_Pinceau, 0, 0, 4, 4);
                // Pixel (1, 1) lies inside the 4 by 4 rectangle, so it is red only if the brush
                // still paints.
                Assert.Equal(Color.Red.ToArgb(), w_Image.GetPixel(1, 1).ToArgb());
            }
        }
    }
}
