/*
 * Opens the scheduling screen from the main window's ribbon and checks its default settings, a
 * full run with its progress window, a run on an empty planning, how settings persist across a
 * reopen, and the reset of the quality presets. The screen is reached through
 * frmOrdonnancementV3.DefInstance. Two private fields are read by reflection: _frmConfigExpert,
 * the expert settings window that the screen keeps, and _frmBP, its progress window. xUnit builds
 * a new instance of the class for each test, so the constructor and Dispose put every test in its
 * own XDG_CONFIG_HOME folder and then restore the previous value.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>
    /// « Ordonnancement » (ruban « Aide à la planification ») sur un planning neuf de deux machines, ouvert dans
    /// la fenêtre principale : l'écran de l'ordonnancement V3 s'ouvre avec les réglages par défaut du planning,
    /// et un lancement donne des solutions.
    /// </summary>
    public class OrdonnancementEcranTests : IDisposable
    {
        /// <summary>
        /// Holds the value of XDG_CONFIG_HOME from before the test, which may be null, so that
        /// Dispose can put it back.
        /// </summary>
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-ordo-" + Guid.NewGuid().ToString("N"));

        public OrdonnancementEcranTests()
        {
            // Points XDG_CONFIG_HOME at a fresh, uniquely named temporary folder, so anything the
            // code under test resolves from that variable is kept apart from other tests and from
            // the user's own configuration.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            // Setting the variable to a null saved value removes it again. The folder is then
            // deleted with everything written into it during the test.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }

        [Fact]
        public void The_command_opens_the_scheduling_screen_on_a_new_planning_with_its_default_settings_and_a_run_gives_solutions()
        {
            // The main window is opened with the test folder; the finally block closes it with
            // Fermer even when an assertion fails.
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            try
            {
                Assert.Empty(RubanAidePlanificationTests.Cliquer(w_frm, "Aide à la planification", "Ordonnancement"));
                frmOrdonnancementV3 w_frmOrdo = frmOrdonnancementV3.DefInstance;
                Assert.True(w_frmOrdo.Visible);
                // Les réglages de la qualité 1 (« Faible ») et ses huit lignes de poids, par défaut d'un nouveau planning.
                var w_frmExpert = Expert(w_frmOrdo);
                // The iteration counts are read as control texts here, while the reset test reads
                // them as Value decimals.
                Assert.Equal(new[] { "100", "100" }, new[] { w_frmExpert.upd_nbIterMax.Text, w_frmExpert.upd_nbIterSansAmelMax.Text });
                Assert.Equal(0.5m, w_frmExpert.upd_mutation.Value);
                Assert.Equal(8, w_frmExpert.gri_Coefficient.Rows.Count);

                // Lancé : un message (erreur, aucun critère) serait fermé ; la barre de progression, sur son propre fil (qui la retire
                // des fenêtres ouvertes), se ferme seule une fois la recherche finie (son fil la relève toutes les 500 ms).
                var w_lstBoites = new System.Collections.Generic.List<Type>();
                // Any window other than the progress form (frmOrdonnancementBPv3) is recorded and
                // closed, so a message from the run cannot block the test and still makes
                // Assert.Empty fail.
                FenetrePrincipaleTests.Fenetres(f => { if (!(f is frmOrdonnancementBPv3)) { w_lstBoites.Add(f.GetType()); f.Close(); } }, () => w_frmOrdo.btn_ordonnancer.PerformClick());
                var w_frmBP = (Form)typeof(frmOrdonnancementV3).GetField("_frmBP", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(w_frmOrdo);
                var w_Chrono = System.Diagnostics.Stopwatch.StartNew();
                // The progress form runs on its own thread and is not in the open forms, so its
                // field is read directly. DoEvents keeps the message loop running until it leaves
                // FenetresDuTestAttribute.Ouvertes() or 60 seconds pass. After a timeout, the next
                // assertion fails.
                while (FenetresDuTestAttribute.Ouvertes().Contains(w_frmBP) && w_Chrono.Elapsed < TimeSpan.FromSeconds(60))
                    Application.DoEvents();
                Assert.DoesNotContain(w_frmBP, FenetresDuTestAttribute.Ouvertes());
                Assert.Empty(w_lstBoites);
                Assert.False(w_frmOrdo.estInvalide);
                Assert.Equal(DirectPlanning.eStatutPlanning.Aucun, w_frm.Planning.Statut);
                w_frmOrdo.Close();
            }
            finally
            {
                // Fermer runs even when an assertion fails, so an open main window cannot carry
                // over into the next test.
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }

        [Fact]
        public void A_run_on_a_planning_without_tasks_only_says_so_and_leaves_the_planning_idle()
        {
            // All tasks are removed before the window opens, so the run meets a planning without
            // tasks.
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier, true, p => p.dsTache.TACHE.Clear());
            try
            {
                Assert.Empty(RubanAidePlanificationTests.Cliquer(w_frm, "Aide à la planification", "Ordonnancement"));
                frmOrdonnancementV3 w_frmOrdo = frmOrdonnancementV3.DefInstance;
                // « Il n'y a aucune tâche dans le planning » : le lancement s'arrête, le planning retrouve son statut de repos.
                Assert.Single(FenetrePrincipaleTests.Fenetres(f => f.Close(), () => w_frmOrdo.btn_ordonnancer.PerformClick()));
                Assert.Equal(DirectPlanning.eStatutPlanning.Aucun, w_frm.Planning.Statut);
                w_frmOrdo.Close();
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }

        [Fact]
        public void Settings_changed_on_the_scheduling_screen_are_those_it_shows_when_reopened()
        {
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            try
            {
                Assert.Empty(RubanAidePlanificationTests.Cliquer(w_frm, "Aide à la planification", "Ordonnancement"));
                frmOrdonnancementV3 w_frmOrdo = frmOrdonnancementV3.DefInstance;
                frmOrdonnancementExpert w_frmExpert = Expert(w_frmOrdo);
                // Qualité « Intermédiaire » (3), puis ses réglages experts : générations, reprise, critères de l'AG choisis (sans Cmax).
                w_frmOrdo.trb_qualite.Value = 2;
                w_frmExpert.chk_reprise.Checked = true;
                w_frmExpert.upd_genMax.Value = 777;
                w_frmExpert.chk_choisirAG.Checked = true;
                w_frmExpert.chk_Cmax.Checked = false;
                // Les options de l'écran : affectation flexible, solutions limitées à 25, AG, poids de Cmax glissé à 3.
                w_frmOrdo.chk_affectation.Checked = true;
                w_frmOrdo.chk_limiterSolutions.Checked = true;
                w_frmOrdo.upd_nombreSolutions.Value = 25;
                w_frmOrdo.chk_activerAG.Checked = !w_frmOrdo.chk_activerAG.Checked;
                // The AG box is toggled instead of set, so it changes whatever its default is; the
                // new state is kept for the check after the reopen.
                bool w_blnAG = w_frmOrdo.chk_activerAG.Checked;
                w_frmOrdo.trb_Cmax.Value = 3;
                // Setting TrackBar.Value does not raise Scroll, which is raised only by user
                // interaction; calling the protected OnScroll by reflection runs the screen's
                // Scroll handlers as a drag would.
                typeof(TrackBar).GetMethod("OnScroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(w_frmOrdo.trb_Cmax, new object[] { EventArgs.Empty });
                w_frmOrdo.Close();

                Assert.Empty(RubanAidePlanificationTests.Cliquer(w_frm, "Aide à la planification", "Ordonnancement"));
                // Reopening the screen is read again through DefInstance, so the checks apply to
                // the screen as shown after the reopen.
                w_frmOrdo = frmOrdonnancementV3.DefInstance;
                Assert.Equal(new object[] { 2, true, true, 25m, w_blnAG, 3 },
                    new object[] { w_frmOrdo.trb_qualite.Value, w_frmOrdo.chk_affectation.Checked, w_frmOrdo.chk_limiterSolutions.Checked, w_frmOrdo.upd_nombreSolutions.Value, w_frmOrdo.chk_activerAG.Checked, w_frmOrdo.trb_Cmax.Value });
                // Les réglages experts, tels que leur fenêtre les relit à son ouverture (« Configuration … »).
                object[] w_Experts = null;
                w_frmOrdo.Tab_Resultats.SelectedTab = w_frmOrdo.tab_parametre;
                FenetrePrincipaleTests.Fenetres(f =>
                {
                    var x = (frmOrdonnancementExpert)f;
                    w_Experts = new object[] { x.upd_genMax.Value, x.chk_reprise.Checked, x.chk_choisirAG.Checked, x.chk_Cmax.Checked, x.chk_Lmax.Checked, x.upd_nbIterMax.Value };
                    // Hide instead of Close lets the Fenetres call return without disposing the
                    // expert window that the screen keeps.
                    x.Hide();
                }, () => w_frmOrdo.btn_configuration.PerformClick());
                // 300 is the iteration count shown for quality 2, while quality 0 showed 100 at
                // first. Lmax was not touched and stays checked.
                Assert.Equal(new object[] { 777m, true, true, false, true, 300m }, w_Experts);
                w_frmOrdo.Close();
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }

        [Fact]
        public void The_reset_button_gives_every_quality_its_preset_back()
        {
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            try
            {
                Assert.Empty(RubanAidePlanificationTests.Cliquer(w_frm, "Aide à la planification", "Ordonnancement"));
                frmOrdonnancementV3 w_frmOrdo = frmOrdonnancementV3.DefInstance;
                frmOrdonnancementExpert w_frmExpert = Expert(w_frmOrdo);
                // Les qualités « Faible » et « Très élevée » changées, la qualité « Intermédiaire » choisie.
                foreach (int w_intQualite in new[] { 0, 4, 2 })
                {
                    // Selecting a quality before editing makes 777 apply to that quality's
                    // settings, so the presets of 0, 4 and 2 are all changed before the reset.
                    w_frmOrdo.trb_qualite.Value = w_intQualite;
                    w_frmExpert.upd_genMax.Value = 777;
                }
                w_frmOrdo.Tab_Resultats.SelectedTab = w_frmOrdo.tab_parametre;
                // The reset must undo all three edited qualities, and not only the selected
                // quality 2; the checks on 4 and 0 show this.
                w_frmOrdo.btn_RAZ_Configuration.PerformClick();

                // Chaque qualité choisie montre les valeurs de son préréglage (frmOrdonnancementExpert.Action_RestoreParametres).
                w_frmOrdo.trb_qualite.Value = 4;
                // Quality 4 shows generations back to 2000 instead of 777, with the other four
                // counts of its preset.
                Assert.Equal(new[] { 2000m, 1000m, 200m, 2000m, 500m }, new[] { w_frmExpert.upd_nbIterMax.Value, w_frmExpert.upd_nbIterSansAmelMax.Value, w_frmExpert.upd_taillePopulation.Value, w_frmExpert.upd_genMax.Value, w_frmExpert.upd_genSansAmel.Value });
                w_frmOrdo.trb_qualite.Value = 0;
                Assert.Equal(new[] { 100m, 50m }, new[] { w_frmExpert.upd_nbIterMax.Value, w_frmExpert.upd_genMax.Value });
                Assert.False(w_frmExpert.chk_grandVoisinage.Checked);
                w_frmOrdo.Close();
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }

        private static frmOrdonnancementExpert Expert(frmOrdonnancementV3 p_frmOrdo)
        {
            // Reads the expert window that the screen creates and keeps in its private
            // _frmConfigExpert field, so its controls can be checked without opening it through
            // the configuration button.
            return (frmOrdonnancementExpert)typeof(frmOrdonnancementV3).GetField("_frmConfigExpert", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(p_frmOrdo);
        }
    }
}
