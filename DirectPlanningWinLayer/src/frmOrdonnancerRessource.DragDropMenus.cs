/*
 * Handles the form's two task grids. Drag-and-drop either moves a selection within its grid or
 * switches it to the other grid's resource. Right-click menus are rebuilt per grid, and each item
 * carries a numeric Tag that onClickMenu1 or onClickMenu2 dispatches on, using the cell position
 * saved when the menu opened. Drag-and-drop and the resource submenus suspend the form around
 * their work, then reselect the moved tasks through f_Action_Selection_Change. The file also maps
 * field styles to column types, shows short messages, restores selections on Shown and drives the
 * refresh buttons.
 */
#pragma warning disable 219

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.WinLayer.My.Resources;
using DirectPlanning.AppLayer;
using static DirectPlanning.AppLayer.ClaAppPlanning;
using static DirectPlanning.WinLayer.frmMain;

namespace DirectPlanning.WinLayer
{
	internal partial class frmOrdonnancerRessource
	{
		#region " Méthodes d'événements - LES GRILLES "

		/// <summary>
		/// Each grid's Tag holds its number, 1 or 2, as a short; that number picks which of
		/// _strCodeRessourceGrille1 or _strCodeRessourceGrille2 applies.
		/// </summary>
		private void gri_ListeX_DragDrop(VSDataGridViewDragEventArgs Source, VSDataGridViewDragEventArgs Target)
		{
			long Id_DB_Tache_Relative;
			var blnSuspendre = false;
			var ModifierKey = Control.ModifierKeys;

			// Keeps the result of the suspend call so the form is resumed at the end only when
			// that call returned true.
			blnSuspendre = f_Suspendre_Formulaire(true);

			// The task at the drop row of the target grid is the anchor the selection is placed
			// against, with Target.Avant passed alongside.
			Id_DB_Tache_Relative = f_getIdTacheDrop((short)Target.Grid.Tag, Target.Row);

			if (Source.Grid == Target.Grid)
			{
				/// definir si le drop est dans la sélection : on ne fait rien
				if (Source.Grid.SelectedRows.Count > 1 && Target.Row != -1) /// Pas de drag & drop dans la selection
				{
					// Dropping onto a row that is itself selected abandons the drop. For example,
					// with rows 3, 4 and 5 selected and a drop on row 4, isValid becomes false and
					// nothing moves; a Target.Row of -1 skips the check.
					var isValid = true;

					foreach (VSDataGridViewRow item in Source.Grid.SelectedRows)
					{
						if (Target.Row == item.Index)
						{
							isValid = false;
							break;
						}
					}

					if (!isValid)
					{
						f_Suspendre_Formulaire(false);
						return;
					}
				}

				/// Selection à déplacer
				var lstListeSelectionLocale = f_getListeTache_FromGridSelection((short)Source.Grid.Tag);
				// Passing the grid's own resource code means the tasks change position but keep
				// their resource.
				if ((short)Source.Grid.Tag == 1)
					f_Action_DeplaceSelection(lstListeSelectionLocale, Id_DB_Tache_Relative, Target.Avant,
						_strCodeRessourceGrille1);
				else
					f_Action_DeplaceSelection(lstListeSelectionLocale, Id_DB_Tache_Relative, Target.Avant,
						_strCodeRessourceGrille2);


				f_Action_Selection_Change(lstListeSelectionLocale, true);
			}
			/// Le drop se fait sur l'autre grille : Bascule sur la ressource associée à l'autre grille
			else
			{
				/// Selection à basculer sur la nouvelle ressource
				var lstListeSelectionLocale = f_getListeTache_FromGridSelection((short)Source.Grid.Tag);
				// The last argument is the destination grid's resource code in both branches. A
				// drag from grid 2 passes true and labels the source as grid 2's code followed by
				// " [*]"; a drag from grid 1 passes false and grid 1's plain code.
				if ((short)Source.Grid.Tag == 2)
					f_Action_BasculeSelection(lstListeSelectionLocale, Id_DB_Tache_Relative, Target.Avant, true,
						$"{_strCodeRessourceGrille2} [*]", _strCodeRessourceGrille1);
				else
					f_Action_BasculeSelection(lstListeSelectionLocale, Id_DB_Tache_Relative, Target.Avant, false,
						_strCodeRessourceGrille1, _strCodeRessourceGrille2);


				///  Effacer la sélection dans la grille source
				_blnSuspendSelection = true;
				switch (Source.Grid.Tag)
				{
					case 1:
						_lstListeSelectionGrille1.Clear();
						gri_Liste1.ClearSelection();
						break;
					case 2:
						_lstListeSelectionGrille2.Clear();
						gri_Liste2.ClearSelection();
						break;
				}

				_blnSuspendSelection = false;

				// The list was captured before the switch, so the same tasks are reselected under
				// their new resource.
				f_Action_Selection_Change(lstListeSelectionLocale, true);

				/// MAJ de la sélection avec nouvel index des taches
			}

			if (blnSuspendre)
			{
				f_Suspendre_Formulaire(false);
			}
		}

