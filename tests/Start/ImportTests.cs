/*
 * Checks the import of task files from the import folder, run directly on a sample planning
 * without the main window. Planning builds the planning and points its import folder at a per-test
 * temporary folder. Tache writes one semicolon-separated TASK line with every field at its rank.
 * The main test runs two imports in a row, first creations, then an update matched by the external
 * ID. It then checks the run history folder, the journals, and the journal window reading them. A
 * second test opens the journal window on an empty folder.
 */
using System;
using System.IO;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// L'import des nouveaux éléments (ClaAppPlanning.Importer_Nouveaux_Elements, que lance la commande
    /// Importer de la fenêtre principale) : les fichiers import_*.csv du répertoire d'import créent et
    /// mettent à jour les tâches, reconnues par leur identifiant externe, et le journal du passage va là
    /// où la fenêtre des journaux d'import le lit.
    /// </summary>
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance, deleted with its contents by Dispose.
        /// </summary>
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-import-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }

        private ClaAppPlanning Planning()
        {
            // The folder is created before the first import, so the journal window test also works
            // on a folder where no import has run.
            Directory.CreateDirectory(_strDossier);
            var w_oPlanning = Tests.Layer.FichierDPTests.Planning_Exemple();
            // The import folder is stored in the planning's user registry settings, which is where
            // the import reads it from.
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.RepertoireImport, _strDossier);
            return w_oPlanning;
        }

        // Une ligne TASK version 4 : action, ID Ext, description, ressource, opération, début, fin, puis les champs donnés par leur rang.
        private static string Tache(string p_strAction, string p_strId, string p_strLibelle, string p_strRessource, string p_strDebut, params (int Rang, string Valeur)[] p_Autres)
        {
            // Always 43 fields. Index 6 stays empty, and any rank left out of p_Autres stays
            // empty. A rank of 43 or more throws IndexOutOfRangeException.
            var w_Champs = Enumerable.Repeat(string.Empty, 43).ToArray();
            w_Champs[0] = "TASK";
            w_Champs[1] = "4";
            w_Champs[2] = p_strAction;
            w_Champs[3] = p_strId;
            w_Champs[4] = p_strLibelle;
            w_Champs[5] = p_strRessource;
            w_Champs[7] = p_strDebut;
            foreach (var w_Autre in p_Autres)
                w_Champs[w_Autre.Rang] = w_Autre.Valeur;
            return string.Join(";", w_Champs);
        }

        [Fact]
        public void A_task_file_creates_its_tasks_a_second_file_updates_one_by_its_external_id_and_the_journal_window_reads_the_run()
        {
            var w_oPlanning = Planning();
            File.WriteAllLines(Path.Combine(_strDossier, "import_1.csv"), new[]
            {
                "# TASK;Version;Action;ID Ext;Description;ID Ressource",
                Tache("C", "OF-201", "Tournage arbre", "TOUR", "05/03/2024 08:00", (21, "120")),
                Tache("C", "OF-202", "Fraisage rainure", "FRAISE", "", (32, "CLIENT-A"), (42, "urgent")),
                Tache("C", "OF-203", "Perçage", "PERCEUSE", "05/03/2024 09:00"),
            });

            claResultatImport w_Premier = w_oPlanning.Importer_Nouveaux_Elements();

            Assert.Equal(2, w_Premier.Creations);
            Assert.Equal(1, w_Premier.Erreurs);
            var w_Tournage = w_oPlanning.dsTache.TACHE.Rows.Cast<dsTache1.TACHERow>().Single(r => r.ID_TACHE_ERP == "OF-201");
            Assert.Equal("Tournage arbre", w_Tournage.LIB_TACHE);
            Assert.Equal("TOUR", w_Tournage.COD_RESSOURCE);
            Assert.False(w_Tournage.FLAG_TACHE_A_PLANIFIER);
            Assert.Equal(new DateTime(2024, 3, 5, 8, 0, 0), w_Tournage.DATE_DEBUT_TACHE);
            // Sans calendrier, la fin suit la durée de passage en temps continu.
            Assert.Equal(new DateTime(2024, 3, 5, 10, 0, 0), w_Tournage.DATE_FIN_TACHE);
            var w_Fraisage = w_oPlanning.dsTache.TACHE.Rows.Cast<dsTache1.TACHERow>().Single(r => r.ID_TACHE_ERP == "OF-202");
            // OF-202 has no start date, so it is created as a task still to plan.
            Assert.True(w_Fraisage.FLAG_TACHE_A_PLANIFIER);
            // Rank 32 is read back as the code of entity 1, and rank 42 as data parameter 1.
            Assert.Equal("CLIENT-A", w_Fraisage.get_COD_ENTITE(1));
            Assert.Equal("urgent", w_Fraisage.get_DONNEE_PARAM(1));
            // The PERCEUSE line is the one rejected: no task exists for it, and its journal line
            // carries the "->>> " mark checked further down.
            Assert.DoesNotContain(w_oPlanning.dsTache.TACHE.Rows.Cast<dsTache1.TACHERow>(), r => r.ID_TACHE_ERP == "OF-203");
            Assert.Equal(new[] { w_Tournage.ID_TACHE, w_Fraisage.ID_TACHE }, w_Premier.Taches.Keys.OrderBy(k => k));
            // The import file is removed from the import folder once read, so a second run does
            // not import it again. A copy is kept in the run's history folder.
            Assert.False(File.Exists(Path.Combine(_strDossier, "import_1.csv")));

            // Action "M" with an empty resource field. The update keeps TOUR and moves the start
            // to 10:00 on 6 March, so with the same two hours the end becomes 12:00.
            File.WriteAllText(Path.Combine(_strDossier, "import_2.csv"), Tache("M", "OF-201", "Tournage arbre reprise", "", "06/03/2024 10:00") + Environment.NewLine);
            claResultatImport w_Second = w_oPlanning.Importer_Nouveaux_Elements();

            Assert.Equal(0, w_Second.Creations);
            Assert.Equal(1, w_Second.Mises_A_Jour);
            // Five rows: the sample planning's own tasks plus the two created. The update adds
            // none.
            Assert.Equal(5, w_oPlanning.dsTache.TACHE.Rows.Count);
            Assert.Equal(new[] { w_Tournage.ID_TACHE }, w_Second.Taches.Keys);
            Assert.Equal("Tournage arbre reprise", w_Tournage.LIB_TACHE);
            Assert.Equal("TOUR", w_Tournage.COD_RESSOURCE);
            Assert.Equal(new DateTime(2024, 3, 6, 12, 0, 0), w_Tournage.DATE_FIN_TACHE);

            // Chaque passage a son dossier Histo\aaaa.MM.jj-HH.mm avec son journal et les fichiers lus.
            string w_strPassage = Path.GetDirectoryName(w_Premier.Journal);
            Assert.Equal(Path.Combine(_strDossier, "Histo"), Path.GetDirectoryName(w_strPassage));
            Assert.Equal("Journal." + Path.GetFileName(w_strPassage) + ".Log", Path.GetFileName(w_Premier.Journal));
            Assert.True(File.Exists(Path.Combine(w_strPassage, "import_1.csv.001")));
            Assert.Contains("->>> ", File.ReadAllLines(w_Premier.Journal).Single(l => l.Contains("PERCEUSE")));
            Assert.Contains(File.ReadAllLines(w_Second.Journal), l => l.Contains("Mise à jour de la tâche #" + w_Tournage.ID_TACHE));

            using (var w_frm = new frmVisualisationJournal(w_oPlanning.Bag, w_oPlanning))
            {
                // The window lists the runs newest first, so the second run's folder is item 0 and
                // the first run, the one with an error, is the last item.
                Assert.Equal(Path.GetFileName(Path.GetDirectoryName(w_Second.Journal)), w_frm.cbo_Liste_Imports.Items[0].ToString());
                w_frm.cbo_Liste_Imports.SelectedIndex = w_frm.cbo_Liste_Imports.Items.Count - 1;
                Assert.Equal("Erreurs détectées lors de l'import", w_frm.txt_Erreurs.Text);
            }
        }

        [Fact]
        public void The_journal_window_opens_on_an_import_folder_that_has_had_no_import_yet()
        {
            var w_oPlanning = Planning();
            using (var w_frm = new frmVisualisationJournal(w_oPlanning.Bag, w_oPlanning))
                Assert.Empty(w_frm.cbo_Liste_Imports.Items);
        }
    }
}
