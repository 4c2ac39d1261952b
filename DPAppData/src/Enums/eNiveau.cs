/*
 * Has a single member, Tous_Droits, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eNiveau
    {
        Tous_Droits = 0,
    }
}
