using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace CalreVo.Controls
{
    /// <summary>
    /// Provides users with a variety of spatial arrangements and visual effects to display information or add functionality to an application.
    /// Similar to standard DotNet Panel, this class provides the ability to display a gradient color background of 
    /// the panel with color transition effect.
    /// </summary>
    /// <definition>Gradient Panel</definition>
    public class VSctlGradientPanel : Panel
    {

        #region Members

        /// <summary>
        /// Gradient painting is off by default. While it is off, OnPaint only calls the base class,
        /// so the panel paints like a plain Panel.
        /// </summary>
        bool _ShowGradientColor = false;
        Color _GradientColorStart = Color.Transparent;
        Color _GradientColorEnd = Color.Transparent;
        float _GradientAlpha = 0;

        #endregion

        #region Properties

        /// <summary>Determines whether the gradient color is displayed.</summary>
        /// <definition>Gradient Panel</definition>
        [System.ComponentModel.Category("Gradient"),
            System.ComponentModel.DefaultValue(false)]
        public bool ShowGradientColor
        {
            get
            {
                return _ShowGradientColor;
            }
            set
            {
                // Turning the gradient on always repaints. Colour and angle changes made while it
                // was off show up at that point.
                _ShowGradientColor = value;
                this.Invalidate();
            }
        }

        /// <summary>Represents the starting color for gradient color.</summary>
        /// <definition>Gradient Panel</definition>
        [System.ComponentModel.Category("Gradient"),
            System.ComponentModel.DefaultValue("System.Drawing.Color.Transparent")]
        public System.Drawing.Color GradientColorStart
        {
            get
            {
                return _GradientColorStart;
            }
            set
            {
                _GradientColorStart = value;
                // The colour and angle setters repaint only while the gradient is shown, because
                // otherwise the values have no visible effect.
                if (_ShowGradientColor)
                {
                    this.Invalidate();
                }
            }
        }
        /// <summary>Represents the ending color for gradient color.</summary>
        /// <definition>Gradient Panel</definition>
        [System.ComponentModel.Category("Gradient"),
            System.ComponentModel.DefaultValue("System.Drawing.Color.Transparent")]
        public System.Drawing.Color GradientColorEnd
        {
            get
            {
                return _GradientColorEnd;
            }
            set
            {
                _GradientColorEnd = value;
                if (_ShowGradientColor)
                {
                    this.Invalidate();
                }
            }
        }

        /// <summary>Determines the transition level for gradient color.</summary>
        /// <definition>Gradient Panel</definition>
        [System.ComponentModel.Category("Gradient"),
            System.ComponentModel.DefaultValue(0)]
        public float GradientAlpha
        {
            get
            {
                return _GradientAlpha;
            }
            set
            {
                // This is passed to LinearGradientBrush as the angle in degrees, clockwise from
                // the x-axis: 0 blends left to right, 90 blends top to bottom.
                _GradientAlpha = value;
                if (_ShowGradientColor)
                {
                    this.Invalidate();
                }
            }
        }

        #endregion



        protected override void OnPaint(PaintEventArgs e)
        {
            // The gradient is filled before base.OnPaint raises the Paint event, so Paint handlers
            // draw on top of it. It covers BackColor, which is painted earlier in
            // OnPaintBackground.
            if (_ShowGradientColor && this.ClientRectangle.Width > 0 && this.ClientRectangle.Height > 0)
            {
                // Establish a rectangular brush. 
                LinearGradientBrush myBrush = new LinearGradientBrush(this.ClientRectangle,
                        _GradientColorStart, _GradientColorEnd, _GradientAlpha);

                e.Graphics.FillRectangle(myBrush, this.ClientRectangle);

                myBrush.Dispose();
            }
            base.OnPaint(e);
        }

    }
}
