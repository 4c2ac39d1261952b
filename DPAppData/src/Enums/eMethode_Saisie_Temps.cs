/*
 * Has a single member, Standard, at zero. This enum is separate from eMethodeSaisieTemps.
 */
namespace DirectPlanning
{
    public enum eMethode_Saisie_Temps
    {
        Standard = 0,
    }
}
