/*
 * Compares the bound value with TrueValue and returns ValueIfTrue on a match, ValueIfFalse
 * otherwise. Converting back restores TrueValue only for ValueIfTrue.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DpWpf.Converters;
#region IValueConverter Implementation

public class ValueSelector<TCompared, TReturned> : IValueConverter
{

    public TCompared TrueValue { get; set; }
    public TReturned ValueIfTrue { get; set; }
    public TReturned ValueIfFalse { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is TCompared boolValue)
        {
            // Equality is tested on the bound value. For PlacementMode with TrueValue Bottom, only
            // Bottom picks ValueIfTrue and every other mode picks ValueIfFalse.
            return boolValue.Equals(TrueValue) ? ValueIfTrue : ValueIfFalse;
        }

        throw new ArgumentOutOfRangeException($"value should be of type {typeof(TCompared)}");
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is TReturned visValue)
        {
            // Any other returned value maps back to default(TCompared), which for an enum is the
            // member whose number is 0.
            return visValue.Equals(ValueIfTrue) ? TrueValue : default;
        }

        throw new ArgumentOutOfRangeException($"value should be of type {typeof(TReturned)}");
    }

    #endregion
}
