/*
 * Summary cell shown as white text on red when Value is above zero; at zero or below the base
 * colours apply. While the cell is selected, SelectableValue ignores these overrides and uses its
 * own selected brushes instead.
 */
using System.Windows.Media;

namespace DpWpf.ViewModels.BesoinsRessources.Selectables
{
    public class NonCouvertValue : SummaryValue
    {
        private static readonly SolidColorBrush ValueSuperiorToZeroBackgroundBrush = new(Colors.Red);
        private static readonly SolidColorBrush ValueSuperiorToZeroForegroundBrush = new(Colors.White);
 
        private bool IsValueSuperiorToZero => Value > 0;

        protected override SolidColorBrush DefaultBackground => IsValueSuperiorToZero ? ValueSuperiorToZeroBackgroundBrush : base.DefaultBackground;
        protected override SolidColorBrush DefaultForeground => IsValueSuperiorToZero ? ValueSuperiorToZeroForegroundBrush : base.DefaultForeground;
    }
}
