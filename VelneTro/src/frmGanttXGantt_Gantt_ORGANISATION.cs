/*
 * Regroups the routing tasks around each chosen task by calling Reporter_Parents, Reporter_Enfants
 * or both, then saves the tasks and reschedules. Chosen tasks are handled in order of start date.
 * f_Action_Nodes_Regrouper_Gamme picks the calls by type and adds processed IDs to a list shared
 * with the caller, so a task already pulled into one regroup is not taken as a starting point
 * again. f_Action_Nodes_Regrouper_Gamme_Trie_Reports then shifts moved tasks that overlap ones
 * already placed on the same resource, using a dictionary kept for the whole call. The call opens
 * one history group and validates it at the end.
 */
using DirectPlanning;
using DirectPlanning.AppLayer;
using NETRONIC.XGantt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Kernel;
using static DirectPlanning.AppLayer.ClaAppPlanning;

namespace VelneTro
{
   public partial class frmGanttXGantt : frmMDIRoot
   {
      #region REGROUPEMENT TACHE AVEC REPORT

      /// <summary>
      /// Type 0 calls Reporter_Parents, type 1 calls Reporter_Enfants then Reporter_Parents, and
      /// type 2 calls Reporter_Enfants; any other type returns null, which the caller treats as a
      /// refusal. The task itself is added to p_lstDejaTraite first, and that list is the caller's,
      /// so the additions outlive this call.
      /// </summary>
      private List<claAppGestionTache> f_Action_Nodes_Regrouper_Gamme(claAppGestionTache p_oclaTache, int p_intTypeRegroupement, List<long> p_lstDejaTraite)
      {
         List<claAppGestionTache> oTaches = null;
         switch (p_intTypeRegroupement)
         {
            case 0:
               p_lstDejaTraite.Add(p_oclaTache.Identifiant);
               oTaches = p_oclaTache.Reporter_Parents(true, p_lstDejaTraite, 1);
               break;
            case 1:
               p_lstDejaTraite.Add(p_oclaTache.Identifiant);
               oTaches = p_oclaTache.Reporter_Enfants(true, p_lstDejaTraite, 0);
               // The parents are appended only when the children call gave a list; a refused
               // parent (null) refuses the whole routing and the children are put back.
               List<claAppGestionTache> oParents = oTaches != null ? p_oclaTache.Reporter_Parents(true, p_lstDejaTraite, 0) : null;
               if (oParents != null)
                  oTaches.AddRange(oParents);
               else if (oTaches != null)
               {
                  oTaches.ForEach(t => { t.Annuler(); t.Decharger(); });
                  oTaches = null;
               }
               break;
            case 2:
               p_lstDejaTraite.Add(p_oclaTache.Identifiant);
               // The previous tasks are also recorded as processed, so the caller never takes them
               // as a later starting point.
               p_lstDejaTraite.AddRange(p_oclaTache.getListeTachePrecedentes());
               oTaches = p_oclaTache.Reporter_Enfants(true, p_lstDejaTraite, 2);
               break;
         }


         return oTaches;
      }

      private void Action_Nodes_Regrouper_Selection()
      {

         _frmMain.Action_Nodes_Regrouper_Selection();
      }

      #region NOUVELLE FONCTION
      /// <summary>
      /// Works on a copy of the current selection.
      /// </summary>
      public void Action_Nodes_Regrouper_Gamme_Tache(int p_intTypeRegroupement)
      {
         Action_nodes_Regrouper_Gamme_Tache_Liste(p_intTypeRegroupement, GetListeTacheSelectionnee().ToList());
      }
      public void Action_nodes_Regrouper_Gamme_Tache_Liste(int p_intTypeRegroupement, List<long> p_lstTaches)
      {
         claAppGestionTache oclaTacheCourante = null;
         List<claAppGestionTache> lstTancheEnfantPere;
         bool blnErreur = false;
         List<dsTache1.TACHERow> _lstTacheRec = new List<dsTache1.TACHERow>();
         DateTime dtDate;
         SortedDictionary<DateTime, claAppGestionTache> listetachetrie = new SortedDictionary<DateTime, claAppGestionTache>();
         var dicReportRess = new System.Collections.Generic.Dictionary<string, List<claAppGestionTache>>();
         bool blnLock = false;

         if (!_blnFormulaire_Geler)
         {
            Formulaire_Geler_Application(true);
            blnLock = true;
         }

         // A null or empty list returns at once, releasing a freeze taken by this call.
         if (p_lstTaches is null || p_lstTaches.Count == 0)
         {
            if (blnLock) Formulaire_Geler_Application(false);
            return;
         }

         foreach (var oItemNode in p_lstTaches)
         {
            // Each selected task gets its own instance: Factory reloads the instance it is given.
            oclaTacheCourante = null;
            if (claAppGestionTache.Factory(_oPlanning, Convert.ToInt64(oItemNode), ref oclaTacheCourante, true))
            {
               // Tasks are keyed by start date converted to GMT, and a clashing key is moved one
               // second later until it is free: two tasks at 08:00:00 get 08:00:00 and 08:00:01,
               // in list order. Tasks that Factory cannot load are left out.
               dtDate = _oPlanning.Indus_Convertir_CalendrierVersGMT(oclaTacheCourante.Date_Debut_Tache, oclaTacheCourante.Code_Entreprise);
               while (listetachetrie.ContainsKey(dtDate))
               {
                  dtDate = dtDate.AddSeconds(1);
               }
               listetachetrie.Add(dtDate, oclaTacheCourante);
            }
         }
         // One history group covers every regroup and the final rescheduling, so they undo
         // together; it is validated at the end whatever each regroup gave.
         _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#3526", "Regroupement de tâches d'une gamme"),
                                                      eTypeGroupeHistorique.GroupStandard,
                                                      eTypeActionGroupeHistorique.Aucune,
                                                      GetDateGauche(),
                                                      GetListeTacheSelectionnee().ToList());

