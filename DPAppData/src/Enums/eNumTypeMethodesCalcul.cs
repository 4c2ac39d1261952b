/*
 * Has a single member, COULEURS, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eNumTypeMethodesCalcul
    {
        COULEURS = 0,
    }
}
