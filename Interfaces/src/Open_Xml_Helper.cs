using System;
using System.IO;
using System.Linq;
using System.Drawing;
using ClosedXML;
using ClosedXML.Excel;

namespace Interfaces
{
    /// <summary>
    /// Définit les styles pour le cadre
    /// </summary>
    public enum eStyleCadre
    {
        ///Ligne continue et fine
        Thin,
        ///Ligne continue et moyenne
        Medium,
        ///Ligne continue et épaisse
        Thick,
        ///Ligne en pointillés et fine
        Hair,
        ///Ligne en pointillés petits
        Dotted,
        ///Ligne en pointillés gros
        DashDot,
        ///Ligne double
        Double,
        ///Ligne de points
        Dash,
        ///Plusieurs points
        DashDotDot,
        ///Un type de ligne midium dot
        MediumDashDot,
        ///Un type de ligne Medium dash dot dot
        MediumDashDotDot,
        ///Un type de ligne Medium dashed
        MediumDashed,
        ///Un type de ligne Slanted dash dot
        SlantedDashDot,
    }

    /// <summary>
    /// Définit les cadres qui peuvent être appliqués
    /// </summary>
    public enum eCadre
    {
        ///Haut du rang
        Top,
        ///Le bas du rang
        Bottom,
        ///La gauche du rang
        Left,
        ///La droite du rang
        Right,
        ///En haut à gauche du rang
        DiagonalDown,
        ///En haut à droite du rang
        DiagonalUp,
        ///Toutes les bordures du rang
        All
    }

    /// <summary>
    /// Gère un classeur OpenXML
    /// </summary>
    public class Open_Xml_Helper
    {   

        #region Attributs

        /// <summary>
        /// Shared range wrapper handed out through Selection_Courante. It is kept in step with
        /// _SelectionCourante by every method that changes the selection.
        /// </summary>
        private Open_Xml_Range _SelectionHelper;
        
        #endregion

        #region Attributs privés
        private XLWorkbook _ClasseurCourant;
        private IXLWorksheet _FeuilleCourante;
        private IXLRange _SelectionCourante;
        /// <summary>
        /// True while the workbook has never been saved to disk. Enregistrer_Classeur then uses
        /// SaveAs with its new-file checks instead of Save.
        /// </summary>
        private bool _blnNouveau;
        /// <summary>
        /// Path of the file the workbook is bound to. It is empty for a new, unsaved workbook, and
        /// it decides whether a save goes through Save or through SaveAs.
        /// </summary>
        private string _strCheminCourant;
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur pour Open_Xml_Helper
        /// </summary>
        public Open_Xml_Helper()
        {
            _ClasseurCourant = null;
            _FeuilleCourante = null;
            _SelectionCourante = null;
            _blnNouveau = false;
            _strCheminCourant = string.Empty;
            // Created once and reused, so a reference a script got from Selection_Courante keeps
            // following later selections.
            _SelectionHelper = new Open_Xml_Range();
        }

        #endregion

        #region Propriétés publiques

        /// <summary>
        /// Selection courante
        /// </summary>
        public Open_Xml_Range Selection_Courante
        {
            get
            {
                return _SelectionHelper;
            }
        }

        #endregion

        #region Classeur

        /// <summary>
        /// Créer un classeur
        /// </summary>
        public bool Creer_Classeur()
        {
            try
            {
                // Replaces any open workbook in memory without saving it.
                _ClasseurCourant = new XLWorkbook();
                _strCheminCourant = string.Empty;
                _blnNouveau = true;
            }
            catch
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Créer un classeur
        /// </summary>
        /// <returns>Succès ?</returns>
        public bool Creer_Classeur(string p_strChemin, string p_strNom)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(p_strChemin))
                {
                    return false;
                }

                if (string.IsNullOrWhiteSpace(p_strNom))
                {
                    return false;
                }

                // GetFileName keeps only the last path segment, so the extension test applies to
                // the file name. For example, "rapport" becomes "rapport.xlsx", while
                // "rapport.xls" is left as is.
                if (string.IsNullOrWhiteSpace(Path.GetExtension(Path.GetFileName(p_strNom))))
                {
                    p_strNom += ".xlsx";
                }

                // The combined path goes through the single-path overload, which refuses to
                // overwrite an existing file.
                return Creer_Classeur(Path.Combine(p_strChemin, p_strNom));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Créer un classeur
        /// </summary>
        public bool Creer_Classeur(string p_strChemin)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(p_strChemin))
                {
                    return false;
                }

                // Order matters: the new in-memory workbook sets _blnNouveau, so the save below
                // takes the SaveAs path with the existence checks.
                if (Creer_Classeur() == false)
                {
                    return false;
                }

                // A workbook cannot be written without at least one worksheet.
                if (Creer_Feuille("Feuil1") == false)
                {
                    return false;
                }

