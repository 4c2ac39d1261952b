namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning
    {
        private claAppChronoDP _oChrono;

        /// <summary>Temps de travail des calendriers du planning.</summary>
        public claAppChronoDP Chrono => _oChrono ?? (_oChrono = new claAppChronoDP(this));

        /// <summary>Oublie le temps de travail calculé : les calendriers ont été modifiés.</summary>
        public void Reinitialise_Calendriers()
        {
            Chrono.Reinitialiser();
        }
    }
}
