/*
 * Exercises the alert logic of a planning built by the helper Planning(): each test adds task rows
 * whose latest real end is the shared FIN_PLUS_TARD, changes SysRegistre settings when needed,
 * runs Calcul_Alertes, then rereads the unacknowledged active alerts through Actives. The order
 * matters: settings first, then Calcul_Alertes, then the read. The last tests drive screens
 * instead: the acknowledge dialog, the alert detail control and the alerts configuration page.
 * Repondre_Oui answers the boxes a click opens, and Messages and Cliquer come from
 * WinLayerTestHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Alerts
{
    public class AlertesTests
    {
        /// <summary>
        /// Every task built by Tache gets this instant as its latest end, so each test gives its
        /// end dates as offsets from it; for example, AddHours(3) ends three hours past the latest
        /// end.
        /// </summary>
        private static readonly DateTime FIN_PLUS_TARD = new DateTime(2026, 3, 10, 12, 0, 0);

        /// <summary>Tâche finissant à p_dteFin, de fin au plus tard FIN_PLUS_TARD.</summary>
        private static claAppGestionTache Tache(ClaAppPlanning p_oPlanning, long p_Id, DateTime p_dteFin, bool p_blnTerminee = false)
        {
            dsTache1.TACHERow w_Row = p_oPlanning.dsTache.TACHE.InitNewRow(p_Id);
            // The start is always eight hours before the end, so only p_dteFin varies between
            // tasks.
            w_Row.DATE_DEBUT_TACHE = p_dteFin.AddHours(-8);
            w_Row.DATE_FIN_TACHE = p_dteFin;
            // The latest end is written through the string indexer. Because all tasks share it,
            // which alert appears depends only on p_dteFin and the registry settings.
            w_Row["DATE_FIN_AU_PLUS_TARD_REELLE"] = FIN_PLUS_TARD;
            w_Row.FLAG_TACHE_TERMINEE = p_blnTerminee;
            // The row must be in the table before Factory loads the task by its id. The assert
            // fails the test if Factory returns false.
            p_oPlanning.dsTache.TACHE.Rows.Add(w_Row);
            claAppGestionTache w_oTache = null;
            Assert.True(claAppGestionTache.Factory(p_oPlanning, p_Id, ref w_oTache));
            return w_oTache;
        }

        /// <summary>Alertes actives non acquittées de la tâche, relues dans le planning.</summary>
        private static eNumero_Alerte[] Actives(ClaAppPlanning p_oPlanning, claAppGestionTache p_oTache)
        {
            // Builds a fresh collection from the planning by task id instead of reading
            // p_oTache.Alertes. It keeps only alerts that are active and not acknowledged, once or
            // permanently, and returns their numbers.
            return claAppGestionTacheAlertesCollection.Factory(p_oPlanning.Bag, p_oPlanning, p_oTache.Enregistrement.ID_TACHE)
                .Where(a => a.Active && !a.Alerte_Acquittee && !a.Alerte_Acquittee_Permanent).Select(a => a.Numero_Alerte).ToArray();
        }

        /// <summary>Fenêtre de configuration qui accueille la page des alertes.</summary>
        private class frmConfigTest : frmAdvConfigRoot
        {
            /// <summary>
            /// The only overrides return the form's own Titre and false for every index. The page
            /// under test needs this form only as its Formulaire_Conteneur.
            /// </summary>
            public frmConfigTest(claBag p_oBag) : base(p_oBag)
            {
            }

            protected override string GetTitre() => Titre;

            protected override bool f_Creation_Controle(int p_index) => false;
        }

        /// <summary>Lance p_Action en répondant Oui à chaque question et en fermant les autres boîtes.</summary>
        private static void Repondre_Oui(Action p_Action)
        {
            // The forms open before p_Action runs are remembered, so the timer handles only
            // dialogs opened during the action.
            var w_Avant = Application.OpenForms.Cast<Form>().ToList();
            // A Windows Forms timer ticks on the UI thread, and the modal box's own message loop
            // keeps pumping ticks. That is how a box shown inside p_Action can be reached while
            // p_Action is still running.
            using (var w_Timer = new Timer { Interval = 50 })
            {
                w_Timer.Tick += (s, e) =>
                {
                    // The list is copied before clicking, because closing a box changes OpenForms
                    // while it is being enumerated.
                    foreach (Form w_Boite in Application.OpenForms.Cast<Form>().Where(f => !w_Avant.Contains(f) && f.Modal).ToList())
                    {
                        // The Yes button is found by its DialogResult, or by its text "Yes" or
                        // "Oui" with the & mnemonic removed. A modal box without such a button is
                        // closed instead.
                        Button w_Oui = w_Boite.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || new[] { "Yes", "Oui" }.Contains(b.Text.Replace("&", "")));
                        if (w_Oui != null)
                            w_Oui.PerformClick();
                        else
                            w_Boite.Close();
                    }
                };
                w_Timer.Start();
                // p_Action runs synchronously; when it returns, the using block disposes the
                // timer, so nothing opened afterwards gets answered.
                p_Action();
            }
        }

        [Fact]
        public void The_acknowledge_dialog_acknowledges_the_alerts_of_the_tasks_ending_before_its_date()
        {
            var w_oPlanning = Planning();
            // This task ends one day past the latest end and the next one five days past; both get
            // the late alert.
            claAppGestionTache w_oAvant = Tache(w_oPlanning, 1, FIN_PLUS_TARD.AddDays(1));
            claAppGestionTache w_oApres = Tache(w_oPlanning, 2, FIN_PLUS_TARD.AddDays(5));
            w_oAvant.Calcul_Alertes();
            w_oApres.Calcul_Alertes();

            using (var w_frm = new frmAcquitterAlertes(w_oPlanning.Bag, w_oPlanning))
            {
                // The dialog's date, two days past the latest end, falls between the two ends, so
                // only the first task is acknowledged.
                w_frm.dte_DateMin.BoxDate = FIN_PLUS_TARD.AddDays(2);
                Repondre_Oui(() => Cliquer(w_frm.btn_Ok));

                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
                Assert.True(w_frm.Actualise);
            }
            Assert.Empty(Actives(w_oPlanning, w_oAvant));
            Assert.Equal(new[] { eNumero_Alerte.PLUS_TARD_QUE_PLUS_TARD }, Actives(w_oPlanning, w_oApres));
            // The first task has no active alert left and counts one acknowledged alert; the
            // second keeps its late alert.
            Assert.Equal(1, w_oAvant.Alertes.Count_Acquittees);
        }

        [Fact]
        public void A_task_is_late_past_the_delay_and_at_risk_within_the_margin_before_its_latest_end()
        {
            var w_oPlanning = Planning();
            // Delay 2 and at-risk margin 4, with the at-risk alert switched on, decide the three
            // cases below.
            w_oPlanning.SysRegistre.Delta_Alerte_Trop_Tard = 2;
            w_oPlanning.SysRegistre.Alerte_Risque_Trop_Tard = true;
            w_oPlanning.SysRegistre.Delta_Alerte_Risque_Trop_Tard = 4;
            // This end is 3 hours past the latest end, beyond the delay of 2, so the task is late.
            claAppGestionTache w_oRetard = Tache(w_oPlanning, 1, FIN_PLUS_TARD.AddHours(3));
            // At 2 hours past, the end is not beyond the delay, so the task only gets the at-risk
            // alert.
            claAppGestionTache w_oDansDelai = Tache(w_oPlanning, 2, FIN_PLUS_TARD.AddHours(2));
            // At 5 hours before the latest end, this task lies outside the margin of 4 and gets no
            // alert.
            claAppGestionTache w_oAvance = Tache(w_oPlanning, 3, FIN_PLUS_TARD.AddHours(-5));
            foreach (var w_oTache in new[] { w_oRetard, w_oDansDelai, w_oAvance })
                w_oTache.Calcul_Alertes();

            Assert.Equal(new[] { eNumero_Alerte.PLUS_TARD_QUE_PLUS_TARD }, Actives(w_oPlanning, w_oRetard));
            Assert.Equal(new[] { eNumero_Alerte.Risque_contrainte_tache_trop_tard }, Actives(w_oPlanning, w_oDansDelai));
            Assert.Empty(Actives(w_oPlanning, w_oAvance));
        }

        [Fact]
        public void The_late_alert_goes_when_the_task_is_finished_moved_back_or_the_alert_is_off()
        {
            var w_oPlanning = Planning();
            // With the default settings, an end one hour past the latest end gives exactly one
            // alert.
            claAppGestionTache w_oTache = Tache(w_oPlanning, 1, FIN_PLUS_TARD.AddHours(1));
            w_oTache.Calcul_Alertes();
            Assert.Single(Actives(w_oPlanning, w_oTache));

            w_oTache.Enregistrement.FLAG_TACHE_TERMINEE = true;
            w_oTache.Calcul_Alertes();
            // A finished task loses its late alert.
            Assert.Empty(Actives(w_oPlanning, w_oTache));

            w_oTache.Enregistrement.FLAG_TACHE_TERMINEE = false;
            w_oPlanning.SysRegistre.Alerte_Trop_Tard = false;
            w_oTache.Calcul_Alertes();
            // Switching Alerte_Trop_Tard off removes the alert as well.
            Assert.Empty(Actives(w_oPlanning, w_oTache));
            // With CurrentRows, deleted rows are excluded, so this checks that the alert rows are
            // gone from TACHE_ALERTES, not only inactive.
            Assert.Equal(0, w_oPlanning.dsTache.TACHE_ALERTES.Select("", "", System.Data.DataViewRowState.CurrentRows).Length);
        }

        [Fact]
        public void A_manual_alert_stands_while_the_task_carries_a_text_and_shows_that_text()
        {
            var w_oPlanning = Planning();
            // The task ends an hour before its latest end, so the manual text is the only cause of
            // an alert.
            claAppGestionTache w_oTache = Tache(w_oPlanning, 1, FIN_PLUS_TARD.AddHours(-1));
            w_oTache.Lib_Alerte_Manuelle = "Matière en attente";
            w_oTache.Calcul_Alertes();
            Assert.Equal(new[] { eNumero_Alerte.ALE__MANUELLE_LIBRE }, Actives(w_oPlanning, w_oTache));
            int w_Couleur = 0;
            // The manual alert's label is the task's own text, and its colour comes back through
            // the ref argument from the registry.
            Assert.Equal("Matière en attente", w_oTache.Alertes.GetLibAlerte_Tache((int)eNumero_Alerte.ALE__MANUELLE_LIBRE, 0, ref w_Couleur));
            Assert.Equal(w_oPlanning.SysRegistre.Couleur_Alerte_Manuelle, w_Couleur);

            // Text made only of white space counts as no text, so the manual alert goes.
            w_oTache.Lib_Alerte_Manuelle = " ";
            w_oTache.Calcul_Alertes();
            Assert.Empty(Actives(w_oPlanning, w_oTache));
        }

        [Fact]
        public void The_priority_alert_is_the_highest_number_still_shown_and_user_alerts_are_counted()
        {
            var w_oPlanning = Planning();
            // Being one hour late and carrying a manual text, the task gets both the late alert
            // and the manual alert.
            claAppGestionTache w_oTache = Tache(w_oPlanning, 1, FIN_PLUS_TARD.AddHours(1));
            w_oTache.Lib_Alerte_Manuelle = "A voir";
            w_oTache.Calcul_Alertes();
            claAppGestionTacheAlertesCollection w_oAlertes = w_oTache.Alertes;
            bool w_blnNouvelle = false;
            // One user alert is added for each of the user ids 4 and 7. The collection is saved
            // before getAlertePrioritaire is asked.
            foreach (int w_IdUser in new[] { 4, 7 })
                w_oAlertes.Ajouter_Alerte(eFamille_Alerte.Gestion_Production, eClasse_Alerte.Alerte_Inactive, eNumero_Alerte.A151_SaisieCommentaire, w_IdUser, FIN_PLUS_TARD, FIN_PLUS_TARD, ref w_blnNouvelle);
            Assert.True(w_blnNouvelle);
            w_oAlertes.Enregistrer();

            w_oAlertes.getAlertePrioritaire();
            Assert.Equal(eNumero_Alerte.A151_SaisieCommentaire, w_oAlertes.Alerte_Prioritaire);
            Assert.Equal(2, w_oAlertes.NbAlertesUtilisateur);

            foreach (int w_IdUser in new[] { 4, 7 })
                Assert.True(w_oAlertes.AcquitterAlerte(w_oAlertes.getAlerteUtilisateur(w_IdUser).Identifiant, false, true));
            int w_IdReference = -1;
            // With both user alerts acknowledged and the manual alert left out, the late alert is
            // expected as the priority, with reference 0.
            Assert.Equal((int)eNumero_Alerte.PLUS_TARD_QUE_PLUS_TARD, w_oAlertes.getAlertePrioritaireSansAlerteManuelle(ref w_IdReference));
            Assert.Equal(0, w_IdReference);
            Assert.False(w_oAlertes.Alerte_Manuelle_Acquitee());
            w_oAlertes.getAlertePrioritaire();
            Assert.Equal(eNumero_Alerte.PLUS_TARD_QUE_PLUS_TARD, w_oAlertes.Alerte_Prioritaire);
        }

        [Fact]
        public void Acknowledging_follows_the_state_of_the_alert_and_a_permanent_one_needs_its_own_reactivation()
        {
            var w_oPlanning = Planning();
            claAppGestionTache w_oTache = Tache(w_oPlanning, 1, FIN_PLUS_TARD.AddHours(1));
            w_oTache.Calcul_Alertes();
            claAppGestionTacheAlertesCollection w_oAlertes = w_oTache.Alertes;
            int w_Id = w_oAlertes.Single().Identifiant;

            // These expectations apply to the alert just computed. A call with both flags false is
            // refused. The call with true, true succeeds, after which get_Count(false) drops to 0
            // while get_Count(true) still counts the alert.
            Assert.False(w_oAlertes.AcquitterAlerte(w_Id, false, false));
            Assert.True(w_oAlertes.AcquitterAlerte(w_Id, true, true));
            Assert.False(w_oAlertes.AcquitterAlerte(w_Id, false, true));
            Assert.Equal(0, w_oAlertes.get_Count(false));
            Assert.Equal(1, w_oAlertes.get_Count(true));

            // After that, a call with both flags false is still refused. Only true, false brings
            // the late alert back as Dernier_Ajouter. An identifier one past the only alert is
            // refused.
            Assert.False(w_oAlertes.AcquitterAlerte(w_Id, false, false));
            Assert.True(w_oAlertes.AcquitterAlerte(w_Id, true, false));
            Assert.Equal(eNumero_Alerte.PLUS_TARD_QUE_PLUS_TARD, w_oAlertes.Dernier_Ajouter.Numero_Alerte);
            Assert.Equal(1, w_oAlertes.get_Count(false));
            Assert.False(w_oAlertes.AcquitterAlerte(w_Id + 1, false, true));
        }

        [Fact]
        public void Rebuilding_drops_acknowledgements_except_permanent_ones_and_skips_finished_or_earlier_tasks()
        {
            var w_oPlanning = Planning();
            claAppGestionTache w_oSimple = Tache(w_oPlanning, 1, FIN_PLUS_TARD.AddDays(3));
            claAppGestionTache w_oPermanente = Tache(w_oPlanning, 2, FIN_PLUS_TARD.AddDays(3));
            claAppGestionTache w_oAncienne = Tache(w_oPlanning, 3, FIN_PLUS_TARD.AddHours(1));
            foreach (var w_oTache in new[] { w_oSimple, w_oPermanente, w_oAncienne })
                w_oTache.Calcul_Alertes();
            // A date ten days past the latest end lies beyond every task's end, so this call
            // acknowledges all three tasks.
            w_oPlanning.Acquitter_Toutes_Alertes(FIN_PLUS_TARD.AddDays(10));
            // The second task's alert is put through the false, false and then the true, true
            // calls, so only this alert differs from the others before the rebuilds.
            Assert.True(w_oPermanente.Alertes.AcquitterAlerte(w_oPermanente.Alertes.Single().Identifiant, false, false));
            Assert.True(w_oPermanente.Alertes.AcquitterAlerte(w_oPermanente.Alertes.Single().Identifiant, true, true));

            // Rebuilding from one day past the latest end brings back the simple acknowledgement.
            // It leaves the second task acknowledged and skips the third, whose end lies before
            // that date.
            w_oPlanning.Actualise_Toutes_Alertes(FIN_PLUS_TARD.AddDays(1), false, true);

            Assert.Single(Actives(w_oPlanning, w_oSimple));
            Assert.Empty(Actives(w_oPlanning, w_oPermanente));
            Assert.Empty(Actives(w_oPlanning, w_oAncienne));

            // With DateTime.MinValue and false as the last argument, the second and third tasks
            // get their alert back too.
            w_oPlanning.Actualise_Toutes_Alertes(DateTime.MinValue, false, false);
            Assert.Single(Actives(w_oPlanning, w_oPermanente));
            Assert.Single(Actives(w_oPlanning, w_oAncienne));
        }

        [Fact]
        public void A_left_click_on_an_alert_that_cannot_be_changed_selects_it_as_a_click()
        {
            using (var w_ctl = new ctlAlerteDetail { Modifiable = false })
            {
                var w_lstEvenements = new List<string>();
                w_ctl.ClickAlerte += (s, e) => w_lstEvenements.Add("Click");
                w_ctl.RightClickAlerte += (s, e) => w_lstEvenements.Add("RightClick");
                // The click lands inside the control, at a third of its width and half its height.
                Tests.Controls.ControlTestHelper.Clic(w_ctl, new System.Drawing.Point(w_ctl.Width / 3, w_ctl.Height / 2));

                // Only ClickAlerte is expected, not RightClickAlerte, and the control ends up
                // selected.
                Assert.Equal(new[] { "Click" }, w_lstEvenements);
                Assert.True(w_ctl.Selectionner);
            }
        }

        [Fact]
        public void The_alerts_page_saves_its_settings_and_refuses_an_at_risk_alert_without_a_duration()
        {
            var w_oPlanning = Planning();
            using (var w_frmConteneur = new frmConfigTest(w_oPlanning.Bag))
            using (var w_ctl = new ctlConfigAlertes(w_oPlanning.Bag) { Formulaire_Conteneur = w_frmConteneur })
            {
                w_ctl.Controle_Initialiser();
                Assert.True(w_ctl.Controle_Charger(w_oPlanning));
                // On loading, the page shows the late alert switched on and the at-risk alert
                // switched off.
                Assert.True(w_ctl.chk_Alerte_trop_tard.Checked);
                Assert.False(w_ctl.chk_Alerte_risque_trop_tard.Checked);

                w_ctl.chk_Alerte_risque_trop_tard.Checked = true;
                // Switching on the at-risk alert without a duration makes the save fail with
                // exactly one message.
                List<string> w_lstMessages = Messages(() => Assert.False(w_ctl.Controle_Sauvegarder(w_oPlanning)));
                Assert.Single(w_lstMessages);

                w_ctl.tps_Delta_Risque_Trop_Tard.Valeur = (short)6;
                w_ctl.chk_Erreur_Position_Cycle.Checked = false;
                // Once a duration is set, the save succeeds, and the three asserts below read the
                // values back from the registry.
                Assert.True(w_ctl.Controle_Sauvegarder(w_oPlanning));
            }
            Assert.True(w_oPlanning.SysRegistre.Alerte_Risque_Trop_Tard);
            Assert.Equal(6, w_oPlanning.SysRegistre.Delta_Alerte_Risque_Trop_Tard);
            Assert.False(w_oPlanning.SysRegistre.Active_Alerte_Erreur_Cycle);
        }
    }
}
