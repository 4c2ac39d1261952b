/*
 * Draws a two-line entry with an image on the left and paints its own rounded, glossy background
 * in one of three colour states: active (hovered), selected, or plain. Hovering any of the four
 * child parts sets Actif, which repaints, raises Change_Actif and starts a timer; 1.1 s later a
 * tooltip shows both lines near the cursor. A single click marks the entry selected and raises
 * Selection, and a double click stops the timer and raises Ouvrir. The control itself only ever
 * sets both flags to true; clearing them is left to the caller. FreeMemory releases the timer and
 * tooltip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    public partial class ctlElementRecent
    {
        /// <summary>
        /// Each event passes sender by ref, but every raise passes a local copy of this, so a
        /// handler that reassigns sender only changes that local.
        /// </summary>
        public delegate void OuvrirEventHandler(ref object sender, EventArgs e);
        public delegate void SelectionEventHandler(ref object sender, EventArgs e);
        public delegate void Change_ActifEventHandler(ref object sender, EventArgs e);

        public event OuvrirEventHandler Ouvrir;
        public event SelectionEventHandler Selection;
        public event Change_ActifEventHandler Change_Actif;

        public ctlElementRecent()
        {
            InitializeComponent();

            _blnActif = false;

            // Enabled is set and then Stop is called at once, so the timer stays idle until the
            // hover handler calls Start; Interval is the 1100 ms delay before the tooltip appears.
            _tmr = new Timer();
            _tmr.Enabled = true;
            _tmr.Interval = 1100;
            _tmr.Stop();

            _tmr.Tick += Tick_Timer;
        }

        /// <summary>
        /// Attention : penser à appeler cette fonction lors de la fermeture du form
        /// </summary>
        public void FreeMemory()
        {
            // Leaves _tmr null. The hover and double-click handlers and the Actif setter use _tmr
            // with no null check, so call this only when the control will receive no more input.
            _tmr.Tick -= Tick_Timer;

            _tmr.Dispose();
            _tmr = null;

            if (_toolTip != null)
            {
                _toolTip.Dispose();
                _toolTip = null;
            }
        }

        ~ctlElementRecent()
        {
            // The null checks let the finalizer run after FreeMemory has already released both
            // objects.
            if (_tmr != null)
            {
                _tmr.Tick -= Tick_Timer;

                _tmr.Dispose();
                _tmr = null;
            }

            if (_toolTip != null)
            {
                _toolTip.Dispose();
                _toolTip = null;
            }
        }

        #region  Propriétés 

        /// <summary>
        /// Repaints only when the value changes; unlike a click, setting it here raises no
        /// Selection event.
        /// </summary>
        public bool Selectionner
        {
            get
            {
                return _blnSelectionner;
            }
            set
            {
                if (_blnSelectionner != value)
                {
                    _blnSelectionner = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Shown as the centred background of the 43-pixel left panel.
        /// </summary>
        public Image Image
        {
            get
            {
                return pnl_Image.BackgroundImage;
            }
            set
            {
                pnl_Image.BackgroundImage = value;
            }
        }

        public Font Police_Ligne1
        {
            get
            {
                return lbl_Ligne1.Font;
            }
            set
            {
                lbl_Ligne1.Font = value;
            }
        }

        public Font Police_Ligne2
        {
            get
            {
                return lbl_Ligne2.Font;
            }
            set
            {
                lbl_Ligne2.Font = value;
            }
        }

        public string Text_Ligne1
        {
            get
            {
                return lbl_Ligne1.Text;
            }
            set
            {
                lbl_Ligne1.Text = value;
            }
        }

        public string Text_Ligne2
        {
            get
            {
                return lbl_Ligne2.Text;
            }
            set
            {
                lbl_Ligne2.Text = value;
            }
        }

        public ContentAlignment ALignement_Ligne1
        {
            get
            {
                return this.lbl_Ligne1.TextAlign;
            }
            set
            {
                this.lbl_Ligne1.TextAlign = value;
            }
        }

        public ContentAlignment ALignement_Ligne2
        {
            get
            {
                return this.lbl_Ligne2.TextAlign;
            }
            set
            {
                this.lbl_Ligne2.TextAlign = value;
            }
        }

        /// <summary>
        /// Change_Actif is raised only on the change from false to true, after the repaint so
        /// handlers see the new look.
        /// </summary>
        public bool Actif
        {
            get
            {
                return _blnActif;
            }
            set
            {
                if (_blnActif != value)
                {
                    _blnActif = value;
                    this.Refresh();
                    if (_blnActif)
                    {
                        object l_Sender = this;
                        Change_Actif?.Invoke(ref l_Sender, new EventArgs());
                    }
                }
                // Runs on every assignment of false, even when the flag was already false, so it
                // always cancels a pending tooltip.
                if (!value)
                {
                    _tmr.Stop();
                }
            }
        }

        #endregion

        #region  Dessins 

        /// <summary>
        /// Picks the six colours from the state flags, with Actif taking priority over
        /// Selectionner, and stores them in fields that the private overload reads. It then draws
        /// over the whole client area with all four corners rounded.
        /// </summary>
        public void f_Dessine(Graphics p_Graph)
        {
            claColorTable l_CouleurTable = new claColorTable();

            if (_blnActif)
            {
                _clrBords = l_CouleurTable.ButtonSelectedBgOut;
                _clrBordsIn = l_CouleurTable.ButtonSelectedBorderIn;
                _clrBordsOut = l_CouleurTable.ButtonSelectedBorderOut;
                _clrCentre = l_CouleurTable.ButtonPressedBgCenter;
                _clrGlossNord = l_CouleurTable.ButtonSelectedGlossyNorth;
                _clrGlossSud = l_CouleurTable.ButtonSelectedGlossySouth;
            }
            else if (_blnSelectionner)
            {
                _clrBords = l_CouleurTable.ButtonPressedBgOut;
                _clrBordsIn = l_CouleurTable.ButtonPressedBorderIn;
                _clrBordsOut = l_CouleurTable.ButtonPressedBorderOut;
                _clrCentre = l_CouleurTable.ButtonPressedBgCenter;
                _clrGlossNord = l_CouleurTable.ButtonPressedGlossyNorth;
                _clrGlossSud = l_CouleurTable.ButtonPressedGlossySouth;
            }
            else
            {
                _clrBords = Color.White;
                _clrBordsIn = l_CouleurTable.DropDownGripBorder;
                _clrBordsOut = l_CouleurTable.DropDownGripDark;
                _clrCentre = l_CouleurTable.DropDownGripLight;
                _clrGlossNord = l_CouleurTable.DropDownGripNorth;
                _clrGlossSud = Color.White;
            }

            f_Dessine(p_Graph, base.ClientRectangle, CalreVo.Controls.VsDataGridViewColumnHeaderCell.Corners.All);
        }

        private void f_Dessine(Graphics p_Graph, Rectangle p_Rect, CalreVo.Controls.VsDataGridViewColumnHeaderCell.Corners p_Corners)
        {
            claColorTable l_CouleurTable = new claColorTable();

            // _rctBornes is set only by the Paint handler, so before the first paint, or when the
            // control has zero size, nothing is drawn.
            if (_rctBornes.Height <= 0 | _rctBornes.Width <= 0)
            {
                return;
            }

            // Dimensionnement du rectangle
            Rectangle l_RectangleExt =
                Rectangle.FromLTRB(p_Rect.Left,
                                   p_Rect.Top,
                                   p_Rect.Right - 1,
                                   p_Rect.Bottom - 1);
            // The outer shape is one pixel smaller than the client area so its outline stays
            // inside it; the inner shape is inset one more pixel for the second border.
            Rectangle l_RectangleInt =
                Rectangle.FromLTRB(p_Rect.Left + 1,
                                   p_Rect.Top + 1,
                                   p_Rect.Right - 2,
                                   p_Rect.Bottom - 2);
            // The gloss band covers the top 36% of the height; for a height of 45, 45 × 0.36 =
            // 16.2 rounds to 16, so the band runs from y = 1 to y = 16.
            Rectangle l_RectangleMoitie =
                Rectangle.FromLTRB(p_Rect.Left + 1,
                                   p_Rect.Top + 1,
                                   p_Rect.Right - 2,
                                   p_Rect.Top + Convert.ToInt32(p_Rect.Height * 0.36));

            // construction d'un chemin 
            GraphicsPath l_Path =
                CalreVo.Controls.VsDataGridViewColumnHeaderCell.RoundRectangle(l_RectangleExt, 3, p_Corners);

            // Contour 
            SolidBrush l_Brush = new SolidBrush(_clrBords);
            p_Graph.FillPath(l_Brush, l_Path);
            l_Brush.Dispose(); l_Brush = null;

            // dégradé de 0-100 à 100-0
            GraphicsPath l_RectangleFondDegrade = new GraphicsPath();
            // The ellipse is twice the control's height, and its centre is set to the bottom
            // middle, so the gradient spreads from _clrCentre at the bottom centre out to
            // _clrBords at the ellipse edge.
            l_RectangleFondDegrade.AddEllipse(
                new Rectangle(
                    p_Rect.Left,
                    p_Rect.Top,
                    p_Rect.Width,
                    p_Rect.Height * 2));
            l_RectangleFondDegrade.CloseFigure();

            // création du brush à dégrader
            PathGradientBrush l_PathBrush = new PathGradientBrush(l_RectangleFondDegrade);

            // paramétrage de la méhode d’encadrement
            l_PathBrush.WrapMode = WrapMode.Clamp;

            // paramétrage du point central du dégradé et de la couleur
            l_PathBrush.CenterPoint =
                new PointF(
                    Convert.ToSingle(p_Rect.Left + (p_Rect.Width / 2d)),
                    Convert.ToSingle(p_Rect.Bottom));
            l_PathBrush.CenterColor = _clrCentre;

            // récupération des couleurs d’entourage
            Color[] l_ColorSurround = { _clrBords };

            // nombre de couleur du dégradé
            l_PathBrush.SurroundColors = l_ColorSurround;

            // dégradé non linéaire 
            Blend l_Blend = new Blend(3);

            // paramétrage des zone de transition du dégradé
            l_Blend.Factors = new float[] { 0f, 0.8f, 0.0f };
            l_Blend.Positions = new float[] { 0.0f, 0.3f, 1.0f };

            // Saves the current clip, then limits drawing to the bounding rectangle of the rounded
            // path intersected with that clip. Being a rectangle, it does not follow the rounded
            // corners.
            Region l_RegionInitiale = p_Graph.Clip;

            Region l_RegionVerification = new Region(l_Path);

            l_RegionVerification.Intersect(l_RegionInitiale);

            p_Graph.SetClip(l_RegionVerification.GetBounds(p_Graph));

            // remplissage de l’ellipse par le dégradé
            p_Graph.FillPath(l_PathBrush, l_RectangleFondDegrade);

            // Restores the saved clip so the later outline and gloss drawing are not limited by
            // the rectangle above.
            p_Graph.Clip = l_RegionInitiale;

            l_PathBrush.Dispose(); l_PathBrush = null;
            l_RegionVerification.Dispose(); l_RegionVerification = null;
            l_RegionInitiale = null;

            // insertion du contour extérieur
            Pen l_Pen = new Pen(_clrBordsOut);
            // The outer outline is drawn after the fill so it sits on top; the inner outline
            // follows in _clrBordsIn.
            p_Graph.DrawPath(l_Pen, l_Path);

            l_RectangleFondDegrade.Dispose(); l_RectangleFondDegrade = null;

            l_RectangleFondDegrade = CalreVo.Controls.VsDataGridViewColumnHeaderCell.RoundRectangle(l_RectangleInt, 3, p_Corners);
            l_Pen.Dispose();

            l_Pen = new Pen(_clrBordsIn);

            p_Graph.DrawPath(l_Pen, l_RectangleFondDegrade);
            l_Pen.Dispose(); l_Pen = null;


            // Reflet
            l_RectangleFondDegrade.Dispose(); l_RectangleFondDegrade = null;
            l_RectangleFondDegrade = CalreVo.Controls.VsDataGridViewColumnHeaderCell.RoundRectangle(l_RectangleMoitie, 3, p_Corners);

            // An angle of 90 degrees makes the gradient vertical, going from _clrGlossNord at the
            // top of the band to _clrGlossSud at its bottom.
            LinearGradientBrush l_Brush2 = new LinearGradientBrush(l_RectangleMoitie, _clrGlossNord, _clrGlossSud, 90.0f);
            l_Brush2.WrapMode = WrapMode.TileFlipXY;
            p_Graph.FillPath(l_Brush2, l_RectangleFondDegrade);
            l_Brush2.Dispose(); l_Brush2 = null;

            l_RectangleFondDegrade.Dispose(); l_RectangleFondDegrade = null;

            l_Path.Dispose(); l_Path = null;
        }

        #endregion

        #region  Evenements 

        /// <summary>
        /// Creates the tooltip once and then reuses it. The cursor position is converted to the
        /// parent form's client coordinates and moved 16 pixels right and down, and the text shows
        /// for 3000 ms. Stopping the timer makes it fire once per hover; with no parent form it
        /// stops without showing anything.
        /// </summary>
        private void Tick_Timer(object sender, EventArgs e)
        {
            if (_toolTip == null)
            {
                _toolTip = new ToolTip();
            }

            if (this.ParentForm != null)
            {
                Point l_Position = new Point(Cursor.Position.X, Cursor.Position.Y);
                l_Position = this.ParentForm.PointToClient(l_Position);
                l_Position.X = l_Position.X + 16;
                l_Position.Y = l_Position.Y + 16;
                _toolTip.Show(this.Text_Ligne1 + Environment.NewLine + this.Text_Ligne2, this.ParentForm, l_Position.X, l_Position.Y, 3000);
            }

            _tmr.Stop();
        }

        private void ctlElementRecent_Paint(object sender, PaintEventArgs e)
        {
            // Must come before drawing, because the private drawing overload reads _rctBornes in
            // its size check.
            _rctBornes = this.ClientRectangle;
            this.f_Dessine(e.Graphics);
        }

        private void lbl_Ligne1_Click(object sender, EventArgs e)
        {
            // Only the first click raises Selection; further clicks while selected do nothing. The
            // field is set directly, so the repaint comes from the explicit Refresh after the
            // event.
            if (!_blnSelectionner)
            {
                _blnSelectionner = true;
                object l_Sender = this;
                Selection?.Invoke(ref l_Sender, new EventArgs());
                this.Refresh();
            }
        }

        private void lbl_Ligne1_DoubleClick(object sender, EventArgs e)
        {
            // Stops any pending tooltip before opening. A double click also raises Click first, so
            // an unselected entry raises Selection before Ouvrir.
            _tmr.Stop();
            object l_Sender = this;
            Ouvrir?.Invoke(ref l_Sender, new EventArgs());
        }

        private void lbl_Ligne1_MouseHover(object sender, EventArgs e)
        {
            // Only the first hover while inactive does anything. The Actif setter already repaints
            // and raises Change_Actif before the timer starts, and focus then moves to the parent
            // container.
            if (!_blnActif)
            {
                Actif = true;
                this.Refresh();
                _tmr.Start();
                if (this.Parent != null)
                {
                    this.Parent.Focus();
                }
            }
        }

        #endregion

        #region  Variables locales 

        private bool _blnSelectionner;

        /// <summary>
        /// Written by the public f_Dessine on every paint and read only by the private overload.
        /// </summary>
        private Color _clrBords;
        private Color _clrBordsIn;
        private Color _clrBordsOut;
        private Color _clrCentre;
        private Color _clrGlossNord;
        private Color _clrGlossSud;

        private Timer _tmr;

        private bool _blnActif;

        /// <summary>
        /// Copy of the client rectangle taken on the last paint.
        /// </summary>
        private Rectangle _rctBornes;

        private ToolTip _toolTip;

        #endregion
    }
}
