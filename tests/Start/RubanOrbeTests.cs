using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// Le menu de l'application (l'orbe « Fichier ») et la barre d'accès rapide, sur un planning de deux machines
    /// enregistré dans un fichier et ouvert dans la fenêtre principale, sans licence.
    /// </summary>
    [Collection("WinForms")]
    public class RubanOrbeTests : IDisposable
    {
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-orbe-" + Guid.NewGuid().ToString("N"));

        public RubanOrbeTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            // Le bureau, où va le raccourci, est lui aussi dans le dossier du test.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _strDossier);
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }

        /// <summary>Le texte d'une boîte de message de Mono, ou le titre d'une autre fenêtre.</summary>
        internal static string Texte(Form p_Fenetre)
        {
            var w_Champ = p_Fenetre.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return w_Champ == null ? p_Fenetre.Text : (string)w_Champ.GetValue(p_Fenetre);
        }

        /// <summary>Clique p_Item ; chaque fenêtre modale qu'il ouvre est annulée. Rend « type : texte » de chacune.</summary>
        internal static List<string> Cliquer(RibbonItem p_Item)
        {
            Assert.True(p_Item.Enabled, p_Item.Name);
            var w_lst = new List<string>();
            FenetrePrincipaleTests.Fenetres(f => { w_lst.Add(f.GetType().Name + " : " + Texte(f)); f.DialogResult = DialogResult.Cancel; }, () => p_Item.PerformClick());
            return w_lst;
        }

        private static string Fichier(frmMain p_frm)
        {
            return p_frm.Planning.FileInfo.FilePath;
        }

        [Fact]
        public void Each_command_of_the_application_menu_opens_its_screen_or_acts_on_the_planning()
        {
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            try
            {
                var w_Menu = w_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Where(i => i.AUnClic).ToDictionary(i => i.Name);
                string w_strFichier = Fichier(w_frm);

                // Basculer, importer, actualiser et signaler ne valent que pour un planning d'une base.
                Assert.All(new[] { "rbtMenu_Basculer", "rbtMenu_Importer", "rbtMenu_Actualiser", "rbtMenu_Signaler" }, n => Assert.False(w_Menu[n].Enabled, n));

                // Enregistrer écrit la modification dans le fichier du planning.
                w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1).LIB_TACHE = "Tâche relue";
                Assert.Empty(Cliquer(w_Menu["rbtMenu_Enregistrer"]));
                Assert.False(w_frm.Planning.HasChanges(false));
                var w_oRelu = new ClaAppPlanning(new claBag(), false);
                Assert.True(w_oRelu.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }, null), w_oRelu.DerniereErreur);
                Assert.Equal("Tâche relue", w_oRelu.dsTache.TACHE.FindByID_TACHE(1).LIB_TACHE);
                w_oRelu.Fermer(false);

                Assert.Equal(new[] { "frmDialogAssistantOuvrir" }, Cliquer(w_Menu["rbtMenu_Ouvrir"]).Select(s => s.Split(' ')[0]));
                Assert.Equal(new[] { "frmFichiersRecents : Récents" }, Cliquer(w_Menu["rbtMenu_Recents"]));

                // Le raccourci du bureau lance le programme sur ce planning.
                Assert.Equal(new[] { "MessageBoxForm : Le raccourci vers <Atelier> a été créé sur votre bureau." }, Cliquer(w_Menu["rbtMenu_Raccourci"]));
                Assert.Contains("/P:\"" + w_strFichier + "\"", File.ReadAllText(Path.Combine(_strDossier, "Atelier.lnk")));

                // La mise en page du Gantt : sur une machine sans imprimante, Mono le dit.
                Assert.Equal(new[] { "MessageBoxForm : No printers are installed." }, Cliquer(w_Menu["rbtMenu_Impression_Configuration"]));
                Assert.Equal(new[] { "frmDialogImpGantt : Aperçu avant impression…" }, Cliquer(w_Menu["rbtMenu_Impression_Apercu"]));
                Assert.Equal(new[] { "frmDialogImpGantt : Impression" }, Cliquer(w_Menu["rbtMenu_Imprimer"]));
                Assert.Equal(new[] { "frmInformationsPlanning" }, Cliquer(w_Menu["rbtMenu_Proprietes_Planning"]).Select(s => s.Split(' ')[0]));
                Assert.Equal(new[] { "frmConfigOptionsUtilisateur : Configuration des options utilisateur" }, Cliquer(w_Menu["rbtMenu_Options"]));
                Assert.Equal(new[] { "frmOuvrirAide : Documentation Direct Planning" }, Cliquer(w_Menu["rbtMenu_Documentation"]));
                Assert.Equal(new[] { "frmAdminSelectionServeur : Accès à l'administration des bases" }, Cliquer(w_Menu["rbtMenu_Administrer"]));
                Assert.Equal(new[] { "Form : A propos de DirectPlanning 4" }, Cliquer(w_Menu["rbtMenu_Aide"]));
                Assert.True(w_frm.Visible);

                // Sans licence, « Enregistrer sous » ferme le planning sans rien écrire.
                Assert.Empty(Cliquer(w_Menu["rbtMenu_Enregistrer_Sous"]));
                Assert.Null(w_frm.Planning);

                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier, Nom_Courant = "Atelier" }));
                Assert.Empty(Cliquer(w_Menu["rbtMenu_Fermer"]));
                Assert.Null(w_frm.Planning);

                // Sans licence, « Nouveau » s'arrête sur le message de la licence.
                Assert.Equal(new[] { "MessageBoxForm : Aucune licence valide pour DirectPlanning 4 : Le serveur de licences n'a accordé aucune licence à ce poste." }, Cliquer(w_Menu["rbtMenu_Nouveau"]));
                Assert.Null(w_frm.Planning);

                Cliquer(w_Menu["rbtMenu_Quitter"]);
                Assert.False(w_frm.Visible);
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }

        [Fact]
        public void Each_command_of_the_quick_access_bar_opens_its_screen_or_acts_on_the_planning()
        {
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            try
            {
                var w_Barre = w_frm.ribMain.QuickAccessToolbar.Items.Cast<RibbonItem>().ToDictionary(i => i.Name);
                dsTache1.TACHERow Tache() => w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1);

                // Importer, rafraîchir et signaler ne valent que pour un planning d'une base.
                Assert.All(new[] { "rbtQuick_Importer", "rbtQuick_Rafraichir", "rbtQuick_Signaler" }, n => Assert.False(w_Barre[n].Enabled, n));
                Assert.Equal(new[] { "frmDialogAssistantOuvrir" }, Cliquer(w_Barre["rbtQuick_Ouvrir"]).Select(s => s.Split(' ')[0]));
                Assert.Equal(new[] { "frmFichiersRecents : Récents" }, Cliquer(w_Barre["rbtQuick_Recent"]));
                Assert.Equal(new[] { "frmDialogImpGantt : Aperçu avant impression…" }, Cliquer(w_Barre["rbtQuick_Apercu"]));
                Assert.Equal(new[] { "frmDialogImpGantt : Impression" }, Cliquer(w_Barre["rbtQuick_Impression"]));

                // Annuler et rétablir suivent l'historique : une tâche terminée depuis le ruban ne l'est plus, puis l'est de nouveau.
                Assert.False(w_Barre["rbtQuick_Annuler"].Enabled);
                var w_Gantt = (global::VelneTro.frmGanttXGantt)typeof(frmMain).GetField("_frmGantt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(w_frm);
                w_Gantt.Action_SelectionnerNoeud(1, false);
                RubanAidePlanificationTests.Cliquer(w_frm, "Edition", "Terminer les tâches");
                Assert.True(Tache().FLAG_TACHE_TERMINEE);
                Assert.Empty(Cliquer(w_Barre["rbtQuick_Annuler"]));
                Assert.False(Tache().FLAG_TACHE_TERMINEE);
                Assert.Empty(Cliquer(w_Barre["rbtQuick_Retablir"]));
                Assert.True(Tache().FLAG_TACHE_TERMINEE);

                // Sauver écrit le planning dans son fichier.
                Assert.Empty(Cliquer(w_Barre["rbtQuick_Sauver"]));
                Assert.False(w_frm.Planning.HasChanges(false));
                var w_oRelu = new ClaAppPlanning(new claBag(), false);
                Assert.True(w_oRelu.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = Fichier(w_frm) }, null), w_oRelu.DerniereErreur);
                Assert.True(w_oRelu.dsTache.TACHE.FindByID_TACHE(1).FLAG_TACHE_TERMINEE);
                w_oRelu.Fermer(false);
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }

        [Fact]
        public void On_a_base_planning_the_menu_switches_to_consultation_refreshes_it_switches_back_and_imports()
        {
            var w_oBase = AdminDetailBaseTests.Nouvelle_Base(new claBag());
            // L'utilisateur de la base, comme l'assistant d'ouverture le donne.
            frmMain w_frm = FenetrePrincipaleTests.Demarrer(new claBag { LoginUser = "admin" });
            try
            {
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }));
                Assert.Equal(eModeSaisie.Modification, w_frm.Planning.ModeSaisie);
                var w_Menu = w_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Where(i => i.AUnClic).ToDictionary(i => i.Name);
                // Signaler ne vaut que pour un accès restreint ; importer, que si l'import est utilisé.
                Assert.False(w_Menu["rbtMenu_Signaler"].Enabled);
                Assert.False(w_Menu["rbtMenu_Importer"].Enabled);

                Assert.Equal("Basculer en consultation", w_Menu["rbtMenu_Basculer"].Text);
                Cliquer(w_Menu["rbtMenu_Basculer"]);
                Assert.Equal(eModeSaisie.Consultation, w_frm.Planning.ModeSaisie);
                Assert.Equal("Basculer en modification", w_Menu["rbtMenu_Basculer"].Text);
                Assert.Equal("Accès en consultation", w_frm.rtxt_Statut_Acces.TextBoxText);
                // Une autre session modifie la base ; actualiser la relit.
                var w_oAutre = new ClaAppPlanning(new claBag(), false);
                Assert.True(w_oAutre.Ouvrir(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }, null), w_oAutre.DerniereErreur);
                Assert.Equal(eModeSaisie.Modification, w_oAutre.ModeSaisie);
                w_oAutre.dsRessource.RESSOURCE.Rows[0]["LIB_RESSOURCE"] = "Presse relue";
                Assert.True(w_oAutre.Enregistrer(false), w_oAutre.DerniereErreur);
                w_oAutre.Fermer(false);
                Cliquer(w_Menu["rbtMenu_Actualiser"]);
                Assert.Equal("Presse relue", w_frm.Planning.dsRessource.RESSOURCE.Rows[0]["LIB_RESSOURCE"]);
                // Relu, il reste en consultation sans garder le verrou de modification.
                Assert.Equal(eModeSaisie.Consultation, w_frm.Planning.ModeSaisie);
                Assert.False(w_frm.Planning.Lock.Lock_Obtenu);

                Cliquer(w_Menu["rbtMenu_Basculer"]);
                // Repassé en modification, il est relu de la base et garde le verrou de modification.
                Assert.Equal(eModeSaisie.Modification, w_frm.Planning.ModeSaisie);
                Assert.True(w_frm.Planning.Lock.Lock_Obtenu);

                // L'import utilisé, le fichier du répertoire d'import crée sa tâche.
                w_frm.Planning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.ImportUtilise, true);
                w_frm.Planning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.RepertoireImport, _strDossier);
                File.WriteAllText(Path.Combine(_strDossier, "import_1.csv"), "TASK;4;C;OF-301;Tournage;TOUR;;05/03/2024 08:00\n");
                w_frm.Configuration_Menu_Fichier();
                Cliquer(w_Menu["rbtMenu_Importer"]);
                Assert.Equal("OF-301", w_frm.Planning.dsTache.TACHE.Single()["ID_TACHE_ERP"]);
                // « Voir le dernier journal d'import » montre le journal de cet import, que l'import écrit sous son répertoire.
                Cliquer(RubanAidePlanificationTests.Commandes(w_frm, "Statut").Single(i => i.Name == "rbt_Import_Journal"));
                var w_Journal = Application.OpenForms.OfType<frmVisualisationJournal>().Single();
                Assert.Single(w_Journal.cbo_Liste_Imports.Items);
                Assert.Equal("Import réalisé avec succès", w_Journal.txt_Erreurs.Text);
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
                new claAppAdminBase(new claBag()) { Serveur = Environment.MachineName }.Supprimer_Base(w_oBase.FilePath);
            }
        }
    }
}
