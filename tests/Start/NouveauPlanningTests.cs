/*
 * Drives the main window's orb menu on new and database plannings, each test under its own
 * temporary XDG_CONFIG_HOME folder that the constructor sets and Dispose restores and deletes.
 * Demarrer_Derriere_Licence opens the main window and forces a usable licence by reflection.
 * Nouveau then walks the creation wizard from inside EcransBasesTests.Fenetres, whose handler runs
 * on each window that opens while the menu click runs. The tests check the input mode, which menu
 * items are enabled, saving a file and reopening it, the date shift of template tasks, Enter on
 * the wizard, and closing a database planning.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Tests.Bases;
using Tests.Gantt;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// « Nouveau », « Enregistrer », « Fermer » et « Quitter » de la fenêtre principale sur un nouveau planning,
    /// et la fermeture d'un planning d'une base.
    /// </summary>
    [Collection("WinForms")]
    public class NouveauPlanningTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can put the variable back; if it was unset this is null, and
        /// SetEnvironmentVariable with null removes the variable again.
        /// </summary>
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no dashes) gives each test instance its own
        /// folder.
        /// </summary>
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-nouveau-" + Guid.NewGuid().ToString("N"));

        public NouveauPlanningTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            // The recursive delete also removes files the tests save here, such as neuf.dpl2.
            Directory.Delete(_strDossier, true);
        }

        /// <summary>
        /// La fenêtre principale derrière le contrôle de licence : la licence telle qu'une session accordée la laisse
        /// (valide, en mode sauvegarde, l'offre de base) ; le serveur de licences des tests n'en accorde aucune.
        /// </summary>
        internal static frmMain Demarrer_Derriere_Licence()
        {
            var w_oBag = new claBag();
            frmMain w_frm = FenetrePrincipaleTests.Demarrer(w_oBag);
            // The licence from the test server is not granted, so Valide and ModeAcces are set
            // through reflection to get past the licence check.
            typeof(claLicence).GetProperty("Valide").SetValue(w_oBag.Licence, true);
            typeof(claLicenceLocale).GetProperty("ModeAcces").SetValue(w_oBag.Licence.Local, eModeAccesLicence.ModeSauvegarde);
            return w_frm;
        }

        /// <summary>« Nouveau » : l'assistant de création, un planning « Service » vierge (ou le modèle p_intModele de sa liste),
        /// son nom, le mot de passe d'admin (p_Derniere, sur la dernière étape, avant « Terminer »).</summary>
        internal static void Nouveau(RibbonItem p_Item, Action<frmDialogAssistantCreation> p_Derniere = null, int p_intModele = 0)
        {
            // Fenetres returns the type names of the windows it handled; the assertion only proves
            // the wizard was among them.
            Assert.Contains("frmDialogAssistantCreation", EcransBasesTests.Fenetres(f =>
            {
                // Any other window is accepted with OK and left alone.
                if (!(f is frmDialogAssistantCreation w_frm))
                {
                    // Un message de l'ouverture du Gantt (la couleur du mode d'affichage, tant qu'il paraît) est accepté.
                    f.DialogResult = DialogResult.OK;
                    return;
                }
                // Each btnSuivant moves one step: the Service type, then the list entry at
                // p_intModele, then the name, then the password typed twice.
                w_frm.rdo_Option_Type_Service.Checked = true;
                w_frm.btnSuivant.PerformClick();
                w_frm.lst_Etape2.SelectedIndex = p_intModele;
                w_frm.btnSuivant.PerformClick();
                w_frm.txt_Nom_Planning.BoxText = "Atelier neuf";
                w_frm.btnSuivant.PerformClick();
                w_frm.txt_Definir_Pwd.BoxText = w_frm.txt_Confirmer_Pwd.BoxText = "secret";
                w_frm.btnSuivant.PerformClick();
                p_Derniere?.Invoke(w_frm);
                // After this click the main window holds the new planning, which callers check
                // through its Saisie mode.
                w_frm.btnAnnuler.PerformClick();
            }, () => p_Item.PerformClick()));
        }

        [Fact]
        public void A_planning_made_by_New_is_saved_by_Save_through_the_save_as_wizard_to_a_file_closed_reopened_with_its_task_and_quit()
        {
            frmMain w_frm = Demarrer_Derriere_Licence();
            try
            {
                // Only single-click items are kept, keyed by Name; ToDictionary throws if two of
                // them share a name.
                var w_Menu = w_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Where(i => i.AUnClic).ToDictionary(i => i.Name);
                Nouveau(w_Menu["rbtMenu_Nouveau"]);
                // Sans source encore, il n'est pas d'une base : ni basculer ni actualiser.
                Assert.Equal(eModeSaisie.Saisie, w_frm.Planning.ModeSaisie);
                Assert.False(w_Menu["rbtMenu_Basculer"].Enabled);
                Assert.False(w_Menu["rbtMenu_Actualiser"].Enabled);
                // Task ID 1, from 4 March 2024 at 8:00 to 10:00, so the reopened file can be
                // checked by its label.
                var w_Tache = w_frm.Planning.dsTache.TACHE.InitNewRow(1);
                w_Tache.LIB_TACHE = "Tâche neuve";
                w_Tache.DATE_DEBUT_TACHE = new DateTime(2024, 3, 4, 8, 0, 0);
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddHours(2);
                w_frm.Planning.dsTache.TACHE.AddTACHERow(w_Tache);

                // Enregistrer passe par l'assistant d'enregistrement : un fichier de planning ; « Terminer » le ferme.
                string w_strFichier = Path.Combine(_strDossier, "neuf.dpl2");
                // Collects the titles of any window other than the save wizard, so the assertion
                // can name them.
                var w_lstAutres = new System.Collections.Generic.List<string>();
                var w_lstFenetres = EcransBasesTests.Fenetres(f =>
                {
                    if (!(f is frmDialogAssistantEnregistrer w_Assistant))
                    {
                        w_lstAutres.Add(RubanOrbeTests.Texte(f));
                        f.DialogResult = DialogResult.OK;
                        return;
                    }
                    // The finally closes the wizard even when a step throws, so the Save click can
                    // return and the failure is reported.
                    try
                    {
                        // The DPL export option, then on step 2 the target path inside the test
                        // folder.
                        w_Assistant.rdo_Option_Export_DPL.Checked = true;
                        w_Assistant.btnSuivant.PerformClick();
                        w_Assistant.txt_Fichier_Export_Etape_2.BoxText = w_strFichier;
                        w_Assistant.btnSuivant.PerformClick();
                    }
                    finally
                    {
                        w_Assistant.btnAnnuler.PerformClick();
                    }
                }, () => w_Menu["rbtMenu_Enregistrer"].PerformClick());
                Assert.True(w_lstAutres.Count == 0, string.Join(" | ", w_lstAutres));
                Assert.Equal(new[] { "frmDialogAssistantEnregistrer" }, w_lstFenetres);

                // Fermer : le nouveau planning demande encore son enregistrement ; « Non » le ferme.
                Assert.Equal(1, GanttEcranTests.Repondre(DialogResult.No, () => w_Menu["rbtMenu_Fermer"].PerformClick()));
                // Answering No to the single question closes the planning, leaving no current one.
                Assert.Null(w_frm.Planning);
                // Est_Fichier makes the reopen read the saved file rather than a database.
                GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }));
                Assert.Equal("Tâche neuve", w_frm.Planning.dsTache.TACHE.Single().LIB_TACHE);

                // Quitter un nouveau planning : « Non », et la fenêtre principale se ferme.
                Nouveau(w_Menu["rbtMenu_Nouveau"]);
                // The count of 1 means exactly one question was asked before quitting.
                Assert.Equal(1, GanttEcranTests.Repondre(DialogResult.No, () => w_Menu["rbtMenu_Quitter"].PerformClick()));
                Assert.False(w_frm.Visible);
            }
            finally
            {
                GanttTestHelper.Fermer(w_frm);
            }
        }

        [Fact]
        public void A_new_planning_from_a_template_whose_tasks_lie_ahead_brings_them_back_to_the_present()
        {
            // L'assistant liste les modèles de DataInitServer\Model\<langue>\service, dans le dossier du programme lancé.
            var w_oModele = new ClaAppPlanning(new claBag(), false);
            // Builds the template in memory: a Service planning with its base records and
            // calendars.
            w_oModele.Nouveau(eTypePlanning.Service);
            w_oModele.Creation_Enregistrements_Base();
            w_oModele.Creation_Enregistrement_base_calendriers();
            // The template starts ten days ahead; for example on a day D, task 1 runs D+10 08:00
            // to 10:00 and task 2 D+10 12:00 to 14:00.
            DateTime w_dteModele = DateTime.Today.AddDays(10).AddHours(8);
            foreach (long w_Id in new long[] { 1, 2 })
            {
                var w_Tache = w_oModele.dsTache.TACHE.InitNewRow(w_Id);
                w_Tache.LIB_TACHE = "Tâche " + w_Id;
                w_Tache.DATE_DEBUT_TACHE = w_dteModele.AddHours(4 * (w_Id - 1));
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddHours(2);
                w_oModele.dsTache.TACHE.AddTACHERow(w_Tache);
            }
            string w_strRepertoire = Path.Combine(Application.StartupPath, "DataInitServer");
            string w_strModeles = Path.Combine(w_strRepertoire, "Model", new claBag().Local.Language, "service");
            // Records whether DataInitServer existed before, so the finally only deletes a folder
            // this test created.
            bool w_blnCree = !Directory.Exists(w_strRepertoire);
            Directory.CreateDirectory(w_strModeles);
            // Type_Fichier takes the integer of eDPTypeFichier.Modele as a string.
            var w_oFichier = new claFichierDP(w_oModele, false) { Titre_Document = "Modèle", Type_Fichier = ((int)eDPTypeFichier.Modele).ToString() };
            Assert.True(w_oFichier.Sauvegarde(Path.Combine(w_strModeles, "atelier.mdpl2")), w_oFichier.Message_Erreur);
            frmMain w_frm = Demarrer_Derriere_Licence();
            try
            {
                // Index 1 in the wizard's list of Service templates selects one instead of the
                // blank planning.
                Nouveau(w_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Single(i => i.Name == "rbtMenu_Nouveau"), null, 1);
                var w_Debuts = w_frm.Planning.dsTache.TACHE.Select(t => t.DATE_DEBUT_TACHE).OrderBy(d => d).ToList();
                // The first task is moved back near the present, within the last three hours,
                // while the 4-hour gap between the two tasks is kept.
                Assert.InRange(w_Debuts[0], DateTime.Now.AddHours(-3), DateTime.Now);
                Assert.Equal(TimeSpan.FromHours(4), w_Debuts[1] - w_Debuts[0]);
            }
            finally
            {
                GanttTestHelper.Fermer(w_frm);
                // Only removes DataInitServer when the test created it, so an existing install
                // keeps its templates.
                if (w_blnCree) Directory.Delete(w_strRepertoire, true);
            }
        }

        [Fact]
        public void Enter_on_the_last_step_of_the_creation_wizard_leaves_it_there_and_Finish_makes_the_planning()
        {
            frmMain w_frm = Demarrer_Derriere_Licence();
            try
            {
                // Entrée sur la dernière étape, où seul « Terminer » reste : l'assistant n'en bouge pas.
                Exception w_Erreur = null;
                // The private KeyDown handler is called through reflection; an exception comes
                // back wrapped in TargetInvocationException and is unwrapped so the assertion
                // reports the real one.
                Nouveau(w_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Single(i => i.Name == "rbtMenu_Nouveau"), a =>
                {
                    try { typeof(frmDialogAssistantCreation).GetMethod("frmDialogAssistantCreation_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(a, new object[] { a, new KeyEventArgs(Keys.Enter) }); }
                    catch (System.Reflection.TargetInvocationException ex) { w_Erreur = ex.InnerException; }
                });
                Assert.Null(w_Erreur);
                // Finish still made the planning after Enter, which would not hold if Enter had
                // left the last step.
                Assert.Equal(eModeSaisie.Saisie, w_frm.Planning.ModeSaisie);
            }
            finally
            {
                GanttTestHelper.Fermer(w_frm);
            }
        }

        [Fact]
        public void An_unchanged_base_planning_closes_without_a_question_and_the_status_tab_shows_its_access_mode()
        {
            var w_oBase = AdminDetailBaseTests.Nouvelle_Base(new claBag());
            frmMain w_frm = FenetrePrincipaleTests.Demarrer(new claBag { LoginUser = "admin" });
            try
            {
                // The database made by Nouvelle_Base is opened by host and path, accepting any
                // message on the way.
                GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }));
                Assert.Equal("Accès en modification", w_frm.rtxt_Statut_Acces.TextBoxText);
                // Zero questions answered: closing an unchanged database planning asks nothing.
                Assert.Equal(0, GanttEcranTests.Repondre(DialogResult.Yes, () => w_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Single(i => i.Name == "rbtMenu_Fermer").PerformClick()));
                Assert.Null(w_frm.Planning);
                // With no planning open the access-mode status box is emptied.
                Assert.Equal(string.Empty, w_frm.rtxt_Statut_Acces.TextBoxText);
            }
            finally
            {
                GanttTestHelper.Fermer(w_frm);
                // The test database is dropped from the server on this machine, even when an
                // assertion failed.
                new claAppAdminBase(new claBag()) { Serveur = Environment.MachineName }.Supprimer_Base(w_oBase.FilePath);
            }
        }
    }
}
