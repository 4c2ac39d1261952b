/*
 * A grid cell that holds bool values, edited through VsDataGridViewCheckBoxEditingControl and
 * painted as a check box or as an image taken from the owning column's item list. Values not of
 * the column's DataColumnType are converted to it for display, and a failed conversion gives null.
 * Starting an edit aligns and pads the check box from the cell style, and ending it reads the
 * control's Checked state back as the value. Painting draws the base text cell, then an image or a
 * themed check box placed by alignment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public class VsDataGridViewCheckBoxCell : VsDataGridViewCell, IDataGridViewEditingCell
    {
        public VsDataGridViewCheckBoxCell()
        {
            Style.Format = "";
        }

        protected override object VSGetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            object typedValue;

            // A null value, or one already of the column's type, is returned unchanged. Otherwise
            // Convert.ChangeType is tried. An int 0 for a bool column gives false, while the
            // string "1" cannot be parsed as a bool and gives null.
            if (value != null && value.GetType() != OwningColumn.DataColumnType)
            {
                try
                {
                    typedValue = Convert.ChangeType(value, OwningColumn.DataColumnType);
                }
                catch
                {
                    typedValue = null;
                }
            }
            else
                return value;

            return typedValue;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            object curval = null;

            // The as-cast yields null unless the grid built this editing type, which EditType
            // requests.
            VsDataGridViewCheckBoxEditingControl editingControl = DataGridView.EditingControl as VsDataGridViewCheckBoxEditingControl;

            // The cast keeps the position because both enums give the nine positions the same
            // numeric values.
            editingControl.CheckAlign = (ContentAlignment)dataGridViewCellStyle.Alignment;

            // Left alignments get 2 pixels on the left and right alignments 2 pixels on the right.
            // Centred or unset alignments get none, which mirrors the 2-pixel margins used when
            // painting.
            switch (dataGridViewCellStyle.Alignment)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    editingControl.Padding = new Padding(2, 0, 0, 0);
                    break;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    editingControl.Padding = new Padding(0, 0, 2, 0);
                    break;
                default:
                    editingControl.Padding = new Padding(0, 0, 0, 0);
                    break;
            }
           
            try
            {
                // A negative row index is a shared row with no value of its own, so the box starts
                // unchecked. Any failure while reading Value does the same.
                if(rowIndex>=0)
                    curval = this.Value;
                else
                    curval=false;
            }
            catch (Exception)
            {
                curval = false;
            }
            // DBNull or any other non-bool value counts as unchecked.
            editingControl.Checked = curval is bool && (bool)curval;
        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }
       
        #region IDataGridViewEditingCell Members
        public override System.Type EditType
        {
            get { return (typeof(VsDataGridViewCheckBoxEditingControl)); }
        }

        public override System.Type ValueType
        {
            get { return (typeof(bool)); }
        }

        /// <summary>
        /// New rows start unchecked.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get { return (false); }
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // The formatted value passed in is ignored. The result is the editing control's
            // Checked state, so this works only while a check box editing control is active.
            return ((VsDataGridViewCheckBoxEditingControl)DataGridView.EditingControl).Checked;
        }


        #endregion
        
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The text cell draws only a string: a bool value gives no text under .NET, and Mono would write True / False.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue as string, errorText, cellStyle, advancedBorderStyle, paintParts);
            System.Windows.Forms.VisualStyles.CheckBoxState checkBoxState;
            // An index of -2 means the column has no image list, which leads to the check box. An
            // index of -1 means images exist but none applies, and nothing is drawn after the base
            // cell. An index of 0 or more selects an image.
            int index = -2;
            Image imgInput = null;
            // Only a boxed true checks the box; null, DBNull and false leave it unchecked.
            if (value != null && !(value is System.DBNull) && (bool)value == true)
                checkBoxState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
            else
                checkBoxState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;

            if (OwningColumn.ListeImage != null)
            {
                if (OwningColumn.ListeImage.Images.Count > 0)
                {
                    index= -1;
                    // Every item is compared, and the last item whose Code equals the cell's bool
                    // wins. A Code must itself be a bool to match, and a non-bool cell value
                    // counts as false.
                    foreach (VSDataGridViewItemDataSource item in OwningColumn.List)
                    {
                        if (System.Object.Equals(item.Code, value is bool && (bool)value))
                            index = item.ImageIndex;
                    }
                    if (index > -1)
                    {
                        // A selected cell uses the selection image list when that list holds an
                        // image at this index; otherwise it uses the normal list.
                        if (Selected == true && OwningColumn.ListeImageSelection != null && OwningColumn.ListeImageSelection.Images.Count > index)
                        {
                            imgInput = OwningColumn.ListeImageSelection.Images[index];
                        }
                        else
                        {
                            imgInput = OwningColumn.ListeImage.Images[index];
                        }
                    }
                }
            }

            if (index > -1)
            {
                // The cell's own alignment sets only the horizontal place of the image. The image
                // always starts 2 pixels below the cell top, whatever the vertical part says. When
                // the alignment is unset, the column's TextAlignment decides instead.
                if (Style.Alignment != DataGridViewContentAlignment.NotSet)
                {
                    switch (Style.Alignment)
                    {
                        case DataGridViewContentAlignment.TopCenter:
                        case DataGridViewContentAlignment.MiddleCenter:
                        case DataGridViewContentAlignment.BottomCenter:
                            // Centring subtracts half the image width, found by integer division.
                            // A cell at X 100 that is 60 wide, holding a 16-pixel image, puts the
                            // image at 100 + 30 - 8 = 122.
                            graphics.DrawImage(imgInput, new Point(Convert.ToInt32(Math.Round((double)(cellBounds.X + (cellBounds.Width / 2d)) - (imgInput.Width / 2))), cellBounds.Y + 2));
                            break;
                        case DataGridViewContentAlignment.TopRight:
                        case DataGridViewContentAlignment.MiddleRight:
                        case DataGridViewContentAlignment.BottomRight:
                            graphics.DrawImage(imgInput, new Point((cellBounds.X + cellBounds.Width) - imgInput.Width, cellBounds.Y + 2));
                            break;
                        case DataGridViewContentAlignment.TopLeft:
                        case DataGridViewContentAlignment.MiddleLeft:
                        case DataGridViewContentAlignment.BottomLeft:
                           graphics.DrawImage(imgInput, new Point(cellBounds.X + 2, cellBounds.Y + 2));
                            break;
                    }

                }
                else
                {
                    switch (OwningColumn.TextAlignment)
                    {
                        case StringAlignment.Center:
                            graphics.DrawImage(imgInput, new Point(Convert.ToInt32(Math.Round((double)(cellBounds.X + (cellBounds.Width / 2d)) - (imgInput.Width / 2))), cellBounds.Y + 2));
                            break;
                        case StringAlignment.Far:
                            graphics.DrawImage(imgInput, new Point((cellBounds.X + cellBounds.Width) - imgInput.Width, cellBounds.Y + 2));
                            break;
                        case StringAlignment.Near:
                            graphics.DrawImage(imgInput, new Point(cellBounds.X + 2, cellBounds.Y + 2));
                            break;
                    }
                }
            }
            else if (index == -1)
            {
                return;
            }
            else
            {
                // The check box follows the alignment of the column's cell template, not this
                // cell's own style, and treats the box as 16 pixels. Centred boxes are shifted 8
                // left of the middle, right ones start 16 from the right edge, bottom ones start
                // 16 above the bottom, and top or left ones sit 2 pixels in.
                if (OwningColumn.CellTemplate.Style.Alignment != DataGridViewContentAlignment.NotSet)
                {
                    switch (OwningColumn.CellTemplate.Style.Alignment)
                    {
                        case DataGridViewContentAlignment.MiddleCenter:
                            // Vertical centring subtracts 6: a cell at Y 40 that is 22 high gives
                            // round(40 + 11 - 6) = 45.
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(Convert.ToInt32(Math.Round((double)(cellBounds.X + (cellBounds.Width / 2d)) - 8)), Convert.ToInt32(Math.Round((double)(cellBounds.Y + (cellBounds.Height / 2d)) - 6))), checkBoxState);
                            break;
                        case DataGridViewContentAlignment.BottomCenter:
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(Convert.ToInt32(Math.Round((double)(cellBounds.X + (cellBounds.Width / 2d)) - 8)), cellBounds.Y + (cellBounds.Height - 16)), checkBoxState);
                            break;
                        case DataGridViewContentAlignment.TopCenter:
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(Convert.ToInt32(Math.Round((double)(cellBounds.X + (cellBounds.Width / 2d)) - 8)), cellBounds.Y + 2), checkBoxState);
                            break;
                        case DataGridViewContentAlignment.BottomRight:
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + (cellBounds.Width - 16), cellBounds.Y + (cellBounds.Height - 16)), checkBoxState);
                            break;
                        case DataGridViewContentAlignment.MiddleRight:
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + (cellBounds.Width - 16), Convert.ToInt32(Math.Round((double)(cellBounds.Y + (cellBounds.Height / 2d)) - 6))), checkBoxState);
                            break;
                        case DataGridViewContentAlignment.TopRight:
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + (cellBounds.Width - 16), cellBounds.Y + 2), checkBoxState);
                            break;
                        case DataGridViewContentAlignment.BottomLeft:
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + 2, cellBounds.Y + (cellBounds.Height - 16)), checkBoxState);
                            break;
                        case DataGridViewContentAlignment.MiddleLeft:
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + 2, Convert.ToInt32(Math.Round((double)(cellBounds.Y + (cellBounds.Height / 2d)) - 6))), checkBoxState);
                            break;
                        case DataGridViewContentAlignment.TopLeft:
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + 2, cellBounds.Y + 2), checkBoxState);
                            break;
                    }
                }
                else
                {
                    // When the template alignment is unset, the column's TextAlignment sets only
                    // the horizontal place, and the box is always centred vertically.
                    switch (OwningColumn.TextAlignment)
                    {
                        case StringAlignment.Center:
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(Convert.ToInt32(Math.Round((double)(cellBounds.X + (cellBounds.Width / 2d)) - 8)), Convert.ToInt32(Math.Round((double)(cellBounds.Y + (cellBounds.Height / 2d)) - 6))), checkBoxState);
                            break;
                        case StringAlignment.Far:
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + cellBounds.Width - 16, Convert.ToInt32(Math.Round((double)(cellBounds.Y + (cellBounds.Height / 2d)) - 6))), checkBoxState);
                            break;
                        case StringAlignment.Near:
                            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + 2, Convert.ToInt32(Math.Round((double)(cellBounds.Y + (cellBounds.Height / 2d)) - 6))), checkBoxState);
                            break;
                    }
                }
            }
        }

        #region IDataGridViewEditingCell Membres

        /// <summary>
        /// These two properties only store what is assigned; they are not tied to the cell value or
        /// to the editing control.
        /// </summary>
        public object EditingCellFormattedValue
        {
            get;
            set;
        }

        public bool EditingCellValueChanged
        {
            get;
            set;
        }

        public object GetEditingCellFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Returns the stored cell value for this row, not EditingCellFormattedValue.
            return GetValue(RowIndex);
        }

        public void PrepareEditingCellForEdit(bool selectAll)
        {
        }



        #endregion
    }
}
