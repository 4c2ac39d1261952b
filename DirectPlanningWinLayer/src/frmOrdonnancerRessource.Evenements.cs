/*
 * Handles the toolbar, resource bar, grid and filter events of the window that orders the tasks of
 * two resources side by side, and runs the actions behind them. The two grids are told apart by
 * their Tag, 1 or 2; each has its own selection list and resource code in
 * _lstListeSelectionGrille1/2 and _strCodeRessourceGrille1/2. Move actions suspend the form, clear
 * the controller's pending modifications, sort the selection by start date, ask the controller to
 * place the tasks after an anchor task, then refresh and reselect. Column width and order are
 * mirrored between the grids and saved, and cell formatting colours rows by day, filter flag,
 * colouring field, today's date and finished state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using VSDataGridView = CalreVo.Controls.VSDataGridView;
using VSDataGridViewCellFormatEventArg = CalreVo.Controls.VSDataGridViewCellFormatEventArg;
using VSDataGridViewColumn = CalreVo.Controls.VSDataGridViewColumn;
using CalreVo.Controls;
using System.Runtime.CompilerServices;

namespace DirectPlanning.WinLayer
{
	internal partial class frmOrdonnancerRessource : System.Windows.Forms.Form
	{

		/// <summary>
		/// Moves the selected tasks of one grid so they follow on from the earliest selected task,
		/// using that task's row to find the anchor passed to Deplacement_Tache_Apres.
		/// </summary>
		private void f_Action_Tasser_Selection(short p_idGrille)
		{
			DateTime w_dtValeur = DateTime.MaxValue;
			int w_id_TachePreselection = -1;
			List<long> w_listeTache = null;
			string w_codeRessource = string.Empty;
			bool w_blnPrecedentEtat = false;

			// The returned state decides, on both exits below, whether the form is resumed; it is
			// resumed only when this call returned true.
			w_blnPrecedentEtat = f_Suspendre_Formulaire(true);

			// Raised for the whole move and lowered on both the empty-selection exit and the
			// normal exit.
			this._blnDeplacement_Initier = true;

			// on vide la file d'objet pour annuler les action en cours
			this._oControleur.ClearModifications();

			// Grid id picks the selection list and the resource code of that grid; the selection
			// lists are the live fields, not copies.
			switch (p_idGrille)
			{

				case (short)1:
					w_listeTache = this._lstListeSelectionGrille1;
					w_codeRessource = this._strCodeRessourceGrille1;
					break;
				case (short)2:
					w_listeTache = this._lstListeSelectionGrille2;
					w_codeRessource = this._strCodeRessourceGrille2;
					break;
			}

			// Sorting puts the earliest task first, so index 0 below is the anchor.
			w_listeTache = f_getListeTacheByOrdre(w_listeTache);

			// rien en sélection
			if (w_listeTache.Count == 0)
			{
				if (w_blnPrecedentEtat == true)
				{
					f_Suspendre_Formulaire(false);
				}
				// Early exit still lowers the move flag so later events are not treated as part of
				// a move.
				_blnDeplacement_Initier = false;
				return;
			}

			// Tache à reselectionner après déplacement
			w_id_TachePreselection = (int)w_listeTache[0];

			// Row of the anchor task in the grid; when it is above row 0 the anchor becomes the id
			// that f_getIdTacheDrop returns for that row.
			int w_intRowSeldection = f_getRowGridByIdTache(p_idGrille, w_id_TachePreselection);
			if (w_intRowSeldection > 0)
			{
				w_id_TachePreselection = (int)(f_getIdTacheDrop(p_idGrille, w_intRowSeldection));
			}

			// déplace les taches suivantes
			this._oControleur.Deplacement_Tache_Apres(w_id_TachePreselection, w_codeRessource, w_listeTache);

			// refresh panel
			f_Actualise_Taches_Modifiees();

			// on reselectionne

			f_Action_Selection_Change(w_listeTache, true);

			// on reactive  le formulaire seulement si il était au chargement
			if (w_blnPrecedentEtat == true)
			{
				f_Suspendre_Formulaire(false);
			}
			_blnDeplacement_Initier = false;
		}

		/// <summary>
		/// Moves the selected tasks so they follow the task on the row just above the earliest
		/// selected one; at row 0 the earliest task itself is the anchor.
		/// </summary>
		private void f_Action_Coller_Selection_Tache_Precedente(short p_idGrille)
		{
			int w_id_TacheSelection = -1;
			int w_intRow = -1;
			int w_id_TacheDrop = -1;
			List<long> w_listeTache = null;
			string w_codeRessource = string.Empty;
			bool w_blnPrecedentEtat = false;

			w_blnPrecedentEtat = f_Suspendre_Formulaire(true);

			this._blnDeplacement_Initier = true;

			// on vide la file d'objet pour annuler les action en cours
			this._oControleur.ClearModifications();

			switch (p_idGrille)
			{

				case (short)1:
					w_listeTache = this._lstListeSelectionGrille1;
					w_codeRessource = this._strCodeRessourceGrille1;
					break;
				case (short)2:
					w_listeTache = this._lstListeSelectionGrille2;
					w_codeRessource = this._strCodeRessourceGrille2;
					break;
			}

			w_listeTache = f_getListeTacheByOrdre(w_listeTache);

			// rien en sélection
			if (w_listeTache.Count == 0)
			{
				if (w_blnPrecedentEtat == true)
				{
					f_Suspendre_Formulaire(false);
				}
				_blnDeplacement_Initier = false;
				return;
			}

			w_id_TacheSelection = (int)w_listeTache[0];

			// Example: the earliest selected task sits on row 4, so the anchor is the task of row
			// 3 and the selection is placed after it.
			w_intRow = f_getRowGridByIdTache(p_idGrille, w_id_TacheSelection);
			if (w_intRow == 0)
			{
				// déplace les taches suivantes
				this._oControleur.Deplacement_Tache_Apres(w_id_TacheSelection, w_codeRessource, w_listeTache);
			}
			else
			{
				// w_intRow is at least 1 here, so row w_intRow - 1 exists in the grid.
				w_id_TacheDrop = (int)(f_getIdTacheDrop(p_idGrille, w_intRow - 1));

				// déplace les taches suivantes
				this._oControleur.Deplacement_Tache_Apres(w_id_TacheDrop, w_codeRessource, w_listeTache);
			}


			// refresh panel
			f_Actualise_Taches_Modifiees();

			// on reselectionne

			f_Action_Selection_Change(w_listeTache, true);

			// on reactive  le formulaire seulement si il était au chargement

			if (w_blnPrecedentEtat == true)
			{
				f_Suspendre_Formulaire(false);
			}
			_blnDeplacement_Initier = false;
		}

		/// <summary>
		/// Returns the task ids ordered by start date, then by id for equal dates; tasks that
		/// Factory cannot load are dropped and duplicate ids appear once.
		/// </summary>
		private List<long> f_getListeTacheByOrdre(List<long> p_lstListe)
		{
			List<long> w_newListe = new List<long>();
			// The key pairs start date and id, so two tasks starting at the same moment do not
			// collide. Example: ids 7 and 3 at 10:00 and id 5 at 08:00 give 5, 3, 7.
			SortedDictionary<(DateTime, long), long> w_dicTacheOrdreTri = new SortedDictionary<(DateTime, long), long>();
			claAppGestionTache w_objTache = null;

			foreach (long w_id_Tache in p_lstListe)
			{
				// Only loaded tasks have a start date to sort on; the rest are skipped.
				if (claAppGestionTache.Factory(this._oPlanning, w_id_Tache, ref w_objTache, true))
				{
					if (w_dicTacheOrdreTri.ContainsKey((w_objTache.Date_Debut_Tache, w_id_Tache)) == false)
					{
						w_dicTacheOrdreTri.Add((w_objTache.Date_Debut_Tache, w_id_Tache), w_id_Tache);
					}
				}
			}

			// SortedDictionary enumerates by key, which gives the order described above.
			foreach (long w_valeur in w_dicTacheOrdreTri.Values)
			{
				w_newListe.Add(w_valeur);
			}

			return w_newListe;
		}

		/// <summary>
		/// Centres the main Gantt view on the task of the double-clicked row.
		/// </summary>
		private void f_Action_Center_Sur_Tache(short p_idGrille, int p_intNumRow)
		{
			long w_id_tache = f_getIdTacheDrop(p_idGrille, p_intNumRow);

			// -1 means no task id was found for that row, so the Gantt view is left as is.
			if (w_id_tache == -1)
			{
				return;
			}
			frmMain.DefInstance.CentrerSurTache((int)w_id_tache);
		}

		/// <summary>
		/// Shows or hides the list of tasks to plan by collapsing the second split panel.
		/// </summary>
		private void f_Action_Afficher_Liste_APlanifier(bool p_blnAffiche)
		{
			SplitContainer1.Panel2Collapsed = p_blnAffiche == false;

			// on tri les bouton au lieu de refresh la form et provoquer un cliipotement
			Formulaire_Agencer_Boutons();

			// The background image marks the toolbar button as checked, since its state is shown
			// this way rather than by a form refresh.
			if (btn_ts_Afficher_Aplanifier.Checked == true)
			{
				btn_ts_Afficher_Aplanifier.BackgroundImage = (Image)this._imgToolStrip;
			}
			else
			{
				btn_ts_Afficher_Aplanifier.BackgroundImage = null;
			}
		}

		/// <summary>
		/// Moves the Gantt view to today, then scrolls grid 1 to the first task starting on the
		/// current date given by SysRegistre.
		/// </summary>
		private void f_Action_Aller_DateJour()
		{
			DateTime w_dtDateJour = this._oPlanning.SysRegistre.GetDateNow();
			int w_intpositionTache = 0;
			int w_intpositionScroll = 0;
			// The Gantt navigation happens even when grid 1 is empty.
			frmMain.DefInstance.Action_Aller(eNavigationXgantt.AujourdHui);

			if (_dv_Liste1.Count == 0)
			{
				return;

			}

			// Stops at the first row whose start date matches, so the earliest such row is used.
			for (int j = 0, loopTo = _dv_Liste1.Count - 1; j <= loopTo; j++)
			{
				if (((DateTime)_dv_Liste1[j]["DATE_DEBUT_TACHE"]).Date == w_dtDateJour.Date)
				{
					w_intpositionTache = j;
					break;
				}
			}

			// Example: a match on row 5 shows row 4 at the top and selects row 5. Without a match
			// the position stays 0, so the grid goes to the top and row 0 is selected.
			if (w_intpositionTache > 0)
			{
				// on recule d'une ligne pour éviter d'être au bord de l'écran
				w_intpositionScroll = w_intpositionTache - 1;
			}
			else
			{
				w_intpositionScroll = w_intpositionTache;
			}

			gri_Liste1.FirstDisplayedScrollingRowIndex = w_intpositionScroll;
			gri_Liste1.RowSelectionChange(w_intpositionTache);
		}

		private void btn_ts_Options_Click(object sender, EventArgs e)
		{
			Action_Ouvrir_Formulaire_Options();
		}
		private void btn_ts_Copier_Config_Click(object sender, EventArgs e)
		{
			Action_Copier_Configuration();
		}

		/// <summary>
		/// Applies the new visibility, then saves it as a preference of the current user.
		/// </summary>
		private void btn_ts_Afficher_Aplanifier_CheckedChanged(object sender, EventArgs e)
		{
			f_Action_Afficher_Liste_APlanifier(btn_ts_Afficher_Aplanifier.Checked);

			// No planning means no current user to store the preference for.
			if (!ReferenceEquals(_oPlanning, null))
			{
				_oPlanning.Utilisateur_Courant.SetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.REG_USER_AFFICHAGE_PLANIF_ORDO, btn_ts_Afficher_Aplanifier.Checked);
			}
		}

		private void btn_Annuler_Click(object sender, EventArgs e)
		{
			// Set before Close so it is already true while the form is closing.
			this._Btn_Escape_clic = true;
			Close();
		}

		/// <summary>
		/// The grid 2 button passes grid 1 as the source and the grid 1 button passes grid 2.
		/// </summary>
		private void btn_Deplacer_grille2_Click(object sender, EventArgs e)
		{
			f_Action_Bascule_Taches_Grille(1);
		}

		private void btn_Deplacer_grille1_Click(object sender, EventArgs e)
		{
			f_Action_Bascule_Taches_Grille(2);
		}

		/// <summary>
		/// Moves the selected tasks of the given grid with f_Action_BasculeSelection, then
		/// reselects them in both grids and gives focus to the other grid.
		/// </summary>
		private void f_Action_Bascule_Taches_Grille(short p_idGrid)
		{
			List<long> w_lstListeSelectionGrille = null;
			bool w_blnPrecedentEtat = false;

			w_blnPrecedentEtat = f_Suspendre_Formulaire(true);

			switch (p_idGrid)
			{

				case (short)1:
					// The selection is read from the grid before the move so the same tasks can be
					// selected again afterwards.
					w_lstListeSelectionGrille = f_getListeTache_FromGridSelection(1);
					// The two calls differ only in their fourth argument, and each passes its own
					// resource code twice.
					f_Action_BasculeSelection(this._lstListeSelectionGrille1, -1, false, false, _strCodeRessourceGrille1, _strCodeRessourceGrille1);
					break;
				case (short)2:
					w_lstListeSelectionGrille = f_getListeTache_FromGridSelection(2);
					f_Action_BasculeSelection(this._lstListeSelectionGrille2, -1, false, true, _strCodeRessourceGrille2, _strCodeRessourceGrille2);
					break;
			}

			// set la liste à true dans les 2 grilles
			f_Action_Selection_Change(w_lstListeSelectionGrille, true);
			// Brings the reselected tasks into view in the grids.
			Positionne_Selection_Visu_Grille(w_lstListeSelectionGrille);



			// on reactive  le formulaire seulement si il était au chargement
			if (w_blnPrecedentEtat == true)
			{
				f_Suspendre_Formulaire(false);
			}
			// Focus goes to the grid opposite the one the tasks came from.
			if (p_idGrid == 1)
				this.gri_Liste2.Focus();
			else if (p_idGrid == 2)
				this.gri_Liste1.Focus();
		}

		private void btn_ts_Annuler_Click(object sender, EventArgs e)
		{
			Action_Annuler(true);
			this.gri_Liste1.Focus();
		}

		private void btn_ts_Refaire_Click(object sender, EventArgs e)
		{
			Action_Refaire(true);
			this.gri_Liste1.Focus();
		}

		private void ts_AllerDateJour_Click(object sender, EventArgs e)
		{
			f_Action_Aller_DateJour();
		}

		private void btn_Monter_Click(object sender, EventArgs e)
		{
			f_Action_Monter_Selection(1);
			this.gri_Liste1.Focus();
		}

		private void btn_Descendre_Click(object sender, EventArgs e)
		{
			f_Action_Descendre_Selection(1);
			this.gri_Liste1.Focus();
		}

		private void btn_Tasser_Click(object sender, EventArgs e)
		{
			f_Action_Tasser_Selection(1);
			this.gri_Liste1.Focus();
		}

		private void btn_Coller_Selection_Tache_Precedente_Click(object sender, EventArgs e)
		{
			f_Action_Coller_Selection_Tache_Precedente(1);
			this.gri_Liste1.Focus();
		}

		private void btn_Affiche_Aplanifier_Click(object sender, EventArgs e)
		{
			f_Bascule_Affichage_Liste_Aplanifier();
			this.gri_Liste2.Focus();
		}

		/// <summary>
		/// Reacts to a new resource group code, while no resource load is in progress, by switching
		/// the group and loading its first resource into both grids.
		/// </summary>
		private void ctl_Ressource_Changement_Code(object sender, EventArgs e)
		{
			if (this._blnChargementRessourceEnCours == false)
			{
				string w_strNewCode = ctl_Section.GetCode();
				string w_strCodeSelectedButton = string.Empty;

				List<long> w_lst = null;

				// Selection events are held off for the whole switch so the reloads below do not
				// fire selection handling.
				_blnSuspendSelection = true;

				// Codes are compared by current culture, ignoring case, width and kana type, with
				// null treated as empty; an unchanged code reloads nothing.
				if (string.Compare(w_strNewCode ?? "", _oListeParam.Code_Groupe_Ressource ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth | CompareOptions.IgnoreCase) != 0)
				{
					// Clears the grid filter control, so no filter from the previous group
					// remains.
					grf_Liste.Clear();
					//on se rappel la selection des taches courantes du gantt
					w_lst = Gantt.GetListeTacheSelectionnee();
					// Current input is saved before the group changes so it is not lost.
					Formulaire_Saisie_Enregistrer();
					Action_Changer_Groupe_Ressource(w_strNewCode);
					// The first resource of the new group is selected in both bars and loaded into
					// grid 2, then grid 1.
					w_strCodeSelectedButton = claAppGestionGroupeRessource.GetFisrtRessource(this._oPlanning, w_strNewCode);
					barre_Ressources_2.Select_Button(w_strCodeSelectedButton);
					Action_Changer_Ressource(2, w_strCodeSelectedButton, false);
					barre_Ressources_1.Select_Button(w_strCodeSelectedButton);
					Action_Changer_Ressource(1, w_strCodeSelectedButton, false);
					// Marks the form as loaded once both grids hold the new resource.
					this._FormulaireCharge = true;
				}

				//on ouvre la vannes généraal des events de sélectiuon
				_blnSuspendSelection = false;

				// Reselects the tasks remembered from the Gantt view. When the code did not
				// change, the list is still null.
				f_Action_Selection_Change(w_lst, false);
				Positionne_Selection_Visu_Grille(w_lst);
			}
		}

		/// <summary>
		/// Loads the clicked resource into grid 1 and carries the current Gantt selection over to
		/// the grids.
		/// </summary>
		private void pan_Barre_Ressources_1_ButtonClick(object sender, CtlFlowPanelBoutonsClicEventArgs e)
		{
			List<long> w_lst = null;

			w_lst = f_Action_Get_Selection_Gantt();

			// The previous selection of grid 1 belongs to the old resource, so it is emptied
			// before the change.
			_lstListeSelectionGrille1.Clear();

			// The third argument is true when the Gantt view has no selection. A false result
			// stops here for grid 1, before the filter and the selection are applied.
			if (Action_Changer_Ressource(1, (string)e.Key, w_lst.Count == 0) == false)
			{
				return;
			}

			// filtre montrer ?
			if (!string.IsNullOrWhiteSpace(grf_Liste.Filter))
			{
				// An active filter is applied again once the resource has changed.
				f_AppliqueFiltreGrille();
			}

			// les ressource sont décochées donc on principalement vide la liste de sélection
			if (w_lst.Count == 0)
			{
				// With an empty Gantt selection, the selection of grid 1 is cleared instead.
				f_Action_Efface_Selection_Gantt(1);
				Positionne_Selection_Visu_Grille(w_lst);
				return;
			}

			// sélectionne les taches dans les 2 grilles
			f_Action_Selection_Change(w_lst, false);
			Positionne_Selection_Visu_Grille(w_lst);
		}

		/// <summary>
		/// Same steps as for grid 1 on grid 2, except that the result of Action_Changer_Ressource
		/// is not checked.
		/// </summary>
		private void pan_Barre_Ressources_2_ButtonClick(object sender, CtlFlowPanelBoutonsClicEventArgs e)
		{
			List<long> w_lst = null;

			w_lst = f_Action_Get_Selection_Gantt();

			_lstListeSelectionGrille2.Clear();

			Action_Changer_Ressource(2, (string)e.Key, w_lst.Count == 0);

			// filtre montrer ?
			if (!string.IsNullOrWhiteSpace(grf_Liste.Filter))
			{
				f_AppliqueFiltreGrille();
			}

			if (w_lst.Count == 0)
			{
				f_Action_Efface_Selection_Gantt(2);
				Positionne_Selection_Visu_Grille(w_lst);
				return;
			}

			// sélectionne les taches dans les 2 grilles
			f_Action_Selection_Change(w_lst, false);
			Positionne_Selection_Visu_Grille(w_lst);
		}
		private void dat_Depuis_DateChanged(object sender, EventArgs e)
		{
			// The chosen date becomes the lower bound of the time filter, and the grid is reloaded
			// to apply it.
			_Date_Filtre_Temporel_Apres = dat_Depuis.BoxDate;
			Grille_Charger();
		}

		private void picCouleur_Click(object sender, EventArgs e)
		{
			f_Affiche_Picker_Selection_Couleur();
		}

		private void gri_ListeX_BackgroundRightClick(object sender, CalreVo.Controls.VSCellPositionEventArgs e)
		{
		}

		private void gri_ListeX_ColumnHeaderRightClick(object sender, CalreVo.Controls.VSCellPositionEventArgs e)
		{
			// The click position is relative to the grid, so it is converted to screen coordinates
			// before the column picker opens.
			f_Action_Ouvrir_Picker_Colonnes((Point)((dynamic)sender).PointToScreen(new Point(e.X, e.Y)));
		}

		/// <summary>
		/// Gives the same width to the column of the same name in the other grid, then saves the
		/// layout.
		/// </summary>
		private void gri_ListeX_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			// Width changes made while a grid is being loaded are not user changes and are not
			// saved.
			if (this._blnChargementGrilleEnCours == true)
			{
				return;
			}

			// The column is found by name in the other grid, so both grids must carry the same
			// column names.
			if (sender == gri_Liste1)
			{
				gri_Liste2.get_Columns(e.Column.Name).Width = e.Column.Width;
			}
			else
			{
				gri_Liste1.get_Columns(e.Column.Name).Width = e.Column.Width;
			}

			// Input is saved first, then the XML is reloaded, and the layout is applied from
			// _oXML_Origine.
			Formulaire_Saisie_Enregistrer();
			f_Recharger_XML();

			// sauvegarde la largeur de colonne dans beanSave
			Formulaire_Saisie_Positionner(this._oXML_Origine);
		}

		/// <summary>
		/// Gives the same display position to the column of the same name in the other grid, then
		/// saves the layout.
		/// </summary>
		private void gri_ListeX_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			VSDataGridViewColumn w_col = null;
			// _blnChangementDisplay blocks re-entry: setting DisplayIndex on the other grid raises
			// this event again, which would otherwise echo the change back.
			if (this._blnChargementGrilleEnCours == true || _blnChangementDisplay == true)
			{
				return;
			}

			_blnChangementDisplay = true;

			if (sender == gri_Liste1)
			{
				// A column missing from the other grid is skipped, not created.
				w_col = gri_Liste2.get_Columns(e.Column.Name);
				if (!(w_col is null))
					w_col.DisplayIndex = e.Column.DisplayIndex;
			}
			else
			{
				w_col = gri_Liste1.get_Columns(e.Column.Name);
				if (!(w_col is null))
					w_col.DisplayIndex = e.Column.DisplayIndex;
			}

			Formulaire_Saisie_Enregistrer();
			f_Recharger_XML();

			Formulaire_Saisie_Positionner(this._oXML_Origine);
			// Lowered only after the layout is saved, so events raised while saving are ignored
			// too.
			_blnChangementDisplay = false;
		}

		/// <summary>
		/// Reads a cell and replaces null or DBNull with the default for the column's ValueType, so
		/// callers can cast the result directly.
		/// </summary>
		private object f_getValue(VSDataGridView p_Grille, int p_rowIndex, int p_colIndex)
		{
			object w_Val = null;
			Type w_type = default(Type);
			w_type = p_Grille.Columns.Columns[p_colIndex].ValueType;
			w_Val = p_Grille.get_Rows(p_rowIndex).Cells(p_colIndex).Value;

			if (w_Val is null || w_Val is DBNull)
				w_Val = f_getValeurDefaut(w_type);

			return w_Val;
		}

		/// <summary>
		/// Maps a column type to an empty value: zero for numbers, false, a zero TimeSpan,
		/// DateTime.MinValue, and an empty string for every other type.
		/// </summary>
		private object f_getValeurDefaut(Type w_type)
		{
			if (w_type == typeof(int))
			{
				return 0;
			}
			else if (w_type == typeof(long))
			{
				return 0L;
			}
			else if (w_type == typeof(bool))
			{
				return false;
			}
			else if (w_type == typeof(TimeSpan))
			{
				return new TimeSpan(0);
			}
			else if (w_type == typeof(DateTime))
			{
				return DateTime.MinValue;
			}
			else if (w_type == typeof(decimal))
			{
				return 0m;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Sets the colours of each grid cell: header colour, alternating day colours, filter
		/// background, row colour from the colouring key, and red, gray or black text.
		/// </summary>
		private void gri_ListeX_CellFormating(object sender, VSDataGridViewCellFormatEventArg e)
		{
			VSDataGridView grille = (VSDataGridView)sender;
			bool w_blnRedMode = false;
			f_getValue(grille, e.RowIndex, _ctColumnFiltre);
			try
			{
				// Header row: only the column at display position 9 gets a white background.
				if (e.RowIndex < 0)
				{
					if (grille.get_Columns(e.ColumnIndex).DisplayIndex == 9)
					{
						e.CellStyle.BackColor = Color.White;
					}
					return;
				}

				// The week and day columns use the colour of their row's day group, computed from
				// the start-day column.
				if (e.ColumnIndex == _ctColumnSemaineDebut)
				{
					f_Coloriser_Colonne_Alternee(grille, _ctColumnJourDebut, ref e);
				}
				else if (e.ColumnIndex == _ctColumnJourDebut || e.ColumnIndex == _ctColumnHeureDebut || e.ColumnIndex == _ctColumnJour)
				{
					f_Coloriser_Colonne_Alternee(grille, _ctColumnJourDebut, ref e);
					//Coloriser la date du jour en rouge

					if (!(grille[_ctColumnJourDebut, e.RowIndex].Value is DBNull))
					{
						// Red text is requested when the start-day cell holds a value and the
						// _ctColumnJour cell falls on today's date from SysRegistre.
						if (((DateTime)grille[_ctColumnJour, e.RowIndex].Value).Date == this._oPlanning.SysRegistre.GetDateNow().Date)
						{
							w_blnRedMode = true;
						}
					}
				}
				else if (e.ColumnIndex == _ctColumnHeureFin || e.ColumnIndex == _ctColumnVerrou || e.ColumnIndex == _ctColumnImage)
				{
					// Rows whose filter cell is true get the filter background, all other rows
					// white.
					if ((bool)grille.get_Rows(e.RowIndex).Cells(_ctColumnFiltre).Value == true)
					{
						e.CellStyle.BackColor = _ctColorFiltre;
					}
					else
					{
						e.CellStyle.BackColor = Color.White;
					}

					// si on est pas en mode couleur sépciale, on teste les colorisation des lignes sauf pour l'icone de tache
					if (_intChamp_Colorisation == -1 && !string.IsNullOrWhiteSpace(this._oXML_Origine.cle_Colorisation) && e.ColumnIndex != _ctColumnImage)
					{
						// The stored colour is used only when the cell holds a value other than
						// DBNull and other than -99999999; otherwise the background set above
						// stays.
						if (!(grille.get_Rows(e.RowIndex).Cells(_ctColumnCouleur).Value is DBNull) && (int)grille.get_Rows(e.RowIndex).Cells(_ctColumnCouleur).Value != -99999999)
						{
							e.CellStyle.BackColor = Color.FromArgb((int)grille.get_Rows(e.RowIndex).Cells(_ctColumnCouleur).Value);
						}
					}
				}
				// gestion couleur du champs spécial , c'est la meme couleur que la ligne
				else if (_intChamp_Colorisation > -1 && e.ColumnIndex == _intChamp_Colorisation)
				{
					// The special colouring column takes the row colour under the same DBNull and
					// -99999999 rule.
					if (!(grille.get_Rows(e.RowIndex).Cells(_ctColumnCouleur).Value is DBNull) && (int)grille.get_Rows(e.RowIndex).Cells(_ctColumnCouleur).Value != -99999999)
					{
						e.CellStyle.BackColor = Color.FromArgb((int)grille.get_Rows(e.RowIndex).Cells(_ctColumnCouleur).Value);
					}
				}
				else
				{
					//Filtre montrer 
					if ((bool)grille.get_Rows(e.RowIndex).Cells(_ctColumnFiltre).Value == true)
					{
						e.CellStyle.BackColor = _ctColorFiltre;
					}
					else
					{
						e.CellStyle.BackColor = Color.White;
					}
				}

				//Griser si tache est terminée pour les colones après vérous
				_ = (bool)f_getValue(grille, e.RowIndex, _ctColumnTerminee);
				// A negative _ctColumnTerminee means no finished column; finished tasks grey out
				// only from display position 9 on, or turn red for today. Example: a finished row
				// shows gray text in a column at position 10 and black text at position 3.
				if (_ctColumnTerminee >= 0 && (bool)f_getValue(grille, e.RowIndex, _ctColumnTerminee) == true && grille.get_Columns(e.ColumnIndex).DisplayIndex >= 9)
				{
					if (w_blnRedMode)
					{
						e.CellStyle.ForeColor = Color.Red;
						e.CellStyle.SelectionForeColor = Color.Red;
					}
					else
					{
						e.CellStyle.ForeColor = Color.Gray;
						e.CellStyle.SelectionForeColor = Color.Gray;
					}
				}
				else if (w_blnRedMode)
				{
					e.CellStyle.ForeColor = Color.Red;
					e.CellStyle.SelectionForeColor = Color.Red;
				}
				else
				{
					e.CellStyle.ForeColor = Color.Black;
					e.CellStyle.SelectionForeColor = Color.Black;
				}
			}
			catch (Exception ex)
			{
				// Any error while formatting is shown to the user instead of stopping the
				// painting.
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Gives a cell the alternating colour of its row and also stores it in the cell's own
		/// style, where f_get_Couleur_Alternee_Ligne reads the colour of the previous row.
		/// </summary>
		private void f_Coloriser_Colonne_Alternee(VSDataGridView p_grille, int p_ColIndex, ref VSDataGridViewCellFormatEventArg e)
		{
			Color w_color = default(Color);
			w_color = f_get_Couleur_Alternee_Ligne((short)p_grille.Tag, e.RowIndex);
			e.CellStyle.BackColor = w_color;
			p_grille.get_Rows(e.RowIndex).Cells(e.ColumnIndex).Style.BackColor = e.CellStyle.BackColor;
		}

		/// <summary>
		/// Returns the background of a row, switching between two colours each time the start-day
		/// value differs from the row above; results are cached per grid and row in
		/// w_dicTabCouleur.
		/// </summary>
		private Color f_get_Couleur_Alternee_Ligne(short p_idGrid, int p_numLigne)
		{
			VSDataGridView w_Grille = null;
			Color w_color = _ctColorAlt1;
			switch (p_idGrid)
			{
				case (short)1:
					{
						w_Grille = gri_Liste1;
						break;
					}
				case (short)2:
					{
						w_Grille = gri_Liste2;
						break;
					}
			}

			// A row beyond the last one gets the first colour and is not cached.
			if (w_Grille.Rows.Count - 1 < p_numLigne)
			{
				return _ctColorAlt1;
			}

			// tableau déjà remplie
			if (w_dicTabCouleur[p_idGrid].ContainsKey(p_numLigne))
			{
				return w_dicTabCouleur[p_idGrid][p_numLigne];
			}

			// Row 0 always starts the alternation with the first colour.
			if (p_numLigne == 0)
			{
				// cellule de ligne 0
				w_dicTabCouleur[p_idGrid].Add(0, _ctColorAlt1);
				return _ctColorAlt1;
			}

			// on componse plusieurs ligne si elles n'ont pas été remplies
			for (int i = 1, loopTo = p_numLigne; i <= loopTo; i++)
			{
				// Walks every row up to p_numLigne. Example: start days Mon, Mon, Tue, Tue give
				// Alt1, Alt1, Alt2, Alt2; rows already cached keep their colour.
				if (!object.Equals(w_Grille[_ctColumnJourDebut, i - 1].FormattedValue, w_Grille[_ctColumnJourDebut, i].FormattedValue))
				{
					if (w_Grille[_ctColumnJourDebut, i - 1].Style.BackColor == _ctColorAlt1)
					{
						w_color = _ctColorAlt2;
					}
					else
					{
						w_color = _ctColorAlt1;
					}
				}

				if (w_dicTabCouleur[p_idGrid].ContainsKey(i) == false)
				{
					w_dicTabCouleur[p_idGrid].Add(i, w_color);
				}
			}
			// The colour left after the last pass of the loop belongs to p_numLigne.
			return w_color;
		}

		/// <summary>
		/// Opens the colour picker for grid 1's resource, and when OK is chosen, stores the
		/// colouring key and field, rebuilds the colour data and repaints both grids.
		/// </summary>
		private void f_Affiche_Picker_Selection_Couleur()
		{
			frmPickerCouleur_Ligne_Ordonnancement w_frmCouleur = new frmPickerCouleur_Ligne_Ordonnancement(_oBag, this._oPlanning);
			Dictionary<string, string> w_dicChamp = new Dictionary<string, string>();
			claAppGestionRessource w_ressource = null;

			// Builds the list of field names and their column headers for the fields that have a
			// matching column; the first header found for a field is kept.
			foreach (claXMLListeParamChamp w_champ in _oXML_Origine.Tableau_Champs)
			{
				foreach (VSDataGridViewColumn w_col in gri_Liste1.Columns)
				{
					if (string.Compare(w_col.DataPropertyName ?? "", w_champ.FieldName ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth | CompareOptions.IgnoreCase) == 0)
					{
						if (!w_dicChamp.ContainsKey(w_champ.FieldName))
						{
							w_dicChamp.Add(w_champ.FieldName, w_col.HeaderText);
						}
					}
				}
			}

			// The picker opens only when the resource of grid 1 loads; otherwise only the picker
			// form is disposed.
			if (claAppGestionRessource.Factory(this._oPlanning, _strCodeRessourceGrille1, ref w_ressource, false))
			{
				w_frmCouleur.RessourcePrincipale = w_ressource;

				w_frmCouleur.liste_Champs = w_dicChamp;
				w_frmCouleur.Formulaire_Configurer(this._oXML_Origine.cle_Colorisation, this._oXML_Origine.Champ_Colorisation);

				// Places the picker 4 pixels below picCouleur, with its right edge on the
				// picture's left edge.
				Point w_pnt = new Point(picCouleur.Left, picCouleur.Bottom + 4);
				w_pnt = picCouleur.PointToScreen(w_pnt);

				w_pnt.X = w_pnt.X - w_frmCouleur.Width;

				w_frmCouleur.Location = w_pnt;

				if (w_frmCouleur.ShowDialog(this) == DialogResult.OK)
				{
					// A null code or one containing AUCUN clears the colouring; any other code
					// builds a new claZoneDonnee from the key.
					if (w_frmCouleur.Code_Couleur != null && w_frmCouleur.Code_Couleur.Contains("AUCUN") == false)
					{
						this._oXML_Origine.cle_Colorisation = w_frmCouleur.Code_Couleur;
						this._oXML_Origine.Champ_Colorisation = w_frmCouleur.Code_Champ;
						this._claDonnee = new claZoneDonnee(this._oXML_Origine.cle_Colorisation);
					}
					else
					{
						this._oXML_Origine.cle_Colorisation = string.Empty;
						this._oXML_Origine.Champ_Colorisation = string.Empty;
						this._claDonnee = null;
					}

					// Kept in sync because f_Calcul_Indice_Champ_Special_Couleur searches for the
					// column by this name.
					this._strChamp_Colorisation = this._oXML_Origine.Champ_Colorisation;

					// The column index is found again, and the extra fields of both grid datasets
					// are recalculated before repainting.
					f_Calcul_Indice_Champ_Special_Couleur();
					// on calcul à nouveau les champs de couleur
					f_Dataset_Calcul_Champs_Supplementaires(1);
					f_Dataset_Calcul_Champs_Supplementaires(2);

					gri_Liste1.Refresh();
					gri_Liste2.Refresh();

				}
			}

			// The picker is disposed on every path, including Cancel.
			w_frmCouleur.Dispose();
			w_frmCouleur = null;
		}

		/// <summary>
		/// Finds the index of the colouring field's column in grid 1, or sets -1 and an empty name
		/// when no column matches.
		/// </summary>
		private void f_Calcul_Indice_Champ_Special_Couleur()
		{
			bool w_blnTrouv = false;

			foreach (VSDataGridViewColumn w_col in gri_Liste1.Columns)
			{
				// Names match by current culture, ignoring case, width and kana type. The loop has
				// no break, so the last matching column wins.
				if (string.Compare(_strChamp_Colorisation ?? "", w_col.DataPropertyName ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth | CompareOptions.IgnoreCase) == 0)
				{
					w_blnTrouv = true;
					this._intChamp_Colorisation = w_col.Index;
				}
			}

			// The -1 makes CellFormating apply the row-colour rule to the usual columns instead of
			// a special one.
			if (!w_blnTrouv)
			{
				_strChamp_Colorisation = string.Empty;
				_intChamp_Colorisation = -1;
			}
		}

		private void gri_ListeX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			VSDataGridView w_grille = (VSDataGridView)sender;
			// Double-clicks on the header row are ignored.
			if (e.RowIndex < 0)
			{
				return;
			}

			// Centres the Gantt view on the task of the clicked row, then returns focus to the
			// clicked grid.
			f_Action_Center_Sur_Tache((short)w_grille.Tag, e.RowIndex);

			switch (w_grille.Tag)
			{
				case 1:
					this.gri_Liste1.Focus();
					break;
				case 2:
					this.gri_Liste2.Focus();
					break;
			}
		}

		private void gri_Liste1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			VSDataGridView grille = (VSDataGridView)sender;

			// Each header double-click toggles the column between fitting all cells and keeping a
			// fixed width.
			if (grille.get_Columns(e.ColumnIndex).AutoSizeMode == DataGridViewAutoSizeColumnMode.AllCells)
			{
				grille.get_Columns(e.ColumnIndex).AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			}
			else
			{
				grille.get_Columns(e.ColumnIndex).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			}
		}

		private void gri_ListeX_SelectionChanged(object sender, EventArgs e)
		{
			// Ignored while a resource group switch holds selection events off.
			if (this._blnSuspendSelection)
			{
				return;
			}

			VSDataGridView grille = (VSDataGridView)sender;

			// Passes the grid id taken from the Tag and no list, so the selection is read from
			// that grid.
			f_Action_Selection_Change((short)grille.Tag, null, true);
		}

		private void grf_Liste_FilterChanging(object sender, System.ComponentModel.CancelEventArgs e)
		{
			f_AppliqueFiltreGrille();
			// Cancelling stops the filter control from filtering itself: all rows stay in the
			// grids and matches are only flagged in FLAG_FILTRE.
			e.Cancel = true;
		}

		/// <summary>
		/// Flags the rows of the task table that match the user's filter within either grid's own
		/// row filter, then repaints both grids.
		/// </summary>
		private void f_AppliqueFiltreGrille()
		{
			DataView w_dvFiltre = new DataView();

			// Every flag is reset first, so an empty filter leaves no row flagged.
			foreach (DataRow w_rowTache in _ds_Liste.Tables[0].Rows)
			{
				w_rowTache["FLAG_FILTRE"] = false;
			}

			if (!string.IsNullOrWhiteSpace(grf_Liste.Filter))
			{
				w_dvFiltre.Table = this._ds_Liste.Tables[0];
				// This turns off case sensitivity on the shared task table itself, not only on
				// this view.
				w_dvFiltre.Table.CaseSensitive = false;
				w_dvFiltre.RowStateFilter = DataViewRowState.CurrentRows | DataViewRowState.Unchanged;
				w_dvFiltre.RowFilter = _dv_Liste1.RowFilter;
				string w_RowFilter = w_dvFiltre.RowFilter;
				// The user's filter is joined with grid 1's row filter by addAnd, so only rows
				// shown in grid 1 that also match are flagged.
				CalreVo.Kernel.SqlTools.addAnd(ref w_RowFilter, grf_Liste.Filter);
				w_dvFiltre.RowFilter = w_RowFilter;

				foreach (object w_rowView in w_dvFiltre)
				{
					((DataRowView)w_rowView).Row["FLAG_FILTRE"] = true;
				}

				{
					// The same view is reused with grid 2's row filter; flags set for grid 1 stay
					// in place.
					w_dvFiltre.RowFilter = _dv_Liste2.RowFilter;
					string w_RowFilter1 = w_dvFiltre.RowFilter;
					CalreVo.Kernel.SqlTools.addAnd(ref w_RowFilter1, grf_Liste.Filter);
					w_dvFiltre.RowFilter = w_RowFilter1;
					foreach (DataRowView w_rowView in w_dvFiltre)
					{
						w_rowView.Row["FLAG_FILTRE"] = true;
					}
				}
			}

			// Repainting lets the cell formatting pick up the new flags.
			gri_Liste1.Refresh();
			gri_Liste2.Refresh();

		}
	}
}
