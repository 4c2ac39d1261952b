/*
 * Tests that a plugin placed in a temporary plugins folder is loaded, listed, activated and run
 * against the planning's tasks. The constructor compiles a small plugin from source into that
 * folder, and Dispose deletes the folder. Planning_Avec_Plugins builds a planning of three tasks
 * and loads the folder. Activer sets a configuration string and activates the plugin through the
 * detail form. Lancer runs the plugin the way the ribbon button does and collects its short
 * messages. The plugin's configuration string drives the failure cases: "panne" makes
 * initialisation throw and "arret" makes the run throw.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Interfaces;
using Microsoft.CSharp;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Scheduling
{
    /// <summary>
    /// Un plug-in déposé dans le répertoire Plugins : chargé avec le planning (claDPPlugin), listé
    /// (frmListePlugin), activé et configuré (frmDetailPlugin), puis lancé sur les tâches du planning
    /// comme le bouton du ruban le fait (Collection_Plugins.Lancer_Traitement).
    /// </summary>
    public class PluginsTests : IDisposable
    {
        /// <summary>
        /// Must match the GUID returned by the compiled plugin, because every lookup and run goes
        /// through it.
        /// </summary>
        private const string GUID = "{5C0DE}";

        /// <summary>
        /// The plugin's Declencheur value of 1 is read back as BoutonRibbon. On a successful run,
        /// Message is the config, the task count and the sum of Quantite_Prevue; with tasks of 10,
        /// 20 and 30 this gives "Atelier : 3 tâches, 60".
        /// </summary>
        private const string PLUGIN = @"
using System; using System.Collections.Generic; using System.Linq; using System.Windows.Forms; using Interfaces;
public class PluginTotal : IDirectPlanningPlugin
{
    private string _Config;
    public string GUID => ""{5C0DE}""; public sbyte TypePlugin => 0; public sbyte Declencheur => 1;
    public string Libelle => ""Total des quantités""; public string Description => ""Additionne les quantités prévues""; public string Version => ""2.0"";
    public string Message { get; private set; } public sbyte Statut => 0; public int Delai_Execution_Maximum => 60;
    public IDirectPlanningPluginForm Creer_Formulaire_ConfigForm(ref Form Formulaire_Parent) { return null; }
    public void Initialiser(string Config) { if (Config == ""panne"") throw new InvalidOperationException(""configuration refusée""); _Config = Config; }
    public void Demarrer_Traitement(List<Tache> ListeTaches)
    {
        if (_Config == ""arret"") throw new InvalidOperationException(""traitement interrompu"");
        Message = _Config + "" : "" + ListeTaches.Count + "" tâches, "" + ListeTaches.Sum(t => t.Quantite_Prevue);
    }
    public void Arreter_Traitement(bool Immediat) { }
    public event EventHandler PresenceElements { add { } remove { } }
}";

        /// <summary>
        /// Each test instance gets its own folder, so runs do not share or overwrite each other's
        /// DLL.
        /// </summary>
        private readonly string _strRepertoire = Path.Combine(Path.GetTempPath(), "Plugins_" + Guid.NewGuid().ToString("N"));

        public PluginsTests()
        {
            Directory.CreateDirectory(_strRepertoire);
            // The compiled assembly is written straight into the folder that Charger_Plugins
            // scans.
            var w_Options = new CompilerParameters { OutputAssembly = Path.Combine(_strRepertoire, "PluginTotal.dll") };
            // The assemblies holding Tache and claBag are referenced so that the plugin's
            // interface types resolve.
            w_Options.ReferencedAssemblies.AddRange(new[] { "System.dll", "System.Core.dll", "System.Windows.Forms.dll", typeof(Tache).Assembly.Location, typeof(claBag).Assembly.Location });
            CompilerResults w_Resultat = new CSharpCodeProvider().CompileAssemblyFromSource(w_Options, PLUGIN);
            // On failure, the message lists every compiler error.
            Assert.False(w_Resultat.Errors.HasErrors, string.Join(Environment.NewLine, w_Resultat.Errors.Cast<CompilerError>()));
        }

        public void Dispose()
        {
            // IO and access errors are swallowed, so a DLL that cannot be deleted never fails the
            // test.
            try { Directory.Delete(_strRepertoire, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }

        private ClaAppPlanning Planning_Avec_Plugins()
        {
            var w_oPlanning = Planning();
            // Builds tasks 1 to 3 with QTE_PREVUE set to 10, 20 and 30, which total 60.
            for (int i = 1; i <= 3; i++)
            {
                var w_Row = (dsTache1.TACHERow)w_oPlanning.dsTache.TACHE.NewRow();
                w_Row.ID_TACHE = i;
                w_Row.LIB_TACHE = "T" + i;
                w_Row["QTE_PREVUE"] = 10.0 * i;
                w_oPlanning.dsTache.TACHE.Rows.Add(w_Row);
            }
            w_oPlanning.ModeSaisie = eModeSaisie.Modification;
            w_oPlanning.Plugins = new claDPPlugin(w_oPlanning.Bag, w_oPlanning);
            // Loads every plugin found in the temporary folder into the planning's plugin
            // collection.
            w_oPlanning.Plugins.Charger_Plugins(_strRepertoire);
            return w_oPlanning;
        }

        private static void Activer(ClaAppPlanning p_oPlanning, string p_strConfig)
        {
            var w_oPlugin = p_oPlanning.Collection_Plugins.FindByGUID(GUID);
            // The configuration string is set on the collection entry before the detail form opens
            // for that GUID, with -1 passed as the identifier.
            w_oPlugin.Config = p_strConfig;
            using (var w_frm = new frmDetailPlugin(p_oPlanning.Bag, p_oPlanning, null))
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Modification, -1, GUID));
                // Checks Actif and clicks OK. Afterwards the entry is either instantiated or
                // flagged in error, depending on its config.
                w_frm.chk_Actif.Checked = true;
                Cliquer(w_frm.btn_OK);
            }
        }

        private static List<string> Lancer(ClaAppPlanning p_oPlanning)
        {
            var w_Messages = new List<string>();
            // Keeps only the message text. The handler is removed after the run so that later runs
            // do not add to this list.
            claAppGestionRoot.Message_CourtEventHandler w_Handler = (m, t, b, i, a) => w_Messages.Add(m);
            p_oPlanning.Collection_Plugins.Message_Court += w_Handler;
            p_oPlanning.Collection_Plugins.Lancer_Traitement(GUID);
            p_oPlanning.Collection_Plugins.Message_Court -= w_Handler;
            return w_Messages;
        }

        [Fact]
        public void A_plugin_of_the_Plugins_folder_is_listed_activated_and_run_on_the_tasks_of_the_planning()
        {
            var w_oPlanning = Planning_Avec_Plugins();
            using (var w_frm = new frmListePlugin(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification);
                w_frm.Show();
                // The grid is bound to a DataView, and the single DLL in the folder gives exactly
                // one row.
                var w_Vue = (DataView)w_frm.gri_Liste.DataSource;
                Assert.Equal(1, w_Vue.Count);
                Assert.Equal("Total des quantités", w_Vue[0]["LIB_PLUGIN"]);
                Assert.Equal("Additionne les quantités prévues", w_Vue[0]["SUP_DESCRIPTION"]);
                // Before activation the status is UNKNOWN.
                Assert.Equal((byte)eStatutActivationPlugin.UNKNOWN, w_Vue[0]["SUP_STATUT"]);

                Activer(w_oPlanning, "Atelier");
                w_frm.Formulaire_Raffraichir_Liste();
                // After activating with a valid config and refreshing the list, the row shows
                // InstanceReussi.
                Assert.Equal((byte)eStatutActivationPlugin.InstanceReussi, ((DataView)w_frm.gri_Liste.DataSource)[0]["SUP_STATUT"]);
                w_frm.Close();
            }

            var w_oPlugin = w_oPlanning.Collection_Plugins.FindByGUID(GUID);
            Assert.True(w_oPlanning.dsPlugin.PLUGIN.FindByGUID(GUID).FLAG_ACTIF);
            Assert.Equal(eDeclencheurPlugin.BoutonRibbon, w_oPlugin.Declencheur);
            // Resultat_Derniere_Execution is 0 before any run. It becomes 1 after a successful run
            // and 2 after a failed one.
            Assert.Equal(0, w_oPlugin.Resultat_Derniere_Execution);

            // 10 + 20 + 30 = 60, over 3 tasks.
            Assert.Equal(new[] { "Atelier : 3 tâches, 60" }, Lancer(w_oPlanning));
            Assert.Equal(1, w_oPlugin.Resultat_Derniere_Execution);
            Assert.Equal("Atelier : 3 tâches, 60", w_oPlugin.Message_Derniere_Execution);
            Assert.True(w_oPlugin.Date_Derniere_Execution > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void A_plugin_whose_configuration_or_run_fails_is_not_loaded_or_noted_in_error()
        {
            var w_oPlanning = Planning_Avec_Plugins();
            var w_oPlugin = w_oPlanning.Collection_Plugins.FindByGUID(GUID);

            // Running a plugin that has not been activated still produces one message, and the
            // result stays 0.
            Assert.Single(Lancer(w_oPlanning));
            Assert.Equal(0, w_oPlugin.Resultat_Derniere_Execution);

            // With "panne", Initialiser throws. The entry is flagged in error with the exception's
            // message, and its status stays UNKNOWN.
            Activer(w_oPlanning, "panne");
            Assert.True(w_oPlugin.EnErreurInitialisation);
            Assert.Equal("configuration refusée", w_oPlugin.Message_Erreur_Activation);
            Assert.Equal(eStatutActivationPlugin.UNKNOWN, w_oPlugin.StatutActivation);

            w_oPlugin.Config = "arret";
            // Reloading the instance with "arret" lets Initialiser succeed, so the status becomes
            // InstanceReussi. The run then throws, its message carries the exception text, and the
            // result becomes 2.
            w_oPlanning.Plugins.Recharger_Instance_Plugin(w_oPlugin);
            Assert.Equal(eStatutActivationPlugin.InstanceReussi, w_oPlugin.StatutActivation);
            Assert.Contains("traitement interrompu", Lancer(w_oPlanning).Single());
            Assert.Equal(2, w_oPlugin.Resultat_Derniere_Execution);
        }
    }
}
