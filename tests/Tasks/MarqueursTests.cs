/*
 * Tests the markers of tasks. The first three tests build one in-memory planning from Planning(),
 * add marker configurations with Config and tasks with Tache, then work through each task's marker
 * collection or the marker detail dialog. The last three use the Gantt helper with its own
 * planning: they select the bar of task 1, set markers through the Gantt actions, and check the
 * quick-access undo and a click made after the Gantt window is closed. Tasks given the same client
 * code fall in the same scope, which the extended-marker tests use.
 */
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    public class MarqueursTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh planning with no
        /// marker configurations or tasks.
        /// </summary>
        private readonly ClaAppPlanning _oPlanning = Planning();

        /// <summary>
        /// Adds the task row to TACHE before calling Factory with only the planning and the id.
        /// Factory then hands back the task's management object through the ref argument.
        /// </summary>
        private claAppGestionTache Tache(long p_Id, string p_strClient)
        {
            // COD_ENTITE_1 holds the client code. Two tasks with the same code are in the same
            // entity-1 scope.
            var w_Row = _oPlanning.dsTache.TACHE.InitNewRow(p_Id);
            w_Row["COD_ENTITE_1"] = p_strClient;
            _oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
            claAppGestionTache w_oTache = null;
            claAppGestionTache.Factory(_oPlanning, p_Id, ref w_oTache);
            return w_oTache;
        }

        /// <summary>
        /// Builds an active configuration for the given marker number and type, in plain red, and
        /// adds it to the planning. It returns the row so a test can set more columns on it.
        /// </summary>
        private dsConfigMarqueur0.CONFIG_MARQUEURRow Config(short p_Num, short p_Type)
        {
            var w_Row = (dsConfigMarqueur0.CONFIG_MARQUEURRow)_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NewRow();
            w_Row.NUM_MARQUEUR = p_Num;
            w_Row.TYPE_MARQUEUR = p_Type;
            w_Row.FLAG_ACTIF = true;
            w_Row.COULEUR_SIMPLE = Color.Red.ToArgb();
            w_Row.MOTIF_SIMPLE = -1;
            _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Rows.Add(w_Row);
            return w_Row;
        }

        [Fact]
        public void A_marker_added_to_a_task_is_listed_on_it_and_removed()
        {
            // Type 1 is the one the collection reports as a simple marker. A configured marker
            // starts inactive on a task.
            Config(1, 1);
            var w_oTache = Tache(1, "C1");
            Assert.False(w_oTache.ColGestionMarqueurs.GetEtatMarqueur(1).Actif);
            Assert.True(w_oTache.ColGestionMarqueurs.EstMarqueurSimple(1));

            // Toggling an inactive marker makes it active. The task's own marker record then
            // carries FLAG_ACTIF.
            Assert.True(w_oTache.ColGestionMarqueurs.Basculer_Activation_Marqueur(1));
            Assert.True(w_oTache.ColGestionMarqueurs.GetEtatMarqueur(1).Actif);
            Assert.True(w_oTache.Marqueurs.GetMarqueur(1).FLAG_ACTIF);
            bool w_blnInactifVisible = true;
            // For an active simple marker the brush is a SolidBrush in the configured colour, here
            // red.
            var w_Brush = (SolidBrush)w_oTache.ColGestionMarqueurs.GetBrushMarqueur(1, ref w_blnInactifVisible);
            Assert.Equal(Color.Red.ToArgb(), w_Brush.Color.ToArgb());

            Assert.True(w_oTache.ColGestionMarqueurs.Desactiver_Marqueur(1));
            Assert.False(w_oTache.ColGestionMarqueurs.GetEtatMarqueur(1).Actif);
            // Number 7 has no configuration row, so no management object is returned.
            Assert.Null(w_oTache.ColGestionMarqueurs.GetObjetGestionMarqueur(7));   // marqueur non configuré
        }

        [Fact]
        public void An_extended_marker_reaches_the_tasks_of_the_same_entity_and_its_state_gives_colour_motif_and_alert()
        {
            // Marker 2 has an extended scope over entity 1. State 1 means the element is not
            // received (0) and state 2 means it is received (1).
            var w_Config = Config(2, 3);
            w_Config.FLAG_PORTEE_ETENDUE = true;
            w_Config.NUM_ENTITE_PORTEE = 1;
            w_Config.FLAG_ALERTE_ELEMENT_NON_RECU = true;
            w_Config["COULEUR_ETAT_1"] = Color.Blue.ToArgb();
            w_Config["MOTIF_ETAT_1"] = (short)HatchStyle.Cross;
            w_Config["RECEPTION_ELEMENT_ETAT_1"] = (short)0;
            w_Config["RECEPTION_ELEMENT_ETAT_2"] = (short)1;
            // Tasks 1 and 2 share client C1, and task 3 has C2, so only task 2 is in the scope of
            // task 1.
            var w_oTache = Tache(1, "C1");
            Tache(2, "C1");
            Tache(3, "C2");

            // Task 1 has no saved record for marker 2 yet, so the object is new. Setting it active
            // in state 1 with a planned reception date of yesterday, then saving, sets up the
            // alert checked below.
            var w_oMarqueur = w_oTache.ColGestionMarqueurs.GetObjetGestionMarqueur(2);
            Assert.True(w_oMarqueur.EstNouveau);
            w_oMarqueur.Enregistrement.FLAG_ACTIF = true;
            w_oMarqueur.Changer_Etat(1);
            w_oMarqueur.Enregistrement.DATE_RECEPTION_PREVUE = System.DateTime.Now.AddDays(-1);
            Assert.True(w_oMarqueur.Enregistrer());

            // The scope lists task 2 only. It excludes task 1 itself and task 3 of the other
            // client. Saving also made the marker active on task 2 but not on task 3.
            Assert.Equal(new long[] { 2 }, System.Array.ConvertAll(w_oTache.ColGestionMarqueurs.tab_Taches_Portee, r => r.ID_TACHE));
            Assert.True(_oPlanning.dsTache.TACHE_MARQUEUR.IsActif(2, 2));
            Assert.False(_oPlanning.dsTache.TACHE_MARQUEUR.IsActif(3, 2));
            // In the alert state, state 1 is not received and its planned date is past, with
            // FLAG_ALERTE_ELEMENT_NON_RECU set.
            Assert.True(w_oTache.ColGestionMarqueurs.GetEtatMarqueur(2).EnAlerte);
            bool w_blnInactifVisible = false;
            // State 1 has the Cross motif, so the brush is a HatchBrush with that style.
            var w_Brush = (HatchBrush)w_oTache.ColGestionMarqueurs.GetBrushMarqueur(2, ref w_blnInactifVisible);
            Assert.Equal(HatchStyle.Cross, w_Brush.HatchStyle);

            // Moving to state 2, whose element is received, clears the alert once saved.
            w_oMarqueur.Changer_Etat(2);                    // élément reçu
            w_oMarqueur.Enregistrer();
            Assert.False(w_oTache.ColGestionMarqueurs.GetEtatMarqueur(2).EnAlerte);
        }
        [Fact]
        public void The_marker_detail_saves_state_and_dates_and_says_when_other_tasks_of_its_scope_changed()
        {
            var w_Config = Config(3, 3);
            w_Config.LABEL_MARQUEUR = "Plaque";
            w_Config["LABEL_ETAT_1"] = "Commandée";
            w_Config["LABEL_ETAT_2"] = "Reçue";
            w_Config["RECEPTION_ELEMENT_ETAT_2"] = (short)1;
            w_Config.FLAG_PORTEE_ETENDUE = true;
            w_Config.NUM_ENTITE_PORTEE = 1;
            var w_oTache = Tache(1, "C1");
            Tache(2, "C1");
            using (var w_frm = new frmDetailMarqueur(_oPlanning.Bag, _oPlanning, null))
            {
                // Marker 9 has no configuration, so the form refuses it. Marker 3 is configured
                // and accepted.
                Assert.False(w_frm.Formulaire_Configurer(eModeSaisie.Modification, w_oTache, 9));
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Modification, w_oTache, 3));
                // The form shows exactly one check box, for activation, and one combo box, for the
                // state. Index 1 picks the second state, NUM_ETAT 2.
                var w_chk = w_frm.Controls.OfType<System.Windows.Forms.CheckBox>().Single();
                var w_cbo = w_frm.Controls.OfType<System.Windows.Forms.ComboBox>().Single();
                w_chk.Checked = true;
                w_cbo.SelectedIndex = 1;
                Cliquer(w_frm.btn_OK);
                Assert.Equal(System.Windows.Forms.DialogResult.OK, w_frm.DialogResult);
                // The row checked below is task 2's, not task 1's. The values chosen on task 1
                // reached the other task of the same client, with the received flag taken from
                // state 2's configuration.
                Assert.True(w_frm.Actualise_Planning);
            }
            var w_Row = _oPlanning.dsTache.TACHE_MARQUEUR.FindByID_TACHENUM_MARQUEUR(2, 3);
            Assert.True(w_Row.FLAG_ACTIF);
            Assert.Equal(2, w_Row.NUM_ETAT);
            Assert.Equal(1, w_Row.RECEPTION_ELEMENT);
        }

        [Fact]
        public void Undo_after_a_marker_is_set_on_a_task_of_the_gantt_takes_the_marker_off_again()
        {
            using (var w_oTest = new Tests.Gantt.GanttTestHelper())
            {
                // Clicking 1 px right and 12 px below the bar's origin selects task 1. Setting
                // marker 1 through the Gantt action then records a step that undo reverses.
                Tests.Gantt.GanttAffichageTests.Cliquer(w_oTest.Gantt.Gantt, Tests.Gantt.GanttAffichageTests.Barre(w_oTest, 1) + new Size(1, 12));
                w_oTest.Gantt.Action_Nodes_Modifier_Marqueur(1);
                Assert.True(w_oTest.Planning.dsTache.TACHE_MARQUEUR.IsActif(1, 1));

                Assert.True(w_oTest.Main.rbtQuick_Annuler.Enabled);
                w_oTest.Main.rbtQuick_Annuler.PerformClick();
                Assert.False(w_oTest.Planning.dsTache.TACHE_MARQUEUR.IsActif(1, 1));
            }
        }

        [Fact]
        public void After_the_marker_detail_of_a_task_is_cancelled_the_next_marker_change_can_be_undone()
        {
            // An extra configuration, marker 2 of type 3, is added to the helper's planning.
            // Changing it on the selected task opens the detail dialog, which is cancelled here.
            using (var w_oTest = new Tests.Gantt.GanttTestHelper(true, p => p.dsConfigMarqueur.CONFIG_MARQUEUR.Rows.Add(Tests.Start.Lignes.Remplir(p.dsConfigMarqueur.CONFIG_MARQUEUR.NewRow(), ("NUM_MARQUEUR", (short)2), ("LABEL_MARQUEUR", "Plaque"), ("TYPE_MARQUEUR", (short)3), ("FLAG_ACTIF", true)))))
            {
                Tests.Gantt.GanttAffichageTests.Cliquer(w_oTest.Gantt.Gantt, Tests.Gantt.GanttAffichageTests.Barre(w_oTest, 1) + new Size(1, 12));
                Assert.Equal(new[] { typeof(frmDetailMarqueur) }, Tests.Start.FenetrePrincipaleTests.Fenetres(f => f.DialogResult = System.Windows.Forms.DialogResult.Cancel, () => w_oTest.Gantt.Action_Nodes_Modifier_Marqueur(2)));

                // Marker 1 is changed after the cancelled dialog, and it still leaves a step to
                // undo.
                w_oTest.Gantt.Action_Nodes_Modifier_Marqueur(1);
                Assert.True(w_oTest.Main.rbtQuick_Annuler.Enabled);
            }
        }

        [Fact]
        public void A_marker_button_clicked_while_no_gantt_window_is_open_does_nothing()
        {
            using (var w_oTest = new Tests.Gantt.GanttTestHelper())
            {
                Tests.Gantt.GanttAffichageTests.Cliquer(w_oTest.Gantt.Gantt, Tests.Gantt.GanttAffichageTests.Barre(w_oTest, 1) + new Size(1, 12));
                var w_Bouton = w_oTest.Main.rbtEdition_Marqueurs.DropDownItems.OfType<System.Windows.Forms.VSRibbonButton>().Single();
                Assert.True(w_oTest.Main.rbtEdition_Marqueurs.Enabled);
                // The ribbon button is kept from before the Gantt window is closed. Clicking it
                // afterwards must leave marker 1 inactive on task 1.
                w_oTest.Main.MDI_Fermer();

                w_Bouton.PerformClick();
                Assert.False(w_oTest.Planning.dsTache.TACHE_MARQUEUR.IsActif(1, 1));
            }
        }
    }
}
