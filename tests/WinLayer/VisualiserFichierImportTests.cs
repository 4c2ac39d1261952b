using System.Data;
using System.IO;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.WinLayer
{
    public class VisualiserFichierImportTests
    {
        [Fact]
        public void Import_viewer_shows_the_first_archived_csv_file_with_line_numbers()
        {
            string w_strRepertoire = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(w_strRepertoire);
            try
            {
                File.WriteAllText(Path.Combine(w_strRepertoire, "import_1.csv.001"), "# LINK;4;C;T1;\"T2; bis\";10\nX;4\n");

                // As frmVisualisationJournal opens it.
                using (var w_Form = new frmVisualiserFichierImport(new claBag(), WinLayerTestHelper.Planning()))
                {
                    w_Form.Formulaire_Initialiser(w_strRepertoire);
                    w_Form.Show();
                    Application.DoEvents();

                    DataTable w_Table = ((DataSet)w_Form.dtgFichier.Datasource).Tables["Source"];
                    // No title line: "#" holds the file's line number, then one column a field.
                    Assert.Equal(7, w_Table.Columns.Count);
                    Assert.Equal(2, w_Table.Rows.Count);
                    Assert.Equal(2, w_Table.Rows[1]["#"]);
                    Assert.Equal("T2; bis", w_Table.Rows[0]["F"]);
                    // A short line leaves the missing fields empty.
                    Assert.True(w_Table.Rows[1].IsNull("D"));
                    Assert.Equal(2, w_Form.dtgFichier.RowCount);
                    // The selected first row is a version 4 link: its titles replace the letters.
                    Assert.Equal("ID_Destination", w_Form.dtgFichier.Columns[5].HeaderText);
                }
            }
            finally
            {
                Directory.Delete(w_strRepertoire, true);
            }
        }
    }
}
