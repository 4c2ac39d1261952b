/*
 * A user control that docks under a VSDataGrid and shows, for each VSDataGridTextBoxColumn of the
 * grid's first table style, a read-only VSTextBox holding that column's sum. Assigning DataGrid
 * builds the boxes, placing each one by adding up the widths of the columns before it. It also
 * subscribes to grid and column events so the boxes follow resizes, moves and width changes.
 * Calculate runs a SUM expression over the grid's DataSource for every box whose Tag holds a
 * column mapping name. The _TextBox array stays index-aligned with GridColumnStyles, so column
 * moves reorder it and Refresh rebuilds it.
 */
namespace CalreVo.Controls
{
    using System;
    using CalreVo.Controls;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;


    public class VSDataGridSumBar : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        public VSDataGridSumBar()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the 23-pixel height set here replaces the
            // designer's 32. The empty array gives GetUpperBound(0) = -1, so every loop over the
            // boxes does nothing until a grid is assigned.
            InitializeProperties();

        }

        #region " Components Designer generated code "
        //This method is required by the Windows Form Designer.
        //Do not modify it using the Windows Form Designer.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Name = "VSDataGridSumBar";
            this.Size = new System.Drawing.Size(312, 32);

        }
        #endregion " Components Designer generated code "

        private VSDataGrid _DataGrid;

        /// <summary>
        /// Slot i belongs to grid column i. It stays null when that column is not a
        /// VSDataGridTextBoxColumn, which is why most loops test for null or for the column type.
        /// </summary>
        private VSTextBox[] _TextBox;
        private bool _SyntaxError;
        private bool _SuspendUpdate;
        /// <summary>
        /// Both colours are copied into each box only when it is created, so changing them has no
        /// effect on boxes that already exist until Refresh rebuilds them.
        /// </summary>
        private Color _SumBackColor;
        private Color _SumForeColor;
        /// <summary>
        /// Indecteur d'erreur de formule si case bizare !
        /// </summary>
        private const string _ct_Indicateur_erreur = " (?)";

        private void InitializeProperties()
        {
            // Double buffering together with painting only in WM_PAINT avoids flicker when the
            // boxes are moved on every column resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Height = 23;
            _TextBox = new VSTextBox[0];
            _SyntaxError = false;
            _SumBackColor = Color.LemonChiffon;
            _SumForeColor = Color.Black;
        }
        ~VSDataGridSumBar()
        {
        }
        [System.ComponentModel.DefaultValue(typeof(VSDataGrid), null)]
        public VSDataGrid DataGrid
        {
            get { return _DataGrid; }
            set
            {

                // The handlers are detached from the previous grid and its columns before
                // switching, so the old grid no longer moves or resizes this bar.
                if (_DataGrid != null)
                {
                    _DataGrid.Resize -= new EventHandler(f_OnDatagridResize);
                    _DataGrid.ColumnMoved -= new VSGridColumnMovedEventHandler(f_OnDataGridColumnMoved);
                    if (f_Existe_colonne())
                    {
                        foreach (DataGridColumnStyle oOldColumn in _DataGrid.TableStyles[0].GridColumnStyles)
                        {
                            if (oOldColumn is VSDataGridTextBoxColumn)
                            {
                                ((VSDataGridTextBoxColumn)oOldColumn).LocationChanged -= new VSGridColumnMovedEventHandler(f_OnColumnLocationChanged);
                                ((VSDataGridTextBoxColumn)oOldColumn).WidthChanged -= new EventHandler(f_OnColumnWidthChanged);
                            }
                        }
                    }
                }
                _DataGrid = value; ;
                // Setting null only disposes the boxes; a grid triggers a full rebuild and
                // subscribes to its events.
                if (value == null)
                {
                    f_Clear();
                }
                else
                {
                    f_Init_Datagrid();
                }

            }
        }

        /// <summary>
        /// Retourne le caption d'un cellule de somme à un indexe donné
        /// </summary>
        public string get_SumText(int Index)
        {
            // An index out of range, or of a column without a box (a null slot), returns an empty
            // string instead of throwing.
            if (Index >= 0 & Index <= _TextBox.GetUpperBound(0) && _TextBox[Index] != null)
            {
                return _TextBox[Index].BoxText;
            }
            return "";
        }
        public void SetSumText(int index, string Text)
        {
            // An index outside the array is ignored. The slot itself is not checked for null,
            // unlike in get_SumText.
            if (index >= 0 & index <= _TextBox.GetUpperBound(0))
            {
                _SuspendUpdate = true;
                _TextBox[index].BoxText = Text;
                _SuspendUpdate = false;
            }
        }




        [System.ComponentModel.DefaultValue(typeof(Color), "LemonChiffon")]
        public Color SumBackColor
        {
            get { return _SumBackColor; }
            set { _SumBackColor = value; }
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "Black")]
        public Color SumForeColor
        {
            get { return _SumForeColor; }
            set { _SumForeColor = value; }
        }








        /// <summary>
        /// Efface les boites textes !
        /// </summary>
        private void f_Clear()
        {
            //Effacer les boites texte existantes au besoin !
            for (int i = 0, loopTo = _TextBox.GetUpperBound(0); i <= loopTo; i++)
            {
                // Slots of non-text-box columns are null and are skipped. Each real box is removed
                // from Controls before it is disposed.
                if (_TextBox[i] != null)
                {
                    this.Controls.Remove(_TextBox[i]);
                    _TextBox[i].Dispose();
                    _TextBox[i] = null;
                }
            }
            // Resets to an empty array rather than null, so GetUpperBound(0) can still be called
            // safely afterwards.
            _TextBox = new VSTextBox[0];

        }


        /// <summary>
        /// Returns true only when a grid is set, it has at least one table style, and the first
        /// style has at least one column. Every access to TableStyles[0] is guarded by this check.
        /// </summary>
        private bool f_Existe_colonne()
        {
            if (_DataGrid == null)
                return false;
            if (_DataGrid.TableStyles.Count == 0)
                return false;
            return (_DataGrid.TableStyles[0].GridColumnStyles.Count > 0);
        }


        /// <summary>
        /// Crée les boites textes !
        /// </summary>
        private void f_Init_Datagrid()
        {
            // The bar is placed under the grid even when the grid has no columns yet, so it sits
            // in the right spot before any boxes exist.
            f_OnDatagridResize(this, new EventArgs());
            f_Clear();
            if (!f_Existe_colonne())
                return;

            f_Init_Boxes();
        }


        /// <summary>
        /// Rebuilds every box from scratch. Each box starts at the sum of the widths of all earlier
        /// columns, including those without a box. For widths 50, 80 and 60, x takes the values 0,
        /// 50 and 130, giving box Left values of 2, 52 and 132.
        /// </summary>
        private void f_Init_Boxes()
        {
            int x, i;

            DataGridTableStyle oTable;
            DataGridColumnStyle oColumn;

            f_Clear();
            if (!f_Existe_colonne())
                return;

            oTable = _DataGrid.TableStyles[0];
            _TextBox = new VSTextBox[oTable.GridColumnStyles.Count];
            x = 0;
            var loopTo = oTable.GridColumnStyles.Count - 1;
            for (i = 0; i <= loopTo; i++)
            {
                oColumn = oTable.GridColumnStyles[i];
                if (oColumn is VSDataGridTextBoxColumn)
                {
                    f_Add_Box(i, (VSDataGridTextBoxColumn)oColumn, x);
                }
                x += oColumn.Width;
            }


            // Removing the handlers before adding them keeps repeated rebuilds (through Refresh)
            // from subscribing twice and firing each handler more than once.
            _DataGrid.Resize -= new EventHandler(f_OnDatagridResize);
            _DataGrid.ColumnMoved -= new VSGridColumnMovedEventHandler(f_OnDataGridColumnMoved);

            _DataGrid.Resize += new EventHandler(f_OnDatagridResize);
            _DataGrid.ColumnMoved += new VSGridColumnMovedEventHandler(f_OnDataGridColumnMoved);


        }
        private void f_Add_Box(int p_idx, VSDataGridTextBoxColumn p_Column, int p_left)
        {


            _TextBox[p_idx] = new VSTextBox();

            var oBox = _TextBox[p_idx];
            // The Tag carries the mapping name only when SumVisible is set. An empty Tag makes
            // Calculate skip the box, so hidden columns are never summed.
            oBox.Tag = p_Column.SumVisible ? p_Column.MappingName : "";
            oBox.Visible = p_Column.SumVisible;
            // The 2-pixel offset and the width reduced by 1 leave a small gap between neighbouring
            // boxes. The same offsets are repeated in every relayout handler.
            oBox.Left = p_left + 2;
            oBox.Top = 2;
            oBox.Width = p_Column.Width - 1;
            oBox.BoxWidth = oBox.Width;
            oBox.Height = this.Height;
            oBox.BoxRoBackColor = _SumBackColor;
            oBox.BoxRoForeColor = _SumForeColor;
            oBox.ReadOnly = true;
            // A non-empty SumLeftText or SumRightText overrides the column's own unit, and only
            // for the sum box.
            if (p_Column.SumLeftText.Length > 0)
            {
                oBox.LeftUnit = p_Column.SumLeftText;
            }
            else
            {
                oBox.LeftUnit = p_Column.LeftUnit;
            }
            if (p_Column.SumRightText.Length > 0)
            {
                oBox.RightUnit = p_Column.SumRightText;
            }
            else
            {
                oBox.RightUnit = p_Column.RightUnit;
            }
            oBox.DecimalDigits = p_Column.DecimalDigits;
            oBox.ThousandsVisible = p_Column.ThousandsVisible;
            oBox.ZeroValue = eTextBoxZero.ZeroYes;
            // Decimal columns and any column type not listed both fall through to the Decimal data
            // type.
            switch (p_Column.ColumnType)
            {
                case eTextBoxColumnType.Integer:
                    oBox.BoxDataType = eTextBoxDataType.Integer;
                    break;
                case eTextBoxColumnType.MinTimeSpan:
                    oBox.BoxDataType = eTextBoxDataType.MinTimeSpan;
                    break;
                case eTextBoxColumnType.Decimal:
                default:
                    oBox.BoxDataType = eTextBoxDataType.Decimal;
                    break;
            }

            // Near alignment, like any other value not listed, maps to Left.
            switch (p_Column.TextAlignment)
            {
                case StringAlignment.Center:
                    oBox.TextAlign = HorizontalAlignment.Center;
                    break;
                case StringAlignment.Far:
                    oBox.TextAlign = HorizontalAlignment.Right;
                    break;
                default:
                    oBox.TextAlign = HorizontalAlignment.Left;
                    break;
            }


            // Every box shows "0" until Calculate runs.
            oBox.BoxText = "0";
            this.Controls.Add(_TextBox[p_idx]);


            // The same remove-then-add pattern applies to column events, because one column can
            // pass through f_Add_Box on every rebuild.
            p_Column.LocationChanged -= new VSGridColumnMovedEventHandler(f_OnColumnLocationChanged);
            p_Column.WidthChanged -= new EventHandler(f_OnColumnWidthChanged);

            p_Column.LocationChanged += new VSGridColumnMovedEventHandler(f_OnColumnLocationChanged);
            p_Column.WidthChanged += new EventHandler(f_OnColumnWidthChanged);

        }



        /// <summary>
        /// Recharge la barre arpès réinitiallisation de la datasource.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            // After the data source is reset, the boxes are rebuilt from the current columns. Sums
            // show "0" again until Calculate is called.
            f_Init_Boxes();
        }

        /// <summary>
        /// Calcule les sommes de datacolumns
        /// </summary>
        public void Calculate()
        {
            DataTable dt;
            string sTableName = "";
            string sExpression;
            string sRowFilter = "";

            if (!f_Existe_colonne())
                return;

            // With a DataView, its table and RowFilter are used, so the sums cover only the rows
            // the view lets through.
            if (_DataGrid.DataSource is DataView)
            {
                DataView dv = (DataView)_DataGrid.DataSource;
                dt = dv.Table;
                sRowFilter = dv.RowFilter;
            }
            else if (_DataGrid.DataSource is DataTable)
            {
                dt = (DataTable)_DataGrid.DataSource;
                sRowFilter = "";
            }
            else if (_DataGrid.DataSource is DataSet)
            {
                // With a DataSet, the table is looked up by the grid's current table name. An
                // empty name, or any other kind of source, leaves the boxes unchanged.
                sTableName = _DataGrid.GetCurrentTableName();

                if (sTableName.Length > 0)
                {
                    // Get the table
                    dt = ((DataSet)_DataGrid.DataSource).Tables[sTableName];
                    sRowFilter = "";
                }
                else
                {
                    return;
                }

            }
            else
            {
                return;
            }
            int i;
            object vValue;
            for (i = 0; i <= _TextBox.GetUpperBound(0); i++)
            {
                // Skips slots with no box and boxes whose Tag is empty (columns without
                // SumVisible).
                if (_TextBox[i] != null && !string.IsNullOrEmpty(_TextBox[i].Tag.ToString()))
                {
                    // The brackets allow column names that contain spaces. For example, the Tag
                    // "Montant" gives the expression "SUM([Montant])".
                    sExpression = "SUM([" + _TextBox[i].Tag.ToString() + "])";
                    vValue = dt.Compute(sExpression, sRowFilter);
                    // Compute returns DBNull when no row passes the filter, and that case is shown
                    // as 0.
                    if (vValue is DBNull)
                    {
                        _TextBox[i].SetValue(0);
                    }
                    else
                    {
                        _TextBox[i].SetValue(Convert.ToDouble(vValue));
                    }
                    _TextBox[i].Refresh();
                }
            }
        }



        private void f_OnDatagridResize(object sender, EventArgs e)
        {
            // Keeps the bar exactly as wide as the grid and directly below its bottom edge. This
            // is only subscribed while a grid is set.
            this.Width = _DataGrid.Width;
            this.Height = 23;
            this.Top = _DataGrid.Top + _DataGrid.Height;
            this.Left = _DataGrid.Left;
        }

        public void f_OnDataGridColumnMoved(object Sender, VSGridColumnMovedEventArgs e)
        {
            VSTextBox[] oNew;
            // Starts at -1 so that the first increment writes slot 0.
            int x = -1;
            if (!f_Existe_colonne())
                return;
            //(re)Construire un nouveau tableau de texboxes !
            oNew = new VSTextBox[_DataGrid.TableStyles[0].GridColumnStyles.Count];
            int loopTo = _TextBox.GetUpperBound(0);
            // Moves slot ColumnIndex to NewIndex and keeps the order of the others. Moving B (1)
            // to 3 in A,B,C,D gives A,C,D,B; moving D (3) to 1 gives A,D,B,C.
            for (int i = 0; i <= loopTo; i++)
            {
                if (i == e.NewIndex)
                {
                    if (e.NewIndex < e.ColumnIndex)
                    {
                        x = x + 1;
                        oNew[x] = _TextBox[e.ColumnIndex];
                    }
                }
                if (i != e.ColumnIndex)
                {
                    x = x + 1;
                    oNew[x] = _TextBox[i];
                }
                if (i == e.NewIndex)
                {
                    if (e.ColumnIndex < e.NewIndex)
                    {
                        x = x + 1;
                        oNew[x] = _TextBox[e.ColumnIndex];
                    }
                }
            }

            _TextBox = oNew;
            // After the reorder, the boxes are laid out again from the current column widths and
            // the sums are recomputed, since each box keeps its own Tag.
            f_OnColumnWidthChanged(this, new EventArgs());
            Calculate();
        }


        /// <summary>
        /// Sender is the column that moved, and its width is read dynamically. Its box goes to
        /// e.Left, then the code walks left subtracting widths and walks right adding them.
        /// </summary>
        public void f_OnColumnLocationChanged(object Sender, VSGridColumnMovedEventArgs e)
        {
            if (!f_Existe_colonne())
                return;
            DataGridTableStyle dt = _DataGrid.TableStyles[0];

            int x;
            DataGridColumnStyle dtc;
            var oBox = _TextBox[e.ColumnIndex];
            oBox.Left = e.Left + 2;
            oBox.Width = (int)((dynamic)Sender).Width - 1;
            oBox.BoxWidth = oBox.Width;

            x = e.Left;
            for (int i = e.ColumnIndex - 1, loopTo = 0; i >= loopTo; i -= 1)
            {
                dtc = dt.GridColumnStyles[i];
                // The width is subtracted before the type check, so columns without a box still
                // move their neighbours. For e.Left = 100 and a width of 30 at column 1, box 1
                // lands at 72.
                x -= dtc.Width;


                if (!(dtc is VSDataGridTextBoxColumn))
                    continue;

                oBox = _TextBox[i];
                oBox.Left = x + 2;
                oBox.Width = dtc.Width - 1;
                oBox.BoxWidth = oBox.Width;


            }

            // The walk to the right starts at the moved column's right edge. For e.Left = 100 and
            // a width of 40, the next column starts at 140.
            x = e.Left + ((dynamic)Sender).Width;
            int loopTo1 = dt.GridColumnStyles.Count - 1;
            for (int i = e.ColumnIndex + 1; i <= loopTo1; i++)
            {
                dtc = dt.GridColumnStyles[i];


                if (dtc is VSDataGridTextBoxColumn)
                {
                    oBox = _TextBox[i];
                    oBox.Left = x + 2;
                    oBox.Width = dtc.Width - 1;
                    oBox.BoxWidth = oBox.Width;
                }
                x = x + dtc.Width;

            }

        }

        public void f_OnColumnWidthChanged(object sender, EventArgs e)
        {
            DataGridTableStyle dt;
            DataGridColumnStyle dtc;
            // Repositions the bar in the same way as f_OnDatagridResize before laying out the
            // boxes.
            this.Width = _DataGrid.Width;
            this.Height = 23;
            this.Top = _DataGrid.Top + _DataGrid.Height;
            this.Left = _DataGrid.Left;

            if (!f_Existe_colonne())
                return;
            dt = _DataGrid.TableStyles[0];
            int loopTo = dt.GridColumnStyles.Count - 1;
            // Lays out from the grid's own left position for its first column rather than from 0,
            // so the boxes line up with the columns as the grid currently places them.
            int left = _DataGrid.f_Get_Left_Premiere_Colonne();
            for (int i = 0; i <= loopTo; i++)
            {
                dtc = dt.GridColumnStyles[i];

                if (dtc is VSDataGridTextBoxColumn)
                {
                    _TextBox[i].Width = dtc.Width - 1;
                    _TextBox[i].BoxWidth = _TextBox[i].Width;
                    _TextBox[i].Left = left + 2;
                    _TextBox[i].Height = _TextBox[i].Height + 1;
                }
                left += dtc.Width;
            }

        }

    }
}
