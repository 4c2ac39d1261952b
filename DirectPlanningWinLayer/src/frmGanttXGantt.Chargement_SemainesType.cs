/*
 * Builds the working-time model of the XGantt control from the planning's calendar data. Week
 * templates are assembled from day types, and calendars are then filled with yearly templates,
 * weekly templates and per-day exceptions. The week loaders look up day types by name in the
 * Gantt's WorkdayCollection, and they create or reuse workweeks in its WorkweekCollection. Each
 * loader first makes sure a general week named WorkWeek exists, provided the WorkDay day type is
 * present. The calendar rebuild reads these workweeks back by name, so a week loader must run
 * before it, and it throws when WorkWeek is missing. Every read of the typed datasets of
 * _oPlanning uses DataViewRowState.CurrentRows, which leaves out rows marked deleted.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt
    {
        #region "Fonctions diverses"
        
        /// <summary>
		/// Loads the general working week and every week template of the planning into the Gantt.
		/// </summary>
        private void Chargement_Charger_SemainesType_Old()
        {
            // Récupération des collections
            NETRONIC.XGantt.VcWorkdayCollection objCollectionJoursTypes = _obj_gantt.WorkdayCollection;
            // Both collections belong to _obj_gantt, so the workweeks created here are the same
            // objects that the calendar rebuild later finds by name.
            NETRONIC.XGantt.VcWorkweekCollection objCollectionSemainesTypes = _obj_gantt.WorkweekCollection;

            // This variable holds the general week first and is then reused for the template week
            // of each row in the loop.
            NETRONIC.XGantt.VcWorkweek objSemaineTypeTemp;

            // Création du jour ouvré général
            NETRONIC.XGantt.VcWorkday objJourTypeWorkDay = objCollectionJoursTypes.WorkdayByName("WorkDay");

            // Without the WorkDay day type the method stops before creating anything, so day types
            // must already be in the Gantt when this is called.
            if (objJourTypeWorkDay == null) return;
            
            // Création de la semaine ouvrée générale
            objSemaineTypeTemp = objCollectionSemainesTypes.WorkweekByName("WorkWeek");
            // An existing WorkWeek is reused. The AddWorkday call below runs on every call,
            // whether the week was found here or just created.
            if (objSemaineTypeTemp == null) objSemaineTypeTemp = objCollectionSemainesTypes.CreateWorkweek("WorkWeek");

            // One range from vcMonday to vcSunday gives all seven weekdays the WorkDay type.
            objSemaineTypeTemp.AddWorkday(objJourTypeWorkDay, NETRONIC.XGantt.VcWeekday.vcMonday, NETRONIC.XGantt.VcWeekday.vcSunday);

            // Création des semaines types
            dsCalendrier.SEMAINE_TYPERow objSemaineTypeRow;
            NETRONIC.XGantt.VcWorkday objJourTypeTemp;
            // An empty filter and an empty sort select every current row of SEMAINE_TYPE, in the
            // table's own order.
            DataRow[] rowsTemp = _oPlanning.dsCalendrier.SEMAINE_TYPE.Select("", "", DataViewRowState.CurrentRows);

            int iCount = 0;
            // Each template row becomes a workweek named after its COD_SEMAINE_TYPE. A workweek of
            // that name that already exists is reused and receives the seven day assignments
            // again.
            while (iCount < rowsTemp.Length)
            {
                objSemaineTypeRow = (dsCalendrier.SEMAINE_TYPERow)rowsTemp[iCount];
                objSemaineTypeTemp = objCollectionSemainesTypes.WorkweekByName(objSemaineTypeRow.COD_SEMAINE_TYPE);
                if (objSemaineTypeTemp == null) objSemaineTypeTemp = objCollectionSemainesTypes.CreateWorkweek(objSemaineTypeRow.COD_SEMAINE_TYPE);

                // Récupération du jour non ouvré
                objJourTypeTemp = objCollectionJoursTypes.WorkdayByName("NonWorkDay");
                // The NonWorkDay lookup is repeated for every row. If that day type is missing,
                // the whole method returns. The weeks of earlier rows stay built, and the week of
                // the current row stays created but has no days assigned.
                if (objJourTypeTemp == null) return;

                // Jour 1 / Monday
                if (objSemaineTypeRow.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J1_JOUR_TYPE_ACTIF)
                {
                    // A day counts as worked when either its exceptional-hours flag or its
                    // day-type flag is set. Its day type is then taken by the code in
                    // J1_COD_JOUR_TYPE, and no loading is attempted when that code is not in the
                    // collection.
                    objJourTypeWorkDay = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J1_COD_JOUR_TYPE);
                    // The same weekday is passed as both start and end of the range, so only
                    // Monday is assigned.
                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkDay, NETRONIC.XGantt.VcWeekday.vcMonday, NETRONIC.XGantt.VcWeekday.vcMonday);
                }
                else
                {
                    // With both Monday flags off, the day gets the NonWorkDay type fetched above.
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcMonday, NETRONIC.XGantt.VcWeekday.vcMonday);
                }

                // Jour 2 / Tuesday
                if (objSemaineTypeRow.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J2_JOUR_TYPE_ACTIF)
                {
                    // Tuesday follows the Monday rule using the J2 columns. The columns J1 to J7
                    // map in order to vcMonday through vcSunday.
                    objJourTypeWorkDay = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J2_COD_JOUR_TYPE);
                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkDay, NETRONIC.XGantt.VcWeekday.vcTuesday, NETRONIC.XGantt.VcWeekday.vcTuesday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcTuesday, NETRONIC.XGantt.VcWeekday.vcTuesday);
                }

                // Jour 3 / Wenesday
                if (objSemaineTypeRow.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J3_JOUR_TYPE_ACTIF)
                {
                    objJourTypeWorkDay = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J3_COD_JOUR_TYPE);
                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkDay, NETRONIC.XGantt.VcWeekday.vcWednesday, NETRONIC.XGantt.VcWeekday.vcWednesday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcWednesday, NETRONIC.XGantt.VcWeekday.vcWednesday);
                }

                // Jour 4 / Thursday
                if (objSemaineTypeRow.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J4_JOUR_TYPE_ACTIF)
                {
                    objJourTypeWorkDay = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J4_COD_JOUR_TYPE);
                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkDay, NETRONIC.XGantt.VcWeekday.vcThursday, NETRONIC.XGantt.VcWeekday.vcThursday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcThursday, NETRONIC.XGantt.VcWeekday.vcThursday);
                }

                // Jour 5 / Friday
                if (objSemaineTypeRow.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J5_JOUR_TYPE_ACTIF)
                {
                    // Friday uses the J5 flags and code; the non-working fallback is the same
                    // NonWorkDay type.
                    objJourTypeWorkDay = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J5_COD_JOUR_TYPE);
                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkDay, NETRONIC.XGantt.VcWeekday.vcFriday, NETRONIC.XGantt.VcWeekday.vcFriday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcFriday, NETRONIC.XGantt.VcWeekday.vcFriday);
                }

                // Jour 6 / Saturday
                if (objSemaineTypeRow.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J6_JOUR_TYPE_ACTIF)
                {
                    objJourTypeWorkDay = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J6_COD_JOUR_TYPE);
                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkDay, NETRONIC.XGantt.VcWeekday.vcSaturday, NETRONIC.XGantt.VcWeekday.vcSaturday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcSaturday, NETRONIC.XGantt.VcWeekday.vcSaturday);
                }

                // Jour 7 / Sunday
                if (objSemaineTypeRow.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J7_JOUR_TYPE_ACTIF)
                {
                    // Sunday is the last of the seven single-day assignments, so every weekday of
                    // the template is set once per row.
                    objJourTypeWorkDay = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J7_COD_JOUR_TYPE);
                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkDay, NETRONIC.XGantt.VcWeekday.vcSunday, NETRONIC.XGantt.VcWeekday.vcSunday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcSunday, NETRONIC.XGantt.VcWeekday.vcSunday);
                }

                // The counter advances only after all seven days of the row have been assigned.
                iCount++;
            }
        }

        /// <summary>
		/// Loads the general working week into the Gantt.
		/// </summary>
        private void Chargement_Charger_SemainesType()
        {
            // Récupération des collections
            NETRONIC.XGantt.VcWorkdayCollection objCollectionJoursTypes = _obj_gantt.WorkdayCollection;
            // Unlike the loader above, this method sets up only the general week. Template weeks
            // are handled one code at a time by f_Chargement_Charger_SemainesType.
            NETRONIC.XGantt.VcWorkweekCollection objCollectionSemainesTypes = _obj_gantt.WorkweekCollection;

            NETRONIC.XGantt.VcWorkweek objSemaineTypeTemp;

            // Création du jour ouvré général
            NETRONIC.XGantt.VcWorkday objJourTypeWorkDay = objCollectionJoursTypes.WorkdayByName("WorkDay");

            // If the WorkDay day type is not yet in the Gantt, the method returns without creating
            // WorkWeek. The calendar rebuild then throws on its WorkWeek lookup.
            if (objJourTypeWorkDay == null) return;

            // Création de la semaine ouvrée générale
            objSemaineTypeTemp = objCollectionSemainesTypes.WorkweekByName("WorkWeek");
            // An existing WorkWeek is reused rather than created a second time.
            if (objSemaineTypeTemp == null) objSemaineTypeTemp = objCollectionSemainesTypes.CreateWorkweek("WorkWeek");

            // This line runs on every call, even when WorkWeek already existed. By contrast,
            // f_Chargement_Charger_SemainesType assigns these days only to a WorkWeek it has just
            // created.
            objSemaineTypeTemp.AddWorkday(objJourTypeWorkDay, NETRONIC.XGantt.VcWeekday.vcMonday, NETRONIC.XGantt.VcWeekday.vcSunday);

        }

        /// <summary>
        /// Loads the week template with the given code and creates it in the Gantt when missing.
        /// </summary>
        /// <param name="p_WeekCode"></param>
        private void f_Chargement_Charger_SemainesType(string p_WeekCode)
        {
            // Récupération des collections
            NETRONIC.XGantt.VcWorkdayCollection objCollectionJoursTypes = _obj_gantt.WorkdayCollection;
            // These are the same collections as in the other loaders, so a template created here
            // can be found by name in the calendar rebuild.
            NETRONIC.XGantt.VcWorkweekCollection objCollectionSemainesTypes = _obj_gantt.WorkweekCollection;

            NETRONIC.XGantt.VcWorkweek objSemaineTypeTemp;

            // Création du jour ouvré général
            NETRONIC.XGantt.VcWorkday objJourTypeWorkday = objCollectionJoursTypes.WorkdayByName("WorkDay");  // pour les intervals calandars

            // The method returns before any week is touched when WorkDay is absent. The same
            // variable is later reused for each day type looked up in the loop.
            if (objJourTypeWorkday == null) return;

            // Création de la semaine ouvrée générale
            objSemaineTypeTemp = objCollectionSemainesTypes.WorkweekByName("WorkWeek");

            // WorkWeek gets its Monday-to-Sunday WorkDay range only when it is created here.
            // Repeated calls for different week codes therefore leave an existing WorkWeek
            // unchanged.
            if (objSemaineTypeTemp == null) {

                objSemaineTypeTemp = objCollectionSemainesTypes.CreateWorkweek("WorkWeek");
                objSemaineTypeTemp.AddWorkday(objJourTypeWorkday, NETRONIC.XGantt.VcWeekday.vcMonday, NETRONIC.XGantt.VcWeekday.vcSunday);
            }

            // Création des semaines types des planning
            dsCalendrier.SEMAINE_TYPERow objSemaineTypeRow;
            NETRONIC.XGantt.VcWorkday objJourTypeTemp;

            // The filter compares the COD_SEMAINE_TYPE column with the requested code. A null code
            // becomes an empty string, and each single quote is doubled. For example, the code A'B
            // yields the filter value 'A''B', so the quote does not end the string literal early.
            DataRow[] rowsTemp = _oPlanning.dsCalendrier.SEMAINE_TYPE.Select(_oPlanning.dsCalendrier.SEMAINE_TYPE.COD_SEMAINE_TYPEColumn.ColumnName + " = '" +
                (p_WeekCode ?? "").Replace("'", "''") + "'", "", DataViewRowState.CurrentRows);

            // At most one row matches, because COD_SEMAINE_TYPE is the key used by
            // FindByCOD_SEMAINE_TYPE elsewhere. With no match, the method does nothing beyond the
            // WorkWeek check.
            int iCount = 0;
            while (iCount < rowsTemp.Length)
            {
                objSemaineTypeRow = (dsCalendrier.SEMAINE_TYPERow)rowsTemp[iCount];

                // The workweek is named after the row's code, so a later call with the same code
                // finds and reuses it.
                objSemaineTypeTemp = objCollectionSemainesTypes.WorkweekByName(objSemaineTypeRow.COD_SEMAINE_TYPE);

                // An existing template week is not cleared; the seven day assignments below are
                // applied to it again.
                if (objSemaineTypeTemp == null) objSemaineTypeTemp = objCollectionSemainesTypes.CreateWorkweek(objSemaineTypeRow.COD_SEMAINE_TYPE);

                // Récupération du jour non ouvré
                objJourTypeTemp = objCollectionJoursTypes.WorkdayByName("NonWorkDay");
                // If the NonWorkDay day type is missing, the method returns at this point. The
                // template week may then already exist with no days assigned.
                if (objJourTypeTemp == null) return;

                // Jour 1 / Monday
                if (objSemaineTypeRow.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J1_JOUR_TYPE_ACTIF)
                {
                    // The flag test matches the other loaders: either the exceptional-hours flag
                    // or the day-type flag marks Monday as worked.
                    objJourTypeWorkday = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J1_COD_JOUR_TYPE);
                    // When the referenced day type is not yet in the Gantt,
                    // f_Chargement_Charger_Jour_Type is called with its code, and the day type it
                    // returns is used. Day types are therefore loaded on demand instead of being
                    // required up front.
                    if (objJourTypeWorkday == null) objJourTypeWorkday = this.f_Chargement_Charger_Jour_Type(objSemaineTypeRow.J1_COD_JOUR_TYPE);

                    // The same weekday is given as start and end, so only Monday is assigned.
                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkday, NETRONIC.XGantt.VcWeekday.vcMonday, NETRONIC.XGantt.VcWeekday.vcMonday);
                }
                else
                {
                    // With both Monday flags off, the day gets the NonWorkDay type.
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcMonday, NETRONIC.XGantt.VcWeekday.vcMonday);
                }

                // Jour 2 / Tuesday
                if (objSemaineTypeRow.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J2_JOUR_TYPE_ACTIF)
                {
                    objJourTypeWorkday = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J2_COD_JOUR_TYPE);
                    // Tuesday uses the same on-demand load, keyed by J2_COD_JOUR_TYPE.
                    if (objJourTypeWorkday == null) objJourTypeWorkday = this.f_Chargement_Charger_Jour_Type(objSemaineTypeRow.J2_COD_JOUR_TYPE);

                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkday, NETRONIC.XGantt.VcWeekday.vcTuesday, NETRONIC.XGantt.VcWeekday.vcTuesday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcTuesday, NETRONIC.XGantt.VcWeekday.vcTuesday);
                }

                // Jour 3 / Wenesday
                if (objSemaineTypeRow.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J3_JOUR_TYPE_ACTIF)
                {
                    objJourTypeWorkday = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J3_COD_JOUR_TYPE);
                    if (objJourTypeWorkday == null) objJourTypeWorkday = this.f_Chargement_Charger_Jour_Type(objSemaineTypeRow.J3_COD_JOUR_TYPE);

                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkday, NETRONIC.XGantt.VcWeekday.vcWednesday, NETRONIC.XGantt.VcWeekday.vcWednesday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcWednesday, NETRONIC.XGantt.VcWeekday.vcWednesday);
                }

                // Jour 4 / Thursday
                if (objSemaineTypeRow.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J4_JOUR_TYPE_ACTIF)
                {
                    objJourTypeWorkday = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J4_COD_JOUR_TYPE);
                    if (objJourTypeWorkday == null) objJourTypeWorkday = this.f_Chargement_Charger_Jour_Type(objSemaineTypeRow.J4_COD_JOUR_TYPE);

                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkday, NETRONIC.XGantt.VcWeekday.vcThursday, NETRONIC.XGantt.VcWeekday.vcThursday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcThursday, NETRONIC.XGantt.VcWeekday.vcThursday);
                }

                // Jour 5 / Friday
                if (objSemaineTypeRow.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J5_JOUR_TYPE_ACTIF)
                {
                    objJourTypeWorkday = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J5_COD_JOUR_TYPE);
                    // Friday's day type is looked up, and loaded if missing, by J5_COD_JOUR_TYPE.
                    if (objJourTypeWorkday == null) objJourTypeWorkday = this.f_Chargement_Charger_Jour_Type(objSemaineTypeRow.J5_COD_JOUR_TYPE);

                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkday, NETRONIC.XGantt.VcWeekday.vcFriday, NETRONIC.XGantt.VcWeekday.vcFriday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcFriday, NETRONIC.XGantt.VcWeekday.vcFriday);
                }

                // Jour 6 / Saturday
                if (objSemaineTypeRow.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J6_JOUR_TYPE_ACTIF)
                {
                    objJourTypeWorkday = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J6_COD_JOUR_TYPE);
                    if (objJourTypeWorkday == null) objJourTypeWorkday = this.f_Chargement_Charger_Jour_Type(objSemaineTypeRow.J6_COD_JOUR_TYPE);

                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkday, NETRONIC.XGantt.VcWeekday.vcSaturday, NETRONIC.XGantt.VcWeekday.vcSaturday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcSaturday, NETRONIC.XGantt.VcWeekday.vcSaturday);
                }

                // Jour 7 / Sunday
                if (objSemaineTypeRow.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || objSemaineTypeRow.FLAG_J7_JOUR_TYPE_ACTIF)
                {
                    objJourTypeWorkday = objCollectionJoursTypes.WorkdayByName(objSemaineTypeRow.J7_COD_JOUR_TYPE);
                    // Sunday completes the week. The J7 code goes through the same
                    // lookup-then-load sequence as the other six days.
                    if (objJourTypeWorkday == null) objJourTypeWorkday = this.f_Chargement_Charger_Jour_Type(objSemaineTypeRow.J7_COD_JOUR_TYPE);

                    objSemaineTypeTemp.AddWorkday(objJourTypeWorkday, NETRONIC.XGantt.VcWeekday.vcSunday, NETRONIC.XGantt.VcWeekday.vcSunday);
                }
                else
                {
                    objSemaineTypeTemp.AddWorkday(objJourTypeTemp, NETRONIC.XGantt.VcWeekday.vcSunday, NETRONIC.XGantt.VcWeekday.vcSunday);
                }

                // The counter moves to the next matching row; with the key filter above this
                // usually ends the loop.
                iCount++;
            }
        }

        /// <summary>
        /// Rebuilds the calendars of the Gantt from the yearly and weekly calendar data and the resources.
        /// </summary>
        private void Chargement_Charger_Calendriers_Old()
        {
            // This progress value is shown in _oBag.Progression. It starts from the current value,
            // rises by one per cleared calendar and is capped at 90.
            int iProgression = 0;
            
            // Mis-à-jour de tous les calendriers
            NETRONIC.XGantt.VcCalendarCollection objCollectionCalendriers = _obj_gantt.CalendarCollection;
            NETRONIC.XGantt.VcWorkweekCollection objCollectionSemainesTypes = _obj_gantt.WorkweekCollection;
            NETRONIC.XGantt.VcWorkdayCollection objCollectionJoursTypes = _obj_gantt.WorkdayCollection;

            NETRONIC.XGantt.VcWorkday objJourTemp;
            NETRONIC.XGantt.VcCalendar objCalendrierTemp;

            NETRONIC.XGantt.VcWorkweek objSemaineTemp = objCollectionSemainesTypes.WorkweekByName("WorkWeek");
            // WorkWeek must exist before the rebuild. It is created by the week loaders, so one of
            // them has to run first.
            if (objSemaineTemp == null) throw new claException ("Internal Error : 'WorkWeek' not found","Xgantt_Charger_Calendriers");

            DateTime dtmDateDebutTemp;
            DateTime dtmDateFinTemp;
            // The bar continues from its present position instead of restarting, but only while it
            // is visible.
            if (_oBag.Progression.Visible) iProgression = _oBag.Progression.Valeur_Courante1;
            int iCount = objCollectionCalendriers.Count - 1;
            // The loop walks the calendars from the last index down to zero. It clears the
            // intervals of every calendar except BaseCalendar before any new data is added.
            while (iCount >= 0)
            {
                objCalendrierTemp = objCollectionCalendriers.CalendarByIndex((short)iCount);

                // The comparison ignores case. A calendar whose name differs from BaseCalendar
                // only in letter case keeps its intervals and does not advance the progress.
                if (String.Compare(objCalendrierTemp.Name, "BaseCalendar", true) != 0)
                {
                    int iJ = objCalendrierTemp.IntervalCollection.Count - 1;
                    // Intervals are removed from the highest index down, so a removal never shifts
                    // the indexes still to be visited.
                    while (iJ >= 0)
                    {
                        // The interval is removed through its name, which is read from its current
                        // index.
                        objCalendrierTemp.IntervalCollection.Remove(objCalendrierTemp.IntervalCollection.IntervalByIndex((short)iJ).Name);
                        iJ--;
                    }

                    if (_oBag.Progression.Visible) {
                        // For example, with a start value of 85 and four cleared calendars, the
                        // bar shows 86, 87, 88 and 89. Once 90 is reached, the value stops
                        // growing.
                        if (iProgression < 90) iProgression++;
                        _oBag.Progression.ModifierProgression1((short) iProgression, 
                            _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2198", "Actualisation des calendriers"));
                    }
                }

                // Each calendar, BaseCalendar included, is updated after clearing unless
                // _blnFormulaire_Geler is set.
                if (!_blnFormulaire_Geler) objCalendrierTemp.Update();

                iCount -= 1;
            }

            if (_oBag.Progression.Visible) {    
                // The bar is set to 90 whether or not the clearing loop reached it.
                _oBag.Progression.ModifierProgression1(90, 
                    _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2198", "Actualisation des calendriers"));
            }

            // Year rows are sorted by calendar code and then by year, so each calendar receives
            // its yearly templates in ascending year order.
            DataRow[] rowsTemp = _oPlanning.dsCalendrier.CALENDRIER_ANNEE.Select("", _oPlanning.dsCalendrier.CALENDRIER_ANNEE.COD_CALENDRIERColumn.ColumnName 
                + "," + this._oPlanning.dsCalendrier.CALENDRIER_ANNEE.ANNEEColumn.ColumnName, DataViewRowState.CurrentRows);

            dsCalendrier.CALENDRIER_ANNEERow rowCalendrierAnnee;
            int iCount1 = 0;
            while (iCount1 < rowsTemp.Length)
            {
                rowCalendrierAnnee = (dsCalendrier.CALENDRIER_ANNEERow)rowsTemp[iCount1];

                objCalendrierTemp = objCollectionCalendriers.CalendarByName(rowCalendrierAnnee.COD_CALENDRIER);
                // A calendar named in a year row is created when missing. Together with the
                // resource step below, this creates every calendar that the weekly step looks up.
                if (objCalendrierTemp == null) objCalendrierTemp = objCollectionCalendriers.CreateCalendar(rowCalendrierAnnee.COD_CALENDRIER);

                // The yearly template is looked up by COD_SEMAINE_TYPE_ANNUELLE, so that week must
                // already have been loaded into the Gantt as a workweek.
                objSemaineTemp = objCollectionSemainesTypes.WorkweekByName(rowCalendrierAnnee.COD_SEMAINE_TYPE_ANNUELLE);
                dtmDateDebutTemp = DateTimeTools.GetFirstDayOfFirstWeek(rowCalendrierAnnee.ANNEE);
                // The range ends one day before the value GetFirstDayOfFirstWeek returns for the
                // next year. Consecutive year rows of a calendar therefore cover adjacent ranges
                // that share no day.
                dtmDateFinTemp = DateTimeTools.GetFirstDayOfFirstWeek((short)(rowCalendrierAnnee.ANNEE + 1)).AddDays((double)-1);

                // The template is attached only for the computed range. Days outside every range
                // get no yearly template from this step.
                objCalendrierTemp.AddWorkweek(objSemaineTemp, dtmDateDebutTemp, dtmDateFinTemp);

                iCount1++;
            }

            // The resource pass runs after the year rows, so only calendars that no year row named
            // are still missing here.
            rowsTemp = _oPlanning.dsRessource.RESSOURCE.Select("", "", DataViewRowState.CurrentRows);

            dsRessource0.RESSOURCERow rowRessource;
            int iCount2 = 0;
            while (iCount2 < rowsTemp.Length)
            {
                rowRessource = (dsRessource0.RESSOURCERow)rowsTemp[iCount2];

                objCalendrierTemp = objCollectionCalendriers.CalendarByName(rowRessource.COD_CALENDRIER);
                // Each missing calendar gets WorkWeek over the current year. The year is taken
                // from SysRegistre.GetDateNow, with the same year bounds as the year rows.
                if (objCalendrierTemp == null)
                {
                    objCalendrierTemp = objCollectionCalendriers.CreateCalendar(rowRessource.COD_CALENDRIER);

                    dtmDateDebutTemp = DateTimeTools.GetFirstDayOfFirstWeek((short)this._oPlanning.SysRegistre.GetDateNow(false).Year);
                    dtmDateFinTemp = DateTimeTools.GetFirstDayOfFirstWeek((short)(this._oPlanning.SysRegistre.GetDateNow(false).Year + 1)).AddDays((double)-1);

                    // WorkWeek is fetched again because objSemaineTemp may still hold the last
                    // yearly template.
                    objSemaineTemp = objCollectionSemainesTypes.WorkweekByName("WorkWeek");

                    objCalendrierTemp.AddWorkweek(objSemaineTemp, dtmDateDebutTemp, dtmDateFinTemp);
                }

                iCount2++;
            }

            // This marks the 95 step before the weekly rows are applied.
            if (_oBag.Progression.Visible) _oBag.Progression.ModifierProgression1((short) 95, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2198", "Actualisation des calendriers"));

            // Weekly rows are sorted by calendar code and then by week start date, so per-week
            // settings are applied in date order within each calendar.
            rowsTemp = _oPlanning.dsCalendrier.CALENDRIER_SEMAINE.Select("", this._oPlanning.dsCalendrier.CALENDRIER_SEMAINE.COD_CALENDRIERColumn.ColumnName +
                "," + this._oPlanning.dsCalendrier.CALENDRIER_SEMAINE.DATE_DEBUT_SEMAINEColumn.ColumnName, DataViewRowState.CurrentRows);

            dsCalendrier.CALENDRIER_SEMAINERow rowCalendrierSemaine;
            dsCalendrier.SEMAINE_TYPERow rowSemaineControle;
            dsCalendrier.SEMAINE_TYPERow rowSemaineExceptionnelle;
            int iCount3 = 0;
            while (iCount3 < rowsTemp.Length)
            {
                rowCalendrierSemaine = (dsCalendrier.CALENDRIER_SEMAINERow)rowsTemp[iCount3];

                objCalendrierTemp = objCollectionCalendriers.CalendarByName(rowCalendrierSemaine.COD_CALENDRIER);

                // Unlike the year and resource steps, this step never creates a calendar. A weekly
                // row whose calendar was created by neither step throws claException and ends the
                // rebuild partway through.
                if (objCalendrierTemp == null) throw new claException("Internal Error : calendar not found","Xgantt_Charger_Calendriers");

                // The value is reset for each row so that a template from an earlier row cannot
                // leak into this one.
                rowSemaineControle = null;

                // The weekly template is the fallback for every day of the week. It stays null
                // when its flag is off or when its code has no SEMAINE_TYPE row.
                if (rowCalendrierSemaine.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE) rowSemaineControle = _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(rowCalendrierSemaine.COD_SEMAINE_TYPE_HEBDO);

                // The exceptional week is used only when its flag is on and its code exists in
                // SEMAINE_TYPE. Otherwise the whole week falls back to the weekly template.
                if (!rowCalendrierSemaine.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE
                    || _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(rowCalendrierSemaine.COD_SEMAINE_EXCEPTIONNELLE) == null)
                {
                    if (rowSemaineControle != null)
                    {
                        objSemaineTemp = objCollectionSemainesTypes.WorkweekByName(rowCalendrierSemaine.COD_SEMAINE_TYPE_HEBDO);

                        // The template spans seven days, from the week start to six days later.
                        // When there is neither an exceptional week nor a weekly template, nothing
                        // is added for this week.
                        objCalendrierTemp.AddWorkweek(objSemaineTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)6));
                    }
                }
                else
                {
                    // This lookup cannot return null, because the condition above has already
                    // found the same code.
                    rowSemaineExceptionnelle = _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(rowCalendrierSemaine.COD_SEMAINE_EXCEPTIONNELLE);

                    // J1 / Monday
                    if (rowSemaineExceptionnelle.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineExceptionnelle.FLAG_J1_JOUR_TYPE_ACTIF)
                    {
                        // Each day k, counted from Monday as 0 to Sunday as 6, spans from the
                        // start plus k days to the start plus k+1 days. Monday here takes the
                        // exceptional week's J1 day type.
                        objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineExceptionnelle.J1_COD_JOUR_TYPE);
                        objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE, 
                            rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)1));
                    }
                    else
                    {
                        if (rowSemaineControle != null) // Si la semaine type n'est pas ouvrée
                        {
                            // When the exceptional day is off, the weekly template decides for
                            // that day. If there is no weekly template, the day gets no entry at
                            // all.
                            if (rowSemaineControle.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineControle.FLAG_J1_JOUR_TYPE_ACTIF)
                            {
                                objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineControle.J1_COD_JOUR_TYPE);
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE, 
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)1));
                            }
                            else
                            {
                                // For Monday, a non-working day in the weekly template becomes a
                                // non-work interval. Tuesday to Sunday use the day type named
                                // JT_NT instead.
                                objCalendrierTemp.AddNonWorkInterval(rowCalendrierSemaine.DATE_DEBUT_SEMAINE,
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)1));
                            }
                        }
                    }

                    // J2 / Tuesday
                    if (rowSemaineExceptionnelle.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineExceptionnelle.FLAG_J2_JOUR_TYPE_ACTIF)
                    {
                        objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineExceptionnelle.J2_COD_JOUR_TYPE);
                        // Tuesday is day 1, so its range runs from the start plus 1 day to the
                        // start plus 2 days.
                        objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)1), 
                            rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)2));
                    }
                    else
                    {
                        if (rowSemaineControle != null) // Si la semaine type n'est pas ouvrée
                        {
                            if (rowSemaineControle.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineControle.FLAG_J2_JOUR_TYPE_ACTIF)
                            {
                                objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineControle.J2_COD_JOUR_TYPE);
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)1),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)2));
                            }
                            else
                            {
                                // Here the non-working case looks up the day type named JT_NT and
                                // assigns it over Tuesday's range.
                                objJourTemp = objCollectionJoursTypes.WorkdayByName("JT_NT");
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)1),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)2));
                            }
                        }
                    }

                    // J3 / Wenesday
                    if (rowSemaineExceptionnelle.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineExceptionnelle.FLAG_J3_JOUR_TYPE_ACTIF)
                    {
                        objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineExceptionnelle.J3_COD_JOUR_TYPE);
                        // Wednesday is day 2, so its range runs from the start plus 2 days to the
                        // start plus 3 days.
                        objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)2), 
                            rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)3));
                    }
                    else
                    {
                        if (rowSemaineControle != null) // Si la semaine type n'est pas ouvrée
                        {
                            if (rowSemaineControle.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineControle.FLAG_J3_JOUR_TYPE_ACTIF)
                            {
                                objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineControle.J3_COD_JOUR_TYPE);
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)2),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)3));
                            }
                            else
                            {
                                objJourTemp = objCollectionJoursTypes.WorkdayByName("JT_NT");
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)2),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)3));
                            }
                        }
                    }


                    // J4 / Thursday
                    if (rowSemaineExceptionnelle.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineExceptionnelle.FLAG_J4_JOUR_TYPE_ACTIF)
                    {
                        objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineExceptionnelle.J4_COD_JOUR_TYPE);
                        // Thursday is day 3, so its range runs from the start plus 3 days to the
                        // start plus 4 days.
                        objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)3), 
                            rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)4));
                    }
                    else
                    {
                        if (rowSemaineControle != null) // Si la semaine type n'est pas ouvrée
                        {
                            if (rowSemaineControle.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineControle.FLAG_J4_JOUR_TYPE_ACTIF)
                            {
                                objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineControle.J4_COD_JOUR_TYPE);
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)3),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)4));
                            }
                            else
                            {
                                objJourTemp = objCollectionJoursTypes.WorkdayByName("JT_NT");
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)3),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)4));
                            }
                        }
                    }

                    // J5 / Friday
                    if (rowSemaineExceptionnelle.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineExceptionnelle.FLAG_J5_JOUR_TYPE_ACTIF)
                    {
                        objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineExceptionnelle.J5_COD_JOUR_TYPE);
                        // Friday is day 4, so its range runs from the start plus 4 days to the
                        // start plus 5 days.
                        objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)4), 
                            rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)5));
                    }
                    else
                    {
                        if (rowSemaineControle != null) // Si la semaine type n'est pas ouvrée
                        {
                            if (rowSemaineControle.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineControle.FLAG_J5_JOUR_TYPE_ACTIF)
                            {
                                objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineControle.J5_COD_JOUR_TYPE);
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)4),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)5));
                            }
                            else
                            {
                                objJourTemp = objCollectionJoursTypes.WorkdayByName("JT_NT");
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)4),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)5));
                            }
                        }
                    }

                    // J6 / Saturday
                    if (rowSemaineExceptionnelle.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineExceptionnelle.FLAG_J6_JOUR_TYPE_ACTIF)
                    {
                        objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineExceptionnelle.J6_COD_JOUR_TYPE);
                        // Saturday is day 5, so its range runs from the start plus 5 days to the
                        // start plus 6 days.
                        objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)5), 
                            rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)6));
                    }
                    else
                    {
                        if (rowSemaineControle != null) // Si la semaine type n'est pas ouvrée
                        {
                            if (rowSemaineControle.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineControle.FLAG_J6_JOUR_TYPE_ACTIF)
                            {
                                objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineControle.J6_COD_JOUR_TYPE);
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)5),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)6));
                            }
                            else
                            {
                                objJourTemp = objCollectionJoursTypes.WorkdayByName("JT_NT");
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)5),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)6));
                            }
                        }
                    }

                    // J7 / Sunday
                    if (rowSemaineExceptionnelle.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineExceptionnelle.FLAG_J7_JOUR_TYPE_ACTIF)
                    {
                        objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineExceptionnelle.J7_COD_JOUR_TYPE);
                        // Sunday's range ends seven days after the week start, which is the start
                        // of the following week.
                        objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)6), 
                            rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)7));
                    }
                    else
                    {
                        if (rowSemaineControle != null) // Si la semaine type n'est pas ouvrée
                        {
                            if (rowSemaineControle.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || rowSemaineControle.FLAG_J7_JOUR_TYPE_ACTIF)
                            {
                                objJourTemp = objCollectionJoursTypes.WorkdayByName(rowSemaineControle.J7_COD_JOUR_TYPE);
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)6),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)7));
                            }
                            else
                            {
                                // The non-working Sunday gets JT_NT over the same seven-day-offset
                                // range as a worked Sunday.
                                objJourTemp = objCollectionJoursTypes.WorkdayByName("JT_NT");
                                objCalendrierTemp.AddWorkday(objJourTemp, rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)6),
                                    rowCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays((double)7));
                            }
                        }
                    }
                }

                iCount3++;
            }

            // The resource rows are read again as a fresh selection of current rows.
            rowsTemp = _oPlanning.dsRessource.RESSOURCE.Select("", "", DataViewRowState.CurrentRows);

            // The selected rows are treated as typed resource rows so that COD_CALENDRIER can be
            // read directly.
            dsRessource0.RESSOURCERow[] rowsRessources = (dsRessource0.RESSOURCERow[]) rowsTemp;
            // This makes sure every resource's COD_CALENDRIER has a calendar. A calendar created
            // in this final loop receives no workweek and no day entries.
            foreach (dsRessource0.RESSOURCERow rowRessourceTemp in rowsRessources)
            {
                objCalendrierTemp = objCollectionCalendriers.CalendarByName(rowRessourceTemp.COD_CALENDRIER);
                if (objCalendrierTemp == null) objCalendrierTemp = objCollectionCalendriers.CreateCalendar(rowRessourceTemp.COD_CALENDRIER);
            }
        }
        #endregion

    }
}
