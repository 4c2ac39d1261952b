using System;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    /// <summary>
    /// Column whose cells are always VsDataGridViewCheckBoxCell.
    /// </summary>
    public class VsDataGridViewCheckBoxColumn : VSDataGridViewColumn
    {
        public VsDataGridViewCheckBoxColumn()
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
                // Va s'assurer que la cellule est une VsDataGridViewCheckBoxCell Cell
                if (value != null && !value.GetType().IsAssignableFrom(typeof(VsDataGridViewCheckBoxCell)))
                    throw new InvalidCastException("VsDataGridViewCheckBoxCel");
                // A check box cell template is kept; null or a base cell is replaced by a fresh
                // cell.
                base.CellTemplate = value as VsDataGridViewCheckBoxCell ?? new VsDataGridViewCheckBoxCell();
            }
        }

    }
}
