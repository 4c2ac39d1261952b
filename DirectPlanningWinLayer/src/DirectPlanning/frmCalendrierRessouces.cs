/*
 * Builds the right-click menus for the resource-calendar grid and carries out their week-type,
 * copy, paste and delete actions. Two builders pick menu items for cell or column selections, and
 * a calendar counts as editable only when it has an annual week-type code for _oAnneeCourante.
 * Copy actions record the selected calendars, dates or weeks in _oCtrlCalendriers, then call
 * gri_Calendrier.Copier. Paste actions later read both the grid's pending copy and the
 * controller's current copy type. Bulk edits run between Formulaire_Suspendre(true) and
 * Formulaire_Suspendre(false), refresh the affected cells, and set _blnActualisePlanning whenever
 * data changed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

// -- DirectPlanning -- //


namespace DirectPlanning
{
#pragma warning disable IDE1006 // Styles d'affectation de noms

	namespace WinLayer
	{
		public partial class frmCalendrierRessouces : Form
		{
			//-------------------------------------------------------
			// @@ Menu ressource
			//-------------------------------------------------------
			#region Menu ressource
			private void f_Ajoute_Menu_Cellule(ContextMenuStrip p_Menu)
			{
				ToolStripMenuItem oItem;
				// Starts as read-only. It becomes editable only when at least one selected
				// column's calendar has a non-blank annual week-type code for the current year.
				// Any other selection type, such as rows, leaves the menu read-only.
				bool blnLectureSeule = true;

				// Vérrouiller le menu surcontexte
				switch (gri_Calendrier.CurrentSelectionType)
				{
					case CalreVo.Controls.eDataGridViewTypeSelection.Cellule:

                        blnLectureSeule = true;
						// Keeps scanning the whole selection. A single editable calendar among the
						// selected cells is enough to unlock the edit items.
						foreach (CalreVo.Controls.sDataGridViewCellCoordinate nDatas in gri_Calendrier.CurrentSelectionCells.Values)
						{
							var oTag = f_getColonneTag(nDatas.Column);
							if (_oCtrlCalendriers.getCodeSemaineAnnuelle(oTag.strCodeCal, _oAnneeCourante).Trim().Length > 0)
							{
								blnLectureSeule = false;
							}
						}

						break;

					case CalreVo.Controls.eDataGridViewTypeSelection.Colonne:

						sTagCalendrier nTagColumn;
						foreach (int I in gri_Calendrier.CurrentSelectionColumns.Values)
						{
							nTagColumn = f_getColonneTag(I);
							// Stops scanning once a previous column has already unlocked editing.
							// The check sits at the top of the loop, so the loop ends on the
							// iteration after the flag is cleared.
							if (blnLectureSeule == false)
							{
								break;
							}

							if (_oCtrlCalendriers.getCodeSemaineAnnuelle(nTagColumn.strCodeCal, _oAnneeCourante).Trim().Length > 0)
							{
								blnLectureSeule = false;
							}
						}

						break;
				}

				// When the controller itself is read-only, the else branch adds only the "show
				// detail" toggle, whatever the selection holds.
				if (_oCtrlCalendriers.Lecture_Seule == false)
				{
					if (blnLectureSeule == false)
					{
						oItem = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3156", "Modifier semaine type", new string[] { }));
						// Ajout du sous_menu "Semaine type"
						f_Ajoute_Sous_Menu_SemaineType(oItem, new EventHandler(f_Menu_Modifier_Semaine_Type));
					}

                    oItem = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail", new string[] { }), null, (_, __) => { f_Menu_Afficher_Detail(); });
                    // Shows a check mark that reflects the current detail-display state.
                    oItem.Checked = _blnAfficheDetail;

                    if (blnLectureSeule == false)
					{
						p_Menu.Items.Add("-");
						if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Cellule)
						{
							p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3157", "Copier sélection", new string[] { }), null, new EventHandler(f_Menu_Copier_Cellules));
						}

						// "Copy selection to machine" is offered only when every selected cell
						// with a non-blank calendar code shares that code, ignoring case, kana
						// type and width. For example, cells from calendars A and a qualify, while
						// A and B hide the item.
						if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Cellule)
						{
							bool blnAffiche = false;
							string strCod = string.Empty;
							foreach (CalreVo.Controls.sDataGridViewCellCoordinate nDatas in gri_Calendrier.CurrentSelectionCells.Values)
							{
								sTagCalendrier nTag = f_getColonneTag(nDatas.Column);
								if (!string.IsNullOrEmpty(nTag.strCodeCal) && nTag.strCodeCal.Trim().Length > 0)
								{
									if (string.IsNullOrEmpty(strCod))
									{
										strCod = nTag.strCodeCal;
									}
									else if (String.Compare(nTag.strCodeCal, strCod, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
									{
										// Une calendrier différent dans la selection
										blnAffiche = true;
									}
								}
							}
							if (blnAffiche == false)
							{
								p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3158", "Copier sélection vers machine ...", new string[] { }), null, new EventHandler(f_Menu_Coller_Cellules_Machines));
							}
						}

						// Paste items appear only when the last copy taken in the controller was a
						// cell copy. A column or row copy cannot be pasted from this menu.
						if (_oCtrlCalendriers.CurrentCopyType == CalreVo.Controls.eDataGridViewTypeSelection.Cellule)
						{
							p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3159", "Coller sélection", new string[] { }), null, new EventHandler(f_Menu_Coller_Cellules));
							p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3160", "Coller sélection avec options ...", new string[] { }), null, new EventHandler(f_Menu_Coller_Cellules_Options));
						}
					}

					p_Menu.Items.Add("-");
					p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3161", "Sélectionner toutes les cellules", new string[] { }), null, new EventHandler(f_Menu_Tout_Selectionner));

					if (blnLectureSeule == false)
					{
						p_Menu.Items.Add("-");
						p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#1169", "Supprimer", new string[] { }) + "...", null, new EventHandler(f_Menu_Effacer_Contenu_Cellule));
					}
				}
				else
				{
                    oItem = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail", new string[] { }), null, (_, __) => { f_Menu_Afficher_Detail(); });
                    oItem.Checked = _blnAfficheDetail;
                }
			}

			/// <summary>
			/// Applies the week-type code held in the clicked item's Tag to every selected row or
			/// cell. The code goes to each calendar's week through set_Semaine_Hebdomadaire, and
			/// then the grid cell is redrawn.
			/// </summary>
			private void f_Menu_Modifier_Semaine_Type(System.Object sender, EventArgs e)
			{
				string strCode;
				DateTime dteSemaine;
				string strSemaine = (string)((ToolStripItem)sender).Tag; // Recup code Semaine Type

				// The tag "SUPP" means clear the week's type, so an empty code is passed on. A
				// blank tag ends the method before anything is suspended, so nothing needs
				// resuming.
				if (String.Compare(strSemaine, "SUPP", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
				{
					strSemaine = string.Empty;
				}
				else if (strSemaine.Trim().Length == 0)
				{
					return;
				}

                // Marks an action as in progress and suspends the form for the whole batch. Both
                // are undone at the end in reverse order.
                _blnActionEncours = true;
                Formulaire_Suspendre(true);
				switch (gri_Calendrier.CurrentSelectionType)
				{
					case CalreVo.Controls.eDataGridViewTypeSelection.Ligne:

						foreach (int I in gri_Calendrier.CurrentSelectionRows.Values)
						{
							dteSemaine = f_getDateLigne(I);
							// Row selection walks the columns from index 4, skipping every second
							// one. With 9 columns, it visits 4, 6 and 8, setting the week for each
							// of those calendars on the row's date.
							for (int J = 4, loopTo = gri_Calendrier.Columns.Count - 1; J <= loopTo; J += 2)
							{
								strCode = f_getColonneTag(J).strCodeCal;
								// Modifier Semaine
								_oCtrlCalendriers.set_Semaine_Hebdomadaire(strCode, dteSemaine, strSemaine);

								// Actualiser Cellule Calendrier
								f_Actualise_Cellule(J, I);
                                _blnActualisePlanning = true;
                            }
						}

						break;

					// Each selected cell maps to the calendar of its column and the week date of
					// its row. Any other selection type changes nothing, but still refreshes the
					// detail.
					case CalreVo.Controls.eDataGridViewTypeSelection.Cellule:

						foreach (CalreVo.Controls.sDataGridViewCellCoordinate nDatas in gri_Calendrier.CurrentSelectionCells.Values)
						{
							strCode = f_getColonneTag(nDatas.Column).strCodeCal;
							dteSemaine = f_getDateLigne(nDatas.Row);

							// Modifier Semaine
							_oCtrlCalendriers.set_Semaine_Hebdomadaire(strCode, dteSemaine, strSemaine);

							// Actualiser Cellule Calendrier
							f_Actualise_Cellule(nDatas.Column, nDatas.Row);
                            _blnActualisePlanning = true;
                        }

						break;
				}

				f_Rafraichir_Detail();
                Formulaire_Suspendre(false);
                _blnActionEncours = false;
            }

			private void f_Menu_Copier_Cellules(System.Object sender, EventArgs e)
			{
				f_Copier_Selection();
			}

			/// <summary>
			/// A plain paste uses default options with public holidays turned off.
			/// </summary>
			private void f_Menu_Coller_Cellules(System.Object sender, EventArgs e)
			{
				sOptionsCopie nOptions;
				nOptions = default;
				nOptions.Defaut();
				nOptions.blnJoursFeries = false;
				f_Coller_Cellules(nOptions);
			}

			/// <summary>
			/// Pastes the pending cell copy at the top cell of the current selection. That location
			/// is stored in _intCurrentColumnLocation and _intCurrentRowLocation before the
			/// destination check runs.
			/// </summary>
			private void f_Coller_Cellules(sOptionsCopie p_Options)
			{
				// Destinations des pointeurs
				CalreVo.Controls.sDataGridViewCellCoordinate nLocation;
				nLocation = f_getTopCellCurrentSelection();
				_intCurrentColumnLocation = nLocation.Column;
				_intCurrentRowLocation = nLocation.Row;

				// A refused destination shows a message and returns before the form is suspended.
				if (f_Controle_Destination_Copie() == false)
				{
					f_Affiche_MessageCopieImpossible();
					return;
				}

                Formulaire_Suspendre(true);

                switch (_oCtrlCalendriers.CurrentCopyType)
				{
					case CalreVo.Controls.eDataGridViewTypeSelection.Cellule:

						// A copy of exactly one week goes to the single-cell path, which spreads
						// it over every selected cell. Larger copies keep their shape relative to
						// the paste point.
						if (_oCtrlCalendriers.CurrentCopyWeeks.Count == 1)
						{
							f_Coller_Cellule_Unique(p_Options);
						}
						else
						{
							f_Coller_Cellules_Multiples(p_Options);
						}

						break;
				}

				f_Rafraichir_Detail();
                Formulaire_Suspendre(false);
            }

			/// <summary>
			/// Copies the one copied cell's week onto every selected cell that has a non-blank
			/// calendar code. Only cells whose copy succeeds are redrawn and flag the planning for
			/// refresh.
			/// </summary>
			private void f_Coller_Cellule_Unique(sOptionsCopie p_Options)
			{
				switch (gri_Calendrier.GetCopieEnCours.CopyType)
				{
					case CalreVo.Controls.eDataGridViewTypeSelection.Cellule:

						// Permet de ne traiter que des cellules uniques
						if (gri_Calendrier.GetCopieEnCours.Count > 1)
						{
							return;
						}
						int intCopieOriginX = gri_Calendrier.GetCopieEnCours.OriginColumn;
						int intCopieOriginY = gri_Calendrier.GetCopieEnCours.OriginRow;
						int intCollageDestX = _intCurrentColumnLocation;
						int intCollageDestY = _intCurrentRowLocation;
						int intX;
						int intY;

						// Appliquer la cellule copiée sur les autres :
						//  - détection d'une cellule copiée unique
						//  - détection d'une selection unique
						//  - application dans chaque cellule des détails copiés

						sTagCalendrier nColonneTag;
						int intX1 = intCopieOriginX;
						int intY1 = intCopieOriginY;
						string strCode1;
						DateTime dteSemaine1;

						nColonneTag = f_getColonneTag(intX1);
						// A source column without a calendar code has nothing to copy, so the
						// whole paste is abandoned.
						if (nColonneTag.strCodeCal.Trim().Length == 0)
						{
							return;
						}
						strCode1 = nColonneTag.strCodeCal;
						dteSemaine1 = f_getDateLigne(intY1);

						foreach (CalreVo.Controls.sDataGridViewCellCoordinate nDatas in gri_Calendrier.CurrentSelectionCells.Values)
						{
							intX = nDatas.Column;
							intY = nDatas.Row;
							nColonneTag = f_getColonneTag(intX);
							if (nColonneTag.strCodeCal.Trim().Length != 0)
							{
								string strCode2;
								DateTime dteSemaine2;
								strCode2 = nColonneTag.strCodeCal;
								dteSemaine2 = f_getDateLigne(intY);

								if (_oCtrlCalendriers.Copie_Semaines(strCode1, dteSemaine1, strCode2, dteSemaine2, p_Options) == true)
								{
									f_Actualise_Cellule(intX, intY);
									_blnActualisePlanning = true;
								}
							}
						}

						break;
				}
			}

			/// <summary>
			/// Replays each copied element at the same offset from the paste point as it had from
			/// the copy origin. Sources and targets without a calendar code are skipped one by one.
			/// </summary>
			private void f_Coller_Cellules_Multiples(sOptionsCopie p_Options)
			{
				switch (gri_Calendrier.GetCopieEnCours.CopyType)
				{
					case CalreVo.Controls.eDataGridViewTypeSelection.Cellule:
						int intCopieOriginX = gri_Calendrier.GetCopieEnCours.OriginColumn;
						int intCopieOriginY = gri_Calendrier.GetCopieEnCours.OriginRow;
						int intCopieDecalX;
						int intCopieDecalY;
						int intCollageDestX = _intCurrentColumnLocation;
						int intCollageDestY = _intCurrentRowLocation;
						int intColnX;
						int intColnY;

						foreach (CalreVo.Controls.VsDataGridViewCopyElement nCopySelection in gri_Calendrier.GetCopieEnCours)
						{
							// Source and target positions share the element's offset. For example,
							// with copy origin (5,10), paste point (9,20) and offset (2,1), the
							// week is read from (7,11) and written to (11,21).
							intCopieDecalX = intCopieOriginX + nCopySelection.Decalage_Reference_X;
							intCopieDecalY = intCopieOriginY + nCopySelection.Decalage_Reference_Y;
							intColnX = intCollageDestX + nCopySelection.Decalage_Reference_X;
							intColnY = intCollageDestY + nCopySelection.Decalage_Reference_Y;

							// Appliquer la cellule copiée sur les autres :
							//  - détection d'une cellule copiée unique
							//  - détection d'une selection unique
							//  - application dans chaque cellule des détails copiés

							sTagCalendrier nColonneTag;
							int intX1 = intCopieDecalX;
							int intY1 = intCopieDecalY;
							string strCode1;
							DateTime dteSemaine1;

							nColonneTag = f_getColonneTag(intX1);
							if (nColonneTag.strCodeCal.Trim().Length == 0)
							{
								// An element taken from a column without a calendar is skipped,
								// and the rest of the copy still goes through.
								continue;
							}
							strCode1 = nColonneTag.strCodeCal;
							dteSemaine1 = f_getDateLigne(intY1);

							int X2 = intColnX;
							int Y2 = intColnY;
							string strCode2;
							DateTime dteSemaine2;

							nColonneTag = f_getColonneTag(X2);
							// Targets that land on a column without a calendar are skipped, so the
							// paste never writes outside calendar columns.
							if (nColonneTag.strCodeCal.Trim().Length == 0)
							{
								continue;
							}
							strCode2 = nColonneTag.strCodeCal;
							dteSemaine2 = f_getDateLigne(Y2);

							if (_oCtrlCalendriers.Copie_Semaines(strCode1, dteSemaine1, strCode2, dteSemaine2, p_Options) == true)
							{
								f_Actualise_Cellule(X2, Y2);
                                _blnActualisePlanning = true;
                            }
						}

						break;
				}
			}

			/// <summary>
			/// Asks for paste options, seeded with the last options chosen. If confirmed, it stores
			/// them in _OptionsCopieCourante for the next dialog and pastes the cells with them.
			/// Cancelling pastes nothing.
			/// </summary>
			private void f_Menu_Coller_Cellules_Options(System.Object sender, EventArgs e)
			{
				var f = new frmOptionsCopie(_oBag);
				string strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3063", "Sélectionnez les éléments à coller :", new string[] { });
				f.Formulaire_Configurer(_oBag.Local.GetText(Asy.Id_Res, "_#3062", "Coller avec options ...", new string[] { }), strMessage, _OptionsCopieCourante, false, false, true);

				if (f.ShowDialog(this) == DialogResult.OK)
				{
					_OptionsCopieCourante = f.Options;
					f_Coller_Cellules(_OptionsCopieCourante);
				}

				f.Dispose();
				f = null;
			}

			private void f_Menu_Tout_Selectionner(System.Object sender, EventArgs e)
			{
				gri_Calendrier.SelectAll();
			}

			/// <summary>
			/// Copies the selected weeks to other machines' calendars. It copies the current
			/// selection first, so CurrentCopyWeeks and CurrentCopyCalendar describe it before the
			/// resource dialog opens.
			/// </summary>
			private void f_Menu_Coller_Cellules_Machines(System.Object sender, EventArgs e)
			{
				var f = new frmSelectionCopieVers(_oBag, _oPlanning);
				List<DateTime> lstDateSems = new List<DateTime>() { };
				string strCodeCalOrigin = string.Empty;

				f_Copier_Selection();

				f.CodeRessourceCopiee = _oCtrlCalendriers.get_Code_Ressource_Calendrier(_oCtrlCalendriers.CurrentCopyCalendar);

				f.Formulaire_Configurer(_OptionsCopieCourante, false, false);

				if (f.ShowDialog(this) == DialogResult.OK)
				{
					// Gathers the copied week dates. The origin calendar code is taken from the
					// weeks, and the menu offers this action only when the selected cells share
					// one calendar.
					foreach (sCopieSemaine nSem in _oCtrlCalendriers.CurrentCopyWeeks)
					{
						lstDateSems.Add(nSem.dteDateSemaine);
						strCodeCalOrigin = nSem.strCodeCalendrier;
					}

					gri_Calendrier.ClearSelection();

					foreach (string strCodeRes in f.Selection)
					{
						// For each chosen resource, it scans every grid column whose tag has that
						// resource code and a calendar code different from the origin. Each copied
						// date is then copied to the same date in that calendar.
						for (int I = 0, loopTo = gri_Calendrier.Columns.Count - 1; I <= loopTo; I++)
						{
							sTagCalendrier nTag = f_getColonneTag(I);
							if (nTag.strCodeCal.Trim().Length > 0)
							{
								if (String.Compare(nTag.strCodeRes, strCodeRes, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
								{
									// The origin calendar is excluded, so a week is never copied
									// onto itself.
									if (String.Compare(strCodeCalOrigin, nTag.strCodeCal, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
									{
										foreach (DateTime nDte in lstDateSems)
										{
											if (_oCtrlCalendriers.Copie_Semaines(strCodeCalOrigin, nDte, nTag.strCodeCal, nDte, f.Options) == true)
											{
												_blnActualisePlanning = true;
											}
										}
									}
								}
							}
						}
					}

					// Only the rows of the copied dates are redrawn, because copies only ever
					// target those same dates in other columns.
					foreach (DateTime nDte in lstDateSems)
					{
						f_Actualise_Ligne(f_getLigneDate(nDte));
					}
				}

				f.Dispose();
				f = null;
			}

			private void f_Menu_Effacer_Contenu_Cellule(System.Object sender, EventArgs e)
			{
				f_Efface_Contenu();
			}
			#endregion

			//-------------------------------------------------------
			// @@ Menu Colonne
			//-------------------------------------------------------
			#region Menu Colonne
			private void f_Ajoute_Menu_Colonne(ContextMenuStrip p_Menu)
			{
				ToolStripMenuItem oItem;
				bool blnAjoutSeparateur = false;
				ToolStripItem nSeparateur = null;
                bool blnLectureSeule = true;
                if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Colonne)
                {
                    foreach (int I in gri_Calendrier.CurrentSelectionColumns.Values)
                    {
                        var oColonne = f_getColonneTag(I);
                        if (blnLectureSeule == false)
                        {
                            break;
                        }
                        if (_oCtrlCalendriers.getCodeSemaineAnnuelle(oColonne.strCodeCal, _oAnneeCourante).Trim().Length > 0)
                        {
                            blnLectureSeule = false;
                        }
                    }
                }

				if (_oCtrlCalendriers.Lecture_Seule == false)
				{
						// Changing the annual week type is offered whenever the controller is
						// writable, even for columns without one yet. This is how a calendar first
						// gets its annual week type.
						oItem = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3162", "Modifier Semaine Type annuelle", new string[] { }));
						// Ajout du sous_menu "Semaine type"
						f_Ajoute_Sous_Menu_SemaineType(oItem, new EventHandler(f_Menu_Modifier_Semaine_Type_Annuelle));

                        oItem = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail", new string[] { }), null, (_, __) => { f_Menu_Afficher_Detail(); });
                        oItem.Checked = _blnAfficheDetail;

                    if (blnLectureSeule == false)
					{
						nSeparateur = p_Menu.Items.Add("-");
						// Both calendar-copy items need exactly one selected column, so a copy
						// always comes from a single calendar.
						if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Colonne && gri_Calendrier.CurrentSelectionColumns.Count == 1)
						{
							p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3163", "Copier le calendrier", new string[] { }), null, new EventHandler(f_Menu_Copier_Calendrier));
							blnAjoutSeparateur = true;
						}

						if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Colonne && gri_Calendrier.CurrentSelectionColumns.Count == 1)
						{
							p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3164", "Copier calendrier vers machine ...", new string[] { }), null, new EventHandler(f_Menu_Coller_Calendrier_Machines));
							blnAjoutSeparateur = true;
						}
					}

					if (_oCtrlCalendriers.CurrentCopyType == CalreVo.Controls.eDataGridViewTypeSelection.Colonne)
					{
						// Adds a separator before "Paste calendar" only when none has been added
						// yet in this menu.
						if (blnAjoutSeparateur == false && nSeparateur is null)
						{
							p_Menu.Items.Add("-");
						}
						p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3165", "Coller le calendrier", new string[] { }), null, new EventHandler(f_Menu_Coller_Calendrier));
						blnAjoutSeparateur = true;
					}

					// A separator closes the copy and paste group only if one of its items was
					// actually added.
					if (blnAjoutSeparateur == true)
					{
						p_Menu.Items.Add("-");
					}
					p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3166", "Sélectionner toutes les colonnes", new string[] { }), null, new EventHandler(f_Menu_Select_Colonnes));

					if (blnLectureSeule == false)
					{
						p_Menu.Items.Add("-");

						p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3070", "Supprimer ...", new string[] { }), null, new EventHandler(f_Menu_Effacer_Contenu_Calendrier));
					}
				}
				else
				{
                    oItem = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail", new string[] { }), null, (_, __) => { f_Menu_Afficher_Detail(); });
                    oItem.Checked = _blnAfficheDetail;
                }
			}

			private void f_Menu_Modifier_Semaine_Type_Annuelle(System.Object sender, EventArgs e)
			{
				string strCodeSem = ((ToolStripItem)sender).Tag.ToString();
				f_Action_Modifie_Semaine_Type_Annuelle(strCodeSem);
			}

			/// <summary>
			/// Sets or deletes the annual week type of every selected column for the current year.
			/// An empty code after the "SUPP" check means deletion, which removes the calendar's
			/// weeks and specific days for that year once confirmed.
			/// </summary>
			private void f_Action_Modifie_Semaine_Type_Annuelle(string p_strCodeSem)
			{
				CalreVo.Controls.VSDataGridViewColumn nColonne;
				sTagCalendrier nTag;
				bool blnConfirmeMessage = true;
				string strLog = string.Empty;

				Formulaire_Suspendre(true);

				if (String.Compare(p_strCodeSem, "SUPP", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
				{
					p_strCodeSem = string.Empty;
				}
				else if (p_strCodeSem.Trim().Length == 0)
				{
					// Resumes the form before this early return, because suspension started above.
					Formulaire_Suspendre(false);
					return;
				}

				switch (gri_Calendrier.CurrentSelectionType)
				{
					case CalreVo.Controls.eDataGridViewTypeSelection.Colonne:

						// Deleting several columns asks once for the whole selection. A "yes"
						// clears blnConfirmeMessage so the per-column prompt below is skipped,
						// while a single column is confirmed by name.
						if (gri_Calendrier.CurrentSelectionColumns.Values.Count > 1 & p_strCodeSem.Trim().Length == 0)
						{
							if (MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3952", "Vous allez supprimer les calendriers sélectionnés pour l'année %1.%/Cette action entraine la suppression de l'ensemble des semaines et jours spécifiques.%/Confirmez-vous cette action ?", new string[] { _oAnneeCourante.ToString() }), "DirectPlanning:" + _oBag.Local.GetText(Asy.Id_Res, "_#0300", "Confirmation de suppression", new string[] { }), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
							{
								Formulaire_Suspendre(false);
								return;
							}
							else
							{
								blnConfirmeMessage = false;
							}
						}

						foreach (int I in gri_Calendrier.CurrentSelectionColumns.Values)
						{
							nColonne = gri_Calendrier.get_Columns(I);
							if (!(nColonne.Tag is null))
							{
								nTag = (sTagCalendrier)nColonne.Tag;
								if (p_strCodeSem.Trim().Length == 0)
								{
									if (blnConfirmeMessage == false || MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3114", "Vous allez supprimer le calendrier de %1 pour l'année %2.%/Cette action entraine la suppression de l'ensemble des semaines et jours spécifiques.%/Confirmez-vous cette action ?", new string[] { _oCtrlCalendriers.get_Code_Ressource_Calendrier(nTag.strCodeCal) + " - " + _oCtrlCalendriers.get_Lib_Ressource_Calendrier(nTag.strCodeCal), _oAnneeCourante.ToString() }), "DirectPlanning:" + _oBag.Local.GetText(Asy.Id_Res, "_#0300", "Confirmation de suppression", new string[] { }), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.No)
									{
										// A refused deletion is reported straight away. A
										// successful one redraws that column and flags the
										// planning for refresh.
										if (!_oCtrlCalendriers.Efface_Semaine_Annuelle(nTag.strCodeCal, _oAnneeCourante))
										{
											MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3115", "La suppression du calendrier n'est pas possible", new string[] { }), "DirectPlanning 4");
										}
										else
										{
											f_Actualise_Colonne(I);
                                            _blnActualisePlanning = true;
                                        }
									}
								}
								else
								{
									// Records the code in the controller's list of modified week
									// types, adding it only once however many columns use it.
									if (!_oCtrlCalendriers.ListeSemainesModifiees.Contains(p_strCodeSem))
									{
										_oCtrlCalendriers.ListeSemainesModifiees.Add(p_strCodeSem);
									}
									if (_oCtrlCalendriers.set_Semaine_Annuelle(nTag.strCodeCal, _oAnneeCourante, p_strCodeSem))
									{
										// On success, it writes the new code back into the
										// column's Tag and sets the header to the annual week-type
										// label. Failures are collected in strLog instead of
										// stopping the loop.
										nTag.strCodeSem = p_strCodeSem;
										nColonne.Tag = nTag;
										nColonne.HeaderText = _oCtrlCalendriers.getLibSemaineAnnuelle(nTag.strCodeCal, _oAnneeCourante);
										f_Actualise_Colonne(I);
                                        _blnActualisePlanning = true;
                                    }
									else
									{
										strLog += _oBag.Local.GetText(Asy.Id_Res, "_#3064", "L'ajout de la semaine type annuelle pour %1 a échoué", new string[] { _oCtrlCalendriers.get_Code_Ressource_Calendrier(nTag.strCodeCal) + " - " + _oCtrlCalendriers.get_Lib_Ressource_Calendrier(nTag.strCodeCal) }) + Environment.NewLine;
									}
								}
							}
						}

						break;

				}

				f_Rafraichir_Detail();
                Formulaire_Suspendre(false);

                // Collected failures are shown in one warning, after the form has been resumed.
                if (strLog.Trim().Length > 0)
				{
					MessageBox.Show(this, strLog, "DirectPlanning:" + _oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention", new string[] { }), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			private void f_Menu_Select_Colonnes(System.Object sender, EventArgs e)
			{
				gri_Calendrier.SelectAllColumns();
			}

			private void f_Menu_Select_Lignes(System.Object sender, EventArgs e)
			{
				gri_Calendrier.SelectAllRows();
			}

			private void f_Menu_Copier_Calendrier(System.Object sender, EventArgs e)
			{
				f_Copier_Selection();
			}

			/// <summary>
			/// Records the current selection in the controller by type: calendar codes for columns,
			/// dates for rows, or calendar and week pairs for cells. It then takes the grid copy
			/// with gri_Calendrier.Copier(null).
			/// </summary>
			private void f_Copier_Selection()
			{
				CalreVo.Controls.VSDataGridViewColumn nColonne;

				switch (gri_Calendrier.CurrentSelectionType)
				{
					case CalreVo.Controls.eDataGridViewTypeSelection.Colonne:

						if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Colonne)
						{
							foreach (int I in gri_Calendrier.CurrentSelectionColumns.Values)
							{
								nColonne = gri_Calendrier.get_Columns(I);
								if (!(nColonne.Tag is null))
								{
									_oCtrlCalendriers.Copie_Calendrier(((sTagCalendrier)nColonne.Tag).strCodeCal);
								}
							}
							gri_Calendrier.Copier(null);
						}


						break;
					case CalreVo.Controls.eDataGridViewTypeSelection.Ligne:

						if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Ligne)
						{
							// Row and cell copies are recorded only when the controller's
							// Debute_Copie_Dates or Debute_Semaines call returns true. Otherwise
							// the grid copy is not taken either.
							if (_oCtrlCalendriers.Debute_Copie_Dates() == true)
							{
								foreach (int I in gri_Calendrier.CurrentSelectionRows.Values)
								{
									_oCtrlCalendriers.Add_Copie_Dates(f_getDateLigne(I));
								}
								gri_Calendrier.Copier(null);
							}
						}


						break;

					case CalreVo.Controls.eDataGridViewTypeSelection.Cellule:

						sCopieSemaine nCopieSem;
						nCopieSem = default;
						new claAppGestionSemaine(_oBag, _oPlanning) { Lecture_Seule = true };

						if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Cellule)
						{
							if (_oCtrlCalendriers.Debute_Semaines() == true)
							{
								foreach (CalreVo.Controls.sDataGridViewCellCoordinate nCel in gri_Calendrier.CurrentSelectionCells.Values)
								{
									// Each selected cell becomes one week entry, using its row's
									// week date and its column's calendar code.
									nCopieSem.dteDateSemaine = f_getDateLigne(nCel.Row);
									nCopieSem.strCodeCalendrier = f_getColonneTag(nCel.Column).strCodeCal;
									_oCtrlCalendriers.Add_Copie_Semaines(nCopieSem);
								}
								gri_Calendrier.Copier(null);
							}
						}


						break;
				}

				// The paste toolbar button is enabled whichever branch ran.
				tsb_Coller.Enabled = true;
			}

			/// <summary>
			/// Pastes a calendar with default options, keeping the holiday setting as the defaults
			/// give it.
			/// </summary>
			private void f_Menu_Coller_Calendrier(System.Object sender, EventArgs e)
			{
				sOptionsCopie nOptions;

				nOptions = default;
				nOptions.Defaut();
				f_Coller_Calendrier(nOptions);
			}

			/// <summary>
			/// Same dialog flow as the cell-options paste, but it passes true for the first two
			/// dialog flags and pastes a whole calendar.
			/// </summary>
			private void f_Menu_Coller_Calendrier_Options(System.Object sender, EventArgs e)
			{
				var f = new frmOptionsCopie(_oBag);
				string strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3063", "Sélectionnez les éléments à coller :", new string[] { });
				f.Formulaire_Configurer(_oBag.Local.GetText(Asy.Id_Res, "_#3062", "Coller avec options ...", new string[] { }), strMessage, _OptionsCopieCourante, true, true, true);

				if (f.ShowDialog(this) == DialogResult.OK)
				{
					_OptionsCopieCourante = f.Options;
					f_Coller_Calendrier(_OptionsCopieCourante);
				}

				f.Dispose();
				f = null;
			}

			/// <summary>
			/// Pastes whatever was copied last, chosen by the controller's copy type. Cell and row
			/// pastes turn holidays off, while calendar pastes keep the default options.
			/// </summary>
			private void f_Coller_Element()
			{
				sOptionsCopie nOptions;
				nOptions = default;
				nOptions.Defaut();

				switch (_oCtrlCalendriers.CurrentCopyType)
				{
					case CalreVo.Controls.eDataGridViewTypeSelection.Cellule:

						nOptions.blnJoursFeries = false;
						f_Coller_Cellules(nOptions);
						break;

					case CalreVo.Controls.eDataGridViewTypeSelection.Ligne:

						nOptions.blnJoursFeries = false;
						f_Coller_Lignes(nOptions);
						break;

					case CalreVo.Controls.eDataGridViewTypeSelection.Colonne:

						f_Coller_Calendrier(nOptions);
						break;
				}
			}
			#endregion
		}
	}
#pragma warning restore IDE1006 // Styles d'affectation de noms
}
