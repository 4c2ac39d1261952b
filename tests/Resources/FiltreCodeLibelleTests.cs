using System;
using System.Data;
using System.Linq;
using DirectPlanning.WinLayer;
using Tests.Controls;
using Xunit;

namespace Tests.Resources
{
    public class FiltreCodeLibelleTests
    {
        [Fact]
        public void The_code_and_label_boxes_filter_the_picker_list_with_the_extra_condition_and_announce_their_change()
        {
            var w_Table = new DataTable();
            w_Table.Columns.Add("COD", typeof(string));
            w_Table.Columns.Add("LIB", typeof(string));
            w_Table.Rows.Add("M1", "Presse");
            w_Table.Rows.Add("M2", "Presse rapide");
            w_Table.Rows.Add("M3", "Four");
            w_Table.Rows.Add("X1", "Presse");
            using (var w_ctl = new ctlFiltreCodeLibelle(2, "Machines", "COD", "LIB") { Filtre_Supplementaire = "COD <> 'M2'" })
            {
                int w_intCodeAnnonce = 0;
                w_ctl.Changement_Filtre += c => w_intCodeAnnonce = c;
                Assert.Equal("COD <> 'M2'", w_ctl.Filtre);

                w_ctl.Code_Filtre = "M";
                w_ctl.Libelle_Filtre = "Presse";
                ControlTestHelper.Raise(w_ctl.txt_Libelle.TextBox1, "OnValidated", EventArgs.Empty);

                var w_Vue = new DataView(w_Table, w_ctl.Filtre, "COD", DataViewRowState.CurrentRows);
                Assert.Equal(new[] { "M1" }, w_Vue.Cast<DataRowView>().Select(r => (string)r["COD"]));
                Assert.Equal(2, w_intCodeAnnonce);
            }
        }
    }
}
