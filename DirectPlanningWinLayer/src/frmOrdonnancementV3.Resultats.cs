/*
 * Turns a finished scheduling run into ranked result grids and a chart, and keeps the expert
 * search settings in step with the search-quality slider. rafraichirClassement drives the display:
 * trierSolutions fills _ordreSolution and _qualite, then the expert, quality and four
 * per-criterion grids are rebuilt from them and _param, the chart is drawn and the first quality
 * row is selected. Column 0 of every grid holds the solution's 1-based rank, which is the key
 * gri_qualite_SelectionChanged, selectionnerSolution and colorerLigne use to find the same
 * solution in each grid. The slider and checkbox handlers reload a stored preset into
 * _frmConfigExpert and save the session, with _batch set for the duration.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;

namespace DirectPlanning.WinLayer;

internal partial class frmOrdonnancementV3 : Form
{
	/// <summary>
	/// Maps the slider to one of five stored search presets and copies that preset into the expert
	/// settings form. Example: slider value 2 gives QUALITE_RECHERCHE 3, which selects
	/// RECHERCHE_3_STANDARD. Any quality outside 1 to 5 leaves value at the enum's default.
	/// </summary>
	public void ajusteParametres()
	{
		eSousChapitreSysRegistre_Ordonnancement value = default(eSousChapitreSysRegistre_Ordonnancement);
		_oPlanning.SysRegistre.QUALITE_RECHERCHE = trb_qualite.Value + 1;
		switch (_oPlanning.SysRegistre.QUALITE_RECHERCHE)
		{
		case 1:
			value = eSousChapitreSysRegistre_Ordonnancement.RECHERCHE_1_TRES_RAPIDE;
			break;
		case 2:
			value = eSousChapitreSysRegistre_Ordonnancement.RECHERCHE_2_RAPIDE;
			break;
		case 3:
			value = eSousChapitreSysRegistre_Ordonnancement.RECHERCHE_3_STANDARD;
			break;
		case 4:
			value = eSousChapitreSysRegistre_Ordonnancement.RECHERCHE_4_LENTE;
			break;
		case 5:
			value = eSousChapitreSysRegistre_Ordonnancement.RECHERCHE_5_TRES_LENTE;
			break;
		}
		// Each cast has to match the type stored for that key (fm_enregistrerSession): bool for
		// flags, decimal for numbers. A mismatch throws InvalidCastException.
		_frmConfigExpert.upd_nbIterMax.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.NB_MAX_ITERATIONS);
		_frmConfigExpert.upd_nbIterSansAmelMax.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.NB_MAX_ITERATIONS_SANS_AMELIORATION);
		_frmConfigExpert.chk_grandVoisinage.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.LARGE_EXPLORATION_VOLON);
		_frmConfigExpert.upd_taillePopulation.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.POPULATION_INITIALE);
		_frmConfigExpert.upd_genMax.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.GENERATIONS_MAX);
		_frmConfigExpert.upd_genSansAmel.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.GENERATIONS_SANS_AMELIORATION_MAX);
		_frmConfigExpert.upd_mutation.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.PROBABILITE_MUTATION);
		_frmConfigExpert.chk_Cmax.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.AG_CRITERES_CMAX);
		_frmConfigExpert.chk_Lmax.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.AG_CRITERES_LMAX);
		_frmConfigExpert.chk_ETi.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.AG_CRITERES_ETI);
		_frmConfigExpert.chk_EUi.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.AG_CRITERES_EUI);
		_frmConfigExpert.chk_choisirCoeff.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.CHOISIR_ALPHAS);
		_frmConfigExpert.chk_choisirAG.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, value, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.AG_CHOISIR);
		// Column 0 of the coefficient grid is hidden each time the preset is applied.
		_frmConfigExpert.gri_Coefficient.Columns[0].Visible = false;
	}

	/// <summary>
	/// Reloads the preset, refreshes the expert form's algorithm checkboxes through majChkAG, then
	/// saves the session.
	/// </summary>
	private void chk_TSCmax_CheckedChanged(object sender, EventArgs e)
	{
		// _batch is held true while the preset is loaded and saved, so any handler here that tests
		// it ignores the control changes made meanwhile.
		if (!_batch)
		{
			_batch = true;
			ajusteParametres();
			_frmConfigExpert.majChkAG();
			fm_enregistrerSession();
			_batch = false;
		}
	}

	/// <summary>
	/// Same sequence as the checkbox handler but without majChkAG: the preset and the saved session
	/// follow the slider position.
	/// </summary>
	private void trb_Scroll(object sender, EventArgs e)
	{
		if (!_batch)
		{
			_batch = true;
			ajusteParametres();
			fm_enregistrerSession();
			_batch = false;
		}
	}

	private void rafraichirClassement()
	{
		// Runs only after a successful, finished run with at least one solution; otherwise the
		// grids keep their previous content.
		if (_ordoSucces && _param != null && _param.ordoTermine && _param.nbSolutions > 0)
		{
			// -1 marks that no solution is shown yet, before a new one is selected.
			numeroSolutionEnCours = -1;
			// Sorting must come first: every fill below reads _ordreSolution and _qualite, which
			// this call replaces.
			trierSolutions();
			f_remplirTableaux();
			f_remplirTableExpert();
			f_remplirTableQualite();
			// Each analysis checkbox copies the matching search criterion and is greyed out when
			// that criterion was not chosen.
			chk_analyseCmax.Checked = chk_TSCmax.Checked;
			chk_analyseCmax.Enabled = chk_TSCmax.Checked;
			chk_analyseLmax.Checked = chk_TSLmax.Checked;
			chk_analyseLmax.Enabled = chk_TSLmax.Checked;
			chk_analyseETi.Checked = chk_TSETi.Checked;
			chk_analyseETi.Enabled = chk_TSETi.Checked;
			chk_analyseEUi.Checked = chk_TSEUi.Checked;
			chk_analyseEUi.Enabled = chk_TSEUi.Checked;
			construireGraphique();
			// Needs at least one quality row. Selecting it raises the shared SelectionChanged
			// handler, which selects the same rank in the other grids before the solution is
			// displayed.
			gri_qualite.Rows[0].Selected = true;
			Action_AfficherSolutionSelectionnee();
		}
	}

	/// <summary>
	/// When no limit is set, int.MaxValue is passed as the count, so the sort is not cut short.
	/// </summary>
	private void trierSolutions()
	{
		int p_nbSolutions = int.MaxValue;
		if (chk_limiterSolutions.Checked)
		{
			// The up-down value is a decimal and is rounded to an int for the call.
			p_nbSolutions = (int)Math.Round(upd_nombreSolutions.Value);
		}
		// _alphasUtilisateur and _qualite are passed by ref, so this call can replace both along
		// with the returned order.
		_ordreSolution = _oOrdo.trierSolutions(ref _alphasUtilisateur, ref _qualite, p_nbSolutions);
	}

	/// <summary>
	/// Fills the expert grid with one row per displayed solution, in ranked order, and paints the
	/// best value of each criterion light green.
	/// </summary>
	private void f_remplirTableExpert()
	{
		DataGridViewRow dataGridViewRow = new DataGridViewRow();
		int num = 0;
		int num2 = 0;
		int num3 = 0;
		int itemp = 0;
		NumberFormatInfo currentInfo = NumberFormatInfo.CurrentInfo;
		string numberDecimalSeparator = currentInfo.NumberDecimalSeparator;
		gri_Resultats.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
		gri_Resultats.DefaultCellStyle.SelectionForeColor = Color.Empty;
		gri_Resultats.Rows.Clear();
		// Holds the smallest rounded value among the displayed solutions, per criterion: 0 Lmax
		// (negatives raised to 0), 1 Cmax, 2 ETi, 3 EUi.
		int[] array = new int[4];
		for (num = 0; num <= 3; num++)
		{
			array[num] = int.MaxValue;
		}
		int num4;
		// The row count is the up-down limit capped at the number of solutions, or every solution
		// when no limit is set.
		if (chk_limiterSolutions.Checked)
		{
			num4 = (int)Math.Round(Math.Min(upd_nombreSolutions.Value, _ordreSolution.Length));
		}
		else
		{
			num4 = _ordreSolution.Length;
		}
		int num5 = num4 - 1;
		for (num = 0; num <= num5; num++)
		{
			itemp = _ordreSolution[num];
			num2 = (int)Math.Round(Math.Max(_param.Lmax[itemp], 0.0));
			if (array[0] > num2)
			{
				array[0] = num2;
			}
			num3 = (int)Math.Round(_param.Cmax[itemp]);
			if (array[1] > num3)
			{
				array[1] = num3;
			}
			num2 = (int)Math.Round(_param.ETi[itemp]);
			if (array[2] > num2)
			{
				array[2] = num2;
			}
			num3 = (int)Math.Round(_param.EUi[itemp]);
			if (array[3] > num3)
			{
				array[3] = num3;
			}
		}
		int num6 = num4 - 1;
		for (num = 0; num <= num6; num++)
		{
			itemp = _ordreSolution[num];
			dataGridViewRow = gri_Resultats.Rows[gri_Resultats.Rows.Add()];
			int num7 = _ordreSolution.Length - 1;
			// Finds the first position holding itemp. With no repeated entries this is num itself,
			// so both columns get the 1-based rank.
			for (num2 = 0; num2 <= num7 && _ordreSolution[num2] != itemp; num2++)
			{
			}
			dataGridViewRow.Cells[1].Value = num2 + 1;
			// Column 0 keeps the integer rank that the selection code casts and compares.
			dataGridViewRow.Cells[0].Value = num2 + 1;
			num3 = 0;
			num2 = (int)Math.Round(Math.Max(_param.Lmax[itemp], 0.0));
			// Lmax is in minutes, split here into hours and remaining minutes. Example: 135 gives
			// 2 and 15.
			if (num2 > 0)
			{
				num3 = num2 / 60;
				num2 -= num3 * 60;
			}
			if (Math.Max(_param.Lmax[itemp], 0.0) == (double)array[0])
			{
				dataGridViewRow.Cells["exp_Lmax"].Style.BackColor = Color.LightGreen;
				dataGridViewRow.Cells["exp_Lmax"].Style.ForeColor = Color.Black;
				dataGridViewRow.Cells["exp_Lmax"].Style.SelectionBackColor = Color.LightGreen;
				dataGridViewRow.Cells["exp_Lmax"].Style.SelectionForeColor = Color.Black;
			}
			// The display value reads as hours.minutes, not decimal hours: 135 minutes becomes
			// "02" + separator + "15", parsed as 2.15 in the current culture.
			dataGridViewRow.Cells["exp_Lmax"].Value = double.Parse(num3.ToString("00") + numberDecimalSeparator + num2.ToString("00"));
			num3 = (int)Math.Round(_param.Cmax[itemp]);
			// Formatting with "g" (short date and short time) and parsing the text back yields a
			// DateTime without seconds.
			DateTime dateTime = DateTime.Parse(_oOrdo.f_OrdoFlexibleInteger2Date(num3).ToString("g"));
			dataGridViewRow.Cells["exp_Cmax"].Value = dateTime;
			if (num3 == array[1])
			{
				dataGridViewRow.Cells["exp_Cmax"].Style.BackColor = Color.LightGreen;
				dataGridViewRow.Cells["exp_Cmax"].Style.ForeColor = Color.Black;
				dataGridViewRow.Cells["exp_Cmax"].Style.SelectionBackColor = Color.LightGreen;
				dataGridViewRow.Cells["exp_Cmax"].Style.SelectionForeColor = Color.Black;
			}
			// ETi is split into hours and minutes the same way, but without the clamp to 0 used
			// for Lmax.
			num2 = (int)Math.Round(_param.ETi[itemp]);
			num3 = num2 / 60;
			num2 -= num3 * 60;
			dataGridViewRow.Cells["exp_ETi"].Value = double.Parse(num3.ToString("00") + numberDecimalSeparator + num2.ToString("00"));
			if (_param.ETi[itemp] == (double)array[2])
			{
				dataGridViewRow.Cells["exp_ETi"].Style.BackColor = Color.LightGreen;
				dataGridViewRow.Cells["exp_ETi"].Style.ForeColor = Color.Black;
				dataGridViewRow.Cells["exp_ETi"].Style.SelectionBackColor = Color.LightGreen;
				dataGridViewRow.Cells["exp_ETi"].Style.SelectionForeColor = Color.Black;
			}
			num3 = (int)Math.Round(_param.EUi[itemp]);
			dataGridViewRow.Cells["exp_EUi"].Value = num3;
			if (num3 == array[3])
			{
				dataGridViewRow.Cells["exp_EUi"].Style.BackColor = Color.LightGreen;
				dataGridViewRow.Cells["exp_EUi"].Style.ForeColor = Color.Black;
				dataGridViewRow.Cells["exp_EUi"].Style.SelectionBackColor = Color.LightGreen;
				dataGridViewRow.Cells["exp_EUi"].Style.SelectionForeColor = Color.Black;
			}
			// Only the initial solution's row gets the extra styling below.
			if (!_oOrdo.isSolutionInitiale(itemp))
			{
				continue;
			}
			// Loops over cells 0 to 5. Cells that are not best values take the initial colour as
			// background; best-value cells stay green and show the initial colour in their text
			// instead.
			num3 = 0;
			while (num3 <= 5)
			{
				if (dataGridViewRow.Cells[num3].Style.BackColor != Color.LightGreen)
				{
					dataGridViewRow.Cells[num3].Style.BackColor = _couleurInitiale;
					dataGridViewRow.Cells[num3].Style.SelectionForeColor = Color.Black;
				}
				else
				{
					dataGridViewRow.Cells[num3].Style.ForeColor = _couleurInitiale;
					dataGridViewRow.Cells[num3].Style.SelectionForeColor = _couleurInitiale;
				}
				num3++;
			}
		}
	}

	/// <summary>
	/// Selects and scrolls to the row whose column 0 equals p_numSolution. The search has no
	/// row-count bound, so the number must be present in the grid.
	/// </summary>
	public void selectionnerSolution(int p_numSolution, DataGridView p_grille)
	{
		int num = 0;
		int num2 = 0;
		num = 0;
		while ((int)p_grille.Rows[num].Cells[num2].Value != p_numSolution)
		{
			num++;
		}
		p_grille.Rows[num].Selected = true;
		p_grille.FirstDisplayedScrollingRowIndex = num;
	}

	/// <summary>
	/// Colours the text of the row whose column 0 equals p_numSolution. If no row matches, nothing
	/// changes.
	/// </summary>
	public void colorerLigne(int p_numSolution, DataGridView p_grille, Color p_couleur)
	{
		int num = 0;
		int num2 = 0;
		num = 0;
		while (num < p_grille.Rows.Count && (int)p_grille.Rows[num].Cells[num2].Value != p_numSolution)
		{
			num++;
		}
		if (num < p_grille.Rows.Count)
		{
			int num3 = p_grille.ColumnCount - 1;
			for (num2 = 0; num2 <= num3; num2++)
			{
				p_grille.Rows[num].Cells[num2].Style.ForeColor = p_couleur;
				// In gri_Resultats the selected row also keeps p_couleur as text colour.
				if (p_grille == gri_Resultats)
				{
					p_grille.Rows[num].Cells[num2].Style.SelectionForeColor = p_couleur;
				}
			}
		}
	}

	/// <summary>
	/// The LED image is the inverse of the index: 10 gives led00sur10, 1 gives led09sur10, and 0 or
	/// any value outside 1 to 10 gives led10sur10.
	/// </summary>
	private Image f_selectImage(int p_indice)
	{
		return p_indice switch
		{
			10 => My.Resources.Images.led00sur10, 
			9 => My.Resources.Images.led01sur10, 
			8 => My.Resources.Images.led02sur10, 
			7 => My.Resources.Images.led03sur10, 
			6 => My.Resources.Images.led04sur10, 
			5 => My.Resources.Images.led05sur10, 
			4 => My.Resources.Images.led06sur10, 
			3 => My.Resources.Images.led07sur10, 
			2 => My.Resources.Images.led08sur10, 
			1 => My.Resources.Images.led09sur10, 
			_ => My.Resources.Images.led10sur10, 
		};
	}

	/// <summary>
	/// Fills the quality grid with one row per displayed rank, showing an LED image scaled between
	/// the lowest and highest quality value.
	/// </summary>
	private void f_remplirTableQualite()
	{
		DataGridViewRow dataGridViewRow = new DataGridViewRow();
		gri_qualite.Rows.Clear();
		gri_qualite.BackgroundColor = _couleurChoisie;
		// Minimum and maximum are taken over every entry of _qualite up to the length of
		// _ordreSolution, not only over the displayed rows.
		decimal num = (decimal)_qualite[0];
		decimal num2 = (decimal)_qualite[0];
		int num3 = _ordreSolution.Length - 1;
		for (int i = 1; i <= num3; i++)
		{
			if ((double)num < _qualite[i])
			{
				num = (decimal)_qualite[i];
			}
			if ((double)num2 > _qualite[i])
			{
				num2 = (decimal)_qualite[i];
			}
		}
		int num4;
		if (chk_limiterSolutions.Checked)
		{
			num4 = (int)Math.Round(Math.Min(upd_nombreSolutions.Value, _ordreSolution.Length));
		}
		else
		{
			num4 = _ordreSolution.Length;
		}
		int num5 = num4;
		for (int i = 1; i <= num5; i++)
		{
			dataGridViewRow = gri_qualite.Rows[gri_qualite.Rows.Add()];
			// Column 0 keeps the integer rank. Column 1 is the visible label and may become a
			// string below.
			dataGridViewRow.Cells[0].Value = i;
			dataGridViewRow.Cells[1].Value = i;
			// If all qualities are equal, the scale would divide by zero, so every row gets the
			// full image.
			if (num2 == num)
			{
				dataGridViewRow.Cells[2].Value = f_selectImage(0);
			}
			else
			{
				// Scales the quality at position i-1 to 0 to 10. Example: min 2, max 6, quality 3
				// gives 10/4 = 2.5, which Math.Round takes to the even value 2, so led08sur10 is
				// shown.
				int p_indice = (int)Math.Round((_qualite[i - 1] - (double)num2) * 10.0 / (double)(num - num2));
				dataGridViewRow.Cells[2].Value = f_selectImage(p_indice);
			}
			dataGridViewRow.Cells[2].Style.BackColor = _couleurChoisie;
			dataGridViewRow.Cells[1].Style.BackColor = _couleurChoisie;
			dataGridViewRow.Cells[2].Style.SelectionBackColor = _couleurChoisieSelect;
			dataGridViewRow.Cells[1].Style.SelectionBackColor = _couleurChoisieSelect;
			// _ordreSolution[i - 1] is the solution id at that rank. The initial solution is shown
			// in white on the initial colour, with a localized "init." label added to column 1.
			if (_oOrdo.isSolutionInitiale(_ordreSolution[i - 1]))
			{
				dataGridViewRow.Cells[2].Style.BackColor = _couleurInitiale;
				dataGridViewRow.Cells[1].Style.BackColor = _couleurInitiale;
				dataGridViewRow.Cells[1].Style.ForeColor = Color.White;
				dataGridViewRow.Cells[2].Style.ForeColor = Color.White;
				dataGridViewRow.Cells[1].Value = i + " (" + _oLocal.GetText(Asy.Id_Res, "_#2481", "init.") + ")";
			}
		}
	}

	/// <summary>
	/// Builds one grid per criterion (Lmax, Cmax, ETi, EUi), each listing the displayed solutions
	/// from smallest to largest value with an LED image and a formatted value.
	/// </summary>
	private void f_remplirTableaux()
	{
		DataGridViewRow dataGridViewRow = new DataGridViewRow();
		int num = 0;
		int num2 = 0;
		int num3 = 0;
		int num4 = 0;
		int num5 = 0;
		DataGridView[] array = new DataGridView[4];
		int num7 = default(int);
		bool[] array2 = new bool[4];
		int[] ordreSolution = _ordreSolution;
		// array3 holds rank positions and array4 the matching criterion values. Both have one slot
		// more than there are solutions, and the last slot is never filled.
		int[] array3 = new int[ordreSolution.Length + 1];
		double[] array4 = new double[ordreSolution.Length + 1];
		array[0] = gri_resultatLmax;
		array[1] = gri_resultatCmax;
		array[2] = gri_resultatETi;
		array[3] = gri_resultatEUi;
		array2[0] = chk_TSLmax.Checked;
		array2[1] = chk_TSCmax.Checked;
		array2[2] = chk_TSETi.Checked;
		array2[3] = chk_TSEUi.Checked;
		int num8;
		if (chk_limiterSolutions.Checked)
		{
			num8 = (int)Math.Round(Math.Min(upd_nombreSolutions.Value, _ordreSolution.Length));
		}
		else
		{
			num8 = ordreSolution.Length;
		}
		// num7 selects both the criterion and the grid: 0 Lmax, 1 Cmax, 2 ETi, 3 EUi, matching the
		// order of array and array2.
		for (num7 = 0; num7 <= 3; num7++)
		{
			num3 = int.MinValue;
			num = 0;
			foreach (int num9 in ordreSolution)
			{
				switch (num7)
				{
				case 0:
					// As in the expert grid, a negative Lmax counts as 0.
					array4[num] = Math.Max(0.0, _param.Lmax[num9]);
					break;
				case 1:
					array4[num] = _param.Cmax[num9];
					break;
				case 2:
					array4[num] = _param.ETi[num9];
					break;
				case 3:
					array4[num] = _param.EUi[num9];
					break;
				}
				array3[num] = num;
				num++;
			}
			int num10 = ordreSolution.Length - 1;
			int num11 = 0;
			// Exchange sort in ascending order of value, keeping positions in array3 aligned with
			// their values. Values moved by a swap are stored back after rounding to an int.
			for (num11 = 0; num11 <= num10; num11++)
			{
				int num12 = ordreSolution.Length - 1;
				num5 = num11 + 1;
				while (num5 <= num12)
				{
					if (array4[num11] > array4[num5])
					{
						num = (int)Math.Round(array4[num11]);
						array4[num11] = array4[num5];
						array4[num5] = num;
						num = array3[num11];
						array3[num11] = array3[num5];
						array3[num5] = num;
					}
					num5++;
				}
			}
			// num4 and num3 become the smallest and largest value among the solutions within the
			// display limit. They set the scale for the LED images.
			num4 = int.MaxValue;
			num3 = int.MinValue;
			num2 = ordreSolution.Length;
			for (num = 1; num <= num2; num++)
			{
				int num13 = ordreSolution.Length - 1;
				for (num5 = 0; num5 <= num13; num5++)
				{
					// The matched entry equals array3[num - 1], the rank position, so entries past
					// the display limit num8 are left out of the range.
					if (ordreSolution[num5] != array3[num - 1] || ordreSolution[num5] + 1 > num8)
					{
						continue;
					}
					if (num3 < array4[num - 1])
					{
						num3 = (int)Math.Round(array4[num - 1]);
					}
					if (num4 > array4[num - 1])
					{
						num4 = (int)Math.Round(array4[num - 1]);
					}
					break;
				}
			}
			array[num7].Rows.Clear();
			num2 = ordreSolution.Length;
			num = 1;
			while (num <= num2)
			{
				int num14 = ordreSolution.Length - 1;
				num5 = 0;
				// The search yields ordreSolution[num5] equal to array3[num - 1], so column 0 gets
				// the same 1-based rank as column 0 of the other grids.
				while (num5 <= num14 && ordreSolution[num5] != array3[num - 1])
				{
					num5++;
				}
				if (ordreSolution[num5] + 1 <= num8)
				{
					dataGridViewRow = array[num7].Rows[array[num7].Rows.Add()];
					dataGridViewRow.Cells[0].Value = ordreSolution[num5] + 1;
					// If all displayed values are equal, every row shows the full image rather
					// than dividing by zero.
					if (num3 == num4)
					{
						dataGridViewRow.Cells[1].Value = f_selectImage(0);
					}
					else
					{
						dataGridViewRow.Cells[1].Value = f_selectImage((int)Math.Round((array4[num - 1] - (double)num4) * 10.0 / (double)(num3 - num4)));
					}
					switch (num7)
					{
					case 0:
						num11 = 0;
						// Lmax and ETi are shown as "HHh MMmin". Example: 135 minutes gives "02h
						// 15min".
						num5 = (int)Math.Round(Math.Max(array4[num - 1], 0.0));
						if (num5 > 0)
						{
							num11 = num5 / 60;
							num5 -= num11 * 60;
						}
						dataGridViewRow.Cells[2].Value = num11.ToString("00") + "h " + num5.ToString("00") + "min";
						break;
					case 1:
						num11 = (int)Math.Round(array4[num - 1]);
						dataGridViewRow.Cells[2].Value = _oOrdo.f_OrdoFlexibleInteger2Date(num11).ToString("g");
						break;
					case 2:
						num5 = (int)Math.Round(array4[num - 1]);
						num11 = num5 / 60;
						num5 -= num11 * 60;
						dataGridViewRow.Cells[2].Value = num11.ToString("00") + "h " + num5.ToString("00") + "min";
						break;
					case 3:
						num11 = (int)Math.Round(array4[num - 1]);
						dataGridViewRow.Cells[2].Value = num11;
						break;
					}
					// The rank position is turned back into a solution id through _ordreSolution
					// to test for the initial solution.
					if (_oOrdo.isSolutionInitiale(_ordreSolution[array3[num - 1]]))
					{
						dataGridViewRow.Cells[0].Style.BackColor = _couleurInitiale;
						dataGridViewRow.Cells[1].Style.BackColor = _couleurInitiale;
						dataGridViewRow.Cells[2].Style.BackColor = _couleurInitiale;
						dataGridViewRow.Cells[0].Style.ForeColor = Color.White;
						dataGridViewRow.Cells[1].Style.ForeColor = Color.White;
						dataGridViewRow.Cells[2].Style.ForeColor = Color.White;
					}
					else if (array2[num7])
					{
						dataGridViewRow.Cells[0].Style.BackColor = _couleurChoisie;
						dataGridViewRow.Cells[1].Style.BackColor = _couleurChoisie;
						dataGridViewRow.Cells[2].Style.BackColor = _couleurChoisie;
						dataGridViewRow.Cells[0].Style.SelectionBackColor = _couleurChoisieSelect;
						dataGridViewRow.Cells[1].Style.SelectionBackColor = _couleurChoisieSelect;
						dataGridViewRow.Cells[2].Style.SelectionBackColor = _couleurChoisieSelect;
					}
					else
					{
						dataGridViewRow.Cells[0].Style.BackColor = _couleurNonChoisie;
						dataGridViewRow.Cells[1].Style.BackColor = _couleurNonChoisie;
						dataGridViewRow.Cells[2].Style.BackColor = _couleurNonChoisie;
						dataGridViewRow.Cells[0].Style.SelectionBackColor = _couleurNonChoisieSelect;
						dataGridViewRow.Cells[1].Style.SelectionBackColor = _couleurNonChoisieSelect;
						dataGridViewRow.Cells[2].Style.SelectionBackColor = _couleurNonChoisieSelect;
					}
				}
				num++;
			}
			if (array2[num7])
			{
				array[num7].BackgroundColor = _couleurChoisie;
			}
			else
			{
				array[num7].BackgroundColor = _couleurNonChoisie;
			}
		}
	}

	/// <summary>
	/// Double-clicking a quality row shows the solution that is currently selected.
	/// </summary>
	private void gri_qualite_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
	{
		Action_AfficherSolutionSelectionnee();
	}

	/// <summary>
	/// All grids share this handler. _batch stops the selections made here from firing it again and
	/// looping. While the window is disposed nothing is matched: Mono's DataGridView clears its
	/// selection as it is disposed (Windows raises nothing then), and the grids disposed before it
	/// have no rows left.
	/// </summary>
	private void gri_qualite_SelectionChanged(object sender, EventArgs e)
	{
		if (!_batch && !Disposing)
		{
			_batch = true;
			if (((DataGridView)sender).SelectedRows.Count > 0)
			{
				// Column 0 is read because it holds the integer rank in every grid. Column 1 of
				// gri_qualite can hold a string.
				int p_numSolution = (int)((DataGridView)sender).SelectedRows[0].Cells[0].Value;
				// Every grid except the sender is moved to the same rank. _batch keeps those
				// selections from starting the handler again.
				if (sender != gri_qualite)
				{
					selectionnerSolution(p_numSolution, gri_qualite);
				}
				if (sender != gri_resultatCmax)
				{
					selectionnerSolution(p_numSolution, gri_resultatCmax);
				}
				if (sender != gri_resultatLmax)
				{
					selectionnerSolution(p_numSolution, gri_resultatLmax);
				}
				if (sender != gri_resultatETi)
				{
					selectionnerSolution(p_numSolution, gri_resultatETi);
				}
				if (sender != gri_resultatEUi)
				{
					selectionnerSolution(p_numSolution, gri_resultatEUi);
				}
				if (sender != gri_Resultats)
				{
					selectionnerSolution(p_numSolution, gri_Resultats);
				}
			}
			_batch = false;
		}
	}

	/// <summary>
	/// Shows the contribution histogram or the projection panel, according to the radio button. If
	/// neither is checked, nothing changes.
	/// </summary>
	private void construireGraphique()
	{
		if (rdb_contribution.Checked)
		{
			grp_analyse.Visible = true;
			grp_projection.Visible = false;
			Diagramme_Construire_Histogramme_Qualite();
		}
		else if (rdb_projection.Checked)
		{
			grp_analyse.Visible = false;
			grp_projection.Visible = true;
			// The combo box indices choose which criteria go on the X and Y axes.
			Diagramme_Construire_Projection(cbo_axeX.SelectedIndex, cbo_axeY.SelectedIndex);
		}
	}

	/// <summary>
	/// Creates a new chart, gives it a localized title and puts it in place of anything else in
	/// pan_graphique. Dock is set after the chart is added, so it fills the panel.
	/// </summary>
	private void Diagramme_Nouveau_Projection()
	{
		_oChart = new CtlChart(_oBag);
		_oChart.Initialiser();
		_oChart.Titre_General = _oLocal.GetText(Asy.Id_Res, "_#2482", "Projection des solutions");
		_oChart.Nom_Diagramme = rdb_projection.Text;
		pan_graphique.Controls.Clear();
		pan_graphique.Controls.Add(_oChart);
		_oChart.Dock = DockStyle.Fill;
	}

	private void Diagramme_Nouveau_Histogramme_Qualite()
	{
		// The Customize handler is detached before the old chart is disposed, so that chart no
		// longer calls it. Any exception raised while detaching or disposing is caught and
		// ignored.
		if (_oChart != null)
		{
			try
			{
				_oChart.Customize -= Diagramme_evt_Customize_Histogramme_Qualite;
				_oChart.Dispose();
				_oChart = null;
			}
			catch (Exception)
			{
			}
		}
		_oChart = new CtlChart(_oBag);
		// The handler is attached before Initialiser, so it also gets any Customize event raised
		// during initialisation.
		_oChart.Customize += Diagramme_evt_Customize_Histogramme_Qualite;
		_oChart.Initialiser();
		_oChart.Titre_General = _oLocal.GetText(Asy.Id_Res, "_#2483", "Contribution des critères à la qualité de chaque solution");
		_oChart.Nom_Diagramme = rdb_contribution.Text;
		pan_graphique.Controls.Clear();
		pan_graphique.Controls.Add(_oChart);
		_oChart.Dock = DockStyle.Fill;
	}
}
