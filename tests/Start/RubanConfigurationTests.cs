/*
 * Checks the main window's Configuration tab through RubanTestHelper, which supplies the window,
 * the Bag and a Cliquer that returns the types of the forms shown. The first test compares the
 * tab's full set of buttons with an expected map plus the recalculation button, then clicks each
 * mapped button and checks the form type it opens. The recalculation and the general settings,
 * confirmed with no Gantt window open, must both leave the progress display hidden and the window
 * enabled. The last test follows each formula list into its "new" dialog and checks both titles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using Tests.Config;
using Xunit;

namespace Tests.Start
{
    /// <summary>L'onglet « Configuration » de la fenêtre principale, sur un planning ouvert.</summary>
    public class RubanConfigurationTests
    {
        [Fact]
        public void Every_command_of_the_Configuration_tab_opens_its_screen_and_the_recalculation_runs_without_error()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                Assert.True(w_frm.rtb_Configuration.Visible && w_frm.rtb_Configuration.Enabled);
                // Maps each button name to the form it must open. The six formula buttons all
                // share frmListeMethodesCalcul, and the two list buttons share
                // frmListeListesParametrables.
                var w_Attendus = new Dictionary<string, Type>
                {
                    ["rbtConfiguration_Utilisateurs"] = typeof(frmListeUtilisateur),
                    ["rbtConfiguration_Generale"] = typeof(frmConfigGenerale),
                    ["rbtConfiguration_DonneesRef"] = typeof(frmConfigListeDonneesRef),
                    ["rbtConfiguration_Entites"] = typeof(frmConfigEntites),
                    ["rbtConfiguration_InfoProcess"] = typeof(frmConfigListeInfoProcess),
                    ["rbtConfiguration_Technique"] = typeof(frmConfigElementTechnique),
                    ["rbtConfiguration_Affichage"] = typeof(frmListeModesAffichage),
                    ["rbtConfiguration_Listes"] = typeof(frmListeListesParametrables),
                    ["rbt_ListeParam_Liste"] = typeof(frmListeListesParametrables),
                    ["rbt_ListeParam_Groupe"] = typeof(frmListeGroupesParametrables),
                    ["rbtConfiguration_MethodeCalcul_1"] = typeof(frmListeMethodesCalcul),
                    ["rbtConfiguration_MethodeCalcul_2"] = typeof(frmListeMethodesCalcul),
                    ["rbtConfiguration_MethodeCalcul_3"] = typeof(frmListeMethodesCalcul),
                    ["rbtConfiguration_MethodeCalcul_4"] = typeof(frmListeMethodesCalcul),
                    ["rbtConfiguration_MethodeCalcul_5"] = typeof(frmListeMethodesCalcul),
                    ["rbtConfiguration_MethodeCalcul_6"] = typeof(frmListeMethodesCalcul),
                    ["rbtConfiguration_Plugin"] = typeof(frmListePlugin),
                };
                var w_Boutons = RubanTestHelper.Boutons(w_frm.rtb_Configuration).ToList();
                // Both sides are sorted, so order does not matter, but any missing or extra button
                // fails. The recalculation button is added separately because it opens no screen.
                Assert.Equal(w_Attendus.Keys.Concat(new[] { "rbtConfiguration_Recalcul_Methodes" }).OrderBy(n => n), w_Boutons.Select(b => b.Name).OrderBy(n => n));
                // Only the mapped buttons are clicked here; the recalculation button is checked on
                // its own below.
                foreach (RibbonButton w_Bouton in w_Boutons.Where(b => w_Attendus.ContainsKey(b.Name)))
                    Assert.Equal(new[] { w_Attendus[w_Bouton.Name] }, w_oTest.Cliquer(w_Bouton));

                // Le recalcul de toutes les méthodes replanifie le planning sans boîte d'erreur et rend la main.
                Assert.Empty(w_oTest.Cliquer(w_Boutons.Single(b => b.Name == "rbtConfiguration_Recalcul_Methodes")));
                // A progress display still visible after the recalculation would mean that it did
                // not finish or did not release the window.
                Assert.False(w_oTest.Bag.Progression.Visible);
                Assert.True(w_frm.Enabled);
            }
        }

        [Fact]
        public void The_general_settings_confirmed_while_no_gantt_window_is_open_give_the_window_back()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // Closes the MDI children, so the general settings are confirmed with no Gantt
                // window open.
                w_frm.MDI_Fermer();
                Assert.Equal(new[] { typeof(frmConfigGenerale) }, w_oTest.Cliquer(w_frm.rbtConfiguration_Generale, f => f.DialogResult = DialogResult.OK));
                Assert.False(w_oTest.Bag.Progression.Visible);
                Assert.True(w_frm.Enabled);
            }
        }

        [Fact]
        public void The_formula_lists_and_a_new_formula_are_titled_by_the_ribbon_s_names()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // Three of the six formula buttons are checked.
                foreach (RibbonButton w_Bouton in new[] { w_frm.rbtConfiguration_MethodeCalcul_1, w_frm.rbtConfiguration_MethodeCalcul_4, w_frm.rbtConfiguration_MethodeCalcul_5 })
                {
                    var w_Titres = new List<string>();
                    FenetrePrincipaleTests.Fenetres(f =>
                    {
                        w_Titres.Add(f.Text);
                        // Inside the list dialog, its "Nouveau" button is clicked. The new formula
                        // dialog's title is recorded and that dialog is cancelled before the list
                        // itself is cancelled.
                        if (f is frmListeMethodesCalcul w_Liste)
                            FenetrePrincipaleTests.Fenetres(d => { w_Titres.Add(d.Text); d.DialogResult = DialogResult.Cancel; }, () => w_Liste.ts_btn_Liste_Nouveau.PerformClick());
                        f.DialogResult = DialogResult.Cancel;
                    }, () => w_Bouton.PerformClick());
                    // Exactly two titles are expected, the list first and then the new formula.
                    // Both are built from the button's own caption, for example "Formules
                    // programmables : " followed by that button's text.
                    Assert.Equal(new[] { "Formules programmables : " + w_Bouton.Text, "Formules programmables : " + w_Bouton.Text }, w_Titres);
                }
            }
        }
    }
}
