/*
 * Checks that a planning without the needs-and-resources option hides the secondary resources
 * ribbon tab and that each of its six buttons opens only the licence message. `Cliquer` returns
 * the windows opened during a click. Its callback records each window's title and closes the
 * window.
 */
using System.Linq;
using System.Windows.Forms;
using Tests.Config;
using Xunit;

namespace Tests.Start
{
    /// <summary>L'onglet « Ressources secondaires » : une option de la licence, que le programme essayé sans licence n'a pas.</summary>
    public class RubanRessourcesSecondairesTests
    {
        [Fact]
        public void Without_the_licence_option_the_secondary_resources_tab_is_hidden_and_each_of_its_commands_only_says_so()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                Assert.False(w_oTest.Fenetre.Planning.AutoriseBesoinsEtRessources());
                Assert.False(w_oTest.Fenetre.rtb_res_secondaire.Visible);
                var w_Boutons = RubanTestHelper.Boutons(w_oTest.Fenetre.rtb_res_secondaire).ToList();
                // `Assert.Equal` on sequences also compares order, so the buttons must appear in
                // exactly this order.
                Assert.Equal(new[] { "rbt_res_sec_qte", "rbt_res_sec_besoins", "rbt_res_sec_ordre", "rbt_res_sec_prog", "rbt_res_sec_calendriers", "rbt_res_sec_calcul" }, w_Boutons.Select(b => b.Name));
                foreach (RibbonButton w_Bouton in w_Boutons)
                {
                    string w_strTitre = null;
                    // Setting `DialogResult` closes the modal window so the click can return. If
                    // no window opens, `w_strTitre` stays null and the title check fails.
                    var w_Fenetres = w_oTest.Cliquer(w_Bouton, f => { w_strTitre = f.Text; f.DialogResult = DialogResult.OK; });
                    // Le seul message de la licence (f_Message_Licence_RS), aucun écran.
                    Assert.Single(w_Fenetres);
                    Assert.Equal("Option Besoins et Ressources", w_strTitre);
                }
            }
        }
    }
}
