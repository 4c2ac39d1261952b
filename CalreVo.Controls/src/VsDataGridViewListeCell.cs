/*
 * Shows a cell's code as the matching label from the owning column's List of items, and edits it
 * with a VsDataGridViewListeEditingControl combo box. InitializeEditingControl fills the combo
 * from OwningColumn.List and preselects the item whose Code equals the cell value. It raises the
 * control's Initialise flag while doing so, so the filling is not reported as an edit.
 * ParseFormattedValue reads the chosen item's Code back from the grid's current editing control.
 * Paint draws the Libelle of each list item whose Code equals the value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace CalreVo.Controls
{
    public class VsDataGridViewListeCell : VsDataGridViewCell
    {
        public VsDataGridViewListeCell()
            : base()
        {
        }
        public override System.Type EditType
        {
            get
            {
                return typeof(VsDataGridViewListeEditingControl);
            }
        }
        /// <summary>
        /// Follows the owning column's ValueType, so the parsed code has the column's type; a cell
        /// not yet in a column reports string.
        /// </summary>
        public override System.Type ValueType
        {
            get
            {
                if (OwningColumn != null)
                {
                    return OwningColumn.ValueType;
                }
                return typeof(string);
            }
        }
        public override object DefaultNewRowValue
        {
            get
            {
                return string.Empty;
            }
        }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {

            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // Initialise stays true until the list is filled and the current code selected. While
            // it is true, the editor's OnValidated does not notify the grid, so opening the editor
            // does not mark the cell changed.
            VsDataGridViewListeEditingControl ctl = DataGridView.EditingControl as VsDataGridViewListeEditingControl;
            ctl.Initialise = true;
            // ValueMember "Code" makes the editor's SelectedValue, and so
            // EditingControlFormattedValue, the code; DisplayMember "Libelle" is the text shown in
            // the list.
            ctl.ValueMember = "Code";
            ctl.DisplayMember = "Libelle";
            ctl.Items.Clear();

            // When no item's Code equals the cell value, nothing is preselected, because Clear
            // left the combo with no selection. When several items match, the last one stays
            // selected.
            foreach (VSDataGridViewItemDataSource ds in OwningColumn.List)
            {
                int iIdx = ctl.Items.Add(ds);

                // The codes are compared by value: the cell's code is another instance than the
                // list's.
                if (Equals(this.Value, ds.Code))
                    ctl.SelectedIndex = iIdx;
            }
            ctl.Initialise = false;

        }
        public override void PositionEditingControl(bool setLocation, bool setSize, System.Drawing.Rectangle cellBounds, System.Drawing.Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            // The editor is placed on the cell with width 200, whatever the column's width.
            cellBounds.Width = 200;
            cellClip.X = cellBounds.X;
            cellClip.Width = cellBounds.Width;
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }
        /// <summary>
        /// The formattedValue argument is not used. The code comes from the selected item of the
        /// grid's current editing control, read through dynamic, so each item must expose a Code
        /// member at run time. With nothing selected, an integer column gets -1 and any other type
        /// an empty string; for example, an Int32 column with no choice stores -1.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            VsDataGridViewListeEditingControl ctl = DataGridView.EditingControl as VsDataGridViewListeEditingControl;
            
            if (ctl.SelectedItem != null)
                return ((dynamic)ctl.SelectedItem).Code;
            else
            {
                switch (ValueType.FullName)
                {
                    case "System.Int32":
                    case "System.Int64":
                    case "System.Int":
                        return -1;
                    case "System.String":
                        return string.Empty;
                    default:
                        return string.Empty;
                }                    
            }
        }
        /// <summary>
        /// The base paints background and borders with empty text, and the label is then drawn over
        /// it. A null value skips all painting here, the base call included.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            int Left = 0;
            if (value != null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, "", "", errorText, cellStyle, advancedBorderStyle, paintParts);
                foreach (VSDataGridViewItemDataSource ds in OwningColumn.List)
                {
                    // The codes are compared by value: a cell's code is another instance than
                    // the list's (read from the planning). A code with no match leaves the cell blank.
                    if (Equals(ds.Code, value))
                    {
                        f_DrawText(graphics, cellBounds, cellStyle, Left, ds.Libelle);
                    }
                }
            }
        }
        /// <summary>
        /// Draws the text across the whole cell rectangle, centred vertically. It uses the
        /// selection fore colour when the cell is selected and the normal fore colour otherwise,
        /// and disposes the brush and format before returning.
        /// </summary>
        private void f_DrawText(Graphics graphics, Rectangle cellBounds, DataGridViewCellStyle cellStyle, int p_Left, String p_Text)
        {
            
            Rectangle CellBound;
            CellBound = new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height);
            SolidBrush cellForeColorBrush;
            StringFormat strFormat = new StringFormat();

            strFormat.LineAlignment = StringAlignment.Center;
            if (Selected)
            {
                cellForeColorBrush = new SolidBrush(cellStyle.SelectionForeColor);
            }
            else
            {
                cellForeColorBrush = new SolidBrush(cellStyle.ForeColor);
            }
            graphics.DrawString(p_Text, cellStyle.Font, cellForeColorBrush,
                CellBound,
                strFormat);
            cellForeColorBrush.Dispose();
            strFormat.Dispose();
        }
    }
}
