/*
 * Exercises the planning file format end to end: a sample planning is built in memory, written
 * either through ClaAppPlanning.EnregistrerSous or directly through claFichierDP.Sauvegarde, then
 * read back into a fresh planning and compared. Each test instance gets its own temporary folder,
 * created in the constructor and deleted with its contents in Dispose, so files never collide
 * between tests. The failure tests cover the refusal paths of a missing file, unreadable content
 * and rows that break a key, each giving a message and, through Ouvrir, a negative return code.
 * Planning_Exemple also supplies the starting data for the user tests.
 */
using System;
using System.Data;
using System.IO;
using CalreVo.Kernel;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Layer
{
    public class FichierDPTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format (32 hex digits, no dashes) makes the folder unique, since xUnit
        /// builds one instance of the class per test.
        /// </summary>
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-fichier-" + Guid.NewGuid().ToString("N"));

        public FichierDPTests()
        {
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            Directory.Delete(_strDossier, true);
        }

        /// <summary>Un planning de deux ressources et trois tâches, avec son titre au registre.</summary>
        internal static ClaAppPlanning Planning_Exemple()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            // The description in the information registry is what comes back as
            // FileInfo.Nom_Courant after reopening, as the round-trip test asserts.
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description, "Atelier d'usinage");
            w_oPlanning.SysRegistre.Planning_Demonstration = true;
            var w_oRessources = w_oPlanning.dsRessource.RESSOURCE;
            foreach (var w_strCode in new[] { "TOUR", "FRAISE" })
            {
                var w_oLigne = w_oRessources.NewRow();
                w_oLigne["COD_RESSOURCE"] = w_strCode;
                w_oLigne["LIB_RESSOURCE"] = "Machine " + w_strCode;
                // ORDRE takes the row count before the add, so TOUR gets 0 and FRAISE gets 1.
                w_oLigne["ORDRE"] = (short)w_oRessources.Rows.Count;
                w_oRessources.Rows.Add(w_oLigne);
            }
            var w_oTaches = w_oPlanning.dsTache.TACHE;
            for (var i = 1; i <= 3; i++)
            {
                var w_oLigne = w_oTaches.NewRow();
                w_oLigne["ID_TACHE"] = (long)i;
                // The apostrophe and accent in labels such as "OF 101 l'étape" check that quoted
                // and non-ASCII text survives the file.
                w_oLigne["LIB_TACHE"] = "OF 10" + i + " l'étape";
                // Task 2 goes on FRAISE and tasks 1 and 3 on TOUR; for i = 2 the task runs 08:30
                // to 10:15 and plans 1.75 × 2 = 3.5.
                w_oLigne["COD_RESSOURCE"] = i == 2 ? "FRAISE" : "TOUR";
                w_oLigne["DATE_DEBUT_TACHE"] = new DateTime(2024, 3, 4, 6 + i, 30, 0);
                w_oLigne["DATE_FIN_TACHE"] = new DateTime(2024, 3, 4, 8 + i, 15, 0);
                w_oLigne["DUREE_TACHE_PLANIFIEE"] = 1.75 * i;
                w_oLigne["FLAG_TACHE_COMMENCEE"] = i == 1;
                w_oTaches.Rows.Add(w_oLigne);
            }
            // One task is copied into dsCopieTache, yet the round-trip test expects that table
            // back empty, so this copy is not part of what the file restores.
            w_oPlanning.dsCopieTache.TACHE.ImportRow(w_oTaches.Rows[0]);
            return w_oPlanning;
        }

        [Fact]
        public void A_planning_file_is_written_and_read_back_with_every_table_and_row_equal()
        {
            var w_oSource = Planning_Exemple();
            var w_strFichier = Path.Combine(_strDossier, "atelier.dpl2");
            // The DerniereErreur text is shown only if the save fails.
            Assert.True(w_oSource.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }), w_oSource.DerniereErreur);

            var w_oRelu = new ClaAppPlanning(new claBag(), false);
            // Reading into a brand new planning ensures that every value compared below can only
            // have come from the file.
            Assert.True(w_oRelu.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }, null, false));

            // 0 marks a successful opening; the failure tests expect -1 for a missing file and -2
            // for a damaged one.
            Assert.Equal(0, w_oRelu.CodeRetourOuverture);
            Assert.Equal("Atelier d'usinage", w_oRelu.FileInfo.Nom_Courant);
            Assert.True(w_oRelu.Planning_Demonstration);
            // Loading alone must leave no pending changes.
            Assert.False(w_oRelu.HasChanges());
            // Each DataSet property listed by Proprietes_DataSet is read with GetValue on both
            // plannings, so the comparison covers every dataset of the format without naming them.
            foreach (var w_oPropriete in claFichierDP.Proprietes_DataSet(w_oSource))
            {
                var w_oAttendu = (DataSet)w_oPropriete.GetValue(w_oSource);
                var w_oLu = (DataSet)w_oPropriete.GetValue(w_oRelu);
                foreach (DataTable w_oTable in w_oAttendu.Tables)
                {
                    // Tables are matched by name; a table missing from the reread dataset gives
                    // null and fails on the next line.
                    var w_oTableLue = w_oLu.Tables[w_oTable.TableName];
                    Assert.Equal(w_oTable.Rows.Count, w_oTableLue.Rows.Count);
                    // Rows are compared by position, so row order as well as every value, DateTime
                    // and double included, must survive the file.
                    for (var i = 0; i < w_oTable.Rows.Count; i++)
                        Assert.Equal(w_oTable.Rows[i].ItemArray, w_oTableLue.Rows[i].ItemArray);
                }
            }
            Assert.Equal(3, w_oRelu.dsTache.TACHE.Rows.Count);
            Assert.Empty(w_oRelu.dsCopieTache.TACHE.Rows);
        }

        [Fact]
        public void The_header_and_the_progress_steps_come_back_with_the_file()
        {
            var w_strFichier = Path.Combine(_strDossier, "modele.mdpl2");
            // Type_Fichier is stored as the text of the integer value of eDPTypeFichier.Modele,
            // which the reading side parses back as 1.
            var w_oEcriture = new claFichierDP(Planning_Exemple(), false) { Titre_Document = "Modèle", Type_Fichier = ((int)eDPTypeFichier.Modele).ToString(), Version_Base = "4.2.0" };
            Assert.True(w_oEcriture.Sauvegarde(w_strFichier), w_oEcriture.Message_Erreur);

            var w_oLecture = new claFichierDP(new ClaAppPlanning(new claBag(), false), false);
            int w_intMax = 0, w_intIncrements = 0;
            // Set_Max_Progression announces the number of steps and Increment_Progression fires
            // per step; the test requires the increment count to equal that maximum exactly.
            w_oLecture.Set_Max_Progression += e => w_intMax = e.Valeur;
            w_oLecture.Increment_Progression += e => w_intIncrements++;
            Assert.True(w_oLecture.Chargement(w_strFichier));

            Assert.Equal("Modèle", w_oLecture.Titre_Document);
            Assert.Equal(1, double.Parse(w_oLecture.Type_Fichier));
            Assert.Equal("4.2.0", w_oLecture.Version_Base);
            Assert.True(w_intMax > 0);
            Assert.Equal(w_intMax, w_intIncrements);
        }

        [Fact]
        public void A_missing_file_is_refused_with_its_error()
        {
            var w_strFichier = Path.Combine(_strDossier, "absent.dpl2");
            var w_oFichier = new claFichierDP(new ClaAppPlanning(new claBag(), false), false);
            // At this level a missing file gives false with the reason in Message_Erreur; Ouvrir
            // on the planning instead throws claException, sets CodeRetourOuverture to -1 and
            // leaves Est_Ouvert false.
            Assert.False(w_oFichier.Chargement(w_strFichier));
            Assert.Contains("introuvable", w_oFichier.Message_Erreur);

            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            var w_oErreur = Assert.Throws<claException>(() => w_oPlanning.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }, null, false));
            Assert.Contains("introuvable", w_oErreur.Message);
            Assert.Equal(-1, w_oPlanning.CodeRetourOuverture);
            Assert.False(w_oPlanning.Est_Ouvert);
        }

        [Fact]
        public void A_damaged_file_is_refused_with_its_error_and_leaves_the_planning_empty()
        {
            var w_strFichier = Path.Combine(_strDossier, "abime.dpl2");
            File.WriteAllText(w_strFichier, "ceci n'est pas un planning");
            // Starting from the filled sample shows that a failed open empties the existing tasks
            // instead of keeping them.
            var w_oPlanning = Planning_Exemple();

            var w_oErreur = Assert.Throws<claException>(() => w_oPlanning.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }, null, false));
            Assert.Contains("n'est pas un fichier de planning lisible", w_oErreur.Message);
            Assert.Equal(-2, w_oPlanning.CodeRetourOuverture);
            Assert.Empty(w_oPlanning.dsTache.TACHE.Rows);
        }

        [Fact]
        public void A_file_whose_rows_break_a_key_is_refused()
        {
            var w_strFichier = Path.Combine(_strDossier, "doublon.dpl2");
            var w_oSource = Planning_Exemple();
            // Removing the primary key lets two rows share ID_TACHE 1 in memory so the duplicate
            // can be written; loading must then reject the file with the same message as
            // unreadable content.
            w_oSource.dsTache.TACHE.PrimaryKey = new DataColumn[0];
            w_oSource.dsTache.TACHE.Rows[1]["ID_TACHE"] = 1L;
            new claFichierDP(w_oSource, false).Sauvegarde(w_strFichier);

            var w_oFichier = new claFichierDP(new ClaAppPlanning(new claBag(), false), false);
            Assert.False(w_oFichier.Chargement(w_strFichier));
            Assert.Contains("n'est pas un fichier de planning lisible", w_oFichier.Message_Erreur);
        }
    }
}
