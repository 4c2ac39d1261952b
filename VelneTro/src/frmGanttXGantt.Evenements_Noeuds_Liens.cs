/*
 * Handles the Gantt form's interactive events: the scale popup menu for the scheduling date and
 * navigation, and the XGantt events for nodes, links and empty diagram space. Single-node actions
 * are tracked through shared fields: the current node, the ordered list of clicked node ids and
 * the current group, all of which the popup menus rely on. Multi-node moves and creations are
 * counted across repeated control events. A move batch hands off to a timer once its count reaches
 * the selection size. A creation batch is finalized in the created event once every marked node
 * has been seen. Link creation and link deletion both invalidate the current scheduling through
 * the main form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NETRONIC.XGantt;
using CalreVo.Kernel;
using VcLocation = NETRONIC.XGantt.VcLocation;
using System.Runtime.InteropServices;
using DirectPlanning;
using DirectPlanning.AppLayer;
using System.Windows.Input;

namespace VelneTro
{
	public partial class frmGanttXGantt : frmMDIRoot
	{
		#region "Echelle"

		#region "ORDONNANCEMENT"

		/// <summary>
		/// Uses the date of the "LigneGuide" date line as the new scheduling date, passing false
		/// for p_Debut.
		/// </summary>
		private void pop_Echelle_FinOrdo_Click(System.Object sender, System.EventArgs e)
		{
			DateTime d = obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Date;

			Change_Date_Ordonnancement(d, false);
		}


		/// <summary>
		/// Invalidates scheduling on the main form first; the rest runs only when scheduling is
		/// active. On success, the four limit date lines are reset from the planning object,
		/// modified tasks and the planning menu are refreshed, and the view scrolls so p_Date is at
		/// the left edge.
		/// </summary>
		public void Change_Date_Ordonnancement(DateTime p_Date, bool p_Debut)
		{
			_frmMain.Planning_rendreInvalideOrdonnancement();
			if (_oPlanning.OrdonnancementActif())
			{
				bool blnGelerAppli = false;

				// Freezes the application only if it is not already frozen, and records that this
				// call did it. That way only the caller who froze it will unfreeze it.
				if (!_blnFormulaire_Geler)
				{
					Formulaire_Geler_Application(true);
					blnGelerAppli = true;
				}
				else
				{
					double valeur = _oBag.Progression.Valeur_Courante1;
				}

				// The date lines are only moved when the planning object accepts the change; on
				// refusal, only the freeze taken here is undone.
				if (_oPlanning.IndusTache_ChangeDatesOrdonnancement(p_Date, p_Debut))
				{
					// The lines are read back from the planning object rather than set to p_Date,
					// so they show the dates the planning actually kept.
					obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date = _oPlanning.IndusTache_GetDatesOrdonnancement(true);
					obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo").Date = _oPlanning.IndusTache_GetDatesOrdonnancement(false);
					obj_gantt.DateLineCollection.DateLineByName("LigneLimitePlanif").Date = _oPlanning.IndusTache_GetDatesPlanification(true);
					obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinPlanif").Date = _oPlanning.IndusTache_GetDatesPlanification(false);
					_frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true);
					_frmMain.Configuration_Menu_Planification();
					obj_gantt.ScrollToDate(p_Date, VcHorizontalAlignment.vcHorizontalAlignmentLeft);
					Refresh();
					// Unfreezes only if this call froze the application, leaving an outer freeze
					// in place.
					if (blnGelerAppli)
					{
						_oBag.Progression.Stop();
						Formulaire_Geler_Application(false);
					}
				}
				else
				{
					if (blnGelerAppli)
					{
						_oBag.Progression.Stop();
						Formulaire_Geler_Application(false);
					}
				}
			}
		}


		/// <summary>
		/// Runs only when the dates form returns true. It then refreshes modified tasks and the
		/// planning menu and scrolls to the "LigneLimiteOrdo" date.
		/// </summary>
		private void pop_Echelle_Editer_Click(System.Object sender, System.EventArgs e)
		{
			if (Action_Afficher_Formulaire_Dates())
			{
				DateTime d3 = obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Date;

				DateTime d = obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date;

				obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date = d;

				_frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true);
				_frmMain.Configuration_Menu_Planification();
				obj_gantt.ScrollToDate(d, VcHorizontalAlignment.vcHorizontalAlignmentLeft);
				Refresh();
			}
		}

		#endregion

		private void pop_Echelle_Aller_Click(object sender, EventArgs e)
		{
			_frmMain.Aller_UneDate();
		}

		private void pop_Echelle_AllerDateJour_Click(object sender, EventArgs e)
		{
			Action_Aller(eNavigationXgantt.AujourdHui);
		}

		private void pop_Echelle_AllerFinPlanif_Click(System.Object sender, System.EventArgs e)
		{
			Action_Aller(eNavigationXgantt.FinPlanning);
		}

		private void pop_Echelle_AllerDebutPlanif_Click(System.Object sender, System.EventArgs e)
		{
			Action_Aller(eNavigationXgantt.DebutPlanning);
		}
		#endregion


		#region "Evénements XGantt"

		/// <summary>
		/// Marks the Return key as handled so the control does no further processing of it.
		/// </summary>
		private void obj_gantt_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// On a left click with the modifier state not exactly Ctrl and not exactly Shift, the node
		/// under the cursor becomes _NodeCurr. _blnMousedown is set for every button.
		/// </summary>
		private void obj_gantt_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (System.Windows.Forms.Control.ModifierKeys != System.Windows.Forms.Keys.Control)
				{
					if (System.Windows.Forms.Control.ModifierKeys != System.Windows.Forms.Keys.Shift)
					{
						object Sender = null;
						VcObjectType ObjectType = 0;
						// IdentifyObjectAt fills Sender and ObjectType by reference; the node is
						// fetched again by its ID through Gantt.
						if (Gantt.IdentifyObjectAt(e.X, e.Y, ref Sender, ref ObjectType))
						{
							if (ObjectType == VcObjectType.vcObjectTypeNode)
							{
								_NodeCurr = Gantt.GetNodeByID(((VcNode)Sender).ID);
							}
						}
					}
				}
			}
			_blnMousedown = true;
		}
		/// <summary>
		/// Gives focus to the main form whenever the mouse enters the chart, if the main form
		/// exists.
		/// </summary>
		private void obj_gantt_MouseEnter(object sender, EventArgs e)
		{
			if (_frmMain != null)
			{
				_frmMain.SetFocus();
			}
		}

		/// <summary>
		/// Updates the selection, then keeps _NodeOrder as the list of node ids in click order. A
		/// node that is already marked has its id removed; otherwise its id is appended. Any
		/// exception is swallowed, so the click is not reported.
		/// </summary>
		private void obj_gantt_VcNodeLeftClicking(System.Object sender, NETRONIC.XGantt.VcNodeClickingEventArgs e)
		{
			try
			{
				Xgantt_After_Clic_Tache(e.Node);

				if (e.Node.Marked)
				{
					// Breaks right after Remove, because modifying the list and continuing the
					// foreach would throw.
					foreach (int idTache in _NodeOrder)
					{
						var node = obj_gantt.GetNodeByID(idTache);
						if (Node_Valide(node) && node.ID == e.Node.ID)
						{
							_NodeOrder.Remove(idTache);
							break;
						}
					}
				}
				else
				{
					_NodeOrder.Add(int.Parse(e.Node.ID));
				}

				// Continue is returned when there is no current node or its AllData holds only
				// semicolons and spaces. For example, ";; ;" becomes an empty string, length 0.
				// Otherwise Done is returned.
				if (_NodeCurr == null || _NodeCurr.AllData.ToString().Replace(";", "").Trim().Length == 0)
				{
					e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
				}
				else
				{
					e.ReturnStatus = VcReturnStatus.vcReturnStatusDone;
				}

				// Resets the move counter so the next drag starts counting from zero.
				_NodeModifying_cptNode1 = 0;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Marks the double-clicked node and opens its detail view while the application is frozen.
		/// It then returns Continue and takes back focus.
		/// </summary>
		void obj_Gantt_VcNodeLeftDoubleClicking(object sender, VcNodeClickingEventArgs eventArgs)
		{
			long lngID = long.Parse(eventArgs.Node.ID);
			VcNode node = Gantt.GetNodeByID(lngID);
			if (Node_Valide(node))
			{
				Marquer_Noeud(node, true);
			}
			_frmMain.Formulaire_Geler_Application(true);
			Action_Nodes_Detail(long.Parse(eventArgs.Node.ID));
			_frmMain.Formulaire_Geler_Application(false);
			eventArgs.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
			Focus();
		}
		/// <summary>
		/// Records the click point and the node's group context, updates the current node and the
		/// filtered selection, then configures and shows the task popup menu.
		/// </summary>
		void obj_Gantt_VcNodeRightClicking(object sender, VcNodeClickingEventArgs eventArgs)
		{
			try
			{
				if (eventArgs == null)
					return;

				if (eventArgs.Node == null)
					return;
				// Stop is set before the outside-location check, so it also applies when the click
				// is outside the node.
				eventArgs.ReturnStatus = VcReturnStatus.vcReturnStatusStop;
				if (eventArgs.Location == VcLocation.vcLocationOutside)
					return;

				// memoriser coordonnées souris comme point de menu popup courant
				_DiagramClicPoint = new Point(eventArgs.X, eventArgs.Y);

				// memoriser aussi les groupes de la tache
				_GroupLevelCurr = -1;
				// Group fields are reset first. A node without a super group keeps level -1 and
				// empty names, and the case is logged.
				_GroupNameCurr = "";
				_SuperGroupNameCurr = "";
				if (eventArgs.Node.SuperGroup != null)
				{
					_GroupNameCurr = eventArgs.Node.SuperGroup.ID;
					_GroupCurr = eventArgs.Node.SuperGroup;
					// The super group's own super group supplies the second name stored for the
					// popup menus.
					_SuperGroupNameCurr = eventArgs.Node.SuperGroup.SuperGroup.ID;
					_GroupLevelCurr = eventArgs.Node.SuperGroup.GroupingLevel;
				}
				else
				{
					_oBag.AjouterJournal("obj_Gantt_VcNodeRightClicking : Pas de groupe");
				}

				// changer node courant si tache non encore selectionnee ou si change node courant
				if (eventArgs.Node.Marked == false || _NodeColMarked == null)
				{
					// An unmarked node, or an empty marked collection, starts a new selection.
					// Otherwise, a different already-selected node only becomes the current one.
					Xgantt_Clic_Tache(eventArgs.Node);
				}
				else if ((_NodeCurr == null) || (long_DataField(_NodeCurr, NODE_ID) != long_DataField(eventArgs.Node, NODE_ID)))
				{
					// changer node courant selectionné existant
					Xgantt_Changer_Node_Courant(eventArgs.Node);
				}

				#region SELECTION des noeuds et theme
				// The selection is rebuilt, then nodes are selected by filter. The resulting count
				// decides whether the ribbon menu is set up for several tasks.
				Xgantt_Nouvelle_Selection_Nodes(true);
				var sysnodes = Gantt.NodeCollection;
				sysnodes.SelectNodes(VcSelectionType.vcSelectionTypeAccordingToFilter);
				#endregion

				// configurer les menus popups
				MenusPopup_Tache_Configurer();

				// configurer les menus Ribbon
				MenusRibbonsDeplacerVers_Configurer(popr_Tache, sysnodes.Count > 1);

				// ouverture et stockage position du menu
				Point point = new Point(eventArgs.X, eventArgs.Y);
				_DiagramClicPoint = point;
				// Keeps the menu inside the chart's right edge. For example, with Right 800, X 700
				// and width 200, 900 exceeds 800, so X becomes 590.
				if (Gantt.Right < (point.X + popr_Tache.Width))
				{
					point.X = Gantt.Right - popr_Tache.Width - 10;
				}
				popr_Tache.Show(this, point);

			}
			catch (System.Exception ex)
			{
				_oBag.AjouterJournal("obj_Gantt_VcNodeRightClicking : " + ex.Message, eCodeTrace.Erreur);
			}
		}

		/// <summary>
		/// Raised once per moved node. It does nothing while the form is frozen, while a move is
		/// being cancelled, or in consultation mode. Otherwise it asks the main form to configure
		/// the move. Once every selected node has reported, it starts _timer so the move executes
		/// once for the whole drag.
		/// </summary>
		private void obj_gantt_VcNodeModifying(object sender, VcNodeModifyingEventArgs e)
		{
			try
			{
				bool oldIsReport = false;
				bool newIsReport = false;
				e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;

				if (_blnFormulaire_Geler || _blnAnnulerDeplacement == true)
				{
					return;
				}


				if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
				{
					return;
				}

				e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;


				// Projection codes ending in " [*]" carry a flag. The suffix is removed and the
				// flag is passed separately; for example, "ABC [*]" gives code "ABC" with the flag
				// true.
				string oldProjCode = f_getCodeProjectionbyProjectionID((string)e.OldNode.get_DataField(NODE_COD_PROJECTION_ID));
				string newProjCode = f_getCodeProjectionbyProjectionID((string)e.Node.get_DataField(NODE_COD_PROJECTION_ID));

				if (e.OldNode != null && oldProjCode.ToString().EndsWith(" [*]"))
				{
					oldIsReport = true;
					oldProjCode = oldProjCode.Replace(" [*]", "");
				}
				if (newProjCode.ToString().EndsWith(" [*]"))
				{
					newIsReport = true;
					newProjCode = newProjCode.Replace(" [*]", "");
				}

				// The number of selected nodes is the number of modifying events expected for this
				// drag.
				int nbNodeSelect = obj_gantt.NodeCollection.SelectNodes(VcSelectionType.vcSelectionTypeAccordingToFilter);

				DateTime dtDate = date_DataField(e.Node, NODE_DATE_DEBUT_TACHE);
				// Looks for a task already placed at the new start date on the target projection.
				// Its identifier is passed as the target, or -1 when there is none.
				claAppGestionTache taskCible = DirectPlanning.claAppGestionRessource.Tache_A_Date(_oPlanning, newProjCode, dtDate, newIsReport);

				long idTacheCible = -1;
				if (taskCible != null)
				{
					idTacheCible = taskCible.Identifiant;
				}

				// Ctrl and Alt are read from the live modifier state at the moment of the event.
				bool bool_Deplacement_Realise = _frmMain.Configure_Deplacement(long.Parse(e.Node.ID), oldProjCode, oldIsReport, newProjCode, newIsReport, ctrlEnfants: (Control.ModifierKeys & Keys.Control) == Keys.Control, ALT: (Control.ModifierKeys & Keys.Alt) == Keys.Alt, idTacheCible: idTacheCible, newDateDebut: dtDate, old_Type: int_DataField(e.OldNode, NODE_DUREE_TACHE), new_Type: int_DataField(e.Node, NODE_DUREE_TACHE));

				if (!bool_Deplacement_Realise)
				{
					e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
					// le deplacement n'a pas pu aboutir
					return;
				}

				// A change in the duration field counts as a single-node edit, so only one event
				// is awaited.
				if (int_DataField(e.OldNode, NODE_DUREE_TACHE) != int_DataField(e.Node, NODE_DUREE_TACHE))
				{
					nbNodeSelect = 1;
				}

				_NodeModifying_cptNode1 = _NodeModifying_cptNode1 + 1;

				// With 3 nodes selected, the third event brings the counter to 3, resets it and
				// starts the timer.
				if (_NodeModifying_cptNode1 == nbNodeSelect)
				{
					_NodeModifying_cptNode1 = 0;

					_timer.Start();
				}
			}
			catch
			{
				e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
				// le deplacement n'a pas pu aboutir
			}
		}

		/// <summary>
		/// Stops the timer first so the move runs only once. It then executes the move for the
		/// current node's id, or -1 when there is none.
		/// </summary>
		void f_Timer_Deplacement(object sender, EventArgs arg)
		{
			_timer.Stop();
			if (_NodeCurr == null)
			{
				_frmMain.ExecuteDeplacement(-1);
			}
			else
			{
				_frmMain.ExecuteDeplacement(int.Parse(_NodeCurr.ID));
			}

		}

		/// <summary>
		/// Raised once per node being created. The first event of a batch clears the list of added
		/// tasks and sets the total to the number of marked nodes. A history group is opened if
		/// none is running. Each node is then added through Action_Node_Ajouter, and its returned
		/// id is collected for VcNodeCreated.
		/// </summary>
		private void obj_gantt_VcNodeCreating(object sender, VcNodeCreatingEventArgs e)
		{
			try
			{
				// A pending Ctrl flag consumes this event and is cleared, so only one creation is
				// skipped.
				if (_controlKeyPressed)
				{
					e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
					_controlKeyPressed = false;
					return;
				}
				int intModeAffichage = 0;
				bool blnFirst = false;
				string strProjectionID = string.Empty;
				if (_NodeCreating_cptNodeTotal == 0)
				{
					_tabTacheAjoutee.Clear();
					_NodeCreating_cptNode2 = 0;
					_NodeCreating_cptNodeTotal = _NodeColMarked.Count;
				}
				// demarrer Groupe dans l'historique
				if (!_oPlanning.Historique.Groupe_En_Cours)
				{
					// blnFirst records that this call opened the history group, so only this call
					// validates it.
					_oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#2150", "Ajout d'une tâche"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), GetListeTacheSelectionnee());
					blnFirst = true;
				}

				// verifier que les projections sont OK
				if (CalreVo.Kernel.DatasetTools.GetRowCount(_oPlanning.dsRessource.RESSOURCE) <= 0)
				{
					// With no resource rows, creation is refused and the node's temporary group
					// and its parent group are hidden.
					e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
					// supprimer le groupe temporaire
					if (e.Node.SuperGroup != null)
					{
						VcGroup groupe = e.Node.SuperGroup;
						groupe.Visible = false;
						if (groupe.SuperGroup != null)
						{
							groupe.SuperGroup.Visible = false;
						}
					}
					if (blnFirst)
						_oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
					return;
				}


				// A node whose group is missing or has no name is treated the same way: creation
				// is refused and the temporary group is hidden.
				if (!(e.Node.SuperGroup != null && !string.IsNullOrEmpty(e.Node.SuperGroup.Name)))
				{
					e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
					// supprimer le groupe temporaire
					VcGroup groupe = e.Node.SuperGroup;
					groupe.Visible = false;
					if (groupe.SuperGroup != null)
					{
						groupe.SuperGroup.Visible = false;
					}
					if (blnFirst)
						_oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
					return;
				}

				if (e.Node.SuperGroup != null)
				{
					strProjectionID = e.Node.SuperGroup.ID;

				}

				intModeAffichage = _frmMain.GetModeAffichage();

				// *** AJOUT D'UNE TACHE ***

				try
				{

					string strResCode = string.Empty;
					// The resource code is resolved only for a single-node batch. Otherwise it
					// stays empty.
					if (_NodeCreating_cptNodeTotal == 1)
					{
						string strRessources = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.FindByID_MODE_AFFICHAGE(intModeAffichage).ZONE_PROJECTION;
						strProjectionID = (string)e.Node.get_DataField(NODE_COD_PROJECTION_ID);
						var zone = new claZoneDonnee(strRessources);
						_oAppDonnee.GetCode_ByZone(zone, strProjectionID);
						// The code is looked up in the resources only when the display mode's
						// projection zone is of type RESSOURCE.
						if (zone.TypeDonnee == "RESSOURCE")
						{
							dsRessource0.RESSOURCERow rRes = claAppGestionRessource.getRecord(_oPlanning, strProjectionID);
							if (!(rRes == null))
							{
								strResCode = rRes.COD_RESSOURCE;
							}
						}
					}


					int IntRetour = -1;

					bool blnAPlanifier = false;
					// A group name ending in " [*]" makes the new task one to be planned.
					if (e.Node.SuperGroup.Name.EndsWith(" [*]"))
					{
						blnAPlanifier = true;
					}

					claAppGestionTache taskCreated = new claAppGestionTache(_oBag, _oPlanning);
					if (Action_Node_Ajouter(strResCode, blnAPlanifier, ref IntRetour, default(DateTime), long.Parse(e.Node.ID)))
					{
						e.ReturnStatus = VcReturnStatus.vcReturnStatusDone;
					}
					else
					{
						e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
						// On failure, all creation counters are reset so the next creation starts
						// a new batch.
						_NodeCreating_cptNodeTotal = 0;
						_NodeCreating_cptNode2 = 0;
						_NodeCreating_cptNode1 = 0;
					}

					// Only a valid returned id is kept for re-marking and planning. It also
					// advances the move counter.
					if (IntRetour != -1)
					{
						_tabTacheAjoutee.Add(IntRetour);
						_NodeModifying_cptNode1 = _NodeModifying_cptNode1 + 1;
					}

					_frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true);


					// *** fin d'historique et réinitialisation des menus

					if (blnFirst)
					{
						_oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
						_frmMain.Configuration_Menu_Edition();
						_frmMain.Configuration_Menu_Rapide();
					}
				}
				catch (System.Exception exc)
				{
					e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
					// On cree pas le noeud
					MessageBox.Show(this, exc.Message, _oBag.Local.GetText(0, "_#0616", "Erreur création de tâche"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (System.Exception ex)
			{
				_oBag.AjouterJournal("obj_gantt_VcNodeCreating : " + ex.Message, eCodeTrace.Erreur);
			}
		}


		/// <summary>
		/// Holds the target node in _NodeAjouter only for the duration of the main form call. It
		/// passes the batch total, and whether a node id above zero was given.
		/// </summary>
		public bool Action_Node_Ajouter([Optional, DefaultParameterValue("")] string p_CodeRessource, [Optional, DefaultParameterValue(false)] bool p_blnAPlanifier, [Optional, DefaultParameterValue(-1)] ref int p_IntRetour, DateTime p_Date = default(DateTime), long p_idTache = -1)
		{
			_NodeAjouter = Gantt.GetNodeByID(p_idTache);
			var retour = _frmMain.Action_Node_Ajouter(p_CodeRessource, p_blnAPlanifier, ref p_IntRetour, p_Date, _NodeCreating_cptNodeTotal, p_idTache > 0);
			_NodeAjouter = null;
			return retour;
		}

		/// <summary>
		/// Counts created nodes. On the last event, when the count matches the batch total, it
		/// clears the selection and re-marks the added tasks. It then runs the planning automaton
		/// and closes the history group. Finally, it refreshes the menus and resets the batch
		/// state.
		/// </summary>
		private void obj_gantt_VcNodeCreated(object sender, VcNodeCreatedEventArgs e)
		{
			_NodeCreating_cptNode2 = _NodeCreating_cptNode2 + 1;
			if (e.IsLast)
			{

				if (_NodeCreating_cptNodeTotal == _NodeCreating_cptNode2)
				{
					// on désélectionne tout
					_NodeCurr = null;
					_TacheCurr = null;
					Action_SelectionnerTout(false);

					// on remet en surbrillance
					foreach (int noeud in _tabTacheAjoutee)
					{
						Marquer_Noeud(obj_gantt.GetNodeByID(noeud), true);
					}

					// The history group is validated when at least one task was added; otherwise
					// it is cancelled.
					if (_tabTacheAjoutee.Count > 0)
					{
						try
						{
							// The automaton runs with null for both task arguments; alert update,
							// history and manual activation are on, and the locked-task check is
							// off.
							_oPlanning.IndusTache_AutomatePlanification(null, null, ClaAppPlanning.ePlanif_MajAlertes.Oui,
								ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Oui,
								ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
						}
						catch (claException exc)
						{
							// stopper la progression se elle a ete détectée
							if (_oBag.Progression.Visible)
								_oBag.Progression.Stop();

							MessageBox.Show(this, exc.Message, "DirectPlanning : " + _oBag.Local.GetText(0, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

							_oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
							_frmMain.Configuration_Menu_Planification();
							return;
						}


						Repositionne_Affichage();
						_oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
					}

					else
					{
						_oPlanning.Historique.Annuler_Groupe();
					}
					_frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true);
					_frmMain.Configuration_Menu_Rapide();
					_frmMain.Configuration_Menu_Planification();
					_tabTacheAjoutee.Clear();
					_NodeCreating_cptNode2 = 0;
					_NodeCreating_cptNode1 = 0;
					_NodeCreating_cptNodeTotal = 0;
				}

			}
		}

		/// <summary>
		/// Node deletion is always allowed to continue.
		/// </summary>
		private void obj_gantt_VcNodeDeleting(System.Object sender, NETRONIC.XGantt.VcNodeDeletingEventArgs e)
		{
			e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
		}
		#endregion

		#region "Liens"

		/// <summary>
		/// Opens link details only when exactly one link was double-clicked.
		/// </summary>
		private void obj_Gantt_VcLinksLeftDoubleClicking(object sender, VcLinksClickingEventArgs e)
		{
			if (e.LinkCollection.Count == 1)
			{
				Action_Liens_Detail(e.LinkCollection.FirstLink());
			}
		}

		/// <summary>
		/// Shows the link menu for a single link only. In consultation mode, the edit entry reads
		/// as details and the delete entry is hidden.
		/// </summary>
		private void obj_Gantt_VcLinksRightClicking(object sender, VcLinksClickingEventArgs e)
		{
			e.ReturnStatus = VcReturnStatus.vcReturnStatusStop;
			if (e.LinkCollection.Count == 1)
			{
				if (_oPlanning.ModeSaisie == DirectPlanning.eModeSaisie.Consultation)
				{
					pop_Lien_Modifier.Text = _oBag.Local.GetText(0, "_#2789", "Détails du lien") + "…";
					pop_Lien_Supprimer.Visible = false;
				}
				else
				{
					pop_Lien_Modifier.Text = _oBag.Local.GetText(0, "_#1126", "Modifier ce lien") + "…";
					pop_Lien_Supprimer.Visible = true;
				}

				_LinkCurr = e.LinkCollection.FirstLink();

				popr_Lien.Show(this, new Point(e.X, e.Y));
			}
		}

		/// <summary>
		/// Handles links drawn only in interaction mode 4; any other mode continues at once. The
		/// main form supplies the link type and delay by reference. The link's data fields are then
		/// filled in, with an identifier built from the predecessor and successor task ids.
		/// </summary>
		private void obj_gantt_VcLinkCreating(object sender, VcLinkCreatingEventArgs e)
		{
			VcLink link = e.Link;
			int intTypeLien;
			int intDelaiLien;
			intTypeLien = 0;
			intDelaiLien = 0;

			if (obj_gantt.InteractionMode != VcInteractionMode.vcInteractionMode4)
			{
				e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
				return;
			}

			// Without a current task, the predecessor node is selected first.
			if (_TacheCurr == null)
			{
				Action_SelectionnerNoeud(int.Parse(e.Link.PredecessorNode.ID), false, true);
			}

			// bloquer la duplication de lien ...
			if (_frmMain.Ajouter_Lien((eModeSaisie)2, long_DataField(link.PredecessorNode, NODE_ID), long_DataField(link.SuccessorNode, NODE_ID), 1, ref intTypeLien, ref intDelaiLien) == DialogResult.Abort)
			{
				e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
			}

			// attribution parametres a linkage
			link.set_DataField(LINK_DUREE, intDelaiLien);
			link.set_DataField(LINK_TYPE, intTypeLien);
			_lngCptLien = _lngCptLien + 1;
			link.set_DataField(LINK_ID, claAppGestionLien.Identifiant_Lien(long_DataField(link.PredecessorNode, NODE_ID), long_DataField(link.SuccessorNode, NODE_ID)));
			link.set_DataField(LINK_VISIBLE, 1);
			link.Update();

		}

		/// <summary>
		/// After a link is drawn, the linked tasks are updated and saved, and the planning
		/// automaton runs from the successor. The successor's tasks are then marked as modified.
		/// Finally, scheduling is invalidated, the history group is validated and the selection is
		/// restored.
		/// </summary>
		private void obj_gantt_VcLinkCreated(object sender, VcLinkCreatedEventArgs e)
		{
			e.Link.set_DataField(LINK_VISIBLE, 1);
			e.Link.Update();
			dsTache1.TACHERow rowTache2 = _oPlanning.dsTache.TACHE.FindByID_TACHE(long_DataField(e.Link.SuccessorNode, NODE_ID));

			// In planning aid mode, the predecessor's children are moved and validated one by one.
			// If any child fails, all of them are cancelled and unloaded. Otherwise the
			// predecessor and every child are saved, and each child is marked fully modified.
			if (_oPlanning.SysRegistre.Mode_Aide_Planification)
			{
				claAppGestionTache rt = null;
				List<claAppGestionTache> tabRts = new List<claAppGestionTache>();
				bool blnAnnuler = false;
				if (claAppGestionTache.Factory(_oPlanning, long_DataField(e.Link.PredecessorNode, NODE_ID), ref rt, true))
				{
					tabRts = rt.Reporter_Enfants(false);
				}
				else
				{
					// If the predecessor cannot be loaded, the whole handler returns here and none
					// of the later steps run.
					return;
				}

				int IntRetour = -1;
				if (rt.Valider(ref IntRetour) && tabRts != null)
				{
					foreach (var item in tabRts)
					{
						int retour = -1;
						if (item.Valider(ref retour) == false)
						{
							// si une des rt à des problèmes on retire tout
							foreach (var annule in tabRts)
							{
								annule.Annuler();
								annule.Decharger();
							}
							blnAnnuler = true;
							break;
						}
					}

					// si aucune pb sur le valider on enregistre tout
					if (!blnAnnuler)
					{
						rt.Enregistrer();
						foreach (var aAnnuler in tabRts)
						{
							aAnnuler.Enregistrer();
							aAnnuler.Decharger();

							var d4 = new DirectPlanning.claModifTache(aAnnuler.Identifiant);
							d4.ModifierTout();
							_oPlanning.ColModifTache.Add(d4);
						}
					}
				}
				else
				{
					if (tabRts != null)
					{
						foreach (var annule in tabRts)
						{
							annule.Annuler();
							annule.Decharger();
						}
					}
				}
			}

			// mise a jour des taches reliees par le nouveau lien
			claAppGestionTache rtPred = null;
			claAppGestionTache rtSucc = null;
			// Both ends refresh their links, constraint dates and alerts. They are saved only if
			// both validate; rtSucc is validated only after rtPred succeeds. Constraints are
			// propagated in every case.
			if (claAppGestionTache.Factory(_oPlanning, long_DataField(e.Link.PredecessorNode, NODE_ID), ref rtPred, true)
				&& claAppGestionTache.Factory(_oPlanning, long_DataField(e.Link.SuccessorNode, NODE_ID), ref rtSucc, true))
			{
				rtPred.Actualise_LiensSortants();
				rtSucc.Actualise_LiensEntrants();
				rtPred.Recalcul_Dates_Contraintes(true);
				rtSucc.Recalcul_Dates_Contraintes(true);
				rtPred.Calcul_Alertes(false);
				rtSucc.Calcul_Alertes(false);
				rtPred.Calcul_Alertes_Enfants();
				rtSucc.Calcul_Alertes_Parents();

				int retourPred = -1;
				int retourSucc = -1;
				if (rtPred.Valider(ref retourPred) && rtSucc.Valider(ref retourSucc))
				{
					rtPred.Enregistrer();
					rtSucc.Enregistrer();
				}
				rtPred.PropagerContraintes(true);
				rtSucc.PropagerContraintes(true);
			}

			try
			{
				// The automaton starts from the successor's task row. A scheduling error is
				// reported in the same way as in VcNodeCreated, but processing continues.
				_oPlanning.IndusTache_AutomatePlanification(rowTache2, null, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
			}
			catch (claException exc)
			{
				// stopper la progression se elle a ete détectée
				if (_oBag.Progression.Visible)
					_oBag.Progression.Stop();

				MessageBox.Show(this, exc.Message, "DirectPlanning : " + _oBag.Local.GetText(0, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

				_oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
				_frmMain.Configuration_Menu_Planification();
			}


			claAppGestionTache rtNode;

			rtNode = null;
			// Loads the successor's GammeReel list if it is missing, and records a full
			// modification for each task in it.
			if (claAppGestionTache.Factory(_oPlanning, long.Parse(e.Link.SuccessorNode.ID), ref rtNode, true))
			{
				if (rtNode.GammeReel == null)
				{
					rtNode.Recherche_Gamme_Reelle();
				}
				foreach (var ntr in rtNode.GammeReel)
				{
					var d4 = new DirectPlanning.claModifTache(ntr.lngIdentifiant);
					d4.ModifierTout();
					_oPlanning.ColModifTache.Add(d4);
				}
			}



			_frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true);

			_frmMain.Planning_rendreInvalideOrdonnancement();

			_oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
			_frmMain.Configuration_Menu_Rapide();

			// Adds the new link to the visible link list. The selection is then reapplied to the
			// current task, or to the predecessor if there is none.
			_tabLinkVisibles.Add(e.Link.ID);

			// pour eviter l'aspect blanc au demarrage de la creation d'un link
			if (_TacheCurr == null)
				Action_SelectionnerNoeud(int.Parse(e.Link.PredecessorNode.ID), false, true);
			else
				Action_SelectionnerNoeud(_TacheCurr.ID_TACHE, false);

		}

		/// <summary>
		/// Link deletion is always allowed and invalidates scheduling; the deleted event
		/// invalidates it again.
		/// </summary>
		private void obj_gantt_VcLinkDeleting(object sender, VcLinkDeletingEventArgs e)
		{
			e.ReturnStatus = VcReturnStatus.vcReturnStatusContinue;
			_frmMain.Planning_rendreInvalideOrdonnancement();

		}

		private void obj_gantt_VcLinkDeleted(object sender, VcLinkDeletedEventArgs e)
		{
			_frmMain.Planning_rendreInvalideOrdonnancement();
		}
		#endregion

		#region "DIAGRAMME xgantt"

		/// <summary>
		/// A click on empty diagram space clears the Shift-selection flag and the node selection.
		/// </summary>
		private void obj_Gantt_VcDiagramLeftClicking(System.Object sender, NETRONIC.XGantt.VcDiagramClickingEventArgs e)
		{
			_blnSelectionShift = false;
			f_Action_Node_Efface_Selection();
		}

		private void obj_gantt_VcDiagramLeftDoubleClicking(object sender, VcDiagramClickingEventArgs e)
		{
		}

		/// <summary>
		/// Records the click point, and the group under it if there is one. For a level-1 group,
		/// its super group is also stored. The diagram popup menu is shown at that point;
		/// identification errors are ignored.
		/// </summary>
		private void obj_Gantt_VcDiagramRightClicking(object sender, VcDiagramClickingEventArgs e)
		{
			object Sender = null;
			VcObjectType ObjectType = 0;

			e.ReturnStatus = VcReturnStatus.vcReturnStatusStop;
			_DiagramClicPoint = new Point(e.X, e.Y);

			// identifier si on est sur une projection ou sur la couche > la couche projection id = -1
			_GroupLevelCurr = -1;
			_GroupNameCurr = "";
			_SuperGroupNameCurr = "";

			try
			{
				if (obj_gantt.IdentifyObjectAt(_DiagramClicPoint.X, _DiagramClicPoint.Y, ref Sender, ref ObjectType))
				{
					if (ObjectType == VcObjectType.vcObjectTypeGroup)
					{
						VcGroup grp = (VcGroup)Sender;
						_GroupLevelCurr = grp.GroupingLevel;
						_GroupNameCurr = grp.ID;
						_GroupCurr = grp;
						if (_GroupLevelCurr == 1)
						{
							_SuperGroupCurr = grp.SuperGroup;
							_SuperGroupNameCurr = grp.SuperGroup.ID;
						}
					}
				}
			}
			catch
			{
			}

			// configurer les menus popups
			MenusPopup_Diagramme_Configurer();
			popr_Diagramme.Show(this, _DiagramClicPoint);

		}

		private void obj_gantt_VcGroupLeftDoubleClicking(object sender, VcGroupClickingEventArgs e)
		{

		}

		#endregion

	}
}
