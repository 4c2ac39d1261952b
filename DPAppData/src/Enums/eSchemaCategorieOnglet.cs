/*
 * Has a single member, LISTE_TACHES, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eSchemaCategorieOnglet
    {
        LISTE_TACHES = 0,
    }
}
