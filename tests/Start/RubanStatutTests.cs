using System;
using System.Linq;
using DirectPlanning;
using Tests.Calendars;
using Xunit;

namespace Tests.Start
{
    public class RubanStatutTests
    {
        [Fact]
        public void The_status_tab_refreshes_a_file_planning_shows_the_import_journal_and_clears_the_notifications()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                var w_frm = w_oTest.Fenetre;
                var w_Commandes = w_oTest.Commandes("Statut").ToDictionary(i => i.Name);
                Assert.Equal(eModeSaisie.Mode_Fichier, w_frm.Planning.ModeSaisie);

                // Un planning de fichier, sans licence : importer, signaler, basculer et le journal sont fermés.
                Assert.All(new[] { "rbt_Statut_Importer", "rbt_Statut_Journal", "rbt_Statut_Signaler", "rbt_Statut_Basculer" },
                    n => Assert.False(w_Commandes[n].Enabled, n));

                // Le mode d'accès d'un planning qui n'est pas en modification l'actualise : il est relu, sans modification en attente.
                Assert.Empty(w_oTest.Cliquer(w_Commandes["rbt_Statut_Acces"]));
                Assert.False(w_frm.Planning.HasChanges(false));

                Assert.Equal(new[] { "frmVisualisationJournal" }, w_oTest.Cliquer(w_Commandes["rbt_Import_Journal"]).Select(t => t.Name));
                // Le dossier des journaux d'import n'existe pas encore : un message le dit.
                Assert.Equal(new[] { "MessageBoxForm" }, w_oTest.Cliquer(w_Commandes["rbt_Import_Dossier"]).Select(t => t.Name));

                w_frm.rtxt_Statut_Notification.TextBoxText = "Tâche 12 modifiée";
                w_oTest.Cliquer(w_Commandes["rbt_Statut_Notification"]);
                Assert.Equal(string.Empty, w_frm.rtxt_Statut_Notification.TextBoxText);

                // Le panneau des notifications garde la fenêtre active par user32 (GetActiveWindow), que Mono n'a pas.
                Assert.Throws<EntryPointNotFoundException>(() => w_oTest.Cliquer(w_Commandes["rtxt_Statut_Notification"]));
            }
        }
    }
}
