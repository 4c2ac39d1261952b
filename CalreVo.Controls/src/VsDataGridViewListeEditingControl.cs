/*
 * Acts as the combo box editor that the grid hosts for list cells. The grid hands it its
 * DataGridView and row through the IDataGridViewEditingControl members, and the cell fills its
 * items with Initialise raised. Once the user leaves the control, OnValidated sets the changed
 * flag and marks the grid's current cell dirty. The value exchanged through
 * EditingControlFormattedValue is SelectedValue, which is the code, while
 * GetEditingControlFormattedValue returns the selected item's label.
 */
using System;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public class VsDataGridViewListeEditingControl : VSComboBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Raised by the cell while it fills the list; while it is true, validation neither runs
        /// the base handlers nor reports a change.
        /// </summary>
        public bool Initialise { get; set; }
        protected int rowIndex;
        protected DataGridView dataGridView;
        protected bool valueChanged = false;
        /*******************************************************************************
        * Constructor: VsDataGridViewListeEditingControl.
        *   Creates a default instance of the VsDataGridViewListeEditingControl.
        *******************************************************************************/
        public VsDataGridViewListeEditingControl()
            : base()
        {
            Initialise = false;
        }
        #region IDataGridViewEditingControl Membres
        protected override void OnValidated(EventArgs e)
        {
            if (!Initialise)
            {
                base.OnValidated(e);
                this.NotifyDataGridViewOfValueChange();
            }
        }
        /// <summary>
        /// Needs EditingControlDataGridView to be set first, as the grid does when it hosts the
        /// control. Sets the flag the grid reads through EditingControlValueChanged.
        /// </summary>
        private void NotifyDataGridViewOfValueChange()
        {
            if (!Initialise)
            {
                this.valueChanged = true;
                this.dataGridView.NotifyCurrentCellDirty(true);
            }
        }
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
        }
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return this.dataGridView;
            }
            set
            {
                this.dataGridView = value;
            }
        }
        public object EditingControlFormattedValue
        {
            get
            {
                return this.SelectedValue;
            }
            set
            {
                this.SelectedValue = value;
            }
        }
        public int EditingControlRowIndex
        {
            get
            {
                return this.rowIndex;
            }
            set
            {
                this.rowIndex = value;
            }
        }
        public bool EditingControlValueChanged
        {
            get
            {
                return this.valueChanged;
            }
            set
            {
                // Stores the assigned value, so the grid can clear the flag.
                this.valueChanged = value;
            }
        }
        /// <summary>
        /// dataGridViewWantsInputKey is ignored; the decision rests on keyData alone.
        /// </summary>
        public bool EditingControlWantsInputKey(System.Windows.Forms.Keys keyData, bool dataGridViewWantsInputKey)
        {
            // The arrow, paging, Home and End keys stay in the combo box, as in the combo box cell.
            return VsDataGridViewComboBoxEditingControl.f_Garde_Touche(keyData);
        }
        public Cursor EditingPanelCursor
        {
            get { return System.Windows.Forms.Cursors.IBeam; }
        }
        /// <summary>
        /// Reads Libelle through dynamic, so items must expose it at run time; with no selection
        /// the text is empty. The cell's ParseFormattedValue does not use this value.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            if (SelectedItem != null)
                return ((dynamic)SelectedItem).Libelle;
            else
                return string.Empty;
        }
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }
        /// <summary>
        /// The editor keeps its position when the value changes.
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }
        #endregion
    }
}
