using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Builds day by day, from the date of p_dteMin to that of p_dteMax, the shift and pause
        /// intervals of each date, keyed by midnight. It then adds only the non-working parts to
        /// the calendar named p_codeCalendrier.
        /// </summary>
        private void f_Chargement_Calendrier(string p_codeCalendrier, DateTime p_dteMin, DateTime p_dteMax, ref SortedList<string, claAppGestionJour> w_tabJourType, ref SortedList<string, claAppGestionSemaine> p_tabSemaine)
        {
            VcCalendar w_Calendar;
            var w_CalendarCollection = _obj_gantt.CalendarCollection;
            var CLALO_GESTION_CALENDRIER = new claAppGestionCalendrier(ref _oBag, ref _oPlanning);
            DateTime r_dte_cur;
            string w_strTypeJour = string.Empty;
            claAppGestionJour w_Jour;
            int w_intDebut = 0;
            int w_intFin = 0;
            // Ici, opti est impossible : on va boucler à l'envers, en calculant les jours nt non decline par rapport aux semaine precedente 
            // ou bien on boucle à l'endroit en alternant les types de semaine
            int w_intNumInterval = 0;
            bool w_blnLinkedCalendar = false;
            // Il s'agit d'un calendrier annexe (on applique les heures de la boucle principale)
            bool w_blnJourNTCreer = false;
            // On a créé un JNT... plus besoin de caculer les JNT de la semaine !
            var w_SortedListIPC_DAY = new SortedList<DateTime, claAppCollectionIntervalCalendrier>(5000);
            claAppCollectionIntervalCalendrier w_oCIC_JourSuivant = null;
            // The match is case-insensitive. BaseCalendar keeps the shift spans but drops the
            // morning, afternoon and night pauses below.
            if (Operators.CompareString(p_codeCalendrier, "BaseCalendar", true) == 0)
                w_blnLinkedCalendar = true;
            CLALO_GESTION_CALENDRIER.Lecture_Seule = true;
            // Only an existing calendar is filled. An unknown name returns before anything is
            // loaded.
            w_Calendar = w_CalendarCollection.CalendarByName(p_codeCalendrier);
            if (w_Calendar == null)
                return;
            claAppCollectionIntervalCalendrier w_oCIC_Jour;
            DateTime p_dateKey;
            claAppIntervalCalendrier w_oIC;
            int i; int loopTo;
            claAppCollectionIntervalCalendrier w_oCIC_JourSuivant1;
            DateTime w_dteDeltaMinuit;
            // If Charger fails, no date gets a collection and the second pass adds nothing, but
            // Decharger still runs at the end.
            if (CLALO_GESTION_CALENDRIER.Charger(p_codeCalendrier))
            {
                // The loop starts from midnight of p_dteMin and is inclusive. The date of p_dteMax
                // is visited whenever its midnight is not after p_dteMax.
                r_dte_cur = new DateTime(p_dteMin.Year, p_dteMin.Month, p_dteMin.Day);
                while (DateTime.Compare(r_dte_cur, p_dteMax) <= 0)
                {
                    // On enregistre les heures légales du jour j
                    p_dateKey = r_dte_cur;
                    w_strTypeJour = string.Empty;
                    w_strTypeJour = CLALO_GESTION_CALENDRIER.getJourType(r_dte_cur, ref p_tabSemaine);
                    // An empty day type means no template covers the date, and the whole date
                    // becomes non-working.
                    if (Operators.CompareString(w_strTypeJour, string.Empty, true) != 0)
                    {
                        // On va chercher le type de jour.
                        if (w_tabJourType.ContainsKey(w_strTypeJour))
                        {
                            // A day type missing from w_tabJourType creates no entry for the date.
                            // Nothing is added for that date unless a night shift on the day
                            // before made one.
                            w_Jour = w_tabJourType[w_strTypeJour];

                            // On enregistre par rapport au jour, car pas de levée de végille en gantt, donc on met tout en minuit le j+1
                            p_dateKey = new DateTime(r_dte_cur.Year, r_dte_cur.Month, r_dte_cur.Day);
                            // Recherche pour voir si le jour existe déjà
                            if (!w_SortedListIPC_DAY.TryGetValue(p_dateKey, out w_oCIC_Jour))
                            {
                                w_oCIC_Jour = new claAppCollectionIntervalCalendrier(p_dateKey);
                                w_SortedListIPC_DAY.Add(p_dateKey, w_oCIC_Jour);
                            }

                            // JT_NT and JT_FERIE, compared case-insensitively, get no shifts. The
                            // whole day, 0 to 1440, is non-working.
                            if (Operators.CompareString(w_Jour.CODE_JOUR_TYPE, "JT_NT", true) != 0 && Operators.CompareString(w_Jour.CODE_JOUR_TYPE, "JT_FERIE", true) != 0)
                            {

                                // Ce sont des jours nt ou feries fixé dans la semaine type, on les traite à part...
                                if (w_Jour.FLAG_FACTION_JOUR_ACTIVE)
                                {
                                    // On lance les faction contenant la pause.
                                    w_Jour.getHeureFaction(eFaction.Faction, ref w_intDebut, ref w_intFin);
                                    // The whole shift is one working interval, and each pause is a
                                    // non-working one inside it. Unlike the morning, afternoon and
                                    // night shifts, these pauses are added for BaseCalendar too.
                                    w_oIC = new claAppIntervalCalendrier(true, w_intDebut, w_intFin);
                                    w_oCIC_Jour.AddInterval(ref w_oIC);
                                    w_intNumInterval = 1;
                                    // There are at most four pauses per shift, numbered from 1.
                                    // The first number that getPauseFaction rejects ends the list,
                                    // so a gap stops the loop.
                                    while (w_intNumInterval <= 4 && w_Jour.getPauseFaction(eFaction.Faction, w_intNumInterval, ref w_intDebut, ref w_intFin))
                                    {
                                        w_oIC = new claAppIntervalCalendrier(false, w_intDebut, w_intFin);
                                        w_oCIC_Jour.AddInterval(ref w_oIC);
                                        w_intNumInterval += 1;
                                    }
                                    w_blnJourNTCreer = false;
                                }
                                else
                                {
                                    // On pense que les faction non actif ont été mailé d'où les intervelles pas de la même taille. Est ce la meilleur solution ?
                                    if (w_Jour.FLAG_FACTION_MATIN_ACTIVE)
                                    {
                                        w_Jour.getHeureFaction(eFaction.Matin, ref w_intDebut, ref w_intFin);
                                        w_oIC = new claAppIntervalCalendrier(true, w_intDebut, w_intFin);
                                        w_oCIC_Jour.AddInterval(ref w_oIC);
                                        // For BaseCalendar only the shift span is recorded, and
                                        // its pauses are left out.
                                        if (!w_blnLinkedCalendar)
                                        {
                                            w_intNumInterval = 1;
                                            while (w_intNumInterval <= 4 && w_Jour.getPauseFaction(eFaction.Matin, w_intNumInterval, ref w_intDebut, ref w_intFin))
                                            {
                                                w_oIC = new claAppIntervalCalendrier(false, w_intDebut, w_intFin);
                                                w_oCIC_Jour.AddInterval(ref w_oIC);
                                                w_intNumInterval += 1;
                                            }
                                        }
                                    }

                                    if (w_Jour.FLAG_FACTION_APRESMIDI_ACTIVE)
                                    {
                                        w_Jour.getHeureFaction(eFaction.ApresMidi, ref w_intDebut, ref w_intFin);
                                        w_oIC = new claAppIntervalCalendrier(true, w_intDebut, w_intFin);
                                        w_oCIC_Jour.AddInterval(ref w_oIC);

                                        if (!w_blnLinkedCalendar)
                                        {
                                            w_intNumInterval = 1;
                                            while (w_intNumInterval <= 4 && w_Jour.getPauseFaction(eFaction.ApresMidi, w_intNumInterval, ref w_intDebut, ref w_intFin))
                                            {
                                                w_oIC = new claAppIntervalCalendrier(false, w_intDebut, w_intFin);
                                                w_oCIC_Jour.AddInterval(ref w_oIC);
                                                w_intNumInterval += 1;
                                            }
                                        }
                                    }

                                    if (w_Jour.FLAG_FACTION_NUIT_ACTIVE)
                                    {
                                        w_Jour.getHeureFaction(eFaction.Nuit, ref w_intDebut, ref w_intFin);

                                        // Reset for each night shift, so its pauses never land in
                                        // a collection left over from an earlier date.
                                        w_oCIC_JourSuivant1 = null;

                                        // Selon la quantité restant a insérer dans le lendemain, il faudra soit ajouter un interval vide au jour en cours
                                        // soit poursivre l'interval de travail sur le lendemain
                                        if (w_intFin < 7 * 60 + 20)
                                        {
                                            // On part sur le lendemain pour combler et on borne le jour en cours
                                            w_oIC = new claAppIntervalCalendrier(true, w_intDebut, (int)Math.Round(1d * 24 * 60));
                                            // The night shift ends before 07:20 (440 minutes), so
                                            // it crosses midnight. Today gets start to 1440 and
                                            // the next date gets 0 to end. A 22:00–06:00 shift
                                            // gives 1320–1440 today and 0–360 on the next date.
                                            w_oCIC_Jour.AddInterval(ref w_oIC);

                                            // The next date may already hold a collection. The
                                            // main loop later looks that date up by the same key
                                            // and appends that day's own intervals to it. So Add
                                            // runs only when the key is absent, since a second
                                            // SortedList.Add of the same key throws.
                                            if (!w_SortedListIPC_DAY.TryGetValue(p_dateKey.AddDays(1d), out w_oCIC_JourSuivant1))
                                            {
                                                w_oCIC_JourSuivant1 = new claAppCollectionIntervalCalendrier(p_dateKey.AddDays(1d));
                                                w_SortedListIPC_DAY.Add(p_dateKey.AddDays(1d), w_oCIC_JourSuivant1);
                                            }

                                            // Le cycle sur le jour suivant commencera à 0
                                            w_oIC = new claAppIntervalCalendrier(true, 0, w_intFin);
                                            w_oCIC_JourSuivant1.AddInterval(ref w_oIC);
                                        }
                                        else if (w_intFin <= 1440)
                                        {
                                            // On ferme le cycle en cours avant minuit et on change le critère du premier jour
                                            w_oIC = new claAppIntervalCalendrier(true, w_intDebut, (int)Math.Round(1d * 24 * 60));
                                            // An end from 440 to 1440 closes the shift at
                                            // midnight, with nothing carried to the next date. An
                                            // end above 1440 matches neither branch and adds no
                                            // work interval.
                                            w_oCIC_Jour.AddInterval(ref w_oIC);
                                        }
                                        // Il y a forcement une pause quelque part, sauf quand il y a des pb de conf

                                        if (!w_blnLinkedCalendar)
                                        {
                                            w_intNumInterval = 1;
                                            while (w_intNumInterval <= 4 && w_Jour.getPauseFaction(eFaction.Nuit, w_intNumInterval, ref w_intDebut, ref w_intFin))
                                            {
                                                // Pauses starting after 19:00 (1140) sit in today's
                                                // evening part of the night shift. All others fall
                                                // after midnight and go to the next date's
                                                // collection.
                                                if (w_intDebut > 19 * 60)
                                                {
                                                    // on ajoute la pause au jour suivant
                                                    w_dteDeltaMinuit = r_dte_cur.AddDays(-1d);

                                                    if (w_intFin > 19 * 60)
                                                    {
                                                        w_oIC = new claAppIntervalCalendrier(false, w_intDebut, w_intFin);
                                                        w_oCIC_Jour.AddInterval(ref w_oIC);
                                                    }
                                                    else
                                                    {
                                                        // A pause that starts after 19:00 but ends at or
                                                        // before 19:00 wraps past midnight and is split.
                                                        // 23:30–00:30 gives 1410–1440 today and 0–30 on the
                                                        // next date.
                                                        w_oIC = new claAppIntervalCalendrier(false, w_intDebut, (int)Math.Round(1d * 24 * 60));
                                                        w_oCIC_Jour.AddInterval(ref w_oIC);
                                                        w_oIC = new claAppIntervalCalendrier(false, 0, w_intFin);
                                                        if (w_oCIC_JourSuivant1 == null && !w_SortedListIPC_DAY.TryGetValue(p_dateKey.AddDays(1d), out w_oCIC_JourSuivant1))
                                                        {
                                                            w_oCIC_JourSuivant1 = new claAppCollectionIntervalCalendrier(p_dateKey.AddDays(1d));
                                                            w_SortedListIPC_DAY.Add(p_dateKey.AddDays(1d), w_oCIC_JourSuivant1);
                                                        }
                                                        w_oCIC_JourSuivant1.AddInterval(ref w_oIC);
                                                    }
                                                }
                                                else
                                                {
                                                    // An early-morning pause such as 02:00–02:30 keeps
                                                    // its 120–150 offsets on the next date.
                                                    w_oIC = new claAppIntervalCalendrier(false, w_intDebut, w_intFin);
                                                    if (w_oCIC_JourSuivant1 == null && !w_SortedListIPC_DAY.TryGetValue(p_dateKey.AddDays(1d), out w_oCIC_JourSuivant1))
                                                    {
                                                        w_oCIC_JourSuivant1 = new claAppCollectionIntervalCalendrier(p_dateKey.AddDays(1d));
                                                        w_SortedListIPC_DAY.Add(p_dateKey.AddDays(1d), w_oCIC_JourSuivant1);
                                                    }
                                                    w_oCIC_JourSuivant1.AddInterval(ref w_oIC);
                                                }
                                                w_intNumInterval += 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        w_blnJourNTCreer = false;
                                    } // On ajoute une pause qui sera modifiée à la fin du cycle
                                }
                            }
                            else
                            {
                                // Jour férié important à traiter ?
                                w_oIC = new claAppIntervalCalendrier(false, 0, (int)Math.Round(1d * 24 * 60));
                                w_oCIC_Jour.AddInterval(ref w_oIC);
                            }
                        }
                    }
                    else
                    {
                        // On enregistre par rapport au jour, car pas de levée de végille en gantt, donc on met tout en minuit le j+1
                        p_dateKey = new DateTime(r_dte_cur.Year, r_dte_cur.Month, r_dte_cur.Day);
                        // Recherche pour voir si le jour existe déjà
                        if (!w_SortedListIPC_DAY.TryGetValue(p_dateKey, out w_oCIC_Jour))
                        {
                            w_oCIC_Jour = new claAppCollectionIntervalCalendrier(p_dateKey);
                            w_SortedListIPC_DAY.Add(p_dateKey, w_oCIC_Jour);
                        }

                        if (w_blnJourNTCreer)
                        {
                        }
                        // Pas la peine, c'est déjà fait
                        else
                        {
                            // On met les FAR???
                            w_oIC = new claAppIntervalCalendrier(false, 0, (int)Math.Round(1d * 24 * 60));
                            w_oCIC_Jour.AddInterval(ref w_oIC);
                        }
                    }

                    // 1 jour de plus
                    r_dte_cur = r_dte_cur.AddDays(1d);
                }
            }

            // Init le temps de départ
            r_dte_cur = new DateTime(p_dteMin.Year, p_dteMin.Month, p_dteMin.Day);
            w_oCIC_Jour = null;
            int w_intNbJours = w_SortedListIPC_DAY.Keys.Count;
            // Keys come out in date order. The list can hold the day after p_dteMax when a night
            // shift on the last date spilled into it. A count of 0 gives loopTo = -1 and skips the
            // loop.
            for (i = 0, loopTo = checked(w_intNbJours - 1); i <= loopTo; i += 1)
            {
                r_dte_cur = w_SortedListIPC_DAY.Keys[i];
                w_intNumInterval = 0;
                w_oCIC_Jour = w_SortedListIPC_DAY[r_dte_cur];
                w_oCIC_Jour.Calcul(false);
                foreach (claAppIntervalCalendrier currentW_oIC in w_oCIC_Jour.IntervalesCalcules.Values)
                {
                    w_oIC = currentW_oIC;
                    w_intNumInterval = checked(w_intNumInterval + 1);
                    // Only computed intervals with Travailler false reach the calendar. Offsets
                    // are minutes from the key's midnight, so 1440 is the next midnight.
                    if (!w_oIC.Travailler)
                        w_Calendar.AddNonWorkInterval(r_dte_cur.AddMinutes(w_oIC.Debut), r_dte_cur.AddMinutes(w_oIC.Fin));
                }
            }

            w_CalendarCollection = null;
            CLALO_GESTION_CALENDRIER.Decharger();
            w_SortedListIPC_DAY.Clear();
            w_SortedListIPC_DAY = null;
            w_oCIC_JourSuivant = null;
        }

        /// <summary>
        /// Adds an interval to p_Calendar named by the hash of the calendar name, "-Work_",
        /// p_strNom and the ISO date. Distinct strings can share a hash and so a name. Exceptions
        /// are caught and dropped, so the caller carries on either way.
        /// </summary>
        private void addWorkInterval(ref VcCalendar p_Calendar, string p_strNomCalendrier, string p_strNom, DateTime p_dteCur, DateTime p_DteDebut, DateTime p_dteFin)
        {
            VcInterval w_IWorkInterval;
            string w_strStr = p_strNomCalendrier + "-Work_" + p_strNom + DateTimeTools.DateTimeToISO((p_dteCur));
            try
            {
                w_IWorkInterval = p_Calendar.IntervalCollection.Add(Conversions.ToString(w_strStr.GetHashCode()));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var w_Err = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Adds a non-working span from p_DteDebut to p_dteFin. Any exception is caught and
        /// dropped, so the caller carries on either way.
        /// </summary>
        private void addNonWorkInterval(ref VcCalendar p_Calendar, string p_strNomCalendrier, string p_strNom, DateTime p_dteCur, DateTime p_DteDebut, DateTime p_dteFin)
        {
            try
            {
                p_Calendar.AddNonWorkInterval(p_DteDebut, p_dteFin);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var w_Err = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Builds the text of display line p_NumLigne (1 to 5) of task p_Id_Tache from up to three
        /// zones of row p_NumLigne - 1 of _tab_Zone_Layer. Each zone is resolved by
        /// GetDonnee_ByCleDonnee. Other line numbers, and an unknown task, give an empty string.
        /// </summary>
        public string GetLigneAffichageTache(int p_Id_Tache, byte p_NumLigne)
        {
            var w_StrConcatenation = string.Empty;
            dsTache1.TACHERow w_rowTache;
            int I = 0;

            // On part de 1, sinon ce sont les lignes du PRT, ie id_t_planning_ressource_travail
            if (p_NumLigne >= 1 && p_NumLigne <= 5)
            {
                // On gere les layers de 0 à 4
                p_NumLigne = (byte)(p_NumLigne - 1);
                w_rowTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_Id_Tache);
                do
                {
                    if ((w_rowTache is not null) && !string.IsNullOrWhiteSpace(_tab_Zone_Layer[p_NumLigne, I]))
                    {
                        w_StrConcatenation = w_StrConcatenation + _oAppDonnee.GetDonnee_ByCleDonnee(ref w_rowTache, _tab_Zone_Layer[p_NumLigne, I]);
                        // The separator follows a zone only when the next zone in the row is
                        // non-empty. Zones A, B and an empty third give "a - b" with no trailing
                        // separator.
                        if (I < 2 && !string.IsNullOrEmpty(_tab_Zone_Layer[p_NumLigne, checked(I + 1)]))
                            // On rajoute le separateur, qui n'est affiché quen cas d'utilisation des autres zones
                            w_StrConcatenation = w_StrConcatenation + " - ";
                    }

                    I = checked(I + 1);
                }
                while (I <= 2);
            }

            return w_StrConcatenation;
        }

        /// <summary>
        /// Fills the calendar week by week from p_dteMin to p_dteMax, one calendar year at a time.
        /// Each 7-day span gets a week assembled from the annual, weekly and exceptional templates.
        /// Assembled weeks are cached by hash in p_ListSemaineCalendrier, which is shared across
        /// calls.
        /// </summary>
        private void f_Chargement_Calendrier_2(ref VcCalendar Calendar, string p_codeCalendrier, DateTime p_dteMin, DateTime p_dteMax, ref SortedList<string, claAppGestionJour> p_tabJourType, ref SortedList<string, claAppGestionSemaine> p_tabSemaine, ref Dictionary<int, claAppSemaineCalendrier> p_ListSemaineCalendrier)
        {
            DateTime w_dte;
            var w_CalendarCollection = _obj_gantt.CalendarCollection;
            var CLALO_GESTION_CALENDRIER = new claAppGestionCalendrier(ref _oBag, ref _oPlanning);
            DateTime w_dte_Fin_Precedante;
            short w_intAnneeCourante;
            // L'année est exploité pour boucler sur les semaines type annuelle
            claAppGestionSemaine w_claSemaine_Hebdo = null;
            claAppGestionSemaine w_claSemaine_Annuelle = null;
            claAppGestionSemaine w_claSemaine_Excep = null;
            string w_strSemaineType = string.Empty;
            claAppSemaineCalendrier w_Semaine_Crea, w_Semaine_Exploitation, w_Semaine_Exploitation_Precedente;
            bool w_blnFactionNuitPrecedente;
            claAppGestionJour w_Jour;
            bool w_blnSemaineActualiseeActive = false;
            // lorsque la sem charg est une des semaines actualisée : il faut la recalculer telle quelle 
            bool w_blnLinkedCalendar = false;
            // Si c'est un calendrier combinant ce n'est pas le base calendar
            string w_strLinkedCalendarSuffix = string.Empty;
            // si on le base calendar le suffixe doit tre vide pour trouver 24h sinon -1
            // w_strLinkedCalendarSuffix permet d'utiliser les memes semaines que le base calendar tout en utilisant des jours base calendar possédant un jour nt à 24 heures
            // memes calculs mais pas memes jours grace au suffixe. presque une copie conforme du base clendar grace au suffixe -1
            if (Operators.CompareString(p_codeCalendrier, "BaseCalendar", true) == 0)
            {
                // The "-1" suffix goes into every week key built here and into the annual code of
                // weeks built for BaseCalendar. Its weeks therefore never share cache entries with
                // other calendars in p_ListSemaineCalendrier.
                w_blnLinkedCalendar = true;
                w_strLinkedCalendarSuffix = "-1";
            }

            var w_SortedListIPC_WEEK = new SortedList<DateTime, claAppCollectionIntervalCalendrier>(5000);
            claAppCollectionIntervalCalendrier w_oCIC_Precedent = null;
            CLALO_GESTION_CALENDRIER.Lecture_Seule = true;
            // When no calendar is passed in, it is looked up by name, and the ref parameter hands
            // it back to the caller. An unknown name returns with nothing done.
            if (Calendar is null)
            {
                Calendar = w_CalendarCollection.CalendarByName(p_codeCalendrier);
                if (Calendar is null)
                    return;
            }

            string w_strCodeSemaineHebdo1, w_strCodeSemaineAnnuelle1;
            int w_intHashCreation, w_intHashActualisee, w_intHashPrecedente = 0;
            if (CLALO_GESTION_CALENDRIER.Charger(p_codeCalendrier))
            {
                w_dte = new DateTime(p_dteMin.Year, p_dteMin.Month, p_dteMin.Day);
                // -1 matches no calendar year, so the first pass always loads the year.
                w_intAnneeCourante = -1;
                w_blnFactionNuitPrecedente = false;
                w_Semaine_Exploitation_Precedente = null;
                w_dte_Fin_Precedante = w_dte;
                while (DateTime.Compare(w_dte, p_dteMax) <= 0)
                {
                    // The year comes from the pending week start, not from w_dte. The year-change
                    // step at the end of the loop moves that start across the boundary.
                    if (!(w_intAnneeCourante == CLALO_GESTION_CALENDRIER.GetCalendarYear(w_dte_Fin_Precedante)))
                    {
                        // On sort de la dernière semaine de la boucle Do
                        w_intAnneeCourante = (short)CLALO_GESTION_CALENDRIER.GetCalendarYear(w_dte_Fin_Precedante);
                        // The whole calendar year is first made working, from its first-week start
                        // to one day past the next year's first-week start. The weeks then paint
                        // non-working spans over it.
                        Calendar.AddWorkInterval(DateTimeTools.GetFirstDayOfFirstWeek(w_intAnneeCourante), DateTimeTools.GetFirstDayOfFirstWeek((short)(w_intAnneeCourante + 1)).AddDays(1d));
                        if (DateTime.Compare(w_dte, w_dte_Fin_Precedante) != 0 && w_Semaine_Exploitation_Precedente is not null)
                        {
                            w_dte_Fin_Precedante = w_dte;
                        }

                        // With no year record, the rest of the year is painted with the ST_24H
                        // week. w_dte then jumps to the next year's first week, so the next pass
                        // loads that year.
                        if (!CLALO_GESTION_CALENDRIER.Annees.SetAnneeCourante(w_intAnneeCourante))
                        {
                            // On envoi donc la semaine 24 H
                            w_dte = DateTimeTools.GetFirstDayOfFirstWeek((short)(w_intAnneeCourante + 1));
                            w_strSemaineType = "ST_24H";
                            w_claSemaine_Annuelle = f_getSemaineType(ref p_tabSemaine, w_strSemaineType);

                            w_intHashActualisee = claAppSemaineCalendrier.GetHash(w_claSemaine_Annuelle.Code_Semaine_Type + w_strLinkedCalendarSuffix, string.Empty, string.Empty, string.Empty);
                            w_Semaine_Exploitation = null;
                            // A week listed in _lstCalendriersSemainesActualisables is rebuilt and
                            // recalculated even when it is already cached.
                            w_blnSemaineActualiseeActive = _lstCalendriersSemainesActualisables.Contains(w_claSemaine_Annuelle.Code_Semaine_Type);
                            if (!p_ListSemaineCalendrier.TryGetValue(w_intHashActualisee, out w_Semaine_Exploitation) || w_blnSemaineActualiseeActive)
                            {
                                claAppGestionSemaine w_claSemaine_Hebdo1 = null;
                                claAppGestionSemaine w_claSemaine_Excep1 = null;
                                // On a qu'un type de semaine à créer
                                w_Semaine_Crea = f_Creation_SemaineType(ref w_claSemaine_Annuelle, ref w_claSemaine_Hebdo1, ref w_claSemaine_Excep1, ref p_tabJourType, w_blnLinkedCalendar);
                                // Il n'existe pas : on l'ajoute au lst à renseigner au calendrier
                                if (!p_ListSemaineCalendrier.TryGetValue(w_Semaine_Crea.Hash, out w_Semaine_Exploitation))
                                {
                                    p_ListSemaineCalendrier.Add(w_Semaine_Crea.Hash, w_Semaine_Crea);
                                    try
                                    {
                                        // A Calcul failure is shown to the user and the walk goes
                                        // on. The week stays in the list as added.
                                        w_Semaine_Crea.Calcul(w_blnLinkedCalendar);
                                        w_Semaine_Exploitation = w_Semaine_Crea;
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        var w_Err1 = ex;
                                        MessageBox.Show(this, w_Err1.Message, "DirectPlanning 4");
                                        ProjectData.ClearProjectError();
                                    }
                                }

                                if (w_blnSemaineActualiseeActive)
                                    w_Semaine_Crea.Calcul(w_blnLinkedCalendar);
                            }

                            f_Applique_Semaine_Calendrier(ref Calendar, ref w_Semaine_Exploitation, w_dte_Fin_Precedante, w_dte, w_blnLinkedCalendar);
                            w_dte_Fin_Precedante = w_dte;
                            continue;
                        }
                        else
                        {
                            w_strSemaineType = CLALO_GESTION_CALENDRIER.Annees.Enregistrement.COD_SEMAINE_TYPE_ANNUELLE;
                            w_claSemaine_Annuelle = f_getSemaineType(ref p_tabSemaine, w_strSemaineType);
                        }
                    }

                    w_claSemaine_Hebdo = null;
                    w_claSemaine_Excep = null;
                    // Weekly and exceptional weeks apply only where a week record is found for
                    // w_dte and its flag is set.
                    if (CLALO_GESTION_CALENDRIER.Semaines.Find_Dich(w_dte))
                    {
                        if (CLALO_GESTION_CALENDRIER.Semaines.Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE)
                            w_claSemaine_Hebdo = f_getSemaineType(ref p_tabSemaine, CLALO_GESTION_CALENDRIER.Semaines.Enregistrement.COD_SEMAINE_TYPE_HEBDO);
                        if (CLALO_GESTION_CALENDRIER.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE)
                            w_claSemaine_Excep = f_getSemaineType(ref p_tabSemaine, CLALO_GESTION_CALENDRIER.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE);
                    }
                    // On créé le Hash
                    w_strCodeSemaineHebdo1 = string.Empty;
                    w_strCodeSemaineAnnuelle1 = string.Empty;
                    if (w_claSemaine_Hebdo is not null)
                        w_strCodeSemaineHebdo1 = w_claSemaine_Hebdo.Code_Semaine_Type;
                    if (w_claSemaine_Excep is not null)
                        w_strCodeSemaineAnnuelle1 = w_claSemaine_Excep.Code_Semaine_Type;
                    // The key parts are the annual code with suffix, the weekly code, the
                    // exceptional code and an empty previous-week part. A week that is absent
                    // counts as an empty string.
                    w_intHashCreation = claAppSemaineCalendrier.GetHash(w_claSemaine_Annuelle.Code_Semaine_Type + w_strLinkedCalendarSuffix, w_strCodeSemaineHebdo1, w_strCodeSemaineAnnuelle1, string.Empty);

                    // Si il existe déjà complètement on ne le recrée pas
                    if (!p_ListSemaineCalendrier.TryGetValue(w_intHashCreation, out w_Semaine_Crea))
                    {
                        // On ajoute les code_semaine-type optionel
                        w_Semaine_Crea = f_Creation_SemaineType(ref w_claSemaine_Annuelle, ref w_claSemaine_Hebdo, ref w_claSemaine_Excep, ref p_tabJourType, w_blnLinkedCalendar);

                        // Il n'existe pas : on l'ajoute au lst à renseigner au calendrier
                        p_ListSemaineCalendrier.Add(w_Semaine_Crea.Hash, w_Semaine_Crea);
                        // The week is added to the list before Calcul. A week whose Calcul throws
                        // therefore stays cached, and later weeks with the same key reuse it
                        // without another Calcul.
                        try
                        {
                            w_Semaine_Crea.Calcul(w_blnLinkedCalendar);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            var w_Err = ex;
                            MessageBox.Show(this, w_Err.Message, "DirectPlanning 4");
                            ProjectData.ClearProjectError();
                        }
                    }
                    else if (_lstCalendriersSemainesActualisables.Contains(w_Semaine_Crea.CodeSemaineAnnuelle) || _lstCalendriersSemainesActualisables.Contains(w_Semaine_Crea.CodeSemaineExceptionnell) || _lstCalendriersSemainesActualisables.Contains(w_Semaine_Crea.CodeSemaineHebdo))
                    {
                        // La semaine existe mais contient une semaine actualisée parmi ses composants :
                        // on recree la semaine avec les composants et on la recalcule
                        w_Semaine_Crea = f_Creation_SemaineType(ref w_claSemaine_Annuelle, ref w_claSemaine_Hebdo, ref w_claSemaine_Excep, ref p_tabJourType, w_blnLinkedCalendar);
                        // A cached week built from a refreshable template is rebuilt from the
                        // current templates and recalculated.
                        w_Semaine_Crea.ReCalcul(w_blnLinkedCalendar);
                    }
                    w_Semaine_Exploitation = w_Semaine_Crea;

                    if (w_Semaine_Exploitation_Precedente is not null)
                        w_intHashPrecedente = claAppSemaineCalendrier.GetHash(w_Semaine_Exploitation_Precedente.CodeSemaineAnnuelle + w_strLinkedCalendarSuffix, w_Semaine_Exploitation_Precedente.CodeSemaineHebdo, w_Semaine_Exploitation_Precedente.CodeSemaineExceptionnell, string.Empty);

                    // The previous week's day 7 has a night shift. Its part after midnight has to
                    // open this week, so a variant of this week is used instead of the plain one.
                    if (w_Semaine_Exploitation_Precedente is not null && w_Semaine_Exploitation_Precedente.FlagFactionNuitJ7)
                    {
                        // Création de la semaine FACXX
                        if (!p_tabJourType.ContainsKey(w_Semaine_Exploitation_Precedente.CodeJourJ7))
                        {
                            w_Jour = new claAppGestionJour(ref _oBag, ref _oPlanning);
                            w_Jour.Lecture_Seule = true;
                            if (!w_Jour.Charger(w_Semaine_Exploitation_Precedente.CodeJourJ7))
                            {
                            }

                            // On ajoute le cycle jour soit par définition, soit parcopy du jour suivant associé à la semaine courante
                            p_tabJourType.Add(w_Semaine_Exploitation_Precedente.CodeJourJ7, w_Jour);
                        }
                        else
                        {
                            // On recupere le cycle jour FAc
                            w_Jour = p_tabJourType[w_Semaine_Exploitation_Precedente.CodeJourJ7];
                        }
                        // On ajoute la FAC la nuit précedent
                        w_intHashCreation = claAppSemaineCalendrier.GetHash(w_claSemaine_Annuelle.Code_Semaine_Type + w_strLinkedCalendarSuffix, w_strCodeSemaineHebdo1, w_strCodeSemaineAnnuelle1, Conversions.ToString(w_intHashPrecedente));
                        // The variant key adds the previous week's hash as its fourth part, so the
                        // plain week and each carried variant are cached apart.
                        if (!p_ListSemaineCalendrier.ContainsKey(w_intHashCreation))
                        {
                            // On se copie en créant la FAC à 0H
                            w_Semaine_Crea = w_Semaine_Exploitation.Copy();
                            // This works on a copy. The cached plain week stays unchanged while
                            // the copy gets the previous night's tail at 0h.
                            w_Semaine_Crea.ReportFactionNuitPrecedente(ref w_Jour);

                            // On met le code semaine précédemment définit
                            w_Semaine_Crea.CodeSemainePrecedente = Conversions.ToString(w_intHashPrecedente);

                            // On recalcul
                            w_Semaine_Crea.Calcul(w_blnLinkedCalendar);

                            // On l'ajoute à la lst des semaines à créer
                            p_ListSemaineCalendrier.Add(w_Semaine_Crea.Hash, w_Semaine_Crea);

                            // On exploitera la semaine crée
                            w_Semaine_Exploitation = w_Semaine_Crea;
                        }
                        else
                        {
                            // On récupère le semaine Créé
                            w_Semaine_Exploitation = p_ListSemaineCalendrier[w_intHashCreation];
                        }

                        // Si la semaine a changé, on applique le cycle précédent
                        if (DateTime.Compare(w_dte, w_dte_Fin_Precedante) != 0 && w_Semaine_Exploitation_Precedente is not null && w_intHashPrecedente != w_Semaine_Exploitation.Hash)
                        {
                            // This week differs from the previous one and the pending start has
                            // moved, so the previous week is painted at that start first.
                            f_Applique_Semaine_Calendrier(ref Calendar, ref w_Semaine_Exploitation_Precedente, w_dte_Fin_Precedante, w_dte, w_blnLinkedCalendar);
                            w_dte_Fin_Precedante = w_dte;
                            // ajout du cycle manquant
                        }
                    }

                    // Si on change de semaine, on met en place le cyle associé...
                    if (w_Semaine_Exploitation_Precedente is not null && w_Semaine_Exploitation_Precedente.Hash != w_Semaine_Exploitation.Hash)
                    {
                        // On a change of week, the previous week is painted at its pending start
                        // when that start differs from w_dte. The new week then becomes the
                        // pending one.
                        if (DateTime.Compare(w_dte_Fin_Precedante, w_dte) != 0)
                            // ajout du cycle manquant
                            f_Applique_Semaine_Calendrier(ref Calendar, ref w_Semaine_Exploitation_Precedente, w_dte_Fin_Precedante, w_dte, w_blnLinkedCalendar);
                        w_Semaine_Exploitation_Precedente = w_Semaine_Exploitation; // on remplace par le nouvelle semaine : on a fais appel au cycle de manquant
                        w_blnFactionNuitPrecedente = w_Semaine_Exploitation_Precedente.FlagFactionNuitJ7;
                        w_dte_Fin_Precedante = w_dte;
                    }
                    // On implémente un seul cycle de la semaine type... si le prochain cycle est différent, on le fera se termninant aavec le changement de semaine type
                    else
                    {
                        // For the same week, or when there is no previous week yet, the current
                        // week is painted at the pending start. The start then moves to w_dte.
                        w_Semaine_Exploitation_Precedente = w_Semaine_Exploitation;
                        f_Applique_Semaine_Calendrier(ref Calendar, ref w_Semaine_Exploitation_Precedente, w_dte_Fin_Precedante, w_dte, w_blnLinkedCalendar);
                        w_dte_Fin_Precedante = w_dte;
                    }
                    // 7 jours plus tard, on recalcul la semaine courante et, on l'incrémente de 7 jours
                    w_dte = w_dte.AddDays(7d);
                    // After the 7-day step, a change of calendar year paints the pending week at
                    // its start and moves that start to w_dte. The next pass then sees the new
                    // year at the top of the loop.
                    if (!(CLALO_GESTION_CALENDRIER.GetCalendarYear(w_dte) == CLALO_GESTION_CALENDRIER.GetCalendarYear(w_dte_Fin_Precedante)))
                    {
                        // On change d'année
                        f_Applique_Semaine_Calendrier(ref Calendar, ref w_Semaine_Exploitation_Precedente, w_dte_Fin_Precedante, w_dte, w_blnLinkedCalendar);
                        w_dte_Fin_Precedante = w_dte;
                    }


                }
                // Nous sortons de la boucle par la gauche. La semaine finale n'a pas été ajouté dans la boucle 
                if (DateTime.Compare(w_dte, w_dte_Fin_Precedante) != 0 && w_Semaine_Exploitation_Precedente is not null)
                    f_Applique_Semaine_Calendrier(ref Calendar, ref w_Semaine_Exploitation_Precedente, w_dte_Fin_Precedante, w_dte, w_blnLinkedCalendar);
            }
        }

        /// <summary>
        /// Returns the cached week template for the code, loading and caching it on first use. A
        /// blank code gives null. A failed load returns null without caching, so the next call
        /// tries again.
        /// </summary>
        private claAppGestionSemaine f_getSemaineType(ref SortedList<string, claAppGestionSemaine> p_tabSemaine, string p_strCodeSemaine)
        {
            claAppGestionSemaine w_CLA_GEST_SEM;
            if (p_strCodeSemaine.Trim().Length == 0)
                return null;
            // On recherche la semaine dans le tableau
            if (!p_tabSemaine.TryGetValue(p_strCodeSemaine, out w_CLA_GEST_SEM))
            {
                // on la charge...
                w_CLA_GEST_SEM = new claAppGestionSemaine(ref _oBag, _oPlanning);
                w_CLA_GEST_SEM.Lecture_Seule = true;
                // When loading fails, a code ending in "ST" gives null. ST_24H, ST_NT and ST_STD,
                // in any case, create the base calendar records and retry once. Any other code
                // throws.
                if (!w_CLA_GEST_SEM.Charger(p_strCodeSemaine))
                {
                    // Semaine type non trouvée ! les sem predefinie par les standard ont elles été créées ?
                    if (!p_strCodeSemaine.EndsWith("ST"))
                    {
                        // oui c'est le cas
                        if (Operators.CompareString(p_strCodeSemaine, "ST_24H", true) == 0 || Operators.CompareString(p_strCodeSemaine, "ST_NT", true) == 0 || Operators.CompareString(p_strCodeSemaine, "ST_STD", true) == 0)
                            _oPlanning.Creation_Enregistrement_base_calendriers();
                        else
                        {
                            throw new Exception(Conversions.ToString("Internal error while loading standard week : " + p_strCodeSemaine));
                        }

                        if (!w_CLA_GEST_SEM.Charger(p_strCodeSemaine))
                            return null;
                    }
                    else
                    {
                        return null;
                    }
                }

                // On charge la semaine resté libre
                p_tabSemaine.Add(p_strCodeSemaine, w_CLA_GEST_SEM);
            }
            return w_CLA_GEST_SEM;
        }

        /// <summary>
        /// Builds a week of seven days, 1 Monday to 7 Sunday. Each day's type comes from the
        /// exceptional week, else the weekly week, else the annual week. Day types are loaded once
        /// and cached by code in w_tabJourType.
        /// </summary>
        private claAppSemaineCalendrier f_Creation_SemaineType(ref claAppGestionSemaine p_claSemaineAnnuelle, ref claAppGestionSemaine p_claSemaineHebdo, ref claAppGestionSemaine p_claSemaineExcep, ref SortedList<string, claAppGestionJour> w_tabJourType, bool p_blnEchelleTemps)
        {
            claAppSemaineCalendrier r_Semaine;
            string w_strCodeJour = string.Empty;
            bool w_blnTypeJourModifieJourFerie = false;
            bool w_blnDefinit;
            claAppGestionJour w_Jour = null;
            string w_strCodeSemaineAnnuelle = string.Empty;
            string w_strCodeSemaineHebdo = string.Empty;
            string w_strCodeSemaineNoEL = string.Empty;
            if (p_claSemaineHebdo is not null)
                w_strCodeSemaineHebdo = p_claSemaineHebdo.Code_Semaine_Type;
            if (p_claSemaineExcep is not null)
                w_strCodeSemaineNoEL = p_claSemaineExcep.Code_Semaine_Type;
            if (p_blnEchelleTemps)
                w_strCodeSemaineAnnuelle = "-1";
            // With p_blnEchelleTemps, "-1" is appended to the annual code, matching the suffix
            // used in week keys for BaseCalendar. The exceptional week is also ignored.
            r_Semaine = new claAppSemaineCalendrier(p_claSemaineAnnuelle.Code_Semaine_Type + w_strCodeSemaineAnnuelle, w_strCodeSemaineHebdo, w_strCodeSemaineNoEL);
            if (p_blnEchelleTemps)
                r_Semaine.EstEchelleCondensee();
            short w_intBoucleJour = 1;
            do
            {
                w_strCodeJour = string.Empty;
                w_blnTypeJourModifieJourFerie = false;
                w_blnDefinit = false;
                if (p_claSemaineExcep is not null && !p_blnEchelleTemps)
                {
                    // le jours qui definit une cloture.
                    if (p_claSemaineExcep.Est_Jour_Definit(w_intBoucleJour, ref w_strCodeJour, ref w_blnTypeJourModifieJourFerie)) // Si c 24H, on ne le force pas car j'ai un pb avec les JNT dans ce cas...
                        w_blnDefinit = true;
                }

                // Ca V Surtout si pas de sem déf.
                if (!w_blnDefinit)
                {
                    w_strCodeJour = string.Empty;
                    w_blnTypeJourModifieJourFerie = false;
                    // le jours qui definit une cloture.
                    if (p_claSemaineHebdo is not null)
                    {
                        if (!p_claSemaineHebdo.Est_Jour_Definit(w_intBoucleJour, ref w_strCodeJour, ref w_blnTypeJourModifieJourFerie))
                        {
                            // On le force à être travaillé en cas de pb. 
                            w_strCodeJour = "JT_NT";
                            w_blnTypeJourModifieJourFerie = true;
                        }

                        // A weekly week decides every day. A day it leaves undefined becomes
                        // JT_NT, and the annual week is not consulted.
                        w_blnDefinit = true;
                    }
                }

                if (p_claSemaineAnnuelle is not null && !w_blnDefinit)
                {
                    w_strCodeJour = string.Empty;
                    w_blnTypeJourModifieJourFerie = false;
                    // The annual week is used only when neither other week decided. A day it
                    // leaves undefined becomes JT_NT.
                    if (!p_claSemaineAnnuelle.Est_Jour_Definit(w_intBoucleJour, ref w_strCodeJour, ref w_blnTypeJourModifieJourFerie))
                    {
                        // On le force à être travaillé en cas de pb. 
                        w_strCodeJour = "JT_NT";
                        w_blnTypeJourModifieJourFerie = true;
                    }
                }
                // on regarde si le jour a deja ete determiné

                // on recupere le jour dans la liste des jours possible
                if (!w_tabJourType.TryGetValue(w_strCodeJour, out w_Jour))
                {
                    // Ajout du nouveau type de jour dans le lst
                    // Types de jours habituels
                    w_Jour = new claAppGestionJour(ref _oBag, ref _oPlanning);
                    w_Jour.Lecture_Seule = true;
                    w_Jour.Charger(w_strCodeJour);

                    // on ajoute le cycle jour soit par définition, soit parcopy du jour suivant associé à la semaine courante
                    w_tabJourType.Add(w_strCodeJour, w_Jour);
                }

                // Ajout du cycle jour 
                r_Semaine.SetJour(w_intBoucleJour, ref w_Jour);
                w_intBoucleJour = (short)unchecked(w_intBoucleJour + 1);
            }
            while (w_intBoucleJour <= 7);
            return r_Semaine;
        }

        // Création de la semaine XGantt à partir de l'événement calendrier
        private void f_Creation_SemaineXgantt_fromEvent(ref object sender, ref EventCalendrier e)
        {
            VcWorkweek w_Week;
            // The calendar named by the event is created as a work calendar when missing. The
            // event's week is then attached for its cycle dates.
            var Calendar = _CalendarCollection.CalendarByName(e.Calendrier);
            if (Calendar == null)
            {

                // Création du calendrier s'il n'existe pas encore
                Calendar = _CalendarCollection.CreateCalendar(e.Calendrier);
                Calendar.Type = VcCalendarType.CtWorkCalendar;
            }

            claAppSemaineCalendrier w_oSemaine = (claAppSemaineCalendrier)e.Semaine_Calendrier;
            // Conversions.ToBoolean also accepts strings such as "True" and numbers, where
            // non-zero means true.
            w_Week = f_Creation_SemaineXgantt(ref w_oSemaine, Conversions.ToBoolean(e.EchelleDesTemps));
            // On ajoute la workweek, dans cet ordre, pour éviter le problème désagréable de conflit dans XGantt
            Calendar.AddWorkweek(w_Week, Conversions.ToDate(e.DebutCycle), Conversions.ToDate(e.FinCycle));
            Calendar = null;
        }


        /// <summary>
        /// Returns the XGantt workweek named by the week's Hash, creating it when absent, and fills
        /// its seven workdays.
        /// </summary>
        private VcWorkweek f_Creation_SemaineXgantt(ref claAppSemaineCalendrier p_SemaineCalendrier, bool p_blnEchelleTemps)
        {
            VcWorkweek r_WorkdayWeek;
            VcWorkday w_Workday;
            bool r_blnReCalcul = false;
            r_WorkdayWeek = _WorkWeekCollection.WorkweekByName(p_SemaineCalendrier.Hash.ToString());
             if (r_WorkdayWeek == null)
            {
                r_WorkdayWeek = _WorkWeekCollection.CreateWorkweek(p_SemaineCalendrier.Hash.ToString());
                w_lstWorkWeekTraiter.Add(p_SemaineCalendrier.Hash.ToString());
            }
            else
            {
                // On regarde si on a deja traite cette semaine
                if (!w_lstWorkWeekTraiter.Contains(p_SemaineCalendrier.Hash.ToString()))
                {
                    w_lstWorkWeekTraiter.Add(p_SemaineCalendrier.Hash.ToString());
                    r_blnReCalcul = true;
                }
                else if (!(_lstCalendriersSemainesActualisables.Contains(p_SemaineCalendrier.CodeSemaineExceptionnell) || _lstCalendriersSemainesActualisables.Contains(p_SemaineCalendrier.CodeSemaineHebdo) || _lstCalendriersSemainesActualisables.Contains(p_SemaineCalendrier.CodeSemaineAnnuelle)))
                {
                    // la semaine existe mais ne comporte aucun des calendriers modifiés : ok
                }
                // La semaine exceptionnelle a changée, et il a fallu la recréée. D'où l'impact sur la semaine
                else if (!string.IsNullOrWhiteSpace(p_SemaineCalendrier.CodeSemaineExceptionnell))
                    _lstCalendriersSemainesActualisables.Remove(p_SemaineCalendrier.CodeSemaineExceptionnell);
            }

            int intNumWorkInterval = 0;
            short w_intBoucleJour = 1;

            do
            {
                r_blnReCalcul = false;
                if (Operators.CompareString(p_SemaineCalendrier.get_GetJour(w_intBoucleJour).Code, string.Empty, true) == 0)
                {
                    // A day with an empty code gets its own workday named "<hash>-<day>". Other
                    // days share one workday per day-type code across all weeks.
                    w_Workday = _WorkDayCollection.CreateWorkday(p_SemaineCalendrier.Hash.ToString() + "-" + w_intBoucleJour.ToString());
                    r_blnReCalcul = true;
                }
                else
                {
                    w_Workday = _WorkDayCollection.WorkdayByName(p_SemaineCalendrier.get_GetJour(w_intBoucleJour).Code);
                    if (w_Workday == null)
                    {
                        w_Workday = _WorkDayCollection.CreateWorkday(p_SemaineCalendrier.get_GetJour(w_intBoucleJour).Code);
                        w_lstWorkDayTraiter.Add(p_SemaineCalendrier.get_GetJour(w_intBoucleJour).Code);
                        r_blnReCalcul = true;
                    }
                    else
                    {
                        // On regarde si on a deja traite ce jour
                        if (!w_lstWorkDayTraiter.Contains(p_SemaineCalendrier.get_GetJour(w_intBoucleJour).Code))
                        {
                            w_lstWorkDayTraiter.Add(p_SemaineCalendrier.get_GetJour(w_intBoucleJour).Code);
                            r_blnReCalcul = true;
                        }
                    }
                }

                // Each workday is first made non-working for the whole day, then the working
                // intervals are laid over it. Only the time of day counts on the 1904-01-01
                // reference date. An interval 480–720 becomes 08:00–12:00.
                w_Workday.AddNonWorkInterval(new DateTime(1904, 1, 1, 0, 0, 0).AddMinutes(0d), new DateTime(1904, 1, 1, 0, 0, 0).AddMinutes(1d * 24 * 60));
                foreach (claAppIntervalCalendrier currentW_oIC2 in p_SemaineCalendrier.get_GetJour(w_intBoucleJour).IntervalesCalcules.Values)
                {
                    var w_oIC = currentW_oIC2;
                    intNumWorkInterval = checked(intNumWorkInterval + 1);
                    // With p_blnEchelleTemps only intervals flagged EstPause are considered,
                    // otherwise all of them. Either way, only working ones are added.
                    if (p_blnEchelleTemps && w_oIC.EstPause || !p_blnEchelleTemps)
                    {
                        if (w_oIC.Travailler)
                            w_Workday.AddWorkInterval(new DateTime(1904, 1, 1, 0, 0, 0).AddMinutes(w_oIC.Debut), new DateTime(1904, 1, 1, 0, 0, 0).AddMinutes(w_oIC.Fin));
                    }
                }

                // Day 1 is Monday through day 7 Sunday, the same index
                // f_Applique_Semaine_Calendrier uses for its day offsets.
                switch (w_intBoucleJour)
                {
                    case 1:
                        {
                            r_WorkdayWeek.AddWorkday(w_Workday, VcWeekday.WdnMon, VcWeekday.WdnMon);
                            break;
                        }
                    case 2:
                        {
                            r_WorkdayWeek.AddWorkday(w_Workday, VcWeekday.WdnTue, VcWeekday.WdnTue);
                            break;
                        }
                    case 3:
                        {
                            r_WorkdayWeek.AddWorkday(w_Workday, VcWeekday.WdnWed, VcWeekday.WdnWed);
                            break;
                        }
                    case 4:
                        {
                            r_WorkdayWeek.AddWorkday(w_Workday, VcWeekday.WdnThu, VcWeekday.WdnThu);
                            break;
                        }
                    case 5:
                        {
                            r_WorkdayWeek.AddWorkday(w_Workday, VcWeekday.WdnFri, VcWeekday.WdnFri);
                            break;
                        }
                    case 6:
                        {
                            r_WorkdayWeek.AddWorkday(w_Workday, VcWeekday.WdnSat, VcWeekday.WdnSat);
                            break;
                        }
                    case 7:
                        {
                            r_WorkdayWeek.AddWorkday(w_Workday, VcWeekday.WdnSun, VcWeekday.WdnSun);
                            break;
                        }
                }

                w_intBoucleJour = (short)unchecked(w_intBoucleJour + 1);
            }
            while (w_intBoucleJour <= 7);
            return r_WorkdayWeek;
        }

        /// <summary>
        /// Paints the week on p_Calendar for the seven days starting at p_dteDebut, with day n
        /// falling on p_dteDebut + n - 1. Returns a boxed false if anything throws, true otherwise.
        /// </summary>
        private object f_Applique_Semaine_Calendrier(ref VcCalendar p_Calendar, ref claAppSemaineCalendrier p_Semaine, DateTime p_dteDebut, DateTime p_dteFin, bool p_blnEchelleTemps)
        {
            int w_intboucleIntervalles = 0;
            try
            {
                DateTime w_dte;
                short w_intboucleJour = 1;
                do
                {
                    w_dte = p_dteDebut.AddDays(checked(w_intboucleJour - 1));
                    foreach (claAppIntervalCalendrier currentW_oIC1 in p_Semaine.get_GetJour(w_intboucleJour).IntervalesCalcules.Values)
                    {
                        var w_oIC = currentW_oIC1;
                        // The filter matches the workweek one: only EstPause intervals on the
                        // condensed time scale, all intervals otherwise. Zero-length spans are
                        // skipped. An interval 1320–1440 on day 3 covers 22:00 to midnight of
                        // p_dteDebut + 2 days.
                        w_intboucleIntervalles = checked(w_intboucleIntervalles + 1);
                        // Pause sur l'echelle du temps seulement si echelle du temps.
                        if (p_blnEchelleTemps && w_oIC.EstPause || !p_blnEchelleTemps)
                        {
                            // On ajoute les intervals non-travaillé: c'est le soft du gantt qui comble les trous..
                            if (!w_oIC.Travailler && w_oIC.Debut != w_oIC.Fin)
                                p_Calendar.AddNonWorkInterval(w_dte.AddMinutes(w_oIC.Debut), w_dte.AddMinutes(w_oIC.Fin));
                        }
                    }

                    w_intboucleJour = (short)unchecked(w_intboucleJour + 1);
                }
                while (w_intboucleJour <= 7);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var w_err = ex;
                ProjectData.ClearProjectError();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Formats minutes since midnight as "HH:mm", so 450 gives "07:30". Exactly 1440 gives
        /// "00:00". Larger values keep counting hours, so 1500 gives "25:00".
        /// </summary>
        private string to_xgantt_date(int p_intMinutes)
        {
            DateTime w_xGanttDate;
            string r_strDate;

            w_xGanttDate = DateTime.MinValue;
            if (p_intMinutes == 1 * 24 * 60)
                return "00:00";
            else
            {
                w_xGanttDate.AddMinutes(p_intMinutes);
                r_strDate = Strings.Format(Conversion.Int(p_intMinutes / 60d), "00") + ":" + Strings.Format(p_intMinutes % 60, "00");
                return r_strDate;
            }
        }
    }

}
