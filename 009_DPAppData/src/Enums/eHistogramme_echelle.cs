namespace DirectPlanning
{
    public enum eHistogramme_echelle
    {
        Jour = 0,
        Mois = 1,
        Semaine = 2,
    }
}
