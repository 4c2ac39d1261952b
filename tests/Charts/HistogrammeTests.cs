using System;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.Charts.ChartsTestHelper;

namespace Tests.Charts
{
    /// <summary>
    /// L'histogramme de charge de R1 et R2 sur trois semaines à partir du lundi 5 janvier 2026 : une
    /// journée de CAL1 offre 7,75 h (8 h - 12 h moins un quart d'heure de pause, 13 h - 17 h). R1 travaille
    /// lundi de 8 h à 12 h (3,75 h) et mardi de 13 h à 17 h (4 h) ; R2 lundi de 13 h à 15 h (2 h).
    /// </summary>
    public class HistogrammeTests
    {
        private const double Jour = 7.75;

        private static ClaAppPlanning PlanningCharge()
        {
            ClaAppPlanning w_oPlanning = Planning();
            Tache(w_oPlanning, 1, "R1", Lundi.AddHours(8), Lundi.AddHours(12)).DUREE_TACHE_PLANIFIEE = 225;
            Tache(w_oPlanning, 2, "R1", Lundi.AddDays(1).AddHours(13), Lundi.AddDays(1).AddHours(17));
            Tache(w_oPlanning, 3, "R2", Lundi.AddHours(13), Lundi.AddHours(15));
            return w_oPlanning;
        }

        private static frmHistogrammeCharge Histogramme(ClaAppPlanning p_oPlanning)
        {
            var w_frm = new frmHistogrammeCharge(p_oPlanning.Bag, p_oPlanning);
            w_frm.trv_Ressource.Ressource_SelectedList.Add("R2");
            w_frm.Formulaire_Configurer(Lundi, Lundi.AddDays(20), (int)ePorteeRessource.Ressource, "R1");
            return w_frm;
        }

        /// <summary>Le calcul de l'histogramme de la fenêtre des graphiques (frmGraphique), sur p_oPlanning.</summary>
        private static claHistoGramme_Charge Calcul(ClaAppPlanning p_oPlanning)
        {
            claBag w_oBag = p_oPlanning.Bag;
            return new claHistoGramme_Charge(ref w_oBag, ref p_oPlanning);
        }

        /// <summary>Les valeurs de la série p_strSerie du diagramme p_intDiagramme, une par point.</summary>
        private static double[] Serie(frmHistogrammeCharge p_frm, int p_intDiagramme, string p_strSerie)
        {
            var w_oChart = (CtlChart)p_frm.flp_Graphique.Controls[p_intDiagramme];
            return w_oChart.Series.First(s => s.LegendText == p_strSerie).Points.Select(p => Math.Round(p.YValues[0], 2)).ToArray();
        }

        [Fact]
        public void The_load_of_each_resource_is_its_tasks_hours_against_its_capacity_per_day_week_and_month()
        {
            using (frmHistogrammeCharge w_frm = Histogramme(PlanningCharge()))
            {
                Assert.Equal(2, w_frm.flp_Graphique.Controls.Count);
                double[] w_ChargeR1 = Serie(w_frm, 0, "Charge");
                Assert.Equal(21, w_ChargeR1.Length);
                Assert.Equal(new[] { 3.75, 4, 0, 0, 0, 0, 0 }, w_ChargeR1.Take(7));
                Assert.Equal(new[] { Jour, Jour, Jour, Jour, Jour, 0, 0 }, Serie(w_frm, 0, "Capacité").Take(7));
                Assert.Equal(new[] { Jour - 3.75, Jour - 4, Jour }, Serie(w_frm, 0, "Disponibilité").Take(3));
                Assert.Equal(new[] { 2d, 0 }, Serie(w_frm, 1, "Charge").Take(2));

                w_frm.opt_semaine.Checked = true;
                w_frm.btn_actualiser.PerformClick();
                Assert.Equal(new[] { 7.75, 0, 0 }, Serie(w_frm, 0, "Charge"));
                Assert.Equal(new[] { 5 * Jour, 5 * Jour, 5 * Jour }, Serie(w_frm, 0, "Capacité"));

                w_frm.opt_mois.Checked = true;
                w_frm.btn_actualiser.PerformClick();
                Assert.Equal(new[] { 7.75 }, Serie(w_frm, 0, "Charge"));
                Assert.Equal(new[] { 22 * Jour }, Serie(w_frm, 0, "Capacité"));
            }
        }

        /// <summary>Le calcul de l'histogramme de la fenêtre des graphiques (frmGraphique) : les mêmes chiffres, jour par jour.</summary>
        [Fact]
        public void The_charts_window_computes_the_same_load_capacity_and_free_time_per_day()
        {
            ClaAppPlanning w_oPlanning = PlanningCharge();
            var w_Histo = Calcul(w_oPlanning);

            Assert.True(w_Histo.Charge_Histogramme_Ressource("R1", eHistogramme_echelle.Jour, Lundi, Lundi.AddDays(6)));
            Assert.Equal(new[] { 3.75, 4, 0, 0, 0, 0, 0 }, w_Histo.DataCharge);
            Assert.Equal(new[] { Jour, Jour, Jour, Jour, Jour, 0, 0 }, w_Histo.DataCapacite);
            Assert.Equal(new[] { Jour - 3.75, Jour - 4, Jour }, w_Histo.DataDispo.Take(3));
            Assert.Equal(Lundi.AddDays(6), w_Histo.axeDates.Last());
        }

