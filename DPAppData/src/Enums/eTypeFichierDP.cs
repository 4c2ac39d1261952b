/*
 * Has a single member, Sauvegarde, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eTypeFichierDP
    {
        Sauvegarde = 0,
    }
}
