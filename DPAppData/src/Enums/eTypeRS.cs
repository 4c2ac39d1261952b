/*
 * Three kinds numbered 0 to 2, with Aucun as the zero value.
 */
namespace DirectPlanning
{
    public enum eTypeRS
    {
        Aucun = 0,
        Ressource_Quantitative = 1,
        tRSTous = 2,
    }
}
