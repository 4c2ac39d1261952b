/*
 * Duplicates or shifts the tasks behind the marked Gantt nodes, copies the end-to-start links
 * between those copies, replans, widens the time scale and reselects the results. The same part of
 * the form also holds helpers that select all nodes, none, the nodes of the current or extended
 * list, or a single node that can then be centred on screen. These methods share the form's node
 * collection, the marked-node collection, the planning object and the freeze flag. Each one
 * freezes the display only when it is not already frozen, and unfreezes it only in that case. In
 * the main action, progress moves from 0 to 80 for tasks, 80 to 90 for links, then 90 for planning
 * and 95 for the refresh.
 */
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.AppLayer;
using DirectPlanning.WinLayer.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	public partial class frmGanttXGantt : frmMDIRoot
	{

		/// <summary>
		/// Only a boxed Int32 is accepted for the day, week and month types, and only a DateTime
		/// for _Date_. A date is turned into an hour offset from the earliest marked start. Each
		/// marked task is then copied or shifted, checked and saved, and its original id is mapped
		/// to the resulting id.
		/// </summary>
		public void Action_Nodes_DupliquerReporter_Taches(eTypeReport p_TypeReport, object p_oValeurReport, bool p_dupliquer)
		{
			// Indexes into a node's data fields: 0 holds the task id and 2 its start date. The
			// link type is passed to every link lookup and new link row below.
			const short COL_ID_TACHE = 0;
			const short COL_DATE_DEBUT_TACHE = 2;
			const short TYPE_LIEN_FIN_DEBUT = 1;

			int nbNoeuds;
			VcNode oNode;
			claAppGestionTache oTacheMod;
			claAppHistorique oAction;
			// Record of the first task saved. When it stays null, planning runs with no resource
			// code.
			dsTache1.TACHERow oTacheModel = null;
			// Maps an original task id to the duplicate's id, or to the same id when shifting.
			// Only tasks that passed validation are added, and the link copy and the reselection
			// read only this table.
			SortedList<int, int> oTranscoDupliq;
			var oListeReport = new List<claAppGestionTache>();
			// Ids of tasks moved as a side effect of an earlier node's report. Their own nodes are
			// skipped later, so no task is shifted twice.
			var oListeIdModifiees = new List<int>();
			DateTime dateDebutMin;
			DateTime dateFinMax;
			bool blnTacheChargee;
			// Set only when this call froze the application, so the matching unfreeze at the end
			// runs only then.
			bool blnFormulaire_Geler_Item = false;
			bool blnReporterApres;
			int nIndex = 0;
			int nIndexErreur;
			DataRow oEnregistrement;
			List<long> oListeIdReport;

			// Sentinels: if no task is saved, the start stays MaxValue and the end MinValue, and
			// neither edge of the time scale is changed.
			dateDebutMin = DateTime.MaxValue;
			dateFinMax = DateTime.MinValue;

			// A null value returns before anything is frozen. A value of the wrong boxed type also
			// returns silently, so a Long or a Double for a day count is ignored.
			if (p_oValeurReport == null)
				return;

			// Verification des paramètres
			if ( ! (p_TypeReport == eTypeReport._Date_ || p_oValeurReport.GetType() == typeof(System.Int32)) 
				|| (p_TypeReport == eTypeReport._Date_ && ! (p_oValeurReport.GetType() == typeof(System.DateTime))))
				return;

			// Nested calls made while the application is already frozen must not refreeze it or
			// set the progress title.
			if ( ! _blnFormulaire_Geler)
			{
				_frmMain.Formulaire_Geler_Application(true, true);
				_oBag.Progression.Titre = _oBag.Local.GetText( Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2212", "Duplication / Report", new string[] {});
				blnFormulaire_Geler_Item = true;
			}
			// The type becomes a day report whose value is a Double in hours. Example: earliest
			// marked start Monday 08:00, target Monday 14:30, gives 390 minutes / 60 = 6.5.
			if (p_TypeReport == eTypeReport._Date_)
			{
				p_TypeReport = eTypeReport.Type_Jours;

				DateTime date_debut = System.DateTime.MaxValue;
				// Text-mode comparison of the node's field. The earliest start of all marked nodes
				// becomes the reference for the offset.
				foreach(VcNode node in _NodeColMarked)
				{
					if (Operators.ConditionalCompareObjectGreater(date_debut, node.get_DataField(COL_DATE_DEBUT_TACHE), true))
						date_debut = Conversions.ToDate(node.get_DataField(COL_DATE_DEBUT_TACHE));
				}
				// The offset is computed only when at least one node is marked.
				if (_NodeColMarked.FirstNode() != null)
					p_oValeurReport = (Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Minute, date_debut, Conversions.ToDate(p_oValeurReport), FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)) / 60d);
			}

			// Initialisation du nombre d'occurrences pour l'avancement
			nbNoeuds = _NodeColMarked.Count;

			// Création de la table de transcodification pour la duplication des liaisons
			oTranscoDupliq = new SortedList<int, int>(nbNoeuds + 1);

			// The wait cursor is reset to the default only after the planning step.
			Cursor = Cursors.WaitCursor;

			// Each node is loaded or duplicated, logged in the history, reported, validated, saved
			// and recorded. Nodes already moved by an earlier report are skipped and do not
			// advance the progress index.
			foreach(VcNode node in _NodeColMarked)
			{
				oNode = node;
				oTacheMod = new claAppGestionTache(ref _oBag, ref _oPlanning);

				//-------------
				oAction = new claAppHistorique();
				//-------------

				if (oListeIdModifiees.Contains(Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE))))
				{
					// La tâche est déjà modifiée pour son tâche mère
				}
				else
				{
					// Progress covers 0 to 80 for this loop. Example: 5 nodes with index 2 gives
					// round(2/5*80) = 32.
					_oBag.Progression.ModifierProgression1( (short) Math.Round(System.Convert.ToDouble(nIndex) / System.Convert.ToDouble(nbNoeuds) * 80d), _oBag.Local.GetText( Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2749", "Traitement des tâches en cours…", new string[] {}));

					// Dupliquer la tâche ou en créer une à part entière
					if (p_dupliquer)
					{
						// Dupliquer la tâche
						blnTacheChargee = oTacheMod.Dupliquer(oNode.get_DataField(COL_ID_TACHE));
						// The copy is set as not started, with time-entry method 0, before it is
						// reported.
						oTacheMod.Commencer = false;
						oTacheMod.Methode_Saisie_Temps = (short) 0;
					}
					else
					{
						// La tâche est une ancienne existante
						blnTacheChargee = claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(oNode.get_DataField(COL_ID_TACHE)), ref oTacheMod, true);
					}

					// When loading fails, the node only advances the index. It never reaches the
					// transcoding table, so it gets no links and is not reselected.
					if (blnTacheChargee)
					{
						// Historiser la création ou la modification
						if (p_dupliquer)
						{
							// The history records an addition for a copy and a modification for an
							// existing task. It takes the record before the report changes the
							// dates.
							oEnregistrement = oTacheMod.Enregistrement;
							oAction.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Tache, ref oEnregistrement);
						}
						else
						{
							oEnregistrement = oTacheMod.Enregistrement;
							oAction.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, ref oEnregistrement);
						}

						// When the history refuses the action, the action is disposed and the work
						// goes on without it.
						if (!_oPlanning.Historique.Ajouter_Element(ref oAction))
						{
							oAction.Dispose();
							oAction = null;
						}

						// Déterminer le sens du report
						switch (p_TypeReport)
						{
							// For count types, the sign of the value decides the direction: zero
							// or positive reports forward.
							case eTypeReport.Type_Jours:
							case eTypeReport.Type_Semaines:
							case eTypeReport.NB_MOIS:
								blnReporterApres = Conversions.ToLong(p_oValeurReport) >= 0L;
								break;
							case eTypeReport._Date_:
								blnReporterApres = DateTime.Compare(Conversions.ToDate(p_oValeurReport), oTacheMod.Date_Debut_Tache) >= 0;
								break;
							default:
								blnReporterApres = true;
								break;
						}

						// Reporter la tâche
						if (blnReporterApres)
						{
							oListeIdReport = null;
							// Forward and backward reports differ in the first flag, the integer
							// and two inner flags. Each call may return the other tasks it moved,
							// or null, and these are gathered in oListeReport for validation.
							List<claAppGestionTache> tmp = oTacheMod.Reporter(true, 2, p_TypeReport, p_oValeurReport, true, false, true, false, ref oListeIdReport, DateTime.MinValue, DateTime.MinValue, true);
							if ((tmp != null))
								oListeReport.AddRange(tmp);
						}
						else
						{
							oListeIdReport = null;
							List<claAppGestionTache> tmp = oTacheMod.Reporter(false, 1, p_TypeReport, p_oValeurReport, true, false, false, true, ref oListeIdReport, DateTime.MinValue, DateTime.MinValue, true);
							if ((tmp != null))
								oListeReport.AddRange(tmp);
						}

						//Vérifier l'ensemble des reports
						nIndexErreur = -1;
						// On failure of this task or of a task its report moved, this task and every task
						// its report moved are cancelled, and the loop stops. Tasks already saved for
						// earlier nodes stay saved, and the steps after the loop still run.
						if ( ! oTacheMod.Valider(ref nIndexErreur)
							|| oListeReport.Any(tacheMod => { int nIndexErreur1 = -1; return tacheMod != null && !tacheMod.Valider(ref nIndexErreur1); }))
						{
							// Tout annuler
							oTacheMod.Annuler();
							// Only the main task is unloaded. The moved tasks are cancelled but
							// stay loaded.
							oTacheMod.Decharger();
							foreach (var tacheMod in oListeReport)
							{
								if (tacheMod != null)
									tacheMod.Annuler();
							}
							break;
						}

						// Enregistrer la nouvelle tâche
						oTacheMod.Enregistrer();

						// Ajouter les tâches aux tâches modifiées
						var modTache = new claModifTache(Convert.ToInt32(oTacheMod.Identifiant));
						// A copy is flagged as wholly changed. A shifted task only has its dates
						// and alert flagged.
						if (p_dupliquer)
						{
							modTache.Action = eTypeActionModification.Ajout;
							modTache.ModifierTout();
						}
						else
						{
							modTache.ModifDates = true;
							modTache.ModifAlerte = true;
						}

						// Change records are added to the planning's change collection. The main
						// form later reads that collection to refresh the modified tasks.
						_oPlanning.ColModifTache.Add(ref modTache);

						// Analyse des éléments
						foreach (var tacheMod in oListeReport)
						{
							if (tacheMod != null)
							{
								// Each moved task is flagged, added to the skip list and saved
								// after the main task.
								modTache = new claModifTache(Convert.ToInt32(tacheMod.Identifiant));
								modTache.ModifDates = true;
								modTache.ModifAlerte = true;
								_oPlanning.ColModifTache.Add(ref modTache);
								oListeIdModifiees.Add(Convert.ToInt32(tacheMod.Identifiant));
								tacheMod.Enregistrer();
							}
						}

						// Déchargement des données
						oListeReport.Clear();

						// Gérer l'identifiant en cours
						if (oTacheModel == null)
							oTacheModel = oTacheMod.Enregistrement;

						// Mise à jour de la table de transcodification
						oTranscoDupliq.Add(Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE)), Convert.ToInt32(oTacheMod.Identifiant));

						// Track the overall span of processed tasks, which is used later to widen
						// the time scale.
						dateFinMax = DateTimeTools.GetMaxDate(oTacheMod.Date_Fin_Tache, dateFinMax);
						if (DateTime.Compare(oTacheMod.Date_Debut_Tache, dateDebutMin) < 0)
							dateDebutMin = oTacheMod.Date_Debut_Tache;

					}
					nIndex += 1;
				}
			}

			// Duplication des liaisons
			if (p_dupliquer)
			{
				// Initialisation du nombre d'occurrences pour l'avancement
				nIndex = 0;

				// Runs only when duplicating. Progress covers 80 to 90 over the same marked nodes.
				foreach(VcNode node in _NodeColMarked)
				{
					oNode = node;

					_oBag.Progression.ModifierProgression1( (short) Math.Round(80d + (System.Convert.ToDouble(nIndex) / System.Convert.ToDouble(nbNoeuds) * 10d)), _oBag.Local.GetText( Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2213", "Traitement des liens en cours…", new string[] {}));

					//La source de la dupliquée
					foreach(VcLink oLien in oNode.IncomingLinks)
					{
						// A link is copied only when both ends were processed, so links to
						// unmarked or failed tasks are left out.
						if (oTranscoDupliq.ContainsKey(Conversions.ToInteger(oLien.PredecessorNode.get_DataField(COL_ID_TACHE))) && oTranscoDupliq.ContainsKey(Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE))))
						{
							// The first lookup finds the link between the copies, the second the
							// original link, whose duration is copied. A link between two marked
							// nodes is seen twice, incoming here and outgoing below, and the null
							// check on the first lookup creates it only once.
							dsLien0.LIENRow oLienTest1 = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(oTranscoDupliq[Conversions.ToInteger(oLien.PredecessorNode.get_DataField(COL_ID_TACHE))], oTranscoDupliq[Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE))], TYPE_LIEN_FIN_DEBUT);
							dsLien0.LIENRow oLienTest2 = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(Conversions.ToInteger(oLien.PredecessorNode.get_DataField(COL_ID_TACHE)), Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE)), TYPE_LIEN_FIN_DEBUT);
							if (oLienTest1 == null)
							{
								// Every lookup and new row uses the end-to-start type, whatever
								// the type of the original link.
								oLienTest1 = _oPlanning.dsLien.LIEN.InitNewRow(oTranscoDupliq[Conversions.ToInteger(oLien.PredecessorNode.get_DataField(COL_ID_TACHE))], oTranscoDupliq[Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE))], TYPE_LIEN_FIN_DEBUT);
								if (oLienTest2 != null)
									oLienTest1.DUREE_LIEN = oLienTest2.DUREE_LIEN;
								//Créer des nouveaux liens
								var oAction_lien = new claAppHistorique();
								// The row goes through Initialiser by reference and is cast back
								// before it is added, so the table receives the row that
								// Initialiser leaves in the variable.
								oEnregistrement = oLienTest1;
								oAction_lien.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Lien, ref oEnregistrement);
								oLienTest1 = (dsLien0.LIENRow)oEnregistrement;

								_oPlanning.dsLien.LIEN.AddLIENRow(oLienTest1);

								if (!_oPlanning.Historique.Ajouter_Element(ref oAction_lien))
								{
									oAction_lien.Dispose();
									oAction_lien = null;
								}

								//Update des alertes des taches et des gammes
								claAppGestionTache oTacheSource = null;
								claAppGestionTache oTacheDestination = null;
								// The source's outgoing and the destination's incoming links are
								// refreshed only when both tasks load. One list is shared by both
								// routing refreshes, and the destination then propagates its
								// constraints.
								if (claAppGestionTache.Factory(ref _oPlanning, oTranscoDupliq[Conversions.ToInteger(oLien.PredecessorNode.get_DataField(COL_ID_TACHE))], ref oTacheSource, true))
									if (claAppGestionTache.Factory(ref _oPlanning, oTranscoDupliq[Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE))], ref oTacheDestination, true))
									{
										//Changement état des tâches
										oTacheSource.Actualise_LiensSortants();
										oTacheDestination.Actualise_LiensEntrants();
										//Actualisation de la gamme des tâches associées à la liaison
										var oListeGammes = new List<long>();
										oTacheSource.Actualise_Gamme(ref oListeGammes);
										oTacheDestination.Actualise_Gamme(ref oListeGammes);
										oTacheDestination.PropagerContraintes(false);
									}
							}
						}
					}

					//La dupliquée source
					foreach(VcLink oLien in oNode.OutgoingLinks)
					{
						// Mirror of the incoming pass, with this node as the source and its
						// successor as the destination.
						if (oTranscoDupliq.ContainsKey(Conversions.ToInteger(oLien.SuccessorNode.get_DataField(COL_ID_TACHE))) && oTranscoDupliq.ContainsKey(Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE))))
						{
							dsLien0.LIENRow oLienTest1 = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(oTranscoDupliq[Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE))], oTranscoDupliq[Conversions.ToInteger(oLien.SuccessorNode.get_DataField(COL_ID_TACHE))], TYPE_LIEN_FIN_DEBUT);
							dsLien0.LIENRow oLienTest2 = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE)), Conversions.ToInteger(oLien.SuccessorNode.get_DataField(COL_ID_TACHE)), TYPE_LIEN_FIN_DEBUT);
							if (oLienTest1 == null)
							{
								oLienTest1 = _oPlanning.dsLien.LIEN.InitNewRow(oTranscoDupliq[Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE))], oTranscoDupliq[Conversions.ToInteger(oLien.SuccessorNode.get_DataField(COL_ID_TACHE))], TYPE_LIEN_FIN_DEBUT);
								if (oLienTest2 != null)
									oLienTest1.DUREE_LIEN = oLienTest2.DUREE_LIEN;
								//Créer des nouveaux liens
								var oAction_lien = new claAppHistorique();
								oEnregistrement = oLienTest1;
								oAction_lien.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Lien, ref oEnregistrement);
								oLienTest1 = (dsLien0.LIENRow)oEnregistrement;

								_oPlanning.dsLien.LIEN.AddLIENRow(oLienTest1);

								if (!_oPlanning.Historique.Ajouter_Element(ref oAction_lien))
								{
									oAction_lien.Dispose();
									oAction_lien = null;
								}

								//Update des alertes des taches et des gammes
								claAppGestionTache oTacheSource = null;
								claAppGestionTache oTacheDestination = null;
								if (claAppGestionTache.Factory(ref _oPlanning, oTranscoDupliq[Conversions.ToInteger(oNode.get_DataField(COL_ID_TACHE))], ref oTacheSource, true))
									if (claAppGestionTache.Factory(ref _oPlanning, oTranscoDupliq[Conversions.ToInteger(oLien.SuccessorNode.get_DataField(COL_ID_TACHE))], ref oTacheDestination, true))
									{
										//Changement état des tâches
										oTacheSource.Actualise_LiensSortants();
										oTacheDestination.Actualise_LiensEntrants();
										//Actualisation de la gamme des tâches associées à la liaison
										var oListeGammes = new List<long>();
										oTacheSource.Actualise_Gamme(ref oListeGammes);
										oTacheDestination.Actualise_Gamme(ref oListeGammes);
										oTacheDestination.PropagerContraintes(false);
									}
							}
						}
					}

					nIndex += 1;
				}
			}

			// Forcer la méthode de gestion des travaux
			_oBag.Progression.ModifierProgression1((short) 90, _oBag.Local.GetText( Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2157", "Lissage du planning.", new string[] {}));
			// Planning is limited to the model task's resource only when shifting with a saved
			// task. A copy, or a run with no saved task, passes no resource code.
			try
			{
				if (p_dupliquer || oTacheModel == null)
				{
					_oPlanning.IndusTache_AutomatePlanification(ref oTacheModel, (string)null, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
				}
				else
				{
					_oPlanning.IndusTache_AutomatePlanification(ref oTacheModel, oTacheModel.COD_RESSOURCE, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
				}
			}
			catch (claException err)
			{
				// The Visual Basic error state is set for the handler and cleared at its end.
				ProjectData.SetProjectError(err);
				claException err1 = err;
				// Progress is stopped before the message box. Planning aid and timing are then
				// turned off and the planning menu is rebuilt.
				if (_oBag.Progression.Visible)
					_oBag.Progression.Stop();
				MessageBox.Show(this, err1.Message, "DirectPlanning : " + _oBag.Local.GetText( Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0184", "Erreur", new string[] {}), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				_oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
				_frmMain.Configuration_Menu_Planification();
				ProjectData.ClearProjectError();
			}

			//Retirer l'affichage du sablier
			this.Cursor = Cursors.Default;

			// Changer la date de début du diagramme
			if (DateTime.Compare(dateDebutMin, _obj_gantt.TimeScaleStart) < 0)
				if (_oFormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT)
					this.Xgantt_Changer_Dates_Planning(Conversions.ToDate(_oFormStatus.AffichageActif.DateDebutHorizon.ToShortDateString()), _obj_gantt.TimeScaleEnd);
				else
				{
					// Without a temporal filter, the start moves six months before the earliest
					// task. Example: earliest task 15 March, scale from 1 April, new start 15
					// September of the year before.
					Xgantt_Changer_Dates_Planning(dateDebutMin.AddMonths(-6), _obj_gantt.TimeScaleEnd);
				}

			// Changer la date de fin du diagramme
			if (DateTime.Compare(dateFinMax, _obj_gantt.TimeScaleEnd) > 0)
				if (_oFormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES)
					this.Xgantt_Changer_Dates_Planning(_obj_gantt.TimeScaleStart, Conversions.ToDate(_oFormStatus.AffichageActif.DateFinHorizon.ToShortDateString()));
				else
				{
					// Without a temporal filter, the end moves six months past the latest task
					// end. With the filter active, it goes to the horizon end instead.
					Xgantt_Changer_Dates_Planning(_obj_gantt.TimeScaleStart, dateFinMax.AddMonths(6));
				}

			_oBag.Progression.ModifierProgression1((short) 95, _oBag.Local.GetText( Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2130", "Actualisation du planning", new string[] {}));
			// Applies the collected change records to the main form's views before ordering is
			// marked invalid.
			_frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

			// Invalider l'ordonnancement du planning
			_frmMain.Planning_rendreInvalideOrdonnancement();

			// The resource window is refreshed only while it is open, using the ids of the tasks
			// currently selected.
			if (_frmRessource != null && !_frmRessource.IsDisposed)
			{
				var oListeIdTacheSelect = GetListeTacheSelectionnee();
				_frmRessource.Actualise_Grilles(ref oListeIdTacheSelect);
				oListeIdTacheSelect = null;
			}

			// Désélectionner les noeuds
			Action_SelectionnerTout(false);

			// Sélectionner les tâches traitées
			foreach (int nIdTache in oTranscoDupliq.Values)
			{
				// Processed tasks are found by their resulting ids, which are new ids for copies.
				// Only nodes that exist and pass Node_Valide are marked.
				VcNode oNodeTraite = _obj_gantt.GetNodeByID(nIdTache);
				if (oNodeTraite != null && Conversions.ToBoolean(Node_Valide(ref oNodeTraite)))
					Marquer_Noeud(ref oNodeTraite, true);
			}

			// Repositionner l'affichage de l'utilisateur
			Repositionne_Affichage();
			// Selects the first task, then publishes the new selection.
			f_Selection_Premiere_Tache_Node(true);
			Xgantt_Nouvelle_Selection_Nodes(true);

			// Unfreeze only when this call froze, before the quick and file menus are rebuilt.
			if (blnFormulaire_Geler_Item)
				_frmMain.Formulaire_Geler_Application(false, true);

			// Forcer le réaffichage des menus
			_frmMain.Configuration_Menu_Rapide();
			_frmMain.Configuration_Menu_Fichier();
		}

		/// <summary>
		/// Asks for a position, a date and a node, then moves the view to them. The node and the
		/// date are filled by reference.
		/// </summary>
		public void Repositionne_Affichage()
		{
			var dateAffichage = default(DateTime);
			VcNode oNodeAffichage = null;
			int nPosition;

			//forcer le déplacement
			nPosition = f_Donne_Position_Affichage(ref dateAffichage, ref oNodeAffichage);
			f_Positionne_Affichage(nPosition, dateAffichage, ref oNodeAffichage);
		}

		/// <summary>
		/// Selects or clears every node through the control, then marks each node's check column to
		/// match. The selection is published at the end.
		/// </summary>
		public void Action_SelectionnerTout(bool p_Selectionner)
		{
			bool blnFormulaire_Geler_Item = false;

			if ( ! _blnFormulaire_Geler)
			{
				blnFormulaire_Geler_Item = true;
				Formulaire_Geler_Application(true);
			}

			// Uses the form's own freeze rather than the main form's, which also drives the
			// progress display.
			VcNodeCollection col = _obj_gantt.NodeCollection;

			// Sélectionner ou désélectionner tous les noeuds
			if (p_Selectionner)
			{
				col.SelectNodes(VcSelectionType.stAll);
			}
			else
			{
				col.SelectNodes(VcSelectionType.stNone);
			}

			// Corriger la colonne afin de cocher les noeuds
			foreach (VcNode node in col)
			{
				// A foreach variable cannot be passed by reference, so each node is copied to a
				// local before the call.
				VcNode ho = node;
				Marquer_Noeud(ref ho, p_Selectionner);
			}

			if (blnFormulaire_Geler_Item)
				Formulaire_Geler_Application(false);

			Xgantt_Nouvelle_Selection_Nodes(true);
		}

		/// <summary>
		/// Does nothing when there is no current list. Otherwise each node is marked when its id
		/// appears in the list and unmarked when it does not. The list is scanned once per node.
		/// </summary>
		public void Action_SelectionnerListe()
		{
			if (!Information.IsNothing(_frmMain.Evidence.Liste_Courante))
			{
				// Désélectionner tous les noeuds
				_obj_gantt.NodeCollection.SelectNodes(VcSelectionType.stNone);

				foreach (VcNode node in _obj_gantt.NodeCollection)
				{
					VcNode ho = node;
					int nNode_id = Conversions.ToInteger(ho.ID);
					var Liste = _frmMain.Evidence.Liste_Courante.ToList().FindAll(x => x.Id_Tache == nNode_id);

					if (Liste.Count > 0)
						Marquer_Noeud(ref ho, true);
					else
					{
						Marquer_Noeud(ref ho, false);
					}
				}

				// Prendre en compte la nouvelle sélection
				Xgantt_Nouvelle_Selection_Nodes(true);
			}
		}

		/// <summary>
		/// Only the Gantt itself is frozen here. After the collection pass, a second pass marks the
		/// node found by id for each list entry.
		/// </summary>
		public void Action_EtendreSelection()
		{
			if (!Information.IsNothing(_frmMain.Evidence.Liste_Etendue))
			{
				VcNodeCollection col = _obj_gantt.NodeCollection;

				// Désélectionner tous les noeuds
				col.SelectNodes(VcSelectionType.stNone);

				Formulaire_Geler_Xgantt(true);

				// Cocher les lignes des noeuds sélectionnés
				foreach (VcNode node in col)
				{
					VcNode ho = node;
					int nNode_id = Conversions.ToInteger(ho.ID);
					var Liste = _frmMain.Evidence.Liste_Etendue.ToList().FindAll(x => x.Id_Tache == nNode_id);


					if (Liste.Count > 0)
					{
						Marquer_Noeud(ref ho, true);
					}
					else
					{
						Marquer_Noeud(ref ho, false);
					}
				}

				foreach (var item in _frmMain.Evidence.Liste_Etendue)
				{
					var oNodeEtendu = this.Gantt.GetNodeByID(item.Id_Tache);
					Marquer_Noeud(ref oNodeEtendu, true);
				}

				Formulaire_Geler_Xgantt(false);

				// Prendre en compte la nouvelle sélection
				Xgantt_Nouvelle_Selection_Nodes(true);
			}
		}

		/// <summary>
		/// Marks only the node with the given id and makes it current. When centring is asked, the
		/// time scale and the view are moved so the task shows, and the view scrolls to its
		/// resource group.
		/// </summary>
		public void Action_SelectionnerNoeud(int p_IdNoeud, bool p_Centrer, bool p_Affichepointeur = true)
		{
			// Data field indexes for start date, end date, main resource and extra resources.
			const short COL_DATE_DEBUT_TACHE = 2;
			const short COL_DATE_FIN_TACHE = 5;
			const short COL_RESSOURCE_TACHE = 7;
			const short COL_RESSOURCES_SUPPLE_TACHE = 63;

			VcNodeCollection col;
			VcNode oNodeSelect = null;
			bool blnFormulaire_Geler_Item = false;
			DateTime StartScale = default(DateTime);
			DateTime EndScale = default(DateTime);
			bool scrolled = false;

			if ( ! _blnFormulaire_Geler)
			{
				Formulaire_Geler_Application(true);
				blnFormulaire_Geler_Item = true;
			}

			col = _obj_gantt.NodeCollection;
			col.SelectNodes(VcSelectionType.stNone);

			foreach (VcNode node in col)
			{
				VcNode ho = node;

				// The node id is compared as a Double with the integer id.
				if (Conversions.ToDouble(ho.ID) == p_IdNoeud)
				{
					Marquer_Noeud(ref ho, true);
					oNodeSelect = ho;
				}
				else
				{
					Marquer_Noeud(ref ho, false);
				}
			}

			// Noeud non marqué
			VcNode oNode = _obj_gantt.GetNodeByID(p_IdNoeud);
			if (oNode != null)
			{
				Marquer_Noeud(ref oNode, true);
				oNodeSelect = oNode;
			}

			if (p_Centrer & (oNodeSelect != null))
			{
				// Affecter la date du noeud en milieu d'horizon s'il sort de l'écran
				DateTime MidTask = Xgantt_Get_DateMilieuTaches(Conversions.ToDate(oNodeSelect.get_DataField(COL_DATE_DEBUT_TACHE)), Conversions.ToDate(oNodeSelect.get_DataField(COL_DATE_FIN_TACHE)));
				if (DateTime.Compare(_obj_gantt.TimeScaleStart, MidTask) > 0)
					Xgantt_Changer_Dates_Planning(MidTask, _obj_gantt.TimeScaleEnd);
				if (DateTime.Compare(_obj_gantt.TimeScaleEnd, MidTask) < 0)
					Xgantt_Changer_Dates_Planning(_obj_gantt.TimeScaleStart, MidTask);

				// The task is centred when its end date falls before or after the visible dates.
				// Both checks use the end date.
				if (obj_gantt.GetCurrentViewDates(ref StartScale, ref EndScale))
				{
					if (Operators.ConditionalCompareObjectGreater(StartScale, oNodeSelect.get_DataField(COL_DATE_FIN_TACHE), true))
					{
						Xgantt_Centrer_sur_Tache(ref oNodeSelect);
						scrolled = true;
					}

					if (Operators.ConditionalCompareObjectLess(EndScale, oNodeSelect.get_DataField(COL_DATE_FIN_TACHE), true))
					{
						Xgantt_Centrer_sur_Tache(ref oNodeSelect);
						scrolled = true;
					}
				}


				// Recherche du groupement
				// Gestion de la sélection des taches dans les ressources secondaires
				VcGroup groupe = Xgantt_Recherche_Groupement(Conversions.ToString(oNodeSelect.get_DataField(COL_RESSOURCE_TACHE)));
				if ( ! Information.IsNothing(groupe))
				{
					VcGroup groupeAffichee = Xgantt_Recherche_Projection(ref groupe, Conversions.ToString(oNodeSelect.get_DataField(COL_RESSOURCES_SUPPLE_TACHE)));
					if ( ! Information.IsNothing(groupeAffichee) && ! scrolled)
						obj_gantt.ScrollToGroupLine(groupeAffichee, VcVerticalAlignment.vaDefault);
				}
				Repositionne_Affichage();
				if (p_Affichepointeur)
					Affiche_PointeurCentrage(ref oNodeSelect);
			}

			// Changer le noeud courant
			Xgantt_Changer_Node_Courant(oNodeSelect);
			Xgantt_Nouvelle_Selection_Nodes(true);

			// The browse menu is rebuilt before the form unfreezes.
			_frmMain.Configuration_Menu_Parcourir(false);

			if (blnFormulaire_Geler_Item)
				Formulaire_Geler_Application(false);
		}

	}
}
