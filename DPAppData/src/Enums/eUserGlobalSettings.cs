/*
 * Global user setting keys numbered 0 to 22 in declaration order, without gaps.
 */
namespace DirectPlanning
{
    public enum eUserGlobalSettings
    {
        usetFolderLoad = 0,
        usetHost = 1,
        eDernierRepertoire = 2,
        AppLanguage = 3,
        DefaultSpreadsheet = 4,
        RepertoireImportExport = 5,
        /// <summary>
        /// AXE_OpenOfficeUtilise, CHOIX_TABLEUR, DefaultSpreadsheet and PREFERENCE_TABLEURAUTO are
        /// four separate keys. The same holds for OpenOfficeDateDefaultFormat (9) and
        /// SpreadsheetDateDefaultFormat (11).
        /// </summary>
        AXE_OpenOfficeUtilise = 6,
        CHOIX_TABLEUR = 7,
        DernierOrdinateurSelectionne = 8,
        OpenOfficeDateDefaultFormat = 9,
        PREFERENCE_TABLEURAUTO = 10,
        SpreadsheetDateDefaultFormat = 11,
        ControlerLesMisesAJour = 12,
        /// <summary>
        /// GetDernierPlanningAuDémarrage has a non-ASCII character in its identifier.
        /// </summary>
        GetDernierPlanningAuDémarrage = 13,
        Multi_Ecran = 14,
        StartApp_ScreenselectedArea = 15,
        USER_CONFIG_AFFICHER_MENU_DEVELOPPEMENT = 16,
        BoolGlobalMajAuto = 17,
        OuvrirBaseRecente = 18,
        UTILISATION_AVERTIS = 19,
        /// <summary>
        /// _9___Valeur holds 20, not 9; the digit in its name is not its value.
        /// </summary>
        _9___Valeur = 20,
        /// <summary>Adresse du serveur des bases de plannings de ce poste.</summary>
        Adresse_Serveur_Bases = 21,
        /// <summary>Port du serveur des bases de plannings.</summary>
        Port_Serveur_Bases = 22,
    }
}
