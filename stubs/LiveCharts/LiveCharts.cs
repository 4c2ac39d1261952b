// Stand-in for the chart library LiveCharts (core part): written from the program's callers
// (004 claGraphe.cs, ctlGraphiqueType.cs, frmGraphique.cs). Only the types and members they name.
// Compile only: the charts are WPF and WPF does not run here.
using System;
using System.Collections;
using System.Collections.Generic;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    /// <summary>The values of one series, held in a plain list.</summary>
    public interface IChartValues : IList
    {
    }

    public class ChartValues<T> : List<T>, IChartValues
    {
    }

    /// <summary>The series shown by a chart, in order.</summary>
    public class SeriesCollection : List<ISeriesView>
    {
    }

    public enum StackMode
    {
        Values,
        Percentage
    }
}

namespace LiveCharts.Definitions.Series
{
    public interface ISeriesView
    {
        IChartValues Values { get; set; }
        string Title { get; set; }
        bool DataLabels { get; set; }
    }
}

namespace LiveCharts.Defaults
{
    public class ObservableValue
    {
        public ObservableValue(double value) { Value = value; }
        public double Value { get; set; }
    }

    public class ObservablePoint
    {
        public ObservablePoint(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class ScatterPoint : ObservablePoint
    {
        public ScatterPoint(double x, double y, double weight) : base(x, y) { Weight = weight; }
        public double Weight { get; set; }
    }

    public class DateTimePoint
    {
        public DateTimePoint(DateTime dateTime, double value) { DateTime = dateTime; Value = value; }
        public DateTime DateTime { get; set; }
        public double Value { get; set; }
    }

    public class GanttPoint
    {
        public GanttPoint(double startPoint, double endPoint) { StartPoint = startPoint; EndPoint = endPoint; }
        public double StartPoint { get; set; }
        public double EndPoint { get; set; }
    }

    public class HeatPoint
    {
        public HeatPoint(double x, double y, double weight) { X = x; Y = y; Weight = weight; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Weight { get; set; }
    }

    public class OhlcPoint
    {
        public OhlcPoint(double open, double high, double low, double close)
        {
            Open = open; High = high; Low = low; Close = close;
        }
        public double Open { get; set; }
        public double High { get; set; }
        public double Low { get; set; }
        public double Close { get; set; }
    }
}
