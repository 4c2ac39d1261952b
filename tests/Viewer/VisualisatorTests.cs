/*
 * Saves a sample planning to a file, opens it in the file viewer, and has the viewer save a copy.
 * It then reloads that copy and checks its file type, title, base version and row counts. The
 * viewer's private methods and its planning field are reached through reflection. The save dialog
 * is modal, so a timer running during Action_Enregistrer_Fichier finds that dialog, types the
 * copy's path and accepts it. Each test works in its own temporary folder, and Dispose deletes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using DPL2_File_Viewer;
using Tests.Layer;
using Xunit;

namespace Tests.Viewer
{
    public class VisualisatorTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps the folders of parallel or repeated runs apart.
        /// </summary>
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-viewer-" + Guid.NewGuid().ToString("N"));

        public VisualisatorTests()
        {
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            Directory.Delete(_strDossier, true);
        }

        /// <summary>
        /// Calls a non-public instance method of the form by name and returns what it returns.
        /// </summary>
        private static object Appeler(Form p_Form, string p_strMethode, params object[] p_Args)
        {
            return p_Form.GetType().GetMethod(p_strMethode, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p_Form, p_Args);
        }

        [Theory]
        [InlineData(".dpl2", eDPTypeFichier.ExportDonnees)]
        [InlineData(".mdpl2", eDPTypeFichier.Modele)]
        public void The_viewer_saves_a_corrected_copy_that_opens_again_with_its_rows_and_file_type(string p_strExtension, eDPTypeFichier p_Type)
        {
            var w_oSource = FichierDPTests.Planning_Exemple();
            // A base version is stored in the registry so that the copy can be checked for it
            // after reloading.
            w_oSource.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Version_Base, "4.2.0");
            var w_strFichier = Path.Combine(_strDossier, "atelier" + p_strExtension);
            // If the save fails, the planning's last error is shown with the assertion.
            Assert.True(w_oSource.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }), w_oSource.DerniereErreur);
            var w_strCopie = Path.Combine(_strDossier, "copie" + p_strExtension);

            using (var w_Form = new frm_Visualisator())
            {
                w_Form.Show();
                // The file check accepts the saved file before it is loaded.
                Assert.True((bool)Appeler(w_Form, "f_Controle_Fichier", w_strFichier));
                Appeler(w_Form, "Action_Charger_Fichier");
                // The count shown is that of the records of the table shown, without the grid's new-row line.
                var w_oPlanning = (ClaAppPlanning)w_Form.GetType().GetField("_oPlanning", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w_Form);
                // The key selected in the table combo names the table that is shown.
                var w_strTable = ((CalreVo.Controls.VSComboBox)w_Form.Controls.Find("cbo_Table", true)[0]).SelectedKey.ToString();
                // Each DataSet property of the planning is checked in turn, and the first one
                // holding that table gives the table.
                var w_oTable = claFichierDP.Proprietes_DataSet(w_oPlanning).Select(p => (System.Data.DataSet)p.GetValue(w_oPlanning)).First(d => d.Tables.Contains(w_strTable)).Tables[w_strTable];
                Assert.Equal("Nombre d'enregistrements : " + w_oTable.Rows.Count, w_Form.Controls.Find("lbl_Informations", true)[0].Text);

                // The timer ticks every 100 ms, including while the modal save dialog runs its own
                // message loop.
                using (var w_Timer = new Timer { Interval = 100 })
                {
                    w_Timer.Tick += (s, e) =>
                    {
                        // The first tick may come before the dialog is open, so ticks do nothing
                        // until a modal form other than the viewer appears.
                        var w_Boite = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != w_Form && f.Modal);
                        if (w_Boite == null)
                            return;
                        // The timer stops first, so the dialog is filled only once.
                        w_Timer.Stop();
                        // The file-name box is the only editable combo in the dialog.
                        var w_Nom = Tous(w_Boite).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        w_Nom.Text = w_strCopie;
                        // Clicking the dialog's accept button closes it and lets the save go on.
                        Tous(w_Boite).OfType<Button>().First(b => w_Boite.AcceptButton == b).PerformClick();
                    };
                    w_Timer.Start();
                    Appeler(w_Form, "Action_Enregistrer_Fichier");
                }
            }

            // The copy is reloaded into a new planning, so that nothing from the source planning
            // is reused.
            var w_oRelu = new ClaAppPlanning(new claBag(), false);
            var w_oFichier = new claFichierDP(w_oRelu, true);
            Assert.True(w_oFichier.Chargement(w_strCopie), w_oFichier.Message_Erreur);
            // The file type is stored as the enum's number written as text.
            Assert.Equal(((int)p_Type).ToString(), w_oFichier.Type_Fichier);
            Assert.Equal("Atelier d'usinage", w_oFichier.Titre_Document);
            Assert.Equal("4.2.0", w_oFichier.Version_Base);
            // The sample planning has three tasks and two resources, and the copy keeps them all.
            Assert.Equal(3, w_oRelu.dsTache.TACHE.Rows.Count);
            Assert.Equal(2, w_oRelu.dsRessource.RESSOURCE.Rows.Count);
        }

        /// <summary>
        /// Walks the controls depth first, each control before its children, at any depth.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Tous(Control p_Parent)
        {
            foreach (Control w_Ctl in p_Parent.Controls)
            {
                yield return w_Ctl;
                foreach (var w_Enfant in Tous(w_Ctl))
                    yield return w_Enfant;
            }
        }
    }
}
