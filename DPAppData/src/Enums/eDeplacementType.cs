/*
 * Two kinds: RESSOURCE is zero and TACHE is one.
 */
namespace DirectPlanning
{
    public enum eDeplacementType
    {
        RESSOURCE = 0,
        TACHE = 1,
    }
}
