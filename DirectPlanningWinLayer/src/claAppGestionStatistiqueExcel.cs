/*
 * Runs the needs calculation and writes it to a new .xlsx workbook in My Documents, then opens
 * that file. Run calls LancerCalcul and then Exporter in the same try block. Exporter reads
 * _oClaCalcul, ListeBesoinsCalcules and the date range held by the base class, so it runs only
 * after LancerCalcul has returned. Any failure becomes a MsgEvent error message, and the
 * progression is stopped on every path. The workbook is opened only when the export returned a
 * path. Close drops the calculation references, since the workbook lives on as its own file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// La vue « Excel » du calcul des besoins : le calcul écrit dans un classeur de Mes documents, puis
    /// ouvert. Par créneau, chaque besoin (total, affecté, non couvert) puis chaque ressource secondaire
    /// (disponible, affecté, solde).
    /// </summary>
    public class claAppGestionStatistiqueExcel : claAppGestionStatistique, IStatistiques
    {
        /// <summary>
        /// Raised only when the calculation or the export throws; it is invoked with ?. so nothing
        /// is shown when no handler is attached.
        /// </summary>
        public event IStatistiques.MsgEventEventHandler MsgEvent;

        public claAppGestionStatistiqueExcel(claBag p_oBag)
        {
            _oBag = p_oBag;
        }

        public string NomClasse => _oBag.Local.GetText(Asy.Id_Res, "_#0000", "Excel");

        public int OrdreClasse => 1;

        void IStatistiques.Run(object p_frmParent)
        {
            // Stays null whenever anything in the try throws, so only a fully written workbook is
            // opened.
            string w_strFichier = null;
            try
            {
                LancerCalcul();
                w_strFichier = Exporter(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
            }
            catch (Exception ex)
            {
                MsgEvent?.Invoke(this, new claMsgEvent(_oBag.Local.GetText(Asy.Id_Res, "_#0938", "Impossible d'exporter sous '%1'", "Excel") + Environment.NewLine + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error));
            }
            finally
            {
                _oBag.Progression.Stop();
            }
            // Runs after the progression is stopped; Process.Start on the .xlsx path opens it in
            // the application associated with that extension.
            if (w_strFichier != null)
                System.Diagnostics.Process.Start(w_strFichier);
        }

        /// <summary>Ecrit le calcul dans un nouveau classeur du répertoire p_strRepertoire ; rend son chemin.</summary>
        internal string Exporter(string p_strRepertoire)
        {
            string w_strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4226", "Calcul des besoins");
            var w_oExport = new claExportExcelXlsx { Repertoire = p_strRepertoire };
            // The file name is the title made file-safe, an underscore and the current time stamp,
            // so runs at different times get distinct files.
            w_oExport.Nouveau(CalreVo.Kernel.FileTools.Convert_String_to_FileName(w_strTitre) + "_" + CalreVo.Kernel.DateTimeTools.NowToFileNameString() + ".xlsx", w_strTitre);
            // The title spans columns 1 to 6 of row 1. The end shown is the day before
            // _dteDateFin, so a range held as 01/03 to 08/03 prints "du 01/03 au 07/03".
            w_oExport.SetValeur(1, 1, 6, 1, w_strTitre + " : " + _oBag.Local.GetText(Asy.Id_Res, "_#0942", "du %1 au %2", _dteDateDebut.ToString("d"), _dteDateFin.AddDays(-1).ToString("d")));

            // Row 2 stays empty, headers go on row 3 and data starts on row 4.
            int w_intLigne = 3;
            f_Entete(w_oExport, w_intLigne++, "Besoin", "Besoin total", "Affecté", "Non couvert");
            foreach (claBesoins w_oBesoin in ListeBesoinsCalcules)
            {
                w_oExport.SelectionnePlage(1, w_intLigne, 6, w_intLigne);
                w_oExport.Bordures(1, 3);
                // Slots are ordered by date, then by start minute. Non couvert is the negated
                // Solde, so a Solde of -2.5 prints as 2.5.
                foreach (var w_Total in _oClaCalcul.CollectionCalculs[w_oBesoin.IdBesoin].Totaux.OrderBy(t => t.Key.Item1).ThenBy(t => t.Key.Item2))
                    f_Ligne(w_oExport, w_intLigne++, w_oBesoin.Libelle, w_Total.Key, w_Total.Value.Total, w_Total.Value.Affectes, -w_Total.Value.Solde);
            }

            // One blank row separates the needs table from the resources table.
            w_intLigne++;
            f_Entete(w_oExport, w_intLigne++, "Ressource secondaire", "Disponible", "Affecté", "Solde");
            foreach (claDataRessourcesBesoin w_oRessource in _oClaCalcul.Collection_Ressources_Besoins.Values.OrderBy(r => r.Ordre_Ressource))
            {
                w_oExport.SelectionnePlage(1, w_intLigne, 6, w_intLigne);
                w_oExport.Bordures(1, 3);
                // Affecté is derived as Disponible minus Solde: 8 available with a Solde of 3
                // gives 5 assigned.
                foreach (var w_Data in w_oRessource.Datas.OrderBy(d => d.Key.Item1).ThenBy(d => d.Key.Item2))
                    f_Ligne(w_oExport, w_intLigne++, w_oRessource.Libelle_Ressource, w_Data.Key, w_Data.Value.Disponible, w_Data.Value.Disponible - w_Data.Value.Solde, w_Data.Value.Solde);
            }

            // Widths are fitted only after every row is written, so they match the final content.
            for (int w_intColonne = 1; w_intColonne <= 6; w_intColonne++)
                w_oExport.AutoFitColonne(w_intColonne);
            w_oExport.Enregistrer();
            w_oExport.Fermer();
            // Chemin is read after saving and closing, and Run opens the file at this path.
            return w_oExport.Chemin;
        }

        /// <summary>
        /// Columns 1 to 3 hold the element, Date and Créneau, and values start at column 4. Three
        /// values therefore fill columns 4 to 6, matching the six-column range used for titles and
        /// borders.
        /// </summary>
        private void f_Entete(claExportExcelXlsx p_oExport, int p_intLigne, string p_strElement, params string[] p_Valeurs)
        {
            p_oExport.SetValeur(1, p_intLigne, _oBag.Local.GetText(Asy.Id_Res, "_#0000", p_strElement));
            p_oExport.SetValeur(2, p_intLigne, _oBag.Local.GetText(Asy.Id_Res, "_#0932", "Date"));
            p_oExport.SetValeur(3, p_intLigne, _oBag.Local.GetText(Asy.Id_Res, "_#0000", "Créneau"));
            for (int i = 0; i < p_Valeurs.Length; i++)
                p_oExport.SetValeur(4 + i, p_intLigne, _oBag.Local.GetText(Asy.Id_Res, "_#0000", p_Valeurs[i]));
        }

        private static void f_Ligne(claExportExcelXlsx p_oExport, int p_intLigne, string p_strElement, Tuple<DateTime, int> p_Creneau, params double[] p_Valeurs)
        {
            p_oExport.SetValeur(1, p_intLigne, p_strElement);
            p_oExport.SetValeur(2, p_intLigne, p_Creneau.Item1);
            p_oExport.SetFormatNumerique(2, p_intLigne, "dd/MM/yyyy");
            // Item2 is a count of minutes, shown as hh:mm, so 450 prints "07:30". The format takes
            // the hours component only, so 1440 prints "00:00".
            p_oExport.SetValeur(3, p_intLigne, TimeSpan.FromMinutes(p_Creneau.Item2).ToString(@"hh\:mm"));
            for (int i = 0; i < p_Valeurs.Length; i++)
            {
                p_oExport.SetValeur(4 + i, p_intLigne, p_Valeurs[i]);
                p_oExport.SetFormatNumerique(4 + i, p_intLigne, "0.00");
            }
        }

        /// <summary>Le classeur est un fichier à part : la vue ne garde que le calcul, qu'elle relâche.</summary>
        public void Close()
        {
            _oClaCalcul = null;
            ListeBesoinsCalcules = null;
        }
    }
}
