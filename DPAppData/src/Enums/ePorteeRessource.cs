/*
 * Sixteen scopes numbered 0 to 15. GROUPE is zero, so an unset field reads as GROUPE, while Defaut
 * is 9 and AUCUNE is 2.
 */
namespace DirectPlanning
{
    public enum ePorteeRessource
    {
        GROUPE = 0,
        Ressource = 1,
        AUCUNE = 2,
        DOSSIER_COURANT = 3,
        Global = 4,
        Ressource_Groupe = 5,
        Code_Place = 6,
        Code_Ressource = 7,
        Collaborateur = 8,
        Defaut = 9,
        DesMembres = 10,
        Groupes_et_Ressources = 11,
        Ressource_Select = 12,
        Ressource_Toutes = 13,
        SansRessource = 14,
        Toutes = 15,
    }
}
