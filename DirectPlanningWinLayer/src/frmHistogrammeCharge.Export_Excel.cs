/*
 * Exports load figures per resource and per period into a new Excel workbook through late-bound
 * COM. It first reuses a running Excel or starts one, then writes a nine-column header. Next it
 * collects resource rows according to p_selection. For each resource it calls
 * Diagramme_Calculer_Charge_Ressource twice and writes one sheet row per period, drawing lines
 * between resource and group blocks. The shared progress window in _oBag.Progression is updated
 * throughout. The finally block always shows Excel again, releases the COM references and restores
 * the cursor and progress window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    public partial class frmHistogrammeCharge : System.Windows.Forms.Form
    {
        // Méthodes d'export
        private void Exporter_Excel(int p_echelle, int p_selection)
        {
            // à mettre en dehors du try
            dynamic oExcel = null;
            dynamic oBooks = null;
            dynamic oSheet = null;

            dsRessource0.RESSOURCERow oRessource;
            dsGroupeRessource0.GROUPE_RESSOURCERow oGroupeRessource;
            string sTabRessource;
            List<DataRow> oCol = new List<DataRow>();
            string sFiltre = null;

            DateTime dDate_Debut;
            DateTime dDate_Fin;
            // These arrays start with one slot and are passed by ref to
            // Diagramme_Calculer_Charge_Ressource, which refills them for each resource. tAbs
            // holds the period dates, and the other arrays hold the figures written into columns 6
            // to 9.
            DateTime[] tAbs = new DateTime[1];
            double[] tCHG = new double[1];
            double[] tCHZ = new double[1];
            string[] tvLib = new string[1];
            double[] tCHGAP = new double[1];
            double[] tCHGR = new double[1];


            int i;
            int lRow;
            int lRow_DEB;
            string sCOD;
            // NumberFormatLocal expects the format in the user's locale, so the current decimal
            // separator is used: "0,00" under French settings, "0.00" under English ones.
            string sFormat_ch = "0" + System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "00";

            Cursor = Cursors.WaitCursor;

            _oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, "_#0929", "Export Excel");
            _oBag.Progression.EtatText = _oLocal.GetText(Asy.Id_Res, "_#0914", "Etat");
            _oBag.Progression.ModifierProgression1(0, _oLocal.GetText(Asy.Id_Res, "_#2080", "Initialisation de l'export"));


            try
            {
                // GetActiveObject reuses an Excel instance that is already running. If none is
                // registered it throws, and the catch creates a new instance from the ProgID.
                oExcel = Marshal.GetActiveObject("Excel.Application");
            }
            catch (Exception ex)
            {
                try
                {
                    Type oExcelType = Type.GetTypeFromProgID("Excel.Application");

                    oExcel = Activator.CreateInstance(oExcelType);
                }
                catch
                {
                    // This return comes before the try/finally below, so the cursor and progress
                    // window must be reset here.
                    Cursor = Cursors.Default;
                    _oBag.Progression.Stop();
                    MessageBox.Show(_oLocal.GetText(Asy.Id_Res, "_#0930", "Impossible de lancer le programme '%1'", "Excel"), _oLocal.GetText(Asy.Id_Res, "_#0929", "Export Excel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }


            try
            {
                // Excel stays hidden with screen updating off while cells are written one at a
                // time. The finally block switches both back on.
                oExcel.visible = false;
                oExcel.ScreenUpdating = false;

                oBooks = oExcel.Workbooks.Add();
                oSheet = oBooks.Worksheets(1);

                string p_Cle_Type_Ressource;
                string p_Cle_Capacite;

                // In service mode the headers of columns 3 and 1 come from the registry; otherwise
                // they are the localized "Machine" and "Section".
                if (_oPlanning.Mode_Service == true)
                {
                    p_Cle_Type_Ressource = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.Type_Ressource);
                    p_Cle_Capacite = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.Capacite);
                }
                else
                {
                    p_Cle_Type_Ressource = _oBag.Local.GetText(Asy.Id_Res, "_#1327", "Machine");
                    p_Cle_Capacite = _oBag.Local.GetText(Asy.Id_Res, "_#3571", "Section");
                }

                // Layout: columns 1-2 are the group code and label, 3-4 the resource code and
                // label, 5 the period date, and 6-9 the capacity, load, availability and load to
                // plan.
                oSheet.Cells(1, 1).value = p_Cle_Capacite;
                oSheet.Cells(1, 2).value = _oLocal.GetText(Asy.Id_Res, "_#0931", "Libellé");
                oSheet.Cells(1, 3).value = p_Cle_Type_Ressource;
                oSheet.Cells(1, 4).value = _oLocal.GetText(Asy.Id_Res, "_#0931", "Libellé");
                oSheet.Cells(1, 5).value = _oLocal.GetText(Asy.Id_Res, "_#0932", "Date");
                oSheet.Cells(1, 6).value = _oLocal.GetText(Asy.Id_Res, "_#0933", "Capacité");
                oSheet.Cells(1, 7).value = _oLocal.GetText(Asy.Id_Res, "_#0934", "Charge");
                oSheet.Cells(1, 8).value = _oLocal.GetText(Asy.Id_Res, "_#0935", "Disponibilité");
                oSheet.Cells(1, 9).value = _oLocal.GetText(Asy.Id_Res, "_#0936", "Charge à planifier");

                dDate_Debut = dat_debut.Value.Date;
                dDate_Fin = dat_fin.Value.Date;
                // The picker dates are adjusted by ref to the chosen scale before any load is
                // computed, so every resource uses the same period bounds.
                f_Set_Dates_Debut_Fin(p_echelle, ref dDate_Debut, ref dDate_Fin);


                // p_selection 2 takes the selected resources, 1 the selected groups and 0 every
                // group. Any other value leaves oCol empty, so only the header row is written.
                if (p_selection == 2)
                {
                    var x = new SortedList<int, string>();


                    foreach (string sSelected in trv_Ressource.Ressource_SelectedList)
                    {

                        sCOD = sSelected;

                        oRessource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(sCOD);

                        // The key orders resources by group ORDRE, then by resource ORDRE; group 3
                        // with resource 12 gives 3012. SortedList.Add throws on a repeated key,
                        // which ends in the export error message.
                        x.Add(oRessource.GROUPE_RESSOURCERow.ORDRE * 1000 + oRessource.ORDRE, oRessource.COD_RESSOURCE);

                    }




                    // SortedList.Values come out in ascending key order, so rows follow the group
                    // order and then the resource order.
                    foreach (var item in x.Values)
                    {

                        sCOD = item;

                        oRessource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(sCOD);

                        oCol.Add(oRessource);

                    }
                }

                if (p_selection == 1)
                {


                    SortedList<int, string> x = new SortedList<int, string>();


                    foreach (string sSelected in trv_Ressource.Groupe_SelectedList)
                    {
                        sTabRessource = sSelected;
                        oGroupeRessource = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(sTabRessource);

                        // Groups are keyed by ORDRE alone, so two selected groups with the same
                        // ORDRE make Add throw.
                        x.Add(oGroupeRessource.ORDRE, oGroupeRessource.COD_GROUPE_RESSOURCE);


                    }


                    foreach (var item in x.Values)
                    {
                        sTabRessource = item;

                        oGroupeRessource = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(sTabRessource);
                        // The filter matches the group's resources; the code goes through
                        // SqlTools.PrepareString before it is placed in the expression. Each
                        // group's resources are sorted by ORDRE.
                        sFiltre = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.PrepareString(oGroupeRessource.COD_GROUPE_RESSOURCE, true);
                        foreach (dsRessource0.RESSOURCERow itemLoopVariable in (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(sFiltre, _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName))
                        {
                            oRessource = itemLoopVariable;
                            if (oRessource.RowState != DataRowState.Deleted)
                            {
                                oCol.Add(oRessource);
                            }
                        }
                    }



                }
                if (p_selection == 0)
                {
                    // An empty filter selects every group, sorted by ORDRE.
                    sFiltre = "";
                    foreach (dsGroupeRessource0.GROUPE_RESSOURCERow itemLoopVariable in (dsGroupeRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Select(sFiltre, _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName))
                    {
                        oGroupeRessource = itemLoopVariable;
                        if (oGroupeRessource.RowState != DataRowState.Deleted)
                        {
                            sFiltre = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.PrepareString(oGroupeRessource.COD_GROUPE_RESSOURCE, true);
                            // Here the sort string is empty, so resources come in the table's own
                            // order rather than by ORDRE as in selection 1.
                            foreach (dsRessource0.RESSOURCERow itemLoopVariable1 in (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(sFiltre, ""))
                            {
                                oRessource = itemLoopVariable1;
                                if (oRessource.RowState != DataRowState.Deleted)
                                {
                                    oCol.Add(oRessource);
                                }
                            }
                        }
                    }
                }




                //-------------------------------------------------------------------------------------------
                lRow = 2;
                string sCOD_GROUPE = null;
                // lRow_DEB marks where the current group block starts. It begins at the header row
                // so the first group change has a range to mark.
                lRow_DEB = 1;
                int lIndex = 0;
                dynamic oRangeTemp;


                foreach (object itemLoopVariable2 in oCol)
                {
                    oRessource = (dsRessource0.RESSOURCERow)itemLoopVariable2;

                    // The percentage uses the index before it is incremented; for the 3rd of 8
                    // resources it is round(2 / 8 * 100) = 25.
                    _oBag.Progression.ModifierProgression1(Convert.ToInt16(Math.Round(lIndex / (double)oCol.Count * 100)), _oLocal.GetText(Asy.Id_Res, "_#0937", "Traitement de") + " " + oRessource.LIB_RESSOURCE);
                    lIndex = lIndex + 1;

                    // The second call, with the last argument true, fills the "to plan" figures
                    // into tCHGAP and refills tAbs. The loop below indexes every array up to
                    // tAbs.Length, so all of them need at least that many entries.
                    Diagramme_Calculer_Charge_Ressource(ref oRessource, dDate_Debut, dDate_Fin, p_echelle,  ref tAbs,  ref tCHG,  ref tCHZ, ref tvLib, false);

                    string[] tvLibTemp = null;
                    Diagramme_Calculer_Charge_Ressource(ref oRessource, dDate_Debut, dDate_Fin, p_echelle, ref tAbs, ref tCHGAP, ref tCHGR, ref tvLibTemp, true);

                    oGroupeRessource = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(oRessource.COD_GROUPE_RESSOURCE);
                    for (i = 0; i <= tAbs.Length - 1; i++)
                    {
                        oSheet.Cells(lRow, 1).value = oGroupeRessource.COD_GROUPE_RESSOURCE;
                        oSheet.Cells(lRow, 2).value = oGroupeRessource.LIB_GROUPE_RESSOURCE;
                        oSheet.Cells(lRow, 3).value = oRessource.COD_RESSOURCE;
                        oSheet.Cells(lRow, 4).value = oRessource.LIB_RESSOURCE;
                        oSheet.Cells(lRow, 5).value = tAbs[i];
                        // Capacity is written as availability plus load; for example, 3 hours free
                        // and 5 hours loaded gives 8.
                        oSheet.Cells(lRow, 6).value = tCHZ[i] + tCHG[i];
                        oSheet.Cells(lRow, 6).NumberFormatlocal = sFormat_ch;
                        oSheet.Cells(lRow, 7).value = tCHG[i];
                        oSheet.Cells(lRow, 7).NumberFormatlocal = sFormat_ch;
                        oSheet.Cells(lRow, 8).value = tCHZ[i];
                        oSheet.Cells(lRow, 8).NumberFormatlocal = sFormat_ch;
                        oSheet.Cells(lRow, 9).value = tCHGAP[i];
                        oSheet.Cells(lRow, 9).NumberFormatlocal = sFormat_ch;
                        lRow = lRow + 1;
                    }
                    // Border index 8 is Excel's top edge, so a weight-2 line is drawn above this
                    // resource's first row.
                    oRangeTemp = oSheet.range(CalreVo.Kernel.ExcelTools.GetRangeText(lRow - tAbs.Length, 1, lRow - 1, 9));
                    oRangeTemp.borders(8).linestyle = 1;
                    oRangeTemp.borders(8).weight = 2;


                    // The comparison ignores case, kana type and width, and treats a null code as
                    // "". The first resource always differs from the initial null, so it enters
                    // this block.
                    if (string.Compare(sCOD_GROUPE ?? "", oRessource.COD_GROUPE_RESSOURCE ?? "", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0)
                    {
                        // Only the top edge is drawn, so this range, which runs from lRow_DEB to
                        // the current row, marks only the row where the previous block starts. On
                        // the first resource that is row 1, the header.
                        oRangeTemp = oSheet.range(CalreVo.Kernel.ExcelTools.GetRangeText(lRow_DEB, 1, lRow - 1, 9));
                        oRangeTemp.borders(8).linestyle = 1;
                        oRangeTemp.borders(8).weight = 4;
                        // lRow_DEB moves to the first row of the resource that opened the new
                        // group; with 4 periods and lRow now 10, that is row 6.
                        lRow_DEB = lRow - tAbs.Length;
                    }
                    sCOD_GROUPE = oRessource.COD_GROUPE_RESSOURCE;
                }

                _oBag.Progression.ModifierProgression1(100, _oLocal.GetText(Asy.Id_Res, "_#2081", "Finalisation"));
                // The last group never meets a change inside the loop, so its heavy line is drawn
                // here. With no resources the range is just row 1.
                oRangeTemp = oSheet.range(CalreVo.Kernel.ExcelTools.GetRangeText(lRow_DEB, 1, lRow - 1, 9));
                oRangeTemp.borders(8).linestyle = 1;
                oRangeTemp.borders(8).weight = 4;


                //autofit
                for (i = 1; i <= 9; i++)
                {
                    // Columns are fitted only after all rows are written, so the widths account
                    // for every value.
                    oSheet.Cells(1, i).EntireColumn.AutoFit();
                }


            }
            //--------------------------------------------------------------------

            catch (Exception ex)
            {
                // Any COM or data error while writing ends here. The finally block still runs, so
                // Excel is shown with the partly filled workbook.
                MessageBox.Show(_oLocal.GetText(Asy.Id_Res, "_#0938", "Impossible d'exporter sous '%1'", "Excel"), _oLocal.GetText(Asy.Id_Res, "_#0929", "Export Excel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;


            }
            finally
            {
                try
                {
                    // Excel is made visible on every path, leaving the workbook open to the user.
                    // The empty catch keeps a failure here from skipping the COM releases below.
                    oExcel.visible = true;
                    oExcel.ScreenUpdating = true;
                    if ((int)oExcel.WindowState == 2)
                    {
                        oExcel.WindowState = 0;
                    }
                }
                catch
                {
                }


                if (oSheet is not null)
                {
                    // References are released from the sheet to the workbook to the application.
                    // Excel itself is not closed, because it is now visible and Quit is never
                    // called.
                    Marshal.ReleaseComObject(oSheet);
                    oSheet = null;
                }
                if (oBooks is not null)
                {
                    Marshal.ReleaseComObject(oBooks);
                    oBooks = null;
                }
                if (oExcel is not null)
                {
                    Marshal.ReleaseComObject(oExcel);
                    oExcel = null;
                }
                // The cursor and progress window are restored on every path once Excel has been
                // reached, including after the error message.
                Cursor = Cursors.Default;
                _oBag.Progression.Stop();
            }
        }
    }
}
