/*
 * Builds two charts over the scheduler's solutions and handles the form events around them. The
 * projection draws one point per solution, placing two chosen criteria against each other. The
 * quality histogram turns the four criteria into normalized indices and draws them as stacked
 * columns. Both take solutions in the order given by `_ordreSolution` and can be cut to the count
 * in `upd_nombreSolutions`. The event handlers toggle the configuration panel and rebuild the
 * projection when an axis changes. Others save the session under the `_batch` guard and set
 * `TopMost` according to which screen the form is on.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Kernel;
using DataVisualization = System.Windows.Forms.DataVisualization;

namespace DirectPlanning.WinLayer
{
	internal partial class frmOrdonnancementV3 : Form
	{
		/// <summary>
		/// Each axis index selects one criterion: 0 is EUi, 1 is ETi, 2 is Lmax clamped at zero,
		/// and 3 is Cmax shown as a date. An index outside 0..3 leaves the title empty and the
		/// values at 0.
		/// </summary>
		private void Diagramme_Construire_Projection(int p_index_axeX, int p_index_axeY)
		{
			double[] alX = new double[1], alY = new double[1];
			char cSep = Convert.ToChar(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
			double[] dblAbscisses;
			double[] dblOrdonnees;

			string strTitreAxeX = "", strTitreAxeY = "";

			int i, j;
			System.DateTime dteIntermediaire;

			int iNombreTaches;

			// Nouveau graphique
			Diagramme_Nouveau_Projection();

			// Ajouter un diagramme
			DataVisualization.Charting.ChartArea oDiagramme = _oChart.Ajouter_Diagramme(false);

			// Configurer l'axe des abscisses
			switch (p_index_axeX)
			{
				// These titles match the value mapping used in the loop below, so both switches
				// must change together.
				case 0:
					strTitreAxeX = _oLocal.GetText(Asy.Id_Res, "_#1003", "Nombre d'OF en retard");
					break;
				case 1:
					strTitreAxeX = _oLocal.GetText(Asy.Id_Res, "_#2484", "Somme des retards (heures)");
					break;
				case 2:
					strTitreAxeX = _oLocal.GetText(Asy.Id_Res, "_#2485", "Plus grand retard (heures)");
					break;
				case 3:
					strTitreAxeX = _oLocal.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche");
					break;
			}
			_oChart.Configurer_Axe_Horizontal(oDiagramme, strTitreAxeX);

			// Configurer l'axe des ordonnées
			switch (p_index_axeY)
			{
				case 0:
					strTitreAxeY = _oLocal.GetText(Asy.Id_Res, "_#1003", "Nombre d'OF en retard");
					break;
				case 1:
					strTitreAxeY = _oLocal.GetText(Asy.Id_Res, "_#2484", "Somme des retards (heures)");
					break;
				case 2:
					strTitreAxeY = _oLocal.GetText(Asy.Id_Res, "_#2485", "Plus grand retard (heures)");
					break;
				case 3:
					strTitreAxeY = _oLocal.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche");
					break;
			}
			_oChart.Configurer_Axe_Vertical(oDiagramme, strTitreAxeY, false);

			// Construire la projection
			if ((_param is not null) && (p_index_axeX >= 0) && (p_index_axeY >= 0))
			{
				iNombreTaches = _ordreSolution.Length;
				// With 40 solutions and a limit of 10, only the first 10 entries of
				// `_ordreSolution` are plotted.
				if (chk_limiterSolutions.Checked)
					iNombreTaches = (int)Math.Round(Math.Min((decimal)iNombreTaches, upd_nombreSolutions.Value));

				dblAbscisses = new double[iNombreTaches];
				dblOrdonnees = new double[iNombreTaches];
				for (i = 0; i <= iNombreTaches - 1; i++)
				{
					// `i` is the display position and `j` is the solution number; every criterion
					// array is indexed by `j`.
					j = _ordreSolution[i];

					// Abscisses
					switch (p_index_axeX)
					{
						case 0:
							dblAbscisses[i] = _param.EUi[j];
							break;
						case 1:
							dblAbscisses[i] = _oOrdo.f_OrdoFlexibleIntegerToDouble((int)Math.Round(_param.ETi[j]));
							break;
						case 2:
							// Negative Lmax values are clamped to 0, so several solutions can
							// share the same abscissa.
							dblAbscisses[i] = _oOrdo.f_OrdoFlexibleIntegerToDouble((int)Math.Round(Math.Max(0.0, _param.Lmax[j])));
							break;
						case 3:
							// The integer Cmax is converted to a DateTime and then to an OLE
							// Automation double, the numeric form the chart uses for DateTime
							// values.
							dteIntermediaire = _oOrdo.f_OrdoFlexibleInteger2Date((int)Math.Round(_param.Cmax[j]));
							dblAbscisses[i] = dteIntermediaire.ToOADate();
							break;
					}

					// Ordonnées
					switch (p_index_axeY)
					{
						case 0:
							dblOrdonnees[i] = _param.EUi[j];
							break;
						case 1:
							dblOrdonnees[i] = _oOrdo.f_OrdoFlexibleIntegerToDouble((int)Math.Round(_param.ETi[j]));
							break;
						case 2:
							dblOrdonnees[i] = _oOrdo.f_OrdoFlexibleIntegerToDouble((int)Math.Round(Math.Max(0.0, _param.Lmax[j])));
							break;
						case 3:
							dteIntermediaire = _oOrdo.f_OrdoFlexibleInteger2Date((int)Math.Round(_param.Cmax[j]));
							dblOrdonnees[i] = dteIntermediaire.ToOADate();
							break;
					}
				}

				// Créer une série
				var oCourbe = _oChart.Ajouter_Serie(oDiagramme, DataVisualization.Charting.SeriesChartType.Point, false);
				oCourbe.Color = Color.Green;
				oCourbe.MarkerStyle = DataVisualization.Charting.MarkerStyle.Cross;
				oCourbe.MarkerSize = 10;
				// Marking the value type as DateTime makes the chart read the OLE Automation
				// doubles as dates rather than plain numbers.
				if (p_index_axeX == _index_item_date_fin)
					oCourbe.XValueType = DataVisualization.Charting.ChartValueType.DateTime;
				if (p_index_axeY == _index_item_date_fin)
					oCourbe.YValueType = DataVisualization.Charting.ChartValueType.DateTime;

				// Ajouter des points
				if (chk_affNumero.Checked)
					_oChart.Ajouter_Points_Indices(oCourbe, dblAbscisses, dblOrdonnees);
				else
					_oChart.Ajouter_Points(oCourbe, dblAbscisses, dblOrdonnees);

				// Configurer l'axe
				oDiagramme.AxisX.Interval = 0.0;

				// Effacer les quadrillages
				oDiagramme.AxisY.MajorGrid.Enabled = false;
				oDiagramme.AxisY.MinorTickMark.Enabled = false;

				// Format "g" shows the general date and time; the other criteria use whole numbers
				// with thousands separators.
				if (p_index_axeX == _index_item_date_fin)
					oDiagramme.AxisX.LabelStyle.Format = "g";
				else
					oDiagramme.AxisX.LabelStyle.Format = "#,##0";

				if (p_index_axeY == _index_item_date_fin)
					oDiagramme.AxisY.LabelStyle.Format = "g";
				else
					oDiagramme.AxisY.LabelStyle.Format = "#,##0";
			}
		}

		/// <summary>
		/// Each criterion value is divided by that criterion's full range and weighted, and each
		/// bar is the solution's gap to the weighted maximum. These gaps are scaled so that the
		/// largest sum of gaps over all solutions equals 100. Higher bars therefore mean better
		/// values.
		/// </summary>
		private void Diagramme_Construire_Histogramme_Qualite()
		{
			bool bool_analyse_ameliores = true;

			char cSep = Convert.ToChar(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
			double db, db1, db2, db3, db4;
			int iI, iSolution, iNbSol;
			var oSerie = default(DataVisualization.Charting.Series);
			string strLibelle;

			double[] rx = new double[4], r = new double[4];
			double[] rV = new double[4];
			double[] rN = new double[4];
			double[] dblOut1, dblOut2, dblOut3, dblOut4;
			int tv;
			double alpha_max, db5;
			const int max_series = 15;
			double[] dblAlphas = new double[4];

			// With the uniform box checked, all four weights are 0.5; otherwise the four user
			// weights are used in the order Lmax, Cmax, ETi, EUi.
			if (chk_uniforme.Checked)
			{
				for (iI = 0; iI <= 3; iI++)
					dblAlphas[iI] = 0.5d;
			}
			else
			{
				for (iI = 0; iI <= 3; iI++)
					dblAlphas[iI] = _alphasUtilisateur[iI];
			}

			// Nouveau graphique
			Diagramme_Nouveau_Histogramme_Qualite();

			// Ajouter un diagramme
			DataVisualization.Charting.ChartArea oDiagramme = _oChart.Ajouter_Diagramme(false);
			_oChart.Ajouter_Legende(oDiagramme);

			if (_param is not null && _ordreSolution is not null)
			{
				iNbSol = _ordreSolution.Length;
				if (chk_limiterSolutions.Checked)
					iNbSol = (int)Math.Round(Math.Min((decimal)iNbSol, upd_nombreSolutions.Value));

				// At most 15 solutions get columns, even when the limit allows more.
				iNbSol = Math.Min(iNbSol, max_series);

				// Configurer l'axe des abscisses
				strLibelle = _oLocal.GetText(Asy.Id_Res, "_#2847", "N° de solution");
				_oChart.Configurer_Axe_Horizontal(oDiagramme, strLibelle);
				oDiagramme.AxisX.LabelStyle.Angle = 0;

				// Configurer l'axe des ordonnées
				strLibelle = _oLocal.GetText(Asy.Id_Res, "_#2487", "Indice");
				_oChart.Configurer_Axe_Vertical(oDiagramme, strLibelle, false);
				oDiagramme.AxisY.Maximum = 110.0d;
				// The quotes in "0'%'" make the percent sign a literal, so 85 shows as 85%; the
				// maximum of 110 leaves room above a full 100 column.
				oDiagramme.AxisY.LabelStyle.Format = "0'%'";

				// Each array holds one slot per displayed solution plus one; only the first
				// `iNbSol` slots are filled, so the extra slot stays 0.
				double[] pente_abs = new double[iNbSol + 1];
				double[] pente_lax = new double[iNbSol + 1];
				double[] pente_eti = new double[iNbSol + 1];
				double[] pente_eui = new double[iNbSol + 1];

				// Recherche des maxi et des mini

				for (iI = 0; iI <= 3; iI++)
				{
					rV[iI] = double.MinValue;
				}

				alpha_max = double.MinValue;

				r[0] = double.MinValue;
				r[1] = double.MinValue;
				r[2] = double.MinValue;
				r[3] = double.MinValue;

				rx[0] = double.MaxValue;
				rx[1] = double.MaxValue;
				rx[2] = double.MaxValue;
				rx[3] = double.MaxValue;

				// Minima and maxima are taken over every solution in `_ordreSolution`, not only
				// the displayed ones, so the scale does not shift when the limit changes.
				for (iI = 0; iI <= _ordreSolution.Length - 1; iI++)
				{
					iSolution = _ordreSolution[iI];
					r[0] = Math.Max(r[0], Math.Max(0.0, _param.Lmax[iSolution]));
					r[1] = Math.Max(r[1], _param.Cmax[iSolution]);
					r[2] = Math.Max(r[2], _param.ETi[iSolution]);
					r[3] = Math.Max(r[3], _param.EUi[iSolution]);

					rx[0] = Math.Min(rx[0], Math.Max(0.0, _param.Lmax[iSolution]));
					rx[1] = Math.Min(rx[1], _param.Cmax[iSolution]);
					rx[2] = Math.Min(rx[2], _param.ETi[iSolution]);
					rx[3] = Math.Min(rx[3], _param.EUi[iSolution]);
				}

				for (iI = 0; iI <= 3; iI++)
				{
					// When a criterion is nearly constant, its range is forced to 1 (min 0, max
					// 1), which prevents division by zero below.
					if (r[iI] - rx[iI] < 1.0e-3d)
					{
						rx[iI] = 0.0d;
						r[iI] = 1.0d;
					}
				}

				// Calculer le vecteur de valeurs maximales
				for (iI = 0; iI <= _ordreSolution.Length - 1; iI++)
				{
					iSolution = _ordreSolution[iI];
					// `rV` holds, for each criterion, the largest weighted value divided by its
					// range. For example, with weight 0.5 and Lmax values of 2 and 6, the range is
					// 4, the scaled values are 0.25 and 0.75, and `rV[0]` is 0.75.
					rV[0] = Math.Max(rV[0], dblAlphas[0] * Math.Max(0.0, _param.Lmax[iSolution]) / (r[0] - rx[0]));
					rV[1] = Math.Max(rV[1], dblAlphas[1] * _param.Cmax[iSolution] / (r[1] - rx[1]));
					rV[2] = Math.Max(rV[2], dblAlphas[2] * _param.ETi[iSolution] / (r[2] - rx[2]));
					rV[3] = Math.Max(rV[3], dblAlphas[3] * _param.EUi[iSolution] / (r[3] - rx[3]));
				}

				// Cas particulier
				if (iNbSol == 1)
				{
					// With one solution, its gap to `rV` would be 0 and every bar empty; doubling
					// `rV` gives it a visible, nonzero gap.
					rV[0] *= 2.0d;
					rV[1] *= 2.0d;
					rV[2] *= 2.0d;
					rV[3] *= 2.0d;
				}

				// Calculer l'alpha max du maximum
				for (iSolution = 0; iSolution <= _ordreSolution.Length - 1; iSolution++)
				{
					iI = _ordreSolution[iSolution];
					db = 0.0d;
					// Because `bool_analyse_ameliores` is true, all four gaps are summed whatever
					// the analysis boxes say. `alpha_max` therefore spans all four criteria over
					// all solutions.
					if (bool_analyse_ameliores || chk_analyseLmax.Checked)
					{
						db1 = dblAlphas[0] * Math.Max(0.0, _param.Lmax[iI]) / (r[0] - rx[0]);
						db += rV[0] - db1;
					}
					if (bool_analyse_ameliores || chk_analyseCmax.Checked)
					{
						db2 = dblAlphas[1] * _param.Cmax[iI] / (r[1] - rx[1]);
						db += rV[1] - db2;
					}
					if (bool_analyse_ameliores || chk_analyseETi.Checked)
					{
						db3 = dblAlphas[2] * _param.ETi[iI] / (r[2] - rx[2]);
						db += rV[2] - db3;
					}
					if (bool_analyse_ameliores || chk_analyseEUi.Checked)
					{
						db4 = dblAlphas[3] * _param.EUi[iI] / (r[3] - rx[3]);
						db += rV[3] - db4;
					}
					alpha_max = Math.Max(alpha_max, db);
				}

				// Parcourir les solutions
				for (iI = 0; iI <= iNbSol - 1; iI++)
				{
					// Numéro de la solution
					iSolution = _ordreSolution[iI];

					// Abaissement
					db1 = dblAlphas[0] * Math.Max(0.0, _param.Lmax[iSolution]) / (r[0] - rx[0]);
					db1 = rV[0] - db1;
					// Continuing the example, the gaps are 0.5 and 0; if `alpha_max` were 0.5, the
					// first solution's Lmax bar would be 100 and the second's would be 0.
					db1 = db1 / alpha_max * 100.0d;
					pente_abs[iI] = db1;

					// Raccourcissement
					db2 = dblAlphas[1] * _param.Cmax[iSolution] / (r[1] - rx[1]);
					db2 = rV[1] - db2;
					db2 = db2 / alpha_max * 100.0d;
					pente_lax[iI] = db2;

					// Élargissement
					db3 = dblAlphas[2] * _param.ETi[iSolution] / (r[2] - rx[2]);
					db3 = rV[2] - db3;
					db3 = db3 / alpha_max * 100.0d;
					pente_eti[iI] = db3;

					// Fiabilité
					db4 = dblAlphas[3] * _param.EUi[iSolution] / (r[3] - rx[3]);
					db4 = rV[3] - db4;
					db4 = db4 / alpha_max * 100.0d;
					pente_eui[iI] = db4;
				}

				// The axis ends one past the last solution number, so the columns sit between the
				// two blank end labels.
				oDiagramme.AxisX.Maximum = iNbSol + 1;

				// Dessiner la série 0 (en-dernier)
				if (chk_analyseCmax.Checked)
				{
					// Each series is added only when its analysis box is checked. The order of
					// addition fixes the stacking order, from Cmax at the base up to EUi.
					oSerie = _oChart.Ajouter_Serie(oDiagramme, DataVisualization.Charting.SeriesChartType.StackedColumn, true);
					oSerie.Color = _oChart.ColorPalette[0];
					oSerie.LegendText = _oLocal.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche");
					_oChart.Ajouter_Points(oSerie, pente_lax);

				}

				// Dessiner la série 1 (en-pénultième)
				if (chk_analyseLmax.Checked)
				{
					oSerie = _oChart.Ajouter_Serie(oDiagramme, DataVisualization.Charting.SeriesChartType.StackedColumn, true);
					oSerie.Color = _oChart.ColorPalette[1];
					oSerie.LegendText = _oLocal.GetText(Asy.Id_Res, "_#0999", "Plus grand retard");
					_oChart.Ajouter_Points(oSerie, pente_abs);

				}

				// Dessiner la série 2 (en-troisième)
				if (chk_analyseETi.Checked)
				{
					oSerie = _oChart.Ajouter_Serie(oDiagramme, DataVisualization.Charting.SeriesChartType.StackedColumn, true);
					oSerie.Color = _oChart.ColorPalette[2];
					oSerie.LegendText = _oLocal.GetText(Asy.Id_Res, "_#1002", "Somme des retards");
					_oChart.Ajouter_Points(oSerie, pente_eti);

				}

				// Dessiner la série 3 (en-premier)
				if (chk_analyseEUi.Checked)
				{
					oSerie = _oChart.Ajouter_Serie(oDiagramme, DataVisualization.Charting.SeriesChartType.StackedColumn, true);
					oSerie.Color = _oChart.ColorPalette[3];

					oSerie.LegendText = _oLocal.GetText(Asy.Id_Res, "_#1003", "Nombre d'OF en retard");
					_oChart.Ajouter_Points(oSerie, pente_eui);

				}


			}
		}

		private void Diagramme_evt_Customize_Histogramme_Qualite(object sender, EventArgs e)
		{
			// Clears the custom X labels equal to "0" or to the axis maximum, text compared
			// without regard to case, so the padding positions at each end carry no solution
			// number.
			foreach (DataVisualization.Charting.CustomLabel oCustomLabel in _oChart.ChartAreas[0].AxisX.CustomLabels)
			{
				if (Strings.StrComp(oCustomLabel.Text, "0", CompareMethod.Text) == 0 || Strings.StrComp(oCustomLabel.Text, _oChart.ChartAreas[0].AxisX.Maximum.ToString(), CompareMethod.Text) == 0)
				{
					oCustomLabel.Text = "";
				}
				else
				{
					oCustomLabel.Text = oCustomLabel.Text;
				}
			}
		}

		private void lbl_graphHisto_Click(object sender, EventArgs e)
		{
			// Hiding the panel moves the graph to the left margin and widens it by the panel's
			// width; showing the panel reverses this, so the total width stays constant and the
			// arrow image shows the next direction.
			if (pan_configurationGraphique.Visible)
			{
				pan_graphique.Location = new Point(12 + 14, 6);
				pan_graphique.Width = pan_graphique.Width + pan_configurationGraphique.Width;
				pan_configurationGraphique.Visible = false;
				lbl_graphHisto.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_droite;
			}
			else
			{
				pan_graphique.Location = new Point(12 + 14 + pan_configurationGraphique.Width, 6);
				pan_graphique.Width = pan_graphique.Width - pan_configurationGraphique.Width;
				pan_configurationGraphique.Visible = true;
				lbl_graphHisto.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_gauche;
			}
		}

		private void mnu_enregistrer_Click(object sender, EventArgs e)
		{
		}

		private void mnu_unzoom_Click(object sender, EventArgs e)
		{
		}

		private void zgh_graph_MouseMove(object sender, MouseEventArgs e)
		{
		}

		private void cbo_axe_SelectedIndexChanged(object sender, EventArgs e)
		{
			Diagramme_Construire_Projection(cbo_axeX.SelectedIndex, cbo_axeY.SelectedIndex);
		}

		private void zgh_graph_DoubleClick(object sender, EventArgs e)
		{
		}

		private void zgh_graph_Click(object sender, EventArgs e)
		{
		}

		private void chk_activerAG_CheckedChanged(object sender, EventArgs e)
		{
			if (_batch == true)
				return;

			// `_batch` stops change events raised while the session is being saved from running
			// this handler again.
			_batch = true;
			fm_enregistrerSession();
			_batch = false;
		}

		private void chk_affectation_CheckedChanged(object sender, EventArgs e)
		{
			string strMessage;

			if (_batch == true)
				return;

			_batch = true;

			if (_oOrdo is not null)
			{
				strMessage = _oLocal.GetText(Asy.Id_Res, "_#2488", "Cette opération invalidera l'ordonnancement");
				// On Cancel, the checkbox is set back to its earlier state. The event this raises
				// returns at once because `_batch` is already true, and the session is still
				// saved. On OK, the schedule is marked invalid.
				if (DialogResult.Cancel == MessageBox.Show(this, strMessage, "DirectPlanning 4", MessageBoxButtons.OKCancel))
				{
					// Annuler
					chk_affectation.Checked = !chk_affectation.Checked;
				}
				else
				{
					setInvalide();
				}
			}

			fm_enregistrerSession();
			_batch = false;
		}

		private void btn_configuration_Click(object sender, EventArgs e)
		{
			// The title and settings of the expert form are refreshed before it is shown modally
			// over this form.
			_frmConfigExpert.Formulaire_ChangerTitre();
			_frmConfigExpert.Formulaire_Configurer();
			_frmConfigExpert.ShowDialog(this);
		}

		private void btn_RAZ_Configuration_Click(object sender, EventArgs e)
		{
			Action_Valeurs_Par_Defaut();
		}

		private void frmOrdonnancementV3_ResizeEnd(object sender, EventArgs e)
		{
			if (this.frmMain is not null)
			{
				// The form stays on top only when it sits on the same screen working area as a
				// point 10 pixels inside the main form's top-left corner.
				if (Screen.FromPoint(DefInstance.DesktopLocation).WorkingArea != Screen.FromPoint(new Point(this.frmMain.DesktopLocation.X + 10, this.frmMain.DesktopLocation.Y + 10)).WorkingArea)
				{
					this.TopMost = false;
				}
				else
				{
					this.TopMost = true;
				}
			}
		}
	}
}
