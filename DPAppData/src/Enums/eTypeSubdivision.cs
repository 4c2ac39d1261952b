/*
 * Eight members numbered 0 to 7. Fractionner, Scinder and Diviser are separate values: 0, 2 and 4.
 */
namespace DirectPlanning
{
    public enum eTypeSubdivision
    {
        Fractionner = 0,
        ProdOmnibus = 1,
        Scinder = 2,
        Avant = 3,
        Diviser = 4,
        SubDiviserTache_En_2Taches = 5,
        SubDiviserTache_En_2TachesPourcentage = 6,
        jour = 7,
    }
}
