using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    /// <summary>
    /// Gestionnaire de couleurs des boutons dessinés dans les boîtes (texte, date, liste, case à cocher) :
    /// fond de surbrillance d'un bouton enfoncé, image grisée d'un bouton désactivé.
    /// </summary>
    public class VSColorManager : IDisposable
    {
        public enum HighlightMode
        {
            Pushed
        }

        private SolidBrush _PushedBrush;
        private Pen _BorderPen;

        public VSColorManager()
        {
            _PushedBrush = new SolidBrush(Color.FromArgb(140, SystemColors.Highlight));
            _BorderPen = new Pen(SystemColors.Highlight, 1.0f);
        }

        /// <summary>Dessine le fond et le cadre d'un bouton en surbrillance.</summary>
        public void DrawButtonHighlight(Graphics g, Rectangle p_Bounds, bool p_Focused, HighlightMode p_Mode)
        {
            g.FillRectangle(_PushedBrush, p_Bounds);
            if (p_Focused)
                ControlPaint.DrawFocusRectangle(g, p_Bounds);
            else
                g.DrawRectangle(_BorderPen, p_Bounds.X, p_Bounds.Y, p_Bounds.Width - 1, p_Bounds.Height - 1);
        }

        /// <summary>Dessine l'image d'un bouton désactivé (grisée sur la couleur de fond).</summary>
        public void DrawImageDisabled(Graphics g, Image p_Image, Rectangle p_Bounds, Color p_BackColor)
        {
            using (Bitmap bmp = new Bitmap(p_Image, p_Bounds.Size))
            {
                ControlPaint.DrawImageDisabled(g, bmp, p_Bounds.X, p_Bounds.Y, p_BackColor);
            }
        }

        public void Dispose()
        {
            _PushedBrush?.Dispose();
            _BorderPen?.Dispose();
            _PushedBrush = null;
            _BorderPen = null;
        }
    }
}
