/*
 * Exercises the calendar business classes against an in-memory planning built by the test helper.
 * The tests cover ISO week arithmetic, loading, and the order in which an exceptional day, a
 * weekly week and an annual week decide a day type. They also cover removing an emptied
 * exceptional week, refusing missing week types, read-only mode, usage lookups, shift hours and
 * pauses, creating a calendar and a week type, and the imposed days that the calendar detail
 * writes. Each test calls Planning() for its own planning, so rows added in one test never reach
 * another.
 */
using System;
using System.Collections.Generic;
using DirectPlanning;
using Xunit;
using static Tests.Calendars.CalendriersTestHelper;

namespace Tests.Calendars
{
    public class CalendrierTests
    {
        [Fact]
        public void Weeks_follow_the_iso_rule_at_the_turn_of_the_year()
        {
            var w_oCal = Calendrier(Planning());
            short w_Semaine = 0, w_Annee = 0;

            // 1 January 2026 is a Thursday, so ISO week 1 of 2026 starts on the Monday before it,
            // 2025-12-29.
            Assert.Equal(new DateTime(2025, 12, 29), w_oCal.Get1stDayOfYear(2026));
            // 1 January 2027 is a Friday, so it still belongs to the last ISO week of 2026, and
            // the ref pair receives (53, 2026).
            w_oCal.GetWeekOfYear(new DateTime(2027, 1, 1), ref w_Semaine, ref w_Annee);
            Assert.Equal((53, 2026), (w_Semaine, w_Annee));
            // The calendar year follows the ISO year: 2025-12-31 lies in week 1 of 2026, so it
            // counts as 2026.
            Assert.Equal(2026, w_oCal.GetCalendarYear(new DateTime(2025, 12, 31)));
        }

        [Fact]
        public void An_unknown_calendar_or_a_calendar_without_year_does_not_load()
        {
            // Built directly rather than through the helper, so nothing is loaded yet. A failed
            // Charger must leave EstCharger false.
            var w_oCal = new claAppGestionCalendrier(Planning().Bag, Planning());
            Assert.False(w_oCal.Charger("AUTRE"));
            Assert.False(w_oCal.EstCharger);
        }

        [Fact]
        public void Exceptional_day_then_weekly_week_then_annual_week_give_the_day_type()
        {
            var w_oPlanning = Planning();
            var w_oCal = Calendrier(w_oPlanning);
            // Shared by every getJourType call below, so all the lookups go through the same cache
            // of week types keyed by code.
            var w_Cache = new SortedList<string, claAppGestionSemaine>();
            // The week is added below from a date two days after w_dteSemaine2, yet the lookups on
            // w_dteSemaine2 itself find it.
            DateTime w_dteSemaine2 = Lundi.AddDays(7);

            // Semaine hebdomadaire REPOS pour la semaine 2, et un lundi exceptionnel NUIT.
            Assert.True(w_oCal.Semaines.Ajouter("CAL1", w_dteSemaine2.AddDays(2)));
            w_oCal.Semaines.Enregistrement.COD_SEMAINE_TYPE_HEBDO = "REPOS";
            w_oCal.Semaines.Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE = true;
            var w_oExc = new claAppGestionSemaine(w_oPlanning.Bag, w_oPlanning);
            // The exceptional week type gets a code derived from the calendar and the week, and it
            // is saved before the calendar week points at it.
            w_oExc.Ajouter(w_oExc.GetCodeSemaine(eSemaineType.Exceptionnel, "CAL1", w_dteSemaine2), eSemaineType.Exceptionnel);
            w_oExc.Enregistrer();
            w_oCal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE = w_oExc.Code_Semaine_Type;
            w_oCal.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = true;
            // Day 1 of the exceptional week is set to NUIT. Days run 1 to 7, and the detail test
            // below uses 3 for Wednesday and 5 for Friday.
            w_oCal.Semaines.Definit_Jour(1, true, "NUIT");
            int w_intChamp = 0;
            // Valider must pass before Enregistrer. On failure, w_intChamp names the offending
            // field, as the missing-week-type test shows.
            Assert.True(w_oCal.Semaines.Valider(ref w_intChamp));
            Assert.True(w_oCal.Semaines.Enregistrer());

            // Lundi's week has no calendar week row, so the annual week type decides and gives JN.
            // Five days later, the annual week gives no day type and the result is the empty
            // string.
            Assert.Equal("JN", w_oCal.getJourType(Lundi, w_Cache));
            Assert.Equal("", w_oCal.getJourType(Lundi.AddDays(5), w_Cache));
            // In week 2, the exceptional Monday wins over the weekly REPOS week. The next day is
            // not set in the exceptional week and yields the empty string.
            Assert.Equal("NUIT", w_oCal.getJourType(w_dteSemaine2, w_Cache));
            Assert.Equal("", w_oCal.getJourType(w_dteSemaine2.AddDays(1), w_Cache));
            // A date in 2027, a year with no row in this calendar, gives the empty string rather
            // than failing.
            Assert.Equal("", w_oCal.getJourType(new DateTime(2027, 1, 6), w_Cache));
        }

