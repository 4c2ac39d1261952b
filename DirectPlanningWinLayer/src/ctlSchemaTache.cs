/*
 * Draws a task diagram from ten coloured marker boxes, five in a row above a panel and five
 * stacked down its right edge, with up to five text lines on the panel's left. The constructor
 * first copies the designer controls into index arrays, and every later method reaches markers and
 * lines only through those arrays. Each marker box is filled with its own brush when flagged
 * active and with one shared hatch brush otherwise. A click on a box is re-raised as this
 * control's Click event with the marker's 1-based number, while the public accessors take 0-based
 * indexes. Setting NbLignes resizes the panel so it ends just below the right-hand marker on the
 * last visible line's row.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    public partial class ctlSchemaTache : System.Windows.Forms.UserControl
    {
        #region Attributs
        /// <summary>
        /// Count of visible text lines, kept between 1 and 5 by the NbLignes setter.
        /// </summary>
        private int _NbLignes;
        /// <summary>
        /// Active flag per marker: index 0 is marker 1 and index 9 is marker 10.
        /// </summary>
        private bool[] _MarqueurActif = new bool[10];
        /// <summary>
        /// Brush used only while the matching flag is active; every slot points at _InactiveBrush
        /// until a caller supplies another.
        /// </summary>
        private Brush[] _MarqueurBrush = new Brush[10];

        /// <summary>
        /// One hatch brush shared by every inactive marker, so it is built once and never replaced.
        /// </summary>
        private Brush _InactiveBrush;
        private int _Hauteur5lignes;
        /// <summary>
        /// A single ToolTip serves all ten marker boxes.
        /// </summary>
        private ToolTip _ToolTip = new ToolTip();
        #endregion

        #region Constructor / Destructor
        public ctlSchemaTache()
        {
            InitializeComponent();
            // Double buffering with user painting keeps the marker boxes and gradient panel from
            // flickering when they are refreshed.
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer | System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);

            // Must run before the loops below, which index the arrays; until it runs every array
            // slot is null and they would throw NullReferenceException.
            f_grouper_Controles();

            _InactiveBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.LargeCheckerBoard, Color.White, Color.LightGray);

            // Initialiser certains attributs
            for (int idxmarqueur = 0; idxmarqueur <= 9; idxmarqueur++)
            {
                // All ten markers start shown and inactive, so each one paints the checkerboard
                // until a caller activates it.
                _tab_lbl_Marqueur[idxmarqueur].Visible = true;
                _tab_pic_Marqueur[idxmarqueur].Visible = true;
                _MarqueurActif[idxmarqueur] = false;
                _MarqueurBrush[idxmarqueur] = _InactiveBrush;
            }

            for (int idxligne = 0; idxligne <= 4; idxligne++)
            {
                // Clears the designer's placeholder line texts so the lines start empty at run
                // time.
                _tab_lbl_Ligne[idxligne].Text = "";
            }

            // Five matches the designer layout, so the panel keeps its designer height here
            // without calling f_Calculer_Hauteur.
            _NbLignes = 5;
            _Hauteur5lignes = pan_Tache.Height;

            // Set up _ToolTip's delay properties.
            _ToolTip.AutomaticDelay = 200;
            // Force the tooltip text to be displayed whether or not the form is active.
            _ToolTip.ShowAlways = true;
            // Fonctionne en Balloon (avec flèche)
            _ToolTip.IsBalloon = true;

        }

        /// <summary>
        /// Disposes only the hatch brush the control made. Brushes handed in through
        /// set_MarqueurBrush stay their caller's and are not disposed here.
        /// </summary>
        ~ctlSchemaTache()
        {
            Array.Clear(_MarqueurBrush, 0, _MarqueurBrush.Length - 1);
            if (!(_InactiveBrush is null))
            {
                _InactiveBrush.Dispose();
            }
        }
        #endregion

        #region Propriétés
        public int NbLignes
        {
            get
            {
                return _NbLignes;
            }

            set
            {
                // Values outside 1 to 5 are ignored without an error; for example 0 or 6 leave
                // both the line count and the panel height unchanged.
                if (value > 0 & value < 6)
                {
                    _NbLignes = value;
                    f_Calculer_Hauteur();
                }
            }
        }

        /// <summary>
        /// Index is 0-based (0 to 9), unlike the 1-based number the Click event reports; an index
        /// outside that range throws IndexOutOfRangeException.
        /// </summary>
        public bool get_MarqueurVisible(int p_Idx_Marqueur)
        {
            return _tab_pic_Marqueur[p_Idx_Marqueur].Visible;
        }

        public void set_MarqueurVisible(int p_Idx_Marqueur, bool value)
        {
            // The number label and the box are shown or hidden together, while the getter above
            // reads only the box.
            _tab_lbl_Marqueur[p_Idx_Marqueur].Visible = value;
            _tab_pic_Marqueur[p_Idx_Marqueur].Visible = value;
        }

        public bool get_MarqueurActif(int p_Idx_Marqueur)
        {
            return _MarqueurActif[p_Idx_Marqueur];
        }

        public void set_MarqueurActif(int p_Idx_Marqueur, bool value)
        {
            _MarqueurActif[p_Idx_Marqueur] = value;

            // Deactivating drops the caller's brush, so reactivating later paints with the hatch
            // brush unless set_MarqueurBrush is called again first.
            if ((value == false))
            {
                _MarqueurBrush[p_Idx_Marqueur] = _InactiveBrush;
            }

            // Refresh repaints the box at once, making the new state visible immediately.
            _tab_pic_Marqueur[p_Idx_Marqueur].Refresh();
        }

        public Brush get_MarqueurBrush(int p_Idx_Marqueur)
        {
            return _MarqueurBrush[p_Idx_Marqueur];
        }

        public void set_MarqueurBrush(int p_Idx_Marqueur, Brush value)
        {
            // This does not repaint; the new brush shows on the next paint, for example the
            // Refresh done by set_MarqueurActif(index, true).
            _MarqueurBrush[p_Idx_Marqueur] = value;
        }

        public string get_Ligne(int p_Idx_Ligne)
        {
            return _tab_lbl_Ligne[p_Idx_Ligne].Text;
        }

        public void set_Ligne(int p_Idx_Ligne, string value)
        {
            // Lines hidden by NbLignes keep their text and show it again when the line count
            // grows.
            _tab_lbl_Ligne[p_Idx_Ligne].Text = value;
        }

        public void SetToolTipMarqueur(int p_idx_marqueur, string p_tooltiptext)
        {
            // Index is 0-based; the tip attaches to the marker box only, not to its number label.
            _ToolTip.SetToolTip(_tab_pic_Marqueur[p_idx_marqueur], p_tooltiptext);
        }
        #endregion

        #region Méthodes d'initialisation

        /// <summary>
        /// Array slot i holds the control whose name ends in i + 1, which is why the public
        /// accessors take 0-based indexes.
        /// </summary>
        private void f_grouper_Controles()
        {
            // Grouper les controles par type nécessaires au traitement de _NbLignes
            _tab_pic_Marqueur[0] = pic_Marqueur_1;
            _tab_pic_Marqueur[1] = pic_Marqueur_2;
            _tab_pic_Marqueur[2] = pic_Marqueur_3;
            _tab_pic_Marqueur[3] = pic_Marqueur_4;
            _tab_pic_Marqueur[4] = pic_Marqueur_5;
            _tab_pic_Marqueur[5] = pic_Marqueur_6;
            _tab_pic_Marqueur[6] = pic_Marqueur_7;
            _tab_pic_Marqueur[7] = pic_Marqueur_8;
            _tab_pic_Marqueur[8] = pic_Marqueur_9;
            _tab_pic_Marqueur[9] = pic_Marqueur_10;

            _tab_lbl_Marqueur[0] = lbl_Marqueur_1;
            _tab_lbl_Marqueur[1] = lbl_Marqueur_2;
            _tab_lbl_Marqueur[2] = lbl_Marqueur_3;
            _tab_lbl_Marqueur[3] = lbl_Marqueur_4;
            _tab_lbl_Marqueur[4] = lbl_Marqueur_5;
            _tab_lbl_Marqueur[5] = lbl_Marqueur_6;
            _tab_lbl_Marqueur[6] = lbl_Marqueur_7;
            _tab_lbl_Marqueur[7] = lbl_Marqueur_8;
            _tab_lbl_Marqueur[8] = lbl_Marqueur_9;
            _tab_lbl_Marqueur[9] = lbl_Marqueur_10;

            _tab_lbl_Ligne[0] = lbl_Ligne_1;
            _tab_lbl_Ligne[1] = lbl_Ligne_2;
            _tab_lbl_Ligne[2] = lbl_Ligne_3;
            _tab_lbl_Ligne[3] = lbl_Ligne_4;
            _tab_lbl_Ligne[4] = lbl_Ligne_5;
        }

        #endregion

        #region Gestions des événements

        /// <summary>
        /// Declared with the same name as the inherited Control.Click, so subscribers holding a
        /// ctlSchemaTache reference receive these typed arguments; only marker clicks raise it.
        /// </summary>
        public event ctlSchemaTacheClicEventHandler Click;
        private void pic_Marqueur_1_Click(object sender, System.EventArgs e)
        {

            if (Click != null)
            {
                // Reports the 1-based marker number, so a handler subtracts 1 before passing it to
                // set_MarqueurActif or the other accessors.
                Click(this, new ctlSchemaTacheClicEventArgs(eSchemaTableZone.Marqueur, 1));
            }

        }

        private void pic_Marqueur_2_Click(object sender, System.EventArgs e)
        {

            if (Click != null)
            {
                Click(this, new ctlSchemaTacheClicEventArgs(eSchemaTableZone.Marqueur, 2));
            }

        }

        private void pic_Marqueur_3_Click(object sender, System.EventArgs e)
        {

            if (Click != null)
            {
                Click(this, new ctlSchemaTacheClicEventArgs(eSchemaTableZone.Marqueur, 3));
            }

        }

        private void pic_Marqueur_4_Click(object sender, System.EventArgs e)
        {

            if (Click != null)
            {
                Click(this, new ctlSchemaTacheClicEventArgs(eSchemaTableZone.Marqueur, 4));
            }

        }

        private void pic_Marqueur_5_Click(object sender, System.EventArgs e)
        {

            if (Click != null)
            {
                Click(this, new ctlSchemaTacheClicEventArgs(eSchemaTableZone.Marqueur, 5));
            }

        }

        private void pic_Marqueur_6_Click(object sender, System.EventArgs e)
        {

            if (Click != null)
            {
                Click(this, new ctlSchemaTacheClicEventArgs(eSchemaTableZone.Marqueur, 6));
            }

        }

        private void pic_Marqueur_7_Click(object sender, System.EventArgs e)
        {

            if (Click != null)
            {
                Click(this, new ctlSchemaTacheClicEventArgs(eSchemaTableZone.Marqueur, 7));
            }

        }

        private void pic_Marqueur_8_Click(object sender, System.EventArgs e)
        {

            if (Click != null)
            {
                Click(this, new ctlSchemaTacheClicEventArgs(eSchemaTableZone.Marqueur, 8));
            }

        }

        private void pic_Marqueur_9_Click(object sender, System.EventArgs e)
        {

            if (Click != null)
            {
                Click(this, new ctlSchemaTacheClicEventArgs(eSchemaTableZone.Marqueur, 9));
            }

        }

        private void pic_Marqueur_10_Click(object sender, System.EventArgs e)
        {

            if (Click != null)
            {
                Click(this, new ctlSchemaTacheClicEventArgs(eSchemaTableZone.Marqueur, 10));
            }

        }

        private void pic_Marqueur_1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            // Each paint handler passes its box's 0-based index, one less than the number in its
            // name.
            f_Paint_Marqueur(e.Graphics, 0);
        }

        private void pic_Marqueur_2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            f_Paint_Marqueur(e.Graphics, 1);
        }

        private void pic_Marqueur_3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            f_Paint_Marqueur(e.Graphics, 2);
        }

        private void pic_Marqueur_4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            f_Paint_Marqueur(e.Graphics, 3);
        }

        private void pic_Marqueur_5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            f_Paint_Marqueur(e.Graphics, 4);
        }

        private void pic_Marqueur_6_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            f_Paint_Marqueur(e.Graphics, 5);
        }

        private void pic_Marqueur_7_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            f_Paint_Marqueur(e.Graphics, 6);
        }

        private void pic_Marqueur_8_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            f_Paint_Marqueur(e.Graphics, 7);
        }

        private void pic_Marqueur_9_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            f_Paint_Marqueur(e.Graphics, 8);
        }

        private void pic_Marqueur_10_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            f_Paint_Marqueur(e.Graphics, 9);
        }

        #endregion

        #region Méthodes privées

        private void f_Calculer_Hauteur()
        {
            // The right-hand marker in slot _NbLignes + 4 sits on the last visible line's row, and
            // the panel ends 5 pixels below it: 1 line gives slot 5 (marker 6), 4 + 20 + 5 = 29; 5
            // lines give slot 9 (marker 10), 80 + 20 + 5 = 105.
            pan_Tache.Height = (_tab_pic_Marqueur[_NbLignes + 4].Top + _tab_pic_Marqueur[_NbLignes + 4].Height + 5);
            // Line i is shown only when it is within the first _NbLignes lines; the right-hand
            // markers below the cut stay visible but fall outside the shortened panel.
            for (int i = 1; i <= 5; i++)
            {
                if (i <= _NbLignes)
                {
                    _tab_lbl_Ligne[i - 1].Visible = true;
                }
                else
                {
                    _tab_lbl_Ligne[i - 1].Visible = false;

                }
            }
        }

        private void f_Paint_Marqueur(Graphics g, int p_Idx_Marqueur)
        {
            // The flag alone decides the fill: an inactive marker always shows the hatch, whatever
            // brush is stored for it.
            if (_MarqueurActif[p_Idx_Marqueur])
            {
                g.FillRectangle(_MarqueurBrush[p_Idx_Marqueur], _tab_pic_Marqueur[p_Idx_Marqueur].ClientRectangle);

            }
            else
            {
                g.FillRectangle(_InactiveBrush, _tab_pic_Marqueur[p_Idx_Marqueur].ClientRectangle);
            }
        }

        #endregion

        private void pic_Tache_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            LinearGradientBrush br_Fond;

            // Paints a left-to-right yellow-to-white gradient over the panel's yellow BackColor.
            br_Fond = new System.Drawing.Drawing2D.LinearGradientBrush(pan_Tache.ClientRectangle, Color.Yellow, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            e.Graphics.FillRectangle(br_Fond, pan_Tache.ClientRectangle);
            // A new brush is built and disposed on every paint, so no brush outlives the handler.
            br_Fond.Dispose();
            br_Fond = null;

        }
    }
}
