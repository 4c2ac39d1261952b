/*
 * Adapts VSDateTimeBox to the grid's editing-control contract, keeping the owning grid, the row
 * index and a changed flag in plain fields. Setting the formatted value or validating the control
 * sets the flag and marks the grid's current cell dirty. Navigation keys validate the control and
 * end the edit so the grid commits the value. Time-typed boxes report "HH:mm" text, and other
 * types report the date's default string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public class VsDataGridViewDateTimeEditingControl : VSDateTimeBox, IDataGridViewEditingControl
    {

        // Vars a conserver en cas de modif du code originel
        protected int rowIndex;
        /// <summary>
        /// Assigned by the grid through EditingControlDataGridView. NotifyDataGridViewOfValueChange
        /// and the commit keys use it, so it must be set before either runs.
        /// </summary>
        protected DataGridView dataGridView; 
        protected bool valueChanged;

        public VsDataGridViewDateTimeEditingControl()
        {
        }

        // Implements the IDataGridViewEditingControl.EditingPanelCursor property.
        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.IBeam;
            }

        }

        // Implements the IDataGridViewEditingControl.
        // EditingControlDataGridView property.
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

        // Implements the IDataGridViewEditingControl.
        // EditingControlFormattedValue property.
        public new object EditingControlFormattedValue
        {
            get
            {
                return this.BoxDate;
            }
            set
            {
                // A null value leaves BoxDate as it is, but the cell is still marked dirty.
                if (value != null)
                {
                    BoxDate = System.DateTime.Parse(value.ToString());
                }
                NotifyDataGridViewOfValueChange();

            }
        }

        // Implements the
        // IDataGridViewEditingControl. EditingControlRowIndex property.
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

        // Implements the
        // IDataGridViewEditingControl.EditingControlValueChanged property.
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

        protected override void OnValidated(System.EventArgs e)
        {
            base.OnValidated(e);
            NotifyDataGridViewOfValueChange();
        }
        /// <summary>
        /// Setting the flag and calling NotifyCurrentCellDirty tells the grid that the cell holds
        /// an uncommitted edit.
        /// </summary>
        private void NotifyDataGridViewOfValueChange()
        {
            this.valueChanged = true;
            this.dataGridView.NotifyCurrentCellDirty(true);
        }
 
        // Implements the
        // IDataGridViewEditingControl.
        // GetEditingControlFormattedValue method.
        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Time boxes give 24-hour hours and minutes, such as "14:05"; other types use
            // DateTime's default ToString for the current culture.
            if (this.BoxDataType == eDateTimeBoxDataType.Time)
            {
                return this.BoxDate.ToString("HH':'mm");
            }
            else
            {
                return this.BoxDate.ToString();
            }
        }

        // Implements the
        // IDataGridViewEditingControl.
        // EditingControlWantsInputKey method.
        // Let the control handle the keys listed.
        public bool EditingControlWantsInputKey(Keys key, Boolean dataGridViewWantsInputKey)
        {
            // Left, Right, Home and End stay with the box for moving inside it. Paging, Up, Down
            // and Enter first validate the control, which reaches OnValidated and marks the cell
            // dirty, then end the grid's edit. They return false so the grid still handles the
            // key's navigation. All other keys go to the grid.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
                case Keys.Next:
                case Keys.Prior:
                case Keys.Up:
                case Keys.Down:
                case Keys.Return:
                    this.Validate();
                    this.dataGridView.EndEdit();
                    return false;
                default:
                    return false;
            }
        }

        // Implements the
        // IDataGridViewEditingControl.
        // PrepareEditingControlForEdit method.
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // No preparation needs to be done.
        }


        // Implements the IDataGridViewEditingControl.
        // RepositionEditingControlOnValueChange property.
        public virtual bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        // Implements the IDataGridViewEditingControl.
        // ApplyCellStyleToEditingControl method.
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Only the font and the box colours are taken from the cell style; alignment and the
            // other style settings are not applied.
            this.Font = dataGridViewCellStyle.Font;
            this.BoxForeColor = dataGridViewCellStyle.ForeColor;
            this.BoxBackColor = dataGridViewCellStyle.BackColor;
        }
    }
}
