namespace DirectPlanning
{
    /// <summary>Unité d'une date du calcul des besoins comptée depuis une autre (rang dans sa liste + 1).</summary>
    public enum eTypeGlissementTempsApres
    {
        JOURS = 1,
        SEMAINES = 2,
    }
}
