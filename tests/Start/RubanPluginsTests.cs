/*
 * Compiles a plug-in at run time and checks the whole path from the Plugins folder to a working
 * ribbon button. The source in PLUGIN is compiled into that folder, and a fresh base is created
 * and opened for modification by admin. The plug-in is then activated in its detail screen and
 * confirmed in the plug-in list, and finally its button is clicked. The plug-in reports the count
 * and labels of the tasks it receives, so the message box shows what the planning passed to it.
 * The finally blocks remove everything the test created: the window, the base, the temporary
 * config folder, and either the DLL or the whole folder if the test made it.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Interfaces;
using Microsoft.CSharp;
using Tests.Config;
using Xunit;

namespace Tests.Start
{
    /// <summary>L'onglet « Plugins » : un bouton par plug-in actif du répertoire Plugins du programme, sur un planning d'une base ouvert en modification.</summary>
    public class RubanPluginsTests
    {
        /// <summary>
        /// C# source for an IDirectPlanningPlugin. Demarrer_Traitement builds Message from the task
        /// list; for example, two tasks labelled A and B give "2 tâche(s) : A, B". The test looks
        /// the plug-in up by its GUID after loading.
        /// </summary>
        private const string PLUGIN = @"
using System; using System.Collections.Generic; using System.Linq; using System.Windows.Forms; using Interfaces;
public class PluginCompte : IDirectPlanningPlugin
{
    public string GUID => ""{C0A7E}""; public sbyte TypePlugin => 0; public sbyte Declencheur => 1;
    public string Libelle => ""Compte des tâches""; public string Description => ""Compte les tâches""; public string Version => ""1.0"";
    public string Message { get; private set; } public sbyte Statut => 0; public int Delai_Execution_Maximum => 60;
    public IDirectPlanningPluginForm Creer_Formulaire_ConfigForm(ref Form Formulaire_Parent) { return null; }
    public void Initialiser(string Config) { }
    public void Demarrer_Traitement(List<Tache> ListeTaches) { Message = ListeTaches.Count + "" tâche(s) : "" + string.Join("", "", ListeTaches.Select(t => t.Libelle)); }
    public void Arreter_Traitement(bool Immediat) { }
    public event EventHandler PresenceElements { add { } remove { } }
}";

        [Fact]
        public void An_active_plugin_of_the_Plugins_folder_gets_a_button_on_the_Plugins_tab_of_a_base_planning_in_modification_whose_click_shows_its_result()
        {
            // Le planning charge les plug-ins du répertoire Plugins du programme à son ouverture.
            string w_strRepertoire = Path.Combine(Application.StartupPath, "Plugins");
            // Remembered so that cleanup deletes the folder only if this test created it, and
            // otherwise deletes just the DLL.
            bool w_blnCree = !Directory.Exists(w_strRepertoire);
            Directory.CreateDirectory(w_strRepertoire);
            string w_strDll = Path.Combine(w_strRepertoire, "PluginCompte.dll");
            // The previous XDG_CONFIG_HOME is kept for restoring later. Meanwhile, per-user
            // configuration goes to a uniquely named temporary folder, so the test neither reads
            // nor changes existing settings.
            string w_strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string w_strDossier = Path.Combine(Path.GetTempPath(), "dp-plugins-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", w_strDossier);
            claFileInfo w_oBase = null;
            try
            {
                // The DLL is written straight into the Plugins folder that the planning reads when
                // it opens, so compiling must come before the base is opened.
                var w_Options = new CompilerParameters { OutputAssembly = w_strDll };
                // Besides the framework assemblies, the assemblies declaring Tache and claBag are
                // referenced, so the plug-in compiles against the same types the program uses.
                w_Options.ReferencedAssemblies.AddRange(new[] { "System.dll", "System.Core.dll", "System.Windows.Forms.dll", typeof(Tache).Assembly.Location, typeof(claBag).Assembly.Location });
                CompilerResults w_Resultat = new CSharpCodeProvider().CompileAssemblyFromSource(w_Options, PLUGIN);
                // On failure, all compiler errors are joined into the assertion message.
                Assert.False(w_Resultat.Errors.HasErrors, string.Join(Environment.NewLine, w_Resultat.Errors.Cast<CompilerError>()));
                // Un planning d'une base, ouvert en modification par son administrateur.
                w_oBase = AdminDetailBaseTests.Nouvelle_Base(new claBag());
                // The main window is started as admin, and the planning must then open in
                // modification mode.
                frmMain w_frm = FenetrePrincipaleTests.Demarrer(new claBag { LoginUser = "admin" });
                try
                {
                    // Any dialog raised while opening the base is answered OK.
                    Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }));
                    ClaAppPlanning w_oPlanning = w_frm.Planning;
                    Assert.Equal(eModeSaisie.Modification, w_oPlanning.ModeSaisie);
                    // Chargé mais pas encore activé : l'onglet reste caché.
                    Assert.NotNull(w_oPlanning.Collection_Plugins.FindByGUID("{C0A7E}"));
                    Assert.False(w_frm.rtb_Plugin.Visible);

                    // Activé dans son détail, puis la liste des plug-ins (Configuration ▸ Plugins) validée.
                    using (var w_Detail = new frmDetailPlugin(w_oPlanning.Bag, w_oPlanning, null))
                    {
                        // Configuring the detail screen for that GUID must succeed before Actif is
                        // ticked and OK is clicked.
                        Assert.True(w_Detail.Formulaire_Configurer(eModeSaisie.Modification, -1, "{C0A7E}"));
                        w_Detail.chk_Actif.Checked = true;
                        Tests.WinLayer.WinLayerTestHelper.Cliquer(w_Detail.btn_OK);
                    }
                    // The plug-in list is answered OK rather than cancelled, and it must be the
                    // only window shown.
                    Assert.Equal(new[] { typeof(frmListePlugin) }, FenetrePrincipaleTests.Fenetres(f => f.DialogResult = DialogResult.OK, () => w_frm.rbtConfiguration_Plugin.PerformClick()));

                    // Son bouton est sur l'onglet, et son clic le lance : son message donne les tâches du planning (aucune).
                    RibbonButton w_Bouton = Assert.Single(RubanTestHelper.Boutons(w_frm.rtb_Plugin));
                    Assert.True(w_frm.rtb_Plugin.Visible);
                    Assert.Equal("Compte des tâches", w_Bouton.Text);
                    // The base is new and has no tasks, so the message gives a count of 0 followed
                    // by an empty label list.
                    Assert.Equal(new[] { "MessageBoxForm : 0 tâche(s) : " }, RubanOrbeTests.Cliquer(w_Bouton));
                }
                finally
                {
                    // The window is closed even when an assertion failed, before the base it uses
                    // is deleted.
                    Tests.Gantt.GanttTestHelper.Fermer(w_frm);
                }
            }
            finally
            {
                // The base is null if the failure came before it was created; otherwise it is
                // deleted through a new admin object on this machine.
                if (w_oBase != null)
                    new claAppAdminBase(new claBag()) { Serveur = Environment.MachineName }.Supprimer_Base(w_oBase.FilePath);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", w_strAncien);
                // I/O and access errors while deleting files are swallowed, so a cleanup problem
                // does not replace the test's own result.
                try
                {
                    if (Directory.Exists(w_strDossier)) Directory.Delete(w_strDossier, true);
                    if (w_blnCree) Directory.Delete(w_strRepertoire, true);
                    else File.Delete(w_strDll);
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }
    }
}
