/*
 * Shows an element for true, collapses it for false, and maps Visibility back to bool.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DpWpf.Converters;

[ValueConversion(typeof(bool), typeof(Visibility))]
public class TrueToVisibleConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is bool boolValue)
        {
            if (boolValue) return Visibility.Visible;

            // Collapsed rather than Hidden, so a false value also frees the element's layout
            // space.
            return Visibility.Collapsed;
        }

        // Non-bool input, including null, throws.
        throw new ArgumentOutOfRangeException($"value should be of type {typeof(bool)}");
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is Visibility visValue)
        {
            // Both Hidden and Collapsed convert back to false.
            return visValue == Visibility.Visible;
        }

        throw new ArgumentOutOfRangeException($"value should be of type {typeof(Visibility)}");
    }
}
