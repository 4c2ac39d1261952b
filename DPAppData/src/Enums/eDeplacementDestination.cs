/*
 * Eight destinations numbered 0 to 7. PRECEDENTE and SUIVANTE are distinct from Precedent and
 * Suivant and have different numbers.
 */
namespace DirectPlanning
{
    public enum eDeplacementDestination
    {
        PRECEDENTE = 0,
        SUIVANTE = 1,
        DERNIERE = 2,
        PREMIERE = 3,
        Deplace = 4,
        NEUTRE = 5,
        Precedent = 6,
        Suivant = 7,
    }
}
