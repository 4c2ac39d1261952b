/*
 * Opens a planning in the main window, gives it two operations and runs the Données ribbon command
 * "Opérations et machines". It then checks that the main window is usable again. The constructor
 * points XDG_CONFIG_HOME at a new temporary folder, and Dispose restores the previous value and
 * deletes the folder. xUnit creates one instance per test, so every test runs on its own
 * configuration. Fenetres watches the forms opened during the click and hands each to the test,
 * which closes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>
    /// « Opérations et machines » (onglet « Données ») sur un planning ouvert qui a une opération : l'écran
    /// fermé, le planning est relissé et la fenêtre principale rendue à l'utilisateur.
    /// </summary>
    public class OperationsMachinesTests : IDisposable
    {
        /// <summary>
        /// Kept so that Dispose can restore the variable, including when it was unset and so is
        /// null.
        /// </summary>
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-opma-" + Guid.NewGuid().ToString("N"));

        public OperationsMachinesTests()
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

        [Fact]
        public void After_the_operations_and_machines_screen_closes_the_main_window_is_given_back()
        {
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            try
            {
                w_frm.Planning.dsActivite.ACTIVITE.Rows.Add(w_frm.Planning.dsActivite.ACTIVITE.NewRow().Remplir(("COD_ACTIVITE", "OP1"), ("LIB_ACTIVITE", "Tournage")));
                w_frm.Planning.dsActivite.ACTIVITE.Rows.Add(w_frm.Planning.dsActivite.ACTIVITE.NewRow().Remplir(("COD_ACTIVITE", "OP2"), ("LIB_ACTIVITE", "Fraisage")));
                foreach (var w_Tache in w_frm.Planning.dsTache.TACHE)
                    w_Tache.COD_ACTIVITE = "OP1";
                bool w_blnImposeSaisissable = false;
                var w_Types = FenetrePrincipaleTests.Fenetres(f =>
                {
                    if (f is frmMachinesCompatibles w_frmMachines)
                    {
                        // Selects the last operation in the list before reading the state of the
                        // imposed fields.
                        w_frmMachines.lst_Operation.SelectedIndex = w_frmMachines.lst_Operation.Items.Count - 1;
                        // L'administrateur modifie : le réglage et la cadence imposés se saisissent.
                        w_blnImposeSaisissable = w_frmMachines.txt_Reglage_Impose.Enabled && w_frmMachines.txt_Cadence_Impose.Enabled;
                    }
                    // Each captured form must be closed so that the ribbon click can return.
                    f.Close();
                }, () => RubanAidePlanificationTests.Commandes(w_frm, "Données").Single(i => i.Text == "Opérations et machines").PerformClick());
                Assert.Equal(new[] { typeof(frmMachinesCompatibles) }, w_Types);
                Assert.True(w_blnImposeSaisissable);
                // Once the screen has closed, the progress display must be hidden, the ribbon
                // enabled and the cursor back to default.
                Assert.False(w_frm.Bag.Progression.Visible);
                Assert.True(w_frm.ribMain.Enabled);
                Assert.Equal(Cursors.Default, w_frm.Cursor);
            }
            finally
            {
                // Closes the main window even when an assertion fails.
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }
    }
}
