using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.Charts.ChartsTestHelper;

namespace Tests.Resources
{
    /// <summary>
    /// Ce que claListeTacheRessource (qui attend la fenêtre principale pour entrer dans le build)
    /// contrôle avant d'enregistrer une tâche dont le réglage a été recalculé.
    /// </summary>
    public class ListeTacheRessourceTests
    {
        [Fact]
        public void A_task_that_its_calendar_stretches_far_beyond_its_duration_is_an_aberrant_interval()
        {
            ClaAppPlanning w_oPlanning = Planning();
            Tache(w_oPlanning, 1, "R1", Lundi.AddHours(9), Lundi.AddHours(10)).DUREE_PASSAGE_PLANIFIEE = 60;
            claAppGestionTache w_Tache = null;
            Assert.True(claAppGestionTache.Factory(w_oPlanning, 1, ref w_Tache));
            System.Func<System.DateTime, int, int, string, System.DateTime> w_fnFin = w_oPlanning.Chrono.Calendrier_DureePlus_TempsReglageInclus;
            double w_dblNiveau3 = w_oPlanning.SysRegistre.Facteur_Appel_Niveau3E, w_dblNiveau2 = w_oPlanning.SysRegistre.Facteur_Appel_Niveau2E;

            Assert.Null(w_Tache.Test_Asnerie_Intervalle(w_fnFin, w_dblNiveau3, w_dblNiveau2, Lundi.AddHours(9), "CAL1"));
            // Lundi 16 h 30 : fin mardi 8 h 30, 16 fois l'heure de travail.
            Assert.StartsWith("Niveau 2", w_Tache.Test_Asnerie_Intervalle(w_fnFin, w_dblNiveau3, w_dblNiveau2, Lundi.AddHours(16.5), "CAL1"));
            // Vendredi 16 h 30 : fin lundi 8 h 30, 64 fois.
            Assert.StartsWith("Niveau 3", w_Tache.Test_Asnerie_Intervalle(w_fnFin, w_dblNiveau3, w_dblNiveau2, Lundi.AddDays(4).AddHours(16.5), "CAL1"));
            // Un calendrier sans temps de travail ne place pas la tâche.
            Assert.Contains("AUCUN", w_Tache.Test_Asnerie_Intervalle(w_fnFin, w_dblNiveau3, w_dblNiveau2, Lundi.AddHours(9), "AUCUN"));
        }


