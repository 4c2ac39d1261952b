/*
 * Checks how a task changes machine or place. It covers the task-level calls that approve or
 * refuse a new machine, that bound an earlier move by a started predecessor and that push a task
 * out of an overlap. It then runs the main window's move controller through the same change end to
 * end. Tasks are one-hour TACHE rows offset from the fixed Lundi and wrapped through
 * claAppGestionTache.Factory. Compatible machines come from Planning_Operation and
 * Rendre_Compatible.
 */
using System;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;
using static Tests.Resources.ResourcesTestHelper;

namespace Tests.Resources
{
    /// <summary>
    /// Ce que claControleurDeplacement (qui attend la fenêtre principale pour entrer dans le build)
    /// demande à la couche quand une tâche change de machine ou de place.
    /// </summary>
    public class DeplacementTests
    {
        /// <summary>
        /// Base day for every task time in this file; tasks differ only by their hour offset.
        /// </summary>
        private static readonly DateTime Lundi = new DateTime(2025, 3, 3);

        /// <summary>
        /// Adds a task row on p_strRessource running from p_intHeure to one hour later, with setup
        /// 10 and passage 50 making up the planned 60. It returns the wrapper Factory builds from
        /// that row, and the test fails if Factory does not succeed.
        /// </summary>
        private static claAppGestionTache Tache(ClaAppPlanning p_oPlanning, long p_Id, string p_strRessource, int p_intHeure, bool p_blnCommencee = false)
        {
            var w_Row = (dsTache1.TACHERow)p_oPlanning.dsTache.TACHE.NewRow();
            w_Row.ID_TACHE = p_Id;
            w_Row.LIB_TACHE = "T" + p_Id;
            w_Row.COD_ACTIVITE = "OP1";
            w_Row.COD_RESSOURCE = p_strRessource;
            w_Row.DATE_DEBUT_TACHE = Lundi.AddHours(p_intHeure);
            w_Row.DATE_FIN_TACHE = Lundi.AddHours(p_intHeure + 1);
            w_Row.DUREE_REGLAGE_PREVUE = 10;
            w_Row.DUREE_PASSAGE_PREVUE = 50;
            w_Row.DUREE_TACHE_PLANIFIEE = 60;
            w_Row.FLAG_TACHE_COMMENCEE = p_blnCommencee;
            p_oPlanning.dsTache.TACHE.Rows.Add(w_Row);
            claAppGestionTache w_Tache = null;
            Assert.True(claAppGestionTache.Factory(p_oPlanning, p_Id, ref w_Tache));
            return w_Tache;
        }

        [Fact]
        public void A_task_dropped_on_a_compatible_machine_takes_its_setup_and_an_incompatible_machine_raises_the_warning()
        {
            ClaAppPlanning w_oPlanning = Planning_Operation(out claAppGestionActivite w_oActivite);
            claAppGestionActiviteRessource w_oLien = Rendre_Compatible(w_oPlanning, w_oActivite, "M2");
            // The OP1/M2 link carries its own setup of 45, which the task must take when it moves
            // to M2.
            w_oLien.Enregistrement.DUREE_REGLAGE = 45;
            var w_M3 = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_M3["COD_RESSOURCE"] = "M3";
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_M3);
            claAppGestionTache w_Tache = Tache(w_oPlanning, 1, "M1", 8);

            bool[] w_Avertissements = null;
            string w_strMessage = null;
            // Message_Change_Ressource is the check made before a move; true means M2 raises no
            // warning. ChangeCodeRessource then moves the task, which takes the link's 45 setup.
            Assert.True(w_Tache.Message_Change_Ressource("M2", ref w_Avertissements, ref w_strMessage));
            Assert.True(w_Tache.ChangeCodeRessource("M2", false, DialogResult.No, true));
            Assert.Equal("M2", w_Tache.Code_Ressource);
            Assert.Equal(45, w_Tache.Duree_Reglage_Prevue);
            Assert.Equal(45, w_Tache.Calcul_Temps_Reglage_Automatique());

            w_Avertissements = null;
            w_strMessage = null;
            // M3 has no link with OP1, so the check returns false, only the fourth of the five
            // warning flags is set and the message names M3.
            Assert.False(w_Tache.Message_Change_Ressource("M3", ref w_Avertissements, ref w_strMessage));
            Assert.Equal(new[] { false, false, false, true, false }, w_Avertissements);
            Assert.Contains("M3", w_strMessage);
        }

