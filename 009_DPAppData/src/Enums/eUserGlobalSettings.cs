namespace DirectPlanning
{
    public enum eUserGlobalSettings
    {
        usetFolderLoad = 0,
        usetHost = 1,
        eDernierRepertoire = 2,
        DefaultSpreadsheet = 3,
        RepertoireImportExport = 4,
        AXE_OpenOfficeUtilise = 5,
        CHOIX_TABLEUR = 6,
        DernierOrdinateurSelectionne = 7,
        PREFERENCE_TABLEURAUTO = 8,
        AppLanguage = 9,
        ControlerLesMisesAJour = 10,
        GetDernierPlanningAuDémarrage = 11,
        Multi_Ecran = 12,
        OpenOfficeDateDefaultFormat = 13,
        SpreadsheetDateDefaultFormat = 14,
        StartApp_ScreenselectedArea = 15,
        USER_CONFIG_AFFICHER_MENU_DEVELOPPEMENT = 16,
        BoolGlobalMajAuto = 17,
        DateFormatExcel = 18,
        DateFormatOpenOffice = 19,
        LANGUE = 20,
        OuvrirBaseRecente = 21,
        Tab_Langue = 22,
        UTILISATION_AVERTIS = 23,
        _9___Valeur = 24,
    }
}
