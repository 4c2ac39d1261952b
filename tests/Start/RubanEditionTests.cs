using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>L'onglet « Edition » du ruban, sur un planning de deux machines ouvert dans la fenêtre principale.</summary>
    [Collection("WinForms")]
    public class RubanEditionTests
    {
        [Fact]
        public void Each_command_of_the_tab_acts_on_the_selected_task_or_opens_its_screen()
        {
            const string ONGLET = "Edition";
            using (var w_oTest = new Tests.Gantt.GanttTestHelper())
            {
                frmMain w_frm = w_oTest.Main;
                var w_Gantt = w_oTest.Gantt;
                dsTache1.TACHERow Tache() => w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1);
                List<Type> Cliquer(string p_strTexte, DialogResult p_Reponse = DialogResult.Cancel)
                {
                    w_Gantt.Action_SelectionnerNoeud(1, false);
                    RibbonItem w_Item = RubanAidePlanificationTests.Commandes(w_frm, ONGLET).Single(i => i.Text == p_strTexte);
                    return FenetrePrincipaleTests.Fenetres(f => f.DialogResult = p_Reponse, () => w_Item.PerformClick());
                }

                foreach (string w_strMode in new[] { "Création de tâches (Ctrl+T)", "Création de liens (Ctrl+I)", "Sélection (Ctrl+E)" })
                {
                    Cliquer(w_strMode);
                    Assert.True(RubanAidePlanificationTests.Commandes(w_frm, ONGLET).Single(i => i.Text == w_strMode).Checked, w_strMode);
                }

                // La fiche de la tâche tient une vue WPF (ElementHost) : elle ne s'ouvre pas sous Mono.
                foreach (string w_strDetail in new[] { "Créer une tâche", "Modifier" })
                    Assert.ThrowsAny<FileNotFoundException>(() => Cliquer(w_strDetail));

                Cliquer("Verrouiller les tâches");
                Assert.True(Tache().FLAG_TACHE_VERROUILLEE);
                Cliquer("Déverrouiller les tâches");
                Assert.False(Tache().FLAG_TACHE_VERROUILLEE);
                Cliquer("Commencer les tâches");
                Assert.True(Tache().FLAG_TACHE_COMMENCEE);
                Cliquer("Tâches non commencées");
                Assert.False(Tache().FLAG_TACHE_COMMENCEE);
                Cliquer("Terminer les tâches");
                Assert.True(Tache().FLAG_TACHE_TERMINEE);
                Cliquer("Tâches non terminées");
                Assert.False(Tache().FLAG_TACHE_TERMINEE);
                Cliquer("Déplanifier les tâches");
                Assert.True(Tache().FLAG_TACHE_A_PLANIFIER);
                Cliquer("Planifier les tâches");
                Assert.False(Tache().FLAG_TACHE_A_PLANIFIER);

                DateTime w_dteDebut = Tache().DATE_DEBUT_TACHE;
                Cliquer("Reporter dans 24h00");
                Assert.True(Tache().DATE_DEBUT_TACHE > w_dteDebut);
                int w_intTaches = w_frm.Planning.dsTache.TACHE.Count;
                Cliquer("Dupliquer dans 24h00");
                Assert.Equal(w_intTaches + 1, w_frm.Planning.dsTache.TACHE.Count);
                foreach (string w_strReport in new[] { "Reporter dans plusieurs heures…", "Dupliquer dans plusieurs jours…" })
                    Assert.Equal(new[] { typeof(frmDialogReporterTache) }, Cliquer(w_strReport));
                Assert.Equal(new[] { typeof(frmPickerRessource) }, Cliquer("Déplacer vers machine"));

                Cliquer("Supprimer", DialogResult.Yes);
                Assert.Null(Tache());
            }
        }
    }
}