        /// <summary>
        /// La fenêtre d'ordonnancement de la ressource R1 (calendrier CAL1), ouverte par la fenêtre principale
        /// sur les tâches planifiées 1 (9 h), 2 (8 h), 3 (11 h), d'une heure chacune ; p_Action la reçoit.
        /// </summary>
        private static void Ordonnancer_R1(Action<frmMain, frmOrdonnancerRessource> p_Action)
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Nouveau(eTypePlanning.eOrdonnancement);
            w_oPlanning.Creation_Enregistrements_Base();
            w_oPlanning.Creation_Enregistrement_base_calendriers();
            var w_oCalendrier = Tests.Calendars.CalendriersTestHelper.Planning();
            w_oPlanning.dsCalendrier.Merge(w_oCalendrier.dsCalendrier);
            w_oPlanning.dsRessource.Merge(w_oCalendrier.dsRessource);
            // La fenêtre montre les tâches à venir : lundi prochain, sur l'année de CAL1 qui le porte.
            DateTime w_dteLundi = DateTime.Today.AddDays(7 - ((int)DateTime.Today.DayOfWeek + 6) % 7);
            if (w_oPlanning.dsCalendrier.CALENDRIER_ANNEE.Rows.Find(new object[] { "CAL1", (short)w_dteLundi.Year }) == null)
                w_oPlanning.dsCalendrier.CALENDRIER_ANNEE.Rows.Add(w_oPlanning.dsCalendrier.CALENDRIER_ANNEE.Rows[0].ItemArray.Select((v, i) => i == w_oPlanning.dsCalendrier.CALENDRIER_ANNEE.Columns["ANNEE"].Ordinal ? (object)(short)w_dteLundi.Year : v).ToArray());
            foreach (var (w_Id, w_intHeure) in new[] { (1L, 9), (2L, 8), (3L, 11) })
            {
                var w_Row = (dsTache1.TACHERow)w_oPlanning.dsTache.TACHE.NewRow();
                w_Row.ID_TACHE = w_Id;
                w_Row.LIB_TACHE = "T" + w_Id;
                w_Row.COD_RESSOURCE = "R1";
                w_Row.DATE_DEBUT_TACHE = w_dteLundi.AddHours(w_intHeure);
                w_Row.DATE_FIN_TACHE = w_Row.DATE_DEBUT_TACHE.AddHours(1);
                w_Row.DUREE_PASSAGE_PREVUE = 60;
                w_Row.DUREE_TACHE_PLANIFIEE = 60;
                w_oPlanning.dsTache.TACHE.Rows.Add(w_Row);
            }
            string w_strDossier = Path.Combine(Path.GetTempPath(), "dp-ltr-" + Guid.NewGuid().ToString("N"));
            string w_strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", w_strDossier);
            Directory.CreateDirectory(w_strDossier);
            var w_Fichier = new claFileInfo { Est_Fichier = true, FilePath = Path.Combine(w_strDossier, "presse.dpl2"), Nom_Courant = "Presse" };
            Assert.True(w_oPlanning.EnregistrerSous(w_Fichier), w_oPlanning.DerniereErreur);
            frmMain w_frmMain = Tests.Start.FenetrePrincipaleTests.Demarrer(new claBag());
            try
            {
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frmMain.Fichier_Ouvrir_DocumentRecent(w_Fichier));
                w_frmMain.IMW_Action_Ordonnancer_Ressource("R1");
                p_Action(w_frmMain, Application.OpenForms.OfType<frmOrdonnancerRessource>().Single());
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frmMain);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", w_strAncien);
                Directory.Delete(w_strDossier, true);
            }
        }

        /// <summary>Le contrôleur de la fenêtre d'ordonnancement, qui bâtit la liste des tâches de la ressource.</summary>
        private static claControleurOrdonnancement Controleur(frmOrdonnancerRessource p_frm)
        {
            return (claControleurOrdonnancement)typeof(frmOrdonnancerRessource).GetField("_oControleur", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(p_frm);
        }

        /// <summary>Les tâches de la liste à partir de p_Premier, en suivant les suivantes (quatre au plus : une chaîne en boucle s'arrête).</summary>
        private static long[] Chaine(claItemListeTacheRessource p_Premier)
        {
            var w_lstIds = new List<long>();
            for (var w_Item = p_Premier; w_Item != null && w_lstIds.Count < 4; w_Item = w_Item.ItemSuivant)
                w_lstIds.Add(w_Item.Tache.Identifiant);
            return w_lstIds.ToArray();
        }

        /// <summary>Les tâches de R1 dans l'ordre de leurs débuts (sans aide à la planification, elles peuvent se chevaucher).</summary>
        private static long[] Ordre(frmMain p_frmMain)
        {
            return p_frmMain.Planning.dsTache.TACHE.Where(t => t.COD_RESSOURCE == "R1").OrderBy(t => t.DATE_DEBUT_TACHE).Select(t => t.ID_TACHE).ToArray();
        }

        [Fact]
        public void The_resource_window_lists_the_resource_s_tasks_in_date_order_and_its_up_and_down_buttons_move_the_selected_task_one_place()
        {
            Ordonnancer_R1((w_frmMain, w_frm) =>
            {
                // La liste des tâches de R1 que le contrôleur de la fenêtre bâtit (Changer_Ressource), dans l'ordre des dates.
                var w_oControleur = Controleur(w_frm);
                w_oControleur.Clear();
                w_oControleur.Changer_Ressource("R1");
                Assert.Equal(new long[] { 2, 1, 3 }, Chaine(w_oControleur.ListeTaches.Premier));

                // Monter la 3 (la dernière) la passe avant la 1 ; la descendre la repasse après.
                w_frm.Changement_Selection(new List<long> { 3 });
                Assert.Empty(Tests.Start.FenetrePrincipaleTests.Fenetres(f => f.Close(), () => w_frm.btn_Monter_Selection.PerformClick()));
                Assert.Equal(new long[] { 2, 3, 1 }, Ordre(w_frmMain));

                w_frm.Changement_Selection(new List<long> { 3 });
                Assert.Empty(Tests.Start.FenetrePrincipaleTests.Fenetres(f => f.Close(), () => w_frm.btn_Descendre_Selection.PerformClick()));
                Assert.Equal(new long[] { 2, 1, 3 }, Ordre(w_frmMain));
            });
        }

        [Fact]
        public void Moving_a_task_before_the_task_that_already_follows_it_leaves_the_resource_s_tasks_in_their_order()
        {
            Ordonnancer_R1((w_frmMain, w_frm) =>
            {
                var w_oControleur = Controleur(w_frm);
                w_oControleur.Clear();
                w_oControleur.Changer_Ressource("R1");
                claItemListeTacheRessource w_Item2 = w_oControleur.ListeTaches.Premier;

                // La 2 passe avant la 1, qui la suit déjà : la 2 ne devient ni sa propre précédente ni sa propre suivante.
                w_oControleur.RemonterTache(w_Item2, w_Item2.ItemSuivant);
                Assert.Null(w_Item2.ItemPrecedent);
                Assert.Equal(new long[] { 2, 1, 3 }, Chaine(w_Item2));
            });
        }

        [Fact]
        public void Moving_the_first_task_to_first_position_leaves_the_resource_s_tasks_in_their_order()
        {
            Ordonnancer_R1((w_frmMain, w_frm) =>
            {
                var w_oControleur = Controleur(w_frm);
                w_oControleur.Clear();
                w_oControleur.Changer_Ressource("R1");
                claItemListeTacheRessource w_Item2 = w_oControleur.ListeTaches.Premier;

                // La 2, déjà la première, reste suivie de la 1 puis de la 3, et la 1 la garde pour précédente.
                Assert.True(w_oControleur.ListeTaches.Deplace_Item_Premiere_Position(w_Item2));
                Assert.Equal(new long[] { 2, 1, 3 }, Chaine(w_oControleur.ListeTaches.Premier));
                Assert.Same(w_Item2, w_Item2.ItemSuivant.ItemPrecedent);
            });
        }

        [Fact]
        public void A_task_moved_to_first_position_is_followed_by_the_former_first_task_which_starts_after_it()
        {
            Ordonnancer_R1((w_frmMain, w_frm) =>
            {
                var w_oControleur = Controleur(w_frm);
                w_oControleur.Clear();
                w_oControleur.Changer_Ressource("R1");
                claItemListeTacheRessource w_Item3 = w_oControleur.ListeTaches.Premier.ItemSuivant.ItemSuivant;

                // La 3 (11 h) passe en tête : la 2 (8 h), l'ancienne première, puis la 1 sont replacées après elle.
                Assert.True(w_oControleur.ListeTaches.Deplace_Item_Premiere_Position(w_Item3));
                Assert.Equal(new long[] { 3, 2, 1 }, Chaine(w_oControleur.ListeTaches.Premier));
                Assert.Equal(new long[] { 3, 2, 1 }, Ordre(w_frmMain));
            });
        }

        [Fact]
        public void The_first_task_switched_out_of_the_planned_tasks_and_back_goes_first_again_before_the_others()
        {
            Ordonnancer_R1((w_frmMain, w_frm) =>
            {
                var w_oControleur = Controleur(w_frm);
                w_oControleur.Clear();
                w_oControleur.Changer_Ressource("R1");

                // La 2, la première, sortie des tâches planifiées : la liste commence par la 1 ; remise en tête : 2, 1, 3.
                Assert.True(w_oControleur.Bascule_Item_Avant(2, -1));
                Assert.Equal(new long[] { 1, 3 }, Chaine(w_oControleur.ListeTaches.Premier));
                Assert.True(w_oControleur.Bascule_Item_Avant(2, -1));
                Assert.Equal(new long[] { 2, 1, 3 }, Chaine(w_oControleur.ListeTaches.Premier));
            });
        }

        [Fact]
        public void A_task_inserted_after_another_follows_it_and_the_tasks_that_followed_it_come_next()
        {
            Ordonnancer_R1((w_frmMain, w_frm) =>
            {
                var w_oControleur = Controleur(w_frm);
                w_oControleur.Clear();
                w_oControleur.Changer_Ressource("R1");
                claItemListeTacheRessource w_Item2 = w_oControleur.ListeTaches.Premier, w_Item1 = w_Item2.ItemSuivant, w_Item3 = w_Item1.ItemSuivant;
                // La 3 insérée après la 2 : 2, 3, 1 ; puis la 2 insérée après la 1, la dernière : 3, 1, 2.
                Assert.True(w_oControleur.ListeTaches.Insert_Item_Apres(w_Item3, w_Item2));
                Assert.Equal(new long[] { 2, 3, 1 }, Chaine(w_Item2));
                Assert.True(w_oControleur.ListeTaches.Insert_Item_Apres(w_Item2, w_Item1));
                Assert.Equal(new long[] { 3, 1, 2 }, Chaine(w_Item3));
            });
        }

        [Fact]
        public void Moving_a_task_before_the_first_task_makes_it_the_first_and_moving_the_first_task_away_makes_the_next_one_first()
        {
            Ordonnancer_R1((w_frmMain, w_frm) =>
            {
                var w_oControleur = Controleur(w_frm);
                w_oControleur.Clear();
                w_oControleur.Changer_Ressource("R1");
                claItemListeTacheRessource w_Item2 = w_oControleur.ListeTaches.Premier, w_Item1 = w_Item2.ItemSuivant, w_Item3 = w_Item1.ItemSuivant;

                // La 1 passe avant la 2, la première : la liste commence par la 1 ; puis la 1 passe avant la 3 : elle commence par la 2.
                w_oControleur.RemonterTache(w_Item1);
                Assert.Equal(new long[] { 1, 2, 3 }, Chaine(w_oControleur.ListeTaches.Premier));
                w_oControleur.RemonterTache(w_Item1, w_Item3);
                Assert.Equal(new long[] { 2, 1, 3 }, Chaine(w_oControleur.ListeTaches.Premier));
            });
        }

        [Fact]
        public void Moving_the_first_task_after_the_next_one_makes_the_next_one_first()
        {
            Ordonnancer_R1((w_frmMain, w_frm) =>
            {
                var w_oControleur = Controleur(w_frm);
                w_oControleur.Clear();
                w_oControleur.Changer_Ressource("R1");

                // Descendre la 2, la première, la passe après la 1 : la liste commence par la 1.
                w_oControleur.DescendreTache(w_oControleur.ListeTaches.Premier);
                Assert.Equal(new long[] { 1, 2, 3 }, Chaine(w_oControleur.ListeTaches.Premier));
            });
        }

        [Fact]
        public void Searching_by_date_finds_the_task_that_starts_first_at_or_after_the_date_whatever_the_moves()
        {
            Ordonnancer_R1((w_frmMain, w_frm) =>
            {
                var w_oControleur = Controleur(w_frm);
                w_oControleur.Clear();
                w_oControleur.Changer_Ressource("R1");
                DateTime w_dteLundi = w_oControleur.ListeTaches.Premier.Tache.Date_Debut_Tache.Date;

                // Monter la 3 avant la 1 : la 3 commence à 9 h, la 1 à 10 h.
                w_oControleur.RemonterTache(w_oControleur.ListeTaches.Premier.ItemSuivant.ItemSuivant);
                Assert.Equal(3, w_oControleur.ListeTaches.FindFirstByDate(w_dteLundi.AddHours(9)).Tache.Identifiant);
            });
        }

        [Fact]
        public void Inserting_the_first_task_after_another_makes_the_task_that_followed_it_first()
        {
            Ordonnancer_R1((w_frmMain, w_frm) =>
            {
                var w_oControleur = Controleur(w_frm);
                w_oControleur.Clear();
                w_oControleur.Changer_Ressource("R1");
                claItemListeTacheRessource w_Item2 = w_oControleur.ListeTaches.Premier;

                // La 2, la première, insérée après la 1 : la liste commence par la 1.
                Assert.True(w_oControleur.ListeTaches.Insert_Item_Apres(w_Item2, w_Item2.ItemSuivant));
                Assert.Equal(new long[] { 1, 2, 3 }, Chaine(w_oControleur.ListeTaches.Premier));
            });
        }

        [Fact]
        public void With_right_snapping_the_last_task_of_the_resource_ends_with_the_planning_window_whatever_the_task_before_it_lasts()
        {
            Ordonnancer_R1((w_frmMain, w_frm) =>
            {
                var w_oControleur = Controleur(w_frm);
                // Calage à droite (ce que l'aide à la planification règle) sur une fenêtre qui finit lundi à 17 h ; la 2 dure deux heures, les autres une.
                w_frmMain.Planning.dsTache.TACHE.FindByID_TACHE(2).DUREE_PASSAGE_PREVUE = 120;
                foreach (dsTache1.TACHERow w_Row in w_frmMain.Planning.dsTache.TACHE)
                    w_Row.DUREE_PASSAGE_PLANIFIEE = w_Row.DUREE_PASSAGE_PREVUE;
                w_oControleur.Clear();
                w_oControleur.Changer_Ressource("R1");
                w_oControleur.ListeTaches.TypeCalage = (short)enumTypeCalage.DROITE;
                DateTime w_dteLundi = w_oControleur.ListeTaches.Premier.Tache.Date_Debut_Tache.Date;
                w_frmMain.Planning.SysRegistre.Date_Fin_Aide_Planification = w_dteLundi.AddHours(17);

                // Monter la 1 avant la 2 : la 3, dernière après la 2, finit avec la fenêtre.
                w_oControleur.RemonterTache(w_oControleur.ListeTaches.Premier.ItemSuivant);
                Assert.Equal(w_dteLundi.AddHours(16), w_frmMain.Planning.dsTache.TACHE.FindByID_TACHE(3).DATE_DEBUT_TACHE);
            });
        }
    }
}
