/*
 * Maps a bool to one of two configurable values of any type, and maps a value of that type back to
 * a bool. DoubleValueSelector fixes that type to double.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DpWpf.Converters;
#region IValueConverter Implementation

public class BoolValueSelector<T> : IValueConverter
{
    public T ValueIfTrue { get; set; }
    public T ValueIfFalse { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is bool boolValue)
        {
            return boolValue ? ValueIfTrue : ValueIfFalse;
        }

        // Null or any non-bool input throws instead of falling back to a default.
        throw new ArgumentOutOfRangeException($"value should be of type {typeof(bool)}");
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is T visValue)
        {
            // Only a value equal to ValueIfTrue gives true; any other T, including ValueIfFalse,
            // gives false.
            return visValue.Equals(ValueIfTrue);
        }

        throw new ArgumentOutOfRangeException($"value should be of type {typeof(T)}");
    }

    #endregion
}

/// <summary>
/// A non-generic subclass, so the converter can be declared in XAML without type arguments.
/// </summary>
[ValueConversion(typeof(bool), typeof(double))]
public class DoubleValueSelector : BoolValueSelector<double>
{ }
