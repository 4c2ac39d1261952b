/*
 * Handles the Gantt form's pointer mode, the highlighting (mise en évidence) of task nodes,
 * filtering the chart down to highlighted nodes, alert acknowledgement for marked tasks, and
 * collecting related tasks of a range. The main form's Evidence object supplies the wanted list,
 * colour, status and filter flag. _lstMiseEnEvidenceCourante remembers what this form last
 * highlighted, so the next pass can dim only what changed. Highlighting dims nodes through
 * f_Mise_En_Evidence_Noeud_Inactif, lights them through f_Mise_En_Evidence_Noeud_Actif, then may
 * call Action_Filtrer. The public actions freeze the form only when it is not already frozen, and
 * unfreeze it only in that case, so nested calls leave an outer freeze in place.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using DirectPlanning.WinLayer.AppLayer;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    partial class frmGanttXGantt
    {
        /// <summary>
        /// Switches the Gantt control's interaction mode; the form status and the main form's
        /// pointer menu are synchronised only once the form has finished loading.
        /// </summary>
        public void Action_Changer_ModePointeur(VcInteractionMode p_Mode_Interaction)
        {
            // Node creation by drag is enabled only for vcNodeCreation and is switched off for
            // every other mode, so leaving that mode also blocks creation.
            if (p_Mode_Interaction == VcInteractionMode.vcNodeCreation)
                _obj_gantt.NodeCreationAllowed = true;
            else
                _obj_gantt.NodeCreationAllowed = false;
            _obj_gantt.InteractionMode = p_Mode_Interaction;
            // Before the form is loaded, the form status and main menu may not be ready, so only
            // the control itself is changed.
            if (this._Formulaire_Charge)
            {
                this._oFormStatus.Mode_Interaction = p_Mode_Interaction;
                this._frmMain.Configuration_Menu_ModePointeur(p_Mode_Interaction);
            }
        }
        /// <summary>
/// Mettre en evidence un noeud du gantt
/// </summary>
/// <param name="p_Node"></param>
/// <remarks></remarks>
        private void f_Mise_En_Evidence_Noeud_Actif(ref VcNode p_Node)
        {
            claGanttAffichage oclaGanttFormLayout;
            dsTache1.TACHERow oTacheRow;
            claZoneDonnee oZone;
var _with1 = p_Node;
            // One slot per display layer, indexes 0 to 4: whether the layout imposes a colour on
            // that layer, and the colour zone text for it.
            bool[] _tabImposeCollection = new bool[5];
            string[] _tabCouleurCollection = new string[5];

            // A null node or a node with no matching task row returns before any data field is
            // touched, so the node keeps its current look.
            if (_with1 == null)
                return;
            // The node ID is converted to an integer to look up the task row in the planning's
            // task table.
            oTacheRow = this._oPlanning.dsTache.TACHE.FindByID_TACHE(Conversions.ToInteger(_with1.ID));
            if (oTacheRow == null)
                return;
            //Stocker les lignes et couleur de la tâche
            this.Node_SetLignesEtCouleurs(ref _with1, ref oTacheRow);
            //Récuperer tous les marqueurs
            this.Node_SetMarqueurs(ref _with1, ref oTacheRow);
            // Verifier presence alerte de la tache
            this.Node_SetAlerte(ref _with1, ref oTacheRow);
            // The active display layout supplies the layer flags and the number of text lines
            // shown per task.
            oclaGanttFormLayout = this._oFormStatus.AffichageActif;
            _tabImposeCollection[0] = oclaGanttFormLayout.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_1;
            _tabCouleurCollection[0] = oclaGanttFormLayout.Enregistrement.ZONE_COULEUR_LAYER_1;
            _tabImposeCollection[1] = oclaGanttFormLayout.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_2;
            _tabCouleurCollection[1] = oclaGanttFormLayout.Enregistrement.ZONE_COULEUR_LAYER_2;
            _tabImposeCollection[2] = oclaGanttFormLayout.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_3;
            _tabCouleurCollection[2] = oclaGanttFormLayout.Enregistrement.ZONE_COULEUR_LAYER_3;
            _tabImposeCollection[3] = oclaGanttFormLayout.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_4;
            _tabCouleurCollection[3] = oclaGanttFormLayout.Enregistrement.ZONE_COULEUR_LAYER_4;
            _tabImposeCollection[4] = oclaGanttFormLayout.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_5;
            _tabCouleurCollection[4] = oclaGanttFormLayout.Enregistrement.ZONE_COULEUR_LAYER_5;
            // A layer is handled only if it is within NB_LIGNE_PAR_TACHE and its colour is
            // imposed. For example, with 2 lines per task, only i = 0 and 1 qualify, so only
            // fields 11 and 12 are checked and only fields 17 and 18 can be written.
            for (short i = 0; i <= 4; i += 1)
            {
                if (oclaGanttFormLayout.Enregistrement.NB_LIGNE_PAR_TACHE >= i + 1 & _tabImposeCollection[i])
                {
                    oZone = new claZoneDonnee(_tabCouleurCollection[i]);
                    // The colour field 17+i is overwritten only when the matching text field 11+i
                    // holds non-blank text; empty lines keep their colour value.
                    if (_with1.get_DataField((short)(11 + i)).ToString().Trim().Length > 0)
                        _with1.set_DataField((short)(17 + i), -99999999);
                }
            }
            // Field 56 carries the finished state of the task: 1 when FLAG_TACHE_TERMINEE is set,
            // otherwise 0.
            _with1.set_DataField(56, Interaction.IIf(oTacheRow.FLAG_TACHE_TERMINEE, 1, 0));
            // Field 16 receives the current highlight colour from the main form's Evidence object;
            // without one, field 16 keeps whatever Node_SetLignesEtCouleurs left in it.
            if (_frmMain.Evidence != null)
                _with1.set_DataField(16, _frmMain.Evidence.Couleur_Courante);
            // Update pushes all the data field changes above to the chart in one step.
            _with1.Update();
        }
        /// <summary>
        /// Dims a node by writing INACTIF into its colour-related data fields; unlike the active
        /// version, it needs no task row.
        /// </summary>
        private void f_Mise_En_Evidence_Noeud_Inactif(ref VcNode p_Node)
        {
            claGanttAffichage oclaGanttFormLayout;
var _with2 = p_Node;
            bool[] _tabImposeCollection = new bool[5];
            string[] _tabCouleurCollection = new string[5];
            if (_with2 == null)
                return;
            // Any exception while dimming is caught and discarded, so one failing node does not
            // stop the caller's loop over the others.
            try
            {
                // Field 16 is set to INACTIF for every node that reaches this point, whatever the
                // layout says.
                _with2.set_DataField(16, INACTIF);
                oclaGanttFormLayout = this._oFormStatus.AffichageActif;
                _tabImposeCollection[0] = oclaGanttFormLayout.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_1;
                _tabCouleurCollection[0] = oclaGanttFormLayout.Enregistrement.ZONE_COULEUR_LAYER_1;
                _tabImposeCollection[1] = oclaGanttFormLayout.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_2;
                _tabCouleurCollection[1] = oclaGanttFormLayout.Enregistrement.ZONE_COULEUR_LAYER_2;
                _tabImposeCollection[2] = oclaGanttFormLayout.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_3;
                _tabCouleurCollection[2] = oclaGanttFormLayout.Enregistrement.ZONE_COULEUR_LAYER_3;
                _tabImposeCollection[3] = oclaGanttFormLayout.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_4;
                _tabCouleurCollection[3] = oclaGanttFormLayout.Enregistrement.ZONE_COULEUR_LAYER_4;
                _tabImposeCollection[4] = oclaGanttFormLayout.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_5;
                _tabCouleurCollection[4] = oclaGanttFormLayout.Enregistrement.ZONE_COULEUR_LAYER_5;
                claZoneDonnee oZone;
                // Same layer rule as in f_Mise_En_Evidence_Noeud_Actif: a layer within
                // NB_LIGNE_PAR_TACHE, with an imposed colour and non-blank text in field 11+i,
                // gets INACTIF in field 17+i.
                for (short i = 0; i <= 4; i += 1)
                {
                    if (oclaGanttFormLayout.Enregistrement.NB_LIGNE_PAR_TACHE >= i + 1 && _tabImposeCollection[i])
                    {
                        oZone = new claZoneDonnee(_tabCouleurCollection[i]);
                        if (_with2.get_DataField((short)(11 + i)).ToString().Trim().Length > 0)
                            _with2.set_DataField((short)(17 + i), INACTIF);
                    }
                }
                // Field 23 is always set to INACTIF.
                _with2.set_DataField(23, INACTIF);
                // Fields 34 to 43 are dimmed only when they hold something, that is not null or
                // empty text and not equal to 0; a 0 or empty value is left as it is.
                var nodeField = _with2.get_DataField(34);
                if (!string.IsNullOrEmpty(Conversions.ToString(nodeField)) && !Operators.ConditionalCompareObjectEqual(nodeField, 0, false))
                    _with2.set_DataField(34, INACTIF);

                var dataField = _with2.get_DataField(35);
                if (!string.IsNullOrEmpty(Conversions.ToString(dataField)) && !Operators.ConditionalCompareObjectEqual(dataField, 0, false))
                    _with2.set_DataField(35, INACTIF);

                object propertyValue = _with2.get_DataField(36);
                if (!string.IsNullOrEmpty(Conversions.ToString(propertyValue)) && !Operators.ConditionalCompareObjectEqual(propertyValue, 0, false))
                    _with2.set_DataField(36, INACTIF);

                var dataField1 = _with2.get_DataField(37);
                if (!string.IsNullOrEmpty(Conversions.ToString(dataField1)) && !Operators.ConditionalCompareObjectEqual(dataField1, 0, false))
                    _with2.set_DataField(37, INACTIF);

                var dataField2 = _with2.get_DataField(38);
                if (!string.IsNullOrEmpty(Conversions.ToString(dataField2)) && !Operators.ConditionalCompareObjectEqual(dataField2, 0, false))
                    _with2.set_DataField(38, INACTIF);

                var dataField3 = _with2.get_DataField(39);
                if (!string.IsNullOrEmpty(Conversions.ToString(dataField3)) && !Operators.ConditionalCompareObjectEqual(dataField3, 0, false))
                    _with2.set_DataField(39, INACTIF);

                var nodeField1 = _with2.get_DataField(40);
                if (!string.IsNullOrEmpty(Conversions.ToString(nodeField1)) && !Operators.ConditionalCompareObjectEqual(nodeField1, 0, false))
                    _with2.set_DataField(40, INACTIF);

                var nodeField2 = _with2.get_DataField(41);
                if (!string.IsNullOrEmpty(Conversions.ToString(nodeField2)) && !Operators.ConditionalCompareObjectEqual(nodeField2, 0, false))
                    _with2.set_DataField(41, INACTIF);

                var nodeField3 = _with2.get_DataField(42);
                if (!string.IsNullOrEmpty(Conversions.ToString(nodeField3)) && !Operators.ConditionalCompareObjectEqual(nodeField3, 0, false))
                    _with2.set_DataField(42, INACTIF);

                var dataField4 = _with2.get_DataField(43);
                if (!string.IsNullOrEmpty(Conversions.ToString(dataField4)) && !Operators.ConditionalCompareObjectEqual(dataField4, 0, false))
                    _with2.set_DataField(43, INACTIF);
                // Field 56 is forced to 1 for every dimmed node, whatever the task's finished
                // flag; f_Mise_En_Evidence_Noeud_Actif and Action_Efface_Mise_En_Evidence write
                // the real flag back.
                _with2.set_DataField(56, 1);
                _with2.Update();
            }
            catch (Exception exc)
            {
                // The error is recorded and cleared in the VB project error state, and nothing is
                // reported to the user.
                ProjectData.SetProjectError(exc);
                Exception e = exc;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Exposes the set this form last highlighted; the setter replaces the reference itself,
        /// without copying.
        /// </summary>
        public SortedSet<claItemEvidence> Liste_Courante
        {
            get { return _lstMiseEnEvidenceCourante; }
            set { _lstMiseEnEvidenceCourante = value; }
        }

        /// <summary>
        /// Brings the chart's highlighting in line with the main form's Evidence list: it dims
        /// nodes that must lose their highlight, lights the new ones, records the new list and
        /// reapplies the filter if asked.
        /// </summary>
        public void Action_Mettre_En_Evidence()
        {
            SortedSet<claItemEvidence> _lstDifference;
            bool _bloverrinde = false;

            // Nothing happens without an active Evidence object; the form is not even frozen in
            // that case.
            if (this._frmMain.Evidence == null || !_frmMain.Evidence.Actif)
                return;
            // _bloverrinde remembers whether this call froze the form, so only this call unfreezes
            // it at the end.
            if (!_blnFormulaire_Geler)
            {
                this.Formulaire_Geler_Application(true);
                _bloverrinde = true;
            }
            // Chercher ce qu'il y a à effacer s'il est défini dans la liste courante
            if (Liste_Courante != null && Liste_Courante.Count > 0)
            {
                // Préparer la liste de la difference entre l'ancienne et la nouvelle liste
                _lstDifference = new SortedSet<claItemEvidence>(new OrderItemEvidence());
                // A symmetric difference with an empty set yields a copy of the previous list,
                // compared through OrderItemEvidence.
                _lstDifference.SymmetricExceptWith(_lstMiseEnEvidenceCourante);

                // Effacer les if in the intersection between Trame and List
                if ((_frmMain.Evidence.Liste_Courante != null) && (_frmMain.Evidence.Liste_Courante.Count > 0) && (GetListeTacheSelectionnee().Count > 0))
                    _lstDifference.ExceptWith(_frmMain.Evidence.Liste_Courante);
                else
                    _lstDifference.ExceptWith(Liste_Courante);

                // Effacer les TRAME s'il y a une intersection
                foreach (claItemEvidence _oTache in _lstDifference)
                {
                    // Items whose task has no node in the chart are skipped.
                    VcNode _oNode = _obj_gantt.GetNodeByID(_oTache.Id_Tache);
                    if (_oNode != null)
                        this.f_Mise_En_Evidence_Noeud_Inactif(ref _oNode);
                }

                // Préparer la liste de la difference entre l'ancienne et la nouvelle liste
                _lstDifference = new SortedSet<claItemEvidence>(new OrderItemEvidence());
                // The set of nodes to light is rebuilt. When the Evidence list is non-empty and a
                // task is selected, it becomes a copy of the Evidence list. Otherwise, removing
                // items from an empty set leaves it empty, so the later loop lights nothing.
                if (_frmMain.Evidence.Liste_Courante != null && _frmMain.Evidence.Liste_Courante.Count > 0 && GetListeTacheSelectionnee().Count > 0)
                    _lstDifference.SymmetricExceptWith(_frmMain.Evidence.Liste_Courante);
                else
                    _lstDifference.ExceptWith(Liste_Courante);
            }
            else
            {
                // Nothing was highlighted before, so the wanted set is simply a copy of the
                // Evidence list, when there is one.
                _lstDifference = new SortedSet<claItemEvidence>(new OrderItemEvidence());
                if ((_frmMain.Evidence != null))
                {
                    // Préparer la liste de la difference entre l'ancienne et la nouvelle liste
                    if (_frmMain.Evidence.Liste_Courante != null)
                    {
                        _lstDifference.SymmetricExceptWith(_frmMain.Evidence.Liste_Courante);

                        // The whole chart is dimmed first when there is something to highlight, or
                        // when the key type is classic or fast-forward highlighting, even with an
                        // empty list; an Inactif status skips the dimming.
                        if ((_lstDifference.Count > 0 || _frmMain.Evidence.TypeCleCourante == eTypesCriteresRapides.EvidenceClassique
                            || _frmMain.Evidence.TypeCleCourante == eTypesCriteresRapides.EvidenceFastForward)
                            && _frmMain.Evidence.Statut != eStatutEvidence.Inactif)
                        {
                            // All nodes are selected before the dimming loop runs over the whole
                            // node collection.
                            _obj_gantt.NodeCollection.SelectNodes(VcSelectionType.vcAll);
                            foreach (VcNode oNodeGantt in _obj_gantt.NodeCollection)
                            {
                                VcNode _oNode = oNodeGantt;
                                f_Mise_En_Evidence_Noeud_Inactif(ref _oNode);
                            }
                        }
                    }
                }
            }
            // Lighting happens after all dimming, so a node in both sets ends up highlighted; an
            // Inactif status lights nothing.
            if ((_frmMain.Evidence != null) && _frmMain.Evidence.Statut != eStatutEvidence.Inactif)
            {
                foreach (claItemEvidence _oTache in _lstDifference)
                {
                    VcNode _oNode = _obj_gantt.GetNodeByID(_oTache.Id_Tache);
                    if (_oNode != null)
                        this.f_Mise_En_Evidence_Noeud_Actif(ref _oNode);
                }
            }

            // The remembered list is rebuilt as a copy of the Evidence list, or left empty when
            // the status is Inactif, so the next call compares against what is really shown.
            _lstMiseEnEvidenceCourante = new SortedSet<claItemEvidence>(new OrderItemEvidence());
            if ((_frmMain.Evidence != null))
            {
                if ((_frmMain.Evidence.Liste_Courante != null))
                {
                    if (_frmMain.Evidence.Statut != eStatutEvidence.Inactif)
                        _lstMiseEnEvidenceCourante.SymmetricExceptWith(_frmMain.Evidence.Liste_Courante);

                    // With the filter flag on, the chart is narrowed to the Evidence list, even
                    // when the status is Inactif.
                    if (_frmMain.Evidence.Filter)
                        Action_Filtrer(_frmMain.Evidence.Filter, _frmMain.Evidence.Liste_Courante);
                }
            }    

            // The form is unfrozen only if this call froze it.
            if (_bloverrinde)
                this.Formulaire_Geler_Application(false);
        }
        /// <summary>
        /// Removes all highlighting by recolouring the whole chart from the colour chosen in the
        /// main form, then restoring each node's markers and finished flag.
        /// </summary>
        public void Action_Efface_Mise_En_Evidence()
        {
            claZoneDonnee oZone;
            dsTache1.TACHERow oTacheRow;
            bool _bloverride = false;

            if ((_frmMain.Evidence == null))
                return;
            // The call returns early only when highlighting is not suspended, nothing is
            // remembered as highlighted, and the key type is neither classic nor fast-forward; in
            // every other case the chart is recoloured.
            if (_frmMain.Evidence.Statut != eStatutEvidence.Suspendu)
                if (_lstMiseEnEvidenceCourante == null || _lstMiseEnEvidenceCourante.Count == 0)
                    if (_frmMain.Evidence.TypeCleCourante != eTypesCriteresRapides.EvidenceClassique &&
                        _frmMain.Evidence.TypeCleCourante != eTypesCriteresRapides.EvidenceFastForward)
                        return;

            // geler l'IHM
            if (!_blnFormulaire_Geler)
            {
                // As in Action_Mettre_En_Evidence, only the call that froze the form unfreezes it.
                this.Formulaire_Geler_Application(true);
                _bloverride = true;
            }

            // Recoloriser le gantt
            oZone = new claZoneDonnee(_frmMain.rcbAffichage_Couleur.SelectedValue);
            bool ignoreSelectionTache = true;
            // The colour pass runs with the flag to ignore selected tasks, so selection does not
            // change the colours it sets.
            fa_gantt_Coloriser(ref oZone, ref ignoreSelectionTache, false);     // ignorer les tâches sélectionnées
            foreach (VcNode oNodeGantt in _obj_gantt.NodeCollection)
            {
                VcNode _oNode = oNodeGantt;
                // Nodes with no matching task row keep the colours from the pass above, but their
                // markers and field 56 are not restored.
                oTacheRow = _oPlanning.dsTache.TACHE.FindByID_TACHE(Conversions.ToInteger(_oNode.ID));
                if (oTacheRow != null)
                {
                    this.Node_SetMarqueurs(ref _oNode, ref oTacheRow);
                    _oNode.set_DataField(56, Interaction.IIf(oTacheRow.FLAG_TACHE_TERMINEE, 1, 0));
                    _oNode.Update();
                }

            }

            // Recaler la liste courante
            _lstMiseEnEvidenceCourante = null;

            // Remettre le flag cacher les rallonges
            if (_frmMain.Evidence.Filter)
                Action_Filtrer(_frmMain.Evidence.Filter, _frmMain.Evidence.Liste_Courante);

            //Degeler l'IHM

            if (_bloverride)
                this.Formulaire_Geler_Application(false);
        }
        /// <summary>
        /// Narrows the chart to the nodes of p_ListAffiche by marking them and using the
        /// marked-nodes filter, or, when p_Filtre is false or the list is null, marks every valid
        /// node again and removes the filter.
        /// </summary>
        public void Action_Filtrer(bool p_Filtre, SortedSet<claItemEvidence> p_ListAffiche)
        {
            // Before the form is loaded, filtering does nothing and the form is not frozen.
            if (!_Formulaire_Charge)
                return;

            // lock
            bool _bloverride = false;
            if (!_blnFormulaire_Geler)
            {
                this.Formulaire_Geler_Application(true);
                _bloverride = true;
            }
            // The selection is saved first, because unmarking and remarking nodes below would
            // otherwise lose it; it is restored as the last step.
            List<long> oListTacheSelectionnee = this.GetListeTacheSelectionnee();
            // déselectionner les tâches
            foreach (VcNode oNodeGantt in _obj_gantt.NodeCollection)
            {
                // Every node is unmarked first, so marks from an earlier filter do not leak into
                // this one.
                VcNode _oNode = oNodeGantt;
                Marquer_Noeud(ref _oNode, false);
            }

            // préparer une liste de groupes contenant les évidences
            List<string> sGroupTram = new List<string>();
            // Only nodes present in the chart are marked. Each marked node's super group ID is
            // collected once, to know which sub-diagrams hold highlighted tasks.
            if (p_Filtre && p_ListAffiche != null)
            {
                // Selectionner les nouvelles tâches à afficher
                foreach (claItemEvidence _oTache in p_ListAffiche)
                {
                    VcNode _oNode = _obj_gantt.GetNodeByID(_oTache.Id_Tache);
                    if (_oNode != null)
                    {
                        this.Marquer_Noeud(ref _oNode, true);
                        // Contains keeps each group ID once, however many tasks share the group.
                        if (sGroupTram.Contains(_oNode.SuperGroup.ID) == false)
                            sGroupTram.Add(_oNode.SuperGroup.ID);
                    }
                }
                // Filtre les tâches sélectionnées
                try
                {
                    // A failure to set the filter is shown in a message box, and group hiding
                    // still runs afterwards.
                    _obj_gantt.ActiveNodeFilter = _obj_gantt.FilterCollection.MarkedNodesFilter;
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    Exception ex = exc;
                    MessageBox.Show(ex.Message);
                    ProjectData.ClearProjectError();
                }
                // Retirer les sous-diagramme qui ne possède pas d'évidence
                foreach (VcGroup oGroup in _obj_gantt.GroupCollection)
                {
                    // A top group stays visible only if at least one of its subgroups holds a
                    // highlighted task; a group with no subgroups is always hidden here.
                    bool bFlag = true;
                    if (oGroup.SubGroups.Count > 0)
                    {
                        foreach (VcGroup oSubGroup in oGroup.SubGroups)
                        {
                            if (sGroupTram.Contains(oSubGroup.ID) == false)
                                oSubGroup.Visible = false;
                            else
                                bFlag = false;
                        }
                    }
                    // bFlag is still true when no subgroup was kept, so the whole group is hidden.
                    if (bFlag)
                        oGroup.Visible = false;
                }
            }
            else
            {
                // _NodeOrder gives the task IDs to remark; only nodes that Node_Valide accepts are
                // marked again.
                foreach (int Id_Tache in _NodeOrder)
                {
                    VcNode elem_node = _obj_gantt.GetNodeByID(Id_Tache);
                    if (Conversions.ToBoolean(this.Node_Valide(ref elem_node)))
                        Marquer_Noeud(ref elem_node, true);
                }

                try
                {
                    // A null filter shows all nodes again; errors are shown in a message box, as
                    // above.
                    _obj_gantt.ActiveNodeFilter = null;
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    Exception ex = exc;
                    MessageBox.Show(ex.Message);
                    ProjectData.ClearProjectError();
                }

                // Every group and subgroup hidden by an earlier filter is made visible again.
                foreach (VcGroup ogrp in _obj_gantt.GroupCollection)
                {
                    ogrp.Visible = true;
                    foreach (VcGroup oSubGroup in ogrp.SubGroups)
                        oSubGroup.Visible = true;
                }
            }

            // When the form status asks for filtering, the sub-diagram layout is recomputed after
            // the filter change.
            if (this._oFormStatus.Filtrer)
                fa_Gantt_SousDiagramme();

            // The form is unfrozen before the selection is restored, and only if this call froze
            // it.
            if (_bloverride)
                this.Formulaire_Geler_Application(false);

            // reselectionner les tâches qui l'était
            SetListeTacheSelectionnee(ref oListTacheSelectionnee, false);
        }

        /// <summary>
/// Acquitter les tâches en alerte
/// </summary>
/// <param name="p_blnPermanent">True s'il s'agit d'une acquittement permanent</param>
/// <param name="p_blnAcquitter">True s'il s'agit d'acquitter, false s'il s'agit de forcer l'alerte</param>
/// <remarks></remarks>
        public void Action_Acquitter_Alertes_Selection(bool p_blnPermanent, [Optional, DefaultParameterValue(true)] ref bool p_blnAcquitter)
        {
            // Opens a history group labelled from the two flags, then acknowledges or re-arms the
            // alerts of each marked node and saves them. If any alert was processed, it runs the
            // planning automaton, validates the history group and refreshes the main form's task
            // display and menus.
            claModifTache oclaModifTache;
            int iTacheId;
            Collection oColMajTache = new Collection();
            claAppGestionTacheAlertesCollection oclaAppGestionTacheAlertesCollection = null;
            bool bFlag = false;
            bool isFormLocked = false;
            // Before the form is loaded, nothing is recorded or changed.
            if (!this._Formulaire_Charge)
                return;

            // lock
            if (!_blnFormulaire_Geler)
            {
                this.Formulaire_Geler_Application(true);
                isFormLocked = true;
            }

            // The selected task list is passed to the history group so that it can be recorded
            // with the undo group.
            List<long> oListeTacheSelection = this.GetListeTacheSelectionnee();
            // The label depends on the two flags: acknowledge with permanent, acknowledge without
            // permanent, and, in every case where p_blnAcquitter is false, re-activate.
            if (p_blnAcquitter && p_blnPermanent)
                _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3493", "Acquitter les alertes des tâches sélectionnées.", new string[0]), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), ref oListeTacheSelection);
            else if (p_blnAcquitter && p_blnPermanent == false)
                _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3494", "Acquitter définitivement les alertes des tâches sélectionnées.", new string[0]), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), ref oListeTacheSelection);
            else
                _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3495", "Réactiver les alertes des tâches sélectionnées.", new string[0]), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), ref oListeTacheSelection);

            // Actualiser tous les évènements
            foreach (VcNode oNode in _NodeColMarked)
            {
                // iTacheId stays -1 unless at least one loaded alert of this node is processed.
                iTacheId = -1;
                // The alert collection is built from the node's task ID; a null collection skips
                // the node.
                oclaAppGestionTacheAlertesCollection = claAppGestionTacheAlertesCollection.Factory(ref this._oBag, ref this._oPlanning, Conversions.ToInteger(oNode.ID));
                if (oclaAppGestionTacheAlertesCollection != null)
                {
                    foreach (claAppGestionTacheAlerte oclaAppGestionTacheAlerte in oclaAppGestionTacheAlertesCollection)
                    {
                        // Only alerts that are loaded are acknowledged, each through its
                        // identifier with both flags.
                        if (oclaAppGestionTacheAlerte != null && oclaAppGestionTacheAlerte.EstCharger)
                        {
                            oclaAppGestionTacheAlertesCollection.AcquitterAlerte(oclaAppGestionTacheAlerte.Identifiant, p_blnPermanent, p_blnAcquitter);
                            iTacheId = Conversions.ToInteger(oNode.ID);
                        }
                    }

                    claAppGestionTacheAlertesCollection _with7 = oclaAppGestionTacheAlertesCollection;
                    int _with8 = -1;
                    // The collection is saved only when Valider succeeds, with -1 passed as its
                    // reference argument.
                    if (_with7.Valider(ref _with8))
                        oclaAppGestionTacheAlertesCollection.Enregistrer();
                    // A modified-task entry with the alert flag is queued in the planning for each
                    // node that had an alert processed; bFlag records that at least one node was
                    // touched.
                    if (iTacheId != -1)
                    {
                        oclaModifTache = new claModifTache(iTacheId);
                        oclaModifTache.ModifAlerte = true;
                        this._oPlanning.ColModifTache.Add(ref oclaModifTache);
                        bFlag = true;
                    }
                }
            }
            // Mettre à jour le planning grace à l'application planning
            if (bFlag)
            {
                try
                {
                    // The automaton analyses and writes the modified tasks and the structure, with
                    // local history, the default manual activation and a check over all locked
                    // tasks.
                    this._oPlanning.IndusTache_AutomatePlanificationCollection(ref oColMajTache, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.ANALYSE_ET_ECRITURE_TACHE_MODIFIEE_ET_STRUCTURE, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.LOCAL, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.DEFAUT_TACHE_MANUELLE, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.TOUTES_LES_TACHES);
                }
                catch (claException exc)
                {
                    // A claException is shown as an error box, and planning aid and alignment are
                    // switched off; other exception types are not caught here.
                    ProjectData.SetProjectError(exc);
                    claException eClaSql = exc;
                    MessageBox.Show(this, eClaSql.Message, "DirectPlanning : " + Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0184", "Erreur", new string[0])), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    ProjectData.ClearProjectError();
                }
                // Valider le groupe des actions annulées
                oListeTacheSelection = this.GetListeTacheSelectionnee();
                // The history group opened above is validated only on this path, with the
                // selection taken again after the automaton ran.
                this._oPlanning.Historique.Valider_Groupe(this.GetDateGauche(), ref oListeTacheSelection);
                // Progress is set to 50 before the main form refreshes the modified tasks and
                // marks the ordering as invalid.
                _oBag.Progression.ModifierProgression1((short)50, "Actualisation des tâches");
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                this._frmMain.Planning_rendreInvalideOrdonnancement();
                this._frmMain.Configuration_Menu_Planification();
                // The ribbon switches to multi-task mode only when the collection passed to the
                // automaton holds more than one item after that call.
                if (oColMajTache.Count > 1)
                {
                    _frmMain.Menu_Ruban_Selection_Tache_Unique(false);
                    _frmMain.Menu_Ruban_Selection_Tache_Multiple(true);
                }
                else
                    _frmMain.Menu_Ruban_Selection_Tache_Unique(true);
                this._frmMain.Configuration_Menu_Rapide();
                this._frmMain.Configuration_Menu_Fichier();
            }
            // Unfreezes the form only if this method froze it.
            if ((isFormLocked))
                this.Formulaire_Geler_Application(false);
        }

        #region "   GROUPER LES GAMMES DE TACHE (REGROUPER)"

        /// <summary>
        /// Collects tasks related to p_oclaTache according to p_intTypeRegroupement: 0 for parents,
        /// 1 for children followed by parents, 2 for dependent tasks. Any other value returns null.
        /// </summary>
        private List<claAppGestionTache> f_Action_Nodes_Regrouper_Gamme(ref claAppGestionTache p_oclaTache, int p_intTypeRegroupement, ref List<long> p_lstDejaTraite)
        {
            List<claAppGestionTache> aclaRetourTache = null;

            // In every case, the task's own ID is added to p_lstDejaTraite before the report call,
            // so that call receives it in the list it is given.
            switch (p_intTypeRegroupement)
            {
                // Parents are collected with level 1, DateTime.MinValue and the last flag false.
                case 0: // Parents
                    p_lstDejaTraite.Add(p_oclaTache.Identifiant);
                    aclaRetourTache = p_oclaTache.Reporter_Parents(true, ref p_lstDejaTraite, 1, DateTime.MinValue, false);
                    break;
                // Children are collected with level 0, and parents at level 0 are appended only if
                // the children list is not null.
                case 1: // Enfants
                    p_lstDejaTraite.Add(p_oclaTache.Identifiant);
                    aclaRetourTache = p_oclaTache.Reporter_Enfants(true, ref p_lstDejaTraite, 0, DateTime.MinValue);
                    if (aclaRetourTache != null)
                        aclaRetourTache.AddRange(p_oclaTache.Reporter_Parents(true, ref p_lstDejaTraite, 0, DateTime.MinValue, false));
                    break;
                // The predecessor IDs are added to the handled list as well, so the children
                // report at level 2 receives them there.
                case 2: // Dépendantes
                    p_lstDejaTraite.Add(p_oclaTache.Identifiant);
                    p_lstDejaTraite.AddRange(p_oclaTache.getListeTachePrecedentes());
                    aclaRetourTache = p_oclaTache.Reporter_Enfants(true, ref p_lstDejaTraite, 2, DateTime.MinValue);
                    break;
            }
            // The result is null when the type is unknown or when the report call returned null.
            return aclaRetourTache;
        }
        #endregion
    }
}
