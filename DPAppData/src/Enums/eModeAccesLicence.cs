/*
 * Two modes: ModeSauvegarde is zero and ModeConsultation is one.
 */
namespace DirectPlanning
{
    public enum eModeAccesLicence
    {
        ModeSauvegarde = 0,
        ModeConsultation = 1,
    }
}
