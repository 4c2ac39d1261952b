/*
 * Drives claControleurCalendriers against the helper's planning. Each change is checked through
 * the Chrono's work-time sums, the day and week codes the controller reports, and its lists of
 * changed calendars and dates. Each set_ call returns whether it wrote, and a refused call changes
 * nothing. JOUR_JN is the minute count of one JN day, so a week's expected work time is a multiple
 * of it. Later tests cover the year grid and its filters, where-used lookup, read-only mode, task
 * end dates after a change, and copying a calendar to a resource.
 */
using System;
using System.Data;
using System.Linq;
using DirectPlanning;
using Xunit;
using static Tests.Calendars.CalendriersTestHelper;

namespace Tests.Calendars
{
    public class ControleurCalendriersTests
    {
        // JN : 8 h - 12 h moins un quart d'heure de pause, puis 13 h - 17 h.
        private const int JOUR_JN = 225 + 240;

        [Fact]
        public void A_day_types_hours_make_a_week_whose_working_time_is_their_sum()
        {
            var w_oPlanning = Planning();
            var w_oCtrl = Controleur(w_oPlanning);
            Ressource(w_oPlanning, "R2", "CAL2");

            // CAL2 had no year row; giving it S5 for 2026 makes its week of Lundi five JN days, 5
            // × 465 = 2325 minutes.
            Assert.True(w_oCtrl.set_Semaine_Annuelle("CAL2", 2026, "S5"));

            Assert.Equal(5 * JOUR_JN, w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi, Lundi.AddDays(7), "CAL2"));
            Assert.Contains("CAL2", w_oCtrl.ListeCalendrierModifies);
            // 53 dates are recorded for CAL2, as many as the ISO weeks of 2026, a year that starts
            // on a Thursday.
            Assert.Equal(53, w_oCtrl.ListeDatesCalendrierModifies["CAL2"].Count);
        }

        [Fact]
        public void A_holiday_is_taken_out_of_the_working_time_and_given_back_when_removed()
        {
            var w_oPlanning = Planning();
            var w_oCtrl = Controleur(w_oPlanning);
            DateTime w_dteMercredi = Lundi.AddDays(2);

            // Wednesday becomes a holiday: one JN day fewer, 4 × 465 = 1860 minutes that week.
            Assert.True(w_oCtrl.set_Ferie("CAL1", w_dteMercredi, true));
            Assert.Equal(4 * JOUR_JN, w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi, Lundi.AddDays(7), "CAL1"));
            string w_strCode = "", w_strHoraire = "", w_strType = "";
            w_oCtrl.get_Jour_Calendrier("CAL1", w_dteMercredi, ref w_strCode, ref w_strHoraire, ref w_strType);
            // The holiday reads back as day type JT_FERIE with type code F.
            Assert.Equal(("JT_FERIE", "F"), (w_strCode, w_strType));

