/*
 * Defines a DataGridView cell that shows its value as an image, as an image followed by text, or
 * as text followed by an image, chosen by the owning column's TypeImageTextColumn. It is edited
 * through a combo-box editing control. InitializeEditingControl loads the column's list and
 * selects the current value, and ParseFormattedValue reads the selection back. Painting draws the
 * base cell and then calls two helpers in turn. Each helper returns the x offset where the next
 * part may start. Images are resolved from the column's list of VSDataGridViewItemDataSource
 * entries or from its ListeImage by key or index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CalreVo.Controls
{
    public class VsDataGridViewTextImageCell : VsDataGridViewCell
    {
        public VsDataGridViewTextImageCell()
            : base()
        {
            // Clears the format string so values reach painting without a format pattern applied.
            Style.Format = "";
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The editing control is inspected before the base call. A row index or column of -1
            // means it was not yet bound to a cell, and the list is then dropped open once
            // initialization ends.
            bool ouvrirListe = false;
            VsDataGridViewComboBoxEditingControl editingControl = (VsDataGridViewComboBoxEditingControl)this.DataGridView.EditingControl;
            if (editingControl.EditingControlRowIndex == -1 || editingControl.Column == -1)
                ouvrirListe = true;
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            editingControl = (VsDataGridViewComboBoxEditingControl)this.DataGridView.EditingControl;
            // The list is reloaded only when the control moves to a different column. Editing
            // another row of the same column keeps the list already loaded.
            if (editingControl.Column != this.OwningColumn.Index)
            {
                editingControl.Column = this.OwningColumn.Index;
                editingControl.Liste = VsDataGridView.getEditControlDataList(this.OwningColumn.Index, rowIndex);
            }

            // The cell value is matched as a string. When no item matches, SelectedValue stays
            // null, which the block below relies on.
            editingControl.SelectedValue = Convert.ToString(this.DataGridView.Rows[rowIndex].Cells[this.OwningColumn.Index].Value);
            if (ouvrirListe)
                editingControl.DroppedDown = true;

            // Without user input, the combo only allows list items, and typing completes to a list
            // item.
            if (!this.OwningColumn.AllowUserInput)
            {
                editingControl.DropDownStyle = ComboBoxStyle.DropDownList;
                editingControl.AutoCompleteSource = AutoCompleteSource.ListItems;
                editingControl.AutoCompleteMode = AutoCompleteMode.Append;

                // When the cell's value matches no item, the first list item is taken when the
                // list has items.
                if (editingControl.SelectedValue == null && editingControl.Liste is System.Collections.ICollection liste && liste.Count > 0)
                {
                    editingControl.SelectedItem = editingControl.Liste[0];
                    editingControl.Text = editingControl.SelectedValue.ToString();
                }
            }
        }

        public override Type EditType
        {
            get
            {
                return typeof(VsDataGridViewComboBoxEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                if (this.OwningColumn != null)
                    return this.OwningColumn.ValueType;
                else
                    return typeof(string);
            }
        }

        public override Object DefaultNewRowValue
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns a converted value only when the value's type differs from the column's
        /// DataColumnType. A null, DBNull or same-typed value, or a failed conversion, yields null.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value != null && value != DBNull.Value && value.GetType() != this.OwningColumn.DataColumnType)
            {
                try
                {
                    return Convert.ChangeType(value, OwningColumn.DataColumnType);
                }
                catch
                {
                    return null;
                }
            }
            else
                return null;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            int ileft = 0;
            // A null value paints nothing at all, not even the base cell background.
            if (value != null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                switch (((VsDataGridViewTextImageColumn)this.OwningColumn).TypeImageTextColumn)
                {
                    case VSDataGridViewImageTextCellType.Image:
                        // Only centered alignments pass -1, which tells the drawing helper to
                        // center the image horizontally. Every other alignment draws the image at
                        // the left edge.
                        if (cellStyle.Alignment == DataGridViewContentAlignment.BottomCenter || cellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter || cellStyle.Alignment == DataGridViewContentAlignment.TopCenter)
                            ileft = f_DrawImage(graphics, clipBounds, cellBounds, -1, value);
                        else
                            ileft = f_DrawImage(graphics, clipBounds, cellBounds, 0, value);
                        break;
                    case VSDataGridViewImageTextCellType.ImageText:
                        // The extra text starts at the image's width. For a 16-pixel image it
                        // starts 16 pixels into the cell.
                        ileft = f_DrawImage(graphics, clipBounds, cellBounds, 0, value);
                        if (TextSup != null)
                            ileft = f_DrawText(graphics, cellBounds, cellStyle, ileft, TextSup);
                        break;
                    case VSDataGridViewImageTextCellType.TextImage:
                        // The extra image starts where the measured text ends.
                        ileft = f_DrawText(graphics, cellBounds, cellStyle, 0, value.ToString());
                        if (ImageSup != null)
                            ileft = f_DrawImage(graphics, clipBounds, cellBounds, ileft, ImageSup);
                        break;
                    default:
                        break;
                }
            }
        }

        public override Object ParseFormattedValue(Object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            VsDataGridViewComboBoxEditingControl editingControl = (VsDataGridViewComboBoxEditingControl)this.DataGridView.EditingControl;
            if (editingControl.SelectedValue == null)
                return this.OwningColumn.AllowUserInput ? (object)editingControl.Text : 0;
            else
                return editingControl.SelectedValue;
        }

        /// <summary>
        /// Resolves the value to an image, draws it and returns its width, or returns 0 when
        /// nothing is found.
        /// </summary>
        private int f_DrawImage(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int p_Left, object p_Value)
        {
            if (p_Value != null)
            {
                Type t = p_Value.GetType();
                if (t == typeof(int) || t == typeof(System.Int16) || t == typeof(int) || t == typeof(System.Int64) || t == typeof(decimal) || t == typeof(System.Int16) || t == typeof(byte) || t == typeof(string))
                {
                    if (this.OwningColumn.List != null)
                    {
                        foreach (VSDataGridViewItemDataSource dt in this.OwningColumn.List)
                        {
                            // Matching uses Equals on the boxed code, so the types must agree. An
                            // int 5 does not match a string "5" or a long 5.
                            if (dt.Code.Equals(p_Value))
                            {
                                // An item's image index takes precedence over its own Image.
                                if (dt.ImageIndex != -1)
                                    return f_DrawImage(graphics, cellBounds, p_Left, OwningColumn.ListeImage.Images[dt.ImageIndex]);
                                else
                                    return f_DrawImage(graphics, cellBounds, p_Left, dt.Image);
                            }
                        }
                    }
                    else
                    {
                        // Without a list, the value's text is used as a key into the column's
                        // image list.
                        if (this.OwningColumn.ListeImage.Images.ContainsKey(p_Value.ToString()))
                            return f_DrawImage(graphics, cellBounds, p_Left, OwningColumn.ListeImage.Images[p_Value.ToString()]);
                    }
                }
                else if (t == typeof(Image))
                    return f_DrawImage(graphics, cellBounds, p_Left, (Image)p_Value);
                else if (t == typeof(Boolean))
                {
                    // A true value draws the first image of the column's image list, and false
                    // draws nothing.
                    if ((Boolean)p_Value == true)
                        return f_DrawImage(graphics, cellBounds, p_Left, OwningColumn.ListeImage.Images[0]);
                }
            }
            return 0;
        }

        /// <summary>
        /// Draws an image at p_Left pixels from the cell's left edge and returns its width.
        /// </summary>
        private int f_DrawImage(Graphics graphics, Rectangle cellBounds, int p_Left, Image p_Image)
        {
            int ileft;
            int itop;
            // A missing image clears the whole cell with the cell style's back color and reports
            // zero width.
            if (p_Image == null)
            {
                SolidBrush BrushTmp = new SolidBrush(this.Style.BackColor);
                graphics.FillRectangle(BrushTmp, cellBounds);
                BrushTmp.Dispose();
                return 0;
            }
            // Centers the image vertically. A 22-pixel cell and a 16-pixel image give a top of 3,
            // and a taller image is pinned to the top.
            itop = (int)Math.Round((double)(cellBounds.Height - p_Image.Height) / 2);
            if (itop < 0)
                itop = 0;
            // A p_Left of -1 requests horizontal centering. A 100-pixel cell and a 16-pixel image
            // give 42. Math.Round rounds halves to even, so a gap of 5 gives 2.
            if (p_Left == -1)
                p_Left = (int)Math.Round((double)(cellBounds.Width - p_Image.Width) / 2);
            ileft = p_Left;
            if (ileft < 0)
                ileft = 0;
            // Offsets computed within the cell are moved to the cell's position on the grid's
            // surface.
            ileft += cellBounds.Left;
            itop += cellBounds.Top;
            graphics.DrawImage(p_Image, ileft, itop, p_Image.Width, p_Image.Height);
            return p_Image.Width;
        }

        /// <summary>
        /// Draws text in the part of the cell right of p_Left and returns p_Left plus the measured
        /// text width, rounded. For example, 16 plus 40.6 gives 57.
        /// </summary>
        private int f_DrawText(Graphics graphics, Rectangle cellBounds, DataGridViewCellStyle cellStyle, int p_Left, string p_Text)
        {
            Rectangle r;
            SolidBrush BrushTmp = new SolidBrush(cellStyle.ForeColor);
            r = new Rectangle();
            r.X = cellBounds.X + p_Left;
            r.Y = cellBounds.Y;
            r.Width = cellBounds.Width - p_Left;
            r.Height = cellBounds.Height;
            graphics.DrawString(p_Text, cellStyle.Font, BrushTmp, r);
            BrushTmp.Dispose();
            return (int)Math.Round((double)(p_Left + graphics.MeasureString(p_Text, cellStyle.Font).Width));
        }
    }
}
