/*
 * Drives a two-grid task ordering screen. Grid 1 shows one resource's tasks whose
 * FLAG_TACHE_A_PLANIFIER is False, and grid 2 shows those whose flag is True.
 * Liste_Charger_Dataset fills the shared dataset and adds working columns.
 * Action_Changer_Ressource then gives each grid a permanent filter and recomputes its Image and
 * Couleur columns. Undo, redo, reload and options routines keep the current grf_Liste filters, run
 * their action, put the filters back and reapply the task selection. The flags
 * _blnSuspendSelection, _blnChargementGrilleEnCours and _blnFormulaireSuspendu are shared, and
 * most routines reset a flag only if they were the ones that set it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	internal partial class frmOrdonnancerRessource : Form
	{
		/// <summary>
		/// Recomputes Image and Couleur for every row of one grid's view. Image is 1 for the first
		/// row and for a row that starts exactly where the previous row ends, and 2 when there is a
		/// gap. _blnChamps makes a nested call return at once while a pass is running.
		/// </summary>
		private void f_Dataset_Calcul_Champs_Supplementaires(short p_idGrid)
		{
			if (this._blnChamps)
			{
				return;
			}
			
			this._blnChamps = true;
			
			switch (p_idGrid)
			{
				case 1:
				{
					int intDerniereLigne = this._dv_Liste1.Count - 1;
					for (int intLigne = 0; intLigne <= intDerniereLigne; intLigne++)
					{
						if (intLigne > 0)
						{
							DateTime dteFinPrecedente = (DateTime)this._dv_Liste1[intLigne - 1]["DATE_FIN_TACHE"];
							DateTime dteDebut = (DateTime)this._dv_Liste1[intLigne]["DATE_DEBUT_TACHE"];
							// In grid 1, a time with nonzero seconds is pushed up to the next
							// whole minute before the comparison. For example, a previous end of
							// 10:14:30 becomes 10:15:00, which matches a start of 10:15:00, so
							// Image is 1.
							if (dteFinPrecedente.TimeOfDay.Seconds > 0)
							{
								dteFinPrecedente = dteFinPrecedente.AddSeconds((double)(-dteFinPrecedente.TimeOfDay.Seconds));
								dteFinPrecedente = dteFinPrecedente.AddMinutes(1.0);
							}
							if (dteDebut.TimeOfDay.Seconds > 0)
							{
								dteDebut = dteDebut.AddSeconds((double)(-dteDebut.TimeOfDay.Seconds));
								dteDebut = dteDebut.AddMinutes(1.0);
							}
							if (dteFinPrecedente == dteDebut)
							{
								this._dv_Liste1[intLigne]["Image"] = 1;
							}
							else
							{
								this._dv_Liste1[intLigne]["Image"] = 2;
							}
						}
						else
						{
							this._dv_Liste1[intLigne]["Image"] = 1;
						}
						// Colour is filled only when both the Gantt and _claDonnee exist;
						// otherwise Couleur keeps its previous value. The row's ID_TACHE value
						// must unbox as a long.
						if (this.Gantt != null && this._claDonnee != null)
						{
							this._dv_Liste1[intLigne]["Couleur"] = this.Gantt.fa_Tache_GetCouleur(this._oPlanning.dsTache.TACHE.FindByID_TACHE((long)this._dv_Liste1[intLigne]["ID_TACHE"]), this._claDonnee);
						}
					}
					break;
				}
				case 2:
				{
					int intDerniereLigne = this._dv_Liste2.Count - 1;
					for (int intLigne = 0; intLigne <= intDerniereLigne; intLigne++)
					{
						if (intLigne > 0)
						{
							// Grid 2 compares the raw values with no rounding, so a difference of
							// a few seconds already gives Image 2.
							if (object.Equals(this._dv_Liste2[intLigne - 1]["DATE_FIN_TACHE"], this._dv_Liste2[intLigne]["DATE_DEBUT_TACHE"]))
							{
								this._dv_Liste2[intLigne]["Image"] = 1;
							}
							else
							{
								this._dv_Liste2[intLigne]["Image"] = 2;
							}
						}
						else
						{
							this._dv_Liste2[intLigne]["Image"] = 1;
						}
						if (this.Gantt != null && this._claDonnee != null)
						{
							this._dv_Liste2[intLigne]["Couleur"] = this.Gantt.fa_Tache_GetCouleur(this._oPlanning.dsTache.TACHE.FindByID_TACHE((long)this._dv_Liste2[intLigne]["ID_TACHE"]), this._claDonnee);
						}
					}
					break;
				}
			}
			// Both entries of w_dicTabCouleur are cleared after either grid is recomputed. This is
			// skipped when the guard made the call return early.
			this.w_dicTabCouleur[1].Clear();
			this.w_dicTabCouleur[2].Clear();
			this._blnChamps = false;
		}

		/// <summary>
		/// Recomputes Image and Couleur only for the view rows between two indices, inclusive and
		/// in either order. For example, old 5 and new 2 covers rows 2 to 5. It uses exact value
		/// equality with no minute rounding and no re-entrance guard. An unknown grid id does
		/// nothing, and both indices must be within the view.
		/// </summary>
		private void f_Dataset_Calcul_Champs_Supplementaires(short p_idGrille, int p_intOld, int p_intNew)
		{
			DataView dataView = null;
			switch (p_idGrille)
			{
				case 1:
					dataView = this._dv_Liste1;
					break;
				case 2:
					dataView = this._dv_Liste2;
					break;
				default:
					return;
			}
			int intDebut = Math.Min(p_intOld, p_intNew);
			int intFin = Math.Max(p_intOld, p_intNew);
			for (int i = intDebut; i <= intFin; i++)
			{
				// BeginEdit and EndEdit commit each row's two column changes together.
				dataView[i].BeginEdit();
				if (i > 0)
				{
					if (object.Equals(dataView[i]["DATE_DEBUT_TACHE"], dataView[i - 1]["DATE_FIN_TACHE"]))
					{
						dataView[i]["Image"] = 1;
					}
					else
					{
						dataView[i]["Image"] = 2;
					}
				}
				else
				{
					dataView[i]["Image"] = 1;
				}
				if (this.Gantt != null && this._claDonnee != null)
				{
					dataView[i]["Couleur"] = this.Gantt.fa_Tache_GetCouleur(this._oPlanning.dsTache.TACHE.FindByID_TACHE((long)dataView[i]["ID_TACHE"]), this._claDonnee);
				}
				dataView[i].EndEdit();
			}
		}

		/// <summary>
		/// Turns a task id into its grid row index and makes that row current.
		/// </summary>
		private void f_SetLigneCouranteGrilleIdTache(short p_idGrid, long p_idTache)
		{
			int intLigne = this.f_getRowGridByIdTache(p_idGrid, p_idTache);
			this.f_SetLigneCouranteGrilleRowID(p_idGrid, intLigne);
		}

		private void f_SetLigneCouranteGrilleRowID(short p_idGrid, int p_numLigne)
		{
			// A negative index is clamped to row 0.
			if (p_numLigne < 0)
			{
				p_numLigne = 0;
			}
			switch (p_idGrid)
			{
				case 1:
					// Only indices from 0 to RowCount - 2 move the current cell. With RowCount 5,
					// index 4 leaves it unchanged. Column 10 is the cell that receives focus.
					if (p_numLigne < this.gri_Liste1.RowCount - 1)
					{
						this.gri_Liste1.CurrentCell = this.gri_Liste1.Rows[p_numLigne].Cells[10];
					}
					break;
				case 2:
					if (p_numLigne < this.gri_Liste2.RowCount - 1)
					{
						this.gri_Liste2.CurrentCell = this.gri_Liste2.Rows[p_numLigne].Cells[10];
					}
					break;
			}
		}

		/// <summary>
		/// Fills _ds_Liste for the current resource group. The date window runs from the later of
		/// dat_Depuis and the horizon start to the horizon end, and unplanned tasks are included.
		/// Returns false if reading fails.
		/// </summary>
		public bool Liste_Charger_Dataset()
		{
			bool result = true;
			this._dt_ChampRef.ClearRequired();
			this._oListeParam.Filtre_Primaire = "";
			this._oListeParam.Filtre_Secondaire = "";
			this._oListeParam.Liste_Groupes_Ressource.Add(this._oListeParam.Code_Groupe_Ressource);
			this._oListeParam.Restriction_Date_Debut = this.dat_Depuis.BoxDate;
			// This second assignment replaces the previous one, so the later of the two dates
			// wins.
			this._oListeParam.Restriction_Date_Debut = DateTimeTools.GetMaxDate(this.dat_Depuis.BoxDate, frmMain.DefInstance.FormStatus.AffichageActif.DateDebutHorizon);
			this._oListeParam.Restriction_Date_Fin = frmMain.DefInstance.FormStatus.AffichageActif.DateFinHorizon;
			this._oListeParam.Options = new claXMLListeParamTacheOptions();
			this._oListeParam.Flag_Inclure_Non_Planifie = true;
			if (result)
			{
				try
				{
					this._oListeParam.Fill_Liste(this._ds_Liste, this._dt_ChampRef);
				}
				catch (Exception ex)
				{
					// When the read fails, the message is shown and result becomes false, but the
					// working columns below are still added.
					string strMessage = this._oLocal.GetText(Asy.Id_Res, "_#1664", "Echec de la lecture des données : ", Array.Empty<string>()) + Environment.NewLine + ex.Message;
					MessageBox.Show(this, strMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					result = false;
				}
				// Jour and Suivant are expression columns with constant values. Image and Couleur
				// are plain writable columns filled later by
				// f_Dataset_Calcul_Champs_Supplementaires.
				this._ds_Liste.Tables[0].Columns.Add("Jour", typeof(string), "''");
				this._ds_Liste.Tables[0].Columns.Add("Suivant", typeof(int), "0");
				this._ds_Liste.Tables[0].Columns.Add("Image", typeof(int)).ReadOnly = false;
				this._ds_Liste.Tables[0].Columns.Add("Couleur", typeof(int)).ReadOnly = false;
				// Marks the loaded rows as unchanged before the views are sorted.
				this._ds_Liste.AcceptChanges();
			}
			// Both views are sorted by start date, which the row-to-previous-row comparison
			// depends on.
			this._dv_Liste1.Sort = "DATE_DEBUT_TACHE";
			this._dv_Liste2.Sort = "DATE_DEBUT_TACHE";
			return result;
		}

		/// <summary>
		/// Undo: keeps the grf_Liste filters, suspends the form, then runs the main window's undo
		/// while selection handling is suspended. It then reads the Gantt's selection, restores the
		/// filters and applies that selection to the grids.
		/// </summary>
		private void Action_Annuler(bool p_blnInternal)
		{
			Dictionary<int, string> filters = (Dictionary<int, string>)this.grf_Liste.Filters;
			this.f_Suspendre_Formulaire(true);
			this.grf_Liste.Clear();
			this._blnSuspendSelection = true;
			frmMain.DefInstance.Action_Defaire();
			List<long> listeTacheSelectionnee = this.Gantt.GetListeTacheSelectionnee();
			this._blnSuspendSelection = false;
			this.grf_Liste.Filters = filters;
			this.grf_Liste.BuildFilter();
			this.f_AppliqueFiltreGrille();
			this.f_Action_Selection_Change(listeTacheSelectionnee, p_blnInternal);
			this.f_Suspendre_Formulaire(false);
		}

		/// <summary>
		/// Reloads both grids while keeping the user's position. It notes the task at the top
		/// visible row of each grid, reloads, forces both resource filters again, restores the
		/// grf_Liste filters, and scrolls back to the same tasks.
		/// </summary>
		private void Recharger_Grilles(List<long> p_lstTacheSelect1, List<long> p_lstTacheSelect2, bool p_blnInternal)
		{
			bool blnSelection = false;
			bool blnSuspensionLocale = false;
			List<long> lstSelection = new List<long>();
			bool blnChargementLocal = false;
			// Each flag is set here only if it was free, and it is reset at the end only in that
			// case, so an enclosing caller keeps control of it.
			if (!this._blnSuspendSelection)
			{
				this._blnSuspendSelection = true;
				blnSuspensionLocale = true;
			}
			Dictionary<int, string> filters = (Dictionary<int, string>)this.grf_Liste.Filters;
			this.grf_Liste.Clear();
			if (!this._blnChargementGrilleEnCours)
			{
				this._blnChargementGrilleEnCours = true;
				blnChargementLocal = true;
			}
			int firstDisplayedScrollingRowIndex = this.gri_Liste1.FirstDisplayedScrollingRowIndex;
			int idTache1 = (int)this.f_getIdTacheDrop(1, firstDisplayedScrollingRowIndex);
			firstDisplayedScrollingRowIndex = this.gri_Liste2.FirstDisplayedScrollingRowIndex;
			int idTache2 = (int)this.f_getIdTacheDrop(2, firstDisplayedScrollingRowIndex);
			// A selection is restored if either list holds at least one task id.
			if (p_lstTacheSelect1 != null && p_lstTacheSelect1.Count != 0)
			{
				blnSelection = true;
			}
			if (p_lstTacheSelect2 != null && p_lstTacheSelect2.Count != 0)
			{
				blnSelection = true;
			}
			this.Grille_Charger(false);
			this.Action_Changer_Ressource(1, this._strCodeRessourceGrille1, blnSelection, true);
			this.Action_Changer_Ressource(2, this._strCodeRessourceGrille2, blnSelection, true);
			this.grf_Liste.Filters = filters;
			this.grf_Liste.BuildFilter();
			this.f_AppliqueFiltreGrille();
			// Setting the scroll row may throw, and that failure is ignored. The finally block
			// still reapplies the alternating colours.
			try
			{
				firstDisplayedScrollingRowIndex = this.f_getRowGridByIdTache(1, idTache1);
				if (firstDisplayedScrollingRowIndex != -1)
				{
					this.gri_Liste1.FirstDisplayedScrollingRowIndex = firstDisplayedScrollingRowIndex;
					this.Grille_Colorisation_Alternee(this.gri_Liste1);
				}
			}
			catch
			{
			}
			finally
			{
				this.Grille_Colorisation_Alternee(this.gri_Liste1);
			}
			try
			{
				firstDisplayedScrollingRowIndex = this.f_getRowGridByIdTache(2, idTache2);
				if (firstDisplayedScrollingRowIndex != -1)
				{
					this.gri_Liste2.FirstDisplayedScrollingRowIndex = firstDisplayedScrollingRowIndex;
				}
			}
			catch
			{
			}
			finally
			{
				this.Grille_Colorisation_Alternee(this.gri_Liste2);
			}
			// The two lists are merged and applied as one selection. With no selection, both grids
			// are cleared instead.
			if (blnSelection)
			{
				// When this call set the suspend flag, it is lifted first, so the selection is
				// applied with the flag cleared.
				if (blnSuspensionLocale)
				{
					this._blnSuspendSelection = false;
				}
				if (p_lstTacheSelect1 != null)
				{
					lstSelection.AddRange(p_lstTacheSelect1);
				}
				if (p_lstTacheSelect2 != null)
				{
					lstSelection.AddRange(p_lstTacheSelect2);
				}
				this.f_Action_Selection_Change(lstSelection, p_blnInternal);
			}
			else
			{
				this.f_Efface_Selection_Grille(1);
				this.f_Efface_Selection_Grille(2);
			}
			this.Formulaire_Agencer_Boutons();
			if (blnChargementLocal)
			{
				this._blnChargementGrilleEnCours = false;
			}
			if (blnSuspensionLocale)
			{
				this._blnSuspendSelection = false;
			}
		}

		/// <summary>
		/// Redo: follows the same sequence as Action_Annuler but calls the main window's redo.
		/// </summary>
		private void Action_Refaire(bool p_blnInternal)
		{
			Dictionary<int, string> filters = (Dictionary<int, string>)this.grf_Liste.Filters;
			this.f_Suspendre_Formulaire(true);
			this.grf_Liste.Clear();
			this._blnSuspendSelection = true;
			frmMain.DefInstance.Action_Refaire();
			List<long> listeTacheSelectionnee = this.Gantt.GetListeTacheSelectionnee();
			this._blnSuspendSelection = false;
			this.grf_Liste.Filters = filters;
			this.grf_Liste.BuildFilter();
			this.f_AppliqueFiltreGrille();
			this.f_Action_Selection_Change(listeTacheSelectionnee, p_blnInternal);
			this.f_Suspendre_Formulaire(false);
		}

		/// <summary>
		/// Suspends the form (wait cursor, disabled, layout paused) or resumes it. Returns true
		/// only if the state actually changed. A caller can use that result to know whether it must
		/// resume the form itself.
		/// </summary>
		private bool f_Suspendre_Formulaire(bool p_blnSuspendre)
		{
			if (p_blnSuspendre)
			{
				if (this._blnFormulaireSuspendu)
				{
					return false;
				}
				base.Cursor = Cursors.WaitCursor;
				base.Enabled = false;
				this.gri_Liste1.SuspendLayout();
				this.gri_Liste2.SuspendLayout();
				base.SuspendLayout();
				this._blnFormulaireSuspendu = true;
			}
			else
			{
				if (!this._blnFormulaireSuspendu)
				{
					return false;
				}
				base.Enabled = true;
				base.ResumeLayout(true);
				this.gri_Liste1.ResumeLayout(true);
				this.gri_Liste2.ResumeLayout(true);
				this.gri_Liste1.Update();
				this.gri_Liste2.Update();
				this.gri_Liste1.ResumeLayout(true);
				this.gri_Liste2.ResumeLayout(true);
				this.gri_Liste1.Refresh();
				this.gri_Liste2.Refresh();
				this._blnFormulaireSuspendu = false;
				base.Cursor = Cursors.Default;
			}
			return true;
		}

		/// <summary>
		/// Sets the grf_Liste filter of one column from the value of a clicked cell, then rebuilds
		/// the filter.
		/// </summary>
		private void Action_Filter_Valeur(VSDataGridView p_griSource, int p_Column, int p_Row)
		{
			string strValeur = p_griSource[p_Column, p_Row].Value?.ToString();
			switch (p_griSource.get_Columns(p_Column).ColumnType)
			{
			case eTextBoxColumnType.Date:
			case eTextBoxColumnType.DateTime:
				// Date cells filter on the date part only. A date at or before
				// claGlobalInfo.DATE_NULLE gives an empty filter.
				if (p_griSource[p_Column, p_Row].Value is DateTime)
				{
					DateTime date = ((DateTime)p_griSource[p_Column, p_Row].Value).Date;
					if (date <= claGlobalInfo.DATE_NULLE)
					{
						strValeur = string.Empty;
					}
					else
					{
						strValeur = date.ToString();
					}
				}
				break;
			case eTextBoxColumnType.TimeSpan:
				// TimeSpan cells filter on their displayed text rather than on the raw value.
				strValeur = p_griSource[p_Column, p_Row].FormattedValue.ToString();
				break;
			}
			// Operators.CompareString treats null as equal to "", so an empty or null cell clears
			// the column's filter.
			if (Operators.CompareString(strValeur, "", false) == 0)
			{
				this.grf_Liste.SetFilterText(p_Column, "");
			}
			else
			{
				this.grf_Liste.SetFilterText(p_Column, strValeur);
			}
			this.grf_Liste.BuildFilter();
		}

		/// <summary>
		/// Enables the move buttons from the selection in each grid, and the undo and redo buttons
		/// from the planning history.
		/// </summary>
		private void Formulaire_Agencer_Boutons()
		{
			bool blnContigu = true;
			if (this.gri_Liste1.SelectedRows.Count > 1)
			{
				// The selected row indices are sorted and checked for consecutive values. For
				// example, rows 3, 4 and 6 break at 6 because it is not 5, so paste, up and down
				// are disabled.
				SortedSet<int> setIndex = new SortedSet<int>();
				foreach (DataGridViewRow row in this.gri_Liste1.SelectedRows)
				{
					setIndex.Add(row.Index);
				}
				int intPremier = -1;
				int intDernier = -1;
				foreach (int intIndex in setIndex)
				{
					if (intPremier == -1)
					{
						intPremier = intIndex;
					}
					if (intDernier == -1)
					{
						intDernier = intIndex;
						continue;
					}
					if (intIndex != intDernier + 1)
					{
						blnContigu = false;
						break;
					}
					intDernier = intIndex;
				}
				this.btn_Coller_Selection_Tache_Precedente.Enabled = blnContigu;
				// Moving up needs the first row to be above row 0. Moving down needs the last row
				// to be before the final row.
				this.btn_Monter_Selection.Enabled = blnContigu & (intPremier > 0);
				this.btn_Descendre_Selection.Enabled = blnContigu & (intDernier < this.gri_Liste1.RowCount - 1);
				this.btn_Regrouper_Selection.Enabled = true;
				this.btn_Deplacer_Selection_APlanifier.Enabled = true;
			}
			else if (this.gri_Liste1.SelectedRows.Count == 1)
			{
				this.btn_Coller_Selection_Tache_Precedente.Enabled = this.gri_Liste1.SelectedRows[0].Index > 0;
				this.btn_Monter_Selection.Enabled = this.gri_Liste1.SelectedRows[0].Index > 0;
				this.btn_Descendre_Selection.Enabled = this.gri_Liste1.SelectedRows[0].Index < this.gri_Liste1.RowCount - 1;
				this.btn_Regrouper_Selection.Enabled = false;
				this.btn_Deplacer_Selection_APlanifier.Enabled = true;
			}
			else
			{
				this.btn_Coller_Selection_Tache_Precedente.Enabled = false;
				this.btn_Monter_Selection.Enabled = false;
				this.btn_Descendre_Selection.Enabled = false;
				this.btn_Regrouper_Selection.Enabled = false;
				this.btn_Deplacer_Selection_APlanifier.Enabled = false;
			}
			// Any selection in grid 2, of one row or more, enables the Planifier move.
			if (this.gri_Liste2.SelectedRows.Count > 1)
			{
				this.btn_Deplacer_Selection_Planifier.Enabled = true;
			}
			else if (this.gri_Liste2.SelectedRows.Count == 1)
			{
				this.btn_Deplacer_Selection_Planifier.Enabled = true;
			}
			else
			{
				this.btn_Deplacer_Selection_Planifier.Enabled = false;
			}
			this.btn_ts_Afficher_Aplanifier.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			if (this._oPlanning != null)
			{
				this.btn_ts_Annuler.Enabled = this._oPlanning.Historique.Defaire_Possible;
				this.btn_ts_Refaire.Enabled = this._oPlanning.Historique.Refaire_Possible;
			}
			frmMain.DefInstance.Configuration_Menu_Rapide();
		}

		/// <summary>
		/// Shows the resource code and label in ctl_Section, then clears the controller and
		/// switches it to that resource. _blnChargementRessourceEnCours stays true while this runs.
		/// </summary>
		private void Formulaire_Positionner_Code_Ressource(string p_CodeRessource)
		{
			this._blnChargementRessourceEnCours = true;
			this.ctl_Section.SetCode(p_CodeRessource);
			this.ctl_Section.SetLibelle(claAppGestionGroupeRessource.GetLibelle(this._oPlanning, p_CodeRessource));
			this._oControleur.Clear();
			this._oControleur.Changer_Ressource(p_CodeRessource);
			this._blnChargementRessourceEnCours = false;
		}

		/// <summary>
		/// Reloads the input form and the grid for a group, then rebuilds both resource button bars
		/// from that group's resources, sorted by ORDRE. The filter reads
		/// _oListeParam.Code_Groupe_Ressource rather than the argument.
		/// </summary>
		private void Action_Changer_Groupe_Ressource(string p_CodeGroupeRessource)
		{
			this.Formulaire_Saisie_Charger(p_CodeGroupeRessource);
			this.Grille_Charger(true);
			string filterExpression = this._oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName+" = " + SqlTools.PrepareString(this._oListeParam.Code_Groupe_Ressource, true);
			string sort = this._oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName+" ASC";
			dsRessource0.RESSOURCERow[] tabRessources = (dsRessource0.RESSOURCERow[])this._oPlanning.dsRessource.RESSOURCE.Select(filterExpression, sort, DataViewRowState.Added | DataViewRowState.CurrentRows | DataViewRowState.ModifiedCurrent);
			this.barre_Ressources_1.Clear();
			this.barre_Ressources_2.Clear();
			foreach (dsRessource0.RESSOURCERow rowRessource in tabRessources)
			{
				this.barre_Ressources_1.Add_Button(rowRessource.COD_RESSOURCE, rowRessource.COD_RESSOURCE, rowRessource.LIB_RESSOURCE);
				this.barre_Ressources_2.Add_Button(rowRessource.COD_RESSOURCE, rowRessource.COD_RESSOURCE, rowRessource.LIB_RESSOURCE);
			}
		}

		/// <summary>
		/// Points one grid at a resource. Unless forced, it returns false and changes nothing when
		/// the grid already shows that code, compared without regard to case. Otherwise it builds
		/// the grid's permanent filter from the resource, the grid's planning flag and a start date
		/// limit, then returns true.
		/// </summary>
		private bool Action_Changer_Ressource(short p_indGrille, string p_CodeRessource, bool p_Selection, bool p_blnForcer = false)
		{
			string strFiltreMin = string.Empty;
			Dictionary<int, string> filters = (Dictionary<int, string>)this.grf_Liste.Filters;
			if (!p_blnForcer)
			{
				switch (p_indGrille)
				{
				case 1:
					if (Operators.CompareString(this._strCodeRessourceGrille1, p_CodeRessource, true) == 0)
					{
						return false;
					}
					break;
				case 2:
					if (Operators.CompareString(this._strCodeRessourceGrille2, p_CodeRessource, true) == 0)
					{
						return false;
					}
					break;
				}
			}
			this.grf_Liste.Clear();
			// The main application stays frozen while the filter is replaced. It is released
			// further down.
			frmMain.DefInstance.Formulaire_Geler_Application(true, true);
			string strFiltre = this._oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(p_CodeRessource, true);
			switch (p_indGrille)
			{
			case 1:
				strFiltre += " AND FLAG_TACHE_A_PLANIFIER = False";
				break;
			case 2:
				strFiltre += " AND FLAG_TACHE_A_PLANIFIER = True";
				break;
			}
			// The limit is the later of dat_Depuis and the horizon start.
			DateTime dteLimite = DateTimeTools.GetMaxDate(this.dat_Depuis.BoxDate, frmMain.DefInstance.FormStatus.AffichageActif.DateDebutHorizon);
			if (!this._oPlanning.SysRegistre.Inclure_Terminees_Planification_Liste)
			{
				// Finished tasks are excluded, so the filter starts at the earliest unfinished
				// task on or after the limit. For example, with a Monday limit, unfinished tasks
				// on Tuesday and a finished task on Monday, the filter starts Tuesday. If no such
				// task exists, no date condition is added.
				strFiltreMin = this._oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName+" >= " + SqlTools.PrepareDateTime(dteLimite);
				strFiltreMin = strFiltreMin + " AND NOT " + this._oPlanning.dsTache.TACHE.FLAG_TACHE_TERMINEEColumn.ColumnName;
				strFiltreMin = strFiltreMin + " AND ( " + strFiltre + ")";
				object objDateMin = this._oPlanning.dsTache.TACHE.Compute("MIN(" + this._oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + ")", strFiltreMin);
				if (!(objDateMin == DBNull.Value) && objDateMin.GetType() == typeof(DateTime))
				{
					strFiltre = strFiltre + " AND " + this._oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName+" >= " + SqlTools.PrepareDateTime((DateTime)objDateMin);
					dteLimite = (DateTime)objDateMin;
				}
			}
			else
			{
				strFiltre = strFiltre + " AND " + this._oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName+" >= " + SqlTools.PrepareDateTime(dteLimite);
			}
			// The limit actually used is kept separately for each grid.
			switch (p_indGrille)
			{
			case 1:
				this._dteLimite_Ressource1 = dteLimite;
				break;
			case 2:
				this._dteLimite_Ressource2 = dteLimite;
				break;
			}
			bool blnSuspensionLocale = false;
			if (!this._blnSuspendSelection)
			{
				blnSuspensionLocale = true;
				this._blnSuspendSelection = true;
			}
			switch (p_indGrille)
			{
			case 1:
				this.gri_Liste1.PermanentFilter = strFiltre;
				this._strCodeRessourceGrille1 = p_CodeRessource;
				break;
			case 2:
				this.gri_Liste2.PermanentFilter = strFiltre;
				this._strCodeRessourceGrille2 = p_CodeRessource;
				break;
			}
			frmMain.DefInstance.Formulaire_Geler_Application(false, true);
			this.grf_Liste.Filters = filters;
			this.grf_Liste.BuildFilter();
			// The filter changed the rows in the view, so Image and Couleur are recomputed for
			// this grid.
			this.f_Dataset_Calcul_Champs_Supplementaires(p_indGrille);
			if (p_Selection)
			{
				this.f_Efface_Selection_Grille(p_indGrille);
			}
			if (blnSuspensionLocale)
			{
				this._blnSuspendSelection = false;
			}
			return true;
		}

		/// <summary>
		/// Clears the current cell, the visible selection and the stored list of selected task ids
		/// for one grid.
		/// </summary>
		private void f_Efface_Selection_Grille(short p_idGrid)
		{
			bool blnSuspensionLocale = false;
			if (!this._blnSuspendSelection)
			{
				blnSuspensionLocale = true;
				this._blnSuspendSelection = true;
			}
			switch (p_idGrid)
			{
			case 1:
				this.gri_Liste1.CurrentCell = null;
				this.gri_Liste1.ClearSelection();
				this._lstListeSelectionGrille1.Clear();
				break;
			case 2:
				this.gri_Liste2.CurrentCell = null;
				this.gri_Liste2.ClearSelection();
				this._lstListeSelectionGrille2.Clear();
				break;
			}
			if (blnSuspensionLocale)
			{
				this._blnSuspendSelection = false;
			}
		}

		/// <summary>
		/// Replaces a grid's selection with the given task ids, adding each one's row and storing
		/// its id. A null list just leaves the grid cleared.
		/// </summary>
		private void f_Action_Selection_Grille(short p_idGrid, List<long> p_lstTaches)
		{
			bool blnSuspensionLocale = false;
			if (!this._blnSuspendSelection)
			{
				blnSuspensionLocale = true;
				this._blnSuspendSelection = true;
			}
			this.f_Efface_Selection_Grille(p_idGrid);
			if (p_lstTaches != null)
			{
				switch (p_idGrid)
				{
				case 1:
				{
					foreach(var t in p_lstTaches)
					{
						this.gri_Liste1.RowSelectionAdd(this.f_getRowGridByIdTache(p_idGrid, t));
						this._lstListeSelectionGrille1.Add(t);
					}
					break;
				}
				case 2:
				{
					foreach (var t in p_lstTaches)
					{
						this.gri_Liste2.RowSelectionAdd(this.f_getRowGridByIdTache(p_idGrid, t));
						this._lstListeSelectionGrille2.Add(t);
					}
					break;
				}
				}
			}
			if (blnSuspensionLocale)
			{
				this._blnSuspendSelection = false;
			}
		}

		/// <summary>
		/// Opens the options dialog preset with the current weeks count and the include-finished
		/// setting. If OK is pressed, it saves both values and recomputes dat_Depuis.
		/// </summary>
		private void Action_Ouvrir_Formulaire_Options()
		{
			frmOrdonnancerRessourceOptions frmOptions = new frmOrdonnancerRessourceOptions(this._oBag, this._oPlanning);
			int intNbSemaines = 0;
			bool blnInclureTerminees = false;
			// blnSuspendu is false when the form was already suspended, and then this routine
			// leaves the resume to that caller.
			bool blnSuspendu = this.f_Suspendre_Formulaire(true);
			frmOptions.StartPosition = FormStartPosition.CenterParent;
			frmOptions.Nb_semaines = this._oPlanning.SysRegistre.Nb_Semaines_Planification_Liste;
			intNbSemaines = frmOptions.Nb_semaines;
			frmOptions.bln_inclure_terminees = this._oPlanning.SysRegistre.Inclure_Terminees_Planification_Liste;
			blnInclureTerminees = frmOptions.bln_inclure_terminees;
			if (!frmOptions.Formulaire_Configurer(eModeSaisie.Duplication))
			{
				this.f_Suspendre_Formulaire(false);
			}
			else
			{
				if (frmOptions.ShowDialog(this) == DialogResult.OK)
				{
					this._oPlanning.SysRegistre.Nb_Semaines_Planification_Liste = frmOptions.Nb_semaines;
					this._oPlanning.SysRegistre.Inclure_Terminees_Planification_Liste = frmOptions.bln_inclure_terminees;
					this.f_Recalculer_Date_Apres();
					// The grids are reloaded only when one of the two settings changed. Both
					// resources are forced again and both selections are cleared.
					if (intNbSemaines != frmOptions.Nb_semaines || frmOptions.bln_inclure_terminees != blnInclureTerminees)
					{
						this._blnSuspendSelection = true;
						this.Action_Changer_Ressource(1, this._strCodeRessourceGrille1, p_Selection: true, p_blnForcer: true);
						this.Action_Changer_Ressource(2, this._strCodeRessourceGrille2, p_Selection: true, p_blnForcer: true);
						this.Grille_Charger(false);
						this._blnSuspendSelection = false;
						this.f_Action_Selection_Change(1, null, true);
						this.f_Action_Selection_Change(2, null, true);
					}
					this.Formulaire_Agencer_Boutons();
					this.f_Actualise_Boutons_Ressource(2);
				}
				frmOptions.Dispose();
				if (blnSuspendu)
				{
					this.f_Suspendre_Formulaire(false);
				}
			}
		}

		/// <summary>
		/// Resets every VSSplitButton in one bar to black text and marks as pressed the one whose
		/// Name matches the grid's current resource, compared without regard to case. Other control
		/// types are skipped.
		/// </summary>
		private void f_Actualise_Boutons_Ressource(short p_shtIdBarre)
		{
			Control.ControlCollection controlCollection = null;
			string strCodeRessource = string.Empty;
			switch (p_shtIdBarre)
			{
			case 1:
				controlCollection = this.barre_Ressources_1.Boutons;
				strCodeRessource = this._strCodeRessourceGrille1;
				break;
			case 2:
				controlCollection = this.barre_Ressources_2.Boutons;
				strCodeRessource = this._strCodeRessourceGrille2;
				break;
			}
			foreach (Control item in controlCollection)
			{
				if (item.GetType() == typeof(VSSplitButton))
				{
					VSSplitButton btnRessource = (VSSplitButton)item;
					string name = btnRessource.Name;

					switch (p_shtIdBarre)
					{
						case 1:
							btnRessource.ForeColor = Color.Black;
							btnRessource.Invalidate();
							break;
						case 2:
							btnRessource.ForeColor = Color.Black;
							btnRessource.Invalidate();
							break;
					}

					if (Operators.CompareString(strCodeRessource, name, true) == 0)
					{
						btnRessource.Pressed = true;
					}
				}
			}
		}

		/// <summary>
		/// Sets dat_Depuis to the start of the current week, moved back by the configured number of
		/// weeks, at the start of the working day. Heure_Debut_Journee is added as minutes. For
		/// example, 2 weeks and 480 give 08:00 two weeks before the start of this week.
		/// </summary>
		private void f_Recalculer_Date_Apres()
		{
			DateTime dateTime = DateTimeTools.GetFirstDayOfWeek(this._oPlanning.SysRegistre.GetDateNow(false));
			dateTime = dateTime.AddDays((double)(-7 * this._oPlanning.SysRegistre.Nb_Semaines_Planification_Liste));
			dateTime = dateTime.Date;
			dateTime = dateTime.AddMinutes((double)this._oPlanning.SysRegistre.Heure_Debut_Journee);
			this.dat_Depuis.BoxDate = dateTime;
		}
	}
}
