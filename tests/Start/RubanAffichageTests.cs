using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>L'onglet « Affichage » du ruban, sur un planning de deux machines ouvert dans la fenêtre principale.</summary>
    [Collection("WinForms")]
    public class RubanAffichageTests
    {
        [Fact]
        public void Each_command_of_the_tab_changes_the_gantt_s_display_or_opens_its_screen()
        {
            const string ONGLET = "Affichage";
            using (var w_oTest = new Tests.Gantt.GanttTestHelper())
            {
                frmMain w_frm = w_oTest.Main;
                var w_Gantt = w_oTest.Gantt;
                var w_Commandes = RubanAidePlanificationTests.Commandes(w_frm, ONGLET);

                var w_Affichage = (RibbonComboBox)w_Commandes.Single(i => i.Text == "Affichage :");
                var w_Mode = w_Affichage.DropDownItems.Last();
                w_Affichage.SelectionnerParUtilisateur(w_Mode);
                Assert.Equal(Convert.ToInt32(w_Mode.Value), w_frm.GetModeAffichage());
                var w_Couleur = (RibbonComboBox)w_Commandes.Single(i => i.Text == "Couleur par :");
                var w_Choix = w_Couleur.DropDownItems.Last();
                w_Couleur.SelectionnerParUtilisateur(w_Choix);
                Assert.Equal(Convert.ToString(w_Choix.Value), w_frm.CouleurAffichage_Selectionnee());

                bool w_blnCondenser = w_frm.GetAffichage_Condenser();
                ((RibbonCheckBox)w_Commandes.Single(i => i.Text == "Condenser l'échelle des temps")).Checked = !w_blnCondenser;
                Assert.NotEqual(w_blnCondenser, w_frm.GetAffichage_Condenser());
                var w_Liens = (RibbonCheckBox)w_Commandes.Single(i => i.Text == "Afficher uniquement les liens directs");
                w_Liens.Checked = !w_Liens.Checked;
                Assert.Equal(w_Liens.Checked, w_Gantt.FormStatus.AffichageLiensDirects);
                var w_Alertes = (RibbonCheckBox)w_Commandes.Single(i => i.Text == "Afficher les messages d'alerte");
                w_Alertes.Checked = !w_Alertes.Checked;
                Assert.Equal(w_Alertes.Checked, w_Gantt.FormStatus.AffichageAlerte);

                Assert.Empty(RubanAidePlanificationTests.Cliquer(w_frm, ONGLET, "Actualiser"));
                Assert.NotNull(w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1));
                Assert.NotNull(w_Gantt.Gantt.GetNodeByID("1"));

                Assert.Equal(new[] { typeof(frmReconstruireAlertes) }, RubanAidePlanificationTests.Cliquer(w_frm, ONGLET, "Reconstruire les alertes ..."));
                Assert.Equal(new[] { typeof(frmAcquitterAlertes) }, RubanAidePlanificationTests.Cliquer(w_frm, ONGLET, "Acquitter les alertes ..."));
                Assert.Equal(new[] { typeof(frmListeAlertes) }, RubanAidePlanificationTests.Cliquer(w_frm, ONGLET, "Fenêtre de liste des alertes de maintenance"));
            }
        }
    }
}
