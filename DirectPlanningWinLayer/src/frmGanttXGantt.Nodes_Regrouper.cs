/*
 * Regroups Gantt tasks in two ways. The selection grouping sorts the chosen tasks by start date
 * and queues each one on its own resource just after the earliest task. It then runs a single move
 * through the `_octrlDeplacement` controller and closes a history group. The route grouping sorts
 * the given tasks and asks `f_Action_Nodes_Regrouper_Gamme` for the tasks it shifts. For each such
 * task it validates, saves or cancels the whole batch. It then orders the shifted route tasks per
 * resource, removes overlaps on the touched resources and runs automatic planning. Both paths read
 * and write the shared `_oPlanning` object and record their changes in its history.
 */
using DirectPlanning.AppLayer;
using DirectPlanning.AppLayer.DependencyInjection;
using DirectPlanning.DPAppData;
using DirectPlanning.WinLayer.DependencyInjection;
using FarPoint.Win.Spread.CellType;
using Microsoft.Win32;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.Integration;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using CalreVo.Kernel;
using NETRONIC.XGantt;
using LiveCharts.Wpf;
using System.Linq;
using static DirectPlanning.AppLayer.CalreVo.claAppTache;
using DirectPlanning.AppLayer.CalreVo;
namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {

        #region Regrouper les tâche Table Set

        /// <summary>
        /// Moves every selected task so that it sits right after the earliest-starting selected
        /// task, on the resource it already uses, as a single history-validated move.
        /// </summary>
        private void Action_Nodes_Regrouper_Selection()
        {
            claAppGestionTache oTache = null;
            DateTime dtDateDeb = DateTime.MaxValue;
            List<long> lstTache = new List<long>();
            long lngPremiereTache = default;
            DateTime dtPremDate = DateTime.MaxValue;
            DateTime dtDebCurrTask = DateTime.MaxValue;
            SortedList<DateTime, long> slstDebutTaches = new SortedList<DateTime, long>();

            List<long> oListeTaches = GetListeTacheSelectionnee();

            // tri par date
            foreach (var lngTache in oListeTaches)
            {
                // The comparison is strict, so when two tasks share the earliest start date, the
                // first one met in the selection stays the anchor task.
                if (claAppGestionTache.Factory(ref _oPlanning, lngTache, ref oTache, true))
                {
                    if (DateTime.Compare(oTache.Date_Debut_Tache, dtPremDate) < 0)
                    {
                        lngPremiereTache = lngTache;
                        dtPremDate = oTache.Date_Debut_Tache;
                    }
                }

                // Start dates are sorted-list keys, so a collision pushes the key forward by
                // growing steps. Three tasks at 08:00:00 get the keys 08:00:00, 08:00:01 and
                // 08:00:03: the third tries +1 s, finds it taken, then adds 2 s more.
                int intNbSeconde = 0;
                dtDebCurrTask = oTache.Date_Debut_Tache;
                while (slstDebutTaches.ContainsKey(dtDebCurrTask))
                {
                    intNbSeconde += 1;
                    dtDebCurrTask = dtDebCurrTask.AddSeconds(intNbSeconde);
                }

                slstDebutTaches.Add(dtDebCurrTask, lngTache);
            }

            claAppGestionTache oTachePremiere = null;
            DateTime dtDateFinSuivante = DateTime.MaxValue;

            // Nothing is moved when the anchor task cannot be loaded.
            if (claAppGestionTache.Factory(ref _oPlanning, lngPremiereTache, ref oTachePremiere, true))
            {
                int intBalayage = 1;

                // Tasks are visited in start order, so task N after the anchor is targeted at
                // anchor start plus N seconds. This keeps the original order within the group.
                foreach (var lngTache in slstDebutTaches.Values)
                {
                    if (lngTache == lngPremiereTache)
                        continue;
                    if (claAppGestionTache.Factory(ref _oPlanning, lngTache, ref oTache, true))
                    {
                        // The source and destination resource are the same code, so the task stays
                        // on its resource and only its date changes.
                        var oDeplacement = _octrlDeplacement.Ajout_Ressource_Deplacement(oTache.Code_Ressource, oTache.Code_Ressource);
                        _octrlDeplacement.Ajout_Tache_Ressource(ref oDeplacement, dtPremDate.AddSeconds(intBalayage), lngTache, -1, false, oTache.Date_Debut_Tache);
                        intBalayage += 1;
                    }
                }

                // Derived from the anchor task's end: one minute earlier, less one second per
                // queued task. With an end of 10:00 and 3 tasks, this gives 09:58:57.
                dtDateFinSuivante = oTachePremiere.Date_Fin_Tache.AddMinutes(-1);
                dtDateFinSuivante = dtDateFinSuivante.AddSeconds(-slstDebutTaches.Count);

                _octrlDeplacement.ActiveMAJTachesXGantt = true;
                // Runs the queued moves with the XGantt update flag switched on. The task id under
                // the earliest sorted key is narrowed to `int` for this call.
                _octrlDeplacement.Action_Deplacement(true, dtDateFinSuivante, false, (int)slstDebutTaches.Values[0], false, false);
                List<long> lstSelection = GetListeTacheSelectionnee();
                // Closes the history group with the selection as it stands after the move.
                _oPlanning.Historique.Valider_Groupe(this.GetDateGauche(), ref lstSelection);
                // Empties the queued resources so the next move starts from a clean controller
                // state.
                _octrlDeplacement.tabRessourcesDeplacement.Clear();
            }
        }

        /// <summary>
        /// Regroups the currently selected tasks with the given regrouping type. The work is done
        /// by the list-based method below.
        /// </summary>
        public void Action_Nodes_Regrouper_Gamme_Tache(int p_intTypeRegroupement)
        {
            List<long> oListeTaches = new List<long>();
            int intRecherche = p_intTypeRegroupement;

            var lstTaches = GetListeTacheSelectionnee();

            Action_nodes_Regrouper_Gamme_Tache_Liste(intRecherche, ref lstTaches);
        }

        /// <summary>
        /// Methode pour reconsituer une gamme à parire d'une selection de tache
        /// </summary>
        /// <param name="p_intTypeRegroupement">enumeration pour connaitre le background du regroupement : 0 all, 1 apres, 2 avant</param>
        /// <param name="p_lstTaches">Liste de Tache, si null ou vide aucun traitement.</param>
        public void Action_nodes_Regrouper_Gamme_Tache_Liste(int p_intTypeRegroupement, ref List<long> p_lstTaches)
        {
            claAppGestionTache oTache = null;
            List<claAppGestionTache> oList;

            bool bl_ErreurTachVerrou = false;
            Collection oEnr = new Collection();
            // Tasks keyed by start date give the processing order, earliest first.
            SortedDictionary<DateTime, claAppGestionTache> oSortedList = new SortedDictionary<DateTime, claAppGestionTache>();
            DateTime dtDebCurrTask;
            Dictionary<string, List<claAppGestionTache>> dicReportRess = new Dictionary<string, List<claAppGestionTache>>();

            bool blnDegel = false;
            // Freezes the form only if it is not already frozen. `blnDegel` remembers that this
            // call must unfreeze it at the end.
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                blnDegel = true;
            }

            if (p_lstTaches == null || p_lstTaches.Count == 0) return;

            foreach (long lngTache in p_lstTaches)
            {
                if (claAppGestionTache.Factory(ref _oPlanning, lngTache, ref oTache, true))
                {
                    dtDebCurrTask = oTache.Date_Debut_Tache;
                    // A start date that is already taken moves forward one second at a time until
                    // a free key is found. For example, 08:00:00 taken becomes 08:00:01.
                    while (oSortedList.ContainsKey(dtDebCurrTask)) { dtDebCurrTask = dtDebCurrTask.AddSeconds(1); }

                    oSortedList.Add(dtDebCurrTask, oTache);
                }
            }

            List<long> lstSelection = GetListeTacheSelectionnee();
            // Opens a history group titled from localized text. The group is validated after
            // planning at the end of this method.
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3526", "Regroupement de tâches d'une gamme"), (eTypeGroupeHistorique)0, (eTypeActionGroupeHistorique)0, this.GetDateGauche(), ref lstSelection);
          

            List<long> oListeIdentifGamme;

            List<string> lstRessourceModif;

            // `lstTaM` is passed by reference to `f_Action_Nodes_Regrouper_Gamme` for every task.
            // Any identifier it contains causes that task to be skipped in the loop below.
            List<long> lstTaM = new List<long>();

            foreach (var currtach in oSortedList.Values)
            {

                oTache = currtach;
                if (lstTaM.Contains(oTache.Identifiant)) 
                {
                    continue; 
                }

                // Returns the route tasks to shift for this task, or null when the regrouping
                // cannot be done. A null result shows a warning and skips this task.
                oList = this.f_Action_Nodes_Regrouper_Gamme(ref oTache , p_intTypeRegroupement, ref lstTaM);
                oListeIdentifGamme = new List<long>();
                // Builds the route identifier list used when sorting reports. Type 0 takes both
                // previous and next route tasks. Type 1 takes the previous tasks, and type 2 takes
                // the next ones. The task itself is always added. Any other value leaves the list
                // empty.
                switch (p_intTypeRegroupement){
                    case 0:
                        oListeIdentifGamme.AddRange(oTache.getListeTachePrecedentesGamme());
                        oListeIdentifGamme.AddRange(oTache.getListeTacheSuivantesGamme());
                        oListeIdentifGamme.Add(oTache.Identifiant);
                        break;
                    case 1:
                        oListeIdentifGamme.AddRange(oTache.getListeTachePrecedentesGamme());
                        oListeIdentifGamme.Add(oTache.Identifiant);
                        break;
                    case 2:
                        oListeIdentifGamme.AddRange(oTache.getListeTacheSuivantesGamme());
                        oListeIdentifGamme.Add(oTache.Identifiant);
                        break;
                }

                if (oList is not null) {
                    int intStatut;

                    claAppGestionTache task = oTache;
                    intStatut = -1;
                    // The main task must validate before any shifted task is checked. If it fails,
                    // the else branch cancels and unloads the whole batch.
                    if ((task.Valider(ref intStatut)))
                    {
                        oEnr.Add(oTache.Enregistrement);

                        foreach (claAppGestionTache oTacheDecale in oList)
                        {
                            claAppGestionTache task2 = oTacheDecale;
                            intStatut = -1;
                            // Stops at the first shifted task that fails validation, adds its
                            // record and flags the batch as in error.
                            if ((!task2.Valider(ref intStatut)))
                            {
                                oEnr.Add(oTacheDecale.Enregistrement);
                                bl_ErreurTachVerrou = true;
                                break;
                            }
                        }

                        // On error every shifted task is cancelled and unloaded, and the main task
                        // is cancelled, so none of the batch is saved.
                        if (bl_ErreurTachVerrou == true)
                        {

                            foreach (claAppGestionTache oTacheDecale in oList)
                            {
                                oTacheDecale.Annuler();
                                oTacheDecale.Decharger();
                            }

                            oTache.Annuler();

                        }
                        else
                        {


                            // mise en place d'une modification bidon pour calclacul du temps de reglage
                            claModifTache oModifTache = new claModifTache(Conversions.ToInteger(oTache.Identifiant));
                            // Marks every field of the task as modified. Adding it to
                            // `ColModifTache` afterwards lets the setup time be recalculated.
                            oModifTache.ModifierTout();

                            oTache.Calcul_Alertes(false);
                            // After alerts are recalculated, the three planned-setup-time alerts
                            // are removed from the task before it is saved.
                            oTache.Alertes.Supprimer_Alerte(eFamille_Alerte.eAlerteTache, eClasse_Alerte.eTEMPSREGLAGEPREVU, eNumero_Alerte.e200_REGLAGE_PREVU_CP, 0);
                            oTache.Alertes.Supprimer_Alerte(eFamille_Alerte.eAlerteTache, eClasse_Alerte.eTEMPSREGLAGEPREVU, eNumero_Alerte.e201_REGLAGE_PREVU_CRP, 0);
                            oTache.Alertes.Supprimer_Alerte(eFamille_Alerte.eAlerteTache, eClasse_Alerte.eTEMPSREGLAGEPREVU, eNumero_Alerte.e202_REGLAGE_PREVU_CSP, 0);

                            oTache.Enregistrer();
                            _oPlanning.ColModifTache.Add(ref oModifTache);
                            oTache.Decharger();

                            // Each shifted task gets the same alert handling, then is validated,
                            // saved and unloaded, and its modification is registered.
                            foreach (claAppGestionTache oTacheDecale in oList)
                            {
                                oModifTache = new claModifTache(Convert.ToInt32(oTacheDecale.Identifiant));

                                oTacheDecale.Calcul_Alertes(false);
                                oTacheDecale.Alertes.Supprimer_Alerte(eFamille_Alerte.eAlerteTache, eClasse_Alerte.eTEMPSREGLAGEPREVU, eNumero_Alerte.e200_REGLAGE_PREVU_CP, 0);
                                oTacheDecale.Alertes.Supprimer_Alerte(eFamille_Alerte.eAlerteTache, eClasse_Alerte.eTEMPSREGLAGEPREVU, eNumero_Alerte.e201_REGLAGE_PREVU_CRP, 0);
                                oTacheDecale.Alertes.Supprimer_Alerte(eFamille_Alerte.eAlerteTache, eClasse_Alerte.eTEMPSREGLAGEPREVU, eNumero_Alerte.e202_REGLAGE_PREVU_CSP, 0);


                                claAppGestionTache task1 = oTacheDecale;
                                intStatut = -1;
                                task1.Valider(ref intStatut);
                                oTacheDecale.Enregistrer();


                                oTacheDecale.Decharger();

                                oModifTache.ModifierTout();
                                _oPlanning.ColModifTache.Add(ref oModifTache);
                            }
                        }
                    }
                    else
                    {
                        // The main task failed validation, so the shifted tasks and the main task
                        // are all cancelled and unloaded.
                        foreach (claAppGestionTache oTacheDecale in oList)
                        {
                            oTacheDecale.Annuler();
                            oTacheDecale.Decharger();
                        }

                        oTache.Annuler();
                        oTache.Decharger();
                    }
                }
                else
                {
                    MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3527", "Le regroupement n'est pas possible, une tâche commencée ou verrouillée ne permet pas d'effectuer cette action."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    continue;
                }

                // triage description report
                f_Action_Nodes_Regrouper_Gamme_Trie_Reports(ref dicReportRess, ref oList, ref oListeIdentifGamme);

                // Only the resources of the shifted tasks are checked for overlaps. A task appears
                // once per shifted task on it, so duplicate codes are possible.
                lstRessourceModif = new List<string>();
                foreach (claAppGestionTache oTach in oList)
                    lstRessourceModif.Add(oTach.Ressource.Code_Ressource);

                // balayage de toutes les ressources modifiés.
                _oPlanning.IndusTache_NonChevauchementDesTaches((ClaAppPlanning.ePlanif_MajAlertes)1, (ClaAppPlanning.ePlanif_Historisation)1, (ClaAppPlanning.ePlanif_ActivationManuelle)1, (ClaAppPlanning.ePlanif_VerifVerrouillees)0, ref lstRessourceModif);
            }

            // `_frmMain` is checked here, but it is used unchecked below after planning.
            if (_frmMain != null)
                _frmMain.Action_Desactiver_Filtrage();

            // planification des taches
            _oBag.Progression.Titre = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2137", "Application des modifications");
            // A planning failure of type `claException` is reported and the planning aid is
            // switched off. Other exception types are not caught here.
            try
            {
                dsTache1.TACHERow oRowTache = null;
                _oPlanning.IndusTache_AutomatePlanification(ref oRowTache, null, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
            }
            catch (claException ex)
            {
                MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
            }

            // validation de l'historisation
            lstSelection = GetListeTacheSelectionnee();
            // Closes the history group opened before the loop, using the selection as it stands
            // after planning.
            _oPlanning.Historique.Valider_Groupe(this.GetDateGauche(), ref lstSelection);

            // Rebuilds the main menus and the modified-task display, then marks the schedule as
            // needing a new ordering.
            _frmMain.Configuration_Menu_Rapide();
            _frmMain.Configuration_Menu_Fichier();
            _frmMain.Configuration_Menu_Planification();
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(true, updtGantt: true, updtDpa: true);
            _frmMain.Planning_rendreInvalideOrdonnancement();
            // Unfreezes only when this call did the freezing, so an outer caller's freeze is kept.
            if (blnDegel)
                Formulaire_Geler_Application(false);
        }

        /// <summary>
        /// Orders the given shifted tasks per resource. A route task that starts before an
        /// earlier-recorded task on the same resource ends is moved just after it. Returns true
        /// when any task was moved.
        /// </summary>
        private bool f_Action_Nodes_Regrouper_Gamme_Trie_Reports(ref Dictionary<string, List<claAppGestionTache>> p_dicReportRess,ref List<claAppGestionTache> p_ListReport , ref List<long> p_lstTacheGamme)
        {
            List<claAppGestionTache> oListeReport = null;
            bool bl_modif = false;

            // trie de la liste par date de debut
            claAppGestionTache oTachePrecedente = null;
            claAppGestionTache oTacheSuivante = null;
            SortedList<DateTime, claAppGestionTache> oListSortTask = new SortedList<DateTime, claAppGestionTache>();
            foreach (claAppGestionTache oTacheSort in p_ListReport)
            {
                DateTime oDate = oTacheSort.Date_Debut_Tache;
                // Colliding start dates step backward one second, so a later duplicate sorts
                // before the earlier one. For example, a second 08:00:00 is keyed 07:59:59.
                while (oListSortTask.ContainsKey(oDate))
                {
                    oDate = oDate.AddSeconds(-1);
                }
                oListSortTask.Add(oDate, oTacheSort);
            }

            foreach (claAppGestionTache currObj in oListSortTask.Values)
            {
                claAppGestionTache oTache = currObj;

                // Null or unloaded tasks are ignored, and so are tasks outside the route
                // identifier list.
                if (oTache is null || !(oTache.EstCharger))
                    continue;

                // positionnement des reports
                if (p_lstTacheGamme.Contains(oTache.Identifiant))
                {
                    if ((p_dicReportRess.TryGetValue(oTache.Code_Ressource, out oListeReport)))
                    {
                        if (oListeReport is not null)
                        {
                            // Scans the resource's recorded tasks from last to first. Each one
                            // whose end is at or after this task's start triggers a move of this
                            // task.
                            int i = (oListeReport.Count - 1);
                            for (int j = i; j >= 0; j--)
                            {
                                if (DateTime.Compare(oListeReport[j].Date_Fin_Tache, oTache.Date_Debut_Tache) >= 0)
                                {
                                    oTachePrecedente = oTache.GetTachePrecedente();
                                    oTacheSuivante = oTache.GetTacheSuivante();
                                    // The new start is the last recorded task's start plus one
                                    // second, not its end. With the last task at 08:00–09:00 and
                                    // this task at 08:30, the new start is 08:00:01.
                                    oTache.Assigne_Date_Debut_Tache(oListeReport[oListeReport.Count - 1].Date_Debut_Tache.AddSeconds(1), false);
                                    oTache.Calcul_Temps_Reglage_Prevu(false, -1, 0);
                                    if (oTachePrecedente is not null && oTachePrecedente.EstCharger)
                                        oTachePrecedente.Calcul_Temps_Reglage_Prevu(false, -1, 0);
                                    if (oTacheSuivante is not null && oTacheSuivante.EstCharger)
                                        oTacheSuivante.Calcul_Temps_Reglage_Prevu(false, -1, 0);

                                    // The next task is fetched again after the move, because the
                                    // change of start date can change which task follows.
                                    oTacheSuivante = oTache.GetTacheSuivante();
                                    if (oTacheSuivante is not null && oTacheSuivante.EstCharger)
                                        oTacheSuivante.Calcul_Temps_Reglage_Prevu(false, -1, 0);

                                    bl_modif = true;
                                }
                               
                            }
                            // The task joins the resource's list, so later route tasks on that
                            // resource are checked against it.
                            oListeReport.Add(oTache);
                        }
                        else
                        {
                            oListeReport = new List<claAppGestionTache>();
                            oListeReport.Add(oTache);
                            p_dicReportRess.Add(oTache.Code_Ressource, oListeReport);
                        }

                    }
                    else
                    { 
                        // The first route task seen on a resource starts that resource's list and
                        // is never moved.
                        oListeReport = new List<claAppGestionTache>();
                        oListeReport.Add(oTache);
                        p_dicReportRess.Add(oTache.Code_Ressource, oListeReport);
                    }
                }
            }

            // True when at least one task was moved.
            return bl_modif;
        }

        #endregion


    }
}
