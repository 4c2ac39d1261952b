/*
 * Two modes: Partielle is zero and Selection is one.
 */
namespace DirectPlanning
{
    public enum eModeRestrictionAffichage
    {
        Partielle = 0,
        Selection = 1,
    }
}
