/*
 * Applies user actions to tasks on the Gantt chart: locking, finishing, starting and marker edits.
 * Each action opens a history group, records each task's prior row before changing it, validates
 * and saves the task, and registers a claModifTache entry in _oPlanning.ColModifTache so later
 * refreshes know what to redraw. Changed rows are then either replanned in one batch through
 * IndusTache_AutomatePlanificationCollection or passed to MDI_Gantt_Aide_Planification. The
 * history group is then closed with Valider_Groupe and the main form's menus are rebuilt. The
 * node-based entry points freeze the form only if it is not already frozen, and they unfreeze only
 * what they froze.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DirectPlanning.ToolsCS;
using DirectPlanning.WinLayer.AppLayer;
using CalreVo.Kernel;
using static DirectPlanning.AppLayer.claAppGestionTache;
using static DirectPlanning.AppLayer.claAppPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My.Resources;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
		#region ######################  Gestion des verrous
		/// <summary>
		/// Works on the marked nodes (_NodeColMarked) and returns at once when there are none. Each
		/// node's task id is read from data field 0. Started tasks are skipped, and so are tasks
		/// already in the requested lock state. Rows saved successfully, plus the rows of any tasks
		/// the change affected, are gathered into objListeTache for a single replanning pass at the
		/// end.
		/// </summary>
		public void Action_Nodes_Bascule_Verrou(bool p_Verrouille)
		{
			{
				var withBlock = _NodeColMarked;
				if (withBlock == null)
					return;
				Collection objListeTache = new Collection();
				claAppGestionTache objGestionTache = null;
				// blnGele records whether this call did the freezing, so a caller that already
				// froze the form keeps it frozen after this method returns.
				bool blnGele = default;
				if (!_blnFormulaire_Geler)
				{
					Formulaire_Geler_Application(true);
					blnGele = true;
				}
				// ATTENTION : La boîte de dialogue de progression a déjà été ouverte dans barre tache ou frmeGanttRoot
				_oBag.Progression.Titre = _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2137", "Application des modifications");
				_oBag.Progression.ModifierProgression1(0, "Modification des tâches");
				claAppGestionHistorique histoGroupe = _oPlanning.Historique;
				List<long> lstSelection = GetListeTacheSelectionnee();
				// The history group opened here is closed by Valider_Groupe further down, and only
				// when at least one row was collected.
				histoGroupe.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2741", "Bascule du verrou d'une ou plusieurs tâche(s)"), (eTypeGroupeHistorique)0, (eTypeActionGroupeHistorique)0, GetDateGauche(), ref lstSelection);
				// Transfert des changements dans DP4
				foreach (VcNode objNode in withBlock)
				{
					claModifTache objModifTache;
					// Factory loads the task into objGestionTache, reusing that variable on each
					// pass. Tasks it cannot load are skipped silently.
					if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(objNode.get_DataField(0)), ref objGestionTache, true))
						if (!objGestionTache.Commencer)
							if (objGestionTache.Verrouiller != p_Verrouille)
							{
								claAppHistorique objHistorique;
								objHistorique = new claAppHistorique();
								DataRow oRowHisto = objGestionTache.Enregistrement;
								objHistorique.Initialiser((eTypeActionModification)2, (eTypeElementModification)1, ref oRowHisto);
								// When the history refuses the element, the element is disposed
								// here, since nothing else holds it.
								if (!(_oPlanning.Historique.Ajouter_Element(ref objHistorique)))
								{
									objHistorique.Dispose();
									objHistorique = null;
								}

								objGestionTache.Verrouiller = p_Verrouille;
								// The property is read back after assignment, because the setter
								// can refuse the change. In that case the user gets a message
								// naming the task's identifier and label and the last business
								// message.
								if (objGestionTache.Verrouiller == p_Verrouille)
								{
									int intIndex = -1;
									if (objGestionTache.Valider(ref intIndex))
									{
										if (objGestionTache.EnregistrerFull(true, true))
										{
											// The checked cast throws OverflowException for an
											// identifier above int.MaxValue instead of wrapping to
											// a negative id.
											objModifTache = new claModifTache(checked((int)objGestionTache.Identifiant));
											objModifTache.ModifierTout();
											_oPlanning.ColModifTache.Add(ref objModifTache);
											DataRow oRow;
											// il faut enregistrer de son enregistrement pour mettre a jour le gantt car il n'est pas recharger lors de la mise a jour du gantt
											// Mais aussi prendre en compte les lignes impacter par ce change et quitter d'etre verrouiller
											oRow = objGestionTache.Enregistrement;
											// The task's own row is needed because, as the comment
											// above says, the Gantt does not reload it on refresh.
											// Liste_Taches_Modifiees adds the rows of other tasks
											// whose dates moved because of the lock change.
											objListeTache.Add(oRow, null, null, null);
											if (objGestionTache.Liste_Taches_Modifiees != null)
											{
												foreach (DataRow dr in objGestionTache.Liste_Taches_Modifiees)
													objListeTache.Add(dr, null, null, null);
											}
										}
									}
								}
								else
								{
									MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#3272", "Tâche : %1 %2%/%3", System.Convert.ToString(objGestionTache.Identifiant), objGestionTache.Libelle, objGestionTache.Dernier_Message), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								}
							}
				}

				_oBag.Progression.ModifierProgression1(20, "Lissage du planning");
				if (objListeTache.Count > 0)
				{
					// Demander lissage du planning
					try
					{
						// Replanning runs with alert updates and history on, and with manual
						// activation off. A claException is shown to the user, and then planning
						// aid and calage are switched off so the plan is left in a consistent
						// non-automatic state.
						_oPlanning.IndusTache_AutomatePlanificationCollection(ref objListeTache, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non);
					}
					catch (claException ex)
					{
						{
							var withBlock1 = ex;
							MessageBox.Show(this, withBlock1.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						_oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
						ProjectData.ClearProjectError();
					}
					histoGroupe = _oPlanning.Historique;
					lstSelection = GetListeTacheSelectionnee();
					histoGroupe.Valider_Groupe(GetDateGauche(), ref lstSelection);
					_oBag.Progression.ModifierProgression1(50, "Actualisation des tâches");
					_frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
					_frmMain.Planning_rendreInvalideOrdonnancement();
					_frmMain.Configuration_Menu_Planification();

					// The count includes the impacted rows. For example, one locked task that
					// shifted two others gives a count of 3 and switches the ribbon to
					// multiple-selection mode.
					if (objListeTache.Count > 1)
					{
						_frmMain.Menu_Ruban_Selection_Tache_Unique(false);
						_frmMain.Menu_Ruban_Selection_Tache_Multiple(true);
					}
					else
					{
						_frmMain.Menu_Ruban_Selection_Tache_Unique(true);
					}

					_frmMain.Configuration_Menu_Rapide();
					_frmMain.Configuration_Menu_Fichier();
				}

				if (blnGele)
					Formulaire_Geler_Application(false);
			}
		}

		/// <summary>
		/// Collects the ids of the marked nodes from data field 0 and delegates to
		/// Action_Nodes_Bascule_Termine_List, wrapping the call in a freeze only if none is active.
		/// </summary>
		public void Action_Nodes_Bascule_Termine(bool p_Termine)
		{
			{
				var withBlock = _NodeColMarked;
				if (withBlock == null)
					return;
				bool blnGele = false;
				if (!_blnFormulaire_Geler)
				{
					Formulaire_Geler_Application(true);
					blnGele = true;
				}

				var objListeTacheSelect = new List<long>();
				foreach (VcNode objNode in withBlock)
					objListeTacheSelect.Add(Conversions.ToLong(objNode.get_DataField(0)));
				Action_Nodes_Bascule_Termine_List(objListeTacheSelect, p_Termine);
				if (blnGele)
					Formulaire_Geler_Application(false);
			}
		}

		/// <summary>
		/// Same shape as the finish toggle, but delegates to Action_Nodes_Commencer_List with the
		/// requested started state.
		/// </summary>
		public void Action_Nodes_Commencer_Taches(bool p_Commencer)
		{
			{
				var withBlock = _NodeColMarked;
				if (withBlock == null)
					return;
				bool blnGele = false;
				if (!_blnFormulaire_Geler)
				{
					Formulaire_Geler_Application(true);
					blnGele = true;
				}

				var objListeTacheSelect = new List<long>();
				foreach (VcNode objNode in withBlock)
					objListeTacheSelect.Add(Conversions.ToLong(objNode.get_DataField(0)));
				Action_Nodes_Commencer_List(objListeTacheSelect, p_Commencer);
				if (blnGele)
					Formulaire_Geler_Application(false);
			}
		}
		
		/// <summary>
		/// Marks every task in the main form's current evidence list as finished. If the evidence
		/// object or its list is null, an empty list is passed and no task changes. The evidence
		/// display is then refreshed whether or not anything changed.
		/// </summary>
		public void Action_Nodes_Bascule_Termine_Evidences()
		{
			var objListeTacheSelect = new List<long>();
			bool blnGele = false;
			
			if (!_blnFormulaire_Geler)
			{
				Formulaire_Geler_Application(true);
				blnGele = true;
			}
			
			if (_frmMain.Evidence != null && _frmMain.Evidence.Liste_Courante != null)
			{
				foreach (claItemEvidence pItem in _frmMain.Evidence.Liste_Courante)
				{
					objListeTacheSelect.Add(pItem.Id_Tache);
				}
			}
			
			Action_Nodes_Bascule_Termine_List(objListeTacheSelect, true);
			
			_frmMain.Evidence?.Actualise_Evidence(true);
				
			if (blnGele)
				Formulaire_Geler_Application(false);
		}

		/// <summary>
		/// For each id, the task is loaded and its prior row is recorded in history. Only tasks
		/// whose finished flag differs from p_Termine are changed, then validated, saved and
		/// registered. Refresh, history closing, menu rebuilding and link redrawing run only when
		/// at least one task changed.
		/// </summary>
		public void Action_Nodes_Bascule_Termine_List(List<long> p_List, bool p_Termine)
		{
			var blnModif = false;
			// intTermine is 100 or 0, but it is only used on the un-finish branch, where p_Termine
			// is false. There the progress is therefore reset to 0 after Non_Terminer.
			var intTermine = Conversions.ToInteger(Interaction.IIf(p_Termine, 100, 0));
			string strListeTermine = string.Empty;
			bool blnErreurValidation = false;
			claAppGestionTache objTache = null;
			VcNodeCollection objSelNodes;
            objSelNodes = _obj_gantt.NodeCollection;
            objSelNodes.SelectNodes((VcSelectionType)0);
			claAppGestionHistorique histoGroupe = _oPlanning.Historique;
			List<long> lstSelection = GetListeTacheSelectionnee();
			histoGroupe.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2742", "Bascule du mode terminer d'une ou plusieurs tâche(s)"), (eTypeGroupeHistorique)0, (eTypeActionGroupeHistorique)0, GetDateGauche(), ref lstSelection);

			// On marque les enregistrements à mettre à jour pour les recalculer en une seule fois
			List<long>.Enumerator enumTaches = p_List.GetEnumerator();
			while (enumTaches.MoveNext())
			{
				// The checked cast throws for ids above int.MaxValue. A task that Factory cannot
				// load is skipped without any history entry.
				int i = checked((int)enumTaches.Current);
				if (!claAppGestionTache.Factory(ref _oPlanning, i, ref objTache, true))
					continue;
				// Sauvegarder le fait qu'on modifie la tache
				claAppHistorique objHistorique;
				objHistorique = new claAppHistorique();
				DataRow oRowHisto = objTache.Enregistrement;
				objHistorique.Initialiser((eTypeActionModification)2, (eTypeElementModification)1, ref oRowHisto);
				// History is recorded before the state comparison below, so tasks already in the
				// requested state also get an entry in the group.
				if (!_oPlanning.Historique.Ajouter_Element(ref objHistorique))
				{
					objHistorique.Dispose();
					objHistorique = null;
				}
				
				if (objTache.Terminer != p_Termine)
				{
					if (p_Termine)
						objTache.Terminer = true;
					else
					{
						objTache.Non_Terminer();
						objTache.Etat_Avancement = checked((short)intTermine);
					}

					int intIndex = -1;
					// A save failure unloads the task and skips its registration. A validation
					// failure instead rolls the task back with Annuler and appends its id, ERP id
					// and message to strListeTermine, and the task is still registered below.
					if (objTache.Valider(ref intIndex))
					{
						if (!objTache.EnregistrerFull(true, true))
						{
							objTache.Decharger();
							continue;
						}
					}
					else // on a un element non valide
					{
						if (!blnErreurValidation)
						{
							// The header text is put in only on the first failure.
							// blnErreurValidation keeps later failures from adding it again.
							strListeTermine = _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#3829", "Les tâches suivantes n'ont pas été validées, veuillez vérifier l'origine des erreurs :%/");
							blnErreurValidation = true;
						}

						strListeTermine += _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#3830", "La tâche %1 (ID ERP : %2) : %3 %/", System.Convert.ToString(objTache.Identifiant), objTache.Identifiant_ERP, objTache.Dernier_Message);
						objTache.Annuler();
					}

					claModifTache objModifTache = new claModifTache(checked((int)objTache.Identifiant));
					objModifTache.ModifierTout();
					_oPlanning.ColModifTache.Add(ref objModifTache);

					blnModif = true;
				}
			}

			if (blnModif)
			{
				_frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

				Collection colTaches = null;
				// A null collection is passed by reference to the planning aid, unlike the start
				// toggle, which passes the rows it collected.
				_frmMain.MDI_Gantt_Aide_Planification(ref colTaches);

				histoGroupe = _oPlanning.Historique;
				lstSelection = GetListeTacheSelectionnee();
				histoGroupe.Valider_Groupe(GetDateGauche(), ref lstSelection);
				_frmMain.Configuration_Menu_Rapide();
				_frmMain.Configuration_Menu_Fichier();
				_frmMain.Configuration_Menu_Planification();

				// Connected links are redrawn either for the whole selection or only for the
				// current node, depending on _blnAfficheLienMultiple.
				if (_blnAfficheLienMultiple)
				{
					lstSelection = GetListeTacheSelectionnee();
					Liens_Afficher_Connexes_Taches(ref lstSelection);
				}
				else
					Liens_Afficher_Connexes_Tache(_NodeCurr);
			}
		}

		/// <summary>
		/// Toggles the started state for the listed ids, skipping finished tasks and tasks already
		/// in the requested state. When Valider fails, the save is skipped but the task is still
		/// registered and its row is collected. Only a failed save unloads the task and skips it.
		/// The collected rows are handed to the planning aid.
		/// </summary>
		public void Action_Nodes_Commencer_List(List<long> p_List, bool p_Commencer)
		{
			var blnModif = false;
			VcNodeCollection objSelNodes;
            objSelNodes = _obj_gantt.NodeCollection;
            objSelNodes.SelectNodes((VcSelectionType)0);
			claAppGestionTache objTache = null;
			Collection objListeTache = new Collection();
            claAppGestionHistorique histoGroupe = _oPlanning.Historique;
			List<long> lstSelection = GetListeTacheSelectionnee();
			histoGroupe.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2742", "Bascule du mode terminer d'une ou plusieurs tâche(s)"), (eTypeGroupeHistorique)0, (eTypeActionGroupeHistorique)0, GetDateGauche(), ref lstSelection);

			// On marque les enregistrements à mettre à jour pour les recalculer en une seule fois
			List<long>.Enumerator enumTaches = p_List.GetEnumerator();
			while (enumTaches.MoveNext())
			{
				// Ids above int.MaxValue make the checked cast throw. Tasks that cannot be loaded
				// are skipped before any history is written.
				int i = checked((int)enumTaches.Current);
				if (!claAppGestionTache.Factory(ref _oPlanning, i, ref objTache, true))
					continue;
				
				// Sauvegarder le fait qu'on modifie la tache
				claAppHistorique objHistorique;
				objHistorique = new claAppHistorique();
				DataRow oRowHisto = objTache.Enregistrement;
				objHistorique.Initialiser((eTypeActionModification)2, (eTypeElementModification)1, ref oRowHisto);
				if (!_oPlanning.Historique.Ajouter_Element(ref objHistorique))
				{
					objHistorique.Dispose();
					objHistorique = null;
				}
				
				if (!objTache.Terminer)
					if (objTache.Commencer != p_Commencer)
					{
						objTache.Commencer = p_Commencer;
						int intIndex = -1;
						if (objTache.Valider(ref intIndex))
							if (!objTache.EnregistrerFull(true, true))
							{
								objTache.Decharger();
								continue;
							}
						claModifTache objModifTache = new claModifTache(checked((int)objTache.Identifiant));
						objModifTache.ModifierTout();
						_oPlanning.ColModifTache.Add(ref objModifTache);
						objListeTache.Add(objTache.Enregistrement, null, null, null);
						blnModif = true;
					}
			}

			if (blnModif)
			{
				// Runs only when some task changed, so the history group opened above is closed
				// only in that case.
				_frmMain.MDI_Gantt_Aide_Planification(ref objListeTache);
                histoGroupe = _oPlanning.Historique;
				lstSelection = GetListeTacheSelectionnee();
				histoGroupe.Valider_Groupe(GetDateGauche(), ref lstSelection);
				_frmMain.Configuration_Menu_Rapide();
				_frmMain.Configuration_Menu_Fichier();
				_frmMain.Configuration_Menu_Planification();
				// redessiner la selection
				if (_blnAfficheLienMultiple)
				{
					lstSelection = GetListeTacheSelectionnee();
					Liens_Afficher_Connexes_Taches(ref lstSelection);
				}
				else
					Liens_Afficher_Connexes_Tache(_NodeCurr);
			}
		}
		#endregion

        #region ########################################## Fonctions marqueurs
        /// <summary>
        /// Edits marker p_NumMarqueur of the current task, and does nothing when there is no
        /// current task. Simple markers (TYPE_MARQUEUR 1) are toggled directly; other markers open
        /// frmDetailMarqueur as a dialog. The task's earliest dates are then recomputed, dependent
        /// children are shifted, and everything is validated before anything is saved. Finally the
        /// current task, its children and the tasks carried by the marker are replanned together.
        /// </summary>
        public void Action_Nodes_Modifier_Marqueur(short p_NumMarqueur, Form p_FormParent = null)
		{
			claAppGestionTache objGestionTache = null;
			claAppGestionTacheMarqueur objMarqueur;
			var objListeTache = new Collection();
			claModifTache objModifTache;
			eModeSaisie enumModeSaisie;
			claEtatMarqueur objMarqueurEtat;
			DataRow oRowHisto;
			int intIndex;
            if (_TacheCurr is null) return;
            bool blnModifAlerte = false;
			// If the task cannot be loaded, the last business message is shown and the method
			// stops before any history group exists.
			if (!claAppGestionTache.Factory(ref _oPlanning, _TacheCurr.ID_TACHE, ref objGestionTache, true))
			{
				MessageBox.Show(this, objGestionTache.Dernier_Message, "DirectPlanning 4");
				return;
			}
            // Charger le marqueur
            objMarqueur = objGestionTache.ColGestionMarqueurs.GetObjetGestionMarqueur(p_NumMarqueur);
			if (objMarqueur == null)
			{
				objGestionTache.Decharger();
				return;
			}
			claAppHistorique objHistorique;
            claAppGestionHistorique histoGroupe = _oPlanning.Historique;
			List<long> lstSelection = GetListeTacheSelectionnee();
			histoGroupe.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2204", "Modification d'un marqueur"), (eTypeGroupeHistorique)0, (eTypeActionGroupeHistorique)0, GetDateGauche(), ref lstSelection);
            objHistorique = new claAppHistorique();
			oRowHisto = objGestionTache.Enregistrement;
			objHistorique.Initialiser((eTypeActionModification)2, (eTypeElementModification)1, ref oRowHisto);
			if (!(_oPlanning.Historique.Ajouter_Element(ref objHistorique)))
			{
				objHistorique.Dispose();
				objHistorique = null;
			}

			objHistorique = new claAppHistorique();
			// The element type chosen depends on whether the marker is new: action 1 for a new
			// marker, action 2 for an existing one.
			if (objMarqueur.EstNouveau)
			{
				oRowHisto = objMarqueur.Enregistrement;
				objHistorique.Initialiser((eTypeActionModification)1, (eTypeElementModification)2, ref oRowHisto);
			}
			else
			{
				oRowHisto = objMarqueur.Enregistrement;
				objHistorique.Initialiser((eTypeActionModification)2, (eTypeElementModification)2, ref oRowHisto);
			}

			// Modification activation marqueur
			if (objMarqueur.ConfigMarqueur.Enregistrement.TYPE_MARQUEUR == 1)
			{
				// In simple entry mode, users whose access level is not 2 cannot toggle simple
				// markers. The group is closed and the task unloaded so no half-open state
				// remains.
				if ((_oPlanning.ModeSaisie == eModeSaisie.Simple) & (_oPlanning.Utilisateur_Courant.Niveau_Acces != 2))
				{
					histoGroupe.Valider_Groupe(GetDateGauche(), ref lstSelection);
					objGestionTache.Decharger();
					return;
				}
				objMarqueur.Basculer_Activation_Marqueur_Simple();
			}
			// Modification du marqueur étendu
			else
			{
				// The same restricted users may still open an active extended marker, but only in
				// consultation mode. For an inactive one they get nothing.
				if ((_oPlanning.ModeSaisie == eModeSaisie.Simple) & (_oPlanning.Utilisateur_Courant.Niveau_Acces != 2))
				{
					objMarqueurEtat = objMarqueur.GetEtatMarqueur();
					if (!objMarqueurEtat.Actif)
					{
						histoGroupe.Valider_Groupe(GetDateGauche(), ref lstSelection);
						objGestionTache.Decharger();
						return;
					}
					enumModeSaisie = eModeSaisie.Consultation;
				}
				else
				{
					enumModeSaisie = eModeSaisie.Modification;
				}
				frmAdvListeRoot objListeRoot = null;
				var objFormMarqueur = new frmDetailMarqueur(ref _oBag, ref _oPlanning, ref objListeRoot);
				objFormMarqueur.Formulaire_Configurer(enumModeSaisie, ref objGestionTache, p_NumMarqueur);
				if (p_FormParent == null)
					p_FormParent = this;
				// The dialog defaults to this form as owner. Any result other than OK unloads the
				// task and abandons the edit.
				if (objFormMarqueur.ShowDialog(p_FormParent) != DialogResult.OK)
				{
					objGestionTache.Decharger();
					return;
				}
			}

			// The start date is captured before the marker-driven recompute. If the start now
			// falls later than before (for example day 10 becomes day 12, so Compare is negative),
			// Reporter_Enfants shifts the children and returns their managers.
			DateTime dtmDebutTacheAvChg = objGestionTache.Date_Debut_Tache;
			var objColTache = new List<long>();
			var objListeGestionTacheEnfant = new List<claAppGestionTache>();
			
			objGestionTache.Calcul_Date_Plus_Tot_Marqueurs();
			
			// La date de démarrage est avancée...
			if (DateTime.Compare(dtmDebutTacheAvChg, objGestionTache.Date_Debut_Tache) < 0)
				objListeGestionTacheEnfant = objGestionTache.Reporter_Enfants(false, ref objColTache, -1, DateTime.MinValue);
			
			intIndex = -1;
			// Validation is all-or-nothing. If the task or any shifted child fails, the task and
			// every child are cancelled and the children unloaded before returning, so nothing has
			// been saved yet.
			if (!objGestionTache.Valider(ref intIndex))
			{
				objGestionTache.Annuler();
				foreach (claAppGestionTache objGestGant in objListeGestionTacheEnfant)
				{
					objGestGant.Annuler();
					objGestGant.Decharger();
				}
				return;
			}

			//****** Sauvergarde de toutes les tâches et de leur enfants
			if (objListeGestionTacheEnfant != null)
			{
				foreach (var objGestionTacheTemp in objListeGestionTacheEnfant)
				{
					intIndex = -1;
					if (!objGestionTacheTemp.Valider(ref intIndex))
					{
						objGestionTache.Annuler();
						foreach (var objGestionTacheAnnul in objListeGestionTacheEnfant)
						{
							objGestionTacheAnnul.Annuler();
							objGestionTacheAnnul.Decharger();
						}

						return;
					}
				}
			}

			objListeTache.Add(_TacheCurr, null, null, null);
			
			// The current task is saved first. If that save fails, the children are cancelled and
			// unloaded, so their shifted dates are never written.
			if (!(objGestionTache.Enregistrer()))  //Sauvegarder la tache courante
			{
				objGestionTache.Decharger();
				if (objListeGestionTacheEnfant != null)
				{
					foreach (claAppGestionTache objGestionTacheAnnul in objListeGestionTacheEnfant)
					{
						objGestionTacheAnnul.Annuler();
						objGestionTacheAnnul.Decharger();
					}
				}

				return;
			}

			if (objListeGestionTacheEnfant != null)
			{
				foreach (claAppGestionTache objGestionTacheTemp in objListeGestionTacheEnfant)
				{
					objGestionTacheTemp.Enregistrer();
				}
			}
			//****** Sauvergarde de toutes les tâches et de leur enfants
			
			// Ajouter dans la liste des modifs à rafraichir
			objModifTache = new claModifTache((int)_TacheCurr.ID_TACHE);
			objModifTache.ModifDates = true;
			objModifTache.ModifMarqueur = true;
			objModifTache.ModifAlerte = true;
			_oPlanning.ColModifTache.Add(ref objModifTache);
			if (objListeGestionTacheEnfant != null)
			{
				foreach (var objGestionTacheTemp in objListeGestionTacheEnfant)
				{
					objModifTache = new claModifTache(checked((int)objGestionTacheTemp.Identifiant));
					objModifTache.ModifDates = true;
					objModifTache.ModifAlerte = true;
					_oPlanning.ColModifTache.Add(ref objModifTache);
					objListeTache.Add(objGestionTacheTemp.Enregistrement, null, null, null);
				}
			}

			objListeTache.Add(_TacheCurr, null, null, null);	//marquer la tache courante comme recalculable

			// marquer les taches portées par ce marqueur comme recalculable
			//****************************************************************
			if (objGestionTache.ColGestionMarqueurs.tab_Taches_Portee != null)
			{
				// The tasks carried by this marker are flagged for marker and alert refresh and
				// added to the replanning collection. Deleted rows are skipped, because reading
				// ID_TACHE from a deleted DataRow throws.
				dsTache1.TACHERow[] arrTachesPortee = objGestionTache.ColGestionMarqueurs.tab_Taches_Portee;
				int j = 0;
				
				while (j < arrTachesPortee.Length)
				{
					var oRow = arrTachesPortee[j];
					if (oRow.RowState != DataRowState.Deleted)
					{
						objModifTache = new claModifTache(oRow.ID_TACHE);
						objModifTache.ModifMarqueur = true;
						objModifTache.ModifAlerte = true;
						_oPlanning.ColModifTache.Add(ref objModifTache);
						objListeTache.Add(oRow, null, null, null);
					}

					j = checked(j + 1);
				}
			}
			//****************************************************************

			//libérer chaque tache
			if (objListeGestionTacheEnfant != null)
			{
				// Children are unloaded only after their rows have been added to objListeTache
				// above.
				foreach (var objGestionTacheTemp in objListeGestionTacheEnfant)
				{
					objGestionTacheTemp.Decharger();
				}
			}

			// The collection always holds at least the current task at this point, so replanning
			// runs on every path that reaches here. A claException shows the error, switches
			// planning aid and calage off, and rebuilds the planning menu.
			if (objListeTache.Count > 0)
			{
				// lissage du planning
				try
				{
					_oPlanning.IndusTache_AutomatePlanificationCollection(ref objListeTache, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non);
				}
				catch (claException ex) // erreur
				{
					{
						var withBlock = ex;
						MessageBox.Show(this, withBlock.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					_oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
					_frmMain.Configuration_Menu_Planification();
					ProjectData.ClearProjectError();
				}

				_frmMain.Planning_rendreInvalideOrdonnancement();
			}

			histoGroupe = _oPlanning.Historique;
			lstSelection = GetListeTacheSelectionnee();
			histoGroupe.Valider_Groupe(GetDateGauche(), ref lstSelection);

			_frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(true, true, true);
			
			// Repositionner l'affichage seulement si la date de cette tâche n'est pas affichée
			if (claAppGestionTache.Factory(ref _oPlanning, _TacheCurr.ID_TACHE, ref objGestionTache, true))
				if (DateTime.Compare(objGestionTache.Date_Debut_Tache, GetDateDroite()) > 0 || DateTime.Compare(objGestionTache.GetDateContrainte(eTypeContrainte.P, -1), GetDateDroite()) > 0)
					blnModifAlerte = true;
				else if (DateTime.Compare(objGestionTache.Date_Debut_Tache, GetDateGauche()) < 0 || DateTime.Compare(objGestionTache.GetDateContrainte(eTypeContrainte.P, -1), new DateTime(1899, 12, 31)) != 0 && DateTime.Compare(objGestionTache.GetDateContrainte(eTypeContrainte.P, -1), GetDateGauche()) < 0)
					blnModifAlerte = true;

			if (blnModifAlerte)
				Repositionne_Affichage();
			_frmMain.Configuration_Menu_Rapide();
			_frmMain.Configuration_Menu_Fichier();
			_frmMain.Configuration_Menu_Planification();
			// The node selection is restored last, after the menus are rebuilt, so the Gantt
			// reflects the refreshed tasks.
			Xgantt_Nouvelle_Selection_Nodes(true);
		}
		#endregion
    }
}
