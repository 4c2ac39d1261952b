/*
 * Wraps a LiveCharts WPF cartesian chart so callers can add axes, create one typed series from an
 * enum and a data type, and then append values to series by index. AjouterSerie with a type picks
 * the series class and its value collection through f_getChartValues, and replaces the chart's
 * series with that one series. The overload taking an ISeriesView and AjouterValeurSerie then work
 * on what it left. A separate title object holds text, font and colours, and every change to it
 * raises its Update event, which claGrapheCartesian forwards to the chart's UpdateGraphe event.
 */
using LiveCharts;
using LiveCharts.Definitions.Series;
using LiveCharts.Wpf;
using System;
using System.Drawing;
using System.Windows.Media;
using Color = System.Drawing.Color;

namespace DirectPlanning.WinLayer
{
    public class claGrapheCartesianType : CartesianChart, IGraphe
    {

        /// <summary>
        /// Setting this stores the given object as is; only a title created by claGrapheCartesian
        /// has its Update forwarded to UpdateGraphe.
        /// </summary>
        public claGraphiqueTitreType Titre
        {
            get
            {
                return _claTitre;
            }
            set
            {
                _claTitre = value;
            }
        }

        /// <summary>
        /// Created with the chart but with no Update handler attached; claGrapheCartesian replaces
        /// it with a hooked one.
        /// </summary>
        private claGraphiqueTitreType _claTitre = new claGraphiqueTitreType();

        private bool _blnAfficheLegendes = false;
        public bool AfficherLegendes
        {
            get
            {
                return _blnAfficheLegendes;
            }
            set
            {
                _blnAfficheLegendes = value;
            }
        }

        public event IGraphe.UpdateGrapheEventHandler UpdateGraphe;

        /// <summary>
        /// An ordinary void method, not a constructor, so it runs only when called: it clears the
        /// legend flag and swaps in a new title whose Update is relayed through f_UpdateTitre.
        /// </summary>
        public void claGrapheCartesian()
        {
            _blnAfficheLegendes = false;
            _claTitre = new claGraphiqueTitreType();
            _claTitre.Update += new claGraphiqueTitreType.UpdateEventHandler(f_UpdateTitre);
        }

        private void f_UpdateTitre()
        {
            // The null-conditional call makes a title change do nothing when no one listens to
            // UpdateGraphe.
            UpdateGraphe?.Invoke();
        }

        /// <summary>
        /// Each call appends a fresh Axis to the chart's X axes and returns it for further setup;
        /// AjouterAxeY does the same for Y.
        /// </summary>
        public Axis AjouterAxeX()
        {
            Axis ax = new Axis();
            base.AxisX.Add(ax);
            return ax;
        }
        public Axis AjouterAxeY()
        {
            Axis ax = new Axis();
            base.AxisY.Add(ax);
            return ax;
        }

        public ISeriesView AjouterSerie(eTypeGraphesSeries p_eTypeSerie, string p_strTitre, [System.Runtime.InteropServices.Optional] ref Type p_TypeDonnees )
        {
            ISeriesView s = null;

            IChartValues values = null;

            // For example, a LineSeries with typeof(int) gets an empty ChartValues<double>.
            values = f_getChartValues(ref p_TypeDonnees);

            switch (p_eTypeSerie)
            {
                case eTypeGraphesSeries.ColumnSeries:
                    // Non-stacked series clear Fill and show data labels.
                    s = new ColumnSeries { Values = values, Fill = null, DataLabels = true, Title = p_strTitre };
                    break;

                case eTypeGraphesSeries.LineSeries:
                    s = new LineSeries { Values = values, Fill = null, DataLabels = true, Title = p_strTitre };
                    break;

                case eTypeGraphesSeries.OhlcSeries:
                    s = new OhlcSeries { Values = values, Fill = null, DataLabels = true, Title = p_strTitre };
                    break;

                case eTypeGraphesSeries.PieSeries:
                    s = new PieSeries { Values = values, Fill = null, DataLabels = true, Title = p_strTitre };
                    break;

                case eTypeGraphesSeries.RowSeries:
                    s = new RowSeries { Values = values, Fill = null, DataLabels = true, Title = p_strTitre };
                    break;

                case eTypeGraphesSeries.ScatterSeries:
                    s = new ScatterSeries { Values = values, Fill = null, DataLabels = true, Title = p_strTitre };
                    break;

                case eTypeGraphesSeries.StackedAreaSeries:
                    // Stacked series ignore the values picked above and always start with an empty
                    // ChartValues<double> stacked by value; they keep the library's default Fill.
                    s = new StackedAreaSeries { Values = new ChartValues<double>(), StackMode = StackMode.Values, DataLabels = true, Title = p_strTitre };
                    break;

                case eTypeGraphesSeries.StackedColumnSeries:
                    s = new StackedColumnSeries { Values = new ChartValues<double>(), StackMode = StackMode.Values, DataLabels = true, Title = p_strTitre };
                    break;

                case eTypeGraphesSeries.StackedRowSeries:
                    s = new StackedRowSeries { Values = new ChartValues<double>(), StackMode = StackMode.Values, DataLabels = true, Title = p_strTitre };
                    break;

                // An unknown enum value leaves s null.
                default:
                    break;
            }
            // Replaces any series already on the chart: afterwards the chart holds just the new
            // series, or no collection at all when s is null, and index 0 in AjouterValeurSerie
            // addresses it.
            base.Series = s == null ? null : new SeriesCollection { s };

            return s;
        }

