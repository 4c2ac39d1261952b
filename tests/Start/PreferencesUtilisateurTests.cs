using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// Les préférences de l'utilisateur d'un planning ouvert dans la fenêtre principale : la page « Pour ce planning »
    /// des options, la date où s'ouvre la vue du Gantt et le critère rapide, écrits avec le planning et relus à sa réouverture.
    /// </summary>
    [Collection("WinForms")]
    public class PreferencesUtilisateurTests : IDisposable
    {
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-preferences-" + Guid.NewGuid().ToString("N"));

        public PreferencesUtilisateurTests()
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

        /// <summary>Options de l'utilisateur, page « Pour ce planning » passée à p_Page, puis OK.</summary>
        private static void Options(frmMain p_frm, Action<ctlConfigOptionsPlanning> p_Page)
        {
            Exception w_Erreur = null;
            FenetrePrincipaleTests.Fenetres(f =>
            {
                var w_Options = (frmConfigOptionsUtilisateur)f;
                try
                {
                    w_Options._oMenuListe.Selectionner(w_Options._oMenuListe.ListeElement.Count - 1);
                    p_Page(w_Options.splContenu.Panel2.Controls.OfType<ctlConfigOptionsPlanning>().Single());
                    Tests.WinLayer.WinLayerTestHelper.Cliquer(w_Options.btn_OK);
                }
                catch (Exception ex)
                {
                    w_Erreur = ex;
                    f.DialogResult = DialogResult.Cancel;
                }
            }, () => p_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Single(i => i.Name == "rbtMenu_Options").PerformClick());
            Assert.Null(w_Erreur);
        }

        private static global::VelneTro.frmGanttXGantt Gantt(frmMain p_frm)
        {
            return (global::VelneTro.frmGanttXGantt)typeof(frmMain).GetField("_frmGantt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(p_frm);
        }

        /// <summary>Ferme le planning (enregistré s'il est modifié) et le rouvre ; rend les dates de la vue du Gantt.</summary>
        private Tuple<DateTime, DateTime> Rouvrir(frmMain p_frm)
        {
            Tests.Gantt.GanttEcranTests.Repondre(DialogResult.Yes, () => Assert.True(p_frm.Planning_Fermer(false, true)));
            Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => p_frm.Fichier_Ouvrir_DocumentRecent(new claFileInfo { Est_Fichier = true, FilePath = Path.Combine(_strDossier, "atelier.dpl2"), Nom_Courant = "Atelier" }));
            DateTime w_dteGauche = default, w_dteDroite = default;
            Gantt(p_frm).GetCurrentViewDates(ref w_dteGauche, ref w_dteDroite);
            return Tuple.Create(w_dteGauche, w_dteDroite);
        }

        /// <summary>« Fermer » du menu du fichier, ses questions recevant p_Reponse, puis « Récents » : le premier document ; rend le nombre de questions et les dates de la vue.</summary>
        private static Tuple<int, DateTime, DateTime> Fermer_Recents(frmMain p_frm, DialogResult p_Reponse)
        {
            int w_intQuestions = Tests.Gantt.GanttEcranTests.Repondre(p_Reponse, () => p_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Single(i => i.Name == "rbtMenu_Fermer").PerformClick());
            // Sans planning, la fenêtre principale est déplacée ; le planning rouvert la remet à sa place.
            p_frm.Bounds = new System.Drawing.Rectangle(0, 0, 640, 480);
            Tests.Bases.EcransBasesTests.Fenetres(f =>
            {
                if (f is frmFichiersRecents w_Recents)
                {
                    w_Recents.lvw_Documents.Items[0].Selected = true;
                    Tests.WinLayer.WinLayerTestHelper.Cliquer(w_Recents.btn_OK);
                }
                else
                    f.DialogResult = DialogResult.OK;
            }, () => p_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Single(i => i.Name == "rbtMenu_Recents").PerformClick());
            DateTime w_dteGauche = default, w_dteDroite = default;
            Gantt(p_frm).GetCurrentViewDates(ref w_dteGauche, ref w_dteDroite);
            return Tuple.Create(w_intQuestions, w_dteGauche, w_dteDroite);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void The_view_date_and_the_main_window_place_left_at_closing_are_kept_after_a_save_or_no_change_and_the_declined_changes_are_not(bool p_blnBase)
        {
            using (var w_oBases = new Tests.Bases.BasesTests())
            {
                var w_oPlanning = Tests.Bases.BasesTests.Nouveau_Planning("Préférences");
                var w_Source = new claFileInfo { Est_Fichier = true, FilePath = Path.Combine(_strDossier, "preferences.dpl2") };
                if (p_blnBase)
                    w_Source = w_oBases.Enregistrer_Nouvelle_Base(w_oPlanning);
                else
                    Assert.True(w_oPlanning.EnregistrerSous(w_Source), w_oPlanning.DerniereErreur);
                w_oPlanning.Fermer(false);
                var w_oReglages = new claBag().UserGlobalSettings;
                w_oReglages.AddDocRecent(w_Source);
                w_oReglages.Save();
                frmMain w_frm = NouveauPlanningTests.Demarrer_Derriere_Licence();
                try
                {
                    Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(w_Source));
                    // La fenêtre principale à sa place, la vue déplacée de 45 jours, « Enregistrer », « Fermer », « Récents ».
                    var w_Place = new System.Drawing.Rectangle(30, 20, 560, 420);
                    w_frm.WindowState = FormWindowState.Normal;
                    w_frm.Bounds = w_Place;
                    var w_dteVue = DateTime.Today.AddDays(45);
                    Gantt(w_frm).Action_Aller_UneDate(w_dteVue);
                    RubanOrbeTests.Cliquer(w_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Single(i => i.Name == "rbtMenu_Enregistrer"));
                    var w_Vue = Fermer_Recents(w_frm, DialogResult.Yes);
                    Assert.Equal(0, w_Vue.Item1);
                    Assert.Equal(w_Place, w_frm.Bounds);
                    Assert.InRange(w_dteVue, w_Vue.Item2, w_Vue.Item3);

                    // Déplacée encore, puis fermée sans changement : pas de question, la vue se rouvre où elle a été laissée.
                    w_dteVue = DateTime.Today.AddDays(120);
                    Gantt(w_frm).Action_Aller_UneDate(w_dteVue);
                    w_Vue = Fermer_Recents(w_frm, DialogResult.Yes);
                    Assert.Equal(0, w_Vue.Item1);
                    Assert.InRange(w_dteVue, w_Vue.Item2, w_Vue.Item3);

                    // Déplacée, une tâche changée et le changement refusé à la fermeture : rien n'est écrit, la vue se rouvre à la date d'avant.
                    Gantt(w_frm).Action_Aller_UneDate(DateTime.Today.AddDays(200));
                    string w_strLibelle = w_frm.Planning.dsTache.TACHE.First().LIB_TACHE;
                    w_frm.Planning.dsTache.TACHE.First().LIB_TACHE = "Refusé";
                    w_Vue = Fermer_Recents(w_frm, DialogResult.No);
                    Assert.Equal(1, w_Vue.Item1);
                    Assert.InRange(w_dteVue, w_Vue.Item2, w_Vue.Item3);
                    Assert.Equal(w_strLibelle, w_frm.Planning.dsTache.TACHE.First().LIB_TACHE);
                }
                finally
                {
                    Tests.Gantt.GanttTestHelper.Fermer(w_frm);
                }
            }
        }

        [Fact]
        public void The_planning_options_page_the_date_the_view_opens_at_and_the_quick_criterion_are_kept_with_the_planning()
        {
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            try
            {
                // Sur un planning qu'aucune préférence n'a touché, la page s'ouvre, ses options décochées.
                Options(w_frm, p =>
                {
                    Assert.False(p.chk_Position_Jour_Chargement.Checked);
                    Assert.False(p.chk_Actualisation_Automatique.Checked);
                    Assert.False(p.chk_Position_Jour_Actualisation.Checked);
                });

                // Un critère rapide choisi, la vue laissée au 10 juin, le planning modifié et enregistré à sa fermeture.
                var w_Critere = w_frm.rbcAccueil_Contexte.DropDownItems.Cast<RibbonItem>().ElementAt(1);
                w_frm.rbcAccueil_Contexte.SelectionnerParUtilisateur(w_Critere);
                var w_dteVue = new DateTime(2024, 6, 10);
                Gantt(w_frm).Action_Aller_UneDate(w_dteVue);
                w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1).LIB_TACHE = "Tâche relue";
                var w_Vue = Rouvrir(w_frm);
                Assert.Equal("Tâche relue", w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1).LIB_TACHE);
                Assert.InRange(w_dteVue, w_Vue.Item1, w_Vue.Item2);
                Assert.Equal(w_Critere.Text, w_frm.rbcAccueil_Contexte.SelectedItem?.Text);
                Assert.Equal(w_Critere.Value, w_frm.Evidence.ContexteCourant);

                // L'option cochée et le planning enregistré, il se rouvre à la date du jour, l'option toujours cochée.
                Options(w_frm, p => p.chk_Position_Jour_Chargement.Checked = true);
                RubanOrbeTests.Cliquer(w_frm.ribMain.QuickAccessToolbar.Items.Cast<RibbonItem>().Single(i => i.Name == "rbtQuick_Sauver"));
                w_Vue = Rouvrir(w_frm);
                Assert.InRange(w_frm.Planning.SysRegistre.GetDateNow(), w_Vue.Item1, w_Vue.Item2);
                Options(w_frm, p => Assert.True(p.chk_Position_Jour_Chargement.Checked));
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }
    }
}
