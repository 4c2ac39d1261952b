/*
 * Opens the where-used form for week type S5 in consultation mode and checks the tree it fills,
 * flattened into a list of node texts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.Calendars.CalendriersTestHelper;

namespace Tests.Calendars
{
    public class CasEmploiEcranTests
    {
        /// <summary>
        /// Depth-first walk: each node's text comes before the texts of its children, so a calendar
        /// line is followed by its year lines.
        /// </summary>
        private static IEnumerable<string> Noeuds(TreeNodeCollection p_Noeuds)
        {
            foreach (TreeNode w_Noeud in p_Noeuds)
            {
                yield return w_Noeud.Text;
                foreach (string w_strTexte in Noeuds(w_Noeud.Nodes))
                    yield return w_strTexte;
            }
        }

        [Fact]
        public void The_where_used_screen_of_a_week_type_shows_the_calendars_and_years_that_use_it()
        {
            var w_oPlanning = Planning();
            var w_oCtrl = Controleur(w_oPlanning);
            Ressource(w_oPlanning, "R2", "CAL2");
            Ressource(w_oPlanning, "R3", "CAL3");
            w_oCtrl.set_Semaine_Annuelle("CAL2", 2027, "S5");
            w_oCtrl.set_Semaine_Annuelle("CAL3", 2026, "REPOS");
            using (var w_frm = new frmCasEmploiCalendrier(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Consultation, eTypeEmploi.Semaine_Type, "S5");
                // The expected order follows the walk: each calendar node, named by its resource's
                // label rather than its code, then its year node; R2's calendar uses S5 only in
                // 2027.
                var w_lstNoeuds = Noeuds(w_frm.trv_Emploi.Nodes).ToList();

                // Le calendrier de R3, sur une autre semaine type, n'y est pas.
                Assert.Equal(new[] { "Dans le calendrier de « Presse » :", "Pour l'année 2026", "Dans le calendrier de « Ressource R2 » :", "Pour l'année 2027" }, w_lstNoeuds);
            }
        }
    }
}
