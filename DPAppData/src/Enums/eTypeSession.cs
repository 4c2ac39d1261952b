/*
 * Has a single member, Demarrage_Normal, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eTypeSession
    {
        Demarrage_Normal = 0,
    }
}
