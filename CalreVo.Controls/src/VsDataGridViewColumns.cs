/*
 * Supplies the grid's custom columns, its top-left header cell, and the controls the grid hosts
 * while a cell is edited. Each column forces its CellTemplate to one cell class, and the tree-view
 * cell names its editing control through EditType. Each editing control implements
 * IDataGridViewEditingControl, so the grid can pass values in, apply the cell style and route keys
 * to it. The controls in turn call NotifyCurrentCellDirty to tell the grid that the value changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    /// <summary>
    /// Column whose cells are always VsDataGridViewDateTimeCell (dates, date-times and durations).
    /// </summary>
    public class VsDataGridViewDateTimeColumn : VSDataGridViewColumn
    {
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // IsAssignableFrom accepts VsDataGridViewDateTimeCell and its base classes, and
                // any unrelated cell type throws. A base-class cell passes this check but fails
                // the cast below, so it is replaced, as null is, by a new
                // VsDataGridViewDateTimeCell.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(VsDataGridViewDateTimeCell)))
                    throw new InvalidCastException("VsDataGridViewDateTimeCell");
                base.CellTemplate = value as VsDataGridViewDateTimeCell ?? new VsDataGridViewDateTimeCell();
            }
        }
    }

    /// <summary>
    /// Column whose cells are always VsDataGridViewTextImageCell; TypeImageTextColumn says whether
    /// the cell shows the image, the image then the text, or the text then the image.
    /// </summary>
    public class VsDataGridViewTextImageColumn : VSDataGridViewColumn
    {
        public VSDataGridViewImageTextCellType TypeImageTextColumn { get; set; } = VSDataGridViewImageTextCellType.Image;

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Same rule as the date column: VsDataGridViewTextImageCell or a base class passes
                // and anything else throws. Null or a base-class cell becomes a new
                // VsDataGridViewTextImageCell.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(VsDataGridViewTextImageCell)))
                    throw new InvalidCastException("VsDataGridViewTextImageCell");
                base.CellTemplate = value as VsDataGridViewTextImageCell ?? new VsDataGridViewTextImageCell();
            }
        }

        public override object Clone()
        {
            VsDataGridViewTextImageColumn oColumn = (VsDataGridViewTextImageColumn)base.Clone();
            // The display mode is copied onto the clone so that it lays out its cells as this
            // column does.
            oColumn.TypeImageTextColumn = TypeImageTextColumn;
            return oColumn;
        }
    }

    /// <summary>
    /// Column whose cells are edited through a VsDataGridViewTreeViewEditingControl.
    /// </summary>
    public class VsDataGridViewTreeViewColumn : VSDataGridViewColumn
    {
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Same template rule as the other columns, applied to VsDataGridViewTreeViewCell.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(VsDataGridViewTreeViewCell)))
                    throw new InvalidCastException("VsDataGridViewTreeViewCell");
                base.CellTemplate = value as VsDataGridViewTreeViewCell ?? new VsDataGridViewTreeViewCell();
            }
        }
    }

    /// <summary>
    /// Cell of a VsDataGridViewTreeViewColumn: a text cell edited with the tree combo box.
    /// </summary>
    public class VsDataGridViewTreeViewCell : VsDataGridViewCell
    {
        public override Type EditType
        {
            get
            {
                // When a cell of this type enters edit mode, the grid creates or reuses a control
                // of this type and hosts it over the cell.
                return typeof(VsDataGridViewTreeViewEditingControl);
            }
        }
    }

    /// <summary>
    /// Top-left corner of a VSDataGridView, painted with the column headers' colour.
    /// </summary>
    public class VSDataGridViewTopLeftHeaderCell : DataGridViewTopLeftHeaderCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Outside a grid, for example before the cell is attached, the style's own back colour
            // is used.
            Color cBack = DataGridView != null ? DataGridView.ColumnHeadersDefaultCellStyle.BackColor : cellStyle.BackColor;
            using (SolidBrush oBrush = new SolidBrush(cBack))
            {
                graphics.FillRectangle(oBrush, cellBounds);
            }
            // Background is masked out of the paint parts so the base does not paint over the
            // fill; borders and content are still drawn.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.Background);
        }
    }

    /// <summary>
    /// Editing control hosted by the grid for text and number cells: a VSTextBox typed by the cell.
    /// </summary>
    public class VsDataGridViewTextBoxEditingControl : VSTextBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// These fields back the IDataGridViewEditingControl properties and are protected, so
        /// subclasses can read the row, the grid and the changed flag.
        /// </summary>
        protected int rowIndex;
        protected DataGridView dataGridView;
        protected bool valueChanged;

        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.IBeam;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                return BoxText;
            }
            set
            {
                // A null value becomes empty text; every set marks the cell dirty, even when the
                // text is unchanged.
                BoxText = value == null ? string.Empty : value.ToString();
                NotifyDataGridViewOfValueChange();
            }
        }

        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        public virtual bool RepositionEditingControlOnValueChange
        {
            get
            {
                // False means the grid leaves the control where it is after a value change.
                return false;
            }
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            // This class does not notify the grid on typing. Validation does, so the cell is
            // flagged as changed when the box is left.
            NotifyDataGridViewOfValueChange();
        }

        private void NotifyDataGridViewOfValueChange()
        {
            valueChanged = true;
            // Before the grid has been assigned, only the local flag is set.
            dataGridView?.NotifyCurrentCellDirty(true);
        }

        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return BoxText;
        }

        // Left, Right, Home and End move the caret in the box; the other keys go to the grid.
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            return WantsInputKey(key, dataGridViewWantsInputKey);
        }

        /// <summary>
        /// Shared with the masked editor. Example: Shift+Home masks to Home and stays in the box.
        /// Up returns the opposite of dataGridViewWantsInputKey, so the grid keeps any other key it
        /// wants.
        /// </summary>
        internal static bool WantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // When selectAll is false, the text and caret are left as they are.
            if (selectAll)
                SelectAll();
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Only the font and colours are taken from the cell style; alignment and padding are
            // not applied.
            Font = dataGridViewCellStyle.Font;
            BoxForeColor = dataGridViewCellStyle.ForeColor;
            BoxBackColor = dataGridViewCellStyle.BackColor;
        }
    }

    /// <summary>
    /// Editing control of a cell keyed through a mask.
    /// </summary>
    public class VsDataGridViewMaskedTextBoxEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.IBeam;
            }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                return Text;
            }
            set
            {
                // Null becomes empty text, as in the text-box editor.
                Text = value == null ? string.Empty : value.ToString();
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Every text change flags the value as changed and marks the current cell dirty; with
            // no grid assigned, only the flag is set.
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }

        // Like the text box: the caret keys stay in the box.
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            return VsDataGridViewTextBoxEditingControl.WantsInputKey(key, dataGridViewWantsInputKey);
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
                SelectAll();
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            // Unlike the VSTextBox editor, the colours go straight to the MaskedTextBox's own
            // ForeColor and BackColor.
            BackColor = dataGridViewCellStyle.BackColor;
        }
    }

    /// <summary>
    /// Editing control of a cell whose text follows the column's display format.
    /// </summary>
    public class VsDataGridViewFormatEditingControl : DataGridViewTextBoxEditingControl
    {
        public override void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
            // After the base applies the style, the text is replaced by the current cell's
            // formatted value, so editing starts from the displayed form of the value. Without a
            // grid or a current cell, the base text stays.
            if (EditingControlDataGridView?.CurrentCell != null)
                Text = Convert.ToString(EditingControlDataGridView.CurrentCell.FormattedValue);
        }
    }
}
