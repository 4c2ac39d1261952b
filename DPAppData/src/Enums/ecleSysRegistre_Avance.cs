/*
 * Two keys: AutoriseMemoNom is zero and AutoriseMemoPassword is one.
 */
namespace DirectPlanning
{
    public enum ecleSysRegistre_Avance
    {
        AutoriseMemoNom = 0,
        AutoriseMemoPassword = 1,
    }
}
