/*
 * Two members: Jour_Type is zero and Semaine_Type is one.
 */
namespace DirectPlanning
{
    public enum eTypeEmploi
    {
        Jour_Type = 0,
        Semaine_Type = 1,
    }
}
