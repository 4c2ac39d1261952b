/*
 * Runs the single-calendar editor's detail-panel actions and wires its controls to them. The
 * actions set or change a day's timetable or day type, set or clear the weekly week type, and
 * delete the year's annual week type. They also copy the whole calendar, or the selected grid rows
 * or cells, to other resources' calendars. Each action reads the displayed week from
 * _sDetailSemaineCourante, writes through _oCtrlCalendriers, then repaints the affected grid cells
 * or rows and sets _blnActualisePlanning. Day N of a week sits at grid column (N-1)*3+6. The copy
 * actions fold each target's outcome into a three-state summary shown at the end.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	public partial class frmCalendrierUnique : Form
	{
		#region Procedures d'actions


		/// <summary>
		/// Opens the timetable picker for day p_IntNumJour of the displayed week and returns false
		/// if the picker returns false. Otherwise it saves the code with set_Horaire_Type and marks
		/// txt_JourType in bold on MistyRose. It then repaints that day's cell, records the code
		/// with type "IH" and reloads claJour before refreshing the panel.
		/// </summary>
		private bool f_Action_Detail_Ajout_Modif_Horaire_Type ( int p_IntNumJour )
		{
			string strCodeJour = string.Empty;
			bool blnSansJour = true;
			// Commits any pending grid edit and moves focus before the refresh, so the picker
			// starts from the values just typed.
			gri_Calendrier.EndEdit();
			txt_JourType.Focus();
			f_Rafraichir_Detail();
			if (_sDetailSemaineCourante.claJour != null)
			{
				strCodeJour = _sDetailSemaineCourante.claJour.CODE_JOUR_TYPE;
				blnSansJour = false;
				// blnSansJour stays false only when a day object exists and its Categorie is 3; in
				// every other case the picker gets true.
				if (_sDetailSemaineCourante.claJour.Categorie != 3)
				{
					blnSansJour = true;
				}
			}
			if (!f_Affiche_Picker_Horaire_Type(ref strCodeJour, blnSansJour, p_IntNumJour))
			{
				return false;
			}
			_oCtrlCalendriers.set_Horaire_Type(_oCtrlCalendriers.Code_Calendrier_Unique, _sDetailSemaineCourante.dteDateDebut, p_IntNumJour, strCodeJour);
			VSTextBox txtBox = txt_JourType;
			txtBox.BoxText = _oCtrlCalendriers.get_Libelle_Jour(strCodeJour);
			txtBox.BoxBackColor = Color.MistyRose;
			txtBox.Font = new Font(txtBox.Font, FontStyle.Bold);
			_blnActualisePlanning = true;
			// Three grid columns per day, first day at column 6: day 1 maps to column 6, day 3 to
			// 12, day 7 to 24.
			f_Actualise_Cellule((p_IntNumJour - 1) * 3 + 6, f_getLigneDate(_sDetailSemaineCourante.dteDateDebut));
			_sDetailSemaineCourante.strCodeJour = strCodeJour;
			_sDetailSemaineCourante.strTypeJour = "IH";
			if (_sDetailSemaineCourante.claJour != null)
			{
				// Unloads then reloads claJour with the new code so the following refresh shows
				// the new day's data.
				_sDetailSemaineCourante.claJour.Decharger();
				_sDetailSemaineCourante.claJour.Charger(strCodeJour);
			}
			f_Rafraichir_Detail();
			return true;
		}

		/// <summary>
		/// Opens the day-type picker seeded with the current code, and writes the chosen code to
		/// every entry of tabJours, each at its own date and day number. It returns false if the
		/// picker returns false or at the first entry that set_Jour_Type rejects. In that case the
		/// planning flag and the final refresh are not reached.
		/// </summary>
		private bool f_Action_Detail_Ajout_Modif_Jour_Type ( int p_IntNumJour )
		{
			string strCodeJour = string.Empty;
			gri_Calendrier.EndEdit();
			txt_JourType.Focus();
			f_Rafraichir_Detail();
			strCodeJour = _sDetailSemaineCourante.strCodeJour;
			if (!f_Affiche_Picker_Jour_Type(ref strCodeJour))
			{
				return false;
			}
			VSTextBox txtBox = txt_JourType;
			txtBox.BoxText = _oCtrlCalendriers.get_Libelle_Jour(strCodeJour);
			txtBox.BoxRoBackColor = Color.LemonChiffon;
			txtBox.BoxRoForeColor = Color.Black;
			txtBox.Font = new Font(txtBox.Font, FontStyle.Bold);
			_sDetailSemaineCourante.strCodeJour = strCodeJour;
			// Type "I" distinguishes a plain day type from the "IH" written by the timetable
			// action.
			_sDetailSemaineCourante.strTypeJour = "I";
			foreach (sCopieSemaine tabJour in _sDetailSemaineCourante.tabJours)
			{
				if (!_oCtrlCalendriers.set_Jour_Type(_oCtrlCalendriers.Code_Calendrier_Unique, tabJour.dteDateSemaine, tabJour.shtNumJour, strCodeJour, p_blnChangeLiens: false, p_blnChangeCalendriers: true))
				{
					return false;
				}
				f_Actualise_Cellule((tabJour.shtNumJour - 1) * 3 + 6, f_getLigneDate(tabJour.dteDateSemaine));
			}
			_blnActualisePlanning = true;
			f_Rafraichir_Detail();
			return true;
		}

		/// <summary>
		/// Opens the day-type detail form in consultation mode; it is shown only when
		/// Formulaire_Configurer returns true and is disposed in both cases.
		/// </summary>
		private void f_Action_Detail_Visu_Jour_Type ( string p_strCodeJour )
		{
			_ = string.Empty;
			frmDetailJourTypeV2 frmDetailJourTypeV = new frmDetailJourTypeV2(_oBag, _oPlanning, null);
			if (frmDetailJourTypeV.Formulaire_Configurer(eModeSaisie.Consultation, p_strCodeJour))
			{
				frmDetailJourTypeV.ShowDialog(this);
			}
			frmDetailJourTypeV.Dispose();
			frmDetailJourTypeV = null;
		}

		/// <summary>
		/// Opens the week-type detail form in consultation mode and shows it whatever
		/// Formulaire_Configurer returns.
		/// </summary>
		private void f_Action_Detail_Visu_Semaine_Type ( string p_strCodeSemaine )
		{
			frmDetailSemaineTypeV2 frmDetailSemaineTypeV = new frmDetailSemaineTypeV2(_oBag, _oPlanning, null);
			frmDetailSemaineTypeV.Formulaire_Configurer(eModeSaisie.Consultation, p_strCodeSemaine);
			frmDetailSemaineTypeV.ShowDialog(this);
			frmDetailSemaineTypeV.Dispose();
		}

		/// <summary>
		/// Clears the weekly week type by writing an empty code for each week entry, using each
		/// entry's own strCodeCalendrier, and repaints each affected row.
		/// </summary>
		private void f_Action_Efface_Semaine_Type ()
		{
			foreach (sCopieSemaine tabJour in _sDetailSemaineCourante.tabJours)
			{
				_oCtrlCalendriers.set_Semaine_Hebdomadaire(tabJour.strCodeCalendrier, tabJour.dteDateSemaine, "");
				f_Actualise_Ligne(f_getLigneDate(tabJour.dteDateSemaine));
				_blnActualisePlanning = true;
			}
			f_Rafraichir_Detail();
		}

		/// <summary>
		/// Asks for confirmation, with %1 replaced by the resource code and label and %2 by the
		/// current year. On Yes it deletes the annual week type for that year. On failure it shows
		/// a message and returns without reloading. On success it reloads the year view and flags
		/// the planning.
		/// </summary>
		private void f_Action_Efface_Semaine_Type_Annuelle ()
		{
			if (MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3114", "Vous allez supprimer le calendrier de %1 pour l'année %2.%/Cette action entraine la suppression de l'ensemble des semaines et jours spécifiques.%/Confirmez-vous cette action ?", _oCtrlCalendriers.get_Code_Ressource_Calendrier(_oCtrlCalendriers.Code_Calendrier_Unique) + " - " + _oCtrlCalendriers.get_Lib_Ressource_Calendrier(_oCtrlCalendriers.Code_Calendrier_Unique), _oAnneeCourante.ToString()), _oBag.Local.GetText(Asy.Id_Res, "_#0300", "Confirmation de suppression"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				if (!_oCtrlCalendriers.Efface_Semaine_Annuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante))
				{
					MessageBox.Show (this, _oBag.Local.GetText(Asy.Id_Res, "_#3115", "La suppression du calendrier n'est pas possible"));
					return;
				}
				f_Visualiser_Annee(_oAnneeCourante);
				_blnActualisePlanning = true;
			}
		}

		/// <summary>
		/// Shows the week-type picker before touching the grid, so a false return leaves everything
		/// unchanged. The chosen code, even a blank one, is then written to each week entry and its
		/// row repainted.
		/// </summary>
		private bool f_Action_Detail_Ajout_Modif_Semaine_Hebdomadaire ()
		{
			string strCodeSemaine = string.Empty;
			if (!f_Affiche_Picker_Semaine_Type(ref strCodeSemaine, -1))
			{
				return false;
			}
			gri_Calendrier.EndEdit();
			f_Rafraichir_Detail();
			foreach (sCopieSemaine tabJour in _sDetailSemaineCourante.tabJours)
			{
				_oCtrlCalendriers.set_Semaine_Hebdomadaire(_oCtrlCalendriers.Code_Calendrier_Unique, tabJour.dteDateSemaine, strCodeSemaine);
				f_Actualise_Ligne(f_getLigneDate(tabJour.dteDateSemaine));
			}
			// A blank code still reaches the data and the rows above, but the stored weekly code,
			// the panel and the planning flag are updated only for a non-blank code.
			if (strCodeSemaine.Trim().Length > 0)
			{
				_sDetailSemaineCourante.strCodeSemainehebdo = strCodeSemaine;
				f_Rafraichir_Detail();
				_blnActualisePlanning = true;
			}
			return true;
		}

		/// <summary>
		/// Copies the whole current calendar to the calendars of the resources picked in the
		/// selection dialog, for the current year. Copie_Calendrier is called once before the loop,
		/// and Coller_Calendrier is called per target.
		/// </summary>
		private void f_Action_Copier_Calendrier_Vers ()
		{
			frmSelectionMachine frmSelectionMachine = new frmSelectionMachine(_oBag, _oPlanning);
			claAppGestionRessource pRes = null;
			sOptionsCopie poOptions = default(sOptionsCopie);
			// Outcome summary: it starts at True, turns to NotSet on the first failure while True,
			// and turns to NotSet on a success while False. Once NotSet it stays there. Example:
			// success, failure, success gives True, NotSet, NotSet.
			DataGridViewTriState resultat = DataGridViewTriState.True;
			frmSelectionMachine.StartPosition = FormStartPosition.CenterParent;
			frmSelectionMachine.PreSelection = false;
			poOptions.Defaut();
			frmSelectionMachine.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#3214", "Copier vers les calendriers suivants :");
			frmSelectionMachine.Formulaire_Configurer();
			if (frmSelectionMachine.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// Must run before any Coller_Calendrier call below, which pastes per target.
			_oCtrlCalendriers.Copie_Calendrier(_oCtrlCalendriers.Code_Calendrier_Unique);
			if (!frmSelectionMachine.Toutes_Machines)
			{
				foreach (string item in frmSelectionMachine.Selection)
				{
					// Resources that Factory cannot load are skipped and leave the summary
					// unchanged; loaded ones are marked read-only.
					if (claAppGestionRessource.Factory(_oPlanning, item, ref pRes, false))
					{
						pRes.Lecture_Seule = true;
						// Skips targets whose calendar code matches the source, comparing with the
						// current culture while ignoring case, kana type and width, with null
						// treated as empty.
						if (CultureInfo.CurrentCulture.CompareInfo.Compare(pRes.Enregistrement.COD_CALENDRIER ?? "", _oCtrlCalendriers.Code_Calendrier_Unique ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
						{
							bool blnValeurRetour = _oCtrlCalendriers.Coller_Calendrier(pRes.Enregistrement.COD_CALENDRIER, _oAnneeCourante);
							if (resultat != DataGridViewTriState.NotSet)
							{
								if (!blnValeurRetour)
								{
									if (resultat == DataGridViewTriState.True)
									{
										resultat = DataGridViewTriState.NotSet;
									}
								}
								else if (resultat == DataGridViewTriState.False)
								{
									resultat = DataGridViewTriState.NotSet;
								}
							}
							_blnActualisePlanning = true;
						}
					}
				}
			}
			else
			{
				// With all machines chosen, it walks every current row of the RESSOURCE table,
				// with no filter or sort and without deleted rows.
				foreach (DataRow item2 in _oPlanning.dsRessource.RESSOURCE.Select("", "", DataViewRowState.CurrentRows))
				{
					if (CultureInfo.CurrentCulture.CompareInfo.Compare(((dsRessource0.RESSOURCERow)item2).COD_CALENDRIER ?? "", _oCtrlCalendriers.Code_Calendrier_Unique ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
					{
						bool blnValeurRetour = _oCtrlCalendriers.Coller_Calendrier(((dsRessource0.RESSOURCERow)item2).COD_CALENDRIER, _oAnneeCourante);
						if (resultat != DataGridViewTriState.NotSet)
						{
							if (!blnValeurRetour)
							{
								if (resultat == DataGridViewTriState.True)
								{
									resultat = DataGridViewTriState.NotSet;
								}
							}
							else if (resultat == DataGridViewTriState.False)
							{
								resultat = DataGridViewTriState.NotSet;
							}
						}
						_blnActualisePlanning = true;
					}
				}
			}
			// The message shown follows the summary: True means every paste succeeded, and NotSet
			// means at least one paste failed.
			switch(resultat)
			{
				case DataGridViewTriState.False:
					MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3176", "Aucune action effectuée (aucun calendrier défini pour la ou les destinations)."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case DataGridViewTriState.True:
					MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3177", "Opération réalisée avec succès."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					break;
				case DataGridViewTriState.NotSet:
					MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3178", "Certaines actions n'ont pas été réalisées (aucun calendrier défini pour la ou les destinations)."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
			}
			frmSelectionMachine.Dispose();
			frmSelectionMachine = null;
		}

		/// <summary>
		/// Copies only the grid selection to the target calendars, at the same dates. Selected rows
		/// copy whole weeks through Copie_Semaines, and selected cells copy single days through
		/// Copie_Jour. Targets are filtered and the outcome summarised as in the whole-calendar
		/// copy.
		/// </summary>
		private void f_Action_Copier_Selection_Vers ()
		{
			frmSelectionMachine frmSelectionMachine = new frmSelectionMachine(_oBag, _oPlanning);
			claAppGestionRessource pRes = null;
			sOptionsCopie poOptions = default(sOptionsCopie);
			DataGridViewTriState resultat = DataGridViewTriState.True;
			frmSelectionMachine.StartPosition = FormStartPosition.CenterParent;
			poOptions.Defaut();
			poOptions.blnJoursFeries = false;
			frmSelectionMachine.PreSelection = false;
			frmSelectionMachine.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#3214", "Copier vers les calendriers suivants :");
			frmSelectionMachine.Formulaire_Configurer();
			if (frmSelectionMachine.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// Holiday and annual-week options are turned off for every copy made below.
			poOptions.blnSemaineAnnuelle = false;
			poOptions.blnJoursFeries = false;
			if (!frmSelectionMachine.Toutes_Machines)
			{
				foreach (string item in frmSelectionMachine.Selection)
				{
					if (claAppGestionRessource.Factory(_oPlanning, item, ref pRes, false))
					{
						if (CultureInfo.CurrentCulture.CompareInfo.Compare(pRes.Enregistrement.COD_CALENDRIER ?? "", _oCtrlCalendriers.Code_Calendrier_Unique ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
						{
							bool blnValeurRetour = false;
							// Any selection type other than rows or cells copies nothing and
							// leaves the summary unchanged.
							switch (gri_Calendrier.CurrentSelectionType)
							{
								case eDataGridViewTypeSelection.Ligne:
									foreach (int row in gri_Calendrier.CurrentSelectionRows.Values)
									{
										DateTime dteDateDebut = f_getDateLigne(row);
										blnValeurRetour = _oCtrlCalendriers.Copie_Semaines(_oCtrlCalendriers.Code_Calendrier_Unique, dteDateDebut, pRes.Enregistrement.COD_CALENDRIER, dteDateDebut, poOptions);
										if (resultat != DataGridViewTriState.NotSet)
										{
											if (!blnValeurRetour)
											{
												if (resultat == DataGridViewTriState.True)
												{
													resultat = DataGridViewTriState.NotSet;
												}
											}
											else if (resultat == DataGridViewTriState.False)
											{
												resultat = DataGridViewTriState.NotSet;
											}
										}
										_blnActualisePlanning = true;
									}
									break;
								case eDataGridViewTypeSelection.Cellule:
									foreach (sDataGridViewCellCoordinate value4 in gri_Calendrier.CurrentSelectionCells.Values)
									{
										DateTime dteDateDebut2 = f_getDateLigne(value4.Row);
										// Inverse of the column layout: columns 6, 7 and 8 give
										// day 1, column 12 gives (12-6)/3+1 = 3, and column 24
										// gives 7.
										int intNumJour = (int)Math.Floor((double)(value4.Column - 6) / 3.0 + 1.0);
										blnValeurRetour = _oCtrlCalendriers.Copie_Jour(_oCtrlCalendriers.Code_Calendrier_Unique, dteDateDebut2, intNumJour, pRes.Enregistrement.COD_CALENDRIER, dteDateDebut2, intNumJour, poOptions);
										if (resultat != DataGridViewTriState.NotSet)
										{
											if (!blnValeurRetour)
											{
												if (resultat == DataGridViewTriState.True)
												{
													resultat = DataGridViewTriState.NotSet;
												}
											}
											else if (resultat == DataGridViewTriState.False)
											{
												resultat = DataGridViewTriState.NotSet;
											}
										}
										_blnActualisePlanning = true;
									}
									break;
							}
						}
					}
				}
			}
			else
			{
				foreach (DataRow item2 in _oPlanning.dsRessource.RESSOURCE.Select("", "", DataViewRowState.CurrentRows))
				{
					if (CultureInfo.CurrentCulture.CompareInfo.Compare(((dsRessource0.RESSOURCERow)item2).COD_CALENDRIER ?? "", _oCtrlCalendriers.Code_Calendrier_Unique ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
					{
						bool blnValeurRetour = false;
						switch (gri_Calendrier.CurrentSelectionType)
						{
							case eDataGridViewTypeSelection.Ligne:
								foreach (int row2 in gri_Calendrier.CurrentSelectionRows.Values)
								{
									DateTime dteDateDebut3 = f_getDateLigne(row2);
									blnValeurRetour = _oCtrlCalendriers.Copie_Semaines(_oCtrlCalendriers.Code_Calendrier_Unique, dteDateDebut3, ((dsRessource0.RESSOURCERow)item2).COD_CALENDRIER, dteDateDebut3, poOptions);
									if (resultat != DataGridViewTriState.NotSet)
									{
										if (!blnValeurRetour)
										{
											if (resultat == DataGridViewTriState.True)
											{
												resultat = DataGridViewTriState.NotSet;
											}
										}
										else if (resultat == DataGridViewTriState.False)
										{
											resultat = DataGridViewTriState.NotSet;
										}
									}
									_blnActualisePlanning = true;
								}
								break;
							case eDataGridViewTypeSelection.Cellule:
								foreach (sDataGridViewCellCoordinate value3 in gri_Calendrier.CurrentSelectionCells.Values)
								{
									DateTime dteDateDebut4 = f_getDateLigne(value3.Row);
									int intNumJour2 = (int)Math.Floor((double)(value3.Column - 6) / 3.0 + 1.0);
									blnValeurRetour = _oCtrlCalendriers.Copie_Jour(_oCtrlCalendriers.Code_Calendrier_Unique, dteDateDebut4, intNumJour2, ((dsRessource0.RESSOURCERow)item2).COD_CALENDRIER, dteDateDebut4, intNumJour2, poOptions);
									if (resultat != DataGridViewTriState.NotSet)
									{
										if (!blnValeurRetour)
										{
											if (resultat == DataGridViewTriState.True)
											{
												resultat = DataGridViewTriState.NotSet;
											}
										}
										else if (resultat == DataGridViewTriState.False)
										{
											resultat = DataGridViewTriState.NotSet;
										}
									}
									_blnActualisePlanning = true;
								}
								break;
						}
					}
				}
			}
			switch(resultat)
			{
				case DataGridViewTriState.False:
					MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3176", "Aucune action effectuée (aucun calendrier défini pour la ou les destinations)."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case DataGridViewTriState.True:
					MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3177", "Opération réalisée avec succès."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					break;
				case DataGridViewTriState.NotSet:
					MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3178", "Certaines actions n'ont pas été réalisées (aucun calendrier défini pour la ou les destinations)."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
			}
			frmSelectionMachine.Dispose();
			frmSelectionMachine = null;
		}

		#endregion

		#region Procedures de service

		/// <summary>
		/// Returns the localized name of the weekday for 1 (Monday) to 7 (Sunday), and an empty
		/// string for any other value.
		/// </summary>
		private string f_getLibelleJour ( int p_intJour )
		{
			switch (p_intJour)
			{
				case 1:
					return _oBag.Local.GetText(Asy.Id_Res, "_#0635", "Lundi");
				case 2:
					return _oBag.Local.GetText(Asy.Id_Res, "_#0636", "Mardi");
				case 3:
					return _oBag.Local.GetText(Asy.Id_Res, "_#0637", "Mercredi");
				case 4:
					return _oBag.Local.GetText(Asy.Id_Res, "_#0638", "Jeudi");
				case 5:
					return _oBag.Local.GetText(Asy.Id_Res, "_#0639", "Vendredi");
				case 6:
					return _oBag.Local.GetText(Asy.Id_Res, "_#0640", "Samedi");
				case 7:
					return _oBag.Local.GetText(Asy.Id_Res, "_#0641", "Dimanche");
				default:
					return string.Empty;
			}
		}

		#endregion

		#region Evenements

		/// <summary>
		/// Clears the day type of the day currently shown in the panel.
		/// </summary>
		private void pic_Semaine_Hebdo_Efface_Click ( object sender, EventArgs e )
		{
			f_Action_Detail_Efface_Jour_Type(_sDetailSemaineCourante.intNumJour);
		}

		private void pic_MouseHover ( object sender, EventArgs e )
		{
			((PictureBox)sender).Cursor = Cursors.Hand;
		}

		private void pic_Jour_Efface_Click ( object sender, EventArgs e )
		{
			// The button's Tag holds its day number; reading it through dynamic throws at run time
			// if Tag is not an int.
			int intNumJour = (int)((dynamic)sender).Tag;
			f_Action_Detail_Efface_Jour_Type(intNumJour);
		}

		private void pic_Jour_Modif_Click ( object sender, EventArgs e )
		{
			int intNumJour = (int)((dynamic)sender).Tag;
			f_Action_Detail_Ajout_Modif_Horaire_Type(intNumJour);
		}

		private void txt_Jour_RightButtonClick ( object sender, EventArgs e )
		{
			int intNumJour = (int)((dynamic)sender).Tag;
			f_Action_Detail_Ajout_Modif_Jour_Type(intNumJour);
		}

		private void txt_Jour_LeftButtonClick ( object sender, EventArgs e )
		{
			// Opens the day type stored in the panel, and only when the panel's day number lies
			// between 1 and 7.
			int intNumJour = (int)((dynamic)sender).Tag;
			if (_sDetailSemaineCourante.intNumJour >= 1 && _sDetailSemaineCourante.intNumJour <= 7)
			{
				f_Action_Detail_Visu_Jour_Type(_sDetailSemaineCourante.strCodeJour);
			}
		}

		private void txt_JourType_RightButtonClick ( object sender, EventArgs e )
		{
			f_Action_Detail_Ajout_Modif_Jour_Type(_sDetailSemaineCourante.intNumJour);
		}

		private void txt_SemaineHebdomadaire_LeftButtonClick ( object sender, EventArgs e )
		{
			// Without a weekly week type, it shows the calendar's annual week type for the current
			// year instead.
			if (_sDetailSemaineCourante.strCodeSemainehebdo.Trim().Length > 0)
			{
				f_Action_Detail_Visu_Semaine_Type(_sDetailSemaineCourante.strCodeSemainehebdo);
			}
			else
			{
				f_Action_Detail_Visu_Semaine_Type(_oCtrlCalendriers.getCodeSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante));
			}
		}

		private void txt_JourType_LeftButtonClick ( object sender, EventArgs e )
		{
			if (_sDetailSemaineCourante.strCodeJour.Trim().Length > 0)
			{
				f_Action_Detail_Visu_Jour_Type(_sDetailSemaineCourante.strCodeJour);
			}
		}

		private void btn_Fermer_Click ( object sender, EventArgs e )
		{
			Close();
		}

		/// <summary>
		/// Filters keys in the year box. Row and keypad digits pass, and Backspace and the left and
		/// right arrows pass. Return reloads the year, and every other key is swallowed.
		/// </summary>
		private void txt_Annee_KeyDown ( object sender, KeyEventArgs e )
		{
			if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
			{
				return;
			}
			if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
			{
				return;
			}
			if (e.KeyCode == Keys.Return)
			{
				// Only a value that parses as a short and differs from the shown year reloads; the
				// 1990 floor from Validating is not applied here.
				if (short.TryParse(txt_Annee.Text, out short shtAnnee) && _oAnneeCourante != shtAnnee)
				{
					f_Visualiser_Annee(shtAnnee);
				}
			}
			else if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Keeps focus in the year box when the text is not an integer or is 1990 or less; for
		/// example, 1990 is refused and 1991 accepted.
		/// </summary>
		private void txt_Annee_Validating ( object sender, System.ComponentModel.CancelEventArgs e )
		{
			bool blnCancel = false;
			if (int.TryParse(txt_Annee.Text, out var intBuffer))
			{
				if (intBuffer <= 1990)
				{
					blnCancel = true;
				}
			}
			else
			{
				blnCancel = true;
			}
			e.Cancel = blnCancel;
		}

		private void txt_Annee_Validated ( object sender, EventArgs e )
		{
			// A value such as 40000 passes Validating but fails the short parse, so no year is
			// loaded.
			if (short.TryParse(txt_Annee.Text, out short shtAnnee) && _oAnneeCourante != shtAnnee)
			{
				f_Visualiser_Annee(shtAnnee);
			}
		}

		#endregion
	}
}
