using System;
using System.Collections.Generic;
using CalreVo.Kernel;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Temps de travail des calendriers du planning : le temps travaillé d'un jour vient de son jour type
    /// (claAppGestionCalendrier.getJourType), fait de ses factions moins leurs pauses ; une faction de nuit
    /// déborde sur le lendemain. Les durées sont en minutes de temps travaillé. Les jours calculés sont
    /// gardés jusqu'à Reinitialiser (ClaAppPlanning.Reinitialise_Calendriers).
    /// </summary>
    public partial class claAppChronoDP
    {
        /// <summary>Nombre de jours parcourus au plus pour trouver du temps travaillé.</summary>
        private const int NB_JOURS_RECHERCHE = 3660;

        private readonly ClaAppPlanning _oPlanning;
        private readonly Dictionary<string, claAppGestionCalendrier> _lstCalendriers = new Dictionary<string, claAppGestionCalendrier>();
        private readonly Dictionary<string, SortedList<string, claAppGestionSemaine>> _lstSemaines = new Dictionary<string, SortedList<string, claAppGestionSemaine>>();
        private readonly Dictionary<string, claAppCollectionIntervalCalendrier> _lstJoursTypes = new Dictionary<string, claAppCollectionIntervalCalendrier>();
        private readonly Dictionary<string, Dictionary<DateTime, List<claAppIntervalCalendrier>>> _lstJours = new Dictionary<string, Dictionary<DateTime, List<claAppIntervalCalendrier>>>();

        public claAppChronoDP(ClaAppPlanning p_oPlanning)
        {
            _oPlanning = p_oPlanning;
        }

        /// <summary>
        /// p_dteDate, avancée de l'écart de l'heure d'été quand elle tombe dans l'heure qui n'existe pas
        /// au passage à l'heure d'été (2 h 30 le jour du changement donne 3 h 30), dans le fuseau
        /// p_oFuseau (celui de la machine par défaut).
        /// </summary>
        public static DateTime HeureEte_ValideDate(DateTime p_dteDate, TimeZoneInfo p_oFuseau = null)
        {
            TimeZoneInfo w_oFuseau = p_oFuseau ?? TimeZoneInfo.Local;
            if (!w_oFuseau.IsInvalidTime(p_dteDate))
                return p_dteDate;
            foreach (TimeZoneInfo.AdjustmentRule w_oRegle in w_oFuseau.GetAdjustmentRules())
                if (w_oRegle.DateStart <= p_dteDate.Date && p_dteDate.Date <= w_oRegle.DateEnd)
                    return p_dteDate.Add(w_oRegle.DaylightDelta);
            return p_dteDate;
        }

        public static void HeureEte_ValideDateByRef(ref DateTime p_dteDate)
        {
            p_dteDate = HeureEte_ValideDate(p_dteDate);
        }

        /// <summary>Oublie les jours calculés : à appeler quand les calendriers ont changé.</summary>
        public void Reinitialiser()
        {
            _lstCalendriers.Clear();
            _lstSemaines.Clear();
            _lstJoursTypes.Clear();
            _lstJours.Clear();
        }

        /// <summary>Vrai quand p_dteDate tombe dans le temps travaillé du calendrier.</summary>
        public bool Calendrier_IsWorktime(DateTime p_dteDate, string p_strCodeCalendrier)
        {
            return f_Intervalle(p_dteDate, p_strCodeCalendrier, true) != null;
        }

        /// <summary>Vrai quand p_dteDate tombe dans une pause d'une faction du calendrier.</summary>
        public bool Calendrier_IsPause(DateTime p_dteDate, string p_strCodeCalendrier)
        {
            return f_Intervalle(p_dteDate, p_strCodeCalendrier, false) != null;
        }

        /// <summary>
        /// Date atteinte en ajoutant p_intDuree minutes de temps travaillé à p_dteDate (en les retirant
        /// quand p_intDuree est négatif). Une durée nulle rend p_dteDate.
        /// </summary>
        public DateTime Calendrier_AddDuration(DateTime p_dteDate, int p_intDuree, string p_strCodeCalendrier)
        {
            double w_dblReste = Math.Abs(p_intDuree);
            if (w_dblReste == 0)
                return p_dteDate;
            bool w_blnAvant = p_intDuree > 0;
            DateTime w_dteCourante = p_dteDate;
            foreach (Tuple<DateTime, DateTime> w_Intervalle in f_Parcourir(p_dteDate, p_strCodeCalendrier, w_blnAvant))
            {
                DateTime w_dteDebut = w_blnAvant ? DateTimeTools.GetMaxDate(w_Intervalle.Item1, p_dteDate) : w_Intervalle.Item1;
                DateTime w_dteFin = w_blnAvant ? w_Intervalle.Item2 : DateTimeTools.GetMinDate(w_Intervalle.Item2, p_dteDate);
                double w_dblDispo = (w_dteFin - w_dteDebut).TotalMinutes;
                if (w_dblDispo <= 0)
                    continue;
                if (w_dblReste <= w_dblDispo)
                    return w_blnAvant ? w_dteDebut.AddMinutes(w_dblReste) : w_dteFin.AddMinutes(-w_dblReste);
                w_dblReste -= w_dblDispo;
                w_dteCourante = w_blnAvant ? w_dteFin : w_dteDebut;
            }
            return w_dteCourante;
        }

        /// <summary>Date de début d'une tâche de p_intDuree minutes de travail qui finit à p_dteFin.</summary>
        public DateTime Calendrier_CalculerDateDebut(DateTime p_dteFin, int p_intDuree, string p_strCodeCalendrier)
        {
            return Calendrier_AddDuration(p_dteFin, -p_intDuree, p_strCodeCalendrier);
        }

        /// <summary>Minutes de temps travaillé entre p_dteDebut et p_dteFin (0 quand la fin n'est pas après le début).</summary>
        public int Calendrier_CalcDuration(DateTime p_dteDebut, DateTime p_dteFin, string p_strCodeCalendrier)
        {
            double w_dblTotal = 0;
            for (DateTime w_dteJour = p_dteDebut.Date.AddDays(-1); w_dteJour < p_dteFin; w_dteJour = w_dteJour.AddDays(1))
            {
                foreach (Tuple<DateTime, DateTime> w_Intervalle in f_Travail_Jour(w_dteJour, p_strCodeCalendrier))
                {
                    DateTime w_dteDebut = DateTimeTools.GetMaxDate(w_Intervalle.Item1, p_dteDebut);
                    DateTime w_dteFin = DateTimeTools.GetMinDate(w_Intervalle.Item2, p_dteFin);
                    if (w_dteFin > w_dteDebut)
                        w_dblTotal += (w_dteFin - w_dteDebut).TotalMinutes;
                }
            }
            return (int)Math.Round(w_dblTotal);
        }

        /// <summary>p_dteDate quand elle est travaillée, sinon le début du temps travaillé suivant.</summary>
        public DateTime Calendrier_GetStartOfNextWorktime(DateTime p_dteDate, string p_strCodeCalendrier)
        {
            foreach (Tuple<DateTime, DateTime> w_Intervalle in f_Parcourir(p_dteDate, p_strCodeCalendrier, true))
                if (w_Intervalle.Item2 > p_dteDate)
                    return DateTimeTools.GetMaxDate(w_Intervalle.Item1, p_dteDate);
            return p_dteDate;
        }

        /// <summary>Premier début ou fin de temps travaillé après p_dteDate.</summary>
        public DateTime Calendrier_GetNextIntervalBorder(DateTime p_dteDate, string p_strCodeCalendrier)
        {
            foreach (Tuple<DateTime, DateTime> w_Intervalle in f_Parcourir(p_dteDate, p_strCodeCalendrier, true))
            {
                if (w_Intervalle.Item1 > p_dteDate)
                    return w_Intervalle.Item1;
                if (w_Intervalle.Item2 > p_dteDate)
                    return w_Intervalle.Item2;
            }
            return p_dteDate;
        }

        /// <summary>Dernier début ou fin de temps travaillé avant p_dteDate.</summary>
        public DateTime Calendrier_GetPreviousIntervalBorder(DateTime p_dteDate, string p_strCodeCalendrier)
        {
            foreach (Tuple<DateTime, DateTime> w_Intervalle in f_Parcourir(p_dteDate, p_strCodeCalendrier, false))
            {
                if (w_Intervalle.Item2 < p_dteDate)
                    return w_Intervalle.Item2;
                if (w_Intervalle.Item1 < p_dteDate)
                    return w_Intervalle.Item1;
            }
            return p_dteDate;
        }

        // Intervalles travaillés (fusionnés quand ils se touchent), dans l'ordre à partir de p_dteDate,
        // vers l'avenir ou vers le passé.
        private IEnumerable<Tuple<DateTime, DateTime>> f_Parcourir(DateTime p_dteDate, string p_strCodeCalendrier, bool p_blnAvant)
        {
            Tuple<DateTime, DateTime> w_Courant = null;
            for (int i = 0; i < NB_JOURS_RECHERCHE; i++)
            {
                DateTime w_dteJour = p_blnAvant ? p_dteDate.Date.AddDays(i - 1) : p_dteDate.Date.AddDays(-i);
                List<Tuple<DateTime, DateTime>> w_lstJour = f_Travail_Jour(w_dteJour, p_strCodeCalendrier);
                if (!p_blnAvant)
                    w_lstJour.Reverse();
                foreach (Tuple<DateTime, DateTime> w_Intervalle in w_lstJour)
                {
                    if (p_blnAvant ? w_Intervalle.Item2 <= p_dteDate : w_Intervalle.Item1 >= p_dteDate)
                        continue;
                    if (w_Courant == null)
                        w_Courant = w_Intervalle;
                    else if (p_blnAvant && w_Intervalle.Item1 <= w_Courant.Item2)
                        w_Courant = Tuple.Create(w_Courant.Item1, DateTimeTools.GetMaxDate(w_Courant.Item2, w_Intervalle.Item2));
                    else if (!p_blnAvant && w_Intervalle.Item2 >= w_Courant.Item1)
                        w_Courant = Tuple.Create(DateTimeTools.GetMinDate(w_Courant.Item1, w_Intervalle.Item1), w_Courant.Item2);
                    else
                    {
                        yield return w_Courant;
                        w_Courant = w_Intervalle;
                    }
                }
            }
            if (w_Courant != null)
                yield return w_Courant;
        }

        // Intervalle calculé (travaillé, ou pause) qui contient p_dteDate, du jour ou d'une nuit de la veille.
        private claAppIntervalCalendrier f_Intervalle(DateTime p_dteDate, string p_strCodeCalendrier, bool p_blnTravail)
        {
            for (int i = 0; i <= 1; i++)
            {
                DateTime w_dteJour = p_dteDate.Date.AddDays(-i);
                double w_dblMinute = (p_dteDate - w_dteJour).TotalMinutes;
                foreach (claAppIntervalCalendrier w_oIC in f_Jour(w_dteJour, p_strCodeCalendrier))
                    if (w_oIC.Debut <= w_dblMinute && w_dblMinute < w_oIC.Fin && (p_blnTravail ? w_oIC.Travailler : w_oIC.EstPause))
                        return w_oIC;
            }
            return null;
        }

        // Intervalles travaillés du jour p_dteJour, en dates.
        private List<Tuple<DateTime, DateTime>> f_Travail_Jour(DateTime p_dteJour, string p_strCodeCalendrier)
        {
            List<Tuple<DateTime, DateTime>> w_lst = new List<Tuple<DateTime, DateTime>>();
            foreach (claAppIntervalCalendrier w_oIC in f_Jour(p_dteJour, p_strCodeCalendrier))
                if (w_oIC.Travailler)
                    w_lst.Add(Tuple.Create(p_dteJour.AddMinutes(w_oIC.Debut), p_dteJour.AddMinutes(w_oIC.Fin)));
            return w_lst;
        }

        // Intervalles calculés du jour p_dteJour du calendrier (minutes depuis son minuit).
        private List<claAppIntervalCalendrier> f_Jour(DateTime p_dteJour, string p_strCodeCalendrier)
        {
            string w_strCode = p_strCodeCalendrier ?? string.Empty;
            if (!_lstJours.TryGetValue(w_strCode, out Dictionary<DateTime, List<claAppIntervalCalendrier>> w_lstJours))
            {
                w_lstJours = new Dictionary<DateTime, List<claAppIntervalCalendrier>>();
                _lstJours.Add(w_strCode, w_lstJours);
            }
            if (w_lstJours.TryGetValue(p_dteJour, out List<claAppIntervalCalendrier> w_lstIntervalles))
                return w_lstIntervalles;

            w_lstIntervalles = new List<claAppIntervalCalendrier>();
            claAppGestionCalendrier w_oCalendrier = f_Calendrier(w_strCode);
            if (w_oCalendrier.EstCharger)
            {
                string w_strJourType = w_oCalendrier.getJourType(p_dteJour, _lstSemaines[w_strCode]);
                if (w_strJourType.Length > 0)
                    w_lstIntervalles.AddRange(f_Jour_Type(w_strJourType).IntervalesCalcules.Values);
            }
            w_lstJours.Add(p_dteJour, w_lstIntervalles);
            return w_lstIntervalles;
        }

        private claAppCollectionIntervalCalendrier f_Jour_Type(string p_strCodeJour)
        {
            if (!_lstJoursTypes.TryGetValue(p_strCodeJour, out claAppCollectionIntervalCalendrier w_oJour))
            {
                claAppGestionJour w_oJourType = new claAppGestionJour(_oPlanning.Bag, _oPlanning) { Lecture_Seule = true, Active_Evenement_Message = false };
                if (w_oJourType.Charger(p_strCodeJour))
                    w_oJour = w_oJourType.GetIntervalles(DateTime.MinValue);
                else
                    w_oJour = new claAppCollectionIntervalCalendrier(DateTime.MinValue);
                w_oJour.Calcul(false);
                _lstJoursTypes.Add(p_strCodeJour, w_oJour);
            }
            return w_oJour;
        }

        private claAppGestionCalendrier f_Calendrier(string p_strCode)
        {
            if (!_lstCalendriers.TryGetValue(p_strCode, out claAppGestionCalendrier w_oCalendrier))
            {
                w_oCalendrier = new claAppGestionCalendrier(_oPlanning.Bag, _oPlanning) { Lecture_Seule = true };
                w_oCalendrier.Charger(p_strCode);
                _lstCalendriers.Add(p_strCode, w_oCalendrier);
                _lstSemaines.Add(p_strCode, new SortedList<string, claAppGestionSemaine>());
            }
            return w_oCalendrier;
        }
    }
}
