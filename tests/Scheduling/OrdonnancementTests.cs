/*
 * Runs the V3 scheduler on very small plannings and checks the dates it writes back into the task
 * rows. Planning, Tache and Lien build the data. Parametres fills a cla_interface, Ordonnancer
 * runs claAppOrdonnancement.ordonnancer, and Projeter_Meilleure ranks the solutions and projects
 * the best one onto the rows. A solution must be projected before any task date is read. The
 * weight orders differ between the two steps: Parametres takes Cmax, Lmax, ETi, EUi, while
 * trierSolutions takes Lmax, Cmax, ETi, EUi, so (1,0,0,0) for the run and (0,1,0,0) for the
 * ranking both weight Cmax.
 */
using System;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;
using directplanning.vsordo3;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>
    /// L'ordonnancement V3 sur de petits plannings : ressources R1 et R2 du groupe G sans calendrier (temps
    /// continu), début de l'ordonnancement T0. Les paramètres sont donnés comme frmOrdonnancementV3 les donne.
    /// </summary>
    public class OrdonnancementTests
    {
        private static readonly DateTime T0 = new DateTime(2026, 3, 2, 8, 0, 0);

        /// <summary>
        /// Adds R1 and R2 in group G unless the planning already has them, so a planning from the
        /// calendar helper keeps its own resources. Also sets the schedule start to T0, which
        /// callers may overwrite.
        /// </summary>
        private static ClaAppPlanning Planning(ClaAppPlanning p_oPlanning = null)
        {
            var w_oPlanning = p_oPlanning ?? new ClaAppPlanning(new claBag(), false);
            w_oPlanning.SysRegistre.Date_Debut_Ordonnancement = T0;
            foreach (string w_strCode in new[] { "R1", "R2" })
            {
                if (w_oPlanning.dsRessource.RESSOURCE.Rows.Find(w_strCode) != null)
                    continue;
                var w_Row = w_oPlanning.dsRessource.RESSOURCE.NewRow();
                w_Row["COD_RESSOURCE"] = w_strCode;
                w_Row["LIB_RESSOURCE"] = w_strCode;
                w_Row["COD_GROUPE_RESSOURCE"] = "G";
                w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Row);
            }
            return w_oPlanning;
        }

        /// <summary>Tâche placée à p_intDebut minutes après T0 ; p_intEcheance donne sa fin au plus tard.</summary>
        private static dsTache1.TACHERow Tache(ClaAppPlanning p_oPlanning, long p_Id, string p_strRessource, int p_intDebut, int p_intDuree, int? p_intEcheance = null, bool p_blnVerrouillee = false)
        {
            // Both dates are minute offsets from T0, and DUREE_TACHE_PLANIFIEE holds the same
            // duration. DATE_FIN_PLUS_TARD_SAISIE is set only when a due offset is given.
            var w_Row = (dsTache1.TACHERow)p_oPlanning.dsTache.TACHE.NewRow();
            w_Row.ID_TACHE = p_Id;
            w_Row.LIB_TACHE = "T" + p_Id;
            w_Row.COD_RESSOURCE = p_strRessource;
            w_Row.DATE_DEBUT_TACHE = T0.AddMinutes(p_intDebut);
            w_Row.DATE_FIN_TACHE = T0.AddMinutes(p_intDebut + p_intDuree);
            w_Row.DUREE_TACHE_PLANIFIEE = p_intDuree;
            w_Row.FLAG_TACHE_VERROUILLEE = p_blnVerrouillee;
            if (p_intEcheance.HasValue)
                w_Row["DATE_FIN_PLUS_TARD_SAISIE"] = T0.AddMinutes(p_intEcheance.Value);
            p_oPlanning.dsTache.TACHE.Rows.Add(w_Row);
            return w_Row;
        }

        /// <summary>
        /// Links source to destination with DUREE_LIEN as the offset. The first test expects the
        /// destination to start that many minutes after the source ends.
        /// </summary>
        private static void Lien(ClaAppPlanning p_oPlanning, long p_Source, long p_Destination, int p_intDecalage)
        {
            var w_Row = p_oPlanning.dsLien.LIEN.NewLIENRow();
            w_Row.ID_TACHE_SOURCE = p_Source;
            w_Row.ID_TACHE_DESTINATION = p_Destination;
            w_Row.TYPE_LIEN = 1;
            w_Row.DUREE_LIEN = p_intDecalage;
            p_oPlanning.dsLien.LIEN.AddLIENRow(w_Row);
        }

        /// <summary>Paramètres d'un lancement par ligne de poids (ordre Cmax, Lmax, ETi, EUi), comme Action_Ordonnancer.</summary>
        private static cla_interface Parametres(bool p_blnFlexible, params double[][] p_Poids)
        {
            var w_param = new cla_interface();
            w_param.init();
            // There is one launch per weight line. All four criteria are active, and each launch
            // takes its own line of weights.
            w_param.ts_nbLaunch = p_Poids.Length;
            w_param.ts_nbCriteres = 4;
            w_param.allocation();
            for (int k = 0; k < 4; k++)
                w_param.critereActif[k] = true;
            for (int i = 0; i < p_Poids.Length; i++)
                w_param.ts_alphas[i] = p_Poids[i];
            // Small iteration and generation limits keep each search short.
            w_param.ts_nbIterMax = 50;
            w_param.ts_nbIterSansAmelMax = 10;
            w_param.ts_tailleListe = -1;
            w_param.activerFlexible = p_blnFlexible;
            w_param.ag_N = 10;
            w_param.ag_nbGenMax = 10;
            w_param.ag_nbGenSansAmelMax = 5;
            w_param.ag_probaMutation = 20;
            return w_param;
        }

        /// <summary>
        /// ordonnancer takes the planning and the parameters by reference. It must return true,
        /// with Last_Error shown otherwise, and the parameters must then report ordoTermine.
        /// </summary>
        private static claAppOrdonnancement Ordonnancer(ClaAppPlanning p_oPlanning, cla_interface p_param, bool p_blnAG = false)
        {
            var w_oOrdo = new claAppOrdonnancement(p_oPlanning.Bag, ref p_oPlanning);
            Assert.True(w_oOrdo.ordonnancer(ref p_param, ref p_blnAG), w_oOrdo.Last_Error);
            Assert.True(p_param.ordoTermine);
            return w_oOrdo;
        }

        /// <summary>Projette la solution classée première pour les poids donnés (ordre Lmax, Cmax, ETi, EUi de l'écran).</summary>
        private static int Projeter_Meilleure(claAppOrdonnancement p_oOrdo, params double[] p_alphasEcran)
        {
            double[] w_Qualite = null;
            // trierSolutions fills w_Qualite and returns the solution indexes ranked for these
            // weights. afficherSolution then writes the first solution's dates and resources back
            // into the task rows.
            int[] w_Ordre = p_oOrdo.trierSolutions(ref p_alphasEcran, ref w_Qualite, int.MaxValue);
            p_oOrdo.afficherSolution(w_Ordre[0]);
            return w_Ordre[0];
        }

        [Fact]
        public void Tasks_are_packed_from_the_start_one_at_a_time_per_resource_after_their_links()
        {
            var w_oPlanning = Planning();
            // a (60 min) and b (30 min) share R1, while c (45 min) is alone on R2 but follows a
            // through a 15-minute link.
            var a = Tache(w_oPlanning, 1, "R1", 300, 60);
            var b = Tache(w_oPlanning, 2, "R1", 500, 30);
            var c = Tache(w_oPlanning, 3, "R2", 0, 45);
            Lien(w_oPlanning, 1, 3, 15);

            var w_oOrdo = Ordonnancer(w_oPlanning, Parametres(false, new double[] { 1, 0, 0, 0 }));
            Projeter_Meilleure(w_oOrdo, 0, 1, 0, 0);

            // Minimising Cmax packs R1 from T0 with no overlap. Whatever order R1 takes, c starts
            // 15 minutes after a ends and keeps its 45 minutes.
            Assert.Equal(T0, new[] { a.DATE_DEBUT_TACHE, b.DATE_DEBUT_TACHE }.Min());
            Assert.True(a.DATE_FIN_TACHE <= b.DATE_DEBUT_TACHE || b.DATE_FIN_TACHE <= a.DATE_DEBUT_TACHE);
            Assert.Equal(a.DATE_FIN_TACHE.AddMinutes(15), c.DATE_DEBUT_TACHE);
            Assert.Equal(45, (c.DATE_FIN_TACHE - c.DATE_DEBUT_TACHE).TotalMinutes);
        }

        [Fact]
        public void The_search_puts_the_urgent_task_first_and_the_ranking_follows_the_weights()
        {
            var w_oPlanning = Planning();
            // The long task (240 min, due at 1000) comes first, and the urgent one (30 min, due at
            // 60) follows it.
            var w_Longue = Tache(w_oPlanning, 1, "R1", 0, 240, 1000);
            var w_Urgente = Tache(w_oPlanning, 2, "R1", 240, 30, 60);
            var w_param = Parametres(false, new double[] { 0, 0, 0, 1 });

            var w_oOrdo = Ordonnancer(w_oPlanning, w_param);

            Assert.True(w_oOrdo.isSolutionInitiale(0));
            // In the initial solution the urgent task ends at 270. Cmax is 270, Lmax is 270 − 60 =
            // 210, ETi is also 210 and EUi is 1.
            Assert.Equal(new double[] { 270, 210, 210, 1 }, new[] { w_param.Cmax[0], w_param.Lmax[0], w_param.ETi[0], w_param.EUi[0] });
            // Ranking on EUi alone picks a searched solution with the urgent task first. It runs
            // from 0 to 30 and the long task from 30 to 270, so EUi drops to 0 while Cmax stays
            // 270.
            int w_Meilleure = Projeter_Meilleure(w_oOrdo, 0, 0, 0, 1);
            Assert.False(w_oOrdo.isSolutionInitiale(w_Meilleure));
            Assert.Equal(0, w_param.EUi[w_Meilleure]);
            Assert.Equal(T0, w_Urgente.DATE_DEBUT_TACHE);
            Assert.Equal(T0.AddMinutes(30), w_Longue.DATE_DEBUT_TACHE);
            // f_OrdoFlexibleInteger2Date maps the integer Cmax back to a date, so 270 gives T0
            // plus 270 minutes.
            Assert.Equal(T0.AddMinutes(270), w_oOrdo.f_OrdoFlexibleInteger2Date((int)w_param.Cmax[w_Meilleure]));
        }

        [Fact]
        public void A_locked_task_keeps_its_dates_and_the_others_go_around_it()
        {
            var w_oPlanning = Planning();
            // Locked from 60 to 120 on R1, which leaves a 60-minute gap before it.
            var w_Verrou = Tache(w_oPlanning, 1, "R1", 60, 60, p_blnVerrouillee: true);
            var w_Petite = Tache(w_oPlanning, 2, "R1", 200, 30);
            var w_Grande = Tache(w_oPlanning, 3, "R1", 300, 90);

            var w_oOrdo = Ordonnancer(w_oPlanning, Parametres(false, new double[] { 1, 0, 0, 0 }));
            Projeter_Meilleure(w_oOrdo, 0, 1, 0, 0);

            // The 30-minute task fits in the gap from T0. The 90-minute task does not fit, so it
            // starts at 120, right after the locked task.
            Assert.Equal(T0.AddMinutes(60), w_Verrou.DATE_DEBUT_TACHE);
            Assert.Equal(T0, w_Petite.DATE_DEBUT_TACHE);
            Assert.Equal(T0.AddMinutes(120), w_Grande.DATE_DEBUT_TACHE);
        }

        [Fact]
        public void Flexible_assignment_moves_a_task_to_a_free_resource_of_the_group()
        {
            var w_oPlanning = Planning();
            var a = Tache(w_oPlanning, 1, "R1", 0, 120);
            var b = Tache(w_oPlanning, 2, "R1", 120, 120);

            // With flexible assignment on, two 120-minute tasks on R1 can be split across R1 and
            // R2 of group G, and both start at T0.
            var w_oOrdo = Ordonnancer(w_oPlanning, Parametres(true, new double[] { 1, 0, 0, 0 }));
            Projeter_Meilleure(w_oOrdo, 0, 1, 0, 0);

            Assert.NotEqual(a.COD_RESSOURCE, b.COD_RESSOURCE);
            Assert.Equal(T0, a.DATE_DEBUT_TACHE);
            Assert.Equal(T0, b.DATE_DEBUT_TACHE);
        }

        [Fact]
        public void Work_time_follows_the_resource_calendar()
        {
            var w_oPlanning = Planning(Tests.Calendars.CalendriersTestHelper.Planning());
            // The start moves to 9:00 on the calendar helper's Monday, and that planning's own
            // resources are kept.
            w_oPlanning.SysRegistre.Date_Debut_Ordonnancement = Tests.Calendars.CalendriersTestHelper.Lundi.AddHours(9);
            var w_Row = Tache(w_oPlanning, 1, "R1", 0, 120);

            var w_oOrdo = Ordonnancer(w_oPlanning, Parametres(false, new double[] { 1, 0, 0, 0 }));
            // Projects the initial solution directly, without ranking.
            w_oOrdo.afficherSolution(0);

            // 120 minutes of work from 9:00 end at 11:15. The 15 minutes beyond continuous time
            // come from the resource calendar.
            Assert.Equal(Tests.Calendars.CalendriersTestHelper.Lundi.AddHours(11).AddMinutes(15), w_Row.DATE_FIN_TACHE);
        }

        [Fact]
        public void The_genetic_phase_adds_solutions_or_is_switched_off_when_nothing_can_move()
        {
            var w_oPlanning = Planning();
            Tache(w_oPlanning, 1, "R1", 0, 60, 200);
            Tache(w_oPlanning, 2, "R1", 60, 60, 100);
            Tache(w_oPlanning, 3, "R1", 120, 30, 30);
            // Two weight lines give two launches. With three tasks that have due dates, the
            // genetic phase runs to completion without failing.
            var w_param = Parametres(false, new double[] { 1, 0, 0, 0 }, new double[] { 0, 0, 1, 0 });
            Ordonnancer(w_oPlanning, w_param, true);
            Assert.True(w_param.ag_termine);
            Assert.False(w_param.ag_echec);

            // A single task leaves nothing to reorder. The genetic phase reports ag_echec, and
            // ordonnancer clears the w_blnAG flag passed by reference.
            var w_oSeule = Planning();
            Tache(w_oSeule, 1, "R1", 0, 60);
            var w_paramSeul = Parametres(false, new double[] { 1, 0, 0, 0 });
            var w_oOrdo = new claAppOrdonnancement(w_oSeule.Bag, ref w_oSeule);
            bool w_blnAG = true;
            Assert.True(w_oOrdo.ordonnancer(ref w_paramSeul, ref w_blnAG));
            Assert.True(w_paramSeul.ag_echec);
            Assert.False(w_blnAG);
        }

        [Fact]
        public void A_stop_asked_before_the_search_keeps_only_the_initial_solution()
        {
            var w_oPlanning = Planning();
            Tache(w_oPlanning, 1, "R1", 0, 240, 1000);
            Tache(w_oPlanning, 2, "R1", 240, 30, 60);
            var w_param = Parametres(false, new double[] { 0, 0, 0, 1 });
            // A stop requested before the run leaves only the initial solution, and the genetic
            // phase never starts. The run still returns true and reports ordoTermine.
            w_param.arretDemande = true;

            var w_oOrdo = Ordonnancer(w_oPlanning, w_param, true);

            Assert.Equal(1, w_param.nbSolutions);
            Assert.True(w_oOrdo.isSolutionInitiale(0));
            Assert.False(w_param.ag_commence);
        }

        [Fact]
        public void Link_cycles_unknown_resources_and_empty_plannings_are_refused()
        {
            var w_oCycle = Planning();
            Tache(w_oCycle, 1, "R1", 0, 60);
            Tache(w_oCycle, 2, "R2", 0, 60);
            Lien(w_oCycle, 1, 2, 0);
            Lien(w_oCycle, 2, 1, 0);
            var w_param = Parametres(false, new double[] { 1, 0, 0, 0 });
            bool w_blnAG = false;
            // Two zero-offset links in opposite directions form a cycle, and ordonnancer throws
            // cla_ordoException with code -8. The same w_param and w_blnAG are reused for all
            // three runs.
            Assert.Equal(-8, Assert.Throws<cla_ordoException>(() => new claAppOrdonnancement(w_oCycle.Bag, ref w_oCycle).ordonnancer(ref w_param, ref w_blnAG)).code);

            var w_oInconnue = Planning();
            Tache(w_oInconnue, 1, "R9", 0, 60);
            // Task 1 refers to R9, which is not in RESSOURCE. The exception carries code -1, the
            // task id in code_ope and the resource code in code_machine.
            var w_Erreur = Assert.Throws<cla_ordoException>(() => new claAppOrdonnancement(w_oInconnue.Bag, ref w_oInconnue).ordonnancer(ref w_param, ref w_blnAG));
            Assert.Equal(-1, w_Erreur.code);
            Assert.Equal(1, w_Erreur.code_ope);                 // la fenêtre en fait « tâche en cause » et « ressource en cause »
            Assert.Equal("R9", w_Erreur.code_machine);

            var w_oVide = Planning();
            var w_oOrdo = new claAppOrdonnancement(w_oVide.Bag, ref w_oVide);
            // An empty planning does not throw; ordonnancer returns false and sets Last_Error.
            Assert.False(w_oOrdo.ordonnancer(ref w_param, ref w_blnAG));
            Assert.NotEmpty(w_oOrdo.Last_Error);
        }

        [Fact]
        public void Weight_lines_are_kept_per_search_quality_and_numbered_from_one()
        {
            var w_oSysReg = Planning().SysRegistre;
            var w_Liste = new COL_COEFF_ORDO_V3
            {
                new COEFF_ORDO_V3 { ID_LIGNE = 0, COEFF_CMAX = 0.25m, COEFF_LMAX = 0.25m, COEFF_ETI = 0.25m, COEFF_EUI = 0.25m },
                new COEFF_ORDO_V3 { ID_LIGNE = 1, COEFF_CMAX = 1, COEFF_LMAX = 0, COEFF_ETI = 0.7m, COEFF_EUI = 0 },
            };
            // Two weight lines, given with identifiers 0 and 1, are stored under search quality 3.
            w_oSysReg.Set_Tous_Coefficient_Ordo_V3(3, w_Liste);

            // Nothing was stored under quality 2, so each quality keeps its own lines.
            Assert.Empty(w_oSysReg.Get_Tous_Coefficient_Ordo_V3(2));
            COEFF_ORDO_V3 w_Ligne = w_oSysReg.Get_Coefficient_Ordo_V3(3, 2);
            Assert.Equal(new object[] { 2, 1m, 0m, 0.7m, 0m }, new object[] { w_Ligne.ID_LIGNE, w_Ligne.COEFF_CMAX, w_Ligne.COEFF_LMAX, w_Ligne.COEFF_ETI, w_Ligne.COEFF_EUI });
            COL_COEFF_ORDO_V3 w_Relue = w_oSysReg.Get_Tous_Coefficient_Ordo_V3(3);
            w_Relue.Remove(w_Ligne);
            w_oSysReg.Set_Tous_Coefficient_Ordo_V3(3, w_Relue);
            Assert.Equal(0.25m, w_oSysReg.Get_Tous_Coefficient_Ordo_V3(3).Single().COEFF_CMAX);
        }
    }
}
