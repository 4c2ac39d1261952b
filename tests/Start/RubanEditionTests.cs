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
                var w_Taches = w_frm.Planning.dsTache.TACHE;
                dsTache1.TACHERow Tache(long p_Id = 1) => w_Taches.FindByID_TACHE(p_Id);
                List<Type> Cliquer(string p_strTexte, Action<Form> p_Reponse = null, long p_Id = 1)
                {
                    w_Gantt.Action_SelectionnerNoeud(p_Id, false);
                    RibbonItem w_Item = RubanAidePlanificationTests.Commandes(w_frm, ONGLET).Single(i => i.Text == p_strTexte);
                    return FenetrePrincipaleTests.Fenetres(p_Reponse ?? (f => f.DialogResult = DialogResult.Cancel), () => w_Item.PerformClick());
                }

                foreach (string w_strMode in new[] { "Création de tâches (Ctrl+T)", "Création de liens (Ctrl+I)", "Sélection (Ctrl+E)" })
                {
                    Cliquer(w_strMode);
                    Assert.True(RubanAidePlanificationTests.Commandes(w_frm, ONGLET).Single(i => i.Text == w_strMode).Checked, w_strMode);
                }

                // La fiche de la tâche et la subdivision tiennent une vue WPF (ElementHost) : elles ne s'ouvrent pas sous Mono.
                foreach (string w_strDetail in new[] { "Créer une tâche", "Modifier" })
                    Assert.ThrowsAny<FileNotFoundException>(() => Cliquer(w_strDetail));
                Assert.ThrowsAny<TypeLoadException>(() => Cliquer("Subdiviser "));

                // Une gamme : 1 précède 2. Chaque regroupement met 2 contre la fin de 1, 2 reporté, le ramène, et la gamme se (dé)planifie d'un coup.
                w_frm.Planning.dsLien.LIEN.Rows.Add(1L, 2L, (short)0, 0);
                foreach (var (w_strRegrouper, w_Id) in new[] { ("Les tâches en aval uniquement", 1L), ("Toutes les tâches de la gamme", 2L), ("Les tâches en amont uniquement", 2L) })
                {
                    Cliquer("Reporter dans 24h00", p_Id: 2);
                    Assert.NotEqual(Tache().DATE_FIN_TACHE, Tache(2).DATE_DEBUT_TACHE);
                    Cliquer(w_strRegrouper, p_Id: w_Id);
                    Assert.Equal(Tache().DATE_FIN_TACHE, Tache(2).DATE_DEBUT_TACHE);
                }
                Cliquer("Déplanifier les tâches de la gamme");
                Assert.True(Tache(2).FLAG_TACHE_A_PLANIFIER);
                Cliquer("Planifier les tâches de la gamme");
                Assert.False(Tache(2).FLAG_TACHE_A_PLANIFIER);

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
                Cliquer("Urgent");
                Assert.True(w_frm.Planning.dsTache.TACHE_MARQUEUR.Single(m => m.ID_TACHE == 1 && m.NUM_MARQUEUR == 1).FLAG_ACTIF);

                // Une alerte de la tâche 1, acquittée, réactivée, acquittée définitivement.
                var w_Alertes = w_frm.Planning.dsTache.TACHE_ALERTES;
                var w_Alerte = w_Alertes.Rows.Add(1, 1L, 0, 0, 1, 0, true, false, false, DateTime.Now);
                foreach (var (w_strCommande, w_blnAcquittee, w_blnPermanente) in new[] { ("Acquitter toutes les alertes", true, false), ("Réactiver toutes les alertes", false, false), ("Acquitter définitivement toutes les alertes", false, true) })
                {
                    Cliquer(w_strCommande);
                    Assert.Equal((w_blnAcquittee, w_blnPermanente), ((bool)w_Alerte["FLAG_ALERTE_ACQUITTEE"], (bool)w_Alerte["FLAG_ALERTE_ACQUITTEE_PERMANENT"]));
                }
                // Le calage d'une gamme n'est pas écrit (« TODO » du ruban).
                foreach (string w_strCaler in new[] { "Caler cette gamme au plus tôt (à gauche)", "Caler cette gamme au plus tard (à droite)" })
                    Assert.Single(Cliquer(w_strCaler));

                // Reports et duplications d'un montant fixe ; « A cet endroit » double la tâche.
                foreach (var (w_strReport, w_intHeures) in new[] { ("24h00", 24), ("48h00", 48), ("une semaine", 168), ("deux semaines", 336) })
                {
                    DateTime w_dteDebut = Tache().DATE_DEBUT_TACHE;
                    Cliquer("Reporter dans " + w_strReport);
                    Assert.Equal(w_dteDebut.AddHours(w_intHeures), Tache().DATE_DEBUT_TACHE);
                    Cliquer("Dupliquer dans " + w_strReport);
                    Assert.Equal(w_dteDebut.AddHours(2 * w_intHeures), w_Taches.OrderBy(t => t.ID_TACHE).Last().DATE_DEBUT_TACHE);
                }
                int w_intTaches = w_Taches.Count;
                Cliquer("A cet endroit");
                Assert.Equal(w_intTaches + 1, w_Taches.Count);

                // Reports et duplications ouverts : la boîte de report demande la valeur.
                foreach (string w_strReport in new[] { "Reporter", "Reporter dans plusieurs heures…", "Reporter dans plusieurs jours…", "Reporter dans plusieurs semaines…", "Dupliquer à une date…", "Dupliquer dans plusieurs jours…", "Dupliquer dans plusieurs semaines…" })
                    Assert.Equal(new[] { typeof(frmDialogReporterTache) }, Cliquer(w_strReport));
                Assert.Equal(new[] { typeof(frmDialogReporterTache) }, Cliquer("Reporter à une date…", f => { if (f is frmDialogReporterTache d) d.dte_Report.Value = new DateTime(2024, 3, 11); f.DialogResult = DialogResult.OK; }));
                Assert.Equal(new DateTime(2024, 3, 11), Tache().DATE_DEBUT_TACHE);
                Assert.Equal(new[] { typeof(frmDialogReporterTache) }, Cliquer("Dupliquer dans plusieurs heures…", f => { if (f is frmDialogReporterTache d) d.num_Report.Value = 5; f.DialogResult = DialogResult.OK; }));
                Assert.Equal(new DateTime(2024, 3, 11, 5, 0, 0), w_Taches.OrderBy(t => t.ID_TACHE).Last().DATE_DEBUT_TACHE);

                // Copier puis coller fait une tâche d'un nouveau numéro ; couper puis coller déplace la tâche.
                // Sans point de collage, elle se place à la fin de la tâche copiée, moins deux secondes qui
                // gardent l'ordre des tâches collées (la clé de la tâche et le décalage de son groupe).
                w_intTaches = w_Taches.Count;
                Cliquer("Copier");
                Cliquer("Coller");
                Assert.Equal(w_intTaches + 1, w_Taches.Count);
                Assert.Equal(Tache().DATE_FIN_TACHE.AddSeconds(-2), w_Taches.OrderBy(t => t.ID_TACHE).Last().DATE_DEBUT_TACHE);
                DateTime w_dteFinTache3 = Tache(3).DATE_FIN_TACHE;
                Cliquer("Couper", p_Id: 3);
                Cliquer("Coller", p_Id: 3);
                Assert.Equal(w_intTaches + 1, w_Taches.Count);
                Assert.Equal(w_dteFinTache3.AddSeconds(-2), Tache(3).DATE_DEBUT_TACHE);

                // Le sélecteur offre les machines par section ; M2 choisie, la tâche y passe.
                Assert.Equal(new[] { typeof(frmPickerRessource), typeof(frmAvertissementTache) }, Cliquer("Déplacer vers machine", f =>
                {
                    // L'avertissement du changement de machine : « Continuer ».
                    if (!(f is frmPickerRessource w_Picker))
                    {
                        f.DialogResult = DialogResult.Yes;
                        return;
                    }
                    w_Picker.trv_List.SelectedNode = w_Picker.trv_List.Nodes.Cast<TreeNode>().Single(n => n.Text == "Atelier").Nodes.Cast<TreeNode>().Single(n => "M2".Equals(n.Tag));
                    Tests.WinLayer.WinLayerTestHelper.Cliquer(w_Picker.btn_OK);
                }));
                Assert.Equal("M2", Tache().COD_RESSOURCE);

                Cliquer("Supprimer", f => f.DialogResult = DialogResult.Yes);
                Assert.Null(Tache());
            }
        }
    }
}
