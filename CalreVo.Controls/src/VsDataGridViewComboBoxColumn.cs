using System;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    /// <summary>
    /// Column whose cells are always VsDataGridViewComboBoxCell.
    /// </summary>
    public class VsDataGridViewComboBoxColumn : VSDataGridViewColumn
    {
        public VsDataGridViewComboBoxColumn()
            : base()
        {

        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Va s'assurer que la cellule est une VsDataGridViewComboBoxCell Cell
                if (value != null && !value.GetType().IsAssignableFrom(typeof(VsDataGridViewComboBoxCell)))
                    throw new InvalidCastException("VsDataGridViewComboBoxCell");
                // A combo cell template is kept; null or a base cell is replaced by a new cell.
                base.CellTemplate = value as VsDataGridViewComboBoxCell ?? new VsDataGridViewComboBoxCell();
            }
        }
    }
}
