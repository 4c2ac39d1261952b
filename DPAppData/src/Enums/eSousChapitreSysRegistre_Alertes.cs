/*
 * Has a single member, GENERALES, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eSousChapitreSysRegistre_Alertes
    {
        GENERALES = 0,
    }
}
