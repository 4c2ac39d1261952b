/*
 * Exports the grid to an Excel workbook through late-bound COM automation. It attaches to a
 * running Excel instance or starts a new one, adds a workbook, and passes its first worksheet to
 * f_Excel_Sheet (type 0, left open for the user) or f_Excel_SheetData (type 1, saved to a file and
 * closed). Errors are reported in a message box and return false. Cleanup always restores the
 * cursor, and either quits an Excel it started or makes Excel visible again.
 */
using System;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CalreVo.Controls
{
    public partial class VSDataGridView : DataGridView
    {
        /// <summary>
        /// p_TypeExport values other than 0 or 1 fill nothing, so the empty workbook is closed
        /// unsaved and the method still returns true.
        /// </summary>
        private bool f_Excel_Export(byte p_TypeExport, string p_Fichier)
        {
            dynamic m_Application, m_Workbook, m_Sheet;
            string m_Variable_Titre = "VSDATAGRIDVIEW - Export Excel";
            // Records whether this call started Excel, so cleanup quits only an instance it owns
            // and never the user's own.
            bool m_ApplicationNew = false;
            bool m_ExcelVisible = false;
            bool m_ExcelSave = false;
            bool m_ExportSuccess = false;

            // Control du nombre de colonnes
            if (Columns.Count > 256)
            {
                // The column check runs before the cursor or Excel are touched, so there is
                // nothing to undo.
                MessageBox.Show("Too many columns for Excel. Limit to 256.", m_Variable_Titre, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // WAIT
            Cursor.Current = Cursors.WaitCursor;

            // EXCEL
            try
            {
                m_Application = Marshal.GetActiveObject("Excel.Application");
            }
            catch
            {
                try
                {
                    // Reached when no running instance can be obtained, because GetActiveObject
                    // throws in that case.
                    m_Application = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
                    m_ApplicationNew = true;
                }
                catch
                {
                    m_Application = null;
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Excel has failed to start", m_Variable_Titre, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            try
            {
                // No screen update
                m_Application.visible = false;
                // Excel stays hidden and frozen while the sheet is filled.
                m_Application.ScreenUpdating = false;

                // Add WorkBook
                m_Workbook = m_Application.Workbooks.Add();

                // Worksheet 1
                m_Sheet = m_Workbook.Worksheets(1);

                // Export 
                switch (p_TypeExport)
                {
                    case 0:
                        f_Excel_Sheet(m_Sheet);                        
                        m_ExcelVisible = true;
                        break;
                    case 1:
                        f_Excel_SheetData(m_Sheet);
                        m_ExcelSave = true;
                        break;
                }

                // Enregistrer SOUS
                if (m_ExcelSave && !String.IsNullOrEmpty(p_Fichier))
                {
                    // Any existing file at the path is removed before SaveAs writes the workbook
                    // there.
                    if (System.IO.File.Exists(p_Fichier))
                        System.IO.File.Delete(p_Fichier);

                    m_Workbook.SaveAs(p_Fichier);
                }

                // Visible
                if (m_ExcelVisible)
                {
                    // Screen updates are turned back on before the user sees the filled workbook.
                    m_Application.ScreenUpdating = true;
                    if (m_Application.WindowState == 2)
                        m_Application.WindowState = 0;
                }
                else
                    m_Workbook.close(false);

                // Status => Exporte
                m_ExportSuccess = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Internal Error : Export Excel" + Environment.NewLine + ex.Message, m_Variable_Titre, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // ExcelQuit
                try
                {
                    // The single & evaluates both flags. Excel quits only when it was started here
                    // and was not left visible for the user. In every other case, including after
                    // an error, the instance hidden at the start is shown again.
                    if (!m_ExcelVisible & m_ApplicationNew)
                        m_Application.quit();
                    else
                    {
                        m_Application.visible = true;
                        m_Application.ScreenUpdating = true;
                    }
                }
                catch { }

                // RAZ
                m_Sheet = null;
                m_Workbook = null;
                m_Application = null;

                // DEFAULT
                Cursor.Current = Cursors.Default;

            }

            // True only if every step in the try block finished, including the save.
            return m_ExportSuccess;
        }
    }

}
