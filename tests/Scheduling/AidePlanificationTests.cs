using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Tests.Gantt;
using Tests.Start;
using Xunit;
using static Tests.Start.RubanAidePlanificationTests;

namespace Tests.Scheduling
{
    /// <summary>
    /// L'aide à la planification, les regroupements, la planification par une liste et les méthodes de calcul, depuis
    /// le ruban de la fenêtre principale, sur six tâches de deux machines (calendrier continu) : la gamme T1 (M1, 8 h - 10 h)
    /// → T2 (M2, 8 h - 10 h, lien de 30 min) → T3 (M1, 12 h - 14 h, à finir mardi 18 h) ; T6 (M2, 12 h - 14 h) ;
    /// T4 et T5 à planifier sur M2, toutes deux à 16 h.
    /// </summary>
    [Collection("WinForms")]
    public class AidePlanificationTests
    {
        private const string ONGLET = "Aide à la planification";
        private static readonly DateTime LUNDI = GanttTestHelper.LUNDI;

        private static void Atelier(ClaAppPlanning p_oPlanning)
        {
            var w_Taches = p_oPlanning.dsTache.TACHE;
            foreach (long w_Id in new long[] { 5, 6 })
            {
                var w_Tache = w_Taches.InitNewRow(w_Id);
                w_Tache.LIB_TACHE = "Tâche " + w_Id;
                w_Tache.COD_GROUPE_RESSOURCE = "ATELIER";
                w_Tache.DUREE_PASSAGE_PREVUE = w_Tache.DUREE_PASSAGE_PLANIFIEE = w_Tache.DUREE_TACHE_PLANIFIEE = 120;
                w_Taches.AddTACHERow(w_Tache);
            }
            foreach (var (w_Id, w_strRessource, w_intHeure, w_blnAPlanifier) in new[] { (2L, "M2", 8, false), (3L, "M1", 12, false), (4L, "M2", 16, true), (5L, "M2", 16, true), (6L, "M2", 12, false) })
            {
                var w_Tache = w_Taches.FindByID_TACHE(w_Id);
                w_Tache.COD_RESSOURCE = w_strRessource;
                w_Tache.DATE_DEBUT_TACHE = LUNDI.AddHours(w_intHeure);
                w_Tache.DATE_FIN_TACHE = LUNDI.AddHours(w_intHeure + 2);
                w_Tache.FLAG_TACHE_A_PLANIFIER = w_blnAPlanifier;
            }
            w_Taches.FindByID_TACHE(3)["DATE_FIN_PLUS_TARD_SAISIE"] = LUNDI.AddHours(42);
            foreach (var (w_Source, w_Destination, w_intDuree) in new[] { (1L, 2L, 30), (2L, 3L, 0) })
            {
                var w_oLien = new claAppGestionLien(p_oPlanning.Bag, p_oPlanning);
                w_oLien.Ajouter(w_Source, w_Destination);
                w_oLien.Enregistrement.DUREE_LIEN = w_intDuree;
                Assert.True(w_oLien.Enregistrer());
            }
        }

        private static (DateTime, DateTime) Dates(frmMain p_frm, long p_Id)
        {
            var w_Tache = p_frm.Planning.dsTache.TACHE.FindByID_TACHE(p_Id);
            return (w_Tache.DATE_DEBUT_TACHE, w_Tache.DATE_FIN_TACHE);
        }

        private static (DateTime, DateTime) Heures(double p_dblDebut) => (LUNDI.AddHours(p_dblDebut), LUNDI.AddHours(p_dblDebut + 2));

