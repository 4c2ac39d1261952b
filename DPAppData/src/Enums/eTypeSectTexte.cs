/*
 * Has a single member, Assistant, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eTypeSectTexte
    {
        Assistant = 0,
    }
}
