/*
 * Handles task moves on the planning Gantt from the main form: regrouping a selection, editing a
 * link between two tasks, finishing a drag move, pasting, duplicating or toggling planification of
 * task lists, plus the print and warning dialogs. Most moves run in the same order. The code sets
 * ActiveMAJTachesXGantt on _octrlDeplacement, fills its move table (Ajout_Ressource_Deplacement
 * with Ajout_Tache_Ressource, or a Genere_From_* call), runs Action_Deplacement, validates the
 * history group with the Gantt's left date and selection, then clears tabRessourcesDeplacement.
 * During a drag, Configure_Deplacement fills that table for each task, and ExecuteDeplacementf
 * then runs it, sharing _blnChangePlanificationDeplacement and _lstListeTachesDeplacees across
 * those calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CommunityToolkit.Mvvm.Messaging;
using DirectPlanning.WinLayer;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	public partial class frmMain
	{
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Packs the selected tasks behind the earliest-starting one (the anchor, intTachePere).
		/// Every other task is queued on its own resource at the anchor start plus 1, 2, 3…
		/// seconds, in start order, and the whole block is then moved to just before the anchor's
		/// end.
		/// </summary>
		public void Action_Nodes_Regrouper_Selection()
		{
			claAppGestionTache oTachePere = null;
			DateTime dteDateDebutMini = default(DateTime);
			dteDateDebutMini = DateTime.MaxValue;
			
			List<long> lstListeTachesSelectionnees = new List<long>();
			long intTachePere = 0;
			DateTime dteDateMini = DateTime.MaxValue;
			DateTime dteTemp = DateTime.MaxValue;
			SortedList<DateTime, long> dicTachesTriees = new SortedList<DateTime, long>();
			
			// Ids that Factory cannot load are skipped entirely, so they are neither anchor
			// candidates nor sorted.
			foreach (long intIdTache in _frmGantt.GetListeTacheSelectionnee())
			{
				if (claAppGestionTache.Factory(_oPlanning, intIdTache, ref oTachePere))
				{
					// Strict comparison: among tasks with the same earliest start, the first one
					// met stays the anchor.
					if (oTachePere.Date_Debut_Tache < dteDateMini)
					{
						intTachePere = intIdTache;
						dteDateMini = oTachePere.Date_Debut_Tache;
					}
				}
				else
				{
					continue;
				}
				int intIndice = 0;
				// Only reached when Factory loaded this id, so oTachePere holds the current task.
				dteTemp = oTachePere.Date_Debut_Tache;
				// Equal start dates would collide as SortedList keys, so the key is pushed forward
				// by cumulative seconds. Example: three tasks at 08:00:00 give 08:00:00, then
				// 08:00:01, then 08:00:01+2s = 08:00:03.
				while (dicTachesTriees.ContainsKey(dteTemp))
				{
					intIndice++;
					dteTemp = dteTemp.AddSeconds(intIndice);
				}
				dicTachesTriees.Add(dteTemp, intIdTache);
			}
			
			claAppGestionTache oAppGestionTache = null;
			claAppGestionTache oTacheNouveau = null;
			DateTime dteTemp2 = DateTime.MaxValue;
			
			// The move runs only if the anchor loads; with no loadable selection intTachePere is
			// still 0 and nothing is queued.
			if (claAppGestionTache.Factory(_oPlanning, intTachePere, ref oAppGestionTache))
			{
				int intIndice = 1;
				
				foreach (long intIdTache in dicTachesTriees.Values)
				{
					if (intIdTache != intTachePere)
					{
						if (!claAppGestionTache.Factory(_oPlanning, intIdTache, ref oTacheNouveau))
						{
							continue;
						}
						
						// Source and destination resource are the same code, so each task keeps
						// its resource and only its date changes.
						sDeplacement oSdeplace = _octrlDeplacement.Ajout_Ressource_Deplacement(oTacheNouveau.Code_Ressource, oTacheNouveau.Code_Ressource);
						// Example: anchor at 09:00:00 with three other tasks gives slots 09:00:01,
						// 09:00:02 and 09:00:03, which keeps the sorted order and distinct dates.
						_octrlDeplacement.Ajout_Tache_Ressource(oSdeplace, dteDateMini.AddSeconds(intIndice), intIdTache, -1, false, oTacheNouveau.Date_Debut_Tache);
						intIndice++;
					}
				}
				
				// Example: anchor ending at 17:00 with four sorted tasks gives 16:59:00 minus 4 s
				// = 16:58:56 as the target date.
				dteTemp2 = oAppGestionTache.Date_Fin_Tache.AddMinutes(-1);
				
				dteTemp2 = dteTemp2.AddSeconds(-dicTachesTriees.Count);
				_octrlDeplacement.ActiveMAJTachesXGantt = true;
				// Values[0] is the smallest key, which is the anchor, because it was the first
				// task added at the earliest start and so kept its unshifted date.
				_octrlDeplacement.Action_Deplacement(true, dteTemp2, false, (int)dicTachesTriees.Values[0]);
				
				_oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
				
				// Emptied after the history group is validated, so the next move starts from an
				// empty table.
				_octrlDeplacement.tabRessourcesDeplacement.Clear();
			}
		}
		
		/// <summary>
		/// Opens the link dialog for source and destination inside a history group. When the dialog
		/// is confirmed and the source loads, it returns 1 if the source is not started, 2 if
		/// started but not finished, and 3 if finished. Otherwise it returns 0.
		/// </summary>
		public int Modifier_Lien(long p_IdTacheSrc, long p_idTacheDest)
		{
			frmDetailLien2 oDetail = new frmDetailLien2(_oBag, _oPlanning, null);
			eModeSaisie eOperation;
			int intEstReference = 0;
			claAppGestionTache oTache = null;
			
			// Ajout mode maps to Ajout, and every other mode maps to Modification.
			if (_oPlanning.ModeSaisie == eModeSaisie.Ajout)
			{
				eOperation = eModeSaisie.Ajout;
			}
			else
			{
				eOperation = eModeSaisie.Modification;
			}
			
			// The group opened here is closed by Valider_Groupe when the dialog configures, even
			// if the user cancels it, or by Annuler_Groupe when configuration fails.
			_oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2214", "Modification d'un lien"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, _frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
			
			//Ouvre le formulaire en saisie
			if (oDetail.Formulaire_Configurer(eOperation, (int)p_IdTacheSrc, (int)p_idTacheDest, 1))
			{
				if (oDetail.ShowDialog(this) == DialogResult.OK)
				{
					dsTache1.TACHERow drTacheSource = null;
					// The source refreshes its outgoing links and its gamme, recomputes its
					// constraint dates, then propagates them before the child is processed.
					if (claAppGestionTache.Factory(_oPlanning, p_IdTacheSrc, ref oTache))
					{
						if (oTache.Commencer)
						{
							intEstReference = 2;
							if (oTache.Terminer)
							{
								intEstReference = 3;
							}
						}
						else
						{
							intEstReference = 1;
						}
						drTacheSource = oTache.Enregistrement;
						
						oTache.Actualise_LiensSortants();
						List<long> lstListeTacheIdActives = new List<long>();
						oTache.Actualise_Gamme(lstListeTacheIdActives);
						oTache.Recalcul_Dates_Contraintes(true);
						oTache.PropagerContraintes(false);
					}
					claAppGestionTache oTacheEnfant = null;
					if (claAppGestionTache.Factory(_oPlanning, p_idTacheDest, ref oTacheEnfant))
					{
						oTacheEnfant.Actualise_LiensEntrants();
						List<long> lstListeTacheIdActives = new List<long>();
						oTacheEnfant.Actualise_Gamme(lstListeTacheIdActives);
						oTacheEnfant.Recalcul_Dates_Contraintes(true);
						oTacheEnfant.PropagerContraintes(false);
						// A child now starting before its earliest allowed start is pushed to
						// Date_Debut_Plus_Tot.
						if (oTacheEnfant.Date_Debut_Tache < oTacheEnfant.Date_Debut_Plus_Tot)
						{
							oTacheEnfant.Reporter(true, 2, eTypeReport.DebutPlusTot, oTacheEnfant.Date_Debut_Plus_Tot, true, false, false, false, null);
						}
					}

					_oPlanning.ColModifLiens.Add(new claModifLien(p_IdTacheSrc, p_idTacheDest, 1, eTypeActionModification.Ajout));
					
					try
					{
						// drTacheSource is still null here when the source did not load. Only
						// claException is caught: progress is stopped, the error is shown,
						// planification aids are disabled and the menu is rebuilt. Other
						// exceptions propagate.
						_oPlanning.IndusTache_AutomatePlanification(drTacheSource, null, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
					}
					catch (claException oErreurprocess)
					{
						// Arrêt progression...
						if (_oBag.Progression.Visible)
						{
							_oBag.Progression.Stop();
						}
						MessageBox.Show(this, oErreurprocess.Message, "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						_oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
						
						Configuration_Menu_Planification();
						
					}
					
					((claAppGestionRoot)oTache)?.Decharger();
					
					// Refreshes the modified tasks and marks the ordering invalid so it is
					// recomputed.
					MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
					Planning_rendreInvalideOrdonnancement();
				}
				
				_oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
				
				Configuration_Menu_Rapide();
				
				//Recalcule les contraintes et l'alerte des tâches concernées par le lien créé
				claAppGestionTache oAppTacheSource = null;
				claAppGestionTache oAppTacheDest = null;
				
				// Second pass over both ends of the link. It runs whether or not the dialog was
				// confirmed, and saves only when both tasks load and both Valider calls succeed.
				if (claAppGestionTache.Factory(_oPlanning, p_IdTacheSrc, ref oAppTacheSource) && claAppGestionTache.Factory(_oPlanning, p_idTacheDest, ref oAppTacheDest))
				{
					oAppTacheSource.Actualise_LiensSortants();
					oAppTacheDest.Actualise_LiensEntrants();
					oAppTacheSource.Recalcul_Dates_Contraintes(true);
					oAppTacheDest.Recalcul_Dates_Contraintes(true);
					oAppTacheSource.Calcul_Alertes_Enfants();
					oAppTacheDest.Calcul_Alertes_Parents();
					
					int intIndiceValide = -1;
					int intIndiceValideTest = -1;
					
					if (oAppTacheSource.Valider(ref intIndiceValide) && oAppTacheDest.Valider(ref intIndiceValideTest))
					{
						oAppTacheSource.Enregistrer();
						oAppTacheDest.Enregistrer();
					}
				}
				
				((claAppGestionRoot)oDetail.ClasseGestion).Decharger();
			}
			else
			{
				_oPlanning.Historique.Annuler_Groupe();
			}
			
			// The dialog is disposed on both the configured and the failed path.
			oDetail.Dispose();
			oDetail = null;
			
			return intEstReference;
		}
		
		/// <summary>
		/// Runs the move table built by Configure_Deplacement for the dragged task p_intID.
		/// Afterwards it scrolls the Gantt, validates history, clears the table and resets the drag
		/// state, even when Controle_Taches_Ressource refuses the move.
		/// </summary>
		public void ExecuteDeplacementf(long p_intID)
		{
			DateTime d
				= default(DateTime);
			claAppGestionTache oAppTache = null;
			
			
			// Null means no Configure_Deplacement call saw a planification change; it is treated
			// as false and set back to null near the end so the next drag starts fresh.
			if (!_blnChangePlanificationDeplacement.HasValue)
			{
				_blnChangePlanificationDeplacement = false;
			}
			
			_octrlDeplacement.ActiveMAJTachesXGantt = true;
			
			if (_octrlDeplacement.Controle_Taches_Ressource())
			{
				_octrlDeplacement.Action_Deplacement(true, null, false, (int)p_intID, _blnChangePlanificationDeplacement.Value, false);
				
				if (claGlobalInfo.ModeCalculTemps)
				{
					Formulaire_Mettre_A_Jour_Infos_Barre_Status();
				}
				
				// -1 means no task needs editing; any other id opens the task form in modification
				// mode.
				if (_octrlDeplacement.TacheDeplacementModifier != -1)
				{
					Action_Modifier_Tache(_octrlDeplacement.TacheDeplacementModifier, eModeSaisie.Modification, null);
				}
				
				//Ne fonctionne pas en copie
				if (_octrlDeplacement.Copie == false)
				{
					//Parcourir les tous deplacements
					foreach (sDeplacement oSdeplacement in _octrlDeplacement.tabRessourcesDeplacement)
					{
						if (oSdeplacement != null)
						{
							foreach (DateTime dteTemp in oSdeplacement.dicTaches.Keys)
							{
								if (dteTemp < d)
								{
									long longtemp = oSdeplacement.dicTaches[dteTemp].Id;
									//Recherche de la date de debut des tâches déplacées le plus vieille
									d = dteTemp;
								}
							}
						}
					}
				}
				else
				{
					// Copy branch: tasks come from ListeTacheModifiees, and only loaded ones
					// (EstCharger) are compared.
					foreach (long l in _octrlDeplacement.ListeTacheModifiees)
					{
						claAppGestionTache.Factory(_oPlanning, l, ref oAppTache, false);
						if (oAppTache != null)
						{
							//Recherche de la date de debut des tâches déplacées le plus vieille
							if (oAppTache.EstCharger && oAppTache.Date_Debut_Tache < d)
							{
								d = oAppTache.Date_Debut_Tache;
							}
						}
					}
				}
			}
			
			//Positionne la barre de défilement de manière a afficher la tâche déplacée
			_frmGantt.Positionne_Affichage_Tache_Visible(d, p_intID, 3);
			
			_oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
			
			_octrlDeplacement.tabRessourcesDeplacement.Clear();
			
			_dteDateDebutDrag = System.DateTime.MinValue;

			Configuration_Menu_Planification();
			Configuration_Menu_Rapide();
			// With several selected tasks the list form of the date-limit display is used; with
			// exactly one, it is shown only if that task loads; with none, nothing is shown.
			List<long> lst = _frmGantt.GetListeTacheSelectionnee();
			if (lst.Count > 1)
			{
				_frmGantt.Xgantt_AfficherDatesLimites_Liste(lst);
			}
			else if (lst.Count == 1 && claAppGestionTache.Factory(_oPlanning, (long)lst[0], ref oAppTache, false))
			{
				_frmGantt.Xgantt_AfficherDatesLimites(oAppTache);
			}
			_blnChangePlanificationDeplacement = null;
			_frmGantt.setFocus();
		}
		
		
		/// <summary>
		/// Interface entry point; it simply forwards to ExecuteDeplacementf.
		/// </summary>
		void VelneTro.IMainWindow.ExecuteDeplacement(long p_intID)
		{
			ExecuteDeplacementf(p_intID);
		}
		
		/// <summary>
		/// Called once per dragged task to add it to the move table under the old→new projection
		/// pair. The target date can be adjusted first. Any exception makes it return false;
		/// otherwise it returns true.
		/// </summary>
		public bool Configure_Deplacement(long p_iD,
		                                  string w_codProjectionAncien,
		                                  bool w_blnAPlanifierAncien,
		                                  string w_codProjectionNouveau,
		                                  bool w_blnAPlanifierNouveau,
		                                  bool ctrlKeyDown,
		                                  bool altKeyDown,
		                                  long identifiant,
		                                  DateTime w_newDate,
		                                  int DureeAvant,
		                                  int DureeApres)
		{
			bool wasModified = false;
			// Activer si passage à dispo
			// Désactiver si passe à indispo
			try
			{
				_octrlDeplacement.CtrlActif = ctrlKeyDown;
				_octrlDeplacement.AltActif = altKeyDown;
				
				// The first task whose planification state changes sets the shared flag to true; a
				// value already set is kept.
				if (w_blnAPlanifierAncien != w_blnAPlanifierNouveau)
				{
					wasModified = true;
					if (!_blnChangePlanificationDeplacement.HasValue)
					{
						_blnChangePlanificationDeplacement = wasModified;
					}
					if (_blnChangePlanificationDeplacement.HasValue && _blnChangePlanificationDeplacement != wasModified)
					{
						_blnChangePlanificationDeplacement = false;
					}
				}
				sDeplacement oSdeplacement;
				oSdeplacement = _octrlDeplacement.Ajout_Ressource_Deplacement(w_codProjectionAncien, w_codProjectionNouveau);
				// The selection is captured on the first call only; later calls reuse the same
				// list.
				if (this._lstListeTachesDeplacees == null)
				{
					this._lstListeTachesDeplacees = new List<long>();
					this._lstListeTachesDeplacees = this._frmGantt.GetListeTacheSelectionnee();
				}
				bool debutT = false,finT = false;
				claAppGestionTache oTacheTemp = null;
				// Keeps the started/finished state of the last task that loads, stopping early at
				// the first one that is both started and finished. Ids that fail to load leave the
				// previous values unchanged.
				foreach (long intIdTache in _lstListeTachesDeplacees)
				{
					if (claAppGestionTache.Factory(_oPlanning, intIdTache, ref oTacheTemp))
					{
						debutT = oTacheTemp.Commencer;
						finT = oTacheTemp.Terminer;
					}
					if (debutT && finT)
						break;
				}
				claAppGestionTache oAppTache = null;
				bool existe = claAppGestionTache.Factory(this._oPlanning, identifiant, ref oAppTache, false);
				claAppGestionTache oAppTache2 = null;
				
				
				// When identifiant names another loaded task outside the moved set, and that task
				// is started or finished where the moved set is not, the drop date snaps to one
				// second before its end. Example: a task ending at 14:00 gives 13:59:59.
				if (oAppTache != null && oAppTache.EstCharger == true)
				{
					if(oAppTache.Identifiant != p_iD)
					{
						if(_lstListeTachesDeplacees.Contains(oAppTache.Identifiant) == false)
						{
							if((oAppTache.Commencer && debutT == false) || (oAppTache.Terminer && finT == false) || (oAppTache.Terminer && debutT == true))
							{
								w_newDate = oAppTache.Date_Fin_Tache.AddSeconds(-1);
							}
						}
					}
				}
				
				if (claAppGestionTache.Factory(this._oPlanning, p_iD, ref oAppTache2))
				{
					// -1 is passed instead of a duration when the before and after durations
					// match; otherwise DureeApres is passed.
					if(DureeAvant == DureeApres)
						_octrlDeplacement.Ajout_Tache_Ressource(oSdeplacement, w_newDate, p_iD, -1, wasModified, oAppTache2.Date_Debut_Tache);
					else
						_octrlDeplacement.Ajout_Tache_Ressource(oSdeplacement, w_newDate, p_iD, DureeApres, wasModified, oAppTache2.Date_Debut_Tache);
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
			
		}
		
		
		/// <summary>
		/// Builds the move table from the copied tasks and runs it with planification off when
		/// duplicating. It then validates history, clears the table and turns ActiveMAJTachesXGantt
		/// back off.
		/// </summary>
		public void Deplacement_FromCopie(string p_SurperGroup, string p_Groupe, DateTime w_DateCollage, bool p_blnDupliquer)
		{
			_octrlDeplacement.ActiveMAJTachesXGantt = true;
			
			//Génération des données à partir des Tâches copiées
			_octrlDeplacement.Action_Deplacement_Genere_From_Copie(p_SurperGroup, p_Groupe, w_DateCollage, p_blnDupliquer);
			
			// Déplacement des tâches
			//Ne pas planifier lors d'un copier-coller
			_octrlDeplacement.Action_Deplacement(!p_blnDupliquer, null, true, -1);
			
			_oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
			
			_octrlDeplacement.tabRessourcesDeplacement.Clear();
			_octrlDeplacement.ActiveMAJTachesXGantt = false;
		}
		
		
		public void Deplacement_Coller(string p_SurperGroup, string p_Groupe, DateTime w_DateCollage, bool p_blnDupliquer)
		{
			
			_octrlDeplacement.ActiveMAJTachesXGantt = true;
			
			// The paste date is first passed through the controller's start-date adjustment, and
			// that adjusted value is used both to generate the copies and as the move target.
			w_DateCollage = _octrlDeplacement.Action_Deplacement_Ajuste_Date_Debut(w_DateCollage, true);
			
			//Génération des données à partir des Tâches copiées
			_octrlDeplacement.Action_Deplacement_Genere_From_Copie(p_SurperGroup, p_Groupe, w_DateCollage, p_blnDupliquer);
			
			// Déplacement des tâches
			_octrlDeplacement.Action_Deplacement(false, w_DateCollage, true, -1);
			
			List<long> oListe = new List<long>();
			foreach (long id in _octrlDeplacement.ListeTacheCreerCopie.Values)
			{
				oListe.Add(id);
				
			}
			// The new copies are selected before Valider_Groupe, so the history group records them
			// as the current selection.
			_frmGantt.Action_Node_Selection_Tache_From_Liste(oListe);
			
			_oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
			
			_octrlDeplacement.tabRessourcesDeplacement.Clear();
			
			_octrlDeplacement.ActiveMAJTachesXGantt = true;
		}
		
		/// <summary>
		/// Moves the listed tasks to w_DateCollage with planification on, then opens the edit form
		/// if the controller flagged a task.
		/// </summary>
		public void Deplacement_Tache(List<long> p_List, string p_SurperGroup, string p_Groupe, DateTime w_DateCollage, bool p_blnDupliquer)
		{
			_octrlDeplacement.ActiveMAJTachesXGantt = true;
			
			//Génération des données à partir des Tâches copiées
			_octrlDeplacement.Action_Deplacement_Genere_From_Liste(p_List, p_SurperGroup, p_Groupe, w_DateCollage, p_blnDupliquer, false, false);
			
			// Déplacement des tâches
			_octrlDeplacement.Action_Deplacement(true, w_DateCollage, false, -1);
			
			if (_octrlDeplacement.TacheDeplacementModifier != -1)
			{
				Action_Modifier_Tache(_octrlDeplacement.TacheDeplacementModifier, eModeSaisie.Modification, null);
			}
			
			_oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
			
			_octrlDeplacement.tabRessourcesDeplacement.Clear();
			
			_octrlDeplacement.ActiveMAJTachesXGantt = false;
			Configuration_Menu_Rapide();
		}
		
		
		
		/// <summary>
		/// Only toggles planification of the listed tasks. Group, supergroup and date are ignored
		/// (empty strings and default date are passed), and Action_Deplacement is not called.
		/// </summary>
		public void Deplacement_Tache(List<long> p_List, string p_SurperGroup, string p_Groupe, DateTime w_DateCollage, bool p_blnPlanifierSrc, bool p_blnPlanifierDest)
		{
			//Génération des données à partir des Tâches copiées
			_octrlDeplacement.Action_Deplacement_Genere_From_Liste(p_List, "", "", default(DateTime), false, p_blnPlanifierSrc, p_blnPlanifierDest);
			_oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
			_octrlDeplacement.tabRessourcesDeplacement.Clear();
		}
		
		void VelneTro.IMainWindow.Deplacement_BasculePlanifier(List<long> p_List, string p_SurperGroup, string p_Groupe, DateTime w_DateCollage, bool p_blnPlanifierSrc, bool p_blnPlanifierDest)
		{
			Deplacement_Tache(p_List, p_SurperGroup, p_Groupe, w_DateCollage, p_blnPlanifierSrc, p_blnPlanifierDest);
		}
		
		/// <summary>
		/// Delegates start-date adjustment to the move controller, so callers outside the form get
		/// the same rounding as the paste path.
		/// </summary>
		public DateTime Deplacement_Ajuste_Date_Debut(DateTime p_date, bool p_blnSuppSecondes)
		{
			return _octrlDeplacement.Action_Deplacement_Ajuste_Date_Debut(p_date, p_blnSuppSecondes);
		}
		
		public void Deplacement_Efface_Tableau()
		{
			_octrlDeplacement.tabRessourcesDeplacement.Clear();
		}
		
		/// <summary>
		/// Shows the task warning dialog modally and returns its DialogResult as is.
		/// </summary>
		public DialogResult Affiche_Avertissement(bool p_blnMulitaches, bool[] w_tabBln, string w_strMessage_Contrainte)
		{
			frmAvertissementTache oFrmAvertissement = new frmAvertissementTache(_oBag, _oPlanning);
			oFrmAvertissement.Formulaire_Configurer(p_blnMulitaches, ref w_tabBln, ref w_strMessage_Contrainte);
			
			DialogResult oRetour = oFrmAvertissement.ShowDialog(this);
			
			if (oRetour == DialogResult.Yes)
			{
				bool blnMAJCalendrier = oFrmAvertissement.Resultats[8] == DialogResult.Yes;
			}
			else if (oRetour == DialogResult.OK)
			{
				bool blnMAJCalendrier = oFrmAvertissement.Resultats[8] == DialogResult.Yes;
			}
			
			return oRetour;
		}
		
		/// <summary>
		/// Prints or previews the Gantt. The dialog is prefilled with the visible date range; on OK
		/// the timescale is set to the chosen range for printing, then restored from the saved
		/// bounds and scrolled back to the visible start. Errors are shown in a message box, the
		/// dialog is always disposed, and MDI_Mettre_En_Evidence runs afterwards.
		/// </summary>
		public void IMW_Action_Imprimer(bool p_Apercu)
		{
			VelneTro.frmDialogImpGantt oFrmAff = default(VelneTro.frmDialogImpGantt);
			
			DateTime dteDebutEvidence = default(DateTime);
			DateTime dteFinEvidence = default(DateTime);
			
			_frmGantt.GetCurrentViewDates(ref dteDebutEvidence, ref dteFinEvidence);
			
			// The current timescale bounds are saved so the view can be restored after printing.
			DateTime dteDebutSave = _frmGantt.TimeScaleStart;
			DateTime dteFinSave = _frmGantt.TimeScaleEnd;
			
			Font oFont = null;
			
			oFrmAff = new VelneTro.frmDialogImpGantt(_oBag, ref _oPlanning, ref _frmGantt, p_Apercu);
			oFrmAff.DateDebut = dteDebutEvidence;
			oFrmAff.DateFin = dteFinEvidence;
			oFrmAff.Formulaire_Configurer();
			try
			{
				if (oFrmAff.ShowDialog(this) == DialogResult.OK)
				{
					_frmGantt.TimeScaleStart = oFrmAff.DateDebut;
					_frmGantt.TimeScaleEnd = oFrmAff.DateFin;
					
					_frmGantt.TimeScaleStart = oFrmAff.DateDebut;
					
					_frmGantt.Prepare_Impression();
					
					if(p_Apercu)
						_frmGantt.ShowPrintPreviewDialog();
					else
						_frmGantt.ShowPrintDialog();
					
					_frmGantt.TimeScaleStart = dteDebutSave;
					_frmGantt.TimeScaleEnd = dteFinSave;
					
					_frmGantt.TimeScaleStart = dteDebutSave;
					
					_frmGantt.scrollToDate(dteDebutEvidence);
				}
				
				if (oFont != null)
				{
					oFont.Dispose();
				}
				_frmGantt.ActiveNodeFilter = null;
			}
			catch (Exception oImpEx)
			{
				MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#3971", "Erreur lors de l'impression du planning : %1", oImpEx.Message));
			}
			finally
			{
				oFrmAff.Dispose();
				oFrmAff = null;
			}
			
			MDI_Mettre_En_Evidence();
		}
		
		
		void VelneTro.IMainWindow.Action_Imprimer(bool p_Apercu)
		{
			IMW_Action_Imprimer(p_Apercu);
		}
		/// <summary>
		/// Public wrapper so the interface implementation below and other callers share
		/// Configuration_Menu_Planification.
		/// </summary>
		public void IMW_Configuration_Menu_Planification()
		{
			Configuration_Menu_Planification();
		}
		void VelneTro.IMainWindow.Configuration_Menu_Planification()
		{
			IMW_Configuration_Menu_Planification();
		}
		
		/// <summary>
		/// Sélectionne et met en évidence les tâches correspondants au critère rapide donné en paramètre.
		/// </summary>
		/// <param name="p_value">Critère rapide à mettre en évidence.</param>
		public void MiseEnEvidenceSelectionEtendue(eCleCriteresRapides p_value)
		{
			// Does nothing when Evidence is null.
			Evidence?.Selection_Etendue(p_value);
		}
	}
}
