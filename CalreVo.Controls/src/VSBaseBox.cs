using System;
using System.Drawing;
using System.ComponentModel;

namespace CalreVo.Controls
{
    /// <summary>
    /// Defines the base class used for creating boxes for the flowchart component.
    /// </summary>
    /// <definition>Flowchart Component</definition>
	public class VSBaseBox : System.ICloneable
	{

        #region Members

        /// <summary>
        /// Plain data plus a virtual Draw. Position, size and colours are value types, so Copy and
        /// Clone never share state between boxes.
        /// </summary>
        private Rectangle _Rect;

		private bool _Selected;
            
		private Color _BackColor;
		private Color _BorderColor;
		private Color _SelectedBorderColor;
        private Color _ContainerBackColor;

        #endregion


		#region Constructor/Destructor
		public VSBaseBox()
		{
            // Defaults: a 150x50 box at the origin with a white fill, a black border and a blue
            // selection border.
            _Rect = new Rectangle(0, 0, 150, 50);
			_Selected = false;
            _BackColor = Color.White;
            _BorderColor = Color.Black;
            _SelectedBorderColor = Color.Blue;
            _ContainerBackColor = Color.White;
        }
 
        ~VSBaseBox()
        {
            
        }
        #endregion

        #region methods
        /// <summary>
        /// Copies the properties of the original box into the current box. 
        /// This method is mainly used to provide code functions for clectoring and container function.
        /// </summary>
        /// <param name="p_Source">The original box to be copied from</param>
        /// <definition>Flowchart Component</definition>
        public virtual void Copy(VSBaseBox p_Source)
        {
            // Rectangle and Color are structs, so the target gets its own values. Selected is
            // copied too, so a copy of a selected box also draws as selected.
            this._Rect = p_Source.Rect;
            this._Selected = p_Source.Selected;
            this._BackColor = p_Source.BackColor;
            this._BorderColor = p_Source.BorderColor;
            this._SelectedBorderColor = p_Source.SelectedBorderColor;
            this._ContainerBackColor = p_Source.ContainerBackColor;
        }
        /// <summary>
        /// Create a clone of the current box class. 
        /// This method is mainly used to provide support for the edit menu functions. 
        /// This method can also be used to create a set of tool box classes. 
        /// Each existing object can be create into a "Image", 
        /// and this object can be used to simulate the drawing functions of the tools in the toolbox.
        /// </summary>
        /// <definition>Flowchart Component</definition>
        public virtual object Clone()
        {
            // This always builds a VSBaseBox. A derived class must override Clone to keep its own
            // type, as VS5LabelsBaseBox does.
            VSBaseBox c = new VSBaseBox();
            c.Copy(this);
            return c;
        }

        /// <summary>Determine the highlighted border color</summary>
        /// <definition>Flowchart Component</definition>
        public Color SelectedBorderColor
        {
            get
            {
                return _SelectedBorderColor;
            }
            set
            {
                _SelectedBorderColor = value;
            }
        }
        /// <summary>Decribes the outline or rectangle area of the basic class</summary>
        /// <definition>Flowchart Component</definition>
        public Rectangle Rect
        {
            get
            {
                return _Rect;

            }
            set
            {
                _Rect = value;

            }
        }
        /// <summary>The rectangle area to display the "Reize-Knob", 
        /// which is different from the rect property. This property is primarily used for Pick area.</summary>
        /// <definition>Flowchart Component</definition>
        public Rectangle SelectionRect
        {
            get
            {
                // This is recomputed on every read, so it follows Rect: 7 pixels wider on each
                // side. A default box at (0,0,150,50) gives (-7,-7,164,64).
                return Rectangle.Inflate(_Rect, 7, 7);

            }
        }
        /// <summary>Describes the X-coordinate of the Left of the base class rectangle</summary>
        /// <definition>Flowchart Component</definition>
        public int X
        {
            get
            {
                return _Rect.X;
            }
            set
            {
                // X, Y, Width and Height write into the _Rect field itself. Going through the Rect
                // property would modify a returned copy, which C# rejects for struct members.
                _Rect.X = value;
            }
        }
        /// <summary>Describes the Y-coordinate of the Top of the base class rectangle</summary>
        /// <definition>Flowchart Component</definition>
        public int Y
        {
            get
            {
                return _Rect.Y;
            }
            set
            {
                _Rect.Y = value;
            }
        }
        /// <summary>Describes the width of the base class rectangle</summary>
        /// <definition>Flowchart Component</definition>
        public int Width
        {
            get
            {
                return _Rect.Width;
            }
            set
            {
                _Rect.Width = value;
            }
        }
        /// <summary>Describes the height of the base class rectangle</summary>
        /// <definition>Flowchart Component</definition>
        public int Height
        {
            get
            {
                return _Rect.Height;
            }
            set
            {
                _Rect.Height = value;
            }
        }
        /// <summary>Fill color</summary>
        /// <definition>Flowchart Component</definition>
        public Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set
            {
                _BackColor = value;
            }
        }
        /// <summary>
        /// The current object can be placed into the Container object, 
        /// and this value indicates the color of the background area of ​​its Container object.
        /// </summary>
        /// <definition>Flowchart Component</definition>
        public Color ContainerBackColor
        {
            get
            {
                return _ContainerBackColor;
            }
            set
            {
                _ContainerBackColor = value;
            }
        }

        /// <summary>The color of the nondisplayed "Reize-Knob" border</summary>
        /// <definition>Flowchart Component</definition>
        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
            }
        }
        
        /// <summary>Whether to display "Reize-Knob"</summary>
        /// <definition>Flowchart Component</definition>
        public bool Selected
        {
            get
            {
                return _Selected;
            }
            set
            {
                _Selected = value;
            }
        }
        #endregion

        #region Drawing the Member
        /// <summary>
        /// Overriding this method can create various drawing effects.
        /// The default drawing effect displays a non-filled rectangle, and the color line width can be set.
        /// The drawing effect functions of various derived classes are performed by overriding this method.
        /// </summary>
        /// <definition>Flowchart Component</definition>
        public virtual void Draw(Graphics g)
        {
            // Fill the background
            SolidBrush myBrush = new SolidBrush(_BackColor);
            // The fill comes first so the border is drawn over it.
            g.FillRectangle(myBrush, _Rect);

            // Draw a thick border in the selection color if selected
            if (_Selected)
            {
                Rectangle myRectangle = new Rectangle();
                // The selected border is 3 pixels wide and centred on the outline, so it reaches
                // past Rect, still inside SelectionRect.
                Pen myPen = new Pen(_SelectedBorderColor, 3);
                myRectangle.X = _Rect.X;
                myRectangle.Y = _Rect.Y;
                myRectangle.Width = _Rect.Width;
                myRectangle.Height = _Rect.Height;
                g.DrawRectangle(myPen, myRectangle);
                myPen.Dispose();
            }
            else
            {
                // otherwise draw a thin border if the border color is not the same as the fill color
                if (!_BorderColor.Equals(_BackColor))
                {
                    Pen myPen = new Pen(_BorderColor, 1);
                    g.DrawRectangle(myPen, _Rect);
                    myPen.Dispose();
                }
            }
            // Clean up
            myBrush.Dispose();
        }

        #endregion
    }
}
