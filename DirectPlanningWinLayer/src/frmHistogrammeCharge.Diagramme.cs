/*
 * Builds load histograms for the planning form. The resources come from the selected resources,
 * the checked groups or the whole section. For each resource the load and availability are
 * computed per day, week or month, then summed into group and global totals and drawn as one chart
 * per resource, group or total. Diagramme_Construire drives the work.
 * Diagramme_Calculer_Charge_Ressource walks the range day by day through calculerChargeJour, which
 * splits each day into calendar work intervals and asks Calcul_charge for the node minutes falling
 * inside each. Every resource is computed twice, once from its own calendar and node tables and
 * once from the "à planifier" tables against "BaseCalendar". Diagramme_Ajouter_Area then stacks
 * the series, and `_blnPremierArea` makes only the first area of a run get the legend.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	public partial class frmHistogrammeCharge : Form
	{
        /// <summary>
        /// Entry point of a run. p_selection chooses the source: 2 for selected resources, 1 for
        /// checked groups, 0 for all groups plus a global total. p_echelle is 1 for day, 2 for week
        /// and 3 for month, as decoded in Diagramme_Calculer_Charge_Ressource. p_subMachine adds
        /// one chart per resource in modes 1 and 0, and p_subSection adds one chart per group in
        /// mode 0.
        /// </summary>
        private void Diagramme_Construire(bool p_charge,bool p_dispo, int p_echelle, int p_selection, bool p_subMachine, bool p_subSection, bool p_inclureAplanifier)
		{
			CtlChart oChart = null;
			ChartArea oChartArea = null;
			string sKey;
			string sSubTitle;
			int wParam;
			int wNbDiagramme = 0;
			Color couleurRessource = Color.LightGreen;
			Color couleurGroupe = Color.Cornsilk;
			Color couleurGlobal = Color.Orchid;

			// These one-element arrays are reused for every resource. The calculator resizes them
			// through ref, so after each call they hold that resource's points only.
			DateTime[] DateValues = new DateTime[1];
			double[] ValuesY = new double[1];
			double[] ValuesYCapacite = new double[1];
			string[] ValuesLabel = new string[1];
			double[] ValuesYAplanif = new double[1];
			double[] ValuesYCapaciteAplanif = new double[1];

            // cette procedure calcul la charge et dispo , attention ne tient pas compte de ce qui est determinant ou non pour la charge ,
            // on eventuel perf  en planificatoin auto à améliorer

			_blnPremierArea = true;

			//Obtient les dates de début et de fin du diagramme
			DateTime dtDateDebut = dat_debut.Value.Date;
			DateTime dtDateFin = dat_fin.Value.Date;

			//Calcul des dates de debut et de fin en fonction de l'echelle
			f_Set_Dates_Debut_Fin(p_echelle, ref dtDateDebut, ref dtDateFin);

            // resources
            List<string> aDeleteKeys = new List<string>();

			// Selected-resources mode gives one chart per resource, with no totals; an empty
			// selection returns before anything is drawn.
			if (p_selection == 2) // Ressources Selectionner
			{
                if (trv_Ressource.Ressource_SelectedList.Count < 1)
                {
                    return;
                }

                // The key orders resources by group first, then by resource: group ORDRE 2 with
                // resource ORDRE 15 gives 2015. The ordering holds while resource ORDRE stays
                // below 1000, and SortedList.Add throws if two resources produce the same key.
                SortedList<int, string> aSortKeys = new SortedList<int, string>();

				for (int i = 0, loopTo = trv_Ressource.Ressource_SelectedList.Count - 1; i <= loopTo; i++)
				{
					sKey = (string)trv_Ressource.Ressource_SelectedList[i];

					dsRessource0.RESSOURCERow oRessource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(sKey);
					if (oRessource != null)
					{
                        aSortKeys.Add(oRessource.GROUPE_RESSOURCERow.ORDRE*1000 + oRessource.ORDRE,oRessource.COD_RESSOURCE);
					}
					else
					{
						// Codes no longer in the dataset are collected here and removed after the
						// indexed loop, so that removing them does not shift the indexes still to
						// be visited.
						aDeleteKeys.Add(sKey);
					}
				}

				foreach (string key in aDeleteKeys)
				{
					sKey = key;
					trv_Ressource.Ressource_SelectedList.Remove(sKey);
				}

                int loopTo1 = aSortKeys.Values.Count;
                int wCount = 0;
                _oBag.Progression.Start();

                foreach (string key in aSortKeys.Values)
                {
                    sKey = key;
					wCount += 1;
					dsRessource0.RESSOURCERow oRessource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(sKey);

                    // The percentage is taken before the current item is processed: the 3rd of 4
                    // resources gives (3-1)/4*100 = 50.
                    _oBag.Progression.ModifierProgression1((short)Math.Round((double)(wCount - 1) / loopTo1 * 100d), _oBag.Local.GetText(Asy.Id_Res, "_#3516", "Traitement de : %1", oRessource.LIB_RESSOURCE));

                    if (_oPlanning.Mode_Service)
                    {
                        // In service mode the resource type label comes from the registry;
                        // otherwise the localized "Machine" text is used.
                        sSubTitle = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LibelleType);
                    }
                    else
                    {
                        sSubTitle = _oBag.Local.GetText(Asy.Id_Res, "_#1327", "Machine");
                    }

                    sSubTitle = sSubTitle + " : " + oRessource.LIB_RESSOURCE;

                    // COULEUR holds a packed ARGB integer, which becomes the title colour.
                    couleurRessource = Color.FromArgb(oRessource.COULEUR);

                    // The first pass fills the planned load and the availability, with
                    // availability equal to capacity minus load.
                    Diagramme_Calculer_Charge_Ressource(ref oRessource, dtDateDebut, dtDateFin, p_echelle, ref DateValues, ref ValuesY, ref ValuesYCapacite, ref ValuesLabel);
                    string[] ValuesLabelA = null;
                    // The second pass reads the "à planifier" tables and overwrites DateValues
                    // with the same dates, since the range and scale are unchanged. Its capacity
                    // output and labels are never passed to a chart.
                    Diagramme_Calculer_Charge_Ressource(ref oRessource, dtDateDebut, dtDateFin, p_echelle, ref DateValues, ref ValuesYAplanif, ref ValuesYCapaciteAplanif, ref ValuesLabelA, true);

					oChart = Diagramme_Nouveau();
					// Each resource gets its own chart control with a single area, titled in the
					// resource colour.
					oChartArea = oChart.Ajouter_Diagramme(false);

					oChart.Nom_Diagramme = sSubTitle;
					oChart.Ajouter_Titre(oChartArea, sSubTitle, couleurRessource);
					Diagramme_Ajouter_Area(ref oChart, ref oChartArea, DateValues, ValuesY, ValuesYAplanif, ValuesYCapacite, ValuesLabel);

					wNbDiagramme += 1;
				}

                _oBag.Progression.Stop();
            }

			// Checked-groups mode gives one summed chart per group and, with p_subMachine, one
			// chart per resource before it.
			if (p_selection == 1) // Groupe de Ressources Cocher
			{
                if (trv_Ressource.Groupe_SelectedList.Count < 1)
                {
                    return;
                }

                // Groups are ordered by their ORDRE alone, so two checked groups with equal ORDRE
                // make Add throw.
                SortedList<int, string> aSortKeys = new SortedList<int, string>();

                foreach (string key in trv_Ressource.Groupe_SelectedList)
                {
                    sKey = key;

					dsGroupeRessource0.GROUPE_RESSOURCERow oGroupe = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(sKey);
					if (oGroupe != null)
					{
                        aSortKeys.Add(oGroupe.ORDRE, oGroupe.COD_GROUPE_RESSOURCE);
                    }
					else
					{
						aDeleteKeys.Add(sKey);
					}
				}

				foreach (string key in aDeleteKeys)
				{
					sKey = key;
					trv_Ressource.Groupe_SelectedList.Remove(sKey);
				}

                foreach(string key in aSortKeys.Values)
                {
                    sKey = key;

                    CtlChart oChartT;
                    ChartArea oChartAreaT;
                    DateTime[] oDateX = null;
                    double[] oYChargeT = null;
                    double[] oYChargeTAplanif = null;
                    double[] oYCapaciteT = null;

                    dsGroupeRessource0.GROUPE_RESSOURCERow oGroupe = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(sKey);
                    // The reset makes the group accumulators below be reallocated, so each group's
                    // totals start from zero.
                    oDateX = null;

                    // Builds a DataTable filter expression that matches rows with this group code,
                    // with the code quoted by SqlTools.PrepareString.
                    string sSQLGroupe = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(oGroupe.COD_GROUPE_RESSOURCE, true);

                    // Resources come back sorted by ORDRE, so the per-machine charts follow that
                    // order.
                    dsRessource0.RESSOURCERow[] ressources = (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(sSQLGroupe, _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows);

                    foreach (dsRessource0.RESSOURCERow ressource in ressources)
                    {
                        dsRessource0.RESSOURCERow oRessource = ressource;

                        if (oRessource.RowState != DataRowState.Deleted)
						{
                            Diagramme_Calculer_Charge_Ressource(ref oRessource, dtDateDebut, dtDateFin, p_echelle, ref DateValues, ref ValuesY, ref ValuesYCapacite, ref ValuesLabel);
                            string[] ValuesLabelA = null;
                            Diagramme_Calculer_Charge_Ressource(ref oRessource, dtDateDebut, dtDateFin, p_echelle, ref DateValues, ref ValuesYAplanif, ref ValuesYCapaciteAplanif, ref ValuesLabelA, true);

							// The group arrays are allocated on the first resource and sized from
							// its point count. Every resource uses the same range and scale, so
							// the lengths agree.
							if (oDateX == null)
							{
								oDateX = new DateTime[DateValues.Length];

								oYChargeT = new double[DateValues.Length];
                                oYChargeTAplanif = new double[DateValues.Length];
								oYCapaciteT = new double[DateValues.Length];
							}

							int loopTo1 = DateValues.Length - 1;
							wParam = 0;
							// Element-wise sums: each period's load, "à planifier" load and
							// availability are added across the group's resources.
							for (; wParam <= loopTo1; wParam++)
							{
								oDateX[wParam] = DateValues[wParam];

                                // j'ai renommé les surchages en dispo car la  c'est plutot du negatif du point de vue de la charge
                                // c'est à dire une dispo negative
								oYChargeT[wParam] += ValuesY[wParam];
                                oYChargeTAplanif[wParam] += ValuesYAplanif[wParam];
								oYCapaciteT[wParam] += ValuesYCapacite[wParam];
							}

							// The per-machine chart is drawn only after the sums above.
							// Diagramme_Ajouter_Area rewrites ValuesYAplanif and ValuesYCapacite
							// in place when capacity is shown, so drawing first would change what
							// gets summed.
							if (p_subMachine) // affiche en plus les sous-diagramme par machines
							{
                                if (_oPlanning.Mode_Service)
                                {
                                    sSubTitle = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LibelleType);
                                }
                                else
                                {
                                    sSubTitle = _oBag.Local.GetText(Asy.Id_Res, "_#1327",	"Machine");
                                }

                                sSubTitle = sSubTitle + " : " + oRessource.LIB_RESSOURCE;

								couleurRessource = Color.FromArgb(oRessource.COULEUR);

								oChartT = Diagramme_Nouveau();
								oChartT.Nom_Diagramme = sSubTitle;

								oChartAreaT = oChartT.Ajouter_Diagramme(false);
								oChartT.Ajouter_Titre(oChartAreaT, sSubTitle, couleurRessource);
								Diagramme_Ajouter_Area(ref oChartT, ref oChartAreaT, DateValues, ValuesY, ValuesYAplanif, ValuesYCapacite, ValuesLabel);

								wNbDiagramme += 1;
							}
						}
					}

					// The group chart is titled with the registry group label followed by the
					// group name, in the group colour.
					couleurGroupe = Color.FromArgb(oGroupe.COULEUR);
					sSubTitle = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LibelleGroupe) + " : " + oGroupe.LIB_GROUPE_RESSOURCE;

					oChartT = Diagramme_Nouveau();
					oChartT.Nom_Diagramme = sSubTitle;
					oChartAreaT = oChartT.Ajouter_Diagramme(false);
					oChartT.Ajouter_Titre(oChartAreaT, sSubTitle, couleurGroupe);
					// ValuesLabel still holds the labels of the last resource computed, and they
					// match the group's periods. A group without resources leaves oDateX null, so
					// Diagramme_Ajouter_Area returns at once, but the chart control has already
					// been created and is counted.
					Diagramme_Ajouter_Area(ref oChartT, ref oChartAreaT, oDateX, oYChargeT, oYChargeTAplanif, oYCapaciteT, ValuesLabel);
					wNbDiagramme += 1;
				}
			}

			// Whole-section mode accumulates per group and also into a global total that spans
			// every group.
			if (p_selection == 0) // section complete
			{
				DateTime[] oDateX = null;
				double[] oYCharge = null;
                double[] oYChargeAplanif = null;
				double[] oYCapacite = null;

                DateTime[] oDateTotal = null;
				double[] oYTotal = null;
                double[] oYTotalAplanif = null;
				double[] oCapaciteTotal = null;

				sKey = "";
				// An empty filter selects every group, sorted by ORDRE.
				dsGroupeRessource0.GROUPE_RESSOURCERow[] groupes = (dsGroupeRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Select(sKey, _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows);
                foreach (dsGroupeRessource0.GROUPE_RESSOURCERow groupe in groupes)
                {
                    dsGroupeRessource0.GROUPE_RESSOURCERow oGroupe = groupe;

                    if (oGroupe.RowState != DataRowState.Deleted)
					{
                        CtlChart oChartT;
                        ChartArea oChartAreaT;

                        // Only the per-group arrays are reset for each group; the global arrays
                        // below keep accumulating.
                        oDateX = null;

                        sKey = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(oGroupe.COD_GROUPE_RESSOURCE, true);

                        // No sort column is given here, so resources come in the table's
                        // current-row order.
                        dsRessource0.RESSOURCERow[] ressources = (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(sKey, "", DataViewRowState.CurrentRows);
                        foreach (dsRessource0.RESSOURCERow ressource in ressources)
                        {
                            dsRessource0.RESSOURCERow oRessource = ressource;

                            if (oRessource.RowState != DataRowState.Deleted)
							{
								Diagramme_Calculer_Charge_Ressource(ref oRessource, dtDateDebut, dtDateFin, p_echelle, ref DateValues, ref ValuesY, ref ValuesYCapacite, ref ValuesLabel);
								string[] ValuesLabelA = null;
								Diagramme_Calculer_Charge_Ressource(ref oRessource, dtDateDebut, dtDateFin, p_echelle, ref DateValues, ref ValuesYAplanif, ref ValuesYCapaciteAplanif, ref ValuesLabelA, true);

								if (oDateX == null)
								{
									oDateX = new DateTime[DateValues.Length];

									oYCharge = new double[DateValues.Length];
									oYChargeAplanif = new double[DateValues.Length];
									oYCapacite = new double[DateValues.Length];
								}

								// The global arrays are allocated once, on the very first resource
								// of the section, and are never reset.
								if (oDateTotal == null)
								{
									oDateTotal = new DateTime[DateValues.Length];

									oYTotal = new double[DateValues.Length];
									oYTotalAplanif = new double[DateValues.Length];
									oCapaciteTotal = new double[DateValues.Length];
								}

								int loopTo3 = DateValues.Length - 1;
								wParam = 0;
								// Each period is added both to the current group and to the global
								// total.
								for (; wParam <= loopTo3; wParam++)
								{
									oDateX[wParam] = DateValues[wParam];

									// j'ai renommé les surchages en dispo car la  c'est plutot du negatif du point de vue de la charge
									// c'est à dire une dispo negative
									oYCharge[wParam] += ValuesY[wParam];
									oYChargeAplanif[wParam] += ValuesYAplanif[wParam];
									oYCapacite[wParam] += ValuesYCapacite[wParam];

									oDateTotal[wParam] = DateValues[wParam];

									// j'ai renommé les surchages en dispo car la  c'est plutot du negatif du point de vue de la charge
									// c'est à dire une dispo negative
									oYTotal[wParam] += ValuesY[wParam];
									oYTotalAplanif[wParam] += ValuesYAplanif[wParam];
									oCapaciteTotal[wParam] += ValuesYCapacite[wParam];
								}

								// As in group mode, this chart comes after the summing because
								// drawing it alters the value arrays in place.
								if (p_subMachine) // affiche en plus les sous-diagramme par machines
								{
                                    if (_oPlanning.Mode_Service)
                                    {
                                        sSubTitle = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LibelleType);
                                    }
                                    else
                                    {
                                        sSubTitle = _oBag.Local.GetText(Asy.Id_Res, "_#1327", "Machine");
                                    }

                                    sSubTitle = sSubTitle + " : " + oRessource.LIB_RESSOURCE;

									couleurRessource = Color.FromArgb(oRessource.COULEUR);

									oChartT = Diagramme_Nouveau();
									oChartT.Nom_Diagramme = sSubTitle;

									oChartAreaT = oChartT.Ajouter_Diagramme(false);
									oChartT.Ajouter_Titre(oChartAreaT, sSubTitle, couleurRessource);
									Diagramme_Ajouter_Area(ref oChartT, ref oChartAreaT, DateValues, ValuesY, ValuesYAplanif, ValuesYCapacite, ValuesLabel);

									wNbDiagramme += 1;
								}
							}
						}

                        // affiche en plus les sous-diagramme par sous-section
                        if (p_subSection && ressources.Length > 0)
						{
							// The group chart is only added when the group has at least one
							// resource row.
							sSubTitle = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LibelleGroupe) + " : " + oGroupe.LIB_GROUPE_RESSOURCE;

							couleurGroupe = Color.FromArgb(oGroupe.COULEUR);
							oChartT = Diagramme_Nouveau();
							oChartT.Nom_Diagramme = sSubTitle;
							oChartAreaT = oChartT.Ajouter_Diagramme(false);
							oChartT.Ajouter_Titre(oChartAreaT, sSubTitle, couleurGroupe);
							Diagramme_Ajouter_Area(ref oChartT, ref oChartAreaT, oDateX, oYCharge, oYChargeAplanif, oYCapacite, ValuesLabel);
							wNbDiagramme += 1;
						}
					}
				}

				// The global chart is always created. If the section has no resources, oDateTotal
				// stays null and the area adds nothing.
				CtlChart oChartTotal = Diagramme_Nouveau();
				oChartTotal.Nom_Diagramme = _oLocal.GetText(Asy.Id_Res, "_#0939", "Global");
				ChartArea oChartAreaTotal = oChartTotal.Ajouter_Diagramme(false);
				oChartTotal.Ajouter_Titre(oChartAreaTotal, _oLocal.GetText(Asy.Id_Res, "_#0939", "Global"), couleurGlobal);
				Diagramme_Ajouter_Area(ref oChartTotal, ref oChartAreaTotal, oDateTotal, oYTotal, oYTotalAplanif, oCapaciteTotal, ValuesLabel);
				wNbDiagramme += 1;
			}

			// The general title goes on the first control of flp_Graphique. It uses the plural
			// text when more than one chart was built, followed by the range in the current
			// culture's short date format.
			if (wNbDiagramme > 0)
			{
				oChart = (CtlChart)flp_Graphique.Controls[0];
				if (wNbDiagramme > 1)
				{
					oChart.Titre_General = _oLocal.GetText(Asy.Id_Res, "_#0941", "Histogrammes de charge");
				}
				else
				{
					oChart.Titre_General = _oLocal.GetText(Asy.Id_Res, "_#0940", "Histogramme de charge");
				}
				oChart.Titre_General += Environment.NewLine + _oLocal.GetText(Asy.Id_Res, "_#0942", "du %1 au %2", dtDateDebut.ToString("d"), dtDateFin.ToString("d"));
			}
		}

        /// <summary>
        /// Adds the enabled series to one chart area. With capacity enabled it also rewrites the
        /// caller's p_Ydispo and p_YchargeAplanif arrays in place, splitting "à planifier" load
        /// into the part that fits and the overload.
        /// </summary>
        private void Diagramme_Ajouter_Area(ref CtlChart p_oChart, ref ChartArea p_ChartArea, DateTime[] p_X, double[] p_Ycharge, double[] p_YchargeAplanif, double[] p_Ydispo, string[] p_label)
		{
			// dependent de Ajouter_Diagramme

			int wParam;

			// Stays empty when v_echelle is not 1, 2 or 3, which leaves the horizontal axis
			// without a title.
			string lbl = "";
			
			if (p_X == null)
			{
				return;
			}

			// The work arrays are one slot longer than the points; the loop only fills as many
			// slots as p_Ydispo has.
			double[] YTotal = new double[(p_X.Length + 1)];
			double[] YDispo = new double[(p_X.Length + 1)];
            double[] YSurchargeAplanif = new double[(p_X.Length + 1)];

			// Only the first area drawn since Diagramme_Construire reset the flag gets the legend.
			if (_blnPremierArea) // S'il s'agit du premier diagramme, on configure la legende
			{
				// ElementPosition values are percentages of the chart, so the legend covers the
				// top-right box from 70% across, 28% wide and 15% high.
				var oLegend = p_oChart.Ajouter_Legende(p_ChartArea);

                // on la positionne en haut à droite ce sera plus pratique
                oLegend.Position = new ElementPosition(70, 0, 28, 15);
               
                _blnPremierArea = false;
			}

			// The axis title follows the form's v_echelle field, not the scale passed to the
			// calculator.
			switch (v_echelle)
			{
				case 1:
					lbl = _oLocal.GetText(Asy.Id_Res, "_#0932", "Date");
					break;
				case 2:
					lbl = _oLocal.GetText(Asy.Id_Res, "_#0944", "Numéro de semaine");
					break;
				case 3:
					lbl = _oLocal.GetText(Asy.Id_Res, "_#0701", "Mois");
					break;
			}

            p_oChart.Configurer_Axe_Horizontal(p_ChartArea, lbl);
			p_oChart.Configurer_Axe_Vertical(p_ChartArea, p_oChart.Lib_Unite, false);

            Series oSerie;

            // When capacity is shown, each period also splits the "à planifier" load against the
            // remaining availability.
            if (v_capacite)
            {
                // donc on cacle la charge entière => capacité
                int loopTo3 = p_Ydispo.Length - 1;
                for (wParam = 0; wParam <= loopTo3; wParam++)
                {
                    // total de charge + dispo + charge futur 
                    YTotal[wParam] = p_Ycharge[wParam] + p_Ydispo[wParam] + p_YchargeAplanif[wParam];

                    // donc on cacle la charge entière => capacité
                    YDispo[wParam] = p_Ycharge[wParam] + p_Ydispo[wParam];

                    // cas particulier
                    double dispoTemp = p_Ydispo[wParam];
                    // The remaining room if all "à planifier" load were added: 3 h available and 1
                    // h to plan leaves 2 h, so there is no overload and the availability shown
                    // drops to 2 h.
                    dispoTemp = dispoTemp - p_YchargeAplanif[wParam];

                    // si à ce moment meme en rajoutant ce que l'on va planifier cela peut rentrer 
                    if (dispoTemp > 0)
                    {
                        YSurchargeAplanif[wParam] = 0;
                        p_Ydispo[wParam] = dispoTemp;
                    }

                    // sinon il y a surcharge
                    else
                    {
                        // The overload is the "à planifier" load beyond the positive availability:
                        // 3 h available and 5 h to plan give an overload of 2 h, leave 3 h to plan
                        // and show 0 availability. With availability already at -1 h and 2 h to
                        // plan, all 2 h count as overload.
                        YSurchargeAplanif[wParam] = p_YchargeAplanif[wParam] - Math.Max(0, p_Ydispo[wParam]);
                        p_YchargeAplanif[wParam] = p_YchargeAplanif[wParam] - YSurchargeAplanif[wParam];
                        p_Ydispo[wParam] = 0;
                    }
                }

                // Capacity is drawn as a step outline, not a stacked column, so it reads as a
                // ceiling over the stacks.
                oSerie = p_oChart.Ajouter_Serie_StepArea(p_ChartArea);
                oSerie.Color = v_couleurCapacite;
                oSerie.LegendText = _oLocal.GetText(Asy.Id_Res, "_#0933", "Capacité");

                if (v_afficheValeurCapacite)
                {
                    // In MS Chart label syntax this shows each point's Y value with one decimal.
                    p_oChart.Format_Etiquettes_Points = "#VALY{#0.0}";
                }
                else
                {
                    p_oChart.Format_Etiquettes_Points = "";
                }

                // On failure every chart in the panel is cleared and the error is shown, yet the
                // series after this one are still attempted.
                if (p_oChart.Ajouter_Points(oSerie, p_label, YDispo) == false)
                {
                    flp_Graphique.Controls.Clear();
                    MessageBox.Show(p_oChart.Message_Erreur);
                }
            }

            if (v_charge)
            {
                // The stacked columns pile up in the order they are added: load, then "à
                // planifier", overload and availability.
                oSerie = p_oChart.Ajouter_Serie(p_ChartArea, SeriesChartType.StackedColumn, true);
                oSerie.Color = v_couleurCharge;
                oSerie.LegendText = _oLocal.GetText(Asy.Id_Res, "_#0934", "Charge");

				if (v_afficheValeurCharge)
				{
					p_oChart.Format_Etiquettes_Points = "#VALY{#0.0}";
				}
				else
				{
					p_oChart.Format_Etiquettes_Points = "";
				}

				if (p_oChart.Ajouter_Points(oSerie, p_label, p_Ycharge) == false)
				{
					flp_Graphique.Controls.Clear();
					MessageBox.Show(p_oChart.Message_Erreur);
				}
			}

            if (v_chargeAplanif)
            {
                // When capacity is shown this holds only the part that fits, because the capacity
                // block trimmed the overload away.
                oSerie = p_oChart.Ajouter_Serie(p_ChartArea, SeriesChartType.StackedColumn, true);
                oSerie.Color = v_couleurChargeAplanif;
                oSerie.LegendText = _oLocal.GetText(Asy.Id_Res, "_#0936", "Charge à planifier");

                if (v_afficheValeurChargeAplanif)
                {
                    p_oChart.Format_Etiquettes_Points = "#VALY{#0.0}";
                }
                else
                {
                    p_oChart.Format_Etiquettes_Points = "";
                }

                if (p_oChart.Ajouter_Points(oSerie, p_label, p_YchargeAplanif) == false)
                {
                    flp_Graphique.Controls.Clear();
                    MessageBox.Show(p_oChart.Message_Erreur);
                }

                // The overload series shares the label setting of "à planifier". It stays all
                // zeros unless the capacity block ran.
                oSerie = p_oChart.Ajouter_Serie(p_ChartArea, SeriesChartType.StackedColumn, true);
                oSerie.Color = v_couleurSurChargeAplanif;
                oSerie.LegendText = _oLocal.GetText(Asy.Id_Res, "_#2950", "Surcharge");

                if (v_afficheValeurChargeAplanif)
                {
                    p_oChart.Format_Etiquettes_Points = "#VALY{#0.0}";
                }
                else
                {
                    p_oChart.Format_Etiquettes_Points = "";
                }

                if (p_oChart.Ajouter_Points(oSerie, p_label, YSurchargeAplanif) == false)
                {
                    flp_Graphique.Controls.Clear();
                    MessageBox.Show(p_oChart.Message_Erreur);
                }
            }

            // After the capacity block this is the availability left once "à planifier" load is
            // placed. Without that block it is the raw capacity minus load and can be negative.
            if (v_dispo)
            {
                oSerie = p_oChart.Ajouter_Serie(p_ChartArea, SeriesChartType.StackedColumn, true);
                oSerie.Color = v_couleurDispo;
                oSerie.LegendText = _oLocal.GetText(Asy.Id_Res, "_#0935", "Disponibilité");

				if (v_afficheValeurDispo)
				{
					p_oChart.Format_Etiquettes_Points = "#VALY{#0.0}";
				}
				else
				{
					p_oChart.Format_Etiquettes_Points = "";
				}

				if (p_oChart.Ajouter_Points(oSerie, p_label, p_Ydispo) == false)
				{
					flp_Graphique.Controls.Clear();
					MessageBox.Show(p_oChart.Message_Erreur);
				}
			}
		}

        //donne de la sur-charge aussi
        private void Diagramme_Calculer_Charge_Ressource(ref dsRessource0.RESSOURCERow p_ressource, DateTime p_dateDebut, DateTime p_dateFin, int p_echelle, ref DateTime[] x, ref double[] yCharge, ref double[] yDispo, ref string[] label, bool p_aPlanifier = false)
		{
			// Fills x, yCharge, yDispo and label with one entry per period, in hours. yDispo is
			// capacity minus load, so an overloaded period is negative. With p_aPlanifier the "à
			// planifier" tables are used and the capacity is forced to zero, so yDispo is just
			// minus the load.
			int wIteration;
			int wNumRessource;
			int n;
			int wValeur;
			int wValeurMax;
			int capaciteJour = 0;
			DateTime wDate;

            // fonction laguage tres mal connue
            Calendar oCalendar = new CultureInfo("fr-FR").Calendar;

            // Finds this resource's index in the node tables. If no code matches, the loop leaves
            // wNumRessource equal to v_NbRessource.
            if (p_aPlanifier == false)
            {
                for (wNumRessource = 0; wNumRessource <= v_NbRessource - 1; wNumRessource++)
                {
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(v_tabRessource[wNumRessource] ?? "", p_ressource.COD_RESSOURCE ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        break;
                }

			}
            else
            {
                for (wNumRessource = 0; wNumRessource <= v_NbRessource - 1; wNumRessource++)
                {
                    // Rows in the "à planifier" list are keyed by resource code plus the " [*]"
                    // suffix.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(v_tabRessourceAplanif[wNumRessource] ?? "", p_ressource.COD_RESSOURCE + " [*]", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        break;
                }
			}

            wIteration = 0;
			wValeurMax = 0;
			n = 0;
			wValeur = 0;
			wDate = p_dateDebut;

			// Walks every day from the start to the end date inclusive, adding minutes until a
			// period boundary is reached.
			while (DateTime.Compare(wDate, p_dateFin) <= 0) // on peut calculer en h/h min/min cest à voir
			{
                // wValeurMax adds up load minutes and wValeur capacity minutes for the current
                // period; capaciteJour is set by calculerChargeJour.
                wValeurMax += calculerChargeJour(wDate, ref p_ressource, wNumRessource, ref capaciteJour, p_aPlanifier);

                wValeur += capaciteJour;

                // Availability in minutes: 480 capacity with 300 load gives n = 180.
                n = wValeur - wValeurMax;

				switch (p_echelle)
				{
					// Day scale: one point per day, and the totals restart after each point.
					case 1: // JOUR
                        // The arrays are resized only when a point is written, so a range with no
                        // period boundary leaves them with the length and contents they came in
                        // with.
                        Array.Resize(ref x, wIteration + 1);
                        Array.Resize(ref yCharge, wIteration + 1);
                        Array.Resize(ref yDispo, wIteration + 1);
                        Array.Resize(ref label, wIteration + 1);

                        x[wIteration] = wDate;
                        // Minutes become hours: 300 / 60 = 5.0 load, and 180 / 60 = 3.0 available.
                        yCharge[wIteration] = wValeurMax / 60d;

                        yDispo[wIteration] = n / 60d;
                        wValeurMax = 0;
                        wValeur = 0;
                        n = 0;

                        label[wIteration] = wDate.ToString("dd/MM");

                        wIteration += 1;
						break;
					// Week scale: days add up until a Sunday closes the week. Days after the last
					// Sunday in the range produce no point.
					case 2: // SEMAINE

						//Si on est dimanche
						if (wDate.DayOfWeek == 0)
						{
                            Array.Resize(ref x, wIteration + 1);
                            Array.Resize(ref yCharge, wIteration + 1);
                            Array.Resize(ref yDispo, wIteration + 1);
                            Array.Resize(ref label, wIteration + 1);

                            x[wIteration] = wDate;
							yCharge[wIteration] = wValeurMax / 60d;
							yDispo[wIteration] = n / 60d;
							// The label joins the localized week letter, the week number under the
							// first-four-day rule with weeks starting on Monday, and the Monday
							// six days earlier: week 3 reads "S3 - " followed by that Monday as
							// dd/MM.
							label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0622", "S") + oCalendar.GetWeekOfYear(wDate, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday).ToString() + " - " + wDate.AddDays(-6).ToString("dd/MM");

							wValeurMax = 0;
							wValeur = 0;
							n = 0;
							wIteration += 1;
						}
						break;
					// Month scale: a point is written on the last day of each month, so a range
					// ending mid-month drops its final partial month.
					case 3: // MOIS

						//Si on est le dernier jour du mois
						if (wDate.Day == DateTime.DaysInMonth(wDate.Year, wDate.Month))
						{
                            Array.Resize(ref x, wIteration + 1);
                            Array.Resize(ref yCharge, wIteration + 1);
                            Array.Resize(ref yDispo, wIteration + 1);
                            Array.Resize(ref label, wIteration + 1);

                            x[wIteration] = wDate;
							yCharge[wIteration] = wValeurMax / 60d;
							yDispo[wIteration] = n / 60d;
							// The label is the localized month name, looked up by month number.
							switch (wDate.Month)
							{
								case 1:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0623", "Janvier");
									break;
								case 2:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0624", "Février");
									break;
								case 3:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0625", "Mars");
									break;
								case 4:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0626", "Avril");
									break;
								case 5:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0627", "Mai");
									break;
								case 6:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0628", "Juin");
									break;
								case 7:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0629", "Juillet");
									break;
								case 8:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0630", "Août");
									break;
								case 9:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0631", "Septembre");
									break;
								case 10:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0632", "Octobre");
									break;
								case 11:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0633", "Novembre");
									break;
								case 12:
									label[wIteration] = _oLocal.GetText(Asy.Id_Res, "_#0634", "Décembre");
									break;
							}

							wValeurMax = 0;
							wValeur = 0;
							n = 0;
							wIteration += 1;
						}
						break;
				}

				//On passe au jour suivant
				wDate = wDate.AddDays(1);
			}
		}

        /// <summary>
        /// Returns the node minutes planned on one day and writes that day's work minutes into
        /// p_capacite. It walks the calendar's work intervals from midnight to the next midnight
        /// and asks Calcul_charge for the load inside each one.
        /// </summary>
        private int calculerChargeJour(DateTime p_date , ref dsRessource0.RESSOURCERow p_ressource, int p_numRessource, ref int p_capacite , bool p_aPlanifier = false)
        {
            int capaciteJourPleine = 0;

            // The capacity is reset here because the caller passes the same variable every day.
            p_capacite = 0;

            string calendrier;

            if (p_aPlanifier == false)
            {
                calendrier = p_ressource.COD_CALENDRIER;
            }
            else
            {
                // "à planifier" load is measured against the fixed "BaseCalendar", not the
                // resource's own calendar.
                calendrier = "BaseCalendar";
            }

            // The day is only processed when it is worktime at midnight or when the next worktime
            // starts before the next midnight.
            DateTime t1 = _chrono.Calendrier_GetStartOfNextWorktime(p_date, calendrier);

            if (_chrono.Calendrier_IsWorktime(p_date, calendrier) || t1.CompareTo(p_date.AddDays(1)) < 0)
            {
                bool blnLoop = true;

                // At midnight during worktime the first interval starts at midnight itself, not at
                // the next start.
                if (_chrono.Calendrier_IsWorktime(p_date, calendrier))
                {
                    t1 = p_date;
                }

                int wIt = 0;

                // The loop also accepts t1 exactly at the next midnight, and stops when an
                // interval reaches the day's end or no further work starts that day.
                while (blnLoop && t1.CompareTo(p_date.AddDays(1)) <= 0) // minuit inclus
                {
                    DateTime t2 = _chrono.Calendrier_GetNextIntervalBorder(t1, calendrier);

                    //Si t2 is greater or on the next day
                    if (DateTime.Compare(t2, p_date.AddDays(1)) >= 0 || DateTime.Compare(t2, p_date) == 0)
                    {
                        // A border at or past midnight, or one equal to midnight of the same day,
                        // is clamped to the next midnight so that only this day's part is counted.
                        t2 = p_date.AddDays(1);

                        // For example, if the calendar's border after 08:00 is 12:00 and work
                        // resumes at 13:00 with a border at 17:00, the capacity becomes 240, then
                        // 480 minutes.
                        p_capacite = (int)Math.Round(p_capacite + t2.Subtract(t1).TotalMinutes);

                        capaciteJourPleine += Calcul_charge(p_numRessource, ref t1, ref t2, p_aPlanifier);
                        blnLoop = false;
                    }
                    else
                    {
                        p_capacite = (int)Math.Round(p_capacite + t2.Subtract(t1).TotalMinutes);

                        capaciteJourPleine += Calcul_charge(p_numRessource, ref t1, ref t2, p_aPlanifier);

                        // Jumps over the non-working gap to the next interval; a start at or after
                        // the next midnight ends the day.
                        t1 = _chrono.Calendrier_GetStartOfNextWorktime(t2, calendrier);

                        if (t1.CompareTo(p_date.AddDays(1)) >= 0)
                        {
                            blnLoop = false;
                        }
                    }
                    wIt = wIt + 1;
                }
            }

            // aucun sens d'avoir une capacité dans ce cas elle est donc  = 0
            if (p_aPlanifier)
            {
                // The "à planifier" pass has no capacity of its own, which is why its yDispo is
                // only the negated load.
                p_capacite = 0;
            }

            return capaciteJourPleine;
        }

        /// <summary>
        /// Adds up the minutes of one machine's nodes that fall inside the window from p_date1 to
        /// p_date2. Partly overlapping nodes are clipped to the window, and p_aPlanifier selects
        /// the "à planifier" tables. Both dates are passed by ref but never modified.
        /// </summary>
        public int Calcul_charge(int p_numMachine, ref DateTime p_date1, ref DateTime p_date2 , bool p_aPlanifier = false)
        {
            int wCharge;

            int wCount;
            TYPE_NODE wCurrentNode;
            int[] nbNode;
            TYPE_NODE[][] tabNode;
     
            if (p_aPlanifier == false)
            {
                // nbNode holds each machine's node count, and tabNode holds each machine's nodes
                // indexed the same way.
                nbNode = v_tabNbNode;
                tabNode = v_tabNode;
            }
            else
            {
                nbNode = v_tabNbNodeAplanif;
                tabNode = v_tabNodeAplanif;
            }

            wCharge = 0;
            int loopTo = nbNode[p_numMachine] - 1;

            for (wCount = 0; wCount <= loopTo; wCount++)
            {
                wCurrentNode = tabNode[p_numMachine][wCount];


                // A node counts only if it starts before the window ends and ends after it begins,
                // so nodes that merely touch an edge add nothing.
                if (DateTime.Compare(wCurrentNode.DateDebut, p_date2) < 0 && DateTime.Compare(wCurrentNode.DateFin, p_date1) > 0)
                {
                    // entre les bornes
                    if (DateTime.Compare(wCurrentNode.DateDebut, p_date1) >= 0 & DateTime.Compare(wCurrentNode.DateFin, p_date2) < 0)
                    {
                        // A node wholly inside the window adds its stored Duree, not its end minus
                        // its start.
                        wCharge += wCurrentNode.Duree;
                    }

                    // depasse la borne 2
                    if (DateTime.Compare(wCurrentNode.DateDebut, p_date1) >= 0 & DateTime.Compare(wCurrentNode.DateFin, p_date2) >= 0)
                    {
                        // A node that starts inside and ends past the window is clipped at the
                        // end: window 08:00-12:00 with a node 11:00-14:00 adds 60 minutes.
                        wCharge = (int)Math.Round(wCharge + p_date2.Subtract(wCurrentNode.DateDebut).TotalMinutes);
                    }

                    // depasse la borne 1
                    if (DateTime.Compare(wCurrentNode.DateDebut, p_date1) < 0 & DateTime.Compare(wCurrentNode.DateFin, p_date2) < 0)
                    {
                        // A node that starts before the window and ends inside it is clipped at
                        // the start: node 07:00-09:00 with window 08:00-12:00 adds 60 minutes.
                        wCharge = (int)Math.Round(wCharge + wCurrentNode.DateFin.Subtract(p_date1).TotalMinutes);
                    }

                    // depasse les 2 bornes
                    if (DateTime.Compare(wCurrentNode.DateDebut, p_date1) < 0 & DateTime.Compare(wCurrentNode.DateFin, p_date2) >= 0)
                    {
                        // A node covering the whole window adds the full window length, 240
                        // minutes for 08:00-12:00. These four tests are mutually exclusive, so
                        // each overlapping node is counted once.
                        wCharge = (int)Math.Round(wCharge + p_date2.Subtract(p_date1).TotalMinutes);
                    }
                }
            }
            return wCharge;
        }
    }
}
