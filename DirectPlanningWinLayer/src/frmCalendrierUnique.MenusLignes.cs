/*
 * Builds the row context menu of the single-calendar grid and runs the copy, paste and erase
 * actions it offers, plus the detail-panel toggle and the merging of the selected days into one
 * week summary. Every row paste first passes f_Controle_Destination_Copie, then f_Coller_Lignes
 * chooses a single-week or multi-week path. Each changed row is redrawn with f_Actualise_Ligne,
 * and _blnActualisePlanning records that the planning needs refreshing. A grid row maps to a week
 * through the date in cell 0, and day data sits in groups of three columns from column 6: the
 * group's first column, then the day code, then the day type. Copy state lives in
 * _oCtrlCalendriers, and chosen paste options persist in _OptionsCopieCourante between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using DirectPlanning.WinLayer.My.Resources;

namespace DirectPlanning.WinLayer
{

	public partial class frmCalendrierUnique : Form
	{
		/// <summary>
		/// Returns false when the paste target, read from the current grid selection, is not of the
		/// copied kind or overlaps the copy source, and true otherwise. Each branch requires the
		/// grid's selection type to equal the copy type, so pasting copied cells onto a row
		/// selection is refused.
		/// </summary>
		private bool f_Controle_Destination_Copie()
		{
			bool f_Controle_Destination_CopieRet = default;
			int intColOrigin, intRowOrigin, currentCellCol, currentCellRow, currentCellColShift, currentCellRowShift;

			// Ne prend pas en compte le recalcul de la date
			f_Controle_Destination_CopieRet = true;
			switch (_oCtrlCalendriers.CurrentCopyType)
			{

				// Source and destination use the same offset pattern, anchored at the copy origin
				// and at the current cell, and any shared cell refuses the paste. Example: origin
				// (10,3), offsets (0,0) and (3,0), current cell (13,3) give sources (10,3),(13,3)
				// and destinations (13,3),(16,3), so (13,3) overlaps and false is returned.
				case eDataGridViewTypeSelection.Cellule:
					{
						currentCellCol = _intCurrentColumnLocation;
						currentCellRow = _intCurrentRowLocation;

						intColOrigin = gri_Calendrier.GetCopieEnCours.OriginColumn;
						intRowOrigin = gri_Calendrier.GetCopieEnCours.OriginRow;
						if (gri_Calendrier.CurrentSelectionType == eDataGridViewTypeSelection.Cellule)
						{
							foreach (VsDataGridViewCopyElement oCopySource in gri_Calendrier.GetCopieEnCours)
							{
								int sourceCellCol = intColOrigin + oCopySource.Decalage_Reference_X;
								int sourceCellRow = intRowOrigin + oCopySource.Decalage_Reference_Y;
								foreach (VsDataGridViewCopyElement oCopyDest in gri_Calendrier.GetCopieEnCours)
								{
									currentCellColShift = currentCellCol + oCopyDest.Decalage_Reference_X;
									currentCellRowShift = currentCellRow + oCopyDest.Decalage_Reference_Y;
									if (currentCellColShift == sourceCellCol && sourceCellRow == currentCellRowShift)
										return false;
								}
							}
						}
						else
						{
							return false;
						}

						break;
					}

				// Refused when any selected column carries the copied calendar's code, compared
				// culture-aware while ignoring case, kana type and width. An untagged column
				// yields empty codes and so matches only an empty copied code.
				case eDataGridViewTypeSelection.Colonne:
					{
						{
							var withBlock1 = gri_Calendrier;
							if (withBlock1.CurrentSelectionType == eDataGridViewTypeSelection.Colonne)
							{
								if (_oCtrlCalendriers.CurrentCopyType == eDataGridViewTypeSelection.Colonne)
								{
									foreach (int value in withBlock1.CurrentSelectionColumns.Values)
									{
										currentCellColShift = value;
										sTagCalendrier calInAction = f_getColonneTag(currentCellColShift);
										if (string.Compare(calInAction.strCodeCal ?? "", _oCtrlCalendriers.CurrentCopyCalendar ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
											return false;
									}
								}
								else
								{
									return false;
								}
							}
							else
							{
								return false;
							}
						}

						break;
					}

				// Destination rows start at the topmost selected row and run one row per copied
				// week. The paste is refused if any of those rows holds the same week date as any
				// copied week. Rows past the grid end read as DateTime.MinValue through
				// f_getDateLigne.
				case eDataGridViewTypeSelection.Ligne:
					{
						// lignes
						{
							var withBlock2 = gri_Calendrier;
							if (withBlock2.CurrentSelectionType == eDataGridViewTypeSelection.Ligne)
							{
								{
									currentCellRowShift = f_getTopCellCurrentSelection().Row;
									int currentSelectedRow = currentCellRowShift;
									var loopTo = _oCtrlCalendriers.CurrentCopyWeeks.Count - 1;
									for (int dest = 0; dest <= loopTo; dest++)
									{
										foreach (sCopieSemaine src in _oCtrlCalendriers.CurrentCopyWeeks)
										{
											// Meme date
											if (f_getDateLigne(currentSelectedRow + dest) == src.dteDateSemaine)
												// pour l'instant on s'arrete
												return false;
										}
									}
								}
							}
							else
							{
								return false;
							}
						}

						break;
					}
			}

			// Stays true unless a branch returned early, so a copy type outside the three cases is
			// accepted.
			return f_Controle_Destination_CopieRet;
		}

		/// <summary>
		/// Lets the user pick target resources, then selects every grid column whose tag resource
		/// code matches a picked code and pastes the copied calendar into that column selection
		/// with the current options. The earlier selection is cleared first so only matched columns
		/// receive the paste, and f_Coller_Calendrier runs even when no column matched.
		/// </summary>
		private void f_Menu_Coller_Calendrier_Machines(object sender, EventArgs e)
		{
			var Form = new frmSelectionCopieVers(_oBag, _oPlanning);
			Form.CodeRessourceCopiee = _oCtrlCalendriers.get_Code_Ressource_Calendrier(_oCtrlCalendriers.CurrentCopyCalendar);
			Form.Formulaire_Configurer(_OptionsCopieCourante, true, true);

			{
				var withBlock = gri_Calendrier;
				if (DialogResult.OK == Form.ShowDialog(this))
				{
					withBlock.ClearSelection();
					foreach (string s in Form.Selection)
					{
						int loopTo = withBlock.Columns.Count - 1;
						for (int intCol = 0; intCol <= loopTo; intCol++)
						{
							// quelle est la tête de colonne ?
							sTagCalendrier p_TagCol = f_getColonneTag(intCol);
							if (string.Compare(p_TagCol.strCodeRes ?? "", s ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
								// sélectionne la colonne
								withBlock.ColumnSelectionAdd(intCol);
						}
					}

					f_Coller_Calendrier(_OptionsCopieCourante);
				}
			}
		}

		private void f_Menu_Effacer_Contenu_Calendrier(object sender, EventArgs e)
		{
			f_Efface_Contenu();
		}

		/// <summary>
		/// Reads the sTagCalendrier stored in a column's Tag. Column 0, an out-of-range index and
		/// an untagged column all return a tag whose three codes are empty strings, so callers get
		/// empty codes rather than an exception.
		/// </summary>
		private sTagCalendrier f_getColonneTag(int p_intColonne)
		{
			sTagCalendrier p_CalInfo;
			p_CalInfo.strCodeCal = string.Empty;
			p_CalInfo.strCodeRes = string.Empty;
			p_CalInfo.strCodeSem = string.Empty;
			if (p_intColonne > 0 && p_intColonne < gri_Calendrier.Columns.Count)
			{
				if (gri_Calendrier.Columns[p_intColonne].Tag is not null)
					p_CalInfo = (sTagCalendrier)gri_Calendrier.Columns[p_intColonne].Tag;
			}

			return p_CalInfo;
		}

		/// <summary>
		/// Returns the week date held in cell 0 of a row, or DateTime.MinValue for an index outside
		/// the rows. The cell must hold a boxed DateTime, because the unboxing cast throws
		/// otherwise.
		/// </summary>
		private DateTime f_getDateLigne(int p_intLigne)
		{
			DateTime p_Date = DateTime.MinValue;
			if (p_intLigne >= 0 && p_intLigne < gri_Calendrier.Rows.Count)
			{
				p_Date = (DateTime)gri_Calendrier.Rows[p_intLigne].Cells[0].Value;
			}

			return p_Date;
		}

		/// <summary>
		/// Linear search for the first row whose cell-0 date equals p_Date exactly, time of day
		/// included. Returns -1 when no row matches, including on an empty grid.
		/// </summary>
		private int f_getLigneDate(DateTime p_Date)
		{
			int p_intLigne = 0;
			{
				var withBlock = gri_Calendrier;
				var loopTo = withBlock.Rows.Count - 1;
				for (p_intLigne = 0; p_intLigne <= loopTo; p_intLigne++)
				{
					if (f_getDateLigne(p_intLigne) == p_Date)
						return p_intLigne;
				}
			}

			return -1;
		}

		/// <summary>
		/// Fills the row context menu. Editing entries appear only when the calendar is not
		/// read-only and has a non-blank annual week code for the current year. Otherwise only the
		/// detail toggle is added.
		/// </summary>
		private void f_Ajoute_Menu_Ligne(ref ContextMenuStrip p_Menu)
		{
			ToolStripMenuItem itemMenu;
			ToolStripItem oItemSelected = null;
			{
				var withBlock = p_Menu;
				if (_oCtrlCalendriers.Lecture_Seule == false && _oCtrlCalendriers.getCodeSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante).Trim().Length != 0)
				{
					// Each week-type submenu entry is wired to f_Menu_Modifier_Semaine_Type and
					// carries its week-type code in Tag.
					itemMenu = (ToolStripMenuItem)withBlock.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3156", "Modifier semaine type", Array.Empty<string>()));
					var withBlock1 = itemMenu;
					var f_onSelectAffecterSemaineType = default(EventHandler);
					f_onSelectAffecterSemaineType = f_Menu_Modifier_Semaine_Type;
					f_Ajoute_Sous_Menu_SemaineType(ref withBlock1, ref f_onSelectAffecterSemaineType);
					itemMenu = (ToolStripMenuItem)withBlock.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail", Array.Empty<string>()), null, (o, e) => f_Menu_Afficher_Detail());
					// The check mark mirrors _blnAfficheDetail, which f_Afficher_Detail keeps in
					// step with the panel.
					itemMenu.Checked = _blnAfficheDetail;
					withBlock.Items.Add("-");
					if (gri_Calendrier.CurrentSelectionType == eDataGridViewTypeSelection.Ligne)
					{
						// Copying rows is offered only when the selected rows form one contiguous
						// run. The SortedSet orders and de-duplicates the indices, and each index
						// must then be exactly one more than the previous. Example: {4,5,6}
						// passes, while {4,6} fails at 6 because 4 != 5. An empty selection leaves
						// oneBlock true.
						var orderedRows = new SortedSet<int>();
						bool oneBlock = true;
						foreach (int iRow in gri_Calendrier.CurrentSelectionRows.Values)
							orderedRows.Add(iRow);

						int prevValue = -1;
						foreach (int value in orderedRows)
						{
							if (prevValue == -1)
							{
								prevValue = value;
							}
							else
							{
								if (prevValue != value - 1)
									oneBlock = false;

								prevValue = value;
							}
						}

						if (oneBlock)
							withBlock.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3168", "Copier lignes", Array.Empty<string>()), null, f_Menu_Copier_Lignes);
						// Copying to other machines, and pasting with options below, are hidden in
						// time-scale mode.
						if (_blnEchelleDeTemps == false)
							withBlock.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3188", "Copier lignes vers machine ...", Array.Empty<string>()), null, f_Menu_Copier_Lignes_Machines);
					}

					// Paste entries depend on what was copied, a row copy, not on the current
					// selection. f_Controle_Destination_Copie checks the selection when the paste
					// runs.
					if (_oCtrlCalendriers.CurrentCopyType == eDataGridViewTypeSelection.Ligne)
					{
						withBlock.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3170", "Coller lignes", Array.Empty<string>()), null, f_Menu_Coller_Lignes);
						if (_blnEchelleDeTemps == false)
							withBlock.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3171", "Coller lignes avec options ...", Array.Empty<string>()), null, f_Menu_Coller_Lignes_Options);
					}

					if (oItemSelected is null)
						oItemSelected = withBlock.Items.Add("-");
					withBlock.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3172", "Sélectionner toutes les lignes", Array.Empty<string>()), null, f_Menu_Select_Lignes);
					withBlock.Items.Add("-");
					withBlock.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3070", "Supprimer ...", Array.Empty<string>()), null, f_Menu_Effacer_Contenu_Lignes);
				}
				else
				{
					itemMenu = (ToolStripMenuItem)withBlock.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail", Array.Empty<string>()), null, (o, e) => f_Menu_Afficher_Detail());
					itemMenu.Checked = _blnAfficheDetail;
				}
			}
		}

		private void f_Menu_Copier_Lignes(object sender, EventArgs e)
		{
			f_Copier_Selection(false);
		}

		/// <summary>
		/// Plain paste: default options with blnJoursFeries turned off.
		/// </summary>
		private void f_Menu_Coller_Lignes(object sender, EventArgs e)
		{
			sOptionsCopie p_Options;
			p_Options = default;
			p_Options.Defaut();
			p_Options.blnJoursFeries = false;
			f_Coller_Lignes(p_Options);
		}

		/// <summary>
		/// Pastes copied rows after checking the destination; on refusal a message is shown and
		/// nothing changes. Form updates are suspended around the paste and resumed before the
		/// forced repaint, so the grid redraws once with all changed rows. One copied week goes to
		/// f_Coller_Ligne_Unique, which repeats it on each selected row, while several weeks go to
		/// f_Coller_Lignes_Multiples, which lays them on consecutive rows.
		/// </summary>
		private void f_Coller_Lignes(sOptionsCopie p_Options)
		{
			if (!f_Controle_Destination_Copie())
			{
				f_Affiche_MessageCopieImpossible();
				return;
			}

			Formulaire_Suspendre(true);
			if (_oCtrlCalendriers.CurrentCopyWeeks.Count == 1)
			{
				f_Coller_Ligne_Unique(p_Options);
			}
			else
			{
				f_Coller_Lignes_Multiples(p_Options);
			}

			f_Rafraichir_Detail();
			Formulaire_Suspendre(false);
			// Force le rafraichissement de l'affichage
			gri_Calendrier.Refresh();
		}

		/// <summary>
		/// Pastes the single copied week onto every selected row. Each row's cell-0 date is the
		/// target of Copie_Dates, with the copied week's date as the source. Only rows where the
		/// copy reports success are redrawn and flag the planning for refresh. When more than one
		/// date was copied, it returns without pasting.
		/// </summary>
		private void f_Coller_Ligne_Unique(sOptionsCopie p_Options)
		{
			if (_oCtrlCalendriers.CurrentCopyType == eDataGridViewTypeSelection.Ligne)
			{
				int intMinRow = Int32.MaxValue;
				foreach (int iRow in gri_Calendrier.CurrentSelectionRows.Values)
				{
					intMinRow = Math.Min(iRow, intMinRow);
				}

				this._blnActionEncours = true;
				if (_oCtrlCalendriers.CurrentCopyDates.Count > 1)
				{
					return;
				}
				else
				{
					var plageCopieCourante = _oCtrlCalendriers.CurrentCopyWeeks[0];
					foreach (int iRow in gri_Calendrier.CurrentSelectionRows.Values)
					{
						DateTime dateCalendar = f_getDateLigne(iRow);
						if (_oCtrlCalendriers.Copie_Dates(plageCopieCourante.dteDateSemaine, dateCalendar, p_Options))
						{
							// On actualise déjà les lignes
							f_Actualise_Ligne(iRow);
							this._blnActualisePlanning = true;
						}
					}

					this._blnActionEncours = false;
				}
			}
		}

		/// <summary>
		/// Lays the copied weeks, in their stored order, onto consecutive rows starting at the
		/// lowest selected row, whatever other rows are selected. Example: selected rows {7, 9} and
		/// three copied weeks paste onto rows 7, 8 and 9. Copie_Semaines receives each week's own
		/// calendar code as both source and destination. With no selected row, intMinRow stays
		/// Int32.MaxValue, which fails the bounds test, so nothing is pasted.
		/// </summary>
		private void f_Coller_Lignes_Multiples(sOptionsCopie p_Options)
		{
			if (_oCtrlCalendriers.CurrentCopyType == eDataGridViewTypeSelection.Ligne)
			{
				// obtenir la première ligne sélectionné
				int intMinRow = Int32.MaxValue;
				int intDecalage = 0;
				foreach (int iRow in gri_Calendrier.CurrentSelectionRows.Values)
				{
					intMinRow = Math.Min(iRow, intMinRow);
				}

				this._blnActionEncours = true;
				foreach (sCopieSemaine src in _oCtrlCalendriers.CurrentCopyWeeks)
				{
					// A week whose target row would fall past the grid's last row is not pasted, and
					// the offset stops advancing.
					if (intMinRow + intDecalage < gri_Calendrier.Rows.Count)
					{
						DateTime dest = f_getDateLigne(intMinRow + intDecalage);
						if (_oCtrlCalendriers.Copie_Semaines(src.strCodeCalendrier, src.dteDateSemaine, src.strCodeCalendrier, dest, p_Options))
						{
							// On actualise déjà les lignes
							f_Actualise_Ligne(intMinRow + intDecalage);
							this._blnActualisePlanning = true;
						}

						// The offset advances even when Copie_Semaines fails, so a failed week
						// still uses up its target row.
						intDecalage += 1;
					}
				}

				this._blnActionEncours = false;
			}
		}

		/// <summary>
		/// Options chosen here are kept in _OptionsCopieCourante, so later pastes that read it,
		/// such as f_Menu_Coller_Calendrier_Machines, reuse them. Cancelling leaves both the
		/// options and the grid unchanged.
		/// </summary>
		private void f_Menu_Coller_Lignes_Options(object sender, EventArgs e)
		{
			var p = new frmOptionsCopie(_oBag);
			p.Formulaire_Configurer(_oBag.Local.GetText(Asy.Id_Res, "_#3062", "Coller avec options ...", Array.Empty<string>()), _oBag.Local.GetText(Asy.Id_Res, "_#3063", "Sélectionnez les éléments à coller :", Array.Empty<string>()), _OptionsCopieCourante, false, false, true);
			if (DialogResult.OK == p.ShowDialog(this))
			{
				_OptionsCopieCourante = p.Options;
				f_Coller_Lignes(_OptionsCopieCourante);
			}
		}

		/// <summary>
		/// Row and cell copies to other machines share f_Action_Copier_Selection_Vers.
		/// </summary>
		private void f_Menu_Copier_Lignes_Machines(object sender, EventArgs e)
		{
			f_Action_Copier_Selection_Vers();
		}

		private void f_Menu_Copier_Cellules_Machines(object sender, EventArgs e)
		{
			f_Action_Copier_Selection_Vers();
		}

		private void f_Menu_Effacer_Contenu_Lignes(object sender, EventArgs e)
		{
			f_Efface_Contenu();
		}

		/// <summary>
		/// Adds one submenu entry per week type, each with a colour image and its week-type code in
		/// Tag, all wired to the same handler e. A separator follows, then an entry for no imposed
		/// week type whose Tag is an empty string.
		/// </summary>
		private void f_Ajoute_Sous_Menu_SemaineType(ref ToolStripMenuItem p, ref EventHandler e)
		{
			foreach (dsCalendrier.SEMAINE_TYPERow semaineType in _oCtrlCalendriers.getListeSemaineType())
			{
				p.DropDownItems.Add(semaineType.LIB_SEMAINE_TYPE, _oCtrlCalendriers.f_Create_Image(semaineType.COULEUR), e).Tag = semaineType.COD_SEMAINE_TYPE;
			}

			ToolStripSeparator oSep = (ToolStripSeparator)p.DropDownItems.Add("-");
			oSep.Tag = string.Empty;
			ToolStripItem oSupp = p.DropDownItems.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3173", "< Aucune semaine type imposée >", Array.Empty<string>()), Images.data_supprimer16, e);
			oSupp.ForeColor = Color.SteelBlue;
			oSupp.Tag = string.Empty;
		}

		/// <summary>
		/// Same layout for day types, except that the JT_FERIE type, matched ignoring case, kana
		/// type and width, is never offered. The entry for no imposed day type is tagged SUPP
		/// instead of an empty string.
		/// </summary>
		private void f_Ajoute_Sous_Menu_JourType(ref ToolStripMenuItem p, ref EventHandler e)
		{
			foreach (dsCalendrier.JOUR_TYPERow jourType in _oCtrlCalendriers.getListeJourType())
			{
				if (string.Compare(jourType.COD_JOUR_TYPE, "JT_FERIE", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
				{
					p.DropDownItems.Add(jourType.LIB_JOUR_TYPE, _oCtrlCalendriers.f_Create_Image(jourType.COULEUR), e).Tag = jourType.COD_JOUR_TYPE;
				}
			}

			ToolStripSeparator oSep = (ToolStripSeparator)p.DropDownItems.Add("-");
			oSep.Tag = string.Empty;
			ToolStripItem oSupp = p.DropDownItems.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3175", "< Aucun jour type imposé >", Array.Empty<string>()), Images.data_supprimer16, e);
			oSupp.ForeColor = Color.SteelBlue;
			oSupp.Tag = "SUPP";
		}

		/// <summary>
		/// Raises the toggle button's Click event, so the menu entry follows the same path as
		/// clicking the button.
		/// </summary>
		private void f_Menu_Afficher_Detail()
		{
			btn_Affiche_Masque_Detail.PerformClick();
		}

		/// <summary>
		/// Erases content for the current selection using options from a dialog. The dialog is
		/// skipped for cell selections and in time-scale mode, where the defaults with
		/// blnJoursFeries off are used. Cancelling the dialog returns before anything is erased.
		/// Afterwards the detail panel is recomputed and the planning is flagged for refresh.
		/// </summary>
		private void f_Efface_Contenu()
		{
			sOptionsCopie options = new sOptionsCopie();
			{
				options = default;
				options.Defaut();
				options.blnJoursFeries = false;
				var form = new frmOptionsCopie(_oBag);
				form.Formulaire_Configurer(_oBag.Local.GetText(Asy.Id_Res, "_#3070", "Supprimer ...", Array.Empty<string>()), _oBag.Local.GetText(Asy.Id_Res, "_#3071", "Sélectionnez les éléments à supprimer :", Array.Empty<string>()), options, gri_Calendrier.CurrentSelectionType == eDataGridViewTypeSelection.Colonne, true, gri_Calendrier.CurrentSelectionType == eDataGridViewTypeSelection.Ligne);
				if (gri_Calendrier.CurrentSelectionType != eDataGridViewTypeSelection.Cellule && !_blnEchelleDeTemps)
				{
					if (form.ShowDialog(this) == DialogResult.OK)
					{
						options = form.Options;
					}
					else
					{
						return;
					}
				}

				switch (gri_Calendrier.CurrentSelectionType)
				{
					// Cell erasing never touches blnJoursFeries, blnSemaineAnnuelle or
					// blnSemaineHebdo. Only the first column of each three-column day group counts
					// (6, 9, 12, ...), and its day number is (column - 6) / 3 + 1. So column 12
					// erases day 3 of that row's week, and other selected columns are ignored.
					case eDataGridViewTypeSelection.Cellule:
						{
							options.blnJoursFeries = false;
							options.blnSemaineAnnuelle = false;
							options.blnSemaineHebdo = false;
							foreach (sDataGridViewCellCoordinate cel in gri_Calendrier.CurrentSelectionCells.Values)
							{
								DateTime dateCell = f_getDateLigne(cel.Row);
								if (cel.Column >= 6 && (cel.Column - 6) % 3 == 0)
								{
									int intJ = (int)Math.Round(((cel.Column - 6) / (double)3 + 1));
									_oCtrlCalendriers.Efface_Contenu(_oCtrlCalendriers.Code_Calendrier_Unique, dateCell, intJ, options);
									if (options.blnSemaineHebdo)
									{
										var options2 = options;
										options2.blnJoursFeries = false;
										options2.blnSemaineAnnuelle = false;
										options2.blnJoursExceptionnels = false;
										_oCtrlCalendriers.Efface_Contenu(_oCtrlCalendriers.Code_Calendrier_Unique, dateCell, options2);
										f_Actualise_Ligne(cel.Row);
									}
									else
									{
										f_Actualise_Cellule(cel.Column, cel.Row);
									}
								}
							}

							break;
						}

					// Each selected row erases its whole week, identified by its cell-0 date, with
					// the dialog's options.
					case eDataGridViewTypeSelection.Ligne:
						{
							foreach (int itemPart in gri_Calendrier.CurrentSelectionRows.Values)
							{
								_oCtrlCalendriers.Efface_Contenu(_oCtrlCalendriers.Code_Calendrier_Unique, f_getDateLigne(itemPart), options);
								f_Actualise_Ligne(itemPart);
							}

							break;
						}
				}

				f_Rafraichir_Detail();
				this._blnActualisePlanning = true;
				return;
			}
		}

		/// <summary>
		/// Shows or hides the day-detail panel and switches the button image and text to the
		/// opposite action. _blnAfficheDetail records the state so the context menu check mark
		/// follows it.
		/// </summary>
		private void f_Afficher_Detail(bool p_Affiche)
		{
			if (p_Affiche)
			{
				btn_Affiche_Masque_Detail.Image = Images.fleche_bas;
				pan_Detail_Jours.Visible = true;
				btn_Affiche_Masque_Detail.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3072", "Masquer détail", Array.Empty<string>());
			}
			else
			{
				btn_Affiche_Masque_Detail.Image = Images.fleche_haut;
				pan_Detail_Jours.Visible = false;
				btn_Affiche_Masque_Detail.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail", Array.Empty<string>());
			}

			_blnAfficheDetail = p_Affiche;
		}

		/// <summary>
		/// Stores the week summary as the current detail before f_Actualise_Detail redraws from it.
		/// </summary>
		private void f_Affiche_Detail_Semaine_Selection(sDetailSemaineUnique p_sSemaine)
		{
			_sDetailSemaineCourante = p_sSemaine;
			f_Actualise_Detail();
		}

		/// <summary>
		/// Merges the selected day cells into one sDetailSemaineUnique, counting only the first
		/// column of each day group. A field becomes -1 once two counted cells disagree, and it
		/// stays mixed from then on. Every counted day is also added with Ajoute_Jour.
		/// </summary>
		private sDetailSemaineUnique f_Calcul_Detail_Semaine()
		{
			sDetailSemaineUnique p_DetailSemaine = new sDetailSemaineUnique();

			string strCodeJour = string.Empty;
			string strTypeJour = string.Empty;
			string strCodeSemAnnu = string.Empty;
			bool blnFirstPart = true;
			int intCurrentWeek = -1;
			short intJour;

			p_DetailSemaine.Efface();
			foreach (VsDataGridViewCell itemPart in gri_Calendrier.SelectedCells)
			{
				if (itemPart.ColumnIndex >= 6 && (itemPart.ColumnIndex - 6) % 3 == 0)
				{
					// On prend la date de début de première semaine
					if (intCurrentWeek == -1)
					{
						p_DetailSemaine.dteDateDebut = f_getDateLigne(itemPart.RowIndex);
						p_DetailSemaine.dteDatefin = p_DetailSemaine.dteDateDebut.AddDays(6d);
						p_DetailSemaine.intNumSemaines = (int)gri_Calendrier.Rows[itemPart.RowIndex].Cells[1].Value;
						intCurrentWeek = itemPart.RowIndex;
					}
					// Semaines multiples
					else if (intCurrentWeek != itemPart.RowIndex)
					{
						p_DetailSemaine.dteDateDebut = DateTime.MinValue;
						p_DetailSemaine.dteDatefin = DateTime.MaxValue;
						p_DetailSemaine.intNumSemaines = -1;
					}


					// Cell 4 holds the row's annual week-type code. The merge compares it with the
					// running code; when one side is empty, it compares the other side with the
					// calendar's annual code for the current year. Example: running code A, an
					// empty row code and calendar code B give -1.
					strCodeSemAnnu = gri_Calendrier.Rows[itemPart.RowIndex].Cells[4].Value.ToString();
					// Checker l'annuel
					// Di='-1', alors C'est bon pas besoin de checker l'annuel car on est déjà en mixte
					if (p_DetailSemaine.strCodeSemainehebdo.Trim().Length > 0 || !blnFirstPart && strCodeSemAnnu.Trim().Length > 0)
					{
						if (string.Compare(p_DetailSemaine.strCodeSemainehebdo, "-1", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
						{
							// Si Cae n'a pas de semaine type affectée on prend celle qui a été désignée
							if (string.IsNullOrEmpty(strCodeSemAnnu))
							{
								if (string.Compare(p_DetailSemaine.strCodeSemainehebdo ?? "", _oCtrlCalendriers.getCodeSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante) ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
									p_DetailSemaine.strCodeSemainehebdo = "-1";
							}
							// Si Di pas de semaine type affectée, OK
							else if (string.IsNullOrEmpty(p_DetailSemaine.strCodeSemainehebdo))
							{
								// Si la SA de la semaine n'est pas cohérente avec SE du jour, pas OK
								if (string.Compare(strCodeSemAnnu ?? "", _oCtrlCalendriers.getCodeSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante) ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
									p_DetailSemaine.strCodeSemainehebdo = "-1";
								else
									p_DetailSemaine.strCodeSemainehebdo = strCodeSemAnnu;
							}
							else if (string.Compare(p_DetailSemaine.strCodeSemainehebdo ?? "", strCodeSemAnnu ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
								p_DetailSemaine.strCodeSemainehebdo = "-1";
							else
								p_DetailSemaine.strCodeSemainehebdo = strCodeSemAnnu;
						}
					}
					else
					{
						p_DetailSemaine.strCodeSemainehebdo = strCodeSemAnnu;
					}

					// The day code and day type sit in the two columns after the group's first
					// column.
					strCodeJour = gri_Calendrier.Rows[itemPart.RowIndex].Cells[itemPart.ColumnIndex + 1].Value.ToString();
					strTypeJour = gri_Calendrier.Rows[itemPart.RowIndex].Cells[itemPart.ColumnIndex + 2].Value.ToString();
					intJour = (short)Math.Round((itemPart.ColumnIndex - 6) / (double)3 + 1d);

					if (p_DetailSemaine.strCodeJour.Trim().Length > 0)
					{
						// On est sur plusieurs types de jours, donc code mixte
						if (string.Compare(p_DetailSemaine.strCodeJour, "-1", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
						{
							// Si les deux jours ne sont pas cohérents, on met -1
							if (string.Compare(p_DetailSemaine.strCodeJour ?? "", strCodeJour ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
							{
								p_DetailSemaine.strCodeJour = "-1";
							}
							// Pour les types si les deux jours +- travaillé on met le type plus travaille
							else if (string.Compare(p_DetailSemaine.strTypeJour ?? "", strTypeJour ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
							{
								// On resort le capa color moyenne
								if (string.Compare(p_DetailSemaine.strTypeJour, "S", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 | string.Compare(p_DetailSemaine.strTypeJour, "SH", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
								{
									p_DetailSemaine.strTypeJour = strTypeJour;
								}
								else if (string.Compare(p_DetailSemaine.strTypeJour, "I", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 | string.Compare(p_DetailSemaine.strTypeJour, "IH", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && (string.Compare(strTypeJour, "F", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 | string.Compare(strTypeJour, "FH", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
								{
									p_DetailSemaine.strTypeJour = strTypeJour;
								}
							}
						}
						// Sinon rien pas besoin d'affecter codeJour et TypeJour
					}
					else
					{
						// First day code seen: the type is set, or becomes -1 when an earlier type
						// disagrees.
						p_DetailSemaine.strCodeJour = strCodeJour;
						// si blnFirstPart est Faux on a déjà des infos
						if (p_DetailSemaine.strTypeJour.Trim().Length > 0)
						{
							// si les types sont pas les mêmes code_type='-1'
							if (string.Compare(p_DetailSemaine.strTypeJour ?? "", strTypeJour ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
							{
								p_DetailSemaine.strTypeJour = "-1";
							}
						}
						// Sinon on affecte
						else
						{
							p_DetailSemaine.strTypeJour = strTypeJour;
						}
					}

					// Pareil pour les numéros de jour, on met -1 si différent
					if (p_DetailSemaine.intNumJour != 0 && p_DetailSemaine.intNumJour != intJour)
					{
						p_DetailSemaine.intNumJour = -1;
					}
					else
					{
						p_DetailSemaine.intNumJour = intJour;
					}

					p_DetailSemaine.Ajoute_Jour(intJour, f_getDateLigne(itemPart.RowIndex), _oCtrlCalendriers.Code_Calendrier_Unique);
					// The day-type object is looked up only for a single common code, and a mixed
					// code leaves claJour null.
					if (string.Compare(p_DetailSemaine.strCodeJour, "-1", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
					{
						p_DetailSemaine.claJour = _oCtrlCalendriers.getJourType(p_DetailSemaine.strCodeJour);
					}
					else
					{
						p_DetailSemaine.claJour = null;
					}

					blnFirstPart = false;
				}
			}

			return p_DetailSemaine;
		}
	}
}
