/*
 * Three keys, Cle25, Cle26 and Cle27, hold the values 0, 1 and 2.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistre_Alertes
    {
        Cle25 = 0,
        Cle26 = 1,
        Cle27 = 2,
    }
}
