namespace DirectPlanning
{
    public enum eAlerte_Tache
    {
        Commentaire_Manquant = 0,
    }
}
