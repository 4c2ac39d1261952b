/*
 * A menu item that draws itself as a square color swatch, filled with ItemColor instead of showing
 * text or an image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public class VSToolStripColorPickerItem : ToolStripMenuItem
    {
        private Color _ItemColor;
        public Color ItemColor
        {
            get { return _ItemColor; }
            set { _ItemColor = value; }
        }

        public VSToolStripColorPickerItem(Color p_color)
        {
            ItemColor = p_color;
            Width = 24;
            Height = 24;
            // AutoSize is turned off so the 24x24 size set above is kept.
            AutoSize = false;
            DisplayStyle = ToolStripItemDisplayStyle.None;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            SolidBrush brush = new SolidBrush(_ItemColor);
            // Leaves a 2-pixel margin on each side, so a 24x24 item paints a 20x20 square starting
            // at (2,2).
            pe.Graphics.FillRectangle(brush, new Rectangle(2, 2, this.Width - 4, this.Height - 4));
            brush.Dispose();
        }
    }
}
