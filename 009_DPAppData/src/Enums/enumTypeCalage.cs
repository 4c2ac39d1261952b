namespace DirectPlanning
{
    public enum enumTypeCalage
    {
        DROITE = 0,
        GAUCHE = 1,
        RIEN = 2,
    }
}
