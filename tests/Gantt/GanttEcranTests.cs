/*
 * Checks the Gantt screen opened by GanttTestHelper. It covers the rows and dates of the nodes,
 * the scale buttons and zoom, navigation through claAppEvidence, moving, copying, deleting and
 * locking tasks, and the load shown in the status bar. Vue measures the time span the Gantt
 * currently shows, which is how the scale and zoom tests compare views. Repondre lets a test run
 * an action that opens modal boxes without blocking, and GanttActionsTests uses it too.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using VelneTro.AppLayer;
using Xunit;

namespace Tests.Gantt
{
    [Collection("WinForms")]
    public class GanttEcranTests
    {
        /// <summary>
        /// GetCurrentViewDates fills both dates through ref; the span is the end minus the start.
        /// </summary>
        private static TimeSpan Vue(GanttTestHelper p_oTest)
        {
            DateTime w_dteDebut = default, w_dteFin = default;
            p_oTest.Gantt.GetCurrentViewDates(ref w_dteDebut, ref w_dteFin);
            return w_dteFin - w_dteDebut;
        }

        /// <summary>Lance p_Action en répondant p_Reponse à chaque boîte de message qu'elle ouvre ; rend leur nombre.</summary>
        internal static int Repondre(DialogResult p_Reponse, Action p_Action)
        {
            // The forms already open are noted first, so only boxes that the action opens are
            // answered.
            int w_intBoites = 0;
            var w_Avant = FenetresDuTestAttribute.Ouvertes();
            // A WinForms timer ticks on the UI thread, and a modal box keeps pumping messages
            // while it is shown. The tick therefore runs while p_Action is blocked inside the box,
            // and setting DialogResult on the box closes it. Disposing the timer stops the polling
            // once the action returns.
            using (var w_Timer = new Timer { Interval = 50 })
            {
                w_Timer.Tick += (s, e) =>
                {
                    foreach (Form w_Boite in FenetresDuTestAttribute.Ouvertes().Where(f => !w_Avant.Contains(f) && f.Modal).ToList())
                    {
                        w_intBoites++;
                        w_Boite.DialogResult = p_Reponse;
                    }
                };
                w_Timer.Start();
                p_Action();
            }
            return w_intBoites;
        }

        [Fact]
        public void The_gantt_opens_with_one_node_per_planned_task_on_its_resource_row()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // Tasks 1 and 2 are on M1 and task 3 on M2; fields 2 and 5 of task 1's node hold 8
                // h and 10 h.
                Assert.Equal("M1", w_oTest.Ligne(1));
                Assert.Equal("M1", w_oTest.Ligne(2));
                Assert.Equal("M2", w_oTest.Ligne(3));
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(8), (DateTime)w_oTest.Noeud(1).get_DataField(2));
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(10), (DateTime)w_oTest.Noeud(1).get_DataField(5));
            }
        }

        [Fact]
        public void A_finer_scale_and_a_larger_zoom_show_a_shorter_span()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                w_oTest.Gantt.Action_Aller_UneDate(GanttTestHelper.LUNDI);
                // Scale 3 is the reference: scale 2 must show less time and scale 5 more.
                w_oTest.Gantt.Action_Changer_EchelleTemps(3);
                TimeSpan w_Jours = Vue(w_oTest);
                w_oTest.Gantt.Action_Changer_EchelleTemps(2);
                Assert.True(Vue(w_oTest) < w_Jours);
                w_oTest.Gantt.Action_Changer_EchelleTemps(5);
                Assert.True(Vue(w_oTest) > w_Jours);

                TimeSpan w_Avant = Vue(w_oTest);
                // Raising the zoom factor to 200 shortens the visible span.
                w_oTest.Gantt.ZoomFactor = 200;
                Assert.True(Vue(w_oTest) < w_Avant);
            }
        }

        [Fact]
        public void On_opening_the_zoom_box_shows_the_chart_s_zoom_and_plus_enlarges_it()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                var w_Zoom = w_oTest.Main.rbtAccueil_Zoom;
                // The ribbon's zoom value matches the chart's factor when the screen opens and
                // again after the plus click.
                Assert.Equal(w_oTest.Gantt.ZoomFactor, w_Zoom.Value);
                TimeSpan w_Avant = Vue(w_oTest);
                w_Zoom.ClicHaut();
                Assert.Equal(w_oTest.Gantt.ZoomFactor, w_Zoom.Value);
                Assert.True(Vue(w_oTest) < w_Avant);
            }
        }

        [Fact]
        public void Next_and_previous_select_the_following_and_preceding_task_in_date_order()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // claAppEvidence is set to the Resource context and told that the current
                // selection is task 1 before it walks the tasks.
                var w_oEvidence = new claAppEvidence(w_oTest.Planning, w_oTest.Planning.Bag, w_oTest.Main);
                w_oEvidence.ContexteChange(eCleCriteresRapides.Resource);
                w_oTest.Planning.Selectionner_Tache(1);
                w_oEvidence.SelectionChange(1);

                // Each Positionne_ call returns a task ID, which is then selected on the Gantt:
                // first 1, then 2 for next, then 1 again for previous.
                w_oTest.Gantt.Action_SelectionnerNoeud(w_oEvidence.Positionne_Premier_Element(), true, false);
                Assert.Equal(new[] { 1L }, w_oTest.Gantt.GetListeTacheSelectionnee());
                w_oTest.Gantt.Action_SelectionnerNoeud(w_oEvidence.Positionne_Element_Suivant(), true, false);
                Assert.Equal(new[] { 2L }, w_oTest.Gantt.GetListeTacheSelectionnee());
                w_oTest.Gantt.Action_SelectionnerNoeud(w_oEvidence.Positionne_Element_Precedent(), true, false);
                Assert.Equal(new[] { 1L }, w_oTest.Gantt.GetListeTacheSelectionnee());
            }
        }

        [Fact]
        public void A_task_moved_to_the_other_resource_and_another_date_changes_row_and_dates_and_undo_puts_it_back()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                DateTime w_dteNouvelle = GanttTestHelper.LUNDI.AddDays(1).AddHours(9);
                w_oTest.Gantt.Action_SelectionnerNoeud(1, false);
                // Two actions: a move to M2, then, with false, a postpone of the task itself to
                // Tuesday 9 h.
                w_oTest.Gantt.Action_Nodes_Deplacer_vers_Machine("M2");
                w_oTest.Gantt.Action_SelectionnerNoeud(1, false);
                w_oTest.Gantt.Action_Nodes_DupliquerReporter_Taches(eTypeReport._Date_, w_dteNouvelle, false);
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();

                Assert.Equal("M2", w_oTest.Ligne(1));
                Assert.Equal(w_dteNouvelle, (DateTime)w_oTest.Noeud(1).get_DataField(2));
                // The 2 h duration is kept, so the task now ends Tuesday at 11 h.
                Assert.Equal(w_dteNouvelle.AddHours(2), w_oTest.Planning.dsTache.TACHE.FindByID_TACHE(1).DATE_FIN_TACHE);

                // Two undos, one for each action. Each is followed by the Gantt refresh and
                // Action_Defaire, so both the task rows and the chart go back.
                foreach (int w_i in new[] { 1, 2 })
                {
                    w_oTest.Planning.Historique.Defaire(w_oTest.Planning.Bag);
                    w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();
                    w_oTest.Gantt.Action_Defaire();
                }
                Assert.Equal("M1", w_oTest.Ligne(1));
                Assert.Equal(GanttTestHelper.LUNDI.AddHours(8), (DateTime)w_oTest.Noeud(1).get_DataField(2));
                Assert.Equal("M1", w_oTest.Planning.dsTache.TACHE.FindByID_TACHE(1).COD_RESSOURCE);
            }
        }

        [Fact]
        public void Copy_and_paste_makes_a_task_with_a_new_number_and_delete_removes_it()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                w_oTest.Gantt.Action_SelectionnerNoeud(1, false);
                w_oTest.Gantt.Action_Nodes_Copier(false);
                // Pasting on section ATELIER and machine M2 at 16 h creates task 5, the next free
                // ID, while task 1 stays on M1.
                w_oTest.Gantt.Action_Nodes_Coller("ATELIER", "M2", GanttTestHelper.LUNDI.AddHours(16));
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();

                var w_Copie = w_oTest.Planning.dsTache.TACHE.FindByID_TACHE(5);
                Assert.NotNull(w_Copie);
                Assert.Equal("M2", w_Copie.COD_RESSOURCE);
                Assert.Equal("M2", w_oTest.Ligne(5));
                Assert.Equal("M1", w_oTest.Planning.dsTache.TACHE.FindByID_TACHE(1).COD_RESSOURCE);

                w_oTest.Gantt.Action_SelectionnerNoeud(5, false);
                // Exactly one confirmation box is answered Yes.
                Assert.Equal(1, Repondre(DialogResult.Yes, () => w_oTest.Gantt.Action_Nodes_Supprimer()));
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();
                Assert.Null(w_oTest.Planning.dsTache.TACHE.FindByID_TACHE(5));
                Assert.Null(w_oTest.Noeud(5));
            }
        }

        [Fact]
        public void A_locked_task_refuses_the_move()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                w_oTest.Gantt.Action_SelectionnerNoeud(1, false);
                // Locks the selected task 1.
                w_oTest.Gantt.Action_Nodes_Bascule_Verrou(true);
                Assert.True(w_oTest.Planning.dsTache.TACHE.FindByID_TACHE(1).FLAG_TACHE_VERROUILLEE);

                w_oTest.Gantt.Action_SelectionnerNoeud(1, false);
                // Fenetres answers each window with OK and returns the window types. The lock
                // warning must be among them, and the task stays on M1.
                var w_lstBoites = Tests.Start.FenetrePrincipaleTests.Fenetres(f => f.DialogResult = DialogResult.OK, () => w_oTest.Gantt.Action_Nodes_Deplacer_vers_Machine("M2"));
                Assert.Contains(typeof(DirectPlanning.WinLayer.frmAvertissementTache), w_lstBoites);
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();
                Assert.Equal("M1", w_oTest.Planning.dsTache.TACHE.FindByID_TACHE(1).COD_RESSOURCE);
                Assert.Equal("M1", w_oTest.Ligne(1));
            }
        }

        [Fact]
        public void At_zoom_100_each_scale_button_shows_about_the_span_the_display_mode_announces_and_scales_1_and_2_name_the_day()
        {
            using (var w_oTest = new GanttTestHelper(false))
            {
                // Le mode d'un nouveau planning (coefficient 22, rapports 2, 3, 2 et 2) annonce 535,5 / 22 heures à l'échelle 1, puis chaque rapport de plus.
                var w_frm = w_oTest.Main;
                // At scale 1 this gives 535.5 / 22 ≈ 24.34 h. The ratios then give 48.68 h, 146.05
                // h, 292.09 h and 584.18 h for scales 2 to 5, each accepted within ±10 %.
                double w_dblAnnonce = 535.5 / 22;
                TimeSpan w_Avant = TimeSpan.Zero;
                int w_i = 0;
                foreach (var w_Bouton in new[] { w_frm.rbtAccueil_Echelle_1, w_frm.rbtAccueil_Echelle_2, w_frm.rbtAccueil_Echelle_3, w_frm.rbtAccueil_Echelle_4, w_frm.rbtAccueil_Echelle_5 })
                {
                    // The ratio is applied before the click; the first ratio is 1, so scale 1 is
                    // checked at its own value.
                    w_dblAnnonce *= new[] { 1, 2, 3, 2, 2 }[w_i++];
                    w_Bouton.PerformClick();
                    Assert.InRange(Vue(w_oTest).TotalHours, 0.9 * w_dblAnnonce, 1.1 * w_dblAnnonce);
                    Assert.True(Vue(w_oTest) > w_Avant);
                    w_Avant = Vue(w_oTest);
                    // Scales 1 and 2 label the top band with the day, in either day/month order;
                    // coarser scales label it with the month.
                    Assert.Matches(w_i <= 2 ? "^Lundi (04/03|03/04)/2024 - S10$" : "^Mars 2024$", w_oTest.Gantt.Gantt.UniteBandeHaute(GanttTestHelper.LUNDI.AddHours(8)).Texte);
                }
                // Zoom 200 halves the span, so from 584.18 h the result must lie between about
                // 262.9 h and 321.3 h.
                w_frm.rbtAccueil_Zoom.ValiderSaisie("200");
                Assert.InRange(Vue(w_oTest).TotalHours, 0.45 * w_dblAnnonce, 0.55 * w_dblAnnonce);
            }
        }

        [Fact]
        public void Two_selected_tasks_of_2_h_and_3_h_read_a_load_of_5_h_in_the_status_bar()
        {
            // La tâche 2 de M1 dure 3 h.
            using (var w_oTest = new GanttTestHelper(true, p => p.dsTache.TACHE.FindByID_TACHE(2).DATE_FIN_TACHE = GanttTestHelper.LUNDI.AddHours(15)))
            {
                // Clicks task 1's bar, then widens the selection to the tasks of the same
                // resource, which adds task 2.
                GanttAffichageTests.Cliquer(w_oTest.Gantt.Gantt, GanttAffichageTests.Barre(w_oTest, 1) + new System.Drawing.Size(1, 12));
                w_oTest.Main.rbtEdition_Etendre_selection.DropDownItems.Cast<RibbonItem>().Single(i => i.Text == "Même ressource").PerformClick();
                Assert.Equal(new long[] { 1, 2 }, w_oTest.Gantt.GetListeTacheSelectionnee().OrderBy(i => i));
                // Task 1 lasts 2 h (8 h to 10 h) and task 2 lasts 3 h (12 h to 15 h), so the
                // status bar ends with 5 h 00.
                Assert.EndsWith(" 5 h 00", w_oTest.Main.tss_Message.Text);
            }
        }
    }
}
