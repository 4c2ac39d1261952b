/*
 * Declared in descending order, 2, 1, 0, with RIEN as the zero value.
 */
namespace DirectPlanning
{
    public enum enumTypeCalage
    {
        DROITE = 2,
        GAUCHE = 1,
        RIEN = 0,
    }
}