                if (Enregistrer_Classeur(p_strChemin) == false)
                {
                    return false;
                }

                // Assigned only after a successful save, so a failed creation leaves the path
                // empty. The in-memory workbook still exists in that case.
                _strCheminCourant = p_strChemin;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Charger un classeur
        /// </summary>
        public bool Charger_Classeur(string p_strChemin)
        {
            // Exceptions from opening the file (missing file, invalid format) are not caught here
            // and reach the caller.
            _ClasseurCourant = new XLWorkbook(p_strChemin);
            _strCheminCourant = p_strChemin;
            _blnNouveau = false;
            return true;
        }

        /// <summary>
        /// Enregistrer le classeur
        /// </summary>
        public bool Enregistrer_Classeur(string p_strChemin, string p_strNom)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(p_strChemin))
                {
                    return false;
                }
                if (string.IsNullOrWhiteSpace(p_strNom))
                {
                    return false;
                }
                // Same extension rule as creation: a missing extension becomes ".xlsx".
                if (string.IsNullOrWhiteSpace(Path.GetExtension(p_strNom)))
                {
                    p_strNom += ".xlsx";
                }
                return Enregistrer_Classeur(Path.Combine(p_strChemin, p_strNom));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Enregistrer le classeur
        /// </summary>
        public bool Enregistrer_Classeur(string p_strChemin)
        {
            try
            {
                // A never-saved workbook is written with SaveAs. The save is refused when the file
                // name is empty, the folder does not exist, or the file already exists.
                if (_blnNouveau)
                {
                    if (string.IsNullOrWhiteSpace(Path.GetFileName(p_strChemin)))
                    {
                        return false;
                    }
                    if (Directory.Exists(Path.GetDirectoryName(p_strChemin)) == false)
                    {
                        return false;
                    }
                    if (File.Exists(p_strChemin))
                    {
                        return false;
                    }
                    _ClasseurCourant.SaveAs(p_strChemin);
                    // From here on, later saves to the same path use Save.
                    _blnNouveau = false;
                }
                else
                {
                    // Null and empty paths are treated the same, so saving to the bound path
                    // writes in place.
                    if ((p_strChemin ?? "") == (_strCheminCourant ?? ""))
                    {
                        _ClasseurCourant.Save();
                    }
                    else
                    {
                        // Saving to a different path reuses the new-file branch through recursion,
                        // so an existing target is also refused. The flag is restored if that
                        // fails, so the workbook stays bound to its old path.
                        _blnNouveau = true;
                        if (Enregistrer_Classeur(p_strChemin) == false)
                        {
                            _blnNouveau = false;
                            return false;
                        }
                        _strCheminCourant = p_strChemin;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fermer le classeur
        /// </summary>
        /// <returns>Succès ?</returns>
        public bool Fermer()
        {
            // Only drops the references and never saves. Unsaved changes are lost.
            // _strCheminCourant and _blnNouveau keep their values until the next create or load.
            if (_ClasseurCourant == null)
            {
                return false;
            }

            _SelectionCourante = null;
            _FeuilleCourante = null;
            _ClasseurCourant = null;

            return true;
        }

        #endregion

        #region Feuilles

        /// <summary>
        /// Créer une feuille dans un classeur
        /// </summary>
        public bool Creer_Feuille(string p_strNomFeuille)
        {
            try
            {
                if (_ClasseurCourant == null)
                {
                    return false;
                }

                // Sheet names are compared case-insensitively with ToUpperInvariant, so "Data" and
                // "DATA" count as duplicates and the sheet is not added.
                if (_ClasseurCourant.Worksheets.FirstOrDefault(x =>(x.Name.ToUpperInvariant() ?? "") == (p_strNomFeuille.ToUpperInvariant() ?? "")) != null)
                {
                    return false;
                }

                _ClasseurCourant.Worksheets.Add(p_strNomFeuille);

                // A newly created sheet becomes the current sheet.
                Selection_Feuille(p_strNomFeuille);

            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Selectionner une feuille dans un classeur
        /// </summary>
        public bool Selection_Feuille(string p_strNomFeuille)
        {
            try
            {
                IXLWorksheet Result = null;

                if (_ClasseurCourant == null)
                {
                    return false;
                }
                // Same case-insensitive lookup as Creer_Feuille. An unknown name leaves the
                // current sheet unchanged.
                Result = _ClasseurCourant.Worksheets.FirstOrDefault(x =>(x.Name.ToUpperInvariant() ?? "") == (p_strNomFeuille.ToUpperInvariant() ?? ""));
                if (Result == null)
                {
                    return false;
                }
                _FeuilleCourante = Result;
                // Marks the sheet as selected in the saved file as well as in this helper.
                _FeuilleCourante.Select();

            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Supprime une feuille dans un classeur
        /// </summary>
        public bool Supprimer_Feuille(string p_strNomFeuille="")
        {
            try
            {
                IXLWorksheet Sheet = null;
                bool blnActuelle = false;

                if (_ClasseurCourant == null)
                {
                    return false;
                }

                // With no name given, the current sheet is deleted. With a name given, the current
                // sheet reference is not cleared, even if it is the same sheet.
                if (string.IsNullOrWhiteSpace(p_strNomFeuille) == false)
                {
                    Sheet = _ClasseurCourant.Worksheets.FirstOrDefault(x => (x.Name.ToUpperInvariant() ?? "") == (p_strNomFeuille.ToUpperInvariant() ?? ""));
                    if (Sheet == null)
                    {
                        return false;
                    }
                }
                else
                {
                    Sheet = _FeuilleCourante;
                    blnActuelle = true;
                }

                _ClasseurCourant.Worksheets.Delete(Sheet.Name);

                if (blnActuelle)
                {
                    _FeuilleCourante = null;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Selection


        /// <summary>
        /// Sélection d'une colonne
        /// </summary>
        public bool Selection_Colonne(int p_intNumColonne)
        {
            try
            {
                if (_FeuilleCourante == null)
                {
                    return false;
                }
                // Select marks the column in the file. The range stored next is what later width,
                // colour and merge calls act on.
                _FeuilleCourante.Columns(p_intNumColonne, p_intNumColonne).Select();
                _SelectionCourante = _FeuilleCourante.Column(p_intNumColonne).AsRange();
                // Keeps the shared wrapper pointing at the same range as the helper.
                _SelectionHelper.Selection = _SelectionCourante;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sélection d'une colonne
        /// </summary>
        public bool Selection_Colonne(string p_strNumColonne)
        {
            return true;
        }

        /// <summary>
        /// Sélection d'une ligne
        /// </summary>
        public bool Selection_Ligne(int p_intNumLigne)
        {
            return true;
        }

        /// <summary>
        /// Sélection d'une celulle
        /// </summary>
        public bool Selection_Celulle(int p_intNumColonne, int p_intNumLigne)
        {
            return true;
        }

        /// <summary>
        /// Sélection d'une celulle
        /// </summary>
        public bool Selection_Celulle(string p_strNumColonne, int p_intNumLigne)
        {
            return true;
        }

        /// <summary>
        /// Sélection d'un étendue
        /// </summary>
        public bool Selection_Entendue(int p_intNumColonneSrc, int p_intNumLigneSrc, int p_intNumColonneDest, int p_intNumLigneDest)
        {
            if (_FeuilleCourante == null)
            {
                return false;
            }
            // Builds an A1-style address from the numbers. For example, (1,1,3,2) gives "A1:C2".
            _SelectionCourante = _FeuilleCourante.Range(f_ColumnNumber_To_Letter(p_intNumColonneSrc)+p_intNumLigneSrc.ToString()+":"+ f_ColumnNumber_To_Letter(p_intNumColonneDest) + p_intNumLigneDest.ToString());
            _SelectionHelper.Selection = _SelectionCourante;
            if (_SelectionCourante == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sélection d'un étendue
        /// </summary>
        public bool Selection_Entendue(string p_strNumColonneSrc, int p_intNumLigneSrc, string p_strNumColonneDest, int p_intNumLigneDest)
        {
            if (_FeuilleCourante == null)
            {
                return false;
            }
            _SelectionCourante = _FeuilleCourante.Range(p_strNumColonneSrc + p_intNumLigneSrc.ToString() + ":" + p_strNumColonneDest + p_intNumLigneDest.ToString());
            _SelectionHelper.Selection = _SelectionCourante;
            if (_SelectionCourante == null)
            {
                return false;
            }
            return true;
        }

        #endregion
        
        #region Méthodes publiques
        /// <summary>
        /// Fusionner la sélection courante
        /// </summary>
        /// <returns>Succès ?</returns>
        public bool Fusionner()
        {
            if (_SelectionCourante == null)
            {
                return false;
            }
            // Merges the current selection in place. The selection itself is kept.
            _SelectionCourante.Merge();
            return true;
        }

        /// <summary>
        /// Fusionner la sélection courante
        /// </summary>
        /// <returns>Succès ?</returns>
        public bool Fusionner(int p_intNumColonneSrc, int p_intNumLigneSrc, int p_intNumColonneDest, int p_intNumLigneDest)
        {
            if (Selection_Entendue(p_intNumColonneSrc, p_intNumLigneSrc, p_intNumColonneDest, p_intNumLigneDest) == false)
            {
                return false;
            }
            return Fusionner();
        }

        /// <summary>
        /// Fusionner la sélection courante
        /// </summary>
        /// <returns>Succès ?</returns>
        public bool Fusionner(string p_strNumColonneSrc, int p_intNumLigneSrc, string p_strNumColonneDest, int p_intNumLigneDest)
        {
            if (Selection_Entendue(p_strNumColonneSrc, p_intNumLigneSrc, p_strNumColonneDest, p_intNumLigneDest) == false)
            {
                return false;
            }
            return Fusionner();
        }


        /// <summary>
        /// Definit la largeur de la sélection courante
        /// </summary>
        /// <returns>Succès ?</returns>
        public bool Largeur(int p_intLargeur)
        {
            try
            {
                if (_SelectionCourante == null)
                {
                    return false;
                }
                // The width applies to each cell's whole worksheet column, so a multi-row range
                // sets the same column several times. Merged cells are skipped, and their columns
                // keep their width unless another cell in the same column is not merged.
                foreach (var Cellule in _SelectionCourante.Cells())
                {
                    if (Cellule.IsMerged() == false)
                    {
                        Cellule.WorksheetColumn().Width = p_intLargeur;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Défini la couleur de fond de la sélection courante
        /// </summary>
        /// <returns>Succès ?</returns>
        public bool SelectionCouleurFond(Color p_Couleur)
        {
            if (_SelectionCourante == null)
            {
                return false;
            }
            // Merged cells are skipped, so a merged block keeps its fill.
            foreach (var Cellule in _SelectionCourante.Cells())
            {
                if (Cellule.IsMerged() == false)
                {
                    Cellule.Style.Fill.BackgroundColor = XLColor.FromColor(p_Couleur); ;
                }
            }
            return true;
        }

        /// <summary>
        /// Défini le style de police de la sélection courante
        /// </summary>
        public bool TexteStyle(Font p_style)
        {
            if (_SelectionCourante == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Défini le style des contours de la sélection courante
        /// </summary>
        public bool Cadre(eStyleCadre p_shtBorderStyle= eStyleCadre.Thin, eCadre p_shtCadre = eCadre.All,Color p_Couleur=new Color())
        {
            if (_SelectionCourante == null)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Méthodes privées
        /// <summary>
        /// Renvoi le texte pour une sélection d'une étendue de cellules au format "A1:B1")
        /// </summary>
        /// <returns>Texte de l'étendue</returns>
        private string f_GetRangeText(int p_CellSrc_Row, int p_CellSrc_Column, int p_CellDest_Row, int p_CellDest_Column)
        {
            return f_ColumnNumber_To_Letter(p_CellSrc_Column) + p_CellSrc_Row.ToString() + ":" + f_ColumnNumber_To_Letter(p_CellDest_Column) + p_CellDest_Row.ToString();
        }

        #endregion

        #region Méthodes statiques

        /// <summary>
        /// Renvoi la lettre de la colonne en fonction du numéro de colonne
        /// </summary>
        /// <returns>Lettre de la colonne</returns>
        public static String f_ColumnNumber_To_Letter(int p_ColumnNumber)
        {
            // Converts a 1-based column number. Numbers up to 26 map directly, so 1 gives "A" and
            // 26 gives "Z".
            string    colsPositives = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            //aucune retenue
            if (p_ColumnNumber <= 26)
            {
                //on retourne l'index-1 pour convertir en index 0
                return colsPositives.Substring(p_ColumnNumber - 1, 1);
            }

            // Switching to 0-based makes the two letters a base-26 pair. For example, 28 becomes
            // 27, 27/26-1=0 gives "A" and 27%26=1 gives "B", so the result is "AB". Likewise 52
            // gives "AZ".
            p_ColumnNumber--;

            return colsPositives.Substring(p_ColumnNumber / 26 - 1, 1) + colsPositives.Substring((p_ColumnNumber % 26), 1);
        }
        #endregion

    }

    /// <summary>
    /// Range
    /// </summary>
    public class Open_Xml_Range
    {
        #region Propriétés

        /// <summary>
        /// Set by Open_Xml_Helper. It is null until a column or range has been selected.
        /// </summary>
        private IXLRange _Selection;
        /// <summary>
        /// La sélection en interne
        /// </summary>
        protected internal IXLRange Selection
        {
            get
            {
                return _Selection;
            }
            set
            {
                _Selection = value;
            }
        }

        /// <summary>
        /// Valeur de la sélection
        /// </summary>
        public Object Value
        {
            get
            {
                object res = null;

                // Reads only the first non-empty cell of the range. It returns null when that
                // value cannot be read as an object.
                var Cellule = _Selection.FirstCellUsed();
                if(Cellule != null && Cellule.TryGetValue<object>(out res))
                {
                    return res;
                }

                return null;
            }
            set
            {
                // The same value is assigned to every cell in the range.
                _Selection.Value = XLCellValue.FromObject(value);
            }
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Merge
        /// </summary>
        public void Merge()
        {
            _Selection.Merge();
        }
        #endregion
    }


}
