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
                // A fresh cell replaces any template that was passed in, so settings on the given
                // template are lost.
                base.CellTemplate = new VsDataGridViewCheckBoxCell();
            }
        }

    }
}
