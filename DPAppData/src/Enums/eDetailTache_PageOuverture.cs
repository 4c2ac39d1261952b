/*
 * Has a single member, Realise, which is zero and so is what an unset field holds.
 */
namespace DirectPlanning
{
    public enum eDetailTache_PageOuverture
    {
        Realise = 0,
    }
}