        [Fact]
        public void A_started_predecessor_bounds_the_move_earlier_and_a_task_placed_over_another_is_pushed_clear_of_it()
        {
            ClaAppPlanning w_oPlanning = Planning_Operation(out _);
            claAppGestionTache w_Commencee = Tache(w_oPlanning, 1, "M1", 8, true);
            Tache(w_oPlanning, 2, "M2", 9);
            claAppGestionTache w_Tache = Tache(w_oPlanning, 3, "M1", 10);
            claAppGestionTache w_Autre = Tache(w_oPlanning, 4, "M1", 12);
            // These rows make tasks 1 and 2 predecessors of task 3; task 1 runs on M1 from 8 h to
            // 9 h and is started.
            w_oPlanning.dsLien.LIEN.Rows.Add(1L, 3L, (short)0, 0);
            w_oPlanning.dsLien.LIEN.Rows.Add(2L, 3L, (short)0, 0);

            // Task 1 ends at 9 h; a start at 9 h 30 passes with no second argument but is refused
            // when 9 h is passed as the second argument.
            Assert.True(w_Tache.TestReportTachePrecedentes(Lundi.AddHours(9.5), null));
            Assert.False(w_Tache.TestReportTachePrecedentes(Lundi.AddHours(9.5), Lundi.AddHours(9)));
            // With all flags false the bound is 9 h, the end of started task 1; with the first
            // flag true the call returns DateTime.MaxValue.
            Assert.Equal(Lundi.AddHours(9), w_Tache.GetDate_TacheVerrouilleCommencee(false, false, false));
            Assert.Equal(DateTime.MaxValue, w_Tache.GetDate_TacheVerrouilleCommencee(true, false, false));
            long w_IdBloquante = 0;
            DateTime w_dteLimite = DateTime.MinValue;
            // The blocking task comes back by reference: task 1 and its 9 h end.
            Assert.True(w_Tache.GetTachePrecedenteCommencerVerrouillee(ref w_IdBloquante, ref w_dteLimite));
            Assert.Equal((1L, Lundi.AddHours(9)), (w_IdBloquante, w_dteLimite));

            // Posée à 11 h 30 sur M1, elle chevauche la tâche de 12 h : elle passe après, ou finit avant.
            w_Tache.Assigne_Date_Debut_Tache(Lundi.AddHours(11.5), false);
            // Set at 11 h 30 for one hour, the task overlaps task 4 (12 h to 13 h). Without moving
            // after, it must start at 11 h so it ends at 12 h. With both flags true it goes after,
            // to 13 h, and that call also moves its start, as the next assert shows.
            Assert.Equal(Lundi.AddHours(11), w_Tache.Chevauchement(false, false));
            Assert.Equal(Lundi.AddHours(13), w_Tache.Chevauchement(true, true));
            Assert.Equal(Lundi.AddHours(13), w_Tache.Date_Debut_Tache);
            // 12 h 30 falls inside task 4, and the call returns 12 h, the start of task 4.
            Assert.Equal(Lundi.AddHours(12), w_Tache.getDateChevauchements(Lundi.AddHours(12.5), true));
            // Est_Dans_Gamme is false for task 4, which only shares the machine, and true for
            // linked task 1.
            Assert.False(w_Tache.Est_Dans_Gamme(w_Autre.Identifiant));
            Assert.True(w_Tache.Est_Dans_Gamme(w_Commencee.Identifiant));
        }


        /// <summary>
        /// Ce que fait le Gantt quand une tâche est lâchée sur une autre machine (f_Timer_Deplacement) :
        /// le contrôleur de la fenêtre principale reçoit la ressource et la tâche, contrôle, déplace.
        /// </summary>
        private static System.Collections.Generic.List<Type> Lacher(DirectPlanning.WinLayer.frmMain p_frm, string p_strVers, DateTime p_dteDate, Action<Form> p_Reponse)
        {
            DirectPlanning.WinLayer.claControleurDeplacement w_oControleur = p_frm.Controleur_Deplacement;
            var w_Tache = p_frm.Planning.dsTache.TACHE.FindByID_TACHE(1);
            // The structure returned for this machine pair is what the task entry on the next line
            // is attached to.
            var w_sRessource = w_oControleur.Ajout_Ressource_Deplacement(w_Tache.COD_RESSOURCE, p_strVers);
            w_oControleur.Ajout_Tache_Ressource(w_sRessource, p_dteDate, 1, -1, false, w_Tache.DATE_DEBUT_TACHE);
            w_oControleur.ActiveMAJTachesXGantt = true;
            Assert.True(w_oControleur.Controle_Taches_Ressource());
            // Fenetres records the type of every form opened during Action_Deplacement and answers
            // each with p_Reponse, so a warning dialog cannot block the test.
            var w_lstFenetres = Tests.Start.FenetrePrincipaleTests.Fenetres(p_Reponse, () => w_oControleur.Action_Deplacement(true, null, false, 1, false, false));
            // Clearing the pending moves lets the next call start from an empty controller.
            w_oControleur.tabRessourcesDeplacement.Clear();
            return w_lstFenetres;
        }

        [Fact]
        public void The_main_window_s_move_controller_moves_a_task_to_a_compatible_machine_and_an_incompatible_one_is_refused_after_its_warning()
        {
            using (var w_oTest = new Tests.Gantt.GanttTestHelper())
            {
                DirectPlanning.WinLayer.frmMain w_frm = w_oTest.Main;
                // M1 et M2 compatibles avec l'opération OP1 de la tâche 1 (sur M1), M3 non.
                Planning_Operation(out claAppGestionActivite w_oActivite, w_frm.Planning);
                Rendre_Compatible(w_frm.Planning, w_oActivite, "M2");
                var w_M3 = w_frm.Planning.dsRessource.RESSOURCE.NewRow();
                w_M3["COD_RESSOURCE"] = "M3";
                w_frm.Planning.dsRessource.RESSOURCE.Rows.Add(w_M3);
                // Task 1 of the Gantt planning is switched to OP1 so the compatibility set up
                // above applies to it.
                w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1).COD_ACTIVITE = "OP1";
                DateTime w_dteMidi = new DateTime(2024, 3, 4, 12, 0, 0);

                // M2 is compatible, so the move opens no window and the task row ends up on M2.
                Assert.Empty(Lacher(w_frm, "M2", w_dteMidi, f => f.DialogResult = DialogResult.Cancel));
                Assert.Equal("M2", w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1).COD_RESSOURCE);

                // Vers M3 : l'avertissement s'ouvre ; Annuler laisse la tâche sur M2.
                Assert.Equal(new[] { typeof(DirectPlanning.WinLayer.frmAvertissementTache) }, Lacher(w_frm, "M3", w_dteMidi, f => f.DialogResult = DialogResult.Cancel));
                Assert.Equal("M2", w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1).COD_RESSOURCE);
            }
        }
    }
}
