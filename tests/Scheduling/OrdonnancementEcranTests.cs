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
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-ordo-" + Guid.NewGuid().ToString("N"));

        public OrdonnancementEcranTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }

        [Fact]
        public void The_command_opens_the_scheduling_screen_on_a_new_planning_with_its_default_settings_and_a_run_gives_solutions()
        {
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            try
            {
                Assert.Empty(RubanAidePlanificationTests.Cliquer(w_frm, "Aide à la planification", "Ordonnancement"));
                frmOrdonnancementV3 w_frmOrdo = frmOrdonnancementV3.DefInstance;
                Assert.True(w_frmOrdo.Visible);
                // Les réglages de la qualité 1 (« Faible ») et ses huit lignes de poids, par défaut d'un nouveau planning.
                var w_frmExpert = (frmOrdonnancementExpert)typeof(frmOrdonnancementV3).GetField("_frmConfigExpert", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(w_frmOrdo);
                Assert.Equal(new[] { "100", "100" }, new[] { w_frmExpert.upd_nbIterMax.Text, w_frmExpert.upd_nbIterSansAmelMax.Text });
                Assert.Equal(0.5m, w_frmExpert.upd_mutation.Value);
                Assert.Equal(8, w_frmExpert.gri_Coefficient.Rows.Count);

                // Lancé : un message (erreur, aucun critère) serait fermé ; la barre de progression, sur son propre fil (qui la retire
                // des fenêtres ouvertes), se ferme seule une fois la recherche finie (son fil la relève toutes les 500 ms).
                var w_lstBoites = new System.Collections.Generic.List<Type>();
                FenetrePrincipaleTests.Fenetres(f => { if (!(f is frmOrdonnancementBPv3)) { w_lstBoites.Add(f.GetType()); f.Close(); } }, () => w_frmOrdo.btn_ordonnancer.PerformClick());
                var w_frmBP = (Form)typeof(frmOrdonnancementV3).GetField("_frmBP", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(w_frmOrdo);
                var w_Chrono = System.Diagnostics.Stopwatch.StartNew();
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
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }
    }
}
