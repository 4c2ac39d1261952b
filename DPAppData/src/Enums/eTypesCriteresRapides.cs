/*
 * Criterion types numbered 0 to 14, with no member at 8 or 12.
 */
namespace DirectPlanning
{
    public enum eTypesCriteresRapides
    {
        Alerts = 0,
        ConfiguratedSearch = 1,
        EvidenceClassique = 2,
        EvidenceFastForward = 3,
        FriseRepos = 4,
        TravailRealiseFrise = 5,
        AUCUN = 6,
        Charge_Reference = 7,
        /// <summary>
        /// DataSet refers forward to Sectioning and so equals 13. NumerotationRessourceMemeApres
        /// equals ConfiguratedSearch, which is 1, so each pair shares one number.
        /// </summary>
        DataSet = Sectioning,
        Direct = 9,
        Entite = 10,
        LibreEnfant = 11,
        NumerotationRessourceMemeApres = ConfiguratedSearch,
        Sectioning = 13,
        UserControlLine = 14,
    }
}