         List<long> lstTachesValidees = new List<long>();
         // Tasks run in ascending start date; a task already in lstTachesValidees was pulled into
         // an earlier regroup and is skipped.
         foreach (var o in listetachetrie)
         {
            oclaTacheCourante = o.Value;
            if (!lstTachesValidees.Contains(oclaTacheCourante.Identifiant))
            {
               //Taches de regroupement
               lstTancheEnfantPere = f_Action_Nodes_Regrouper_Gamme(oclaTacheCourante, p_intTypeRegroupement, lstTachesValidees);
               // Their resources are read now: the tasks are unloaded if the regroup is cancelled.
               List<string> lstStRessources = lstTancheEnfantPere == null ? new List<string>() : lstTancheEnfantPere.Select(t => t.Code_Ressource).ToList();

               // The routing IDs the overlap pass may shift: type 0 takes the previous and
               // following tasks, type 1 the previous ones and type 2 the following ones, each
               // together with the current task.
               List<long> lstTempIDTache = new List<long>();
               switch (p_intTypeRegroupement)
               {
                  case 0:
                     lstTempIDTache.AddRange(oclaTacheCourante.getListeTachePrecedentesGamme());
                     lstTempIDTache.AddRange(oclaTacheCourante.getListeTacheSuivantesGamme());
                     lstTempIDTache.Add(oclaTacheCourante.Identifiant);
                     break;
                  case 1:
                     lstTempIDTache.AddRange(oclaTacheCourante.getListeTachePrecedentesGamme());
                     lstTempIDTache.Add(oclaTacheCourante.Identifiant);
                     break;
                  case 2:
                     lstTempIDTache.AddRange(oclaTacheCourante.getListeTacheSuivantesGamme());
                     lstTempIDTache.Add(oclaTacheCourante.Identifiant);
                     break;
               }
               if (lstTancheEnfantPere != null)
               {
                  int intErreurLigne = -1;
                  // The current task must validate first and its record is queued; each moved task
                  // is then validated until the first failure, whose record is also queued.
                  if (oclaTacheCourante.Valider(ref intErreurLigne))
                  {
                     _lstTacheRec.Add(oclaTacheCourante.Enregistrement);
                     blnErreur = false;
                     foreach (claAppGestionTache oTache in lstTancheEnfantPere)
                     {
                        intErreurLigne = -1;
                        if (!oTache.Valider(ref intErreurLigne))
                        {
                           _lstTacheRec.Add(oTache.Enregistrement);
                           blnErreur = true;
                           break;
                        }
                     }
                     // When a moved task fails, every moved task is cancelled and unloaded and the
                     // current task is cancelled.
                     if (blnErreur)
                     {
                        foreach (claAppGestionTache oTache in lstTancheEnfantPere)
                        {
                           oTache.Annuler();
                           oTache.Decharger();
                        }
                        oclaTacheCourante.Annuler();
                     }
                     else
                     {
                        // Runs before the tasks are saved, so the moves it makes are saved with
                        // them; the dictionary is shared by all regroups in this call, so overlaps
                        // are checked across routings.
                        f_Action_Nodes_Regrouper_Gamme_Trie_Reports(dicReportRess, lstTancheEnfantPere, lstTempIDTache);
                        claModifTache oModifTacheDH = new DirectPlanning.claModifTache(oclaTacheCourante.Identifiant);
                        oModifTacheDH.ModifierTout();
                        oclaTacheCourante.Calcul_Alertes();
                        // After the alerts are recalculated, the CalendriersIncompatible,
                        // CalendriersIncompatibleEnr and CreneauxIncompatibles alerts are removed
                        // before saving; each moved task gets the same treatment below.
                        oclaTacheCourante.Alertes.Supprimer_Alerte(eFamille_Alerte.Planification, eClasse_Alerte.Temporel, eNumero_Alerte.CalendriersIncompatible);
                        oclaTacheCourante.Alertes.Supprimer_Alerte(eFamille_Alerte.Planification, eClasse_Alerte.Temporel, eNumero_Alerte.CalendriersIncompatibleEnr);
                        oclaTacheCourante.Alertes.Supprimer_Alerte(eFamille_Alerte.Planification, eClasse_Alerte.Temporel, eNumero_Alerte.CreneauxIncompatibles);

                        oclaTacheCourante.Enregistrer();
                        _oPlanning.ColModifTache.Add(oModifTacheDH);

                        // The current task is unloaded once saved, unlike the moved tasks.
                        oclaTacheCourante.Decharger();

                        foreach (claAppGestionTache oTache in lstTancheEnfantPere)
                        {
                           claModifTache oModifTacheDH2 = new DirectPlanning.claModifTache(oTache.Identifiant);
                           oTache.Calcul_Alertes();
                           oTache.Alertes.Supprimer_Alerte(eFamille_Alerte.Planification, eClasse_Alerte.Temporel, eNumero_Alerte.CalendriersIncompatible);
                           oTache.Alertes.Supprimer_Alerte(eFamille_Alerte.Planification, eClasse_Alerte.Temporel, eNumero_Alerte.CalendriersIncompatibleEnr);
                           oTache.Alertes.Supprimer_Alerte(eFamille_Alerte.Planification, eClasse_Alerte.Temporel, eNumero_Alerte.CreneauxIncompatibles);

                           int intErreurEnfant = -1;
                           // The moved tasks all passed validation above, so each one is saved
                           // whatever this call returns.
                           oTache.Valider(ref intErreurEnfant);
                           oTache.Enregistrer();
                           // The task stays loaded: the later routings of this call are checked
                           // against it through dicReportRess.

                           oModifTacheDH2.ModifierTout();
                           _oPlanning.ColModifTache.Add(oModifTacheDH2);
                        }
                     }
                     // Runs after both the success path and the moved-task failure path, on the
                     // resources read before any task could be unloaded.
                     _oPlanning.IndusTache_NonChevauchementDesTaches(DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui
                                                             , DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non, lstStRessources);
                  }
                  else
                  {
                     // When the current task fails validation, every moved task and the current
                     // task are cancelled and unloaded.
                     foreach (claAppGestionTache oTache in lstTancheEnfantPere)
                     {
                        oTache.Annuler();
                        oTache.Decharger();
                     }
                     oclaTacheCourante.Annuler();
                     oclaTacheCourante.Decharger();
                  }

               }

               else
               {

                  // A null list means the move was refused; the warning is shown once for each
                  // refused routing and the loop goes on.
                  MessageBox.Show(this, _oBag.Local.GetText(0, "_#3527", "Le regroupement n'est pas possible, une tâche commencée ou verrouillée ne permet pas d'effectuer cette action."),
                                    "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               }
            }
         }
         if (_frmMain != null)
         {
            _frmMain.Desactiver_Filtrage();
         }

         _oBag.Progression.Titre = _oBag.Local.GetText(0, "_#2137", "Application des modifications");


         try
         {

            // Full rescheduling with null task arguments. A planning error is shown and
            // IndusTache_Desactiver_AidePlanif_et_Calage is called, and the history group is still
            // validated afterwards.
            _oPlanning.IndusTache_AutomatePlanification(null, null, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui
                , DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
         }
         catch (claException ex)
         {
            MessageBox.Show(this, ex.Message, string.Format("{0} : {1}", "DirectPlanning", _oBag.Local.GetText(0, "_#0184", "Erreur")), MessageBoxButtons.OK, MessageBoxIcon.Error);
            _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
         }

         // The history group is closed with the selection as it stands after the regroups.
         List<long> oSLIst = GetListeTacheSelectionnee().ToList();
         _oPlanning.Historique.Valider_Groupe(GetDateGauche(), oSLIst);
         _frmMain.Configuration_Menu_Rapide();
         _frmMain.Configuration_Menu_Fichier();
         _frmMain.Configuration_Menu_Planification();
         _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(true, true);
         _frmMain.Planning_rendreInvalideOrdonnancement();

         if (blnLock)
         {
            Formulaire_Geler_Application(false);
         }
      }

      /// <summary>
      /// Only loaded tasks whose ID is in p_lstTacheGamme are placed. Each one is compared with the
      /// tasks already recorded for its resource in p_dicReportRess, from the last recorded to the
      /// first; when one ends at or after its start, its start is set to one second after the start
      /// of the last recorded task. Returns true when any start moved.
      /// </summary>
      private bool f_Action_Nodes_Regrouper_Gamme_Trie_Reports(Dictionary<string, List<claAppGestionTache>> p_dicReportRess, List<claAppGestionTache> p_ListReport, List<long> p_lstTacheGamme)
      {
         bool modif = false;
         claAppGestionTache tachePrec, tacheSuiv;

         SortedList<DateTime, claAppGestionTache> listereport = new SortedList<DateTime, claAppGestionTache>();
         // Tasks already unloaded are not placed.
         foreach (var o in p_ListReport.Where(t => t != null && t.EstCharger))
         {
            DateTime date = o.Date_Debut_Tache;
            while (listereport.ContainsKey(date))
            {
               // Clashing start dates move one second earlier here, the reverse of the caller, so
               // each key stays unique; tasks are then taken in ascending key order.
               date = date.AddSeconds(-1);
            }

            listereport.Add(date, o);
         }
         //'Check si recoupage entre reports
         foreach (var o in listereport.Values)
         {
            if (o is not null)
            {
               if (o.EstCharger && p_lstTacheGamme.Contains(o.Identifiant))
               {
                  //'remplir la collection associé a la ressource de la tache si pas déjà fait
                  List<claAppGestionTache> dicRess;
                  if (p_dicReportRess.TryGetValue(o.Code_Ressource, out dicRess) == true)
                  {
                     //'Vérif si ceux déjà present sur la même ressource  s'il y a des plages plus large
                     if (dicRess != null)
                     {
                        for (int IIndex = dicRess.Count - 1; IIndex >= 0; IIndex += -1)
                        {
                           // Worked case: resource R holds A from 10:00 to 11:00 and o starts at
                           // 10:30; 11:00 >= 10:30, so o now starts at 10:00:01. The new start
                           // always comes from the last entry, whichever entry overlapped, and the
                           // remaining entries are compared with o's new start.
                           if (dicRess[IIndex].Date_Fin_Tache >= o.Date_Debut_Tache)
                           {
                              //'on décale celle plus petite
                              tachePrec = o.GetTachePrecedente();
                              tacheSuiv = o.GetTacheSuivante();

                              o.Assigne_Date_Debut_Tache(dicRess[dicRess.Count - 1].Date_Debut_Tache.AddSeconds(1), false);
                              // Setup times are recomputed for o and for its loaded previous and
                              // next tasks, since the move changes what lies beside them.
                              o.Calcul_Temps_Reglage_Prevu();
                              if (tachePrec is not null)
                              {
                                 if (tachePrec.EstCharger)
                                    tachePrec.Calcul_Temps_Reglage_Prevu();
                              }
                              if (tacheSuiv != null)
                              {
                                 if (tacheSuiv.EstCharger)
                                    tacheSuiv.Calcul_Temps_Reglage_Prevu();

                              }
                              // The next task is read again after the move and recomputed a second
                              // time when loaded.
                              tacheSuiv = o.GetTacheSuivante();
                              if (tacheSuiv is not null)
                              {
                                 if (tacheSuiv.EstCharger)
                                    tacheSuiv.Calcul_Temps_Reglage_Prevu();
                              }
                              modif = true;
                           }
                        }
                        // o is then recorded for its resource, so tasks placed later in this call,
                        // including ones from later routings, are checked against it.
                        dicRess.Add(o);
                     }
                     else
                     {
                        dicRess = new List<claAppGestionTache>();
                        dicRess.Add(o);
                        p_dicReportRess.Add(o.Code_Ressource, dicRess);
                     }
                  }
                  else
                  {
                     // The first task on a resource is recorded without any check.
                     dicRess = new List<claAppGestionTache>();
                     dicRess.Add(o);
                     p_dicReportRess.Add(o.Code_Ressource, dicRess);
                  }
               }
            }
         }


         return modif;
      }
      #endregion //NOUVELLE FONCTION
      #endregion //REGROUPEMENT TACHE AVEC REPORT
   }
}
