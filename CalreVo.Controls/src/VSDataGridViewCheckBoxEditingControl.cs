/*
 * A check box that edits bool cells of a DataGridView in place. Its Checked state is the formatted
 * value that the grid reads and writes. Each change of Checked is pushed straight into the grid's
 * current cell and marks that cell dirty. The grid must be assigned through
 * EditingControlDataGridView before the check state changes, because both paths that change it
 * reach the grid. The control keeps the arrow, paging, Home and End keys, and its font and colours
 * follow the cell style.
 */
using System;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public class VsDataGridViewCheckBoxEditingControl : CheckBox, IDataGridViewEditingControl
    {
        protected int rowIndex;//La ligne du controle
        protected DataGridView dataGridView;//Le DatagridView
        /// <summary>
        /// Set to true by NotifyDataGridViewOfValueChange; the grid reads and resets it through
        /// EditingControlValueChanged.
        /// </summary>
        protected Boolean valueChanged = false;//Le contenu a-t-il changé?
        
        public VsDataGridViewCheckBoxEditingControl() : base()
        {
            // The 2-pixel left padding matches what VsDataGridViewCheckBoxCell gives the control
            // for left-aligned cells.
            Padding = new System.Windows.Forms.Padding(2,0,0,0);
        }

        #region IDatagridViewEditingControl Interface
        
        //Ajoute le support pour le curseur : Obligatoire             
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

        public Object EditingControlFormattedValue
        {
            get
            {
                return this.Checked;
            }
            set
            {
                // The value must be a boxed bool, or the cast fails. A real change of Checked
                // already notifies the grid through OnCheckedChanged; the call below then only
                // sets the flag and marks the cell dirty a second time.
                this.Checked = ((bool)value);
                NotifyDataGridViewOfValueChange();
            }
        }

        public virtual Boolean RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }
        
        //Obligatoire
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

        //Obligatoire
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

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // The new state is written into the current cell at once, not only when the edit is
            // committed, so dataGridView must already be set.
            dataGridView.CurrentCell.Value = this.Checked;
            NotifyDataGridViewOfValueChange();
        }

        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // This returns the check state, like
            // EditingControlFormattedValue.
            return EditingControlFormattedValue;
        }

        private void NotifyDataGridViewOfValueChange()
        {
            valueChanged = true;
            dataGridView.NotifyCurrentCellDirty(true);
        }

        //Detection des caracteres de commande du DataGridView
        public Boolean EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops Shift, Ctrl and Alt, so Ctrl+Home counts as Home and
            // returns true. dataGridViewWantsInputKey is never consulted.
            Keys keyCode = key & Keys.KeyCode;
            switch (keyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return false;
            }
        }
       
        /// <summary>
        /// A check box has no text, so selectAll has nothing to act on.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }
        #endregion
    }
}
