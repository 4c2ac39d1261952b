/*
 * Five keys numbered 0 to 4 in declaration order, starting with NEW_HEIGHT.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache
    {
        NEW_HEIGHT = 0,
        NEW_WIDTH = 1,
        X = 2,
        Y = 3,
        STATE = 4,
    }
}
