
/*
 * Enumerates five status values with fixed numbers; zero, the default value, is Actif.
 */
namespace VelneTro.AppLayer
{
    public enum eStatutEvidence
    {
        Actif = 0,
        Inactif = 1,
        Suspendu = 2,
        Vide = 3,
        Afficher = 4
    }

}
