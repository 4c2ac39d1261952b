/*
 * Draws a progress bar entirely by hand, with gradients, a highlight and optional text, in place
 * of the native bar. Every property setter except Afficher_Valeur stores its value and calls
 * Invalidate. OnPaint renders into an offscreen bitmap in layers: an optional themed track, the
 * background from f_DrawBackGround, the filled part sized from Value/Maximum, a path-gradient
 * highlight, a top lighting band, and finally the text from f_DrawTexte. All painting methods
 * share the colour fields _clrBack, _clrFore and _clrContrast. The text is drawn twice, clipped to
 * the filled and unfilled areas, each time in black or white chosen from the brightness of that
 * area's colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    public class VSProgressBar : ProgressBar
    {
        string _strTexte;
        /// <summary>
        /// Horizontal and vertical text placement; both start at Near, which puts the text 2 pixels
        /// from the left and top.
        /// </summary>
        System.Drawing.StringAlignment _staHTexte;
        System.Drawing.StringAlignment _staVTexte;
        /// <summary>
        /// Track colour; it also picks the text colour over the unfilled part.
        /// </summary>
        System.Drawing.Color _clrBack;
        /// <summary>
        /// Fill colour; it also picks the text colour over the filled part.
        /// </summary>
        System.Drawing.Color _clrFore;
        /// <summary>
        /// Light colour blended into the top of both fill and track; the constructor replaces this
        /// initial Empty with ControlLightLight.
        /// </summary>
        System.Drawing.Color _clrContrast = System.Drawing.Color.Empty;

        /// <summary>
        /// Win32 message ids for a native progress bar's bar and background colours, built from the
        /// WM_USER and common-control bases.
        /// </summary>
        const int WM_USER = 0x0400;
        const int CCM_FIRST = 0x2000;
        const int PBM_SETBARCOLOR = WM_USER + 9;
        const int PBM_SETBKCOLOR = CCM_FIRST + 1;

        /// <summary>
        /// When true, the current Value is appended to the text as a percentage.
        /// </summary>
        bool _blnAffiche_Valeur;

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// UserPaint sends all drawing to OnPaint, ResizeRedraw repaints the whole bar after a
        /// resize, and OptimizedDoubleBuffer with AllPaintingInWmPaint keeps each paint to one
        /// pass.
        /// </summary>
        public VSProgressBar()
        {
            this._clrContrast = System.Drawing.SystemColors.ControlLightLight;

            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this._blnAffiche_Valeur = false;            
        }

        [System.ComponentModel.DefaultValue("")]
        public string InnerText
        {
            get { return this._strTexte; }
            set { this._strTexte = value; this.Invalidate(); }
        }

        public System.Drawing.StringAlignment InnerTextHAlignment
        {
            get { return this._staHTexte; }
            set { this._staHTexte = value; this.Invalidate(); }
        }

        public System.Drawing.StringAlignment InnerTextVAlignment
        {
            get { return this._staVTexte; }
            set { this._staVTexte = value; this.Invalidate(); }
        }

        public System.Drawing.Color Progress_BackColor
        {
            get { return this._clrBack; }
            set { this._clrBack = value; this.Invalidate(); }
        }

        public System.Drawing.Color Progress_ForeColor
        {
            get { return this._clrFore; }
            set { this._clrFore = value; this.Invalidate(); }
        }

        /// <summary>
        /// The setter only stores the flag; the text reads it at the next paint.
        /// </summary>
        public bool Afficher_Valeur
        {
            get { return this._blnAffiche_Valeur; }
            set
            {
                this._blnAffiche_Valeur = value;

            }
        }

        /// <summary>
        /// Formats a colour as "&amp;H" followed by two uppercase hex digits each for red, green
        /// and blue, ignoring alpha; e.g. (255, 0, 0) gives "&amp;HFF0000". If formatting throws,
        /// an empty string is returned.
        /// </summary>
        private static string HexConverter(System.Drawing.Color c)
        {
            string strRet = string.Empty;
            try
            {
                strRet = "&H" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
            }
            catch { }
            return strRet;
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // None... Helps control the flicker.
        }

        /// <summary>
        /// Everything is drawn into a bitmap the size of the control and copied to the screen in
        /// one call at the end.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (Image bmp = new Bitmap(this.Width, this.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    Rectangle rct = new Rectangle(Point.Empty, this.Size);
                    if (ProgressBarRenderer.IsSupported)
                    {
                        ProgressBarRenderer.DrawHorizontalBar(g, rct);
                    }
                    // The track area is shrunk by 2 pixels on every side before the background is
                    // drawn into it.
                    rct.Inflate(new System.Drawing.Size(-2, -2));
                    // Calculate area for the amount of the progress bar
                    // that should be filled
                    System.Drawing.SolidBrush b = new SolidBrush(System.Drawing.Color.FromArgb(251, 251, 251));

                    // The fill width is proportional to Value/Maximum and truncated; e.g. Width
                    // 202 leaves 200 after the 1-pixel inset, and Value 50 with Maximum 100 gives
                    // 200*50/100 = 100.
                    Rectangle r = new Rectangle(System.Drawing.Point.Empty, this.Size);
                    r.Inflate(new System.Drawing.Size(-1, -1));
                    r.Width = Convert.ToInt32(Math.Truncate(1.0 * (r.Width * this.Value) / this.Maximum));

                    Rectangle rctHot;
                    GraphicsPath bp;
                    PathGradientBrush brBrush;

                    // With zero fill only the track background is drawn; otherwise a near-white
                    // base goes under the gradient fill.
                    if (r.Width > 0)
                    {
                        // Fill the amount of the progress bar with a gradiant color
                        g.FillRectangle(b, r);

                        f_DrawBackGround(g, rct, _clrBack);
                        // The blend replaces the brush's end colours: the contrast colour at the
                        // top, turning into pure _clrFore from 55% of the height down.
                        LinearGradientBrush br = new LinearGradientBrush(r, _clrContrast, _clrFore, LinearGradientMode.Vertical);
                        ColorBlend clrBlend = new ColorBlend();
                        clrBlend.Positions = new float[] { 0.0F, 0.55F, 1.0f };
                        clrBlend.Colors = new Color[] { _clrContrast, _clrFore, _clrFore };
                        br.InterpolationColors = clrBlend;
                        g.FillRectangle(br, r);

                        // Semi-transparent contrast lines mark the left and right edges of the
                        // fill.
                        Pen pen = new Pen(System.Drawing.Color.FromArgb(80, _clrContrast));
                        g.DrawLine(pen, 1, 1, 1, r.Height);
                        g.DrawLine(pen, r.Width, 1, r.Width, r.Height);

                        br.Dispose();
                    }
                    else
                    {
                        f_DrawBackGround(g, rct, _clrBack);
                    }

                    b.Dispose();

                    // The highlight width is clamped to at least 1 so the path and brush built
                    // from it are never zero wide; with no fill it is a 1-pixel strip at the left.
                    rctHot = new Rectangle(2, 1, r.Width - 2, r.Height);
                    if (rctHot.Width <= 0) rctHot.Width = 1;

                    // The path is 1.3 times the fill's height, so its gradient centre sits below
                    // the fill's middle. Its top corners are transparent and its bottom corners
                    // _clrFore, and TileFlipY mirrors it vertically where it repeats.
                    Rectangle rctTemp = new Rectangle(2, 1, rctHot.Width, Convert.ToInt32(rctHot.Height * 1.3));
                    bp = new GraphicsPath();
                    bp.AddRectangle(rctTemp);
                    brBrush = new PathGradientBrush(bp);
                    brBrush.CenterColor = Color.FromArgb(70, _clrContrast);
                    brBrush.SurroundColors = new Color[] { Color.FromArgb(0, _clrContrast), Color.FromArgb(0, _clrContrast), Color.FromArgb(200, _clrFore), Color.FromArgb(200, _clrFore) };
                    brBrush.WrapMode = WrapMode.TileFlipY;

                    g.FillRectangle(brBrush, rctHot);
                    // Lighting band over the top 45% of the fill, fading from the contrast colour
                    // into _clrFore.
                    if (r.Width > 0)
                    {
                        //lighting
                        Rectangle rLight = new Rectangle(1, 1, r.Width, Convert.ToInt32(Math.Truncate(r.Height * 0.45)));

                        LinearGradientBrush brLight = new LinearGradientBrush(rLight, _clrFore, _clrFore, LinearGradientMode.Vertical);
                        ColorBlend clrBlendLight = new ColorBlend();
                        clrBlendLight.Positions = new float[] { 0.0F, 0.3f, 1.0f };
                        clrBlendLight.Colors = new Color[] { Color.FromArgb(120, _clrContrast), Color.FromArgb(110, _clrContrast), Color.FromArgb(80, _clrFore) };
                        brLight.InterpolationColors = clrBlendLight;
                        brLight.GammaCorrection = true;
                        g.FillRectangle(brLight, rLight);
                        brLight.Dispose();
                    }
                    bp.Dispose();
                    brBrush.Dispose();

                    // Text is drawn last so it lies on top of every layer.
                    f_DrawTexte(g, rct, r, _strTexte);

                    e.Graphics.DrawImage(bmp, Point.Empty);
                }
            }
        }

        /// <summary>
        /// The text comes from _strTexte, with " ( Value% ) " appended when Afficher_Valeur is set;
        /// e.g. "Load" and Value 40 give "Load ( 40% ) ". Null or empty text with the flag off
        /// draws nothing.
        /// </summary>
        private void f_DrawTexte(Graphics g, Rectangle p_RectBase, Rectangle p_RectValue, string p_strTexte)
        {
            System.Drawing.Brush brBlack, brWhite;
            PointF pTexte = new PointF(0, 0);
            Font FontTexte = SystemFonts.DefaultFont;

            string strA_Afficher = _strTexte;
            if (_blnAffiche_Valeur) strA_Afficher = strA_Afficher + " ( " + this.Value + "% ) ";

            if (string.IsNullOrEmpty(strA_Afficher)) return;

            // Weighted brightness with weights 299/587/114; e.g. (0, 120, 215) gives (0 + 70440 +
            // 24510)/1000 = 94, below 128, so the text over the fill is white.
            if ((((_clrFore.R * 299) + (_clrFore.G * 587)) + (_clrFore.B * 114)) / 1000 >= 128)
            {
                brBlack = System.Drawing.Brushes.Black;
            }
            else
            {
                brBlack = System.Drawing.Brushes.White;
            }
            if ((((_clrBack.R * 299) + (_clrBack.G * 587)) + (_clrBack.B * 114)) / 1000 >= 128)
            {
                brWhite = System.Drawing.Brushes.Black;
            }
            else
            {
                brWhite = System.Drawing.Brushes.White;
            }

            SizeF sizeTexte = g.MeasureString(strA_Afficher, FontTexte);
            // Centre uses the control size, not the track; e.g. Width 200 and text width 60 give X
            // = 70. Far leaves 4 pixels on the right, but no gap at the bottom vertically.
            switch (_staHTexte)
            {
                case StringAlignment.Center:
                    pTexte.X = (this.Width - sizeTexte.Width) / 2;
                    break;
                case StringAlignment.Far:
                    pTexte.X = this.Width - sizeTexte.Width - 4;
                    break;
                case StringAlignment.Near:
                    pTexte.X = 2;
                    break;
            }
            switch (_staVTexte)
            {
                case StringAlignment.Center:
                    pTexte.Y = (this.Height - sizeTexte.Height) / 2;
                    break;
                case StringAlignment.Far:
                    pTexte.Y = this.Height - sizeTexte.Height;
                    break;
                case StringAlignment.Near:
                    pTexte.Y = 2;
                    break;
            }

            // The current clip is saved and restored around each draw, so the two passes don't
            // limit each other or later drawing.
            Region rgOldClip = g.Clip;
            Region rg;
            if (p_RectValue.Width > 0)
            {
                rg = new Region(p_RectValue);
                g.Clip = rg;
                g.DrawString(strA_Afficher, FontTexte, brBlack, pTexte);
                g.Clip = rgOldClip;
                rg.Dispose();
            }
            // The remaining strip, from the fill's right edge to the track's right edge, gets the
            // text in the colour picked for _clrBack; with no fill this is the whole track.
            rg = new Region(new Rectangle(p_RectValue.Width, p_RectBase.Y, p_RectBase.Width - p_RectValue.Width, p_RectBase.Height));
            g.Clip = rg;
            g.DrawString(strA_Afficher, FontTexte, brWhite, pTexte);
            g.Clip = rgOldClip;
            rg.Dispose();
            FontTexte.Dispose();
            rgOldClip = null;
        }

        /// <summary>
        /// The brush's own end colours are replaced by the blend: the contrast colour at the top,
        /// reaching p_Color at 55% of the height. Faint white lines are then drawn at the left and
        /// right edges.
        /// </summary>
        private void f_DrawBackGround(Graphics g, Rectangle p_Rect, System.Drawing.Color p_Color)
        {
            //Draw Progress Bar background
            LinearGradientBrush brBackGround = new LinearGradientBrush(p_Rect, _clrBack, p_Color, LinearGradientMode.Vertical);
            ColorBlend clrBlendBackGround = new ColorBlend();
            clrBlendBackGround.Positions = new float[] { 0.0F, 0.55f, 1.0f };
            clrBlendBackGround.Colors = new Color[] { _clrContrast, p_Color, p_Color };
            brBackGround.InterpolationColors = clrBlendBackGround;

            g.FillRectangle(brBackGround, p_Rect);
            brBackGround.Dispose();
            Pen penBackGround = new Pen(Color.FromArgb(80, Color.White));
            g.DrawLine(penBackGround, p_Rect.X, p_Rect.Y, p_Rect.X, p_Rect.Height);
            g.DrawLine(penBackGround, p_Rect.Width, p_Rect.Y, p_Rect.Width, p_Rect.Height);
            penBackGround.Dispose();

            // Same corner-shaded highlight as the fill's, over the track inset by 1 pixel on each
            // side, with the width clamped to at least 1 and the bottom corners at alpha 160.
            Rectangle rectHotBg = new Rectangle(p_Rect.X + 1, p_Rect.Y, p_Rect.Width - 2, p_Rect.Height);
            if (rectHotBg.Width <= 0) rectHotBg.Width = 1;
            Rectangle rctTempBg = new Rectangle(p_Rect.X + 1, p_Rect.Y, rectHotBg.Width, Convert.ToInt32(rectHotBg.Height * 1.3));
            GraphicsPath bpBgGrd = new GraphicsPath();
            bpBgGrd.AddRectangle(rctTempBg);
            PathGradientBrush brBrushBackgr = new PathGradientBrush(bpBgGrd);
            brBrushBackgr.CenterColor = Color.FromArgb(70, _clrContrast);
            brBrushBackgr.SurroundColors = new Color[] { Color.FromArgb(0, _clrContrast), Color.FromArgb(0, _clrContrast), Color.FromArgb(160, p_Color), Color.FromArgb(160, p_Color) };

            g.FillRectangle(brBrushBackgr, rectHotBg);

            bpBgGrd.Dispose();

            //lighting
            Rectangle rLight = new Rectangle(p_Rect.X, p_Rect.Y, p_Rect.Width, Convert.ToInt32(Math.Truncate(p_Rect.Height * 0.45)));

            // Lighting band over the top 45% of the track; e.g. a 16-pixel-high track gives
            // truncate(7.2) = 7 pixels.
            LinearGradientBrush brLight = new LinearGradientBrush(rLight, _clrContrast, p_Color, LinearGradientMode.Vertical);
            ColorBlend clrBlendLight = new ColorBlend();
            clrBlendLight.Positions = new float[] { 0.0F, 0.3f, 1.0f };
            clrBlendLight.Colors = new Color[] { Color.FromArgb(120, _clrContrast), Color.FromArgb(110, _clrContrast), Color.FromArgb(80, p_Color) };
            brLight.InterpolationColors = clrBlendLight;
            brLight.GammaCorrection = true;
            g.FillRectangle(brLight, rLight);
            brLight.Dispose();

            brBrushBackgr.Dispose();
        }

        ~VSProgressBar()
        {
        }

        /// <summary>
        /// Forwards to the inherited parameterless Dispose.
        /// </summary>
        public void Dispose()
        {
            base.Dispose();
        }
    }
}
