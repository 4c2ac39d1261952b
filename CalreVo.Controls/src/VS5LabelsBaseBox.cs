using System;
using System.Drawing;

namespace CalreVo.Controls
{
    /// <summary>
    /// A basic class for flow chart functions, providing 5 text sections for inheritance.
    /// </summary>
    /// <definition>Flowchart Component</definition>
    public class VS5LabelsBaseBox : VSBaseBox
    {
        #region Members
        /// <summary>
        /// Five text slots always exist. Only the first TextLines are drawn, and the hidden slots
        /// keep their text.
        /// </summary>
        private int _TextLines;
        private string[] _Text = new string[5];
        private Font _Font;
        private Color _ForeColor;
        private StringAlignment _TextAlignment;
        private SolidBrush _TextBrush;
        private int _LeftMargin;
        private SolidBrush _ForeBrush;
        private StringFormat _TextFormat;
        #endregion

        #region Constructor/Destructor
        /// <summary>Initializes a new instance of the <see cref="VS5LabelsBaseBox"/> class.</summary>
        public VS5LabelsBaseBox()
        {
            _TextLines = 2;
            // All slots start as empty strings, not null. GetUpperBound(0) is 4 here.
            for (int i = 0; i <= _Text.GetUpperBound(0); i++)
                _Text[i] = "";
            _ForeColor = Color.Black;
            _Font = new Font("Times New Roman", 10);
            _ForeBrush = new SolidBrush(Color.Black);
            _LeftMargin = 2;

            // Each line is centred vertically in its own slot, never wraps, and ends in an
            // ellipsis when it is wider than the box.
            _TextFormat = new StringFormat();
            _TextAlignment = StringAlignment.Near;
            _TextFormat.Alignment = StringAlignment.Near;
            _TextFormat.LineAlignment = StringAlignment.Center;
            _TextFormat.Trimming = StringTrimming.EllipsisCharacter;
            _TextFormat.FormatFlags = StringFormatFlags.NoWrap;
        }
        ~VS5LabelsBaseBox()
        {
            
        }
        #endregion

        #region methods
        /// <summary>
        /// Customized copy constructor, this method is one of the functions of the "cloning" member of the base class.
        /// </summary>
        /// <param name="p_Source">The VSBaseBox base type object instance that needs to be copied.</param>
        /// <definition>Flowchart Component</definition>
        public void Copy(VS5LabelsBaseBox p_Source)
        {
            // This overloads the base Copy rather than overriding it. It is chosen only when the
            // argument's static type is VS5LabelsBaseBox, as in Clone. The geometry and colours
            // are copied first.
            base.Copy(p_Source);
            _TextLines = p_Source.TextLines;
            for (int i = 0; i <= _Text.GetUpperBound(0); i++)
            {
                this._Text[i] = p_Source.get_Text(i);
            }
            // A new Font built from the source's family, size and style, so each box holds its own
            // Font object to dispose.
            this._Font = new Font(p_Source.Font, p_Source.Font.Style);
            this._ForeColor = p_Source.ForeColor;
            this._TextAlignment = p_Source.TextAlignment;
            this._TextBrush = p_Source.TextBrush;
        }

        /// <summary>
        /// Create a clone of the current box class. 
        /// This method is mainly used to provide support for the edit menu functions. 
        /// This method can also be used to create a set of tool box classes. 
        /// Each existing object can be create into a "Image", 
        /// and this object can be used to simulate the drawing functions of the tools in the toolbox.
        /// </summary>
        /// <definition>Flowchart Component</definition>
        public override object Clone()
        {
            VS5LabelsBaseBox c = new VS5LabelsBaseBox();
            c.Copy(this);
            return c;
        }

        /// <summary>
        /// This also disposes any Font assigned through the Font property. The box cannot draw text
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            _ForeBrush.Dispose();

            if (_Font != null)
            {
                _Font.Dispose();
            }

            if (_TextFormat != null)
            {
                _TextFormat.Dispose();

            }
        }
        #endregion

        #region Properties

        /// <summary>Gets or sets the number of lines to a large text in the object,
        /// and provides settings for the color, font and alignment of each line of text.
        /// set value range is 1 to 5 ( The default value is 2).</summary>
        /// <example>The definition of "bank", "manager", "operator" title can be set together,
        /// and each text can set its own format. When the "manager" title users want to delete,
        /// the changes in each text have no effect on the display of other text.</example>
        /// <definition>Flowchart Component</definition>
        public int TextLines
        {
            get
            {
                return _TextLines;
            }
            set
            {
                // Values outside 1 to 5 are ignored and the previous count is kept.
                if (value >= 1 & value < 6)
                    _TextLines = value;
            }
        }

