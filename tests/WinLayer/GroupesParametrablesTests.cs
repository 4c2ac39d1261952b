/*
 * Tests the list of configurable-list groups and the claAppListeParamTache layer behind it.
 * Planning_Avec_Groupes builds a reserved group 0, « Bureau » with order 1, and « Atelier » with
 * order 2, which holds one list. Ecran opens the screen in Modification. Creating, renaming and
 * deleting open modal dialogs, so Repondre answers them from a timer while the button click runs.
 * The tests then read the group table and the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.WinLayer
{
    public class GroupesParametrablesTests
    {
        /// <summary>Groupes 0 (réservé), 1 « Atelier » avec une liste, 2 « Bureau » sans liste.</summary>
        private static ClaAppPlanning Planning_Avec_Groupes()
        {
            var w_oPlanning = Planning();
            var w_ds = w_oPlanning.dsListeParametrable;
            // Group 0 has order 0 and is kept out of the grid, as the first test shows. The list
            // row copies its group's label into SUP_LIBELLE_GROUPE.
            w_ds.GROUPE_LISTE_PARAMETRABLE.Rows.Add((short)0, "Sans groupe", (short)0);
            w_ds.GROUPE_LISTE_PARAMETRABLE.Rows.Add((short)2, "Bureau", (short)1);
            w_ds.GROUPE_LISTE_PARAMETRABLE.Rows.Add((short)1, "Atelier", (short)2);
            var w_Liste = w_ds.LISTE_PARAMETRABLE.InitNewRow();
            w_Liste.LIB_LISTE_PARAMETRABLE = "Retards";
            w_Liste.ID_GROUPE = 1;
            w_Liste.SUP_LIBELLE_GROUPE = "Atelier";
            w_ds.LISTE_PARAMETRABLE.AddLISTE_PARAMETRABLERow(w_Liste);
            return w_oPlanning;
        }

        private static frmListeGroupesParametrables Ecran(ClaAppPlanning p_oPlanning)
        {
            var w_frm = new frmListeGroupesParametrables(p_oPlanning.Bag, p_oPlanning);
            w_frm.Formulaire_Configurer(eModeSaisie.Modification);
            return w_frm;
        }

        /// <summary>Lance p_Action en répondant à chaque fenêtre modale qu'elle ouvre : le nom saisi, puis Oui ; rend les titres.</summary>
        private static List<string> Repondre(string p_strSaisie, Action p_Action)
        {
            var w_lstTitres = new List<string>();
            // The forms already open before the action are recorded, so that only dialogs opened
            // by the action get answered.
            var w_Avant = Application.OpenForms.Cast<Form>().ToList();
            // A modal dialog blocks p_Action until it closes. A WinForms timer ticks on the UI
            // thread inside the dialog's message loop, which gives the test a place to act on the
            // dialog.
            using (var w_Timer = new Timer { Interval = 50 })
            {
                w_Timer.Tick += (s, e) =>
                {
                    // The matching forms are copied with ToList before the loop, because setting
                    // DialogResult closes a modal form and changes OpenForms.
                    foreach (Form w_Boite in Application.OpenForms.Cast<Form>().Where(f => !w_Avant.Contains(f) && f.Modal).ToList())
                    {
                        w_lstTitres.Add(w_Boite.Text);
                        // A frmSaisieUnique is given the requested text and closed with OK. Any
                        // other dialog, such as a confirmation or an error, is answered Yes.
                        // Titles are recorded first so that the tests can tell which dialogs
                        // appeared.
                        if (w_Boite is frmSaisieUnique w_Saisie)
                        {
                            w_Saisie.Valeur = p_strSaisie;
                            w_Saisie.DialogResult = DialogResult.OK;
                        }
                        else
                            w_Boite.DialogResult = DialogResult.Yes;
                    }
                };
                w_Timer.Start();
                // The timer is disposed once p_Action returns, so it stops answering dialogs after
                // the click has finished.
                p_Action();
            }
            return w_lstTitres;
        }

        [Fact]
        public void The_list_shows_the_groups_but_the_reserved_one_in_their_order()
        {
            using (var w_frm = Ecran(Planning_Avec_Groupes()))
            {
                Assert.Equal(2, ((DataView)w_frm.gri_Liste.DataSource).Count);
                // Bureau comes first because of its order 1, and group 0 is not among the two
                // rows.
                Assert.Equal("Bureau", w_frm.gri_Liste[0, 1]);
                Assert.Equal("2 éléments trouvés", w_frm.bar_Status_pan_0.Text);
            }
        }

        [Fact]
        public void A_new_group_takes_the_next_number_and_a_name_in_use_is_refused()
        {
            var w_oPlanning = Planning_Avec_Groupes();
            using (var w_frm = Ecran(w_oPlanning))
            {
                Repondre("Expédition", () => w_frm.ts_btn_Liste_Nouveau.PerformClick());
                // The first click creates Expédition with id 3 (the highest id 2 plus 1) and order
                // 3. The second click enters the existing name Bureau and raises an Erreur dialog,
                // which leaves 4 rows: 0, 1, 2 and 3.
                var w_lstTitres = Repondre("Bureau", () => w_frm.ts_btn_Liste_Nouveau.PerformClick());

                var w_Table = w_oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE;
                Assert.Equal("Expédition", w_Table.FindByID_GROUPE(3).LIB_GROUPE);
                Assert.Equal(3, w_Table.FindByID_GROUPE(3).ORDRE);
                Assert.Equal(4, w_Table.Count);
                Assert.Contains("Erreur", w_lstTitres);
            }
        }

        [Fact]
        public void Renaming_a_group_renames_it_on_its_lists()
        {
            var w_oPlanning = Planning_Avec_Groupes();
            using (var w_frm = Ecran(w_oPlanning))
            {
                // Grid row 1 is Atelier, group 1. Renaming it must also rewrite the label copied
                // onto its list.
                w_frm.gri_Liste.CurrentRowIndex = 1;
                Repondre("Fabrication", () => w_frm.ts_btn_Liste_Modifier.PerformClick());

                var w_ds = w_oPlanning.dsListeParametrable;
                Assert.Equal("Fabrication", w_ds.GROUPE_LISTE_PARAMETRABLE.FindByID_GROUPE(1).LIB_GROUPE);
                Assert.Equal("Fabrication", w_ds.LISTE_PARAMETRABLE.FindByID_LISTE_PARAMETRABLE(1).SUP_LIBELLE_GROUPE);
            }
        }

        [Fact]
        public void Down_swaps_the_order_of_the_group_with_the_next_one()
        {
            var w_oPlanning = Planning_Avec_Groupes();
            using (var w_frm = Ecran(w_oPlanning))
            {
                // Row 0 is Bureau with order 1. Down swaps that order with Atelier's 2, and the
                // grid re-sorts to put Atelier first.
                w_frm.gri_Liste.CurrentRowIndex = 0;
                w_frm.ts_btn_Liste_Down.PerformClick();

                var w_Table = w_oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE;
                Assert.Equal(2, w_Table.FindByID_GROUPE(2).ORDRE);
                Assert.Equal(1, w_Table.FindByID_GROUPE(1).ORDRE);
                Assert.Equal("Atelier", w_frm.gri_Liste[0, 1]);
            }
        }

        [Fact]
        public void A_group_with_lists_is_kept_and_a_free_one_is_deleted_once_confirmed()
        {
            var w_oPlanning = Planning_Avec_Groupes();
            var w_Table = w_oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE;
            using (var w_frm = Ecran(w_oPlanning))
            {
                // Atelier holds a list, so deleting it raises one refusal dialog and keeps the
                // group. Bureau, on row 0, has no list and is removed once the confirmation is
                // answered, which leaves one visible row.
                w_frm.gri_Liste.CurrentRowIndex = 1;
                var w_lstRefus = Repondre(null, () => w_frm.ts_btn_Liste_Supprimer.PerformClick());
                Assert.Single(w_lstRefus);
                Assert.NotNull(w_Table.FindByID_GROUPE(1));

                w_frm.gri_Liste.CurrentRowIndex = 0;
                Repondre(null, () => w_frm.ts_btn_Liste_Supprimer.PerformClick());
                Assert.Null(w_Table.FindByID_GROUPE(2));
                Assert.Equal("1 élément trouvé", w_frm.bar_Status_pan_0.Text);
            }
        }

        [Fact]
        public void The_layer_refuses_to_delete_a_group_with_lists_or_an_unknown_one()
        {
            var w_oPlanning = Planning_Avec_Groupes();
            var w_oApp = new claAppListeParamTache(w_oPlanning.Bag, w_oPlanning);

            // Called directly, SupprimerGroupe returns false for group 1, which has a list, and
            // sets a MessageRefus that names the group. It also returns false for the unknown id
            // 9.
            Assert.False(w_oApp.SupprimerGroupe(1));
            Assert.Contains("Atelier", w_oApp.MessageRefus);
            Assert.False(w_oApp.SupprimerGroupe(9));
            Assert.NotNull(w_oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.FindByID_GROUPE(1));
        }
    }
}
