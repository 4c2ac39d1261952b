/*
 * Builds load histograms for one resource, or for each resource of a group. Planned and
 * to-schedule tasks are first copied into per-resource node tables. A day-by-day walk over the
 * calendar then measures worked minutes and task overlap, and groups them into day, week or month
 * buckets. Charge_Histogramme_Ressource registers the resource with init, loads its tasks with
 * Init_Nodes and runs Diagramme_Calculer_Charge_Ressource, which calls calculerChargeJour once per
 * day; that method calls Calcul_charge for each work interval. The v_ arrays are shared state
 * indexed by resource slot, and the planned table and the to-schedule table, whose codes carry the
 * suffix " [*]", always sit at matching indexes.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Keeps its node tables between calls, so a later call for a resource already registered
    /// reuses its slot instead of adding a new one.
    /// </summary>
    public class claHistoGramme_Charge
    {
        /// <summary>
        /// Supplies the resource and group factories, the calendar queries through Chrono and, in
        /// init_nodes, the resource and task tables.
        /// </summary>
        private ClaAppPlanning _oplanning;
        /// <summary>
        /// Read only for the localized texts of week and month labels.
        /// </summary>
        private claBag _oBag;
        private Dictionary<DateTime, stcDataHistogramme> _dicDatas;
        private List<claAppGestionTache> _tabTaches;
        /// <summary>
        /// axeDates and the data arrays below are parallel, so index k of each describes the same
        /// bucket; all are reassigned at the end of each computation that completes.
        /// </summary>
        public DateTime[] axeDates { get; set; }
        /// <summary>
        /// Planned load in hours; day buckets are rounded to two decimals, week and month buckets
        /// are not.
        /// </summary>
        public double[] DataCharge { get; set; }
        /// <summary>
        /// To-schedule load in hours, after the overload part worked out in the day loop has been
        /// taken out.
        /// </summary>
        public double[] DataChargeAPlanifier { get; set; }
        /// <summary>
        /// Free capacity in hours, never negative because it is clamped at zero while still in
        /// minutes.
        /// </summary>
        public double[] DataDispo{ get; set; }
        /// <summary>
        /// For a day bucket, the to-schedule load in hours that exceeds what the planned load
        /// leaves free of the day's capacity.
        /// </summary>
        public double[] DataChargeOverload { get; set; }
        /// <summary>
        /// Sum of the calendar's work minutes over the bucket's days, in hours; to-schedule tasks
        /// add nothing to it.
        /// </summary>
        public double[] DataCapacite { get; set; }
        /// <summary>
        /// Axis text per bucket: a short date without year, a week label or a month name.
        /// </summary>
        public string[] labels { get; set; }
        public bool aPlanifier { get; set; }
        /// <summary>
        /// Constructeur
        /// </summary>
        public claHistoGramme_Charge(ref claBag p_oBag, ref ClaAppPlanning p_Planning)
        {
            // Both references are stored; the node tables stay null until init or init_nodes fills
            // them.
            _oplanning = p_Planning;
            _oBag = p_oBag;
            _tabTaches = new List<claAppGestionTache>();
            _dicDatas = new Dictionary<DateTime, stcDataHistogramme>();
        }
        /// <summary>
        /// Returns false when the resource factory fails or the computation catches an exception;
        /// otherwise the public arrays hold the resource's series from p_dteDebut to p_dteFin at
        /// scale p_Echelle.
        /// </summary>
        public bool Charge_Histogramme_Ressource(string p_strCodeRessource ,eHistogramme_echelle p_Echelle, DateTime p_dteDebut, DateTime p_dteFin)
        {
            claAppGestionRessource oRessource = null;
            // Passed as false, so the resource is looked up in the planned code table; to-schedule
            // loads are still read through that same slot index.
            bool p_aPlanifier = false;
            if (!claAppGestionRessource.Factory(_oplanning, p_strCodeRessource, ref oRessource, false))
            {
                return false;
            }
            // A resource already registered keeps its slot, emptied before its tasks are loaded again.
            int numRessource = v_tabRessource == null ? -1 : Array.IndexOf(v_tabRessource, oRessource.Code_Ressource);
            // Not found: init appends one slot at index v_NbRessource and writes the code into
            // both the planned and the suffixed table.
            if (numRessource < 0)
            {
                init(v_NbRessource + 1, ref oRessource);
            }
            else
            {
                // The counts are reset but the node arrays are kept; Init_Nodes overwrites entries
                // from index zero, and entries past the new count are never read.
                v_tabNbNode[numRessource] = 0;
                v_tabNbNodeAplanif[numRessource] = 0;
            }
            // Loads the resource's tasks into its slot; loading stops at the first task whose code
            // has no slot, and the tasks already added stay in place.
            Init_Nodes(ref oRessource);
            // Passing the properties lets the computation reuse their arrays, and it writes the
            // resized results back to the same properties.
            if (!Diagramme_Calculer_Charge_Ressource(oRessource.Enregistrement,p_dteDebut, p_dteFin, p_Echelle, axeDates, DataCharge, DataChargeAPlanifier, DataChargeOverload, DataDispo, DataCapacite, labels, p_aPlanifier))
            {
                return false;
            } 
            return true;
        }
        /// <summary>
        /// Runs the computation for each resource of the group in turn, reading whatever the node
        /// tables already hold, since no init or Init_Nodes step runs here. Each call rebuilds the
        /// public arrays from position zero, so after the loop they hold the last resource's
        /// series, and the first failing resource ends the loop with false.
        /// </summary>
        public bool Charge_Histogramme_Section(string p_strCodeSection, eHistogramme_echelle p_Echelle, DateTime p_dteDebut, DateTime p_dteFin)
        {
            claAppGestionGroupeRessource oGroupeRessource = null;
            bool p_aPlanifier = false;
            if (!claAppGestionGroupeRessource.Factory(_oplanning, p_strCodeSection, ref oGroupeRessource, false))
            {
                return false;
            }
            // An empty group skips the loop and returns true with the arrays unchanged.
            foreach (claAppGestionRessource oressource in oGroupeRessource.GetListeRessource())
            { 
                if (!Diagramme_Calculer_Charge_Ressource(oressource.Enregistrement, p_dteDebut, p_dteFin, p_Echelle, axeDates, DataCharge, DataChargeAPlanifier, DataChargeOverload, DataDispo, DataCapacite, labels, p_aPlanifier))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Walks each day from p_dateDebut, keeping its time of day, up to p_dateFin and adds up
        /// the day's minutes. It closes a bucket every day, every Sunday or every last day of a
        /// month, depending on p_echelle. Any exception makes it return false, and the properties
        /// are reassigned only after the walk completes.
        /// </summary>
        private bool Diagramme_Calculer_Charge_Ressource(dsRessource0.RESSOURCERow p_ressource, DateTime p_dateDebut, DateTime p_dateFin, eHistogramme_echelle p_echelle, DateTime[] p_axeDates, double[] p_DataCharge, double[] p_DataChargeAPlanifier, double[] p_DataOverload, double[] p_DataDispo, double[] p_DataCapacite, string[] p_labels, bool p_aPlanifier = false)
        {
            int capacite = 0;
            try
            {
                DateTime date = DateTime.MinValue;
                CultureInfo info = CultureInfo.CurrentCulture;
                Calendar calendar = info.Calendar;
                // Removes the year from the culture's short date pattern and trims one trailing
                // separator: "dd/MM/yyyy" becomes "dd/MM", while "yyyy-MM-dd" keeps its leading
                // separator as "-MM-dd".
                String ShortUSdatePattern = info.DateTimeFormat.ShortDatePattern.Replace("Y", "").Replace("y", "");
                if (ShortUSdatePattern.EndsWith(info.DateTimeFormat.DateSeparator))
                {
                    ShortUSdatePattern = ShortUSdatePattern.Substring(0, ShortUSdatePattern.Length - 1);
                }
                int numRessource;

                // The slot found here serves both planned and to-schedule loads, because the two
                // tables share slot positions.
                if (!p_aPlanifier)
                {
                    //recherche de la ressource dans le tableau v_tabRessource
                    for (numRessource = 0; numRessource <= v_NbRessource - 1; numRessource++)
                    {
                        // Culture-aware match ignoring case, kana type and width; when no code
                        // matches, the loop ends with numRessource equal to v_NbRessource, one
                        // past the last slot, and indexing with it throws once Calcul_charge is
                        // reached.
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(v_tabRessource[numRessource] ?? "", p_ressource.COD_RESSOURCE ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                            break;
                    }
                }
                else
                {
                    // pour les nodes à planifier , le code ressource est suffixé par " [*]" , il faut chercher dans le tableau v_tabRessourceAplanif
                    for (numRessource = 0; numRessource <= v_NbRessource - 1; numRessource++)
                    {
                        // Same search against the suffixed codes: a resource "R1" is looked up as
                        // "R1 [*]".
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(v_tabRessourceAplanif[numRessource] ?? "", (p_ressource.COD_RESSOURCE + " [*]"), CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                            break;
                    }
                }

                // Accumulators in minutes for the current bucket; they reset only when a bucket
                // closes, so week and month buckets add up all their days.
                int NbValCharge = 0;
                int NbValDispo = 0;
                int NbValOverload = 0;
                // Next bucket index, and also the final length of the output arrays.
                int PosAxeDate = 0;
                int Chargecalcul = 0;
                int CapaciteCalcul = 0;
                // A day is included while its start, p_dateDebut plus whole days, is not later
                // than p_dateFin.
                for (date = p_dateDebut; DateTime.Compare(date, p_dateFin) <= 0; date = date.AddDays(1))
                {
                    // Planned load on the resource's own calendar; this call also sets capacite to
                    // the day's work minutes.
                    int charge = calculerChargeJour(date, ref p_ressource, numRessource, ref capacite, false);
                    NbValCharge += charge;
                    // Saved now because the to-schedule call below resets capacite to zero.
                    int capaciteJour = capacite;
                    CapaciteCalcul += capacite;
                    // To-schedule load, measured over the work intervals of the calendar coded
                    // "BaseCalendar".
                    NbValOverload += calculerChargeJour(date, ref p_ressource, numRessource, ref capacite, true);
                    // Overwritten each day rather than summed, so a week or month bucket carries
                    // the value from its closing day: the running load totals set against that
                    // single day's capacity.
                    NbValDispo = Math.Max(capaciteJour - (NbValCharge + NbValOverload), 0);
                    // When planned plus to-schedule load exceeds the day's capacity, the
                    // to-schedule load beyond what the planned load leaves free goes into
                    // Chargecalcul and is removed from the to-schedule total. Example: capacity
                    // 480, planned 420, to schedule 120 gives 60 overload, 60 left to schedule and
                    // 0 free; planned 600 with nothing to schedule gives neither.
                    if (capaciteJour - NbValCharge - NbValOverload < 0)
                    {
                        Chargecalcul += NbValOverload - Math.Max(capaciteJour - NbValCharge, 0);
                        if (Chargecalcul > 0)
                        {
                            NbValOverload -= Chargecalcul;
                        }
                        else
                        {
                            Chargecalcul = Chargecalcul;
                        }
                    }
                    switch (p_echelle)
                    {
                        case eHistogramme_echelle.Jour:
                            {
                                // Every output array grows by one element per closed bucket.
                                // Array.Resize copies existing values, and the first resize to one
                                // element drops whatever an earlier call left past index zero.
                                Array.Resize(ref p_axeDates, PosAxeDate + 1);
                                Array.Resize(ref p_DataCharge, PosAxeDate + 1);
                                Array.Resize(ref p_DataChargeAPlanifier, PosAxeDate + 1);
                                Array.Resize(ref p_DataDispo, PosAxeDate + 1);
                                Array.Resize(ref p_labels, PosAxeDate + 1);
                                Array.Resize(ref p_DataOverload, PosAxeDate + 1);
                                Array.Resize(ref p_DataCapacite, PosAxeDate + 1);
                            }
                            p_axeDates[PosAxeDate] = date;
                            // Minutes to hours, rounded to two decimals: 450 minutes gives 7.5 and
                            // 100 minutes gives 1.67.
                            p_DataCharge[PosAxeDate] = Math.Round(NbValCharge /(double)60,2);
                            p_DataChargeAPlanifier[PosAxeDate] = Math.Round(NbValOverload / (double)60, 2);
                            p_DataOverload[PosAxeDate] = Math.Round(Chargecalcul / (double)60, 2);
                            p_DataDispo[PosAxeDate] = Math.Round(NbValDispo / (double)60, 2);
                            p_DataCapacite[PosAxeDate] = Math.Round(CapaciteCalcul / (double)60, 2);
                            NbValCharge = 0;
                            NbValDispo = 0;
                            CapaciteCalcul = 0;
                            NbValOverload = 0;
                            Chargecalcul = 0;
                            // The day label uses the pattern without year built above.
                            p_labels[PosAxeDate] = date.ToString(ShortUSdatePattern);
                            PosAxeDate++;
                            break;

                        case eHistogramme_echelle.Semaine:
                            // On other days, continue moves straight to the next day and their
                            // minutes stay in the accumulators, so Sunday closes a
                            // Monday-to-Sunday bucket. Days after the last Sunday of the range
                            // never reach a bucket.
                            if (date.DayOfWeek != DayOfWeek.Sunday)
                            {
                                continue;
                            }
                            {
                                Array.Resize(ref p_axeDates, PosAxeDate + 1);
                                Array.Resize(ref p_DataCharge, PosAxeDate + 1);
                                Array.Resize(ref p_DataChargeAPlanifier, PosAxeDate + 1);
                                Array.Resize(ref p_DataDispo, PosAxeDate + 1);
                                Array.Resize(ref p_labels, PosAxeDate + 1);
                                Array.Resize(ref p_DataOverload, PosAxeDate + 1);
                                Array.Resize(ref p_DataCapacite, PosAxeDate + 1);

                            }
                            p_axeDates[PosAxeDate] = date;
                            // Week values are not rounded, unlike day values.
                            p_DataCharge[PosAxeDate] = (NbValCharge / (double)60);
                            p_DataChargeAPlanifier[PosAxeDate] = (NbValOverload / (double)60);
                            p_DataOverload[PosAxeDate] = (Chargecalcul / (double)60);
                            p_DataDispo[PosAxeDate] = (NbValDispo / (double)60);
                            p_DataCapacite[PosAxeDate] = (CapaciteCalcul / (double)60);
                            // Localized week prefix (default "S"), then the week number under the
                            // first-four-day rule with Monday as first day, then the date of the
                            // Monday six days earlier.
                            p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0622", "S", new string[] { }) +
                                                   calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek,
                                                       DayOfWeek.Monday) +
                                                   " - " + date.AddDays(-6).ToString(ShortUSdatePattern);
                            NbValCharge = 0;
                            NbValDispo = 0;
                            PosAxeDate++;
                            CapaciteCalcul = 0;
                            NbValOverload = 0;
                            Chargecalcul = 0;
                            break;

                        case eHistogramme_echelle.Mois:
                            // Only the last day of a month closes a bucket. Other days fall
                            // through to break and keep adding up, so a range that ends before a
                            // month's last day drops that partial month.
                            if (date.Day == DateTime.DaysInMonth(date.Year,date.Month))
                            {
                            {
                                Array.Resize(ref p_axeDates, PosAxeDate + 1);
                                Array.Resize(ref p_DataCharge, PosAxeDate + 1);
                                Array.Resize(ref p_DataChargeAPlanifier, PosAxeDate + 1);
                                    Array.Resize(ref p_DataDispo, PosAxeDate + 1);
                                    Array.Resize(ref p_labels, PosAxeDate + 1);
                                    Array.Resize(ref p_DataOverload, PosAxeDate + 1);
                                Array.Resize(ref p_DataCapacite, PosAxeDate + 1);


                            }
                            p_axeDates[PosAxeDate] = date;
                            p_DataCharge[PosAxeDate] = (NbValCharge / (double)60);
                            p_DataChargeAPlanifier[PosAxeDate] = (NbValOverload / (double)60);
                                p_DataChargeAPlanifier[PosAxeDate] = (NbValOverload / (double)60);
                                p_DataOverload[PosAxeDate] = (Chargecalcul / (double)60);
                                p_DataDispo[PosAxeDate] = (NbValDispo / (double)60);
                            p_DataCapacite[PosAxeDate] = (CapaciteCalcul / (double)60);
                            // Month label: a localized name for each month number, with a French
                            // default.
                            switch (date.Month)
                            {
                                case 1:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0623", "Janvier", new string[] { });
                                    break;

                                case 2:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0624", "Février", new string[] { });
                                    break;

                                case 3:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0625", "Mars", new string[] { });
                                    break;

                                case 4:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0626", "Avril", new string[] { });
                                    break;

                                case 5:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0627", "Mai", new string[] { });
                                    break;

                                case 6:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0628", "Juin", new string[] { });
                                    break;

                                case 7:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0629", "Juillet", new string[] { });
                                    break;

                                case 8:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0630", "Août", new string[] { });
                                    break;

                                case 9:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0631", "Septembre", new string[] { });
                                    break;

                                case 10:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0632", "Octobre", new string[] { });
                                    break;

                                case 11:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0633", "Novembre", new string[] { });
                                    break;

                                case 12:
                                    p_labels[PosAxeDate] = _oBag.Local.GetText(Asy.Id_Res, "_#0634", "Décembre", new string[] { });
                                    break;
                            }
                            // These resets run only inside the last-day branch, so the
                            // accumulators carry across every day of the month.
                            NbValCharge = 0;
                            NbValDispo = 0;
                                PosAxeDate++;
                                CapaciteCalcul = 0;
                                NbValOverload = 0;
                                Chargecalcul = 0;
                            }
                            break;
                    }

                }
                // The arrays were resized here: the series read them from the properties.
                axeDates = p_axeDates;
                DataCharge = p_DataCharge;
                DataChargeAPlanifier = p_DataChargeAPlanifier;
                DataChargeOverload = p_DataOverload;
                DataDispo = p_DataDispo;
                DataCapacite = p_DataCapacite;
                labels = p_labels;
            }
            catch { return false; }

            return true;
        }
        /// <summary>
        /// Splits the 24 hours from p_date into the calendar's work intervals, sums their minutes
        /// into p_capacite and sums Calcul_charge over each interval. Example with work from 8:00
        /// to 12:00 and 13:00 to 17:00, and p_date at midnight: the two intervals give a capacity
        /// of 480, and the next start falling on the following day ends the loop.
        /// </summary>
        private int calculerChargeJour(DateTime p_date, ref dsRessource0.RESSOURCERow p_ressource, int p_numRessource, ref int p_capacite, bool p_aPlanifier = false)
        {
            int p_charge = 0;
            string P_codeCalendrier;
            DateTime nextWork;
            DateTime nextEndWork = DateTime.MinValue;
            // Reset first, so a day with no worktime reports zero capacity and zero load.
            p_capacite = 0;

            if (!p_aPlanifier)
            {
                P_codeCalendrier = p_ressource.COD_CALENDRIER;
            }
            else
            {
                // To-schedule loads use this calendar code instead of the resource's own calendar.
                P_codeCalendrier = "BaseCalendar";
            }

            nextWork = this._oplanning.Chrono.Calendrier_GetStartOfNextWorktime(p_date, P_codeCalendrier);
            // The day has work if p_date is already inside worktime or the next worktime starts
            // before the following midnight.
            if (this._oplanning.Chrono.Calendrier_IsWorktime(p_date, P_codeCalendrier) || DateTime.Compare(nextWork, p_date.AddDays(1)) < 0)
            {
                bool continu = true;
                // Already inside worktime: the first interval starts at p_date itself instead of
                // at a later start.
                if (this._oplanning.Chrono.Calendrier_IsWorktime(p_date, P_codeCalendrier)) nextWork = p_date;
                int i = 0;


                while (continu && DateTime.Compare(nextWork, p_date.AddDays(1)) <= 0)
                {
                    nextEndWork = this._oplanning.Chrono.Calendrier_GetNextIntervalBorder(nextWork, P_codeCalendrier);
                    // The last interval is clipped at the following midnight, so a shift running
                    // past it counts only up to midnight; a border equal to p_date also stretches
                    // the interval to midnight.
                    if (DateTime.Compare(nextEndWork, p_date.AddDays(1)) >= 0 || DateTime.Compare(nextEndWork, p_date) == 0)
                    {
                        nextEndWork = p_date.AddDays(1);
                        p_capacite = (int)Math.Round(p_capacite + nextEndWork.Subtract(nextWork).TotalMinutes);
                        p_charge += Calcul_charge(p_numRessource, ref nextWork, ref nextEndWork, p_aPlanifier);
                        continu = false;
                    }
                    else
                    {
                        p_capacite = (int)Math.Round(p_capacite + nextEndWork.Subtract(nextWork).TotalMinutes);
                        p_charge += Calcul_charge(p_numRessource, ref nextWork, ref nextEndWork, p_aPlanifier);
                        // Jumps over the gap to the next work start; a start at or after the
                        // following midnight ends the loop.
                        nextWork = this._oplanning.Chrono.Calendrier_GetStartOfNextWorktime(nextEndWork, P_codeCalendrier);
                        if (DateTime.Compare(nextWork, p_date.AddDays(1)) >= 0)
                        {
                            continu = false;
                        }
                    }
                    i++;
                }

            }

            if (p_aPlanifier)
            {
                // Capacity is reported only for planned loads; the caller saves it before making
                // this to-schedule call.
                p_capacite = 0;
            }
            return p_charge;

        }
        /// <summary>
        /// One task copied into a node table. Calcul_charge reads only DateDebut, DateFin and
        /// Duree.
        /// </summary>
        private struct TYPE_NODE
        {
            public int Indice;
            public dsTache1.TACHERow RowTache;
            public int Ressource;
            public int Duree;
            public DateTime DateDebut;
            public DateTime DateFin;
        };
        /// <summary>
        /// Per-slot arrays of planned tasks; only the first v_tabNbNode[slot] entries are valid,
        /// and each array keeps one spare element beyond that count.
        /// </summary>
        private TYPE_NODE[][] v_tabNode;
        private int[] v_tabNbNode;
        /// <summary>
        /// Number of slots; the six v_ arrays all have this length.
        /// </summary>
        private int v_NbRessource;
        /// <summary>
        /// Resource code per slot, compared culture-aware while ignoring case, kana type and width.
        /// </summary>
        private string[] v_tabRessource;

        /// <summary>
        /// To-schedule tables at the same slot positions as the planned ones; their codes carry the
        /// suffix " [*]".
        /// </summary>
        private TYPE_NODE[][] v_tabNodeAplanif;
        private int[] v_tabNbNodeAplanif;
        private string[] v_tabRessourceAplanif;

        /// <summary>
        /// Appends a slot only when p_NbRessources exceeds the current count. The new resource
        /// takes the last index, with empty counts in both tables, and the method returns 0 in
        /// every case.
        /// </summary>
        private int init(int p_NbRessources, ref claAppGestionRessource p_claRessource)
        {
            DateTime date = DateTime.MinValue;
            if (p_NbRessources > v_NbRessource)
            {
                v_NbRessource = p_NbRessources;
                // Existing slots and their node arrays are kept; the new slot's node arrays stay
                // null until Init_Nodes resizes them into existence.
                Array.Resize<TYPE_NODE[]>(ref v_tabNode, v_NbRessource);
                Array.Resize<int>(ref v_tabNbNode, v_NbRessource);
                Array.Resize<string>(ref v_tabRessource, v_NbRessource);

                Array.Resize<TYPE_NODE[]>(ref v_tabNodeAplanif, v_NbRessource);
                Array.Resize<int>(ref v_tabNbNodeAplanif, v_NbRessource);
                Array.Resize<string>(ref v_tabRessourceAplanif, v_NbRessource);

                v_tabRessource[v_NbRessource - 1] = p_claRessource.Code_Ressource;
                v_tabNbNode[v_NbRessource - 1] = 0;
                v_tabRessourceAplanif[v_NbRessource - 1] = p_claRessource.Code_Ressource + " [*]";
                v_tabNbNodeAplanif[v_NbRessource - 1] = 0;
            }

            return 0;
        }
        /// <summary>
        /// Copies every task of the resource, over all dates, into the planned or the to-schedule
        /// table according to FLAG_TACHE_A_PLANIFIER. Returns -1 as soon as a task's code matches
        /// no slot, leaving earlier tasks in place, and 0 otherwise.
        /// </summary>
        private int Init_Nodes(ref claAppGestionRessource p_claRessource)
        {
            bool bRessourceInconnue;
            int indiceRes;
            string CodRes;
            DateTime maxDateFin = System.DateTime.MinValue;
            DataView oDataView = p_claRessource.getListeToutesTaches(DateTime.MinValue, DateTime.MaxValue);
            // The view's row filter is applied to its table directly, giving typed task rows.
            dsTache1.TACHERow[] oListeTaches = (dsTache1.TACHERow[])oDataView.Table.Select(oDataView.RowFilter);
            foreach (dsTache1.TACHERow oTacheRow in oListeTaches)
                {
                    // Deleted rows are skipped, because their column values cannot be read.
                    if (oTacheRow.RowState == DataRowState.Deleted) { continue; }
                    CodRes = oTacheRow.COD_RESSOURCE;
                    if (oTacheRow.FLAG_TACHE_A_PLANIFIER == false)
                    {
                        bRessourceInconnue = true;
                        for (indiceRes = 0; indiceRes <= v_NbRessource - 1; indiceRes++)
                        {
                            // The slot is found by the task's own code rather than by the resource
                            // passed in.
                            if (CultureInfo.CurrentCulture.CompareInfo.Compare(CodRes ?? "", v_tabRessource[indiceRes] ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                            {
                                bRessourceInconnue = false;
                                break;
                            }
                        }
                        if (bRessourceInconnue)
                        {
                            return -1;
                        }
                        var argredimNode = v_tabNode[indiceRes];
                        // Grows by one element per task while keeping one spare, and on a null
                        // array Array.Resize creates a new one. Example: with 3 tasks loaded the
                        // array becomes 5 long, and the new task goes at index 3.
                        Array.Resize<TYPE_NODE>(ref argredimNode, v_tabNbNode[indiceRes] + 1 + 1);
                        v_tabNode[indiceRes] = argredimNode;
                        v_tabNode[indiceRes][v_tabNbNode[indiceRes]] = new TYPE_NODE();
                        v_tabNode[indiceRes][v_tabNbNode[indiceRes]].DateDebut = oTacheRow.DATE_DEBUT_TACHE;
                        v_tabNode[indiceRes][v_tabNbNode[indiceRes]].DateFin = oTacheRow.DATE_FIN_TACHE;
                        // Cast to int; Calcul_charge adds it as minutes, next to the elapsed
                        // minutes of tasks that only partly overlap.
                        v_tabNode[indiceRes][v_tabNbNode[indiceRes]].Duree = (int)oTacheRow.DUREE_TACHE_PLANIFIEE;
                        v_tabNode[indiceRes][v_tabNbNode[indiceRes]].Ressource = indiceRes;
                        if (v_tabNode[indiceRes][v_tabNbNode[indiceRes]].DateFin > maxDateFin)
                        {
                            maxDateFin = v_tabNode[indiceRes][v_tabNbNode[indiceRes]].DateFin;
                        }
                        // The count moves only after the node is filled, so it always names the
                        // next free index.
                        v_tabNbNode[indiceRes] += 1;
                    }
                    else
                    {
                        bRessourceInconnue = true;
                        for (indiceRes = 0; indiceRes <= v_NbRessource - 1; indiceRes++)
                        {
                            // To-schedule tasks are matched with the suffix appended to their
                            // code.
                            if (CultureInfo.CurrentCulture.CompareInfo.Compare((CodRes + " [*]"), v_tabRessourceAplanif[indiceRes] ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                            {
                                bRessourceInconnue = false;
                                break;
                            }
                        }
                        if (bRessourceInconnue)
                        {
                            return -1;
                        }

                        var argredimNodeAplanif = v_tabNodeAplanif[indiceRes];
                        Array.Resize<TYPE_NODE>(ref argredimNodeAplanif, v_tabNbNodeAplanif[indiceRes] + 1 + 1);
                        v_tabNodeAplanif[indiceRes] = argredimNodeAplanif;
                        v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]] = new TYPE_NODE();
                        v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].DateDebut = oTacheRow.DATE_DEBUT_TACHE;
                        v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].DateFin = oTacheRow.DATE_FIN_TACHE;
                        v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].Duree = (int)oTacheRow.DUREE_TACHE_PLANIFIEE;
                        v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].Ressource = indiceRes;
                        if (v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].DateFin > maxDateFin)
                        {
                            maxDateFin = v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].DateFin;
                        }
                        v_tabNbNodeAplanif[indiceRes] += 1;
                    }
                }
            return 0;
        }
        /// <summary>
        /// Calcul la charge sur la période indiquée par les dates , pour une ressource donnée
        /// </summary>
        public int Calcul_charge(int p_numMachine, ref DateTime p_date1, ref DateTime p_date2, bool p_aPlanifier = false)
        {
            // Sums, over the slot's nodes that overlap [p_date1, p_date2), the minutes that fall
            // inside that window. A node lying wholly inside with its end before p_date2 adds its
            // Duree instead of its elapsed time. The dates are passed by ref but are not changed.
            int charge = 0;
            TYPE_NODE v_node;

            int NbNode;
            int i;
            TYPE_NODE[][] tabNode;

            // p_numMachine indexes the same slot in either table.
            if (!p_aPlanifier)
            {
                NbNode = v_tabNbNode[p_numMachine];
                tabNode = v_tabNode;
            }
            else
            {
                NbNode = v_tabNbNodeAplanif[p_numMachine];
                tabNode = v_tabNodeAplanif;
            }

            charge = 0;
            for (i = 0; i <= NbNode - 1; i++)
            {
                v_node = tabNode[p_numMachine][i];
                // Strict overlap test: a node ending exactly at p_date1, or starting exactly at
                // p_date2, adds nothing; exactly one of the four cases below applies to each
                // overlapping node.
                if (DateTime.Compare(v_node.DateDebut, p_date2) < 0 && DateTime.Compare(v_node.DateFin, p_date1) > 0)
                {
                    // Wholly inside: a 9:00-10:00 task with Duree 45 in the window 8:00-12:00 adds
                    // 45, not 60.
                    if (DateTime.Compare(v_node.DateDebut, p_date1) >= 0 && DateTime.Compare(v_node.DateFin, p_date2) < 0)
                        charge += v_node.Duree;
                    // Starts inside and ends at or after p_date2: window 8:00-12:00 and task
                    // 10:00-14:00 add 120.
                    if (DateTime.Compare(v_node.DateDebut, p_date1) >= 0 && DateTime.Compare(v_node.DateFin, p_date2) >= 0)
                    {
                        TimeSpan diff = p_date2.Subtract(v_node.DateDebut);
                        charge = (int)Math.Round(charge + diff.TotalMinutes);
                    }
                    // Starts before p_date1 and ends inside: task 6:00-9:00 in window 8:00-12:00
                    // adds 60.
                    if (DateTime.Compare(v_node.DateDebut, p_date1) < 0 && DateTime.Compare(v_node.DateFin, p_date2) < 0)
                    {
                        TimeSpan diff = v_node.DateFin.Subtract(p_date1);
                        charge = (int)Math.Round(charge + diff.TotalMinutes);
                    }
                    // Covers the whole window: adds its full length, 240 for 8:00-12:00.
                    if (DateTime.Compare(v_node.DateDebut, p_date1) < 0 && DateTime.Compare(v_node.DateFin, p_date2) >= 0)
                    {
                        TimeSpan diff = p_date2.Subtract(p_date1);
                        charge = (int)Math.Round(charge + diff.TotalMinutes);
                    }

                }
            }

            return charge;
        }
        /// <summary>
        /// Rebuilds every table from scratch, with one slot per current resource row of the
        /// planning, then places every current task by its code and flag. With no resource rows it
        /// leaves the tables as they were and returns 0; a task with an unknown code stops it with
        /// -1.
        /// </summary>
        private int init_nodes()
        {
            bool bRessourceInconnue;
            int indiceRes;
            string CodRes;
            dsRessource0.RESSOURCERow[] TabRessources;
            DateTime maxDateFin = System.DateTime.MinValue;
            // An empty filter and sort with CurrentRows returns every resource row that is not
            // deleted, in table order, which fixes the slot order.
            TabRessources = (dsRessource0.RESSOURCERow[])_oplanning.dsRessource.RESSOURCE.Select("", "", DataViewRowState.CurrentRows);
            if (TabRessources.Length != 0)
            {
                v_NbRessource = TabRessources.Length;
                v_tabNode = new TYPE_NODE[v_NbRessource][];
                v_tabNbNode = new int[v_NbRessource];
                v_tabRessource = new string[v_NbRessource];
                v_tabNodeAplanif = new TYPE_NODE[v_NbRessource][];
                v_tabNbNodeAplanif = new int[v_NbRessource];
                v_tabRessourceAplanif = new string[v_NbRessource];
                indiceRes = 0;
                foreach (dsRessource0.RESSOURCERow row in TabRessources)
                {
                    v_tabRessource[indiceRes] = row.COD_RESSOURCE;
                    v_tabNbNode[indiceRes] = 0;
                    v_tabRessourceAplanif[indiceRes] = row.COD_RESSOURCE + " [*]";
                    v_tabNbNodeAplanif[indiceRes] = 0;
                    indiceRes += 1;
                }
                indiceRes = 0;
                {
                    foreach (dsTache1.TACHERow oTacheRow in _oplanning.dsTache.TACHE.Select("", "", DataViewRowState.CurrentRows))
                    {
                        if (oTacheRow.RowState == DataRowState.Deleted) { continue; }
                        CodRes = oTacheRow.COD_RESSOURCE;
                        if (oTacheRow.FLAG_TACHE_A_PLANIFIER == false)
                        {
                            bRessourceInconnue = true;
                            for (indiceRes = 0; indiceRes <= v_NbRessource -
                            1; indiceRes++)
                            {
                                if (CultureInfo.CurrentCulture.CompareInfo.Compare(CodRes ?? "", v_tabRessource[indiceRes] ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                                {
                                    bRessourceInconnue = false;
                                    break;
                                }
                            }
                            if (bRessourceInconnue)
                            {
                                return -1;
                            }
                            var argredimNode = v_tabNode[indiceRes];
                            Array.Resize<TYPE_NODE>(ref argredimNode, v_tabNbNode[indiceRes] + 1 + 1);
                            v_tabNode[indiceRes] = argredimNode;
                            v_tabNode[indiceRes][v_tabNbNode[indiceRes]] = new TYPE_NODE();
                            v_tabNode[indiceRes][v_tabNbNode[indiceRes]].DateDebut = oTacheRow.DATE_DEBUT_TACHE;
                            v_tabNode[indiceRes][v_tabNbNode[indiceRes]].DateFin = oTacheRow.DATE_FIN_TACHE;
                            v_tabNode[indiceRes][v_tabNbNode[indiceRes]].Duree = (int)oTacheRow.DUREE_TACHE_PLANIFIEE;
                            v_tabNode[indiceRes][v_tabNbNode[indiceRes]].Ressource = indiceRes;
                            if (v_tabNode[indiceRes][v_tabNbNode[indiceRes]].DateFin > maxDateFin)
                            {
                                maxDateFin = v_tabNode[indiceRes][v_tabNbNode[indiceRes]].DateFin;
                            }
                            v_tabNbNode[indiceRes] += 1;
                        }
                        else
                        {
                            bRessourceInconnue = true;
                            for (indiceRes = 0; indiceRes <= v_NbRessource - 1; indiceRes++)
                            {
                                if (CultureInfo.CurrentCulture.CompareInfo.Compare((CodRes + " [*]"), v_tabRessourceAplanif[indiceRes] ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                                {
                                    bRessourceInconnue = false;
                                    break;
                                }
                            }
                            if (bRessourceInconnue)
                            {
                                return -1;
                            }

                            var argredimNodeAplanif = v_tabNodeAplanif[indiceRes];
                            Array.Resize<TYPE_NODE>(ref argredimNodeAplanif, v_tabNbNodeAplanif[indiceRes] + 1 + 1);
                            v_tabNodeAplanif[indiceRes] = argredimNodeAplanif;
                            v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]] = new TYPE_NODE();
                            v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].DateDebut = oTacheRow.DATE_DEBUT_TACHE;
                            v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].DateFin = oTacheRow.DATE_FIN_TACHE;
                            v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].Duree = (int)oTacheRow.DUREE_TACHE_PLANIFIEE;
                            v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].Ressource = indiceRes;
                            if (v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].DateFin > maxDateFin)
                            {
                                maxDateFin = v_tabNodeAplanif[indiceRes][v_tabNbNodeAplanif[indiceRes]].DateFin;
                            }
                            v_tabNbNodeAplanif[indiceRes] += 1;
                        }
                    }
                }
            }
            return 0;
        }
    }
}