		/// <summary>
		/// Rebuilds grid 1's menu each time it opens. Tags mean 1 filter, 2 center, 3 unplan, 5 a
		/// target resource, 6 group, 7 up, 8 down and 9 attach to previous.
		/// </summary>
		private void gri_Liste1_ContextMenuShow(object sender, VSDataGridViewContextMenuEventArg e)
		{
			var flgSeparateur = false;

			e.ContextMenu.Items.Clear();

			// Filtering, and the separator after it, are offered only from column index 9 on.
			if (e.ColumnIndex >= 9)
				e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3850", "Filter cette valeur"),
					Images.filtre_16, onClickMenu1).Tag = 1;

			if (e.ColumnIndex >= 9)
				e.ContextMenu.Items.Add("-");

			e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3851", "Center sur cette tâche"),
				Images.centrer_tache_16, onClickMenu1).Tag = 2;

			/// _lstListeSelection contient les Id_DB_Tache
			if (_lstListeSelectionGrille1.Count >= 1)
			{
				e.ContextMenu.Items.Add("-");

				// Items that move the selection upward are left out when the first row is
				// selected, and "Descendre" when the last row is.
				if (!gri_Liste1.isRowSelected(0))
				{
					e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3852", "Coller à la tâche précédente"),
						Images.coller_tache_16, onClickMenu1).Tag = 9;

					flgSeparateur = true;
				}

				if (_lstListeSelectionGrille1.Count > 1)
				{
					e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3853", "Regrouper la sélection"),
						Images.regrouper_tache_16, onClickMenu1).Tag = 6;

