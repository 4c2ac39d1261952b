namespace DirectPlanning
{
    public enum eTypeExportFichier
    {
        Excel = 0,
        XLSX = 1,
        CsvFR = 2,
        Excel_Classique = 3,
        XLS = 4,
        CsvASCII = 5,
        CsvEN = 6,
        Openxml = 7,
        TableurPremier = 8,
        _0___Tableur = 9,
        CSV = 10,
        CSV_COMMA = 11,
        CSV_SEMICOLON = 12,
        CSV_Separateur_Ptvirgule = 13,
        CSV_Separateur_Tabulation = 14,
        CSV_Separateur_Virgule = 15,
        CSV_TAB = 16,
        CSV_Virgule = 17,
        Excel2007 = 18,
        Openxml_CustomPath = 19,
        PipeText = 20,
        Tabulation = 21,
        TextPointVirgule = 22,
        TextVirgule = 23,
    }
}
