/*
 * Exports the grid's contents to Excel through late-bound COM automation. It either builds a sheet
 * that is left open for the user, or writes the data and can save it to a file. It reuses a
 * running Excel instance when one exists and otherwise starts one, remembering which so cleanup
 * quits only an instance it created. A progress callback can cancel the export, in which case the
 * workbook is closed without saving. Once Excel has been obtained, every COM reference is released
 * in the finally block.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime;

namespace CalreVo.Controls
{
    public partial class VSDataGrid : DataGrid
    {
        /// <summary>
        /// p_TypeExport selects the export kind: 0 builds the sheet through f_Excel_Sheet and
        /// leaves Excel shown, and 1 writes data through f_Excel_Sheet_Data and optionally saves it
        /// to p_Fichier. Any other value adds the workbook and then closes it. Returns true when
        /// the Excel phase finishes without an exception, and also when a progress step cancels the
        /// export.
        /// </summary>
        private bool f_Excel_Export(byte p_TypeExport, string p_Fichier)
        {
            dynamic xlApp = null;
            dynamic xlWorkBook = null;
            dynamic xlWorkSheet = null;
            // Set only when this method started Excel. Cleanup quits Excel in that case and
            // otherwise restores visibility and screen updating on the instance that was already
            // running.
            bool xlCreated = false;
            bool xlExcelSheet = false;
            bool xlDataSheet = false;
            bool xlSaved = false;
            // Marks a cancelled export, so cleanup closes the workbook without saving instead of
            // showing it.
            bool xlReleased = false;

            string X_PROGRAM = "VSDATAGRID - Export Excel";

            // _Phase_Tableur holds the name of the current step so the catch block can report
            // where a failure happened.
            _Phase_Tableur = "Init";

            // 
            // Firer l'événemment de progression

            if (!this.f_Fire_StepEvent(5, this._ExportStartStepMessage))
            {
                // A false result from the progress event is treated as a cancellation, and the
                // method returns true, so cancelling is not reported as a failure.
                xlReleased = true;
                return true;
            }

            // 
            // Définir les tables à exporter

            if (!f_Definir_Tables_Travail())
            {
                return false;
            }

            // 
            // Teste le nombre de colonnes à exporter

            if (this._TableStyle.GridColumnStyles.Count > 256)
            {
                // More than 256 column styles are refused before Excel is started.
                MessageBox.Show("Too many columns for Excel. Limit to 256.", X_PROGRAM, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 
            // Lancer l'appli EXCEL

            Cursor.Current = Cursors.WaitCursor;

            _Phase_Tableur = "Open Excel";
            try
            {
                // GetActiveObject throws when no Excel instance is running, which falls through to
                // creating a new one.
                xlApp = Marshal.GetActiveObject("Excel.Application");
            }
            catch
            {
                try
                {
                    xlApp = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
                    xlCreated = true;
                }
                catch
                {
                    xlApp = null;
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Excel has failed to start", X_PROGRAM, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // 
            // Ecrire les données dans des tables EXCEL

            try
            {
                _Phase_Tableur = "Hide Excel";

                // Excel stays hidden with screen updating off while the sheet is written; the
                // finally block turns both back on unless it quits an instance it created.
                xlApp.visible = false;

                _Phase_Tableur = "Suspend Screen Updating";

                xlApp.ScreenUpdating = false;

                _Phase_Tableur = "Add Book";

                xlWorkBook = xlApp.Workbooks.Add();
                // The first worksheet of the new workbook receives the export under the name
                // "Export".
                xlWorkSheet = xlWorkBook.Worksheets(1);
                xlWorkSheet.Name = "Export";


                switch (p_TypeExport)
                {
                    case 0:
                        // 
                        // Export de la tableau EXCEL

                        if (!f_Excel_Sheet(xlWorkSheet))
                        {
                            xlReleased = true;
                            return true;
                        }

                        xlExcelSheet = true;
                        break;
                    case 1:
                        // 
                        // Export des données de la table dans EXCEL

                        if (!f_Excel_Sheet_Data(xlWorkSheet))
                        {
                            xlReleased = true;
                            return true;
                        }

                        xlDataSheet = true;
                        break;
                }

                // 
                // Sauver le fichier EXCEL

                if (xlDataSheet)
                {
                    if (!string.IsNullOrEmpty(p_Fichier))
                    {
                        _Phase_Tableur = "Save File";

                        // Progress is reported at 95 just before the save, and cancelling here
                        // skips saving and closes the workbook.
                        if (!this.f_Fire_StepEvent(95, this._ExportWriteStepMessage))
                        {
                            xlReleased = true;
                            return true;
                        }

                        // Any existing file at the target path is deleted first, so SaveAs writes
                        // to a path with no file on it.
                        if (File.Exists(p_Fichier))
                        {
                            File.Delete(p_Fichier);
                        }

                        xlWorkBook.SaveAs(p_Fichier);
                    }
                }

                // Reached by every export kind that gets this far, including a data export with no
                // file name, which therefore still returns true.
                xlSaved = true;
            }
            catch (Exception e)
            {
                // xlSaved stays false here, so after cleanup the method returns false.
                MessageBox.Show("Internal Error : Export Excel" + Environment.NewLine + "-->" + _Phase_Tableur + Environment.NewLine + e.Message, X_PROGRAM, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Cleanup errors are swallowed so the COM references below are still released.
                try
                {
                    // 
                    // Restituer l'environnement EXCEL

                    if (xlReleased)
                    {
                        xlWorkBook.close(false);

                        if (xlCreated)
                        {
                            xlApp.quit();
                        }
                        else
                        {
                            xlApp.visible = true;
                            xlApp.ScreenUpdating = true;
                        }
                    }
                    else if (xlExcelSheet)
                    {
                        // A built sheet is shown to the user and left open rather than closed.
                        _Phase_Tableur = "Show Application";

                        xlApp.visible = true;
                        xlApp.ScreenUpdating = true;

                        if (xlApp.WindowState == 2)
                        {
                            xlApp.WindowState = 0;
                        }
                    }
                    else
                    {
                        // Data exports and unmatched types close the workbook with false,
                        // discarding unsaved changes; any save was already done by SaveAs.
                        xlWorkBook.close(false);

                        if (xlCreated)
                        {
                            xlApp.quit();
                        }
                        else
                        {
                            xlApp.visible = true;
                            xlApp.ScreenUpdating = true;
                        }
                    }
                }
                catch
                {
                }

                // 
                // Libérer les composants EXCEL

                if (xlWorkSheet != null)
                {
                    // The worksheet, workbook and application are released in that order, child
                    // objects before the application.
                    Marshal.ReleaseComObject(xlWorkSheet);
                    xlWorkSheet = null;
                }

                if (xlWorkBook != null)
                {
                    Marshal.ReleaseComObject(xlWorkBook);
                    xlWorkBook = null;
                }

                if (xlApp != null)
                {
                    Marshal.ReleaseComObject(xlApp);
                    xlApp = null;
                }

                // Restores the cursor that was set to wait before Excel was started.
                Cursor.Current = Cursors.Default;
            }

            return xlSaved;
        }
    }
}
