/*
 * Checks that frmOrdonnancerRessourceOptions shows the Nb_semaines value set before configuring.
 * It also checks that OK copies the edited weeks and the finished-tasks box back into its
 * properties and closes with OK.
 */
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.WinLayer
{
    public class OrdonnancerRessourceOptionsTests
    {
        [Fact]
        public void OK_hands_back_the_weeks_and_the_finished_tasks_option()
        {
            var w_oPlanning = Planning();
            using (var w_frm = new frmOrdonnancerRessourceOptions(w_oPlanning.Bag, w_oPlanning) { Nb_semaines = 3 })
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Duplication);
                // The box's Valeur is compared as a long, hence 3L.
                Assert.Equal(3L, w_frm.txt_Nb_semaines.Valeur);
                w_frm.txt_Nb_semaines.SetValue(5);
                w_frm.chk_Inclure_Terminees.Checked = true;
                Cliquer(w_frm.btn_OK);

                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
                Assert.Equal(5, w_frm.Nb_semaines);
                Assert.True(w_frm.bln_inclure_terminees);
                Assert.True(w_frm.Donnees_Modifiees);
            }
        }
    }
}
