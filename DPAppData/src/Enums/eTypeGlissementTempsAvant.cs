namespace DirectPlanning
{
    /// <summary>Unité d'une date du calcul des besoins comptée depuis une autre (rang dans sa liste + 1).</summary>
    public enum eTypeGlissementTempsAvant
    {
        JOURS = 1,
        SEMAINES = 2,
    }
}
