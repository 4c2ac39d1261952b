/*
 * Has a single member, classique, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eNumTypeContexteMethode
    {
        classique = 0,
    }
}
