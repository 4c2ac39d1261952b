namespace DirectPlanning
{
    public enum eTypeActionModification
    {
        Ajout = 0,
        Modification = 1,
        Supprimer = 2,
        CreerObjet = 3,
        ModifierObjet = 4,
        tmDesactivation = 5,
        tmAcquitter = 6,
        Coller = 7,
        Affectationressource = 8,
        ModifierValeur = 9,
        MiseAJour = 10,
    }
}
