/*
 * Keeps the XGantt chart in step with the planning model. Freezing helpers suspend form layout and
 * chart redraw around batch work. The update methods read the planning's pending task and link
 * modification lists and add, remove or rewrite the matching chart nodes, data records and links.
 * Every batch method checks _blnFormulaire_Geler first and unfreezes at the end only if it did the
 * freezing itself, so nested calls leave an outer freeze in place. Task changes go either through
 * a record's object array (read with XGantt_getRecordData, edited by the Node_Set helpers, written
 * back with XGantt_setRecordData) or directly on nodes, and failures are shown in a message box
 * instead of being rethrown.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DirectPlanning.WinLayer.AppLayer;
using NETRONIC.XGantt;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Freezes or unfreezes the whole form around batch updates. Freezing sets
        /// _blnFormulaire_Geler first, so callers can tell a freeze is active, then shows the wait
        /// cursor, suspends chart redraw, suspends layout and disables input. Unfreezing undoes
        /// those steps in reverse order and clears the flag last. The flag is not a counter: one
        /// unfreeze undoes any number of freezes, which is why callers only unfreeze when they were
        /// the ones to freeze.
        /// </summary>
        public void Formulaire_Geler_Application(bool p_Geler)
        {
            try
            {
                if (p_Geler)
                {
                    _blnFormulaire_Geler = true;
                    Cursor = Cursors.WaitCursor;
                    Formulaire_Geler_Xgantt(true);
                    this.SuspendLayout();
                    this.Enabled = false;
                }
                else
                {
                    Enabled = true;
                    this.ResumeLayout();
                    Formulaire_Geler_Xgantt(false);
                    Cursor = Cursors.Default;
                    _blnFormulaire_Geler = false;
                }
            }
            catch (Exception ex)
            {
                // The error is shown in a message box and swallowed, so the caller gets no signal.
                var projectError = ex;
                MessageBox.Show(projectError.Message);
            }
        }

        /// <summary>
        /// Suspends or resumes chart redrawing. It is guarded by _Formulaire_Xgantt_Gele, so a
        /// second freeze or unfreeze in a row only writes a trace message instead of calling
        /// SuspendUpdate again.
        /// </summary>
        protected void Formulaire_Geler_Xgantt(bool p_Geler)
        {
            // With no chart there is nothing to suspend, and the gele flag is left unchanged.
            if (this.getGantt() is null)
                return;
            if (p_Geler)
            {
                if (!_Formulaire_Xgantt_Gele)
                {
                    this.set_GanttEnable(false);
                    // SuspendUpdate(true) is issued only when both the form and the chart are
                    // visible. Otherwise the chart is still disabled and the flag still set, so a
                    // hidden form is marked frozen without a suspended chart.
                    if (Visible && this.getGantt().Visible)
                    {
                        this.getGantt().SuspendUpdate(true);
                        if (claGlobalInfo.ModeTrace)
                            _oBag.Trace.AjouterInfo("frmGantt : SUSPEND UPDATE ON");
                    }

                    _Formulaire_Xgantt_Gele = true;
                }
                else if (claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.AjouterInfo("frmGantt : Tentative de SuspendUpdate(true) alors que le suspend update est déjà activé");
                }
            }
            else if (_Formulaire_Xgantt_Gele)
            {
                // The chart is updated before redraw resumes, so pending changes are applied while
                // drawing is still suspended.
                getGantt().Update();
                // Resuming checks only the form's visibility, not the chart's, unlike the suspend
                // branch.
                if (Visible)
                {
                    getGantt().SuspendUpdate(false);
                    getGantt().ResumeLayout(true);
                    if (claGlobalInfo.ModeTrace)
                        _oBag.Trace.AjouterInfo("frmGantt : SUSPEND UPDATE OFF");
                }

                this.set_GanttEnable(true);
                // Bringing the logo to the front after re-enabling keeps it drawn above the chart.
                pic_logo.BringToFront();
                _Formulaire_Xgantt_Gele = false;
            }
            else if (claGlobalInfo.ModeTrace)
            {
                _oBag.Trace.AjouterInfo("frmGantt : Tentative de SuspendUpdate(false) alors que le suspend update est déjà désactivé");
            }
        }

        /// <summary>
        /// Sets one field of a task's record. The record is found by task ID in the Maindata table
        /// and read into an object array; the entry at p_idChamp is replaced and the array is
        /// written back. p_idChamp must therefore be a valid index into that array.
        /// </summary>
        public void Modifie_Tache(long p_idTache, int p_idChamp, object p_Valeur)
        {
            VcDataRecord vcDataRecord;
            var dataRecordCollection = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection;
            vcDataRecord = dataRecordCollection.DataRecordByID(p_idTache);
            object[] objectValue = XGantt_getRecordData(ref vcDataRecord);
            // GetObjectValue returns a boxed copy when the value is a mutable value type, so the
            // stored field does not share the caller's box.
            objectValue[p_idChamp] = RuntimeHelpers.GetObjectValue(p_Valeur);
            XGantt_setRecordData(ref vcDataRecord, ref objectValue);
        }

        /// <summary>
        /// Applies the planning's pending task modifications to the chart. It first adds a starred
        /// projection row for each unscheduled task, then walks ColModifTache and removes, adds or
        /// rewrites each task's node according to the action and the display filter. After that it
        /// recalculates structure codes, shows the current node's date limits again, reapplies the
        /// highlight filter, refreshes the resource form's grids, and unfreezes if this call did
        /// the freezing.
        /// </summary>
        public override void Formulaire_Mettre_A_Jour_Taches_Modifiees(bool p_blnGestionMiseEnEvidence = true)
        {
            VcDataRecordCollection dataRecordCollection = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection;
            var objArray = new object[65];
            // True only when this call performed the freeze, so an outer caller's freeze is not
            // lifted at the end.
            bool blnDegelerFin = false;
            if (!_blnFormulaire_Geler)
            {
                blnDegelerFin = true;
                Formulaire_Geler_Application(true);
            }

            if (claGlobalInfo.ModeTrace)
                _oBag.Trace.AjouterChrono("frmGantt : Début Formulaire_Mettre_A_Jour_Taches_Modifiees");
            try
            {
                // A null list of unscheduled task IDs is treated as empty.
                foreach (var idTacheDeplanifiee in _oPlanning.ListeTacheDeplanifiees ?? new())
                {
                    claAppGestionTache tacheDeplanifiee = null;
                    // Tasks the factory cannot load are skipped.
                    if (!claAppGestionTache.Factory(ref _oPlanning, idTacheDeplanifiee, ref tacheDeplanifiee, true))
                        continue;
                    var ordreProjection = 0;
                    var codeGroupementByTache = f_getCodeGroupementByTache(ref tacheDeplanifiee);
                    // Projection codes and labels for unscheduled tasks carry the ' [*]' suffix,
                    // so a code X becomes 'X [*]', a row distinct from X itself.
                    var code_Projection1 = f_getCodeProjectionByTache(ref tacheDeplanifiee) + " [*]";
                    // The order stays 0 for scheduled tasks. For unscheduled ones it is the
                    // resource's projection order plus one, so an order of 4 gives the starred row
                    // 5.
                    if (!tacheDeplanifiee.Est_Planifier)
                        ordreProjection = f_getOrdreProjectionProjection(tacheDeplanifiee.Ressource.Code_Ressource) + 1;
                    // The chart is refreshed only when XGantt_Ajoute_Projection reports that it
                    // added a row.
                    if (XGantt_Ajoute_Projection(code_Projection1, f_getLibelleProjectionByTache(ref tacheDeplanifiee) + " [*]", codeGroupementByTache, f_getCodeIdProjection(codeGroupementByTache, code_Projection1), tacheDeplanifiee.GetCodeCalendrier(), ordreProjection, true))
                        Gantt.Update();
                }

                // oTache is shared across iterations and filled by reference by the factory on
                // each pass.
                var oTache = default(claAppGestionTache);
                // ToList iterates a copy of the values, so changes to ColModifTache while a task
                // is processed cannot break the enumeration.
                foreach (claModifTache claModifTache in _oPlanning.ColModifTache.Values.ToList())
                {
                    // A modification is applied only when the task is still in Collection_Taches
                    // and loads; otherwise the else branch removes any node left for it.
                    if (_oPlanning.Collection_Taches.ContainsKey((long)claModifTache.Id_Tache)
                        && claAppGestionTache.Factory(ref _oPlanning, (long)claModifTache.Id_Tache, ref oTache, true))
                    {
                        var enregistrement = oTache.Enregistrement;
                        VcDataRecord vcDataRecord = dataRecordCollection.DataRecordByID(claModifTache.Id_Tache);
                        // When a highlight list is active, every modified task is recorded in it
                        // with its start date.
                        if (_lstMiseEnEvidenceCourante is not null)
                            _lstMiseEnEvidenceCourante.Add(new claItemEvidence(claModifTache.Id_Tache, oTache.Date_Debut_Tache));
                        if (claModifTache.Action == eTypeActionModification.Supprimer)
                        {
                            // A deleted task only needs its node removed, and the rest of the loop
                            // body is skipped.
                            var node = _obj_gantt.GetNodeByID(claModifTache.Id_Tache);
                            if (node is not null)
                            {
                                // _NodeCurr is cleared before a node with the same ID (compared
                                // ignoring case) is removed, so the date-limit step at the end
                                // does not use the removed node.
                                if (_NodeCurr is not null && string.Equals(node.ID, _NodeCurr.ID, StringComparison.OrdinalIgnoreCase))
                                {
                                    _NodeCurr = null;
                                }

                                Chargement_Supprimer_1_Node(node);
                            }

                            continue;
                        }

                        VcNode node1 = _obj_gantt.GetNodeByID(claModifTache.Id_Tache);
                        dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] modesAffichage = null;
                        dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] modesAffichageFiltres = null;
                        // flag is true when the display filter shows this task; the two arrays are
                        // passed by reference to the check.
                        bool flag = _oFormStatus.Tache_Est_Visible(ref enregistrement, ref modesAffichage, ref modesAffichageFiltres);
                        // A visible unscheduled task gets its starred projection row ensured,
                        // ordered one past its resource's order as in the first loop; unlike
                        // there, the chart is not updated afterwards.
                        if (!oTache.Est_Planifier && flag)
                        {
                            int ordreProjection = 0;
                            var codeGroupementByTache = f_getCodeGroupementByTache(ref oTache);
                            var code_Projection1 = f_getCodeProjectionByTache(ref oTache) + " [*]";
                            ordreProjection = f_getOrdreProjectionProjection(oTache.Ressource.Code_Ressource) + 1;
                            if (XGantt_Ajoute_Projection(code_Projection1, f_getLibelleProjectionByTache(ref oTache) + " [*]", codeGroupementByTache, f_getCodeIdProjection(codeGroupementByTache, code_Projection1), oTache.GetCodeCalendrier(), ordreProjection, true))
                            {
                            }
                        }

                        // Three cases follow from visibility and from whether a record already
                        // exists. A newly visible task gets a node and its links, a task that
                        // became hidden loses its node, and a task that stays visible with a live
                        // row has its record rewritten. A hidden task with no record needs
                        // nothing.
                        if (flag && vcDataRecord is null)
                        {
                            // ajoute une tache a l'affichage
                            node1 = Chargement_Ajouter_1_Node(ref oTache);
                            Chargement_Ajouter_Liens_du_Node(ref enregistrement);
                        }
                        // supprime une tache a l'affichage
                        else if (!flag && vcDataRecord is not null)
                        {
                            if (node1 is not null)
                            {
                                if (_NodeCurr is not null && string.Equals(node1.ID, _NodeCurr.ID, StringComparison.OrdinalIgnoreCase))
                                {
                                    _NodeCurr = null;
                                }

                                Chargement_Supprimer_1_Node(node1);
                            }
                        }
                        else if (flag && enregistrement.RowState != DataRowState.Deleted && enregistrement.RowState != DataRowState.Detached)
                        {
                            // Only rows that are neither Deleted nor Detached reach this point.
                            // The record is read into objArray, only the groups flagged in the
                            // modification are recomputed, and the array is written back once at
                            // the end.
                            objArray = XGantt_getRecordData(ref vcDataRecord);
                            // Both date and projection changes also recompute marker sizes.
                            if (claModifTache.ModifDates)
                            {
                                Node_SetDates(ref objArray, ref oTache);
                                Node_SetTailleMarqueurs(ref objArray, ref oTache);
                            }

                            if (claModifTache.ModifProjection)
                            {
                                Node_SetProjection(ref objArray, ref oTache);
                                Node_SetTailleMarqueurs(ref objArray, ref oTache);
                            }

                            if (claModifTache.ModifEtat)
                            {
                                Node_SetEtatTache(ref objArray, ref oTache);
                            }

                            if (claModifTache.ModifAlerte)
                            {
                                Node_SetAlerte(ref objArray, ref oTache);
                            }

                            // Lines and colours are recomputed on line or state changes, and on
                            // every modification when _blnUtilisationFormule_Libelle_Couleur is
                            // set.
                            if (claModifTache.ModifLignes || claModifTache.ModifEtat || _blnUtilisationFormule_Libelle_Couleur == true)
                            {
                                Node_SetLignesEtCouleurs(ref objArray, ref oTache);
                            }

                            // Markers are recomputed on marker changes and on state changes.
                            if (claModifTache.ModifMarqueur || claModifTache.ModifEtat)
                            {
                                Node_SetMarqueurs(ref objArray, ref oTache);
                            }

                            // Highlighting runs only when the caller asks for it and the main
                            // form's evidence is active. A task absent from
                            // _lstMiseEnEvidenceCourante is drawn inactive, and a task found in
                            // Evidence.Liste_Courante is then drawn active, which is applied after
                            // the inactive case.
                            if (_frmMain.Evidence is not null && p_blnGestionMiseEnEvidence)
                                if (_frmMain.Evidence.Actif)
                                {
                                    var flag1 = false;
                                    if (_lstMiseEnEvidenceCourante is not null)
                                    {
                                        flag1 = _lstMiseEnEvidenceCourante.FirstOrDefault(i => i.intIdentifiant == claModifTache.Id_Tache) is not null;
                                        if (!flag1)
                                            f_Mise_En_Evidence_Noeud_Inactif(ref objArray, ref oTache);
                                        if (_frmMain.Evidence.Liste_Courante.FirstOrDefault(i => i.intIdentifiant == claModifTache.Id_Tache) is not null)
                                            f_Mise_En_Evidence_Noeud_Actif(ref objArray, ref oTache);
                                    }
                                }

                            // The edited array is written back in one call, after all flagged
                            // groups are applied.
                            XGantt_setRecordData(ref vcDataRecord, ref objArray);
                        }
                    }
                    else
                    {
                        // A task gone from the planning, or one that fails to load, loses any node
                        // still on the chart.
                        var node = _obj_gantt.GetNodeByID(claModifTache.Id_Tache);
                        if (node is not null)
                        {
                            if (_NodeCurr is not null && string.Equals(node.ID, _NodeCurr.ID, StringComparison.OrdinalIgnoreCase))
                            {
                                _NodeCurr = null;
                            }

                            Chargement_Supprimer_1_Node(node);
                        }
                    }
                }

                // on calcule la structure des noms de code et donc des niveaux
                _obj_gantt.RecalculateAllStructureCodes();
                // If a current node remains, its task's date limits are shown again after the
                // update.
                if (Node_Valide(ref _NodeCurr).toBoolean())
                {
                    claAppGestionTache f_Tache = default;
                    if (claAppGestionTache.Factory(ref _oPlanning, _NodeCurr.ID.toLong(), ref f_Tache, true))
                        Xgantt_AfficherDatesLimites(ref f_Tache);
                    f_Tache.Decharger();
                }

                if (claGlobalInfo.ModeTrace)
                    _oBag.Trace.AjouterChrono("frmGantt : Fin   Formulaire_Mettre_A_Jour_Taches_Modifiees");
                // EndLoading is reached only when no exception occurred above.
                Gantt.EndLoading();
            }
            catch (Exception ex)
            {
                var projectError = ex;
                // The exception is swallowed after the message, and the steps below still run,
                // including the unfreeze.
                MessageBox.Show(this, "Internal error : Fatal error while updating tasks (Formulaire_Mettre_A_Jour_Taches_Modifiees)", "DirectPlanning 4");
            }

            // The evidence filter is reapplied once all nodes are updated; it sits outside the
            // try, so it also runs after an error.
            if (_frmMain.Evidence is not null && _frmMain.Evidence.Filter)
                Action_Filtrer(_frmMain.Evidence.Filter, _frmMain.Evidence.Liste_Courante);
            // When the resource scheduling form is open, its grids are refreshed from the current
            // task selection.
            if (_frmRessource is not null && !_frmRessource.IsDisposed)
            {
                frmOrdonnancerRessource frmOrdonnancerRessource = _frmRessource;
                var listeTacheSelectionnee = GetListeTacheSelectionnee();
                frmOrdonnancerRessource.Actualise_Grilles(ref listeTacheSelectionnee);
            }

            if (blnDegelerFin)
                Formulaire_Geler_Application(false);
        }

        /// <summary>
        /// Returns a boxed bool telling whether a chart link is usable. The link needs data, both
        /// end nodes, an AllData text that is neither blank nor only semicolons, and a data record.
        /// Any exception yields false.
        /// </summary>
        protected object Lien_Valide(ref VcLink p_Lien)
        {
            try
            {
                if (p_Lien is null || p_Lien.AllData is null)
                    return false;
                bool flag1;
                // For example, AllData ';;' is empty once the semicolons are removed, so it is
                // rejected, while '12;15' goes on to the record check.
                if (p_Lien.PredecessorNode is null || p_Lien.SuccessorNode is null)
                    flag1 = false;
                else if (p_Lien.AllData is not null && p_Lien.AllData.ToString().Trim().Length > 0 && p_Lien.AllData.ToString().Replace(";", "").Trim().Length != 0)
                {
                    if (p_Lien.DataRecord() is null)
                        return false;
                    return true;
                }
                else
                    flag1 = false;
                return flag1;
            }
            catch (Exception ex)
            {
                var projectError = ex;
                return false;
            }
        }

        /// <summary>
        /// Returns a boxed bool that is true for any non-null node; callers convert it with
        /// toBoolean.
        /// </summary>
        protected object Node_Valide(ref VcNode p_Node)
        {
            if (p_Node is null)
                return false;
            return true;
        }

        /// <summary>
        /// Applies the planning's pending link modifications to the chart while reporting progress.
        /// Deletions and modifications find the existing VcLink by its source and destination IDs.
        /// A deletion drops the link from _tabLinkVisibles and deletes its record; a modification
        /// copies the duration from the LIEN row and sets the visibility field. An addition creates
        /// the link only when the source node has no outgoing link to the destination yet, then
        /// marks it visible according to p_AfficheLien.
        /// </summary>
        public void Formulaire_Mettre_A_Jour_Liens_Modifiees(bool p_AfficheLien = true)
        {
            var flag = false;
            var connexion = string.Empty;
            var idx = 0;
            // The progress display is reset only when it is not already showing, so a caller's
            // running progress is kept.
            if (!_oBag.Progression.Visible)
            {
                _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(My.Resources.Resources.ID_RES.toInt(), "_#4062", "Actualisation des liens sur le planning"));
            }

            try
            {
                if (claGlobalInfo.ModeTrace)
                    _oBag.Trace.AjouterChrono("frmGantt : Début Formulaire_Mettre_A_Jour_Liens_Modifiés");
                if (_oPlanning.ColModifLiens.Count > 0)
                {
                    int nbModification = _oPlanning.ColModifLiens.Count;
                    foreach (claModifLien modificationLien in _oPlanning.ColModifLiens)
                    {
                        idx += 1;
                        // The percentage is rounded to a short. For example, 3 of 8 gives 37.5,
                        // which Math.Round takes to the even value 38.
                        _oBag.Progression.ModifierProgression1((short)Math.Round((double)idx / nbModification * 100d), _oBag.Local.GetText(My.Resources.Resources.ID_RES.toInt(), "_#4062", "Actualisation des liens sur le planning"));
                        if (modificationLien.Action != eTypeActionModification.Ajout)
                        {
                            var link = _obj_gantt.GetLinkByNodeIDs((object)modificationLien.Noeud_Source, (object)modificationLien.Noeud_Destination);
                            flag = false;
                            var lienTrouve = false;
                            // Node IDs are converted to double for comparison with the
                            // modification's node numbers. The scan stops at the first link with
                            // matching ends once its action is handled.
                            foreach (VcLink vcLink in this._obj_gantt.LinkCollection)
                            {
                                if (vcLink.PredecessorNode.ID.toDouble() != modificationLien.Noeud_Source)
                                    continue;
                                if (vcLink.SuccessorNode.ID.toDouble() == modificationLien.Noeud_Destination)
                                {
                                    switch (modificationLien.Action)
                                    {
                                        // For a deletion, the link's AllData is kept in connexion,
                                        // and the record is deleted after the scan ends.
                                        case eTypeActionModification.Supprimer:
                                            _tabLinkVisibles.Remove(vcLink.ID);
                                            flag = true;
                                            connexion = vcLink.AllData.ToString();
                                            lienTrouve = true;
                                            break;
                                        case eTypeActionModification.Modification:
                                            // Field 4 takes the link duration from the LIEN row
                                            // found by source, destination and type. Field 5 is 1
                                            // when links are shown and 0 otherwise, and the link
                                            // is recorded as visible. When no row matches, only
                                            // the update is pushed.
                                            if (_oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN((int)modificationLien.Noeud_Source, (int)modificationLien.Noeud_Destination, modificationLien.Type) is { } link1)
                                            {
                                                vcLink.set_DataField(4, link1.DUREE_LIEN);
                                                vcLink.set_DataField(5, RuntimeHelpers.GetObjectValue(Interaction.IIf(p_AfficheLien, 1, 0)));
                                                _tabLinkVisibles.Add(vcLink.ID);
                                            }

                                            vcLink.Update();
                                            Gantt.UpdateLinkRecord(RuntimeHelpers.GetObjectValue(vcLink.AllData));
                                            lienTrouve = true;
                                            break;
                                    }

                                    if (lienTrouve)
                                        break;
                                }
                            }

                            if (flag)
                            {
                                // Chart updates are resumed around DeleteLinkRecord and suspended
                                // again afterwards. If the delete fails, the method returns at
                                // once: the remaining modifications are not processed and updates
                                // stay resumed, though the finally block still runs.
                                this.obj_gantt.SuspendUpdate(false);
                                if (!Gantt.DeleteLinkRecord(connexion))
                                {
                                    return;
                                }

                                this.obj_gantt.SuspendUpdate(true);
                            }
                        }
                        else
                        {
                            var linkWhichWeAreLookingFor = default(VcLink);
                            var isPresenceDuLien = false;
                            // An addition is applied only when a LIEN row exists for the source,
                            // destination and type.
                            if (_oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN((int)modificationLien.Noeud_Source, (int)modificationLien.Noeud_Destination, modificationLien.Type) is { } lienLePlusRecent)
                            {
                                var sourceNode = this.obj_gantt.GetNodeByID((object)lienLePlusRecent.ID_TACHE_SOURCE);
                                if (sourceNode is not null)
                                {
                                    foreach (VcLink outgoingLink in sourceNode.OutgoingLinks)
                                    {
                                        // Compares the successor ID with the destination using
                                        // Visual Basic object comparison, so an ID stored as text
                                        // can match one stored as a number.
                                        if (!Operators.ConditionalCompareObjectEqual(outgoingLink.SuccessorNode.ID, lienLePlusRecent.ID_TACHE_DESTINATION, false))
                                            continue;
                                        isPresenceDuLien = true;
                                        break;
                                    }
                                }

                                // A link already leading from the source to this destination is
                                // not added a second time.
                                if (!isPresenceDuLien)
                                {
                                    // After the link is created, it is found again in
                                    // LinkCollection by its end IDs so its visibility field can be
                                    // set.
                                    Chargement_Ajouter_1_Lien(ref lienLePlusRecent);
                                    if (linkWhichWeAreLookingFor is null)
                                    {
                                        // on selectionne le noeud qui vient d'etre créé
                                        foreach (VcLink link in _obj_gantt.LinkCollection)
                                        {
                                            if (link.PredecessorNode.ID.toDouble() != modificationLien.Noeud_Source)
                                                continue;
                                            if (link.SuccessorNode.ID.toDouble() != modificationLien.Noeud_Destination)
                                                continue;
                                            if (link is not null)
                                            {
                                                linkWhichWeAreLookingFor = link;
                                                break;
                                            }
                                        }
                                    }

                                    if (linkWhichWeAreLookingFor is not null)
                                    {
                                        linkWhichWeAreLookingFor.set_DataField(5, RuntimeHelpers.GetObjectValue(Interaction.IIf(p_AfficheLien, 1, 0)));
                                        linkWhichWeAreLookingFor.Update();
                                        Gantt.UpdateLinkRecord(RuntimeHelpers.GetObjectValue(linkWhichWeAreLookingFor.AllData));
                                        // on memorise le lien comme étant visible
                                        _tabLinkVisibles.Add(linkWhichWeAreLookingFor.ID);
                                    }
                                }

                                // Reset so the next addition starts its search from nothing.
                                linkWhichWeAreLookingFor = default;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var projectError = ex;
                MessageBox.Show(this, "Internal error : Fatal error while updating links(Formulaire_Mettre_A_Jour_Liens_Modifiees)", "DirectPlanning 4");
            }
            finally
            {
                if (claGlobalInfo.ModeTrace)
                    _oBag.Trace.AjouterChrono("frmGantt : Début Formulaire_Mettre_A_Jour_Liens_Modifiés");
            }
        }

        /// <summary>
        /// Recomputes the chosen display parts for every node on the chart, not only modified ones,
        /// using p_ModifTache just for its flags. Each node's field 0 holds the task ID used to
        /// fetch the TACHE row. After the flagged setters run, the node is updated, and progress is
        /// reported when a progress display is already visible.
        /// </summary>
        public override void Formulaire_Mettre_A_jour_Ensemble_Taches(claModifTache p_ModifTache)
        {
            var oTask = default(dsTache1.TACHERow);
            var flag = false;
            var nodes = 0;
            var loadingSteps = 0;

            if (!_blnFormulaire_Geler)
            {
                flag = true;
                Formulaire_Geler_Application(true);
            }

            if (claGlobalInfo.ModeTrace)
                _oBag.Trace.AjouterChrono("frmGantt : Début Formulaire_Mettre_A_jour_Ensemble_Taches");
            try
            {
                var nodeCollection = _obj_gantt.NodeCollection;
                nodeCollection.SelectNodes(VcSelectionType.AllNodes);
                if (_oBag.Progression.Visible)
                {
                    loadingSteps = nodeCollection.Count;
                    _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(My.Resources.Resources.ID_RES.toInt(), "_#2734", "Mise à jour de l'affichage des tâches"));
                }

                foreach (VcNode vcNode in nodeCollection)
                {
                    var node = vcNode;
                    // Field 0 is converted to an int task ID; the typed lookup returns null when
                    // no task has that ID.
                    oTask = _oPlanning.dsTache.TACHE.FindByID_TACHE(Conversions.ToInteger(node.get_DataField(0)));
                    if (p_ModifTache.ModifDates)
                    {
                        Node_SetDates(ref node, ref oTask);
                        Node_SetTailleMarqueurs(ref node, ref oTask);
                    }

                    if (p_ModifTache.ModifProjection)
                    {
                        Node_SetProjection(ref node, ref oTask);
                    }

                    if (p_ModifTache.ModifEtat)
                        Node_SetEtatTache(ref node, ref oTask);
                    if (p_ModifTache.ModifAlerte)
                        Node_SetAlerte(ref node, ref oTask);
                    if (p_ModifTache.ModifLignes || p_ModifTache.ModifEtat)
                        Node_SetLignesEtCouleurs(ref node, ref oTask);
                    node.Update();
                    // Progress counts nodes and is not sent for the last one, so with 4 nodes it
                    // reports 25, 50 and 75.
                    if (_oBag.Progression.Visible && loadingSteps > 0)
                    {
                        nodes += 1;
                        if (nodes < loadingSteps)
                            _oBag.Progression.ModifierProgression1((short)Math.Round((double)nodes / loadingSteps * 100d), _oBag.Local.GetText(My.Resources.Resources.ID_RES.toInt(), "_#2734", "Mise à jour de l'affichage des tâches"));
                    }
                }

                // The unfreeze happens inside the try and again in the catch, so when this call
                // froze the form it is unfrozen on both paths.
                if (flag)
                    Formulaire_Geler_Application(false);
                if (claGlobalInfo.ModeTrace)
                    _oBag.Trace.AjouterChrono("frmGantt : Fin   Formulaire_Mettre_A_jour_Ensemble_Taches");
            }
            catch (Exception ex)
            {
                var projectError = ex;

                MessageBox.Show(this, "Internal error : Fatal error while updating Tasks (Formulaire_Mettre_A_jour_Ensemble_Taches)", "DirectPlanning 4");
                if (flag)
                    Formulaire_Geler_Application(false);
            }
        }

        /// <summary>
        /// Recomputes lines and colours for every task of the planning. Each task's Maindata record
        /// is read by its identifier, rewritten by Node_SetLignesEtCouleurs when it exists, and
        /// written back. All of this runs inside a freeze that this call owns when none was active.
        /// </summary>
        public void Formulaire_Mettre_A_jour_Affichage_Tache()
        {
            var nodeCollection = _obj_gantt.NodeCollection;
            nodeCollection.SelectNodes(VcSelectionType.AllNodes);
            bool flag = false;
            if (!_blnFormulaire_Geler)
            {
                flag = true;
                Formulaire_Geler_Application(true);
            }

            foreach (claAppGestionTache appGestionTache in _oPlanning.Collection_Taches)
            {
                var tache = appGestionTache;
                VcDataRecord vcDataRecord = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection.DataRecordByID((object)tache.Identifiant);
                object[] objectValue = XGantt_getRecordData(ref vcDataRecord);
                if (vcDataRecord is not null)
                    Node_SetLignesEtCouleurs(ref objectValue, ref tache);
                XGantt_setRecordData(ref vcDataRecord, ref objectValue);
            }

            if (flag)
                Formulaire_Geler_Application(false);
        }

        /// <summary>
        /// Refreshes the lines and colours of the nodes affected by a list of changes.
        /// p_Actualise_Raison and p_Actualise_Reference are parallel arrays, and each reference has
        /// the form 'id-value'. A reason of 0 is skipped, 1 targets tasks whose entity column
        /// matches the value, 2 targets the tasks in the source task's Gamme, and any other reason
        /// yields only task ID 0. Exceptions are swallowed after unfreezing.
        /// </summary>
        public void Formulaire_Actualise_Affichage_Tache(int p_idTacheSource, int[] p_Actualise_Raison, string[] p_Actualise_Reference)
        {
            int lngIdentifiant = 0;
            string value = string.Empty;
            dsTache1.TACHERow[] collTaches;
            string tri = string.Empty;
            var intActualise_Ligne = (int[])Array.CreateInstance(typeof(int), 0);
            int idx = 0;
            bool blnGele = false;
            try
            {
                // toutes les raisons de mises à jour
                var loopTo = checked(p_Actualise_Raison.Length - 1);
                // With an empty reason array the bound is -1 and the loop does not run. A shorter
                // reference array throws IndexOutOfRangeException, which the catch swallows.
                for (int i = 0, loopTo1 = loopTo; i <= loopTo1; i = checked(i + 1))
                {
                    if (p_Actualise_Raison[i] == 0)
                        continue;
                    // InStr is 1-based: for '12-ABC' it returns 3, so Substring(0, 2) gives id 12
                    // and Substring(3) gives 'ABC'. Without a dash, InStr returns 0 and Substring
                    // throws, which ends all processing in the catch.
                    var index = Strings.InStr(p_Actualise_Reference[i], "-", CompareMethod.Text);
                    lngIdentifiant = p_Actualise_Reference[i].Substring(0, checked(index - 1)).toInt();
                    value = p_Actualise_Reference[i].Substring(index);
                    // construction de la collection des taches dont les lignes doivent être mise a jour
                    switch (p_Actualise_Raison[i])
                    {
                        case 1:
                            {
                                // The filter column is built by
                                // StringExtensions.Replace_Format_LastInt from the COD_ENTITE_1
                                // column name and the id. ' LIKE ' and the prepared '%value'
                                // pattern are then appended.
                                tri = StringExtensions.Replace_Format_LastInt(_oPlanning.dsTache.TACHE.COD_ENTITE_1Column.ColumnName, Conversions.ToString(lngIdentifiant));
                                tri = tri + (" " + "LIKE").ToLowerInvariant().ToUpperInvariant() + " " + SqlTools.PrepareString("%" + value, true);
                                // CurrentRows leaves deleted rows out of the selection.
                                collTaches = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(tri, "", DataViewRowState.CurrentRows);
                                // The 'id-value' key is dropped from _lstCoulEntite.
                                _lstCoulEntite.Remove(Conversions.ToString(lngIdentifiant) + "-" + value);
                                {
                                    // The array has one slot more than the selected rows, so its
                                    // last entry stays 0. The refresh loop acts on that entry only
                                    // if both a task row and a node with ID 0 exist.
                                    intActualise_Ligne = (int[])Array.CreateInstance(typeof(int), collTaches.Length + 1);
                                    idx = 0;
                                    foreach (var collTache in collTaches)
                                    {
                                        intActualise_Ligne[idx] = collTache.ID_TACHE;
                                        idx += 1;
                                    }

                                    break;
                                }
                            }

                        case 2:
                            {
                                claAppGestionTache appGestionTache = null;
                                if (claAppGestionTache.Factory(ref _oPlanning, (long)p_idTacheSource, ref appGestionTache, true))
                                {
                                    intActualise_Ligne = (int[])Array.CreateInstance(typeof(int), appGestionTache.Gamme.Count + 1);
                                    idx = 0;
                                    foreach (sNoeud sNoeud in appGestionTache.Gamme)
                                    {
                                        // Gamme identifiers are narrowed to int under checked
                                        // arithmetic, so an out-of-range value throws
                                        // OverflowException into the catch.
                                        intActualise_Ligne[idx] = checked((int)sNoeud.lngIdentifiant);
                                        idx += 1;
                                    }
                                }

                                break;
                            }

                        default:
                            {
                                intActualise_Ligne = (int[])Array.CreateInstance(typeof(int), 1);
                                break;
                            }
                    }

                    // Freezes only when no freeze is active, and blnGele records that this call
                    // must unfreeze. Since the unfreeze happens after each reason, the next reason
                    // freezes again.
                    if (!_blnFormulaire_Geler)
                    {
                        blnGele = true;
                        Formulaire_Geler_Application(true);
                    }

                    foreach (int lngUniqueIdTache in intActualise_Ligne)
                    {
                        var dsTask = _oPlanning.dsTache.TACHE.FindByID_TACHE(lngUniqueIdTache);
                        var gGanttNode = Gantt.GetNodeByID(lngUniqueIdTache);
                        // Tasks missing from the table or from the chart are skipped.
                        if (dsTask is not null && gGanttNode is not null)
                        {
                            Node_SetLignesEtCouleurs(ref gGanttNode, ref dsTask);
                            gGanttNode.Update();
                        }
                    }

                    if (blnGele)
                        Formulaire_Geler_Application(false);
                }
            }
            catch (Exception ex)
            {
                var projectError = ex;
                string strMessage = projectError.Message;
                if (blnGele)
                    Formulaire_Geler_Application(false);
            }
        }
    }

}
