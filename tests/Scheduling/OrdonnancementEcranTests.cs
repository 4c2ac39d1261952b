using System;
using System.IO;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>
    /// « Ordonnancement » (ruban « Aide à la planification ») sur un planning neuf de deux machines, ouvert dans
    /// la fenêtre principale : l'écran de l'ordonnancement V3 s'ouvre avec les réglages par défaut du planning,
    /// prêt à être lancé (le lancement lui-même, OrdonnancementTests).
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
        public void The_command_opens_the_scheduling_screen_on_a_new_planning_with_the_default_search_settings()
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
                w_frmOrdo.Close();
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }
    }
}
