/*
 * Carries one computed calendar week as event arguments: the calendar name, a time-scale flag and
 * the bounds of the cycle it belongs on. All values are set once in the constructor and are
 * read-only afterward.
 */
using System;

namespace DirectPlanning.AppLayer
{
    /// <summary>Une semaine calculée d'un calendrier, à poser sur le cycle [DebutCycle, FinCycle[ (ClaAppPlanning.ChargementSemaine).</summary>
    public class EventCalendrier : EventArgs
    {
        public EventCalendrier(string p_strCalendrier, claAppSemaineCalendrier p_Semaine, bool p_blnEchelleDesTemps, DateTime p_dteDebutCycle, DateTime p_dteFinCycle)
        {
            Calendrier = p_strCalendrier;
            Semaine_Calendrier = p_Semaine;
            EchelleDesTemps = p_blnEchelleDesTemps;
            DebutCycle = p_dteDebutCycle;
            FinCycle = p_dteFinCycle;
        }

        public string Calendrier { get; }

        public claAppSemaineCalendrier Semaine_Calendrier { get; }

        public bool EchelleDesTemps { get; }

        public DateTime DebutCycle { get; }

        public DateTime FinCycle { get; }
    }
}
