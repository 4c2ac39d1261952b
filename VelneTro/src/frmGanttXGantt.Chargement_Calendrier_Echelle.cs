/*
 * Builds the working-time calendars of the XGantt chart from the planning datasets. The first
 * routine clears every calendar except BaseCalendar and attaches a yearly workweek for each
 * CALENDRIER_ANNEE row. It gives each resource calendar that is still missing the default
 * "WorkWeek" for the current year, then applies each CALENDRIER_SEMAINE row as a whole workweek or
 * day by day. f_Chargement_Calendrier_Echelle repeats the yearly and weekly steps only for
 * BaseCalendar rows and loads missing workweeks on demand through
 * f_Chargement_Charger_SemainesType. Both look up workweeks and workdays by the codes stored in
 * dsCalendrier, add weekly entries after the yearly ranges, and report through _oBag.Progression.
 */
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Kernel;
using NETRONIC.XGantt;
using DirectPlanning;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace VelneTro
{
	public partial class frmGanttXGantt : frmMDIRoot
	{
        /// <summary>
        /// Runs in a fixed order: check the default workweek, clear intervals, add yearly ranges,
        /// add resource defaults, add weekly rows, then check resource calendars. The weekly loop
        /// throws if a calendar is absent, so the calendar-creating loops must run before it.
        /// </summary>
        private void Chargement_Charger_Calendriers_Old()
        {
            // Regular week type of the current weekly row; it stays null when the row has no
            // active weekly week type.
            dsCalendrier.SEMAINE_TYPERow obj_semaine_type;
            // Exceptional week type of the current weekly row, used only in the day-by-day branch.
            dsCalendrier.SEMAINE_TYPERow obj_semaine_exceptionnelle;
            // Local references to the chart's collections; every calendar, workweek and workday
            // lookup below goes through them by name.
            VcCalendarCollection obj_calendarcoll = obj_gantt.CalendarCollection;
            VcWorkweekCollection obj_workweekcoll = obj_gantt.WorkweekCollection;
            VcWorkdayCollection obj_workdaycoll = obj_gantt.WorkdayCollection;

            // This check runs before anything is cleared, so a missing default leaves the chart
            // untouched. "WorkWeek" is the workweek given to resource calendars that no yearly row
            // creates.
            if (obj_workweekcoll.WorkweekByName("WorkWeek") is null)
                throw new claException("Internal Error : 'WorkWeek' not found", "Xgantt_Charger_Calendriers");

            // effacer tout les calendriers
            VcWorkday obj_workday;
            VcCalendar obj_calendar;
            VcWorkweek obj_workweek;
            DateTime dte_deb, dte_fin;
            // Progress resumes from the value the caller has already reached, but only while the
            // progression display is visible.
            int int_prog = 0;
            if (_oBag.Progression.Visible)            
                int_prog = _oBag.Progression.Valeur_Courante1;

            // Walks calendars from the last index down to 0 and looks them up by a short index, so
            // the collection count must fit in a short.
            for (int int_cpt = obj_calendarcoll.Count - 1; int_cpt >= 0; int_cpt--)
            {
                obj_calendar = obj_calendarcoll.CalendarByIndex((short)int_cpt);
                // Every other calendar loses all its intervals, and only those calendars move the
                // progress bar; BaseCalendar keeps its intervals here.
                if (obj_calendar.Name != "BaseCalendar") // idx 0 -> effacement impossible
                {
                    // Removes intervals from the end toward index 0, so each removal by name
                    // leaves the lower indexes that are still to be visited unchanged.
                    for (int int_cpt2 = obj_calendar.IntervalCollection.Count - 1 ; int_cpt2 >= 0 ; int_cpt2--)
                        obj_calendar.IntervalCollection.Remove(obj_calendar.IntervalCollection.IntervalByIndex((short)int_cpt2).Name);

                    if (_oBag.Progression.Visible)
                    {
                        // Progress rises by one per cleared calendar but stops at 90. For example,
                        // starting at 88 with four calendars to clear gives 89, 90, 90, 90.
                        if (int_prog < 90)
                            int_prog++;
                        _oBag.Progression.ModifierProgression1((short)int_prog, 
                            _oBag.Local.GetText(0, "_#2198", "Actualisation des calendriers"));
                    }
                }

                // Update runs for every calendar, BaseCalendar included, but only while
                // _blnFormulaire_Geler is false.
                if (_blnFormulaire_Geler == false)
                    obj_calendar.Update();
            }
            // Sets progress to 90 even when few calendars were cleared, so later stages always
            // start from the same mark.
            if (_oBag.Progression.Visible)
                _oBag.Progression.ModifierProgression1((short)90, _oBag.Local.GetText(0, "_#2198", "Actualisation des calendriers"));

            // creation des calendriers d'annees
            foreach (System.Data.DataRow obj_row in _oPlanning.dsCalendrier.CALENDRIER_ANNEE.Select(string.Empty, _oPlanning.dsCalendrier.CALENDRIER_ANNEE.COD_CALENDRIERColumn.ColumnName + "," + _oPlanning.dsCalendrier.CALENDRIER_ANNEE.ANNEEColumn.ColumnName, System.Data.DataViewRowState.CurrentRows))
            {
                // Rows arrive sorted by calendar code, then year, so each calendar receives its
                // years in ascending order.
                var obj_drCalAnnee = (dsCalendrier.CALENDRIER_ANNEERow)obj_row;
                // si le calendrier n'existe pas on le cree
                obj_calendar = obj_calendarcoll.CalendarByName(obj_drCalAnnee.COD_CALENDRIER);
                // A calendar is created only the first time its code appears; later years of the
                // same code reuse it.
                if (obj_calendar is null)
                    obj_calendar = obj_calendarcoll.CreateCalendar(obj_drCalAnnee.COD_CALENDRIER);

                // on recupere la semaine-type annuelle a associer
                obj_workweek = obj_workweekcoll.WorkweekByName(obj_drCalAnnee.COD_SEMAINE_TYPE_ANNUELLE);

                // comme la semaine-type est annuelle, elle doit s'appliquer sur toute l'annee

                // on associe au calendrier la semaine-type
                dte_deb = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(obj_drCalAnnee.ANNEE);
                // The next year's first-week start is computed with ANNEE + 1 cast to short, and
                // the range ends one day before it. Year N therefore ends exactly one day before
                // year N+1 starts, and consecutive yearly rows of one calendar leave no gap and no
                // overlap.
                DateTime dte_debut_annee_suivante = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek((short)(obj_drCalAnnee.ANNEE + 1));

                dte_fin = dte_debut_annee_suivante.AddDays(-1);
                // The whole yearly range receives the workweek named by COD_SEMAINE_TYPE_ANNUELLE.
                obj_calendar.AddWorkweek(obj_workweek, dte_deb, dte_fin);
            }

            // ajout des week pour les ressources
            foreach(System.Data.DataRow obj_row in _oPlanning.dsRessource.RESSOURCE.Select(string.Empty, string.Empty, System.Data.DataViewRowState.CurrentRows))
            {
                // A resource whose calendar code was already created by a yearly row is left alone
                // here.
                var obj_drRessource = (dsRessource0.RESSOURCERow)obj_row;

                // si le calendrier existe alors le gantt a deja cree les period-sets. Si il n'existe pas
                // alors il faut le creer et ajouter un week-set.
                obj_calendar = obj_calendarcoll.CalendarByName(obj_drRessource.COD_CALENDRIER);
                // Only calendars that no yearly row created get a default range. They get the
                // "WorkWeek" workweek for the year of SysRegistre.GetDateNow(false) and for no
                // other year.
                if (obj_calendar is null)
                {
                    obj_calendar = obj_calendarcoll.CreateCalendar(obj_drRessource.COD_CALENDRIER);
                    // on recupere la semaine-type annuelle a associer
                    dte_deb = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek((short)_oPlanning.SysRegistre.GetDateNow(false).Year);
                    DateTime dte_debut_annee_suivante = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek((short)(_oPlanning.SysRegistre.GetDateNow(false).Year + 1));

                    dte_fin = dte_debut_annee_suivante.AddDays(-1);
                    // This lookup cannot fail, because the method checked on entry that "WorkWeek"
                    // exists.
                    obj_workweek = obj_workweekcoll.WorkweekByName("WorkWeek");

                    // comme la semaine-type est annuelle, elle doit s'appliquer sur toute l'annee
                    obj_calendar.AddWorkweek(obj_workweek, dte_deb, dte_fin);
                }
            }

            // Yearly and resource defaults are in place, so progress moves to 95.
            if (_oBag.Progression.Visible)
                _oBag.Progression.ModifierProgression1((short)95, _oBag.Local.GetText(0, "_#2198", "Actualisation des calendriers"));

            // creation des plannings hebdo
            foreach(System.Data.DataRow obj_row in _oPlanning.dsCalendrier.CALENDRIER_SEMAINE.Select(string.Empty, _oPlanning.dsCalendrier.CALENDRIER_SEMAINE.COD_CALENDRIERColumn.ColumnName + "," + _oPlanning.dsCalendrier.CALENDRIER_SEMAINE.DATE_DEBUT_SEMAINEColumn.ColumnName, System.Data.DataViewRowState.CurrentRows))
            {
                // Weekly rows are sorted by calendar code, then by week start date, so each
                // calendar's weeks are added in date order.
                dsCalendrier.CALENDRIER_SEMAINERow obj_drCalSem = (dsCalendrier.CALENDRIER_SEMAINERow)obj_row;
                obj_calendar = obj_calendarcoll.CalendarByName(obj_drCalSem.COD_CALENDRIER);
                // Weekly rows never create calendars. Their calendar must come from a yearly row
                // or a resource, otherwise the claException aborts the rest of the load.
                if (obj_calendar is null)
                    throw new claException("Internal Error : calendar not found", "Xgantt_Charger_Calendriers");

                // Reset for each row, so the previous row's week type cannot carry over to this
                // week.
                obj_semaine_type = null;
                // recuperation de la semaine_type
                if (obj_drCalSem.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE)
                    obj_semaine_type = _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(obj_drCalSem.COD_SEMAINE_TYPE_HEBDO);

                // les lundi, mardi, mecredi, jeudi, vendredi, samedi, dimance sont "work-days". les jours hors-cal sont "non-work"
                // si pas de semaine exceptionnelle ajout du work-week
                if (obj_drCalSem.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE == false
                    || _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(obj_drCalSem.COD_SEMAINE_EXCEPTIONNELLE) is null)
                {
                    // With no usable exceptional week, the whole week gets the regular week type's
                    // workweek. The range is inclusive, from the start date to the start date plus
                    // 6. A row without an active regular week type adds nothing, and the week
                    // keeps whatever the yearly range gave it.
                    if (!(obj_semaine_type is null))
                    {
                        // The workweek is looked up under the same code as the SEMAINE_TYPE row,
                        // so a workweek of that name is expected to exist in the chart.
                        obj_workweek = obj_workweekcoll.WorkweekByName(obj_drCalSem.COD_SEMAINE_TYPE_HEBDO);
                        obj_calendar.AddWorkweek(obj_workweek, obj_drCalSem.DATE_DEBUT_SEMAINE, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6));
                    }
                }
                else // semaine exceptionnelle
                {
                    // on recupere la semaine-type a appliquer
                    obj_semaine_exceptionnelle = _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(obj_drCalSem.COD_SEMAINE_EXCEPTIONNELLE);


                    // In the day-by-day branch, day Jk covers start + (k-1) to start + k. Each day
                    // takes the exceptional week's day type if its exceptional-hours or day-type
                    // flag is set, otherwise the regular week's day type if that flag is set.
                    // Example: only J3 set in the exceptional week and J1–J5 set in the regular
                    // week gives Wednesday from the exceptional week, the other weekdays from the
                    // regular week, and Saturday and Sunday as "JT_NT".
                    if (obj_semaine_exceptionnelle.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J1_JOUR_TYPE_ACTIF)
                    {
                        // The workday is found by the code J1_COD_JOUR_TYPE stored on the
                        // exceptional week type.
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J1_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Fallback to the regular week type for day 1; when there is no regular
                        // week type at all, day 1 gets no entry and keeps its yearly setting.
                        if (obj_semaine_type.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J1_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J1_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1));
                        }
                        else
                            obj_calendar.AddNonWorkInterval(obj_drCalSem.DATE_DEBUT_SEMAINE, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1));
                    }

                    // Day 2 covers the start date plus 1 up to plus 2, with the same precedence as
                    // day 1.
                    if (obj_semaine_exceptionnelle.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J2_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J2_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 2; without a regular week type, day 2 gets
                        // no entry.
                        if (obj_semaine_type.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J2_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J2_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2));
                        }
                        else
                        {
                            // Day 2 undefined in both week types gets the workday named "JT_NT",
                            // looked up in the workday collection like any other code.
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2));
                        }
                    }

                    // Day 3 covers the start date plus 2 up to plus 3.
                    if (obj_semaine_exceptionnelle.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J3_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J3_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 3, with "JT_NT" when its flags are not
                        // set.
                        if (obj_semaine_type.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J3_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J3_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3));
                        }
                        else
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3));
                        }
                    }

                    // Day 4 covers the start date plus 3 up to plus 4.
                    if (obj_semaine_exceptionnelle.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J4_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J4_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 4, with "JT_NT" when its flags are not
                        // set.
                        if (obj_semaine_type.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J4_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J4_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4));
                        }
                        else
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4));
                        }
                    }

                    // Day 5 covers the start date plus 4 up to plus 5.
                    if (obj_semaine_exceptionnelle.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J5_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J5_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 5, with "JT_NT" when its flags are not
                        // set.
                        if (obj_semaine_type.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J5_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J5_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5));
                        }
                        else
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5));
                        }
                    }

                    // Day 6 covers the start date plus 5 up to plus 6.
                    if (obj_semaine_exceptionnelle.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J6_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J6_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 6, with "JT_NT" when its flags are not
                        // set.
                        if (obj_semaine_type.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J6_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J6_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6));
                        }
                        else
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6));
                        }
                    }

                    // Day 7 covers the start date plus 6 up to plus 7, the last day of the
                    // seven-day block.
                    if (obj_semaine_exceptionnelle.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J7_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J7_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(7));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 7, with "JT_NT" when its flags are not
                        // set.
                        if (obj_semaine_type.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J7_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J7_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(7));
                        }
                        else
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(7));
                        }
                    }
                }
            }

            // mise a jour des calendriers
            foreach(System.Data.DataRow obj_row in _oPlanning.dsRessource.RESSOURCE.Select(string.Empty, string.Empty, System.Data.DataViewRowState.CurrentRows))
            {
                // Creates any resource calendar still missing, without attaching a workweek or day
                // to it.
                var obj_drRessource = (dsRessource0.RESSOURCERow)obj_row;
                // s'assure que le calendrier existe (ressource sans periode??)
                obj_calendar = obj_calendarcoll.CalendarByName(obj_drRessource.COD_CALENDRIER);
                if (obj_calendar is null)
                    obj_calendar = obj_calendarcoll.CreateCalendar(obj_drRessource.COD_CALENDRIER);
            }
        }


        /// <summary>
        /// Fills BaseCalendar from the yearly and weekly rows whose COD_CALENDRIER equals
        /// 'BaseCalendar' and leaves every other calendar as it is. It clears nothing first, so
        /// each call adds to the intervals BaseCalendar already holds. Workweeks not yet in the
        /// chart are loaded on demand instead of being assumed present.
        /// </summary>
        private void f_Chargement_Calendrier_Echelle(DateTime p_dteMin, DateTime p_dteMax)
        {
            VcCalendarCollection obj_calendarcoll = obj_gantt.CalendarCollection;

            dsCalendrier.SEMAINE_TYPERow obj_semaine_type;
            dsCalendrier.SEMAINE_TYPERow obj_semaine_exceptionnelle;
            VcWorkweekCollection obj_workweekcoll = obj_gantt.WorkweekCollection;
            VcWorkdayCollection obj_workdaycoll = obj_gantt.WorkdayCollection;

            // BaseCalendar must already exist in the chart; this method never creates it and
            // throws claException when it is absent.
            VcCalendar obj_calendar = obj_calendarcoll.CalendarByName("BaseCalendar");
            if (obj_calendar is null)
                throw new claException("Internal Error : calendar not found", "Xgantt_Charger_Calendriers");

            VcWorkday obj_workday;
            VcWorkweek obj_workweek;
            DateTime dte_deb, dte_fin;
            // creation des calendriers d'annees
            foreach(System.Data.DataRow obj_row in _oPlanning.dsCalendrier.CALENDRIER_ANNEE.Select(_oPlanning.dsCalendrier.CALENDRIER_ANNEE.COD_CALENDRIERColumn.ColumnName + " = 'BaseCalendar'", _oPlanning.dsCalendrier.CALENDRIER_ANNEE.COD_CALENDRIERColumn.ColumnName + "," + _oPlanning.dsCalendrier.CALENDRIER_ANNEE.ANNEEColumn.ColumnName, System.Data.DataViewRowState.CurrentRows))
            {
                // The yearly rows are filtered to BaseCalendar and sorted by year, so its years
                // are added in ascending order.
                dsCalendrier.CALENDRIER_ANNEERow obj_drCalAnnee = (dsCalendrier.CALENDRIER_ANNEERow)obj_row;
                // on recupere la semaine-type annuelle a associer
                obj_workweek = obj_workweekcoll.WorkweekByName(obj_drCalAnnee.COD_SEMAINE_TYPE_ANNUELLE);

                // A workweek not yet in the chart is loaded by f_Chargement_Charger_SemainesType
                // for this code, then looked up again under the same name.
                if (obj_workweek is null)
                {
                    f_Chargement_Charger_SemainesType(obj_drCalAnnee.COD_SEMAINE_TYPE_ANNUELLE);
                    obj_workweek = obj_workweekcoll.WorkweekByName(obj_drCalAnnee.COD_SEMAINE_TYPE_ANNUELLE);
                }

                // comme la semaine-type est annuelle, elle doit s'appliquer sur toute l'annee

                // on associe au calendrier la semaine-type
                dte_deb = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(obj_drCalAnnee.ANNEE);
                DateTime dte_debut_annee_suivante = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek((short)(obj_drCalAnnee.ANNEE + 1));

                dte_fin = dte_debut_annee_suivante.AddDays(-1);
                obj_calendar.AddWorkweek(obj_workweek, dte_deb, dte_fin);
            }

            // Progress jumps straight to 95 once the yearly ranges are in place.
            if (_oBag.Progression.Visible)
                _oBag.Progression.ModifierProgression1(95, _oBag.Local.GetText(0, "_#2198", "Actualisation des calendriers"));

            // creation des plannings hebdo
            foreach(System.Data.DataRow obj_row in _oPlanning.dsCalendrier.CALENDRIER_SEMAINE.Select(_oPlanning.dsCalendrier.CALENDRIER_SEMAINE.COD_CALENDRIERColumn.ColumnName + " = 'BaseCalendar'", _oPlanning.dsCalendrier.CALENDRIER_SEMAINE.COD_CALENDRIERColumn.ColumnName + "," + _oPlanning.dsCalendrier.CALENDRIER_SEMAINE.DATE_DEBUT_SEMAINEColumn.ColumnName, System.Data.DataViewRowState.CurrentRows))
            {
                // Weekly rows are limited to BaseCalendar and sorted by week start date.
                dsCalendrier.CALENDRIER_SEMAINERow obj_drCalSem = (dsCalendrier.CALENDRIER_SEMAINERow)obj_row;
                // Reset per row so the previous week's regular week type does not carry over.
                obj_semaine_type = null;
                // recuperation de la semaine_type
                if (obj_drCalSem.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE)
                    obj_semaine_type = _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(obj_drCalSem.COD_SEMAINE_TYPE_HEBDO);

                // les lundi, mardi, mecredi, jeudi, vendredi, samedi, dimance sont "work-days". les jours hors-cal sont "non-work"
                // si pas de semaine exceptionnelle ajout du work-week
                if (obj_drCalSem.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE == false
                    || _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(obj_drCalSem.COD_SEMAINE_EXCEPTIONNELLE) is null)
                {
                    // A regular week with no usable exceptional week gets its workweek over the
                    // whole week. A row without an active regular week type adds nothing.
                    if (!(obj_semaine_type is null))
                    {
                        obj_workweek = obj_workweekcoll.WorkweekByName(obj_drCalSem.COD_SEMAINE_TYPE_HEBDO);
                        // The weekly workweek is loaded on demand in the same way as the yearly
                        // one.
                        if (obj_workweek is null)
                        {
                            f_Chargement_Charger_SemainesType(obj_drCalSem.COD_SEMAINE_TYPE_HEBDO);
                            obj_workweek = obj_workweekcoll.WorkweekByName(obj_drCalSem.COD_SEMAINE_TYPE_HEBDO);
                        }

                        // Here the end date is the start date plus 7, whereas the first routine
                        // ends the regular week at plus 6.
                        obj_calendar.AddWorkweek(obj_workweek, obj_drCalSem.DATE_DEBUT_SEMAINE, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(7));
                    }
                }
                else // semaine exceptionnelle
                {
                    // on recupere la semaine-type a appliquer
                    obj_semaine_exceptionnelle = _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(obj_drCalSem.COD_SEMAINE_EXCEPTIONNELLE);

                    // Same per-day precedence as the first routine: the exceptional week's day
                    // type first, then the regular week's day type. Day 1 covers the start date up
                    // to plus 1.
                    if (obj_semaine_exceptionnelle.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J1_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J1_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Without either flag on the regular week, day 1 becomes a non-work
                        // interval; without a regular week type, day 1 gets nothing.
                        if (obj_semaine_type.FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J1_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J1_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1));
                        }

                        else
                            obj_calendar.AddNonWorkInterval(obj_drCalSem.DATE_DEBUT_SEMAINE, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1));
                    }

                    // Day 2 covers the start date plus 1 up to plus 2.
                    if (obj_semaine_exceptionnelle.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J2_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J2_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 2, with the "JT_NT" workday when neither
                        // of its flags is set.
                        if (obj_semaine_type.FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J2_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J2_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2));
                        }

                        else
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(1), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2));
                        }
                    }

                    // Day 3 covers the start date plus 2 up to plus 3.
                    if (obj_semaine_exceptionnelle.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J3_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J3_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 3, with "JT_NT" when its flags are not
                        // set.
                        if (obj_semaine_type.FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J3_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J3_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3));
                        }

                        else
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(2), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3));
                        }
                    }

                    // Day 4 covers the start date plus 3 up to plus 4.
                    if (obj_semaine_exceptionnelle.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J4_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J4_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 4, with "JT_NT" when its flags are not
                        // set.
                        if (obj_semaine_type.FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J4_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J4_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4));
                        }

                        else
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(3), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4));
                        }
                    }

                    // Day 5 covers the start date plus 4 up to plus 5.
                    if (obj_semaine_exceptionnelle.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J5_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J5_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 5, with "JT_NT" when its flags are not
                        // set.
                        if (obj_semaine_type.FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J5_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J5_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5));
                        }

                        else
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(4), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5));
                        }
                    }

                    // Day 6 covers the start date plus 5 up to plus 6.
                    if (obj_semaine_exceptionnelle.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J6_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J6_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 6, with "JT_NT" when its flags are not
                        // set.
                        if (obj_semaine_type.FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J6_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J6_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6));
                        }

                        else
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(5), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6));
                        }
                    }

                    // Day 7 covers the start date plus 6 up to plus 7, ending where the next
                    // week's day 1 begins.
                    if (obj_semaine_exceptionnelle.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_exceptionnelle.FLAG_J7_JOUR_TYPE_ACTIF)
                    {
                        obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_exceptionnelle.J7_COD_JOUR_TYPE);
                        obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(7));
                    }
                    else if (!(obj_semaine_type is null))
                    {
                        // Regular week fallback for day 7, with "JT_NT" when its flags are not
                        // set.
                        if (obj_semaine_type.FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF || obj_semaine_type.FLAG_J7_JOUR_TYPE_ACTIF)
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName(obj_semaine_type.J7_COD_JOUR_TYPE);
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(7));
                        }

                        else
                        {
                            obj_workday = obj_workdaycoll.WorkdayByName("JT_NT");
                            obj_calendar.AddWorkday(obj_workday, obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(6), obj_drCalSem.DATE_DEBUT_SEMAINE.AddDays(7));
                        }
                    }
                }
            }
        }
        
    }
}
