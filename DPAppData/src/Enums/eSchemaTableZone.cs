/*
 * Has a single member, Marqueur, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eSchemaTableZone
    {
        Marqueur = 0,
    }
}
