namespace DirectPlanning
{
    public enum eCleSysRegistre_Ordonnancement_V3
    {
        ALPHA_CMAX = 0,
        ALPHA_ETI = 1,
        ALPHA_EUI = 2,
        ALPHA_LMAX = 3,
        AFFECTATION_AUTOMATIQUE_MACHINE = 4,
        Affectation_Flexible = 5,
        Critere_Cmax = 6,
        Critere_ETI = 7,
        Critere_EUi = 8,
        Critere_Lmax = 9,
        LIMITER_NOMBRE_SOLUTION = 10,
        Limiter_Solutions = 11,
        NOMBRE_SOLUTION = 12,
        Nombre_Solutions = 13,
        Poids_Cmax = 14,
        Poids_ETi = 15,
        Poids_EUi = 16,
        Poids_Lmax = 17,
    }
}
