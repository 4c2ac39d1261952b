/*
 * Actions numbered 1 to 11. No member is zero, yet zero is what an unset field of this type holds.
 */
namespace DirectPlanning
{
    public enum eTypeActionModification
    {
        Ajout = 1,
        Modification = 2,
        Supprimer = 3,
        CreerObjet = 4,
        ModifierObjet = 5,
        tmDesactivation = 6,
        tmAcquitter = 7,
        Coller = 8,
        Affectationressource = 9,
        ModifierValeur = 10,
        MiseAJour = 11,
    }
}
