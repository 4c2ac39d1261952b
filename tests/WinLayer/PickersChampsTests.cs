/*
 * Tests two pickers: one returns a single field from a tree built from flat rows that name their
 * parent, and one sets the Checked flags of column fields grouped by planning type. Each helper
 * fills a dataset, gives it to the form and calls Formulaire_Configurer only after the data
 * properties are set. The tests then press OK through Cliquer. They check DialogResult, the output
 * arrays, or the Checked flags written back into the same dataset the caller still holds.
 */
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.WinLayer
{
    public class PickersChampsTests
    {
        /// <summary>Dossier « Tâche » (Code, Quantité), champ « Ressource » à la racine.</summary>
        private static frmPickerChamp Picker_Champ(params string[] p_Choisis)
        {
            // Each row gives a code, a label and a parent code, then a fourth value. An empty
            // parent code puts the row at the root, so Code and Quantité become children of Tâche.
            var w_ds = new dsListeChamp0();
            w_ds.LISTECHAMP.Rows.Add("TACHE", "Tâche", "", "0");
            w_ds.LISTECHAMP.Rows.Add("COD_TACHE", "Code", "TACHE", "1");
            w_ds.LISTECHAMP.Rows.Add("QUANTITE", "Quantité", "TACHE", "2");
            w_ds.LISTECHAMP.Rows.Add("COD_RESSOURCE", "Ressource", "", "1");
            // The same array is given as the chosen codes and the chosen labels. The first test
            // expects separate arrays after OK, one of codes and one of labels.
            var w_frm = new frmPickerChamp(Planning().Bag)
            {
                ds_ListeChamps = w_ds,
                _Code_Choisi = p_Choisis,
                _Libelle_Choisi = p_Choisis
            };
            // This must run after the properties above are set. It builds the tree from
            // ds_ListeChamps and preselects the node whose code is in _Code_Choisi.
            w_frm.Formulaire_Configurer();
            return w_frm;
        }

        [Fact]
        public void The_field_picker_returns_the_chosen_field_and_its_label()
        {
            using (var w_frm = Picker_Champ("QUANTITE"))
            {
                // Only the two rows with an empty parent appear at the top level, in the order
                // they were added.
                Assert.Equal(new[] { "Tâche", "Ressource" }, w_frm.tvw_Liste.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The node is preselected from the code "QUANTITE" given to Picker_Champ, even
                // though it sits under the Tâche folder.
                Assert.Equal("Quantité", w_frm.tvw_Liste.SelectedNode.Text);

                Cliquer(w_frm.btn_OK);

                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
                Assert.Equal(new[] { "QUANTITE" }, w_frm._Code_Choisi);
                Assert.Equal(new[] { "Quantité" }, w_frm._Libelle_Choisi);
            }
        }

        [Fact]
        public void A_folder_is_not_a_choice()
        {
            using (var w_frm = Picker_Champ())
            {
                // Tâche has children, so it is a folder rather than a field.
                w_frm.tvw_Liste.SelectedNode = w_frm.tvw_Liste.Nodes[0];
                Cliquer(w_frm.btn_OK);

                // OK on a folder does not close the dialog with OK, and the output stays the empty
                // array Picker_Champ() passed in.
                Assert.NotEqual(DialogResult.OK, w_frm.DialogResult);
                Assert.Empty(w_frm._Code_Choisi);
            }
        }

        /// <summary>Groupe « Dates » (Début coché, Fin), groupe « Projet » dont le seul champ n'est pas d'un planning d'ordonnancement.</summary>
        private static frmPickerChampListe Picker_Colonnes(dsListeConfig p_ds)
        {
            // Groups are added before the fields that refer to them by GroupName.
            Groupe(p_ds, "DATES", "Dates");
            Groupe(p_ds, "PROJET", "Projet");
            // The two flags are Checked and Planning_Industrie. Only fields with the second flag
            // set belong to an eOrdonnancement planning.
            Champ(p_ds, "DATE_DEBUT", "Début", "DATES", true, true);
            Champ(p_ds, "DATE_FIN", "Fin", "DATES", false, true);
            Champ(p_ds, "JALON", "Jalon", "PROJET", false, false);
            var w_frm = new frmPickerChampListe(Planning().Bag) { dt_Champ = p_ds.dtListeChamp, dt_Groupe = p_ds.dtListeGroupe };
            w_frm.Formulaire_Configurer(eTypePlanning.eOrdonnancement);
            return w_frm;
        }

        [Fact]
        public void The_column_picker_shows_the_fields_of_the_planning_type_and_saves_the_checks()
        {
            var w_ds = new dsListeConfig();
            using (var w_frm = Picker_Colonnes(w_ds))
            {
                // Single holds only because Projet's one field is filtered out, which leaves that
                // group empty so it is not shown.
                var w_Dates = w_frm.tvw_Champs.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Dates", w_Dates.Text);
                Assert.Equal(2, w_Dates.Nodes.Count);

                w_frm.tvw_Champs.CheckNode(w_Dates.Nodes["DATE_FIN"]);
                w_frm.tvw_Champs.UncheckNode(w_Dates.Nodes["DATE_DEBUT"]);
                // Showing the form makes its visibility meaningful, so a blocked OK can be seen to
                // leave it open.
                w_frm.Show();
                Cliquer(w_frm.btn_OK);

                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
                // The checks are written back to the rows of the dtListeChamp given to the form,
                // which the test still holds in w_ds.
                Assert.True(w_ds.dtListeChamp.FindByFieldName("DATE_FIN").Checked);
                Assert.False(w_ds.dtListeChamp.FindByFieldName("DATE_DEBUT").Checked);
            }
        }

        [Fact]
        public void The_column_picker_keeps_at_least_one_field()
        {
            var w_ds = new dsListeConfig();
            using (var w_frm = Picker_Colonnes(w_ds))
            {
                // DATE_DEBUT is the only checked field, so unchecking it leaves no column.
                w_frm.tvw_Champs.UncheckNode(w_frm.tvw_Champs.Nodes[0].Nodes["DATE_DEBUT"]);
                w_frm.Show();
                // Messages captures the boxes shown while the click runs, so a refusal shows up as
                // a message instead of blocking the test.
                var w_lstMessages = Messages(() => Cliquer(w_frm.btn_OK));

                Assert.Single(w_lstMessages);
                Assert.True(w_frm.Visible);
                // After the refusal the form stays open and nothing is written back, so the row
                // keeps its original check.
                Assert.True(w_ds.dtListeChamp.FindByFieldName("DATE_DEBUT").Checked);
            }
        }

        private static void Groupe(dsListeConfig p_ds, string p_Nom, string p_Libelle)
        {
            // NewRow is cast to the typed row so the group name and label can be set through typed
            // properties before the row is added.
            var w_Row = (dsListeConfig.dtListeGroupeRow)p_ds.dtListeGroupe.NewRow();
            w_Row.GroupName = p_Nom;
            w_Row.LongName = p_Libelle;
            p_ds.dtListeGroupe.Rows.Add(w_Row);
        }

        private static void Champ(dsListeConfig p_ds, string p_Nom, string p_Libelle, string p_Groupe, bool p_Coche, bool p_Industrie)
        {
            var w_Row = (dsListeConfig.dtListeChampRow)p_ds.dtListeChamp.NewRow();
            w_Row.FieldName = p_Nom;
            w_Row.LongName = p_Libelle;
            // GroupName and Planning_Industrie are set through the column-name indexer, not
            // through typed properties.
            w_Row["GroupName"] = p_Groupe;
            w_Row.Checked = p_Coche;
            // Every field is enabled for the grid, so the only filters left in play are planning
            // type and group.
            w_Row.GridEnabled = true;
            w_Row["Planning_Industrie"] = p_Industrie;
            p_ds.dtListeChamp.Rows.Add(w_Row);
        }
    }
}
