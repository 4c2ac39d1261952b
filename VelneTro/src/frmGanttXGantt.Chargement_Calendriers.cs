/*
 * Builds the Gantt chart's calendars from the planning data sets. The loader sets a date window
 * from task start and end dates and preloads day types. It then fills a base calendar and one
 * shift calendar for each visible resource's calendar code, stepping week by week. For each week,
 * the year's annual week type and any weekly or exceptional override are combined into week
 * objects. These are cached by hash in a dictionary shared by all calendars and applied to the
 * chart calendar span by span. The day-type and week-type caches are passed to every helper, which
 * may add to them, and are unloaded once all calendars are built; smaller helpers format task
 * label lines and add work weeks from calendar events.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DirectPlanning;
using System.Collections.Concurrent;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using CalreVo.Kernel;
using NETRONIC.XGantt;
using DirectPlanning.AppLayer;
using Microsoft.CSharp.RuntimeBinder;
namespace VelneTro
{
	public partial class frmGanttXGantt : frmMDIRoot
	{
		/// <summary>
		/// Needs the chart to already hold a workweek named "WorkWeek", otherwise a claException is
		/// thrown before anything is loaded. The method then works out a task-based date window,
		/// preloads the day types, fills "BaseCalendar" and each resource calendar through
		/// f_Chargement_Calendrier_2, and finally unloads every cached day and week object.
		/// </summary>
		private void Chargement_Charger_Calendriers()
		{
			VcCalendarProfile w_Profile;

			var w_dteMinimaleTache = default(DateTime);
			var w_dteMaximaleTache = default(DateTime);

			// These fields are shared with the event handler at the end of the file, which looks
			// calendars up in _CalendarCollection, so this assignment has to happen before such
			// events are handled.
			_CalendarCollection = obj_gantt.CalendarCollection;
			_WorkWeekCollection = obj_gantt.WorkweekCollection;
			_WorkDayCollection = obj_gantt.WorkdayCollection;

			if (_WorkWeekCollection.WorkweekByName("WorkWeek") == null)
			{
				throw new claException("Internal Error : 'WorkWeek' not found", "Xgantt_Charger_Calendriers");
			}


			if (_oBag.Progression.Visible)
			{
				var message = _oBag.Progression.Valeur_Courante1;
			}

			if (_oBag.Progression.Visible)
			{
				_oBag.Progression.ModifierProgression1(25, _oBag.Local.GetText(0, "_#2198", "Actualisation des calendriers"));
			}

			// Compute returns the column minimum or maximum over the task rows and is cast
			// straight to DateTime, so this branch relies on at least one row with a non-null
			// date.
			if (_oPlanning.dsTache.TACHE.GetCurrentRowsCount > 0)
			{
				w_dteMinimaleTache = (DateTime)_oPlanning.dsTache.TACHE.Compute("MIN(" + _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + ")", "");
				// The window start is pulled back to today when every task starts in the future,
				// or when the minimum comes back as DateTime.MinValue.
				if (w_dteMinimaleTache > _oPlanning.SysRegistre.GetDateNow())
					w_dteMinimaleTache = _oPlanning.SysRegistre.GetDateNow();
				else if (w_dteMinimaleTache == DateTime.MinValue) 
					w_dteMinimaleTache = _oPlanning.SysRegistre.GetDateNow();
				w_dteMaximaleTache = (DateTime)_oPlanning.dsTache.TACHE.Compute("MAX(" + _oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName + ")", "");

			}
			else
			{
				// With no tasks, the window is one month either side of today.
				w_dteMinimaleTache = _oPlanning.SysRegistre.GetDateNow().AddMonths(-1);
				w_dteMaximaleTache = _oPlanning.SysRegistre.GetDateNow().AddMonths(1);
			}

			// The start is widened by two months and then moved back to the first day of the first
			// week of that year if that is earlier. For example, a minimum in mid-March becomes
			// mid-January, and then the first day of that year's first week, which is earlier.
			w_dteMinimaleTache = w_dteMinimaleTache.AddMonths(-2);
			var w_dteDate = DateTimeTools.GetFirstDayOfFirstWeek((short)w_dteMinimaleTache.Year);
			if (w_dteDate < w_dteMinimaleTache)
			{
				w_dteMinimaleTache = w_dteDate;
			}

			// The end becomes the first day of the first week of the year after the latest task
			// end, so the whole final year is covered.
			w_dteMaximaleTache = DateTimeTools.GetFirstDayOfFirstWeek((short)(w_dteMaximaleTache.Year + 1));
			var claAppGestionCalendrier = new DirectPlanning.claAppGestionCalendrier(_oBag, _oPlanning);
			var w_sllSemaineType = new SortedList<string, DirectPlanning.claAppGestionSemaine>();
			var w_tabJourType = new SortedList<string, DirectPlanning.claAppGestionJour>();
			// Each current day-type row is loaded read-only and cached by its code. Rows whose
			// Charger fails are left out, and SortedList.Add would throw if two rows shared a
			// code.
			foreach (DirectPlanning.dsCalendrier.JOUR_TYPERow w_row in _oPlanning.dsCalendrier.JOUR_TYPE.Select("", "", DataViewRowState.CurrentRows))
			{
				var w_jour = new DirectPlanning.claAppGestionJour(_oBag, _oPlanning);
				if (!(w_row == null || w_row.RowState == DataRowState.Deleted || w_row.RowState == DataRowState.Detached))
				{
					w_jour.Lecture_Seule = true;
					if (w_jour.Charger(w_row.COD_JOUR_TYPE))
					{
						w_tabJourType.Add(w_row.COD_JOUR_TYPE, w_jour);
					}
				}
			}

			claAppGestionCalendrier.Lecture_Seule = true;
			if (_oBag.Progression.Visible)
			{
				_oBag.Progression.ModifierProgression1(30, _oBag.Local.GetText(0, "_#2198", "Actualisation des calendriers"));
			}

			// Array of current resource rows; its length sizes the week cache below and scales the
			// progress bar.
			var w_tabRessource = (DirectPlanning.dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", "", DataViewRowState.CurrentRows);

			// The week cache is shared by the base calendar and every resource calendar, so
			// identical week combinations are built and calculated once. It is presized at 162
			// entries per resource plus one set for the base calendar.
			var p_ListSemaineCalendrier = new Dictionary<int, DirectPlanning.claAppSemaineCalendrier>(162 * (w_tabRessource.Count() + 1));
			w_lstWorkWeekTraiter = new List<string>();
			w_lstWorkDayTraiter = new List<string>();

			VcCalendar Calendar;
			// The base calendar is created as a standard calendar when missing, while resource
			// calendars further down are created as shift calendars.
			Calendar = _CalendarCollection.CalendarByName("BaseCalendar");
			if (Calendar == null)
			{
				Calendar = _CalendarCollection.CreateCalendar("BaseCalendar");
				Calendar.Type = VcCalendarType.vcCalendarTypeStandard;
			}

			DateTime w_dteDebut = w_dteMaximaleTache;
			// When CALENDRIER_ANNEE holds any year, the fill end becomes the first day of the
			// first week after the latest year; with an empty table (DBNull) the task-based end is
			// kept. For example, a latest year of Y gives the first day of the first week of Y+1.
			object o = _oPlanning.dsCalendrier.CALENDRIER_ANNEE.Compute("MAX(" + _oPlanning.dsCalendrier.CALENDRIER_ANNEE.ANNEEColumn.ColumnName + ")", "");
			if (!(o is System.DBNull))
			{
				int max_annee = Convert.ToInt32(o);
				o = Math.Max(max_annee, w_dteMaximaleTache.Year);
				w_dteDebut = DateTimeTools.GetFirstDayOfFirstWeek((short)(max_annee + 1));
			}

			if (Calendar != null)
			{
				// The base calendar starts at the first week of the start year rather than at the
				// widened start date itself.
				DateTime w_dteDebutSemaine = DateTimeTools.GetFirstDayOfFirstWeek((short)w_dteMinimaleTache.Year);
				DateTime w_dteFinSemaine = w_dteDebut;

				// An empty _lstCalendriersActualisables means every calendar is refreshed;
				// otherwise only the listed codes are.
				if (_lstCalendriersActualisables.Count == 0 || _lstCalendriersActualisables.Contains("BaseCalendar"))
				{
					f_Chargement_Calendrier_2(Calendar, "BaseCalendar", w_dteDebutSemaine, w_dteFinSemaine, w_tabJourType, w_sllSemaineType, p_ListSemaineCalendrier);
				}
			}

			VcCalendar w_ShiftCalendar = null;
			w_ShiftCalendar = _CalendarCollection.CalendarByName("ShiftCalendar");

			if (w_ShiftCalendar != null)
			{
				w_Profile = w_ShiftCalendar.CalendarProfileCollection.CalendarProfileByIndex(0);
			}

			int i = 0;
			int w_intRessourceCount = w_tabRessource.Count();
			// Resources are filtered twice: first by the active display's visible set, then by the
			// refresh list. Resources sharing a calendar code rebuild the same chart calendar each
			// time.
			foreach (DirectPlanning.dsRessource0.RESSOURCERow w_rowRessource in w_tabRessource)
			{
				if (_oFormStatus.AffichageActif.EstRessourceVisible(w_rowRessource.COD_RESSOURCE, _oFormStatus.AffichageActif.GetRessourcesVisible()))
				{
					if (_lstCalendriersActualisables.Count == 0 || _lstCalendriersActualisables.Contains(w_rowRessource.COD_CALENDRIER))
					{
						if (_oBag.Progression.Visible)
						{
							// Progress moves from 30 towards 75 in proportion to the resources
							// processed so far. For example, with 9 resources and i = 3: 30 + 45 /
							// 9 × 3 = 45.
							_oBag.Progression.ModifierProgression1((short)Math.Round(30 + 45 / (double)w_intRessourceCount * i), _oBag.Local.GetText(0, "_#2198", "Actualisation des calendriers"));
						}

						// The fill end is recomputed from the year table for each resource in the
						// same way as for the base calendar.
						w_dteDebut = w_dteMaximaleTache;
						o = _oPlanning.dsCalendrier.CALENDRIER_ANNEE.Compute("MAX(" + _oPlanning.dsCalendrier.CALENDRIER_ANNEE.ANNEEColumn.ColumnName + ")", "");
						if (!(o is System.DBNull))
						{
							int max_annee = Convert.ToInt32(o);
							o = Math.Max(max_annee, w_dteMaximaleTache.Year);
							w_dteDebut = DateTimeTools.GetFirstDayOfFirstWeek((short)(max_annee + 1));
						}

						Calendar = _CalendarCollection.CalendarByName(w_rowRessource.COD_CALENDRIER);
						if (Calendar == null)
						{
							Calendar = _CalendarCollection.CreateCalendar(w_rowRessource.COD_CALENDRIER);
							Calendar.Type = VcCalendarType.vcCalendarTypeShift;
						}

						// The start is snapped to the first day of its week, and the value carries
						// over to later resources. The end is the first day of the end date's week
						// plus 7 days, so that last week is included in the fill.
						w_dteMinimaleTache = DateTimeTools.GetFirstDayOfWeek(w_dteMinimaleTache);
						DateTime p_dteMax = DateTimeTools.GetFirstDayOfWeek(w_dteDebut);
						w_dteDebut = p_dteMax.AddDays(7);
						f_Chargement_Calendrier_2(Calendar, w_rowRessource.COD_CALENDRIER, w_dteMinimaleTache, w_dteDebut, w_tabJourType, w_sllSemaineType, p_ListSemaineCalendrier);

						// Update is called on each resource calendar after it has been filled.
						Calendar.Update();
						i = i + 1;
					}
				}
			}

			// The helpers may have added day and week objects to these caches, so unloading here
			// also covers those entries before the lists are emptied.
			foreach (DirectPlanning.claAppGestionJour w_Jour in w_tabJourType.Values)
			{
				w_Jour.Decharger();
			}

			foreach (DirectPlanning.claAppGestionSemaine w_Semaine in w_sllSemaineType.Values)
			{
				w_Semaine.Decharger();
			}

			w_sllSemaineType.Clear();
			w_tabJourType.Clear();
		}

		/// <summary>
		/// Fills a calendar day by day instead of week by week. A first pass builds, per date, a
		/// list of intervals in minutes from midnight from the day type returned by getJourType; a
		/// second pass sends only the non-working ones to the chart calendar. It returns early if
		/// no chart calendar has that name.
		/// </summary>
		private void f_Chargement_Calendrier(string p_codeCalendrier, DateTime p_dteMin, DateTime p_dteMax, ref SortedList<string, DirectPlanning.claAppGestionJour> w_tabJourType, SortedList<string, DirectPlanning.claAppGestionSemaine> p_tabSemaine)
		{
			VcCalendarCollection w_objCalndarCol = obj_gantt.CalendarCollection;
			VcCalendar w_objCalendar;

			DateTime w_dteTraitement;
			var claAppGestionCalendrier = new DirectPlanning.claAppGestionCalendrier(_oBag, _oPlanning);
			string w_strCodeJourType;
			var w_claAppJourType = default(DirectPlanning.claAppGestionJour);
			int w_HHDebut = 0;
			int w_HHFin = 0;
			bool w_blnCalendrierBase = false;

			bool w_blnAlreadyWorked = false;
			// Intervals are keyed by date at midnight, and a night shift can add an entry for the
			// following date, so the table may end one day past p_dteMax.
			var w_tabCalendarday = new SortedList<DateTime, DirectPlanning.claAppCollectionIntervalCalendrier>(5000);

			DirectPlanning.claAppCollectionIntervalCalendrier w_jour = null;
			// On the base calendar, pauses are not added for the morning, afternoon and night
			// shifts.
			if (p_codeCalendrier == "BaseCalendar")
				w_blnCalendrierBase = true;



			claAppGestionCalendrier.Lecture_Seule = true;
			w_objCalendar = w_objCalndarCol.CalendarByName(p_codeCalendrier);
			if (w_objCalendar == null)
				return;
			DirectPlanning.claAppCollectionIntervalCalendrier w_CollectIntervalSelected;
			int i;
			TimeSpan w_tempsTotalRecherche;

			Stopwatch w_chronoRecherche;

			int w_idIntervalCalendrier;
			// If the calendar cannot be loaded, the day table stays empty, and the second pass
			// adds nothing.
			if (claAppGestionCalendrier.Charger(p_codeCalendrier))
			{

				w_dteTraitement = new DateTime(p_dteMin.Year, p_dteMin.Month, p_dteMin.Day);
				while (w_dteTraitement <= p_dteMax)
				{
					var w_date = w_dteTraitement;
					w_strCodeJourType = string.Empty;

					w_strCodeJourType = claAppGestionCalendrier.getJourType(w_dteTraitement, p_tabSemaine);

					if (!string.IsNullOrEmpty(w_strCodeJourType))
					{
						// A day-type code that is not in the cache is skipped, so that date gets
						// no interval at all.
						if (w_tabJourType.ContainsKey(w_strCodeJourType))
						{
							w_claAppJourType = w_tabJourType[w_strCodeJourType];
							w_date = new DateTime(w_dteTraitement.Year, w_dteTraitement.Month, w_dteTraitement.Day);
							// This is a get-or-create step, because a night shift on the previous
							// date may already have created this date's entry.
							if (!w_tabCalendarday.TryGetValue(w_date, out w_jour))
							{
								w_jour = new DirectPlanning.claAppCollectionIntervalCalendrier(w_date);
								w_tabCalendarday.Add(w_date, w_jour);
							}

							// JT_NT and JT_FERIE make the whole day non-working (0 to 1440
							// minutes, in the else branch below).
							if (w_claAppJourType.CODE_JOUR_TYPE != "JT_NT" && w_claAppJourType.CODE_JOUR_TYPE != "JT_FERIE")
							{
								// An active day shift takes precedence: only its hours and up to
								// four pauses are added, and the morning, afternoon and night
								// shifts are not read.
								if (w_claAppJourType.FLAG_FACTION_JOUR_ACTIVE)
								{

									// Faction Jour


									w_claAppJourType.getHeureFaction(DirectPlanning.eFaction.Jour, ref w_HHDebut, ref w_HHFin);

									w_jour.AddInterval(new DirectPlanning.claAppIntervalCalendrier(true, w_HHDebut, w_HHFin));

									// getPauseFaction reports pauses 1 to 4 in order, and the loop
									// stops at the first one that is not defined.
									for (i = Conversions.ToInteger(1); i <= Conversions.ToInteger(4); i++)
									{
										if (!w_claAppJourType.getPauseFaction(DirectPlanning.eFaction.Jour, i, ref w_HHDebut, ref w_HHFin))
											break;
										new DirectPlanning.claAppIntervalCalendrier(false, w_HHDebut, w_HHFin);
										w_jour.AddInterval(new DirectPlanning.claAppIntervalCalendrier(false, w_HHDebut, w_HHFin));
									}

									w_blnAlreadyWorked = false;
								}
								else
								{
									// Faction du matin
									if (w_claAppJourType.FLAG_FACTION_MATIN_ACTIVE)
									{
										w_claAppJourType.getHeureFaction(DirectPlanning.eFaction.Matin, ref w_HHDebut, ref w_HHFin);
										w_jour.AddInterval(new DirectPlanning.claAppIntervalCalendrier(true, w_HHDebut, w_HHFin));
										if (!w_blnCalendrierBase)
										{

											for (i = Conversions.ToInteger(1); i <= Conversions.ToInteger(4); i++)
											{
												if (!w_claAppJourType.getPauseFaction(DirectPlanning.eFaction.Matin, i, ref w_HHDebut, ref w_HHFin))
													break;
												w_jour.AddInterval(new DirectPlanning.claAppIntervalCalendrier(true, w_HHDebut, w_HHFin));
											}

										}
									}

									if (w_claAppJourType.FLAG_FACTION_APRESMIDI_ACTIVE)
									{
										w_claAppJourType.getHeureFaction(DirectPlanning.eFaction.ApresMidi, ref w_HHDebut, ref w_HHFin);
										if (!w_blnCalendrierBase)
										{

											for (i = Conversions.ToInteger(1); i <= Conversions.ToInteger(4); i++)
											{
												if (!w_claAppJourType.getPauseFaction(DirectPlanning.eFaction.ApresMidi, i, ref w_HHDebut, ref w_HHFin))
													break;
												w_jour.AddInterval(new DirectPlanning.claAppIntervalCalendrier(false, w_HHDebut, w_HHFin));
											}

										}
									}

									if (w_claAppJourType.FLAG_FACTION_NUIT_ACTIVE)
									{
										// Fonction de nuit
										w_claAppJourType.getHeureFaction(DirectPlanning.eFaction.Nuit, ref w_HHDebut, ref w_HHFin);
										claAppCollectionIntervalCalendrier w_jour2 = null;
										// Night-shift end times below 440 are split at midnight.
										// For example, 1320 to 360 gives 1320–1440 working on this
										// date and 0–360 working on the next, creating the next
										// date's entry if needed. Other ends up to 1440 stay on
										// this date only, running to midnight.
										if (w_HHFin < 440)
										{
											w_jour.AddInterval(new DirectPlanning.claAppIntervalCalendrier(true, w_HHDebut, 1440));

											if (!w_tabCalendarday.TryGetValue(w_date.AddDays(1d), out w_jour2))
											{
												w_jour2 = new DirectPlanning.claAppCollectionIntervalCalendrier(w_date.AddDays(1d));
												w_tabCalendarday.Add(w_date.AddDays(1d), w_jour2);
											}


											w_jour2.AddInterval(new DirectPlanning.claAppIntervalCalendrier(true, 0, w_HHFin));

										}
										else if (w_HHFin <= 1440)
										{
											w_jour.AddInterval(new DirectPlanning.claAppIntervalCalendrier(true, w_HHDebut, 1440));
										}

										if (!w_blnCalendrierBase)
										{
											for (i = Conversions.ToInteger(1); i <= Conversions.ToInteger(4); i++)
											{
												if (!w_claAppJourType.getPauseFaction(DirectPlanning.eFaction.Nuit, i, ref w_HHDebut, ref w_HHFin))
													break;
												// Night pauses starting after 1140 stay on this
												// date, and are split at midnight when they end at
												// or before 1140. For example, 1410 to 30 gives
												// 1410–1440 here and 0–30 on the next date. Pauses
												// starting earlier go wholly to the next date.
												if (w_HHDebut > 1140)
												{
													w_date.AddDays(-1d);
													if (w_HHFin > 1140)
													{
														w_jour.AddInterval(new DirectPlanning.claAppIntervalCalendrier(false, w_HHDebut, w_HHFin));
													}
													else
													{
														w_jour.AddInterval(new DirectPlanning.claAppIntervalCalendrier(false, w_HHDebut, 1440));
														// The next date's entry is created lazily here,
														// because w_jour2 is still null when the night shift
														// itself was not split.
														if (w_jour2 == null && !w_tabCalendarday.TryGetValue(w_date.AddDays(1d), out w_jour2))
														{
															w_jour2 = new DirectPlanning.claAppCollectionIntervalCalendrier(w_date.AddDays(1d));
															w_tabCalendarday.Add(w_date.AddDays(1d), w_jour2);
														}
														w_jour2.AddInterval(new DirectPlanning.claAppIntervalCalendrier(false, 0, w_HHFin));
													}
												}
												else
												{
													if (w_jour2 == null && !w_tabCalendarday.TryGetValue(w_date.AddDays(1d), out w_jour2))
													{
														w_jour2 = new DirectPlanning.claAppCollectionIntervalCalendrier(w_date.AddDays(1d));
														w_tabCalendarday.Add(w_date.AddDays(1d), w_jour2);
													}
													w_jour2.AddInterval(new DirectPlanning.claAppIntervalCalendrier(false, w_HHDebut, w_HHFin));
												}
											}

										}
									}
									else
									{
										w_blnAlreadyWorked = false;
									}
								}
							}
							else
							{
								w_jour.AddInterval(new DirectPlanning.claAppIntervalCalendrier(false, 0, 1440));
							}
						}

					}
					else
					{
						// With no day-type code, the date is marked non-working for the whole day
						// whenever w_blnAlreadyWorked is false.
						w_date = new DateTime(w_dteTraitement.Year, w_dteTraitement.Month, w_dteTraitement.Day);
						if (!w_tabCalendarday.TryGetValue(w_date, out w_jour))
						{
							w_jour = new DirectPlanning.claAppCollectionIntervalCalendrier(w_date);
							w_tabCalendarday.Add(w_date, w_jour);
						}

						if (!w_blnAlreadyWorked)
						{
							w_jour.AddInterval(new DirectPlanning.claAppIntervalCalendrier(false, 0, 1440));
						}
					}
					w_dteTraitement = w_dteTraitement.AddDays(1d);
				}

			}

			w_dteTraitement = new DateTime(p_dteMin.Year, p_dteMin.Month, p_dteMin.Day);

			w_CollectIntervalSelected = null;
			w_tempsTotalRecherche = new TimeSpan();
			w_chronoRecherche = new Stopwatch();
			var w_chronogantt = new Stopwatch();
			int w_Intv = 0;
			// The second pass walks the dates in sorted order. For each date it sends every
			// computed non-working interval to the chart as absolute times; for example, an
			// interval of 720–780 becomes 12:00–13:00 on that date.
			int i_last = w_tabCalendarday.Keys.Count - 1;
			for (i = 0; i <= i_last; i++)
			{
				w_dteTraitement = w_tabCalendarday.Keys[i];
				w_idIntervalCalendrier = 0;
				w_CollectIntervalSelected = w_tabCalendarday[w_dteTraitement];
				w_tempsTotalRecherche = w_tempsTotalRecherche.Add(w_chronoRecherche.Elapsed);

				// Parcours des intervalles du jour
				foreach (DirectPlanning.claAppIntervalCalendrier w_claAppIntervalCalendrier in w_CollectIntervalSelected.IntervalesCalcules.Values)
				{
					w_idIntervalCalendrier = w_idIntervalCalendrier + 1;
					if (!w_claAppIntervalCalendrier.Travailler)
					{
						w_Intv = w_Intv + 1;

						w_objCalendar.AddNonWorkInterval(w_dteTraitement.AddMinutes(w_claAppIntervalCalendrier.Debut), w_dteTraitement.AddMinutes(w_claAppIntervalCalendrier.Fin));
					}

				}
				// Passage au jour suivant

			}

			// The calendar object is unloaded and the per-day table dropped once the chart holds
			// the intervals.
			claAppGestionCalendrier.Decharger();
			w_tabCalendarday.Clear();
			w_tabCalendarday = null;
			w_CollectIntervalSelected = null;

		}


		/// <summary>
		/// The key joins the calendar name, "-Work_", the given name and the ISO form of p_dteCur.
		/// Its string hash code is what is added to the calendar's interval collection; the begin
		/// and end dates do not enter the key.
		/// </summary>
		private void addWorkInterval(VcCalendar p_Calendar, string p_strNomCalendrier, string p_strNom, DateTime p_dteCur, DateTime p_DteDebut, DateTime p_dteFin)
		{
			string w_Key = p_strNomCalendrier + "-Work_" + p_strNom + DateTimeTools.DateTimeToISO(p_dteCur);
			try
			{
				// Any exception from the Add call is swallowed, so a failing Add does not stop
				// loading.
				p_Calendar.IntervalCollection.Add(w_Key.GetHashCode().ToString());
			}
			catch
			{
			}
		}

		/// <summary>
		/// Forwards to the chart calendar and ignores any exception it raises, so one rejected
		/// interval does not interrupt the caller.
		/// </summary>
		private void addNonWorkInterval(VcCalendar p_Calendar, string p_strNomCalendrier, string p_strNom, DateTime p_dteCur, DateTime p_DteDebut, DateTime p_dteFin)
		{
			try
			{
				p_Calendar.AddNonWorkInterval(p_DteDebut, p_dteFin);
			}
			catch
			{

			}
		}

		public string GetLigneAffichageTache(long p_Id_Tache, byte p_NumLigne)
		{
			var w_strChaine = string.Empty;
			dsTache1.TACHERow w_RowCurTache = null;

			short w_index = 0;
			if (p_NumLigne >= 1 & p_NumLigne <= 5)
			{
				// Display lines are 1-based, while _tab_Zone_Layer rows are 0-based.
				p_NumLigne = (byte)(p_NumLigne - 1);

				w_RowCurTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_Id_Tache);

				w_index = 0;
				while (w_index <= 2)
				{
					if (w_RowCurTache != null && !string.IsNullOrWhiteSpace(_tab_Zone_Layer[p_NumLigne, w_index]))
					{
						w_strChaine = w_strChaine + _oAppDonnee.GetDonnee_ByCleDonnee(w_RowCurTache, _tab_Zone_Layer[p_NumLigne, w_index]);

						// A " - " separator is appended only when the next zone key is non-empty.
						// For example, the keys A, B and an empty key give "valueA - valueB".
						if (w_index < 2 && !string.IsNullOrEmpty(_tab_Zone_Layer[p_NumLigne, w_index + 1]))
						{
							w_strChaine = w_strChaine + " - ";
						}
					}

					w_index = (short)(w_index + 1);
				}
			}

			return w_strChaine;
		}

		/// <summary>
		/// Walks from p_dteMin to p_dteMax in 7-day steps, choosing a week object for each step and
		/// applying spans of weeks through f_Applique_Semaine_Calendrier. w_dteDebutSemaine marks
		/// the start of the pending span and w_PreviousWeek the week that span uses. Week objects
		/// come from p_ListSemaineCalendrier or are built and added to it.
		/// </summary>
		private void f_Chargement_Calendrier_2(VcCalendar Calendar, string p_codeCalendrier, DateTime p_dteMin, DateTime p_dteMax, SortedList<string, DirectPlanning.claAppGestionJour> p_tabJourType, SortedList<string, DirectPlanning.claAppGestionSemaine> p_tabSemaine, Dictionary<int, DirectPlanning.claAppSemaineCalendrier> p_ListSemaineCalendrier)
		{
			DateTime w_dteTraitement;
			VcCalendarCollection w_objCalendarCol = obj_gantt.CalendarCollection;

			var claAppGestionCalendrier = new DirectPlanning.claAppGestionCalendrier(_oBag, _oPlanning);
			DateTime w_dteDebutSemaine;
			DirectPlanning.claAppGestionSemaine w_semaineannuelle = null;
			short w_intAnnee = -1;
			DirectPlanning.claAppGestionSemaine w_semainehebdo = null;
			DirectPlanning.claAppGestionSemaine w_semaineexcep = null;

			string w_codeSemaineAnnuelle = string.Empty;
			DirectPlanning.claAppSemaineCalendrier w_week;
			DirectPlanning.claAppSemaineCalendrier w_PreviousWeek;
			DirectPlanning.claAppGestionJour w_jourj7 = null;
			bool w_blnCalendrierBase = false;

			bool w_blnApplique = false;
			bool w_blnAddEndWeek = false;
			string w_strIdSemaine = string.Empty;
			// The base calendar suffixes the annual code with "-1" in every hash.
			// f_Creation_SemaineType does the same for condensed-scale weeks, so base and shift
			// weeks built from the same codes get different cache keys.
			if (p_codeCalendrier == "BaseCalendar")
			{
				w_blnCalendrierBase = true; w_strIdSemaine = "-1";
			}

			var w_tabCalendarday = new SortedList<DateTime, DirectPlanning.claAppCollectionIntervalCalendrier>(5000);

			claAppGestionCalendrier.Lecture_Seule = true;
			// A null Calendar argument is resolved by name, and the method returns if the chart
			// has no calendar with that code.
			if (Calendar == null)
			{
				Calendar = w_objCalendarCol.CalendarByName(p_codeCalendrier);
				if (Calendar == null)
					return;// periode hors gamme pour les semaines
			}
			if (claAppGestionCalendrier.Charger(p_codeCalendrier))
			{
				w_dteTraitement = new DateTime(p_dteMin.Year, p_dteMin.Month, p_dteMin.Day);
				w_intAnnee = -1;
				w_PreviousWeek = null;
				w_dteDebutSemaine = w_dteTraitement;
				int w_intLastWeek = 0;
				while (w_dteTraitement <= p_dteMax)
				{
					// The calendar year is taken from the pending span's start. On each change of
					// year, the whole year is marked working, from the first day of its first week
					// to one day past the first day of the next year's first week.
					if (w_intAnnee != claAppGestionCalendrier.GetCalendarYear(w_dteDebutSemaine))
					{
						w_intAnnee = (short)claAppGestionCalendrier.GetCalendarYear(w_dteDebutSemaine);
						Calendar.AddWorkInterval(DateTimeTools.GetFirstDayOfFirstWeek(w_intAnnee), DateTimeTools.GetFirstDayOfFirstWeek((short)(w_intAnnee + 1)).AddDays(1));
						

						if (w_dteTraitement != w_dteDebutSemaine && w_PreviousWeek != null)
						{
							w_dteDebutSemaine = w_dteTraitement;
						}


						//  définition de l'année courrante suivant la base de calcul

						if (!claAppGestionCalendrier.Annees.SetAnneeCourante(w_intAnnee))
						{
							w_dteTraitement = DateTimeTools.GetFirstDayOfFirstWeek((short)(w_intAnnee + 1));
							w_codeSemaineAnnuelle = "ST_24H";
							w_semaineannuelle = f_getSemaineType(p_tabSemaine, w_codeSemaineAnnuelle);
							int p_intHashSemaine = claAppSemaineCalendrier.GetHash(w_semaineannuelle.Code_Semaine_Type + w_strIdSemaine);
							w_week = null;
							w_blnApplique = _lstCalendriersSemainesActualisables.Contains(w_semaineannuelle.Code_Semaine_Type);

							// The ST_24H week is built when it is not cached, or when its code is
							// in _lstCalendriersSemainesActualisables.
							if (!p_ListSemaineCalendrier.TryGetValue(p_intHashSemaine, out w_week) || w_blnApplique)
							{
								
								DirectPlanning.claAppSemaineCalendrier w_semainesolo = f_Creation_SemaineType(w_semaineannuelle, null, null, p_tabJourType, w_blnCalendrierBase);

								if (!p_ListSemaineCalendrier.TryGetValue(w_semainesolo.Hash, out w_week))
								{
									// The week is added to the cache before Calcul, so a failed
									// calculation still leaves it cached. The error is shown in a
									// message box and loading continues.
									p_ListSemaineCalendrier.Add(w_semainesolo.Hash, w_semainesolo);
									try
									{
										w_semainesolo.Calcul(w_blnCalendrierBase);
										w_week = w_semainesolo;
									}
									catch (Exception ex)
									{
										MessageBox.Show(this, ex.Message, "DirectPlanning 4");
									}

								}
								if (w_blnApplique)
								{
									w_semainesolo.Calcul(w_blnCalendrierBase);
								}
							}
							f_Applique_Semaine_Calendrier(Calendar, w_week, w_dteDebutSemaine, w_dteTraitement, w_blnCalendrierBase);
							w_dteDebutSemaine = w_dteTraitement;
							continue;
						}
						else
						{
							w_codeSemaineAnnuelle = claAppGestionCalendrier.Annees.Enregistrement.COD_SEMAINE_TYPE_ANNUELLE;
							w_semaineannuelle = f_getSemaineType(p_tabSemaine, w_codeSemaineAnnuelle);
						}
					}
					//  Semaine hebdo et exceptionnelle
					w_semainehebdo = null;
					w_semaineexcep = null;
					// Semaines.Find on the step's date loads that week's record. Its weekly and
					// exceptional week types are used only when their flags are active, and
					// otherwise their codes stay empty in the hash.
					if (claAppGestionCalendrier.Semaines.Find(w_dteTraitement))
					{
						if (claAppGestionCalendrier.Semaines.Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE)
						{
							w_semainehebdo = f_getSemaineType(p_tabSemaine, claAppGestionCalendrier.Semaines.Enregistrement.COD_SEMAINE_TYPE_HEBDO);
						}

						if (claAppGestionCalendrier.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE)
						{
							w_semaineexcep = f_getSemaineType(p_tabSemaine, claAppGestionCalendrier.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE);
						}
					}

					string w_tmphebdo = string.Empty;
					string w_tmpexcep = string.Empty;
					if (w_semainehebdo != null)
					{
						w_tmphebdo = w_semainehebdo.Code_Semaine_Type;
					}

					if (w_semaineexcep != null)
					{
						w_tmpexcep = w_semaineexcep.Code_Semaine_Type;
					}

					// The cache key combines the annual code with its suffix plus the weekly and
					// exceptional codes. A new combination is built, cached and calculated.
					int w_hash = claAppSemaineCalendrier.GetHash(w_semaineannuelle.Code_Semaine_Type + w_strIdSemaine, w_tmphebdo, w_tmpexcep);
					w_week = null;
					if (!(p_ListSemaineCalendrier.TryGetValue(w_hash, out w_week)))
					{
						w_week = f_Creation_SemaineType(w_semaineannuelle, w_semainehebdo, w_semaineexcep, p_tabJourType, w_blnCalendrierBase);

						p_ListSemaineCalendrier.Add(w_week.Hash, w_week);
						try
						{
							w_week.Calcul(w_blnCalendrierBase);
						}
						catch (Exception exp)
						{
							MessageBox.Show(this, exp.Message, "DirectPlanning 4");
						}
					}
					else if (_lstCalendriersSemainesActualisables.Contains(w_week.CodeSemaineAnnuelle) || _lstCalendriersSemainesActualisables.Contains(w_week.CodeSemaineExceptionnell) || _lstCalendriersSemainesActualisables.Contains(w_week.CodeSemaineHebdo))
					{
						// For a cached combination that uses a refreshable week code, a fresh week
						// is built and recalculated. It is used for this step only; the cache
						// entry is not replaced.
						w_week = f_Creation_SemaineType(w_semaineannuelle, w_semainehebdo, w_semaineexcep, p_tabJourType, w_blnCalendrierBase);
						w_week.ReCalcul(w_blnCalendrierBase);
					}

					// ancienne semaine
					if (w_PreviousWeek != null)
					{
						// Hash of the previous week's codes without a predecessor part. It
						// identifies the predecessor when a night shift carries over.
						w_intLastWeek = claAppSemaineCalendrier.GetHash(w_PreviousWeek.CodeSemaineAnnuelle + w_strIdSemaine, w_PreviousWeek.CodeSemaineHebdo, w_PreviousWeek.CodeSemaineExceptionnell);
					}


					// When the previous week has a day-7 night shift, that night spills into this
					// week. The day-7 day type is loaded into the cache if needed. A copy of this
					// week with the night reported onto it is then cached under a hash that also
					// includes the predecessor's hash, so the same week following different weeks
					// gets separate entries.
					if ((w_PreviousWeek != null) && w_PreviousWeek.FlagFactionNuitJ7)
					{
						// Une des semaine alterne jours et jour de nuit en début de semaine ( nécessité d'appliquer la nuit sur le jour typé)
						if (!p_tabJourType.ContainsKey(w_PreviousWeek.CodeJourJ7))
						{
							w_jourj7 = new DirectPlanning.claAppGestionJour(_oBag, _oPlanning);
							w_jourj7.Lecture_Seule = true;
							w_jourj7.Charger(w_PreviousWeek.CodeJourJ7);
							p_tabJourType.Add(w_PreviousWeek.CodeJourJ7, w_jourj7);
						}
						else
						{
							w_jourj7 = p_tabJourType[w_PreviousWeek.CodeJourJ7];
						}
						// 0000000  02     03     04     05     06     07     A    = Code des semaines
						// 1234567  1234567  1234567  1234567  1234567  1234567  7   = N° DaysOfWeek
						//  NFVN     CFV      NFF      VN      DC       DC      CF  =  Situation de certaines journées ( Continu, Veille, Journée de nuit)

						// Calcul de identification de la semaine
						w_hash = claAppSemaineCalendrier.GetHash(w_semaineannuelle.Code_Semaine_Type + w_strIdSemaine, w_tmphebdo, w_tmpexcep, w_intLastWeek.ToString());
						if (!p_ListSemaineCalendrier.ContainsKey(w_hash))
						{
							var w_reportFNuit = w_week.Copy();

							w_reportFNuit.ReportFactionNuitPrecedente(ref w_jourj7);
							w_reportFNuit.CodeSemainePrecedente = w_intLastWeek.ToString();
							w_reportFNuit.Calcul(w_blnCalendrierBase);

							p_ListSemaineCalendrier.Add(w_reportFNuit.Hash, w_reportFNuit);
							w_week = w_reportFNuit;
						}
						else
						{
							w_week = p_ListSemaineCalendrier[w_hash];
						}

						// If a span is pending and the predecessor's hash differs from the
						// adjusted week's hash, the previous week is applied up to this step and a
						// new span starts here.
						if (w_dteTraitement != w_dteDebutSemaine && ((w_PreviousWeek != null) && w_intLastWeek != w_week.Hash))
						{
							f_Applique_Semaine_Calendrier(Calendar, w_PreviousWeek, w_dteDebutSemaine, w_dteTraitement, w_blnCalendrierBase);
							w_dteDebutSemaine = w_dteTraitement;
						}
					}

					// When the week differs from the previous one, the pending span is applied
					// with the previous week, and this week opens a new span at the current date.
					if (w_PreviousWeek != null && w_PreviousWeek.Hash != w_week.Hash)
					{
						if (w_dteDebutSemaine != w_dteTraitement)
						{
							f_Applique_Semaine_Calendrier(Calendar, w_PreviousWeek, w_dteDebutSemaine, w_dteTraitement, w_blnCalendrierBase);
						}

						w_PreviousWeek = w_week;

						w_dteDebutSemaine = w_dteTraitement;
					}
					else
					{
						// On the first step, or when the week matches, the span from its start to
						// the current date is applied with this week. On the first step that span
						// is empty.
						w_PreviousWeek = w_week;
						f_Applique_Semaine_Calendrier(Calendar, w_PreviousWeek, w_dteDebutSemaine, w_dteTraitement, w_blnCalendrierBase);
						w_dteDebutSemaine = w_dteTraitement;
					}



					w_dteTraitement = w_dteTraitement.AddDays(7d);


					// A span is flushed when the next step falls in another calendar year, so no
					// applied span reaches across a year change.
					if (claAppGestionCalendrier.GetCalendarYear(w_dteTraitement) != claAppGestionCalendrier.GetCalendarYear(w_dteDebutSemaine))
					{
						f_Applique_Semaine_Calendrier(Calendar, w_PreviousWeek, w_dteDebutSemaine, w_dteTraitement, w_blnCalendrierBase);
						w_dteDebutSemaine = w_dteTraitement;
					}
				}

				// Gérer le dernier intervalle de semaine

				if (w_dteTraitement != w_dteDebutSemaine && w_PreviousWeek != null)
				{
					f_Applique_Semaine_Calendrier(Calendar, w_PreviousWeek, w_dteDebutSemaine, w_dteTraitement, w_blnCalendrierBase);
				}
			}
		}

		/// <summary>
		/// Returns the cached week type for a code, loading it read-only on first use; a blank code
		/// returns null. Only weeks that load successfully are cached.
		/// </summary>
		private DirectPlanning.claAppGestionSemaine f_getSemaineType(SortedList<string, DirectPlanning.claAppGestionSemaine> p_tabSemaine, string p_strCodeSemaine)
		{
			DirectPlanning.claAppGestionSemaine w_Semaine = null;
			if (p_strCodeSemaine.Trim().Length == 0)
			{
				return w_Semaine;
			}

			if (!p_tabSemaine.TryGetValue(p_strCodeSemaine, out w_Semaine))
			{
				w_Semaine = new DirectPlanning.claAppGestionSemaine(_oBag, _oPlanning);
				w_Semaine.Lecture_Seule = true;
				if (!w_Semaine.Charger(p_strCodeSemaine))
				{
					//  Test necessaire me 25/01/2004 VS .NET utiliser plusieurs appli en mm temps, modif Base à l'origine ( repentez vous est la clé )
					if (!p_strCodeSemaine.EndsWith("ST"))
					{
						if (p_strCodeSemaine == "ST_24H" || p_strCodeSemaine == "ST_NT" || p_strCodeSemaine == "ST_STD")
						{
							_oPlanning.Creation_Enregistrement_base_calendriers();
						}
						else
						{
							throw new Exception("Internal error while loading standard week : " + p_strCodeSemaine);
						}

						if (!w_Semaine.Charger(p_strCodeSemaine))
						{
							return null;
						}

					}
					else
					{
						return null;
					}
				}
				//  ( fin de la petite rustine)

				p_tabSemaine.Add(p_strCodeSemaine, w_Semaine);
			}

			return w_Semaine;
		}

		/// <summary>
		/// Builds a week from up to three week types by choosing a day-type code for each weekday 1
		/// to 7. The exceptional week is checked first, except on a condensed scale, then the
		/// weekly week, then the annual week. Each chosen day type is loaded into the shared cache
		/// on first use.
		/// </summary>
		private DirectPlanning.claAppSemaineCalendrier f_Creation_SemaineType(DirectPlanning.claAppGestionSemaine p_claSemaineAnnuelle, DirectPlanning.claAppGestionSemaine p_claSemaineHebdo, DirectPlanning.claAppGestionSemaine p_claSemaineExcep, SortedList<string, DirectPlanning.claAppGestionJour> w_tabJourType, bool p_blnEchelleTemps)
		{
			DirectPlanning.claAppSemaineCalendrier w_claAppSemaineCalendrier;

			string w_CodeJourType = string.Empty;
			var w_blnAllKeyJour = false;
			bool w_blnOutReturned;

			DirectPlanning.claAppGestionJour w_jour = null;
			string w_strCodeSemaineHebdo = string.Empty;
			string w_strCodeSemaineExcep = string.Empty;
			string w_strIdSemaine = string.Empty;
			if ((p_claSemaineHebdo != null))
				w_strCodeSemaineHebdo = p_claSemaineHebdo.Code_Semaine_Type;
			if (p_claSemaineExcep != null)
				w_strCodeSemaineExcep = p_claSemaineExcep.Code_Semaine_Type;
			if (p_blnEchelleTemps)
				w_strIdSemaine = "-1";


			// The annual code carries the "-1" suffix on a condensed scale, matching the keys
			// computed in f_Chargement_Calendrier_2.
			w_claAppSemaineCalendrier = new DirectPlanning.claAppSemaineCalendrier(p_claSemaineAnnuelle.Code_Semaine_Type + w_strIdSemaine, w_strCodeSemaineHebdo, w_strCodeSemaineExcep);


			if (p_blnEchelleTemps)
				w_claAppSemaineCalendrier.EstEchelleCondensee();

			for (short w_shtDayOfWeek = 1; w_shtDayOfWeek <= 7; w_shtDayOfWeek++)
			{
				w_CodeJourType = string.Empty;
				w_blnAllKeyJour = false;
				w_blnOutReturned = false;

				//On cherche si le jour de la semaine est definit ds la semaine exceptionnel.
				if (!w_blnOutReturned && p_claSemaineExcep != null && !p_blnEchelleTemps)
				{
					if (p_claSemaineExcep.Est_Jour_Definit((int)w_shtDayOfWeek, ref w_CodeJourType, ref w_blnAllKeyJour))
					{
						w_blnOutReturned = true;
					}
				}

				if (!w_blnOutReturned)
				{
					//Sinon on cherche si le jour de la semaine est definit ds la semaine hebdo
					w_CodeJourType = string.Empty;
					w_blnAllKeyJour = false;
					// A present weekly week stops the search for every day: days it does not
					// define become JT_NT rather than falling back to the annual week. For
					// example, with an exceptional week defining only day 6, day 6 takes its code,
					// day 2 missing from the weekly week becomes JT_NT, and the annual week is
					// never consulted.
					if (p_claSemaineHebdo != null)
					{
						if (!p_claSemaineHebdo.Est_Jour_Definit((int)w_shtDayOfWeek, ref w_CodeJourType, ref w_blnAllKeyJour))
						{
							w_CodeJourType = "JT_NT";
							w_blnAllKeyJour = true;
						}

						w_blnOutReturned = true;
					}
				}

				if (p_claSemaineAnnuelle != null && !w_blnOutReturned)
				{
					//Sinon on regarde si définit ds la semaine annuelle
					w_CodeJourType = string.Empty;
					w_blnAllKeyJour = false;
					// Without a weekly week, days the annual week does not define also become
					// JT_NT.
					if (!p_claSemaineAnnuelle.Est_Jour_Definit((int)w_shtDayOfWeek, ref w_CodeJourType, ref w_blnAllKeyJour))
					{
						w_CodeJourType = "JT_NT";
						w_blnAllKeyJour = true;
					}
				}


				if (!w_tabJourType.TryGetValue(w_CodeJourType, out w_jour))
				{
					w_jour = new DirectPlanning.claAppGestionJour(_oBag, _oPlanning);
					w_jour.Lecture_Seule = true;
					w_jour.Charger(w_CodeJourType);
					w_tabJourType.Add(w_CodeJourType, w_jour);
				}

				// SetJour receives the cached day object by reference for this weekday.
				w_claAppSemaineCalendrier.SetJour(w_shtDayOfWeek, ref w_jour);

			}

			return w_claAppSemaineCalendrier;
		}

		/// <summary>
		/// Adds a work week to a named calendar for the event's cycle dates, creating the calendar
		/// as a shift calendar if it is missing. It relies on _CalendarCollection having been set
		/// by Chargement_Charger_Calendriers.
		/// </summary>
		private void f_Creation_SemaineXgantt_fromEvent(object sender, DirectPlanning.AppLayer.EventCalendrier e)
		{
			VcWorkweek w_objWeek;
			VcCalendar w_objCalendar = _CalendarCollection.CalendarByName(e.Calendrier);
			if (w_objCalendar == null)
			{
				w_objCalendar = _CalendarCollection.CreateCalendar(e.Calendrier);
				w_objCalendar.Type = VcCalendarType.vcCalendarTypeShift;
			}
			// The chart work week is built from the event's week and time-scale flag, then
			// attached between DebutCycle and FinCycle.
			w_objWeek = f_Creation_SemaineXgantt(e.Semaine_Calendrier, e.EchelleDesTemps);
			w_objCalendar.AddWorkweek(w_objWeek, e.DebutCycle, e.FinCycle);
			w_objCalendar = null;
		}
	}
}
