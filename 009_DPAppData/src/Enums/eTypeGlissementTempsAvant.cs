namespace DirectPlanning
{
    public enum eTypeGlissementTempsAvant
    {
        JOURS = 0,
        SEMAINES = 1,
    }
}
