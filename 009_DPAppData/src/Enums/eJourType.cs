namespace DirectPlanning
{
    public enum eJourType
    {
        Exceptionnel = 0,
        Decalage = 1,
        Horaires = 2,
        Ferie = 3,
        Habituel = 4,
        HORAIRE_SPECIFIQUE = 5,
        Type = 6,
    }
}
