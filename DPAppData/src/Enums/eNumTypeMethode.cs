/*
 * Has a single member, couleurPerso, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eNumTypeMethode
    {
        couleurPerso = 0,
    }
}
