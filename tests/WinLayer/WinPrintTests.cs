using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.WinLayer
{
    public class WinPrintTests
    {
        /// <summary>
        /// Runs a print job page by page onto bitmaps, as PrintDocument.Print does with a controller:
        /// Mono's PrintDocument.Print refuses to start without an installed printer.
        /// </summary>
        private class DocumentImages : PrintDocument
        {
            public readonly List<Bitmap> Pages = new List<Bitmap>();
            public void Imprimer()
            {
                OnBeginPrint(new PrintEventArgs());
                PrintPageEventArgs w_Args;
                do
                {
                    var w_Page = new Bitmap(827, 1169);
                    Pages.Add(w_Page);
                    using (var w_Graphics = Graphics.FromImage(w_Page))
                    {
                        w_Args = new PrintPageEventArgs(w_Graphics, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), DefaultPageSettings);
                        OnPrintPage(w_Args);
                    }
                } while (w_Args.HasMorePages);
                OnEndPrint(new PrintEventArgs());
            }
        }

        [Fact]
        public void Adjusted_print_shrinks_a_wide_grid_to_the_margins_and_restarts_each_job()
        {
            using (var w_Doc = new DocumentImages())
            {
                var w_Print = new claWinPrint(new claBag(), w_Doc) { AdjustmentVisible = true };
                var w_Echelles = new List<float>();
                var w_Paragraphes = new List<int>();
                int w_intPages = 2;
                // As frmDetailListeParametrable's PrintPage: a grid 1254 wide, then the next paragraph.
                w_Doc.PrintPage += (s, e) =>
                {
                    w_Paragraphes.Add(w_Print.Paragraph);
                    w_Print.NewPage();
                    w_Print.Reinitialiser_Echelle_et_Marges(e);
                    w_Print.Imprimer_bas_page(e, true);
                    w_Print.Ajuster_Echelle_Impression(e, 1254, 100);
                    w_Print.Imprimer_Titre(e, "Liste");
                    w_Echelles.Add(w_Print.PrintScale);
                    e.Graphics.FillRectangle(Brushes.Black, 100, 100, 1254, 100);
                    e.HasMorePages = --w_intPages > 0;
                    if (!e.HasMorePages) w_Print.NextParagraph();
                };

                w_Doc.Imprimer();
                Assert.Equal(2, w_Doc.Pages.Count);
                Assert.Equal(0.5f, w_Echelles[0], 3);
                // The grid's right end lands on the right margin, not past it.
                Assert.Equal(Color.Black.ToArgb(), w_Doc.Pages[0].GetPixel(720, 120).ToArgb());
                Assert.Equal(0, w_Doc.Pages[0].GetPixel(740, 120).A);
                Assert.Equal(1, w_Print.Paragraph);

                // A second job starts again at paragraph 0; without adjustment the scale stays 1.
                w_Print.AdjustmentVisible = false;
                w_intPages = 1;
                w_Doc.Imprimer();
                Assert.Equal(new[] { 0, 0, 0 }, w_Paragraphes);
                Assert.Equal(1f, w_Echelles[2]);
            }
        }
    }
}
