/*
 * Holds a single key, MessageNePasAfficher, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistre_Export
    {
        MessageNePasAfficher = 0,
    }
}
