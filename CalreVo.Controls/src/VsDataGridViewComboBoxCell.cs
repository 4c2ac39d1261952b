/*
 * A string-valued grid cell edited through VsDataGridViewComboBoxEditingControl, where the string
 * is the code of a list item. Starting an edit binds the control to this cell's column and loads
 * its item list when the column differs from the last one edited. It then selects the item
 * matching the cell, and columns that refuse typed input get a fixed drop-down list. Ending the
 * edit stores the selected code, or else the typed text or an empty string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalreVo.Controls
{   
    public class VsDataGridViewComboBoxCell : VsDataGridViewCell
    {       
        
        public VsDataGridViewComboBoxCell()            
        {            
            Style.Format = "";            
        }
   
        #region IDataGridViewEditingCell Members
        
        public override Type EditType
        {
            get {return (typeof(VsDataGridViewComboBoxEditingControl));}
        }

        //La valeur est un code
        public override Type ValueType
        {
            get
            {
                return (typeof(string));
            }
        }

        public override  object DefaultNewRowValue      
        {
            get { return (String.Empty); }
        }
        

        #endregion
        
        protected override object VSGetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // A null value formats as an empty string; any other value formats as its ToString
            // text.
            if (value != null)
                return value.ToString();
            return string.Empty;
        }
                
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            Boolean bOpenFirst= false;
            VsDataGridViewComboBoxEditingControl editingControl = DataGridView.EditingControl as VsDataGridViewComboBoxEditingControl;
            // A control whose row or column is still -1, as its constructor leaves them, has not
            // edited any cell yet. Only in that case is its list opened at once below.
            if (editingControl.EditingControlRowIndex == -1 || editingControl.Column ==-1)
            {
                bOpenFirst = true;
            }

            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            editingControl = DataGridView.EditingControl as VsDataGridViewComboBoxEditingControl;
            // The list is reloaded only when the edit moves to another column. Column is set
            // first, and Liste then reselects the cell's item.
            if(editingControl.Column != OwningColumn.Index)
            {
                editingControl.Column = OwningColumn.Index;
                editingControl.Liste = VsDataGridView.getEditControlDataList(OwningColumn.Index,rowIndex);
            }

            editingControl.SetSelectedValue();
            if (bOpenFirst)
            {
                editingControl.DroppedDown = true;
            }
            // Columns that refuse typed input get a fixed list whose autocomplete appends the rest
            // of a matching item.
            if (OwningColumn.AllowUserInput==false)
            {
                editingControl.DropDownStyle = ComboBoxStyle.DropDownList;
                editingControl.AutoCompleteSource = AutoCompleteSource.ListItems;
                editingControl.AutoCompleteMode = AutoCompleteMode.Append;
                // With no match in a fixed list, the first item is forced when the list has items.
                if (editingControl.SelectedValue == null && editingControl.Liste is System.Collections.ICollection liste && liste.Count > 0)
                {
                    // The control's Text is then set to that item's code, not its label.
                    editingControl.SelectedItem = editingControl.Liste[0];
                    editingControl.Text = editingControl.SelectedValue.ToString();
                }
            }
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            VsDataGridViewComboBoxEditingControl ctl = (VsDataGridViewComboBoxEditingControl)DataGridView.EditingControl;
            // Null selection is stored as the typed text when the column allows input, else as an
            // empty string, which keeps the value a string.
            if (ctl.SelectedValue == null)
                return OwningColumn.AllowUserInput ? ctl.Text : string.Empty;
            else
                return ctl.SelectedValue;
        }       
    }
}
