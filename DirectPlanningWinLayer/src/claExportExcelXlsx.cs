using System;
using System.IO;
using ClosedXML.Excel;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Un classeur OpenXML (.xlsx) écrit cellule par cellule : Nouveau le crée avec une feuille, les
    /// valeurs sont placées par colonne et ligne (à partir de 1), une plage sélectionnée reçoit une
    /// bordure haute, puis Enregistrer l'écrit dans Repertoire.
    /// </summary>
    public class claExportExcelXlsx
    {
        private XLWorkbook _oClasseur;
        private IXLWorksheet _oFeuille;
        private IXLRange _oPlage;
        private string _strFichier;

        public string Repertoire { get; set; } = string.Empty;

        /// <summary>Chemin du classeur écrit par Enregistrer.</summary>
        public string Chemin => Path.Combine(Repertoire, _strFichier ?? string.Empty);

        public void Nouveau(string p_strNomFichier, string p_strTitreFeuille)
        {
            _strFichier = p_strNomFichier;
            _oClasseur = new XLWorkbook();
            // Le nom d'une feuille est limité à 31 caractères.
            _oFeuille = _oClasseur.Worksheets.Add(p_strTitreFeuille.Length > 31 ? p_strTitreFeuille.Substring(0, 31) : p_strTitreFeuille);
        }

        public void SetValeur(int p_intColonne, int p_intLigne, object p_Valeur)
        {
            _oFeuille.Cell(p_intLigne, p_intColonne).Value = XLCellValue.FromObject(p_Valeur);
        }

        /// <summary>Texte dans les cellules de (p_intColonne1, p_intLigne1) à (p_intColonne2, p_intLigne2) fusionnées.</summary>
        public void SetValeur(int p_intColonne1, int p_intLigne1, int p_intColonne2, int p_intLigne2, string p_strTexte)
        {
            IXLRange w_Plage = _oFeuille.Range(p_intLigne1, p_intColonne1, p_intLigne2, p_intColonne2);
            w_Plage.Merge();
            w_Plage.FirstCell().Value = p_strTexte;
        }

        public void SetFormatNumerique(int p_intColonne, int p_intLigne, string p_strFormat)
        {
            _oFeuille.Cell(p_intLigne, p_intColonne).Style.NumberFormat.Format = p_strFormat;
        }

        public void SelectionnePlage(int p_intColonne1, int p_intLigne1, int p_intColonne2, int p_intLigne2)
        {
            _oPlage = _oFeuille.Range(p_intLigne1, p_intColonne1, p_intLigne2, p_intColonne2);
        }

        /// <summary>Bordure haute de la plage sélectionnée : continue (p_intStyle 1) ou pointillée, fine (1), moyenne (2) ou épaisse (3).</summary>
        public void Bordures(int p_intStyle, int p_intEpaisseur)
        {
            if (_oPlage == null)
                return;
            XLBorderStyleValues w_Style = p_intStyle != 1 ? XLBorderStyleValues.Dotted
                : p_intEpaisseur >= 3 ? XLBorderStyleValues.Thick
                : p_intEpaisseur == 2 ? XLBorderStyleValues.Medium
                : XLBorderStyleValues.Thin;
            _oPlage.Style.Border.TopBorder = w_Style;
        }

        public void AutoFitColonne(int p_intColonne)
        {
            _oFeuille.Column(p_intColonne).AdjustToContents();
        }

        public void Enregistrer()
        {
            if (File.Exists(Chemin))
                File.Delete(Chemin);
            _oClasseur.SaveAs(Chemin);
        }

        public void Fermer()
        {
            _oClasseur?.Dispose();
            _oClasseur = null;
            _oFeuille = null;
            _oPlage = null;
        }
    }
}
