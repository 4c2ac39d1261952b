/*
 * Summary cell whose unselected background turns a fixed blue when Value is above zero; a Value of
 * zero or below keeps the base brush.
 */
using System.Windows.Media;

namespace DpWpf.ViewModels.BesoinsRessources.Selectables
{
    public class AffecteValue : SummaryValue
    {
        private static readonly SolidColorBrush IsAffecteBackgroundBrush = new(Color.FromRgb(0, 176, 240));

        private bool IsAffecte => Value > 0;

        protected override SolidColorBrush DefaultBackground => IsAffecte ? IsAffecteBackgroundBrush : base.DefaultBackground;
    }

}
