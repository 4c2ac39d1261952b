namespace DirectPlanning
{
    public partial class claAppGestionRessource
    {
        private claAppGestionCalendrier _oCalendrier;

        /// <summary>
        /// L'information process N°p_NumInfoProcess est active sur la ressource : configurée dans le
        /// planning et choisie pour la ressource (Maj_Info_Process).
        /// </summary>
        public bool Est_Information_Process_Active_Sur_Ressource(short p_NumInfoProcess)
        {
            return EstCharger && _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Rows.Find(p_NumInfoProcess) != null
                && _oPlanning.dsRessource.RESSOURCE_INFO_PROCESS.Rows.Find(new object[] { Code_Ressource, p_NumInfoProcess }) != null;
        }

        /// <summary>Calendrier de la ressource (COD_CALENDRIER), rechargé à chaque lecture ; non chargé s'il n'existe pas.</summary>
        public claAppGestionCalendrier Calendrier
        {
            get
            {
                if (_oCalendrier == null)
                {
                    _oCalendrier = new claAppGestionCalendrier(_oBag, _oPlanning) { Lecture_Seule = Lecture_Seule };
                }

                if (!EstCharger || !_oCalendrier.Charger(Enregistrement.COD_CALENDRIER))
                {
                    _oCalendrier.Decharger();
                }

                return _oCalendrier;
            }
        }
    }
}
