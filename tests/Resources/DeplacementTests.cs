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
        private static readonly DateTime Lundi = new DateTime(2025, 3, 3);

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
            w_oLien.Enregistrement.DUREE_REGLAGE = 45;
            var w_M3 = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_M3["COD_RESSOURCE"] = "M3";
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_M3);
            claAppGestionTache w_Tache = Tache(w_oPlanning, 1, "M1", 8);

            bool[] w_Avertissements = null;
            string w_strMessage = null;
            Assert.True(w_Tache.Message_Change_Ressource("M2", ref w_Avertissements, ref w_strMessage));
            Assert.True(w_Tache.ChangeCodeRessource("M2", false, DialogResult.No, true));
            Assert.Equal("M2", w_Tache.Code_Ressource);
            Assert.Equal(45, w_Tache.Duree_Reglage_Prevue);
            Assert.Equal(45, w_Tache.Calcul_Temps_Reglage_Automatique());

            w_Avertissements = null;
            w_strMessage = null;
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
            w_oPlanning.dsLien.LIEN.Rows.Add(1L, 3L, (short)0, 0);
            w_oPlanning.dsLien.LIEN.Rows.Add(2L, 3L, (short)0, 0);

            Assert.True(w_Tache.TestReportTachePrecedentes(Lundi.AddHours(9.5), null));
            Assert.False(w_Tache.TestReportTachePrecedentes(Lundi.AddHours(9.5), Lundi.AddHours(9)));
            Assert.Equal(Lundi.AddHours(9), w_Tache.GetDate_TacheVerrouilleCommencee(false, false, false));
            Assert.Equal(DateTime.MaxValue, w_Tache.GetDate_TacheVerrouilleCommencee(true, false, false));
            long w_IdBloquante = 0;
            DateTime w_dteLimite = DateTime.MinValue;
            Assert.True(w_Tache.GetTachePrecedenteCommencerVerrouillee(ref w_IdBloquante, ref w_dteLimite));
            Assert.Equal((1L, Lundi.AddHours(9)), (w_IdBloquante, w_dteLimite));

            // Posée à 11 h 30 sur M1, elle chevauche la tâche de 12 h : elle passe après, ou finit avant.
            w_Tache.Assigne_Date_Debut_Tache(Lundi.AddHours(11.5), false);
            Assert.Equal(Lundi.AddHours(11), w_Tache.Chevauchement(false, false));
            Assert.Equal(Lundi.AddHours(13), w_Tache.Chevauchement(true, true));
            Assert.Equal(Lundi.AddHours(13), w_Tache.Date_Debut_Tache);
            Assert.Equal(Lundi.AddHours(12), w_Tache.getDateChevauchements(Lundi.AddHours(12.5), true));
            Assert.False(w_Tache.Est_Dans_Gamme(w_Autre.Identifiant));
            Assert.True(w_Tache.Est_Dans_Gamme(w_Commencee.Identifiant));
        }
    }
}
