/*
 * Rebuilds the XGantt chart when the display mode changes or is reconfigured. It records the
 * current view first: visible dates, scroll position, current node and marked node IDs. It then
 * drops cached chart references and lets the form status switch modes. After that it reloads
 * calendars, time scales, date lines, layers, tasks and links, and finally restores marks, scale,
 * position and zoom. Freezing and progress reporting bracket the work, and only the caller that
 * started them stops them. The marking helpers keep a node's Marked flag, field 59 of its
 * "Maindata" record and _lstMarkedNodes in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ObvaLio.WinLayer.Forms;
using ObvaLio.WinLayer.Library;
using ObvaLio.WinLayer.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using static ObvaLio.AppLayer.claAppPlanning;

namespace DirectPlanning.WinLayer
{
	public partial class frmGanttXGantt : frmMDIRoot
	{
		/// <summary>
		/// Reloads day types and week types, then re-reads the gantt's calendar, work-week and
		/// work-day collections. If the form is not already frozen, this call freezes it and starts
		/// progress, and w records that ownership so only this call undoes it.
		/// </summary>
		public void Actualise_Calendrier()
		{
			var w = default(bool);

			if (!_blnFormulaire_Geler)
			{
				Formulaire_Geler_Application(true);
				w = true;
				_oBag.Progression.Start();
			}
			_oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#3231", "Chargement des jours types ..."));
			Chargement_Charger_JoursType();
			_oBag.Progression.ModifierProgression1(10, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#3232", "Chargement des semaines types ..."));
			Chargement_Charger_SemainesType();
			_oBag.Progression.ModifierProgression1(20, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#3233", "Chargement des calendriers ..."));
			// The collections are read after the types are loaded so the cached references match
			// the chart's current content.
			_CalendarCollection = _obj_gantt.CalendarCollection;
			_WorkWeekCollection = _obj_gantt.WorkweekCollection;
			_WorkDayCollection = _obj_gantt.WorkdayCollection;
			if (w)
			{
				Formulaire_Geler_Application(false);
				_oBag.Progression.Stop();
			}
		}

		/// <summary>
		/// Moves the "DateLine" marker to the registry's current date; nothing happens if the chart
		/// has no line by that name.
		/// </summary>
		public void Actualise_Ligne_Date_Courante()
		{
			var w = _obj_gantt.DateLineCollection.DateLineByName("DateLine");
			if (w != null)
			{
				w.Visible = true;
				w.Date = _oPlanning.SysRegistre.GetDateNow();
			}
		}

		/// <summary>
		/// With p_FormulaireConfigurer true, the chart is not reset, colour and marker maps are
		/// loaded, and the scale is initialised from the form status instead of the previous view.
		/// With p_ConcerveEchelleTemps true, the previous scale number and condensed flag are put
		/// back after the reload.
		/// </summary>
		public void Action_Changer_Affichage(int p_Id_Mode_affichage, bool p_FormulaireConfigurer = false, bool p_ConcerveEchelleTemps = false, bool p_blnReload = true)
		{
			var dtDateGauche = default(DateTime);
			var dtDateDroite = default(DateTime);
			var dtDateGaucheCourante = default(DateTime);
			var dtDateDroiteCourante = default(DateTime);
			var w_CurrNode = default(VcNode);
			var w_lIDNodeMarked = new List<string>();
			// Stays -1 when no current node was found, which skips the later lookup by ID.
			var current_ID_MODE_AFFICHAGE = -1;
			var blnChangeFormulaireGeler = false;
			int Position = 0;
			var RSS = default(DateTime);

			w_tabGroupement.Clear();
			w_tabProjection.Clear();
			_blnProjectionACharger = false;
			// A mode whose row is still Added has no stored ID, so this stays -1 and never equals
			// a real requested ID; zoom then defaults to 100.
			var lngModeAffichageBeforeChange = -1;
			if (!(_oFormStatus.AffichageActif.Enregistrement.RowState == DataRowState.Added))
			{
				lngModeAffichageBeforeChange = (int)_oFormStatus.AffichageActif.Enregistrement.ID_MODE_AFFICHAGE;
			}
			var intZoomCourantAffichage = (short)100;
			if (!(_oFormStatus.AffichageActif.Enregistrement.RowState == DataRowState.Added))
			{
				intZoomCourantAffichage = (short)_frmMain.ZoomFactor;
			}
			// These settings are saved now because the mode change may overwrite them in
			// _oFormStatus.
			var intSaveEchelleTemps = _oFormStatus.Num_Echelle_Temps;
			var blnSaveEcheleTempsCondensee = _oFormStatus.Echelle_Condensee;
			var blnSaveGestionAlerteExclusion = _oFormStatus.AffichageExclusionAPlanifier;
			var blnSaveGestionAlerteDates = _oFormStatus.AffichageAlerte;
			try
			{
				// The visible dates are captured before the time scale is altered; they are used
				// later to put the same range back on screen.
				_obj_gantt.GetCurrentViewDates(ref dtDateGauche, ref dtDateDroite);
				_obj_gantt.TimeScaleStart = _oPlanning.SysRegistre.GetDateNow();
				_obj_gantt.TimeScaleEnd = _oPlanning.SysRegistre.GetDateNow();
				Position = f_Donne_Position_Affichage(ref RSS, ref w_CurrNode);
				if (w_CurrNode != null)
				{
					current_ID_MODE_AFFICHAGE = Conversions.ToInteger(w_CurrNode.ID);
				}
				// Marked nodes are remembered by ID, not by object, because the reset and reload
				// replace the node objects; the IDs are re-marked in the non-configuration branch
				// below.
				if (_NodeColMarked != null)
				{
					foreach (VcNode w_Node in _NodeColMarked)
						w_lIDNodeMarked.Add(w_Node.ID);
				}

				Action_SelectionnerTout();
			}
			catch (Exception ex)
			{
			}
			// Cached references into the chart are cleared before it is reset; the calendar ones
			// are reassigned once loading is done.
			_NodeColMarked = null;
			_tabLinkVisibles.Clear();
			_TacheCurr = null;
			_NodeCurr = null;
			_LinkCurr = null;
			_CalendarCollection = null;
			_CalendrierEchelle = null;
			_WorkDayCollection = null;
			_WorkWeekCollection = null;
			// blnChangeFormulaireGeler records that this call did the freezing, so only this call
			// starts and stops the progress window.
			if (!_blnFormulaire_Geler)
			{
				Formulaire_Geler_Application(true);
				blnChangeFormulaireGeler = true;
			}
			// When the form status reports that the mode actually changed, the main form's search
			// and task list are disabled.
			if (_oFormStatus.Changer_Affichage(p_Id_Mode_affichage))
				frmMain.DefInstance.Action_Desactiver_Recherche_et_Liste_Taches();
			dsTache1.TACHERow w_TacheNulle;
			if (!p_FormulaireConfigurer)
			{
				_NodeCurr = null;
				ObvaLio.AppLayer.claAppPlanning w_Planning = _oPlanning;
				w_TacheNulle = null;
				// Passing a null row clears the planning's selected task before the chart is
				// rebuilt.
				w_Planning.Selectionner_Tache(ref w_TacheNulle);
				_obj_gantt.GetCurrentViewDates(ref dtDateGaucheCourante, ref dtDateDroiteCourante);
				if (blnChangeFormulaireGeler)
				{
					_oBag.Progression.Titre = _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2130", "Actualisation du planning");
					_oBag.Progression.EtatText = _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#0914", "Etat");
					_oBag.Progression.AfficherBoutonAnnuler = false;
					_oBag.Progression.Start();
					_oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2199", "Lecture du mode d'affichage"));
					_oBag.Progression.ModifierProgression1(-1, string.Empty);
				}
				_oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2200", "Chargement de la configuration du planning..."));
				try
				{
					// Text is reset before the normal reset. If either throws, the method shows a
					// message, undoes only the freeze and progress it started, and returns before
					// anything is reloaded.
					_obj_gantt.Reset(VcResetAction.vcResetText);
					_obj_gantt.Reset(VcResetAction.vcResetNormal);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Internal error while Updating Schedule (Xgantt error)");
					if (blnChangeFormulaireGeler)
					{
						Formulaire_Geler_Application(false);
						_oBag.Progression.Stop();
					}
					return;
				}

				_obj_gantt.PartialLoadThreshold = (int)100000000.0;
			}
			else
			{
				// The configuration path keeps the chart content and loads colour and marker maps
				// instead of resetting.
				Chargement_Charger_Maps_Couleurs();
				Chargement_Charger_Maps_Motifs_Marqueurs();
			}
			// The chart stays hidden while it is rebuilt and is shown again after EndLoading.
			_obj_gantt.Visible = false;
			// Example: a culture short pattern "M/d/yyyy" becomes "MM/DD/YYYY", so the output
			// format is "MM/DD/YYYY  hh:mm".
			_obj_gantt.DateOutputFormat = Conversions.ToString(Operators.ConcatenateObject(f_getFormatDateXgantt(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern), "  hh:mm"));
			Xgantt_Update_EchelleTemps(_frmMain.rckAffichage_Temps_Condenser.Checked);
			_oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#3231", "Chargement des jours types ..."));
			Chargement_Charger_JoursType();
			_oBag.Progression.ModifierProgression1(10, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#3232", "Chargement des semaines types ..."));
			Chargement_Charger_SemainesType();
			_oBag.Progression.ModifierProgression1(20, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#3233", "Chargement des calendriers ..."));
			_CalendarCollection = _obj_gantt.CalendarCollection;
			_WorkWeekCollection = _obj_gantt.WorkweekCollection;
			_WorkDayCollection = _obj_gantt.WorkdayCollection;
			// The handler is attached only while calendars load, so weeks raised by the planning
			// during that load are created in XGantt; it is detached right after.
			_oPlanning.ChargementSemaine += f_Creation_SemaineXgantt_fromEvent;
			if (ActualiseCalendrier)
			{
				Chargement_Charger_Calendriers();
			}
			// The refresh flag and pending calendar lists are cleared whether or not calendars
			// were reloaded.
			ActualiseCalendrier = false;
			CalendriersActualisables.Clear();
			_lstCalendriersDatesActualisables.Clear();
			_lstCalendriersSemainesActualisables.Clear();
			_oPlanning.ChargementSemaine -= f_Creation_SemaineXgantt_fromEvent;
			_CalendrierEchelle = _obj_gantt.CalendarCollection.CalendarByName("BaseCalendar");
			_oBag.Progression.ModifierProgression1(75, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2200", "Chargement de la configuration du planning..."));
			var w_TypePlanning = _oPlanning.Type_Planning;
			// Service plannings step by one time unit. Other planning types read the step from a
			// registry value, and Conversions.ToShort throws if that value is not numeric.
			switch (w_TypePlanning)
			{
				case eTypePlanning.Service:
					{
						_obj_gantt.TimeUnitsPerStep = 1;
						break;
					}
				default:
					{
						_obj_gantt.TimeUnitsPerStep = Conversions.ToShort(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Affichage, eCleSysRegistre_Taches.eDureeMiniHachure));
						break;
					}
			}
			Xgantt_Changer_Dates_Planning(_oFormStatus.DateDebutPlanning, _oFormStatus.DateFinPlanning);
			// When the new mode's scale number equals the saved one, the scale is moved to a
			// neighbour and back so it is applied again. Example: 3 goes to 4 then back to 3, and
			// 5 goes to 4 then back to 5.
			if (intSaveEchelleTemps == _oFormStatus.AffichageActif.Enregistrement.NUM_ECHELLE_TEMPS)
			{
				if (intSaveEchelleTemps < 5)
				{
					Action_Changer_EchelleTemps(intSaveEchelleTemps + 1, default(DateTime), default(DateTime));
				}
				else
				{
					Action_Changer_EchelleTemps(intSaveEchelleTemps - 1, default(DateTime), default(DateTime));
				}

				Action_Changer_EchelleTemps(intSaveEchelleTemps, default(DateTime), default(DateTime));
			}
			// When the same mode is selected again, the user's exclusion and alert toggles are
			// kept instead of the mode's defaults.
			if (lngModeAffichageBeforeChange == p_Id_Mode_affichage)
			{
				_oFormStatus.AffichageExclusionAPlanifier = blnSaveGestionAlerteExclusion;
				_oFormStatus.AffichageAlerte = blnSaveGestionAlerteDates;
			}
			// The stored colour is an ARGB integer; the grid pattern reuses its RGB with alpha
			// 230.
			var Couleur = Color.FromArgb(_oFormStatus.AffichageActif.Enregistrement.COULEUR_ZONES_INACTIVITE);
			int loopTo = _obj_gantt.TimeScaleCollection.Count - 1;
			// For each time scale, the first two also get a ribbon date format of "TD " + date + "
			// - TWWW". The section-0 calendar grid gets a horizontal pattern when the gradient
			// flag is set and a backward-diagonal one otherwise; every other setting is the same
			// in both branches.
			for (int i = 0; i <= loopTo; i++)
				if (_oFormStatus.AffichageActif.Enregistrement.FLAG_COULEUR_ZONES_INACTIVITE_DEGRADEE)
				{
					if (i < 2)
						_obj_gantt.TimeScaleCollection.TimeScaleByIndex(Convert.ToInt16(i)).get_Ribbon(0, 0).DateOutputFormat = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("TD ", f_getFormatDateXgantt(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern)), " - TWWW"));
					_obj_gantt.TimeScaleCollection.TimeScaleByIndex(Convert.ToInt16(i)).get_Section(0).get_CalendarGrid(0).Pattern = VcFillPattern.vcHorizontal;
					_obj_gantt.TimeScaleCollection.TimeScaleByIndex(Convert.ToInt16(i)).get_Section(0).get_CalendarGrid(0).PatternColor = Color.FromArgb(230, Couleur);
					_obj_gantt.TimeScaleCollection.TimeScaleByIndex(Convert.ToInt16(i)).get_Section(0).get_CalendarGrid(0).BackgroundColor = Color.FromArgb(-421996328);
					_obj_gantt.TimeScaleCollection.TimeScaleByIndex(Convert.ToInt16(i)).get_Section(0).get_CalendarGrid(0).Identifiable = true;
				}
				else
				{
					if (i < 2)
						_obj_gantt.TimeScaleCollection.TimeScaleByIndex(Convert.ToInt16(i)).get_Ribbon(0, 0).DateOutputFormat = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("TD ", f_getFormatDateXgantt(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern)), " - TWWW"));
					_obj_gantt.TimeScaleCollection.TimeScaleByIndex(Convert.ToInt16(i)).get_Section(0).get_CalendarGrid(0).Pattern = VcFillPattern.vcBDiagonal;
					_obj_gantt.TimeScaleCollection.TimeScaleByIndex(Convert.ToInt16(i)).get_Section(0).get_CalendarGrid(0).PatternColor = Color.FromArgb(230, Couleur);
					_obj_gantt.TimeScaleCollection.TimeScaleByIndex(Convert.ToInt16(i)).get_Section(0).get_CalendarGrid(0).BackgroundColor = Color.FromArgb(-421996328);
					_obj_gantt.TimeScaleCollection.TimeScaleByIndex(Convert.ToInt16(i)).get_Section(0).get_CalendarGrid(0).Identifiable = true;
				}

			// These named date lines must exist in the chart, because the lookups here are used
			// without a null check. The scheduling limits show only when scheduling is active and
			// the planning is not Service; the planning-aid limits are hidden only for Service.
			var tmpDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo");
			tmpDateLine.Visible = _oPlanning.OrdonnancementActif() && _oPlanning.Type_Planning != eTypePlanning.Service;
			tmpDateLine.Date = _oPlanning.SysRegistre.Date_Debut_Ordonnancement;
			tmpDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo");
			tmpDateLine.Visible = _oPlanning.OrdonnancementActif() && _oPlanning.Type_Planning != eTypePlanning.Service;
			tmpDateLine.Date = _oPlanning.SysRegistre.Date_Fin_Ordonnancement;
			tmpDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneLimitePlanif");
			tmpDateLine.Visible = _oPlanning.Type_Planning != eTypePlanning.Service;
			tmpDateLine.Date = _oPlanning.SysRegistre.Date_Debut_Aide_Planification;
			tmpDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinPlanif");
			tmpDateLine.Visible = _oPlanning.Type_Planning != eTypePlanning.Service;
			tmpDateLine.Date = _oPlanning.SysRegistre.Date_Fin_Aide_Planification;
			tmpDateLine = _obj_gantt.DateLineCollection.DateLineByName("DateLine");
			tmpDateLine.Visible = true;
			tmpDateLine.Date = _oPlanning.SysRegistre.GetDateNow();
			Chargement_Memoriser_Mode_Affichage();
			Xgantt_Configurer_Layers();
			_oBag.Progression.ModifierProgression1(75, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#1886", "Configuration du planning"));
			Action_Afficher_Grille(_oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_GRILLE);
			_frmMain.Configuration_Menu_Affichage_Options(ref _oFormStatus);
			_oBag.Progression.ModifierProgression1(75, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2201", "Initialisation du planning"));
			// The trace entry is written only when configuring and trace mode is on.
			if (p_FormulaireConfigurer)
				if (claGlobalInfo.ModeTrace)
					_oBag.Trace.AjouterChrono("frmGantt : Chargement des tâches et liens dans Xgantt");
			Xgantt_Changer_Dates_Planning(_oFormStatus.DateDebutPlanning, _oFormStatus.DateFinPlanning);
			// Moves the view to the user's remembered date preference; Conversions.ToDate throws
			// if the stored value is not a date.
			Action_Aller_UneDate(Conversions.ToDate(_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.eUtilisateur, eSousChapitreSysRegistreUtilisateur.Affichage, eCleSysRegistreUtilisateur_Preferences.eMemoriserDateFinAffichage)));
			// The flag becomes true when any loaded, active colour method is used by the active
			// mode. Only if none is found are programmable-data methods checked for use in labels.
			// This method only ever sets the flag to true.
			foreach (claAppGestionMethodeCalcul w_MethodeCalcul in _oPlanning.MethodesCalculPlanning.FindByType(DirectPlanning.eTypeMethodeCalcul.Couleur))
			{
				if ((w_MethodeCalcul != null && w_MethodeCalcul.EstCharger) && w_MethodeCalcul.Actif)
				{
					if (_oFormStatus.AffichageActif.UtiliseMethodeCalculCouleur(w_MethodeCalcul.Identifiant))
					{
						_blnUtilisationFormule_Libelle_Couleur = true;
						break;
					}
				}
			}
			if (_blnUtilisationFormule_Libelle_Couleur == false)
			{
				foreach (claAppGestionMethodeCalcul w_MethodeCalcul in _oPlanning.MethodesCalculPlanning.FindByType(DirectPlanning.eTypeMethodeCalcul.DonneeProgrammable))
				{
					if ((w_MethodeCalcul != null && w_MethodeCalcul.EstCharger) && w_MethodeCalcul.Actif)
					{
						if (_oFormStatus.AffichageActif.UtiliseMethodeCalculLibelle(w_MethodeCalcul.Identifiant))
						{
							_blnUtilisationFormule_Libelle_Couleur = true;
							break;
						}
					}
				}
			}
			Chargement_Charger_Taches_et_Liens();
			// Projections are initialised only while _blnProjectionsChargees is false.
			if (_blnProjectionsChargees == false)
				Initialise_Chargement_Projections();
			if (p_FormulaireConfigurer)
			{
				if (claGlobalInfo.ModeTrace)
					_oBag.Trace.AjouterChrono("frmGantt : Chargement des échelles de temps");
			}
			else
			{
				_oBag.Progression.ModifierProgression1(95, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2202", "Agencement final du planning"));
				_oBag.Progression.ModifierProgression1(96, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2735", "Chargement des échelles de temps"));
			}
			if (p_FormulaireConfigurer)
			{
				Xgantt_Initialiser_EchelleTemps();
				Action_Changer_EchelleTemps(_oFormStatus.Num_Echelle_Temps, GetDateGauche(), GetDateDroite());
				Action_Changer_ModePointeur(_oFormStatus.Mode_Interaction);
			}
			else
			{
				// Previously marked IDs are re-marked on the new nodes, and IDs that no longer
				// exist are skipped. The marked set is then reselected and the first marked task
				// becomes current.
				foreach (string w_lIDNode in w_lIDNodeMarked)
				{
					var w_Node = _obj_gantt.GetNodeByID(w_lIDNode);
					if (w_Node != null)
						Marquer_Noeud(ref w_Node, true);
				}
				_NodeColMarked = _obj_gantt.NodeCollection;
				_NodeColMarked.SelectNodes(VcSelectionType.vcSelectMarked);
				Action_Afficher_VueGlobale(_oFormStatus.AffichageVueGlobale);
				if (_NodeColMarked.Count > 0)
				{
					f_Selection_Premiere_Tache_Node();
					if (_frmMain.Evidence != null)
					{
						_frmMain.Evidence.SelectionChange(_NodeColMarked.Count);
						if (_frmMain.Evidence.Actif)
							Action_Mettre_En_Evidence();
					}
				}
				// The saved scale number is restored before the scale is applied. The condensed
				// state is first applied from the status and then overridden by the saved flag.
				if (p_ConcerveEchelleTemps)
					_oFormStatus.Num_Echelle_Temps = intSaveEchelleTemps;
				Action_Changer_EchelleTemps(_oFormStatus.Num_Echelle_Temps, dtDateGauche, dtDateDroite);
				Action_Condenser_EchelleTemps(_oFormStatus.Echelle_Condensee);
				if (p_ConcerveEchelleTemps)
					Action_Condenser_EchelleTemps(blnSaveEcheleTempsCondensee);
				Formulaire_Active_Redimensionnement();
			}
			_oBag.Progression.ModifierProgression1(96, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2124", "Finalisation du chargement."));
			_obj_gantt.EndLoading();
			// Subgroup nodes are optimised unless the projection zone is RESSOURCE
			// (case-insensitive) with NumDonnee 1.
			if (Operators.CompareString(_oFormStatus.AffichageActif.ZoneProjection.TypeDonnee, "RESSOURCE", true) != 0 || _oFormStatus.AffichageActif.ZoneProjection.NumDonnee != 1)
			{
				foreach (VcGroup w_Group in _obj_gantt.GroupCollection)
				{
					foreach (VcGroup w_SubGroup in w_Group.SubGroups)
						w_SubGroup.NodesOptimized = true;
				}
			}
			_obj_gantt.Visible = true;
			f_Localiser_Date_Lines_Xgantt();
			if (blnChangeFormulaireGeler)
			{
				Formulaire_Geler_Application(false);
				_oBag.Progression.Stop();
			}
			// The current node is looked up again by ID because the earlier object belonged to the
			// chart before the reload.
			if (current_ID_MODE_AFFICHAGE != -1)
				w_CurrNode = _obj_gantt.GetNodeByID(current_ID_MODE_AFFICHAGE);
			f_Positionne_Affichage(Position, dtDateGauche, ref w_CurrNode);
			// Re-selecting the same mode keeps the current zoom; any other mode, including one
			// still unsaved, uses the zoom stored with that mode.
			if (p_Id_Mode_affichage == lngModeAffichageBeforeChange)
			{
				_frmMain.ZoomFactor = intZoomCourantAffichage;
			}
			else
			{
				_frmMain.ZoomFactor = _oFormStatus.AffichageActif.Enregistrement.ZOOM_AFFICHAGE;
			}
		}

		/// <summary>
		/// Splits the short date pattern into three parts around the culture's date separator. Lone
		/// M or D become MM or DD, Y or YY become YYYY, and any other part is upper-cased; the
		/// parts are joined with "/". Example: "dd.MM.yy" with separator "." gives "DD/MM/YYYY".
		/// Because the groups are greedy, extra separators fall into the first part. With no match,
		/// the result is an empty string.
		/// </summary>
		private object f_getFormatDateXgantt(string p_strFormat)
		{
			var strDateFormat = string.Empty;
			var search_regex = new Regex("(.*)" + Regex.Escape(CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator) + "(.*)" + Regex.Escape(CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator) + "(.*)");
			var aResulat = search_regex.Match(p_strFormat);
			if (aResulat.Success)
			{
				int i = 1;
				do
				{
					if (!string.IsNullOrEmpty(strDateFormat))
						strDateFormat += "/";
					if (Operators.CompareString(aResulat.Groups[i].Value.ToUpper(), "M", true) == 0)
					{
						strDateFormat += "MM";
					}
					else if (Operators.CompareString(aResulat.Groups[i].Value.ToUpper(), "D", true) == 0)
					{
						strDateFormat += "DD";
					}
					else if (Operators.CompareString(aResulat.Groups[i].Value.ToUpper(), "Y", true) == 0 || Operators.CompareString(aResulat.Groups[i].Value.ToUpper(), "YY", true) == 0)
					{
						strDateFormat += "YYYY";
					}
					else
					{
						strDateFormat += aResulat.Groups[i].Value.ToUpper();
					}
					i++;
				}
				while (i <= 3);
			}
			return strDateFormat;
		}

		/// <summary>
		/// Field 59 is written only when it is empty or holds the opposite text value ("0" when
		/// marking, "1" when unmarking). _lstMarkedNodes is changed only in that case, adding
		/// without duplicates or removing. Example: marking a node whose field is "0" sets it to 1
		/// and adds its ID. A null or invalid node leaves everything unchanged.
		/// </summary>
		public void Marquer_Noeud(ref VcNode p_Node, bool p_Value)
		{
			try
			{
				if (Conversions.ToBoolean(p_Node == null || Conversions.ToBoolean(Operators.NotObject(Node_Valide(ref p_Node)))))
					return;
				p_Node.Marked = p_Value;
				VcDataRecord currRecord = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection.DataRecordByID(p_Node.ID);
				if (Operators.ConditionalCompareObjectEqual(currRecord.get_DataField(59), "", true) || p_Value && Operators.ConditionalCompareObjectEqual(currRecord.get_DataField(59), "0", true) || !p_Value && Operators.ConditionalCompareObjectEqual(currRecord.get_DataField(59), "1", true))
				{
					if (p_Value)
						currRecord.set_DataField(59, 1);
					else
					{
						currRecord.set_DataField(59, 0);
					}
					currRecord.Update();
					if (p_Value)
					{
						if (!_lstMarkedNodes.Contains(Conversions.ToLong(p_Node.ID)))
							_lstMarkedNodes.Add(Conversions.ToLong(p_Node.ID));
					}
					else
					{
						_lstMarkedNodes.Remove(Conversions.ToLong(p_Node.ID));
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Works like the node overload but starts from an ID. The record is updated even when no
		/// node with that ID exists, and no Node_Valide check is made.
		/// </summary>
		public void Marquer_Noeud(ref long p_IDNode, bool p_Value)
		{
			try
			{
				var Node = Gantt.GetNodeByID(p_IDNode);
				if (Node != null)
					Node.Marked = p_Value;
				VcDataRecord currRecord = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection.DataRecordByID(p_IDNode);
				if (Operators.ConditionalCompareObjectEqual(currRecord.get_DataField(59), "", true) || p_Value && Operators.ConditionalCompareObjectEqual(currRecord.get_DataField(59), "0", true) || !p_Value && Operators.ConditionalCompareObjectEqual(currRecord.get_DataField(59), "1", true))
				{
					if (p_Value)
						currRecord.set_DataField(59, 1);
					else
					{
						currRecord.set_DataField(59, 0);
					}
					currRecord.Update();
					if (p_Value)
					{
						if (!_lstMarkedNodes.Contains(p_IDNode))
							_lstMarkedNodes.Add(p_IDNode);
					}
					else
					{
						_lstMarkedNodes.Remove(p_IDNode);
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Refreshes the marked collection and makes its first node current. The task is found
		/// through the ID in data field 0 and passed to the planning, and its connected links are
		/// shown if requested.
		/// </summary>
		private void f_Selection_Premiere_Tache_Node(bool p_blnAfficherLien = true)
		{
			_NodeColMarked = _obj_gantt.NodeCollection;
			_NodeColMarked.SelectNodes(VcSelectionType.vcSelectMarked);
			if (_NodeColMarked.Count > 0)
			{
				_NodeCurr = _NodeColMarked.FirstNode();
				_TacheCurr = _oPlanning.dsTache.TACHE.FindByID_TACHE(Conversions.ToInteger(_NodeCurr.get_DataField(0)));
				_oPlanning.Selectionner_Tache(ref _TacheCurr);
				if (p_blnAfficherLien)
					Liens_Afficher_Connexes_Tache(_NodeCurr);
			}
		}

		/// <summary>
		/// The current node is the last entry of _NodeOrder, not the last marked node; the marked
		/// collection is still refreshed. The task is selected only when that node passes
		/// Node_Valide.
		/// </summary>
		private void f_Selection_Derniere_Tache_Node(bool p_blnAfficherLien = true)
		{
			var w_Num = 0;
			_NodeColMarked = _obj_gantt.NodeCollection;
			_NodeColMarked.SelectNodes(VcSelectionType.vcSelectMarked);
			w_Num = _NodeOrder.Count;
			if (w_Num >= 1)
			{
				_NodeCurr = _obj_gantt.GetNodeByID(_NodeOrder[w_Num - 1]);
				if (Conversions.ToBoolean(Node_Valide(ref _NodeCurr)))
				{
					_TacheCurr = _oPlanning.dsTache.TACHE.FindByID_TACHE(Conversions.ToInteger(_NodeCurr.get_DataField(0)));
					_oPlanning.Selectionner_Tache(ref _TacheCurr);
					if (p_blnAfficherLien)
						Liens_Afficher_Connexes_Tache(_NodeCurr);
				}
			}
		}
	}
}
