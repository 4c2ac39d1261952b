/*
 * Checks printing of the Gantt from the quick-access preview button. A window callback handles the
 * print dialog first and then the preview window that follows. The first test reads the dialog's
 * default scope and the Gantt's node filter while the preview is open. The second test sets three
 * days and one machine, renders the preview document's page into an 850 x 1100 bitmap through the
 * protected PrintDocument.OnPrintPage, and checks the header text and where the coloured bar
 * pixels fall on the time scale.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DirectPlanning;
using NETRONIC.XGantt;
using Tests.Start;
using Tests.WinLayer;
using VelneTro;
using Xunit;

namespace Tests.Gantt
{
    /// <summary>
    /// Sharing the WinForms collection makes xUnit run these tests one after another with that
    /// collection's other classes, never in parallel.
    /// </summary>
    [Collection("WinForms")]
    public class GanttImpressionTests
    {
        /// <summary>
        /// Walks the tree depth first, yielding each node before its children, so First over it
        /// finds the earliest match at any level in display order.
        /// </summary>
        private static IEnumerable<TreeNode> Noeuds(TreeNodeCollection p_Noeuds)
        {
            foreach (TreeNode w_Noeud in p_Noeuds)
            {
                yield return w_Noeud;
                foreach (TreeNode w_Enfant in Noeuds(w_Noeud.Nodes))
                    yield return w_Enfant;
            }
        }

        /// <summary>La boîte de l'aperçu s'ouvre sur « Global », et l'aperçu confirmé montre toutes les tâches (aucun filtre de noeuds).</summary>
        [Fact]
        public void The_preview_dialog_opens_on_global_and_previews_every_task()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                bool w_blnGlobal = false;
                // Starts as a non-null string, so Assert.Null only passes if the preview callback
                // really ran and read a null ActiveNodeFilter.
                object w_Filtre = "";
                FenetrePrincipaleTests.Fenetres(f =>
                {
                    // The print dialog is the first window: the callback records whether Global is
                    // checked and confirms. Any later window is the preview, where the node filter
                    // is read before the window is closed.
                    if (f is frmDialogImpGantt w_Dialogue)
                    {
                        w_blnGlobal = w_Dialogue.tvw_Ressource.opt_Global.Checked;
                        WinLayerTestHelper.Cliquer(w_Dialogue.btn_OK);
                        return;
                    }
                    w_Filtre = w_oTest.Gantt.Gantt.ActiveNodeFilter;
                    f.Close();
                }, () => w_oTest.Main.rbtQuick_Apercu.PerformClick());
                Assert.True(w_blnGlobal);
                Assert.Null(w_Filtre);
            }
        }

        /// <summary>
        /// L'aperçu de la barre d'accès rapide : la boîte d'impression, du lundi au mercredi inclus, les tâches
        /// de M1, OK ; puis la page que l'aperçu montre (relevée : Mono n'en prépare pas sans imprimante).
        /// </summary>
        [Fact]
        public void The_preview_prints_the_chosen_days_and_the_chosen_resource_tasks_under_its_header()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                var w_lstChoix = new List<string>();
                // Starts true, so the test fails if the page is never rendered.
                bool w_blnPageSuivante = true;
                using (var w_Page = new Bitmap(850, 1100))
                {
                    FenetrePrincipaleTests.Fenetres(f =>
                    {
                        if (f is frmDialogImpGantt w_Dialogue)
                        {
                            w_Dialogue.DateDebut = GanttTestHelper.LUNDI;
                            w_Dialogue.DateFin = GanttTestHelper.LUNDI.AddDays(3);
                            var w_Choix = w_Dialogue.tvw_Ressource;
                            w_lstChoix.AddRange(new[] { w_Choix.opt_Global.Text, w_Choix.opt_GroupeRessource.Text, w_Choix.opt_Ressource.Text });
                            w_Choix.PorteeRessource = ePorteeRessource.Ressource;
                            // With machine scope, the first tree node at any depth whose Tag is M1
                            // is checked.
                            w_Choix.tvw_Select.CheckNode(Noeuds(w_Choix.tvw_Select.Nodes).First(n => "M1".Equals(n.Tag)));
                            WinLayerTestHelper.Cliquer(w_Dialogue.btn_OK);
                            return;
                        }
                        // La page que l'aperçu montre est rendue par le document qu'il reçoit, sur une page de 850 x 1100 points.
                        using (var w_Graphics = Graphics.FromImage(w_Page))
                        {
                            w_Graphics.Clear(Color.White);
                            // Margins of 50 leave a 750 x 1000 printable area inside the 850 x
                            // 1100 page; the page settings argument is null.
                            var w_Args = new PrintPageEventArgs(w_Graphics, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                            typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(((PrintPreviewDialog)f).Document, new object[] { w_Args });
                            w_blnPageSuivante = w_Args.HasMorePages;
                        }
                        f.Close();
                    }, () => w_oTest.Main.rbtQuick_Apercu.PerformClick());

                    Assert.Equal(new[] { "Global", "Section", "Machine" }, w_lstChoix);
                    // HasMorePages false means the three days and M1's tasks fit on a single page.
                    Assert.False(w_blnPageSuivante);
                    Assert.Equal("DirectPlanning 4 - Défaut", w_oTest.Gantt.Gantt.BorderArea.BorderBox(VcBorderBoxPosition.VcLeft).Lignes.First().Value);

                    // Le diagramme (la bande de l'échelle) va du lundi 0 h au jeudi 0 h ; la tâche 1 de M1 y commence à 8 h, aucune tâche de M2 n'y est.
                    int w_Y = Enumerable.Range(50, 1000).First(y => w_Page.GetPixel(425, y).ToArgb() == Color.Lavender.ToArgb()) + 1;
                    var w_lstX = Enumerable.Range(50, 750).Where(x => w_Page.GetPixel(x, w_Y).ToArgb() != Color.White.ToArgb()).ToList();
                    var w_Ressources = w_oTest.Planning.dsRessource.RESSOURCE;
                    // Every pixel from that row down to y 1049 is grouped by ARGB colour, so a
                    // machine colour that is absent from the page gives an empty group.
                    var w_Points = (from y in Enumerable.Range(w_Y, 1050 - w_Y) from x in Enumerable.Range(50, 750) select new Point(x, y)).ToLookup(p => w_Page.GetPixel(p.X, p.Y).ToArgb());
                    Assert.Empty(w_Points[w_Ressources.FindByCOD_RESSOURCE("M2").COULEUR]);
                    int w_XTache = w_Points[w_Ressources.FindByCOD_RESSOURCE("M1").COULEUR].Min(p => p.X);
                    // The diagram spans Monday 0 h to Thursday 0 h, which is 72 hours. A task
                    // starting at 8 h therefore begins 8/72, about 0.111, of the way along, within
                    // 0.01.
                    Assert.InRange((w_XTache - w_lstX.First()) / (double)(w_lstX.Last() - w_lstX.First()), 8 / 72.0 - 0.01, 8 / 72.0 + 0.01);
                }
            }
        }
    }
}
