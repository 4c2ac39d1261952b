/*
 * Provides display items for summary lists: a selectable value with a date and colours, an
 * optional typed content, and a shared separator marker.
 */
using DpWpf.MVVM;
using System;
using System.Windows.Media;

namespace DpWpf.ViewModels.Shared
{
    public class Item : ObservableObject, IItem
    {
        /// <summary>
        /// Static brushes are shared by every Item. Selection shows white text on a blue background
        /// whatever brushes were assigned.
        /// </summary>
        private static readonly SolidColorBrush DefaultForegroundSelectedBrush = new(Colors.White);
        private static readonly SolidColorBrush DefaultBackgroundSelectedBrush = new(Color.FromRgb(0, 120, 215));

        private object? _value;
        public bool IsSeparator => false;
        public virtual bool HasContent => false;
        public object? Value { get => _value; set => _value = value; }

        public DateTime DatePeriod { get; set; }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (SetProperty(ref _isSelected, value))
                {
                    // Foreground and Background depend on IsSelected, so both are notified when it
                    // changes.
                    OnPropertyChanged(nameof(Foreground));
                    OnPropertyChanged(nameof(Background));
                }
            }
        }

        private SolidColorBrush _foreground;
        public SolidColorBrush Foreground
        {
            // The stored brush is returned only while the item is not selected. Assigning a brush
            // raises no notification.
            get => IsSelected ? DefaultForegroundSelectedBrush : _foreground;
            set => _foreground = value;
        }

        private SolidColorBrush _background;
        public SolidColorBrush Background
        {
            get => IsSelected ? DefaultBackgroundSelectedBrush : _background;
            set => _background = value;
        }
    }

    public class Item<T> : Item
        where T : class
    {
        /// <summary>
        /// Reports content only when Content is not null, which lets views choose a template for
        /// it.
        /// </summary>
        public override bool HasContent => Content is not null;
        public T? Content { get; set; }
    }
}
