/*
 * Covers the list of the resource scheduling screen. The tests cover the tasks it reads for a
 * group within a seven-day window, placing a selection of tasks to plan through the main window,
 * grid and field titles, settings saved in the planning registry, and the choice of sections for
 * copying a list. `Lire` sets the group, the dates and the unplanned flag on the list object, then
 * fills a table. `Ouvrir` saves a planning to a temporary folder, opens it in a started main
 * window, and opens the scheduling screen on R1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>
    /// La liste de l'écran de planification d'une ressource (frmOrdonnancerRessource) : les tâches du
    /// groupe lues comme l'écran les demande, et ses réglages gardés dans le registre du planning.
    /// </summary>
    public class ListeOrdonnancerRessourceTests
    {
        /// <summary>
        /// Start of the seven-day window used by `Lire`. Task days are offsets from it.
        /// </summary>
        private static readonly DateTime T0 = new DateTime(2026, 3, 2, 8, 0, 0);

        private static ClaAppPlanning Planning()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            // R1 and R2 share group G. X1 is in another group, so its tasks never appear.
            foreach (var w_Res in new[] { ("R1", "G"), ("R2", "G"), ("X1", "AUTRE") })
            {
                var w_Row = w_oPlanning.dsRessource.RESSOURCE.NewRow();
                w_Row["COD_RESSOURCE"] = w_Res.Item1;
                w_Row["LIB_RESSOURCE"] = w_Res.Item1;
                w_Row["COD_GROUPE_RESSOURCE"] = w_Res.Item2;
                w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Row);
            }
            return w_oPlanning;
        }

        private static void Tache(ClaAppPlanning p_oPlanning, long p_Id, string p_strRessource, int p_intJour, bool p_blnAPlanifier = false)
        {
            var w_Row = (dsTache1.TACHERow)p_oPlanning.dsTache.TACHE.NewRow();
            w_Row.ID_TACHE = p_Id;
            w_Row.LIB_TACHE = "T" + p_Id;
            w_Row.COD_RESSOURCE = p_strRessource;
            w_Row.DATE_DEBUT_TACHE = T0.AddDays(p_intJour);
            // Task 2 runs for 20 hours, so it ends at 4 h on the next day.
            w_Row.DATE_FIN_TACHE = T0.AddDays(p_intJour).AddHours(p_Id == 2 ? 20 : 2);
            w_Row.DUREE_TACHE_PLANIFIEE = 120;
            w_Row.FLAG_TACHE_A_PLANIFIER = p_blnAPlanifier;
            p_oPlanning.dsTache.TACHE.Rows.Add(w_Row);
        }

        /// <summary>Comme Liste_Charger_Dataset : le groupe de la liste, la fenêtre de dates, les tâches à planifier.</summary>
        private static DataTable Lire(ClaAppPlanning p_oPlanning, claAppListeParamOrdonnancerRessource p_oListe, bool p_blnNonPlanifiees, DateTime? p_dteDebut = null)
        {
            DateTime w_dteDebut = p_dteDebut ?? T0;
            var w_ds = new DataSet();
            w_ds.Tables.Add(new DataTable("dt_liste"));
            // The list only reads the groups in `Liste_Groupes_Ressource`, so the list's own group
            // has to be added first.
            p_oListe.Liste_Groupes_Ressource.Add(p_oListe.Code_Groupe_Ressource);
            p_oListe.Restriction_Date_Debut = w_dteDebut;
            p_oListe.Restriction_Date_Fin = w_dteDebut.AddDays(7);
            p_oListe.Flag_Inclure_Non_Planifie = p_blnNonPlanifiees;
            p_oListe.Fill_Liste(w_ds, p_oListe.dsListeConfig.dtListeChamp);
            return w_ds.Tables[0];
        }

        [Fact]
        public void The_list_reads_the_group_tasks_of_the_window_and_the_unplanned_ones()
        {
            var w_oPlanning = Planning();
            // Task 1 and task 2 fall in the window. Task 3 is three days before it and task 4 is
            // on X1. Task 5 is ten days earlier but still to plan.
            Tache(w_oPlanning, 1, "R1", 2);
            Tache(w_oPlanning, 2, "R2", 0);
            Tache(w_oPlanning, 3, "R1", -3);
            Tache(w_oPlanning, 4, "X1", 1);
            Tache(w_oPlanning, 5, "R2", -10, true);
            var w_oListe = new claAppListeParamOrdonnancerRessource(w_oPlanning.Bag, ref w_oPlanning);
            w_oListe.Initialiser("G");
            // Every field of a new list configuration is checked, so the table is built with all
            // its columns.
            foreach (claXMLListeParamChamp w_Champ in w_oListe.Get_New_ListeParam().Tableau_Champs)
                w_oListe.dsListeConfig.dtListeChamp.FindByFieldName(w_Champ.FieldName).Checked = true;

            DataTable w_dt = Lire(w_oPlanning, w_oListe, true);

            // The task to plan comes first, followed by the planned tasks in date order: 2 on day
            // 0, then 1 on day 2.
            Assert.Equal(new long[] { 5, 2, 1 }, w_dt.Rows.Cast<DataRow>().Select(r => (long)r["ID_TACHE"]));
            DataRow w_Nuit = w_dt.Rows.Find(2L);
            // An end of 8 h + 20 h shows as 04:00 with "+1" for the next day.
            Assert.Equal("04:00 +1", w_Nuit["LIB_FIN_TACHE"]);
            // The `_NS` column holds the week number of the start, not a date.
            Assert.Equal(DateTimeTools.GetWeekOfYear(T0), w_Nuit["DATE_DEBUT_TACHE_NS"]);
            Assert.Equal("T2", w_Nuit["LIB_TACHE"]);
            Assert.True(w_dt.Columns.Contains("FLAG_FILTRE") && w_dt.Columns.Contains("FLAG_TACHE_VERROUILLEE"));
            // `MEMO_TACHE` is not produced even with every field checked.
            Assert.False(w_dt.Columns.Contains("MEMO_TACHE"));

            var w_oSansAPlanifier = new claAppListeParamOrdonnancerRessource(w_oPlanning.Bag, ref w_oPlanning);
            w_oSansAPlanifier.Initialiser("G");
            // Without the unplanned flag, task 5 drops out.
            Assert.Equal(new long[] { 2, 1 }, Lire(w_oPlanning, w_oSansAPlanifier, false).Rows.Cast<DataRow>().Select(r => (long)r["ID_TACHE"]));
        }

        /// <summary>
        /// Le bouton « planifier la sélection » de frmOrdonnancerRessource : les tâches 1, 2, 3 à planifier de R1,
        /// sélectionnées, vont par claControleurOrdonnancement.Deplacement_Bascule_Tache_Apres(-1, ...)
        /// dans claControleurDeplacement.Action_Deplacement.
        /// </summary>
        private static void Planifier_Selection(Action<ClaAppPlanning> p_Reglage, Action<DirectPlanning.WinLayer.frmMain, DateTime> p_Verifier)
        {
            Ouvrir(p_Reglage, (w_frmMain, w_frm, w_dteLundi) =>
            {
                // Tasks 1, 2 and 3 are selected in the screen before the planning button is
                // clicked.
                w_frm.Changement_Selection(new List<long> { 1, 2, 3 });
                // Aucune question n'est posée.
                Assert.Empty(Tests.Start.FenetrePrincipaleTests.Fenetres(f => f.Close(), () => Tests.WinLayer.WinLayerTestHelper.Cliquer(w_frm.btn_Deplacer_Selection_Planifier)));
                Assert.All(w_frmMain.Planning.dsTache.TACHE, t => Assert.False(t.FLAG_TACHE_A_PLANIFIER));
                p_Verifier(w_frmMain, w_dteLundi);
            });
        }

        /// <summary>
        /// frmOrdonnancerRessource ouvert par frmMain (IMW_Action_Ordonnancer_Ressource) sur R1 et ses tâches 1, 2, 3
        /// à planifier (débuts lundi 8 h, 9 h, 8 h 30 ; durées 90, 120, 60 min) ; p_Reglage règle le registre avant l'enregistrement.
        /// </summary>
        private static void Ouvrir(Action<ClaAppPlanning> p_Reglage, Action<DirectPlanning.WinLayer.frmMain, DirectPlanning.WinLayer.frmOrdonnancerRessource, DateTime> p_Verifier)
        {
            // Un planning neuf comme l'assistant le crée, avec la ressource R1 et son calendrier.
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Nouveau(eTypePlanning.eOrdonnancement);
            w_oPlanning.Creation_Enregistrements_Base();
            w_oPlanning.Creation_Enregistrement_base_calendriers();
            // A calendar and the resource R1 are merged in from the calendar helper's planning, so
            // placement follows that calendar.
            var w_oCalendrier = Tests.Calendars.CalendriersTestHelper.Planning();
            w_oPlanning.dsCalendrier.Merge(w_oCalendrier.dsCalendrier);
            w_oPlanning.dsRessource.Merge(w_oCalendrier.dsRessource);
            DateTime w_dteLundi = Tests.Calendars.CalendriersTestHelper.Lundi;
            // Each tuple gives a start in minutes and a duration. 480, 540 and 510 are 8 h, 9 h
            // and 8 h 30.
            foreach (var (w_Id, w_intMinute, w_intDuree) in new[] { (1L, 480, 90), (2L, 540, 120), (3L, 510, 60) })
            {
                var w_Row = (dsTache1.TACHERow)w_oPlanning.dsTache.TACHE.NewRow();
                w_Row.ID_TACHE = w_Id;
                w_Row.LIB_TACHE = "T" + w_Id;
                w_Row.COD_RESSOURCE = "R1";
                w_Row.DATE_DEBUT_TACHE = w_dteLundi.AddMinutes(w_intMinute);
                w_Row.DATE_FIN_TACHE = w_Row.DATE_DEBUT_TACHE.AddMinutes(w_intDuree);
                w_Row.DUREE_PASSAGE_PREVUE = w_intDuree;
                w_Row.FLAG_TACHE_A_PLANIFIER = true;
                w_oPlanning.dsTache.TACHE.Rows.Add(w_Row);
            }
            p_Reglage(w_oPlanning);
            string w_strDossier = Path.Combine(Path.GetTempPath(), "dp-ord-" + Guid.NewGuid().ToString("N"));
            // The configuration folder is redirected into the temporary folder while the main
            // window runs, and restored afterwards.
            string w_strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", w_strDossier);
            Directory.CreateDirectory(w_strDossier);
            var w_Fichier = new claFileInfo { Est_Fichier = true, FilePath = Path.Combine(w_strDossier, "presse.dpl2"), Nom_Courant = "Presse" };
            // The planning is saved to a file so the main window can open it as a recent document.
            Assert.True(w_oPlanning.EnregistrerSous(w_Fichier), w_oPlanning.DerniereErreur);
            var w_oBag = new claBag();
            DirectPlanning.WinLayer.frmMain w_frmMain = Tests.Start.FenetrePrincipaleTests.Demarrer(w_oBag);
            try
            {
                // The dialog raised while the file opens is answered with OK.
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frmMain.Fichier_Ouvrir_DocumentRecent(w_Fichier));
                w_frmMain.IMW_Action_Ordonnancer_Ressource("R1");
                p_Verifier(w_frmMain, Application.OpenForms.OfType<DirectPlanning.WinLayer.frmOrdonnancerRessource>().Single(), w_dteLundi);
            }
            finally
            {
                // The prompt raised when the main window closes is answered with Yes. The variable
                // and folder are then restored and removed even if a check failed.
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.Yes, () => w_frmMain.Close());
                w_frmMain.Dispose();
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", w_strAncien);
                Directory.Delete(w_strDossier, true);
            }
        }

        private static (DateTime, DateTime) Dates(DirectPlanning.WinLayer.frmMain p_frmMain, long p_Id)
        {
            var w_Tache = p_frmMain.Planning.dsTache.TACHE.FindByID_TACHE(p_Id);
            return (w_Tache.DATE_DEBUT_TACHE, w_Tache.DATE_FIN_TACHE);
        }

        /// <summary>
        /// Sans mode d'aide à la planification : posées dans l'ordre de la liste au plus tôt de leurs débuts,
        /// une seconde d'écart gardant cet ordre, chacune pour sa durée sur le calendrier de la ressource.
        /// </summary>
        [Fact]
        public void Planning_a_resource_from_its_list_through_its_window_places_the_tasks_in_the_list_order_at_the_earliest_start_on_its_calendar()
        {
            Planifier_Selection(p => { }, (w_frmMain, w_dteLundi) =>
            {
                // Posées dans l'ordre de la liste au plus tôt de leurs débuts (8 h), une seconde d'écart
                // gardant cet ordre ; chacune finit au bout de sa durée sur le calendrier de la ressource.
                Assert.Equal((w_dteLundi.AddMinutes(480).AddSeconds(-3), w_dteLundi.AddMinutes(570)), Dates(w_frmMain, 1));
                Assert.Equal((w_dteLundi.AddMinutes(480).AddSeconds(-2), w_dteLundi.AddMinutes(540)), Dates(w_frmMain, 3));
                Assert.Equal((w_dteLundi.AddMinutes(480).AddSeconds(-1), w_dteLundi.AddMinutes(600)), Dates(w_frmMain, 2));
                ClaAppPlanning w_oOuvert = w_frmMain.Planning;
                var w_oPlanifiees = new claAppListeParamOrdonnancerRessource(w_oOuvert.Bag, ref w_oOuvert);
                w_oPlanifiees.Initialiser("G");
                // Read back from that Monday, the list shows the tasks in their new start order.
                Assert.Equal(new long[] { 1, 3, 2 }, Lire(w_frmMain.Planning, w_oPlanifiees, false, w_dteLundi).Rows.Cast<DataRow>().Select(r => (long)r["ID_TACHE"]));
            });
        }

        /// <summary>En mode d'aide à la planification calé à gauche : l'une après l'autre dès le plus tôt, sur le calendrier de R1.</summary>
        [Fact]
        public void In_planning_help_mode_with_left_snapping_the_selected_tasks_are_placed_one_after_another_from_the_earliest_start()
        {
            Planifier_Selection(p => { p.SysRegistre.Mode_Aide_Planification = true; p.SysRegistre.Mode_Calage_Gauche = true; }, (w_frmMain, w_dteLundi) =>
            {
                // Sans période d'aide donnée, la première garde son début ; la pause de 10 h à 10 h 15 compte.
                Assert.Equal((w_dteLundi.AddMinutes(480).AddSeconds(-3), w_dteLundi.AddMinutes(570)), Dates(w_frmMain, 1));
                // Task 3 starts when task 1 ends, at 9 h 30. Its 60 minutes plus the 15-minute
                // pause end at 10 h 45.
                Assert.Equal((w_dteLundi.AddMinutes(570), w_dteLundi.AddMinutes(645)), Dates(w_frmMain, 3));
                // Task 2 starts at 10 h 45 and ends 180 minutes later for its 120 minutes, because
                // the rest falls in the calendar's non-working time.
                Assert.Equal((w_dteLundi.AddMinutes(645), w_dteLundi.AddMinutes(825)), Dates(w_frmMain, 2));
            });
        }

        /// <summary>Les titres des deux grilles et du choix des champs (clic droit sur un titre) : les textes des listes paramétrables.</summary>
        [Fact]
        public void The_list_planning_of_a_resource_titles_its_grids_and_its_field_choice_with_the_program_s_texts()
        {
            Ouvrir(p => { }, (w_frmMain, w_frm, w_dteLundi) =>
            {
                // Frozen columns are left out, and the remaining columns are taken in display
                // order.
                foreach (CalreVo.Controls.VSDataGridView w_Grille in new[] { w_frm.gri_Liste1, w_frm.gri_Liste2 })
                    Assert.Equal(new[] { "Descriptif de la tâche", "Durée", "Code opération", "Quantité prévue", "Statut" },
                        w_Grille.Columns.Cast<DataGridViewColumn>().Where(c => !c.Frozen).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
                var w_Noeuds = new List<TreeNode>();
                Tests.Start.FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_Choix = (DirectPlanning.WinLayer.frmPickerChampListe)f;
                    w_Noeuds.AddRange(w_Choix.tvw_Champs.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()));
                    w_Choix.btn_Annuler.PerformClick();
                }, () =>
                {
                    // The header cell of the task label column is the place where the right-click
                    // is raised.
                    System.Drawing.Rectangle w_Titre = w_frm.gri_Liste1.GetCellDisplayRectangle(w_frm.gri_Liste1.Columns["LIB_TACHE"].Index, -1, true);
                    // Mouse down, up and click are raised as a right-click inside the header. This
                    // opens the field picker handled above.
                    foreach (string w_strMethode in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                        Tests.Controls.ControlTestHelper.Raise(w_frm.gri_Liste1, w_strMethode, new MouseEventArgs(MouseButtons.Right, 1, w_Titre.X + 10, w_Titre.Y + 5, 0));
                });
                Assert.Contains(w_Noeuds, n => n.Name == "QTE_PREVUE" && n.Text == "Quantité prévue");
                Assert.Contains(w_Noeuds, n => n.Name == "LIB_AVANCEMENT_TACHE" && n.Text == "Statut");
                // No field may be titled with its own field name.
                Assert.DoesNotContain(w_Noeuds, n => n.Text == n.Name);
            });
        }

        [Fact]
        public void A_saved_list_and_the_list_options_come_back_when_the_planning_is_reopened()
        {
            var w_oPlanning = Planning();
            var w_oListe = new claAppListeParamOrdonnancerRessource(w_oPlanning.Bag, ref w_oPlanning);
            w_oListe.Initialiser("G");
            // At first, no permanent field is shown in the grid.
            Assert.All(w_oListe.Liste_Champs_Perm, c => Assert.False(w_oListe.dsListeConfig.dtListeChamp.IsGridEnabled(c.FieldName)));
            // Comme Formulaire_Saisie_Enregistrer et la fenêtre d'options de frmOrdonnancerRessource.
            claXMLListeParamOrdonnancerRessource w_oXML = w_oListe.Get_New_ListeParam();
            w_oXML.Tableau_Champs[0].Width = 240;
            w_oXML.cle_Colorisation = "COD_ACTIVITE";
            w_oXML.Champ_Colorisation = "LIB_TACHE";
            // The saved list is stored under a registry key named after the list's group.
            string w_Clef = "serialize_" + w_oListe.Code_Groupe_Ressource;
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.Ordonnancement_Ressource, w_Clef, new claXmlStream().Serialiser(w_oXML));
            w_oPlanning.SysRegistre.Nb_Semaines_Planification_Liste = 4;
            w_oPlanning.SysRegistre.Inclure_Terminees_Planification_Liste = true;
            string w_strFichier = Path.Combine(Path.GetTempPath(), "dp-liste-" + Guid.NewGuid().ToString("N") + ".dpl2");
            try
            {
                Assert.True(w_oPlanning.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }), w_oPlanning.DerniereErreur);
                var w_oRelu = new ClaAppPlanning(new claBag(), false);
                // A fresh planning opened from the file must give back the same registry values.
                Assert.True(w_oRelu.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }, null, false));

                // Comme f_Recharger_XML.
                object w_object = new claXMLListeParamOrdonnancerRessource();
                // The list configuration is rebuilt from the XML stored in the registry of the
                // reopened planning.
                new claXmlStream().Deserialiser((string)w_oRelu.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.Ordonnancement_Ressource, w_Clef), ref w_object);
                var w_oRelue = (claXMLListeParamOrdonnancerRessource)w_object;
                Assert.Equal(w_oXML.Tableau_Champs.Select(c => c.FieldName), w_oRelue.Tableau_Champs.Select(c => c.FieldName));
                Assert.Equal(240, w_oRelue.Tableau_Champs[0].Width);
                Assert.Equal(("COD_ACTIVITE", "LIB_TACHE"), (w_oRelue.cle_Colorisation, w_oRelue.Champ_Colorisation));
                Assert.NotNull(w_oRelue.Options);
                Assert.Equal(4, w_oRelu.SysRegistre.Nb_Semaines_Planification_Liste);
                Assert.True(w_oRelu.SysRegistre.Inclure_Terminees_Planification_Liste);
            }
            finally
            {
                File.Delete(w_strFichier);
            }
        }

        /// <summary>Comme Action_Copier_Configuration : les autres sections du planning, la section de la liste écartée.</summary>
        [Fact]
        public void Copying_a_list_offers_the_other_sections_only_and_refuses_when_there_is_none()
        {
            // The planning from the calendar helper has only section G. With G excluded, nothing
            // is left to offer, and configuring the form fails.
            var w_oPlanning = Tests.Calendars.CalendriersTestHelper.Planning();
            using (var w_frm = new DirectPlanning.WinLayer.frmSelectionMachine(w_oPlanning.Bag, w_oPlanning) { PreSelection = false, SelectionGroupes = true })
            {
                w_frm.AddMachineExclue("G");
                Assert.False(w_frm.Formulaire_Configurer());
            }
            var w_Groupe = w_oPlanning.dsRessource.GROUPE_RESSOURCE.NewRow();
            w_Groupe["COD_GROUPE_RESSOURCE"] = "H";
            w_Groupe["LIB_GROUPE_RESSOURCE"] = "Finition";
            w_oPlanning.dsRessource.GROUPE_RESSOURCE.Rows.Add(w_Groupe);
            using (var w_frm = new DirectPlanning.WinLayer.frmSelectionMachine(w_oPlanning.Bag, w_oPlanning) { PreSelection = false, SelectionGroupes = true })
            {
                w_frm.AddMachineExclue("G");
                Assert.True(w_frm.Formulaire_Configurer());
                // Once section H exists, it is the only node offered under the root.
                TreeNode w_Noeud = Assert.Single(w_frm.trv_List.Nodes[0].Nodes.Cast<TreeNode>());
                Assert.Equal("H", w_Noeud.Tag);
                w_frm.trv_List.CheckNode(w_Noeud);
                Tests.WinLayer.WinLayerTestHelper.Cliquer(w_frm.btn_OK);
                Assert.Equal(new[] { "H" }, w_frm.Selection);
            }
        }
    }
}
