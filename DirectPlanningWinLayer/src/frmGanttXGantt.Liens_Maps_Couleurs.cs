/*
 * Handles user actions on the Gantt form that affect node marking, links and gamme alignment. It
 * also builds the color map, the pattern map and the per-node text lines used to draw tasks. Edits
 * follow one sequence: open a history group on _oPlanning.Historique, change tasks or links
 * through claAppGestionTache or claAppGestionLien, record claModifTache/claModifLien entries, run
 * the IndusTache planning automation, let _frmMain refresh, then validate or cancel the group.
 * Freezing through Formulaire_Geler_Application is released only by the call that started it, so
 * an outer freeze survives nested calls. A claException from the automation is shown to the user
 * and followed by IndusTache_Desactiver_AidePlanif_et_Calage instead of being rethrown.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Kernel;
using NETRONIC.XGantt;
using DirectPlanning.AppLayer;

/// Namespace: DirectPlanning.WinLayer:  Module des formulaires 
namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Removes the mark from the node whose id is p_idNoeud; an unknown id leaves every node as
        /// it was, but the browse menu is still reconfigured.
        /// </summary>
        public void Action_DeselectionnerNoeud(int p_idNoeud)
        {
            //On gêle le formulaire
            bool blnFormulaireGele = false;
            // Freezes only if no freeze is active, and remembers that it did, so the unfreeze at
            // the end never releases a freeze owned by a caller.
            if (!this._blnFormulaire_Geler)
            {
                this.Formulaire_Geler_Application(true);
                blnFormulaireGele = true;
            }
            VcNode nodTache = this.Gantt.GetNodeByID(p_idNoeud);
            if (nodTache != null)
            {
                // Marquer_Noeud takes the node by ref; passing false clears its marked state.
                Marquer_Noeud(ref nodTache, false);
            }

            // Runs whether or not the node was found, so the browse menu always reflects the new
            // selection.
            _frmMain.Configuration_Menu_Parcourir(false);

            //On degêle le formulaire
            if (blnFormulaireGele) { this.Formulaire_Geler_Application(false); }
        }

        /// <summary>
        /// Methode publique appelée depuis mdiDirectPlanning pour signaler l'enregistrement de buffeurs entamé.
        /// </summary>
        public void Action_Signaler_Modification()
        {
            // Same freeze-ownership flag as in Action_DeselectionnerNoeud: only this call's own
            // freeze is released.
            bool blnFormulaireGele = false;
            // Does nothing when no planning is loaded or the form has not finished loading.
            if (!(_oPlanning == null))
            {
                if (this._Formulaire_Charge)
                {
                    //On gêle le formulaire
                    if (!_blnFormulaire_Geler)
                    {
                        Formulaire_Geler_Application(true);
                        blnFormulaireGele = true;
                    }
                    //Signale les modifs
                    if (DatasetTools.HasChanges(_oPlanning.dsTache) || DatasetTools.HasChanges(_oPlanning.dsLien))
                    {
                        // The wait cursor wraps only the signalling call and is reset afterwards
                        // whatever it returns. An exception from Signaler_Modifications would skip
                        // both the reset and the unfreeze.
                        Cursor = Cursors.WaitCursor;
                        // Changes are accepted only when signalling succeeds. On false both
                        // datasets keep their pending changes, so the next call reports them
                        // again.
                        if (_oPlanning.Signaler_Modifications())
                        {
                            // AcceptChanges clears the row states of both datasets, so HasChanges
                            // is false until the next edit and the same changes are not signalled
                            // twice.
                            _oPlanning.dsTache.AcceptChanges();
                            _oPlanning.dsLien.AcceptChanges();
                        }
                        Cursor = Cursors.Default;
                    }
                    //On degêle le formulaire
                    if (blnFormulaireGele) { Formulaire_Geler_Application(false); }
                }
            }
        }

        /// <summary>
        /// Pushes to the earliest position the gammes of the marked tasks, by running the planning
        /// automation on one task row per collected gamme.
        /// </summary>
        public void Action_CalerAgaucheGamme()
        {
            VcNode nodTache;
            dsTache1.TACHERow rowTache = null;
            claModifTache ModifTache;
            Collection colNext = new Collection();
            // Nothing to align without a marked-node collection.
            if (_NodeColMarked == null)
            {
                return;
            }
            // Proceeds only when planning assistance is on and left-alignment mode is off; any
            // other combination returns without change.
            if (!(_oPlanning.SysRegistre.Mode_Aide_Planification && !_oPlanning.SysRegistre.Mode_Calage_Gauche))
            {
                return;
            }
            // Keyed collection filled by IndusTache_trouverGamme. Because a Hashtable holds one
            // value per key, each entry left after the loop is processed once even when several
            // marked tasks add the same key.
            var Gammes = new System.Collections.Hashtable();

            foreach (VcNode currentNodTache in _NodeColMarked)
            {
                nodTache = currentNodTache;
                // The task id is read from the node's ID_TACHE data field. FindByID_TACHE yields
                // null for an id absent from dsTache, and that null is passed on by ref.
                rowTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(Conversions.ToInteger(nodTache.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)));
                this._oPlanning.IndusTache_trouverGamme(ref rowTache, ref Gammes);
            }

            // Each collected row is flagged SUP_TACHE_A_CALER, recorded as a date change in
            // ColModifTache, and queued in colNext for the automation.
            foreach (dsTache1.TACHERow currentRowTache in Gammes.Values)
            {
                rowTache = currentRowTache;

                rowTache.SUP_TACHE_A_CALER = true;
                ModifTache = new claModifTache(rowTache.ID_TACHE);
                ModifTache.ModifDates = true;
                _oPlanning.ColModifTache.Add(ref ModifTache);
                colNext.Add(rowTache, null, null, null);
            }


            // With an empty gamme collection, no automation run, refresh or flag reset takes
            // place.
            if (colNext.Count > 0)
            {
                try
                {
                    // Runs with alerts updated first, history recording on, no manual activation,
                    // and locked tasks checked.
                    _oPlanning.IndusTache_AutomatePlanificationCollection(ref colNext, ClaAppPlanning.ePlanif_MajAlertes.ePlanif_Maj_Alertes_Avant, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Non, ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanif_Verifier_Verrouillees);
                }
                catch (claException objCla)
                {
                    // On failure the progress display is stopped and the error shown, then
                    // IndusTache_Desactiver_AidePlanif_et_Calage is called and the planning menu
                    // reconfigured. Execution then continues below.
                    _oBag.Progression.Stop();
                    MessageBox.Show(this, objCla.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#0184", "Erreur", new string[0]), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    _frmMain.Configuration_Menu_Planification();
                }

                // Reached on success and after a handled failure, so the view refresh and the flag
                // reset below always happen once rows were queued.
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(p_blnMajDockWindow: false);
                _frmMain.Planning_rendreInvalideOrdonnancement();
                // Clears SUP_TACHE_A_CALER again on every queued row, so the flag stays set only
                // during the automation call.
                foreach (dsTache1.TACHERow currentRowTache1 in colNext)
                {
                    rowTache = currentRowTache1;
                    rowTache.SUP_TACHE_A_CALER = false;
                }
            }
        }

        /// <summary>
        /// Returns true when a locked task is part of the selection. It returns false when
        /// _NodeColMarked is null, even if _TacheCurr is locked.
        /// </summary>
        public bool Selection_Contient_Noeud_Verrou()
        {

            // An empty marked collection falls back to the current task; a non-empty one is judged
            // only on its nodes.
            if (!Information.IsNothing(_NodeColMarked))
            {
                if (_NodeColMarked.Count > 0)
                {
                    foreach (VcNode currentNodTache in _NodeColMarked)
                    {
                        VcNode nodTache = currentNodTache;
                        // The trimmed-length test skips blank flag fields before conversion,
                        // because Conversions.ToBoolean throws on an empty string. Only a
                        // non-blank value that converts to true counts as locked.
                        if (Conversions.ToBoolean((nodTache.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.FLAG_TACHE_VERROUILLEE).ToString().Trim().Length > 0 && Conversions.ToBoolean(nodTache.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.FLAG_TACHE_VERROUILLEE)))))
                        {
                            return true;
                        }
                    }
                }
                else if (!Information.IsNothing(_TacheCurr))
                {
                    // Used only when nothing is marked; the current task's own
                    // FLAG_TACHE_VERROUILLEE decides.
                    if (_TacheCurr.FLAG_TACHE_VERROUILLEE == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the link detail dialog for p_Link and, when the user confirms, updates the link
        /// status, both end tasks, their gammes and constraints, runs the planning automation, and
        /// records the change in history.
        /// </summary>
        public void Action_Liens_Detail(VcLink p_Link)
        {
            var Formu = new frmDetailLien2(_oBag, _oPlanning);
            eModeSaisie ModeSaisie;

            claAppGestionTache TachePred = null;

            // The dialog opens in selection mode when the planning is in selection mode, and in
            // eSaisie_Supprimer mode otherwise.
            if (_oPlanning.ModeSaisie == eModeSaisie.eSaisie_SelectionMission)
            {
                ModeSaisie = eModeSaisie.eSaisie_SelectionMission;
            }
            else
            {
                ModeSaisie = eModeSaisie.eSaisie_Supprimer;
            }

            // The history group is opened before the dialog, so every edit made through it, or by
            // the recalculations below, lands in one undoable group.
            string strLibelleGroupe = _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2214", "Modification d'un lien", new string[0]);
            object objDateGauche = GetDateGauche();
            List<long> lstTaches = GetListeTacheSelectionnee();
            _oPlanning.Historique.Ajouter_Groupe(strLibelleGroupe, eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, objDateGauche, ref lstTaches);
            // The dialog is configured with the predecessor id, the successor id and 1. If
            // configuration fails, the history group is cancelled at the else branch and the
            // dialog never shows.
            if (Formu.Formulaire_Configurer(ModeSaisie, Conversions.ToInteger(p_Link.PredecessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), Conversions.ToInteger(p_Link.SuccessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), 1))
            {
                // Only OK applies changes. After Cancel the group opened above is still validated
                // further down, with no edits recorded in it.
                if (Formu.ShowDialog(this) == DialogResult.OK)
                {
                    dsTache1.TACHERow rowTache = null;
                    if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(p_Link.PredecessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), ref TachePred, true))
                    {
                        // Link STATUT follows the predecessor task: 1 if not started, 2 if
                        // started, 3 if started and finished. A task flagged Terminer but not
                        // Commencer therefore gives 1.
                        if (TachePred.Commencer)
                        {
                            p_Link.set_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.STATUT, 2);
                            if (TachePred.Terminer)
                            {
                                p_Link.set_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.STATUT, 3);
                            }
                        }
                        else
                        {
                            p_Link.set_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.STATUT, 1);
                        }
                        // rowTache becomes the predecessor's record. It stays null when the
                        // predecessor cannot be built, and that null is what the automation below
                        // receives.
                        rowTache = TachePred.Enregistrement;
                        TachePred.Actualise_LiensSortants();
                        lstTaches = new List<long>();
                        TachePred.Actualise_Gamme(ref lstTaches);
                        // The predecessor gets its latest dates recomputed and the successor its
                        // earliest dates, matching the side of the link each one sits on.
                        TachePred.Recalcul_Date_Au_PlusTard();
                        TachePred.PropagerContraintes(false);
                    }

                    claAppGestionTache TacheSucc = null;
                    if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(p_Link.SuccessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), ref TacheSucc, true))
                    {
                        TacheSucc.Actualise_LiensEntrants();
                        lstTaches = new List<long>();
                        TacheSucc.Actualise_Gamme(ref lstTaches);
                        TacheSucc.Recalcul_Date_Au_PlusTot();
                        TacheSucc.PropagerContraintes(false);
                        // If the successor now starts before its earliest allowed start, it is
                        // postponed so its start equals Date_Debut_Plus_Tot. For example, a start
                        // at 08:00 with an earliest start of 10:00 is moved to 10:00.
                        if (DateTime.Compare(TacheSucc.Date_Debut_Tache, TacheSucc.Date_Debut_Plus_Tot) < 0)
                        {
                            lstTaches = null;
                            TacheSucc.Reporter(true, 2, eTypeReport.eRPT_Debut, TacheSucc.Date_Debut_Plus_Tot, true, false, false, false, ref lstTaches);
                        }
                    }

                    // Records the link (predecessor id, successor id, 1) as modified so later
                    // updates include it.
                    _oPlanning.ColModifLiens.Add(new claModifLien(Conversions.ToLong(p_Link.PredecessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), Conversions.ToLong(p_Link.SuccessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), 1, eTypeActionModification.Modification));

                    try
                    {
                        // Automation failures are shown, followed by
                        // IndusTache_Desactiver_AidePlanif_et_Calage and a menu reset. The refresh
                        // below still runs.
                        _oPlanning.IndusTache_AutomatePlanification(ref rowTache, null, ClaAppPlanning.ePlanif_MajAlertes.ePlanif_Maj_Alertes_Avant, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanif_Verifier_Verrouillees);
                    }
                    catch (claException objCla)
                    {
                        if (_oBag.Progression.Visible) { _oBag.Progression.Stop(); }
                        MessageBox.Show(this, objCla.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#0184", "Erreur", new string[0]), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                        _frmMain.Configuration_Menu_Planification();
                    }

                    // Only the predecessor handle is unloaded here; the successor handle is left
                    // as it is.
                    if (TachePred != null) { TachePred.Decharger(); }
                    _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(p_blnMajDockWindow: false);
                    _frmMain.Planning_rendreInvalideOrdonnancement();
                }
                // Closes the history group with the current left date and selection, recorded as
                // at its start.
                object objDateGaucheValid = GetDateGauche();
                lstTaches = GetListeTacheSelectionnee();
                _oPlanning.Historique.Valider_Groupe(objDateGaucheValid, ref lstTaches);
                _frmMain.Configuration_Menu_Rapide();
                // The edited link is added to the visible-link list, whichever button closed the
                // dialog.
                _tabLinkVisibles.Add(p_Link.ID);
                claAppGestionTache Prec = null;
                claAppGestionTache Succ = null;
                // A second pair of handles recomputes constraint dates and parent/child alerts on
                // both ends. It is saved only if both validate, and the successor is validated
                // only when the predecessor passed.
                if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(p_Link.PredecessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), ref Prec, true))
                    if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(p_Link.SuccessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), ref Succ, true))
                    {
                        Prec.Actualise_LiensSortants();
                        Succ.Actualise_LiensEntrants();
                        Prec.Recalcul_Dates_Contraintes(true);
                        Succ.Recalcul_Dates_Contraintes(true);
                        Prec.Calcul_Alertes_Enfants();
                        Succ.Calcul_Alertes_Parents();
                        int intLigneErreur = -1;
                        bool blnValide = Prec.Valider(ref intLigneErreur);
                        if (blnValide)
                        {
                            intLigneErreur = -1;
                            blnValide = Succ.Valider(ref intLigneErreur);
                        }
                        if (blnValide)
                        {
                            Prec.Enregistrer();
                            Succ.Enregistrer();
                        }
                    }
                // Unloads the dialog's management object in every configured path, whether OK or
                // Cancel was pressed.
                Formu.ClasseGestion.Decharger();
            }
            else
            {
                _oPlanning.Historique.Annuler_Groupe();
            }
            // Disposed on every path, including a failed configuration.
            Formu.Dispose();
            Formu = null;
        }

        /// <summary>
        /// Deletes the current link _LinkCurr, marks every task of both ends' gammes as fully
        /// modified, recalculates constraints and alerts, runs the planning automation, and removes
        /// the link from the chart.
        /// </summary>
        public void Action_Liens_Supprimer()
        {
            claAppGestionLien objLien = new claAppGestionLien(ref this._oBag, ref this._oPlanning);
            claAppHistorique historique;
            claModifTache ModifTache;
            // No deletion in selection mode or when no link is current; both return before the
            // history group is opened, so nothing needs cancelling.
            if (_oPlanning.ModeSaisie == eModeSaisie.eSaisie_SelectionMission)
            {
                return;
            }
            if (_LinkCurr == null)
            {
                return;
            }

            // All links are hidden before the change; the final call to
            // Xgantt_Nouvelle_Selection_Nodes rebuilds the display from the selection.
            Liens_Masquer_Tout();
            // NodeSuccesseur is given the link's PredecessorNode and NodePredecesseur its
            // SuccessorNode. The Factory call below therefore passes the predecessor id first,
            // then the successor id.
            VcNode NodeSuccesseur = _LinkCurr.PredecessorNode;
            VcNode NodePredecesseur = _LinkCurr.SuccessorNode;

            string strLibelleGroupe = _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2215", "Suppression d'un lien", new string[0]);
            object objDateGauche = GetDateGauche();
            List<long> lstTaches = GetListeTacheSelectionnee();
            // History group opened before the deletion so all resulting changes can be undone
            // together.
            _oPlanning.Historique.Ajouter_Groupe(strLibelleGroupe, eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, objDateGauche, ref lstTaches);
            historique = new claAppHistorique();
            // If the link cannot be built from the two ids, the history group is cancelled at the
            // else branch.
            if (claAppGestionLien.Factory(ref _oPlanning, Conversions.ToLong(NodeSuccesseur.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), Conversions.ToLong(NodePredecesseur.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), 1, ref objLien))
            {
                DataRow rowLien = objLien.Enregistrement;
                // The history element is captured from the link row before Supprimer runs, so undo
                // has the row's contents.
                historique.Initialiser(eTypeActionModification.Supprimer, eTypeElementModification.eTypeElement_Ressource, ref rowLien);
                objLien.Supprimer();
                int intLigneErreur = -1;
                // When validation fails, nothing after this is applied. The history group is still
                // validated further down, with no element added.
                if (objLien.Valider(ref intLigneErreur))
                {
                    // Mise à jour des Gammes
                    claAppGestionTache objTache = null;
                    if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(NodeSuccesseur.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), ref objTache, true))
                    {
                        lstTaches = new List<long>();
                        objTache.Actualise_Gamme(ref lstTaches);
                        // Every task of the gamme gets a claModifTache with all fields marked, so
                        // the whole gamme is refreshed, not just the linked task.
                        foreach (sNoeudReel nodeReel in objTache.GammeReel)
                        {
                            ModifTache = new claModifTache(Conversions.ToInteger(nodeReel.lngIdentifiant));
                            ModifTache.ModifierTout();
                            _oPlanning.ColModifTache.Add(ref ModifTache);
                        }
                    }
                    // Same gamme refresh for the other end. The same objTache variable is passed
                    // by ref and reused.
                    if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(NodePredecesseur.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), ref objTache, true))
                    {
                        lstTaches = new List<long>();
                        objTache.Actualise_Gamme(ref lstTaches);
                        foreach (sNoeudReel nodeReel in objTache.GammeReel)
                        {
                            ModifTache = new claModifTache(Conversions.ToInteger(nodeReel.lngIdentifiant));
                            ModifTache.ModifierTout();
                            _oPlanning.ColModifTache.Add(ref ModifTache);
                        }
                    }

                    // The history element is kept only if the history accepts it; otherwise it is
                    // disposed here.
                    if (objLien.Enregistrer())
                    {
                        if (!_oPlanning.Historique.Ajouter_Element(ref historique))
                        {
                            historique.Dispose();
                            historique = null;
                        }
                        // Uses _LinkCurr's ID and end nodes, which are still valid here because
                        // _LinkCurr is cleared only after the chart link is deleted.
                        _tabLinkVisibles.Remove(_LinkCurr.ID);
                        _oPlanning.ColModifLiens.Add(new claModifLien(
                            Conversions.ToLong(_LinkCurr.PredecessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)),
                            Conversions.ToLong(_LinkCurr.SuccessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)),
                            1,
                            eTypeActionModification.Supprimer));

                        //Recalcul des contraintes
                        claAppGestionTache Prec = null;
                        claAppGestionTache Succ = null;
                        if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(_LinkCurr.PredecessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), ref Prec, true))
                            if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(_LinkCurr.SuccessorNode.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)), ref Succ, true))
                            {
                                // Links are refreshed first, then constraint dates, then
                                // propagation, so the alerts below are computed on the updated
                                // dates.
                                Prec.Actualise_LiensSortants();
                                Succ.Actualise_LiensEntrants();
                                Prec.Recalcul_Dates_Contraintes(true);
                                Succ.Recalcul_Dates_Contraintes(true);
                                Prec.PropagerContraintes(false);
                                Succ.PropagerContraintes(false);


                                //Mise a jour du code couleur de la mission
                                Prec.Calcul_Alertes(false);
                                // Both ends recompute their own alerts, then the predecessor's
                                // children and the successor's parents, then the position alerts.
                                Succ.Calcul_Alertes(false);
                                Prec.Calcul_Alertes_Enfants();
                                Succ.Calcul_Alertes_Parents();
                                Prec.Calcul_Alertes_Position(false);
                                Succ.Calcul_Alertes_Position(false);
                            }

                        // NodePredecesseur holds the link's successor node, so the automation
                        // starts from the successor task. FindByID_TACHE returns null when that id
                        // is not in dsTache.
                        dsTache1.TACHERow rowTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(Conversions.ToInteger(NodePredecesseur.get_DataField((short)DirectPlanning.AppLayer.ClaAppPlanning.eColMissionLight.ID_TACHE)));
                        try
                        {
                            _oPlanning.IndusTache_AutomatePlanification(ref rowTache, null, ClaAppPlanning.ePlanif_MajAlertes.ePlanif_Maj_Alertes_Avant, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanif_Verifier_Verrouillees);
                        }
                        catch (claException objCla)
                        {
                            if (_oBag.Progression.Visible)
                            {
                                _oBag.Progression.Stop();
                            }
                            MessageBox.Show(this, objCla.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#0184", "Erreur", new string[0]), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                            _frmMain.Configuration_Menu_Planification();
                        }

                        // The chart link is looked up again by id and deleted only if it still
                        // exists.
                        VcLink Link = Gantt.GetLinkByID(_LinkCurr.ID);
                        if (Link != null)
                        {
                            Link.Delete();
                        }
                        // Cleared so later actions no longer see the deleted link as current.
                        _LinkCurr = null;
                    }
                }
                // Runs whenever the link was built, even if validation or saving failed.
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(p_blnMajDockWindow: false);
                if (_NodeColMarked != null && _NodeColMarked.Count > 0)
                {
                    Repositionne_Affichage();
                }
                // Closes the history group using the left date and selection taken now.
                object objDateGaucheValid = GetDateGauche();
                lstTaches = GetListeTacheSelectionnee();
                _oPlanning.Historique.Valider_Groupe(objDateGaucheValid, ref lstTaches);
                _frmMain.Configuration_Menu_Rapide();
            }
            else
            {
                _oPlanning.Historique.Annuler_Groupe();
            }
            // Runs on every path except the two early returns.
            Xgantt_Nouvelle_Selection_Nodes(true);
        }

        /// <summary>
        /// Fills the color map named MAP_COULEUR with one entry per palette color, keyed by the
        /// ARGB value as a decimal string, plus the INACTIF entry and two further fixed entries.
        /// </summary>
        private void Chargement_Charger_Maps_Couleurs()
        {
            // Map type 0 is selected before MapByName is used to fetch the named map.
            _obj_gantt.MapCollection.SelectMaps((VcMapType)0);
            VcMapEntry MapEntry;
            VcMap Map = _obj_gantt.MapCollection.MapByName(MAP_COULEUR);
            var p = new claPaletteDP();
            foreach (claCouleur Couleur in p.Couleurs.Values)
            {
                // An entry is created only when its key is absent, so repeated loading never
                // duplicates keys.
                if ((Map.GetMapEntry(Couleur.ARGB.ToString()) == null))
                {
                    MapEntry = Map.CreateEntry();
                    MapEntry.DataFieldValue = Couleur.ARGB.ToString();
                    MapEntry.LegendText = "";
                    MapEntry.Color = Couleur.Color;
                }
            }
            //inactif
            if (Map.GetMapEntry(INACTIF.ToString()) == null)
            {
                // Keyed by INACTIF as text, which is the string Chargement_Construire_Lignes_Node
                // writes for tasks outside the active highlight list.
                MapEntry = Map.CreateEntry();
                MapEntry.DataFieldValue = INACTIF.ToString();
                MapEntry.LegendText = "INACTIF";
                MapEntry.Color = Color.FromArgb(INACTIF);
            }
            // The key is the eCouleurs value's ToString(): the member name if -256 is defined in
            // the enum, otherwise its digits. The color itself is always Color.FromArgb(-256).
            if (Map.GetMapEntry(((eCouleurs)(-256)).ToString()) == null)
            {
                MapEntry = Map.CreateEntry();
                MapEntry.DataFieldValue = ((eCouleurs)(-256)).ToString();
                MapEntry.LegendText = "";
                MapEntry.Color = Color.FromArgb(-256);
            }
            // Same rule for -257: key from eCouleurs.ToString(), color from the raw int.
            if (Map.GetMapEntry(((eCouleurs)(-257)).ToString()) == null)
            {
                MapEntry = Map.CreateEntry();
                MapEntry.DataFieldValue = ((eCouleurs)(-257)).ToString();
                MapEntry.LegendText = "";
                MapEntry.Color = Color.FromArgb(-257);
            }
        }

        /// <summary>
        /// Fills the map named MAP_PATTERN_MARQUEUR with one entry per color value, keyed by the
        /// int as text and giving its fill pattern.
        /// </summary>
        private void Chargement_Charger_Maps_Motifs_Marqueurs()
        {


            _obj_gantt.MapCollection.SelectMaps((VcMapType)0);
            VcMapEntry MapEntry;
            VcMap Map = _obj_gantt.MapCollection.MapByName(MAP_PATTERN_MARQUEUR);

            // Hashtable keyed by int. Every key must be distinct, or Add throws ArgumentException,
            // so each eCouleurs member listed must have a different value. The key -1 is separate
            // from the named colors.
            var tabPatternMap = new Hashtable();

            tabPatternMap.Add(-1, (VcFillPattern)1276);
            tabPatternMap.Add((int)eCouleurs.CouleurJaune, (VcFillPattern)2000);
            tabPatternMap.Add((int)eCouleurs.CouleurJauneClair, (VcFillPattern)2001);
            tabPatternMap.Add((int)eCouleurs.CouleurJauneFonce, (VcFillPattern)2002);
            tabPatternMap.Add((int)eCouleurs.CouleurJauneOr, (VcFillPattern)2003);
            tabPatternMap.Add((int)eCouleurs.CouleurJauneOrClair, (VcFillPattern)2004);
            tabPatternMap.Add((int)eCouleurs.CouleurJauneOrFonce, (VcFillPattern)2005);
            tabPatternMap.Add((int)eCouleurs.CouleurVert, (VcFillPattern)2028);
            tabPatternMap.Add((int)eCouleurs.CouleurVertClair, (VcFillPattern)2029);
            tabPatternMap.Add((int)eCouleurs.CouleurVertCitron, (VcFillPattern)2026);
            tabPatternMap.Add((int)eCouleurs.CouleurVertCitronClair, (VcFillPattern)2027);
            tabPatternMap.Add((int)eCouleurs.CouleurVertCitronFonce, (VcFillPattern)2025);
            tabPatternMap.Add((int)eCouleurs.CouleurVertFonce, (VcFillPattern)2024);
            tabPatternMap.Add((int)eCouleurs.CouleurBlanc, (VcFillPattern)3);
            tabPatternMap.Add((int)eCouleurs.CouleurRouge, (VcFillPattern)2019);
            tabPatternMap.Add((int)eCouleurs.CouleurRougeFonce, (VcFillPattern)2023);
            tabPatternMap.Add((int)eCouleurs.CouleurNoir, (VcFillPattern)2);
            tabPatternMap.Add((int)eCouleurs.CouleurRougeClair, (VcFillPattern)2018);
            tabPatternMap.Add((int)eCouleurs.CouleurRougeOrange, (VcFillPattern)2022);
            tabPatternMap.Add((int)eCouleurs.CouleurRougeRose, (VcFillPattern)2013);
            tabPatternMap.Add((int)eCouleurs.CouleurGris, (VcFillPattern)5);
            tabPatternMap.Add((int)eCouleurs.CouleurRougeRoseClair, (VcFillPattern)2017);
            tabPatternMap.Add((int)eCouleurs.CouleurRougeRoseFoncee, (VcFillPattern)2012);
            tabPatternMap.Add((int)eCouleurs.CouleurGrisFonce, (VcFillPattern)4);
            tabPatternMap.Add((int)eCouleurs.CouleurSaumon, (VcFillPattern)2016);
            tabPatternMap.Add((int)eCouleurs.CouleurBleu, (VcFillPattern)2037);
            tabPatternMap.Add((int)eCouleurs.CouleurGrisPale, (VcFillPattern)6);
            tabPatternMap.Add((int)eCouleurs.CouleurBlancMagenta, (VcFillPattern)2042);
            tabPatternMap.Add((int)eCouleurs.CouleurBlancRose, (VcFillPattern)2043);
            tabPatternMap.Add((int)eCouleurs.CouleurBlancMauve, (VcFillPattern)2044);
            tabPatternMap.Add((int)eCouleurs.CouleurMauve, (VcFillPattern)2035);
            tabPatternMap.Add((int)eCouleurs.CouleurBlancViolet, (VcFillPattern)2038);
            tabPatternMap.Add((int)eCouleurs.CouleurBlancPourpre, (VcFillPattern)2045);
            tabPatternMap.Add((int)eCouleurs.CouleurGrisTresClair, (VcFillPattern)7);
            tabPatternMap.Add((int)eCouleurs.CouleurNoirMauve, (VcFillPattern)2046);
            tabPatternMap.Add((int)eCouleurs.CouleurMagenta, (VcFillPattern)2036);
            tabPatternMap.Add((int)eCouleurs.CouleurPourpre, (VcFillPattern)2041);
            tabPatternMap.Add((int)eCouleurs.CouleurViolet, (VcFillPattern)2033);
            tabPatternMap.Add((int)eCouleurs.CouleurRose, (VcFillPattern)2032);
            tabPatternMap.Add((int)eCouleurs.CouleurMauveNoir, (VcFillPattern)2039);
            tabPatternMap.Add((int)eCouleurs.CouleurRoseNoir, (VcFillPattern)2034);
            tabPatternMap.Add((int)eCouleurs.CouleurVioletNoir, (VcFillPattern)2031);
            tabPatternMap.Add((int)eCouleurs.CouleurBleuNoir, (VcFillPattern)2030);

            // Hashtable enumeration order is unspecified, so map entries are not created in the
            // order the pairs were added. Each call creates every entry without looking for an
            // existing one.
            foreach (DictionaryEntry entry in tabPatternMap)
            {
                MapEntry = Map.CreateEntry();
                MapEntry.DataFieldValue = entry.Key.ToString();
                MapEntry.LegendText = "";
                // The boxed pattern is converted to int, then cast back to VcFillPattern.
                MapEntry.Pattern = (VcFillPattern)Conversions.ToInteger(entry.Value);
            }
        }

        /// <summary>
        /// Procédure de construction des lignes à afficher dans les noeuds du Gantt
        /// </summary>
        /// <param name="p_rowTache"></param>
        /// <returns></returns>
        private String[,] Chargement_Construire_Lignes_Node(ref dsTache1.TACHERow p_rowTache)
        {
            // Builds the text and color of each of a task node's five display lines: column 0 is
            // the text, column 1 the color as a string.
            int i;
            string strDonnee;
            string strCouleur;
            // Five rows regardless of configuration. NB_LIGNE_PAR_TACHE must be between 0 and 5; a
            // larger value throws IndexOutOfRangeException in the first loop.
            var tabLigne = new String[5, 2];

            var blnEvidence = false;
            var blnEvidenceTacheSurListe = false;
            // Highlighting matters only when an Evidence object exists and is active. Then only
            // tasks on its current list keep their colors, and all others get INACTIF.
            if ((!(_frmMain.Evidence == null)))
            {
                if (_frmMain.Evidence.Actif)
                {
                    blnEvidence = true;
                    if (_frmMain.Evidence.Tache_Existe_Liste_Courante(p_rowTache.ID_TACHE))
                    {
                        blnEvidenceTacheSurListe = true;
                    }
                }
            }

            // Checked arithmetic; with NB_LIGNE_PAR_TACHE of 0 this gives -1, the loop never runs,
            // and the second loop pads all five rows.
            var loopTo = checked(_oFormStatus.AffichageActif.Enregistrement.NB_LIGNE_PAR_TACHE - 1);
            for (i = 0; i <= loopTo; i++)
            {
                //GET des donnees
                if (this._tab_Zone_Layer[i, 0].Length > 0)
                {
                    // Each line joins up to three data keys from _tab_Zone_Layer. The second key
                    // is read only if the first is set, and the third only if the second is set.
                    strDonnee = _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, _tab_Zone_Layer[i, 0]);
                    if (_tab_Zone_Layer[i, 1].Length > 0)
                    {
                        // " - " is inserted only when text has already accumulated. For example,
                        // an empty first value, "B" and "C" give "B" and then "B - C".
                        strDonnee = Conversions.ToString(Operators.ConcatenateObject(strDonnee, Operators.ConcatenateObject(Interaction.IIf(strDonnee.Length > 0, " - ", ""), _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, _tab_Zone_Layer[i, 1]))));
                        if (_tab_Zone_Layer[i, 2].Length > 0)
                        {
                            strDonnee = Conversions.ToString(Operators.ConcatenateObject(strDonnee, Operators.ConcatenateObject(Interaction.IIf(strDonnee.Length > 0, " - ", ""), _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, _tab_Zone_Layer[i, 2]))));
                        }
                    }
                }
                else
                {
                    // A line with no first key is blank, whatever its second and third keys hold.
                    strDonnee = "";
                }
                //GET de la couleur
                if ((!blnEvidence || blnEvidenceTacheSurListe))
                {
                    // A color is used only when the line imposes one and the task is not finished.
                    // Finished tasks, and lines without an imposed color, get -99999999.
                    if (_tab_Impose_Couleur[i] && !((bool)p_rowTache.FLAG_TACHE_TERMINEE))
                    {
                        if (_tab_Couleur_Layer[i].Length > 0)
                        {
                            strCouleur = _oAppDonnee.GetCouleur_ByCleDonnee(ref p_rowTache, _tab_Couleur_Layer[i]);
                        }
                        else
                        {
                            // With an imposed color but no color key, the palette default color is
                            // used.
                            strCouleur = _p.CouleurDefaut.ARGB.ToString();
                        }
                    }
                    else
                    {
                        strCouleur = Conversions.ToString(-99999999);
                    }
                }
                else
                {
                    // Non-highlighted tasks get INACTIF on every active line, overriding the
                    // imposed colors.
                    strCouleur = Conversions.ToString(INACTIF);
                }
                tabLigne[i, 0] = strDonnee;
                tabLigne[i, 1] = strCouleur;
            }
            int loopTo1 = _oFormStatus.AffichageActif.Enregistrement.NB_LIGNE_PAR_TACHE;
            // Rows from NB_LIGNE_PAR_TACHE up to index 4 are padded with empty text and -99999999.
            // With 3 lines configured, rows 3 and 4 are padded.
            for (i = loopTo1; i <= 4; i++)
            {
                tabLigne[i, 0] = "";
                tabLigne[i, 1] = Conversions.ToString(-99999999);
            }
            // Always a 5 by 2 array with no null cells once both loops have run.
            return tabLigne;
        }

    }
}