        [Fact]
        public void An_exceptional_week_emptied_of_its_days_is_removed_with_its_week_type()
        {
            var w_oPlanning = Planning();
            var w_oCal = Calendrier(w_oPlanning);
            w_oCal.Semaines.Ajouter("CAL1", Lundi);
            var w_oExc = new claAppGestionSemaine(w_oPlanning.Bag, w_oPlanning);
            w_oExc.Ajouter("EXC", eSemaineType.Exceptionnel);
            w_oExc.Enregistrer();
            w_oCal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE = "EXC";
            w_oCal.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = true;
            w_oCal.Semaines.Enregistrer();
            // Setting Wednesday in the exceptional week makes it non-empty. Clearing the same day
            // with false and an empty code empties it again.
            w_oCal.Semaines.Definit_Jour(3, true, "JN");
            Assert.False(w_oCal.Semaines.Exceptionnelle_Est_Vide());

            w_oCal.Semaines.Definit_Jour(3, false, "");
            Assert.True(w_oCal.Semaines.Exceptionnelle_Est_Vide());
            // Supprimer_Exceptionnelle deletes the EXC week type row and drops the exceptional
            // flag. With no weekly week either, the calendar week then counts as empty.
            w_oCal.Semaines.Supprimer_Exceptionnelle();

            Assert.Null(w_oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE("EXC"));
            Assert.False(w_oCal.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE);
            Assert.True(w_oCal.Semaines.Est_Vide());
        }

        [Fact]
        public void A_week_or_year_naming_a_missing_week_type_is_refused()
        {
            var w_oCal = Calendrier(Planning());
            int w_intChamp = 0;
            w_oCal.Semaines.Ajouter("CAL1", Lundi);
            w_oCal.Semaines.Enregistrement.COD_SEMAINE_TYPE_HEBDO = "ABSENTE";
            w_oCal.Semaines.Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE = true;
            // Valider refuses a weekly week type code that has no SEMAINE_TYPE row, and it reports
            // field 1 through the ref argument.
            Assert.False(w_oCal.Semaines.Valider(ref w_intChamp));
            Assert.Equal(1, w_intChamp);

            // Year 2027 can be added but fails validation while it names no annual week type. Year
            // 2026, which CAL1 already holds with S5, cannot be added a second time.
            Assert.True(w_oCal.Annees.Ajouter("CAL1", 2027));
            Assert.False(w_oCal.Annees.Valider(ref w_intChamp));
            Assert.False(w_oCal.Annees.Ajouter("CAL1", 2026));
        }

        [Fact]
        public void A_read_only_calendar_writes_nothing()
        {
            var w_oPlanning = Planning();
            var w_oCal = Calendrier(w_oPlanning);
            // With Lecture_Seule set, adds and saves return false and CALENDRIER_SEMAINE keeps
            // zero rows.
            w_oCal.Lecture_Seule = true;
            Assert.False(w_oCal.Semaines.Ajouter("CAL1", Lundi));
            Assert.False(w_oCal.Annees.Ajouter("CAL1", 2027));
            Assert.False(w_oCal.Enregistrer());
            Assert.Equal(0, w_oPlanning.dsCalendrier.CALENDRIER_SEMAINE.Count);
        }

        [Fact]
        public void Where_a_day_type_and_a_week_type_are_used()
        {
            var w_oPlanning = Planning();
            var w_oJour = new claAppGestionJour(w_oPlanning.Bag, w_oPlanning);
            w_oJour.Charger("JN");
            var w_oSemaine = new claAppGestionSemaine(w_oPlanning.Bag, w_oPlanning);
            w_oSemaine.Charger("S5");
            var w_lstDates = new Dictionary<string, List<DateTime>>();

            // Usage lookups: JN is used only by week type S5, S5 by a single calendar year, and
            // CAL1 is the only calendar using S5 in the year of 2026-06-03.
            Assert.Equal(new[] { "S5" }, Array.ConvertAll(w_oJour.getListeSemaineEmploi(), r => r.COD_SEMAINE_TYPE));
            Assert.Equal("08:00 - 12:00", w_oJour.GetPlageHoraire(eFaction.Matin));
            Assert.Equal("", w_oJour.GetPlageHoraire(eFaction.Nuit));
            Assert.Single(w_oSemaine.getListeCalendrierAnneeEmploi());
            // The dictionary is filled, keyed by calendar code, with a list of dates. CAL1's list
            // holds 31 of them.
            Assert.Equal(new[] { "CAL1" }, claAppGestionCalendrier.GetListeCalendriersEmploiSemaine("S5", w_oPlanning, new DateTime(2026, 6, 3), w_lstDates));
            Assert.Equal(31, w_lstDates["CAL1"].Count);
            // The generated code joins the calendar code, the date 2026-01-05 and the suffix ST,
            // even though the date passed is two days after Lundi.
            Assert.Equal("CAL1-2026-01-05-ST", w_oSemaine.GetCodeSemaine(eSemaineType.Exceptionnel, "CAL1", Lundi.AddDays(2)));
        }

