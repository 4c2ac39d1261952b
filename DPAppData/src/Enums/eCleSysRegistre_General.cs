/*
 * Two keys: Pays_Telephone is zero and CLE_01 is one.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistre_General
    {
        Pays_Telephone = 0,
        CLE_01 = 1,
    }
}
