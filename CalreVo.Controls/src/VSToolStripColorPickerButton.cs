/*
 * Tool strip drop-down button that offers a palette of colors. InitializeColorPicker has to run
 * after Colors and the layout properties are set. It builds a new drop-down, either a stacked list
 * or a table with a fixed row or column count, fills it with one item per color and hooks each
 * item's Click. A click on an item raises ColorClick with that item's color and this button as
 * sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public class VSToolStripColorPickerButton : ToolStripDropDownButton
    {

        public VSToolStripColorPickerButton() : base()
        {
            
        }

        /// <summary>
        /// Unhooks the item handlers when the button is finalized, ignoring any error from an item.
        /// </summary>
        ~VSToolStripColorPickerButton()
        {
            foreach (ToolStripItem t_Item in DropDown.Items)
            {
                try
                {
                    t_Item.Click -= Item_Click;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Raised with the color of the clicked item.
        /// </summary>
        public event VSToolStripColorClickEventHandler ColorClick;

        /// <summary>
        /// Read only by InitializeColorPicker; changes made later appear only after that method
        /// runs again.
        /// </summary>
        private List<Color> _Colors = new List<Color>();
        private ToolStripDropDown __DropDownControl;
        private bool _IsHorizontal = false; // True : Controls are displaye horizontaly.
        private int _RowCount = 1; // Number of row when controls are displaye horizontaly.
        private int _ColumnCount = 1; // Number of column when controls are displaye verticaly.

        /// <summary>
        /// Both accessors are Synchronized, so they lock on the instance.
        /// </summary>
        internal virtual ToolStripDropDown _DropDownControl
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return __DropDownControl;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __DropDownControl = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Color> Colors
        {
            get
            {
                return _Colors;
            }

            set
            {
                _Colors = value;
            }
        }

        [Category("Color Picker"), 
         DefaultValue(false), 
         Description("L'affichage des items sera horizontal.")]
        public bool IsHorizontal
        {
            get
            {
                return _IsHorizontal;
            }

            set
            {
                _IsHorizontal = value;
            }
        }

        [Category("Color Picker"),
            DefaultValue(1),
            Description("Nombre de lignes si l'affichage est horizontal.")]
        public int RowCount
        {
            get
            {
                return _RowCount;
            }
            set
            {
                _RowCount = value;
            }
        }

        [Category("Color Picker"),
            DefaultValue(1),
            Description("Nombre de colonnes si l'affichage est vertical.")]
        public int ColumnCount
        {
            get
            {
                return _ColumnCount;
            }
            set
            {
                _ColumnCount = value;
            }
        }

        /// <summary>
        /// Each call creates a new drop-down and replaces DropDown. A row or column count below 2
        /// gives a plain stack with overflow. Otherwise a table is used with that fixed count, and
        /// it grows in the other direction as items are added.
        /// </summary>
        public void InitializeColorPicker()
        {
            this._DropDownControl = new ToolStripDropDown();
            if (_IsHorizontal)
            {
                if (_RowCount < 2)
                {
                    _DropDownControl.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                }
                else
                {
                    _DropDownControl.LayoutStyle = ToolStripLayoutStyle.Table;
                    // LayoutSettings is a TableLayoutSettings only once LayoutStyle is Table, so
                    // this cast must follow the line above.
                    TableLayoutSettings t_LayoutTable = (TableLayoutSettings)_DropDownControl.LayoutSettings;
                    t_LayoutTable.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
                    t_LayoutTable.RowCount = _RowCount;
                }
            }
            else
            {
                if (_ColumnCount < 2)
                {
                    _DropDownControl.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                }
                else
                {
                    _DropDownControl.LayoutStyle = ToolStripLayoutStyle.Table;
                    TableLayoutSettings t_LayoutTable = (TableLayoutSettings)_DropDownControl.LayoutSettings;
                    t_LayoutTable.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
                    t_LayoutTable.ColumnCount = _ColumnCount;
                }
            }
            VSToolStripColorPickerItem t_Color;
            foreach (Color col in _Colors)
            {
                t_Color = new VSToolStripColorPickerItem(col);
                t_Color.Click += Item_Click;
                _DropDownControl.Items.Add(t_Color);
            }
            this.DropDown = _DropDownControl;
        }

        /// <summary>
        /// The sender must be a VSToolStripColorPickerItem. If no handler is attached, nothing is
        /// raised.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            Color t_Color = ((VSToolStripColorPickerItem)sender).ItemColor;
            ColorClick?.Invoke(this, t_Color);
        }
    }
}
