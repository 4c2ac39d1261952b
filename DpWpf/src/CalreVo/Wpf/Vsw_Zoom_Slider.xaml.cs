/*
 * A zoom control holding a Value between MinValue and MaxValue, defaulting to 1.0 within 0.5 to
 * 4.0, all bindable two-way. Every change to Value, whether it comes from a binding, the buttons
 * or code, raises ValueChanged through the property-changed callback. Increase and Decrease move
 * Value by 0.1 steps, and Fit works out a ratio that scales content of a given size to fit an
 * available area.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace CalreVo.Wpf
{
    public partial class vswZoomSlider : UserControl, IDisposable
    {
        public vswZoomSlider()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WPF calls Value_Changed only when the stored value actually changes, so setting Value to
        /// its current value raises no ValueChanged.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(vswZoomSlider), new FrameworkPropertyMetadata(1.0, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(Value_Changed)));
        [Description("Value"), Category("Controle"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double Value {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        private static void Value_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((vswZoomSlider)obj).Raise_ValueChanged();
        }
       
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(double), typeof(vswZoomSlider), new FrameworkPropertyMetadata(0.5, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        [Description("MinValue"), Category("Controle"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double MinValue {
            get { return (double)GetValue(MinValueProperty); }
            // Pulls Value up to the new minimum only when MinValue is set through this CLR setter;
            // a binding or SetValue skips this step.
            set { SetValue(MinValueProperty, value);Value = Math.Max(value,Value); }
        }

        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(double), typeof(vswZoomSlider), new FrameworkPropertyMetadata(4.0, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        [Description("MaxValue"), Category("Controle"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double MaxValue {
            get { return (double)GetValue(MaxValueProperty); }
            // Mirrors the MinValue setter by pulling Value down to the new maximum.
            set { SetValue(MaxValueProperty, value); Value = Math.Min(Value, value); }
        }
        public event EventHandler ValueChanged;
        protected void Raise_ValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }      
        private void btn_Zoom_Moins_Click(object sender, RoutedEventArgs e)
        {
            Decrease();
        }
        private void btn_Zoom_Plus_Click(object sender, RoutedEventArgs e)
        {
            Increase();
        }
        public void Decrease()
        {
            // Decimal arithmetic keeps repeated steps on exact tenths, so 1.0 goes to 0.9 and then
            // 0.8 without binary drift, and the result is clamped to MinValue.
            Value = (double)Math.Max(((decimal)Value) - 0.1m, (decimal)MinValue);
        }
        public void Increase()
        {
            Value = (double)Math.Min(((decimal)Value) + 0.1m, (decimal)MaxValue);
        }
        public void Fit(double p_Width, double p_Height, double p_MaxWidth, double p_MaxHeight, double p_minvalue_fit = -1, double p_maxvalue_fit = -1)
        {
            // Any zero size leaves Value unchanged, which also avoids dividing by zero below.
            if (p_Width == 0 || p_Height == 0 || p_MaxWidth == 0 || p_MaxHeight == 0) return;

            // On réserve une marge de sécurité suffisante (50px) pour que les barres de défilement ne soient
            // jamais activées, même si les valeurs reçues incluent déjà une marge.
            decimal padding = 50m;
            decimal maxWidthSafe = (decimal)p_MaxWidth - padding;
            decimal maxHeightSafe = (decimal)p_MaxHeight - padding;

            decimal actualWidth = (decimal)p_Width;
            decimal actualHeight = (decimal)p_Height;

            // Troncature à 1 décimale pour assurer que le ratio est légèrement inférieur à la contrainte (évite les 17px)
            decimal r1 = Math.Floor((maxHeightSafe / actualHeight) * 10) / 10;
            decimal r2 = Math.Floor((maxWidthSafe / actualWidth) * 10) / 10;

            double ratio = (double)Math.Min(r1, r2);

            ratio = Math.Max(ratio, MinValue);
            ratio = Math.Min(ratio, MaxValue);

            // Non-positive bounds, such as the -1 default, are ignored. Positive ones are applied
            // after the MinValue/MaxValue clamp, so they take precedence over it.
            if (p_minvalue_fit > 0)
                ratio = Math.Max(ratio, p_minvalue_fit);
            if (p_maxvalue_fit > 0)
                ratio = Math.Min(ratio, p_maxvalue_fit);
            Value = ratio;
        }
        public void Dispose()
        {
            if(this_ != null && this_ != this) this_.Dispose();
        }
    }
}
