/*
 * Five keys numbered 0 to 4, with BackupUtilise as the zero value.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistre_Backup
    {
        BackupUtilise = 0,
        RepertoireBackup = 1,
        DelaiEpuration = 2,
        EpurationBackup = 3,
        MessageNePasAfficher = 4,
    }
}