        /// <summary>
        /// Maps the element type to a value collection. Null, double, decimal, int, long and any
        /// unlisted type all give ChartValues&lt;double&gt;, DateTime gives DateTimePoint, and each
        /// listed LiveCharts point type gives a collection of itself, so a decimal series is backed
        /// by a double collection.
        /// </summary>
        private IChartValues f_getChartValues(ref Type p_TypeDonnes)
        {
            if (p_TypeDonnes == null) return new ChartValues<double>();

            switch (p_TypeDonnes)
            {
                case var type when type == typeof(double) || type == typeof(decimal):
                    return new ChartValues<double>();

                case var type when type == typeof(int) || type == typeof(long):
                    return new ChartValues<double>();

                case var type when type == typeof(LiveCharts.Defaults.OhlcPoint):
                    return new ChartValues<LiveCharts.Defaults.OhlcPoint>();

                case var type when type == typeof(LiveCharts.Defaults.GanttPoint):
                    return new ChartValues<LiveCharts.Defaults.GanttPoint>();

                case var type when type == typeof(DateTime) || type == typeof(DateTime):
                    return new ChartValues<LiveCharts.Defaults.DateTimePoint>();

                case var type when type == typeof(LiveCharts.Defaults.HeatPoint):
                    return new ChartValues<LiveCharts.Defaults.HeatPoint>();

                case var type when type == typeof(LiveCharts.Defaults.ObservableValue):
                    return new ChartValues<LiveCharts.Defaults.ObservableValue>();

                case var type when type == typeof(LiveCharts.Defaults.ObservablePoint):
                    return new ChartValues<LiveCharts.Defaults.ObservablePoint>();

                case var type when type == typeof(LiveCharts.Defaults.ScatterPoint):
                    return new ChartValues<LiveCharts.Defaults.ScatterPoint>();

                default:
                    return new ChartValues<double>();
            }
        }

        /// <summary>
        /// Appends to the collection left by the other AjouterSerie overload, which must have run
        /// first so that Series exists; returns true whenever the add returns.
        /// </summary>
        public bool AjouterSerie(ISeriesView p_Serie)
        {
            base.Series.Add(p_Serie);
            return true;
        }

        /// <summary>Ajoute p_valeur aux valeurs de la série numéro p_numSerie (à partir de 0) ; faux sans cette série.</summary>
        public object AjouterValeurSerie(int p_numSerie, object p_valeur)
        {
            if (base.Series == null || p_numSerie < 0 || p_numSerie >= base.Series.Count)
                return false;
            // The value must fit the element type of that series' collection, for example a
            // DateTimePoint for a DateTime series; the result is a boxed bool, so with two series
            // index 2 returns false.
            base.Series[p_numSerie].Values.Add(p_valeur);
            return true;
        }
    }
    /// <summary>
    /// Holds the title's text and appearance; every setter stores its value and raises Update, even
    /// when the value is unchanged.
    /// </summary>
    public class claGraphiqueTitreType
    {
        public delegate void UpdateEventHandler();
        public event UpdateEventHandler Update;
        private string _strTitre;

        public string Titre
        {
            get => _strTitre;
            set
            {
                _strTitre = value;
                // With no subscribers this does nothing.
                Update?.Invoke();
            }
        }

        private Font _fntTexte;

        public Font Font
        {
            get => _fntTexte;
            set
            {
                _fntTexte = value;
                Update?.Invoke();
            }
        }

        private Color _clrCouleur;

        public Color Couleur
        {
            get => _clrCouleur;
            set
            {
                _clrCouleur = value;
                Update?.Invoke();
            }
        }

        private Color _clrCouleur_Texte;

        public Color CouleurTexte
        {
            get => _clrCouleur_Texte;
            set
            {
                _clrCouleur_Texte = value;
                Update?.Invoke();
            }
        }

        private bool _blnDegrader;

        public bool Degrader
        {
            get => _blnDegrader;
            set
            {
                _blnDegrader = value;
                Update?.Invoke();
            }
        }

        private Color _clrDegrader;

        public Color Couleur_Degrade
        {
            get => _clrDegrader;
            set
            {
                _clrDegrader = value;
                Update?.Invoke();
            }
        }

        /// <summary>
        /// An ordinary method, not a constructor: when called it applies defaults (empty text, the
        /// system default font, light green fill, black text, gradient to white) and raises Update
        /// six times, once per setter.
        /// </summary>
        public void claGraphiqueTitre()
        {
            Titre = string.Empty;
            Font = SystemFonts.DefaultFont;
            Couleur = Color.LightGreen;
            CouleurTexte = Color.Black;
            Degrader = true;
            Couleur_Degrade = Color.White;
        }
    }
}
