/*
 * Builds charts on demand and appends each one to the scrolling flow panel, so every click adds
 * another chart below the earlier ones. The Baton and Courbe buttons are both wired to
 * Button2_Click, which draws a demo chart from fixed numbers. The Machine 2001 button runs
 * Charge_Ressource, which loads a load histogram for resource "2001" over a fixed daily range and
 * plots it. Only the constructor taking a bag and a planning sets the two fields that
 * Charge_Ressource hands to the loader.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer;

public partial class frmGraphique : Form
{
	/// <summary>
	/// Passed by ref to the histogram loader, so the loader can replace it; it stays null when the
	/// parameterless constructor is used.
	/// </summary>
	private claBag _oBag;

	private ClaAppPlanning _oPlanning;

	public frmGraphique()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The ref parameter is copied into the field, so the caller's variable is not updated by later
	/// changes to _oBag.
	/// </summary>
	public frmGraphique(ref claBag p_obag, ClaAppPlanning p_oPlanning)
		: this()
	{
		_oBag = p_obag;
		_oPlanning = p_oPlanning;
	}

	private void Button1_Click(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Two four-point stacked series are drawn against four X labels, so each label matches one
	/// column.
	/// </summary>
	private void Button2_Click(object sender, EventArgs e)
	{
		ctlGraphiqueType graphique = new ctlGraphiqueType();
		graphique.ChangeGraphique(eGraphesTypes.CartesianChart);
		graphique.Titre.Titre = "Mon titr graphique courbe";
		graphique.AjouterSerie(eTypeGraphesSeries.StackedColumnSeries, "Machine 1", new List<double> { 2.0, 4.0, 6.0, 8.0 });
		graphique.AjouterSerie(eTypeGraphesSeries.StackedColumnSeries, "Machine 2", new List<double> { 1.0, 3.0, 5.0, 7.0 });
		LiveCharts.Wpf.Axis axis = graphique.AjouterAxeX();
		string[] labels = new string[4] { "Chrome", "Mozilla", "Opera", "IE" };
		axis.ShowLabels = true;
		axis.Labels = labels;
		axis.UpdateLayout();
		axis = graphique.AjouterAxeY();
		axis.MaxRange = 25.0;
		// Nothing is removed from the panel first, so repeated clicks keep adding charts.
		flp_Graphique.Controls.Add(graphique);
	}

	private void Charge_Ressource()
	{
		claHistoGramme_Charge claHistoGramme_Charge = new claHistoGramme_Charge(ref _oBag, ref _oPlanning);
		// If loading fails, the method returns before creating the chart, so nothing is added to
		// the panel.
		if (!claHistoGramme_Charge.Charge_Histogramme_Ressource("2001", eHistogramme_echelle.Jour, new DateTime(2016, 4, 4), new DateTime(2016, 4, 11)))
		{
			return;
		}
		ctlGraphiqueType ctlGraphiqueType = new ctlGraphiqueType();
		List<double> listDispo = new List<double>();
		List<double> listCharge = new List<double>();
		List<double> listChargeAPlanifier = new List<double>();
		List<double> listSurcharge = new List<double>();
		List<double> listCapacite = new List<double>();
		ctlGraphiqueType.ChangeGraphique(eGraphesTypes.CartesianChart);
		ctlGraphiqueType.Titre.Titre = "2001";
		// The loop length comes from axeDates, so every Data array must hold at least that many
		// values. For example, with 8 dates, indices 0 to 7 are read from each of the five arrays.
		for (int i = 0; i <= claHistoGramme_Charge.axeDates.Length - 1; i++)
		{
			listDispo.Add(claHistoGramme_Charge.DataDispo[i]);
			listCharge.Add(claHistoGramme_Charge.DataCharge[i]);
			listChargeAPlanifier.Add(claHistoGramme_Charge.DataChargeAPlanifier[i]);
			listSurcharge.Add(claHistoGramme_Charge.DataChargeOverload[i]);
			listCapacite.Add(claHistoGramme_Charge.DataCapacite[i]);
		}
		// AjouterSerie returns the base view, and the casts rely on the requested type. A
		// LineSmoothness of 0 draws straight segments between points.
		LiveCharts.Definitions.Series.ISeriesView serieCapacite = ctlGraphiqueType.AjouterSerie(eTypeGraphesSeries.LineSeries, "Capacite", listCapacite);
		((LiveCharts.Wpf.Series)serieCapacite).Fill = System.Windows.Media.Brushes.LightGreen;
		((LiveCharts.Wpf.LineSeries)serieCapacite).LineSmoothness = 0.0;
		// Equal MinWidth and MaxWidth fix the width at 300. The four stacked series are added as
		// Planifier, Charge, Dispo, Surcharge.
		LiveCharts.Definitions.Series.ISeriesView seriePlanifier = ctlGraphiqueType.AjouterSerie(eTypeGraphesSeries.StackedColumnSeries, "Planifier", listChargeAPlanifier);
		((LiveCharts.Wpf.Series)seriePlanifier).Fill = System.Windows.Media.Brushes.Yellow;
		((System.Windows.FrameworkElement)seriePlanifier).MaxWidth = 300.0;
		((System.Windows.FrameworkElement)seriePlanifier).MinWidth = 300.0;
		((LiveCharts.Wpf.StackedColumnSeries)seriePlanifier).ColumnPadding = 10.0;
		LiveCharts.Definitions.Series.ISeriesView serieCharge = ctlGraphiqueType.AjouterSerie(eTypeGraphesSeries.StackedColumnSeries, "Charge", listCharge);
		((LiveCharts.Wpf.Series)serieCharge).Fill = System.Windows.Media.Brushes.Orange;
		((System.Windows.FrameworkElement)serieCharge).MaxWidth = 300.0;
		((System.Windows.FrameworkElement)serieCharge).MinWidth = 300.0;
		((LiveCharts.Wpf.StackedColumnSeries)serieCharge).ColumnPadding = 10.0;
		LiveCharts.Definitions.Series.ISeriesView serieDispo = ctlGraphiqueType.AjouterSerie(eTypeGraphesSeries.StackedColumnSeries, "Dispo", listDispo);
		((LiveCharts.Wpf.Series)serieDispo).Fill = System.Windows.Media.Brushes.Blue;
		((System.Windows.FrameworkElement)serieDispo).MaxWidth = 300.0;
		((System.Windows.FrameworkElement)serieDispo).MinWidth = 300.0;
		((LiveCharts.Wpf.StackedColumnSeries)serieDispo).ColumnPadding = 15.0;
		LiveCharts.Definitions.Series.ISeriesView serieSurcharge = ctlGraphiqueType.AjouterSerie(eTypeGraphesSeries.StackedColumnSeries, "Surcharge", listSurcharge);
		((LiveCharts.Wpf.Series)serieSurcharge).Fill = System.Windows.Media.Brushes.Red;
		((System.Windows.FrameworkElement)serieSurcharge).MaxWidth = 300.0;
		((System.Windows.FrameworkElement)serieSurcharge).MinWidth = 300.0;
		((LiveCharts.Wpf.StackedColumnSeries)serieSurcharge).ColumnPadding = 10.0;
		LiveCharts.Wpf.Axis axis = ctlGraphiqueType.AjouterAxeX();
		axis.ShowLabels = true;
		// The labels come from the loader, one per data point.
		axis.Labels = claHistoGramme_Charge.labels;
		axis.UpdateLayout();
		LiveCharts.Wpf.Axis axeY = ctlGraphiqueType.AjouterAxeY();
		axeY.MaxRange = 25.0;
		// A step of 1 puts a separator at every unit on the Y axis.
		axeY.Separator = new LiveCharts.Wpf.Separator();
		axeY.Separator.Step = 1.0;
		flp_Graphique.Controls.Add(ctlGraphiqueType);
	}

	private void Button3_Click(object sender, EventArgs e)
	{
		Charge_Ressource();
	}
}
