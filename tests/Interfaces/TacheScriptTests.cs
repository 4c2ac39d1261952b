/*
 * Tests the Tache object that scripts and plug-ins see, which wraps a claAppGestionTache loaded
 * over rows of a planning from CalendriersTestHelper. The Tache helper writes a task on resource
 * R1 with a start and end hour on a Monday, and Script loads it through the factory and wraps it.
 * The tests check plain fields, derived quantities and rates, routing and resource neighbours,
 * entities, markers, needs and alerts. They also check the resource's calendar, plus an Excel
 * helper used from scripts. Several tests write through the management class or into the row after
 * wrapping, to show that the wrapper reads current data.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Interfaces;
using Xunit;

namespace Tests.Interfaces
{
    /// <summary>Les objets que voient les scripts et les plug-ins (007), posés sur les lignes d'un planning.</summary>
    public class TacheScriptTests
    {
        /// <summary>
        /// A Monday at midnight, so AddHours(n) gives hour n of that day.
        /// </summary>
        private static readonly DateTime Lundi = new DateTime(2026, 1, 5);
        /// <summary>
        /// The helper's planning gives resource R1 labelled "Presse", with a weekday calendar that
        /// the range test checks.
        /// </summary>
        private readonly ClaAppPlanning _oPlanning = Tests.Calendars.CalendriersTestHelper.Planning();

        private static DataRow Ajouter(DataTable p_Table, params object[] p_Valeurs) => GestionObjetsScriptTests.Ajouter(p_Table, p_Valeurs);

        private DataRow Tache(long p_Id, int p_HeureDebut, int p_HeureFin, params object[] p_Valeurs)
        {
            // Every task goes on R1, so tasks in the same test are neighbours on one resource.
            DataRow w_Row = Ajouter(_oPlanning.dsTache.TACHE, "ID_TACHE", p_Id, "COD_RESSOURCE", "R1",
                "DATE_DEBUT_TACHE", Lundi.AddHours(p_HeureDebut), "DATE_FIN_TACHE", Lundi.AddHours(p_HeureFin));
            // Extra pairs are written after the row is already in the table.
            for (int i = 0; i < p_Valeurs.Length; i += 2)
                w_Row[(string)p_Valeurs[i]] = p_Valeurs[i + 1];
            return w_Row;
        }

        private Tache Script(long p_Id)
        {
            claAppGestionTache w_Tache = null;
            // The factory's result is ignored, so an unknown id still produces a wrapper, which
            // gives the fallback values.
            claAppGestionTache.Factory(_oPlanning, p_Id, ref w_Tache);
            return new Tache(w_Tache);
        }

        [Fact]
        public void A_task_object_reads_its_row_and_follows_what_the_layer_writes()
        {
            DataRow w_Row = Tache(10, 8, 12, "LIB_TACHE", "Découpe", "QTE_PREVUE", 500d, "DUREE_PASSAGE_PREVUE", 120d, "DUREE_REGLAGE_PREVUE", 30d);
            Tache w_Script = Script(10);

            Assert.True(w_Script.EstValide);
            Assert.Equal("Découpe", w_Script.Libelle);
            Assert.Equal(Lundi.AddHours(8), w_Script.Date_Debut_Tache);
            Assert.Equal(Lundi.AddHours(12), w_Script.Date_Fin_Tache);
            Assert.Equal(500, w_Script.Quantite_Prevue);
            // 120 minutes of running plus 30 minutes of setup gives 150.
            Assert.Equal(150, w_Script.Duree_Totale_Prevue);
            Assert.Equal("R1", w_Script.Code_Ressource);
            Assert.Equal("Presse", w_Script.Ressource.Libelle);

            claAppGestionTache w_Tache = null;
            claAppGestionTache.Factory(_oPlanning, 10, ref w_Tache);
            // The writes go through a second management object on the same row. The check then
            // reads them both from the row and from the wrapper made earlier.
            w_Tache.Quantite_Realisee = 240;
            w_Tache.Notes = "Outil changé";
            // Quantite_Realisee is stored as the double 240 in QTE_REALISEE.
            Assert.Equal(240d, w_Row["QTE_REALISEE"]);
            Assert.Equal(240, w_Script.Quantite_Realisee);
            Assert.Equal("Outil changé", w_Script.Notes);

            // A direct row edit is also seen, with no reload.
            w_Row["DATE_DEBUT_TACHE"] = Lundi.AddHours(9);
            Assert.Equal(Lundi.AddHours(9), w_Script.Date_Debut_Tache);
        }

        [Fact]
        public void A_task_object_over_no_task_gives_its_fallbacks()
        {
            Tache w_Script = Script(999);
            Assert.False(w_Script.EstValide);
            Assert.Equal(string.Empty, w_Script.Libelle);
            // The ERP identifier falls back to "0", not to an empty string.
            Assert.Equal("0", w_Script.Identifiant_ERP);
            // The full routing id list is null here, while the needs list is empty rather than
            // null.
            Assert.Null(w_Script.Gamme_ListeID_Taches_Toutes);
            Assert.Empty(w_Script.Liste_Besoins);
            Assert.False(w_Script.Ressource.EstValide);
        }

        [Fact]
        public void Operating_quantities_take_the_unit_factor_and_the_variable_waste_of_the_resource()
        {
            // The resource's variable waste, 10, applies to every task on R1.
            _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("R1")["POURC_GACHE_VARIABLE"] = 10d;
            Tache(11, 8, 10, "QTE_PREVUE", 1000d, "NB_UO_PRODUIRE_PAR_UO_OPERATOIRE", 4d, "NB_UO_CADENCE_PAR_UO_OPERATOIRE", 2d,
                "DUREE_PASSAGE_PREVUE", 110d, "QTE_REALISEE", 300d, "DUREE_PASSAGE_REALISEE", 30d);
            Tache w_Script = Script(11);

            // The expected values fit this chain: 1000 planned ÷ 4 produced units per operating
            // unit = 250; plus 10 % waste = 275; × 2 rate units = 550; 550 over 110 minutes = 300
            // an hour. 300 done in 30 minutes gives the realised 600 an hour.
            Assert.Equal(250, w_Script.Quantite_Operatoire_HG);
            Assert.Equal(275, w_Script.Quantite_Operatoire_GVC);
            Assert.Equal(550, w_Script.Quantite_Operatoire_GVC_UO_Cadence);
            Assert.Equal(300, w_Script.Cadence_Prevue);
            Assert.Equal(600, w_Script.Cadence_Realisee);
        }

        [Fact]
        public void Neighbour_tasks_on_the_resource_and_on_the_routing()
        {
            // Three tasks on R1: 6–8 h, 8–9 h and 13–15 h. Only a link joins 1 to 3.
            Tache(1, 6, 8, "FLAG_TACHE_COMMENCEE", true);
            Tache(2, 8, 9);
            Tache(3, 13, 15);
            Ajouter(_oPlanning.dsLien.LIEN, "ID_TACHE_SOURCE", 1L, "ID_TACHE_DESTINATION", 3L, "TYPE_LIEN", (short)0);
            Tache w_Script = Script(3);

            // On the resource, the task before task 3 is 2, the one that ends latest before it.
            // Through the routing, task 3's predecessor is 1.
            Assert.Equal(2, w_Script.Ressource_Tache_Precedente.Identifiant);
            Assert.Equal(1, w_Script.Gamme_Tache_Precedente.Identifiant);
            Assert.False(w_Script.Gamme_Tache_Suivante.EstValide);
            Assert.Equal(new long[] { 1 }, w_Script.Gamme_ListeID_Taches_Precedentes);
            // The full routing list starts with the task itself, then its predecessor.
            Assert.Equal(new long[] { 3, 1 }, w_Script.Gamme_ListeID_Taches_Toutes);
            Assert.True(w_Script.Gamme_Taches_Liste.Single(n => n.ID_Tache == 1).Est_Commencee);
            // An unknown id gives an invalid wrapper, not null.
            Assert.False(w_Script.getTache_ByID(42).EstValide);
            // Task 1 is the earliest on R1, so it has no resource predecessor.
            Assert.False(Script(1).Ressource_Tache_Precedente.EstValide);

            // Fonctions : la fin de la précédente (9 h) au début de la transition (13 h), le même jour.
            Assert.True(Fonctions.TachePrecMemeJournee(w_Script, w_Script.Ressource_Tache_Precedente));
            // From 9 h to 13 h is 240 minutes.
            Assert.Equal(240, Fonctions.TachePrecNbMinutesEcart(w_Script, w_Script.Ressource_Tache_Precedente));
        }

        [Fact]
        public void Entities_markers_and_needs_of_a_task()
        {
            // The task carries only entity 1. Slot 2 stays empty, and so does the need.
            Tache(20, 8, 10, "COD_ENTITE_1", "CLI1");
            Ajouter(_oPlanning.dsConfigEntite.CONFIG_ENTITE, "NUM_ENTITE", (short)1);
            Ajouter(_oPlanning.dsConfigEntite.CONFIG_ENTITE, "NUM_ENTITE", (short)2, "TYPE_PARAM_1", (short)eNumTypeZone.etzDatePicker);
            Ajouter(_oPlanning.dsEntite.ENTITE, "NUM_ENTITE", (short)1, "COD_ENTITE", "CLI1", "LIB_ENTITE", "Client 1", "COULEUR", Color.Red.ToArgb());
            Ajouter(_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR, "NUM_MARQUEUR", (short)1, "COULEUR_ETAT_1", Color.Orange.ToArgb());
            Ajouter(_oPlanning.dsTache.TACHE_MARQUEUR, "ID_TACHE", 20L, "NUM_MARQUEUR", (short)1, "FLAG_ACTIF", true, "NUM_ETAT", (short)1);
            // Need 7 exists in the list of needs but is not yet linked to task 20.
            Ajouter(_oPlanning.dsRessourceSecondaire.BESOIN, "ID_BESOIN", 7, "LIB_BESOIN", "Régleur");
            Tache w_Script = Script(20);

            Assert.Equal("Client 1", w_Script.Entite(1).Libelle);
            Assert.Equal(Color.Red.ToArgb(), w_Script.Entite(1).Couleur.ToArgb());
            // Sans entité sur la tâche, la configuration donne les valeurs par défaut.
            Assert.False(w_Script.Entite(2).EstValide);
            // Entity 2 is not valid here.
            Assert.Equal(DateTime.MinValue, w_Script.Entite(2).Zone_Configurable_1);

            Assert.True(w_Script.Marqueur(1).Actif);
            // State 1 of an active marker picks COULEUR_ETAT_1.
            Assert.Equal(Color.Orange.ToArgb(), w_Script.Marqueur(1).Couleur.ToArgb());
            Assert.False(w_Script.Marqueur(2).EstValide);

            claAppGestionTache w_Tache = null;
            claAppGestionTache.Factory(_oPlanning, 20, ref w_Tache);
            // Ajouter creates the TACHE_BESOIN row keyed by task 20 and need 7. Setting the
            // quantity writes QTE_BESOIN in that row.
            claAppGestionTacheBesoins w_Besoin = w_Tache.Besoins.Ajouter(7);
            w_Besoin.Quantite_Besoin = 2;
            w_Besoin.Valeur_Forcee = true;
            Assert.Equal(2d, _oPlanning.dsTache.TACHE_BESOIN.FindByID_TACHEID_BESOIN(20, 7).QTE_BESOIN);

            // A new wrapper is built here so the needs list includes the row just added. The label
            // comes from the BESOIN list.
            Besoin w_ScriptBesoin = Script(20).Liste_Besoins.Single();
            Assert.Equal("Régleur", w_ScriptBesoin.Libelle);
            Assert.Equal(2d, w_ScriptBesoin.Quantite);
            Assert.False(Script(20).Besoin(8).EstValide);
        }

        [Fact]
        public void Alert_texts_and_delay_of_a_task()
        {
            Tache(30, 8, 12, "DATE_FIN_AU_PLUS_TARD_REELLE", Lundi.AddHours(10), "LIB_ALERTE_MANUELLE", "Voir le chef d'atelier");
            Ajouter(_oPlanning.dsTache.TACHE_ALERTES, "ID_ALERTE", 1, "ID_TACHE", 30L, "ID_FAMILLE_ALERTE", (int)eFamille_Alerte.Contrainte_Temporelle,
                "NUM_ALERTE", (int)eNumero_Alerte.PLUS_TARD_QUE_PLUS_TARD, "FLAG_ACTIVE", true);
            Ajouter(_oPlanning.dsTache.TACHE_ALERTES, "ID_ALERTE", 2, "ID_TACHE", 30L, "ID_FAMILLE_ALERTE", (int)eFamille_Alerte.Contrainte_Temporelle,
                "NUM_ALERTE", (int)eNumero_Alerte.MARGE_MINIMALE, "FLAG_ACTIVE", true, "FLAG_ALERTE_ACQUITTEE", true);
            Tache w_Script = Script(30);

            // The task ends at 12 h, but its latest real end is 10 h, which gives 120 minutes of
            // delay.
            Assert.Equal(120, w_Script.Duree_Retard_Tache);
            // Only the active, unacknowledged PLUS_TARD_QUE_PLUS_TARD alert appears, with spaces
            // in place of underscores. The acknowledged margin alert adds nothing.
            Assert.Equal("PLUS TARD QUE PLUS TARD", w_Script.Lib_Alerte_Retard_Tache);
            Assert.Equal("Voir le chef d'atelier", w_Script.Lib_Alerte_Manuelle);
            // No user alert text was set, so the result is empty.
            Assert.Equal(string.Empty, w_Script.Lib_Alerte_Utilisateur);
        }

        [Fact]
        public void A_resource_gives_the_working_ranges_of_a_day_from_its_calendar()
        {
            Tache(40, 8, 10);
            var w_Plages = Script(40).Ressource.getPlageHoraireJour(Lundi);

            // Ranges are in minutes from midnight: 480–720 is 8–12 h and 780–1020 is 13–17 h.
            Assert.Contains(w_Plages, p => p.Travailler && p.Debut == 480 && p.Fin == 720);
            Assert.Contains(w_Plages, p => p.Travailler && p.Debut == 780 && p.Fin == 1020);
            Assert.DoesNotContain(w_Plages, p => p.EstPause);
            // Five days after the Monday is a Saturday, and every range returned for it is
            // non-working.
            Assert.All(Script(40).Ressource.getPlageHoraireJour(Lundi.AddDays(5)), p => Assert.False(p.Travailler));
        }

        [Fact]
        public void A_script_creates_a_workbook_merges_a_range_by_letters_and_writes_it()
        {
            string w_strRepertoire = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(w_strRepertoire);
            string w_strFichier = System.IO.Path.Combine(w_strRepertoire, "export.xlsx");
            // The file is created at once, and the file name gets the .xlsx extension.
            var w_oExcel = new Open_Xml_Helper();

            Assert.True(w_oExcel.Creer_Classeur(w_strRepertoire, "export"));
            Assert.True(System.IO.File.Exists(w_strFichier));
            // Merges A1:C2 and makes the merged range the current selection. The value written
            // next goes into its top-left cell.
            Assert.True(w_oExcel.Fusionner("A", 1, "C", 2));
            w_oExcel.Selection_Courante.Value = "Total";
            Assert.True(w_oExcel.Enregistrer_Classeur(w_strFichier));

            using (var w_Classeur = new ClosedXML.Excel.XLWorkbook(w_strFichier))
            {
                // The file is reopened with ClosedXML. C2 being merged shows that the merge covers
                // the full range given by letters and row numbers.
                Assert.True(w_Classeur.Worksheet(1).Cell("C2").IsMerged());
                Assert.Equal("Total", w_Classeur.Worksheet(1).Cell("A1").GetString());
            }
        }
    }
}
