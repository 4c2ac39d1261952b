using System.Linq;
using NETRONIC.XGantt;
using Xunit;

namespace Tests.Gantt
{
    [Collection("WinForms")]
    public class GanttEcranTests
    {
        [Fact]
        public void The_gantt_opens_with_one_node_per_planned_task_on_its_resource_row()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                Assert.Equal("M1", w_oTest.Ligne(1));
                Assert.Equal("M1", w_oTest.Ligne(2));
                Assert.Equal("M2", w_oTest.Ligne(3));
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(8), (System.DateTime)w_oTest.Noeud(1).get_DataField(2));
            }
        }
    }
}
