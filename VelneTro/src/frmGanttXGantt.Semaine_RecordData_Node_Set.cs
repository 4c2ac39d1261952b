/*
 * Converts the application's calendar weeks and tasks into XGantt structures. Weekly calendars
 * become named VcWorkweek and VcWorkday objects, or non-work intervals on a VcCalendar, and tasks
 * are written into object arrays whose slots 0 to 63 mirror a "Maindata" record. The public
 * Node_Set* methods each fill a different group of slots in the same array: dates, marker sizes,
 * marker colours and patterns, and grouping and projection keys. XGantt_setRecordData writes such
 * an array back to XGantt. Grouping and projection rows live in a separate "Projections" table,
 * and _blnProjectionsChargees records whether they were bulk-loaded or must be added on demand as
 * tasks are converted.
 */
using DirectPlanning;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        // --------------------------------------------------------------------
        // METHODES DE CONVERSION
        // --------------------------------------------------------------------

        private VcWorkweek f_Creation_SemaineXgantt(claAppSemaineCalendrier p_SemaineCalendrier, bool p_blnEchelleTemps)
        {
            // The week's Hash string is the workweek name, so weeks with the same hash share one
            // VcWorkweek; a null lookup means it must be created.
            VcWorkweek w_Semaine = _WorkWeekCollection.WorkweekByName(p_SemaineCalendrier.Hash.ToString());
            // Three cases: a new week is created and recorded, an existing week seen for the first
            // time is recorded, and an already recorded week only consults the refresh list. In
            // every case the seven days below are still rebuilt and attached.
            if (w_Semaine == null)
            {
                w_Semaine = _WorkWeekCollection.CreateWorkweek(p_SemaineCalendrier.Hash.ToString());
                w_lstWorkWeekTraiter.Add(p_SemaineCalendrier.Hash.ToString());
            }
            else if (!w_lstWorkWeekTraiter.Contains(p_SemaineCalendrier.Hash.ToString()))
            {
                w_lstWorkWeekTraiter.Add(p_SemaineCalendrier.Hash.ToString());
            }
            else if (_lstCalendriersSemainesActualisables.Contains(p_SemaineCalendrier.CodeSemaineExceptionnell) || _lstCalendriersSemainesActualisables.Contains(p_SemaineCalendrier.CodeSemaineHebdo) || _lstCalendriersSemainesActualisables.Contains(p_SemaineCalendrier.CodeSemaineAnnuelle))
            {
                // Only the exceptional-week code is taken out of
                // _lstCalendriersSemainesActualisables; weekly or annual codes that matched stay
                // in the list.
                if (!String.IsNullOrWhiteSpace(p_SemaineCalendrier.CodeSemaineExceptionnell))
                {
                    _lstCalendriersSemainesActualisables.Remove(p_SemaineCalendrier.CodeSemaineExceptionnell);
                }
            }
            var w_Jour = default(VcWorkday);
            int w_IdInterval = 0;
            // i runs from 1 to 7 and the switch below maps it to Monday through Sunday.
            for (short i = 1; i <= 7; i++)
            {
                // A day with no code gets its own workday named from the week hash and day number,
                // e.g. hash 12345 and i = 3 give "12345-3". It is created without looking up an
                // existing one first.
                if (string.IsNullOrEmpty(p_SemaineCalendrier.get_GetJour(i).Code))
                {
                    w_Jour = _WorkDayCollection.CreateWorkday(p_SemaineCalendrier.Hash.ToString() + "-" + i.ToString());
                }
                else
                {
                    // Days that have a code are shared by name across all weeks that use the same
                    // code.
                    w_Jour = _WorkDayCollection.WorkdayByName(p_SemaineCalendrier.get_GetJour(i).Code);
                    if (w_Jour == null)
                    {
                        w_Jour = _WorkDayCollection.CreateWorkday(p_SemaineCalendrier.get_GetJour(i).Code);
                        w_lstWorkDayTraiter.Add(p_SemaineCalendrier.get_GetJour(i).Code);
                    }
                    else if (!w_lstWorkDayTraiter.Contains(p_SemaineCalendrier.get_GetJour(i).Code))
                    {
                        w_lstWorkDayTraiter.Add(p_SemaineCalendrier.get_GetJour(i).Code);
                    }
                }

                // The whole day, minutes 0 to 1440 from the reference date, is first marked
                // non-working, so only the work intervals added next become working time.
                w_Jour.AddNonWorkInterval(claGlobalInfo.XGANTT_DATE_NULLE.AddMinutes(0d), claGlobalInfo.XGANTT_DATE_NULLE.AddMinutes(1440d));

                foreach (claAppIntervalCalendrier w_IntervalCalcule in p_SemaineCalendrier.get_GetJour(i).IntervalesCalcules.Values)
                {
                    w_IdInterval += 1;
                    // With a time-scale display (p_blnEchelleTemps true), pause intervals are
                    // skipped; otherwise every interval is considered.
                    if ((p_blnEchelleTemps && !w_IntervalCalcule.EstPause) || (!p_blnEchelleTemps))
                    {
                        // Only working intervals are added. Non-working ones need no call because
                        // the full-day non-work interval already covers them.
                        if (w_IntervalCalcule.Travailler)
                        {
                            // Debut and Fin are minute offsets from midnight, e.g. 480 and 720
                            // give 08:00 to 12:00 on the reference date.
                            w_Jour.AddWorkInterval(claGlobalInfo.XGANTT_DATE_NULLE.AddMinutes(w_IntervalCalcule.Debut), claGlobalInfo.XGANTT_DATE_NULLE.AddMinutes(w_IntervalCalcule.Fin));
                        }
                    }
                }

                switch (i)
                {
                    case (short)1:
                        {
                            // Passing the same weekday as both bounds attaches the workday to that
                            // single day only.
                            w_Semaine.AddWorkday(w_Jour, VcWeekday.vcMonday, VcWeekday.vcMonday);
                            break;
                        }

                    case (short)2:
                        {
                            w_Semaine.AddWorkday(w_Jour, VcWeekday.vcTuesday, VcWeekday.vcTuesday);
                            break;
                        }

                    case (short)3:
                        {
                            w_Semaine.AddWorkday(w_Jour, VcWeekday.vcWednesday, VcWeekday.vcWednesday);
                            break;
                        }

                    case (short)4:
                        {
                            w_Semaine.AddWorkday(w_Jour, VcWeekday.vcThursday, VcWeekday.vcThursday);
                            break;
                        }

                    case (short)5:
                        {
                            w_Semaine.AddWorkday(w_Jour, VcWeekday.vcFriday, VcWeekday.vcFriday);
                            break;
                        }

                    case (short)6:
                        {
                            w_Semaine.AddWorkday(w_Jour, VcWeekday.vcSaturday, VcWeekday.vcSaturday);
                            break;
                        }

                    case (short)7:
                        {
                            w_Semaine.AddWorkday(w_Jour, VcWeekday.vcSunday, VcWeekday.vcSunday);
                            break;
                        }
                }
            }

            return w_Semaine;
        }

        /// <summary>
        /// Stamps one week's non-working intervals onto real dates of a VcCalendar, with day i
        /// falling on p_dteDebut plus i - 1 days. Returns true when all calls succeed and false if
        /// any throws. Intervals added before the exception remain on the calendar.
        /// </summary>
        private bool f_Applique_Semaine_Calendrier(VcCalendar p_Calendar, claAppSemaineCalendrier p_Semaine, DateTime p_dteDebut, DateTime p_dteFin, bool p_blnEchelleTemps)
        {
            try
            {
                var w_Date = default(DateTime);
                int w_intCompteInterval = 0;
                for (short i = 1, loopTo = 7; i <= loopTo; i++)
                {
                    // Interval minutes are added to this date, so p_dteDebut is expected at
                    // midnight of the week's Monday. E.g. with Monday 00:00, i = 3 gives
                    // Wednesday, and an interval starting at 780 begins at 13:00.
                    w_Date = p_dteDebut.AddDays(i - 1);
                    foreach (claAppIntervalCalendrier w_IntervalCalcule in p_Semaine.get_GetJour(i).IntervalesCalcules.Values)
                    {
                        w_intCompteInterval += 1;
                        if ((p_blnEchelleTemps && !w_IntervalCalcule.EstPause) || (!p_blnEchelleTemps))
                        {
                            // This is the mirror of f_Creation_SemaineXgantt: only non-working
                            // intervals are written here, and zero-length ones (Debut equal to
                            // Fin) are skipped.
                            if (!w_IntervalCalcule.Travailler && w_IntervalCalcule.Debut != w_IntervalCalcule.Fin)
                            {
                                p_Calendar.AddNonWorkInterval(w_Date.AddMinutes(w_IntervalCalcule.Debut), w_Date.AddMinutes(w_IntervalCalcule.Fin));
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Formats a minute-of-day count as "HH:mm" through integer division and remainder, e.g.
        /// 570 gives "09:30". 1440, the end of a day, is returned as "00:00". Larger values are not
        /// wrapped, so 1500 gives "25:00".
        /// </summary>
        private string to_xgantt_date(int p_intMinutes)
        {
            var w_dteDFin = DateTime.MinValue;
            if (p_intMinutes == 1440)
            {
                return "00:00";
            }
            else
            {
                w_dteDFin.AddMinutes(p_intMinutes);
                return (p_intMinutes / 60).ToString("00") + ":" + (p_intMinutes % 60).ToString("00");
            }
        }

        // --------- UTILITAIRES XGANTT ----------

        private object[] XGantt_getRecordData(VcDataRecord p_Record)
        {
            // The array has 65 slots, but only indexes 0 to 63 are filled; slot 64 stays null.
            // With a null record the whole array stays null.
            var w_tabValue = new object[64 + 1];
            if (p_Record != null)
            {
                for (int w_i = 0; w_i <= 64 - 1; w_i++)
                {
                    // The switch chooses a typed reader per field index, so the array holds
                    // integers, dates and booleans for those fields and the raw field value for
                    // all others.
                    switch (w_i)
                    {
                        case 0:
                        case 3:
                        case 4:
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                        case 20:
                        case 21:
                        case 23:
                        case 26:
                        case 32:
                        case 33:
                        case 34:
                        case 35:
                        case 36:
                        case 37:
                        case 38:
                        case 39:
                        case 40:
                        case 41:
                        case 42:
                        case 43:
                        case 54:
                        case 61:
                            {
                                // These indexes include the marker colour slots 34 to 43 written
                                // by Node_SetMarqueurs.
                                w_tabValue[w_i] = int_DataField(p_Record, (short)w_i);
                                break;
                            }

                        case 1:
                        case 2:
                        case 5:
                        case 27:
                        case 28:
                        case 29:
                        case 30:
                        case 31:
                        case 57:
                        case 58:
                            {
                                w_tabValue[w_i] = date_DataField(p_Record, (short)w_i);
                                break;
                            }

                        case 24:
                        case 25:
                        case 62:
                            {
                                w_tabValue[w_i] = bool_DataField(p_Record, (short)w_i);
                                break;
                            }

                        default:
                            {
                                w_tabValue[w_i] = p_Record.get_DataField((short)w_i);
                                break;
                            }
                    }
                }
            }

            return w_tabValue;
        }

        private void XGantt_setRecordData(VcDataRecord p_Record, object[] p_tabNode)
        {
            // Fields 0 to 63 are written one by one and committed with Update. p_tabNode must have
            // at least 64 entries or indexing throws.
            var w_tabValue = new object[64 + 1];
            if (p_Record != null)
            {
                for (int w_i = 0; w_i <= 64 - 1; w_i++)
                {
                    p_Record.set_DataField((short)w_i, p_tabNode[w_i]);
                }

                // Update commits the field changes made above to the record.
                p_Record.Update();
            }
        }

        private void XGantt_setRecordData(object[] p_tabNode)
        {
            // A null array or one with fewer than 64 slots is ignored without error. Otherwise the
            // record is updated in the "Maindata" table by handing the whole array to its record
            // collection.
            if (p_tabNode != null && p_tabNode.Length >= 64)
            {
                Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection.Update(p_tabNode);
            }
        }

        public void Node_SetDates(object[] p_tabNode, claAppGestionTache p_Tache)
        {
            if (!p_Tache.Commencer)
            {
                p_tabNode[NODE_DATE_DEBUT_TACHE] = p_Tache.Date_Debut_Tache;
            }
            else
            {
                p_tabNode[NODE_DATE_DEBUT_TACHE] = p_Tache.Date_Debut_Tache;
            }

            // The transition start and the task start both take the task's start date.
            p_tabNode[NODE_DATE_DEBUT_TRANSITION] = p_Tache.Date_Debut_Tache;
            p_tabNode[NODE_DATE_DEBUT_TACHE] = p_Tache.Date_Debut_Tache;
            // The time scale is widened only for a task starting inside the display horizon but
            // before the current scale start. It then starts one week earlier than the task, e.g.
            // scale start on the 10th and task on the 8th give a new start on the 1st.
            if (_oFormStatus.AffichageActif.DateDebutHorizon <= p_Tache.Date_Debut_Tache && DateTime.Compare(obj_gantt.TimeScaleStart, p_Tache.Date_Debut_Tache) > 0)
            {
                obj_gantt.TimeScaleStart = p_Tache.Date_Debut_Tache.AddDays(-7d);
            }

            p_tabNode[NODE_DATE_FIN_TACHE] = p_Tache.Date_Fin_Tache;
            // Same rule for the end: a task ending inside the horizon but after the scale end
            // pushes the scale end to seven days after the task end.
            if (_oFormStatus.AffichageActif.DateFinHorizon >= p_Tache.Date_Fin_Tache && DateTime.Compare(obj_gantt.TimeScaleEnd, p_Tache.Date_Fin_Tache) < 0)
            {
                obj_gantt.TimeScaleEnd = p_Tache.Date_Fin_Tache.AddDays(7d);
            }

            // The normal and the increased duration both take the total planned duration.
            p_tabNode[NODE_DUREE_TACHE] = p_Tache.Duree_Total_Planifie;
            p_tabNode[NODE_DUREE_TACHE_MAJOREE] = p_Tache.Duree_Total_Planifie;

            // Marqueurs Dates au plus tot et au plus tard
            if (!p_Tache.Commencer)
            {
                p_tabNode[NODE_DATE_DEBUT_INITIALE] = p_Tache.Date_Debut_Tache;
            }
            else
            {
                p_tabNode[NODE_DATE_DEBUT_INITIALE] = p_Tache.Date_Debut_Tache;
            }

            p_tabNode[NODE_DATE_FIN_INITIALE] = p_Tache.Date_Fin_Tache;
            // The setup duration is shown only when the setup layer flag is set; otherwise it is
            // 0.
            if (_oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_LAYER_REGLAGE)
            {
                // Not started gives the planned setup. Started with setup finished gives the
                // actual setup. Started with setup unfinished gives the larger of the two, e.g.
                // planned 30 and actual 45 give 45.
                if (!p_Tache.Commencer)
                {
                    p_tabNode[NODE_DUREE_REGLAGE] = p_Tache.Duree_Reglage_Prevue;
                }
                else if (p_Tache.Reglage_Realiser_Terminer)
                {
                    p_tabNode[NODE_DUREE_REGLAGE] = p_Tache.Duree_Reglage_Realise;
                }
                else
                {
                    p_tabNode[NODE_DUREE_REGLAGE] = System.Math.Max(p_Tache.Duree_Reglage_Prevue, p_Tache.Duree_Reglage_Realise);
                }
            }
            else
            {
                p_tabNode[NODE_DUREE_REGLAGE] = 0;
            }
        }

        public void Node_SetTailleMarqueurs(object[] p_tabNode, claAppGestionTache p_Tache)
        {
            // Marqueurs Dates debut et fin et leurs durees
            int w_intMarqueurNDuree;
            // A task shorter than the marker set's total width splits its duration among the
            // visible markers by integer division, e.g. 50 / 5 = 10. Longer tasks use the fixed
            // marker size from the registry.
            if (_Largeur_Ensemble_MarqueursH > p_Tache.Duree_Total_Planifie)
            {
                w_intMarqueurNDuree = p_Tache.Duree_Total_Planifie / _Nb_MarqueursH_Visibles;
            }
            else
            {
                w_intMarqueurNDuree = (int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.S_STAT, eCleSysRegistre_Taches.TACHE_XGANTT_MARQUEUR_TAILLE);
            }

            // Date de debut
            string w_strCodeCal = p_Tache.GetCodeCalendrier();
            // Start markers 2 to 5 sit 1 to 4 marker sizes after the task start, e.g. offsets 10,
            // 20, 30 and 40 for size 10. The offsets are added through the task's calendar code.
            p_tabNode[NODE_DATE_DEBUT_MARQUEUR2] = _oPlanning.Chrono.Calendrier_AddDuration(p_Tache.Date_Debut_Tache, w_intMarqueurNDuree, w_strCodeCal);
            p_tabNode[NODE_DATE_DEBUT_MARQUEUR3] = _oPlanning.Chrono.Calendrier_AddDuration(p_Tache.Date_Debut_Tache, w_intMarqueurNDuree * 2, w_strCodeCal);
            p_tabNode[NODE_DATE_DEBUT_MARQUEUR4] = _oPlanning.Chrono.Calendrier_AddDuration(p_Tache.Date_Debut_Tache, w_intMarqueurNDuree * 3, w_strCodeCal);
            p_tabNode[NODE_DATE_DEBUT_MARQUEUR5] = _oPlanning.Chrono.Calendrier_AddDuration(p_Tache.Date_Debut_Tache, w_intMarqueurNDuree * 4, w_strCodeCal);
            p_tabNode[NODE_TAILLE_MARQUEURH] = w_intMarqueurNDuree;

            // Date de fin
            int w_intDistanceMarqueurMaxi = p_Tache.Duree_Total_Planifie - 2;
            // The end marker is capped at the planned duration minus 2, e.g. duration 8 with size
            // 10 gives 6.
            if (w_intMarqueurNDuree > w_intDistanceMarqueurMaxi)
            {
                w_intMarqueurNDuree = w_intDistanceMarqueurMaxi;
            }

            // The end marker starts its size plus one before the task end, e.g. size 6 starts 7
            // units before the end in the task's calendar.
            p_tabNode[NODE_DATE_DEBUT_MARQUEURV] = _oPlanning.Chrono.Calendrier_AddDuration(p_Tache.Date_Fin_Tache, -w_intMarqueurNDuree - 1, w_strCodeCal);
            p_tabNode[NODE_TAILLE_MARQUEURV] = w_intMarqueurNDuree;
        }

        public void Node_SetMarqueurs(object[] p_tabNode, claAppGestionTache p_Tache)
        {
            var w_tabRubrik = new object[9 + 1, 1 + 1];
            // The returned table has 10 rows, with the colour in column 0 and the pattern in
            // column 1.
            w_tabRubrik = _oPlanning.GetCouleursMotifsMarqueurs_ByIdTache(p_Tache.Identifiant);

            // Marqueurs Couleurs
            for (int i = 0; i <= 10 - 1; i++)
            {
                // For a finished task every non-zero colour is replaced by white, and zero colours
                // stay zero. Colours go to slots 34 to 43 and patterns to slots 44 to 53. The cast
                // expects a boxed int in column 0.
                if (p_Tache.Terminer && (int)w_tabRubrik[i, 0] != 0)
                {
                    p_tabNode[34 + i] = Color.White.ToArgb();
                }
                else
                {
                    p_tabNode[34 + i] = w_tabRubrik[i, 0];
                }

                // Marqueurs Motifs
                p_tabNode[44 + i] = w_tabRubrik[i, 1];
            }
        }

        public void Node_SetProjection(object[] p_tabNode, claAppGestionTache p_Tache)
        {
            var w_intOrdreGroupement = 0;
            bool w_blnTriProjectionEntite = false;
            bool w_blnGrpRessource = false;
            // The four sort and display descriptors are parsed from the active display's zones on
            // the first call and then reused. Only _donneeTri is tested, so resetting it to null
            // rebuilds all four.
            if (_donneeTri is null)
            {
                _donneeTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
                _donneeProTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
                _donneeGrp = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
                _donneePro = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
            }

            // Tri du Groupement
            if (_donneeTri.Element == "ENTITE" && _donneeTri.Prefix == "LIB")
            {
                // When grouping is sorted by entity label, the grouping code is the entity code
                // COD_ENTITE_<n>, and an empty code becomes "#".
                dsTache1.TACHERow w_TacheRow = p_Tache.Enregistrement;
                p_tabNode[NODE_COD_GROUPEMENT] = _oAppDonnee.GetDonnee_ByCleDonnee(w_TacheRow, "COD_ENTITE_" + _donneeTri.NumDonnee);
                if (string.IsNullOrWhiteSpace((string)p_tabNode[NODE_COD_GROUPEMENT]))
                {
                    p_tabNode[NODE_COD_GROUPEMENT] = "#";
                }
            }
            else
            {
                dsTache1.TACHERow w_TacheRow = p_Tache.Enregistrement;
                // Otherwise the code comes from the grouping zone. The type tests come before the
                // element tests, so a resource type wins over an order element.
                p_tabNode[NODE_COD_GROUPEMENT] = _oAppDonnee.GetDonnee_ByCleDonnee(w_TacheRow, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT);
                if (_donneeTri.TypeDonnee == "GROUPE_RESSOURCE")
                {
                    w_intOrdreGroupement = (int)p_Tache.GroupeRessource.Ordre;
                }
                else if (_donneeTri.TypeDonnee == "RESSOURCE")
                {
                    w_intOrdreGroupement = (int)p_Tache.Ressource.Ordre;
                }
                else if (_donneeTri.Element == "ORDRE_GROUPE_RESSOURCE")
                {
                    w_intOrdreGroupement = (int)p_Tache.GroupeRessource.Ordre;
                }
                else if (_donneeTri.Element == "ORDRE_RESSOURCE")
                {
                    w_intOrdreGroupement = (int)p_Tache.Ressource.Ordre;
                }
            }

            // Affichage du Groupement

            if (_donneeGrp.Element == "ENTITE" && _donneeGrp.Prefix == "LIB")
            {
                // An entity label is shown as "label [code] ", e.g. "Atelier [A1] ". An empty
                // label falls back to the localised "Aucun(e)" text. The cast requires a string
                // value.
                p_tabNode[NODE_LIB_GROUPEMENT] = _oAppDonnee.GetDonnee_ByCleDonnee(p_Tache.Enregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
                if (p_tabNode[NODE_LIB_GROUPEMENT].ToString().Trim().Length > 0)
                {
                    p_tabNode[NODE_LIB_GROUPEMENT] = p_tabNode[NODE_LIB_GROUPEMENT] + " [" + _oAppDonnee.GetDonnee_ByCleDonnee(p_Tache.Enregistrement, "COD_ENTITE_" + _donneeGrp.NumDonnee) + "] ";
                }

                if (string.IsNullOrWhiteSpace((string)p_tabNode[NODE_LIB_GROUPEMENT]))
                {
                    p_tabNode[NODE_LIB_GROUPEMENT] = _oBag.Local.GetText(0, "_#3919", "Aucun(e)");
                }
            }
            else
            {
                p_tabNode[NODE_LIB_GROUPEMENT] = _oAppDonnee.GetDonnee_ByCleDonnee(p_Tache.Enregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
                // Records whether grouping is by resource; this decides the calendar choice below.
                if (_donneeGrp.Element == "RESSOURCE")
                {
                    w_blnGrpRessource = true;
                }
            }

            // Tri de la Projection
            if (_donneeProTri.Element == "ENTITE" && _donneeProTri.Prefix == "LIB")
            {
                // The projection sort follows the same rules as the grouping sort. Sorting by
                // entity, by label or otherwise, marks w_blnTriProjectionEntite.
                p_tabNode[NODE_COD_PROJECTION] = _oAppDonnee.GetDonnee_ByCleDonnee(p_Tache.Enregistrement, "COD_ENTITE_" + _donneeProTri.NumDonnee);
                w_blnTriProjectionEntite = true;
            }
            else
            {
                p_tabNode[NODE_COD_PROJECTION] = _oAppDonnee.GetDonnee_ByCleDonnee(p_Tache.Enregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION);
                if (_donneeProTri.TypeDonnee == "GROUPE_RESSOURCE")
                {
                    w_intOrdreGroupement = (int)p_Tache.GroupeRessource.Ordre;
                }
                else if (_donneeProTri.TypeDonnee == "RESSOURCE")
                {
                    w_intOrdreGroupement = (int)p_Tache.Ressource.Ordre;
                }
                else if (_donneeProTri.Element == "ORDRE_GROUPE_RESSOURCE")
                {
                    w_intOrdreGroupement = (int)p_Tache.GroupeRessource.Ordre;
                }
                else if (_donneeProTri.Element == "ORDRE_RESSOURCE")
                {
                    w_intOrdreGroupement = (int)p_Tache.Ressource.Ordre;
                }
                else if (_donneeProTri.Element == "ENTITE")
                {
                    w_blnTriProjectionEntite = true;
                }
            }

            // Affichage de la Projection
            if (_donneePro.Element == "ENTITE" && _donneePro.Prefix == "LIB")
            {
                p_tabNode[NODE_LIB_PROJECTION] = _oAppDonnee.GetDonnee_ByCleDonnee(p_Tache.Enregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
                if (p_tabNode[NODE_LIB_PROJECTION].ToString().Trim().Length > 0)
                {
                    p_tabNode[NODE_LIB_PROJECTION] = p_tabNode[NODE_LIB_PROJECTION] + " [" + _oAppDonnee.GetDonnee_ByCleDonnee(p_Tache.Enregistrement, "COD_ENTITE_" + _donneePro.NumDonnee) + "] ";
                }
            }
            else
            {
                p_tabNode[NODE_LIB_PROJECTION] = _oAppDonnee.GetDonnee_ByCleDonnee(p_Tache.Enregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
            }

            // Tasks still to plan are flagged 1 and use "BaseCalendar". When grouping or
            // projection is by resource, their code and label get a " [*]" suffix, which puts them
            // on a separate row from the same resource's planned tasks.
            if (p_Tache.A_Planifier)
            {
                p_tabNode[NODE_A_PLANIFIER] = 1;
                if (_donneeGrp.Element == "RESSOURCE")
                {
                    p_tabNode[NODE_COD_GROUPEMENT] = p_tabNode[NODE_COD_GROUPEMENT]?.ToString() + " [*]";
                    p_tabNode[NODE_LIB_GROUPEMENT] = p_tabNode[NODE_LIB_GROUPEMENT]?.ToString() + " [*]";
                }

                if (_donneePro.Element == "RESSOURCE")
                {
                    p_tabNode[NODE_COD_PROJECTION] = p_tabNode[NODE_COD_PROJECTION]?.ToString() + " [*]";
                    p_tabNode[NODE_LIB_PROJECTION] = p_tabNode[NODE_LIB_PROJECTION]?.ToString() + " [*]";
                }

                p_tabNode[NODE_COD_CALENDRIER] = "BaseCalendar";
            }
            else
            {
                p_tabNode[NODE_A_PLANIFIER] = 0;
                // Planned tasks use the base calendar when the projection is sorted by entity and
                // grouping is not by resource; otherwise they use the task's own calendar.
                if (w_blnTriProjectionEntite && !w_blnGrpRessource)
                {
                    p_tabNode[NODE_COD_CALENDRIER] = "BaseCalendar";
                }
                else
                {
                    p_tabNode[NODE_COD_CALENDRIER] = p_Tache.GetCodeCalendrier();
                }
            }

            // An empty grouping code becomes "#" with the "Aucun(e)" label. This also catches a
            // "#" assigned earlier, because only whitespace codes are replaced here.
            if (string.IsNullOrWhiteSpace((string)p_tabNode[NODE_COD_GROUPEMENT]))
            {
                p_tabNode[NODE_COD_GROUPEMENT] = "#";
                p_tabNode[NODE_LIB_GROUPEMENT] = _oBag.Local.GetText(0, "_#3919", "Aucun(e)");
            }

            // An empty projection code likewise becomes "#".
            if (string.IsNullOrWhiteSpace((string)p_tabNode[NODE_COD_PROJECTION]))
            {
                p_tabNode[NODE_COD_PROJECTION] = "#";
            }

            // The projection ID is built from the grouping code and then the projection code, in
            // the same argument order used in Xgantt_Ajoute_Projections.
            p_tabNode[NODE_COD_PROJECTION_ID] = f_getCodeIdProjection((string)p_tabNode[NODE_COD_GROUPEMENT], (string)p_tabNode[NODE_COD_PROJECTION]);

            // Projections si non chargées au démarrage ; les listes par section n'ont pas les lignes hors groupement ("#")
            if (_blnProjectionsChargees == false || (string)p_tabNode[NODE_COD_GROUPEMENT] == "#")
            {
                // The grouping row is added with its order looked up from its code.
                XGantt_Ajoute_Groupement((string)p_tabNode[NODE_COD_GROUPEMENT], (string)p_tabNode[NODE_LIB_GROUPEMENT], f_getOrdreProjectionGroupement((string)p_tabNode[NODE_COD_GROUPEMENT]), true);
                // The projection order is looked up without the " [*]" suffix. A to-plan row then
                // gets that order plus one, e.g. resource order 4 gives 5, so it sorts next to the
                // resource's own row.
                w_intOrdreGroupement = f_getOrdreProjectionProjection(p_tabNode[NODE_COD_PROJECTION].ToString().Replace(" [*]", ""));
                if (p_tabNode[NODE_COD_PROJECTION].ToString().EndsWith(" [*]"))
                {
                    w_intOrdreGroupement += 1;
                }

                XGantt_Ajoute_Projection((string)p_tabNode[NODE_COD_PROJECTION], (string)p_tabNode[NODE_LIB_PROJECTION], (string)p_tabNode[NODE_COD_GROUPEMENT], (string)p_tabNode[NODE_COD_PROJECTION_ID], (string)p_tabNode[NODE_COD_CALENDRIER], w_intOrdreGroupement, true);
            }
        }

        private void Xgantt_Ajoute_Projections()
        {
            var w_lstPro = new List<object[]>();
            var w_lstGrp = new List<object[]>();
            // The two lists are filled by the call, and its result sets _blnProjectionsChargees.
            // When loading fails, Node_SetProjection adds rows task by task instead.
            _blnProjectionsChargees = f_getListesProjections(w_lstGrp, w_lstPro);
            if (_blnProjectionsChargees)
            {
                // Grouping rows hold code, label and order. They are added before the projection
                // rows.
                foreach (object[] w_tabGrp in w_lstGrp)
                {
                    XGantt_Ajoute_Groupement((string)w_tabGrp[0], (string)w_tabGrp[1], (int)w_tabGrp[2], true);
                }

                foreach (object[] w_tabPro in w_lstPro)
                {
                    // Projection rows hold code, label, grouping code, calendar code and order.
                    // The ID is built with the grouping code first, as in Node_SetProjection.
                    XGantt_Ajoute_Projection((string)w_tabPro[0], (string)w_tabPro[1], (string)w_tabPro[2], f_getCodeIdProjection((string)w_tabPro[2], (string)w_tabPro[0]), (string)w_tabPro[3], (int)w_tabPro[4], true);
                }
            }
        }

        /// <summary>
        /// Clears the loaded flag so Node_SetProjection adds rows on demand again, and deletes
        /// every row of the "Projections" table.
        /// </summary>
        public void Recharge_Projections()
        {
            _blnProjectionsChargees = false;
            foreach (VcDataRecord w_rowProjection in obj_gantt.DataTableCollection.DataTableByName("Projections").DataRecordCollection)
            {
                w_rowProjection.Delete();
            }
        }

        /// <summary>
        /// Linear scan that compares field 0 of each projection row with p_Code by exact string
        /// equality.
        /// </summary>
        private bool Xgantt_Projection_Exist(string p_Code)
        {
            foreach (VcDataRecord w_rowProjection in obj_gantt.DataTableCollection.DataTableByName("Projections").DataRecordCollection)
            {
                if (string_DataField(w_rowProjection, 0) == p_Code)
                {
                    return true;
                }
            }

            return false;
        }

        public void Ajoute_Projection_Xgantt(long p_IdTache)
        {
            // Single-task form that wraps the ID in a one-element list.
            Ajoute_Projection_Xgantt(new List<long>() { p_IdTache });
        }

        public void Ajoute_Projection_Xgantt(List<long> p_list)
        {
            claAppGestionTache _oTache = null;
            foreach (long w_idTache in p_list)
            {
                // Factory loads each task into _oTache through the ref argument and reports
                // success. IDs that fail to load are skipped, and the same variable is reused for
                // each ID.
                if (claAppGestionTache.Factory(_oPlanning, w_idTache, ref _oTache, true))
                {
                    // Only the to-plan row of the task's resource, its code plus " [*]", is
                    // tested. A projection is added only when that row is absent.
                    if (!Xgantt_Projection_Exist(_oTache.Ressource.Code_Ressource + " [*]"))
                    {
                        Xgantt_Ajoute_Projection(_oTache);
                    }
                }
            }
        }
    }
}
