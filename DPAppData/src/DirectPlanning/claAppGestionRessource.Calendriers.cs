namespace DirectPlanning
{
    public partial class claAppGestionRessource
    {
        /// <summary>
        /// Reprend dans le calendrier de la ressource l'année p_Annee de p_oSource (semaine type
        /// annuelle, semaines hebdomadaires, jours imposés et fériés). Une ressource sans
        /// calendrier reçoit le sien, de code son code ressource.
        /// </summary>
        public bool Copie_Calendrier(claAppGestionCalendrier p_oSource, short p_Annee)
        {
            if (!EstCharger || Lecture_Seule || p_oSource == null || !p_oSource.EstCharger)
                return false;
            if (string.IsNullOrEmpty(Enregistrement.COD_CALENDRIER))
                Enregistrement.COD_CALENDRIER = Enregistrement.COD_RESSOURCE;
            claAppGestionCalendrier w_oCalendrier = new claAppGestionCalendrier(_oBag, _oPlanning);
            if (!w_oCalendrier.Charger(Enregistrement.COD_CALENDRIER) && !w_oCalendrier.Ajouter(Enregistrement.COD_CALENDRIER))
                return false;
            sOptionsCopie w_Options = default;
            w_Options.Defaut();
            bool w_blnCopie = w_oCalendrier.Copier_Annee(p_oSource, p_Annee, w_Options);
            _oPlanning.Reinitialise_Calendriers();
            return w_blnCopie;
        }
    }
}
