/*
 * Covers the link detail dialog `frmDetailLien2` and the link layer. A link drawn with the mouse
 * in link mode opens the dialog, and its OK stores an overlap as a negative duration. An existing
 * negative duration reopens as an overlap, with the time left before it shown. A second link
 * between the same two tasks fails validation.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using NETRONIC.XGantt;
using Tests.Gantt;
using Tests.Start;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    public class DetailLienTests
    {
        /// <summary>
        /// Tasks 1 and 2 each last 120 minutes, which the overlap display relies on.
        /// </summary>
        private static ClaAppPlanning PlanningDeuxTaches()
        {
            var w_oPlanning = Planning();
            foreach (long w_Id in new long[] { 1, 2 })
            {
                var w_Row = w_oPlanning.dsTache.TACHE.InitNewRow(w_Id);
                w_Row.DUREE_PASSAGE_PREVUE = 120;
                w_oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
            }
            return w_oPlanning;
        }

        /// <summary>Un point de la barre de la tâche p_Id, près de son début, dans le Gantt.</summary>
        private static Point Barre(GanttTestHelper p_oTest, long p_Id)
        {
            int w_X = 0, w_Y = 0;
            p_oTest.Noeud(p_Id).GetPositionInView(VcViewReferencePoint.eVcLeft, VcNodeReferencePoint.eVcLeft, ref w_X, ref w_Y);
            // `GetPositionInView` returns the bar's left reference point. Moving 5 right and 12
            // down places the point near the start of the bar.
            return new Point(w_X + 5, w_Y + 12);
        }

        [Fact]
        public void A_link_drawn_in_link_mode_shows_OK_and_Annuler_in_its_dialog_and_OK_stores_its_overlap_as_a_negative_duration()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // Link-creation mode must be on before the drag.
                w_oTest.Main.rbtAccueil_ModeCreation_Lien.PerformClick();
                Point w_De = Barre(w_oTest, 1), w_A = Barre(w_oTest, 3);
                var w_lstBoutons = new System.Collections.Generic.List<string>();
                // `Fenetres` runs the second lambda, handles each window it opens with the first
                // lambda, and returns their types. A single `frmDetailLien2` means the drag opened
                // exactly one dialog.
                Assert.Equal(new[] { typeof(frmDetailLien2) }, FenetrePrincipaleTests.Fenetres(f =>
                {
                    // Les boutons que la fiche montre, dans son panneau du bas, lui-même dans la fiche.
                    var w_frm = (frmDetailLien2)f;
                    // `Button.Bounds` is in the parent's coordinates and `ClientRectangle` starts
                    // at 0,0. The containment check therefore holds only when `pan_Bas` is the
                    // buttons' parent.
                    foreach (Button w_Bouton in new[] { w_frm.btn_OK, w_frm.btn_Annuler })
                        if (w_Bouton.Visible && w_frm.pan_Bas.ClientRectangle.Contains(w_Bouton.Bounds) && w_frm.ClientRectangle.Contains(w_frm.pan_Bas.Bounds))
                            w_lstBoutons.Add(w_Bouton.Text);
                    // This chooses an overlap of at most 30 minutes and confirms with OK.
                    w_frm.rdo_Chevauchement.PerformClick();
                    w_frm.txt_Duree_Max_Chevauchement.Valeur = 30;
                    w_frm.btn_OK.PerformClick();
                }, () =>
                {
                    // Glissé à la souris de la barre de la tâche 1 à celle de la tâche 3.
                    foreach (var (w_strMethode, w_Point) in new[] { ("OnMouseDown", w_De), ("OnMouseMove", w_A), ("OnMouseUp", w_A) })
                        typeof(Control).GetMethod(w_strMethode, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w_oTest.Gantt.Gantt, new object[] { new MouseEventArgs(MouseButtons.Left, 1, w_Point.X, w_Point.Y, 0) });
                }));

                Assert.Equal(new[] { "OK", "Annuler" }, w_lstBoutons);
                // The link is found by source 1, destination 3 and type 1. The 30-minute overlap
                // is stored as -30.
                Assert.Equal(-30, w_oTest.Planning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(1, 3, 1).DUREE_LIEN);
            }
        }

        [Fact]
        public void An_existing_overlap_shows_the_start_left_before_it()
        {
            var w_oPlanning = PlanningDeuxTaches();
            var w_Lien = w_oPlanning.dsLien.LIEN.InitNewRow(1, 2, 1);
            w_Lien.DUREE_LIEN = -30;
            w_oPlanning.dsLien.LIEN.AddLIENRow(w_Lien);
            using (var w_frm = new frmDetailLien2(w_oPlanning.Bag, w_oPlanning, null))
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Modification, 1, 2, 1));
                Assert.True(w_frm.rdo_Chevauchement.Checked);
                // Task 1 lasts 120 minutes, so an overlap of 30 leaves 120 − 30 = 90 minutes from
                // its start.
                Assert.Equal(90, w_frm.txt_Duree_Min_Debut_Chevauchement.Valeur);
                w_frm.rdo_Decalage.Checked = true;
                w_frm.txt_Duree_Decalage.Valeur = 15;
                Cliquer(w_frm.btn_OK);
            }

            // Switching to an offset stores a positive duration, replacing -30 with 15.
            Assert.Equal(15, w_Lien.DUREE_LIEN);
        }

        [Fact]
        public void A_second_link_between_the_same_tasks_is_refused()
        {
            var w_oPlanning = PlanningDeuxTaches();
            var w_oLien = new claAppGestionLien(w_oPlanning.Bag, w_oPlanning) { Active_Evenement_Message = false };
            int w_NumChamp = -1;

            w_oLien.Ajouter(1, 2);
            Assert.True(w_oLien.Valider(ref w_NumChamp));
            Assert.True(w_oLien.Enregistrer());
            w_oLien.Ajouter(1, 2);
            // The duplicate pair (1, 2) is refused with field number 1, and only the first row
            // remains.
            Assert.False(w_oLien.Valider(ref w_NumChamp));
            Assert.Equal(1, w_NumChamp);
            Assert.Equal(1, w_oPlanning.dsLien.LIEN.Count);
        }
    }
}
