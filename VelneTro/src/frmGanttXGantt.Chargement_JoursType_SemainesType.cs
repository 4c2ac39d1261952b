/*
 * Builds the Gantt control's calendar templates from the planning data set: named workdays from
 * JOUR_TYPE rows and named workweeks from SEMAINE_TYPE rows. Chargement_Charger_JoursType must run
 * before the week loaders. Each week loader returns early when "WorkDay" is missing from
 * obj_gantt.WorkdayCollection, and the two that read SEMAINE_TYPE also stop when "NonWorkDay" is
 * missing. f_Chargement_Charger_SemainesType maps each of a week code's seven days either to a day
 * type, built on demand through f_Chargement_Charger_Jour_Type, or to "NonWorkDay". All shared
 * state lives in the control's WorkdayCollection and WorkweekCollection, looked up by name so an
 * entry is created once and reused afterwards.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using VelneTro.My;
using DirectPlanning;
using NETRONIC.XGantt;
using System.Linq;
using System.Data;
using System.Runtime.Remoting.Contexts;
using VelneTro;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
namespace VelneTro
{
    public partial class frmGanttXGantt : global::VelneTro.frmMDIRoot
    {

        #region Chargement du code du calendrier d'origine
        /// <summary>
        /// Returns the Gantt workday named p_DayCode, building it from the matching JOUR_TYPE row
        /// and the shifts read through claAppGestionJour when it does not exist yet. Each active
        /// shift (day, morning, afternoon, night) becomes a work interval, and each of its active
        /// pauses becomes a non-work interval. Returns null when no current JOUR_TYPE row has that
        /// code, so callers that pass the result on get null for an unknown code.
        /// </summary>
        private NETRONIC.XGantt.VcWorkday f_Chargement_Charger_Jour_Type(string p_DayCode)
        {
            NETRONIC.XGantt.VcWorkdayCollection WorkdayCollection1 = obj_gantt.WorkdayCollection;
            // The reader is opened read-only on the form's _oBag and _oPlanning. It is only used
            // to read the day's shifts and pauses, and it is released by Decharger after each row.
            claAppGestionJour appJourType = new claAppGestionJour(_oBag, _oPlanning);
            appJourType.Lecture_Seule = true;
            NETRONIC.XGantt.VcWorkday WorkdayDefault = null;
            // Single quotes are doubled so the code can sit inside the DataTable.Select filter
            // literal; a null code is compared as an empty string. Only current rows are scanned,
            // so deleted rows are ignored.
            foreach (DirectPlanning.dsCalendrier.JOUR_TYPERow oRow in _oPlanning.dsCalendrier.JOUR_TYPE.Select(_oPlanning.dsCalendrier.JOUR_TYPE.COD_JOUR_TYPEColumn.ColumnName + " = '" + (p_DayCode ?? "").Replace("'", "''") + "'", "", DataViewRowState.CurrentRows))
            {
                // A workday that is already in the collection is reused rather than rebuilt, so
                // its intervals are never added a second time.
                WorkdayDefault = WorkdayCollection1.WorkdayByName(oRow.COD_JOUR_TYPE);

                if (WorkdayDefault == null)
                {
                    WorkdayDefault = WorkdayCollection1.CreateWorkday(oRow.COD_JOUR_TYPE);
                }
                else
                {
                    // Besides covering a day type that an earlier call already built, this also
                    // ends the loop when JOUR_TYPE holds two rows with the same code. The second
                    // row finds the workday created by the first and returns it unchanged.
                    return WorkdayDefault;
                }

                // The base interval starts and ends at today's midnight, the same form
                // Chargement_Charger_JoursType uses for "WorkDay" and "NonWorkDay". Here it is
                // non-work, and the shift intervals below are added on top of it.
                WorkdayDefault.AddNonWorkInterval(DateTime.Today.Date, DateTime.Today.Date);

                // When Charger fails for this code, the new workday keeps only the base non-work
                // interval and is still returned at the end.
                if (appJourType.Charger(p_DayCode))
                {
                    if (appJourType.FLAG_FACTION_JOUR_ACTIVE)
                    {
                        // The full-day shift reads its bounds as ready-made TimeSpan values (the
                        // DP_ properties), which are added to today's date to give clock times on
                        // the template day.
                        DirectPlanning.claAppGestionDetailJour oFactionApp = appJourType.get_Details_Jour(eFaction.Jour);
                        WorkdayDefault.AddWorkInterval(DateTime.Today.Date.Add(oFactionApp.DP_HEURE_DEBUT_FACTION), DateTime.Today.Date.Add(oFactionApp.DP_HEURE_FIN_FACTION));

                        // The four pause slots are tested independently, so any combination of
                        // pauses 1 to 4 can cut non-work gaps into the shift.
                        if (oFactionApp.FLAG_PAUSE_1_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Date.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_1), DateTime.Today.Date.Add(oFactionApp.DP_HEURE_FIN_PAUSE_1));
                        }
                        if (oFactionApp.FLAG_PAUSE_2_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Date.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_2), DateTime.Today.Date.Add(oFactionApp.DP_HEURE_FIN_PAUSE_2));
                        }
                        if (oFactionApp.FLAG_PAUSE_3_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Date.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_3), DateTime.Today.Date.Add(oFactionApp.DP_HEURE_FIN_PAUSE_3));
                        }
                        if (oFactionApp.FLAG_PAUSE_4_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Date.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_4), DateTime.Today.Date.Add(oFactionApp.DP_HEURE_FIN_PAUSE_4));
                        }
                    }
                    if (appJourType.FLAG_FACTION_MATIN_ACTIVE)
                    {
                        // Unlike the full-day shift, the morning shift reads its bounds from the
                        // record in minutes after midnight. For example, a start of 480 and an end
                        // of 720 give a work interval from 08:00 to 12:00 today.
                        var oFactionApp = appJourType.get_Details_Jour(eFaction.Matin);
                        WorkdayDefault.AddWorkInterval(DateTime.Today.Add(TimeSpan.FromMinutes(oFactionApp.Enregistrement.HEURE_DEBUT_FACTION)), DateTime.Today.Add(TimeSpan.FromMinutes(oFactionApp.Enregistrement.HEURE_FIN_FACTION)));

                        // Pauses still come from the DP_ TimeSpan properties, not from the
                        // record's minute fields.
                        if (oFactionApp.FLAG_PAUSE_1_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_1), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_1));
                        }
                        if (oFactionApp.FLAG_PAUSE_2_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_2), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_2));
                        }
                        if (oFactionApp.FLAG_PAUSE_3_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_3), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_3));
                        }
                        if (oFactionApp.FLAG_PAUSE_4_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_4), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_4));
                        }
                    }
                    if (appJourType.FLAG_FACTION_APRESMIDI_ACTIVE)
                    {
                        // The afternoon shift uses the same minute-based bounds as the morning
                        // one. For example, 780 to 1080 gives 13:00 to 18:00.
                        var oFactionApp = appJourType.get_Details_Jour(eFaction.ApresMidi);
                        WorkdayDefault.AddWorkInterval(DateTime.Today.Add(TimeSpan.FromMinutes(oFactionApp.Enregistrement.HEURE_DEBUT_FACTION)), DateTime.Today.Add(TimeSpan.FromMinutes(oFactionApp.Enregistrement.HEURE_FIN_FACTION)));

                        // Same four independent pause checks as for the other shifts, each adding
                        // a non-work interval anchored to today.
                        if (oFactionApp.FLAG_PAUSE_1_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_1), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_1));
                        }

                        if (oFactionApp.FLAG_PAUSE_2_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_2), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_2));
                        }

                        if (oFactionApp.FLAG_PAUSE_3_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_3), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_3));
                        }
                        if (oFactionApp.FLAG_PAUSE_4_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_4), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_4));
                        }

                    }
                    if (appJourType.FLAG_FACTION_NUIT_ACTIVE)
                    {
                        // The night shift is the only one whose end can move to the next day. Its
                        // start and end are still read in minutes, as for the morning and
                        // afternoon.
                        var oFactionApp = appJourType.get_Details_Jour(eFaction.Nuit);
                        // A night shift whose end minutes are lower than its start, such as 1320
                        // to 360, ends on the next day.
                        WorkdayDefault.AddWorkInterval(DateTime.Today.Add(TimeSpan.FromMinutes(oFactionApp.Enregistrement.HEURE_DEBUT_FACTION)), DateTime.Today.AddDays(oFactionApp.Enregistrement.HEURE_FIN_FACTION < oFactionApp.Enregistrement.HEURE_DEBUT_FACTION ? 1 : 0).Add(TimeSpan.FromMinutes(oFactionApp.Enregistrement.HEURE_FIN_FACTION)));

                        // Pause intervals for the night shift are anchored to today's date like
                        // the others, with no next-day adjustment.
                        if (oFactionApp.FLAG_PAUSE_1_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_1), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_1));
                        }
                        if (oFactionApp.FLAG_PAUSE_2_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_2), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_2));
                        }
                        if (oFactionApp.FLAG_PAUSE_3_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_3), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_3));
                        }
                        if (oFactionApp.FLAG_PAUSE_4_ACTIVE)
                        {
                            WorkdayDefault.AddNonWorkInterval(DateTime.Today.Add(oFactionApp.DP_HEURE_DEBUT_PAUSE_4), DateTime.Today.Add(oFactionApp.DP_HEURE_FIN_PAUSE_4));
                        }

                    }
                }
                // The reader is unloaded after each row that reaches this point, before the loop
                // moves on.
                appJourType.Decharger();
            }
            // Reached after the loop ends without an early return. The value is null when the
            // filter matched no row, and the newly built workday otherwise.
            return WorkdayDefault;
        }

        /// <summary>
        /// Makes sure the two fallback workdays exist: "WorkDay", which carries a work interval,
        /// and "NonWorkDay", which carries a non-work interval. The week loaders look both up by
        /// name and return early when either is missing.
        /// </summary>
        private void Chargement_Charger_JoursType()
        {
            NETRONIC.XGantt.VcWorkdayCollection WorkdayCollection1 = obj_gantt.WorkdayCollection;
            NETRONIC.XGantt.VcWorkday WorkdayDefault = WorkdayCollection1.WorkdayByName("WorkDay");
            if (WorkdayDefault == null)
            {
                WorkdayDefault = WorkdayCollection1.CreateWorkday("WorkDay");
            }
            // The interval is added whether the entry was just created or already existed. Each
            // call therefore appends another midnight-to-midnight interval to the existing
            // workday.
            WorkdayDefault.AddWorkInterval(DateTime.Today.Date, DateTime.Today.Date);
            NETRONIC.XGantt.VcWorkday WorkdayDefault2 = WorkdayCollection1.WorkdayByName("NonWorkDay");
            if (WorkdayDefault2 == null)
            {
                WorkdayDefault2 = WorkdayCollection1.CreateWorkday("NonWorkDay");
            }
            // "NonWorkDay" is the day assigned to every weekday whose SEMAINE_TYPE flags are both
            // off.
            WorkdayDefault2.AddNonWorkInterval(DateTime.Today.Date, DateTime.Today.Date);
        }

        /// <summary>
        /// Builds every week type at once: a default "WorkWeek" plus one workweek per current
        /// SEMAINE_TYPE row. Day types are only looked up by name here and never created, so they
        /// must already be in the collection.
        /// </summary>
        private void Chargement_Charger_SemainesType_Old()
        {
            NETRONIC.XGantt.VcWorkdayCollection WorkdayCollection1 = obj_gantt.WorkdayCollection;
            NETRONIC.XGantt.VcWorkweekCollection WorkweekCollection1 = obj_gantt.WorkweekCollection;
            NETRONIC.XGantt.VcWorkweek WorkweekDefault;
            NETRONIC.XGantt.VcWorkday WorkdayDefault = WorkdayCollection1.WorkdayByName("WorkDay");
            if (WorkdayDefault == null)
            {
                // Without "WorkDay" nothing is built, neither the default week nor any week type.
                return;
            }
            WorkweekDefault = WorkweekCollection1.WorkweekByName("WorkWeek");
            if (WorkweekDefault == null)
            {
                WorkweekDefault = WorkweekCollection1.CreateWorkweek("WorkWeek");
            }
            // A single call covers the whole range from Monday to Sunday, so every day of
            // "WorkWeek" uses "WorkDay".
            WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Monday, NETRONIC.XGantt.VcWeekday.Sunday);

            NETRONIC.XGantt.VcWorkday WorkdayDefault2;
            // An empty filter selects every current row, so each week type in the data set gets
            // its own workweek named by COD_SEMAINE_TYPE.
            foreach (DataRow oRow in _oPlanning.dsCalendrier.SEMAINE_TYPE.Select("", "", DataViewRowState.CurrentRows))
            {
                DirectPlanning.dsCalendrier.SEMAINE_TYPERow currentWeekRow = (DirectPlanning.dsCalendrier.SEMAINE_TYPERow)oRow;
                WorkweekDefault = WorkweekCollection1.WorkweekByName(currentWeekRow.COD_SEMAINE_TYPE);
                if (WorkweekDefault == null)
                {
                    WorkweekDefault = WorkweekCollection1.CreateWorkweek(currentWeekRow.COD_SEMAINE_TYPE);
                }
                // This is checked inside the loop. A missing "NonWorkDay" stops processing at the
                // first row, before any weekday is assigned to that week.
                WorkdayDefault2 = WorkdayCollection1.WorkdayByName("NonWorkDay");
                if (WorkdayDefault2 == null)
                {
                    return;
                }
                // Slots J1 to J7 map to Monday to Sunday in order. A day uses its own day type
                // when either its exceptional-hours flag or its day-type flag is set, and
                // "NonWorkDay" otherwise.
                if (currentWeekRow.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J1_JOUR_TYPE_ACTIF)
                {
                    // The code is only resolved by name, and no day type is built here. An unknown
                    // code passes on whatever WorkdayByName returns for a missing name, which
                    // other code in this class tests against null.
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J1_COD_JOUR_TYPE);
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Monday, NETRONIC.XGantt.VcWeekday.Monday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Monday, NETRONIC.XGantt.VcWeekday.Monday);
                }
                if (currentWeekRow.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J2_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J2_COD_JOUR_TYPE);
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Tuesday, NETRONIC.XGantt.VcWeekday.Tuesday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Tuesday, NETRONIC.XGantt.VcWeekday.Tuesday);
                }
                if (currentWeekRow.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J3_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J3_COD_JOUR_TYPE);
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Wednesday, NETRONIC.XGantt.VcWeekday.Wednesday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Wednesday, NETRONIC.XGantt.VcWeekday.Wednesday);
                }
                if (currentWeekRow.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J4_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J4_COD_JOUR_TYPE);
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Thursday, NETRONIC.XGantt.VcWeekday.Thursday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Thursday, NETRONIC.XGantt.VcWeekday.Thursday);
                }
                if (currentWeekRow.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J5_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J5_COD_JOUR_TYPE);
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Friday, NETRONIC.XGantt.VcWeekday.Friday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Friday, NETRONIC.XGantt.VcWeekday.Friday);
                }
                if (currentWeekRow.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J6_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J6_COD_JOUR_TYPE);
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Saturday, NETRONIC.XGantt.VcWeekday.Saturday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Saturday, NETRONIC.XGantt.VcWeekday.Saturday);
                }
                if (currentWeekRow.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J7_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J7_COD_JOUR_TYPE);
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Sunday, NETRONIC.XGantt.VcWeekday.Sunday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Sunday, NETRONIC.XGantt.VcWeekday.Sunday);
                }
            }
            return;
        }

        /// <summary>
        /// Only sets up the default "WorkWeek", with "WorkDay" on every day from Monday to Sunday.
        /// Week types from SEMAINE_TYPE are left to f_Chargement_Charger_SemainesType.
        /// </summary>
        private void Chargement_Charger_SemainesType()
        {
            NETRONIC.XGantt.VcWorkdayCollection WorkdayCollection1 = obj_gantt.WorkdayCollection;
            NETRONIC.XGantt.VcWorkweekCollection WorkweekCollection1 = obj_gantt.WorkweekCollection;
            NETRONIC.XGantt.VcWorkweek WorkweekDefault;
            NETRONIC.XGantt.VcWorkday WorkdayDefault = WorkdayCollection1.WorkdayByName("WorkDay");
            if (WorkdayDefault == null)
            {
                // Returns without creating "WorkWeek" when Chargement_Charger_JoursType has not
                // yet created "WorkDay".
                return;
            }
            WorkweekDefault = WorkweekCollection1.WorkweekByName("WorkWeek");
            if (WorkweekDefault == null)
            {
                WorkweekDefault = WorkweekCollection1.CreateWorkweek("WorkWeek");
            }

            // This runs whether "WorkWeek" was just created or already existed, so each call
            // assigns "WorkDay" over the full week again.
            WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Monday, NETRONIC.XGantt.VcWeekday.Sunday);
        }

        /// <summary>
        /// Builds the workweek for one week code. It ensures the default "WorkWeek" exists, then
        /// assigns each weekday of the matching SEMAINE_TYPE row either to its day type or to
        /// "NonWorkDay". Missing day types are built on demand through
        /// f_Chargement_Charger_Jour_Type.
        /// </summary>
        private void f_Chargement_Charger_SemainesType(string p_WeekCode)
        {
            NETRONIC.XGantt.VcWorkdayCollection WorkdayCollection1 = obj_gantt.WorkdayCollection;
            NETRONIC.XGantt.VcWorkweekCollection WorkweekCollection1 = obj_gantt.WorkweekCollection;
            NETRONIC.XGantt.VcWorkweek WorkweekDefault;
            NETRONIC.XGantt.VcWorkday WorkdayDefault = WorkdayCollection1.WorkdayByName("WorkDay");
            if (WorkdayDefault == null)
            {
                return;
            }

            WorkweekDefault = WorkweekCollection1.WorkweekByName("WorkWeek");
            if (WorkweekDefault == null)
            {
                // Here "WorkDay" is added to the default week only at creation. A repeated call
                // leaves an existing "WorkWeek" unchanged.
                WorkweekDefault = WorkweekCollection1.CreateWorkweek("WorkWeek");
                WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Monday, NETRONIC.XGantt.VcWeekday.Sunday);
            }
            NETRONIC.XGantt.VcWorkday WorkdayDefault2;
            // The filter matches a single week code, with quotes doubled for the Select expression
            // and a null code treated as empty.
            foreach (DataRow oRow in _oPlanning.dsCalendrier.SEMAINE_TYPE.Select(_oPlanning.dsCalendrier.SEMAINE_TYPE.COD_SEMAINE_TYPEColumn.ColumnName + " = '" + (p_WeekCode ?? "").Replace("'", "''") + "'", "", DataViewRowState.CurrentRows))
            {
                DirectPlanning.dsCalendrier.SEMAINE_TYPERow currentWeekRow = (DirectPlanning.dsCalendrier.SEMAINE_TYPERow)oRow;
                // An existing workweek with this code is reused. The weekday assignments below are
                // then applied to it again.
                WorkweekDefault = WorkweekCollection1.WorkweekByName(currentWeekRow.COD_SEMAINE_TYPE);
                if (WorkweekDefault == null)
                {
                    WorkweekDefault = WorkweekCollection1.CreateWorkweek(currentWeekRow.COD_SEMAINE_TYPE);
                }
                // Like the other week loader, this returns from inside the loop when "NonWorkDay"
                // is missing, before any weekday of this week is assigned.
                WorkdayDefault2 = WorkdayCollection1.WorkdayByName("NonWorkDay");
                if (WorkdayDefault2 == null)
                {
                    return;
                }
                // Monday takes slot J1. Either flag being set selects the day type named by
                // J1_COD_JOUR_TYPE.
                if (currentWeekRow.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J1_JOUR_TYPE_ACTIF)
                {
                    // A day type already in the collection is used as is. Otherwise it is built
                    // from JOUR_TYPE on first use. For example, if two weekdays share code X, the
                    // first builds X and the second finds it by name. A code with no JOUR_TYPE row
                    // comes back as null from the builder.
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J1_COD_JOUR_TYPE);
                    if (WorkdayDefault == null)
                    {
                        WorkdayDefault = this.f_Chargement_Charger_Jour_Type(currentWeekRow.J1_COD_JOUR_TYPE);
                    }

                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Monday, NETRONIC.XGantt.VcWeekday.Monday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Monday, NETRONIC.XGantt.VcWeekday.Monday);
                }
                // Tuesday follows the same rule with slot J2: look up the day type, build it when
                // missing, and fall back to "NonWorkDay" when both flags are off.
                if (currentWeekRow.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J2_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J2_COD_JOUR_TYPE);
                    if (WorkdayDefault == null)
                    {
                        WorkdayDefault = this.f_Chargement_Charger_Jour_Type(currentWeekRow.J2_COD_JOUR_TYPE);
                    }

                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Tuesday, NETRONIC.XGantt.VcWeekday.Tuesday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Tuesday, NETRONIC.XGantt.VcWeekday.Tuesday);
                }
                // Wednesday uses slot J3 with the same lookup, build and fallback steps.
                if (currentWeekRow.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J3_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J3_COD_JOUR_TYPE);
                    if (WorkdayDefault == null)
                    {
                        WorkdayDefault = this.f_Chargement_Charger_Jour_Type(currentWeekRow.J3_COD_JOUR_TYPE);
                    }
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Wednesday, NETRONIC.XGantt.VcWeekday.Wednesday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Wednesday, NETRONIC.XGantt.VcWeekday.Wednesday);
                }
                // Thursday uses slot J4.
                if (currentWeekRow.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J4_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J4_COD_JOUR_TYPE);
                    if (WorkdayDefault == null)
                    {
                        WorkdayDefault = this.f_Chargement_Charger_Jour_Type(currentWeekRow.J4_COD_JOUR_TYPE);
                    }
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Thursday, NETRONIC.XGantt.VcWeekday.Thursday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Thursday, NETRONIC.XGantt.VcWeekday.Thursday);
                }
                // Friday uses slot J5.
                if (currentWeekRow.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J5_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J5_COD_JOUR_TYPE);
                    if (WorkdayDefault == null)
                    {
                        WorkdayDefault = this.f_Chargement_Charger_Jour_Type(currentWeekRow.J5_COD_JOUR_TYPE);
                    }
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Friday, NETRONIC.XGantt.VcWeekday.Friday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Friday, NETRONIC.XGantt.VcWeekday.Friday);
                }
                // Saturday uses slot J6.
                if (currentWeekRow.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J6_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J6_COD_JOUR_TYPE);
                    if (WorkdayDefault == null)
                    {
                        WorkdayDefault = this.f_Chargement_Charger_Jour_Type(currentWeekRow.J6_COD_JOUR_TYPE);
                    }
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Saturday, NETRONIC.XGantt.VcWeekday.Saturday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Saturday, NETRONIC.XGantt.VcWeekday.Saturday);
                }
                // Sunday uses slot J7, the last of the seven single-day assignments made for this
                // week.
                if (currentWeekRow.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || currentWeekRow.FLAG_J7_JOUR_TYPE_ACTIF)
                {
                    WorkdayDefault = WorkdayCollection1.WorkdayByName(currentWeekRow.J7_COD_JOUR_TYPE);
                    if (WorkdayDefault == null)
                    {
                        WorkdayDefault = this.f_Chargement_Charger_Jour_Type(currentWeekRow.J7_COD_JOUR_TYPE);
                    }
                    WorkweekDefault.AddWorkday(WorkdayDefault, NETRONIC.XGantt.VcWeekday.Sunday, NETRONIC.XGantt.VcWeekday.Sunday);
                }
                else
                {
                    WorkweekDefault.AddWorkday(WorkdayDefault2, NETRONIC.XGantt.VcWeekday.Sunday, NETRONIC.XGantt.VcWeekday.Sunday);
                }
            }
            // Reached after every matching row has been processed. When the code matched no row,
            // only the default "WorkWeek" setup above has taken place.
            return;
        }
        #endregion

    }
}
