/*
 * Has a single member, Defaut, which is zero and so is what an unset field holds.
 */
namespace DirectPlanning
{
    public enum eEtat_Alerte
    {
        Defaut = 0,
    }
}
