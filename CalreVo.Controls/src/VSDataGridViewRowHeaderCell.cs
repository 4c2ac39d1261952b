/*
 * Row header cell that shows chosen column values of its own row side by side, with the column
 * names drawn above the first displayed row. Columns are kept in a short-keyed sorted list that
 * sets their left-to-right order. GetPreferredSize and Paint use the same 15-pixel start and
 * 3-pixel gap per column. Paint layers a background (hover gradient, gray when selected, or a back
 * color set by the handlers of the grid's formatting hook), then the base header, then the values
 * and titles, then a copy bar or a border. Clicks are turned into row selection calls on the
 * owning VSDataGridView, with Ctrl toggling, Shift selecting a range and a plain click replacing
 * the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalreVo.Controls
{
    public class VSDataGridViewRowHeaderCell : DataGridViewRowHeaderCell
    {
        #region Const And Variables

        /// <summary>
        /// The key is the display order. SortedList.Add throws ArgumentException on a duplicate
        /// key, so two columns cannot share an order value.
        /// </summary>
        private SortedList<short, VSDataGridViewColumn> _oListColumn; // Contient l'ordre des valeurs à afficher dans le header
        // ainsi que les pointeurs aux celule de ligne correspondantes

        private bool _blnHighLight;

        private DataGridViewAdvancedCellBorderStyle _eAdvBorderStyle;
        private DataGridViewCellBorderStyle _BorderStyle;
        /// <summary>
        /// Flags for the sides to outline. Zero means Paint draws no border.
        /// </summary>
        private Border3DSide _eBorderSides;
        // These fields are used based on BorderStyle and AdvancedBorderStyle

        private Color _eBorderColor;
        #endregion Const And Variables

        #region Constructor

        /// <summary>
        /// With AdvancedBorderStyle left at InsetDouble, Paint never reaches the BorderStyle branch
        /// unless AdvancedBorderStyle is set to NotSet.
        /// </summary>
        public VSDataGridViewRowHeaderCell()
            : base()
        {
            _oListColumn = new SortedList<short, VSDataGridViewColumn>();
            _blnHighLight = false;
            _eAdvBorderStyle = DataGridViewAdvancedCellBorderStyle.InsetDouble;
            _BorderStyle = DataGridViewCellBorderStyle.None;
            _eBorderSides = 0;
            _eBorderColor = Color.Black;
        }

        /// <summary>
        /// The clone shares the source's column list, so AddColumn, RemoveHeaders or Dispose on
        /// either one changes both. Highlight and border settings are not copied; they are reset to
        /// the defaults.
        /// </summary>
        public VSDataGridViewRowHeaderCell(VSDataGridViewRowHeaderCell p_Clone)
            : this()
        {
            //  NOTE: permet de récupérer directement les valeur sans en faire une copie physique
            _oListColumn = p_Clone.List; // SortedList pointe ailleur
            _blnHighLight = false;
            _eAdvBorderStyle = DataGridViewAdvancedCellBorderStyle.InsetDouble;
            _BorderStyle = DataGridViewCellBorderStyle.None;
            _eBorderSides = 0;
            _eBorderColor = Color.Black;
        }

        #endregion Constructor

        #region Function And Methods

        /// <summary>
        /// Permet de dire que l'objet est prêt à être Collecté.
        /// </summary>
        public void Dispose()
        {
            // Clears the shared column list, so every header cloned from this one, or this one was
            // cloned from, loses its columns too.
            _oListColumn.Clear();
        }

        #endregion Functios And Methodes

        #region Properties

        new public VSDataGridView VsDataGridView
        {
            get
            {
                return (VSDataGridView)base.DataGridView;
            }
        }

        public VSDataGridViewRow OwningRow
        {
            get
            {
                return (VSDataGridViewRow)base.OwningRow;
            }
        }

        /// <summary>
        /// Returns the live list, the same object that List returns.
        /// </summary>
        public SortedList<short, VSDataGridViewColumn> Columns
        {
            get
            {
                return _oListColumn;
            }
        }

        public DataGridViewAdvancedCellBorderStyle AdvancedBorderStyle
        {
            get
            {
                return _eAdvBorderStyle;
            }

            set
            {
                _eAdvBorderStyle = value;
            }
        }

        public DataGridViewCellBorderStyle BorderStyle
        {
            get
            {
                return _BorderStyle;
            }

            set
            {
                _BorderStyle = value;
            }
        }

        public Border3DSide Border
        {
            get
            {
                return _eBorderSides;
            }

            set
            {
                _eBorderSides = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return _eBorderColor;
            }

            set
            {
                _eBorderColor = value;
            }
        }

        #endregion Properties

        #region Activation

        /// <summary>
        /// Ctrl is tested first, so Ctrl+Shift toggles rather than selects a range. Selection is
        /// read from the row's own Selected flag.
        /// </summary>
        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            base.OnClick(e);
            if (Control.ModifierKeys.HasFlag(Keys.Control))
            {
                if (OwningRow.Selected)
                {
                    VsDataGridView.RowSelectionRemove(OwningRow.Index);
                }
                else
                {
                    VsDataGridView.RowSelectionAdd(OwningRow.Index);
                }
            }
            else if (Control.ModifierKeys.HasFlag(Keys.Shift))
            {
                VsDataGridView.RowSelectionRange(OwningRow.Index, false);
            }
            else
            {
                VsDataGridView.RowSelectionChange(OwningRow.Index);
            }
        }

        protected override void OnDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnDoubleClick(e);
        }

        /// <summary>
        /// The flag guard requests a repaint only when the highlight turns on. RowIndex is -1 for a
        /// shared row, and such a row is not highlighted.
        /// </summary>
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_blnHighLight == false)
            {
                if (RowIndex > -1)
                {
                    _blnHighLight = true;

                    VsDataGridView.InvalidateRow(RowIndex);
                }
            }
        }

        /// <summary>
        /// Each of these three overrides clears the highlight, so the next paint of this header
        /// draws without the gradient. Each then defers to the base for the unsharing decision.
        /// </summary>
        protected override bool MouseLeaveUnsharesRow(int rowIndex)
        {
            _blnHighLight = false;
            return base.MouseLeaveUnsharesRow(rowIndex);
        }

        protected override bool MouseMoveUnsharesRow(DataGridViewCellMouseEventArgs e)
        {
            _blnHighLight = false;
            return base.MouseMoveUnsharesRow(e);
        }

        protected override bool MouseEnterUnsharesRow(int rowIndex)
        {
            _blnHighLight = false;
            return base.MouseEnterUnsharesRow(rowIndex);
        }

        #endregion Activation

        #region Getters And Setters

        public SortedList<short, VSDataGridViewColumn> List
        {
            get
            {
                return _oListColumn;
            }
        }

        #endregion GetterSetter

        #region Overloaded Methods

        /// <summary>
        /// The grid clones header cells along with rows. The copy shares this header's column list.
        /// </summary>
        public override object Clone()
        {
            VSDataGridViewRowHeaderCell t_VsHeader;
            t_VsHeader = new VSDataGridViewRowHeaderCell(this);

            return t_VsHeader;
        }

        /// <summary>
        /// Height comes from the base. The width is 15 plus each column's width plus 3; for
        /// example, columns of 50 and 30 give 15+53+33=101. With no columns the base size is kept.
        /// </summary>
        protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
        {
            Size t_SuperSize = base.GetPreferredSize(graphics, cellStyle, rowIndex, constraintSize);
            int t_intWidth = 15;
            if (_oListColumn.Count > 0)
            {
                foreach (VSDataGridViewColumn t_oCol in _oListColumn.Values)
                {
                    t_intWidth = t_intWidth + t_oCol.Width + 3;
                }
                t_SuperSize.Width = t_intWidth;
            }
            return t_SuperSize;
        }

        protected override Size GetSize(int rowIndex)
        {
            return base.GetSize(rowIndex);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Works on a copy of the grid's default header style, so the formatting handlers can
            // change colors without touching the grid default.
            DataGridViewCellStyle t_CellStyle = new DataGridViewCellStyle(VsDataGridView.RowHeadersDefaultCellStyle);


            if (_blnHighLight == true)
            {
                Color t_BackColor = Color.FromArgb(227, 247, 255);
                Color t_BackColor2 = Color.FromArgb(183, 231, 251);
                using (LinearGradientBrush t_LGBrush = new LinearGradientBrush(cellBounds, t_BackColor, t_BackColor2, 90.0F))
                {
                    graphics.FillRectangle(t_LGBrush, cellBounds);
                }
                // Drops Background from the paint parts so that base.Paint does not paint over the
                // gradient.
                paintParts = paintParts & ~DataGridViewPaintParts.Background;
            }


            // A selected row gets a gray fill only when it is not highlighted; the hover gradient
            // wins.
            if (OwningRow.Selected == true & _blnHighLight == false)
            {
                t_CellStyle.BackColor = Color.Gray;
                graphics.FillRectangle(Brushes.Gray, cellBounds);
                paintParts = paintParts & ~DataGridViewPaintParts.Background;
            }

            // Raises the formatting hook for the header as a whole, with index -1 and an empty
            // value; handlers may change t_CellStyle.
            VsDataGridView.OnCellHeaderFormating(new VSDataGridViewRowHeaderCellFormatEventArg(this, -1, rowIndex, String.Empty, t_CellStyle, advancedBorderStyle, cellState));

            // A back color set by a handler is filled here only for an unselected row that is not
            // highlighted. In the other cases the earlier fill stays.
            if (OwningRow.Selected == false & _blnHighLight == false)
            {
                if (t_CellStyle.BackColor != VsDataGridView.RowHeadersDefaultCellStyle.BackColor)
                {
                    SolidBrush t_SolidBrush = new SolidBrush(t_CellStyle.BackColor);
                    graphics.FillRectangle(t_SolidBrush, cellBounds);
                    paintParts = paintParts & ~DataGridViewPaintParts.Background;
                    t_SolidBrush.Dispose();
                }

            }


            // Paints the base header with the possibly changed style and the reduced paint parts.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, t_CellStyle, advancedBorderStyle, paintParts);
            //=====================
            // Draw Informations
            //=====================
            int t_Left = 15;

            // Moves the title area 20 pixels above the row, into the column header band, where
            // f_DrawTitle writes the column names.
            Rectangle t_CellBoundsTitle = cellBounds;
            t_CellBoundsTitle.Y -= 20;

            if (_oListColumn.Count > 0)
            {
                int i = 0;
                // Columns come out in ascending key order. i is the zero-based position passed to
                // the formatting hook.
                foreach (VSDataGridViewColumn t_Col in _oListColumn.Values)
                {

                    // Each column gets its own style copy, so one column's formatting does not
                    // carry over to the next.
                    DataGridViewCellStyle t_CellStyleCol = new DataGridViewCellStyle(t_CellStyle);


                    // Passes the actual value of this row's cell in that column, so handlers can
                    // color it by content.
                    VsDataGridView.OnCellHeaderFormating(new VSDataGridViewRowHeaderCellFormatEventArg(this, i, rowIndex, DataGridView.Rows[rowIndex].Cells[t_Col.Index].Value, t_CellStyleCol, advancedBorderStyle, cellState));
                    if (t_CellStyleCol.BackColor != t_CellStyle.BackColor)
                    {
                        SolidBrush t_SolidBrush = new SolidBrush(t_CellStyleCol.BackColor);
                        int t_Width = t_Col.Width + 2;
                        // Clamps the fill to the cell's width. For example, X=0, Width=100,
                        // t_Left=60 and a column width of 50 give 113>100, so t_Width=37 and the
                        // fill of 39 pixels starts at 61 and ends at 100.
                        if (cellBounds.X + t_Left + 1 + t_Col.Width + 2 > cellBounds.Width)
                        {
                            t_Width = cellBounds.Width - (cellBounds.X + t_Left + 3);
                        }
                        Rectangle t_Rectangle = new Rectangle(cellBounds.X + t_Left + 1, cellBounds.Y, t_Width + 2, cellBounds.Height);
                        graphics.FillRectangle(t_SolidBrush, t_Rectangle);
                        t_SolidBrush.Dispose();
                    }
                    f_DrawCell(graphics, clipBounds, cellBounds, rowIndex, t_Col, t_Left, t_CellStyleCol);

                    // Titles are drawn only while painting the first displayed scrolling row, so
                    // they appear once, above the topmost visible row.
                    if (VsDataGridView.FirstDisplayedScrollingRowIndex == base.OwningRow.Index)
                    {
                        f_DrawTitle(graphics, clipBounds, t_CellBoundsTitle, rowIndex, t_Col, t_Left);
                    }

                    // Advances by the column width plus 3, matching the step used in
                    // GetPreferredSize.
                    t_Left = t_Left + t_Col.Width + 3;
                    i += 1;
                }
            }

            if (VsDataGridView.FirstDisplayedScrollingRowIndex == base.OwningRow.Index)
            {
                f_DrawTitleTopLine(graphics, cellBounds);
            }

            //-----------------
            // Dessine une barre pour indique que la ligne est en cours de COPIE
            //-----------------
            if (OwningRow.Copied)
            {
                // A copied row shows a 2-pixel blue bar at its right edge instead of the
                // configured border.
                using (Pen pen = new Pen(Brushes.Blue, 2))
                {
                    graphics.DrawLine(pen, new Point(cellBounds.Right - 2, cellBounds.Top), new Point(cellBounds.Right - 2, cellBounds.Bottom));
                }

            }
            else if (_eBorderSides != 0)
            {

                // The border style switches below do not change this pen; only the side flags
                // decide which lines are drawn.
                SolidBrush t_Brush = new SolidBrush(_eBorderColor);
                Pen t_Pen = new Pen(t_Brush);
                t_Pen.DashStyle = DashStyle.Solid;

                if (!(_eAdvBorderStyle == DataGridViewAdvancedCellBorderStyle.NotSet))
                {
                    switch (_eAdvBorderStyle)
                    {
                        // No border
                        case DataGridViewAdvancedCellBorderStyle.None:
                            break;
                        // Single regular border
                        case DataGridViewAdvancedCellBorderStyle.Single:
                            break;
                        // Double border: a single outside border and a single inside border
                        case DataGridViewAdvancedCellBorderStyle.Inset:
                            break;
                        // Double gray border: a wide outside border that is a different color on the top than the bottom, and a single inside border
                        case DataGridViewAdvancedCellBorderStyle.InsetDouble:
                            break;
                        // Gray border: a single outside border that is a different color on the top than the bottom
                        case DataGridViewAdvancedCellBorderStyle.Outset:
                            break;
                    }
                }
                else if (!(_BorderStyle == DataGridViewCellBorderStyle.None))
                {
                    switch (_BorderStyle)
                    {
                        case DataGridViewCellBorderStyle.Single:
                            // Regular Border
                            break;
                        // 3D effect (opposite of Raised)
                        case DataGridViewCellBorderStyle.Raised:
                            break;
                        // 3D effect (opposite of Sunken)
                        case DataGridViewCellBorderStyle.Sunken:
                            break;
                    }
                }

                // Each side is drawn when its flag is set, all in one color from _eBorderColor.
                if ((_eBorderSides & Border3DSide.Right) > 0 | _eBorderSides == Border3DSide.All)
                {
                    graphics.DrawLine(t_Pen, new Point(cellBounds.Right - 1, cellBounds.Top), new Point(cellBounds.Right - 1, cellBounds.Bottom));
                }

                if ((_eBorderSides & Border3DSide.Top) > 0 | _eBorderSides == Border3DSide.All)
                {
                    graphics.DrawLine(t_Pen, new Point(cellBounds.Right - 1, cellBounds.Top), new Point(cellBounds.Left, cellBounds.Top));
                }

                if ((_eBorderSides & Border3DSide.Left) > 0 | _eBorderSides == Border3DSide.All)
                {
                    graphics.DrawLine(t_Pen, new Point(cellBounds.Left, cellBounds.Top), new Point(cellBounds.Left, cellBounds.Bottom));
                }
                if ((_eBorderSides & Border3DSide.Bottom) > 0 | _eBorderSides == Border3DSide.All)
                {
                    graphics.DrawLine(t_Pen, new Point(cellBounds.Right - 1, cellBounds.Bottom), new Point(cellBounds.Left, cellBounds.Bottom));
                }

                t_Pen.Dispose();
                t_Brush.Dispose();
                t_Pen = null;
                t_Brush = null;
            }

        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        #endregion

        #region Public Methodes

        /// <summary>
        /// Throws ArgumentException if p_Order is already used. The key sets the column's position
        /// in the header.
        /// </summary>
        public void AddColumn(VSDataGridViewColumn p_Col, short p_Order)
        {
            _oListColumn.Add(p_Order, p_Col);
        }

        /// <summary>
        /// Clears the list that clones share, emptying their headers as well.
        /// </summary>
        public void RemoveHeaders()
        {
            _oListColumn.Clear();
        }

        #endregion

        #region Private mothodes

        /// <summary>
        /// Draws one column's value at p_Left, preceded by a light gray separator. The font keeps
        /// only the style font's family and size, so it is regular weight. The text is centered
        /// vertically; for example, a height of 22 and a text height of 14 give Y+4. Any exception
        /// is written to the console and painting goes on, and the brush and font are disposed
        /// either way.
        /// </summary>
        private void f_DrawCell(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, VSDataGridViewColumn p_Col, int p_Left, DataGridViewCellStyle p_CellStyle)
        {
            Color t_Color = p_CellStyle.ForeColor;

            SolidBrush t_Brush = new SolidBrush(t_Color);

            Font t_Font = new Font(p_CellStyle.Font.FontFamily, p_CellStyle.Font.Size);

            try
            {
                string r_Text = f_GetFormattedValue(DataGridView.Rows[rowIndex].Cells[p_Col.Index].Value, p_Col);

                SizeF t_SizeF = graphics.MeasureString(r_Text, t_Font);

                graphics.DrawLine(Pens.LightGray, new Point(cellBounds.X + p_Left, cellBounds.Y), new Point(cellBounds.X + p_Left, cellBounds.Bottom));


                graphics.DrawString(r_Text, t_Font, t_Brush, new Point(cellBounds.X + p_Left, (int)Math.Round((cellBounds.Y + ((cellBounds.Height - t_SizeF.Height) / 2.0f)))));
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
            finally
            {
                t_Brush.Dispose();
                t_Font.Dispose();
            }
        }

        /// <summary>
        /// Turns a cell value into header text according to the column's ColumnType and ValueType.
        /// Unlisted types, and Boolean columns whose value type is neither bool nor numeric, fall
        /// through to ToString at the end.
        /// </summary>
        private string f_GetFormattedValue(object p_oValue, VSDataGridViewColumn p_Col)
        {
            eTextBoxColumnType t_TextBoxCol = p_Col.ColumnType;
            switch (t_TextBoxCol)
            {
                case eTextBoxColumnType.Boolean:
                    {
                        Type t_ValueType = p_Col.ValueType;

                        if (t_ValueType == typeof(bool))
                        {
                            return p_oValue.ToString();
                        }
                        else if (t_ValueType == typeof(int) || t_ValueType == typeof(byte) || t_ValueType == typeof(short) || t_ValueType == typeof(long) || t_ValueType == typeof(decimal) || t_ValueType == typeof(double) || t_ValueType == typeof(float))
                        {
                            // For a numeric value type, zero shows as False and any other value as
                            // True.
                            if (Convert.ToDouble(p_oValue) == 0)
                            {
                                return false.ToString();
                            }
                            else
                            {
                                return true.ToString();
                            }
                        }
                        break;
                    }
                case eTextBoxColumnType.DateTime:
                case eTextBoxColumnType.Date:
                    {
                        // Uses the value's default ToString with the current culture; no column
                        // format is applied.
                        return p_oValue.ToString();
                    }
                case eTextBoxColumnType.Decimal:
                    {
                        Type t_ValueType = p_Col.ValueType;
                        if (t_ValueType == typeof(int) || t_ValueType == typeof(byte) || t_ValueType == typeof(short) || t_ValueType == typeof(long) || t_ValueType == typeof(decimal) || t_ValueType == typeof(double) || t_ValueType == typeof(float))
                        {

                            string t_Format = string.Empty;
                            
                            if (p_Col.ThousandsVisible)
                            {
                                // Pads with '0' to DecimalDigits places. For example, 2 digits
                                // turn "#,0." into "#,0.00", and without thousands "0." into
                                // "0.00".
                                t_Format = new string("#,0.".ToCharArray()).PadRight(p_Col.DecimalDigits + 4, (char)48);
                            }
                            else
                            {
                                t_Format = new string("0.".ToCharArray()).PadRight(p_Col.DecimalDigits + 2, (char)48);
                            }
                            if (p_Col.LeftUnit.Length > 0)
                            {
                                // Quoting makes the unit literal text in a custom format. For
                                // example, a right unit of kg gives 0.00 "kg".
                                t_Format = "\"" + p_Col.LeftUnit + "\" " + t_Format;
                            }

                            if (p_Col.RightUnit.Length > 0)
                            {
                                t_Format = t_Format + " \"" + p_Col.RightUnit + "\"";
                            }
                            // Permet de check si on Cache le zero
                            if (p_Col.ZeroValue == eTextBoxZero.ZeroYesHide | (int)p_Col.ZeroValue == 0)
                            {
                                // Only DBNull becomes empty text here; a stored zero is still
                                // formatted.
                                return p_oValue is DBNull? string.Empty : Convert.ToDecimal(p_oValue).ToString(t_Format);
                            }
                            else 
                            {
                                
                                // DBNull is shown as zero with the same format.
                                return ((p_oValue is DBNull ? 0 : Convert.ToDouble(p_oValue))).ToString(t_Format);
                            }
                        }
                        else 
                        {
                            return string.Empty;
                        }
                    }
                case eTextBoxColumnType.Integer:
                    {
                        Type t_ValueType = p_Col.ValueType;
                        if (t_ValueType == typeof(int) || t_ValueType == typeof(byte) || t_ValueType == typeof(short) || t_ValueType == typeof(long) || t_ValueType == typeof(decimal) || t_ValueType == typeof(double) || t_ValueType == typeof(float))
                        {

                            string t_Format = "0";

                            if (p_Col.LeftUnit.Length > 0)
                            {
                                t_Format = "\"" + p_Col.LeftUnit + "\" " + t_Format;
                            }

                            if (p_Col.RightUnit.Length > 0)
                            {
                                t_Format = t_Format + " \"" + p_Col.RightUnit + "\"";
                            }
                            // Permet de check si on Cache le zero
                            if (p_Col.ZeroValue == eTextBoxZero.ZeroYesHide | (int)p_Col.ZeroValue == 0)
                            {
                                // Convert.ToInt64 rounds a fractional value to the nearest
                                // integer, with ties to even; for example, 2.5 shows as 2.
                                return p_oValue is DBNull ? string.Empty : Convert.ToInt64(p_oValue).ToString(t_Format);
                            }
                            else
                            {

                                return ((p_oValue is DBNull ? 0 : Convert.ToDouble(p_oValue))).ToString(t_Format);
                            }
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }

                case eTextBoxColumnType.MinTimeSpan:
                case eTextBoxColumnType.TimeSpan:
                case eTextBoxColumnType.IntTimeSpan:
                    {
                        TimeSpan r_TimeSpan;
                        Type t_ValueType = p_Col.ValueType;
                        if (t_ValueType == typeof(int) || t_ValueType == typeof(double) || t_ValueType == typeof(long) || t_ValueType == typeof(int) || t_ValueType == typeof(short) || t_ValueType == typeof(long))
                        {
                            // Numbers are read as minutes; for example, 90 gives 01:30:00 before
                            // the header cell's format is applied.
                            r_TimeSpan = TimeSpan.FromMinutes(Convert.ToDouble(p_oValue));
                        }
                        else if (t_ValueType == typeof(TimeSpan))
                        {
                            r_TimeSpan = (TimeSpan)p_oValue;
                        }
                        else 
                        {
                            // Any other value type shows as a zero span.
                            r_TimeSpan = TimeSpan.Zero;
                        }

                        return r_TimeSpan.ToString(p_Col.GetHeaderCell.Style.Format);
                    }
                case eTextBoxColumnType.Pourcent:
                    // The % specifier multiplies by 100, so 0.125 shows as 12.50 %.
                    return (Convert.ToDouble(p_oValue)).ToString("0.00 %");
                case eTextBoxColumnType.String:
                case eTextBoxColumnType.Text:
                    return p_oValue.ToString();
            }
            return p_oValue.ToString();
        }

        /// <summary>
        /// cellBounds here is the title area, already 20 pixels above the row. The name is centered
        /// vertically between the band top and the row's top edge (cellBounds.Y+20). Without groups
        /// the band top is the title area's top, so a text height of 14 gives Y+3. With groups the
        /// band top is Y-ColumnHeadersHeight+50, which pulls the band upward. Exceptions are
        /// swallowed.
        /// </summary>
        private void f_DrawTitle(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, VSDataGridViewColumn p_Col, int p_Left)
        {
            try
            {
                SizeF t_SizeF = graphics.MeasureString(p_Col.Name, DataGridView.RowHeadersDefaultCellStyle.Font);
                int t_HeightHalf;
                if (VsDataGridView.GroupExiste())
                {
                    t_HeightHalf = cellBounds.Y - VsDataGridView.ColumnHeadersHeight + 50;
                }
                else 
                {
                    t_HeightHalf = cellBounds.Y;
                }
                t_HeightHalf = t_HeightHalf - (cellBounds.Y + 20);
                t_HeightHalf = (int)Math.Round((t_HeightHalf - t_SizeF.Height) / 2.0f);
                t_HeightHalf = cellBounds.Y + 20 + t_HeightHalf;
                if (VsDataGridView.GroupExiste())
                {
                    // With groups, the separator reaches up to the band top so that it lines up
                    // with the line from f_DrawTitleTopLine.
                    graphics.DrawLine(Pens.LightGray, new Point(cellBounds.X + p_Left, cellBounds.Y - VsDataGridView.ColumnHeadersHeight + 50), new Point(cellBounds.X + p_Left, cellBounds.Y + 20));
                }
                else 
                {
                    graphics.DrawLine(Pens.LightGray, new Point(cellBounds.X + p_Left, cellBounds.Y), new Point(cellBounds.X + p_Left, cellBounds.Y + 20));
                }

                graphics.DrawString(p_Col.Name, DataGridView.RowHeadersDefaultCellStyle.Font, Brushes.Black, new Point(cellBounds.X + p_Left + 1, t_HeightHalf));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Receives the row's own bounds. Y-ColumnHeadersHeight+30 therefore equals the title band
        /// top used by f_DrawTitle when groups exist; without groups nothing is drawn.
        /// </summary>
        private void f_DrawTitleTopLine(Graphics graphics, Rectangle cellBounds)
        {
            if (VsDataGridView.GroupExiste())
            {
                graphics.DrawLine(Pens.Gray, new Point(cellBounds.X, cellBounds.Y - VsDataGridView.ColumnHeadersHeight + 30), new Point(cellBounds.Right, cellBounds.Y - VsDataGridView.ColumnHeadersHeight + 30));
            }

        }

        #endregion
    }

}
