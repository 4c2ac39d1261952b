/*
 * Has a single member, Case_CoucheOnOff, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eTypeMarqueur
    {
        Case_CoucheOnOff = 0,
    }
}
