/*
 * Four statuses numbered 0 to 3, with Commencer as the zero value.
 */
namespace DirectPlanning
{
    public enum eStatutTache
    {
        Commencer = 0,
        NonCommence = 1,
        Terminer = 2,
        Verrouiller = 3,
    }
}
