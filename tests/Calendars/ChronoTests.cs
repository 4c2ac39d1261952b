/*
 * Checks the Chrono's work-time arithmetic against CAL1 from the helper: adding and subtracting
 * work time, measuring it, and finding pauses and interval borders. It also covers the interval
 * merge of a single day and the skipped spring hour. Most tests only read a fresh planning. Two
 * change the calendar, and the night-shift one calls Reinitialise_Calendriers before reading
 * again. H turns a day offset from Lundi and a clock time into a date.
 */
using System;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;
using static Tests.Calendars.CalendriersTestHelper;

namespace Tests.Calendars
{
    public class ChronoTests
    {
        /// <summary>
        /// Day 0 is Monday 5 January, 4 is Friday, 5 is Saturday and 7 the next Monday.
        /// </summary>
        private static DateTime H(int p_intJour, int p_intHeure, int p_intMinute = 0) => Lundi.AddDays(p_intJour).AddHours(p_intHeure).AddMinutes(p_intMinute);

        [Fact]
        public void Adding_work_time_skips_pauses_and_nights()
        {
            var w_oChrono = Planning().Chrono;
            // 9 h + 120 min: 60 to 10 h, the 10 h–10 h 15 pause skipped, 60 more ending at 11 h
            // 15; then 16 h + 90 gives 60 to 17 h and 30 from 8 h on Tuesday.
            Assert.Equal(H(0, 11, 15), w_oChrono.Calendrier_AddDuration(H(0, 9), 120, "CAL1"));
            Assert.Equal(H(1, 8, 30), w_oChrono.Calendrier_AddDuration(H(0, 16), 90, "CAL1"));
        }

        [Fact]
        public void Work_time_crosses_the_weekend_both_ways()
        {
            var w_oChrono = Planning().Chrono;
            // Friday 16 h + 120: 60 to 17 h, nothing over the weekend, 60 from Monday 8 h;
            // counting back from Monday 9 h returns the same Friday 16 h.
            Assert.Equal(H(7, 9), w_oChrono.Calendrier_AddDuration(H(4, 16), 120, "CAL1"));
            Assert.Equal(H(4, 16), w_oChrono.Calendrier_CalculerDateDebut(H(7, 9), 120, "CAL1"));
            Assert.Equal(H(7, 8), w_oChrono.Calendrier_GetStartOfNextWorktime(H(5, 10), "CAL1"));
        }

        [Fact]
        public void Duration_between_two_dates_counts_only_work_time()
        {
            var w_oChrono = Planning().Chrono;
            // A whole JN day gives 225 + 240 = 465 minutes; Saturday to Monday 0 h gives none.
            Assert.Equal(465, w_oChrono.Calendrier_CalcDuration(H(0, 0), H(1, 0), "CAL1"));
            Assert.Equal(0, w_oChrono.Calendrier_CalcDuration(H(5, 0), H(7, 0), "CAL1"));
        }

        [Fact]
        public void Pauses_and_interval_borders_are_found()
        {
            var w_oChrono = Planning().Chrono;
            Assert.True(w_oChrono.Calendrier_IsPause(H(0, 10, 5), "CAL1"));
            Assert.False(w_oChrono.Calendrier_IsWorktime(H(0, 10, 5), "CAL1"));
            Assert.True(w_oChrono.Calendrier_IsWorktime(H(0, 10, 15), "CAL1"));
            // The next border lies strictly after the given time: at 10 h, the pause start itself,
            // it returns the pause end; from 12 h 30 the previous border is the end of the
            // morning.
            Assert.Equal(H(0, 10, 15), w_oChrono.Calendrier_GetNextIntervalBorder(H(0, 10), "CAL1"));
            Assert.Equal(H(0, 12), w_oChrono.Calendrier_GetPreviousIntervalBorder(H(0, 12, 30), "CAL1"));
        }

        [Fact]
        public void A_night_shift_runs_into_the_next_day_and_a_reset_sees_the_change()
        {
            var w_oPlanning = Planning();
            var w_oChrono = w_oPlanning.Chrono;
            // Before the change Tuesday 3 h is not work time, since JN has no night shift.
            Assert.False(w_oChrono.Calendrier_IsWorktime(H(1, 3), "CAL1"));

            var w_oCal = Calendrier(w_oPlanning);
            // The weekly row names week type NUITS before NUITS is created and saved; the chrono
            // is asked again only after Reinitialise_Calendriers.
            w_oCal.Semaines.Ajouter("CAL1", Lundi);
            w_oCal.Semaines.Enregistrement.COD_SEMAINE_TYPE_HEBDO = "NUITS";
            w_oCal.Semaines.Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE = true;
            w_oCal.Semaines.Enregistrer();
            var w_oSemaine = new claAppGestionSemaine(w_oPlanning.Bag, w_oPlanning);
            w_oSemaine.Ajouter("NUITS", eSemaineType.Standard);
            w_oSemaine.Definit_Jour(1, true, "NUIT");
            w_oSemaine.Enregistrer();
            w_oPlanning.Reinitialise_Calendriers();

            // Monday now uses NUIT, 22 h to 6 h: Tuesday 3 h is work, Monday 9 h is not, and
            // Monday 23 h + 120 min ends at Tuesday 1 h.
            Assert.True(w_oChrono.Calendrier_IsWorktime(H(1, 3), "CAL1"));
            Assert.False(w_oChrono.Calendrier_IsWorktime(H(0, 9), "CAL1"));
            Assert.Equal(H(1, 1), w_oChrono.Calendrier_AddDuration(H(0, 23), 120, "CAL1"));
        }

