/*
 * Two request kinds: Min is zero and Tache_Principale_Et_Enfant is one.
 */
namespace DirectPlanning
{
    public enum eDemandeRequeteSQL
    {
        Min = 0,
        Tache_Principale_Et_Enfant = 1,
    }
}
