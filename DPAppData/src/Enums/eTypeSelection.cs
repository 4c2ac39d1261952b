/*
 * Three selection kinds numbered 0 to 2, starting with Aucune_selection.
 */
namespace DirectPlanning
{
    public enum eTypeSelection
    {
        Aucune_selection = 0,
        Tache_Unique = 1,
        Taches_Multiples = 2,
    }
}
