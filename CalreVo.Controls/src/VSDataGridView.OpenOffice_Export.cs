/*
 * Exports the grid to an OpenOffice Calc spreadsheet through COM late binding. It starts the
 * service manager, opens a hidden blank Calc document, renames its first sheet and hands the sheet
 * to f_OpenOffice_Sheet to fill. Export type 0 then shows the document to the user, while type 1
 * saves it as an Excel 97 file and closes it. A false return from f_Fire_StepEvent cancels the
 * export, and _Phase_Tableur records the current stage so that an error message can name it. The
 * sheet, document, desktop and service manager references are released in the finally block
 * whatever the outcome.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public partial class VSDataGridView : DataGridView
    {
        /// <summary>
        /// Returns true when the export completes, or when a step event or f_OpenOffice_Sheet
        /// returns false and so cancels it. Returns false when OpenOffice cannot start or any later
        /// step throws. With type 1 and an empty file name, nothing is written but the result is
        /// still true.
        /// </summary>
        private bool f_OpenOffice_Export(byte p_TypeExport, string p_Fichier)
        {
            dynamic ObjOOo = null;
            dynamic ObjOOo_Desktop = null;
            dynamic ObjOOo_Document = null;
            dynamic ObjOOo_Sheet = null;
            const string C_Titre = "VSDATAGRIDVIEW - Export OpenOffice";
            var OOo_Serveur_Lance = false;
            var OOo_Fichier_Visible = false;
            var OOo_Fichier_Xls = false;
            var OOo_Fichier_Export = false;
            // Set on cancellation so that the finally block closes the document instead of showing
            // it.
            var b_Handled = false;

            _Phase_Tableur = "Init";

            // Nothing has been created yet, so cancelling here needs no cleanup.
            if (!f_Fire_StepEvent(5, _ExportStartStepMessage))
            {
                b_Handled = true;
                return true;
            }

            Cursor.Current = Cursors.WaitCursor;

            _Phase_Tableur = "Create ServiceManager";
            try
            {
                // GetTypeFromProgID returns null when the ProgID is not registered, which makes
                // CreateInstance throw, so a missing install also lands in the catch and returns
                // false.
                ObjOOo = Activator.CreateInstance(Type.GetTypeFromProgID("com.sun.star.ServiceManager"));
                OOo_Serveur_Lance = true;
            }
            catch
            {
                ObjOOo = null;
                Cursor.Current = Cursors.Default;
                MessageBox.Show("OpenOffice has failed to start", C_Titre, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            try
            {
                _Phase_Tableur = "Create Desktop";
                ObjOOo_Desktop = ObjOOo.createInstance("com.sun.star.frame.Desktop");

                _Phase_Tableur = "Add Book";

                dynamic[] args = new dynamic[1];
                // Hidden=true keeps the new Calc window invisible while it is being filled.
                args[0] = ObjOOo.Bridge_GetStruct("com.sun.star.beans.PropertyValue");
                args[0].Name = "Hidden";
                args[0].value = true;

                ObjOOo_Document = ObjOOo_Desktop.loadComponentFromURL("private:factory/scalc", "_blank", 0, args);
                ObjOOo_Sheet = ObjOOo_Document.getSheets().getByIndex(0);
                ObjOOo_Sheet.Name = "Export";

                // Suspends view updates while the sheet is filled; the finally block unlocks them
                // before the document is shown.
                ObjOOo_Document.LockControllers();

                // Any other type value sets neither flag, so the document is closed without being
                // shown or saved, and the method still returns true.
                switch (p_TypeExport)
                {
                    case 0:
                        if (!f_OpenOffice_Sheet(ObjOOo, ObjOOo_Document, ObjOOo_Sheet))
                        {
                            b_Handled = true;
                            return true;
                        }
                            
                        OOo_Fichier_Visible = true;
                        break;
                    case 1:
                        if (!f_OpenOffice_Sheet(ObjOOo, ObjOOo_Document, ObjOOo_Sheet))
                        {
                            b_Handled = true;
                            return true;
                        }

                        OOo_Fichier_Xls = true;
                        break;
                }

                if (OOo_Fichier_Xls)
                {
                    if (!String.IsNullOrEmpty(p_Fichier))
                    {
                        _Phase_Tableur = "Save File";

                        if (!f_Fire_StepEvent(95, _ExportWriteStepMessage))
                        {
                            b_Handled = true;
                            return true;
                        }

                        // Deleting first means any existing file at that path is replaced.
                        if (File.Exists(p_Fichier))
                            File.Delete(p_Fichier);

                        dynamic[] saveArgs = new dynamic[1];
                        saveArgs[0] = ObjOOo.Bridge_GetStruct("com.sun.star.beans.PropertyValue");
                        saveArgs[0].Name = "FilterName";
                        saveArgs[0].Value = "MS Excel 97";
                        ObjOOo_Document.storeToURL(new Uri(Path.GetFullPath(p_Fichier)).AbsoluteUri, saveArgs);
                    }
                }

                OOo_Fichier_Export = true;
            }
            catch
            {
                // OOo_Fichier_Export stays false here, so the method returns false after cleanup.
                MessageBox.Show("Internal Error : Export OpenOffice" + Environment.NewLine + "-->" + _Phase_Tableur, C_Titre, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Errors while closing or showing the document are swallowed so that the releases
                // and cursor reset below still run.
                try
                {
                    // Cancelled exports are closed; type 0 stays open for the user; every other
                    // case is closed and the desktop terminated.
                    if (b_Handled)
                    {
                        ObjOOo_Document.close();

                        if (OOo_Serveur_Lance)
                            ObjOOo_Desktop.Terminate();
                        else
                        {
                            ObjOOo_Document.getCurrentController.getFrame.getContainerWindow.setVisible(true);
                            ObjOOo_Document.UnlockControllers();
                        }
                    }
                    else if (OOo_Fichier_Visible)
                    {
                        _Phase_Tableur = "Show Application";

                        ObjOOo_Document.getCurrentController().getFrame().getContainerWindow().setVisible(true);
                        ObjOOo_Document.UnlockControllers();
                    }
                    else
                    {
                        ObjOOo_Document.close();

                        if (OOo_Serveur_Lance)
                            ObjOOo_Desktop.Terminate();
                    }
                }
                catch
                {
                }


                // References are released from the innermost object outward and set to null after
                // release.
                if (ObjOOo_Sheet != null)
                {
                    Marshal.ReleaseComObject(ObjOOo_Sheet);
                    ObjOOo_Sheet = null;
                }

               if (ObjOOo_Document != null)
                {
                    Marshal.ReleaseComObject(ObjOOo_Document);
                    ObjOOo_Document = null;
                }

                if (ObjOOo_Desktop != null)
                {
                    Marshal.ReleaseComObject(ObjOOo_Desktop);
                    ObjOOo_Desktop = null;
                }

                if (ObjOOo != null)
                {
                    Marshal.ReleaseComObject(ObjOOo);
                    ObjOOo = null;
                }

                // Restores the cursor that was switched to WaitCursor before the service manager
                // was created.
                Cursor.Current = Cursors.Default;
            }

            return OOo_Fichier_Export;
        }
    }
}
