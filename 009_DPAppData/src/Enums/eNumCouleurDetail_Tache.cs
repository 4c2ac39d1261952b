namespace DirectPlanning
{
    public enum eNumCouleurDetail_Tache
    {
        Nom_Tache_bis = 0,
    }
}
