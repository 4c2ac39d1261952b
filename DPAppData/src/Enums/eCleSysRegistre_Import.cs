/*
 * Nine keys numbered 0 to 8. MessageNePasAfficher is 7 here, against 0 in eCleSysRegistre_Export
 * and 4 in eCleSysRegistre_Backup.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistre_Import
    {
        ImportUtilise = 0,
        RepertoireImport = 1,
        DelaiEpurationImport = 2,
        DossierMontage = 3,
        EpurationImport = 4,
        FLAG_ACTIF_IMPORT = 5,
        LASTIMPORT_ACTIF = 6,
        MessageNePasAfficher = 7,
        Stop = 8,
    }
}
