namespace DirectPlanning
{
    /// <summary>
    /// Intervalle d'une journée de calendrier, en minutes depuis le minuit du jour (1440 = minuit suivant ;
    /// une faction de nuit peut aller au-delà) : travaillé ou non, et pour un non travaillé, pause ou non.
    /// </summary>
    public class claAppIntervalCalendrier
    {
        public claAppIntervalCalendrier(bool p_blnTravailler, int p_intDebut, int p_intFin, bool p_blnPause = false)
        {
            Travailler = p_blnTravailler;
            Debut = p_intDebut;
            Fin = p_intFin;
            EstPause = p_blnPause;
        }

        public bool Travailler { get; }

        public int Debut { get; }

        public int Fin { get; }

        /// <summary>Vrai pour une pause d'une faction (temps non travaillé au milieu d'une faction).</summary>
        public bool EstPause { get; }
    }
}
