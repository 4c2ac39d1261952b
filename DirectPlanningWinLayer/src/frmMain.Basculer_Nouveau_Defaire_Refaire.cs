/*
 * Routes the main window's commands to the Gantt child window: task state toggles, subdivision,
 * duplicating or shifting tasks, switching between consultation and modification, creating a plan,
 * undo and redo, desktop shortcuts, display options and calendar editing. Most actions forward to
 * _frmGantt and do nothing when it is null. Task edits are wrapped in a history group on
 * _oPlanning.Historique, opened before the change and then validated or cancelled. Undo and redo
 * share the _blnActionDefaireRefaire guard and freeze the application while they run. After a
 * change, the ribbon, alert list and side windows are refreshed according to how many tasks the
 * Gantt has selected.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using CalreVo.Kernel;
using dsTache1 = DirectPlanning.dsTache1;

namespace DirectPlanning.WinLayer
{
	public partial class frmMain
		: RibbonForm, VelneTro.IMainWindow
	{
		/// <summary>
		/// Forwards to the Gantt window and silently does nothing when no Gantt window exists; the
		/// next three toggles follow the same pattern.
		/// </summary>
		public void Action_Nodes_Basculer_Commencer(bool p_blnCommencer)
		{
			if (_frmGantt is object)
			{
				_frmGantt.Action_Nodes_Commencer_Taches(p_blnCommencer);
			}
		}

		public void Action_Nodes_Basculer_Verrou(bool p_Verrouille)
		{
			if (_frmGantt is object)
			{
				_frmGantt.Action_Nodes_Bascule_Verrou(p_Verrouille);
			}
		}

		/// <summary>
		/// The Gantt method takes the list first and the flag second, the reverse of this method's
		/// parameter order.
		/// </summary>
		public void Action_Nodes_Basculer_Termine_Liste(bool p_Termine, System.Collections.Generic.List<long> p_Liste)
		{
			if (_frmGantt is object)
			{
				_frmGantt.Action_Nodes_Bascule_Termine_List(p_Liste, p_Termine);
			}
		}

		public void Action_Nodes_Basculer_Commencer_Liste(bool p_blnCommencer, System.Collections.Generic.List<long> p_Liste)
		{
			if (_frmGantt is object)
			{
				_frmGantt.Action_Nodes_Commencer_List(p_Liste, p_blnCommencer);
			}
		}

		/// <summary>
		/// p_FormParent defaults to null and is passed through unchanged.
		/// </summary>
		public void Action_Nodes_Subdiviser(eTypeSubdivision p_Type, Form p_FormParent = default)
		{
			if (_frmGantt is object)
			{
				_frmGantt.Action_Node_Subdiviser(p_Type, p_FormParent);
			}
		}

		/// <summary>
		/// Opens a history group with the Gantt's left date and current selection before anything
		/// changes. Each early return below cancels that group, and the normal end validates it. A
		/// zero p_intValeurReport with a non-zero type asks the user through a dialog; any other
		/// call uses p_intValeurReport directly as the amount.
		/// </summary>
		public void Action_DupliquerReporter_Taches(eTypeReport p_TypeReport, bool p_dupliquer, int p_intValeurReport = 0)
		{
			// Boxed so that one Gantt call can carry either the dialog's date, the dialog's
			// numeric report or the caller's integer.
			object objValeur = null;
			_oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2151", "Reporter une ou plusieurs tâches"), DirectPlanning.eTypeGroupeHistorique.GroupStandard, DirectPlanning.eTypeActionGroupeHistorique.Aucune, _frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
			// The non-short-circuit & evaluates both sides. When the type is also zero, the else
			// branch runs with an amount of 0.
			if ((p_intValeurReport == 0) & (int)p_TypeReport != 0)
			{
				var frm = new frmDialogReporterTache(_oBag, _oPlanning);
				frm.Formulaire_Configurer(p_TypeReport);
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					if (frm.Type_Report == eTypeReport._Date_)
					{
						// Si la date de report dépasse 365 jours, on interdit la duplication
						if (frm.Date_Report > DateTime.Today.AddYears(1))
						{
							// Only the wording differs between duplicating and shifting. Both
							// paths cancel the pending history group before returning, so nothing
							// is recorded.
							if (p_dupliquer)
							{
								MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#2152", "Vous ne pouvez pas dupliquer une tâche dans plus de 365 jours"), "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#2153", "Impossible de dupliquer la tâche"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
							else
							{
								MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#2154", "Vous ne pouvez pas reporter une tâche dans plus de 365 jours"), "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#2155", "Impossible de reporter la tâche"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}

							_oPlanning.Historique.Annuler_Groupe();
							return;
						}

						objValeur = frm.Date_Report;
					}
					else
					{
						objValeur = frm.Report;
					}

					// The dialog can change the kind of report, so its choice replaces the
					// caller's p_TypeReport before the Gantt call.
					p_TypeReport = frm.Type_Report;
					frm.Dispose();
				}
				else
				{
					// A cancelled dialog disposes the form, drops the history group and leaves the
					// tasks untouched.
					frm.Dispose();
					_oPlanning.Historique.Annuler_Groupe();
					return;
				}
				frm = null;
			}
			else
			{
				// Action_Nouveau_Planning takes this path by passing a computed hour count, so no
				// dialog appears.
				objValeur = p_intValeurReport;
			}

			// The change is applied only when the active MDI type matches the Gantt class,
			// compared case-insensitively. Otherwise the group is still validated, but no task is
			// changed.
			if (Operators.CompareString(_MDIType_Actif, VelneTro.frmGanttXGantt.ClassMDIType, true) == 0 && objValeur is object)
			{
				_frmGantt.Action_Nodes_DupliquerReporter_Taches(p_TypeReport, objValeur, p_dupliquer);
			}

			// The left date and selection are captured again after the change, so the group
			// records the view both before and after.
			_oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());

			// The quick-access undo and redo buttons are re-synced with the history now that a
			// group has been added.
			rbtQuick_Annuler.Enabled = _oPlanning.Historique.Defaire_Possible;
			rbtQuick_Retablir.Enabled = _oPlanning.Historique.Refaire_Possible;
		}

		/// <summary>
		/// Switches an open plan between consultation and modification. Before switching, it stores
		/// the Gantt's left view date as the user's DateVueGauche preference. Switching to
		/// modification needs Modification or Administrator access. Switching to consultation is
		/// skipped for restricted plans. Either way, the selection-dependent menus are rebuilt and
		/// the search and task-list windows are closed.
		/// </summary>
		private void Action_Planning_Basculer()
		{
			DateTime dteDateDebut = default;
			DateTime dteDateFin = default;
			bool blnReStart = false;

			try
			{
				if (claGlobalInfo.ModeTrace)
				{
					_oBag.AjouterTrace("Bascule en mode Consultation / Modification");
				}

				// The alert list is closed during the switch. blnReStart makes the finally block
				// reopen it, even after an early return or a logged exception.
				if (_frmListeAlertes is object)
				{
					f_Liste_Alertes_Fermer();
					blnReStart = true;
				}

				if (claGlobalInfo.ModeTrace)
				{
					_oBag.AjouterTrace("Bascule en mode : Get current view dates ");
				}

				// Both view bounds are filled by reference, but only the start date is kept.
				_frmGantt.GetCurrentViewDates(ref dteDateDebut, ref dteDateFin);

				if (claGlobalInfo.ModeTrace)
				{
					_oBag.AjouterTrace("Bascule en mode : Utilisateur set préférence ");
				}

				_oPlanning.Utilisateur_Courant.SetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.DateVueGauche, dteDateDebut);
				// Exceptions inside the switch are written to the journal with their stack trace
				// and swallowed. The outer finally still runs.
				try
				{
					if (Planning_Ouvert && Planning_Consultation)
					{
						if (_oPlanning.Utilisateur_Courant.Niveau_Acces == eNiveauAccesUtilisateur.Modification || _oPlanning.Utilisateur_Courant.Niveau_Acces == eNiveauAccesUtilisateur.eNivAcces_Administrateur)
						{
							if (claGlobalInfo.ModeTrace)
							{
								_oBag.AjouterTrace("Bascule de mode : Bascule du planning");
							}

							// If the plan refuses to switch, the method returns. The finally block
							// still restores the alert list and resets the status bar.
							if (!Planning_Basculer_Mode_Modification())
							{
								return;
							}
							if (_frmListeAlertes is object)
							{
								if (claGlobalInfo.ModeTrace)
								{
									_oBag.AjouterTrace("Bascule de mode : Bascule du mode de saisie de la fenêtre");
								}

								_frmListeAlertes.ModeSaisie = eModeSaisie.Modification;
							}
						}
					}
					else if (Planning_Ouvert && !Planning_Consultation && !Planning_Restreint)
					{
						if (claGlobalInfo.ModeTrace)
						{
							_oBag.AjouterTrace("Bascule de mode : Bascule du planning en consultation");
						}

						if (!Planning_Basculer_Mode_Consultation())
						{
							return;
						}
						if (_frmListeAlertes is object)
						{
							if (claGlobalInfo.ModeTrace)
							{
								_oBag.AjouterTrace("Bascule de mode : Bascule du mode de saisie de la fenêtre");
							}

							_frmListeAlertes.ModeSaisie = eModeSaisie.Consultation;
						}
					}
					// The same handlers used for Gantt selection events rebuild the ribbon, called
					// here with null: 0 selected tasks chooses the no-selection handler, 1 the
					// single handler, and any higher count the multiple handler.
					int intTache = _frmGantt.GetNbTacheSelectionnee();
					if (intTache == 0)
					{
						_frmGantt_Selection_Aucune_Tache(null);
					}
					else if (intTache == 1)
					{
						_frmGantt_Selection_Tache_Unique(null);
					}
					else
					{
						_frmGantt_Selection_Tache_Multiples(null);
					}

					if (claGlobalInfo.ModeTrace)
					{
						_oBag.AjouterTrace("Bascule de mode : Fermeture des fenêtres");
					}

					// Reached after every switch attempt that did not return early, including when
					// the access level blocked the switch.
					f_Recherche_Tache_Fermer();
					f_Liste_Tache_Fermer();
				}
				catch (Exception ex)
				{
					_oBag.AjouterJournal(ex.StackTrace);
				}
			}
			finally
			{
				// The alert list is reopened only if it was open before the switch.
				if (blnReStart)
				{
					if (claGlobalInfo.ModeTrace)
					{
						_oBag.AjouterTrace("Bascule de mode : Affichage de la fenêtre d'alerte");
					}

					f_Affiche_Liste_Alertes(true);
				}

				// Pending notification text and the status indicator are cleared on every exit
				// path.
				_strNotifications = string.Empty;
				rtxt_Statut_Notification.TextBoxText = string.Empty;
				rtb_Statut.Etat = 0;
				// L'onglet Statut, que la bascule montre, et la barre d'état disent le nouveau mode d'accès.
				Formulaire_Mettre_A_Jour_Infos_Barre_Status();
			}
		}

		/// <summary>
		/// Creates a new plan. The current plan is closed first, and the method stops if closing is
		/// refused. The licence for a new plan must then load; on failure it is unloaded, and a
		/// message is shown only if the licence produced one. On OK, the wizard's plan is adopted
		/// in Revision mode under the Admin login with the wizard password, and the Gantt, menus
		/// and evidence helper are built. The steps after the dialog run whether it was confirmed
		/// or not.
		/// </summary>
		private void Action_Nouveau_Planning()
		{
			bool blnGele = false;

			if (!Planning_Fermer(false, true))
			{
				return;
			}
			if (!_oBag.Licence.Charger_Nouveau())
			{
				_oBag.Licence.Decharger();
				if (_oBag.Licence.Message.Length > 0)
				{
					MessageBox.Show(this, _oBag.Licence.Message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				return;
			}

			// Paired with ResumeLayout further down, which runs on both dialog outcomes.
			SuspendLayout();

			var frm = new frmDialogAssistantCreation(ref _oBag);
			frm.Fomulaire_Configurer();
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				// Freezes only if the application is not already frozen. blnGele records that this
				// method owns the unfreeze.
				if (!_Application_Gelee)
				{
					Formulaire_Geler_Application(true, true);
					blnGele = true;
				}

				_oPlanning = frm.Planning;
				_oBag.LoginUser = "Admin";
				_oBag.PasswordUser = frm.Password;

				_oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, "_#2120", "Ouverture du planning");
				_oBag.Progression.EtatText = _oLocal.GetText(Asy.Id_Res, "_#0914", "Etat");
				_oBag.Progression.AfficherBoutonAnnuler = false;
				_oBag.Progression.Start();
				_oBag.Progression.ModifierProgression1(0, _oLocal.GetText(Asy.Id_Res, "_#2121", "Lecture du fichier"));

				_oPlanning.Initialisation_Memoire();
				_oPlanning.ModeSaisie = eModeSaisie.Revision;

				// The movement controller is created before the Gantt opens. Its Main and Gantt
				// links are set near the end, once _frmGantt exists.
				_octrlDeplacement = new claControleurDeplacement(_oBag, _oPlanning);

				MDI_Gantt_Ouvrir();

				Configuration_Menu();
				Configuration_Menu_Charger();

				_oclaEvidence = new VelneTro.AppLayer.claAppEvidence(_oPlanning, _oBag, this);
				// A new evidence helper and subscription are created for each new plan, and the
				// context starts on resource criteria.
				_oclaEvidence.Actualisation_Filtrage += f_Mise_En_Evidence_Actualise_Filtrage;
				Evidence.ContexteChange(eCleCriteresRapides.Resource);
				_oclaEvidence.FormStatus = FormStatus;

			}
			else
			{
				// On cancel, the menus are still rebuilt because the previous plan has already
				// been closed.
				Configuration_Menu();
				Configuration_Menu_Charger();
			}

			if (blnGele)
			{
				Formulaire_Geler_Application(false, true);
			}

			ResumeLayout();
			Refresh();

			_frmGantt?.Show();

			MDI_Gantt_Actualiser(false);

			// le fichier du planning était vide
			if ((_oPlanning != null) && _oPlanning.Est_Modele)
			{
				// For a template plan, the planning-aid and scheduling windows are recomputed, the
				// Gantt moves to the scheduling start, and all tasks are selected so that the
				// shift below applies to every task.
				_oPlanning.SysRegistre.Date_Debut_Aide_Planification = _oPlanning.SysRegistre.Calcul_Date_Debut_Planification();
				_oPlanning.SysRegistre.Date_Fin_Aide_Planification = _oPlanning.SysRegistre.Calcul_Date_Fin_Planification();
				_oPlanning.SysRegistre.Date_Debut_Ordonnancement = _oPlanning.SysRegistre.Calcul_Date_Debut_Ordonnancement();
				_oPlanning.SysRegistre.Date_Fin_Ordonnancement = _oPlanning.SysRegistre.Calcul_Date_Fin_Ordonnancement();

				_frmGantt.Change_Date_Ordonnancement(_oPlanning.SysRegistre.Date_Debut_Ordonnancement, true);
				_frmGantt.Action_SelectionnerTout(true);

				if (_oPlanning.dsTache.TACHE.Select("", "", DataViewRowState.CurrentRows).Length > 0)
				{
					System.DateTime dteDate = default;
					object objDate;
					// When no task has a start date, MIN returns DBNull. dteDate then keeps its
					// default value, which fails the SqlDateTime.MinValue test, so no shift
					// happens.
					objDate = _oPlanning.dsTache.TACHE.Compute("MIN(" + _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + ")".ToLowerInvariant().ToUpperInvariant(), "");
					if (objDate != DBNull.Value)
					{
						dteDate = Convert.ToDateTime(objDate);
					}

					if (dteDate > System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					{
						// The amount is -(int)(hours from GetDateNow to the earliest start + 1).
						// An earliest start 50 hours ahead gives -51; one 10 hours earlier gives
						// 9. The cast truncates toward zero.
						Action_DupliquerReporter_Taches(eTypeReport.Rp_Heure, false, -(int)((dteDate - _oPlanning.SysRegistre.GetDateNow()).TotalHours + 1));
					}
				}
			}
			else if (_oPlanning != null && _oPlanning.dsTache.TACHE.Select("", "", DataViewRowState.CurrentRows).Length == 0)
			{
				_oPlanning.SysRegistre.Date_Debut_Aide_Planification = _oPlanning.SysRegistre.Calcul_Date_Debut_Planification();
				_oPlanning.SysRegistre.Date_Fin_Aide_Planification = _oPlanning.SysRegistre.Calcul_Date_Fin_Planification();
				_oPlanning.SysRegistre.Date_Debut_Ordonnancement = _oPlanning.SysRegistre.Calcul_Date_Debut_Ordonnancement();
				_oPlanning.SysRegistre.Date_Fin_Ordonnancement = _oPlanning.SysRegistre.Calcul_Date_Fin_Ordonnancement();

				_frmGantt.Change_Date_Ordonnancement(_oPlanning.SysRegistre.Date_Debut_Ordonnancement, true);
			}

			if ((_oPlanning != null) && FormStatus is object)
			{
				// Reapplies the active display mode to the newly built views.
				Action_Changer_Affichage(FormStatus.AffichageActif.Id_Mode_Affichage);
			}

			if (_frmGantt is object)
			{
				_frmGantt.Action_Aller(DirectPlanning.eNavigationXgantt.Premiere_tache);
				_frmGantt.WindowState = FormWindowState.Maximized;
			}

			// Completes the controller created earlier, now that the Gantt window exists.
			if (_octrlDeplacement is object)
			{
				_octrlDeplacement.Main = this;
				_octrlDeplacement.Gantt = _frmGantt;
			}

			// Called on both dialog outcomes, although progress is started only on OK.
			_oBag.Progression.Stop();
		}

		/// <summary>
		/// Undoes the current history group. It returns early when the plan, bag, history or
		/// current group is missing, or when an undo or redo is already running. After Defaire,
		/// scheduling is invalidated and the group's modified tasks are replanned. The views are
		/// then refreshed: task updates, the alert list, _frmGamme, _frmLocaliseur, the Gantt's own
		/// undo, and the ribbon driven by the resulting selection count.
		/// </summary>
		public void Action_Defaire()
		{
			bool blnGele = false;

			if ((_oPlanning is null) || (_oBag is null))
			{
				return;
			}
			if ((_oPlanning.Historique is null) || (_oPlanning.Historique.Groupe_Courant is null))
			{
				return;
			}
			if (_oPlanning.Historique.Groupe_Courant is null)
			{
				return;
			}
			if (_blnActionDefaireRefaire)
			{
				return;
			}
			// Set here and cleared only at the last line. The same flag also blocks Action_Refaire
			// while this runs.
			_blnActionDefaireRefaire = true;

			if (!_Application_Gelee)
			{
				Formulaire_Geler_Application(true, true);
				blnGele = true;
			}

			_oPlanning.Historique.Defaire(_oBag);
			Planning_rendreInvalideOrdonnancement();

			bool isrefesh = true;
			try
			{
				// Only the tasks recorded in the current group are replanned. A claException shows
				// its message, disables planning aid and calage, and refreshes the planning menu;
				// other exception types are not caught here.
				System.Collections.Generic.List<dsTache1.TACHERow> odlstTacheAPlanifier = _oPlanning.Historique.Groupe_Courant.TacheModifiees;

				_oPlanning.IndusTache_AutomatePlanificationCollection(odlstTacheAPlanifier, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Faite_et_deprecier, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
			}
			catch (CalreVo.Kernel.claException ex)
			{
				MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				_oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
				Configuration_Menu_Planification();
			}

			if (_frmGantt is object)
			{
				_frmGantt.Action_SelectionnerTout(false);
			}

			Configuration_Menu_Rapide();
			Configuration_Menu_Planification();
			isrefesh = true;
			// The second argument is false here, whereas Action_Refaire passes true.
			MDI_Mettre_A_Jour_Taches_Modifiees(true, false, isrefesh);


			if (isrefesh && Evidence is object)
			{
				Evidence.Actualise_Affichage();
			}

			if (_frmListeAlertes is object)
			{
				// On met à jour les tâches
				for (int intTache = 1, loopTo = _oPlanning.Historique.Groupe_Courant.TacheModifiees.Count; intTache <= loopTo; intTache++)
				{
					dsTache1.TACHERow oRowTache = _oPlanning.Historique.Groupe_Courant.TacheModifiees[intTache - 1];
					if (oRowTache is object)
					{
						_frmListeAlertes.MiseAJour_Tache(oRowTache.ID_TACHE);
					}
				}

				_frmListeAlertes.Invalidate(true);
			}

			if (_frmGamme is object)
			{
				_frmGamme.Recalculer(true);
			}

			if (_frmLocaliseur is object)
			{
				_frmLocaliseur.Recalculer(true);
			}

			if (_frmGantt is object)
			{
				// The Gantt's own undo runs after the data is replanned. The selection count it
				// leaves drives the ribbon: 0 sends null to _frmGamme, 1 sends the first selected
				// task, and more leaves _frmGamme unchanged.
				_frmGantt.Action_Defaire();

				switch (_frmGantt.GetListeTacheSelectionnee().Count)
				{
					case 0:
						{
							Menu_Ruban_Selection_Tache_Unique(false);

							if (Evidence is object)
							{
								Evidence.SelectionChange((int)DirectPlanning.eTypeSelection.Aucune_selection);
							}

							if (_frmGamme is object)
							{
								_frmGamme.Changement_Selection(null);
							}

							break;
						}

					case 1:
						{
							Menu_Ruban_Selection_Tache_Unique(true);

							if (Evidence is object)
							{
								Evidence.SelectionChange((int)DirectPlanning.eTypeSelection.Tache_Unique);
							}

							if (_frmGamme is object)
							{
								_frmGamme.Changement_Selection(_frmGantt.GetListeTacheSelectionnee()[0]);
							}

							break;
						}

					default:
						{
							Menu_Ruban_Selection_Tache_Unique(false);
							Menu_Ruban_Selection_Tache_Multiple(true);

							if (Evidence is object)
							{
								Evidence.SelectionChange((int)DirectPlanning.eTypeSelection.Taches_Multiples);
							}

							break;
						}
				}


				Configuration_Menu_Parcourir();

				_frmGantt.Focus();
			}

			// On débloque
			if (blnGele)
			{
				Formulaire_Geler_Application(false, true);
			}

			_blnActionDefaireRefaire = false;
		}

		/// <summary>
		/// Mirrors Action_Defaire using Refaire, except it does not check _oPlanning or _oBag. The
		/// Gantt redo runs before the alert list is updated, and selection handling runs twice:
		/// first for the ribbon and Evidence, then for the ribbon and _frmGamme. The Evidence
		/// display is refreshed last.
		/// </summary>
		public void Action_Refaire()
		{
			bool blnGele = false;

			if ((_oPlanning.Historique is null) || (_oPlanning.Historique.Groupe_Courant is null))
			{
				return;
			}
			if (_blnActionDefaireRefaire)
			{
				return;
			}
			_blnActionDefaireRefaire = true;

			if (!_Application_Gelee)
			{
				Formulaire_Geler_Application(true, true);
				blnGele = true;
			}

			_oPlanning.Historique.Refaire(_oBag);
			Planning_rendreInvalideOrdonnancement();

			try
			{
				System.Collections.Generic.List<dsTache1.TACHERow> odlstTacheAPlanifier = _oPlanning.Historique.Groupe_Courant.TacheModifiees;

				_oPlanning.IndusTache_AutomatePlanificationCollection(odlstTacheAPlanifier, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Faite_et_deprecier, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
			}
			catch (CalreVo.Kernel.claException ex)
			{
				MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				_oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
				Configuration_Menu_Planification();
			}

			if (_frmGantt is object)
			{
				_frmGantt.Action_SelectionnerTout(false);
			}

			Configuration_Menu_Rapide();
			Configuration_Menu_Planification();

			MDI_Mettre_A_Jour_Taches_Modifiees(true, true, true);

			if (_frmGantt is object)
			{
				// After this call the selection may differ from the one cleared above, so the
				// ribbon is recomputed from the new count.
				_frmGantt.Action_Refaire();

				switch (_frmGantt.GetListeTacheSelectionnee().Count)
				{
					case 0:
						{
							Menu_Ruban_Selection_Tache_Unique(false);

							if (Evidence is object)
							{
								Evidence.SelectionChange((int)DirectPlanning.eTypeSelection.Aucune_selection);
							}

							break;
						}

					case 1:
						{
							Menu_Ruban_Selection_Tache_Unique(true);

							if (Evidence is object)
							{
								Evidence.SelectionChange((int)DirectPlanning.eTypeSelection.Tache_Unique);
							}

							break;
						}

					default:
						{
							Menu_Ruban_Selection_Tache_Unique(false);
							Menu_Ruban_Selection_Tache_Multiple(true);

							if (Evidence is object)
							{
								Evidence.SelectionChange((int)DirectPlanning.eTypeSelection.Taches_Multiples);
							}

							break;
						}
				}

				Configuration_Menu_Parcourir();

				_frmGantt.Focus();
			}

			if (_frmListeAlertes is object)
			{
				// On met à jour les tâches
				for (int intTache = 1, loopTo = _oPlanning.Historique.Groupe_Courant.TacheModifiees.Count; intTache <= loopTo; intTache++)
				{
					dsTache1.TACHERow oRowTache = _oPlanning.Historique.Groupe_Courant.TacheModifiees[intTache - 1];
					_frmListeAlertes.MiseAJour_Tache(oRowTache.ID_TACHE);
				}

				_frmListeAlertes.Invalidate(true);
			}

			if (_frmGantt is object)
			{
				switch (_frmGantt.GetListeTacheSelectionnee().Count)
				{
					case 0:
						{
							Menu_Ruban_Selection_Tache_Unique(false);

							if (_frmGamme is object)
							{
								_frmGamme.Changement_Selection(null);
							}

							break;
						}

					case 1:
						{
							Menu_Ruban_Selection_Tache_Unique(true);

							if (_frmGamme is object)
							{
								_frmGamme.Changement_Selection(_frmGantt.GetListeTacheSelectionnee()[0]);
							}

							break;
						}

					default:
						{
							Menu_Ruban_Selection_Tache_Unique(false);
							Menu_Ruban_Selection_Tache_Multiple(true);
							break;
						}
				}

				_frmGantt.Focus();
			}

			if (Evidence is object)
			{
				Evidence.Actualise_Affichage();
			}

			// On débloque
			if (blnGele)
			{
				Formulaire_Geler_Application(false, true);
			}

			_blnActionDefaireRefaire = false;
		}

		/// <summary>
		/// Places a .lnk on the desktop that starts this executable with a /P: argument naming the
		/// open plan. Any exception, including COM errors from WSH, is reported with its message
		/// instead of propagating.
		/// </summary>
		private void Action_Creer_Raccourci()
		{
			try
			{
				if (_oPlanning is object && _oPlanning.Est_Ouvert)
				{
					// A Revision-mode plan that does not exist as a file has no path to point at,
					// so the user must save it first.
					if (_oPlanning.ModeSaisie == eModeSaisie.Revision & !_oPlanning.FileInfo.Est_Fichier)
					{
						MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#2159", "Vous devez sauvegarder au préalable votre planning, avant de pouvoir créer un raccourci vers celui-ci."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					IWshRuntimeLibrary.WshShell oWshShell = new IWshRuntimeLibrary.WshShell();
					IWshRuntimeLibrary.WshShortcut oWshShortcut;
					// WSH's CreateShortcut returns an object for this path whether or not the file
					// exists, and Save writes it.
					string strPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\" + _oPlanning.FileInfo.Nom_Courant + ".lnk";
					oWshShortcut = (IWshRuntimeLibrary.WshShortcut)oWshShell.CreateShortcut(strPath);
					oWshShortcut.TargetPath = Application.ExecutablePath;
					if (!_oPlanning.FileInfo.Est_Fichier)
					{
						string[] astr = _oPlanning.FileInfo.HostName.Split(Conversions.ToChar(@"\"));
						// For a non-file plan, the text before the first backslash of HostName is
						// joined to FilePath. For example, HostName srv\inst with FilePath plan
						// gives /P:srv\plan.
						oWshShortcut.Arguments = "/P:" + astr[0] + @"\" + _oPlanning.FileInfo.FilePath;
					}

					else
					{
						// A file path is quoted so that spaces in it stay a single argument.
						oWshShortcut.Arguments = "/P:\"" + _oPlanning.FileInfo.FilePath + "\"";
					}

					oWshShortcut.Save();

					MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#2160", "Le raccourci vers <%1> a été créé sur votre bureau.", _oPlanning.FileInfo.Nom_Courant), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#2161", "Une erreur est survenue lors de la création du raccourci ( %1 ).", ex.Message), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		#region BARRES D'OUTILS

		private void Action_Afficher_Barre_Standard(bool p_Afficher)
		{
		}

		private void Action_Afficher_Barre_Filtres(bool p_Afficher)
		{
		}

		private void Action_Afficher_Barre_Etat(bool p_Afficher)
		{
		}

		private void Action_Afficher_PleinEcran(bool p_PleinEcran)
		{
		}

		/// <summary>
		/// These display toggles apply only while the Gantt is the active MDI type; otherwise the
		/// request is ignored.
		/// </summary>
		private void Action_Afficher_LiensDirects(bool p_Afficher)
		{
			if (Operators.CompareString(_MDIType_Actif, VelneTro.frmGanttXGantt.ClassMDIType, true) == 0)
			{
				_frmGantt.Action_Afficher_LiensDirects(p_Afficher);
			}
		}

		private void Action_Afficher_Alerte(bool p_Afficher)
		{
			if (Operators.CompareString(_MDIType_Actif, VelneTro.frmGanttXGantt.ClassMDIType, true) == 0)
			{
				_frmGantt.Action_Afficher_Alerte(p_Afficher);
			}
		}

		private void Action_Afficher_VueGlobale(bool p_Afficher)
		{
			if (Operators.CompareString(_MDIType_Actif, VelneTro.frmGanttXGantt.ClassMDIType, true) == 0)
			{
				_frmGantt.Action_Afficher_VueGlobale(p_Afficher);
			}
		}

		public void SetCalendriersSemainesActualisables(string p_strCodeSemaine)
		{
			if (_frmGantt is object)
			{
				_frmGantt.SetCalendriersSemainesActualisables(p_strCodeSemaine);
			}
		}

		/// <summary>
		/// Opens the calendar editor. Editing is allowed only outside consultation and restricted
		/// modes, and only for an administrator or a user with the VPlanning role; everyone else
		/// gets read-only mode. If the dialog reports calendar changes, the whole history is erased
		/// so nothing can be undone past them. The calendars are then rebuilt, the Gantt's cached
		/// calendars are cleared, and the plan is rescheduled.
		/// </summary>
		private void Action_Afficher_Calendriers_V2()
		{
			var frm = new frmCalendrier(ref _oBag, _oPlanning);
			if (!Planning_Consultation & !Planning_Restreint & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.VPlanning)))
			{
				frm.Formulaire_Configurer(eModeSaisie.Modification);
			}
			else
			{
				frm.Formulaire_Configurer(eModeSaisie.Consultation);
			}

			frm.ShowDialog(this);
			if (frm.Actualise_Planning)
			{
				_oPlanning.Historique.Effacer_Tout();

				_oPlanning.Reinitialise_Calendriers();
				if (_frmGantt is object)
				{
					// The flag is raised and the pending set emptied so that the Gantt reloads
					// every calendar.
					_frmGantt.ActualiseCalendrier = true;
					_frmGantt.CalendriersActualisables.Clear();
				}

				MDI_Raffraichir_Affichage(true);
				try
				{
					dsTache1.TACHERow oRowTache = null;

					// Called with no task row and a null second argument.
					_oPlanning.IndusTache_AutomatePlanification(oRowTache, null, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Faite_et_deprecier, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
				}
				catch (CalreVo.Kernel.claException ex)
				{
					// Progress is stopped before the message box so that it does not stay on
					// screen behind the error.
					if (_oBag.Progression.Visible)
					{
						_oBag.Progression.Stop();
					}

					MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					_oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
					Configuration_Menu_Planification();
				}

				MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
			}

			Configuration_Menu_Rapide();
			Configuration_Menu_Fichier();
			Configuration_Menu_Charger_Criteres_Rapides();

			// Covers the path without errors, as well as the case where no calendar changed.
			if (_oBag.Progression.Visible)
			{
				_oBag.Progression.Stop();
			}

			// The form is disposed only after Actualise_Planning has been read.
			frm.Dispose();
		}

		#endregion
	}
}
