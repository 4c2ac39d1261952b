namespace DirectPlanning
{
    public enum eCleCriteresRapides
    {
        Cle_Statut = 0,
        Special = 1,
        ChVue_CModeAff = 2,
        ChVue_Filtrer = 3,
        ChVue_Trier = 4,
        CrVi_DenutionRessourceMemeApres = 5,
        CrVi_DenutionRessourceMememe = 6,
        Groupe_Projet = 7,
        ImportModification = 8,
        NumerotationRessourceMemeApres = 9,
        Resource = 10,
        SupprimeARelancer = 11,
    }
}
