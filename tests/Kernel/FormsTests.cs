/*
 * Checks that frmTableViewer, given a data set and its name, adds one tab per table once
 * Formulaire_Configurer runs. Each tab is labelled with the set name, the table name and the row
 * count, in table order.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Kernel;
using Xunit;

namespace Tests.Kernel
{
    public class FormsTests
    {
        [Fact]
        public void frmTableViewer_shows_one_tab_per_table_with_its_row_count()
        {
            var w_DataSet = new DataSet("dsTache");
            w_DataSet.Tables.Add("TACHE").Columns.Add("ID_TACHE", typeof(int));
            w_DataSet.Tables["TACHE"].Rows.Add(1);
            w_DataSet.Tables.Add("LIEN");
            using (var w_frm = new frmTableViewer())
            {
                w_frm.Ajouter_Dataset(w_DataSet, "dsTache");
                w_frm.Formulaire_Configurer();
                var w_Onglets = w_frm.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text);
                Assert.Equal(new[] { "dsTache.TACHE (1)", "dsTache.LIEN (0)" }, w_Onglets);
            }
        }
    }
}
