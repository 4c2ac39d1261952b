/*
 * Applies one arithmetic operation, chosen by the Operation property, between the bound double and
 * a double ConverterParameter. Converting back applies the inverse operation with the same
 * parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DpWpf.Converters;

[ValueConversion(typeof(double), typeof(double))]
public class OperationConverter : IValueConverter
{
    #region IValueConverter Implementation

    /// <summary>
    /// Only Add, Subtract, Multiply and Divide are handled; any other value of the enum throws in
    /// both directions.
    /// </summary>
    public eOperation Operation { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is Double doubleValue)
        {
            // The parameter must already be a double. A parameter written as plain text in XAML,
            // such as "10", arrives as a string, fails this check and falls through to the
            // exception below.
            if (parameter is Double doubleParameter)
            {
                switch (this.Operation)
                {
                    case eOperation.Add:
                        return doubleValue + doubleParameter;
                    case eOperation.Subtract:
                        return doubleValue - doubleParameter;
                    case eOperation.Multiply:
                        return doubleValue * doubleParameter;
                    case eOperation.Divide:
                        // Double division doesn't throw on zero: 5 / 0 gives positive infinity and
                        // 0 / 0 gives NaN.
                        return doubleValue / doubleParameter;
                    default:
                        throw new ArgumentOutOfRangeException(
                            $"unknown value for enume {typeof(eOperation)} => {Operation}");
                }
            }
        }

        // Reached when either the value or the parameter is not a double.
        throw new ArgumentOutOfRangeException($"value should be of type {typeof(Double)}");
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is Double doubleValue)
        {
            if (parameter is Double doubleParameter)
            {
                switch (this.Operation)
                {
                    case eOperation.Add:
                        // Each branch undoes its Convert counterpart; with Add and parameter 10,
                        // 25 converts to 35 and 35 converts back to 25.
                        return doubleValue - doubleParameter;
                    case eOperation.Subtract:
                        return doubleValue + doubleParameter;
                    case eOperation.Multiply:
                        // With parameter 0 this yields NaN or infinity, since the forward product
                        // of 0 lost the original value.
                        return doubleValue / doubleParameter;
                    case eOperation.Divide:
                        return doubleValue * doubleParameter;
                    default:
                        throw new ArgumentOutOfRangeException(
                            $"unknown value for enume {typeof(eOperation)} => {Operation}");
                }
            }
        }

        throw new ArgumentOutOfRangeException($"value and parameter should be of type {typeof(Double)}");
    }

    #endregion
}
