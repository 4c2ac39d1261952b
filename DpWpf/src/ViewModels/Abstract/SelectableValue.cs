/*
 * Base for selectable cells whose brushes follow their selection. A selected cell always shows
 * white text on a fixed blue background. An unselected cell uses DefaultBackground and
 * DefaultForeground, which subclasses override to colour themselves by value.
 */
using System.Windows.Media;
using CommunityToolkit.Mvvm.ComponentModel;
using DpWpf.Interfaces;

namespace DpWpf.ViewModels.Abstract
{
    public abstract class SelectableValue : ObservableObject, ISelectableCell
    {
        /// <summary>
        /// These brushes are static, so every cell shares the same instances.
        /// </summary>
        private static readonly SolidColorBrush DefaultForegroundSelectedBrush = new(Colors.White);
        private static readonly SolidColorBrush DefaultBackgroundSelectedBrush = new(Color.FromRgb(0, 120, 215));
        private static readonly SolidColorBrush DefaultForegroundBrush = new(Colors.Black);
        private static readonly SolidColorBrush DefaultBackgroundBrush = new(Colors.Transparent);

        public bool _isSelected;

        protected virtual SolidColorBrush DefaultBackground => DefaultBackgroundBrush;
        protected virtual SolidColorBrush DefaultForeground => DefaultForegroundBrush;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Background and Foreground are computed from IsSelected, so their notifications
                // are raised here, and only when the value actually changes.
                if (SetProperty(ref _isSelected, value, nameof(IsSelected)))
                {
                    OnPropertyChanged(nameof(Background));
                    OnPropertyChanged(nameof(Foreground));
                }
            }
        }

        public virtual SolidColorBrush Background => IsSelected ? DefaultBackgroundSelectedBrush : DefaultBackground;

        public virtual SolidColorBrush Foreground => IsSelected ? DefaultForegroundSelectedBrush : DefaultForeground;
    }
}
