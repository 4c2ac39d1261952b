/*
 * Formats a DateTime as text with the configured Format pattern and parses text back into a
 * DateTime. Wrong input types and unparsable text throw ArgumentOutOfRangeException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DpWpf.Converters;

[ValueConversion(typeof(DateTime), typeof(string))]
public class DateFromatStringConverter : IValueConverter
{
    #region IValueConverter Implementation

    public String Format { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is DateTime parsedDate)
        {
            // Format goes straight to DateTime.ToString, so a null Format gives the general
            // pattern of the current thread culture, not the culture argument.
            return parsedDate.ToString(this.Format);
        }

        throw new ArgumentOutOfRangeException($"value should be of type {typeof(bool)}");
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is string parsedString)
        {
            // Parsing uses the current culture and its usual formats, not the Format pattern, so a
            // round trip only works when the formatted text is parseable that way.
            if (DateTime.TryParse(parsedString, out DateTime parsedDate))
            {
                return parsedDate;
            }
            else
            {
                throw new ArgumentOutOfRangeException("back conversion impossible for short Time string");
            }
        }

        throw new ArgumentOutOfRangeException($"value should be of type {typeof(string)}");
    }

    #endregion

}
