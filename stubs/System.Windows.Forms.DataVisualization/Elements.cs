// Stand-in for the chart library System.Windows.Forms.DataVisualization.Charting (Mono's build of it is an
// empty shell that throws on every area, series and point): written from the program's callers (004 CtlChart,
// frmHistogrammeCharge, frmOrdonnancementV3, frmOrdonnancementBPv3). This file: the chart's elements (areas
// and their axes, series and their points, legends, titles, annotations), kept and queryable; Chart.cs
// draws them.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Point, Bubble, Line, Spline, StepLine, FastLine, Bar, StackedBar, StackedBar100, Column,
        StackedColumn, StackedColumn100, Area, SplineArea, StackedArea, StackedArea100, Pie, Doughnut, Pyramid, Funnel
    }

    public enum MarkerStyle { None, Square, Circle, Cross }
    /// <summary>None: the series take the chart's PaletteCustomColors in turn; Default: the stand-in's own colours.</summary>
    public enum ChartColorPalette { Default, None }
    public enum Docking { Right, Top }
    public enum ChartDashStyle { NotSet, Dot, Solid }
    public enum GradientStyle { None, LeftRight, TopBottom }
    public enum LightStyle { Simplistic, Realistic }
    public enum TextOrientation { Auto, Horizontal }
    public enum TickMarkStyle { OutsideArea, InsideArea }
    public enum ChartValueType { Auto, DateTime }
    public enum AxisType { Primary, Secondary }
    public enum PointSortOrder { Ascending, Descending }
    public enum ChartElementType { Nothing, PlottingArea, DataPoint }

    /// <summary>An element that belongs to a chart once added to one of its collections, and is found there by name.</summary>
    public abstract class ChartNamedElement
    {
        public string Name { get; set; } = "";
        internal Chart Chart { get; set; }
        internal void Modifie() { Chart?.Invalidate(); }
    }

    /// <summary>A chart's collection of named elements: an element added without a name gets the first free one of its kind ("ChartArea1", "Series2" ...).</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart _oChart;
        private readonly string _strPrefixe;

        internal ChartNamedElementCollection(Chart p_oChart, string p_strPrefixe)
        {
            _oChart = p_oChart;
            _strPrefixe = p_strPrefixe;
        }

        public T this[string name] => this.FirstOrDefault(e => e.Name == name);

        public int IndexOf(string name) => this.ToList().FindIndex(e => e.Name == name);

        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                int i = 1;
                while (IndexOf(_strPrefixe + i) >= 0)
                    i++;
                item.Name = _strPrefixe + i;
            }
            item.Chart = _oChart;
            base.InsertItem(index, item);
            _oChart?.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            _oChart?.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
                item.Chart = null;
            base.ClearItems();
            _oChart?.Invalidate();
        }
    }

    /// <summary>A place in the chart, in percent of its width and height.</summary>
    public class ElementPosition
    {
        public ElementPosition(float x, float y, float width, float height)
        {
            X = x; Y = y; Width = width; Height = height;
        }
        internal float X { get; }
        internal float Y { get; }
        internal float Width { get; }
        internal float Height { get; }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public bool IsRightAngleAxes { get; set; } = true;
        public LightStyle LightStyle { get; set; } = LightStyle.Simplistic;
        public int Rotation { get; set; } = 30;
        public int Perspective { get; set; }
        public int Inclination { get; set; } = 30;
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public string Format { get; set; } = "";
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    public class TickMark : Grid
    {
        public TickMarkStyle TickMarkStyle { get; set; } = TickMarkStyle.OutsideArea;
    }

    public class CustomLabel
    {
        public string Text { get; set; } = "";
        /// <summary>Where on the axis the label stands.</summary>
        internal double Position { get; set; }
        /// <summary>Set for the labels the chart writes itself at each drawing (the Customize event may change them).</summary>
        internal bool Automatique { get; set; }
    }

    public class CustomLabelsCollection : Collection<CustomLabel> { }

    /// <summary>
    /// An axis of an area: its scale is the one given (Minimum, Maximum, Interval) or, where NaN or 0, the one the
    /// chart works out from the series at each drawing, which these properties then read.
    /// </summary>
    public class Axis
    {
        private double _dblMinimum = double.NaN;
        private double _dblMaximum = double.NaN;
        internal double MinimumCalcule = double.NaN;
        internal double MaximumCalcule = double.NaN;
        internal double IntervalleCalcule;

        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8f);
        public Color TitleForeColor { get; set; } = Color.Black;
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Grid MajorGrid { get; set; } = new Grid();
        public TickMark MinorTickMark { get; set; } = new TickMark { Enabled = false };
        public double Interval { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();

        public double Minimum
        {
            get { return double.IsNaN(_dblMinimum) ? MinimumCalcule : _dblMinimum; }
            set { _dblMinimum = value; }
        }

        public double Maximum
        {
            get { return double.IsNaN(_dblMaximum) ? MaximumCalcule : _dblMaximum; }
            set { _dblMaximum = value; }
        }

        internal bool MinimumDonne => !double.IsNaN(_dblMinimum);
        internal bool MaximumDonne => !double.IsNaN(_dblMaximum);
        internal double Intervalle => Interval > 0 ? Interval : IntervalleCalcule;
    }

    public class ChartArea : ChartNamedElement
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackSecondaryColor { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
    }

    public class Legend : ChartNamedElement
    {
        public string DockedToChartArea { get; set; } = "NotSet";
        public Docking Docking { get; set; } = Docking.Right;
        public bool IsDockedInsideChartArea { get; set; } = true;
        public int BorderWidth { get; set; } = 1;
        public Color BorderColor { get; set; } = Color.Empty;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.NotSet;
        /// <summary>Null: the legend stands docked above its area.</summary>
        public ElementPosition Position { get; set; }
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackSecondaryColor { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public string DockedToChartArea { get; set; } = "NotSet";
        public bool IsDockedInsideChartArea { get; set; } = true;
    }

    /// <summary>Named custom properties of a series or point ("PointWidth", "Exploded" ...), read and written as text.</summary>
    public abstract class DataPointCustomProperties : ChartNamedElement
    {
        private readonly Dictionary<string, string> _Proprietes = new Dictionary<string, string>();

        public string this[string name]
        {
            get { return _Proprietes.TryGetValue(name, out string s) ? s : null; }
            set { _Proprietes[name] = value; Modifie(); }
        }

        public string Label { get; set; } = "";
        public Color LabelBorderColor { get; set; } = Color.Empty;
        public int LabelBorderWidth { get; set; } = 1;
        public ChartDashStyle LabelBorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public Color Color { get; set; } = Color.Empty;
        public string LegendText { get; set; } = "";
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public int BorderWidth { get; set; } = 1;

        internal double Propriete(string name, double p_dblDefaut)
        {
            return double.TryParse(this[name], NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : p_dblDefaut;
        }
    }

    public class DataPoint : DataPointCustomProperties
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = { 0d };
        public string AxisLabel { get; set; } = "";
        internal Series Series { get; set; }

        /// <summary>The label as drawn: #VALY, #VALX, #AXISLABEL and #PERCENT replaced, with the format between braces.</summary>
        internal string TexteEtiquette(string p_strModele, double p_dblTotal)
        {
            string s = p_strModele;
            s = Remplacer(s, "#VALY", YValues[0]);
            s = Remplacer(s, "#PERCENT", p_dblTotal == 0 ? 0 : YValues[0] / p_dblTotal);
            s = Remplacer(s, "#VALX", XValue);
            s = Remplacer(s, "#VAL", YValues[0]);
            return s.Replace("#AXISLABEL", AxisLabel);
        }

        private static string Remplacer(string p_strTexte, string p_strMot, double p_dblValeur)
        {
            int i;
            while ((i = p_strTexte.IndexOf(p_strMot, StringComparison.Ordinal)) >= 0)
            {
                int fin = i + p_strMot.Length;
                string format = "";
                if (fin < p_strTexte.Length && p_strTexte[fin] == '{')
                {
                    int ferme = p_strTexte.IndexOf('}', fin);
                    if (ferme > fin)
                    {
                        format = p_strTexte.Substring(fin + 1, ferme - fin - 1);
                        fin = ferme + 1;
                    }
                }
                p_strTexte = p_strTexte.Substring(0, i) + p_dblValeur.ToString(format) + p_strTexte.Substring(fin);
            }
            return p_strTexte;
        }
    }

    /// <summary>The points of a series. A point added with a text X is a category: its X is its rank from 1, its text the axis label.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series _oSerie;

        internal DataPointCollection(Series p_oSerie) { _oSerie = p_oSerie; }

        public int AddY(double yValue)
        {
            Add(new DataPoint { XValue = Count + 1, YValues = new[] { yValue } });
            return Count - 1;
        }

        public int AddXY(object xValue, params object[] yValue)
        {
            var oPoint = new DataPoint { YValues = yValue.Select(Valeur).ToArray() };
            if (xValue is string s)
            {
                oPoint.XValue = Count + 1;
                oPoint.AxisLabel = s;
            }
            else
            {
                oPoint.XValue = Valeur(xValue);
            }
            Add(oPoint);
            return Count - 1;
        }

        private static double Valeur(object o)
        {
            if (o is DateTime d)
                return d.ToOADate();
            return o == null || o is DBNull ? 0 : Convert.ToDouble(o, CultureInfo.CurrentCulture);
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Series = _oSerie;
            item.Chart = _oSerie.Chart;
            base.InsertItem(index, item);
            _oSerie.Modifie();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _oSerie.Modifie();
        }
    }

    public class Series : DataPointCustomProperties
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public DataPointCollection Points { get; }
    }

    public class Annotation : ChartNamedElement
    {
        public string Text { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
        public string ClipToChartArea { get; set; } = "NotSet";
        public DataPoint AnchorDataPoint { get; set; }
        public double Y { get; set; } = double.NaN;
        /// <summary>How far above its anchor the annotation stands, in percent of the chart's height.</summary>
        public double AnchorOffsetY { get; set; }
    }

    public class RectangleAnnotation : Annotation { }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; } = ChartElementType.Nothing;
        public Series Series { get; internal set; }
        public int PointIndex { get; internal set; } = -1;
    }
}
