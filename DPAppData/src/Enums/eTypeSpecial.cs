/*
 * Five kinds numbered 0 to 4, with InformationTache as the zero value.
 */
namespace DirectPlanning
{
    public enum eTypeSpecial
    {
        InformationTache = 0,
        ConfigEntite = 1,
        ConfigInfoProcess = 2,
        RessourceGenericOrTechno = 3,
        Import = 4,
    }
}
