/*
 * Summary cell whose unselected background turns green when Value is positive; a Value of 0 or
 * less keeps the base transparent background.
 */
using System.Windows.Media;

namespace DpWpf.ViewModels.BesoinsRessources.Selectables
{
    public class SoldeValue : SummaryValue
    {

        private static readonly SolidColorBrush IsSoldeBackgroundBrush = new(Color.FromRgb(146,208,80));
        private bool IsSolde => Value > 0;

        protected override SolidColorBrush DefaultBackground => IsSolde ? IsSoldeBackgroundBrush : base.DefaultBackground;
    }
}
