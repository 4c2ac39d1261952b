// Stand-in for the chart library LiveCharts (WPF part): written from the program's callers
// (004 claGraphe.cs, claGraphePie.cs, claGrapheAngular.cs, ctlGraphiqueType.cs, frmGraphique.cs). Only the types and members they name.
// Compile only: WPF does not run here.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LiveCharts.Definitions.Series;

namespace LiveCharts.Wpf
{
    /// <summary>A chart on two axes: the axes and series it is given.</summary>
    public class CartesianChart : UserControl
    {
        public List<Axis> AxisX { get; } = new List<Axis>();
        public List<Axis> AxisY { get; } = new List<Axis>();
        public SeriesCollection Series { get; set; } = new SeriesCollection();
    }

    /// <summary>A pie: one slice per series.</summary>
    public class PieChart : UserControl
    {
        public SeriesCollection Series { get; set; } = new SeriesCollection();
    }

    /// <summary>A dial whose needle shows one value.</summary>
    public class AngularGauge : UserControl
    {
        public double Value { get; set; }
    }

    public class Axis : FrameworkElement
    {
        public IList<string> Labels { get; set; }
        public bool ShowLabels { get; set; } = true;
        public double MaxRange { get; set; } = double.PositiveInfinity;
        public Separator Separator { get; set; } = new Separator();
    }

    /// <summary>The step between two lines of an axis' grid.</summary>
    public class Separator : FrameworkElement
    {
        public double Step { get; set; } = double.NaN;
    }

    public abstract class Series : FrameworkElement, ISeriesView
    {
        public IChartValues Values { get; set; }
        public string Title { get; set; }
        public bool DataLabels { get; set; }
        public Brush Fill { get; set; }
    }

    public class LineSeries : Series
    {
        public double LineSmoothness { get; set; } = 0.7;
    }

    public class ColumnSeries : Series { }
    public class RowSeries : Series { }
    public class PieSeries : Series { }
    public class OhlcSeries : Series { }
    public class ScatterSeries : Series { }

    public class StackedAreaSeries : Series
    {
        public StackMode StackMode { get; set; }
    }

    public class StackedColumnSeries : Series
    {
        public StackMode StackMode { get; set; }
        public double ColumnPadding { get; set; } = 2;
    }

    public class StackedRowSeries : Series
    {
        public StackMode StackMode { get; set; }
    }
}
