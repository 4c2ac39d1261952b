/*
 * Exports the grid to a new Calc spreadsheet through UNO automation over COM. The spreadsheet is
 * created hidden, then either revealed to the user or written to a file. The method fires step
 * events at set percentages, prepares working tables, starts the service manager, gets the
 * desktop, loads a blank sheet and passes the filling to f_OpenOffice_Sheet. _Phase_Tableur
 * records the current stage so the error dialog can name it. Two flags, b_Arret for a stop and
 * b_Ok for a sheet to show, select the cleanup path in the finally block, which then releases each
 * COM reference.
 */
using System;
using System.Windows.Forms;
using CalreVo.Controls;

namespace CalreVo.Controls
{
    public partial class VSDataGrid : System.Windows.Forms.DataGrid
    {
        // ── OpenOffice export ─────────────────────────────────────────────────────
        // Exports the grid contents to an OpenOffice/LibreOffice Calc sheet via
        // UNO automation, either shown to the user or saved to a file, firing
        // step events for progress reporting.
        private bool f_OpenOffice_Export(byte p_TypeExport, string p_Fichier)
        {
            // OpenOffice / LibreOffice automation interop objects
            dynamic o_Ooo_Service_Manager = null;
            dynamic o_Ooo_Desktop = null;
            dynamic o_Ooo_Document = null;
            dynamic o_Ooo_Table_Book = null;
            // Generic error dialog caption (displayed when export fails)
            string c_Msg_Erreur = "VSDATAGRID - Export OpenOffice";
            // b_Export marks a file export that still needs saving, b_OOO_ServiceManager records
            // that the service manager was created, and b_Ok marks a sheet to reveal.
            bool b_Export = default, b_OOO_ServiceManager = default, b_Ok = default;

            // "True" when the export completed successfully
            bool b_Arret = default, b_Txt_Binding = default;
            // Holds the single load property passed to loadComponentFromURL.
            dynamic[] TxtBinding = null;

            _Phase_Tableur = "Init";
            // A false result from the step event is treated as a stop, so the method returns true
            // before any OpenOffice object exists.
            if (!f_Fire_StepEvent(5, _ExportStartStepMessage))
            {
                b_Arret = true;
                return true;
            }
            // Nothing has been started yet, so returning false here needs no cleanup.
            if (!f_Definir_Tables_Travail())
            {
                return false;
            }
            Cursor.Current = Cursors.WaitCursor;

            _Phase_Tableur = "Create ServiceManager";
            try
            {
                // Start OpenOffice
                o_Ooo_Service_Manager = Activator.CreateInstance(Type.GetTypeFromProgID("com.sun.star.ServiceManager"));
                // Set only after CreateInstance succeeds, and checked in cleanup before the
                // desktop is terminated.
                b_OOO_ServiceManager = true;
            }
            catch
            {
                o_Ooo_Service_Manager = null;
                Cursor.Current = Cursors.Default;
                _ = MessageBox.Show("OpenOffice has failed to start", c_Msg_Erreur, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // This return comes before the main try block, so its finally cleanup does not run
                // for a failed start.
                return false;
            }

            try
            {
                _Phase_Tableur = "Create Desktop";
                o_Ooo_Desktop = o_Ooo_Service_Manager.createInstance("com.sun.star.frame.Desktop");
                _Phase_Tableur = "Add Book";
                TxtBinding = new dynamic[1];
                // Bridge_GetStruct builds a PropertyValue struct through the COM bridge, and
                // Hidden = true loads the document invisibly so it is filled off-screen.
                TxtBinding[0] = o_Ooo_Service_Manager.Bridge_GetStruct("com.sun.star.beans.PropertyValue");
                TxtBinding[0].Name = "Hidden";
                TxtBinding[0].value = true;

                // private:factory/scalc creates a new empty Calc document, and _blank opens it in
                // a new frame.
                o_Ooo_Document = o_Ooo_Desktop.loadComponentFromURL("private:factory/scalc", "_blank", 0, TxtBinding);
                o_Ooo_Table_Book = o_Ooo_Document.getSheets().getByIndex(0);
                o_Ooo_Table_Book.Name = "Export";
                // Controllers stay locked while cells are written, and UnlockControllers is called
                // only on the reveal paths in cleanup.
                o_Ooo_Document.LockControllers();
                // A p_TypeExport other than 0 or 1 sets no flag, so cleanup closes the document
                // and the method still returns true.
                switch (p_TypeExport)
                {
                    // Show the sheet to the user
                    case 0:
                        if (!f_OpenOffice_Sheet(o_Ooo_Service_Manager, o_Ooo_Document, o_Ooo_Table_Book))
                        {
                            b_Arret = true;
                            return true;
                        }
                        b_Ok = true;
                        break;
                    // Save the sheet to a file
                    case 1:
                        // For a file export the sheet is filled before saving.
                        if (!f_OpenOffice_Sheet(o_Ooo_Service_Manager, o_Ooo_Document, o_Ooo_Table_Book))
                        {
                            b_Arret = true;
                            return true;
                        }
                        b_Export = true;
                        break;
                }
                // A type-1 export with a null or empty file name skips saving, and cleanup then
                // closes the hidden document.
                if (b_Export && !string.IsNullOrEmpty(p_Fichier))
                {
                    _Phase_Tableur = "Save File";
                    if (!f_Fire_StepEvent(95, _ExportWriteStepMessage))
                    {
                        b_Arret = true;
                        return true;
                    }
                    if (System.IO.File.Exists(p_Fichier))
                    {
                        // An existing file is removed first so storeToURL writes a new file in its
                        // place.
                        System.IO.File.Delete(p_Fichier);
                    }
                    o_Ooo_Document.storeToURL(new Uri(System.IO.Path.GetFullPath(p_Fichier)).AbsoluteUri, new dynamic[0]);
                }

                // Reached only when nothing above threw, so this becomes the method's result.
                b_Txt_Binding = true;
            }
            catch
            {
                // _Phase_Tableur names the stage that threw.
                _ = MessageBox.Show("Internal Error : Export OpenOffice" + Environment.NewLine + "-->" + _Phase_Tableur, c_Msg_Erreur, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Clean up OpenOffice
                try
                {
                    // Any exception from these calls is swallowed by the empty catch, so the COM
                    // references below are still released.
                    if (b_Arret)
                    {

                        o_Ooo_Document.close();
                        if (b_OOO_ServiceManager)
                        {
                            o_Ooo_Desktop.Terminate();
                        }
                        else
                        {
                            o_Ooo_Document.getCurrentController.getFrame.getContainerWindow.setVisible(true);
                            o_Ooo_Document.UnlockControllers();
                        }
                    }
                    else if (b_Ok)
                    {
                        // Only the display export reaches here: the hidden window is made visible
                        // and the view is unlocked.
                        _Phase_Tableur = "Show Application";
                        o_Ooo_Document.getCurrentController().getFrame().getContainerWindow().setVisible(true);
                        o_Ooo_Document.UnlockControllers();
                    }
                    else
                    {
                        // A saved or failed export closes the document, and the desktop is
                        // terminated if the service manager was started.
                        o_Ooo_Document.close();
                        if (b_OOO_ServiceManager)
                        {
                            o_Ooo_Desktop.Terminate();
                        }
                    }
                }
                catch
                {
                }

                // References are released in reverse order of creation: sheet, document, desktop,
                // then service manager.
                if (!ReferenceEquals(o_Ooo_Table_Book, null))
                {
                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(o_Ooo_Table_Book);
                    o_Ooo_Table_Book = null;
                }
                if (!ReferenceEquals(o_Ooo_Document, null))
                {
                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(o_Ooo_Document);
                    o_Ooo_Document = null;
                }
                if (!ReferenceEquals(o_Ooo_Desktop, null))
                {
                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(o_Ooo_Desktop);
                    o_Ooo_Desktop = null;
                }
                if (!ReferenceEquals(o_Ooo_Service_Manager, null))
                {
                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(o_Ooo_Service_Manager);
                    o_Ooo_Service_Manager = null;
                }

                // Back to normal
                Cursor.Current = Cursors.Default;
            }
            // A stop inside the try block returns true before this line, while an exception leaves
            // this flag false.
            return b_Txt_Binding;
        }
    }
}