        /// <summary>Gets the text, and the same object can have up to five lines of text(indexed 0 to 4).</summary>
        /// <param name="Index">The number of the text to access.<param>
        /// <returns>The value of the specified text.</returns></returns>
        /// <definition>Flowchart Component</definition>
        public string get_Text(int Index)
        {
            // An index outside 0 to 4 throws IndexOutOfRangeException here, whereas set_Text
            // silently ignores it.
            return _Text[Index];
        }

        /// <summary>Sets the text, and the same object can have up to five lines of text(indexed 0 to 4).</summary>
        /// <param name="Index">The number of the text to access.<param>
        /// <param name="value">The new value for the specified text.</param>
        /// <definition>Flowchart Component</definition>
        public void set_Text(int Index, string value)
        {
            if (Index >= 0 & Index < 5)
            {
                _Text[Index] = value;
            }

        }

        /// <summary>Gets or sets the font to be used to display text.</summary>
        /// <definition>Flowchart Component</definition>
        public Font Font
        {
            get
            {
                return _Font;
            }
            set
            {
                _Font = value;
            }
        }
        /// <summary>Gets or sets the Alignment mode of the text.</summary>
        /// <definition>Flowchart Component</definition>
        public StringAlignment TextAlignment
        {
            get
            {
                return _TextAlignment;
            }
            set
            {
                _TextAlignment = value;
            }
        }
        /// <summary>Gets or sets a forecolor to the Text.</summary>
        /// <definition>Flowchart Component</definition>
        public virtual Color ForeColor
        {
            get
            {
                return _ForeColor;
            }
            set
            {
                _ForeColor = value;
            }
        }

        /// <summary>Gets or sets the Brush object for the text. 
        /// This property is a further sophisticated text settings, 
        /// where you can set different colors and so that text with gradient color.</summary>
        /// <definition>Flowchart Component</definition>
        public SolidBrush TextBrush
        {
            get
            {
                return _TextBrush;
            }
            set
            {
                _TextBrush = value;
            }
        }

        /// <summary>Gets or sets the Margin, and text only provides a left margin setting.</summary>
        /// <definition>Flowchart Component</definition>
        public int LeftMargin
        {
            get
            {
                return _LeftMargin;
            }
            set
            {
                _LeftMargin = value;
            }
        }
        #endregion

        #region Drawing Method
        /// <summary>
        /// Override the Text drawing method of the drawing method, and provide overload to make a finer style of drawing.
        /// </summary>
        /// <definition>Flowchart Component</definition>
        private void f_DrawText(Graphics g)
        {
            Rectangle R = new Rectangle();
            string myString;

            // TextAlignment only stores the value, so it is applied to the shared format on each
            // draw. Vertical centring is forced back every time.
            _TextFormat.Alignment = _TextAlignment;
            _TextFormat.LineAlignment = StringAlignment.Center;
            // With the default margin of 2, a 150-wide box gives a text slot 146 wide that starts
            // 2 pixels in, leaving a 2-pixel gap on the right.
            R.X = Rect.X + _LeftMargin;
            R.Width = Rect.Width - _LeftMargin - 2;
            R.Height = Font.Height + 2;
            //Draws a text. For each text, some style settings such as text fonts, formats, and text color are calculated.
            for (int i = 0; i <= TextLines - 1; i++)
            {
                // FormatText runs before each line and may replace TextBrush. The base version
                // resets it to _ForeBrush, in the ForeColor, every time.
                myString = FormatText(_Text[i], i);
                // Line i starts at Rect.Y + 1 + i*(Font.Height+2). If Font.Height is 15, slots
                // start at +1, +18, +35…; five lines need 86 pixels, and text beyond the box
                // height is not clipped here.
                R.Y = i * (Font.Height + 2) + Rect.Y + 1;
                g.DrawString(myString, Font, TextBrush, R, _TextFormat);
            }
        }

        //Override the prototype Draw method of the VSBbaseBox base class to call the virtual ones drawn on the title
        /// <definition>Flowchart Component</definition>
        public override void Draw(Graphics g)
        {
            // The box is painted first and the text on top of it.
            base.Draw(g);
            f_DrawText(g);
        }

        /// <summary>
        /// Specify the drawing method of each segment of the text. 
        /// This method provides a global interface that generates different text drawing effects through various derived classes. 
        /// In this way, the text drawing details of INpoint, outPoint, and Container 
        /// can be handled in their respective derived classes without the need to rewrite a text drawing set in each derived class.
        /// </summary>
        /// <definition>Flowchart Component</definition>
        protected virtual string FormatText(string p_Text, int p_Line)
        {
            _ForeBrush.Color = _ForeColor;
            TextBrush = _ForeBrush;
            return p_Text;
        }

        #endregion
    }
}
