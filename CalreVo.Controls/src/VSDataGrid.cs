/*
 * Extends the WinForms DataGrid with a multi-row selection kept in its own bool array beside the
 * base grid's current row, together with the paint, layout, print and export helpers that read
 * that selection and the bound data. Select, SelectRange, UnSelect and the GetSelection_ methods
 * all go through that array, and SetRowBrushes turns it into per-row brushes when cells are
 * painted. The export helpers read the _TableStyle and _DataRows fields, so both must be set
 * before any of them run. They turn each visible column into a spreadsheet number format and a
 * cell value, recording their progress in _Phase_Tableur. Dispose removes the columns named in
 * _tabSupRelation from the bound table, then frees the cached brushes and Graphics.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using ClosedXML.Excel;
using System.IO.Compression;
using System.Security;
using System.Globalization;

namespace CalreVo.Controls
{
    public partial class VSDataGrid : DataGrid
    {
        #region "Attributs"

        /// <summary>
        /// One flag per row index; true means the row is part of the multi-row selection. It starts
        /// empty and only grows, through f_Verifier_Tableau_Selection.
        /// </summary>
        private bool[] _MultiRowSelection;
        private Color _RowSelectionBackColor;
        private Color _RowSelectionForeColor;
        /// <summary>
        /// Row last passed to Select, or -1 after UnSelect or UnSelectAllRows; SetRowBrushes uses
        /// it to mark the current row of child tables.
        /// </summary>
        private int _LastRowClicked = -1;
        private bool _RowSelectionEnabled = true;
        private Brush _SelectionBackBrush;
        private Brush _SelectionForeBrush;
        private Brush _RowSelectionBackBrush;
        private Brush _RowSelectionForeBrush;
        private Brush _BackBrush;
        private Brush _AltBrush;
        private Brush _ForeBrush;
        private bool _UseAlternateColor;
        private Rectangle _DragBox = Rectangle.Empty;
        private Size _DragSize = SystemInformation.DragSize;
        private bool _AllowColumnMoving;
        /// <summary>
        /// Created once in the constructor, exposed through the Graphics property and disposed in
        /// Dispose.
        /// </summary>
        private Graphics _Graphics;
        /// <summary>
        /// Set on the first SetRowBrushes call; the seven brushes are built only then, and Dispose
        /// frees them only when this is true.
        /// </summary>
        private bool _BrushesLoaded;
        private bool _CancelMouseUpEvent;
        private VSGridDragEventArgs _DragSource;
        private Point _ScreenOffset;
        private int _KeySearchColumn;
        private int _KeySearchRow;
        private char _KeySearchChar;
        // Variables Privées pour Export
        private DataGridTableStyle _TableStyle;
        //requetes
        private DataTable _DataTable;
        /// <summary>
        /// Rows read by 0-based index in f_Export_Get_Valeur; must hold at least as many rows as
        /// the export asks for.
        /// </summary>
        private DataRow[] _DataRows;
        //impression
        private PrintPageEventArgs _ePrint;
        private int _LeftXPrint;
        private int _RightXPrint;
        private int _CurrentYPrint;
        private int _RowNumPrint;
        private int _PageNum;
        private Rectangle _PageBounds;
        /// <summary>
        /// While true, SetRowBrushes paints every row as a normal row, so selection colours do not
        /// reach the printout.
        /// </summary>
        private bool _flag_Printing;
        // Variables Privées pour Sous-Totaux
        private string _ExportStartStepMessage = "";
        private string _ExportLinesStepMessage = "";
        private string _ExportWriteStepMessage = "";
        private double[] _ReportSum;
        private double[] _BreakSum;
        private bool _ReportSumPrinted;
        private bool _BreakSumPrinted;
        private string _ReportSumText = "";
        private string _BreakSumText = "";
        private bool _flag_Break_Activated;
        private bool _flag_Break_Detected;
        /// <summary>
        /// Assigned through BreakMappingName, whose setter also turns _flag_Break_Activated on for
        /// any non-empty name.
        /// </summary>
        private string _BreakMappingName = "";
        private string _BreakValue = "";
        private string _BreakSumValue = "";
        // Autres
        private bool _ExportColumnHeaders = true;
        private bool _blnExportZeroValueVisible;
        /// <summary>
        /// Text trace of the current export step, overwritten by the format helpers and extended
        /// with row, column and value by f_Export_Get_Valeur.
        /// </summary>
        private string _Phase_Tableur = "";
        private string _Date_Rapport = "";
        /// <summary>
        /// The ExportAutoFitRows setter ignores values below -1, so this stays at -1 or above.
        /// </summary>
        private int _ExportAutoFitRows = -1;
        private string _f_Fire_StepEvent_w_static_StepText = "";
        private int _f_OpenOffice_Get_FormatId_w_FormatId = -1;
        private string _f_OpenOffice_Get_FormatId_w_Format = "";
        /// <summary>
        /// Names of columns that Dispose removes from the bound DataView's table.
        /// </summary>
        private List<string> _tabSupRelation = new List<string>();

        #endregion

        #region "Constructeur & destructeur"

        /// <summary>
        /// Starts with an empty selection array and a cached Graphics for the control, sets the
        /// default row height and column width, and wires the grid's own events to its handlers.
        /// </summary>
        public VSDataGrid()
        {
            _MultiRowSelection = new bool[0];
            _RowSelectionBackColor = Color.White;
            _RowSelectionForeColor = Color.LightBlue;
            _Graphics = this.CreateGraphics();
            this.PreferredRowHeight = 15;
            this.PreferredColumnWidth = 50;
            _ExportStartStepMessage = "Ouverture du tableur";
            _ExportWriteStepMessage = "Enregistrement du fichier sur disque dur";
            _ExportLinesStepMessage = "Transfert des lignes #1 à #2";
            _blnExportZeroValueVisible = true;
            f_KeySearch_Init(-1);
            ColumnHeaderLeftClick += new VSCellPositionEventHandler(VSDataGrid_ColumnHeaderLeftClick);
            DataSourceChanged += new EventHandler(VSDataGrid_DataSourceChanged);
            Navigate += new NavigateEventHandler(VSDataGrid_Navigate);
        }

        /// <summary>
        /// Any columns listed in _tabSupRelation are removed from the bound table before the
        /// brushes and the cached Graphics are released. A column is removed only if it exists and
        /// the collection allows it. Runs also when the form holding the grid is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && DataSource != null && DataSource.GetType() == typeof(DataView))
            {
                DataView dDataSource = (DataView)DataSource;
                foreach (string strColName in _tabSupRelation)
                {
                    if (dDataSource.Table.Columns.Contains(strColName) && dDataSource.Table.Columns.CanRemove(dDataSource.Table.Columns[strColName]))
                    {
                        dDataSource.Table.Columns.Remove(strColName);
                    }
                }
            }
            if (disposing && _BrushesLoaded)
            {
                if (_SelectionBackBrush != null)
                    _SelectionBackBrush.Dispose();
                if (_SelectionForeBrush != null)
                    _SelectionForeBrush.Dispose();
                if (_RowSelectionBackBrush != null)
                    _RowSelectionBackBrush.Dispose();
                if (_RowSelectionForeBrush != null)
                    _RowSelectionForeBrush.Dispose();
                if (_BackBrush != null)
                    _BackBrush.Dispose();
                if (_AltBrush != null)
                    _AltBrush.Dispose();
                if (_ForeBrush != null)
                    _ForeBrush.Dispose();
            }
            if (disposing && _Graphics != null)
                _Graphics.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region "Property Wrapper"

        /// <summary>
        /// Reads the base DataGrid's private firstVisibleRow field through reflection. If the field
        /// is absent, GetField returns null and the resulting exception is caught, so the property
        /// then yields -1 and never throws.
        /// </summary>
        public int FirstVisibleRow
        {
            get
            {
                Int32 lFirstVisibleRow = 0;
                try
                {
                    FieldInfo pInfo = typeof(DataGrid).GetField("firstVisibleRow", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);
                    lFirstVisibleRow = (Int32)pInfo.GetValue(this);
                }
                catch (Exception)
                {
                    lFirstVisibleRow = -1;
                }
                return lFirstVisibleRow;
            }
        }

        [
            Category("Couleurs"),
            DefaultValue(typeof(Color), "White"),
            Description("Indique la couleur d'arrière-plan des lignes sélectionnées.")
        ]
        public Color RowSelectionBackColor
        {
            get
            {
                return _RowSelectionBackColor;
            }
            set
            {
                _RowSelectionBackColor = value;
            }
        }

        [
            Category("Couleurs"),
            DefaultValue(typeof(Color), "LightBlue"),
            Description("Indique la couleur du texte dans les lignes sélectionnées.")
        ]
        public Color RowSelectionForeColor
        {
            get
            {
                return _RowSelectionForeColor;
            }
            set
            {
                _RowSelectionForeColor = value;
            }
        }

        [
            Category("Couleurs"),
            DefaultValue(false),
            Description("Utilise la couleur de fond alternée.")
        ]
        public bool UseAlternateColor
        {
            get
            {
                return _UseAlternateColor;
            }
            set
            {
                _UseAlternateColor = value;
            }
        }

        /// <summary>
        /// Out-of-range indexes, negative or past the array end, read as not selected rather than
        /// throwing.
        /// </summary>
        public bool get_MultiRowSelection(int Index)
        {
            if ((Index > -1 & Index <= _MultiRowSelection.GetUpperBound(0)))
                return _MultiRowSelection[Index];
            else
                return false;
        }

        /// <summary>
        /// Unlike Select, this never grows the array: an index past the end is ignored and
        /// SelectionChanged is not raised.
        /// </summary>
        public void set_MultiRowSelection(int Index, bool value)
        {
            if ((Index > -1 & Index <= _MultiRowSelection.GetUpperBound(0)))
            {
                _MultiRowSelection[Index] = value;
                if (SelectionChanged != null)
                {
                    SelectionChanged();
                }
            }
        }

        [
            Browsable(false)
        ]
        public new int CurrentRowIndex
        {
            get
            {
                // An empty list has no current row (-1), as on Windows; Mono's grid gives row 0.
                return ListManager?.Count == 0 ? -1 : base.CurrentRowIndex;
            }
            set
            {
                // Setting goes through Select, so the row is also added to the multi-row selection
                // and SelectionChanged fires.
                Select(value);
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public int CurrentYPrint
        {
            get
            {
                return _CurrentYPrint;
            }
        }

        [
            Category("Comportement"),
            DefaultValue(true),
            Description("Autorise ou non la sélection de plusieurs lignes.")
        ]
        public bool RowSelectionEnabled
        {
            get
            {
                return _RowSelectionEnabled;
            }
            set
            {
                _RowSelectionEnabled = value;
            }
        }

        [
            Category("Comportement"),
            DefaultValue(false),
            Description("Autorise ou non le déplacement de colonnes.")
        ]
        public bool AllowColumnMoving
        {
            get
            {
                return _AllowColumnMoving;
            }
            set
            {
                _AllowColumnMoving = value;
            }
        }
        [
            Category("Impression"),
            DefaultValue(""),
            Description("Date du rapport.")
        ]
        public string Date_Rapport
        {
            get
            {
                return _Date_Rapport;
            }
            set
            {
                _Date_Rapport = value;
            }
        }
        [
            Browsable(false)
        ]
        public bool ExportZeroValueVisible
        {
            get
            {
                return _blnExportZeroValueVisible;
            }
            set
            {
                _blnExportZeroValueVisible = value;
            }
        }
        [
            Category("Impression"),
            DefaultValue(false),
            Description("Imprime les totaux.")
        ]
        public bool ReportSumPrinted
        {
            get
            {
                return _ReportSumPrinted;
            }
            set
            {
                _ReportSumPrinted = value;
            }
        }
        [
            Category("Impression"),
            DefaultValue(false),
            Description("Imprime les sous-totaux par rupture.")
        ]
        public bool BreakSumPrinted
        {
            get
            {
                return _BreakSumPrinted;
            }
            set
            {
                _BreakSumPrinted = value;
            }
        }
        [
            Category("Impression"),
            DefaultValue(""),
            Description("MappingName de la colonne de rupture.")
        ]
        public string BreakMappingName
        {
            get
            {
                return _BreakMappingName;
            }
            set
            {
                _BreakMappingName = value;
                // Break handling is on exactly when a mapping name is set; an empty string turns
                // it off.
                _flag_Break_Activated = (_BreakMappingName.Length > 0);
            }
        }
        [
            Category("Impression"),
            DefaultValue(""),
            Description("Libellé des sous-totaux de rupture.")
        ]
        public string BreakSumText
        {
            get
            {
                return _BreakSumText;
            }
            set
            {
                _BreakSumText = value;
            }
        }
        [
            Category("Impression"),
            DefaultValue(""),
            Description("Libellé du total général.")
        ]
        public string ReportSumText
        {
            get
            {
                return _ReportSumText;
            }
            set
            {
                _ReportSumText = value;
            }
        }
        [
            Category("Export"),
            DefaultValue(-1),
            Description("Nombre de lignes max pour le calcul largeur colonnes (-1=toutes;0=pas de calcul).")
        ]
        public int ExportAutoFitRows
        {
            get
            {
                return _ExportAutoFitRows;
            }
            set
            {
                // Values below -1 are dropped silently and the previous value is kept.
                if (value >= -1)
                    _ExportAutoFitRows = value;
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public Graphics Graphics
        {
            get
            {
                return _Graphics;
            }
        }

        [
            Browsable(false)
        ]
        public string ExportStartStepMessage
        {
            get
            {
                return _ExportStartStepMessage;
            }
            set
            {
                _ExportStartStepMessage = value;
            }
        }

        [
            Browsable(false)
        ]
        public string ExportWriteStepMessage
        {
            get
            {
                return _ExportWriteStepMessage;
            }
            set
            {
                _ExportWriteStepMessage = value;
            }
        }

        [
            Browsable(false)
        ]
        public string ExportLinesStepMessage
        {
            get
            {
                return _ExportLinesStepMessage;
            }
            set
            {
                _ExportLinesStepMessage = value;
            }
        }

        [
            Browsable(false)
        ]
        public bool ExportColumnHeaders
        {
            get
            {
                return _ExportColumnHeaders;
            }
            set
            {
                _ExportColumnHeaders = value;
            }
        }

        [
            Browsable(false)
        ]
        public int AllColumnsWidth
        {
            get
            {
                Int32 lWidth = 0;
                // Sums the widths of the first table style's columns, including hidden zero-width
                // ones, so at least one table style must exist.
                for (Int32 i = 0; i <= TableStyles[0].GridColumnStyles.Count - 1; i++)
                {
                    lWidth += TableStyles[0].GridColumnStyles[i].Width;
                }
                return lWidth;
            }
        }

        [
            Browsable(false)
        ]
        public int AllRowsHeight
        {
            get
            {
                // Row height times the bound row count plus three. For example 15 pixels and 10
                // rows give 15 * 13 = 195.
                return TableStyles[0].PreferredRowHeight * (f_Get_RowCount() + 3);
            }
        }

        #endregion

        #region "Traitement progression barre"

        public event VSProcessingStepEventHandler ProcessingStep;

        #endregion


        #region "Fonctions Publiques"

        /// <summary>
        /// Makes Row the grid's current row and adds it to the multi-row selection without clearing
        /// rows already selected. A Row past the end of a DataView, DataTable or resolved DataSet
        /// table is ignored; other source types get no range check here.
        /// </summary>
        public void Select(int Row)
        {
            if (DataSource is DataView)
            {
                if (((DataView)DataSource).Count - 1 < Row)
                    return;
            }
            else if (DataSource is DataTable)
            {
                if (((DataTable)DataSource).Rows.Count - 1 < Row)
                    return;
            }
            else if (DataSource is DataSet)
            {
                // An unresolved table name for a DataSet source means no row can be checked, so
                // nothing is selected.
                string strTable = GetCurrentTableName();
                if (strTable.Length == 0)
                    return;
                if (((DataSet)DataSource).Tables[strTable].Rows.Count - 1 < Row)
                    return;
            }
            try
            {
                // If the base grid refuses the index and throws, the method returns before the
                // selection array, _LastRowClicked or the event are touched.
                base.CurrentRowIndex = Row;
            }
            catch
            {
                return;
            }
            // With row selection turned off the row still becomes current, but no selection flag
            // is set.
            if (_RowSelectionEnabled)
            {
                // Grows the array first so the index on the next line is in bounds.
                f_Verifier_Tableau_Selection(Row);
                _MultiRowSelection[Row] = true;
            }
            _LastRowClicked = Row;
            if (SelectionChanged != null)
            {
                SelectionChanged();
            }
        }

        /// <summary>
        /// Adds StartRow through EndRow, both included, to the selection. A reversed range is cut
        /// down to StartRow alone: SelectRange(5, 2) selects only row 5.
        /// </summary>
        public void SelectRange(int StartRow, int EndRow)
        {
            bool blnChanged = false;
            // A negative bound or disabled row selection returns at once, and SelectionChanged is
            // not raised.
            if ((StartRow < 0 | EndRow < 0 | !_RowSelectionEnabled))
            {
                return;
            }
            if ((EndRow < StartRow))
            {
                EndRow = StartRow;
            }
            // Growing to EndRow covers every index in the loop, because StartRow is never above
            // EndRow by now.
            f_Verifier_Tableau_Selection(EndRow);
            for (Int32 i = StartRow; i <= EndRow; i++)
            {
                if (!_MultiRowSelection[i])
                {
                    _MultiRowSelection[i] = true;
                    blnChanged = true;
                }
            }
            // Repaints only when a flag actually changed, but SelectionChanged is raised either
            // way.
            if (blnChanged)
                this.Invalidate();
            if (SelectionChanged != null)
                SelectionChanged();
        }

        /// <summary>
        /// Clears one row's flag, growing the array first when Row is past its end, and always
        /// resets _LastRowClicked.
        /// </summary>
        public void UnSelect(int Row)
        {
            bool blnChanged = false;
            f_Verifier_Tableau_Selection(Row);
            if (_MultiRowSelection[Row])
            {
                _MultiRowSelection[Row] = false;
                blnChanged = true;
            }
            _LastRowClicked = -1;
            if (blnChanged)
                this.Invalidate();
            if (SelectionChanged != null)
                SelectionChanged();
        }

        /// <summary>
        /// Keeps the selection aligned after a row is deleted from the data: RowIndex is cleared,
        /// then every selected row after it moves up one index. With rows 2, 5 and 7 selected,
        /// removing 5 leaves 2 and 6.
        /// </summary>
        public void UnselectRemovedRow(int RowIndex)
        {
            // Both bounds are read before RowIndex is cleared, so the shifting loop still runs up
            // to the old last selected row.
            int lFirstRowIndex = GetSelection_FirstRowIndex();
            int lLastRowIndex = GetSelection_LastRowIndex();

            f_Verifier_Tableau_Selection(RowIndex);
            if (_MultiRowSelection[RowIndex])
                _MultiRowSelection[RowIndex] = false;
            if (RowIndex < lLastRowIndex)
            {
                // Going upward, each set flag moves to i - 1, which the loop has already passed,
                // so no flag moves twice. The array length does not change, so the top slot simply
                // ends up false.
                for (Int32 i = RowIndex + 1; i <= lLastRowIndex; i++)
                {
                    if (_MultiRowSelection[i])
                    {
                        _MultiRowSelection[i] = false;
                        _MultiRowSelection[i - 1] = true;
                    }
                }
            }
            this.Invalidate();
            if (SelectionChanged != null)
                SelectionChanged();
        }

        /// <summary>
        /// Clears every flag but keeps the array length, and forgets the last clicked row.
        /// </summary>
        public void UnSelectAllRows()
        {
            bool blnChanged = false;
            for (Int32 i = 0; i <= _MultiRowSelection.GetUpperBound(0); i++)
            {
                if (_MultiRowSelection[i])
                {
                    _MultiRowSelection[i] = false;
                    blnChanged = true;
                }
            }
            _LastRowClicked = -1;
            if (blnChanged)
                this.Invalidate();
            if (SelectionChanged != null)
                SelectionChanged();
        }

        /// <summary>
        /// Index of the lowest selected row, or -1 when nothing is selected or the array is empty.
        /// </summary>
        public int GetSelection_FirstRowIndex()
        {
            Int32 Index = -1;
            if ((_MultiRowSelection.GetUpperBound(0) > -1))
            {
                for (Int32 i = 0; i <= _MultiRowSelection.GetUpperBound(0); i++)
                {
                    if (_MultiRowSelection[i])
                    {
                        Index = i;
                        break;
                    }
                }
            }
            return Index;
        }

        /// <summary>
        /// Index of the highest selected row, or -1 when nothing is selected.
        /// </summary>
        public int GetSelection_LastRowIndex()
        {
            Int32 Index = -1;
            if ((_MultiRowSelection.GetUpperBound(0) > -1))
            {
                for (Int32 i = _MultiRowSelection.GetUpperBound(0); i >= 0; i -= 1)
                {
                    if (_MultiRowSelection[i])
                    {
                        Index = i;
                        break;
                    }
                }
            }
            return Index;
        }

        /// <summary>
        /// Nearest selected row strictly below Index, or -1. Index 0 or less returns -1 at once.
        /// </summary>
        public int GetSelection_PrevRowIndex(int Index)
        {
            Int32 lPrevIndex = -1;
            if (Index > 0)
            {
                // An Index past the array is clamped to its length, so the scan starts at the last
                // slot. With 4 slots, Index 10 scans slots 3 down to 0.
                if (Index > _MultiRowSelection.GetUpperBound(0) + 1)
                {
                    Index = _MultiRowSelection.GetUpperBound(0) + 1;
                }
                for (Int32 i = Index - 1; i >= 0; i -= 1)
                {
                    if (_MultiRowSelection[i])
                    {
                        lPrevIndex = i;
                        break;
                    }
                }
            }
            return lPrevIndex;
        }

        /// <summary>
        /// Nearest selected row strictly above Index, or -1. Passing -1 starts the scan at row 0,
        /// so it finds the first selected row.
        /// </summary>
        public int GetSelection_NextRowIndex(int Index)
        {
            Int32 lNextIndex = -1;
            // An Index at or past the last slot has nothing after it and returns -1.
            if ((Index >= -1 & Index < _MultiRowSelection.GetUpperBound(0)))
            {
                for (Int32 i = Index + 1; i <= _MultiRowSelection.GetUpperBound(0); i++)
                {
                    if (_MultiRowSelection[i])
                    {
                        lNextIndex = i;
                        break;
                    }
                }
            }
            return lNextIndex;
        }

        /// <summary>
        /// Counts the set flags by a full pass over the array, so the cost grows with the highest
        /// row ever selected.
        /// </summary>
        public int GetSelection_Count()
        {
            Int32 lCount = 0;
            if ((_MultiRowSelection.GetUpperBound(0) > -1))
            {
                for (Int32 i = 0; i <= _MultiRowSelection.GetUpperBound(0); i++)
                {
                    if (_MultiRowSelection[i])
                    {
                        lCount += 1;
                    }
                }
            }
            return lCount;
        }

        /// <summary>
        /// Picks the row state and the back and fore brushes for the row being painted. The current
        /// row wins over a selected row, which wins over a normal row.
        /// </summary>
        public void SetRowBrushes(VSFormatCellEventArgs e)
        {
            // The brushes are built once from the colours set at that moment and reused on every
            // later call.
            if (!_BrushesLoaded)
            {
                _SelectionBackBrush = new SolidBrush(SelectionBackColor);
                _SelectionForeBrush = new SolidBrush(SelectionForeColor);
                _RowSelectionBackBrush = new SolidBrush(_RowSelectionBackColor);
                _RowSelectionForeBrush = new SolidBrush(_RowSelectionForeColor);
                _BackBrush = new SolidBrush(base.BackColor);
                _AltBrush = new SolidBrush(AlternatingBackColor);
                _ForeBrush = new SolidBrush(base.ForeColor);
                _BrushesLoaded = true;
            }
            // Printing skips the current-row and selection states, so only the alternate colour on
            // odd rows can differ.
            if (_flag_Printing)
            {
                e.RowState = eDataGridRowState.Normal;
                // Alternating rows are the odd indexes: rows 1, 3 and 5 take the alternate brush,
                // rows 0, 2 and 4 the normal one.
                e.BackBrush = (_UseAlternateColor && e.Row % 2 == 1) ? _AltBrush : _BackBrush;
                e.ForeBrush = _ForeBrush;
                return;
            }
            if (e.Table == 0)
            {
                // For the top table the current row comes from the base grid's CurrentRowIndex.
                if ((base.CurrentRowIndex == e.Row))
                {
                    e.RowState = eDataGridRowState.Current;
                    e.BackBrush = _SelectionBackBrush;
                    e.ForeBrush = _SelectionForeBrush;
                }
                else if ((get_MultiRowSelection(e.Row)))
                {
                    e.RowState = eDataGridRowState.Selected;
                    e.BackBrush = _RowSelectionBackBrush;
                    e.ForeBrush = _RowSelectionForeBrush;
                }
                else
                {
                    e.RowState = eDataGridRowState.Normal;
                    e.BackBrush = (_UseAlternateColor && e.Row % 2 == 1) ? _AltBrush : _BackBrush;
                    e.ForeBrush = _ForeBrush;
                }
            }
            else
            {
                // For child tables the row last passed to Select is shown as current instead.
                if ((e.Table > 0 && e.Row == _LastRowClicked))
                {
                    e.RowState = eDataGridRowState.Current;
                    e.BackBrush = _SelectionBackBrush;
                    e.ForeBrush = _SelectionForeBrush;
                }
                else if ((get_MultiRowSelection(e.Row)))
                {
                    e.RowState = eDataGridRowState.Selected;
                    e.BackBrush = _RowSelectionBackBrush;
                    e.ForeBrush = _RowSelectionForeBrush;
                }
                else
                {
                    e.RowState = eDataGridRowState.Normal;
                    e.BackBrush = (_UseAlternateColor && e.Row % 2 == 1) ? _AltBrush : _BackBrush;
                    e.ForeBrush = _ForeBrush;
                }
            }
        }

        /// <summary>
        /// Shares the width left in the control among the Autosize VSDataGridTextBoxColumn columns
        /// of every table style, with each column kept at no less than its MinWidth when room
        /// allows.
        /// </summary>
        public void CalcAutosize()
        {
            List<VSDataGridTextBoxColumn> aDic;
            Int32 X1 = 0;
            Int32 lWidth = 0;
            Int32 lAutoWidth = 0;
            bool blnLoop;

            foreach (DataGridTableStyle aTableStyle in TableStyles)
            {
                aDic = new List<VSDataGridTextBoxColumn>();
                X1 = 0;
                lWidth = 0;
                lAutoWidth = 0;
                blnLoop = true;

                // The row header counts as fixed width when it is shown.
                if ((aTableStyle.RowHeadersVisible))
                    X1 = RowHeaderWidth;

                foreach (DataGridColumnStyle aColumnStyle in aTableStyle.GridColumnStyles)
                {
                    if (aColumnStyle is VSDataGridTextBoxColumn)
                    {
                        if ((((VSDataGridTextBoxColumn)aColumnStyle).Autosize))
                        {
                            aDic.Add((VSDataGridTextBoxColumn)aColumnStyle);
                        }
                        else
                        {
                            X1 += aColumnStyle.Width;
                        }
                    }
                    else
                    {
                        X1 += aColumnStyle.Width;
                    }
                }
                // Available width is the control width, less the fixed columns and row header,
                // less 21 more. It can be negative, in which case no column is widened.
                lWidth = this.Width - X1 - 21;

                // Each pass splits the remaining width evenly. Columns whose MinWidth is at or
                // above that share are pinned to MinWidth and their width taken out, then the rest
                // are split again. The loop ends when a pass pins nothing, or the width runs out.
                while (blnLoop && aDic.Count > 0 && lWidth > 0)
                {
                    // Integer division drops the remainder: 301 pixels for three columns gives 100
                    // each, and 1 pixel is left unused.
                    lAutoWidth = lWidth / aDic.Count;
                    List<VSDataGridTextBoxColumn> aList1 = new List<VSDataGridTextBoxColumn>();
                    aList1.AddRange(aDic);

                    // On efface
                    aDic = new List<VSDataGridTextBoxColumn>();

                    // Stays false unless some column is pinned in this pass, which is what
                    // triggers another pass. Example: 300 pixels and MinWidths 150, 20, 20 give a
                    // share of 100; the first is pinned at 150, then 150 split over two gives 75
                    // each.
                    blnLoop = false;

                    // On recalcule après avoir élargi
                    foreach (VSDataGridTextBoxColumn col in aList1)
                    {
                        // A column handled before a pinned one in the same pass has already taken
                        // the share, even though that pin leaves less width for the next pass.
                        if (col.MinWidth >= lAutoWidth)
                        {
                            col.Width = col.MinWidth;
                            lWidth -= col.MinWidth;
                            blnLoop = true;
                        }
                        else
                        {
                            // On relance une passe pour TOUTES les colonnes qui ne dépassent pas
                            col.Width = lAutoWidth;
                            aDic.Add(col);
                        }
                    }                    
                }

                //Si on dépasse
                if (aDic.Count > 0 && lWidth < 0)
                {
                    // When pinned columns use more than the space left, the columns still in the
                    // list go back to their own MinWidth, where it is positive, instead of the
                    // last share.
                    foreach (VSDataGridTextBoxColumn col in aDic)
                    {
                        if (col.MinWidth > 0) 
                            col.Width = col.MinWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Prints from the top-left corner of the page margins at scale 1, passing 0 and true to
        /// f_PrintGrid.
        /// </summary>
        public void PrintPage(PrintPageEventArgs e)
        {
            f_PrintGrid(e, new Point(e.MarginBounds.X, e.MarginBounds.Y), 0, true, 1f);
        }

        /// <summary>
        /// Prints at a chosen location with a line limit at scale 1, passing false to f_PrintGrid.
        /// </summary>
        public void PrintFrame(PrintPageEventArgs e, Point p_Location, int p_MaxLines)
        {
            f_PrintGrid(e, p_Location, p_MaxLines, false, 1f);
        }

        /// <summary>
        /// Same as PrintPage(e), with the float given as p_Echelle instead of 1.
        /// </summary>
        public void PrintPage(PrintPageEventArgs e, float p_Echelle)
        {
            f_PrintGrid(e, new Point(e.MarginBounds.X, e.MarginBounds.Y), 0, true, p_Echelle);
        }

        /// <summary>
        /// Same as the three-argument PrintFrame, with the float given as p_Echelle instead of 1.
        /// </summary>
        public void PrintFrame(PrintPageEventArgs e, Point p_Location, int p_MaxLines, float p_Echelle)
        {
            f_PrintGrid(e, p_Location, p_MaxLines, false, p_Echelle);
        }

        /// <summary>
        /// Sets the print row and page number fields back to zero; call it before a new print run.
        /// </summary>
        public void InitPrint()
        {
            _RowNumPrint = 0;
            _PageNum = 0;
        }

        /// <summary>
        /// Gets the bound list's name through the grid's currency manager. Any failure, including a
        /// list that is not an ITypedList, gives an empty string, which callers treat as no table.
        /// </summary>
        public string GetCurrentTableName()
        {
            string strTable = "";
            try
            {
                CurrencyManager cm = (CurrencyManager)BindingContext[DataSource, DataMember];
                ITypedList itl = (ITypedList)cm.List;
                strTable = itl.GetListName(null);
            }
            catch
            { }
            return strTable;
        }

        #endregion

        #region "Fonctions Privées"

        /// <summary>
        /// Grows the selection array so that Row is a valid index, with the new slots false; it
        /// never shrinks. From 3 slots, Row 5 gives 6 slots with slots 3 to 5 false. A Row already
        /// in range changes nothing.
        /// </summary>
        private void f_Verifier_Tableau_Selection(int Row)
        {
            // An empty array has an upper bound of -1, so any Row of 0 or more grows it.
            Int32 lLastRow = _MultiRowSelection.GetUpperBound(0);
            if (Row > lLastRow)
            {
                // Array.Resize keeps the existing flags, so rows selected earlier stay selected.
                Array.Resize(ref _MultiRowSelection, Row + 1);
                for (Int32 i = lLastRow + 1; i <= Row; i++)
                {
                    _MultiRowSelection[i] = false;
                }
            }
        }
        /// <summary>
        /// Left of the first column of the table style: only VSDataGridTextBoxColumn knows its Left,
        /// so the first of them, less the widths before it, gives it. The filter and sum bars place
        /// their boxes from it, so they follow the grid when it is scrolled sideways.
        /// </summary>
        internal int f_Get_Left_Premiere_Colonne()
        {
            int left = 0;
            foreach (DataGridColumnStyle oColonne in TableStyles[0].GridColumnStyles)
            {
                if (oColonne is VSDataGridTextBoxColumn)
                {
                    return left + ((VSDataGridTextBoxColumn)oColonne).Left;
                }
                left -= oColonne.Width;
            }
            return left;
        }
        /// <summary>
        /// Counts the rows of a DataView, a DataTable or the resolved DataSet table; any other
        /// source, or a DataSet whose table name cannot be resolved, counts as 0.
        /// </summary>
        internal int f_Get_RowCount()
        {
            string strTable = "";
            Int32 lRowCount = 0;
            if (DataSource is DataView)
            {
                lRowCount = ((DataView)DataSource).Count;
            }
            else if (DataSource is DataTable)
            {
                lRowCount = ((DataTable)DataSource).Rows.Count;
            }
            else if (DataSource is DataSet)
            {
                strTable = GetCurrentTableName();
                if (strTable.Length > 0)
                    lRowCount = ((DataSet)DataSource).Tables[strTable].Rows.Count;
            }
            return lRowCount;
        }
        /// <summary>
        /// Returns the column at p_Idx only when it is a VSDataGridTextBoxColumn with a width above
        /// zero; hidden or other column kinds give null. Needs _TableStyle to be set.
        /// </summary>
        private VSDataGridTextBoxColumn f_Get_DataGrid_Column(int p_Idx)
        {
            VSDataGridTextBoxColumn lReturn = null;
            if (_TableStyle.GridColumnStyles[p_Idx].Width > 0)
            {
                if (_TableStyle.GridColumnStyles[p_Idx] is VSDataGridTextBoxColumn)
                {
                    lReturn = (VSDataGridTextBoxColumn)_TableStyle.GridColumnStyles[p_Idx];
                }
            }
            return lReturn;
        }
        /// <summary>
        /// Narrows f_Get_DataGrid_Column to columns whose ExportVisible is true; any other column
        /// gives null.
        /// </summary>
        private VSDataGridTextBoxColumn f_Get_Export_Column(int p_Idx)
        {
            VSDataGridTextBoxColumn lReturn = f_Get_DataGrid_Column(p_Idx);
            if (lReturn != null && lReturn.ExportVisible)
            {
                return lReturn;
            }
            return null;
        }
        /// <summary>
        /// Number of columns the export will write, counted with the same test used to pick them.
        /// </summary>
        internal int f_Get_Export_ColumnCount()
        {
            Int32 lCount = 0;
            for (Int32 i = 0; i <= _TableStyle.GridColumnStyles.Count - 1; i++)
            {
                if (f_Get_Export_Column(i) != null)
                {
                    lCount++;
                }
            }
            return lCount;
        }

        /// <summary>
        /// Builds the spreadsheet number format for a column from its ColumnType, using either the
        /// invariant or the current culture's decimal and group separators. Column types with no
        /// case here, Boolean among them, give an empty format.
        /// </summary>
        private string f_Export_Get_Format(int p_Idx_Grid, VSDataGridTextBoxColumn p_TextColumn, bool p_Invariant)
        {
            string strFormat = "";
            string DecSep;
            string ThouSep;
            _Phase_Tableur = "Format Column " + p_Idx_Grid;
            // With p_Invariant true the integer format is "#,##0;\-#,##0;0": a positive, a
            // negative and a zero section.
            if (p_Invariant)
            {
                DecSep = NumberFormatInfo.InvariantInfo.NumberDecimalSeparator;
                ThouSep = NumberFormatInfo.InvariantInfo.NumberGroupSeparator;
            }
            else
            {
                DecSep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                ThouSep = NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
            }
            string leFormatNum = "#" + ThouSep + "##0" + ";" + "\\-#" + ThouSep + "##0" + ";" + "0";
            switch (p_TextColumn.ColumnType)
            {
                case eTextBoxColumnType.String:
                {
                    strFormat = "@";
                    break;
                }
                case eTextBoxColumnType.Integer:
                {
                    strFormat = leFormatNum;
                    break;
                }
                case eTextBoxColumnType.Decimal:
                {
                    if (p_TextColumn.DecimalDigits > 0)
                    {
                        // With 2 decimal digits and invariant separators this gives ".00", so the
                        // full format becomes "#,##0.00;\-#,##0.00;0.00".
                        string decDigits = DecSep + new string('0', p_TextColumn.DecimalDigits);
                        strFormat = "#" + ThouSep + "##0" + decDigits + ";" + "\\-#" + ThouSep + "##0" + decDigits + ";" + "0" + decDigits;
                    }
                    else
                    {
                        strFormat = leFormatNum;
                    }
                    break;
                }
                case eTextBoxColumnType.Pourcent:
                {
                    if (p_TextColumn.DecimalDigits > 0)
                    {
                        // The % sign makes the spreadsheet multiply by 100, which is why
                        // f_Export_Get_Valeur divides percentages by 100. With 2 digits invariant
                        // this gives "0.00%".
                        strFormat = "0" + DecSep + new string('0', p_TextColumn.DecimalDigits) + "%";
                    }
                    else
                    {
                        strFormat = "0%";
                    }
                    break;
                }
                case eTextBoxColumnType.Date:
                case eTextBoxColumnType.DateTime:
                {
                    // Dates use the column's own ExportFormat, which may be empty.
                    strFormat = p_TextColumn.ExportFormat;
                    break;
                }
                case eTextBoxColumnType.MinTimeSpan:
                case eTextBoxColumnType.IntTimeSpan:
                {
                    // Matches f_Export_Get_Valeur, which turns minutes into a fraction of a day;
                    // the brackets let hours pass 24.
                    strFormat = "[hh]:mm";
                    break;
                }
            }
            return strFormat;
        }

        /// <summary>
        /// OpenXML number formats always use "." as the decimal separator and "," as the group
        /// separator, whatever the current culture.
        /// </summary>
        private string f_Export_Get_OpenXml_Format(int p_Idx_Grid, VSDataGridTextBoxColumn p_TextColumn)
        {
            // The current culture's decimal separator is read but not used below. Unlike
            // f_Export_Get_Format, these formats have a single section with no separate negative
            // or zero part.
            string strFormat = "";
            string DecSep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            string ThouSep = NumberFormatInfo.InvariantInfo.NumberGroupSeparator;
            string leFormatNum = "#" + ThouSep + "##0";
            _Phase_Tableur = "Format Column " + p_Idx_Grid;
            switch (p_TextColumn.ColumnType)
            {
                case eTextBoxColumnType.String:
                    strFormat = "@";
                    break;
                case eTextBoxColumnType.Integer:
                   strFormat = leFormatNum;
                    break;
                case eTextBoxColumnType.Decimal:
                    if (p_TextColumn.DecimalDigits > 0)
                    {
                        // Three decimal digits give "#,##0.000".
                        string decDigits = "." + new string('0', p_TextColumn.DecimalDigits);
                        strFormat = "#" + ThouSep + "##0" + decDigits;
                    }
                    else
                    {
                        strFormat = leFormatNum;
                    }
                    break;
                case eTextBoxColumnType.Pourcent:
                    if (p_TextColumn.DecimalDigits > 0)
                    {
                        strFormat = "0." + new string('0', p_TextColumn.DecimalDigits) + "%";
                    }
                    else
                    {
                        strFormat = "0%";
                    }
                    break;
                // Only Date has a case here; a DateTime column falls through and gets an empty
                // format.
                case eTextBoxColumnType.Date:
                    strFormat = p_TextColumn.ExportFormat;
                    break;
                case eTextBoxColumnType.MinTimeSpan:
                case eTextBoxColumnType.IntTimeSpan:
                    strFormat = "[hh]:mm";
                    break;
            }
            return strFormat;
        }

        /// <summary>
        /// Reads the cell value for row p_rownum of _DataRows and column p_Idx_Grid, then converts
        /// it into what the spreadsheet cell should hold. p_Forcer_FormatStandard comes back true
        /// when a date column had to be written as an empty string.
        /// </summary>
        private object f_Export_Get_Valeur(int p_rownum, int p_Idx_Grid, VSDataGridTextBoxColumn p_TextColumn, ref bool p_Forcer_FormatStandard)
        {
            // The row in the trace is the 0-based index into _DataRows.
            _Phase_Tableur = "(0-based) Row " + p_rownum + " Column " + p_Idx_Grid + " (" + _TableStyle.GridColumnStyles[p_Idx_Grid].MappingName + ")";
            p_Forcer_FormatStandard = false;
            // f_Get_Valeur already turns lookup failures into an empty string, so a missing column
            // exports as an empty cell.
            object lReturn = f_Get_Valeur((DataRow)_DataRows.GetValue(p_rownum), p_Idx_Grid);
            // Nulls become empty strings, so every branch below works on a non-null value.
            if (lReturn is DBNull)
                lReturn = "";
            // Dates are read back through their text with the current culture's parsing, whatever
            // type the column holds.
            if (p_TextColumn.ColumnType == eTextBoxColumnType.Date || p_TextColumn.ColumnType == eTextBoxColumnType.DateTime)
            {
                DateTime lDateTime;
                if (DateTime.TryParse(lReturn.ToString(), out lDateTime))
                {
                    // A date equal to the column's MinDate counts as no date and is written empty.
                    if (lDateTime == p_TextColumn.MinDate)
                    {
                        lReturn = "";
                        p_Forcer_FormatStandard = true;
                    }
                    else if (!string.IsNullOrEmpty(p_TextColumn.ExportFormat))
                    {
                        // With an export format set, the cell gets a real DateTime, shown through
                        // that format.
                        lReturn = lDateTime;
                    }
                    else
                    {
                        // Without an export format, the date is written as text formatted with the
                        // grid column's Format.
                        lReturn = lDateTime.ToString(p_TextColumn.Format);
                    }
                }
                else
                {
                    // Text that does not parse as a date, including the empty string from DBNull,
                    // is written empty.
                    lReturn = "";
                    p_Forcer_FormatStandard = true;
                }
            }
            else if (p_TextColumn.ColumnType == eTextBoxColumnType.MinTimeSpan || p_TextColumn.ColumnType == eTextBoxColumnType.IntTimeSpan)
            {
                // Minutes become a fraction of a day, which the [hh]:mm format reads. 90 minutes
                // gives 90 / 1440 = 0.0625, shown as 01:30.
                switch (Type.GetTypeCode(lReturn.GetType()))
                {
                    case TypeCode.Int16:
                    case TypeCode.Int32:
                    case TypeCode.Int64:
                    case TypeCode.UInt16:
                    case TypeCode.UInt32:
                    case TypeCode.UInt64:
                    case TypeCode.Single:
                    case TypeCode.Double:
                    case TypeCode.Decimal:
                        {
                            lReturn = (double)Convert.ToDouble(lReturn) / 1440.000000d;
                            break;
                        }
                    case TypeCode.String:
                    default:
                        {
                            Int32 lMinutes;
                            // Only whole-number text is converted; any other text, including the
                            // empty string from DBNull, is written unchanged.
                            if (Int32.TryParse(lReturn.ToString(), out lMinutes))
                            {
                                lReturn = (double)lMinutes / 1440.000000d;
                            }
                            break;
                        }
                }
            }
            else if (p_TextColumn.ColumnType == eTextBoxColumnType.Pourcent)
            {
                // Percent values are held as whole percentages and divided by 100 for the %
                // format: 12.5 becomes 0.125, shown as 12.50% with 2 digits.
                switch (Type.GetTypeCode(lReturn.GetType()))
                {
                    case TypeCode.Int16:
                    case TypeCode.Int32:
                    case TypeCode.Int64:
                    case TypeCode.UInt16:
                    case TypeCode.UInt32:
                    case TypeCode.UInt64:
                    case TypeCode.Single:
                    case TypeCode.Double:
                    case TypeCode.Decimal:
                        {
                            lReturn = Convert.ToDouble(lReturn) / 100.0;
                            break;
                        }
                    case TypeCode.String:
                    default:
                        {
                            Int32 lMinutes;
                            // Only whole-number text is converted: "15" gives 0.15, while "12.5"
                            // or empty text is written as it is.
                            if (Int32.TryParse(lReturn.ToString(), out lMinutes))
                            {
                                lReturn = lMinutes / 100.0;
                            }
                            break;
                        }
                }
            }
            else if (p_TextColumn.ColumnType== eTextBoxColumnType.Boolean)
            {
                // This cast throws if the value is not a boxed bool. An empty string coming from
                // DBNull or from a failed lookup is written empty, as in the CSV export.
                if (!"".Equals(lReturn))
                {
                    bool x = (bool)lReturn;
                    lReturn = x ;
                }
            }
            // The trace records the final value; if ToString throws, a placeholder is written in
            // its place.
            try
            {
                _Phase_Tableur = _Phase_Tableur + " value='" + lReturn.ToString() + "'";
            }
            catch
            {
                _Phase_Tableur = _Phase_Tableur + " value=<?>";
            }
            return lReturn;
        }
        /// <summary>
        /// Reads the raw value for a grid column from a data row. Join columns go through the
        /// parent row of their relation and take ParentField; others read the column named by
        /// MappingName.
        /// </summary>
        private object f_Get_Valeur(DataRow p_DataRow, int p_Idx_Grid)
        {
            try
            {
                if (_TableStyle.GridColumnStyles[p_Idx_Grid] is VSDataGridJoinTextBoxColumn)
                {
                    DataRow lJointRow = p_DataRow.GetParentRow(((VSDataGridJoinTextBoxColumn)_TableStyle.GridColumnStyles[p_Idx_Grid]).RelationName);
                    // A row with no parent under that relation yields an empty string, not DBNull.
                    if (lJointRow == null)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return lJointRow[((VSDataGridJoinTextBoxColumn)_TableStyle.GridColumnStyles[p_Idx_Grid]).ParentField];
                    }
                }
                else
                {
                    return p_DataRow[_TableStyle.GridColumnStyles[p_Idx_Grid].MappingName];
                }
            }
            catch
            {
                // Any failure, such as an unknown relation or column name, also yields an empty
                // string, so the export goes on.
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns true when both values are DBNull, or when both are non-null and equal: two boxed
        /// ints 5 match, while DBNull and 0 do not.
        /// </summary>
        private bool f_Tool_ColumnEqual(object A, object B)
        {
            // DBNull is compared by reference. Other values are compared by value, so equal boxed
            // values from two rows compare true.
            if (A == DBNull.Value & B == DBNull.Value)
            {
                return true;
            }
            else if (A == DBNull.Value | B == DBNull.Value)
            {
                return false;
            }
            else
            {
                return object.Equals(A, B);
            }
        }
        /// <summary>
        /// Writes p_UInteger as uppercase hexadecimal, left-padded with zeros to p_Longueur digits.
        /// 255 with length 4 gives "00FF".
        /// </summary>
        private string f_Tool_Convert_Integer_To_Hexa(uint p_UInteger, byte p_Longueur)
        {
            // A value needing more digits than p_Longueur throws: 65536 with length 4 reaches 16^4
            // and fails.
            if (p_UInteger >= Math.Pow(16, p_Longueur))
            {
                throw new Exception("Convert_Integer_To_Hexa Fatal Error : Too high value (" + p_UInteger + ")");
            }
            else
            {
                return p_UInteger.ToString("X").PadLeft(p_Longueur, '0');
            }
        }
        #endregion
    }
}
