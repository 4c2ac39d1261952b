namespace DirectPlanning
{
    public enum eCleSysRegistre_Ordonnancement_V3
    {
        ALPHA_CMAX = 0,
        ALPHA_ETI = 1,
        ALPHA_EUI = 2,
        ALPHA_LMAX = 3,
        AFFECTATION_AUTOMATIQUE_MACHINE = 4,
        LIMITER_NOMBRE_SOLUTION = 10,
        NOMBRE_SOLUTION = 12,
        // The names the scheduling screen saves its options under (fm_enregistrerSession); it reads them under the names above.
        Affectation_Flexible = AFFECTATION_AUTOMATIQUE_MACHINE,
        Limiter_Solutions = LIMITER_NOMBRE_SOLUTION,
        Nombre_Solutions = NOMBRE_SOLUTION,
        Poids_Cmax = ALPHA_CMAX,
        Poids_ETi = ALPHA_ETI,
        Poids_EUi = ALPHA_EUI,
        Poids_Lmax = ALPHA_LMAX,
    }
}
