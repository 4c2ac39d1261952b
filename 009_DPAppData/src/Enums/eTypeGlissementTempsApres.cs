namespace DirectPlanning
{
    public enum eTypeGlissementTempsApres
    {
        JOURS = 0,
        SEMAINES = 1,
    }
}
