/*
 * A combo box that edits code cells of a VSDataGridView. Its items are
 * VSDataGridViewItemDataSource entries, bound so that Libelle is shown and Code is the value.
 * SetSelectedValue keeps its selection in step with the cell at _RowIndex and _ColumnIndex, and it
 * runs whenever the column, row, list or grid is set. Before an edit, PrepareEditingControlForEdit
 * fetches the list for the current cell from the grid. Each value change marks the cell dirty and
 * raises the grid's EditSelectedValueChange. Items are owner-drawn as an optional image followed
 * by the label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    // Classe controle d'edition de cellule : Combobox et interface IDatagridviewEditingControl
    public class VsDataGridViewComboBoxEditingControl : ComboBox, IDataGridViewEditingControl
    {
        //Les variables       
        protected int _RowIndex;
        protected int _ColumnIndex;
        protected VSDataGridView dataGridView;//Le DataGridview
        protected Boolean valueChanged = false;//L'etat du controle
        private List<VSDataGridViewItemDataSource> _oList;//Le contenu
        private StringFormat _ItemFormat;
              
        //Le constructeur
        public VsDataGridViewComboBoxEditingControl() : base()
        {
            // One string format serves all items: left-aligned, vertically centred, kept on one
            // line and cut with an ellipsis when too long.
            _ItemFormat = new StringFormat();
            // OwnerDrawFixed makes OnDrawItem paint every item.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            _ItemFormat.Alignment = StringAlignment.Near;
            _ItemFormat.LineAlignment = StringAlignment.Center;
            _ItemFormat.Trimming = StringTrimming.EllipsisCharacter;
            _ItemFormat.FormatFlags = StringFormatFlags.NoWrap;
            // A value of -1 here means the control is not yet bound to a cell.
            // VsDataGridViewComboBoxCell opens the list on its first edit while either index is
            // still -1.
            this._RowIndex = -1;
            this._ColumnIndex = -1;
            this.DoubleBuffered = true;
            this.Sorted = false;
            // Entering the control opens its list, and every change of selection is written to the
            // console.
            this.Enter += VsDataGridViewComboBoxEditingControl_Enter;
            this.SelectedIndexChanged += VsDataGridViewComboBoxEditingControl_SelectedIndexChanged;
        }

        #region IDatagridViewEditingControl Interface

        public string SelectedText
        {
            get
            {
                return base.SelectedText;
            }
        }

        public string SelectedCode
        {
            get
            {
                return SelectedValue.ToString();
            }
        }
        
        public int Column
        {
            get
            {
                return _ColumnIndex;
            }
            set
            {
                // SetSelectedValue runs with whatever list is bound at this moment. When the
                // column changes, Liste should be set afterwards, as VsDataGridViewComboBoxCell
                // does.
                _ColumnIndex = value;
                SetSelectedValue();
            }
        }

        public List<VSDataGridViewItemDataSource> Liste
        {
            get
            {
                return _oList;
            }
            set
            {
                _oList = value;
                // DisplayMember and ValueMember are set before DataSource, so the bound items show
                // Libelle and yield Code.
                this.DisplayMember ="Libelle";
                this.ValueMember = "Code";  
                this.DataSource = _oList;
                SetSelectedValue();
            }
        }

        #region IDatagridViewEditingControl Interface
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                // A grid that is not a VSDataGridView fails the cast. The current list is bound
                // again and the cell's item reselected against the new grid.
                dataGridView = (VSDataGridView)value;
                this.DisplayMember = "Libelle";
                this.ValueMember = "Code"; 
                this.DataSource = _oList;
                SetSelectedValue();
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
                // Each assignment notifies the grid, even when the value is unchanged.
                this.SelectedValue = value;
                NotifyDataGridViewOfValueChange();
            }
        }

        public int EditingControlRowIndex
        {
            get
            {
                return _RowIndex;
            }
            set
            {
                _RowIndex = value;
                SetSelectedValue();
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

        //Ajoute le support pour le curseur : Obligatoire 
        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.Arrow;
            }
        }

        public virtual Boolean RepositionEditingControlOnValueChange
        {
            get
            {
                // Returning true asks the grid to reposition the control after each value change.
                return true;
            }
        }
        protected override void OnValidated(EventArgs e)
        {
            // After validation the grid is notified again, so the cell counts as changed even when
            // the selection did not move.
            base.OnValidated(e);            
            NotifyDataGridViewOfValueChange();          
        }
        #endregion
        #endregion
       
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            
            base.OnDrawItem(e);
            try
            {
                int TextX=2;
                // Index -1 has no list item to draw, so only the base drawing happens.
                if( e.Index == -1)
                    return;
                    
                // TextX is where the label starts: 2 without an image, otherwise the image width
                // plus 2. f_DrawItem returns where the label ends. With a 16-pixel image and a
                // label measured 80.4 wide, 18 + 80.4 rounds to 98, so DropDownWidth becomes at
                // least 118; it never shrinks.
                TextX = f_DrawImage(e);
                TextX = f_DrawItem(e, TextX);
                this.DropDownWidth = Math.Max(TextX + 20, this.DropDownWidth);
            }
            catch (Exception ex)
            {
                // Any drawing error is shown in a message box instead of escaping the paint.
                MessageBox.Show(ex.Message);
            }
        }

        
        //Permet de notifier le DataGridview d'un changement
        private void NotifyDataGridViewOfValueChange()
        {
            valueChanged = true;
            // This needs dataGridView to be set. The event carries the control's column and row,
            // which are still -1 before binding.
            dataGridView.NotifyCurrentCellDirty(true);
            //On ajoute un evenement si la valeur change
            dataGridView.EditSelectedValueChange(new DataGridViewCellEventArgs(_ColumnIndex, _RowIndex));
        }

        //Gere l'affichage de l'image en tete
        private Int32 f_DrawImage(DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            Int32 i = e.Index;
            Rectangle imgr;
            imgr = new Rectangle();
            Image img;
            SolidBrush drawBrush;

            e.DrawBackground();
            // The whole item bounds are filled first, with the highlight colour when selected and
            // with the control's back colour otherwise, so the image and text are drawn over a
            // clean background.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)           
            {
                drawBrush = new SolidBrush(SystemColors.Highlight);
                e.Graphics.FillRectangle(drawBrush, e.Bounds); 
            }
            else
            {
                drawBrush = new SolidBrush(BackColor);
                e.Graphics.FillRectangle(drawBrush, e.Bounds);
            }
            drawBrush.Dispose();
          
            
            // Items without an image have their label start 2 pixels in.
            if (_oList[i].Image == null)
                return 2;
            
            img = _oList[i].Image;

            imgr.X = r.X;
            imgr.Y = r.Y;
            imgr.Size = img.Size;
            // ItemHeight only grows, to the tallest image met so far, so that later items get room
            // for it.
            if (ItemHeight < img.Height)
                ItemHeight = img.Height;
            g.DrawImage(img, imgr);
            
            return img.Width + 2;
        }

        //Gere l'affichage du texte de l'item
        private Int32 f_DrawItem(DrawItemEventArgs e, Int32 TextX)
        {
            Rectangle r;
            r = new Rectangle();
            r.X = TextX;
            r.Y = e.Bounds.Y;
            // The label rectangle runs from TextX to the right edge of the item bounds.
            r.Width = e.Bounds.Width - TextX;
            r.Height = e.Bounds.Height;
            SolidBrush fontBrush;

            // When the item's back colour is AliceBlue, the label brush takes the control's
            // BackColor; otherwise it takes its ForeColor.
            if (e.BackColor.Equals(Color.AliceBlue))
            {
                fontBrush = new SolidBrush(this.BackColor);
            
            }
            else
            {
                fontBrush = new SolidBrush(this.ForeColor);
            }
            Int32 i = e.Index;
            
            // A selected item gets its label area refilled with the highlight colour and its text
            // drawn in the highlight text colour. Each brush is disposed before the next one is
            // made.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                fontBrush.Dispose();
                fontBrush = new SolidBrush(SystemColors.Highlight);
                e.Graphics.FillRectangle(fontBrush, r);
                fontBrush.Dispose();
                fontBrush = new SolidBrush(SystemColors.HighlightText);
                e.Graphics.DrawString(_oList[i].Libelle, this.Font, fontBrush, r, _ItemFormat);
                fontBrush.Dispose();
            }
            else
            {
                e.Graphics.DrawString(_oList[i].Libelle, this.Font, fontBrush, r, _ItemFormat);
                fontBrush.Dispose();
            }
            // The result is TextX plus the measured label width, rounded; OnDrawItem uses it to
            // widen the drop-down.
            return (int)System.Math.Round((double)(TextX + e.Graphics.MeasureString(_oList[i].Libelle, this.Font).Width));

        }

        private void VsDataGridViewComboBoxEditingControl_Enter(System.Object sender, System.EventArgs e)
        {
            // The list is opened on entry only if it is closed, and focus is then taken so that
            // keys reach the combo.
            if (this.DroppedDown == false)
                this.DroppedDown = true;

            this.Focus();
        }

        #region IDatagridViewEditingControl Interface
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
                   
        }

        //Detection des caracteres de commande du DataGridView
        public Boolean EditingControlWantsInputKey(Keys keyData, Boolean dataGridViewWantsInputKey)
        {
            return f_Garde_Touche(keyData);
        }

        /// <summary>
        /// The arrow, paging, Home and End keys stay in a combo box that edits a cell.
        /// </summary>
        internal static Boolean f_Garde_Touche(Keys keyData)
        {
            // KeyCode masking drops modifiers, so Shift+Down counts as Down and stays with the
            // combo, while Enter or Tab is left to the grid.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return false;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Returns the selected code, or null when nothing is selected; ParseFormattedValue in
            // VsDataGridViewComboBoxCell handles that null.
            return this.SelectedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {            
            // The list is fetched anew from the grid for the current column and row on each edit.
            // The DisplayMember and ValueMember set by the Liste or grid setters stay in effect.
            _oList = dataGridView.getEditControlDataList(_ColumnIndex,_RowIndex);
            this.DataSource = _oList;
            SetSelectedValue();
        }
        #endregion

        public void SetSelectedValue()
        {
            // Nothing is selected until the list, grid, row and column are all known.
            if (_oList == null || dataGridView == null || _RowIndex == -1 || _ColumnIndex == -1)
                return;
            string sValue ="";
            // A null cell value is read as an empty string.
            sValue = Convert.ToString(dataGridView.Rows[_RowIndex].Cells[_ColumnIndex].Value);
            
            // Items are scanned in list order, and for each item the code is tried before the
            // label. An earlier item labelled A therefore wins over a later item coded A when the
            // cell holds A. With no match, the current selection is left as it was.
            foreach (VSDataGridViewItemDataSource item in _oList)
            {
                if (item.Code.ToString() == sValue)
                {
                    SelectedValue = item.Code;
                    SelectedItem = item;
                    return;
                }
                else if (item.Libelle == sValue)
                {
                    SelectedValue = item.Code;
                    SelectedItem = item;
                    return;
                }
            }
            
        }
        private void VsDataGridViewComboBoxEditingControl_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (SelectedItem != null)
            {
                // Only writes the selection to the console; no state changes here.
                Console.Write("VsDataGridViewComboBoxEditingControl_SelectedIndexChanged : " + ((VSDataGridViewItemDataSource)SelectedItem).ToString());
                
            }
            else
            {
                Console.WriteLine("VsDataGridViewComboBoxEditingControl_SelectedIndexChanged");
            }
        }

        #region Destructeur
        ~VsDataGridViewComboBoxEditingControl()
        {
            // The finalizer releases the string format used for drawing items.
            if (_ItemFormat != null)
            {
                _ItemFormat.Dispose();
            }
        }
        #endregion Destructeur
    }
}
