using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using NETRONIC.XGantt;
using Tests.WinLayer;
using VelneTro;
using Xunit;

namespace Tests.Gantt
{
    [Collection("WinForms")]
    public class GanttImpressionTests
    {
        private static IEnumerable<TreeNode> Noeuds(TreeNodeCollection p_Noeuds)
        {
            foreach (TreeNode w_Noeud in p_Noeuds)
            {
                yield return w_Noeud;
                foreach (TreeNode w_Enfant in Noeuds(w_Noeud.Nodes))
                    yield return w_Enfant;
            }
        }

        /// <summary>
        /// Ce que la fenêtre principale fait pour imprimer : la boîte d'impression sur la période
        /// vue, une ressource choisie, OK, la page préparée, l'aperçu (dont les pages sont relevées).
        /// </summary>
        [Fact]
        public void The_print_dialog_keeps_the_chosen_resource_tasks_and_the_preview_prints_the_chart_under_its_header()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                frmGanttXGantt w_Gantt = w_oTest.Gantt;
                ClaAppPlanning w_oPlanning = w_oTest.Planning;
                using (var w_Dialogue = new frmDialogImpGantt(w_oPlanning.Bag, ref w_oPlanning, ref w_Gantt, true))
                {
                    w_Dialogue.DateDebut = GanttTestHelper.LUNDI;
                    w_Dialogue.DateFin = GanttTestHelper.LUNDI.AddDays(1);
                    w_Dialogue.Formulaire_Configurer();
                    var w_Choix = w_Dialogue.tvw_Ressource;
                    Assert.Equal(new[] { "Global", "Section", "Machine" }, new[] { w_Choix.opt_Global.Text, w_Choix.opt_GroupeRessource.Text, w_Choix.opt_Ressource.Text });
                    w_Dialogue.tvw_Ressource.PorteeRessource = ePorteeRessource.Ressource;
                    var w_Tree = w_Dialogue.tvw_Ressource.tvw_Select;
                    w_Tree.CheckNode(Noeuds(w_Tree.Nodes).First(n => "M1".Equals(n.Tag)));
                    WinLayerTestHelper.Cliquer(w_Dialogue.btn_OK);
                    Assert.Equal(DialogResult.OK, w_Dialogue.DialogResult);
                }

                Assert.Same(w_Gantt.Gantt.FilterCollection.MarkedNodesFilter, w_Gantt.Gantt.ActiveNodeFilter);
                Assert.Equal(new[] { 1L, 2L }, w_Gantt.GetListeTacheSelectionnee().OrderBy(i => i));

                w_Gantt.Prepare_Impression();
                // Sans imprimante (Mono n'en prépare pas d'aperçu), la page que l'aperçu montre est
                // rendue par le document qu'il reçoit, sur une page de 850 x 1100 points.
                var w_Pages = new List<bool>();
                using (var w_Timer = new Timer { Interval = 50 })
                {
                    w_Timer.Tick += (s, e) =>
                    {
                        var w_Apercu = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
                        if (w_Apercu == null)
                            return;
                        w_Timer.Stop();
                        using (var w_Page = new Bitmap(850, 1100))
                        using (var w_Graphics = Graphics.FromImage(w_Page))
                        {
                            w_Graphics.Clear(Color.White);
                            var w_Args = new PrintPageEventArgs(w_Graphics, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                            typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w_Apercu.Document, new object[] { w_Args });
                            w_Pages.Add(w_Args.HasMorePages);
                            w_Pages.Add(Enumerable.Range(0, 700).Any(x => w_Page.GetPixel(60 + x, 300).ToArgb() != Color.White.ToArgb()));
                        }
                        w_Apercu.Close();
                    };
                    w_Timer.Start();
                    w_Gantt.ShowPrintPreviewDialog();
                }
                Assert.Equal(new[] { false, true }, w_Pages);
                var w_Entete = w_Gantt.Gantt.BorderArea.BorderBox(VcBorderBoxPosition.VcLeft).Lignes.ToList();
                Assert.Equal("DirectPlanning 4 - Défaut", w_Entete[0].Value);
            }
        }
    }
}
