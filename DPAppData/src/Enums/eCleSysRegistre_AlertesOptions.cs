/*
 * Four option keys numbered 0 to 3 in declaration order.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistre_AlertesOptions
    {
        CYCLES_EXCLUS = 0,
        DATE_LIMITE = 1,
        DATE_LIMITE_DATE = 2,
        SUPPRIMEES_EXCLUES = 3,
    }
}
