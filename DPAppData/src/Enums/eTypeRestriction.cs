/*
 * Has a single member, Aucunes_Restrictions, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eTypeRestriction
    {
        Aucunes_Restrictions = 0,
    }
}
