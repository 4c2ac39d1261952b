/*
 * Holds one of the two clickable zones of a VSToolStripAreaMenuItem and draws it. The zone keeps
 * its text, optional image and last drawn bounds. The parent menu item sets the shared text size
 * in OnPaint before calling Draw, and later tests mouse clicks against Bounds. Layout runs from
 * the right edge of the given size.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CalreVo.Controls
{
    /// <summary>
    /// Class représentant les deux zones d'un élément de menu de sélection.
    /// </summary>
    public class VSToolStripArea
    {
        /// <summary>
        /// Owning menu item; it supplies the font, the shared text width and height, the Checked
        /// state and the current and default indexes.
        /// </summary>
        private VSToolStripAreaMenuItem _Parent;
        /// <summary>
        /// Position of this zone in the parent's array, compared with AreaIndex and DefaultIndex to
        /// choose the highlight.
        /// </summary>
        private int _Index;
        private string _Text;
        private Image _Image;
        
        private Rectangle _Bounds;
        private Rectangle _TextBounds;
        private Rectangle _ImageBounds;
        private Font _Font;
        private StringFormat _Format;

        /// <summary>
        /// Constructeur de la class VSToolStripArea.
        /// </summary>
        /// <param name="p_Parent">Objet parent.</param>
        /// <param name="p_Index">Indice de la zone.</param>
        public VSToolStripArea(VSToolStripAreaMenuItem p_Parent, int p_Index)
        {
            _Parent = p_Parent;
            _Index = p_Index;
            // The font is copied from the parent only once here, so later changes to the parent's
            // Font are not picked up unless Font is set again.
            _Font = _Parent.Font;
                        
            _Text = "";

            _TextBounds = new Rectangle(0, 0, 0, 0);
            _ImageBounds = new Rectangle(0, 0, 0, 0);

            // Single-line text, centred vertically and cut with an ellipsis when too long; this
            // object is released in the finalizer.
            _Format = new StringFormat();
            _Format.Alignment = StringAlignment.Near;
            _Format.LineAlignment = StringAlignment.Center;
            _Format.Trimming = StringTrimming.EllipsisCharacter;
            _Format.FormatFlags = StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// Image de la zone.
        /// </summary>
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        /// <summary>
        /// Texte de la zone.
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        /// <summary>
        /// Rectangle englobant la totalitée de la zone.
        /// </summary>
        public Rectangle Bounds
        {
            get { return _Bounds; }
            set { _Bounds = value; }
        }
        /// <summary>
        /// Police du texte de la zone.
        /// </summary>
        public Font Font
        {
            get { return _Font; }
            set { _Font = value; }
        }

        /// <summary>
        /// Dessiner la zone.
        /// </summary>
        /// <param name="g">Graphics.</param>
        /// <param name="p_ItemSize">Taille de l'objet.</param>
        public void Draw(Graphics g, Size p_ItemSize)
        {
            Size lImageSize;
            SolidBrush lTextColor = new SolidBrush(Color.Black);
            Pen lPen = null;
            SolidBrush lBackColor = null;
            
            // Without an image, a square placeholder of item height minus 2 is used, e.g. 20x20
            // for a 22 px item.
            if (_Image == null)
            {
                lImageSize = new Size(p_ItemSize.Height - 2, p_ItemSize.Height - 2);
            }
            else
            {
                lImageSize = _Image.Size;
            }

            // Example for a 100x22 item with no image: image at X=76, Y=1, size 20x20; with
            // MaxTextWidth 40 and MaxTextHeight 15, text at X=29, Y=3 (integer division), width
            // 44.
            _ImageBounds.X = p_ItemSize.Width - lImageSize.Width - 4;
            _ImageBounds.Y = (p_ItemSize.Height - lImageSize.Height) / 2;
            _ImageBounds.Width = lImageSize.Width;
            _ImageBounds.Height = lImageSize.Height;

            _TextBounds.X = _ImageBounds.X - _Parent.MaxTextWidth - 7;
            _TextBounds.Y = (p_ItemSize.Height - _Parent.MaxTextHeight) / 2;
            _TextBounds.Width = _Parent.MaxTextWidth + 4;
            _TextBounds.Height = _Parent.MaxTextHeight;


            // Continuing the example, Bounds starts at X=27 with width 100-27-2=71 and height 20;
            // the parent's mouse test reads these values.
            _Bounds.X = _TextBounds.X - 2;
            _Bounds.Y = 0;
            _Bounds.Width = p_ItemSize.Width - _Bounds.X - 2;
            _Bounds.Height = p_ItemSize.Height - 2;
            
            // When the parent is checked, the selected zone is filled orange with a black border
            // and the other zone gets only a light grey border.
            if (_Parent.Checked)
            {
                if (_Index == _Parent.AreaIndex)
                {
                    lBackColor = new SolidBrush(Color.FromArgb(255, 192, 111));
                    g.FillRectangle(lBackColor, _Bounds);

                    lPen = new Pen(Color.Black, 1);
                    g.DrawRectangle(lPen, _Bounds);

                    lBackColor.Dispose();
                    lPen.Dispose();
                }
                else
                {
                    lPen = new Pen(Color.LightGray, 1);
                    g.DrawRectangle(lPen, _Bounds);

                    lPen.Dispose();
                }
            }
            else
            {
                // When unchecked, the default zone gets a Bisque fill, and every zone gets a light
                // grey border.
                if (_Index == _Parent.DefaultIndex)
                {
                    lBackColor = new SolidBrush(Color.Bisque);
                    g.FillRectangle(lBackColor, _Bounds);
                    lBackColor.Dispose();
                }
                lPen = new Pen(Color.LightGray, 1);
                g.DrawRectangle(lPen, _Bounds);
                lPen.Dispose();
            }

            g.DrawString(_Text, _Font, lTextColor, _TextBounds, _Format);

            // A zone without an image shows an empty black-outlined square in the image slot.
            if (_Image == null)
            {
                lPen = new Pen(Color.Black, 1);
                g.DrawRectangle(lPen, _ImageBounds);
                lPen.Dispose();
            }
            else
            {
                g.DrawImage(_Image, _ImageBounds);
            }
            
            lTextColor.Dispose();
        }
        /// <summary>
        /// Destructor.
        /// </summary>
        ~VSToolStripArea()
        {
            // Releases the StringFormat built in the constructor when the object is finalized.
            if (_Format != null)
            {
                _Format.Dispose();
            }
        }
    }
}
