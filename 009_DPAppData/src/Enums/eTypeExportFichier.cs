namespace DirectPlanning
{
    /// <summary>Format d'export d'une liste ou d'une grille, tel que les écrans le traitent.</summary>
    public enum eTypeExportFichier
    {
        /// <summary>Classeur OpenXML écrit sans dialogue dans Mes documents (nom horodaté), puis ouvert.</summary>
        Excel = 0,
        /// <summary>Classeur OpenXML dans le fichier choisi.</summary>
        XLSX = 1,
        /// <summary>Texte séparé par des points-virgules.</summary>
        CsvFR = 2,
        /// <summary>Texte séparé par des virgules.</summary>
        CsvEN = 3,
        /// <summary>Texte séparé par des tabulations.</summary>
        CSV_Separateur_Tabulation = 4,
        /// <summary>Texte séparé par des barres verticales.</summary>
        CsvASCII = 5,
    }
}
