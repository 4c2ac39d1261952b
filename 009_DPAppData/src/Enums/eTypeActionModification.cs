namespace DirectPlanning
{
    public enum eTypeActionModification
    {
        Ajout = 1,
        Modification = 2,
        Supprimer = 3,
        CreerObjet = 0,
        ModifierObjet = 4,
        tmDesactivation = 5,
        tmAcquitter = 6,
        Coller = 7,
        Affectationressource = 8,
        ModifierValeur = 9,
        MiseAJour = 10,
    }
}
