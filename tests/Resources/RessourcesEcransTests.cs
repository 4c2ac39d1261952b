/*
 * Drives the resources screens through the main window's ribbon, on the two-machine planning that
 * GanttTestHelper builds. Each test nests FenetrePrincipaleTests.Fenetres calls: the outer call
 * clicks a ribbon button and handles the list window it opens, and an inner call handles the
 * detail form or message boxes opened from that list. Every window a handler opens is closed
 * inside that handler (OK, Annuler, Fermer or Cancel), so each Fenetres call can return. The tests
 * then check the data behind the planning, and not only what was shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Resources
{
    /// <summary>Les écrans des ressources tels que la fenêtre principale les ouvre, sur un planning de deux machines.</summary>
    public class RessourcesEcransTests
    {
        /// <summary>Le texte d'une boîte de message de Mono.</summary>
        private static string Texte_Message(Form p_Boite)
        {
            // Reads the private instance field msgbox_text by reflection; GetField returns null on
            // a form without that field, so the call then throws instead of returning a text.
            return (string)p_Boite.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(p_Boite);
        }

        /// <summary>
        /// « Nouveau » de la liste des ressources : la fiche reçoit le code, le libellé et la section, puis OK ;
        /// rend les messages montrés. Une fiche refusée est fermée par Annuler.
        /// </summary>
        private static System.Collections.Generic.List<string> Nouvelle_Ressource(frmListeRessources p_frmListe, string p_strCode)
        {
            var w_lstMessages = new System.Collections.Generic.List<string>();
            // The outer handler gets the detail form that opened from « Nouveau ». The inner
            // handler records the text of every message box opened by OK and answers it with OK,
            // so an accepted resource leaves the list empty and a refused one leaves its messages.
            FenetrePrincipaleTests.Fenetres(f =>
            {
                var w_Fiche = Assert.IsType<frmDetailRessource>(f);
                w_Fiche.txt_Cod.BoxText = p_strCode;
                w_Fiche.txt_Lib.BoxText = "Machine " + p_strCode;
                w_Fiche.txt_Section.SetCode("ATELIER");
                FenetrePrincipaleTests.Fenetres(b =>
                {
                    w_lstMessages.Add(Texte_Message(b));
                    b.DialogResult = DialogResult.OK;
                }, () => w_Fiche.btn_OK.PerformClick());
                // A refused form stays open after OK; Annuler closes it so the outer Fenetres call
                // can return. For « M1 », that means no row is added.
                if (w_Fiche.Visible)
                    w_Fiche.btn_Annuler.PerformClick();
            }, () => p_frmListe.ts_btn_Liste_Nouveau.PerformClick());
            return w_lstMessages;
        }

        [Fact]
        public void A_resource_created_from_the_resources_list_gets_its_code_and_shows_in_the_list_and_the_tree_and_a_code_already_used_is_refused()
        {
            using (var w_oTest = new Tests.Gantt.GanttTestHelper())
            {
                frmMain w_frm = w_oTest.Main;
                var w_lstCodesListe = new System.Collections.Generic.List<string>();
                System.Collections.Generic.List<string> w_lstNouveau = null, w_lstDoublon = null;

                FenetrePrincipaleTests.Fenetres(f =>
                {
                    // Other windows opened by the ribbon click are ignored here; only the
                    // resources list is handled.
                    if (!(f is frmListeRessources w_Liste))
                        return;
                    w_lstNouveau = Nouvelle_Ressource(w_Liste, "M3");
                    w_lstDoublon = Nouvelle_Ressource(w_Liste, "M1");
                    // The list grid is bound to a DataView, so the codes are read from its
                    // DataRowView rows, as the grid shows them after both attempts.
                    foreach (System.Data.DataRowView w_Ligne in (System.Data.DataView)w_Liste.gri_Liste.DataSource)
                        w_lstCodesListe.Add(Convert.ToString(w_Ligne["COD_RESSOURCE"]));
                    w_Liste.btn_Fermer.PerformClick();
                }, () => w_frm.rbtDonnees_Ressources.PerformClick());

                Assert.Empty(w_lstNouveau);
                Assert.Equal("ATELIER", w_frm.Planning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("M3").COD_GROUPE_RESSOURCE);
                Assert.Equal(new[] { "M1", "M2", "M3" }, w_lstCodesListe.OrderBy(c => c));
                // Le code déjà pris est refusé par son message ; aucune ressource n'est ajoutée.
                Assert.Equal(new[] { "Le code « M1 » existe déjà." }, w_lstDoublon);
                // Three rows means the two machines of the helper plus M3; the duplicate M1 added
                // nothing.
                Assert.Equal(3, w_frm.Planning.dsRessource.RESSOURCE.Count);

                // L'arbre des ressources de l'histogramme de charge montre la nouvelle machine dans sa section.
                string[] w_Arbre = null;
                FenetrePrincipaleTests.Fenetres(f =>
                {
                    if (f is frmHistogrammeCharge w_Histo)
                    {
                        // Ouvert par le ruban sur les sections ; l'option des machines les montre dans leurs sections.
                        w_Histo.trv_Ressource.opt_Ressource.PerformClick();
                        // Keeps only the children of the root node whose text is « Atelier » and
                        // reads each child's Tag, which holds the resource code.
                        w_Arbre = w_Histo.trv_Ressource.tvw_Select.Nodes.Cast<TreeNode>().Where(n => n.Text == "Atelier").SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => Convert.ToString(n.Tag)).ToArray();
                    }
                    // Every window opened by the histogram command is dismissed with Cancel,
                    // whether or not it is the histogram.
                    f.DialogResult = DialogResult.Cancel;
                }, () => w_frm.rbtPlanification_Histogramme.PerformClick());
                Assert.Equal(new[] { "M1", "M2", "M3" }, w_Arbre);
            }
        }

        [Fact]
        public void A_machine_opened_from_the_resources_list_of_a_planning_in_consultation_keeps_its_five_technical_fields_read_only()
        {
            using (var w_oTest = new Tests.Gantt.GanttTestHelper())
            {
                frmMain w_frm = w_oTest.Main;
                // The consultation mode is set before the list opens, so the detail form is built
                // in that mode.
                w_frm.Planning.ModeSaisie = DirectPlanning.eModeSaisie.Consultation;
                bool[] w_Lecture = null;

                FenetrePrincipaleTests.Fenetres(f =>
                {
                    if (!(f is frmListeRessources w_Liste))
                        return;
                    FenetrePrincipaleTests.Fenetres(g =>
                    {
                        var w_Fiche = Assert.IsType<frmDetailRessource>(g);
                        // The five ReadOnly flags are captured before Annuler closes the form.
                        w_Lecture = new[] { w_Fiche.txt_Cod_Unite_Oeuvre_Oper.ReadOnly, w_Fiche.txt_Cod_Unite_Oeuvre_Cad.ReadOnly, w_Fiche.txt_Duree_Reglage.ReadOnly, w_Fiche.txt_Cadence.ReadOnly, w_Fiche.txt_Pourcent_Gache.ReadOnly };
                        w_Fiche.btn_Annuler.PerformClick();
                    }, () => w_Liste.ts_btn_Liste_Modifier.PerformClick());
                    w_Liste.btn_Fermer.PerformClick();
                }, () => w_frm.rbtDonnees_Ressources.PerformClick());

                Assert.Equal(new[] { true, true, true, true, true }, w_Lecture);
            }
        }
    }
}
