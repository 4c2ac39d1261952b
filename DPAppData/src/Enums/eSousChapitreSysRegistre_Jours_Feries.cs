/*
 * Two members: PAYS_DEFINITIONS is zero and CHARGEMENT is one.
 */
namespace DirectPlanning
{
    public enum eSousChapitreSysRegistre_Jours_Feries
    {
        PAYS_DEFINITIONS = 0,
        CHARGEMENT = 1,
    }
}
