/*
 * Defines a grid column whose cell template must be a VsDataGridViewListeCell; the template is
 * hidden from the property browser and from designer serialization.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CalreVo.Controls
{
    public class VsDataGridViewListeColumn : VSDataGridViewColumn
    {
        public VsDataGridViewListeColumn()
            : base()
        {
           
        }
        [Browsable(false)]
        [Category("Data")]
             [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [TypeConverter("System.Windows.Forms.Design.DataGridViewCellTypeConverter, " +
                   "System.Design, Version=2.0.0.0, Culture=neutral, " +
                   "PublicKeyToken=b03f5f7f11d50a3a")]
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {

                // The check passes for a VsDataGridViewListeCell or an instance of any base type
                // of it. Anything that is not itself a VsDataGridViewListeCell, null included, is
                // replaced by a new VsDataGridViewListeCell. For example, setting null installs a
                // fresh VsDataGridViewListeCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(VsDataGridViewListeCell)))
                {
                    throw new InvalidCastException("VsDataGridViewListeCell");
                }
                base.CellTemplate = value as VsDataGridViewListeCell ?? new VsDataGridViewListeCell();
            }
        }
    }
}