        [Fact]
        public void A_shift_switched_on_gets_its_hours_row_once_the_day_is_saved_and_its_pauses_can_be_cleared()
        {
            var w_oPlanning = Planning();
            var w_oJour = new claAppGestionJour(w_oPlanning.Bag, w_oPlanning);
            w_oJour.Charger("JN");
            int w_intDebut = 0, w_intFin = 0;
            // The night shift of JN is inactive, so getHeureFaction returns false and leaves the
            // result without hours.
            Assert.False(w_oJour.getHeureFaction(eFaction.Nuit, ref w_intDebut, ref w_intFin));

            w_oJour.FLAG_FACTION_NUIT_ACTIVE = true;
            // After Enregistrer, getHeureFaction returns the start in minutes from midnight: 22 h
            // gives 22 × 60 = 1320.
            w_oJour.get_Details_Jour(eFaction.Nuit).DP_HEURE_DEBUT_FACTION = TimeSpan.FromHours(22);
            Assert.True(w_oJour.Enregistrer());
            Assert.True(w_oJour.getHeureFaction(eFaction.Nuit, ref w_intDebut, ref w_intFin));
            Assert.Equal(1320, w_intDebut);

            // Pause 1 of the morning shift runs from 600 to 615, that is 10:00 to 10:15. After
            // EffacePauses, the same query returns false.
            Assert.True(w_oJour.getPauseFaction(eFaction.Matin, 1, ref w_intDebut, ref w_intFin));
            Assert.Equal((600, 615), (w_intDebut, w_intFin));
            w_oJour.get_Details_Jour(eFaction.Matin).EffacePauses();
            Assert.False(w_oJour.getPauseFaction(eFaction.Matin, 1, ref w_intDebut, ref w_intFin));
        }

        [Fact]
        public void A_new_calendar_exists_once_its_first_year_with_a_week_type_is_saved()
        {
            var w_oPlanning = Planning();
            var w_oCal = new claAppGestionCalendrier(w_oPlanning.Bag, w_oPlanning);
            int w_intChamp = 0;
            // CAL1 already exists, so Ajouter refuses it, while CAL2 is new.
            Assert.False(w_oCal.Ajouter("CAL1"));
            Assert.True(w_oCal.Ajouter("CAL2"));
            // 2027-01-02 is a Saturday in ISO week 53 of 2026, so the year added is 2026. Valider
            // reports that year in w_intChamp as long as it has no annual week type.
            Assert.True(w_oCal.AjouteAnnee(new DateTime(2027, 1, 2)));
            Assert.False(w_oCal.Valider(ref w_intChamp));
            Assert.Equal(2026, w_intChamp);

            w_oCal.Annees.Enregistrement.COD_SEMAINE_TYPE_ANNUELLE = "S5";
            Assert.True(w_oCal.Valider(ref w_intChamp));
            // Once saved with S5, a fresh instance loads CAL2, and the Chrono treats 09:00 on
            // Lundi as worktime.
            Assert.True(w_oCal.Enregistrer());
            Assert.True(new claAppGestionCalendrier(w_oPlanning.Bag, w_oPlanning).Charger("CAL2"));
            Assert.True(w_oPlanning.Chrono.Calendrier_IsWorktime(Lundi.AddHours(9), "CAL2"));
        }

