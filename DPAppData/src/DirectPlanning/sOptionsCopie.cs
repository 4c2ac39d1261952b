namespace DirectPlanning
{
    /// <summary>Ce que reprend le collage d'un calendrier : semaines type et annuelle, horaires imposés, jours fériés.</summary>
    public struct sOptionsCopie
    {
        public bool blnSemaineHebdo;
        public bool blnSemaineAnnuelle;
        public bool blnJoursExceptionnels;
        public bool blnJoursFeries;

        /// <summary>Options par défaut : tout est copié.</summary>
        public void Defaut()
        {
            blnSemaineHebdo = true;
            blnSemaineAnnuelle = true;
            blnJoursExceptionnels = true;
            blnJoursFeries = true;
        }
    }
}
