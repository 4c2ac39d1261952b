/*
 * Action handlers for the resource calendar form. They open modal pickers and list or detail forms
 * for day types, week types and schedules, with the pickers placed next to the mouse cursor. Each
 * chosen code is applied to every week in _sDetailSemaineCourante.tabSemaines through
 * _oCtrlCalendriers. After a change the affected grid cells are redrawn with f_Actualise_Cellule,
 * _blnActualisePlanning is raised, and the detail panel is refreshed with f_Rafraichir_Detail. The
 * list forms report which calendars, weeks and dates they changed, and these are merged into the
 * controller's lists without duplicates. Pickers return false on cancel, so callers stop before
 * writing anything.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;


namespace DirectPlanning.WinLayer
{
	public partial class frmCalendrierRessouces : Form
	{
		/// <summary>
		/// Shows the day-type list in selection mode, with public holidays hidden and p_strCode
		/// preselected. On OK it overwrites p_strCode with the chosen code and returns true.
		/// Otherwise p_strCode is left unchanged and false is returned. The form is disposed in
		/// both cases.
		/// </summary>
		private bool f_Affiche_Picker_Jour_Type(ref string p_strCode)
		{
			bool result;
			var frm = new frmListeJoursTypeV2(_oBag, _oPlanning);
			var blnRetour = true;
			frm.Mode_Selection = true;
			frm.Affiche_Ferie = false;
			// The form is initialised first, then configured read-only, and only then given the
			// code to preselect; the week picker keeps the same order.
			frm.Formulaire_Initialiser();
			frm.Formulaire_Configurer(eModeSaisie.Consultation);
			frm.Code_Jour_Selectionner = p_strCode;
			frm.StartPosition = FormStartPosition.Manual;
			// The window sits 15 px right of the cursor with its bottom edge at the cursor's Y.
			// For example, a cursor at (400, 600) and a form height of 350 give Left 415 and Top
			// 250.
			frm.Left = Control.MousePosition.X + 15;
			frm.Top = Convert.ToInt32(Control.MousePosition.Y - frm.Height);
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				p_strCode = frm.Code_Jour_Selectionner;
				blnRetour = true;
			}
			else
			{
				blnRetour = false;
			}
			((IDisposable)frm).Dispose();
			frm = null;
			result = blnRetour;
			return result;
		}

		/// <summary>
		/// Week-type picker with the same contract as the day-type picker. It preselects p_strCode,
		/// replaces it on OK and returns true, and returns false with p_strCode untouched on
		/// cancel.
		/// </summary>
		private bool f_Affiche_Picker_Semaine_Type(ref string p_strCode)
		{
			bool result;
			var frm = new frmListeSemainesType(_oBag, _oPlanning);
			var retourSemaine = false;
			frm.Mode_Selection = true;
			frm.Formulaire_Initialiser();
			frm.Formulaire_Configurer(eModeSaisie.Consultation);
			frm.Code_Semaine_Selectionner = p_strCode;
			frm.StartPosition = FormStartPosition.Manual;
			frm.Left = Control.MousePosition.X + 15;
			frm.Top = Convert.ToInt32(Control.MousePosition.Y - frm.Height);
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				p_strCode = frm.Code_Semaine_Selectionner;
				retourSemaine = true;
			}
			else
			{
				retourSemaine = false;
			}
			((IDisposable)frm).Dispose();
			frm = null;
			result = retourSemaine;
			return result;
		}

		/// <summary>
		/// Opens the day-type detail form. With p_blnNouveau it adds a new schedule in the offset
		/// category; otherwise it modifies p_strCode. On OK the record is saved through
		/// ClasseGestion and its code is written back to p_strCode. False is returned only on
		/// cancel. If OK is pressed while ClasseGestion is null, the result is true and p_strCode
		/// is unchanged.
		/// </summary>
		private bool f_Affiche_Picker_Horaire_Type(ref string p_strCode, bool p_blnNouveau, int p_intNumJour = 0)
		{
			bool result;
			var frm = new frmDetailJourTypeV2(_oBag, _oPlanning, null);
			var retourSemaine = true;
			if (p_blnNouveau)
			{
				// cas d'un nouveau horaire && pas d'horaire à partir duquel on crée le nouvel horaire
				if (_sDetailSemaineCourante.SemaineExcep is object)
				{
					// An exceptional week already loaded for the current selection supplies the
					// week code for the new schedule.
					frm.CodeSemaine = _sDetailSemaineCourante.SemaineExcep.Enregistrement.COD_SEMAINE_TYPE;
				}
				else
				{
					var objGestionSemaine = new claAppGestionSemaine(_oBag, _oPlanning);
					// Otherwise a code for the exceptional week type is asked for, using the
					// calendar and date of the first week in tabSemaines, so that list must not be
					// empty. The management object is unloaded right after.
					frm.CodeSemaine = objGestionSemaine.GetCodeSemaine(eSemaineType.Exceptionnelle, _sDetailSemaineCourante.tabSemaines[0].strCodeCalendrier, _sDetailSemaineCourante.tabSemaines[0].dteDateSemaine);
					objGestionSemaine.Decharger();
				}

				frm.Categorie = eJourType.Decalage;
				// The day's date is the week date plus p_intNumJour - 1 days. Day 1 gives
				// dteDateSemaine itself and day 3 gives two days later. The default p_intNumJour
				// of 0 would give the day before.
				frm.OptionAjout = _sDetailSemaineCourante.tabSemaines[0].dteDateSemaine.AddDays(p_intNumJour - 1);
				frm.Formulaire_Configurer(eModeSaisie.Ajout, p_strCode);
			}
			else
			{
				frm.Formulaire_Configurer(eModeSaisie.Modification, p_strCode);
			}

			frm.StartPosition = FormStartPosition.Manual;
			frm.Left = Control.MousePosition.X + 15;
			frm.Top = Convert.ToInt32(Control.MousePosition.Y - frm.Height);
			// The category is set again after configuration, so it applies to both the add path
			// and the modify path.
			frm.Categorie = eJourType.Decalage;
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				if (frm.ClasseGestion is object)
				{
					// The category is forced to offset before Enregistrer, so the stored record is
					// an offset day. Its code, possibly a newly created one, is read back after
					// saving.
					frm.ClasseGestion.Enregistrement.CATEGORIE_JOUR_TYPE = (short)eJourType.Decalage;
					frm.ClasseGestion.Enregistrer();
					p_strCode = frm.ClasseGestion.Enregistrement.COD_JOUR_TYPE;
				}
			}
			else
			{
				retourSemaine = false;
			}

			frm.Dispose();
			frm = null;
			result = retourSemaine;
			return result;
		}

		/// <summary>
		/// Opens the day-type list for management. It is editable only when the planning is in
		/// neither consultation nor restricted mode and the user is an administrator, either by
		/// access level or by planning role. After the dialog closes, the form's change lists are
		/// merged into the calendar controller and the grid is repainted.
		/// </summary>
		private void Action_Afficher_Jours_Type()
		{
			var frm = new frmListeJoursTypeV2(_oBag, _oPlanning);
			frm.Mode_Selection = false;
			frm.Formulaire_Initialiser();
			if (frmMain.DefInstance.Planning_Consultation == false & frmMain.DefInstance.Planning_Restreint == false & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Administrateur_Planning)))
			{
				frm.Formulaire_Configurer(eModeSaisie.Modification);
			}
			else
			{
				frm.Formulaire_Configurer(eModeSaisie.Consultation);
			}

			frm.ShowDialog(this);

			// maj classe contrôleur calendrier
			if (frm.Actualise_Planning)
				_blnActualisePlanning = true;
			// Calendar and week codes are added only when absent, so the controller's lists hold
			// each code once.
			foreach (var strTemp in frm.ListeCalendriersModifies)
			{
				if (!_oCtrlCalendriers.ListeCalendrierModifies.Contains(strTemp))
					_oCtrlCalendriers.ListeCalendrierModifies.Add(strTemp);
			}

			foreach (var strTemp in frm.ListeSemainesModifiees)
			{
				if (!_oCtrlCalendriers.ListeSemainesModifiees.Contains(strTemp))
					_oCtrlCalendriers.ListeSemainesModifiees.Add(strTemp);
			}

			// Dates are merged per calendar. A calendar unknown to the controller receives the
			// form's list instance itself; a known one gets only the dates it lacks. Example:
			// controller {A:[d1]} and form {A:[d1,d2], B:[d3]} give A:[d1,d2], and B holds the
			// form's own list [d3].
			foreach (var strTemp in frm.ListeDatesCalendrierModifiees.Keys)
			{
				List<DateTime> lstListeTempo = frm.ListeDatesCalendrierModifiees[strTemp];
				List<DateTime> lstDates = null;
				if (_oCtrlCalendriers.ListeDatesCalendrierModifies.TryGetValue(strTemp, out lstDates) == false)
				{
					lstDates = lstListeTempo;
					_oCtrlCalendriers.ListeDatesCalendrierModifies.Add(strTemp, lstDates);
				}
				else
				{
					foreach (DateTime dteTemp in lstListeTempo)
					{
						if (!lstDates.Contains(dteTemp))
							lstDates.Add(dteTemp);
					}
				}
			}

			gri_Calendrier.Refresh();
			frm.Dispose();
			frm = null;
		}

		/// <summary>
		/// Same flow as the day-type list but for week types. Here a planning refresh request also
		/// reloads the list through f_Actualiser_Liste.
		/// </summary>
		private void Action_Afficher_Semaines_Type()
		{
			var frm = new frmListeSemainesType(_oBag, _oPlanning);
			frm.Mode_Selection = false;
			frm.Formulaire_Initialiser();
			if (frmMain.DefInstance.Planning_Consultation == false & frmMain.DefInstance.Planning_Restreint == false & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Administrateur_Planning)))
			{
				frm.Formulaire_Configurer(eModeSaisie.Modification);
			}
			else
			{
				frm.Formulaire_Configurer(eModeSaisie.Consultation);
			}

			frm.ShowDialog(this);

			// maj classe controleur calendrier
			if (frm.Actualise_Planning)
			{
				_blnActualisePlanning = true;
				f_Actualiser_Liste();
			}

			foreach (var strTemp in frm.ListeCalendriersModifies)
			{
				if (!_oCtrlCalendriers.ListeCalendrierModifies.Contains(strTemp))
					_oCtrlCalendriers.ListeCalendrierModifies.Add(strTemp);
			}

			foreach (var strTemp in frm.ListeSemainesModifiees)
			{
				if (!_oCtrlCalendriers.ListeSemainesModifiees.Contains(strTemp))
					_oCtrlCalendriers.ListeSemainesModifiees.Add(strTemp);
			}

			foreach (var strTemp in frm.ListeDatesCalendrierModifiees.Keys)
			{
				List<DateTime> lstListeTempo = frm.ListeDatesCalendrierModifiees[strTemp];
				List<DateTime> lstDates = null;
				if (_oCtrlCalendriers.ListeDatesCalendrierModifies.TryGetValue(strTemp, out lstDates) == false)
				{
					lstDates = lstListeTempo;
					_oCtrlCalendriers.ListeDatesCalendrierModifies.Add(strTemp, lstDates);
				}
				else
				{
					foreach (DateTime dteTemp in lstListeTempo)
					{
						if (!lstDates.Contains(dteTemp))
							lstDates.Add(dteTemp);
					}
				}
			}

			gri_Calendrier.Refresh();
			frm.Dispose();
			frm = null;
		}

		/// <summary>
		/// Clears the day type of day p_IntNumJour in every selected week by passing an empty code,
		/// then redraws each cell and the detail panel. It returns true whatever happens.
		/// </summary>
		private bool f_Action_Detail_Efface_Jour_Type(int p_IntNumJour)
		{
			bool result;
			foreach (var item in _sDetailSemaineCourante.tabSemaines)
			{
				_oCtrlCalendriers.set_Jour_Type(item.strCodeCalendrier, item.dteDateSemaine, p_IntNumJour, string.Empty, true, false);
				f_Actualise_Cellule(f_getCalColonne(item.strCodeCalendrier), f_getLigneDate(item.dteDateSemaine));
				_blnActualisePlanning = true;
			}

			f_Rafraichir_Detail();
			result = true;
			return result;
		}

		/// <summary>
		/// Finds the day's current schedule code, checking the exceptional week first, then the
		/// weekly type week, then the annual week. blnHoraireGestionnaire is passed as the picker's
		/// p_blnNouveau. So the existing code is opened for modification only when the exceptional
		/// week has an active exceptional schedule on that day. Every other case, including when no
		/// code is found, opens creation.
		/// </summary>
		private bool f_Action_Detail_Ajout_Modif_Horaire_Type(int p_IntNumJour)
		{
			bool result;
			var strCodeJourType = string.Empty;
			var blnHoraireGestionnaire = true;
			var blnHoraireSemaine = false;
			var blnHoraireStd = false;
			// Pending grid edits are committed and the detail panel refreshed before the week
			// records are read.
			gri_Calendrier.EndEdit();
			f_Rafraichir_Detail();

			// recherche jour type
			if (_sDetailSemaineCourante.SemaineExcep is object)
			{
				// la première chose qu'on regarde ce sont les horaires exceptionnels de la semaine
				if ((bool)_sDetailSemaineCourante.SemaineExcep.Enregistrement["FLAG_J" + p_IntNumJour + "_HORAIRE_EXCEPTIONNEL_ACTIF"])
				{
					// Field names are built from the day number; day 2, for example, reads
					// FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF and J2_COD_JOUR_TYPE.
					strCodeJourType = (string)_sDetailSemaineCourante.SemaineExcep.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
					blnHoraireGestionnaire = false;
					blnHoraireSemaine = true;
				}
				else if ((bool)_sDetailSemaineCourante.SemaineExcep.Enregistrement["FLAG_J" + p_IntNumJour + "_JOUR_TYPE_ACTIF"])
				{
					strCodeJourType = (string)_sDetailSemaineCourante.SemaineExcep.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
					blnHoraireGestionnaire = true;
					blnHoraireSemaine = true;
				}
			}

			// The weekly type week is consulted only if the exceptional week yielded nothing.
			if (_sDetailSemaineCourante.SemaineHebdo is object && !blnHoraireSemaine)
			{
				// puis les horaires de la semaine type
				if ((bool)_sDetailSemaineCourante.SemaineHebdo.Enregistrement["FLAG_J" + p_IntNumJour + "_HORAIRE_EXCEPTIONNEL_ACTIF"])
				{
					strCodeJourType = (string)_sDetailSemaineCourante.SemaineHebdo.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
					blnHoraireGestionnaire = true;
					blnHoraireStd = true;
				}
				else if ((bool)_sDetailSemaineCourante.SemaineHebdo.Enregistrement["FLAG_J" + p_IntNumJour + "_JOUR_TYPE_ACTIF"])
				{
					strCodeJourType = (string)_sDetailSemaineCourante.SemaineHebdo.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
					blnHoraireGestionnaire = true;
					blnHoraireStd = true;
				}
			}

			if (!(blnHoraireSemaine | blnHoraireStd))
			{
				// puis enfin l'annuelle
				if ((bool)_sDetailSemaineCourante.SemaineAnnuelle.Enregistrement["FLAG_J" + p_IntNumJour + "_JOUR_TYPE_ACTIF"])
				{
					strCodeJourType = (string)_sDetailSemaineCourante.SemaineAnnuelle.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
					blnHoraireGestionnaire = true;
				}
			}
			// appel du picker d'horaire type
			if (f_Affiche_Picker_Horaire_Type(ref strCodeJourType, blnHoraireGestionnaire, p_IntNumJour) == false)
			{
				return false;
				// annulation
			}

			foreach (var currecordValue in _sDetailSemaineCourante.tabSemaines)
			{
				// The chosen schedule is applied to every selected week and each matching grid
				// cell is redrawn.
				_oCtrlCalendriers.set_Horaire_Type(currecordValue.strCodeCalendrier, currecordValue.dteDateSemaine, p_IntNumJour, strCodeJourType);
				f_Actualise_Cellule(f_getCalColonne(currecordValue.strCodeCalendrier), f_getLigneDate(currecordValue.dteDateSemaine));
				_blnActualisePlanning = true;
			}
			// maj message
			var objTemp = (VSTextBox)pan_Detail_Jours.Controls["txt_Jour_" + p_IntNumJour];
			objTemp.BoxText = _oCtrlCalendriers.get_Libelle_Jour(strCodeJourType);
			objTemp.BoxBackColor = Color.MistyRose;
			objTemp.Font = new Font(objTemp.Font, FontStyle.Bold);

			f_Rafraichir_Detail();
			result = true;
			return result;
		}

		/// <summary>
		/// Preselects the weekly type week's code for the day when that day's flag is active, then
		/// opens the day-type picker. The chosen code is applied to every selected week, and the
		/// day's text box is shown in bold with read-only colours.
		/// </summary>
		private bool f_Action_Detail_Ajout_Modif_Jour_Type(int p_IntNumJour)
		{
			bool result;
			string strCodeJourType = string.Empty;
			gri_Calendrier.EndEdit();
			f_Rafraichir_Detail();

			// recherche jour type
			if (_sDetailSemaineCourante.SemaineHebdo is object && (bool)_sDetailSemaineCourante.SemaineHebdo.Enregistrement["FLAG_J" + p_IntNumJour + "_JOUR_TYPE_ACTIF"])
			{
				strCodeJourType = (string)_sDetailSemaineCourante.SemaineHebdo.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
			}
			// appel du picker de jour type
			if (f_Affiche_Picker_Jour_Type(ref strCodeJourType) == false)
			{
				return false;
				// annulation
			}

			foreach (var currecordValue in _sDetailSemaineCourante.tabSemaines)
			{
				// Unlike the erase action, the last argument here is true.
				_oCtrlCalendriers.set_Jour_Type(currecordValue.strCodeCalendrier, currecordValue.dteDateSemaine, p_IntNumJour, strCodeJourType, true, true);
				f_Actualise_Cellule(f_getCalColonne(currecordValue.strCodeCalendrier), f_getLigneDate(currecordValue.dteDateSemaine));
				_blnActualisePlanning = true;
			}
			// maj message
			var objTemp = (VSTextBox)pan_Detail_Jours.Controls["txt_Jour_" + p_IntNumJour];
			objTemp.BoxText = _oCtrlCalendriers.get_Libelle_Jour(strCodeJourType);
			objTemp.BoxRoBackColor = Color.LemonChiffon;
			objTemp.BoxRoForeColor = Color.Black;
			objTemp.Font = new Font(objTemp.Font, FontStyle.Bold);

			f_Rafraichir_Detail();
			result = true;
			return result;
		}

		/// <summary>
		/// Shows the day's effective day type read-only. The annual week is read first, then the
		/// weekly type week, then the exceptional week, and each later week overrides the earlier
		/// one only when one of its flags is active, so the exceptional week has the last word. An
		/// annual week with neither flag falls back to the fixed code JT_NT. The form is created up
		/// front and disposed even when it is not shown.
		/// </summary>
		private void f_Action_Detail_Visu_Jour_Type(int p_IntNumJour)
		{
			var strCodeJourType = string.Empty;
			var objJourType = new frmDetailJourTypeV2(_oBag, _oPlanning, null);
			gri_Calendrier.EndEdit();
			f_Rafraichir_Detail();

			// recherche jour type
			if (_sDetailSemaineCourante.SemaineAnnuelle is object && _sDetailSemaineCourante.SemaineAnnuelle.EstCharger)
			{
				if ((bool)_sDetailSemaineCourante.SemaineAnnuelle.Enregistrement["FLAG_J" + p_IntNumJour + "_JOUR_TYPE_ACTIF"])
				{
					strCodeJourType = (string)_sDetailSemaineCourante.SemaineAnnuelle.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
				}
				else if ((bool)_sDetailSemaineCourante.SemaineAnnuelle.Enregistrement["FLAG_J" + p_IntNumJour + "_HORAIRE_EXCEPTIONNEL_ACTIF"])
				{
					strCodeJourType = (string)_sDetailSemaineCourante.SemaineAnnuelle.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
				}
				else
				{
					strCodeJourType = "JT_NT";
				}
			}

			if (_sDetailSemaineCourante.SemaineHebdo is object && _sDetailSemaineCourante.SemaineHebdo.EstCharger)
			{
				if ((bool)_sDetailSemaineCourante.SemaineHebdo.Enregistrement["FLAG_J" + p_IntNumJour + "_JOUR_TYPE_ACTIF"])
				{
					strCodeJourType = (string)_sDetailSemaineCourante.SemaineHebdo.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
				}
				else if ((bool)_sDetailSemaineCourante.SemaineHebdo.Enregistrement["FLAG_J" + p_IntNumJour + "_HORAIRE_EXCEPTIONNEL_ACTIF"])
				{
					strCodeJourType = (string)_sDetailSemaineCourante.SemaineHebdo.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
				}
			}

			if (_sDetailSemaineCourante.SemaineExcep is object && _sDetailSemaineCourante.SemaineExcep.EstCharger)
			{
				if ((bool)_sDetailSemaineCourante.SemaineExcep.Enregistrement["FLAG_J" + p_IntNumJour + "_JOUR_TYPE_ACTIF"])
				{
					strCodeJourType = (string)_sDetailSemaineCourante.SemaineExcep.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
				}
				else if ((bool)_sDetailSemaineCourante.SemaineExcep.Enregistrement["FLAG_J" + p_IntNumJour + "_HORAIRE_EXCEPTIONNEL_ACTIF"])
				{
					strCodeJourType = (string)_sDetailSemaineCourante.SemaineExcep.Enregistrement["J" + p_IntNumJour + "_COD_JOUR_TYPE"];
				}
			}

			// A blank code means no loaded week supplied one, so no dialog is opened.
			if (strCodeJourType.Trim().Length > 0)
			{
				objJourType.Formulaire_Configurer(eModeSaisie.Consultation, strCodeJourType);
				objJourType.ShowDialog(this);
			}

			objJourType.Dispose();
			objJourType = null;
		}

		/// <summary>
		/// Opens the given week type read-only and disposes the form once it closes.
		/// </summary>
		private void f_Action_Detail_Visu_Semaine_Type(string p_strCodeSemaine)
		{
			var objSemaineType = new frmDetailSemaineTypeV2(_oBag, _oPlanning, null);
			objSemaineType.Formulaire_Configurer(eModeSaisie.Consultation, p_strCodeSemaine);
			objSemaineType.ShowDialog(this);
			objSemaineType.Dispose();
		}

		/// <summary>
		/// Removes the weekly type week from every selected week and redraws their cells. The label
		/// falls back to the annual week's label.
		/// </summary>
		private void f_Action_Efface_Semaine_Type()
		{
			foreach (var currecordValue in _sDetailSemaineCourante.tabSemaines)
			{
				_oCtrlCalendriers.set_Semaine_Hebdomadaire(currecordValue.strCodeCalendrier, currecordValue.dteDateSemaine, "");
				f_Actualise_Cellule(f_getCalColonne(currecordValue.strCodeCalendrier), f_getLigneDate(currecordValue.dteDateSemaine));
				_blnActualisePlanning = true;
			}

			_sDetailSemaineCourante.strLibSemaineHebdo = _sDetailSemaineCourante.strLibSemaineAnnuelle;
			// enleve semaine type de la mémoire
			if (_sDetailSemaineCourante.SemaineHebdo is object && !_sDetailSemaineCourante.SemaineHebdo.Enregistrement.COD_SEMAINE_TYPE.StartsWith("CA"))
			{
				_sDetailSemaineCourante.strCodeSemaineHebdo = "";
				_sDetailSemaineCourante.SemaineHebdo = null;
			}

			f_Rafraichir_Detail();
		}

		/// <summary>
		/// Passes the marker "SUPP" in place of a week code to the shared annual-week routine.
		/// </summary>
		private void f_Action_Efface_Semaine_Annuelle()
		{
			f_Action_Modifie_Semaine_Type_Annuelle("SUPP");
		}

		/// <summary>
		/// Opens the public-holidays form on 1 January of _oAnneeCourante, sharing the same
		/// calendar controller. The list is reloaded only if that form asks for a planning refresh.
		/// </summary>
		private void f_Action_Jour_Feries()
		{
			var frm = new frmCalendrierJoursFeries(_oBag, _oPlanning)
			{
				ControleurCalendrier = _oCtrlCalendriers
			};
			frm.Formulaire_Configurer(eModeSaisie.Modification, new DateTime(_oAnneeCourante, 1, 1));
			frm.ShowDialog(this);
			if (frm.Actualise_Planning)
			{
				_blnActualisePlanning = true;
				f_Actualiser_Liste();
			}
			frm.Dispose();
		}

		/// <summary>
		/// Opens the week-type picker with nothing preselected, then assigns the chosen week to
		/// every selected week. The week object, code and label, and the refresh flag, are updated
		/// only when the chosen code is non-blank.
		/// </summary>
		private bool f_Action_Detail_Ajout_Modif_Semaine_Hebdomadaire()
		{
			bool result;
			string strCodeSemaine = string.Empty;

			// appel du listing des semaines type
			if (f_Affiche_Picker_Semaine_Type(ref strCodeSemaine) == false)
			{
				return false;
				// annulation
			}

			foreach (var sDetailSemaine_loopVariable in _sDetailSemaineCourante.tabSemaines)
			{
				var sDetailSemaine = sDetailSemaine_loopVariable;
				_oCtrlCalendriers.set_Semaine_Hebdomadaire(sDetailSemaine.strCodeCalendrier, sDetailSemaine.dteDateSemaine, strCodeSemaine);
				f_Actualise_Cellule(f_getCalColonne(sDetailSemaine.strCodeCalendrier), f_getLigneDate(sDetailSemaine.dteDateSemaine));
			}

			if (strCodeSemaine.Trim().Length > 0)
			{
				// The week is fetched from the controller, and its record supplies the code and
				// label stored in the detail.
				_sDetailSemaineCourante.SemaineHebdo = _oCtrlCalendriers.getSemaineType(strCodeSemaine);
				_sDetailSemaineCourante.strCodeSemaineHebdo = _sDetailSemaineCourante.SemaineHebdo.Enregistrement.COD_SEMAINE_TYPE;
				_sDetailSemaineCourante.strLibSemaineHebdo = _sDetailSemaineCourante.SemaineHebdo.Enregistrement.LIB_SEMAINE_TYPE;
				f_Rafraichir_Detail();
				_blnActualisePlanning = true;
			}

			result = true;
			return result;
		}

		/// <summary>
		/// After a week is picked, the work is handed to the shared annual-week routine; cancel
		/// returns false.
		/// </summary>
		private bool f_Action_Detail_Ajout_Modif_Semaine_Annuelle()
		{
			bool result;
			string strCodeSemaine = string.Empty;

			// appel du listing des semaines type
			if (f_Affiche_Picker_Semaine_Type(ref strCodeSemaine) == false)
			{
				return false;
				// annulation
			}

			f_Action_Modifie_Semaine_Type_Annuelle(strCodeSemaine);

			result = true;
			return result;
		}

		/// <summary>
		/// Maps 1 to 7 to localised names from Monday to Sunday, with French fallback text. Any
		/// other number yields an empty string.
		/// </summary>
		private string f_getLibelleJour(int p_intJour)
		{
			string result;
			{
				result = p_intJour switch
				{
					1 => _oBag.Local.GetText(Asy.Id_Res, "_#0635", "Lundi"),
					2 => _oBag.Local.GetText(Asy.Id_Res, "_#0636", "Mardi"),
					3 => _oBag.Local.GetText(Asy.Id_Res, "_#0637", "Mercredi"),
					4 => _oBag.Local.GetText(Asy.Id_Res, "_#0638", "Jeudi"),
					5 => _oBag.Local.GetText(Asy.Id_Res, "_#0639", "Vendredi"),
					6 => _oBag.Local.GetText(Asy.Id_Res, "_#0640", "Samedi"),
					7 => _oBag.Local.GetText(Asy.Id_Res, "_#0641", "Dimanche"),
					_ => string.Empty,
				};
            }
			return result;
		}

        private void pic_Semaine_Hebdo_Efface_Click(object sender, EventArgs e)
		{
			f_Action_Efface_Semaine_Type();
		}

		/// <summary>
		/// Shows a hand cursor over the clickable picture boxes.
		/// </summary>
		private void pic_MouseHover(object sender, EventArgs e)
		{
			((PictureBox)sender).Cursor = Cursors.Hand;
		}

		private void pic_Jour_Efface_Click(object sender, EventArgs e)
		{
			// The sender's Tag holds the day number and is read through dynamic. The cast needs a
			// boxed int, or it fails at run time.
			var intJour = (int)((dynamic)sender).Tag;
			f_Action_Detail_Efface_Jour_Type(intJour);
		}

		private void pic_Jour_Modif_Click(object sender, EventArgs e)
		{
			var intJour = (int)((dynamic)sender).Tag;
			// The edit icon opens the schedule path.
			f_Action_Detail_Ajout_Modif_Horaire_Type(intJour);
		}

		private void txt_Jour_RightButtonClick(object sender, EventArgs e)
		{
			var intJour = (int)((dynamic)sender).Tag;
			// A right click on the day's text box opens the day-type picker path.
			f_Action_Detail_Ajout_Modif_Jour_Type(intJour);
		}
	}
}
