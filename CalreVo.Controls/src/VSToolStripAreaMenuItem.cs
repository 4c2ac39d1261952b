using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace CalreVo.Controls
{
    /// <summary>
    /// Class représentant un menu de choix à deux valeurs.
    /// </summary>
    public class VSToolStripAreaMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// Both indexes are limited to 0 or 1 by their setters, matching the two areas.
        /// </summary>
        private byte _AreaIndex;
        private byte _DefaultIndex;
        private int _MaxTextWidth;
        private int _MaxTextHeight;

        private VSToolStripArea[] _Area = new VSToolStripArea[2];

        ///<Summary>
        ///Constructeur de la class VSToolStripAreaMenuItem.
        ///</Summary>
        public VSToolStripAreaMenuItem()
        {
            _AreaIndex = 0;
            _DefaultIndex = 0;

            for (int i = 0; i <= _Area.GetUpperBound(0); i++)
            {
                _Area[i] = new VSToolStripArea(this, i);
            }
        }

        /// <summary>
        /// Collection des zones.
        /// </summary>
        public VSToolStripArea[] Area
        {
            get { return _Area; }
            // The item's own code expects at least two areas, so a shorter array breaks painting.
            set { _Area = value; }
        }
        /// <summary>
        /// Index de la zone actuelle.
        /// </summary>
        public byte AreaIndex
        {
            get { return _AreaIndex; }
            set { _AreaIndex = (byte)(value == 0 ? 0 : 1); }
        }
        /// <summary>
        /// Index de la zone par défaut.
        /// </summary>
        public byte DefaultIndex
        {
            get { return _DefaultIndex; }
            set { _DefaultIndex = (byte)(value == 0 ? 0 : 1); }
        }
        /// <summary>
        /// Largeur max des textes des zones.
        /// </summary>
        internal int MaxTextWidth
        {
            get { return _MaxTextWidth; }
        }
        /// <summary>
        /// Hauteur max des textes des zones.
        /// </summary>
        internal int MaxTextHeight
        {
            get { return _MaxTextHeight; }
        }
        /// <summary>
        /// Dessiner le menu.
        /// </summary>
        /// <param name="pe">Objet d'event.</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            SizeF lActualSize;
            
            base.OnPaint(pe);

            // The largest text size across both areas is measured again at every paint, so the
            // areas line up and share one width.
            _MaxTextWidth = 0;
            _MaxTextHeight = 0;

            for (int i = 0; i <= _Area.GetUpperBound(0); i++)
            {
                lActualSize = pe.Graphics.MeasureString(_Area[i].Text, this.Font);
                _MaxTextWidth = (int)Math.Round((double)Math.Max((float)_MaxTextWidth, lActualSize.Width));
                _MaxTextHeight = (int)Math.Round((double)Math.Max((float)_MaxTextHeight, lActualSize.Height));
            }

            // Area 1 is drawn first against the full item; area 0 then gets a width ending 5
            // pixels before area 1's Bounds.X, so it sits to its left.
            _Area[1].Draw(pe.Graphics, this.Size);
            _Area[0].Draw(pe.Graphics, new Size(_Area[1].Bounds.X - 5, this.Height));
        }
        /// <summary>
        /// Test du clique souris.
        /// </summary>
        /// <param name="e">Objet d'event.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            
            base.OnMouseDown(e);

            // While unchecked, a click resets the selection to the default area; a click on an
            // area then selects it.
            if (!this.Checked)
            {
                _AreaIndex = _DefaultIndex;
            }

            for (int i = 0; i <= _Area.GetUpperBound(0); i++)
            {
                // Uses the bounds computed at the last paint; a click outside both areas keeps the
                // current selection.
                if (_Area[i].Bounds.Contains(e.X, e.Y))
                {
                    _AreaIndex = (byte)i;
                    return;
                }
            }
        }
    }
}
