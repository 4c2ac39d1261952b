/*
 * Builds the load-histogram export in two forms: a workbook written cell by cell through
 * claExportExcelXlsx, and a delimited text file written through VSCtlCSVStreamWriter. Both
 * exporters follow the same path: choose a target file, write a header row, collect resource rows
 * according to the selection mode, then call Diagramme_Calculer_Charge_Ressource twice per
 * resource and emit one row per returned date. Both share the form's progress object
 * `_oBag.Progression`, restoring the cursor and stopping progress in `finally` whatever the
 * outcome. The rest handles the export menu, adapts the resource tree to its scope option, and
 * enables each value-display checkbox only while its series is shown.
 */
namespace DirectPlanning.WinLayer
{
    using System;

    public partial class frmHistogrammeCharge : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the workbook: title in row 1, column headers in row 3, data from row 4, nine
        /// columns (group code and label, resource code and label, date, capacity, load,
        /// availability, load still to plan). p_selection picks the resources (0 all groups, 1
        /// selected groups, 2 selected resources); any other value leaves the list empty, so only
        /// the headers are saved. For eTypeExportFichier.Excel no dialog is shown and the file goes
        /// to My Documents under a timestamped name; any other type asks the user for a path.
        /// </summary>
        private void Exporter_Excel_Xlsx(eTypeExportFichier p_eType, int p_echelle, int p_selection)
        {
            // The workbook only exists once Nouveau runs inside the try block; every SetValeur,
            // Bordures and AutoFitColonne call below depends on that.
            var oExport = new claExportExcelXlsx();

            dsGroupeRessource0.GROUPE_RESSOURCERow oGr;
            dsRessource0.RESSOURCERow oRes;
            var _with1 = _oPlanning;
            var oList = new System.Collections.Generic.List<System.Data.DataRow>();
            string strLastCodeGroupe = null;
            string strCodeGroupeRessource, strSql, strCodRessource;
            System.DateTime dtDateDebut, dtDateFin;
            // Current spreadsheet row; it is reset to 4 before data rows and each date of each
            // resource advances it by one.
            int oRow = 1;
            int nbLigne = 0;
            // Two-decimal display format for the four numeric columns, so a load of 4.5 shows as
            // 4.50.
            string format = "0.00";


            // --- Début du traitement ---
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Placeholder arrays of length 1; they are passed by ref to
            // Diagramme_Calculer_Charge_Ressource for each resource, and the row loop uses
            // arDates.Length rather than these initial sizes.
            System.DateTime[] arDates = new System.DateTime[1];
            double[] charge = new double[1];
            double[] capa = new double[1];
            string[] Capacite_Libelle_Colonne = new string[1];
            double[] chargeAplanif = new double[1];
            double[] capaAplanif = new double[1];

            var oSfd = new System.Windows.Forms.SaveFileDialog();
            string p_strExtension, p_strDescriptionExtension, p_strCodeLocalisation;

            // Extension, filter description and localisation code always come from the XLSX entry,
            // even when p_eType is Excel, so both modes produce the same kind of file.
            p_strExtension = claEnumAcces.GetAttribut_Source(eTypeExportFichier.XLSX);
            p_strDescriptionExtension = claEnumAcces.GetDescription(eTypeExportFichier.XLSX);
            p_strCodeLocalisation = claEnumAcces.GetCodeLocalisation(eTypeExportFichier.XLSX);

            oSfd.Title = _oBag.Local.GetText(Asy.Id_Res, "_#3144", "Exporter dans un fichier");

            string p_strIdTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3249", "Export de la charge");
            // For Excel the suggested name gets a timestamp so repeated exports into My Documents
            // do not overwrite each other; the dialog path uses the plain title.
            if (p_eType == eTypeExportFichier.Excel)
            {
                oSfd.FileName = CalreVo.Kernel.FileTools.Convert_String_to_FileName(p_strIdTitre) + "_" + CalreVo.Kernel.DateTimeTools.NowToFileNameString() + "." + p_strExtension;
            }
            else
            {
                oSfd.FileName = CalreVo.Kernel.FileTools.Convert_String_to_FileName(p_strIdTitre) + "." + p_strExtension;
            }

            oSfd.DefaultExt = p_strExtension;
            // SaveFileDialog filter pairs are "label|pattern"; this builds two, the localised
            // format entry "*.ext" and an "all files" entry, and FilterIndex 1 preselects the
            // first.
            oSfd.Filter = _oBag.Local.GetText(Asy.Id_Res, p_strCodeLocalisation, p_strDescriptionExtension) + "|*." + p_strExtension + "|" + _oBag.Local.GetText(Asy.Id_Res, "_#1309", "Tous les fichiers") + " (*.*)|*.*";
            oSfd.FilterIndex = 1;
            oSfd.RestoreDirectory = true;

            // Excel à plus besoin de dialogue 
            if ((p_eType != eTypeExportFichier.Excel))
            {
                // Cancelling the dialog returns before the progress bar is configured and before
                // anything is written, so no file is created.
                if (oSfd.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            // Progress is set up only after the dialog so that a cancelled export leaves the
            // progress display untouched.
            _oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, "_#0929", "Export Excel");
            _oBag.Progression.EtatText = _oLocal.GetText(Asy.Id_Res, "_#0914", "Etat");
            _oBag.Progression.ModifierProgression1(0, _oLocal.GetText(Asy.Id_Res, "_#2080", "Initialisation de l'export"));
            bool fichierExists = false;

            try
            {
                // Excel mode ignores the dialog and builds its own timestamped name in My
                // Documents; the other branch splits the chosen path into the folder for
                // Repertoire and the bare name for Nouveau.
                if (p_eType == eTypeExportFichier.Excel)
                {
                    oExport.Repertoire = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                    {
                        string nomFichier = CalreVo.Kernel.FileTools.Convert_String_to_FileName(p_strIdTitre) + "_" + CalreVo.Kernel.DateTimeTools.NowToFileNameString() + "." + p_strExtension;
                        oExport.Nouveau(nomFichier, _oBag.Local.GetText(Asy.Id_Res, "_#3249", "Export de la charge"));
                    }
                }
                else
                {
                    oExport.Repertoire = System.IO.Path.GetDirectoryName(oSfd.FileName);
                    {
                        string nomFichier = System.IO.Path.GetFileName(oSfd.FileName);
                        oExport.Nouveau(nomFichier, _oBag.Local.GetText(Asy.Id_Res, "_#3249", "Export de la charge"));
                    }
                }

                // The title is written into the range columns 1 to 9 of row 1, the same width as
                // the data table.
                oExport.SetValeur(1, 1, 9, 1, _oBag.Local.GetText(Asy.Id_Res, "_#3249", "Export de la charge"));
                string strServiceOuMachine;
                string strSectionOuRessource1;
                // In service mode the two resource-level column captions are read from the system
                // registry; otherwise fixed localised captions "Machine" and "Section" are used.
                if (_with1.Mode_Service)
                {
                    strServiceOuMachine = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.RESSOURCE, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.LIB_RESSOURCE2);
                    strSectionOuRessource1 = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.RESSOURCE, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.LIB_RESSOURCE1);
                }
                else
                {
                    strServiceOuMachine = _oBag.Local.GetText(Asy.Id_Res, "_#1327", "Machine");
                    strSectionOuRessource1 = _oBag.Local.GetText(Asy.Id_Res, "_#3571", "Section");
                }

                // Header row 3: column order here must match the SetValeur column numbers used for
                // each data row below.
                oExport.SetValeur(1, 3, strSectionOuRessource1);
                oExport.SetValeur(2, 3, _oLocal.GetText(Asy.Id_Res, "_#0931", "Libellé"));
                oExport.SetValeur(3, 3, strServiceOuMachine);
                oExport.SetValeur(4, 3, _oLocal.GetText(Asy.Id_Res, "_#0931", "Libellé"));
                oExport.SetValeur(5, 3, _oLocal.GetText(Asy.Id_Res, "_#0932", "Date"));
                oExport.SetValeur(6, 3, _oLocal.GetText(Asy.Id_Res, "_#0933", "Capacité"));
                oExport.SetValeur(7, 3, _oLocal.GetText(Asy.Id_Res, "_#0934", "Charge"));
                oExport.SetValeur(8, 3, _oLocal.GetText(Asy.Id_Res, "_#0935", "Disponibilité"));
                oExport.SetValeur(9, 3, _oLocal.GetText(Asy.Id_Res, "_#0936", "Charge à planifier"));

                // Only the date part of both pickers is kept; f_Set_Dates_Debut_Fin then adjusts
                // the two bounds by reference according to the chosen scale.
                dtDateDebut = dat_debut.Value.Date; // enlève heures min
                dtDateFin = dat_fin.Value.Date;

                f_Set_Dates_Debut_Fin(p_echelle, ref dtDateDebut, ref dtDateFin);

                // Selected resources are ordered by a composite key, group ORDRE times 1000 plus
                // resource ORDRE, e.g. group 2 and resource 15 give 2015, so groups come first and
                // resources within them next. SortedList.Add throws when two resources produce the
                // same key, and the catch below then reports the export as failed.
                if (p_selection == 2)
                {
                    // Exporte les ressources sélectionnées
                    System.Collections.Generic.SortedList<int, string> tListeTries = new System.Collections.Generic.SortedList<int, string>();
                    foreach (object strRessource in trv_Ressource.Ressource_SelectedList)
                    {
                        strCodRessource = (string)strRessource;
                        oRes = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(strCodRessource);
                        // assure un code ressource unique
                        tListeTries.Add((oRes.GROUPE_RESSOURCERow.ORDRE * 1000) + oRes.ORDRE, oRes.COD_RESSOURCE);
                    }

                    // Values of a SortedList enumerate in ascending key order, so oList receives
                    // the resources in group-then-resource order.
                    foreach (string _strRessource in tListeTries.Values)
                    {
                        strCodRessource = _strRessource;
                        oRes = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(strCodRessource);
                        oList.Add(oRes);
                    }
                }

                // For selected groups, groups are sorted by their ORDRE (two groups with the same
                // ORDRE make Add throw), then each group's resources are fetched in resource ORDRE
                // order.
                if (p_selection == 1)
                {
                    // Exporte les ressources du groupe sélectionnée
                    System.Collections.Generic.SortedList<int, string> tListeTries = new System.Collections.Generic.SortedList<int, string>();
                    foreach (object strGroupResource in trv_Ressource.Groupe_SelectedList)
                    {
                        strCodeGroupeRessource = (string)strGroupResource;
                        oGr = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(strCodeGroupeRessource);
                        tListeTries.Add(oGr.ORDRE, oGr.COD_GROUPE_RESSOURCE);
                    }

                    foreach (string _strCodeGroupeRessource in tListeTries.Values)
                    {
                        strCodeGroupeRessource = _strCodeGroupeRessource;
                        oGr = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(strCodeGroupeRessource);
                        // Filter expression for DataTable.Select matching the resource's group
                        // column against this group's code.
                        strSql = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.PrepareString(oGr.COD_GROUPE_RESSOURCE, true);
                        foreach (dsRessource0.RESSOURCERow oRow1 in ((dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(strSql, _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName, System.Data.DataViewRowState.CurrentRows)))
                        {
                            oRes = oRow1;
                            // inclu pas les ressources supprimées
                            if ((oRes.RowState != System.Data.DataRowState.Deleted))
                            {
                                oList.Add(oRes);
                            }
                        }
                    }
                }

                // Default mode walks every group in ORDRE order; resources inside a group are
                // selected with an empty sort string, so their order is whatever Select returns.
                if (p_selection == 0)
                {
                    // Par défaut : on sélectionne l'export de la charge des groupes de ressources
                    strSql = "";
                    foreach (dsGroupeRessource0.GROUPE_RESSOURCERow oRow1 in _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Select(strSql, _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName, System.Data.DataViewRowState.CurrentRows))
                    {
                        oGr = oRow1;
                        // inclu pas les ressources supprimées
                        if ((oGr.RowState != System.Data.DataRowState.Deleted))
                        {
                            strSql = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.PrepareString(oGr.COD_GROUPE_RESSOURCE, true);
                            foreach (dsRessource0.RESSOURCERow oRow2 in ((dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(strSql, "", System.Data.DataViewRowState.CurrentRows)))
                            {
                                oRes = oRow2;
                                if ((oRes.RowState != System.Data.DataRowState.Deleted))
                                {
                                    oList.Add(oRes);
                                }
                            }
                        }
                    }
                }



                // Data starts on row 4, directly below the header row 3; oRowGroupe marks the
                // first data row of the current group for border handling.
                oRow = 4;
                int oRowGroupe = oRow;
                // --- Export Excel ---
                foreach (System.Data.DataRow oRowRes in oList)
                {
                    oRes = (dsRessource0.RESSOURCERow)oRowRes;
                    // Percentage is computed before nbLigne is incremented, so the first resource
                    // shows 0; with 8 resources the fourth shows 3/8 × 100 = 37.5, which
                    // Math.Round rounds to even, giving 38.
                    _oBag.Progression.ModifierProgression1(Convert.ToInt16(Math.Round((nbLigne / (double)(oList.Count)) * 100)), _oLocal.GetText(Asy.Id_Res, "_#0937", "Traitement de") + " " + oRes.LIB_RESSOURCE);
                    nbLigne++;

                    // First call fills arDates, charge and capa for the period and scale; the
                    // second, with the last argument true, fills chargeAplanif and capaAplanif and
                    // overwrites arDates by reference.
                    Diagramme_Calculer_Charge_Ressource(ref oRes, dtDateDebut, dtDateFin, p_echelle, ref arDates, ref charge, ref capa, ref Capacite_Libelle_Colonne, false);
                    string[] libellesAplanif = null;
                    Diagramme_Calculer_Charge_Ressource(ref oRes, dtDateDebut, dtDateFin, p_echelle, ref arDates, ref chargeAplanif, ref capaAplanif, ref libellesAplanif, true);
                    oGr = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(oRes.COD_GROUPE_RESSOURCE);

                    // The loop indexes charge, capa and chargeAplanif by arDates position, so it
                    // relies on both calculations returning at least arDates.Length values.
                    for (int i = 0, loopTo = arDates.Length - 1; i <= loopTo; i++)
                    {
                        oExport.SetValeur(1, oRow, oGr.COD_GROUPE_RESSOURCE);
                        oExport.SetValeur(2, oRow, oGr.LIB_GROUPE_RESSOURCE);
                        oExport.SetValeur(3, oRow, oRes.COD_RESSOURCE);
                        oExport.SetValeur(4, oRow, oRes.LIB_RESSOURCE);
                        oExport.SetValeur(5, oRow, arDates[i]);
                        // capa occupée + capa dispo
                        oExport.SetValeur(6, oRow, capa[i] + charge[i]);
                        // Capacity is written as capa plus charge: with capa 3.5 and charge 4.5
                        // columns 6, 7 and 8 show 8.00, 4.50 and 3.50.
                        oExport.SetFormatNumerique(6, oRow, format);
                        // charge
                        oExport.SetValeur(7, oRow, charge[i]);
                        oExport.SetFormatNumerique(7, oRow, format);
                        // capa dispo
                        oExport.SetValeur(8, oRow, capa[i]);
                        oExport.SetFormatNumerique(8, oRow, format);
                        // charge à planifier
                        oExport.SetValeur(9, oRow, chargeAplanif[i]);
                        oExport.SetFormatNumerique(9, oRow, format);
                        // After the loop oRow points at the first row of the next resource, e.g. 7
                        // dates starting at row 4 leave oRow at 11.
                        oRow += 1;
                    }

                    // Group codes are compared with the current culture ignoring case, kana type
                    // and width; nulls become empty strings, so the first resource, whose
                    // predecessor code is null, always takes the group-change branch unless its
                    // own code is empty or null.
                    if (string.Compare(strLastCodeGroupe ?? "", oRes.COD_GROUPE_RESSOURCE ?? "", System.Globalization.CultureInfo.CurrentCulture, (System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth)) != 0)
                    {
                        // On a group change Bordures(1, 3) is applied to the row stored in
                        // oRowGroupe, then oRowGroupe moves to oRow minus the number of dates, the
                        // first row of the resource just written. Trace with 7 dates each: first
                        // resource in group A writes rows 4 to 10, row 4 is bordered, oRowGroupe
                        // becomes 4.
                        oExport.SelectionnePlage(1, oRowGroupe, 9, oRowGroupe);
                        oExport.Bordures(1, 3);
                        oRowGroupe = oRow - arDates.Length;
                    }
                    else
                    {
                        // Same group: Bordures(1, 1) goes on row oRow, the first row the next
                        // resource will write, e.g. a second group-A resource fills 11 to 17 and
                        // row 18 is bordered.
                        oExport.SelectionnePlage(1, oRow, 9, oRow);
                        oExport.Bordures(1, 1);
                    }

                    // Remembered so the next resource can detect a group change.
                    strLastCodeGroupe = oRes.COD_GROUPE_RESSOURCE;
                }

                _oBag.Progression.ModifierProgression1(100, _oLocal.GetText(Asy.Id_Res, "_#2081", "Finalisation"));
                // The loop only borders a group's stored row when the following group starts, so
                // the last group's row is handled here after the loop.
                oExport.SelectionnePlage(1, oRowGroupe, 9, oRowGroupe);
                oExport.Bordures(1, 3);
                // Column widths are fitted after all values are in, so each column sizes to its
                // longest entry.
                for (int iCol = 1; iCol <= 9; iCol++)
                {
                    oExport.AutoFitColonne(iCol);
                }

                // Enregistrer then Fermer; fichierExists becomes true only if both return without
                // throwing.
                oExport.Enregistrer();
                oExport.Fermer();

                fichierExists = true;
            }
            catch (Exception)
            {
                // Any failure, from the workbook, the data lookups or a duplicate sort key, ends
                // in this single localised error message with "Excel" in place of %1.
                string caption = _oLocal.GetText(Asy.Id_Res, "_#0929", "Export Excel");
                System.Windows.Forms.MessageBox.Show(_oLocal.GetText(Asy.Id_Res, "_#0938", "Impossible d'exporter sous '%1'", "Excel"), caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                fichierExists = false;
            }
            finally
            {
                // Runs on success, failure and after the dialog-free Excel path alike, so the wait
                // cursor and progress display never stay on.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                _oBag.Progression.Stop();
            }

            // Post-processing runs only after a successful save.
            if (fichierExists)
            {
                if ((p_eType == eTypeExportFichier.Excel))
                {
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    // Excel mode hands Process.Start the My Documents folder combined with the
                    // name that was prepared on the dialog at the start.
                    p.StartInfo.FileName = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), oSfd.FileName);
                    p.Start();
                }
                else
                {
                    // For the dialog path the user is asked whether to open the folder that holds
                    // the saved file.
                    var strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#4052", "Le fichier d'export a été créé avec succès.%/Désirez-vous ouvrir le répertoire d'export ?");
                    if (System.Windows.Forms.MessageBox.Show(this, strMessage, "DirectPlanning 4", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        System.Diagnostics.Process p = new System.Diagnostics.Process();
                        p.StartInfo.FileName = System.IO.Path.GetDirectoryName(oSfd.FileName);
                        p.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the same nine columns as the workbook into a delimited file, header line first,
        /// then one line per date per resource, in the same resource order for each p_selection
        /// value. p_strSeparateur separates fields and also picks the file type offered in the
        /// dialog; numbers go to AddValue as doubles with no explicit format.
        /// </summary>
        private void Exporter_Csv(int p_echelle, int p_selection, string p_strSeparateur)
        {
            // Created only inside the try block after the user chooses a path.
            CalreVo.Controls.VSCtlCSVStreamWriter oCSV;
            dsGroupeRessource0.GROUPE_RESSOURCERow oGr;
            dsRessource0.RESSOURCERow oRes;
            var _with2 = _oPlanning;
            var oList = new System.Collections.Generic.List<System.Data.DataRow>();
            string strCodeGroupeRessource, strSql, strCodRessource;
            System.DateTime dtDateDebut, dtDateFin;
            int nbLigne = 0;


            // --- Début du traitement ---
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            System.DateTime[] arDates;
            double[] charge, capa, chargeAplanif, capaAplanif;
            string[] Capacite_Libelle_Colonne;

            // Placeholder arrays passed by ref to Diagramme_Calculer_Charge_Ressource; the line
            // loop uses arDates.Length.
            arDates = new System.DateTime[1];
            charge = new double[1];
            capa = new double[1];
            Capacite_Libelle_Colonne = new string[1];
            chargeAplanif = new double[1];
            capaAplanif = new double[1];

            string p_strIdTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3249", "Export de la charge");
            var oSfd = new System.Windows.Forms.SaveFileDialog();
            string p_strExtension, p_strDescriptionExtension, p_strCodeLocalisation;
            // ";" selects CsvFR, "," selects CsvEN, "|" selects CsvASCII; the comparison options
            // have no effect on these single symbols.
            if (string.Compare(p_strSeparateur, ";", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                p_strExtension = claEnumAcces.GetAttribut_Source(eTypeExportFichier.CsvFR);
                p_strDescriptionExtension = claEnumAcces.GetDescription(eTypeExportFichier.CsvFR);
                p_strCodeLocalisation = claEnumAcces.GetCodeLocalisation(eTypeExportFichier.CsvFR);
            }
            else if (string.Compare(p_strSeparateur, ",", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                p_strExtension = claEnumAcces.GetAttribut_Source(eTypeExportFichier.CsvEN);
                p_strDescriptionExtension = claEnumAcces.GetDescription(eTypeExportFichier.CsvEN);
                p_strCodeLocalisation = claEnumAcces.GetCodeLocalisation(eTypeExportFichier.CsvEN);
            }
            else if (string.Compare(p_strSeparateur, "|", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                p_strExtension = claEnumAcces.GetAttribut_Source(eTypeExportFichier.CsvASCII);
                p_strDescriptionExtension = claEnumAcces.GetDescription(eTypeExportFichier.CsvASCII);
                p_strCodeLocalisation = claEnumAcces.GetCodeLocalisation(eTypeExportFichier.CsvASCII);
            }
            else
            {
                // Any other separator still gets the CsvFR extension and description, while the
                // file itself is written with the separator as given.
                p_strExtension = claEnumAcces.GetAttribut_Source(eTypeExportFichier.CsvFR);
                p_strDescriptionExtension = claEnumAcces.GetDescription(eTypeExportFichier.CsvFR);
                p_strCodeLocalisation = claEnumAcces.GetCodeLocalisation(eTypeExportFichier.CsvFR);
            }

            oSfd.Title = _oBag.Local.GetText(Asy.Id_Res, "_#3144", "Exporter dans un fichier");
            oSfd.FileName = CalreVo.Kernel.FileTools.Convert_String_to_FileName(p_strIdTitre) + "." + p_strExtension;
            oSfd.DefaultExt = p_strExtension;
            oSfd.Filter = _oBag.Local.GetText(Asy.Id_Res, p_strCodeLocalisation, p_strDescriptionExtension) + "|*." + p_strExtension + "|" + _oBag.Local.GetText(Asy.Id_Res, "_#1309", "Tous les fichiers") + " (*.*)|*.*";
            oSfd.FilterIndex = 1;
            oSfd.RestoreDirectory = true;

            // A cancelled dialog returns before anything is opened or written.
            if (oSfd.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            _oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, "_#0929", "Export Excel");
            _oBag.Progression.EtatText = _oLocal.GetText(Asy.Id_Res, "_#0914", "Etat");
            _oBag.Progression.ModifierProgression1(0, _oLocal.GetText(Asy.Id_Res, "_#2080", "Initialisation de l'export"));

            try
            {
                // Opens the file at the chosen path with the requested separator; the writer must
                // be open before the header values below.
                oCSV = new CalreVo.Controls.VSCtlCSVStreamWriter(oSfd.FileName, p_strSeparateur, false);
                string strServiceOuMachine;
                string strSectionOuRessource1;
                if (_with2.Mode_Service)
                {
                    strServiceOuMachine = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.RESSOURCE, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.LIB_RESSOURCE2);
                    strSectionOuRessource1 = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.RESSOURCE, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.LIB_RESSOURCE1);
                }
                else
                {
                    strServiceOuMachine = _oBag.Local.GetText(Asy.Id_Res, "_#1327", "Machine");
                    strSectionOuRessource1 = _oBag.Local.GetText(Asy.Id_Res, "_#3571", "Section");
                }

                // Header fields, in the same order as the values of each data line; NewLine ends
                // the header line.
                oCSV.AddValue(strSectionOuRessource1);
                oCSV.AddValue(_oLocal.GetText(Asy.Id_Res, "_#0931", "Libellé"));
                oCSV.AddValue(strServiceOuMachine);
                oCSV.AddValue(_oLocal.GetText(Asy.Id_Res, "_#0931", "Libellé"));
                oCSV.AddValue(_oLocal.GetText(Asy.Id_Res, "_#0932", "Date"));
                oCSV.AddValue(_oLocal.GetText(Asy.Id_Res, "_#0933", "Capacité"));
                oCSV.AddValue(_oLocal.GetText(Asy.Id_Res, "_#0934", "Charge"));
                oCSV.AddValue(_oLocal.GetText(Asy.Id_Res, "_#0935", "Disponibilité"));
                oCSV.AddValue(_oLocal.GetText(Asy.Id_Res, "_#0936", "Charge à planifier"));
                oCSV.NewLine();

                dtDateDebut = dat_debut.Value.Date; // enlève heures min
                dtDateFin = dat_fin.Value.Date;

                // Date bounds are normalised exactly as in the workbook export, so both formats
                // cover the same period.
                f_Set_Dates_Debut_Fin(p_echelle, ref dtDateDebut, ref dtDateFin);

                // Same composite key, group ORDRE × 1000 + resource ORDRE; a repeated key makes
                // Add throw and the catch reports failure.
                if (p_selection == 2)
                {
                    // Exporte les ressources sélectionnées
                    System.Collections.Generic.SortedList<int, string> tListeTries = new System.Collections.Generic.SortedList<int, string>();
                    foreach (object strRessource in trv_Ressource.Ressource_SelectedList)
                    {
                        strCodRessource = (string)strRessource;
                        oRes = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(strCodRessource);
                        tListeTries.Add((oRes.GROUPE_RESSOURCERow.ORDRE * 1000) + oRes.ORDRE, oRes.COD_RESSOURCE);
                    }

                    foreach (string _strRessource in tListeTries.Values)
                    {
                        strCodRessource = _strRessource;
                        oRes = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(strCodRessource);
                        oList.Add(oRes);
                    }
                }

                // Selected groups sorted by ORDRE, then their resources in ORDRE order.
                if (p_selection == 1)
                {
                    // Exporte les ressources du groupe sélectionnée
                    System.Collections.Generic.SortedList<int, string> tListeTries = new System.Collections.Generic.SortedList<int, string>();
                    foreach (object strGroupResource in trv_Ressource.Groupe_SelectedList)
                    {
                        strCodeGroupeRessource = (string)strGroupResource;
                        oGr = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(strCodeGroupeRessource);
                        tListeTries.Add(oGr.ORDRE, oGr.COD_GROUPE_RESSOURCE);
                    }

                    foreach (string _strCodeGroupeRessource in tListeTries.Values)
                    {
                        strCodeGroupeRessource = _strCodeGroupeRessource;
                        oGr = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(strCodeGroupeRessource);
                        strSql = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.PrepareString(oGr.COD_GROUPE_RESSOURCE, true);
                        foreach (dsRessource0.RESSOURCERow oRow in ((dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(strSql, _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName, System.Data.DataViewRowState.CurrentRows)))
                        {
                            oRes = oRow;
                            // inclu pas les ressources supprimées
                            if ((oRes.RowState != System.Data.DataRowState.Deleted))
                            {
                                oList.Add(oRes);
                            }
                        }
                    }

                }

                // All groups in ORDRE order, with resources in each group in Select's unsorted
                // order.
                if (p_selection == 0)
                {
                    // Par défaut : on sélectionne l'export de la charge des groupes de ressources
                    strSql = "";
                    foreach (dsGroupeRessource0.GROUPE_RESSOURCERow oRow in _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Select(strSql, _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName, System.Data.DataViewRowState.CurrentRows))
                    {
                        oGr = oRow;
                        // inclu pas les ressources supprimées
                        if ((oGr.RowState != System.Data.DataRowState.Deleted))
                        {
                            strSql = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.PrepareString(oGr.COD_GROUPE_RESSOURCE, true);
                            foreach (dsRessource0.RESSOURCERow oRow1 in ((dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(strSql, "", System.Data.DataViewRowState.CurrentRows)))
                            {
                                oRes = oRow1;
                                if ((oRes.RowState != System.Data.DataRowState.Deleted))
                                {
                                    oList.Add(oRes);
                                }
                            }
                        }
                    }

                }

                // Each resource yields arDates.Length lines of nine fields.
                foreach (System.Data.DataRow oRowRes in oList)
                {
                    oRes = (dsRessource0.RESSOURCERow)oRowRes;
                    // Same progress formula as the workbook: percentage of resources already
                    // processed, rounded to even.
                    _oBag.Progression.ModifierProgression1(Convert.ToInt16(Math.Round((nbLigne / (double)(oList.Count)) * 100)), _oLocal.GetText(Asy.Id_Res, "_#0937", "Traitement de") + " " + oRes.LIB_RESSOURCE);
                    nbLigne++;
                    // Second call with true provides the to-plan load; both calls write into
                    // arDates by reference.
                    Diagramme_Calculer_Charge_Ressource(ref oRes, dtDateDebut, dtDateFin, p_echelle, ref arDates, ref charge, ref capa, ref Capacite_Libelle_Colonne, false);
                    string[] libellesAplanif = null;
                    Diagramme_Calculer_Charge_Ressource(ref oRes, dtDateDebut, dtDateFin, p_echelle, ref arDates, ref chargeAplanif, ref capaAplanif, ref libellesAplanif, true);
                    oGr = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(oRes.COD_GROUPE_RESSOURCE);

                    for (int i = 0, loopTo1 = arDates.Length - 1; i <= loopTo1; i++)
                    {
                        oCSV.AddValue(oGr.COD_GROUPE_RESSOURCE);
                        oCSV.AddValue(oGr.LIB_GROUPE_RESSOURCE);
                        oCSV.AddValue(oRes.COD_RESSOURCE);
                        oCSV.AddValue(oRes.LIB_RESSOURCE);
                        // The date is handed to AddValue as a DateTime, so its text form is
                        // decided by the writer.
                        oCSV.AddValue(arDates[i]);
                        // capa occupée + capa dispo
                        oCSV.AddValue(capa[i] + charge[i]);
                        // charge
                        oCSV.AddValue(charge[i]);
                        // capa dispo
                        oCSV.AddValue(capa[i]);
                        // Charge à planifier
                        oCSV.AddValue(chargeAplanif[i]);
                        // NewLine terminates the current record; without it the next date's fields
                        // would continue the same line.
                        oCSV.NewLine();
                    }
                }

                _oBag.Progression.ModifierProgression1(100, _oLocal.GetText(Asy.Id_Res, "_#2081", "Finalisation"));
                // Close is reached only when every line was written; finalisation progress is
                // shown just before it.
                oCSV.Close();
            }
            catch (Exception)
            {
                // Same error message as the workbook path, shown for any exception raised while
                // writing.
                string caption = _oLocal.GetText(Asy.Id_Res, "_#0929", "Export Excel");
                System.Windows.Forms.MessageBox.Show(_oLocal.GetText(Asy.Id_Res, "_#0938", "Impossible d'exporter sous '%1'", "Excel"), caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Cursor and progress are reset whether the export succeeded or failed.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                _oBag.Progression.Stop();
            }
        }

        /// <summary>
        /// Menu click handler: a null sender is ignored; otherwise the sender must be a
        /// ToolStripDropDownItem whose Tag holds a boxed int, which is unboxed and cast to
        /// eTypeExportFichier.
        /// </summary>
        private void f_Exporte(object sender, System.EventArgs e)
        {
            if (sender != null)
            {
                var item = (System.Windows.Forms.ToolStripDropDownItem)sender;
                Action_Exporte((eTypeExportFichier)(int)item.Tag);
            }
        }

        /// <summary>
        /// Starts the progress display with a cancel button, dispatches the export, then stops
        /// progress again.
        /// </summary>
        private void Action_Exporte(eTypeExportFichier p_typeExport)
        {
            _oBag.Progression.EtatText = _oBag.Local.GetText(Asy.Id_Res, "_#0914", "Etat");
            _oBag.Progression.AfficherBoutonAnnuler = true;
            _oBag.Progression.Start();
            // Every export type, Excel, XLSX or any other, is passed on to Action_Exporter_Excel
            // with the type unchanged.
            switch (p_typeExport)
            {
                case eTypeExportFichier.Excel:
                case eTypeExportFichier.XLSX:
                    {
                        Action_Exporter_Excel(p_typeExport);
                        break;
                    }
                default:
                    {
                        Action_Exporter_Excel(p_typeExport);
                        break;
                    }
            }

            try
            {
                _oBag.Progression.Stop();
            }
            catch     // Pour palier une erreur sur le Formulaire fermé        
            {
            }
        }

        /// <summary>
        /// Closes the export drop-down and, when an item is given, copies its text, tooltip and
        /// image onto the split button so it shows the last chosen export; with null only the
        /// drop-down is hidden.
        /// </summary>
        private void Action_Exporter(eTypeExportFichier p_Id_Export, System.Windows.Forms.ToolStripItem p_Item)
        {
            btn_ts_Actions_Export.HideDropDown();
            if (p_Item != null)
            {
                btn_ts_Actions_Export.Text = p_Item.Text;
                btn_ts_Actions_Export.ToolTipText = p_Item.ToolTipText;
                btn_ts_Actions_Export.Image = p_Item.Image;
            }
        }

        /// <summary>
        /// Adjusts the resource tree and diagram checkboxes to the selected scope.
        /// </summary>
        private void trv_Ressource_OptionChanged(object sender, System.EventArgs e)
        {
            switch (trv_Ressource.PorteeRessource)
            {
                // Group scope shows both diagram checkboxes and shrinks the tree to 106 pixels to
                // leave room for them.
                case ePorteeRessource.GROUPE:
                    {
                        chk_diagrammeMachine.Visible = true;
                        chk_diagrammeSection.Visible = true;
                        trv_Ressource.Height = 106;
                        break;
                    }
                // Resource scope hides the section checkbox and gives the tree its full height of
                // 352.
                case ePorteeRessource.Ressource:
                    {
                        chk_diagrammeMachine.Visible = true;
                        chk_diagrammeSection.Visible = false;
                        trv_Ressource.Height = 352;
                        break;
                    }
                // No scope hides both checkboxes; the tree keeps the full height.
                case ePorteeRessource.AUCUNE:
                    {
                        chk_diagrammeMachine.Visible = false;
                        chk_diagrammeSection.Visible = false;
                        trv_Ressource.Height = 352;
                        break;
                    }
                default:
                    {
                        // Any other scope value is forced back to GROUPE.
                        trv_Ressource.PorteeRessource = ePorteeRessource.GROUPE;
                        break;
                    }
            }
        }

        /// <summary>
        /// The capacity-value checkbox is usable only while the capacity series is checked.
        /// </summary>
        private void chk_capacite_CheckedChanged(object sender, System.EventArgs e)
        {
            chk_afficheValeurCapacite.Enabled = chk_capacite.Checked;
        }

        /// <summary>
        /// The load-value checkbox follows the load series checkbox.
        /// </summary>
        private void chk_charge_CheckedChanged(object sender, System.EventArgs e)
        {
            chk_afficheValeurCharge.Enabled = chk_charge.Checked;
        }

        /// <summary>
        /// The to-plan value checkbox follows the to-plan load series checkbox.
        /// </summary>
        private void chk_chargeAplanif_CheckedChanged(object sender, System.EventArgs e)
        {
            chk_afficheValeurChargeAplanif.Enabled = chk_chargeAplanif.Checked;
        }

        /// <summary>
        /// The availability-value checkbox follows the availability series checkbox.
        /// </summary>
        private void chk_disponibilite_CheckedChanged(object sender, System.EventArgs e)
        {
            chk_afficheValeurDispo.Enabled = chk_disponibilite.Checked;
        }
    }
}
