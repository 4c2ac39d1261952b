/*
 * Has a single member, UNKNOWN, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eTypePlugin
    {
        UNKNOWN = 0,
    }
}
