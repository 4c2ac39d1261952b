namespace DirectPlanning
{
    /// <summary>Format d'export d'une liste ou d'une grille, tel que les écrans le traitent.</summary>
    public enum eTypeExportFichier
    {
        /// <summary>Classeur OpenXML écrit sans dialogue dans Mes documents (nom horodaté), puis ouvert.</summary>
        [claEnumAcces.Visible, claEnumAcces.Source("xlsx"), claEnumAcces.Description("Classeur Excel"), claEnumAcces.ImageCritere("fichier_Excel16")]
        Excel = 0,
        /// <summary>Classeur OpenXML dans le fichier choisi.</summary>
        [claEnumAcces.Visible, claEnumAcces.Source("xlsx"), claEnumAcces.Description("Classeur Excel (*.xlsx)"), claEnumAcces.ImageCritere("fichier_Excel16")]
        XLSX = 1,
        /// <summary>Texte séparé par des points-virgules.</summary>
        [claEnumAcces.Visible, claEnumAcces.Source("csv"), claEnumAcces.Description("Fichier CSV, séparateur point-virgule (*.csv)"), claEnumAcces.ImageCritere("fichier_csv16")]
        CsvFR = 2,
        /// <summary>Texte séparé par des virgules.</summary>
        [claEnumAcces.Visible, claEnumAcces.Source("csv"), claEnumAcces.Description("Fichier CSV, séparateur virgule (*.csv)"), claEnumAcces.ImageCritere("fichier_csv16")]
        CsvEN = 3,
        /// <summary>Texte séparé par des tabulations.</summary>
        [claEnumAcces.Visible, claEnumAcces.Source("txt"), claEnumAcces.Description("Fichier texte, séparateur tabulation (*.txt)"), claEnumAcces.ImageCritere("fichier_csv16")]
        CSV_Separateur_Tabulation = 4,
        /// <summary>Texte séparé par des barres verticales (export de la charge seulement : absent des menus).</summary>
        [claEnumAcces.Source("csv"), claEnumAcces.Description("Fichier CSV, séparateur barre verticale (*.csv)")]
        CsvASCII = 5,
    }
}
