/*
 * Drives the main window's alert windows on plannings built by RubanTestHelper subclasses. Their
 * setup lambda adds late tasks and computes the alerts before the window is used. Each task ends
 * an hour after its latest end, so it gets the late alert whose label the tests read back. One
 * test opens the task-alert window with Ctrl+W and reads it from a timer while the key handler
 * waits. Another opens the maintenance list through the ribbon, and the last filters alerts by
 * family through claControleurListeAlertes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Alerts
{
    /// <summary>Les fenêtres des alertes ouvertes de la fenêtre principale, sur un planning dont la tâche 1 finit après sa fin au plus tard.</summary>
    public class FenetresAlertesTests
    {
        private sealed class Planning : Tests.Calendars.RubanTestHelper
        {
            public Planning() : base(p =>
            {
                // The task is two hours long and its latest end is one hour after its start, so it
                // ends an hour late.
                var w_Tache = p.dsTache.TACHE.InitNewRow(1);
                w_Tache.LIB_TACHE = "Tâche en retard";
                w_Tache.COD_RESSOURCE = "M1";
                w_Tache.DATE_DEBUT_TACHE = new DateTime(2024, 3, 4, 9, 0, 0);
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddHours(2);
                w_Tache.DUREE_TACHE_PLANIFIEE = 120;
                w_Tache["DATE_FIN_AU_PLUS_TARD_REELLE"] = w_Tache.DATE_DEBUT_TACHE.AddHours(1);
                p.dsTache.TACHE.AddTACHERow(w_Tache);
                // Alerts are computed for every task before the window opens, and
                // DateTime.MinValue as the date leaves no task out.
                p.Actualise_Toutes_Alertes(DateTime.MinValue, false, false);
            })
            {
            }
        }

        [Fact]
        public void Ctrl_W_shows_the_alerts_window_with_the_late_task_s_alert()
        {
            using (var w_oTest = new Planning())
            {
                string[] w_Lignes = null;
                int w_intAttente = 0;
                using (var w_Timer = new Timer { Interval = 100 })
                {
                    // La fenêtre a sa boucle de messages : elle est lue, puis fermée (au plus tard après 10 s), pendant que Ctrl+W l'attend.
                    w_Timer.Tick += (s, e) =>
                    {
                        // The window is searched for among those opened during the test and is
                        // read once it is visible.
                        var w_Fenetre = FenetresDuTestAttribute.Ouvertes().OfType<frmListeTachesAlertes>().SingleOrDefault();
                        // An empty window gets up to 100 ticks, about 10 seconds, to fill before
                        // it is read anyway.
                        if (w_Fenetre == null || !w_Fenetre.Visible || (w_Fenetre.Nombre_Taches == 0 && ++w_intAttente < 100))
                            return;
                        w_Timer.Stop();
                        // Each alert control gives its first two text lines joined by a slash: the
                        // task label, then the alert label.
                        w_Lignes = w_Fenetre.FlowLayoutPanel1.Controls.Cast<ctlAlerte>().Select(c => string.Join(" / ", c.TexteLignes.Take(2))).ToArray();
                        w_Fenetre.Close();
                    };
                    w_Timer.Start();
                    // OnKeyDown is protected, so it is invoked by reflection to send Ctrl+W to the
                    // main window as if typed.
                    typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(w_oTest.Fenetre, new object[] { new KeyEventArgs(Keys.Control | Keys.W) });
                }
                Assert.Equal(new[] { "Tâche en retard / La tâche est en retard" }, w_Lignes);
            }
        }

        [Fact]
        public void The_maintenance_alerts_list_paints_the_label_of_the_late_task_s_alert()
        {
            using (var w_oTest = new Planning())
            {
                string w_strLibelle = null;
                FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_Liste = Assert.IsType<frmListeAlertes>(f);
                    // Refresh and DoEvents let the grid fill before its single row is read, and
                    // column 4 holds the alert label.
                    w_Liste.Refresh();
                    Application.DoEvents();
                    w_strLibelle = Convert.ToString(w_Liste.gri_Liste.Rows.Cast<DataGridViewRow>().Single().Cells[4].Value);
                    w_Liste.Close();
                }, () => w_oTest.Fenetre.rbtAffichage_ListesAlertes.PerformClick());
                Assert.Equal("La tâche est en retard", w_strLibelle);
            }
        }

        /// <summary>Deux tâches en retard ; la tâche 1 a de plus, après son alerte de retard, une alerte de la famille Planification.</summary>
        private sealed class PlanningFamilles : Tests.Calendars.RubanTestHelper
        {
            public PlanningFamilles() : base(p =>
            {
                for (long i = 1; i <= 2; i++)
                {
                    var w_Tache = p.dsTache.TACHE.InitNewRow(i);
                    w_Tache.LIB_TACHE = "Tâche " + i;
                    w_Tache.COD_RESSOURCE = "M1";
                    // The tasks start two hours apart, and each is two hours long, ending an hour
                    // after its latest end.
                    w_Tache.DATE_DEBUT_TACHE = new DateTime(2024, 3, 4, 7 + 2 * (int)i, 0, 0);
                    w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddHours(2);
                    w_Tache.DUREE_TACHE_PLANIFIEE = 120;
                    w_Tache["DATE_FIN_AU_PLUS_TARD_REELLE"] = w_Tache.DATE_DEBUT_TACHE.AddHours(1);
                    p.dsTache.TACHE.AddTACHERow(w_Tache);
                }
                p.Actualise_Toutes_Alertes(DateTime.MinValue, false, false);
                var w_Retard = p.dsTache.TACHE_ALERTES.Rows.Cast<DirectPlanning.dsTache1.TACHE_ALERTESRow>().First(r => r.ID_TACHE == 1);
                // This checks that the copied late alert is not already Planification, so the
                // filter below really separates the two rows.
                Assert.NotEqual((int)DirectPlanning.eFamille_Alerte.Planification, w_Retard.ID_FAMILLE_ALERTE);
                var w_Autre = p.dsTache.TACHE_ALERTES.NewRow();
                w_Autre.ItemArray = w_Retard.ItemArray;
                // The identifier is one above the current maximum, so the copy does not clash with
                // existing alert identifiers.
                w_Autre["ID_ALERTE"] = p.dsTache.TACHE_ALERTES.Rows.Cast<System.Data.DataRow>().Max(r => Convert.ToInt32(r["ID_ALERTE"])) + 1;
                w_Autre["ID_FAMILLE_ALERTE"] = (int)DirectPlanning.eFamille_Alerte.Planification;
                p.dsTache.TACHE_ALERTES.Rows.Add(w_Autre);
            })
            {
            }
        }

        [Fact]
        public void With_one_family_ticked_the_alerts_list_keeps_only_the_tasks_that_have_an_alert_of_that_family()
        {
            using (var w_oTest = new PlanningFamilles())
            {
                var w_oControleur = new claControleurListeAlertes(w_oTest.Bag, w_oTest.Fenetre.Planning) { FormStatus = w_oTest.Fenetre.FormStatus };
                // Turning off all families and ticking only Planification leaves task 1 alone,
                // because task 2 has only its late alert.
                w_oControleur.Filtre_ToutesFamilles = false;
                w_oControleur.Filtre_Famille.Add(DirectPlanning.eFamille_Alerte.Planification);
                Assert.Equal(new long[] { 1 }, w_oControleur.GetListeAlertes().Select(r => Convert.ToInt64(r["ID"])).ToArray());
            }
        }
    }
}
