/*
 * Closes ValueSelector over PlacementMode and double, so one chosen placement selects one of two
 * numbers.
 */
using System;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace DpWpf.Converters;

[ValueConversion(typeof(PlacementMode), typeof(Double))]
public class PlacementValueSelector : ValueSelector<PlacementMode, Double>, IValueConverter
{ }