        [Fact]
        public void The_calendar_detail_keeps_a_weeks_imposed_day_type_and_specific_hours()
        {
            // Ce que fait frmDetailCalendrier : semaine exceptionnelle créée pour la semaine choisie
            // (f_Creation_Semaine_Exceptionnelle), jour type le vendredi, horaire spécifique nouveau
            // (frmDetailJourTypeV2) le mercredi (f_Change_Code_Jour_Type).
            var w_oPlanning = Planning();
            var w_oCal = Calendrier(w_oPlanning);
            // Lundi has no week row yet, so one is added. Next comes an exceptional week type
            // whose generated code Charger first proves unused.
            Assert.False(w_oCal.Semaines.Find(Lundi));
            Assert.True(w_oCal.Semaines.Ajouter(w_oCal.CodeCalendrier, Lundi));
            var w_oExc = new claAppGestionSemaine(w_oPlanning.Bag, w_oPlanning) { Active_Evenement_Message = false };
            string w_strCode = w_oExc.GetCodeSemaine(eSemaineType.Exceptionnelle, w_oCal.CodeCalendrier, Lundi);
            Assert.False(w_oExc.Charger(w_strCode));
            Assert.True(w_oExc.Ajouter(w_strCode, eSemaineType.Exceptionnelle));
            Assert.True(w_oExc.Enregistrer());
            w_oCal.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = true;
            w_oCal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE = w_oExc.Enregistrement.COD_SEMAINE_TYPE;
            Assert.True(w_oCal.Semaines.Enregistrer());

            var w_oHoraire = new claAppGestionJour(w_oPlanning.Bag, w_oPlanning);
            // A specific day type tied to the exceptional week and to the Wednesday, with a day
            // shift from 06:00 to 14:00, which is 480 minutes.
            Assert.True(w_oHoraire.Ajouter("", w_strCode, Lundi.AddDays(2), eJourType.Exceptionnel));
            w_oHoraire.FLAG_FACTION_JOUR_ACTIVE = true;
            w_oHoraire.get_Details_Jour(eFaction.Jour).DP_HEURE_DEBUT_FACTION = TimeSpan.FromHours(6);
            w_oHoraire.get_Details_Jour(eFaction.Jour).DP_HEURE_FIN_FACTION = TimeSpan.FromHours(14);
            Assert.True(w_oHoraire.Enregistrer());
            // Friday gets the imposed day type NUIT with flag true. Wednesday gets the specific
            // day type with flag false, which Jour_Impose reports through its out flag.
            w_oCal.Semaines.Definit_Jour(5, true, "NUIT");
            w_oCal.Semaines.Definit_Jour(3, false, w_oHoraire.CODE_JOUR_TYPE);
            // Reinitialise_Calendriers is called after each change to the days, before the Chrono
            // durations are read.
            w_oPlanning.Reinitialise_Calendriers();

            Assert.Equal(w_oHoraire.CODE_JOUR_TYPE, w_oCal.Jour_Impose(Lundi.AddDays(2), out bool w_blnHoraire));
            Assert.True(w_blnHoraire);
            Assert.Equal("NUIT", w_oCal.Jour_Impose(Lundi.AddDays(4), out w_blnHoraire));
            Assert.False(w_blnHoraire);
            // Wednesday now counts 480 minutes from the specific 06:00–14:00 shift. Tuesday, taken
            // from the week type, counts 465, fifteen fewer.
            Assert.Equal(480, w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi.AddDays(2), Lundi.AddDays(3), "CAL1"));
            Assert.Equal(465, w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi.AddDays(1), Lundi.AddDays(2), "CAL1"));

            // Le mercredi rendu à la semaine type reprend ses horaires.
            w_oCal.Semaines.Definit_Jour(3, false, string.Empty);
            w_oPlanning.Reinitialise_Calendriers();
            // Given back to the week type, Wednesday counts the same 465 as Tuesday.
            Assert.Equal(465, w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi.AddDays(2), Lundi.AddDays(3), "CAL1"));
        }

        [Fact]
        public void A_week_type_created_in_its_detail_gets_a_free_code_and_is_offered_in_the_lists()
        {
            var w_oPlanning = Planning();
            var w_oSemaine = new claAppGestionSemaine(w_oPlanning.Bag, w_oPlanning);
            int w_intChamp = 0;
            // An empty code makes Ajouter pick the first free code, ST_001, saved in the standard
            // category. The next empty Ajouter then picks ST_002.
            Assert.True(w_oSemaine.Ajouter(string.Empty));
            w_oSemaine.Libelle_Semaine_Type = "Equipe du matin";
            Assert.True(w_oSemaine.Valider(ref w_intChamp));
            Assert.True(w_oSemaine.Enregistrer());

            Assert.Equal("ST_001", w_oSemaine.Code_Semaine_Type);
            Assert.Equal(claAppGestionSemaine.CATEGORIE_STANDARD, w_oSemaine.Enregistrement.CATEGORIE_SEMAINE_TYPE);
            Assert.True(w_oSemaine.Ajouter(string.Empty));
            Assert.Equal("ST_002", w_oSemaine.Code_Semaine_Type);
        }
    }
}