        [Fact]
        public void Later_intervals_cover_earlier_ones_and_pauses_can_count_as_work()
        {
            // Intervals are in minutes of the day: a whole-day non-work interval, work from 480 to
            // 720, then 600–615 with the last argument set, which the result shows as a pause.
            var w_oJour = new claAppCollectionIntervalCalendrier(Lundi);
            w_oJour.AddInterval(new claAppIntervalCalendrier(false, 0, 1440));
            w_oJour.AddInterval(new claAppIntervalCalendrier(true, 480, 720));
            w_oJour.AddInterval(new claAppIntervalCalendrier(false, 600, 615, true));
            // Later intervals overwrite earlier ones where they overlap, giving borders 0, 480,
            // 600, 615 and 720, with the one at 600 flagged as a pause.
            w_oJour.Calcul(false);
            Assert.Equal(new[] { 0, 480, 600, 615, 720 }, w_oJour.IntervalesCalcules.Keys);
            Assert.True(w_oJour.IntervalesCalcules[600].EstPause);

            // With true the pause counts as work, so 480–600, 600–615 and 615–720 merge into one
            // interval ending at 720.
            w_oJour.Calcul(true);
            Assert.Equal(new[] { 0, 480, 720 }, w_oJour.IntervalesCalcules.Keys);
            Assert.Equal(720, w_oJour.IntervalesCalcules[480].Fin);
        }

        [Fact]
        public void A_time_in_the_hour_skipped_in_spring_moves_past_it()
        {
            // Custom zone at UTC+1 whose summer time starts at 2 h on the last Sunday of March
            // (week 5) and ends at 3 h on the last Sunday of October.
            var w_oRegle = TimeZoneInfo.AdjustmentRule.CreateAdjustmentRule(DateTime.MinValue.Date, DateTime.MaxValue.Date, TimeSpan.FromHours(1),
                TimeZoneInfo.TransitionTime.CreateFloatingDateRule(new DateTime(1, 1, 1, 2, 0, 0), 3, 5, DayOfWeek.Sunday),
                TimeZoneInfo.TransitionTime.CreateFloatingDateRule(new DateTime(1, 1, 1, 3, 0, 0), 10, 5, DayOfWeek.Sunday));
            var w_oFuseau = TimeZoneInfo.CreateCustomTimeZone("Essai", TimeSpan.FromHours(1), "Essai", "Essai", "Essai été", new[] { w_oRegle });

            // 29 March 2026 is that last Sunday: 2 h 30 does not exist and moves one hour on to 3
            // h 30, while 1 h 30, before the jump, comes back unchanged.
            Assert.Equal(new DateTime(2026, 3, 29, 3, 30, 0), claAppChronoDP.HeureEte_ValideDate(new DateTime(2026, 3, 29, 2, 30, 0), w_oFuseau));
            Assert.Equal(new DateTime(2026, 3, 29, 1, 30, 0), claAppChronoDP.HeureEte_ValideDate(new DateTime(2026, 3, 29, 1, 30, 0), w_oFuseau));
        }

        [Fact]
        public void A_holiday_day_type_has_no_work_time_whatever_its_shifts()
        {
            var w_oPlanning = Planning();
            var ds = w_oPlanning.dsCalendrier;
            // JT_FERIE is given an active morning ending at 12 h; as a Ferie day type it must
            // still give no work time.
            ds.JOUR_TYPE.FindByCOD_JOUR_TYPE("JT_FERIE").FLAG_FACTION_MATIN_ACTIVE = true;
            var w_oJour = new claAppGestionJour(w_oPlanning.Bag, w_oPlanning);
            w_oJour.Charger("JT_FERIE");
            w_oJour.get_Details_Jour(eFaction.Matin).DP_HEURE_FIN_FACTION = TimeSpan.FromHours(12);
            var w_oCal = Calendrier(w_oPlanning);
            w_oCal.Semaines.Ajouter("CAL1", Lundi);
            var w_oExc = new claAppGestionSemaine(w_oPlanning.Bag, w_oPlanning);
            // An exceptional week for CAL1's week of Lundi, coded by GetCodeSemaine, puts JT_FERIE
            // on day 1 (Monday); the weekly row then points to it and turns it on.
            w_oExc.Ajouter(w_oExc.GetCodeSemaine(eSemaineType.Exceptionnel, "CAL1", Lundi), eSemaineType.Exceptionnel);
            w_oExc.Definit_Jour(1, true, "JT_FERIE");
            w_oExc.Enregistrer();
            w_oCal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE = w_oExc.Code_Semaine_Type;
            w_oCal.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = true;
            w_oCal.Semaines.Enregistrer();

            Assert.False(w_oPlanning.Chrono.Calendrier_IsWorktime(H(0, 9), "CAL1"));
            // Monday counts zero, so the 60 minutes run from 8 h to 9 h on Tuesday.
            Assert.Equal(H(1, 9), w_oPlanning.Chrono.Calendrier_AddDuration(H(0, 9), 60, "CAL1"));
        }
    }
}
