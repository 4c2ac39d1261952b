/*
 * Copies the marked Gantt tasks into clipboard datasets on the planning object and later pastes
 * them. The task rows go to dsCopieTache, along with their technical elements, memos and markers.
 * Links between marked tasks go to dsCopieLien. One paste overload hands the copied tasks to the
 * move controller and places them at the current node's date and resource. The other duplicates
 * each copied task at a clicked date and can regroup the copies onto a clicked resource.
 * _blnDeplacementTache is set when copying, and the paste reads it to choose between moving and
 * duplicating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Adds each node in _NodeColMarked to the clipboard datasets without clearing what is
        /// already there. Rows that are already present are not imported a second time. Each
        /// ImportRow is wrapped in its own try block, so one row that fails does not stop the
        /// others.
        /// </summary>
        public void Action_Nodes_Copier(bool p_blnDeplacement = false)
        {
            f_Action_Node_Efface_Selection();
            _blnCouperEnCours = false;
            // Returning here also skips the menu setup and the update of _blnDeplacementTache, so
            // the move flag from the previous copy stays in force.
            if (_NodeColMarked is null)
                return;

            VcNode _node;
            foreach ( VcNode _node_loopVariable in _NodeColMarked )
            {
                _node = _node_loopVariable;
                // The task ID comes from the node's data field at IndexID_TACHE. It is then used
                // to find the live row in dsTache, which is the row that gets imported.
                int _ID_TACHE = Conversions.ToInteger(_node.get_DataField((short)(int)clsEnum.DataFieldNode.IndexID_TACHE));
                dsTache1.TACHERow _TACHERow_Dest;
                _TACHERow_Dest = _oPlanning.dsTache.TACHE.FindByID_TACHE(_ID_TACHE);

                try
                {
                    // The lookup by ID_TACHE keeps the primary key unique when the same task is
                    // copied twice. ImportRow brings the row over with its row state and values.
                    if (_oPlanning.dsCopieTache.TACHE.FindByID_TACHE(_ID_TACHE) is null)
                        _oPlanning.dsCopieTache.TACHE.ImportRow(_TACHERow_Dest);
                }
                catch (Exception ex)
                {
                }

                dsTache1.TACHE_ELEMENT_TECHNIQUERow[] oAttrTechTache_A;
                oAttrTechTache_A = _TACHERow_Dest.GetTACHE_ELEMENT_TECHNIQUERows();
                foreach ( var oAttrTechTache in oAttrTechTache_A )
                {
                    try
                    {
                        // Unlike the other tables, no lookup comes before this import. Any
                        // exception it raises is discarded by the empty catch.
                        _oPlanning.dsCopieTache.TACHE_ELEMENT_TECHNIQUE.ImportRow(oAttrTechTache);
                    }
                    catch (Exception ex)
                    {
                    }
                }

                dsTache1.TACHE_MEMORow[] oMemoTache_A;
                oMemoTache_A = _TACHERow_Dest.GetTACHE_MEMORows();
                foreach ( var oMemoTache in oMemoTache_A )
                {
                    try
                    {
                        // Memo rows are keyed by task and user, so each pair is imported at most
                        // once.
                        if (_oPlanning.dsCopieTache.TACHE_MEMO.FindByID_TACHEID_USER(oMemoTache.ID_TACHE, oMemoTache.ID_USER) is null)
                            _oPlanning.dsCopieTache.TACHE_MEMO.ImportRow(oMemoTache);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                dsTache1.TACHE_MARQUEURRow[] oMarkerTache_A;
                // Marker rows come from a lookup on the TACHE_MARQUEUR table by task ID, not from
                // a child relation of the task row. The existence check below is keyed by task and
                // marker number.
                oMarkerTache_A = _oPlanning.dsTache.TACHE_MARQUEUR.FindByID_TACHE(_ID_TACHE);
                foreach ( var oMarkerTache in oMarkerTache_A )
                {
                    try
                    {
                        if (_oPlanning.dsCopieTache.TACHE_MARQUEUR.FindByID_TACHENUM_MARQUEUR(_ID_TACHE, oMarkerTache.NUM_MARQUEUR) is null)
                            _oPlanning.dsCopieTache.TACHE_MARQUEUR.ImportRow(oMarkerTache);
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // Exportation des liens sortants et des liens entrants
                // Commençons par les sortants.
                if (_node.OutgoingLinks.Count > 0)
                {
                    // Il y a des liens
                    dsLien0.LIENRow _LienRow_Dest;
                    // A link whose successor is marked is reached from its source node. Walking
                    // outgoing links therefore picks up each link between two marked tasks once,
                    // provided the source is in _NodeColMarked.
                    foreach ( VcLink _link in _node.OutgoingLinks )
                    {
                        // si l'autre extrémité du lien fait partie des nodes à exporter
                        if (_link.SuccessorNode.Marked)
                        {
                            // The lookup is fixed to the Normal link type. Links of any other type
                            // between the same two tasks are not copied.
                            _LienRow_Dest = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(_ID_TACHE, Conversions.ToInteger(_link.SuccessorNode.get_DataField((short)(int)clsEnum.DataFieldNode.IndexID_TACHE)), (short)(int)clsEnum.TypeLien.Normal);

                            try
                            {
                                if (_oPlanning.dsCopieLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(_ID_TACHE, Conversions.ToInteger(_link.SuccessorNode.get_DataField((short)(int)clsEnum.DataFieldNode.IndexID_TACHE)), (short)(int)clsEnum.TypeLien.Normal) is null)
                                    _oPlanning.dsCopieLien.LIEN.ImportRow(_LienRow_Dest);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }
            }

            // Once the clipboard is filled, the paste menu is configured. The move flag is
            // recorded last; both paste methods read it.
            _frmMain.Configuration_Menu_Coller();
            _blnDeplacementTache = p_blnDeplacement;
        }
        private void f_Action_Node_Efface_Selection()
        {
        }

        /// <summary>
        /// Clears the Gantt selection, then marks the node of every task row in the clipboard
        /// table. IDs whose node Node_Valide rejects are skipped. The node's Marked property is set
        /// directly, and no selection-change handling is called. _NodeCurr is put back at the end,
        /// so the current node is the same before and after the call.
        /// </summary>
        public void Action_Node_Selection_Tache_Copie()
        {
            VcNode oNode_A;
            // Sauvegarder l'élemt courant
            VcNode oNodeCurrSaved = _NodeCurr;

            Action_SelectionnerTout(false);

            // Marquer='validé' toutes les tâches de _dsCopieTache
            foreach ( dsTache1.TACHERow dsTacheRow_A in _oPlanning.dsCopieTache.TACHE.Rows )
            {
                oNode_A = Gantt.GetNodeByID(dsTacheRow_A.ID_TACHE);
                // Node_Valide takes the node by reference and returns a value that is converted to
                // a boolean.
                if (Conversions.ToBoolean(Node_Valide(ref oNode_A)))
                {
                    oNode_A.Marked = true;
                    oNode_A.Update();
                }
            }

            _NodeCurr = oNodeCurrSaved;
        }

        /// <summary>
        /// Same as the clipboard selection, but the task IDs come from p_Liste. Nodes are marked
        /// through Marquer_Noeud, and Xgantt_Nouvelle_Selection_Nodes(false) runs after the loop so
        /// the new selection is taken into account. p_Liste is only read.
        /// </summary>
        public void Action_Node_Selection_Tache_From_Liste(ref List<long> p_Liste)
        {
            VcNode oNode_A;
            // Sauvegarder l'élemt courant
            VcNode oNodeCurrSaved = _NodeCurr;

            Action_SelectionnerTout(false);

            foreach ( long lngTache_A in p_Liste )
            {
                oNode_A = Gantt.GetNodeByID(lngTache_A);
                if (Conversions.ToBoolean(Node_Valide(ref oNode_A)))
                {
                    Marquer_Noeud(ref oNode_A, true);
                    oNode_A.Update();
                }
            }

            Xgantt_Nouvelle_Selection_Nodes(false);
        }

        /// <summary>
        /// Pastes through the move controller, using the current node as the target. This runs only
        /// in Planification or AVANCE entry mode, and only when the active projection is by
        /// resource.
        /// </summary>
        public void Action_Nodes_Coller()
        {
            var oDate0 = DateTime.MinValue;
            string sRessourcePlacement = string.Empty;
            string sFamilleRessPlacement = string.Empty;

            if (!(_oPlanning.ModeSaisie == eModeSaisie.Planification || _oPlanning.ModeSaisie == eModeSaisie.AVANCE))
                return;

            // Vérifier que la projection est 'Ressource'
            var thisObject = _oFormStatus.AffichageActif.ZoneProjection;
            // CompareString with true compares text without regard to case, so any casing of
            // RESSOURCE passes.
            if (Operators.CompareString(thisObject.TypeDonnee, "RESSOURCE", true) != 0)
                return;
            // Récupérer la date/ressource de placement
            if (Conversions.ToBoolean(Node_Valide(ref _NodeCurr)))
            {
                // Un node est actif, on l'utilise comme date/ressource
                // de placement
                oDate0 = Conversions.ToDate(_NodeCurr.get_DataField((short)(int)clsEnum.DataFieldNode.Index_Date));
                // The placement resource and its family are both read from the current node's data
                // fields, next to its date.
                sRessourcePlacement = Conversions.ToString(_NodeCurr.get_DataField((short)(int)clsEnum.DataFieldNode.Index_Res_Principale));
                sFamilleRessPlacement = Conversions.ToString(_NodeCurr.get_DataField((short)(int)clsEnum.DataFieldNode.Index_Famille_Res_Principale));
            }
            else
            {
                // A move needs a valid current node. A copy paste goes on without one, with
                // DateTime.MinValue and empty resource strings.
                if (_blnDeplacementTache)
                    return;
            }


            // The last argument asks the controller to generate copies only when this is not a
            // move. If generation returns false, nothing else runs: the history group is not
            // validated and tabRessourcesDeplacement is left as it is.
            if (_octrlDeplacement.Action_Deplacement_Genere_From_Copie(sRessourcePlacement, sFamilleRessPlacement, oDate0, !_blnDeplacementTache))
            {
                _octrlDeplacement.ActiveMAJTachesXGantt = true;
                // Gérer les alertes dans le contrôleur de déplacement 
                // génréré indépendamment de l'IHM
                _octrlDeplacement.Action_Deplacement(_blnDeplacementTache);
                List<long> lstSelection = GetListeTacheSelectionnee();
                _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref lstSelection);
                // Emptied after the move so that the next move starts with no resources.
                _octrlDeplacement.tabRessourcesDeplacement.Clear();
            }
        }


        /// <summary>
        /// Pastes by duplicating every clipboard task at p_DateClic. If p_GroupName is not empty
        /// and every copied task shares one projected resource code, the copies are moved onto the
        /// resource named by p_GroupName. p_SuperGroupName supplies the family. Passing
        /// DateTime.MinValue for the date places the copies at the latest copied start date.
        /// </summary>
        public void Action_Nodes_Coller(string p_SuperGroupName, string p_GroupName, DateTime p_DateClic)
        {
            dsTache1.TACHERow TACHERow_Src;
            dsTache1.TACHERow TACHERow_Dest = null;
            dsLien0.LIENRow LIENRow_Dest;
            dsLien0 dsLien_Copie;
            var _sCodeRessource = "";
            var _sFamRessource = "";
            string sCodeRessourceNew = "";
            string sCode = "";
            bool blnRegrouper;
            DateTime dtDateClic;
            // Collection de nodes 
            var colNode = new Collection();

            claModifTache oModifTache_A;
            claAppHistorique oHisto_A = default;
            bool blnFormulaire_Gelee_By_Routine = false;// override la gestion du gel du formulaire

            var lstTacheRes = new List<long>();
            int nbJoursDecale = 0;

            var tabPlacementHisto = new List<claAppGestionTache>();

            claZoneDonnee oZone_A;
            List<long> lstSelection;
            int iCodeErreur;
            DataRow oRow_A;

            // On ne fait rien si aucune tâche n'est copiée
            if (_oPlanning.dsCopieTache.TACHE.Rows.Count == 0)
                return;
            // Uniquement en mode planif
            if (!(_oPlanning.ModeSaisie == eModeSaisie.Planification))
                return;
            // Freezes the form only if it is not already frozen, and remembers that it did. Only
            // this call then unfreezes it, either on the early return below or at the end. The two
            // earlier returns come before any freezing.
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                blnFormulaire_Gelee_By_Routine = true;
            }

            // Vérifier que la projection est 'Ressource'
            var thisObject = _oFormStatus.AffichageActif.ZoneProjection;
            if (Operators.CompareString(thisObject.TypeDonnee, "RESSOURCE", true) != 0)
            {
                if (blnFormulaire_Gelee_By_Routine)
                    Formulaire_Geler_Application(false);
                return;
            }

            // Copier les liens des tâches à copier
            dsLien_Copie = (dsLien0)_oPlanning.dsCopieLien.Copy();
            // The loop rewrites link IDs, so it works on a copy of dsCopieLien. The clipboard
            // keeps the original IDs for later pastes. AcceptChanges marks every copied row as
            // unchanged.
            dsLien_Copie.AcceptChanges();

            // Indique s'il faut regrouper lors du copier/coller
            if (p_GroupName.Length > 0)
            {
                // Vérifier que les tâches à copier sont toutes sur la même ressource
                blnRegrouper = true;
                // The state filter leaves out deleted rows. Codes are compared without regard to
                // case. For example, "M1" and "m1" still allow regrouping, while "M1" then "M2"
                // stops the loop with regrouping off. While the reference code is still empty, the
                // next code read becomes the reference.
                var rows = _oPlanning.dsCopieTache.TACHE.Select(null, null, DataViewRowState.ModifiedCurrent | DataViewRowState.Unchanged | DataViewRowState.Added);
                foreach ( DataRow row in rows )
                {
                    TACHERow_Src = (dsTache1.TACHERow)row;
                    sCode = _oAppDonnee.GetDonnee_ByCleDonnee(ref TACHERow_Src, _oFormStatus.AffichageActif.ZoneProjection.Key);
                    // Comparer la ressource en cours à la précédente
                    if (sCodeRessourceNew is null || sCodeRessourceNew.Length == 0)
                        sCodeRessourceNew = sCode;
                    else if (Operators.CompareString(sCode, sCodeRessourceNew, true) != 0)
                    {
                        blnRegrouper = false;
                        break;
                    }
                }
            }
            else
            {
                blnRegrouper = false;
            }


            if (blnRegrouper)
            {
                oZone_A = _oFormStatus.AffichageActif.ZoneProjection;
                // The target resource code is resolved from the group label through the projection
                // zone. The family code is resolved through the grouping zone, and only when a
                // super group name is given.
                _sCodeRessource = _oAppDonnee.GetCode_ByZone(ref oZone_A, p_GroupName);
                if (p_SuperGroupName.Length > 0)
                {
                    oZone_A = _oFormStatus.AffichageActif.ZoneGroupement;
                    _sFamRessource = _oAppDonnee.GetCode_ByZone(ref oZone_A, p_SuperGroupName);
                }
            }

            lstSelection = GetListeTacheSelectionnee();
            // Opens a history group under a localized label. Every pasted task is added to this
            // group, which is closed at the end.
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2743", "Coller une ou plusieurs tâche(s)", new string[] { }), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), ref lstSelection);

            dtDateClic = p_DateClic;

            var oView = new DataView();
            oView.Table = _oPlanning.dsCopieTache.TACHE;
            oView.Sort = _oPlanning.dsCopieTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName;

            {
                // With no clicked date, the target becomes the latest start date among the copied
                // tasks, taken with Compute over the whole table. Otherwise, for plannings that
                // are not of the Service type, the move controller adjusts the clicked date.
                // dtDateClic keeps the value as passed in.
                if (DateTime.Compare(p_DateClic, System.DateTime.MinValue) == 0)
                    p_DateClic = Conversions.ToDate(_oPlanning.dsCopieTache.TACHE.Compute("MAX(" + _oPlanning.dsCopieTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + ")", null));
                else if (_oPlanning.Type_Planning != eTypePlanning.Service)
                    p_DateClic = _octrlDeplacement.Action_Deplacement_Ajuste_Date_Debut(p_DateClic, true);
            }

            // The loop runs from the latest start date to the earliest. Every copy receives the
            // same start date p_DateClic. For example, tasks starting on day 1, 2 and 5 with no
            // click are handled in the order 5, 2, 1, and all of them are pasted on day 5.
            oView.Sort = _oPlanning.dsCopieTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " DESC";

            foreach ( DataRowView oRowView in oView )
            {
                // Récupérer les infos de l'élmt copié
                TACHERow_Src = (dsTache1.TACHERow)oRowView.Row;

                // Création d'une nouvelle tâche dans la base de données.
                // Utiliser la méthode de duplication de la classe 'claAppGestionTache'
                var oGestTache = new claAppGestionTache(ref _oBag, ref _oPlanning);
                // Dupliquer
                if (!oGestTache.Dupliquer(TACHERow_Src.ID_TACHE))
                {
                    // A failed duplication shows error code 1. The loop then moves to the next
                    // copied task, and nothing is recorded for this one.
                    MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2205", "Impossible de copier la tâche %1 (Code erreur : '%2')", new string[] { Conversions.ToString(TACHERow_Src.ID_TACHE), Conversions.ToString(1) }), "ObvaLio 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Identifiant holds the new task's ID. It is used to find the new row in
                    // dsTache, and that row is used for link remapping, modification records and
                    // history.
                    lstTacheRes.Add(oGestTache.Identifiant);
                    TACHERow_Dest = _oPlanning.dsTache.TACHE.FindByID_TACHE(Conversions.ToInteger(oGestTache.Identifiant));
                    // The copy is reset to not started, with the planned time entry method, before
                    // its start date is assigned.
                    oGestTache.Commencer = false;
                    oGestTache.Methode_Saisie_Temps = (short)eMethodeSaisieTemps.Prevu;
                    // Fixe la date de départ de la copie à la date de collage
                    oGestTache.Assigne_Date_Debut_Tache(p_DateClic, false);

                    // When the resource change is refused, error code 2 is shown and the rest of
                    // the work for this copy is skipped. Otherwise a group label ending in " [*]"
                    // leaves the copy unplanned, and any other label plans it.
                    if (blnRegrouper)
                    {
                        // Modifier le code ressource pour coller
                        // A noter : Il faut modifier les libellés ressources aussi
                        if (!oGestTache.ChangeCodeRessource(_sCodeRessource, false, DialogResult.No, true))
                        {
                            MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2744", "Impossible de copier la tâche %1 (Code erreur : '%2 : Changement de ressource non autorisé')", new string[] { Conversions.ToString(TACHERow_Src.ID_TACHE), Conversions.ToString(2) }), "ObvaLio 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Passer à la tâche suivante
                            continue;
                        }
                        else if (p_GroupName.EndsWith(" [*]"))
                        {
                            oGestTache.Non_Planifier();
                        }
                        else
                        {
                            oGestTache.Planifier();
                        }
                    }





                    // Reconstituer les liens entre les nodes copiés
                    // --------------------------------------
                    foreach ( dsLien0.LIENRow LIENRow_Src in dsLien_Copie.LIEN.Rows )
                    {
                        // Replaces the source task ID with the new ID on either end of each
                        // clipboard link. Because tasks are handled one at a time, a link between
                        // two copied tasks ends up joining both copies. For example, 10→11 becomes
                        // 10→51 when 11 is pasted as 51, then 50→51 when 10 is pasted as 50.
                        // Because of the else-if, a link from a task to itself only has its source
                        // rewritten.
                        if (LIENRow_Src.ID_TACHE_SOURCE == TACHERow_Src.ID_TACHE)
                            LIENRow_Src.ID_TACHE_SOURCE = TACHERow_Dest.ID_TACHE;
                        else if (LIENRow_Src.ID_TACHE_DESTINATION == TACHERow_Src.ID_TACHE)
                            LIENRow_Src.ID_TACHE_DESTINATION = TACHERow_Dest.ID_TACHE;
                    }

                    // Ceci est pour déclencher toutes les opérations/notifications classiques lors
                    // de la création d'une nouvelle tâche
                    // --------------------------------------
                    if (!oGestTache.Imposer_Duree_Passage_Prevue)
                        oGestTache.Calcul_Temps_Passage_Prevue(true, -1);
                    // Planned passage and setup times are recalculated unless a duration is
                    // imposed. That keeps them consistent with the copy's new date and resource.
                    if (!oGestTache.Imposer_Duree_Reglage_Prevue)
                        oGestTache.Calcul_Temps_Reglage_Prevu(true);

                    // --------------------------------------
                    if (!(string.IsNullOrWhiteSpace(oGestTache.Lib_Alerte_Manuelle)))
                    {
                        // Clears the manual alert text and assigns it again. The property setter
                        // therefore sees a change from empty to the text, even though the final
                        // value is unchanged.
                        var sprevAlerte = oGestTache.Lib_Alerte_Manuelle;
                        oGestTache.Lib_Alerte_Manuelle = string.Empty;
                        oGestTache.Lib_Alerte_Manuelle = sprevAlerte;
                    }
                    // Reset before each call because Valider may write an error code through the
                    // reference.
                    iCodeErreur = -1;
                    if (oGestTache.Valider(ref iCodeErreur))
                    {
                        // Each entry in tabPlacementHisto is validated as well. On a failure,
                        // every entry in the list is cancelled and unloaded.
                        foreach ( var p_oAppGestTacheHisto in tabPlacementHisto )
                        {
                            iCodeErreur = -1;
                            if (!p_oAppGestTacheHisto.Valider(ref iCodeErreur))
                            {
                                MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2208", "Impossible de valider la tâche %1 (Code erreur : '%2 : %3')", new string[] { Conversions.ToString(p_oAppGestTacheHisto.Identifiant), Conversions.ToString(4), oGestTache.Dernier_Message }), "ObvaLio 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                foreach ( var oAppGestTacheHisto_A in tabPlacementHisto )
                                {
                                    oAppGestTacheHisto_A.Annuler();
                                    oAppGestTacheHisto_A.Decharger();
                                }
                            }
                        }

                        // When saving fails, error code 3 is shown and this copy gets no alerts,
                        // modification record or history entry.
                        if (!oGestTache.Enregistrer())
                        {
                            MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2207", "Impossible d'enregistrer la tâche %1 (Code erreur : '%2 : %3')", new string[] { Conversions.ToString(TACHERow_Src.ID_TACHE), Conversions.ToString(3), oGestTache.Dernier_Message }), "ObvaLio 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                        else
                        {
                            var lstToutesTaches = new List<long>();
                            // After saving, the copy's outgoing and incoming links and its
                            // Actualise_Gamme list are refreshed. Each extra placement in
                            // tabPlacementHisto is then saved, unloaded and refreshed the same
                            // way, with a new list each time.
                            oGestTache.Actualise_LiensSortants();
                            oGestTache.Actualise_LiensEntrants();
                            oGestTache.Actualise_Gamme(ref lstToutesTaches);
                            foreach ( var oAppGestTacheHisto_A in tabPlacementHisto )
                            {
                                oAppGestTacheHisto_A.Enregistrer();
                                oAppGestTacheHisto_A.Decharger();
                                lstToutesTaches = new List<long>();
                                oAppGestTacheHisto_A.Actualise_LiensSortants();
                                oAppGestTacheHisto_A.Actualise_LiensEntrants();
                                oAppGestTacheHisto_A.Actualise_Gamme(ref lstToutesTaches);
                            }

                        }

                    }
                    else
                    {
                        // When validation fails, error code 4 is shown and the copy is skipped,
                        // just like a failed save.
                        MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2208", "Impossible de valider la tâche %1 (Code erreur : '%2 : %3')", new string[] { Conversions.ToString(TACHERow_Src.ID_TACHE), Conversions.ToString(4), oGestTache.Dernier_Message }), "ObvaLio 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }

                    // --------------------------------------
                    // Calculer les Alertes
                    oGestTache.Calcul_Alertes(true);
                    // --------------------------------------

                    // Relevé de modification des alertes
                    // --------------------------------------
                    // Captuter la modification
                    // -------------------------
                    oModifTache_A = new claModifTache(TACHERow_Dest.ID_TACHE);
                    // The modification is recorded as a paste with every field flagged, and added
                    // to ColModifTache.
                    oModifTache_A.Action = eTypeActionModification.Coller;
                    oModifTache_A.ModifierTout();
                    _oPlanning.ColModifTache.Add(ref oModifTache_A);
                    // -------------------------
                    // Ajouter le node à la collection des keys 
                    // (uniquement nécessaire pour indiquer à l'UI
                    // les nodes nouvellement ajoutés)
                    colNode.Add(TACHERow_Dest, null, null, null);
                    // -------------------------

                    // Historiser la modification
                    // -------------------------
                    oHisto_A = new claAppHistorique();
                    // Initialiser takes a DataRow by reference. The task row goes through oRow_A
                    // and is cast back afterwards, so any row the call puts in its place is the
                    // one used from here on.
                    oRow_A = TACHERow_Dest;
                    oHisto_A.Initialiser(eTypeActionModification.Coller, eTypeElementModification.Tache, ref oRow_A);
                    TACHERow_Dest = (dsTache1.TACHERow)oRow_A;
                    // If the history refuses the element, the element is disposed and dropped.
                    if (!_oPlanning.Historique.Ajouter_Element(ref oHisto_A))
                    {
                        oHisto_A.Dispose();
                        oHisto_A = null;
                    }
                    // -------------------------
                }
                // --------------------
                // Fin du relevé alerte
            }

            // The selection is read again so that the history group closes with the selection as
            // it stands after the paste. The move resources are then cleared, and the form is
            // unfrozen only if this call froze it.
            lstSelection = GetListeTacheSelectionnee();
            _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref lstSelection);
            _octrlDeplacement.tabRessourcesDeplacement.Clear();
            if (blnFormulaire_Gelee_By_Routine)
                Formulaire_Geler_Application(false);

        }
    }
}
