/*
 * Runs Gantt chart actions on the marked task nodes of a planning: deleting or cutting them,
 * chaining them with links in start-date order, and checking whether linking, merging or existing
 * links apply to the selection. The actions read the marked nodes from _NodeColMarked and load
 * each matching task through claAppGestionTache.Factory. They save each change, add it to
 * _oPlanning.ColModifTache and group its history entries between Ajouter_Groupe and
 * Valider_Groupe. They then rerun IndusTache_AutomatePlanification and refresh the main form's
 * menus. The f_ predicates only inspect the selection, but two of them also set _blnCouperEnCours.
 */
using DirectPlanning;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using NETRONIC.XGantt;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Deletes the marked tasks, or cuts them when p_Couper is true; p_Couper only changes the
        /// wording of the confirmation, not the deletion steps that follow.
        /// </summary>
        public void Action_Nodes_Supprimer(bool p_Couper = false)
        {
            VcNode xNode;
            VcLink xLink;
            var lancerAVerifier = false;
            string msg, ttl;

            claModifTache objModifTache;
            bool blnFormulaire_Geler_Change = false;
            // Set before the empty-selection test, so the flag is true even when the method
            // returns at once.
            _blnCouperEnCours = true;

            // With no marked node there is nothing to confirm or delete, and no dialog is shown.
            if (_NodeColMarked is null || _NodeColMarked.Count == 0)
                return;
            // Looks for any link, outgoing or incoming, with an unmarked end; for example, with A
            // and B marked and a link A->C where C is unmarked, the warning dialog is chosen. A
            // link between two marked nodes does not count.
            foreach (VcNode xNode_loopVariable in _NodeColMarked)
            {
                xNode = xNode_loopVariable;
                if (xNode.OutgoingLinks.Count > 0)
                {
                    foreach (VcLink xLink_loopVariable in xNode.OutgoingLinks)
                    {
                        xLink = xLink_loopVariable;
                        if ((xLink.PredecessorNode.Marked == false) || (xLink.SuccessorNode.Marked == false))
                        {
                            lancerAVerifier = true;
                            break;
                        }
                    }

                    // The first link found is enough, so the outer loop stops too.
                    if (lancerAVerifier)
                        break;
                }

                if (xNode.IncomingLinks.Count > 0)
                {
                    foreach (VcLink xLink_loopVariable in xNode.IncomingLinks)
                    {
                        xLink = xLink_loopVariable;
                        if ((xLink.PredecessorNode.Marked == false) || (xLink.SuccessorNode.Marked == false))
                        {
                            lancerAVerifier = true;
                            break;
                        }
                    }

                    if (lancerAVerifier)
                        break;
                }
            }

            // The warning text says the links to unselected tasks will be removed; the singular or
            // plural wording follows the number of marked nodes.
            if (lancerAVerifier)
            {
                msg = (_oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#1082", "Attention !") + Environment.NewLine);
                if (p_Couper)
                {
                    ttl = _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0568", "Couper");
                    if (_NodeColMarked.Count == 1)
                    {
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0724", "La tâche à couper est liée à une ou plusieurs tâches non sélectionnées.") + Environment.NewLine;
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#1083", "Cette action va supprimer les liens vers ces tâches.") + Environment.NewLine + Environment.NewLine;
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#1084", "Confirmez vous le 'couper' sur cette tâche ?");
                    }
                    else
                    {
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0567", "Les tâches à couper contiennent des liens vers des tâches extérieures à la sélection.") + Environment.NewLine;
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#1083", "Cette action va supprimer les liens vers ces tâches.") + Environment.NewLine + Environment.NewLine;
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#2747", "Confirmez vous le 'couper' de ces tâches ?");
                    }
                }
                else
                {
                    ttl = _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0570", "Suppression de tâches");
                    if (_NodeColMarked.Count == 1)
                    {
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0726", "La tâche à supprimer est liée à une ou plusieurs tâches non sélectionnées.") + Environment.NewLine;
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#1083", "Cette action va supprimer les liens vers ces tâches.") + Environment.NewLine + Environment.NewLine;
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#1085", "Confirmez vous la suppression de cette tâche ?");
                    }
                    else
                    {
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0569", "Les tâches à supprimer contiennent des liens vers des tâches extérieures à la sélection.") + Environment.NewLine;
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#1083", "Cette action va supprimer les liens vers ces tâches.") + Environment.NewLine + Environment.NewLine;
                        msg = msg + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#2748", "Confirmez vous la suppression de ces tâches ?");
                    }
                }

                // Button2 (No) is the default, and answering No returns before the form is frozen
                // or anything is changed.
                if (MessageBox.Show(this, msg, ("DirectPlanning : " + ttl), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
            }
            else
            {
                if (p_Couper)
                {
                    ttl = _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0564", "Couper");
                    if (_NodeColMarked.Count == 1)
                        msg = _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0720", "Couper la tâche ?");
                    else
                        msg = _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0563", "Couper les tâches sélectionnées ?");
                }
                else
                {
                    ttl = _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0566", "Suppression de tâches");
                    if (_NodeColMarked.Count == 1)
                        msg = _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0722", "Confirmez-vous la suppression de cette tâche ?");
                    else
                        msg = _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0565", "Confirmez-vous la suppression de ces tâches ?");
                }

                // The plain question dialog uses the same No default, so a stray Enter cancels the
                // action here as well.
                if (MessageBox.Show(this, msg, ("DirectPlanning : " + ttl), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
            }

            // Freezes the form only if it is not already frozen, and remembers that it did so the
            // matching unfreeze at the end undoes only its own freeze.
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                blnFormulaire_Geler_Change = true;
            }

            try
            {
                // Opens the history group that collects every entry added below; Valider_Groupe
                // closes it after the planning run.
                _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#2210", "Suppression d'une ou plusieurs tâche(s)"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), GetListeTacheSelectionnee());
                claAppGestionTache oPCTache = null;
                List<long> oListeTachePrecedente = null;
                List<long> oListeTacheSuivante = null;
                claAppGestionTache oPCTacheSuivante;
                foreach (var xNode_loopVariable in _NodeColMarked)
                {
                    xNode = (VcNode)xNode_loopVariable;
                    oPCTacheSuivante = null;
                    var oHistorique = new claAppHistorique();
                    // The task is loaded by the node's NODE_ID field; a node whose task cannot be
                    // loaded gets no deletion or next-task steps.
                    if (claAppGestionTache.Factory(_oPlanning, (long)Conversion.Val(long_DataField(xNode, NODE_ID)), ref oPCTache, true))
                    {
                        // The neighbour lists and the next task are read while the task still
                        // exists, so they can be refreshed after it is removed.
                        oListeTachePrecedente = oPCTache.getListeTachePrecedentes();
                        oListeTacheSuivante = oPCTache.getListeTacheSuivantes();
                        oPCTacheSuivante = oPCTache.GetTacheSuivante();
                        oPCTache.Charger_Memos();
                        // The history entry is initialised from the record before Supprimer, so it
                        // holds the task as it was before deletion.
                        oHistorique.Initialiser(eTypeActionModification.Supprimer, eTypeElementModification.Tache, oPCTache.Enregistrement);
                        _frmMain.GammeCourante_SuppressionTache(oPCTache.Identifiant);
                        oPCTache.Supprimer();
                        int oValidCompteRendu = -1;
                        // The deletion is added to ColModifTache and to the history only when
                        // Valider and then Enregistrer both succeed.
                        if (oPCTache.Valider(ref oValidCompteRendu))
                        {
                            objModifTache = new claModifTache((long)Conversion.Val(long_DataField(xNode, NODE_ID)));
                            objModifTache.Action = eTypeActionModification.Supprimer;
                            if (oPCTache.Enregistrer())
                            {
                                _oPlanning.ColModifTache.Add(objModifTache);
                                // A history entry the group refuses is disposed here rather than
                                // kept.
                                if (_oPlanning.Historique.Ajouter_Element(oHistorique) == false)
                                {
                                    oHistorique.Dispose();
                                    oHistorique = null;
                                }
                            }
                        }

                        // The next task, if loaded, gets Calcul_Temps_Reglage_Prevu,
                        // Calcul_Temps_Passage_Prevue and an alert recompute, then is saved in
                        // full with its own history entry.
                        if (((oPCTacheSuivante != null)) && oPCTacheSuivante.EstCharger)
                        {
                            var oHistoriqueBis = new claAppHistorique();
                            oHistoriqueBis.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, oPCTacheSuivante.Enregistrement);
                            oPCTacheSuivante.Calcul_Temps_Reglage_Prevu(false);
                            oPCTacheSuivante.Calcul_Temps_Passage_Prevue(false);
                            _oPlanning.RecalculAlerte_Tache(oPCTacheSuivante.Identifiant);
                            int oValidCompteRenduBis = -1;
                            if (oPCTacheSuivante.Valider(ref oValidCompteRenduBis))
                            {
                                objModifTache = new claModifTache(oPCTacheSuivante.Identifiant);
                                objModifTache.Action = eTypeActionModification.Modification;
                                // ModifierTout flags the whole record as changed, which goes with
                                // the EnregistrerFull save below.
                                objModifTache.ModifierTout();
                                if (oPCTacheSuivante.EnregistrerFull())
                                {
                                    _oPlanning.ColModifTache.Add(objModifTache);
                                    if (_oPlanning.Historique.Ajouter_Element(oHistoriqueBis) == false)
                                    {
                                        oHistoriqueBis.Dispose();
                                        oHistoriqueBis = null;
                                    }
                                }
                            }
                        }
                    }

                    // These lists keep the values from the most recent successful Factory call in
                    // this loop. Each predecessor gets its alert recomputed, a modification entry
                    // with ModifAlerte set, and, once reloaded, refreshes of its outgoing links
                    // and range plus constraint propagation.
                    if ((oListeTachePrecedente != null))
                    {
                        foreach (var i in oListeTachePrecedente)
                        {
                            _oPlanning.RecalculAlerte_Tache(i);
                            objModifTache = new claModifTache((long)Conversion.Val(i));
                            objModifTache.Action = eTypeActionModification.Modification;
                            objModifTache.ModifAlerte = true;
                            _oPlanning.ColModifTache.Add(objModifTache);
                            claAppGestionTache oPC = null;
                            if (claAppGestionTache.Factory(_oPlanning, i, ref oPC, true))
                            {
                                oPC.Actualise_LiensSortants();
                                // Actualise_Gamme is given an empty list here.
                                oPC.Actualise_Gamme(new List<long>());
                                oPC.PropagerContraintes(true);
                            }
                        }
                    }

                    // Successors follow the same steps as predecessors, but their incoming links
                    // are refreshed instead of their outgoing ones.
                    if ((oListeTacheSuivante != null))
                    {
                        foreach (var i in oListeTacheSuivante)
                        {
                            _oPlanning.RecalculAlerte_Tache(i);
                            objModifTache = new claModifTache((long)Conversion.Val(i));
                            objModifTache.Action = eTypeActionModification.Modification;
                            objModifTache.ModifAlerte = true;
                            _oPlanning.ColModifTache.Add(objModifTache);
                            claAppGestionTache oPC = null;
                            if (claAppGestionTache.Factory(_oPlanning, i, ref oPC, true))
                            {
                                oPC.Actualise_LiensEntrants();
                                oPC.Actualise_Gamme(new List<long>());
                                oPC.PropagerContraintes(true);
                            }
                        }
                    }
                }

                // The current node and link and the whole selection are cleared before the
                // replanning run.
                _NodeCurr = null;
                _LinkCurr = null;
                Action_SelectionnerTout(false);
                try
                {
                    // Replans with no start row; a claException is shown, after which the planning
                    // aid is switched off and the planning menu is rebuilt, while the deletions
                    // already saved remain.
                    _oPlanning.IndusTache_AutomatePlanification(null, null, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Non, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.Non, true);
                }
                catch (claException ex)
                {
                    MessageBox.Show(this, ex.Message, ("DirectPlanning : " + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0184", "Erreur")), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    _frmMain.Configuration_Menu_Planification();
                }

                // Closes the history group with the left date and the selection as it now stands.
                _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
                _frmMain.Desactiver_Mise_En_Evidence_Filtrage(true);

                // Highlighting and filtering are switched off in both the main form and this
                // form's status.
                if (_ListEvidences != null)
                    _ListEvidences.Clear();
                _oFormStatus.MiseEvidence = false;
                _oFormStatus.Filtrer = false;
                // The progress bar moves to 90 before the planning display and menus are
                // refreshed.
                _oBag.Progression.ModifierProgression1(90, _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#2130", "Actualisation du planning"));
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false);
                _frmMain.Planning_rendreInvalideOrdonnancement();
                _frmMain.Actualise_Grilles_Formulaire_Ressource();
                _frmMain.Configuration_Menu_Rapide();
                _frmMain.Configuration_Menu_Fichier();
            }
            catch (Exception ex)
            {
                // Any other exception is only shown; the unfreeze below still runs because it sits
                // after the try block.
                MessageBox.Show(this, ex.Message, ("DirectPlanning : " + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0184", "Erreur")), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Unfreezes only when this call froze the form, so a caller that froze it earlier
            // keeps it frozen.
            if (blnFormulaire_Geler_Change)
                Formulaire_Geler_Application(false);
        }

        /// <summary>
        /// Chains the marked tasks with links in order of their start dates, each task linked to
        /// the next one, then replans from the source of the first link.
        /// </summary>
        public void Action_Nodes_Lier()
        {
            // Keys are start dates, so the list yields the nodes sorted from earliest to latest.
            var oListTempTask = new SortedList();
            var oPCLien = new claAppGestionLien(_oBag, _oPlanning);
            int intSource, intDest;
            dsTache1.TACHERow row = null;
            // Returns before the history group is opened, so an empty selection leaves no open
            // group.
            if (f_Nodes_Lier_Possible() == false)
                return;

            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#2943", "Liaison de tâches entre elles"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), GetListeTacheSelectionnee().ToList());
            List<long> Identifiant_Taches_Selectionnees;
            // Equal start dates would clash as keys, so the date is pushed forward. A grows by one
            // on each clash and D grows by A seconds: clashes at D0 and D0+1s give D0+1s, then
            // D0+3s, then D0+6s if needed.
            foreach (VcNode xNode in _NodeColMarked)
            {
                int A = 0;
                DateTime D = date_DataField(xNode, NODE_DATE_DEBUT_TACHE);
                while (oListTempTask.ContainsKey(D))
                {
                    A += 1;
                    D = D.AddSeconds((double)A);
                }

                oListTempTask.Add(D, xNode);
            }

            // Links consecutive pairs: with nodes sorted A, B, C the loop adds A->B and B->C; with
            // a single node loopTo is -1 and no link is made.
            for (int i = 0, loopTo = oListTempTask.Count - 2; i <= loopTo; i++)
            {
                var N1 = (VcNode)oListTempTask.GetByIndex(i);
                var N2 = (VcNode)oListTempTask.GetByIndex(i + 1);

                if (N1.OutgoingLinks.Count > 0)
                {
                    foreach (VcLink xLk in N1.OutgoingLinks)
                    {
                        intSource = int.Parse(xLk.SuccessorNode.ID);
                        double.Parse(N2.ID);
                    }
                }

                if (N1.IncomingLinks.Count > 0)
                {
                    foreach (VcLink xLk in N1.IncomingLinks)
                    {
                        intDest = int.Parse(xLk.PredecessorNode.ID);
                        double.Parse(N2.ID);
                    }
                }

                {
                    // A fresh link object is made for each pair and released by Decharger at the
                    // end of the block.
                    var oHistorique = new claAppHistorique();
                    oPCLien = new claAppGestionLien(_oBag, _oPlanning);
                    // Source and destination ids come from data field 0 of each node.
                    if (oPCLien.Ajouter((long)Conversion.Val(long_DataField(N1, 0)), (long)Conversion.Val(long_DataField(N2, 0))))
                    {
                        int oValidCompteRendu = -1;
                        // Only a link that passes Valider is saved, recorded in the history, added
                        // to the chart and marked visible.
                        if (oPCLien.Valider(ref oValidCompteRendu))
                        {
                            oPCLien.Enregistrer();
                            oHistorique.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.TypeLien, oPCLien.Enregistrement);
                            Chargement_Ajouter_1_Lien(oPCLien.Enregistrement);
                            if (_oPlanning.Historique.Ajouter_Element(oHistorique) == false)
                            {
                                oHistorique.Dispose();
                                oHistorique = null;
                            }

                            // The chart link is looked up by its two node ids, set visible through
                            // LINK_VISIBLE, redrawn and its id stored in _tabLinkVisibles.
                            VcLink oXGLlink = (VcLink)obj_gantt.GetLinkByNodeIDs(oPCLien.Identifiant_Source, oPCLien.Identifiant_Destination);
                            if (oXGLlink != null)
                            {
                                oXGLlink.set_DataField(LINK_VISIBLE, "1");
                                oXGLlink.Update();
                                _tabLinkVisibles.Add(oXGLlink.ID);
                            }
                        }

                        // Both end tasks are refreshed whenever Ajouter succeeded, even if Valider
                        // then failed: the source for its outgoing links, the destination for its
                        // incoming ones, each followed by PropagerContraintes.
                        claAppGestionTache oPCTache = null;
                        if (claAppGestionTache.Factory(_oPlanning, oPCLien.Identifiant_Source, ref oPCTache, true))
                        {
                            oPCTache.Actualise_LiensSortants();
                            oPCTache.PropagerContraintes(true);
                        }

                        if (claAppGestionTache.Factory(_oPlanning, oPCLien.Identifiant_Destination, ref oPCTache, true))
                        {
                            oPCTache.Actualise_LiensEntrants();
                            oPCTache.PropagerContraintes(true);
                        }

                        // The final planning run is started from the first task, the source of
                        // the first link. It stays null if no link was added.
                        if (row == null && claAppGestionTache.Factory(_oPlanning, oPCLien.Identifiant_Source, ref oPCTache, true))
                            row = oPCTache.Enregistrement;
                    }

                    // Decharger runs for every pair, whether or not Ajouter succeeded.
                    oPCLien.Decharger();
                }
            }

            _oBag.Progression.ModifierProgression1(90, _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#2157", "Lissage du planning."));
            try
            {
                // Starts the planning run from row, which is null when no link was added; a
                // claException gets the same handling as in the delete action.
                _oPlanning.IndusTache_AutomatePlanification(row, null, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Non, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
            }
            catch (claException ex)
            {
                MessageBox.Show(this, ex.Message, ("DirectPlanning : " + _oBag.Local.GetText((int)eTypeSectTexte.Assistant, "_#0184", "Erreur")), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                _frmMain.Configuration_Menu_Planification();
            }

            // The cursor is reset before the history group is closed with the current selection.
            Cursor = Cursors.Default;
            Identifiant_Taches_Selectionnees = GetListeTacheSelectionnee().ToList();
            _oPlanning.Historique.Valider_Groupe(GetDateGauche(), Identifiant_Taches_Selectionnees);
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false);
            // The selection moves to the first task node before the menus are rebuilt.
            f_Selection_Premiere_Tache_Node();
            _frmMain.Configuration_Menu_Rapide();
            _frmMain.Configuration_Menu_Fichier();
        }

        /// <summary>
        /// Linking is allowed whenever at least one node is marked; with exactly one,
        /// Action_Nodes_Lier makes no link but still opens and closes a history group.
        /// </summary>
        public bool f_Nodes_Lier_Possible()
        {
            _blnCouperEnCours = true;
            if (_NodeColMarked is null || _NodeColMarked.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Merging is refused outright when nothing is marked or when any marked task has Commencer
        /// set; otherwise the distinct loaded tasks go to _frmMain.Fusionner_Possible for the
        /// decision.
        /// </summary>
        private bool f_nodes_fusionner_possible()
        {
            var oTacheCol = new List<claAppGestionTache>();
            claAppGestionTache oPCTache;
            oPCTache = null;
            if (_NodeColMarked is null == false && _NodeColMarked.Count > 0)
            {
                foreach (VcNode N in _NodeColMarked)
                {
                    // long.Parse throws if a node id is not numeric; nodes whose task cannot be
                    // loaded are skipped.
                    if (claAppGestionTache.Factory(_oPlanning, long.Parse(N.ID), ref oPCTache, true))
                    {
                        if (oPCTache.Commencer == true)
                            return false;
                        // Tasks that Contains already finds are not added twice.
                        if (oTacheCol.Contains(oPCTache) == false)
                            oTacheCol.Add(oPCTache);
                    }
                }

                return _frmMain.Fusionner_Possible(oTacheCol);
            }

            return false;
        }

        /// <summary>
        /// Returns true when some link from LiensEntrants or LiensSortants of a marked task joins
        /// two marked tasks, subject to each loop's EstCharger test.
        /// </summary>
        public bool f_Nodes_Liens_Selection_Existe()
        {
            claAppGestionTache oPCTache = null;
            List<long> Ids_Taches = new List<long>();
            _blnCouperEnCours = true;
            if (_NodeColMarked is null || _NodeColMarked.Count == 0)
                return false;
            // Ids are gathered only with two or more marked nodes, so a single marked node leaves
            // the list empty and the method returns false.
            if (_NodeColMarked.Count >= 2)
            {
                foreach (VcNode N in _NodeColMarked)
                {
                    Ids_Taches.Add(long.Parse(N.ID));
                }
            }

            foreach (var id_Tache in Ids_Taches)
            {
                if (claAppGestionTache.Factory(_oPlanning, id_Tache, ref oPCTache, true))
                {
                    // An incoming link counts when its EstCharger is false and its source is among
                    // the marked ids.
                    foreach (claAppGestionLien PClien in oPCTache.LiensEntrants(false))
                    {
                        if (!PClien.EstCharger)
                        {
                            if (Ids_Taches.Contains(PClien.Identifiant_Source))
                                return true;
                        }
                    }

                    // An outgoing link counts when its EstCharger is true and its destination is
                    // among the marked ids.
                    foreach (claAppGestionLien PCLien in oPCTache.LiensSortants(false))
                    {
                        if (PCLien.EstCharger)
                        {
                            if (Ids_Taches.Contains(PCLien.Identifiant_Destination))
                                return true;
                        }
                    }
                }
            }

            // No qualifying link was found among the marked tasks.
            return false;
        }
    }
}
