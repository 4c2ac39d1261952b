/*
 * Code-behind for a user control that registers its own Content dependency property, typed object,
 * and names it as the XAML content property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DpWpf.UserControls
{
    /// <summary>
    /// Interaction logic for DaySeparator.xaml
    /// </summary>
    [ContentProperty(nameof(Content))]
    public partial class DaySeparator : UserControl
    {
        /// <summary>
        /// Registered without metadata, so the property starts as null.
        /// </summary>
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(nameof(Content), typeof(object), typeof(DaySeparator));
        public DaySeparator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Declared without override, so it hides the Content inherited from UserControl and reads
        /// and writes its own ContentProperty instead.
        /// </summary>
        public object Content
        {
            get => GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
    }
}
