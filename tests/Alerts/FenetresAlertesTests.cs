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
                var w_Tache = p.dsTache.TACHE.InitNewRow(1);
                w_Tache.LIB_TACHE = "Tâche en retard";
                w_Tache.COD_RESSOURCE = "M1";
                w_Tache.DATE_DEBUT_TACHE = new DateTime(2024, 3, 4, 9, 0, 0);
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddHours(2);
                w_Tache.DUREE_TACHE_PLANIFIEE = 120;
                w_Tache["DATE_FIN_AU_PLUS_TARD_REELLE"] = w_Tache.DATE_DEBUT_TACHE.AddHours(1);
                p.dsTache.TACHE.AddTACHERow(w_Tache);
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
                        var w_Fenetre = FenetresDuTestAttribute.Ouvertes().OfType<frmListeTachesAlertes>().SingleOrDefault();
                        if (w_Fenetre == null || !w_Fenetre.Visible || (w_Fenetre.Nombre_Taches == 0 && ++w_intAttente < 100))
                            return;
                        w_Timer.Stop();
                        w_Lignes = w_Fenetre.FlowLayoutPanel1.Controls.Cast<ctlAlerte>().Select(c => string.Join(" / ", c.TexteLignes.Take(2))).ToArray();
                        w_Fenetre.Close();
                    };
                    w_Timer.Start();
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
                    w_Liste.Refresh();
                    Application.DoEvents();
                    w_strLibelle = Convert.ToString(w_Liste.gri_Liste.Rows.Cast<DataGridViewRow>().Single().Cells[4].Value);
                    w_Liste.Close();
                }, () => w_oTest.Fenetre.rbtAffichage_ListesAlertes.PerformClick());
                Assert.Equal("La tâche est en retard", w_strLibelle);
            }
        }
    }
}
