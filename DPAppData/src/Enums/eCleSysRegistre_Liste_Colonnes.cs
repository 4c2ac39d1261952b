/*
 * Three keys numbered 0 to 2 in declaration order.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistre_Liste_Colonnes
    {
        ListeEntitesValeur1 = 0,
        Largeurs = 1,
        RESSOURCE_ENTETE = 2,
    }
}
