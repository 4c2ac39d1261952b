/*
 * Seven day kinds numbered 0 to 6, with Exceptionnel as the zero value.
 */
namespace DirectPlanning
{
    public enum eJourType
    {
        Exceptionnel = 0,
        Habituel = 1,
        Ferie = 2,
        Horaires = 3,
        Decalage = 4,
        HORAIRE_SPECIFIQUE = 5,
        Type = 6,
    }
}
