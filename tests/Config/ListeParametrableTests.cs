/*
 * Tests the configurable task list on its own planning of two machines and five tasks. Task i is
 * on machine M1, except task 2 on M2; it runs one hour from hour 6+i, and the planned quantities
 * are 40, 10, 25, 30 and 50. Liste builds a list definition with a QTE_PREVUE column, a single
 * filter and a descending sort on QTE_PREVUE, and assigns it to Origine once it is filled. The
 * tests load the list, export it to CSV, toggle the options for tasks to plan and finished tasks,
 * and map main-window preferences onto the search window.
 */
using System;
using System.IO;
using System.Linq;
using CalreVo.Kernel;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;

namespace Tests.Config
{
    public class ListeParametrableTests
    {
        /// <summary>Deux machines et cinq tâches : OF-101 à OF-105 ; la 4 est à planifier, la 5 terminée.</summary>
        private static ClaAppPlanning Planning()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            foreach (var (w_Code, w_Lib, w_Ordre) in new[] { ("M1", "Tour", 1), ("M2", "Fraiseuse", 2) })
            {
                var w_Row = w_oPlanning.dsRessource.RESSOURCE.NewRow();
                w_Row["COD_RESSOURCE"] = w_Code;
                w_Row["LIB_RESSOURCE"] = w_Lib;
                w_Row["ORDRE"] = (short)w_Ordre;
                w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Row);
            }
            var w_Quantites = new[] { 40.0, 10.0, 25.0, 30.0, 50.0 };
            for (int i = 1; i <= 5; i++)
            {
                var w_Tache = w_oPlanning.dsTache.TACHE.InitNewRow(i);
                w_Tache.COD_RESSOURCE = i == 2 ? "M2" : "M1";
                w_Tache.LIB_TACHE = "Pièce " + i;
                w_Tache.ID_TACHE_ERP = "OF-10" + i;
                w_Tache.DATE_DEBUT_TACHE = new DateTime(2026, 3, 2, 6 + i, 0, 0);
                w_Tache.DATE_FIN_TACHE = new DateTime(2026, 3, 2, 7 + i, 0, 0);
                w_Tache["QTE_PREVUE"] = w_Quantites[i - 1];
                // Task 4 is the only task to plan and task 5 the only finished one; the option
                // tests hinge on these two flags.
                w_Tache["FLAG_TACHE_A_PLANIFIER"] = i == 4;
                w_Tache["FLAG_TACHE_TERMINEE"] = i == 5;
                w_oPlanning.dsTache.TACHE.AddTACHERow(w_Tache);
            }
            return w_oPlanning;
        }

        private static claAppListeParamTache Liste(ClaAppPlanning p_oPlanning, string p_Champ, string p_Filtre)
        {
            var w_oListe = new claAppListeParamTache(p_oPlanning.Bag, p_oPlanning);
            w_oListe.Initialiser();
            var w_oXml = w_oListe.Get_New_ListeParam();
            w_oListe.f_Ajouter_Champ_New_ListeParam(w_oXml, "QTE_PREVUE", 80);
            w_oXml.Tableau_Filtres.Add(new claXMLListeParamFiltre { FieldName = p_Champ, FilterText = p_Filtre });
            // Index 0 makes QTE_PREVUE the first sort key, and it is descending, so larger
            // quantities come first.
            w_oXml.Tableau_Tri.Add(new claXMLListeParamTri { Index = 0, FieldName = "QTE_PREVUE", Ascending = false });
            w_oListe.Origine = w_oXml;
            return w_oListe;
        }

        [Fact]
        public void A_list_with_a_criterion_and_a_sort_gives_the_matching_tasks_in_order_and_exports_those_rows()
        {
            var w_oListe = Liste(Planning(), "COD_RESSOURCE", "M1");
            // A GUID-named folder under the temp path keeps runs apart, and the finally block
            // deletes it even when an assert fails.
            string w_strDossier = Path.Combine(Path.GetTempPath(), "dp-liste-" + Guid.NewGuid().ToString("N"));
            w_oListe.Origine.ExportAutomatique.Type = eTypeExportFichier.CsvFR;
            w_oListe.Origine.ExportAutomatique.Repertoire = w_strDossier;
            w_oListe.Origine.ExportAutomatique.Nom_Fichier = "Tour du jour";
            try
            {
                Assert.True(w_oListe.Liste_Charger_Dataset(false), w_oListe.MessageRefus);
                // Filter M1 keeps tasks 1, 3, 4 and 5, and finished task 5 is left out by default.
                // Sorting by quantity then gives 40 (task 1), 30 (task 4), 25 (task 3).
                Assert.Equal(new long[] { 1, 4, 3 }, w_oListe.Table_Liste.Rows.Cast<System.Data.DataRow>().Select(r => (long)r["ID_TACHE"]));
                Assert.Equal("Tour", w_oListe.Table_Liste.Rows[0]["LIB_RESSOURCE"]);

                // The file name is given without an extension; the CsvFR export writes Tour du
                // jour.csv, with fields separated by ';' as the asserts below expect.
                Assert.True(w_oListe.Exporter(eModeExportAutomatique.Manuel), w_oListe.MessageRefus);
                string[] w_Lignes = File.ReadAllLines(Path.Combine(w_strDossier, "Tour du jour.csv"));
                // Only lines holding a task label are kept, so other lines of the file do not
                // count.
                string[] w_Taches = w_Lignes.Where(l => l.Contains("Pièce")).ToArray();
                Assert.Equal(3, w_Taches.Length);
                Assert.StartsWith("Pièce 1;Tour;", w_Taches[0]);
                Assert.StartsWith("Pièce 4;", w_Taches[1]);
                Assert.StartsWith("Pièce 3;", w_Taches[2]);
            }
            finally
            {
                if (Directory.Exists(w_strDossier))
                    Directory.Delete(w_strDossier, true);
            }
        }

        [Fact]
        public void The_list_keeps_tasks_to_plan_and_finished_ones_only_as_its_options_say_and_refuses_an_unreadable_filter()
        {
            var w_oListe = Liste(Planning(), "QTE_PREVUE", ">20");
            w_oListe.Origine.Options.Inclure_Non_Planifie = false;
            Assert.True(w_oListe.Liste_Charger_Dataset(false), w_oListe.MessageRefus);
            // Filter >20 keeps tasks 1, 3, 4 and 5 (40, 25, 30, 50). Inclure_Non_Planifie false
            // drops task 4, and task 5 stays out as finished.
            Assert.Equal(new long[] { 1, 3 }, w_oListe.Table_Liste.Rows.Cast<System.Data.DataRow>().Select(r => (long)r["ID_TACHE"]));

            w_oListe.Origine.Options.Inclure_Non_Planifie = true;
            w_oListe.Origine.Options.Inclure_Termine = true;
            Assert.True(w_oListe.Liste_Charger_Dataset(false));
            // With both options on, all four tasks pass, and the descending sort orders them 50,
            // 40, 30, 25.
            Assert.Equal(new long[] { 5, 1, 4, 3 }, w_oListe.Table_Liste.Rows.Cast<System.Data.DataRow>().Select(r => (long)r["ID_TACHE"]));

            w_oListe.Origine.Tableau_Filtres[0].FilterText = ">>";
            // An unreadable filter makes loading return false with a non-empty MessageRefus.
            Assert.False(w_oListe.Liste_Charger_Dataset(false));
            Assert.NotEmpty(w_oListe.MessageRefus);
        }

        [Fact]
        public void The_search_window_s_place_given_on_hiding_is_where_the_main_window_reopens_it()
        {
            var w_oPlanning = Planning();
            var w_oUtilisateur = new claUser(w_oPlanning.Bag, null);
            w_oUtilisateur.EstCourant(w_oPlanning);
            w_oUtilisateur.SetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Principale.Left, 120);
            w_oUtilisateur.SetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Principale.Width, 640);
            w_oUtilisateur.SetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Principale.WindowState, System.Windows.Forms.FormWindowState.Maximized);

            // Values are set through main-window keys and read back through search-window keys:
            // Left is read as X, Width as NEW_WIDTH and WindowState as STATE.
            Assert.Equal(120, w_oUtilisateur.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.X));
            Assert.Equal(640, w_oUtilisateur.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_WIDTH));
            Assert.Equal(System.Windows.Forms.FormWindowState.Maximized, w_oUtilisateur.GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.STATE));
        }
    }
}
