/*
 * Event handlers that the XGantt control raises on this planning form. They cover node creation,
 * link creation and deletion, clicks on the diagram, groups, the time scale and date lines,
 * keyboard scrolling and shortcuts, and resizing the logo. Node-creation events share the
 * _NodeCreating_* counters and _tabTacheAjoutee, and the batch is only finished on the last event.
 * A link is added in two steps: VcLinkCreating opens a history group and fills the new link's data
 * fields through a dialog, then VcLinkCreated recomputes the linked tasks and validates that
 * group. Right-click handlers store the clicked link, group or point in form fields before
 * configuring and showing the form's own popup menus.
 */
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using NETRONIC.XGantt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    partial class frmGanttXGantt
    {
#region Handlers d'événement déclenchés par le Gantt
        /// <summary>
        /// Each created node increments _NodeCreating_cptNode2, and the wrap-up only runs on the
        /// event flagged IsLast.
        /// </summary>
        private void obj_gantt_VcNodeCreated(object sender, VcNodeCreatedEventArgs e)
        {
            _NodeCreating_cptNode2 = (_NodeCreating_cptNode2 + 1);

            // Both conditions must hold. With a total of 3, the first two events only count to 1
            // and 2, and the third event (IsLast, count 3) triggers the wrap-up. If IsLast arrives
            // while the counts differ, nothing runs and the counters are not reset.
            if (e.IsLast && _NodeCreating_cptNodeTotal==_NodeCreating_cptNode2)
            {
                // The current node and task references are cleared before the marking is rebuilt
                // from the added task IDs.
                _NodeCurr = null;
                _TacheCurr = null;

                Action_SelectionnerTout(false);
                //On marque les taches au fur et à mesure on aurait une rupture porbablement moins important.
                foreach (int i in _tabTacheAjoutee)
                {
                    // Each ID in _tabTacheAjoutee is looked up in the Gantt, and that node is
                    // marked with true.
                    NETRONIC.XGantt.VcNode oNode = obj_gantt.GetNodeByID(i);
                    Marquer_Noeud(ref oNode, true);
                }
                // The planning automaton runs only when at least one task was added. Otherwise the
                // history group is cancelled instead of validated.
                if (_tabTacheAjoutee.Count > 0)
                {
                    //Planification des tâches nouvelles
                    try
                    {
                        // A null task row is passed, so the automaton gets no particular starting
                        // task. It runs without alert update, history or manual activation, and
                        // still checks locked tasks.
                        dsTache1.TACHERow oTacheIn = null;
                        _oPlanning.IndusTache_AutomatePlanification(ref oTacheIn, null, ClaAppPlanning.ePlanif_MajAlertes.PlanifSans, ClaAppPlanning.ePlanif_Historisation.Non, ClaAppPlanning.ePlanif_ActivationManuelle.Non, ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanif_Verifier_Verrouillees, false);
                    }
                    catch (CalreVo.Kernel.claException ex)
                    {
                        // On a planning exception the progress display is stopped, the localized
                        // error is shown, planning help and wedging are turned off and the
                        // planning menu is refreshed. The return leaves _tabTacheAjoutee, the
                        // counters and the history group as they are.
                        if (_oBag.Progression.Visible)  _oBag.Progression.Stop();
                        MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                        _frmMain.Configuration_Menu_Planification();
                        return;
                    }

                    // After successful planning the display is repositioned, then the history
                    // group is validated with the left view date and the selected task IDs.
                    Repositionne_Affichage();
                    List<long> lstTachesSelectionnees = this.GetListeTacheSelectionnee();
                    _oPlanning.Historique.Valider_Groupe(this.GetDateGauche(), ref lstTachesSelectionnees);
                }
                else
                {
                    _oPlanning.Historique.Annuler_Groupe();
                }
                // These main-form refreshes run whether the batch was validated or cancelled.
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                _frmMain.Configuration_Menu_Rapide();
                _frmMain.Configuration_Menu_Planification();

                // The list and all three counters are reset so the next creation batch counts from
                // zero.
                _tabTacheAjoutee.Clear();
                _NodeCreating_cptNode2 = 0;
                _NodeCreating_cptNode1 = 0;
                _NodeCreating_cptNodeTotal = 0;
            }

            return;
        }

        private void obj_gantt_VcNodeDeleting(object sender, VcNodeDeletingEventArgs e)
        {
            // Deleting a node through the control is always refused here. Deletion goes through
            // the Delete key handling in obj_gantt_KeyDown instead.
            e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
            return;
        }

        private void obj_Gantt_VcLinksLeftDoubleClicking(object sender, NETRONIC.XGantt.VcLinksClickingEventArgs e)
        {
            // The detail action runs only when exactly one link is under the cursor. A
            // double-click on overlapping links does nothing.
            if (e.LinkCollection.Count == 1)
                Action_Liens_Detail(e.LinkCollection.FirstLink());
            return;
        }

        private void obj_Gantt_VcLinksRightClicking(object sender, NETRONIC.XGantt.VcLinksClickingEventArgs e)
        {
            // The control's own popup is suppressed so that only popr_Lien is shown, and only when
            // exactly one link was hit.
            e.ReturnStatus = VcReturnStatus.vcRetStatNoPopup;

            if (e.LinkCollection.Count == 1)
            {
                // In consultation mode the first item reads as a details entry and the delete item
                // is hidden. Otherwise it reads as a modify entry and delete is visible.
                if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
                {
                    pop_Lien_Modifier.Text = _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#2789", "Détails du lien") + "…";
                    pop_Lien_Supprimer.Visible = false;
                }
                else
                {
                    pop_Lien_Modifier.Text = _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#1126", "Modifier ce lien") + "…";
                    pop_Lien_Supprimer.Visible = true;
                }

                // The clicked link is kept in _LinkCurr before the menu opens at the event
                // coordinates.
                _LinkCurr = e.LinkCollection.FirstLink();
                Point ScreenPoint = new Point(e.X, e.Y);
                popr_Lien.Show(this, ScreenPoint);
            }
        }

        /// <summary>
        /// Vets a link drawn by the user before the control accepts it. A history group is opened,
        /// and frmDetailLien2 is configured in Ajout mode for the two tasks and shown. On OK the
        /// record is validated and saved, and fields 0, 4, 5 and 6 of the new link are filled.
        /// Every refusal path returns vcRetStatFalse and cancels the history group.
        /// </summary>
        private void obj_gantt_VcLinkCreating(object sender, VcLinkCreatingEventArgs e)
        {
            if (obj_gantt.InteractionMode != VcInteractionMode.CreateLinkByDrag)
            {
                //Création de lien possible que sur le Gantt et non sur les swim lane
                e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
                return;
            }

            claAppHistorique oHisto;
            VcLink oNewLink;
            VcLink arrLinkPred = null;
            VcLink arrLinkSucc = null;
            string strTypeLien = string.Empty;
            string strRetard = string.Empty;
            frmDetailLien2 frm = new frmDetailLien2(_oBag, _oPlanning, null);
            claAppGestionTache oTachePred = null;
            claAppGestionTache oTacheSucc = null;
            int intTypeLiaison = 0;

            oNewLink = e.Link;

            // When no task is current, the predecessor node is selected first. The selection list
            // read next is what the history group receives.
            if (_TacheCurr == null)
                Action_SelectionnerNoeud(Convert.ToInt32(e.Link.PredecessorNode.ID), false, true);

            List<long> lstTachesSelectionnees = this.GetListeTacheSelectionnee();
            // This group stays open on success and is validated at the end of
            // obj_gantt_VcLinkCreated. Every refusal below cancels it.
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#2250", "Ajout d'un lien"), default(eTypeGroupeHistorique), default(eTypeActionGroupeHistorique), this.GetDateGauche(), ref lstTachesSelectionnees);

            // Data field 0 of each node holds the task ID. The dialog is only shown when
            // configuring it for these two tasks returns true.
            if (frm.Formulaire_Configurer(eModeSaisie.Ajout, Convert.ToInt32(oNewLink.PredecessorNode.get_DataField(0)), Convert.ToInt32(oNewLink.SuccessorNode.get_DataField(0)), 1) == true)
            {
                // The history entry is built from the form's record before the dialog runs.
                oHisto = new claAppHistorique();
                DataRow drEnregistrement = frm.ClasseGestion.Enregistrement;
                oHisto.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Lien, ref drEnregistrement);

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // If the history refuses the element, the entry is disposed and dropped, but
                    // link creation goes on.
                    if (!_oPlanning.Historique.Ajouter_Element(ref oHisto))
                    {
                        oHisto.Dispose();
                        oHisto = null;
                    }

                    int intValid = -1;
                    // Valider takes intValid by reference, starting at -1. When it fails, the link
                    // is refused and the group cancelled before anything is saved.
                    if (frm.ClasseGestion.Valider(ref intValid))
                    {
                        //pas de bug...on valide
                        frm.ClasseGestion.Enregistrer();
                    }
                    else
                    {
                        e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
                        _oPlanning.Historique.Annuler_Groupe();
                        return;
                    }

                    // Data field 6 holds a link state derived from the predecessor task. Without a
                    // loaded predecessor, none of the link fields are set here.
                    if (claAppGestionTache.Factory(ref _oPlanning, Convert.ToInt64(oNewLink.PredecessorNode.get_DataField(0)), ref oTachePred, true))
                    {
                        // The scan stops at the first real routing node that is started or
                        // finished and sets 1. Otherwise intTypeLiaison stays 0.
                        foreach (sNoeudReel oTache in oTachePred.GammeReel)
                        {
                            if (oTache.Commencer == true || oTache.Terminer == true)
                            {
                                intTypeLiaison = 1;
                                break;
                            }
                        }

                        // The predecessor's own state takes precedence over the routing scan.
                        // Started gives 2, and started and finished gives 3. Example: if the
                        // predecessor is not started but one routing node is finished, the value
                        // is 1.
                        if (oTachePred.Commencer == true)
                        {
                            oNewLink.set_DataField(6, 2);

                            if (oTachePred.Terminer == true)
                                oNewLink.set_DataField(6, 3);
                        }
                        else
                        {
                            oNewLink.set_DataField(6, intTypeLiaison);
                        }

                        // Data field 4 receives the link duration entered in the dialog.
                        oNewLink.set_DataField(4, frm.ClasseGestion.Enregistrement.DUREE_LIEN);

                        // The counter is incremented before the ID is built, so each link created
                        // in this form gets a distinct suffix. With predecessor 12, successor 40
                        // and _lngCptLien going from 4 to 5, the ID is "12-40-1-5".
                        _lngCptLien = _lngCptLien + 1;
                        oNewLink.set_DataField(0, oNewLink.PredecessorNode.get_DataField(0) + "-" + oNewLink.SuccessorNode.get_DataField(0) + "-1-" + _lngCptLien);

                        // obj_gantt_VcLinkCreated later sets this field to 1 again.
                        oNewLink.set_DataField(5, true); //On coche la violette ...sursaut F8
                        oNewLink.Update();
                        e.ReturnStatus = VcReturnStatus.vcRetStatOK;
                    }
                }
                else
                {
                    // Closing the dialog without OK refuses the link and cancels the history
                    // group.
                    e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
                    _oPlanning.Historique.Annuler_Groupe();
                }
            }
            else
            {
                // If the form could not be configured for the two tasks, the dialog is never shown
                // and the link is refused.
                e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
                _oPlanning.Historique.Annuler_Groupe();
            }

            frm.Dispose();
            frm = null;
            return;
        }

        /// <summary>
        /// Runs after a link is accepted and recomputes the tasks it connects. In planning-help
        /// mode the predecessor's children are shifted and checked for loops first. Then both ends
        /// are reloaded and their links, dates and alerts recomputed, and the automaton plans from
        /// the successor row. Finally the successor's routing nodes are flagged modified and the
        /// history group opened in VcLinkCreating is validated.
        /// </summary>
        private void obj_gantt_VcLinkCreated(object sender, VcLinkCreatedEventArgs e)
        {
            claAppGestionTache oTachePred;
            claAppGestionTache oTacheSucc;
            claAppGestionTache oTacheSuivantAlerte;
            List<claAppGestionTache> colTacheLies;
            claModifTache oModif;

            // Field 5 is reset to 1 on every created link, whatever VcLinkCreating stored there.
            e.Link.set_DataField(5, 1); //On décoche toujours la violette
            e.Link.Update();

            // The successor's task row is fetched here. It is later passed by reference to the
            // automaton, and its ID drives the alert marking.
            dsTache1.TACHERow dtr = _oPlanning.dsTache.TACHE.FindByID_TACHE(Convert.ToInt32(e.Link.SuccessorNode.get_DataField(0)));

            if (_oPlanning.SysRegistre.Mode_Aide_Planification == true)
            {
                //Si nous sommes en aide à la planif, on calcule les dates de fin des précédants,...

                oTachePred = null;
                colTacheLies = new List<claAppGestionTache>();
                bool blnErreurDeBouclage = false;

                //debut les prédécesseurs
                if (claAppGestionTache.Factory(ref _oPlanning, Convert.ToInt64(e.Link.PredecessorNode.get_DataField(0)), ref oTachePred, true))
                {
                    //On trie les prédecesseurs car le opurcentages de réalisation sont modifiés par cette méthode
                    List<long> lstTachesReportees = null;
                    // Reporter_Enfants returns the tasks it shifted (flag false, no list supplied,
                    // 2 and DateTime.MinValue). These are the tasks checked for loops below.
                    colTacheLies = oTachePred.Reporter_Enfants(false, ref lstTachesReportees, 2, DateTime.MinValue);
                }
                else
                {
                    // If the predecessor cannot be loaded, the handler stops here. The automaton,
                    // history validation and reselection are skipped.
                    return;
                }

                int intValid = -1;

                // A backward loop shows up as a linked task failing Valider. On the first failure
                // every linked task in the list is cancelled and unloaded, including ones that
                // already passed. Nothing is saved. Example: with three tasks where the second
                // fails, all three are annulled.
                if (oTachePred.Valider(ref intValid) && colTacheLies != null)
                {
                    foreach (claAppGestionTache oTacheLie in colTacheLies)
                    {
                        intValid = -1;
                        //Recherche des boucles arrières.
                        if (!oTacheLie.Valider(ref intValid))
                        {
                            foreach (claAppGestionTache oTacheDeTrie in colTacheLies)
                            {
                                oTacheDeTrie.Annuler();
                                oTacheDeTrie.Decharger();
                            }

                            blnErreurDeBouclage = true;
                            break;
                        }
                    }

                    // Without a loop, the predecessor is saved first. Then each linked task is
                    // saved, unloaded and added to ColModifTache with every field flagged
                    // modified.
                    if (!blnErreurDeBouclage)
                    {
                        oTachePred.Enregistrer();
                        foreach (claAppGestionTache oTacheDeTrie in colTacheLies)
                        {
                            
                            oTacheDeTrie.Enregistrer();
                            oTacheDeTrie.Decharger();

                            oModif = new claModifTache(Convert.ToInt32(oTacheDeTrie.Identifiant));
                            oModif.ModifierTout();
                            _oPlanning.ColModifTache.Add(ref oModif);
                        }
                    }
                }
                else
                {
                    // When the predecessor itself fails validation, only the linked tasks are
                    // annulled. The predecessor object is not cancelled here.
                    if (colTacheLies != null)
                    {
                        foreach (claAppGestionTache oTacheDeTrie in colTacheLies)
                        {
                            oTacheDeTrie.Annuler();
                            oTacheDeTrie.Decharger();
                        }
                    }
                }
            }

            //fin les prédécesseurs

            oTachePred = null;
            oTacheSucc = null;

            // This second pass runs in every mode and requires both ends of the link to load.
            if (claAppGestionTache.Factory(ref _oPlanning, Convert.ToInt64(e.Link.PredecessorNode.get_DataField(0)), ref oTachePred, true))
            {
                if (claAppGestionTache.Factory(ref _oPlanning, Convert.ToInt64(e.Link.SuccessorNode.get_DataField(0)), ref oTacheSucc, true))
                {

                    // The real routings are refreshed before the outgoing and incoming links, then
                    // dates and alerts are recalculated on the updated data.
                    oTachePred.Recherche_Gamme_Reelle();
                    oTacheSucc.Recherche_Gamme_Reelle();

                    oTachePred.Actualise_LiensSortants();
                    oTacheSucc.Actualise_LiensEntrants();

                    //On recalcule les dates des taches sans propager
                    oTachePred.Recalcul_Dates_Contraintes(true);
                    oTacheSucc.Recalcul_Dates_Contraintes(true);

                    //On recalcule les alertes
                    oTachePred.Calcul_Alertes(false);
                    oTacheSucc.Calcul_Alertes(false);

                    // The predecessor updates alerts on its children and the successor on its
                    // parents, covering both directions of the new link.
                    oTachePred.Calcul_Alertes_Enfants();
                    oTacheSucc.Calcul_Alertes_Parents();

                    int intValid = -1;

                    // Both tasks must validate to be saved. If the predecessor fails, the
                    // successor's Valider is not called. Constraint propagation below runs either
                    // way.
                    if (oTachePred.Valider(ref intValid) && oTacheSucc.Valider(ref intValid))
                    {
                        oTachePred.Enregistrer();
                        oTacheSucc.Enregistrer();
                    }

                    //On propage les contraintes
                    oTachePred.PropagerContraintes(true);
                    oTacheSucc.PropagerContraintes(true);
                }
            }

            try
            {
                // The automaton plans starting from the successor row.
                _oPlanning.IndusTache_AutomatePlanification(ref dtr, null, ClaAppPlanning.ePlanif_MajAlertes.PlanifSans, ClaAppPlanning.ePlanif_Historisation.Non, ClaAppPlanning.ePlanif_ActivationManuelle.Non, ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanif_Verifier_Verrouillees, false);
            }
            catch (CalreVo.Kernel.claException ex)
            {
                // This has the same error handling as node creation, except that the history group
                // is validated here rather than left open. The link is then recorded as visible
                // and the selection restored before returning, skipping the alert marking and menu
                // updates.
                if (_oBag.Progression.Visible) _oBag.Progression.Stop();
                MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                _frmMain.Configuration_Menu_Planification();
                List<long> lstTachesSelectionneesErr = this.GetListeTacheSelectionnee();
                _oPlanning.Historique.Valider_Groupe(this.GetDateGauche(), ref lstTachesSelectionneesErr);
                _tabLinkVisibles.Add(e.Link.ID);
                if (_TacheCurr == null)
                    Action_SelectionnerNoeud(Convert.ToInt32(e.Link.PredecessorNode.ID), false, true);
                else
                    Action_SelectionnerNoeud(_TacheCurr.ID_TACHE, false, false);
                return;
            }

            oTacheSuivantAlerte = null;
            // Every real routing node of the successor is added to ColModifTache with all fields
            // flagged modified.
            if (claAppGestionTache.Factory(ref _oPlanning, Convert.ToInt32(dtr.ID_TACHE), ref oTacheSuivantAlerte, true))
            {
                oTacheSuivantAlerte.Recherche_Gamme_Reelle();
                foreach (sNoeudReel oTache in oTacheSuivantAlerte.GammeReel)
                {
                    oModif = new claModifTache(Convert.ToInt32(oTache.lngIdentifiant));
                    oModif.ModifierTout();
                    _oPlanning.ColModifTache.Add(ref oModif);
                }
            }

            // The main form refreshes the modified tasks and marks the scheduling invalid before
            // the history group is validated.
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            _frmMain.Planning_rendreInvalideOrdonnancement();

            List<long> lstTachesSelectionnees = this.GetListeTacheSelectionnee();
            _oPlanning.Historique.Valider_Groupe(this.GetDateGauche(), ref lstTachesSelectionnees);

            _frmMain.Configuration_Menu_Rapide();
            // The new link ID is added to _tabLinkVisibles. Then the predecessor node (third
            // argument true) is selected when no task is current, otherwise the current task again
            // (false).
            _tabLinkVisibles.Add(e.Link.ID);
            if (_TacheCurr == null)
                Action_SelectionnerNoeud(Convert.ToInt32(e.Link.PredecessorNode.ID), false, true);
            else
            {
                Action_SelectionnerNoeud(_TacheCurr.ID_TACHE, false, false);
            }
            _frmMain.Configuration_Menu_Affichage();
            return;
        }

        private void obj_gantt_VcLinkDeleting(object sender, VcLinkDeletingEventArgs e)
        {
            // Deleting a link through the control is always refused, yet the scheduling is still
            // marked invalid.
            e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
            _frmMain.Planning_rendreInvalideOrdonnancement();
            return;
        }

        private void obj_gantt_VcLinkDeleted(object sender, VcLinkDeletedEventArgs e)
        {
            // Any link deletion the control reports also invalidates the scheduling.
            _frmMain.Planning_rendreInvalideOrdonnancement();
            return;
        }

        private void obj_Gantt_VcDiagramLeftClicking(object sender, VcDiagramClickingEventArgs e)
        {
            // A left click on the diagram clears the shift-selection flag and the node selection.
            _blnSelectionShift = false;
            f_Action_Node_Efface_Selection();
        }

        private void obj_gantt_VcDiagramLeftDoubleClicking(object sender, VcDiagramClickingEventArgs e)
        {
            // Double-clicking empty diagram space is deliberately a no-op.
            return;
        }

        private void obj_Gantt_VcDiagramRightClicking(object sender, VcDiagramClickingEventArgs e)
        {
            object oObj = null;
            VcObjectType oObjType = VcObjectType.vcUndefinedObject;
            // The control's popup is replaced by popr_Diagramme, shown at the click point kept in
            // _DiagramClicPoint.
            e.ReturnStatus = VcReturnStatus.vcRetStatNoPopup;

            _DiagramClicPoint = new Point(e.X, e.Y);

            // The group level and names are reset on every right click. _GroupCurr and
            // _SuperGroupCurr are not reset, so they keep their previous objects when the click is
            // not on a group.
            _GroupLevelCurr = -1;
            _GroupNameCurr = "";
            _SuperGroupNameCurr = "";

            try
            {
                //On obtiTACHE le type de l'objet sur lequel on a clické
                if (obj_gantt.IdentifyObjectAt(_DiagramClicPoint.X, _DiagramClicPoint.Y, ref oObj, ref oObjType) && oObjType == VcObjectType.vcGroupObject)
                {

                    //On initialise les infos sur le groupe, surpergroupe et groupe courant 
                    VcGroup oGroupe;

                    oGroupe = (VcGroup)oObj;
                    _GroupLevelCurr = oGroupe.GroupingLevel;
                    _GroupNameCurr = oGroupe.ID;
                    _GroupCurr = oGroupe;

                    // Only a level-1 group also records its supergroup object and ID.
                    if (_GroupLevelCurr == 1)
                    {
                        _SuperGroupCurr = oGroupe.SuperGroup;
                        _SuperGroupNameCurr = oGroupe.SuperGroup.ID;
                    }
                }
            }
            catch (Exception ex)
            {
            }

            //On paramètre les menus du popup
            MenusPopup_Diagramme_Configurer();

            //On affiche le popup
            popr_Diagramme.Show(this, _DiagramClicPoint);
        }

        private void obj_gantt_VcGroupLeftDoubleClicking(object sender, VcGroupClickingEventArgs e)
        {
            // Double-clicking a group is deliberately a no-op.
            return;
        }

        /// <summary>
        /// Records the right-clicked group (and, at level 1, its supergroup), refreshes the node
        /// selection and opens the projection popup. At other levels only the supergroup name is
        /// cleared, and _SuperGroupCurr keeps its old object.
        /// </summary>
        private void obj_Gantt_VcGroupRightClicking(object sender, VcGroupClickingEventArgs e)
        {
            e.ReturnStatus = VcReturnStatus.vcRetStatNoPopup;

            _GroupLevelCurr = e.Group.GroupingLevel;
            _GroupNameCurr = e.Group.ID;
            _GroupCurr = e.Group;

            if (_GroupLevelCurr == 1)
            {
                _SuperGroupNameCurr = e.Group.SuperGroup.ID;
                _SuperGroupCurr = e.Group.SuperGroup;
            }
            else
                _SuperGroupNameCurr = "";

            Action_SelectionnerTout(false);
            Xgantt_Nouvelle_Selection_Nodes(true);

            //On paramètre les menus du popup
            MenusPopup_Projection_Configurer();

            //On affiche le popup
            Point ScreenPoint = new Point(e.X, e.Y);
            popr_Projection.Show(this, ScreenPoint);
        }

        /// <summary>
        /// Returns true without any dialog for a Service planning, and false when the dates dialog
        /// is cancelled. On OK, the four limit date lines are moved to the planning's values: true
        /// for the start lines (LigneLimitePlanif, LigneLimiteOrdo), false for the end lines. The
        /// modified tasks are then refreshed and ColModifTache emptied.
        /// </summary>
        public bool Action_Afficher_Formulaire_Dates()
        {
            bool blnPourGeler = false;
            if (_oPlanning.Type_Planning != eTypePlanning.Service)
            {
                frmDialogDatesPlanning frm = new frmDialogDatesPlanning(ref _oBag, ref _oPlanning);
                frm.Formulaire_Configurer();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // The form is frozen only if it was not already. blnPourGeler ensures that
                    // only a freeze taken here is released, leaving a caller's freeze in place.
                    if (_blnFormulaire_Geler == false)
                    {
                        Formulaire_Geler_Application(true);
                        blnPourGeler = true;
                    }
                    obj_gantt.DateLineCollection.DateLineByName("LigneLimitePlanif").Date = _oPlanning.IndusTache_GetDatesPlanification(true);
                    obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinPlanif").Date = _oPlanning.IndusTache_GetDatesPlanification(false);
                    obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date = _oPlanning.IndusTache_GetDatesOrdonnancement(true);
                    obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo").Date = _oPlanning.IndusTache_GetDatesOrdonnancement(false);

                    Formulaire_Mettre_A_Jour_Taches_Modifiees(true);
                    _oPlanning.ClearColModifTache();

                    if (blnPourGeler)
                        Formulaire_Geler_Application(false);

                    _frmMain.Configuration_Menu_Rapide();
                    _frmMain.Configuration_Menu_Fichier();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        private void obj_Gantt_VcTimeScaleLeftDoubleClicking(object sender, VcTimeScaleClickingEventArgs e)
        {
            // The double-click is handed to the main form's go-to-date action, and the control's
            // own handling is refused.
            _frmMain.Action_Aller_UneDate();
            e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
        }

        private void obj_Gantt_VcTimeScaleRightClicking(object sender, VcTimeScaleClickingEventArgs e)
        {
            DateTime dteDate;

            // The guide line is placed 10 minutes after the date under the cursor's X position and
            // made visible before the scale popup opens.
            dteDate = obj_gantt.GetDate(e.X);
            obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Date = dteDate.AddMinutes(10);
            obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Visible = true;

            e.ReturnStatus = VcReturnStatus.vcRetStatNoPopup;

            //On paramètre les menus du popup
            MenusPopup_Echelle_Configurer();

            //On affiche le popup
            Point ScreenPoint = new Point(e.X, e.Y);
            popr_Echelle.Show(this, ScreenPoint);
        }

        private void obj_gantt_VcTimeScaleSectionRescaling(object sender, VcTimeScaleSectionRescalingEventArgs e)
        {
            short intCapaSlot;

            intCapaSlot = 0;

            // A rescale is refused only when the new basic unit width would be 0.
            if (e.NewBasicUnitWidth == 0)
            {
                e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
            }
            else
            {
                e.ReturnStatus = VcReturnStatus.vcRetStatOK;
            }

            return;
        }

        private void obj_gantt_VcDateLineModifying(object sender, VcDateLineModifyingEventArgs e)
        {
            // Only users with the Administrator role may move date lines. Everyone else gets the
            // move refused.
            if (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Administrateur) == false)
            {
                e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
                return;
            }

            // Only the two scheduling limit lines are handled, with names compared
            // case-insensitively. Moves of other lines are accepted without further processing.
            if (e.DateLine.Name.ToLower() == "LigneLimiteOrdo".ToLower() || e.DateLine.Name.ToLower() == "LigneLimiteFinOrdo".ToLower())
            {
                DateTime dteOldLim;
                DateTime dteOldLim2;

                dteOldLim = obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date;
                dteOldLim2 = obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo").Date;
                // The second argument is true when the start line (LigneLimiteOrdo) was moved and
                // false for the end line.
                bool blnOK = _oPlanning.IndusTache_ChangeDatesOrdonnancement(e.DateLine.Date, e.DateLine.Name.ToLower() == "LigneLimiteOrdo".ToLower()); //Ordo
                _frmMain.Planning_rendreInvalideOrdonnancement();
                // Both lines are reset from the planning's stored dates whatever the outcome, so a
                // rejected change shows the stored dates again.
                obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date = _oPlanning.IndusTache_GetDatesOrdonnancement(true);
                obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo").Date = _oPlanning.IndusTache_GetDatesOrdonnancement(false);

                //Pour maj pour les jalons de temps
                if (blnOK)
                {
                    _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                    _frmMain.Configuration_Menu_Planification();
                }
                else
                {
                    // When the planning rejects the new date, the control is told to refuse the
                    // move as well.
                    e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
                }

                // The view scrolls to the date the line was dropped on, in both outcomes.
                obj_gantt.ScrollToDate(e.DateLine.Date, VcHorizontalAlignment.Immediate, 1);
            }
            return;
        }

        private void obj_Gantt_VcDateLineRightClicking(object sender, VcDateLineClickingEventArgs EventArgs)
        {
            // InStr returns a 1-based position or 0 when absent, so any line whose name contains
            // "LigneMarqueur" (ignoring case) is hidden, as is the guide line. Other lines are
            // left visible.
            if (Strings.InStr(1, EventArgs.DateLine.Name, "LigneMarqueur", CompareMethod.Text) != 0 || EventArgs.DateLine.Name.ToLower() == "LigneGuide".ToLower())
            {
                EventArgs.DateLine.Visible = false;
            }

            return;
        }

        /// <summary>
        /// The first switch turns arrows into a direction (1 horizontal, 2 vertical) and a sign (-1
        /// or +1). It also handles Delete and Ctrl+X/V/C directly. The second switch scrolls only
        /// for horizontal moves. Up and Down set direction 2, which currently does nothing.
        /// </summary>
        private void obj_gantt_KeyDown(object sender, KeyEventArgs e)
        {
            short intSensDeplacement = 0;
            short intSensMetrique = 0;

            switch (e.KeyCode)
            {
                case Keys.Left:
                    intSensDeplacement = 1;
                    intSensMetrique = -1;
                    break;
                case Keys.Right:
                    intSensDeplacement = 1;
                    intSensMetrique = 1;
                    break;
                case Keys.Up:
                    intSensDeplacement = 2;
                    intSensMetrique = -1;
                    break;
                case Keys.Down:
                    intSensDeplacement = 2;
                    intSensMetrique = 1;
                    break;
                case Keys.Delete:
                    {
                        // Delete is swallowed in every mode, but nodes are removed only outside
                        // consultation mode.
                        if (_oPlanning.ModeSaisie != eModeSaisie.Consultation)
                        {
                            Action_Nodes_Supprimer(false);
                            e.SuppressKeyPress = true;
                        }
                        else
                        {
                            e.SuppressKeyPress = true;
                        }

                        break;
                    }

                case Keys.X:
                    {
                        // Ctrl+X copies with true, as a cut, and only outside consultation. In
                        // consultation the key is not suppressed and nothing happens.
                        if (e.Control && _oPlanning.ModeSaisie != eModeSaisie.Consultation)
                        {
                            e.SuppressKeyPress = true;
                            Action_Nodes_Copier(true);
                        }

                        break;
                    }

                case Keys.V:
                    {
                        if (e.Control)
                        {
                            // Ctrl+V pastes in any input mode, including consultation.
                            Action_Nodes_Coller();
                        }

                        break;
                    }

                case Keys.C:
                    {
                        // Ctrl+C copies with false in any mode. Unlike Ctrl+X, the key press is
                        // not suppressed.
                        if (e.Control)
                            Action_Nodes_Copier(false);
                        break;
                    }

                default:
                    {
                        intSensDeplacement = 0;
                        intSensMetrique = 0;
                        break;
                    }
            }

            DateTime dteDateG = default(DateTime);
            DateTime dteDateD = default(DateTime);
            string strDeplacement;

            switch (intSensDeplacement)
            {
                case 1:
                    {
                        // The step is taken from the left edge of the current view. Its size
                        // depends on the active time scale: 1 hour for minutes, hours and days, 1
                        // day for weeks, 24 hours for months, and 0 (no move) for any other scale.
                        obj_gantt.GetCurrentViewDates(ref dteDateG, ref dteDateD);
                        DateTime dtDeplacement = dteDateG;
                        string strTypeSlot = obj_gantt.TimeScaleCollection.Active.Name;
                        short ceil = 0;
                        switch (strTypeSlot.ToLower())
                        {
                            case "minutes":
                                strDeplacement = "h";
                                ceil = 1;
                                break;
                            case "hours":
                                strDeplacement = "h";
                                ceil = 1;
                                break;
                            case "days":
                                strDeplacement = "h";
                                ceil = 1;
                                break;
                            case "weeks":
                                strDeplacement = "d";
                                ceil = 1;
                                break;
                            case "months":
                                strDeplacement = "h";
                                ceil = 24;
                                break;
                            default:
                                strDeplacement = "h";
                                ceil = 0;
                                break;
                        }
                        // DateAdd uses "h" for hours and "d" for days, multiplied by the sign.
                        // Example: on the weeks scale, Left gives DateAdd("d", -1, left date), and
                        // the view is left-aligned one day earlier.
                        dtDeplacement = claAppChronoDP.HeureEte_ValideDate(DateAndTime.DateAdd(strDeplacement, Convert.ToInt16(ceil * intSensMetrique), dtDeplacement));

                        obj_gantt.ScrollToDate(dtDeplacement, VcHorizontalAlignment.Left, 1);
                        break;
                    }

                case 2:
                    {
                        break;
                    }
            }
            return;
        }

        private void obj_gantt_VcNodesMarked(object sender, VcNodesMarkedEventArgs e)
        {
            // While the form is frozen, marking changes are ignored. Otherwise the modification
            // prompts and their counter are reset before the new selection is handled.
            if (_blnFormulaire_Geler == true)
                return;

            _NodeModifying_Changement_Groupe_Ressource_Accepte = DialogResult.None;
            _NodeModifying_Changement_Ressource_Non_Compatible_Accepte = DialogResult.None;
            _NodeModifying_cptNode1 = 0;

            Xgantt_Nouvelle_Selection_Nodes(false);
            return;
        }

        private void obj_gantt_VcViewComponentsSizeModified(object sender, VcViewComponentsSizeModifiedEventArgs e)
        {
            int intHauteurButee = 0;
            int intHauteurVScrollBar = 0;
            int intCornerL = 0;
            int intCornerH = 0;

            // Only the third and fourth values returned for the vertical scrollbar corner
            // component are used, as the corner's width and height.
            obj_gantt.GetViewComponentSize(VcComponentType.vcVsbCornerComponent, ref intHauteurButee, ref intHauteurVScrollBar, ref intCornerL, ref intCornerH);

            // The logo fills the corner with a 1-pixel margin on each side. A 20 by 18 corner
            // gives an 18 by 16 logo at (1, 1).
            pic_logo.Left = 1;
            pic_logo.Top = 1;
            pic_logo.Width = intCornerL - 2;
            pic_logo.Height = intCornerH - 2;
            pic_logo.BringToFront();
        }
#endregion
    }
}