        [Fact]
        public void The_charts_window_s_calculation_made_twice_for_one_resource_counts_its_tasks_once()
        {
            ClaAppPlanning w_oPlanning = PlanningCharge();
            var w_Histo = Calcul(w_oPlanning);

            Assert.True(w_Histo.Charge_Histogramme_Ressource("R1", eHistogramme_echelle.Jour, Lundi, Lundi.AddDays(6)));
            Assert.True(w_Histo.Charge_Histogramme_Ressource("R1", eHistogramme_echelle.Jour, Lundi, Lundi.AddDays(6)));
            Assert.Equal(new[] { 3.75, 4, 0, 0, 0, 0, 0 }, w_Histo.DataCharge);
        }

        /// <summary>La section G tient R1 et R2, mais seule R1 est dans les tables : le calcul de la section échoue au lieu de réussir sur R1 seule.</summary>
        [Fact]
        public void The_charts_window_s_calculation_of_a_section_with_a_resource_it_does_not_hold_fails()
        {
            ClaAppPlanning w_oPlanning = PlanningCharge();
            var w_Groupe = w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.NewRow();
            w_Groupe["COD_GROUPE_RESSOURCE"] = "G";
            w_Groupe["LIB_GROUPE_RESSOURCE"] = "Atelier";
            w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Rows.Add(w_Groupe);
            var w_Histo = Calcul(w_oPlanning);

            Assert.True(w_Histo.Charge_Histogramme_Ressource("R1", eHistogramme_echelle.Jour, Lundi, Lundi.AddDays(6)));
            Assert.False(w_Histo.Charge_Histogramme_Section("G", eHistogramme_echelle.Jour, Lundi, Lundi.AddDays(6)));
        }

        /// <summary>Lundi, R1 a deux fois 8 h de charge pour 7,75 h de capacité et rien à planifier : ni charge à planifier négative, ni surcharge à planifier.</summary>
        [Fact]
        public void A_day_already_overloaded_with_nothing_to_schedule_shows_no_load_to_schedule_nor_its_overload()
        {
            ClaAppPlanning w_oPlanning = PlanningCharge();
            Tache(w_oPlanning, 4, "R1", Lundi.AddHours(8), Lundi.AddHours(17));
            Tache(w_oPlanning, 5, "R1", Lundi.AddHours(8), Lundi.AddHours(17));
            using (frmHistogrammeCharge w_frm = Histogramme(w_oPlanning))
            {
                Assert.True(Serie(w_frm, 0, "Charge")[0] > Jour);
                Assert.Equal(0, Serie(w_frm, 0, "Charge à planifier")[0]);
                Assert.Equal(0, Serie(w_frm, 0, "Surcharge")[0]);
            }
        }

        /// <summary>Le même jour dans le calcul de la fenêtre des graphiques.</summary>
        [Fact]
        public void The_charts_window_shows_a_day_already_overloaded_with_nothing_to_schedule_with_no_load_to_schedule_nor_its_overload()
        {
            ClaAppPlanning w_oPlanning = PlanningCharge();
            Tache(w_oPlanning, 4, "R1", Lundi.AddHours(8), Lundi.AddHours(17));
            Tache(w_oPlanning, 5, "R1", Lundi.AddHours(8), Lundi.AddHours(17));
            var w_Histo = Calcul(w_oPlanning);

            Assert.True(w_Histo.Charge_Histogramme_Ressource("R1", eHistogramme_echelle.Jour, Lundi, Lundi.AddDays(6)));
            Assert.True(w_Histo.DataCharge[0] > Jour);
            Assert.Equal(0, w_Histo.DataChargeAPlanifier[0]);
            Assert.Equal(0, w_Histo.DataChargeOverload[0]);
        }

        [Fact]
        public void A_task_moved_to_another_day_leaves_the_load_of_the_first_for_the_second()
        {
            ClaAppPlanning w_oPlanning = PlanningCharge();
            using (frmHistogrammeCharge w_frm = Histogramme(w_oPlanning))
            {
                var w_Tache = w_oPlanning.dsTache.TACHE.FindByID_TACHE(3);
                w_Tache.DATE_DEBUT_TACHE = Lundi.AddDays(3).AddHours(8);
                w_Tache.DATE_FIN_TACHE = Lundi.AddDays(3).AddHours(10);
                w_frm.btn_actualiser.PerformClick();

                Assert.Equal(new[] { 0, 0, 0, 2d, 0 }, Serie(w_frm, 1, "Charge").Take(5));
                Assert.Equal(new[] { Jour, Jour, Jour, Jour - 2, Jour }, Serie(w_frm, 1, "Disponibilité").Take(5));
            }
        }
    }
}
