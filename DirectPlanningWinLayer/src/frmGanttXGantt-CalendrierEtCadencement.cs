/*
 * Builds the working-time calendars of the XGantt chart from the planning dataset.
 * f_Chargement_Calendrier_Echelle fills the existing "BaseCalendar" in two passes: first one work
 * week per year from the CALENDRIER_ANNEE rows, then weekly overrides from the CALENDRIER_SEMAINE
 * rows, resolved day by day for exceptional weeks. Chargement_Charger_Calendriers works out a date
 * window from the task dates. It preloads the day types into a local cache, then calls
 * f_Chargement_Calendrier_2 for the base calendar and for each visible resource's calendar,
 * passing the same caches by ref. At the end it unloads and clears those caches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : DirectPlanning.WinLayer.frmMDIRoot
    {
        /// <summary>
        /// Writes into the chart's existing "BaseCalendar" only. Work weeks or work days that are
        /// not yet in the chart's collections come from f_Chargement_Charger_SemainesType or by
        /// name from the workday collection. Later additions cover narrower spans than the yearly
        /// ones, so each weekly row is applied after the whole year it falls in.
        /// </summary>
        private void f_Chargement_Calendrier_Echelle(DateTime p_dteMin, DateTime p_dteMax)
        {
            int i = 0;

            dsCalendrier.CALENDRIER_ANNEERow wCalendrierAnnee;
            dsCalendrier.CALENDRIER_SEMAINERow wCalendrierSemaine;
            dsCalendrier.SEMAINE_TYPERow wSemaineType;

            VcCalendarCollection wVcCalendarCollection = this._obj_gantt.CalendarCollection;
            VcWorkweekCollection wVcWorkweekCollection = this._obj_gantt.WorkweekCollection;
            VcWorkdayCollection wVcWorkdayCollection = this._obj_gantt.WorkdayCollection;
            VcWorkday wVcWorkday;

            // This method never creates the base calendar, so it must already exist in the chart;
            // otherwise a claException stops the load before any row is read.
            VcCalendar wVcCalendar = wVcCalendarCollection.CalendarByName("BaseCalendar");
            if (wVcCalendar == null)
                throw new CalreVo.Kernel.claException("Internal Error : calendar not found", "Xgantt_Charger_Calendriers");
            VcWorkweek wVcWorkweek;
            DateTime wDateDebutAnnee;
            DateTime wDateFinAnnee;
            dsCalendrier.SEMAINE_TYPERow wSemaineTypeHebdo;
            // ------------------------------------------------------------------------------------------
            // Chargement des CALENDRIER_ANNEE
            // ------------------------------------------------------------------------------------------
            DataRow[] wColWorkDay = this._oPlanning.dsCalendrier.CALENDRIER_ANNEE.Select(this._oPlanning.dsCalendrier.CALENDRIER_ANNEE.COD_CALENDRIERColumn.ColumnName + " = 'BaseCalendar'"
                , this._oPlanning.dsCalendrier.CALENDRIER_ANNEE.COD_CALENDRIERColumn.ColumnName + "," + this._oPlanning.dsCalendrier.CALENDRIER_ANNEE.ANNEEColumn.ColumnName
                , DataViewRowState.CurrentRows);
            // Rows come sorted by calendar code and then by year, and only current (non-deleted)
            // rows are returned, so the years are applied in ascending order.
            for (int iWorkday = 0, loopTo = wColWorkDay.Length - 1; iWorkday <= loopTo; iWorkday++)
            {
                wCalendrierAnnee = (dsCalendrier.CALENDRIER_ANNEERow)wColWorkDay[iWorkday];
                wVcWorkweek = wVcWorkweekCollection.WorkweekByName(wCalendrierAnnee.COD_SEMAINE_TYPE_ANNUELLE);
                // A week type the chart does not know yet is created on demand and then looked up
                // again by the same code, so the AddWorkweek below receives the created object.
                if (wVcWorkweek == null)
                {
                    this.f_Chargement_Charger_SemainesType(wCalendrierAnnee.COD_SEMAINE_TYPE_ANNUELLE);
                    wVcWorkweek = wVcWorkweekCollection.WorkweekByName(wCalendrierAnnee.COD_SEMAINE_TYPE_ANNUELLE);
                }
                // A year runs from the first day of its first week up to the day before the first
                // day of the next year's first week. So for year Y the span ends exactly one day
                // before the span of year Y+1 starts, with no gap and no overlap.
                wDateDebutAnnee = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(wCalendrierAnnee.ANNEE);
                wDateFinAnnee = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek((short)(wCalendrierAnnee.ANNEE + 1)).AddDays(-1d);
                wVcCalendar.AddWorkweek(wVcWorkweek, wDateDebutAnnee, wDateFinAnnee);
            }

            // ------------------------------------------------------------------------------------------
            // Chargement des CALENDRIER_SEMAINE
            // ------------------------------------------------------------------------------------------
            if (this._oBag.Progression.Visible)
                this._oBag.Progression.ModifierProgression1(95, this._oBag.Local.GetText(Convert.ToInt32(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2198", "Actualisation des calendriers"));
            // Weekly rows are sorted by their start date, so when two rows touch the same days the
            // later week is applied last.
            DataRow[] wColWorkWeek = this._oPlanning.dsCalendrier.CALENDRIER_SEMAINE.Select(this._oPlanning.dsCalendrier.CALENDRIER_SEMAINE.COD_CALENDRIERColumn.ColumnName + " = 'BaseCalendar'"
                , this._oPlanning.dsCalendrier.CALENDRIER_SEMAINE.COD_CALENDRIERColumn.ColumnName + "," + this._oPlanning.dsCalendrier.CALENDRIER_SEMAINE.DATE_DEBUT_SEMAINEColumn.ColumnName
                , DataViewRowState.CurrentRows);
            for (int iWorkWeek = 0, loopTo1 = wColWorkWeek.Length - 1; iWorkWeek <= loopTo1; iWorkWeek++)
            {
                wCalendrierSemaine = (dsCalendrier.CALENDRIER_SEMAINERow)wColWorkWeek[iWorkWeek];
                // Cleared on every row so that a weekly type found for a previous week cannot be
                // reused for a week whose weekly flag is off.
                wSemaineTypeHebdo = null;
                if (wCalendrierSemaine.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE)
                    wSemaineTypeHebdo = this._oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(wCalendrierSemaine.COD_SEMAINE_TYPE_HEBDO);

                // A non-exceptional week changes the calendar only when its weekly type is active
                // and exists in SEMAINE_TYPE. Otherwise the yearly work week set above stays in
                // force for those seven days.
                if (wCalendrierSemaine.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE == false)
                {
                    // Semaine standard
                    if (!(wSemaineTypeHebdo == null))
                    {
                        wVcWorkweek = wVcWorkweekCollection.WorkweekByName(wCalendrierSemaine.COD_SEMAINE_TYPE_HEBDO);
                        if (wVcWorkweek == null)
                        {
                            this.f_Chargement_Charger_SemainesType(wCalendrierSemaine.COD_SEMAINE_TYPE_HEBDO);
                            wVcWorkweek = wVcWorkweekCollection.WorkweekByName(wCalendrierSemaine.COD_SEMAINE_TYPE_HEBDO);
                        }
                        // The span ends at the start plus seven days, which is the first day of
                        // the following week.
                        wVcCalendar.AddWorkweek(wVcWorkweek, wCalendrierSemaine.DATE_DEBUT_SEMAINE, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(7d));
                    }
                }
                else
                {
                    // Semaine exeptionnelle
                    wSemaineType = this._oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(wCalendrierSemaine.COD_SEMAINE_EXCEPTIONNELLE);
                    // In an exceptional week each of the seven days is resolved on its own. The
                    // exceptional type's own day wins when its exceptional-hours flag or day-type
                    // flag is set. Otherwise the weekly type's day is used, if there is one. If
                    // neither applies, a default is used. Day Jn always covers DATE_DEBUT_SEMAINE
                    // plus n-1 days up to plus n days.
                    if (wSemaineType.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineType.FLAG_J1_JOUR_TYPE_ACTIF)
                    {
                        wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineType.J1_COD_JOUR_TYPE);
                        wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(1d));
                    }
                    else
                    {
                        if (!(wSemaineTypeHebdo == null))
                        {
                            if (wSemaineTypeHebdo.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineTypeHebdo.FLAG_J1_JOUR_TYPE_ACTIF)
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineTypeHebdo.J1_COD_JOUR_TYPE);
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(1d));
                            }
                            else
                            {
                                // For the first day the final fallback removes the whole day from
                                // working time as a non-work interval, instead of assigning a
                                // named work day as the later days do.
                                wVcCalendar.AddNonWorkInterval(wCalendrierSemaine.DATE_DEBUT_SEMAINE, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(1d));
                            }
                        }
                    }

                    // Samedi
                    if (wSemaineType.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineType.FLAG_J2_JOUR_TYPE_ACTIF)
                    {
                        wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineType.J2_COD_JOUR_TYPE);
                        // Second day of the week: if the week starts on day D, this interval runs
                        // from D+1 up to D+2.
                        wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(1d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(2d));
                    }
                    else
                    {
                        // With no weekly type, nothing is added here for this day, so the calendar
                        // keeps whatever it already had for it.
                        if (!(wSemaineTypeHebdo == null))
                        {
                            if (wSemaineTypeHebdo.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineTypeHebdo.FLAG_J2_JOUR_TYPE_ACTIF)
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineTypeHebdo.J2_COD_JOUR_TYPE);
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(1d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(2d));
                            }
                            else
                            {
                                // For the second to seventh days, the fallback when neither type
                                // marks the day as active is the "JT_NT" work day from the chart's
                                // workday collection.
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName("JT_NT");
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(1d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(2d));
                            }
                        }
                    }

                    // Dimanche
                    if (wSemaineType.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineType.FLAG_J3_JOUR_TYPE_ACTIF)
                    {
                        wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineType.J3_COD_JOUR_TYPE);
                        wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(2d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(3d));
                    }
                    else
                    {
                        if (!(wSemaineTypeHebdo == null))
                        {
                            if (wSemaineTypeHebdo.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineTypeHebdo.FLAG_J3_JOUR_TYPE_ACTIF)
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineTypeHebdo.J3_COD_JOUR_TYPE);
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(2d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(3d));
                            }
                            else
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName("JT_NT");
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(2d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(3d));
                            }
                        }
                    }

                    // Lundi
                    if (wSemaineType.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineType.FLAG_J4_JOUR_TYPE_ACTIF)
                    {
                        wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineType.J4_COD_JOUR_TYPE);
                        wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(3d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(4d));
                    }
                    else
                    {
                        if (!(wSemaineTypeHebdo == null))
                        {
                            if (wSemaineTypeHebdo.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineTypeHebdo.FLAG_J4_JOUR_TYPE_ACTIF)
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineTypeHebdo.J4_COD_JOUR_TYPE);
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(3d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(4d));
                            }
                            else
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName("JT_NT");
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(3d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(4d));
                            }
                        }
                    }

                    // Mardi
                    if (wSemaineType.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineType.FLAG_J5_JOUR_TYPE_ACTIF)
                    {
                        wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineType.J5_COD_JOUR_TYPE);
                        wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(4d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(5d));
                    }
                    else
                    {
                        if (!(wSemaineTypeHebdo == null))
                        {
                            if (wSemaineTypeHebdo.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineTypeHebdo.FLAG_J5_JOUR_TYPE_ACTIF)
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineTypeHebdo.J5_COD_JOUR_TYPE);
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(4d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(5d));
                            }
                            else
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName("JT_NT");
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(4d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(5d));
                            }
                        }
                    }

                    // Mercredi
                    if (wSemaineType.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineType.FLAG_J6_JOUR_TYPE_ACTIF)
                    {
                        wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineType.J6_COD_JOUR_TYPE);
                        wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(5d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(6d));
                    }
                    else
                    {
                        if (!(wSemaineTypeHebdo == null))
                        {
                            if (wSemaineTypeHebdo.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineTypeHebdo.FLAG_J6_JOUR_TYPE_ACTIF)
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineTypeHebdo.J6_COD_JOUR_TYPE);
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(5d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(6d));
                            }
                            else
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName("JT_NT");
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(5d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(6d));
                            }
                        }
                    }

                    // Jeudi
                    if (wSemaineType.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineType.FLAG_J7_JOUR_TYPE_ACTIF)
                    {
                        wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineType.J7_COD_JOUR_TYPE);
                        // Seventh and last day: the interval ends at D+7, where the next week
                        // begins.
                        wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(6d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(7d));
                    }
                    else
                    {
                        if (!(wSemaineTypeHebdo == null))
                        {
                            if (wSemaineTypeHebdo.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || wSemaineTypeHebdo.FLAG_J7_JOUR_TYPE_ACTIF)
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName(wSemaineTypeHebdo.J7_COD_JOUR_TYPE);
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(6d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(7d));
                            }
                            else
                            {
                                wVcWorkday = wVcWorkdayCollection.WorkdayByName("JT_NT");
                                wVcCalendar.AddWorkday(wVcWorkday, wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(6d), wCalendrierSemaine.DATE_DEBUT_SEMAINE.AddDays(7d));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads the calendars the chart needs for the current planning. It fixes a date window
        /// from the tasks, caches the day types, then loads the base calendar and each visible
        /// resource's calendar through f_Chargement_Calendrier_2. The list
        /// _lstCalendriersActualisables limits the work to the calendars it names; when that list
        /// is empty, every calendar is loaded.
        /// </summary>
        private void Chargement_Charger_Calendriers()
        {
            var iFor = 0;

            // The chart's collections are kept in fields so that the other loading methods can use
            // them after this call.
            this._CalendarCollection = this._obj_gantt.CalendarCollection;
            this._WorkWeekCollection = this._obj_gantt.WorkweekCollection;
            this._WorkDayCollection = this._obj_gantt.WorkdayCollection;

            // The chart must already hold a work week named "WorkWeek"; otherwise the load stops
            // here with a claException.
            var wWorkWeek = this._WorkWeekCollection.WorkweekByName("WorkWeek");
            if (wWorkWeek == null)
                throw new CalreVo.Kernel.claException("Internal Error : 'WorkWeek' not found", "Xgantt_Charger_Calendriers");

            DateTime wDteMin, wDteMax;

            if (this._oBag.Progression.Visible)
                iFor = this._oBag.Progression.Valeur_Courante1;
            if (this._oBag.Progression.Visible)
                this._oBag.Progression.ModifierProgression1(25, this._oBag.Local.GetText(Convert.ToInt32(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2198", "Actualisation des calendriers"));
            // On charge uniquement la partie du calendrier dont on a besoin
            // On récupère la date min de début des tâches
            if (this._oPlanning.dsTache.TACHE.GetCurrentRowsCount > 0)
            {
                // DataTable.Compute returns DBNull when no row has a value in the column, which
                // the check below turns into the current date.
                var wMin = ((DataTable)this._oPlanning.dsTache.TACHE).Compute("MIN(" + this._oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + ")", "");
                if (Information.IsDBNull(wMin) == false)
                {
                    wDteMin = Conversions.ToDate(wMin);
                    // The window's start is capped at the current date, so it always includes
                    // today even when every task starts later. An unset start equal to
                    // DateTime.MinValue is replaced by the current date as well.
                    if (DateTime.Compare(wDteMin, this._oPlanning.SysRegistre.GetDateNow(false)) > 0)
                        wDteMin = this._oPlanning.SysRegistre.GetDateNow(false);
                    else if (DateTime.Compare(wDteMin, DateTime.MinValue) == 0)
                        wDteMin = this._oPlanning.SysRegistre.GetDateNow(false);
                }
                else
                {
                    wDteMin = this._oPlanning.SysRegistre.GetDateNow(false);
                }

                // On récupère la date max de fin des tâches
                var wMax = ((DataTable)this._oPlanning.dsTache.TACHE).Compute("MAX(" + this._oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName + ")", "");
                // When no task has an end date, the window's end falls back to the current date.
                if (Information.IsDBNull(wMax))
                    wDteMax = this._oPlanning.SysRegistre.GetDateNow(false);
                else
                    wDteMax = Conversions.ToDate(wMax);
            }
            else
            {
                // With no current task rows, the window is one month on each side of the current
                // date.
                wDteMin = this._oPlanning.SysRegistre.GetDateNow(false).AddMonths(-1);
                wDteMax = this._oPlanning.SysRegistre.GetDateNow(false).AddMonths(1);
            }

            // On ajoute 2 mois avant la date min et après la date max
            wDteMin = wDteMin.AddMonths(-2);
            // The start moves two months earlier and then back to the first day of the first week
            // of its year. For example, a start in March is pulled back to that first week. If
            // that first week begins after the start, the start is kept.
            var wDteBornage = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek((short)wDteMin.Year);
            if (DateTime.Compare(wDteBornage, wDteMin) < 0)
                wDteMin = wDteBornage;

            // The end is widened to the first day of the first week of the year after the end's
            // year, so the last year is loaded in full.
            wDteMax = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek((short)(wDteMax.Year + 1));

            // The weekly and daily caches are keyed by code and shared by ref with every
            // f_Chargement_Calendrier_2 call below, so each type is loaded once for all calendars.
            var wAppGestionCalendrier = new claAppGestionCalendrier(ref this._oBag, ref this._oPlanning);
            var colLocalSemaine = new SortedList<string, claAppGestionSemaine>();
            var colLocalJour = new SortedList<string, claAppGestionJour>();


            // On charge les jours types depuis la collection des jours types
            var wJourTypes = ((DataTable)this._oPlanning.dsCalendrier.JOUR_TYPE).Select("", "", DataViewRowState.CurrentRows);
            // Every current day type is loaded into colLocalJour in read-only mode before any
            // calendar is built. Rows that are null, deleted or detached are skipped.
            for (var iRow = 0; iRow < wJourTypes.Length; iRow++)
            {
                var wJourType = (dsCalendrier.JOUR_TYPERow)wJourTypes[iRow];

                var wAppGestion = new claAppGestionJour(ref this._oBag, ref this._oPlanning);
                if (wJourType == null || wJourType.RowState == DataRowState.Deleted || wJourType.RowState == DataRowState.Detached)
                    continue;

                wAppGestion.Lecture_Seule = true;
                // SortedList.Add throws on a duplicate key, so each COD_JOUR_TYPE must appear only
                // once among the current rows. A day type whose Charger call returns false is left
                // out of the cache.
                if (wAppGestion.Charger(wJourType.COD_JOUR_TYPE) == true)
                    colLocalJour.Add(wJourType.COD_JOUR_TYPE, wAppGestion);
            }

            // Pour chaque calendrier, on crée un calendier ganTT et on réaffecte les ressources
            wAppGestionCalendrier.Lecture_Seule = true;

            if (this._oBag.Progression.Visible)
                this._oBag.Progression.ModifierProgression1(30, this._oBag.Local.GetText(Convert.ToInt32(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2198", "Actualisation des calendriers"));
            var wColRessource = (dsRessource0.RESSOURCERow[])((DataTable)this._oPlanning.dsRessource.RESSOURCE).Select("", "", DataViewRowState.CurrentRows);
            // The initial capacity grows with the number of resources: with 10 resources it is 162
            // × 11 = 1782 entries. Capacity only sizes the dictionary and does not limit it.
            var colSemainesCalendrier = new Dictionary<int, claAppSemaineCalendrier>(162 * (wColRessource.Count() + 1));

            // Both lists are replaced with new empty ones at every call of this method.
            this.w_lstWorkWeekTraiter = new List<string>();

            this.w_lstWorkDayTraiter = new List<string>();

            var wCalendarBase = this._CalendarCollection.CalendarByName("BaseCalendar");
            if (wCalendarBase == null)
            {
                // The base calendar is created as the master calendar when the chart does not have
                // it yet.
                wCalendarBase = this._CalendarCollection.CreateCalendar("BaseCalendar");
                wCalendarBase.Type = VcCalendarType.vcMaster;
            }

            var wDteNouvelleFinCalendar = wDteMax; // On prolongera éventuellement la fin du calendrier de base pour assurer la cohérence des tous les calendriers

            // Calcul de la date de fin de CalendarBase
            var wMaxAnnee1 = ((DataTable)this._oPlanning.dsCalendrier.CALENDRIER_ANNEE).Compute("MAX(" + this._oPlanning.dsCalendrier.CALENDRIER_ANNEE.ANNEEColumn.ColumnName + ")", "");
            // When CALENDRIER_ANNEE has rows, the end becomes the first day of the first week of
            // the year after the later of the table's highest year and the window end's year. For
            // example, with a table maximum of Y and a window end in an earlier year, it ends at
            // the first week of Y+1.
            if (Information.IsDBNull(wMaxAnnee1) == false)
                wDteNouvelleFinCalendar = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(Conversions.ToShort(Math.Max(Conversions.ToInteger(wMaxAnnee1), wDteMax.Year) + 1));

            // ------------------------------------------------------------------------------------------
            // Mise à jour du calendrier global
            // ------------------------------------------------------------------------------------------
            if (wCalendarBase != null)
            {
                // The base calendar starts at the first day of the first week of the window's
                // start year.
                var wDteDebutBaseCalendar = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek((short)wDteMin.Year);
                var wDteFinChargement = wDteNouvelleFinCalendar;

                // Mise à jour de la fin du calendrier pour le calendrier de base (afin de tous les harmoniser)

                if (this._lstCalendriersActualisables.Count == 0 || this._lstCalendriersActualisables.Contains("BaseCalendar"))
                    f_Chargement_Calendrier_2(ref wCalendarBase, "BaseCalendar", wDteDebutBaseCalendar, wDteFinChargement, ref colLocalJour, ref colLocalSemaine, ref colSemainesCalendrier);
            }

            // ------------------------------------------------------------------------------------------
            // Mise à jour des calendriers des décalages horaires
            // ------------------------------------------------------------------------------------------
            VcCalendar wVcCalendar = null; // Calendrier ganTT dédié au décalage horaire
            wVcCalendar = this._CalendarCollection.CalendarByName("ShiftCalendar");
            VcCalendarProfile wVcCalendarProfile;
            if (wVcCalendar != null)
                wVcCalendarProfile = wVcCalendar.CalendarProfileCollection.CalendarProfileByIndex(0);

            var cptRessource = 0;
            var cnt = wColRessource.Count();
            foreach (var wRow in wColRessource)
            // On charge les calendriers pour les ressources
            {
                // Resources hidden in the active display are skipped, so their calendars are
                // neither created nor refreshed here.
                var wRessourcesVisibles = this._oFormStatus.AffichageActif.GetRessourcesVisible();
                if (this._oFormStatus.AffichageActif.EstRessourceVisible(wRow.COD_RESSOURCE, ref wRessourcesVisibles) == false)
                    continue; // Si la ressource n'est pas visible, on n'actualise pas

                // With a non-empty filter list, only resources whose calendar code appears in it
                // are refreshed.
                if (this._lstCalendriersActualisables.Count != 0 && !this._lstCalendriersActualisables.Contains(wRow.COD_CALENDRIER))
                    // Si la liste des calendriers actualisables est non null et si elle ne contient pas le nom du calendrier, on ne traite pas le calendrier
                    continue;

                // Progress moves from 30 towards 75 over the resources. With 9 resources and 3
                // already handled, it shows 30 + 45 / 9 × 3 = 45. Skipped resources do not advance
                // the counter, so the bar can stop short of 75.
                if (this._oBag.Progression.Visible)
                    this._oBag.Progression.ModifierProgression1((short)Math.Round(30 + 45 / (double)cnt * cptRessource), this._oBag.Local.GetText(Convert.ToInt32(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2198", "Actualisation des calendriers"));

                // On détermine la date de fin du calendrier à charger
                var wDteFinChargement = wDteMax;
                // Gives the same end date as for the base calendar, computed again for every
                // resource.
                var wMaxAnnee = ((DataTable)this._oPlanning.dsCalendrier.CALENDRIER_ANNEE).Compute("MAX(" + this._oPlanning.dsCalendrier.CALENDRIER_ANNEE.ANNEEColumn.ColumnName + ")", "");
                if (Information.IsDBNull(wMaxAnnee) == false)
                    wDteFinChargement = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(Conversions.ToShort(Math.Max(Conversions.ToInteger(wMaxAnnee), wDteMax.Year) + 1));

                // On récupère le calendrier Gantt de la ressource
                var wVcCalDays = this._CalendarCollection.CalendarByName(wRow.COD_CALENDRIER);
                if (wVcCalDays == null)
                {
                    // A resource whose calendar code is not in the chart gets a new user-defined
                    // calendar under that code. Resources that share a code reuse, and reload, the
                    // same calendar.
                    wVcCalDays = this._CalendarCollection.CreateCalendar(wRow.COD_CALENDRIER);
                    wVcCalDays.Type = VcCalendarType.vcUserDefined;
                }

                // The start is snapped to the first day of its week, and this changes the shared
                // window start for the resources that follow. The end is snapped to its week start
                // plus seven days, so the end's whole week is included.
                wDteMin = CalreVo.Kernel.DateTimeTools.GetFirstDayOfWeek(wDteMin);
                wDteFinChargement = CalreVo.Kernel.DateTimeTools.GetFirstDayOfWeek(wDteFinChargement).AddDays(7d);
                this.f_Chargement_Calendrier_2(ref wVcCalDays, wRow.COD_CALENDRIER, wDteMin, wDteFinChargement, ref colLocalJour, ref colLocalSemaine, ref colSemainesCalendrier);

                // Update is called on each resource calendar after it is loaded.
                wVcCalDays.Update();
                cptRessource++;
            }

            // colLocalSemaine is filled only through the ref calls to f_Chargement_Calendrier_2,
            // because this method adds nothing to it. Every cached day and week manager is
            // unloaded before both caches are emptied.
            foreach (var wJourType in colLocalJour.Values)
                wJourType.Decharger();

            foreach (var wSemaine in colLocalSemaine.Values)
                wSemaine.Decharger();

            colLocalSemaine.Clear();
            colLocalJour.Clear();
        }
    }
}
