/*
 * Loads plug-ins from a folder into the planning and builds the task list handed to them. Each
 * test gets its own temporary folder, created in the constructor and removed in Dispose.
 * CompilerPlugin compiles the PLUGIN source into a real DLL there, and the first test adds a
 * non-DLL file beside it. The test then checks that the good plug-in becomes a PLUGIN row and that
 * the bad file is counted as an error.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Interfaces;
using Microsoft.CSharp;
using Xunit;

namespace Tests.Interfaces
{
    /// <summary>Chargement des plug-ins d'un répertoire, comme frmMain le fait au démarrage.</summary>
    public class PluginsTests : IDisposable
    {
        /// <summary>
        /// The smallest IDirectPlanningPlugin: fixed identity values, and a Demarrer_Traitement
        /// that stores the task count in Message.
        /// </summary>
        private const string PLUGIN = @"
using System; using System.Collections.Generic; using System.Windows.Forms; using Interfaces;
public class PluginEssai : IDirectPlanningPlugin
{
    public string GUID => ""{7A1E}""; public sbyte TypePlugin => 1; public sbyte Declencheur => 0;
    public string Libelle => ""Export essai""; public string Description => ""Compte les tâches""; public string Version => ""1.2"";
    public string Message { get; private set; } public sbyte Statut => 0; public int Delai_Execution_Maximum => 60;
    public IDirectPlanningPluginForm Creer_Formulaire_ConfigForm(ref Form Formulaire_Parent) { return null; }
    public void Initialiser(string Config) { }
    public void Demarrer_Traitement(List<Tache> ListeTaches) { Message = ListeTaches.Count.ToString(); }
    public void Arreter_Traitement(bool Immediat) { }
    public event EventHandler PresenceElements { add { } remove { } }
}";

        /// <summary>
        /// A new GUID per test instance keeps parallel or repeated runs from sharing a folder.
        /// </summary>
        private readonly string _strRepertoire = Path.Combine(Path.GetTempPath(), "Plugins_" + Guid.NewGuid().ToString("N"));

        public PluginsTests()
        {
            Directory.CreateDirectory(_strRepertoire);
        }

        public void Dispose()
        {
            // Only IO and access errors are ignored, so a folder that cannot be removed never
            // fails the test.
            try { Directory.Delete(_strRepertoire, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }

        private void CompilerPlugin(string p_strNom)
        {
            var w_Options = new CompilerParameters { OutputAssembly = Path.Combine(_strRepertoire, p_strNom) };
            // The plug-in needs System, Windows Forms, the assembly that declares Tache and the
            // interface, and the assembly of claBag.
            w_Options.ReferencedAssemblies.AddRange(new[] { "System.dll", "System.Windows.Forms.dll", typeof(Tache).Assembly.Location, typeof(claBag).Assembly.Location });
            CompilerResults w_Resultat = new CSharpCodeProvider().CompileAssemblyFromSource(w_Options, PLUGIN);
            // On failure, the message lists every compiler error.
            Assert.False(w_Resultat.Errors.HasErrors, string.Join(Environment.NewLine, w_Resultat.Errors.Cast<CompilerError>()));
        }

        [Fact]
        public void The_plugins_of_a_folder_are_loaded_and_written_in_the_planning_and_a_broken_dll_is_counted()
        {
            CompilerPlugin("PluginEssai.dll");
            // A text file with a .dll name that cannot load as an assembly.
            File.WriteAllText(Path.Combine(_strRepertoire, "Abime.dll"), "pas une DLL");
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);

            w_oPlanning.Plugins = new claDPPlugin(w_oPlanning.Bag, w_oPlanning);
            w_oPlanning.Plugins.Charger_Plugins(_strRepertoire);

            // The broken file is counted once, and its message starts with the file name followed
            // by " : ".
            Assert.Equal(1, w_oPlanning.Plugins.Nb_Dll_Erreur);
            Assert.StartsWith("Abime.dll : ", w_oPlanning.Plugins.Message_Erreur);
            // The plug-in row is keyed by the GUID that its GUID property returns.
            dsPlugin.PLUGINRow w_Row = w_oPlanning.dsPlugin.PLUGIN.FindByGUID("{7A1E}");
            Assert.Equal("Export essai", w_Row["LIB_PLUGIN"]);
            Assert.Equal("1.2", w_Row["VERSION"]);
            // The first plug-in loaded gets order 1 and starts inactive.
            Assert.Equal((short)1, w_Row.ORDRE);
            Assert.False(w_Row.FLAG_ACTIF);
        }

        [Fact]
        public void Plugins_receive_one_task_object_per_task_of_the_planning()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            // Rows are inserted as 3 then 1 to show that the list is built in id order, not
            // insertion order.
            foreach (long w_Id in new long[] { 3, 1 })
            {
                var w_Row = w_oPlanning.dsTache.TACHE.NewRow();
                w_Row["ID_TACHE"] = w_Id;
                w_Row["LIB_TACHE"] = "T" + w_Id;
                w_oPlanning.dsTache.TACHE.Rows.Add(w_Row);
            }

            var w_oPlugins = new claDPPlugin(w_oPlanning.Bag, w_oPlanning);
            IEnumerable<object> w_Liste = w_oPlugins.Get_Liste_Taches();

            // The list's runtime type is exactly the type that getTypelisteTache reports.
            Assert.IsType(w_oPlugins.getTypelisteTache(), w_Liste);
            Assert.Equal(new[] { "T1", "T3" }, w_Liste.Cast<Tache>().Select(t => t.Libelle));
            Assert.False(Directory.Exists(Path.Combine(_strRepertoire, "absent")));
            // A folder that does not exist is not treated as a DLL error.
            w_oPlugins.Charger_Plugins(Path.Combine(_strRepertoire, "absent"));
            Assert.Equal(0, w_oPlugins.Nb_Dll_Erreur);
        }
    }
}
