namespace DirectPlanning
{
    /// <summary>Tableur choisi par l'utilisateur pour les exports (eUserGlobalSettings.CHOIX_TABLEUR).</summary>
    public enum eTypeTableurExport
    {
        Excel = 0,
        OpenOffice = 1,
    }
}
