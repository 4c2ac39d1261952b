/*
 * Two members: Base is zero and Add_Info_1 is one.
 */
namespace DirectPlanning
{
    public enum eSousChapitreSysRegistre_Information
    {
        Base = 0,
        Add_Info_1 = 1,
    }
}
