/*
 * Clicks each clickable command of the ribbon's "?" tab on a planning with no licence. It checks
 * the "type : title" line that RubanOrbeTests.Cliquer returns for each window shown, or the effect
 * on the task table. The constructor points XDG_CONFIG_HOME at a new temporary folder, and Dispose
 * puts back the previous value and deletes that folder, so settings written during a test stay
 * inside it. The second test closes the MDI children before clicking the dates configuration
 * command.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>L'onglet « ? » du ruban, sur un planning de deux machines ouvert dans la fenêtre principale, sans licence.</summary>
    [Collection("WinForms")]
    public class RubanAideTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the value as it was
        /// before the override.
        /// </summary>
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// A GUID in "N" format gives each test instance its own folder name, with no dashes.
        /// </summary>
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-ruban-" + Guid.NewGuid().ToString("N"));

        public RubanAideTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            // Recursive delete removes whatever settings the planning wrote into the folder.
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }

        [Fact]
        public void Each_command_of_the_help_tab_opens_its_screen_or_says_why_not()
        {
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            try
            {
                // Commands are keyed by Name only; a duplicate name would make ToDictionary throw.
                var w_Commandes = RubanAidePlanificationTests.Commandes(w_frm, "?").Where(i => i.AUnClic).ToDictionary(i => i.Name);

                Assert.Equal(new[] { "frmConfigOptionsUtilisateur : Configuration des options utilisateur" }, RubanOrbeTests.Cliquer(w_Commandes["rbt_APropos_Utilisateur"]));
                Assert.Equal(new[] { "frmOuvrirAide : Documentation Direct Planning" }, RubanOrbeTests.Cliquer(w_Commandes["rbt_APropos_Documentation"]));
                // Les notes de mise à jour sont lues dans le Readme.md du dossier du programme lancé, que le test n'a pas.
                string w_strNotes = Assert.Single(RubanOrbeTests.Cliquer(w_Commandes["rbt_APropos_NotesMAJ"]));
                Assert.StartsWith("MessageBoxForm : Erreur fichier ", w_strNotes);
                Assert.EndsWith("Readme.md", w_strNotes);
                Assert.Equal(new[] { "Form : A propos de DirectPlanning 4" }, RubanOrbeTests.Cliquer(w_Commandes["rbt_APropos_APropos"]));
                // The main window must still be shown after the about box closes.
                Assert.True(w_frm.Visible);
                // Le serveur des mises à jour ne répond pas : la version est dite à jour.
                Assert.Equal(new[] { "MessageBoxForm : Votre version de DirectPlanning est à jour." }, RubanOrbeTests.Cliquer(w_Commandes["rbt_APropos_Recherche"]));

                // Maintenance : la tâche 43 redevient une tâche ajoutée ; la tâche 7188, absente, ne change rien.
                var w_Tache = w_frm.Planning.dsTache.TACHE.InitNewRow(43);
                w_Tache.LIB_TACHE = "Tâche 43";
                w_Tache.COD_RESSOURCE = "M1";
                w_Tache.DATE_DEBUT_TACHE = new DateTime(2024, 3, 5, 8, 0, 0);
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddHours(1);
                w_frm.Planning.dsTache.TACHE.AddTACHERow(w_Tache);
                w_frm.Planning.dsTache.AcceptChanges();
                Assert.Empty(RubanOrbeTests.Cliquer(w_Commandes["rib_DatasetError"]));
                Assert.Equal(System.Data.DataRowState.Added, w_frm.Planning.dsTache.TACHE.FindByID_TACHE(43).RowState);
                // The pending change is accepted again, so HasChanges being false afterwards shows
                // that rib_Maintenance left nothing to save.
                w_frm.Planning.dsTache.AcceptChanges();
                Assert.Empty(RubanOrbeTests.Cliquer(w_Commandes["rib_Maintenance"]));
                Assert.False(w_frm.Planning.dsTache.HasChanges());

                // Les graphiques tiennent une vue WPF (ElementHost) : ils ne s'ouvrent pas sous Mono.
                Assert.ThrowsAny<TypeLoadException>(() => RubanOrbeTests.Cliquer(w_Commandes["rib_graphique"]));
                // The dataset viewer shows one window, whose title names dsTache1.
                Assert.Contains("dsTache1", Assert.Single(RubanOrbeTests.Cliquer(w_Commandes["rbt_datasets"])));
                Assert.Equal(new[] { "frmTableViewer : TACHE_ACTION" }, RubanOrbeTests.Cliquer(w_Commandes["rib_Actions"]));
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }

        [Fact]
        public void The_dates_configuration_clicked_while_no_gantt_window_is_open_does_nothing()
        {
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            try
            {
                // With no Gantt window open, the dates configuration command must show no window
                // at all.
                w_frm.MDI_Fermer();
                Assert.Empty(RubanOrbeTests.Cliquer(w_frm.rbtPlanification_Configurer_Dates));
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }
    }
}
