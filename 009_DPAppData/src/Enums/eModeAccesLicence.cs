namespace DirectPlanning
{
    public enum eModeAccesLicence
    {
        ModeSauvegarde = 0,
    }
}
