namespace DirectPlanning
{
    public enum eCleSysRegistreUtilisateur_Fenetre_Detail_Tache
    {
        DernierCodeSelect = 0,
        DernierTypeSelect = 2,
        DETAIL_TACHE_SEL_ENTITE = 4,
        DETAIL_TACHE_SEL_TYPE_ENTITE = 5,
        Page_Ouverture = 1,
    }
}