					flgSeparateur = true;
				}

				if (!gri_Liste1.isRowSelected(0))
				{
					e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3854", "Monter"), Images.monter_tache_16,
						onClickMenu1).Tag = 7;

					flgSeparateur = true;
				}

				if (!gri_Liste1.isRowSelected(gri_Liste1.Rows.Count - 1))
				{
					e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3855", "Descendre"),
						Images.descendre_tache_16, onClickMenu1).Tag = 8;

					flgSeparateur = true;
				}

				// This separator is added only if at least one conditional item above was added,
				// so two separators never follow each other.
				if (flgSeparateur)
				{
					e.ContextMenu.Items.Add("-");
				}

				e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3844", "Déplanifier la sélection"),
					Images.deplanifier_16, onClickMenu1).Tag = 3;

				/// sous-menu d'options
				var menuDeplanifierX = (ToolStripMenuItem) e.ContextMenu.Items.Add(
					_oBag.Local.GetText(Asy.Id_Res, "_#3856", "Déplanifier la sélection vers ..."),
					Images.deplanifier_16);

				/// Charger l'ensemble des ressources capables
				claAppGestionGroupeRessource objGroupeRessources = null;
				// Each resource of the current section's group becomes a submenu item named with
				// its resource code, which case 5 of the click handler reads back from item.Name.
				// If Factory returns false, the submenu stays empty.
				if (claAppGestionGroupeRessource.Factory(_oPlanning, ctl_Section.GetCode(),
					    ref objGroupeRessources, false))
				{
					foreach (var oRessource in objGroupeRessources.GetListeRessource())
					{
						ToolStripItem ssmenu;
						ssmenu = menuDeplanifierX.DropDownItems.Add(
							string.Concat(oRessource.Code_Ressource, " ", oRessource.Libelle), null,
							onClickMenu1);
						ssmenu.Tag = 5;
						ssmenu.Name = oRessource.Code_Ressource;
					}
				}
			}

			/// Stockage de la position pour action
			_cellMenu.Column = e.ColumnIndex;
			_cellMenu.Row = e.RowIndex;
		}

		/// <summary>
		/// Same layout as grid 1's menu but wired to onClickMenu2. Here Tag 3 plans the selection,
		/// and the submenu switches it to another resource after a separator that is always added.
		/// </summary>
		private void gri_Liste2_ContextMenuShow(object sender, VSDataGridViewContextMenuEventArg e)
		{
			var flgSeparateur = false;
			var ctx = e.ContextMenu;
			ctx.Items.Clear();
			if (e.ColumnIndex >= 9)
			{
				ctx.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3850", "Filter cette valeur"),
					My.Resources.Images.filtre_16, onClickMenu2).Tag = 1;
				ctx.Items.Add("-");
			}

			ctx.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3851", "Center sur cette tâche"),
				Images.centrer_tache_16, onClickMenu2).Tag = 2;
			/// _lstListeSelection contient les Id_DB_Tache

			if (_lstListeSelectionGrille2.Count >= 1)
			{
				ctx.Items.Add("-");

				if (!gri_Liste2.isRowSelected(0))
				{
					ctx.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3852", "Coller à la tâche précédente"),
						Images.coller_tache_16, onClickMenu2).Tag = 9;

					flgSeparateur = true;
				}

				if (_lstListeSelectionGrille2.Count > 1)
				{
					ctx.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3853", "Regrouper la sélection"),
						Images.regrouper_tache_16, onClickMenu2).Tag = 6;

					flgSeparateur = true;
				}

				if (!gri_Liste2.isRowSelected(0))
				{
					ctx.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3854", "Monter"), Images.monter_tache_16,
						onClickMenu2).Tag = 7;

					flgSeparateur = true;
				}

				if (!gri_Liste2.isRowSelected(gri_Liste2.Rows.Count - 1))
				{
					ctx.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3855", "Descendre"),
						Images.descendre_tache_16, onClickMenu2).Tag = 8;

					flgSeparateur = true;
				}

				if (flgSeparateur)
				{
					ctx.Items.Add("-");
				}

				ctx.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3845", "Planifier la sélection"),
					Images.planifier_16, onClickMenu2).Tag = 3;

				ctx.Items.Add("-");

				/// sous-menu d' autres options
				var menuX = (ToolStripMenuItem) ctx.Items.Add(
					_oBag.Local.GetText(Asy.Id_Res, "_#3857", "Basculer vers ..."),
					Images.planifier_16);

				/// Charger l'ensemble des ressources capables
				claAppGestionGroupeRessource objGroupeRessources = null;
				if (claAppGestionGroupeRessource.Factory(_oPlanning, ctl_Section.GetCode(),
					    ref objGroupeRessources, false))
				{
					/// Charger pour menu repl
					foreach (var oRessource in objGroupeRessources.GetListeRessource())
					{
						ToolStripItem ssmenu;
						ssmenu = menuX.DropDownItems.Add(
							string.Concat(oRessource.Code_Ressource, " ", oRessource.Libelle), null,
							onClickMenu2);
						ssmenu.Tag = 5;
						ssmenu.Name = oRessource.Code_Ressource;
					}
				}
			}

			/// Stockage de la position pour action
			_cellMenu.Column = e.ColumnIndex;
			_cellMenu.Row = e.RowIndex;
		}

		/// <summary>
		/// Dispatches on the clicked item's Tag; a Tag with no matching case does nothing.
		/// </summary>
		private void onClickMenu1(object sender, EventArgs e)
		{
			var item = (ToolStripItem) sender;
			switch (item.Tag)
			{
				/// Filter Valeur
				case 1:
					// A current cell is required, but the filter uses the position saved when the
					// menu opened.
					if (gri_Liste1.CurrentCell == null)
						break;

					Action_Filter_Valeur(gri_Liste1, _cellMenu.Column, _cellMenu.Row);
					break;

				case 2:
					f_Action_Center_Sur_Tache(1, _cellMenu.Row);
					break;

				case 3:
					f_Action_Bascule_Taches_Grille(1);
					break;

				// The stored grid 1 id list is switched to the resource named by the clicked item,
				// with -1 as the anchor. The list read from the grid beforehand is what gets
				// reselected.
				case 5:
					/// Suspendre la mise à jour du formulaire ( tri ...)
					f_Suspendre_Formulaire(true);

					/// Mémoriser la sélection pour rétablissement après Action
					var lstListeSelection = f_getListeTache_FromGridSelection(1);

					/// Bascule de la machine sur le code de la ressource
					f_Action_BasculeSelection(_lstListeSelectionGrille1, -1, false, false, _strCodeRessourceGrille1,
						item.Name);

					/// Rafraichir la sélection pour supprimer le code référence des taches (* au début)
					f_Action_Selection_Change(lstListeSelection, true);

					/// Reprendre la mise à jour du formulaire ( tri ...)
					f_Suspendre_Formulaire(false);
					break;

				// For the same Tag, grid 2's handler calls f_Action_RegrouperSelection instead.
				case 6:
					f_Action_Tasser_Selection(1);
					break;

				case 7:
					f_Action_Monter_Selection(1);
					break;

				case 8:
					f_Action_Descendre_Selection(1);
					break;

				case 9:
					f_Action_Coller_Selection_Tache_Precedente(1);
					break;
			}
		}

		/// <summary>
		/// Mirrors onClickMenu1 for grid 2; case 5 passes true where grid 1 passes false.
		/// </summary>
		private void onClickMenu2(object sender, EventArgs e)
		{
			var item = (ToolStripItem) sender;
			switch (item.Tag)
			{
				/// Filter Valeur
				case 1:
					if (gri_Liste2.CurrentCell == null)
						break;

					Action_Filter_Valeur(gri_Liste2, _cellMenu.Column, _cellMenu.Row);
					break;

				case 2:
					f_Action_Center_Sur_Tache(2, _cellMenu.Row);
					break;

				case 3:
					f_Action_Bascule_Taches_Grille(2);
					break;

				case 5:
					/// Suspendre la mise à jour du formulaire ( tri ...)
					f_Suspendre_Formulaire(true);

					/// Mémoriser la sélection pour rétablissement après Action
					var lstListeSelection = f_getListeTache_FromGridSelection(2);

					/// Bascule de la machine sur le code de la ressource
					f_Action_BasculeSelection(_lstListeSelectionGrille2, -1, false, true, _strCodeRessourceGrille2,
						item.Name);

					/// Rafraichir la sélection pour supprimer le code référence des taches (* au début)
					f_Action_Selection_Change(lstListeSelection, true);

					/// Reprendre la mise à jour du formulaire ( tri ...)
					f_Suspendre_Formulaire(false);
					break;

				case 6:
					/// Regrouper sélection
					f_Action_RegrouperSelection(2, _lstListeSelectionGrille2, -1);
					break;

				case 7:
					f_Action_Monter_Selection(2);
					break;

				case 8:
					f_Action_Descendre_Selection(2);
					break;

				case 9:
					f_Action_Coller_Selection_Tache_Precedente(2);
					break;
			}
		}

		#endregion


		#region Méthodes privées


		/// <summary>
		/// All date, time and duration styles map to Date, Valeur maps to Integer, Valeur_3_Dec and
		/// Numérique map to Decimal, and text and flag styles map to String. Any other style gets
		/// the enum's default value.
		/// </summary>
		public eTextBoxColumnType f_Convert_IdStyle_to_ColumnType(eSchemaStyleChampListe p_Id_Style)
		{
			switch (p_Id_Style)
			{
				case eSchemaStyleChampListe.Schema_Style_Texte_Gauche:
					return eTextBoxColumnType.String;

				case eSchemaStyleChampListe.Schema_Style_Texte_Droite:
					return eTextBoxColumnType.String;

				case eSchemaStyleChampListe.Schema_Style_Date_Courte:
					return eTextBoxColumnType.Date;

				case eSchemaStyleChampListe.Schema_Style_Heur_Courte:
				case eSchemaStyleChampListe.Schema_Style_Date_Heur_Courte:
				case eSchemaStyleChampListe.Schema_Style_Date_Longue:
				case eSchemaStyleChampListe.Schema_Style_Heure_Longue:
				case eSchemaStyleChampListe.Schema_Style_Date_Heure_Longue:
				case eSchemaStyleChampListe.Schema_Style_Duree_Hors_Week:
				case eSchemaStyleChampListe.Schema_Style_Duree_Week:
					return eTextBoxColumnType.Date;

				case eSchemaStyleChampListe.Schema_Style_Valeur:
					return eTextBoxColumnType.Integer;

				case eSchemaStyleChampListe.Schema_Style_Valeur_3_Dec:
					return eTextBoxColumnType.Decimal;

				case eSchemaStyleChampListe.Schema_Style_Flag:
					return eTextBoxColumnType.String;

				case eSchemaStyleChampListe.Schema_Style_Numérique:
					return eTextBoxColumnType.Decimal;


				default:
					return default(eTextBoxColumnType);
			}
		}

		/// <summary>
		/// The title is prefixed with "DirectPlanning : " and the pressed button is stored in
		/// p_Args.Retour. While this form is hidden, the first open application form owns the box
		/// instead.
		/// </summary>
		private void f_Gestion_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons,
			MessageBoxIcon p_Icon, ref AppGestionArg p_Args)
		{
			if (Visible)
			{
				p_Args.Retour = MessageBox.Show(this, p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
			}
			else
			{
				p_Args.Retour = MessageBox.Show(Application.OpenForms[0], p_strMessage,
					"DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
			}
		}

		#endregion

		#region " Méthodes d'événements "

		private void lbl_Machines_Click(object sender, EventArgs e)
		{
			gri_Liste1.ClearSelection();
		}

		private void gri_Liste1_Scroll(object sender, ScrollEventArgs e)
		{
		}

		~frmOrdonnancerRessource()
		{
		}

		/// <summary>
		/// When Selection_Chargement is false, both grids start unselected; otherwise the saved id
		/// lists are reapplied to each grid.
		/// </summary>
		private void frmOrdonnancerRessource_Shown(object sender, EventArgs e)
		{
			if (Selection_Chargement == false)
			{
				/// Efface la selection
				f_Efface_Selection_Grille(1);
				f_Efface_Selection_Grille(2);
			}
			else
			{
				// One list is reused: filled with grid 1's ids, cleared, then filled with grid 2's
				// ids and extended with grid 1's. The positioning call therefore receives both, so
				// grid 1 {10, 11} and grid 2 {20} give {20, 10, 11}.
				var lst = new List<long>();
				/// Récupérer la selection dans la grille1 et la remettre
				lst.AddRange(_lstListeSelectionGrille1);
				f_Action_Selection_Grille(1, lst);
				lst.Clear();

				/// Récupérer la sélection dans la grille 2 et la remettre
				lst.AddRange(_lstListeSelectionGrille2);
				f_Action_Selection_Grille(2, lst);
				lst.AddRange(_lstListeSelectionGrille1);
				Positionne_Selection_Visu_Grille(lst);
			}
		}

		private void btn_ts_ActualiseGantt_Click(object sender, EventArgs e)
		{
			f_Suspendre_Formulaire(true);
			/// on prend les antériorités qui traînent
			frmMain.DefInstance.MDI_Mettre_A_Jour_Taches_Modifiees(true, false, true);
			f_Suspendre_Formulaire(false);
		}

		private void btn_ts_Actualiser_Click(object sender, EventArgs e)
		{
			// Each grid's selection is read before the reload starts and handed to it.
			Recharger_Grilles(f_getListeTache_FromGridSelection(1), f_getListeTache_FromGridSelection(2), true);
		}

		#endregion

		/// <summary>
		/// Static, so one value is shared by every instance of the form.
		/// </summary>
		private static DateTime _Date_Filtre_Temporel_Apres = DateTime.MinValue;
	}
}