        [Fact]
        public void The_planning_help_follows_the_links_the_right_snapping_meets_the_due_date_and_upstream_regrouping_pulls_the_routing()
        {
            using (var w_oTest = new GanttTestHelper(true, Atelier))
            {
                frmMain w_frm = w_oTest.Main;
                // L'aide allumée : T2 commence à la fin de T1 plus le lien ; T6 et T3 suivent sur leur machine et dans la gamme.
                Cliquer(w_frm, ONGLET, ONGLET);
                Assert.Equal(new[] { Heures(8), Heures(10.5), Heures(12.5), Heures(12.5) }, new long[] { 1, 2, 3, 6 }.Select(i => Dates(w_frm, i)));

                // Calée à droite, T3 finit à sa date due (mardi 18 h) ; T2 reste contre T6, T1 contre T2 moins le lien.
                Cliquer(w_frm, ONGLET, "Calage au plus tard (à droite)");
                Assert.Equal(new[] { Heures(8), Heures(10.5), Heures(40), Heures(12.5) }, new long[] { 1, 2, 3, 6 }.Select(i => Dates(w_frm, i)));
                // Calée à gauche, T3 revient à la fin de T2.
                Cliquer(w_frm, ONGLET, "Calage au plus tôt (à gauche)");
                Assert.Equal(Heures(12.5), Dates(w_frm, 3));
                Cliquer(w_frm, ONGLET, "Calage au plus tard (à droite)");

                // L'aide éteinte, le regroupement global vers l'amont sur M1 tire T2 puis T1 contre T3.
                Cliquer(w_frm, ONGLET, ONGLET);
                Cliquer(w_frm, ONGLET, "Les tâches en amont uniquement (F6)");
                var w_lstBoites = FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_frmRegroupement = (frmRegroupementTacheRessource)f;
                    Assert.True(w_frmRegroupement.rdo_Amont.Checked);
                    w_frmRegroupement.lst_Ressources.SetItemChecked(w_frmRegroupement.lst_Ressources.Items.IndexOf("M1"), true);
                    w_frmRegroupement.btn_OK.PerformClick();
                }, () => Commandes(w_frm, ONGLET).Single(i => i.Text == "Regroupement global").PerformClick());
                Assert.Equal(new[] { typeof(frmRegroupementTacheRessource) }, w_lstBoites);
                Assert.Equal(new[] { Heures(35.5), Heures(38), Heures(40) }, new long[] { 1, 2, 3 }.Select(i => Dates(w_frm, i)));
            }
        }

        [Fact]
        public void After_the_planning_help_only_the_task_ending_after_its_due_date_carries_an_alert()
        {
            using (var w_oTest = new GanttTestHelper(true, p =>
            {
                Atelier(p);
                // T4 planifiée sur M2 de 16 h à 18 h, à finir à 17 h ; les contraintes de chacune calculées comme ses liens et son détail les laissent.
                p.dsTache.TACHE.FindByID_TACHE(4).FLAG_TACHE_A_PLANIFIER = false;
                p.dsTache.TACHE.FindByID_TACHE(4)["DATE_FIN_PLUS_TARD_SAISIE"] = LUNDI.AddHours(17);
                claAppGestionTache w_oTache = null;
                foreach (long w_Id in new long[] { 1, 2, 3, 4 })
                    if (claAppGestionTache.Factory(p, w_Id, ref w_oTache))
                        w_oTache.Recalcul_Dates_Contraintes(true);
            }))
            {
                frmMain w_frm = w_oTest.Main;
                // L'aide allumée, T2 et T3 suivent T1 et T2 : T1 et T2 finissent avant leurs suivantes, seule T4 est en retard.
                Cliquer(w_frm, ONGLET, ONGLET);
                Assert.Equal(new long[] { 4 }, w_frm.Planning.dsTache.TACHE_ALERTES.Where(a => a.RowState != System.Data.DataRowState.Deleted && a.FLAG_ACTIVE).Select(a => a.ID_TACHE).Distinct());
            }
        }

        [Fact]
        public void Two_tasks_with_one_start_one_without_section_are_both_planned_from_the_list_and_keep_their_starts_when_moved_out_and_back()
        {
            // T5 n'a pas de section.
            using (var w_oTest = new GanttTestHelper(true, p => { Atelier(p); p.dsTache.TACHE.FindByID_TACHE(5)["COD_GROUPE_RESSOURCE"] = DBNull.Value; }))
            {
                frmMain w_frm = w_oTest.Main;
                // « Planifier via une liste » ▸ Atelier ▸ M2.
                var w_Section = (RibbonButton)w_frm.rbt_AccueilAction_PlanifierListe.DropDownItems.Cast<RibbonItem>().Single(i => (string)i.Tag == "ATELIER");
                w_Section.DropDownItems.Cast<RibbonItem>().Single(i => (string)i.Tag == "M2").PerformClick();
                var w_frmListe = Application.OpenForms.OfType<frmOrdonnancerRessource>().Single();
                try
                {
                    void Deplacer(Button p_btn, params long[] p_Ids)
                    {
                        w_frmListe.Changement_Selection(p_Ids.ToList());
                        Assert.Empty(FenetrePrincipaleTests.Fenetres(f => f.Close(), () => Tests.WinLayer.WinLayerTestHelper.Cliquer(p_btn)));
                    }
                    // Posées dans l'ordre de la liste, une seconde d'écart avant leur début ; sorties du planning puis
                    // replanifiées, elles gardent leur début à la seconde.
                    var w_Debuts = new[] { LUNDI.AddHours(16).AddSeconds(-2), LUNDI.AddHours(16).AddSeconds(-1) };
                    foreach (var (w_btn, w_blnAPlanifier) in new[] { (w_frmListe.btn_Deplacer_Selection_Planifier, false), (w_frmListe.btn_Deplacer_Selection_APlanifier, true), (w_frmListe.btn_Deplacer_Selection_Planifier, false) })
                    {
                        Deplacer(w_btn, 4, 5);
                        Assert.Equal(new[] { w_blnAPlanifier, w_blnAPlanifier }, new long[] { 4, 5 }.Select(i => w_frm.Planning.dsTache.TACHE.FindByID_TACHE(i).FLAG_TACHE_A_PLANIFIER));
                        Assert.Equal(w_Debuts, new long[] { 4, 5 }.Select(i => Dates(w_frm, i).Item1));
                    }
                }
                finally
                {
                    w_frmListe.Close();
                }
            }
        }

        [Fact]
        public void Running_all_calculation_methods_fills_the_task_zone_bound_to_a_method()
        {
            using (var w_oTest = new GanttTestHelper(true, p =>
            {
                Atelier(p);
                var w_oMethode = new claAppGestionMethodeCalcul(p.Bag, p);
                w_oMethode.Ajouter(eTypeMethodeCalcul.DonneeProgrammable);
                w_oMethode.Libelle = "Double durée";
                w_oMethode.Contexte = eContexteExecution.Tache;
                w_oMethode.Type_Retour = DPTypeCode.dBDecimal;
                w_oMethode.Code = w_oMethode.Code_Precompiler = "Valeur = Tache.Duree_Tache * 2";
                Assert.True(w_oMethode.Enregistrer());
                p.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE,
                    ((long)w_oMethode.Identifiant << 16) | (long)eNumTypeZone.PARAM);
            }))
            {
                frmMain w_frm = w_oTest.Main;
                Cliquer(w_frm, "Configuration", "Execution de toutes les méthodes de calcul");
                Assert.Equal(Enumerable.Repeat("240", 6), w_frm.Planning.dsTache.TACHE.Select(t => t.get_DONNEE_PARAM(1)));
            }
        }
    }
}
