namespace DirectPlanning
{
    public enum eCleSysRegistreUtilisateur_Fenetre_Detail_Tache
    {
        DernierCodeSelect = 0,
        DernierTypeSelect = 1,
        DETAIL_TACHE_SEL_ENTITE = 2,
        DETAIL_TACHE_SEL_TYPE_ENTITE = 3,
        Page_Ouverture = 4,
    }
}
