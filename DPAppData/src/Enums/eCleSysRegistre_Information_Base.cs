/*
 * The numbering has gaps: no member takes 1, 12, 14 or 15, and eSys_Base_NomBase sits at 16. A
 * stored 1, for example, maps to no named key.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistre_Information_Base
    {
        Description = 0,
        Version_Base = 2,
        Nom_Planning = 3,
        Date_Creation = 4,
        Date_Dernier_Enregistrement = 5,
        Date_Derniere_Modification = 6,
        DerniereActualisation = 7,
        InformationBase_Nom_Logiciel = 8,
        Nb_Fois_Ouvert = 9,
        Num_Dossier = 10,
        User_Dernier_Propietaire = 11,
        Version_Produit = 13,
        eSys_Base_NomBase = 16,
    }
}