            // Retirer un férié d'un jour qui n'en est pas un ne change rien.
            Assert.True(w_oCtrl.set_Ferie("CAL1", Lundi, false));
            Assert.True(w_oCtrl.set_Ferie("CAL1", w_dteMercredi, false));
            Assert.Equal(5 * JOUR_JN, w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi, Lundi.AddDays(7), "CAL1"));
            // Once the only holiday is removed no CALENDRIER_SEMAINE row remains, so removal
            // leaves no weekly row behind.
            Assert.Empty(w_oPlanning.dsCalendrier.CALENDRIER_SEMAINE.Select());
        }

        [Fact]
        public void A_pasted_calendar_equals_its_source_and_stays_independent()
        {
            var w_oPlanning = Planning();
            var w_oCtrl = Controleur(w_oPlanning);
            Ressource(w_oPlanning, "R2", "CAL2");
            DateTime w_dteSemaine2 = Lundi.AddDays(7);
            // Source CAL1: week 2 gets REPOS, Saturday (day 6) of week 1 gets JN, and Monday of
            // week 3 becomes a holiday.
            w_oCtrl.set_Semaine_Hebdomadaire("CAL1", w_dteSemaine2, "REPOS");
            w_oCtrl.set_Jour_Type("CAL1", Lundi, 6, "JN", true, true);
            w_oCtrl.set_Ferie("CAL1", Lundi.AddDays(14), true);

            w_oCtrl.Copie_Calendrier("CAL1");
            Assert.True(w_oCtrl.Coller_Calendrier("CAL2", 2026));
            // Pasting onto the copied calendar itself is refused.
            Assert.False(w_oCtrl.Coller_Calendrier("CAL1", 2026));

            DateTime w_dteFin = new DateTime(2027, 1, 4);
            int w_intCal1 = w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi, w_dteFin, "CAL1");
            Assert.Equal(w_intCal1, w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi, w_dteFin, "CAL2"));
            // First three weeks of CAL2: week 1 has six JN days, week 2 none, week 3 four after
            // the holiday, so (6 + 4) × 465 = 4650.
            Assert.Equal((6 + 4) * JOUR_JN, w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi, Lundi.AddDays(21), "CAL2"));

            // La semaine exceptionnelle de la copie est la sienne : changer la source ne la touche pas.
            w_oCtrl.set_Jour_Type("CAL1", Lundi, 6, "", true, false);
            w_oCtrl.set_Semaine_Annuelle("CAL1", 2026, "REPOS");
            // With Saturday cleared and 2026 set to REPOS, CAL1 drops to zero while CAL2 keeps its
            // sum.
            Assert.Equal(w_intCal1, w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi, w_dteFin, "CAL2"));
            Assert.Equal(0, w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi, w_dteFin, "CAL1"));
        }

        [Fact]
        public void The_batch_changes_the_given_days_of_several_calendars_and_keeps_exceptional_hours()
        {
            var w_oPlanning = Planning();
            var w_oCtrl = Controleur(w_oPlanning);
            Ressource(w_oPlanning, "R2", "CAL2");
            w_oCtrl.set_Semaine_Annuelle("CAL2", 2026, "S5");
            // CAL2's Wednesday (day 3) gets shift hours NUIT before the batch runs.
            w_oCtrl.set_Horaire_Type("CAL2", Lundi, 3, "NUIT");

            // Comme le traitement par lot : le jour type REPOS n'existe pas, NUIT du mardi au mercredi.
            Assert.False(w_oCtrl.set_Jour_Type("CAL1", Lundi, 2, "REPOS", false, false));
            foreach (string w_strCalendrier in new[] { "CAL1", "CAL2" })
                for (int w_intJour = 2; w_intJour <= 3; w_intJour++)
                    Assert.True(w_oCtrl.set_Jour_Type(w_strCalendrier, Lundi, w_intJour, "NUIT", false, false));

            var w_Cache = new System.Collections.Generic.SortedList<string, claAppGestionSemaine>();
            // One cache serves the three lookups on CAL1; days count from Monday as 1, so days 2
            // and 3 are Tuesday and Wednesday, and Thursday keeps JN.
            Assert.Equal("NUIT", Calendrier(w_oPlanning).getJourType(Lundi.AddDays(1), w_Cache));
            Assert.Equal("NUIT", Calendrier(w_oPlanning).getJourType(Lundi.AddDays(2), w_Cache));
            Assert.Equal("JN", Calendrier(w_oPlanning).getJourType(Lundi.AddDays(3), w_Cache));
            string w_strCode = "", w_strLibelle = "", w_strType = "";
            w_oCtrl.get_Jour_Calendrier("CAL2", 2026, Lundi, 2, ref w_strCode, ref w_strLibelle, ref w_strType);
            Assert.Equal(("NUIT", "I"), (w_strCode, w_strType));
            w_oCtrl.get_Jour_Calendrier("CAL2", 2026, Lundi, 3, ref w_strCode, ref w_strLibelle, ref w_strType);
            // Wednesday keeps the hours set beforehand, so its type code differs from Tuesday's I.
            Assert.Equal("IH", w_strType);
            // Calendars are listed in the order they were first changed: CAL2 first, when it got
            // its annual week.
            Assert.Equal(new[] { "CAL2", "CAL1" }, w_oCtrl.ListeCalendrierModifies);
        }

        [Fact]
        public void The_grid_of_a_year_shows_each_resource_week_and_the_filters_keep_only_what_they_ask()
        {
            var w_oPlanning = Planning();
            var w_oCtrl = Controleur(w_oPlanning);
            Ressource(w_oPlanning, "R2", "CAL2");
            w_oCtrl.set_Semaine_Hebdomadaire("CAL1", Lundi.AddDays(7), "REPOS");

            // Initialiser comes before Charger; the year's table holds one row per week, 53 for
            // 2026, starting with the week of 29 December 2025.
            w_oCtrl.Initialiser();
            Assert.True(w_oCtrl.Charger(2026));
            DataTable w_Table = w_oCtrl.DataSource.Tables["Calendriers"];
            Assert.Equal(53, w_Table.Rows.Count);
            // Row 0 gives R1's week type code and its label; row 2 is the week of Lundi + 7, set
            // to REPOS; CAL2 has no 2026 row, so R2's code is empty.
            Assert.Equal(("S5", "Semaine S5"), (w_Table.Rows[0]["R1_SEM"], w_Table.Rows[0]["R1"]));
            Assert.Equal("REPOS", w_Table.Rows[2]["R1_SEM"]);
            Assert.Equal("", w_Table.Rows[2]["R2_SEM"]);

            w_oCtrl.SetfiltreMachines(new System.Collections.Generic.List<string> { "R1" });
            w_oCtrl.SetfiltreDate(Lundi, Lundi.AddDays(20), true);
            w_oCtrl.Charger(2026);
            w_Table = w_oCtrl.DataSource.Tables["Calendriers"];
            Assert.False(w_Table.Columns.Contains("R2"));
            // The resource filter drops R2's column; of the three weeks starting in the range only
            // Lundi + 7, the one given REPOS, remains.
            Assert.Equal(new[] { Lundi.AddDays(7) }, w_Table.Rows.Cast<DataRow>().Select(r => (DateTime)r["Date"]));

            // In single-calendar mode the columns are days of CAL1 (J1, J6, …) rather than
            // resources.
            var w_oUnique = new claControleurCalendriers(w_oPlanning.Bag, w_oPlanning) { Calendrier_Unique = true, Code_Calendrier_Unique = "CAL1" };
            w_oUnique.Initialiser();
            w_oUnique.Charger(2026);
            DataRow w_Semaine1 = w_oUnique.DataSource.Tables["Calendriers"].Rows[1];
            // Row 1 is the week of Lundi: Monday holds JN with label JN (the helper's label equals
            // its code) and type S; Saturday is empty because S5 fills only five days.
            Assert.Equal(("JN", "JN", "S", ""), (w_Semaine1["J1"], w_Semaine1["J1_LIB"], w_Semaine1["J1_TYP"], w_Semaine1["J6"]));
        }

        [Fact]
        public void Where_used_names_the_resources_of_the_calendars_of_a_week_type()
        {
            var w_oPlanning = Planning();
            var w_oCtrl = Controleur(w_oPlanning);
            Ressource(w_oPlanning, "R2", "CAL2");
            Ressource(w_oPlanning, "R3", "CAL3");
            w_oCtrl.set_Semaine_Annuelle("CAL2", 2027, "S5");
            w_oCtrl.set_Semaine_Annuelle("CAL3", 2026, "REPOS");
            var w_oSemaine = new claAppGestionSemaine(w_oPlanning.Bag, w_oPlanning);
            w_oSemaine.Charger("S5");

            // Each calendar and year using S5 maps to its resource's code; CAL3 uses REPOS and is
            // absent.
            var w_lstRessources = w_oSemaine.getListeCalendrierAnneeEmploi().Select(a => w_oCtrl.get_Code_Ressource_Calendrier(a.COD_CALENDRIER) + " " + a.ANNEE);

            Assert.Equal(new[] { "R1 2026", "R2 2027" }, w_lstRessources);
            // The label is the resource's, as built by the helper's Ressource.
            Assert.Equal("Ressource R2", w_oCtrl.get_Lib_Ressource_Calendrier("CAL2"));
        }

        [Fact]
        public void A_read_only_controller_writes_nothing_and_an_unknown_week_type_is_refused()
        {
            var w_oPlanning = Planning();
            var w_oCtrl = new claControleurCalendriers(w_oPlanning.Bag, w_oPlanning) { Lecture_Seule = true };

            // With Lecture_Seule true both writes return false.
            Assert.False(w_oCtrl.set_Semaine_Hebdomadaire("CAL1", Lundi, "REPOS"));
            Assert.False(w_oCtrl.set_Ferie("CAL1", Lundi, true));
            w_oCtrl.Lecture_Seule = false;
            // An unknown week type and an empty calendar code are both refused, and nothing is
            // recorded as changed.
            Assert.False(w_oCtrl.set_Semaine_Annuelle("CAL1", 2026, "INCONNUE"));
            Assert.False(w_oCtrl.set_Semaine_Hebdomadaire("", Lundi, "REPOS"));
            Assert.Empty(w_oCtrl.ListeCalendrierModifies);
            Assert.Equal("S5", w_oCtrl.getCodeSemaineAnnuelle("CAL1", 2026));
        }

        [Fact]
        public void Tasks_on_a_changed_calendar_end_after_their_work_time_in_it()
        {
            var w_oPlanning = Planning();
            var w_oCtrl = Controleur(w_oPlanning);
            var w_Tache = w_oPlanning.dsTache.TACHE.NewRow();
            w_Tache["ID_TACHE"] = 1L;
            w_Tache["COD_RESSOURCE"] = "R1";
            // The task starts Monday 8 h and holds two JN days, 930 minutes, ending Tuesday 17 h.
            w_Tache["DATE_DEBUT_TACHE"] = Lundi.AddHours(8);
            w_Tache["DATE_FIN_TACHE"] = Lundi.AddDays(1).AddHours(17);
            w_Tache["DUREE_TACHE_PLANIFIEE"] = 2.0 * JOUR_JN;
            w_oPlanning.dsTache.TACHE.Rows.Add(w_Tache);

            w_oCtrl.set_Ferie("CAL1", Lundi.AddDays(1), true);
            // The task's dates are recomputed from the changed dates the controller collected.
            w_oPlanning.Actualise_Tache_Changement_Calendrier(w_oCtrl.ListeDatesCalendrierModifies);

            // Tuesday is now a holiday, so the second day of work moves to Wednesday and the task
            // ends Wednesday 17 h.
            Assert.Equal(Lundi.AddDays(2).AddHours(17), w_Tache["DATE_FIN_TACHE"]);
        }

        [Fact]
        public void Copying_a_calendar_to_a_resource_without_one_gives_it_its_own_calendar()
        {
            var w_oPlanning = Planning();
            // R3 is added with an empty calendar code.
            Ressource(w_oPlanning, "R3", "");
            claAppGestionRessource w_oRessource = null;
            Assert.True(claAppGestionRessource.Factory(w_oPlanning, "R3", ref w_oRessource, false));

            // Copying the loaded CAL1 for 2026 gives R3 a calendar coded R3, after the resource,
            // with S5 as its 2026 week type.
            Assert.True(w_oRessource.Copie_Calendrier(Calendrier(w_oPlanning), 2026));

            Assert.Equal("R3", w_oRessource.Code_Calendrier);
            Assert.Equal("S5", Controleur(w_oPlanning).getCodeSemaineAnnuelle("R3", 2026));
            Assert.Equal(5 * JOUR_JN, w_oPlanning.Chrono.Calendrier_CalcDuration(Lundi, Lundi.AddDays(7), "R3"));
        }
    }
}
