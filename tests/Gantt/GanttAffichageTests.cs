using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NETRONIC.XGantt;
using Tests.Start;
using Xunit;

namespace Tests.Gantt
{
    /// <summary>Le Gantt tel que l'utilisateur le voit et s'en sert : barres, lignes, couleurs, création à la souris, annulation.</summary>
    [Collection("WinForms")]
    public class GanttAffichageTests
    {
        /// <summary>Le coin haut gauche de la barre de la tâche p_Id, dans le Gantt.</summary>
        private static Point Barre(GanttTestHelper p_oTest, long p_Id)
        {
            int w_X = 0, w_Y = 0;
            p_oTest.Noeud(p_Id).GetPositionInView(VcViewReferencePoint.eVcLeft, VcNodeReferencePoint.eVcLeft, ref w_X, ref w_Y);
            return new Point(w_X, w_Y);
        }

        [Fact]
        public void A_new_planning_shows_its_tasks_as_bars_on_the_labelled_rows_of_their_machines_without_colour_warning()
        {
            using (var w_oTest = new GanttTestHelper(false))
            {
                Assert.False((bool)typeof(DirectPlanning.WinLayer.frmMain).GetField("_blnAlerteCouleur", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w_oTest.Main));
                PictureBox w_Logo = w_oTest.Gantt.pic_logo;
                foreach (var (w_Id, w_strMachine) in new[] { (1L, "Machine M1"), (2L, "Machine M1"), (3L, "Machine M2") })
                {
                    Assert.Equal(w_strMachine, w_oTest.Noeud(w_Id).SuperGroup.Name);
                    Assert.Equal("Atelier", w_oTest.Noeud(w_Id).SuperGroup.SuperGroup.Name);
                    Assert.False(w_Logo.Visible && w_Logo.Bounds.Contains(Barre(w_oTest, w_Id) + new Size(1, 12)));
                }
                Assert.Equal("Machine M2 [*]", w_oTest.Noeud(4).SuperGroup.Name);
            }
        }
    }
}
