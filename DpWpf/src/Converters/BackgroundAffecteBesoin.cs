/*
 * Picks a background brush for a resource-availability cell in a one-way binding. A selected cell
 * gets a darker blue, and a cell whose Affectes count is above zero gets a lighter blue.
 * Everything else is transparent, including values of any other type.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using DirectPlanning;

namespace DpWpf.Converters;

public class BackgroundAffecteBesoin : IValueConverter
{
    /// <summary>
    /// One instance of this brush is shared by every assigned cell, while the selected-cell brush
    /// is created anew on each call.
    /// </summary>
    private readonly SolidColorBrush _blueBrush = new SolidColorBrush(Color.FromRgb(0, 176, 240));

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is claDataDisponibilitesRessource cellDisponibility)
        {
            // Selection is checked first, so a cell that is both selected and assigned shows the
            // selection colour.
            if (cellDisponibility.ValueCell.IsSelected)
            {
                return new SolidColorBrush(Color.FromRgb(0, 120, 215));
            }
            // Any value of Affectes above 0 counts as assigned.
            if (cellDisponibility.Affectes > 0)
            {
                return _blueBrush;
            }
            else
            {
                return Brushes.Transparent;
            }
        }
        else return Brushes.Transparent;
    }

    /// <summary>
    /// Always throws, so the converter can only be used in bindings that never write back.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new InvalidOperationException("IsNullConverter can only be used OneWay.");
    }
}
