/*
 * Wraps a LiveCharts WPF chart inside a Windows Forms user control: an ElementHost fills the
 * control under a title label, and the hosted chart is an IGraphe object picked by chart type.
 * ChangeGraphique, or ctlGraphique, which also records the type, must run before series work.
 * Until then _oChart is null: several members return a default, false or null, while AjouterAxeX
 * and AjouterAxeY call straight through. Series are built from generic lists by converting them to
 * typed ChartValues in f_getSerie, then handed to the hosted chart. The title label is refreshed
 * from the chart's title on each paint, and two static reflection helpers inspect collection
 * types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using LiveCharts.Definitions.Series;
using LiveCharts.Wpf;

using TTypeGraphe = LiveCharts.IChartValues;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Implements IGraphe by forwarding most calls to the hosted IGraphe in _oChart, so callers can
    /// use the control like the chart itself.
    /// </summary>
    public class ctlGraphiqueType : UserControl, IGraphe
    {
        
        /// <summary>
        /// The hosted chart, which is also the Child of HoteWPF while set; null before the first
        /// ChangeGraphique, after DechargeGraphique, and after choosing SolidGauge.
        /// </summary>
        private IGraphe _oChart;
        
        private ElementHost _HoteWPF;
        
        private Label _lbl_Titre;

        /// <summary>
        /// Chart type last requested; the values overload of AjouterSerie switches on this field
        /// rather than on the kind of object in _oChart.
        /// </summary>
        private eGraphesTypes _Type;
        
        /// <summary>
        /// Synchronized accessors lock on the control instance for each get and set; the same holds
        /// for lbl_Titre below.
        /// </summary>
        internal virtual ElementHost HoteWPF
        {
            [MethodImpl(MethodImplOptions.Synchronized)] get { return _HoteWPF; }
            [MethodImpl(MethodImplOptions.Synchronized)] set { _HoteWPF = value; }
        }
        
        internal virtual Label lbl_Titre
        {
            [MethodImpl(MethodImplOptions.Synchronized)] get { return _lbl_Titre; }
            [MethodImpl(MethodImplOptions.Synchronized)] set { _lbl_Titre = value; }
        }

        /// <summary>
        /// InitializeComponent creates the host and label that ChangeGraphique and the paint
        /// handler use, so it has to run first; no chart exists until a type is chosen.
        /// </summary>
        public ctlGraphiqueType()
        {
            this.InitializeComponent();
            this._oChart = null;
            this.Paint += ctlGraphique_Paint;
        }

        /// <summary>
        /// Constructeur avec le type de graphique
        /// </summary>
        /// <param name="p_type"></param>
        public void ctlGraphique(eGraphesTypes p_type)
        {
            // Records the type, then builds the matching chart; ChangeGraphique sets _Type again
            // to the same value.
            _Type = p_type;
            ChangeGraphique(p_type);
        }

        public claGraphiqueTitreType Titre
        {
            // With no chart a fresh title object is returned on each call and not stored, so
            // changes made to it reach no chart.
            get
            {
                if (_oChart != null)
                {
                    return (_oChart.Titre);
                }
                else
                {
                    return new claGraphiqueTitreType();
                }
            }
            set
            {
                // Setting a title while no chart is hosted is ignored.
                if (_oChart != null)
                {
                    _oChart.Titre = value;
                }
            }
        }
        public bool AfficherLegendes
        {
            // Reads false whenever no chart is hosted, and the setter is ignored in that case.
            get { return _oChart != null && _oChart.AfficherLegendes; }
            set
            {
                if (_oChart != null)
                {
                    _oChart.AfficherLegendes = value;
                }
            }
        }
        // Type de graphique type
        public object ChangeGraphique(eGraphesTypes p_type)
        {
            // The previous chart is detached from the host before a new one is created, so at most
            // one chart is hosted at a time.
            if (_oChart != null)
            {
                DechargeGraphique();
            }
            
            switch(p_type)
            {
                // Graphique angulaire
                case eGraphesTypes.AngularGauge:
                    _oChart = new claGrapheAngular();
                    break;
                case eGraphesTypes.CartesianChart:
                    _oChart = new claGrapheCartesianType();
                    break;
                case eGraphesTypes.PieChart:
                    _oChart = new claGraphePie();
                    break;
                // SolidGauge creates nothing, leaving _oChart null after the unload above, so the
                // host stays empty.
                case eGraphesTypes.SolidGauge:
                    break;
            }
            
            if (_oChart != null)
            {
                // The chart object must be a WPF UIElement to become the host's child; the cast
                // throws otherwise.
                HoteWPF.Child = (UIElement)_oChart;
            }

            _Type = p_type;

            // Returns true in every case, SolidGauge included.
            return true;
        }
        
        /// <summary>
        /// Déchargement du graphique
        /// </summary>
        public void DechargeGraphique()
        {
            // Clearing the host child removes the chart from display before the reference is
            // dropped.
            HoteWPF.Child = null;
            _oChart = null;
        }
        
        public Axis AjouterAxeX()
        {
            // Forwards directly; with no chart hosted this throws NullReferenceException.
            // AjouterAxeY behaves the same for the Y axis.
            return _oChart.AjouterAxeX();
        }
        public Axis AjouterAxeY()
        {
            return _oChart.AjouterAxeY();
        }
        public event IGraphe.UpdateGrapheEventHandler UpdateGraphe;

        /// <summary>Une série du type donné créée par le graphique, sur des valeurs du type p_TypeDonnees ; null sans graphique.</summary>
        public ISeriesView AjouterSerie(eTypeGraphesSeries p_eTypeSerie, string p_strTitre, [System.Runtime.InteropServices.Optional] ref Type p_TypeDonnees)
        {
            // The null-conditional call returns null without touching p_TypeDonnees when no chart
            // is hosted.
            return _oChart?.AjouterSerie(p_eTypeSerie, p_strTitre, ref p_TypeDonnees);
        }

        /// <summary>
        /// Builds the LiveCharts series here from a generic list, then adds it to the hosted chart.
        /// Returns null when there is no chart, when the values are refused, when the series type
        /// does not fit _Type, or when the chart rejects the series.
        /// </summary>
        public ISeriesView AjouterSerie(eTypeGraphesSeries p_typeSerie, string p_strTitre, object p_Values)
        {
            ISeriesView oSerie = null;

            if (_oChart == null)
            {
                return null;
            }

            // Only generic collections that implement IList are accepted; any other value, including
            // arrays and ArrayList, returns null before a series is built. A null p_Values throws
            // here rather than returning null, because GetType is called on it.
            if (string.Compare(p_Values.GetType().Namespace, "System.Collections.Generic", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0 || !(p_Values is IList))
            {
                return null;
            }

            // Example: with _Type CartesianChart and ColumnSeries, a List<int> holding 3 and 5
            // becomes a ChartValues<int> inside a ColumnSeries with data labels on and the given
            // title. Gauge types and unmatched series types leave oSerie null.
            switch(_Type)
            {
                //Creation du type de séries
                case eGraphesTypes.CartesianChart:
                    switch (p_typeSerie)
                    {
                        // Creation des séries cartésiennes

                        case eTypeGraphesSeries.ColumnSeries:
                            ColumnSeries oColMo = new ColumnSeries();
                            // f_getSerie turns the list into typed ChartValues; every series case
                            // below uses the same conversion.
                            oColMo.Values = f_getSerie((IList)p_Values);
                            oColMo.DataLabels = true;
                            oColMo.Title = p_strTitre;
                            
                            oSerie = oColMo;
                            
                            break;
                        case eTypeGraphesSeries.LineSeries:
                            {
                                LineSeries oLineSerie = new LineSeries();
                                oLineSerie.Values = f_getSerie((IList)p_Values);
                                oLineSerie.DataLabels = true;
                                oLineSerie.Title = p_strTitre;

                                oSerie = (oLineSerie);
                            }
                            break;
                        case eTypeGraphesSeries.OhlcSeries:
                            {
                                OhlcSeries oOhlcSerie = new OhlcSeries();
                                oOhlcSerie.Values = f_getSerie((IList)p_Values);
                                oOhlcSerie.DataLabels = true;
                                oOhlcSerie.Title = p_strTitre;

                                oSerie = (oOhlcSerie);
                            }
                            break;
                        case eTypeGraphesSeries.ScatterSeries:
                            {
                                ScatterSeries oScatterSerie = new ScatterSeries();
                                oScatterSerie.Values = f_getSerie((IList)p_Values);
                                oScatterSerie.DataLabels = true;
                                oScatterSerie.Title = p_strTitre;

                                oSerie = (oScatterSerie);
                            }
                            break;
                        case eTypeGraphesSeries.StackedAreaSeries:
                            {
                                StackedAreaSeries oStackedAreaSerie = new StackedAreaSeries();
                                oStackedAreaSerie.Values = f_getSerie((IList)p_Values);
                                oStackedAreaSerie.DataLabels = true;
                                oStackedAreaSerie.Title = p_strTitre;

                                oSerie = (oStackedAreaSerie);
                            }
                            break;
                        case eTypeGraphesSeries.StackedColumnSeries:
                            {
                                StackedColumnSeries oStackedSerie = new StackedColumnSeries();
                                oStackedSerie.Values = f_getSerie((IList)p_Values);
                                // StackMode.Values stacks the raw values rather than their
                                // percentages of the total.
                                oStackedSerie.StackMode = LiveCharts.StackMode.Values;
                                oStackedSerie.DataLabels = true;
                                oStackedSerie.Title = p_strTitre;

                                oSerie = (oStackedSerie);
                            }
                            break;
                        case eTypeGraphesSeries.StackedRowSeries:
                            {
                                // StackedRowSeries is built without a StackMode setting, so it
                                // uses the default stack mode.
                                StackedRowSeries oStackedReSerie = new StackedRowSeries();
                                oStackedReSerie.Values = f_getSerie((IList)p_Values);
                                oStackedReSerie.DataLabels = true;
                                oStackedReSerie.Title = p_strTitre;

                                oSerie = (oStackedReSerie);
                            }

                            break;
                    }
                    break;
                case eGraphesTypes.PieChart:
                     // For a pie chart only a PieSeries is built from the values and added to
                     // the hosted chart; any other series type gives null.
                     if (p_typeSerie == eTypeGraphesSeries.PieSeries)
                     {
                         PieSeries oPieSerie = new PieSeries();
                         oPieSerie.Values = f_getSerie((IList)p_Values);
                         oPieSerie.DataLabels = true;
                         oPieSerie.Title = p_strTitre;

                         oSerie = (oPieSerie);
                     }
                    break;
                case eGraphesTypes.AngularGauge:
                    break;
                case eGraphesTypes.SolidGauge:
                    break;
            }

            // A null oSerie skips the add and returns null; otherwise the hosted chart's own
            // AjouterSerie decides whether the series is kept.
            if (( oSerie != null) && (!_oChart.AjouterSerie(oSerie)))
            {
                return null;
            }
            else
            {
                return (oSerie);
            }
        }
        /// <summary>
        /// Copies a list into a ChartValues whose element type follows the runtime type of the
        /// first item; types other than the ten checked use ChartValues&lt;object&gt;. Null or
        /// empty input gives an empty ChartValues&lt;object&gt;.
        /// </summary>
        private TTypeGraphe f_getSerie(IList p_Values)
        {
            TTypeGraphe oValeurReturn = null;
            
            if (p_Values == null)
            {
                return (new LiveCharts.ChartValues<object>());
            }

            if (p_Values.Count == 0)
            {
                return (new LiveCharts.ChartValues<object>());
            }
            
            // Only the first item is inspected, and a null first item throws on GetType. Example:
            // a List<object> holding 2.5 then 4.0 yields a ChartValues<double> with both values.
            Type typeValue = p_Values[0].GetType();
            
            if (typeValue == typeof(int))
            {
                oValeurReturn = new LiveCharts.ChartValues<int>();
            }
            else if (typeValue == typeof(double))
            {
                oValeurReturn = new LiveCharts.ChartValues<double>();
            }
            else if (typeValue == typeof(string))
            {
                oValeurReturn = new LiveCharts.ChartValues<string>();
            }
            else if (typeValue == typeof(bool))
            {
                oValeurReturn = new LiveCharts.ChartValues<bool>();
            }
            else if (typeValue == typeof(decimal))
            {
                oValeurReturn = new LiveCharts.ChartValues<decimal>();
            }
            else if (typeValue == typeof(long))
            {
                oValeurReturn = new LiveCharts.ChartValues<long>();
            }
            else if (typeValue == typeof(short))
            {
                oValeurReturn = new LiveCharts.ChartValues<short>();
            }
            else if (typeValue == typeof(ushort))
            {
                oValeurReturn = new LiveCharts.ChartValues<ushort>();
            }
            else if (typeValue == typeof(ulong))
            {
                oValeurReturn = new LiveCharts.ChartValues<ulong>();
            }
            else if (typeValue == typeof(uint))
            {
                oValeurReturn = new LiveCharts.ChartValues<uint>();
            }
            else
            {
                oValeurReturn = new LiveCharts.ChartValues<object>();
            }

            if (oValeurReturn != null)
            {
                // Items are added in list order through the non-generic Add of IChartValues.
                foreach (Object oValue in p_Values)
                {
                    oValeurReturn.Add(oValue);
                }
            }

            return (oValeurReturn);
        }
        /// <summary>
        /// Exceptions from the hosted chart are caught and reported as false, the same result as
        /// when no chart is hosted.
        /// </summary>
        public bool AjouterSerie(LiveCharts.Definitions.Series.ISeriesView p_Serie)
        {
            try
            {
                if (_oChart != null)
                {
                    _oChart.AjouterSerie(p_Serie);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return(true);
        }
        /// <summary>
        /// ajout d'une valeur a une série
        /// </summary>
        /// <param name="p_numSerie">numero de la serie si la ligne n'est pas définie</param>
        /// <param name="p_valeur"></param>
        /// <returns></returns>
        public object AjouterValeurSerie(int p_numSerie, object p_valeur)
        {
            try
            {
                if (_oChart != null)
                {
                    _oChart.AjouterValeurSerie(p_numSerie, p_valeur);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return (true);

        }
        /// <summary>
        /// True for a non-generic IList or for any type implementing IList&lt;T&gt;; the interface
        /// loop covers generic lists that do not also implement IList. A null type throws
        /// ArgumentNullException.
        /// </summary>
        public static bool IsList(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            if (typeof(IList).IsAssignableFrom(type))
            {
                return true;
            }

            foreach (Type @interface in type.GetInterfaces())
            {
                if (@interface.IsGenericType)
                {
                    if (typeof(IList<>) == @interface.GetGenericTypeDefinition())
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Finds a collection's element type by trying, in order: the IEnumerable&lt;T&gt;
        /// argument, DictionaryEntry for IDictionary, a typed int indexer named Item, a typed
        /// one-argument Add, then object for any IEnumerable. Returns null for types that are not
        /// enumerable.
        /// </summary>
        public static Type GetCollectionElementType(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            Type elementType = typeof(IEnumerable<>);

            // Generic collections stop here: List<string> gives string, Dictionary<int, string>
            // gives KeyValuePair<int, string>, and string itself gives char.
            foreach (Type @interface in type.GetInterfaces())
            {
                if (@interface.IsGenericType)
                {
                    if (@interface.GetGenericTypeDefinition() == elementType)
                    {
                        return @interface.GetGenericArguments()[0];
                    }
                }
            }

            // Reached only by dictionaries without a generic IEnumerable<T>, such as Hashtable.
            if (typeof(IDictionary).IsAssignableFrom(type))
            {
                return typeof(DictionaryEntry);
            }

            // Item properties typed object are skipped. An ArrayList therefore passes this check
            // and the Add check, whose parameter is also object, and ends at the IEnumerable case
            // with object.
            if (typeof(IList).IsAssignableFrom(type))
            {
                foreach (PropertyInfo propertyInfo in type.GetProperties())
                {
                    if (string.Compare("Item", propertyInfo.Name, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && typeof(object) != propertyInfo.PropertyType)
                    {
                        ParameterInfo[] ndxParams = propertyInfo.GetIndexParameters();

                        if (1 == ndxParams.Length && typeof(int) == ndxParams[0].ParameterType)
                        {
                            return propertyInfo.PropertyType;
                        }
                    }
                }
            }

            if (typeof(ICollection).IsAssignableFrom(type))
            {
                foreach (MethodInfo methodInfo in type.GetMethods())
                {
                    // Name matching here and above ignores case, width and kana type under the
                    // current culture.
                    if (string.Compare("Add", methodInfo.Name, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        ParameterInfo[] parameters = methodInfo.GetParameters();

                        if (1 == parameters.Length && typeof(object) != parameters[0].ParameterType)
                        {
                            return parameters[0].ParameterType;
                        }
                    }
                }
            }

            if (typeof(IEnumerable).IsAssignableFrom(type))
            {
                return typeof(object);
            }

            return null;
        }

        /// <summary>
        /// Keeps the label in step with the chart title at each repaint; with no chart or no title
        /// the label keeps its previous text.
        /// </summary>
        private void ctlGraphique_Paint(object sender, PaintEventArgs e)
        {
            if ((this._oChart != null) && this._oChart.Titre != null)
            {
                this.lbl_Titre.Text = this._oChart.Titre.Titre;
            }
        }

        /// <summary>
        /// The host is added before the label. WinForms docks the later-added Top label first, so
        /// the Fill host takes the space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this._HoteWPF = new ElementHost();
            this._lbl_Titre = new Label();
            this.SuspendLayout();
            // 
            // _HoteWPF
            // 
            this._HoteWPF.Dock = DockStyle.Fill;
            this._HoteWPF.Location = new System.Drawing.Point(0, 25);
            this._HoteWPF.Name = "_HoteWPF";
            this._HoteWPF.Size = new System.Drawing.Size(647, 281);
            this._HoteWPF.TabIndex = 0;
            this._HoteWPF.Text = "ElementHost1";
            this._HoteWPF.Child = null;
            // 
            // _lbl_Titre
            // 
            this._lbl_Titre.Dock = DockStyle.Top;
            this._lbl_Titre.Location = new System.Drawing.Point(0, 0);
            this._lbl_Titre.Name = "_lbl_Titre";
            this._lbl_Titre.Size = new System.Drawing.Size(647, 25);
            this._lbl_Titre.TabIndex = 1;
            this._lbl_Titre.Text = "Label1";
            this._lbl_Titre.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ctlGraphiqueType
            // 
            this.Controls.Add(this._HoteWPF);
            this.Controls.Add(this._lbl_Titre);
            this.Name = "ctlGraphique";
            this.Size = new System.Drawing.Size(647, 306);
            this.ResumeLayout(false);
        }

    }
}
