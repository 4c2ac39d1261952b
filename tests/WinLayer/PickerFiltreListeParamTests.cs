/*
 * Tests the value picker that edits a filter text box. Liste builds a one-table DataSet with code
 * and libelle columns plus any extra ones. Picker opens frmPickerFiltreListeParam on that DataSet,
 * with multiple choice allowed and an Article text box holding the current filter. On configuring,
 * the picker reads the filter text and ticks the matching codes in a select column it adds to the
 * table. On OK it writes the filter back into the text box.
 */
using System;
using System.Data;
using System.Linq;
using CalreVo.Controls;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Tests.Controls;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.WinLayer
{
    public class PickerFiltreListeParamTests
    {
        private static DataSet Liste(string p_Table, params string[] p_Colonnes)
        {
            var w_ds = new DataSet();
            var w_Table = w_ds.Tables.Add(p_Table);
            foreach (string w_Colonne in new[] { "code", "libelle" }.Concat(p_Colonnes))
                w_Table.Columns.Add(w_Colonne, typeof(string));
            return w_ds;
        }

        private static frmPickerFiltreListeParam Picker(ClaAppPlanning p_oPlanning, DataSet p_ds, string p_strSaisie)
        {
            var w_frm = new frmPickerFiltreListeParam(p_oPlanning.Bag, ref p_oPlanning)
            {
                Nom_DataTable = p_ds.Tables[0].TableName,
                TextBox = new VSTextBox { LabelText = "Article", BoxText = p_strSaisie },
                ds_ListeCodes = p_ds,
                SelectionMultiplePermise = true,
            };
            return w_frm;
        }

        [Fact]
        public void The_ticked_values_are_written_after_the_kept_patterns_and_before_the_excluded_ones()
        {
            var w_ds = Liste("ARTICLE");
            foreach (string w_Code in new[] { "A", "C", "D" })
                w_ds.Tables[0].Rows.Add(w_Code, "Article " + w_Code);
            // The filter A;B*<>C holds a plain value A, a pattern B*, and an excluded value C
            // after <>. The grid filter hides row C.
            using (var w_frm = Picker(Planning(), w_ds, "A;B*<>C"))
            {
                w_frm.FiltreGrille = "code <> 'C'";
                w_frm.Formulaire_Configurer();

                Assert.True(w_frm.rad_Inclure.Checked);
                // A is the only plain kept value present in the table, so only row A is ticked and
                // the Include side is chosen.
                Assert.Equal(new[] { true, false, false }, w_ds.Tables[0].Rows.Cast<DataRow>().Select(r => (bool)r["select"]));
                Assert.Equal("Liste des valeurs de : Article", w_frm.lbl_Titre.Text);

                // Tick all marks the visible rows A and D, and the hidden C is left out of the
                // kept codes. OK writes the pattern first, then the ticked codes, then the
                // excluded part, giving B*;A;D<>C.
                Cliquer(w_frm.btn_ToutCocher);
                Cliquer(w_frm.btn_OK);

                Assert.Equal("B*;A;D<>C", w_frm.TextBox.BoxText);
            }
        }

        [Fact]
        public void A_value_list_without_plain_included_values_opens_on_the_excluded_ones()
        {
            var w_ds = Liste("ARTICLE");
            foreach (string w_Code in new[] { "A", "C" })
                w_ds.Tables[0].Rows.Add(w_Code, "Article " + w_Code);
            // There is no plain kept value, only the pattern B* and the excluded C, so the picker
            // opens on the Exclude side with C ticked.
            using (var w_frm = Picker(Planning(), w_ds, "B*<>C"))
            {
                w_frm.Formulaire_Configurer();

                Assert.True(w_frm.rad_Exclure.Checked);
                Assert.Equal(new[] { false, true }, w_ds.Tables[0].Rows.Cast<DataRow>().Select(r => (bool)r["select"]));
            }
        }

        [Fact]
        public void In_single_choice_a_click_after_the_list_was_filtered_leaves_only_the_clicked_value_ticked()
        {
            var w_ds = Liste("ARTICLE");
            foreach (string w_Code in new[] { "A", "B", "C" })
                w_ds.Tables[0].Rows.Add(w_Code, "Article " + w_Code);
            using (var w_frm = Picker(Planning(), w_ds, ""))
            {
                // Single choice is set after Picker has applied its multiple-choice setting, and
                // before configuring.
                w_frm.SelectionMultiplePermise = false;
                w_frm.Formulaire_Configurer();
                w_frm.Show();
                var w_dv = (DataView)w_frm.gri_ListeCodes.DataSource;
                Action<string> w_Cliquer = p_Code =>
                {
                    // The click is aimed at the centre of column 1 in the view row holding the
                    // code. It is then raised as a mouse down followed by a mouse up, as a real
                    // click would be.
                    var w_Cellule = w_frm.gri_ListeCodes.GetCellBounds(w_dv.Cast<DataRowView>().ToList().FindIndex(r => (string)r["code"] == p_Code), 1);
                    var w_Clic = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, w_Cellule.X + w_Cellule.Width / 2, w_Cellule.Y + w_Cellule.Height / 2, 0);
                    foreach (string w_strMethode in new[] { "OnMouseDown", "OnMouseUp" })
                        ControlTestHelper.Raise(w_frm.gri_ListeCodes, w_strMethode, w_Clic);
                };
                // A cochée, puis la liste filtrée sans A : cliquer C ne laisse cochée que C.
                w_Cliquer("A");
                w_dv.RowFilter = "code <> 'A'";
                w_Cliquer("C");

                // The table still holds all three rows, and A's tick was cleared even though the
                // row filter hid A.
                Assert.Equal(new[] { false, false, true }, w_ds.Tables[0].Rows.Cast<DataRow>().Select(r => (bool)r["select"]));
            }
        }

        [Fact]
        public void An_entity_list_gets_a_filter_zone_per_linked_entity_that_narrows_the_list()
        {
            var w_oPlanning = Planning();
            var w_Config = w_oPlanning.dsConfigEntite.CONFIG_ENTITE;
            // Entity 2 « Affaire » is flagged as linked to entity 1 « Client ». This gives the
            // picker one filter zone, labelled Client.
            var w_Client = w_Config.NewRow();
            w_Client["NUM_ENTITE"] = (short)1;
            w_Client["LABEL_ENTITE"] = "Client";
            w_Config.Rows.Add(w_Client);
            var w_Affaire = w_Config.NewRow();
            w_Affaire["NUM_ENTITE"] = (short)2;
            w_Affaire["LABEL_ENTITE"] = "Affaire";
            w_Affaire["LABEL_COD_ENTITE"] = "Code affaire";
            w_Affaire["FLAG_LIAISON_ENTITE_1"] = true;
            w_Config.Rows.Add(w_Affaire);
            // The extra columns carry each affair's linked client code and label, which the filter
            // zone narrows on.
            var w_ds = Liste("ENTITE", "COD_ENTITE_LIEE_1", "SUP_LIB_ENTITE_1");
            w_ds.Tables[0].Rows.Add("AF1", "Affaire 1", "CL1", "Client 1");
            w_ds.Tables[0].Rows.Add("AF2", "Affaire 2", "CL2", "Client 2");
            using (var w_frm = Picker(w_oPlanning, w_ds, ""))
            {
                // NumDonnee 2 selects the Affaire configuration, whose code label becomes the
                // title of the code column.
                w_frm.NumDonnee = 2;
                w_frm.Formulaire_Configurer();

                var w_Zone = w_frm.Pan_Filtre.Controls.OfType<ctlFiltreCodeLibelle>().Single();
                Assert.Equal("Client", w_Zone.txt_Code.LabelText);
                Assert.Equal("Code affaire", w_frm.Titre_Colonne_Code);

                // Typing CL2 and then raising Validating and Validated applies the zone's filter,
                // which leaves only AF2 in the grid's view.
                w_Zone.txt_Code.TextBox1.Text = "CL2";
                ControlTestHelper.Raise(w_Zone.txt_Code.TextBox1, "OnValidating", new System.ComponentModel.CancelEventArgs());
                ControlTestHelper.Raise(w_Zone.txt_Code.TextBox1, "OnValidated", EventArgs.Empty);

                var w_dv = (DataView)w_frm.gri_ListeCodes.DataSource;
                Assert.Equal("AF2", w_dv.Cast<DataRowView>().Single()["code"]);
            }
        }
    }
}
