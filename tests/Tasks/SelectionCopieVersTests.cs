/*
 * Checks two copy dialogs. The first lists the resources of a group minus the one being copied,
 * and on OK keeps the ticked ones and the options it was given. The second edits the copy options:
 * it refuses OK while no option is ticked and leaves the options it does not show as they were.
 * Both read their starting options from sOptionsCopie after Defaut.
 */
using System.Data;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    public class SelectionCopieVersTests
    {
        [Fact]
        public void OK_keeps_the_ticked_resources_other_than_the_copied_one_and_the_options()
        {
            var w_oPlanning = Planning();
            var w_ds = w_oPlanning.dsRessource;
            // Resources are shown under their group node, so a group is created first and all
            // three machines are put in it.
            DataRow w_Groupe = w_ds.GROUPE_RESSOURCE.NewRow();
            w_Groupe["COD_GROUPE_RESSOURCE"] = "G";
            w_Groupe["LIB_GROUPE_RESSOURCE"] = "Atelier";
            w_ds.GROUPE_RESSOURCE.Rows.Add(w_Groupe);
            foreach (string w_Code in new[] { "R1", "R2", "R3" })
            {
                DataRow w_Res = w_ds.RESSOURCE.NewRow();
                w_Res["COD_RESSOURCE"] = w_Code;
                w_Res["LIB_RESSOURCE"] = "Machine " + w_Code;
                w_Res["COD_GROUPE_RESSOURCE"] = "G";
                w_ds.RESSOURCE.Rows.Add(w_Res);
            }
            var w_Options = new sOptionsCopie();
            w_Options.Defaut();

            using (var w_frm = new frmSelectionCopieVers(w_oPlanning.Bag, w_oPlanning))
            {
                // The copied code is given in lower case, yet R1 is still left out, so the two
                // child nodes are R2 and R3.
                w_frm.CodeRessourceCopiee = "r1";
                w_frm.Formulaire_Configurer(w_Options, true, false);
                var w_Noeuds = w_frm.trv_List.Nodes[0].Nodes;
                Assert.Equal(2, w_Noeuds.Count);
                // Node 1 is R3. Ticking a single node leaves the "all machines" box unticked.
                w_frm.trv_List.CheckNode(w_Noeuds[1]);
                Assert.False(w_frm.chk_ToutesMachines.Checked);
                Cliquer(w_frm.btn_OK);

                // Only the ticked resource is returned, and Toutes_Machines stays false.
                Assert.Equal(new[] { "R3" }, w_frm.Selection);
                Assert.False(w_frm.Toutes_Machines);
                // These two values are the ones Defaut set. OK hands them back unchanged.
                Assert.False(w_frm.Options.blnJoursFeries);
                Assert.True(w_frm.Options.blnSemaineAnnuelle);
            }
        }
    
        [Fact]
        public void The_copy_options_need_one_option_ticked_and_keep_the_hidden_ones()
        {
            var w_oPlanning = Planning();
            var w_Options = new sOptionsCopie();
            w_Options.Defaut();
            using (var w_frm = new frmOptionsCopie(w_oPlanning.Bag))
            {
                // The form is configured with a caption, a title, the default options and three
                // flags that choose which boxes it shows.
                w_frm.Formulaire_Configurer("Coller", "Options", w_Options, true, false, true);
                w_frm.chk_Semaine_Hebdo.Checked = false;
                w_frm.chk_Horaires_Jours_Imposes.Checked = false;
                // With both visible week boxes cleared, no option is ticked. OK shows exactly one
                // message and does not close with OK.
                Assert.Single(Messages(() => Cliquer(w_frm.btn_OK)));
                Assert.NotEqual(System.Windows.Forms.DialogResult.OK, w_frm.DialogResult);

                // Ticking any one option is enough for OK to succeed.
                w_frm.chk_Semaine_Annuelle.Checked = true;
                Cliquer(w_frm.btn_OK);
                Assert.Equal(System.Windows.Forms.DialogResult.OK, w_frm.DialogResult);
                Assert.True(w_frm.Options.blnSemaineAnnuelle);
                Assert.False(w_frm.Options.blnSemaineHebdo);
                // The public-holidays option stays at its default value, false.
                Assert.False(w_frm.Options.blnJoursFeries);
            }
        }
    }
}
