/*
 * Tests the calculation of staffing needs against one shared secondary resource. PlanningBesoins
 * builds a planning with two operators, two needs that both draw on them, four tasks and a reduced
 * availability on Mardi. Calculer passes only the Conduite need to the WPF statistics view, then
 * runs Initialiser followed by f_WPF, and the assertions read the results through the Calcul
 * property. The first two tests check the half-day totals, the per-machine split, each day's worst
 * balance and the last-slot-of-day flags. The third test sends the same planning through the Excel
 * view and reads the exported workbook back with ClosedXML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using ClosedXML.Excel;
using DirectPlanning.WinLayer;
using DpWpf.Classes.StatistiquesRS;
using DpWpf.core.StatistiquesRS;
using Xunit;
using static Tests.Charts.ChartsTestHelper;

namespace Tests.Charts
{
    /// <summary>
    /// Le calcul des besoins sur deux jours par demi-journée : les opérateurs (2, de jour) servent la
    /// conduite avant le réglage, qui partage leur ressource et entre donc dans le calcul sans avoir été
    /// choisi. Lundi matin, R1 (1 opérateur) et R2 (2) conduisent ; mardi, où une plage saisie ne laisse
    /// qu'un opérateur, R2 conduit l'après-midi (2) et R1 règle (1).
    /// </summary>
    public class BesoinsTests
    {
        /// <summary>
        /// Lundi comes from ChartsTestHelper; Mardi is the next day, when the availability change
        /// in PlanningBesoins applies.
        /// </summary>
        private static readonly DateTime Mardi = Lundi.AddDays(1);

        /// <summary>La vue WPF des statistiques, son calcul montré au test.</summary>
        private class Statistique : claAppGestionStatistiqueWPF
        {
            public Statistique(claBag p_oBag) : base(p_oBag) { }
            /// <summary>
            /// _oClaCalcul is protected, so this property is the only way the tests can read the
            /// totals that f_WPF computed.
            /// </summary>
            public claAppCalculBesoinsDisponibilites Calcul => _oClaCalcul;
        }

        /// <summary>La vue Excel des statistiques, son calcul lancé par le test.</summary>
        private class StatistiqueExcel : claAppGestionStatistiqueExcel
        {
            public StatistiqueExcel(claBag p_oBag) : base(p_oBag) { }
            /// <summary>
            /// LancerCalcul is protected; the Excel test calls this after Initialiser and before
            /// Exporter.
            /// </summary>
            public void Lancer() => LancerCalcul();
        }

        /// <summary>
        /// Builds the scenario. On Monday, R1 (8 h–12 h, 1 operator) and R2 (9 h–11 h, 2) both need
        /// Conduite, so 3 operators are wanted against 2. On Tuesday, R2 needs 2 for Conduite from
        /// 14 h to 16 h and R1 needs 1 for Réglage from 13 h to 15 h. Both need ids and the
        /// resource id are returned so the tests can index the results.
        /// </summary>
        private static ClaAppPlanning PlanningBesoins(out int p_IdConduite, out int p_IdReglage, out int p_IdOperateurs)
        {
            ClaAppPlanning w_oPlanning = Planning();
            // The third argument gives the resource its capacity of 2 operators.
            p_IdOperateurs = RessourceSecondaire(w_oPlanning, "Opérateurs", 2);
            p_IdConduite = Besoin(w_oPlanning, "Conduite", p_IdOperateurs);
            p_IdReglage = Besoin(w_oPlanning, "Réglage", p_IdOperateurs);
            Tache(w_oPlanning, 1, "R1", Lundi.AddHours(8), Lundi.AddHours(12));
            Tache(w_oPlanning, 2, "R2", Lundi.AddHours(9), Lundi.AddHours(11));
            Tache(w_oPlanning, 3, "R2", Mardi.AddHours(14), Mardi.AddHours(16));
            Tache(w_oPlanning, 4, "R1", Mardi.AddHours(13), Mardi.AddHours(15));
            BesoinTache(w_oPlanning, 1, p_IdConduite, 1);
            BesoinTache(w_oPlanning, 2, p_IdConduite, 2);
            BesoinTache(w_oPlanning, 3, p_IdConduite, 2);
            BesoinTache(w_oPlanning, 4, p_IdReglage, 1);
            claAppGestionRessourceSecondaire w_Operateurs = null;
            // Factory fills the ref variable, which must start as null here; Disponibilite is read
            // from that instance.
            claAppGestionRessourceSecondaire.Factory(w_oPlanning, p_IdOperateurs, ref w_Operateurs, false);
            // A single range covering all of Mardi sets the operators' availability to 1 for that
            // day, so the Tuesday afternoon demand exceeds it.
            w_Operateurs.Disponibilite.Modifier(new[] { new PlagesRSDisponibilite { DateDebut = Mardi, DateFin = Mardi.AddDays(1) } }, 1);
            return w_oPlanning;
        }

        private static List<claAppGestionBesoin> Conduite(ClaAppPlanning p_oPlanning)
        {
            // Only Conduite is selected. Réglage is left out on purpose, so the tests can show it
            // still enters the calculation through the shared resource.
            return claAppGestionBesoin.getListeBesoins(p_oPlanning.Bag, p_oPlanning).Where(b => b.Libelle == "Conduite").ToList();
        }

        private static Statistique Calculer(out int p_IdConduite, out int p_IdReglage, out int p_IdOperateurs)
        {
            ClaAppPlanning w_oPlanning = PlanningBesoins(out p_IdConduite, out p_IdReglage, out p_IdOperateurs);
            var w_oStatistique = new Statistique(w_oPlanning.Bag);
            // The calculation runs from Lundi to Lundi + 2 in half-day slots, so there are two
            // days with two slots each. Initialiser must succeed before f_WPF is called.
            Assert.True(w_oStatistique.Initialiser(w_oPlanning.Bag, w_oPlanning, Lundi, Lundi.AddDays(2), eTypeInterval.PAR_DEMI_JOURNEE, Conduite(w_oPlanning)));
            Assert.True(w_oStatistique.f_WPF());
            return w_oStatistique;
        }

        [Fact]
        public void Each_half_day_need_is_set_against_the_secondary_resource_and_each_day_keeps_its_shortfall()
        {
            Statistique w_oStatistique = Calculer(out int w_IdConduite, out int w_IdReglage, out int w_IdOperateurs);
            claAppCalculBesoinsDisponibilites w_oCalcul = w_oStatistique.Calcul;
            // Results are keyed by (day, minutes after midnight). Minute 0 is the morning slot and
            // 720 (12 × 60) is the afternoon slot, so w_MardiSoir is the Tuesday afternoon slot.
            var w_LundiMatin = Tuple.Create(Lundi, 0);
            var w_MardiSoir = Tuple.Create(Mardi, 720);

            // Réglage appears even though only Conduite was passed in, because it uses the same
            // operators.
            Assert.Equal(new[] { "Conduite", "Réglage" }, w_oStatistique.ListeBesoinsCalcules.Select(b => b.Libelle));
            Assert.Equal(new[] { 0, 720 }, w_oStatistique.DatesCreneaux[Lundi]);
            claDataTotalBesoinPeriode w_Conduite = w_oCalcul.CollectionCalculs[w_IdConduite].Totaux[w_LundiMatin];
            // Monday morning Conduite: a demand of 3 (1 for R1 plus 2 for R2), 2 operators
            // assigned, balance 2 − 3 = −1.
            Assert.Equal((3d, 2d, -1d), (w_Conduite.Total, w_Conduite.Affectes, w_Conduite.Solde));
            Assert.Equal((1d, 2d), (w_oCalcul.CollectionCalculs[w_IdConduite].Machines["R1"].Besoins[w_LundiMatin].Value, w_oCalcul.CollectionCalculs[w_IdConduite].Machines["R2"].Besoins[w_LundiMatin].Value));
            claDataTotalBesoinPeriode w_Reglage = w_oCalcul.CollectionCalculs[w_IdReglage].Totaux[w_MardiSoir];
            // Tuesday afternoon Réglage gets nothing: the single available operator has already
            // gone to Conduite, so its demand of 1 leaves a balance of −1.
            Assert.Equal((1d, 0d, -1d), (w_Reglage.Total, w_Reglage.Affectes, w_Reglage.Solde));
            claDataBesoins w_Operateurs = w_oCalcul.Collection_Ressources_Besoins[w_IdOperateurs].Datas[w_MardiSoir];
            // On the operators' side, 1 is available, 1 is given to Conduite and the balance is 0.
            Assert.Equal((1d, 0d, 1d), (w_Operateurs.Disponible, w_Operateurs.Solde, w_Operateurs.Besoins_Affectes[w_IdConduite].Affectes));
            // Par jour, chaque besoin garde son plus grand manque.
            Dictionary<DateTime, Dictionary<claBesoins, double>> w_colMiniJour = w_oStatistique.BesoinsRessourcesMiniJour;
            // Monday, ordered by Ordre: Conduite's worst balance is −1 and Réglage has no demand,
            // so 0.
            Assert.Equal(new[] { -1d, 0d }, w_colMiniJour[Lundi].OrderBy(b => b.Key.Ordre).Select(b => b.Value));
            // Tuesday: Conduite needs 2 with 1 available and Réglage gets 0 of 1, so both are at
            // −1.
            Assert.Equal(new[] { -1d, -1d }, w_colMiniJour[Mardi].OrderBy(b => b.Key.Ordre).Select(b => b.Value));
        }

        [Fact]
        public void The_statistics_rows_read_the_calculation_per_slot_the_last_slot_of_each_day_flagged()
        {
            Statistique w_oStatistique = Calculer(out int w_IdConduite, out _, out _);
            // Ce que la vue des statistiques fait de chaque besoin choisi avant de le montrer.
            Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> w_colCreneaux = w_oStatistique.GetDatesCreneauxFormatted();
            // Builds the row by hand, the way the statistics view does, with Data pointing at the
            // Conduite calculation.
            var w_oLigne = new gestionStatistiqueWPF.besoin(new claBag())
            {
                IdBesoin = w_IdConduite,
                Libelle = "Conduite",
                Data = w_oStatistique.Calcul.CollectionCalculs[w_IdConduite]
            };
            // Copies each slot's last-of-day flag onto the row's data, which the last assertion
            // checks.
            w_oLigne.setLastValueOfDay(w_colCreneaux);

            Assert.Equal(4, w_colCreneaux.Count);
            // The afternoon slot is the last one of each day, so the second and fourth slots are
            // flagged.
            Assert.Equal(new[] { false, true, false, true }, w_colCreneaux.Values.Select(c => c.IsLastFromDate));
            // Maximum Conduite use per slot: 3 on Monday morning, none in the next two slots, and
            // 2 on Tuesday afternoon from R2. R1's Réglage task is not counted here.
            Assert.Equal(new[] { 3d, 0d, 0d, 2d }, w_oLigne.Data.UtilisationsMax.Values.Select(u => u.Valeur));
            Assert.True(w_oLigne.Data.UtilisationsMax[Tuple.Create(Mardi, 720)].IsLastFromDate);
        }

        [Fact]
        public void The_excel_view_writes_each_need_and_resource_slot_in_a_workbook()
        {
            ClaAppPlanning w_oPlanning = PlanningBesoins(out _, out _, out _);
            var w_oExcel = new StatistiqueExcel(w_oPlanning.Bag);
            // The test expects Initialiser to refuse the SEMAINE interval and to accept hourly
            // slots over a single day.
            Assert.False(w_oExcel.Initialiser(w_oPlanning.Bag, w_oPlanning, Lundi, Lundi.AddDays(1), eTypeInterval.SEMAINE, Conduite(w_oPlanning)));
            Assert.True(w_oExcel.Initialiser(w_oPlanning.Bag, w_oPlanning, Lundi, Lundi.AddDays(1), eTypeInterval.Interval60, Conduite(w_oPlanning)));
            w_oExcel.Lancer();
            // A random directory name under the temp path keeps runs from writing into each
            // other's export folders.
            string w_strRepertoire = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(w_strRepertoire);

            string w_strFichier = w_oExcel.Exporter(w_strRepertoire);

            using (var w_Classeur = new XLWorkbook(w_strFichier))
            {
                // Each used row is read as the string values of its first six cells.
                var w_Lignes = w_Classeur.Worksheet(1).RowsUsed().Select(r => r.Cells(1, 6).Select(c => c.GetString()).ToArray()).ToList();
                // Lundi 9 h - 10 h : R1 et R2 demandent 3 opérateurs, 2 sont là.
                Assert.Contains(w_Lignes, l => l[0] == "Conduite" && l[2] == "09:00" && l[3] == "3" && l[4] == "2" && l[5] == "1");
                // The operators' row for the same hour: 2 in demand against 2 available, so
                // nothing is missing.
                Assert.Contains(w_Lignes, l => l[0] == "Opérateurs" && l[2] == "09:00" && l[3] == "2" && l[4] == "2" && l[5] == "0");
                // 24 hourly rows for each of the two needs, 24 for the one resource, and three
                // other rows: 75 in all.
                Assert.Equal(2 * 24 + 24 + 3, w_Lignes.Count);
            }
        }
    }
}
