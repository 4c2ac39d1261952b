/*
 * Drives the holiday, purge and week-selection forms and the shift control through their public
 * fields and WinLayerTestHelper clicks. It then checks the dialog results and what reached the
 * planning's data. The shift tests load JN's morning detail and edit it in
 * ctlDetailJourTypeScroll. They save it with Controle_Sauvegarde and call Reinitialise_Calendriers
 * before asking the Chrono.
 */
using System;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.Calendars.CalendriersTestHelper;


namespace Tests.Calendars
{
    public class JoursFeriesEtPausesEcransTests
    {
        [Fact]
        public void A_holiday_needs_a_label_and_its_date_stays_in_the_year()
        {
            var w_oPlanning = Planning();
            using (var w_frm = new frm_DetailJourFerie(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Ajout, 2026);
                w_frm.Show();
                w_frm.Libelle = " ";
                // A blank label raises exactly one message and the form does not close with OK;
                // Messages collects what the click shows.
                var w_lstMessages = Tests.WinLayer.WinLayerTestHelper.Messages(() => Tests.WinLayer.WinLayerTestHelper.Cliquer(w_frm.btn_OK));
                Assert.Single(w_lstMessages);
                Assert.NotEqual(DialogResult.OK, w_frm.DialogResult);

                w_frm.Libelle = "Noël";
                w_frm.Date = new DateTime(2026, 12, 25);
                Tests.WinLayer.WinLayerTestHelper.Cliquer(w_frm.btn_OK);
                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
                Assert.Equal(new DateTime(2026, 12, 25), w_frm.Date.Date);
                // The date picker starts at 1 January of the year given to Formulaire_Configurer.
                Assert.Equal(new DateTime(2026, 1, 1), w_frm.dte_JourFerie.MinDate);
            }
        }

        [Fact]
        public void Only_OK_of_the_purge_box_answers_OK()
        {
            var w_oPlanning = Planning();
            using (var w_frm = new frmEpurerMois(w_oPlanning.Bag))
            {
                w_frm.Formulaire_Configurer("Mois à garder", 3);
                w_frm.Show();
                // NbMois takes the value given to Formulaire_Configurer.
                Assert.Equal(3, w_frm.NbMois);
                Tests.WinLayer.WinLayerTestHelper.Cliquer(w_frm.btn_OK);
                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
            }
            using (var w_frm = new frmEpurerMois(w_oPlanning.Bag))
            {
                w_frm.Show();
                Tests.WinLayer.WinLayerTestHelper.Cliquer(w_frm.btn_Annuler);
                // Annuler answers Abort rather than OK; this box is opened without
                // Formulaire_Configurer.
                Assert.Equal(DialogResult.Abort, w_frm.DialogResult);
            }
        }

        [Fact]
        public void The_shift_control_shows_the_pauses_and_saves_them_into_the_working_time()
        {
            var w_oPlanning = Planning();
            var w_oDetail = new claAppGestionDetailJour(w_oPlanning.Bag, w_oPlanning);
            Assert.True(w_oDetail.Charger("JN", eFaction.Matin));
            using (var w_ctl = new ctlDetailJourTypeScroll())
            {
                Assert.True(w_ctl.Controle_Configurer(w_oPlanning.Bag, w_oPlanning, w_oDetail));
                // The control shows the saved pause start, 600 minutes, as 10 h.
                Assert.Equal(TimeSpan.FromHours(10), w_ctl.get_Debut_Pause(1));

                w_ctl.set_Fin_Pause(1, new TimeSpan(10, 30, 0));
                w_ctl.Controle_Sauvegarde();
            }

            // 10 h 30 is saved as 10 × 60 + 30 = 630 minutes, while the shift start stays 480.
            Assert.Equal(630, w_oDetail.Enregistrement["HEURE_FIN_PAUSE_1"]);
            Assert.Equal(480, w_oDetail.Enregistrement.HEURE_DEBUT_FACTION);
            w_oPlanning.Reinitialise_Calendriers();
            // After the reset the Chrono reads the new pause: 10 h 20 falls inside 600–630.
            Assert.True(w_oPlanning.Chrono.Calendrier_IsPause(Lundi.AddHours(10).AddMinutes(20), "CAL1"));
        }

        [Fact]
        public void A_pause_unticked_in_the_shift_control_is_saved_inactive()
        {
            var w_oPlanning = Planning();
            var w_oDetail = new claAppGestionDetailJour(w_oPlanning.Bag, w_oPlanning);
            Assert.True(w_oDetail.Charger("JN", eFaction.Matin));
            using (var w_ctl = new ctlDetailJourTypeScroll())
            {
                Assert.True(w_ctl.Controle_Configurer(w_oPlanning.Bag, w_oPlanning, w_oDetail));
                // The helper left this pause active because its end, 615, is after its start, 600.
                Assert.True(w_ctl.chk_Pause_1.Checked);

                w_ctl.chk_Pause_1.Checked = false;
                w_ctl.Controle_Sauvegarde();
            }

            Assert.False(w_oDetail.Enregistrement.FLAG_PAUSE_1_ACTIVE);
            w_oPlanning.Reinitialise_Calendriers();
            // With the flag off, 10 h 05 is no longer a pause.
            Assert.False(w_oPlanning.Chrono.Calendrier_IsPause(Lundi.AddHours(10).AddMinutes(5), "CAL1"));
        }

        [Fact]
        public void The_week_selection_covers_the_iso_year_and_a_narrower_range_is_a_filter()
        {
            var w_oPlanning = Planning();
            using (var w_frm = new frmSelectionSemaine(w_oPlanning.Bag))
            {
                w_frm.Annee = 2026;
                w_frm.Show();
                // Year 2026 spans its ISO weeks: Monday 29 December 2025 to Sunday 3 January 2027.
                Assert.Equal(new DateTime(2025, 12, 29), w_frm.DateDebut);
                Assert.Equal(new DateTime(2027, 1, 3), w_frm.DateFin);
                Assert.False(w_frm.FiltreActif);

                w_frm.dte_DateDu.BoxDate = new DateTime(2026, 3, 9);
                Tests.WinLayer.WinLayerTestHelper.Cliquer(w_frm.btn_OK);
                Assert.Equal(new DateTime(2026, 3, 9), w_frm.DateDebut);
                // A start later than the first day of the year turns the filter on.
                Assert.True(w_frm.FiltreActif);
            }
        }
    }
}
