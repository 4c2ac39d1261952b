/*
 * Highlights, clears highlighting and filters Gantt nodes from the main form's current highlight
 * list, and acknowledges or reactivates alerts on the marked tasks. Highlighting works by
 * difference: _lstMiseEnEvidenceCourante keeps the set last shown, so a new call dims only the
 * nodes that left the highlight and then activates the new list. Clearing rebuilds every node from
 * its task row and sets that field to null. Both paths call Action_Filtrer when the main form asks
 * for filtering. Each public action freezes the form only if it was not already frozen and
 * unfreezes only what it froze itself, so the actions can be called from one another.
 */
using DirectPlanning.AppLayer;
using DirectPlanning;
using VelneTro.AppLayer;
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

        #region Mise en Evidence
        /// <summary>
        /// Nothing happens unless the main form reports highlighting as active. Example with a
        /// selection: last shown {1,2,3}, new list {2,3,4}; node 1 is dimmed, then 2, 3 and 4 are
        /// activated, and {2,3,4} is stored for the next call.
        /// </summary>
        public void Action_Mettre_En_Evidence()
        {
            SortedSet<claItemEvidence> oListeDepart;
            bool blnLock = false;

            if (!_frmMain.MiseEnEvidenceActive()) return;

            // blnLock records that this call did the freezing; without it the final unfreeze would
            // also release a freeze held by a caller.
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                blnLock = true;
            }

            if (Liste_Courante != null && Liste_Courante.Count > 0)
            {
                // SymmetricExceptWith on an empty set adds every item of the other set, so this
                // yields a copy of the items shown last time, compared through OrderItemEvidence.
                oListeDepart = new SortedSet<claItemEvidence>(new OrderItemEvidence());
                if (_lstMiseEnEvidenceCourante != null)
                    oListeDepart.SymmetricExceptWith(_lstMiseEnEvidenceCourante);

                // With a non-empty highlight list and a selection, the items still in the new list
                // are removed, leaving those that drop out of the highlight; otherwise the items
                // of Liste_Courante are removed instead.
                if (_frmMain.MiseEnEvidenceListe() != null && _frmMain.MiseEnEvidenceListe().Count > 0 && GetListeTacheSelectionnee().Count > 0 )
                {
                    oListeDepart.ExceptWith(_frmMain.MiseEnEvidenceListe());
                }
                else
                {
                    oListeDepart.ExceptWith(Liste_Courante);
                }

                // Nodes no longer highlighted are dimmed; items with no node in the chart are
                // skipped.
                foreach (claItemEvidence oItemEvidence in oListeDepart)
                {
                    VcNode oNode = obj_gantt.GetNodeByID(oItemEvidence.Id_Tache);
                    if (oNode == null) continue;
                    f_Mise_En_Evidence_Noeud_Inactif(oNode);
                }
                // The set is rebuilt for the activation step: it becomes a copy of the highlight
                // list, or, in the other branch, ExceptWith on an empty set leaves it empty, so no
                // node is activated.
                oListeDepart = new SortedSet<claItemEvidence>(new OrderItemEvidence());

                if (_frmMain.MiseEnEvidenceListe() != null && _frmMain.MiseEnEvidenceListe().Count > 0 && GetListeTacheSelectionnee().Count > 0 )
                {
                    oListeDepart.SymmetricExceptWith(_frmMain.MiseEnEvidenceListe());
                }
                else
                {
                    oListeDepart.ExceptWith(Liste_Courante);
                }
            }
            else
            {
                // With nothing listed, every node is dimmed first and the listed ones are
                // activated below; the two frieze key types force this even when the highlight
                // list is empty.
                oListeDepart = new SortedSet<claItemEvidence>(new OrderItemEvidence());
                if (_frmMain.MiseEnEvidence() == true && _frmMain.MiseEnEvidenceListe() != null)
                {
                    oListeDepart.SymmetricExceptWith(_frmMain.MiseEnEvidenceListe());
                    if (oListeDepart.Count > 0 
                        || _frmMain.MiseEnEvidenceTypeCleCourante() == global::DirectPlanning.eTypesCriteresRapides.FriseRepos 
                        || _frmMain.MiseEnEvidenceTypeCleCourante() == global::DirectPlanning.eTypesCriteresRapides.TravailRealiseFrise)
                    {
                        if (_frmMain.MiseEnEvidenceStatut() != eStatutEvidence.Inactif)
                        {
                            obj_gantt.NodeCollection.SelectNodes(VcSelectionType.Replace);
                            foreach (VcNode oNode in obj_gantt.NodeCollection)
                            {
                                f_Mise_En_Evidence_Noeud_Inactif(oNode);
                            }
                        }
                    }
                }
            }

            // An inactive status skips activation, so dimmed nodes stay dimmed.
            if (_frmMain.MiseEnEvidenceStatut() != eStatutEvidence.Inactif)
            {
                foreach (claItemEvidence oItemEvidence in oListeDepart)
                {
                    VcNode oNode = obj_gantt.GetNodeByID(oItemEvidence.Id_Tache);
                    if (oNode == null) continue;
                    f_Mise_En_Evidence_Noeud_Actif(oNode);
                }
            }

            // The stored set is what the next call diffs against; it stays empty when highlighting
            // is off, the list is null or the status is inactive.
            _lstMiseEnEvidenceCourante = new SortedSet<claItemEvidence>(new OrderItemEvidence());
            if (_frmMain.MiseEnEvidence() == true && _frmMain.MiseEnEvidenceListe() != null)
            {
                if (_frmMain.MiseEnEvidenceStatut() != eStatutEvidence.Inactif)
                {
                    _lstMiseEnEvidenceCourante.SymmetricExceptWith(_frmMain.MiseEnEvidenceListe());
                };

                // Filtering uses the full highlight list, not the difference computed above.
                if (_frmMain.MiseEnEvidenceFiltrer())
                Action_Filtrer(_frmMain.MiseEnEvidenceFiltrer(), _frmMain.MiseEnEvidenceListe());
            };

            if (blnLock)
            {
                Formulaire_Geler_Application(false);
            }

        }

        /// <summary>
        /// Returns early when highlighting is off and, outside the suspended status, when nothing
        /// is shown and the key type is neither frieze type, since then no node was dimmed.
        /// </summary>
        public void Action_Efface_Mise_En_Evidence()
        {

            bool blnLock = false;
            if (_frmMain.MiseEnEvidence() == false) return;
            // Dans le cas d'un changement de critère de mise en évidence sans la fermer
            if (_frmMain.MiseEnEvidenceStatut() != eStatutEvidence.Suspendu)
            {
                if (_lstMiseEnEvidenceCourante == null || _lstMiseEnEvidenceCourante.Count == 0)
                {
                    if (_frmMain.MiseEnEvidenceTypeCleCourante() != global::DirectPlanning.eTypesCriteresRapides.FriseRepos
                        && _frmMain.MiseEnEvidenceTypeCleCourante() != global::DirectPlanning.eTypesCriteresRapides.TravailRealiseFrise)
                        return;
                }
            }

            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                blnLock = true;
            }

            // The whole chart is recoloured with the selected-display colour before each node's
            // markers are rebuilt from its task row.
            claZoneDonnee oClrSelection = new claZoneDonnee(_frmMain.CouleurAffichage_Selectionnee());
            fa_gantt_Coloriser(oClrSelection, true, false);

            foreach (VcNode oNode in obj_gantt.NodeCollection)
            {
                // Node IDs are parsed as long task IDs, and long.Parse throws on a non-numeric ID;
                // nodes whose task row is not found are left as they are.
                global::DirectPlanning.dsTache1.TACHERow oTaRec = _oPlanning.dsTache.TACHE.FindByID_TACHE(long.Parse(oNode.ID));
                if (oTaRec == null) continue;
                Node_SetMarqueurs(oNode, oTaRec);

                // The finished flag is stored in the node data field as 1 or 0.
                oNode.set_DataField(NODE_TERMINER, (oTaRec.FLAG_TACHE_TERMINEE == true ? 1 : 0));

                oNode.Update();
            }

            // Null rather than empty, so the next highlight call skips the diff against a previous
            // set.
            _lstMiseEnEvidenceCourante = null;
            if (_frmMain.MiseEnEvidenceFiltrer())
                Action_Filtrer(_frmMain.MiseEnEvidenceFiltrer(), _frmMain.MiseEnEvidenceListe());

            if (blnLock)
            {
                Formulaire_Geler_Application(false);
            }
        }
        #endregion

        #region SERVICES
        /// <summary>
        /// Returns before freezing when the form is not loaded. With p_Filtre and a list, only the
        /// listed nodes stay marked and shown, and groups holding none of them are hidden;
        /// otherwise the nodes of _NodeOrder that pass Node_Valide are marked again, the filter is
        /// removed and all groups are shown.
        /// </summary>
        public void Action_Filtrer(bool p_Filtre, SortedSet<claItemEvidence> p_ListAffiche)
        {
            VcNode oClnActif;
            List<string> _NodeValide = new List<string>();
            List<long> oListeSelect;
            if (!_Formulaire_Charge) return;
            bool blnLock = false;
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                blnLock = true;
            }
            // The selection is read before any marking and reapplied at the very end, after
            // unfreezing.
            oListeSelect = GetListeTacheSelectionnee();
            // All marks are cleared first so that only the nodes chosen below end up marked.
            foreach (VcNode oNode in obj_gantt.NodeCollection)
                Marquer_Noeud(oNode, false);

            if (p_Filtre && p_ListAffiche != null)
            {
                foreach (claItemEvidence oItem in p_ListAffiche)
                {
                    oClnActif = obj_gantt.GetNodeByID(oItem.Id_Tache);
                    if (oClnActif == null) continue;
                    Marquer_Noeud(oClnActif, true);
                    // The super group ID of each listed node is collected once, to decide below
                    // which sub-groups stay visible.
                    if (!_NodeValide.Contains(oClnActif.SuperGroup.ID))
                        _NodeValide.Add(oClnActif.SuperGroup.ID);
                }
                try
                {
                    // A failure to switch the filter is shown in a message box and the method
                    // carries on.
                    obj_gantt.ActiveNodeFilter = obj_gantt.FilterCollection.MarkedNodesFilter;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }

                // A top-level group is hidden when none of its sub-groups holds a listed node,
                // including when it has no sub-groups. Example: sub-groups A and B with a listed
                // node only in A hide B and keep the top group visible.
                foreach (VcGroup oSouGroupe in obj_gantt.GroupCollection)
                {
                    bool _blnMasquerGroup = true;

                    if (oSouGroupe.SubGroups.Count > 0)
                    {
                        foreach (VcGroup oGroupe in oSouGroupe.SubGroups)
                        {
                            if (!_NodeValide.Contains(oGroupe.ID))
                                oGroupe.Visible = false;
                            else
                                _blnMasquerGroup = false;
                        }
                    }
                    if (_blnMasquerGroup == true)
                    {
                        oSouGroupe.Visible = false;
                    }
                }

            }
            else
            {
                foreach (int _NodeID in _NodeOrder)
                {
                    VcNode oNode = obj_gantt.GetNodeByID(_NodeID);
                    if (Node_Valide(oNode)) Marquer_Noeud(oNode, true);
                }
                try
                {
                    obj_gantt.ActiveNodeFilter = null;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                foreach (VcGroup oSouGroupe in obj_gantt.GroupCollection)
                {
                    oSouGroupe.Visible = true;
                    foreach (VcGroup oGroupe in oSouGroupe.SubGroups)
                        oGroupe.Visible = true;
                }
            }

            // fa_Gantt_SousDiagramme runs after either branch whenever the form status asks for
            // filtering.
            if (_oFormStatus.Filtrer)
                fa_Gantt_SousDiagramme();

            if (blnLock)
            {
                Formulaire_Geler_Application(false);
            }
            SetListeTacheSelectionnee(oListeSelect, false);
        }
        #endregion
        #region GESTION ALERTE

        /// <summary>
        /// Acts on the marked nodes, not on the selection. p_blnAcquitter true acknowledges and
        /// false reactivates; p_blnPermanent is passed to each alert and picks the history label.
        /// Nothing is done when the form is not loaded.
        /// </summary>
        public void Action_Acquitter_Alertes_Selection(bool p_blnPermanent, [System.Runtime.InteropServices.Optional()][System.Runtime.InteropServices.DefaultParameterValue(true)] ref bool p_blnAcquitter)
        {

            bool _blnModif = false;
            bool blnLock = false;
            DirectPlanning.claModifTache oModifTacheDH;
            List<global::DirectPlanning.dsTache1.TACHERow> _lstTacheRec = new List<global::DirectPlanning.dsTache1.TACHERow>();

            if (_Formulaire_Charge)
            {
                if (!_blnFormulaire_Geler)
                {
                    Formulaire_Geler_Application(true);
                    blnLock = true;
                }

                if (p_blnAcquitter == true)
                {
                    if (p_blnPermanent == true)
                    {
                        // The history group is opened before any alert changes so that all of them
                        // are undone as one step; it is closed after rescheduling, or dropped when no
                        // alert changed.
                        _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#3493", "Acquitter les alertes des tâches sélectionnées."), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), GetListeTacheSelectionnee());
                    }
                    else
                    {
                        _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#3494", "Acquitter définitivement les alertes des tâches sélectionnées."), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), GetListeTacheSelectionnee());
                    }
                }
                else
                {
                    _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#3495", "Réactiver les alertes des tâches sélectionnées."), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), GetListeTacheSelectionnee());
                }


                // For each marked node the alert collection of its task is built; each loaded
                // alert is updated, and the task counts as changed when at least one alert was.
                foreach (VcNode oNode in _NodeColMarked)
                {
                    int intID_TACHE = -1;
                    var col = DirectPlanning.AppLayer.claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, System.Convert.ToInt64(oNode.ID));

                    if (col != null)
                    {
                        foreach (var tacheAlerte in col)
                        {
                            if (tacheAlerte is not null)
                            {
                                if (tacheAlerte.EstCharger == true)
                                {
                                    col.AcquitterAlerte(tacheAlerte.Identifiant, p_blnPermanent, p_blnAcquitter);
                                    intID_TACHE = Convert.ToInt32(oNode.ID);
                                }
                            }
                        }

                        int intErreurLigne = -1;
                        // The collection is saved only when it validates; if it does not, the task
                        // is still queued as changed when an alert was updated.
                        if (col.Valider(ref intErreurLigne))
                        {
                            col.Enregistrer();
                        }

                        // -1 means no alert of this task was updated.
                        if (intID_TACHE != -1)
                        {
                            oModifTacheDH = new DirectPlanning.claModifTache((long)intID_TACHE);
                            oModifTacheDH.ModifAlerte = true;
                            _oPlanning.ColModifTache.Add(oModifTacheDH);
                            _blnModif = true;
                        }
                    }
                }

                // Rescheduling, history validation and menu refresh run only when some task
                // changed; otherwise the history group opened above is cancelled.
                if (_blnModif == true)
                {
                    try
                    {
                        _oPlanning.IndusTache_AutomatePlanificationCollection(_lstTacheRec, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui
                            , DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
                    }
                    catch (claException ex)
                    {
                        // A planning error is shown and IndusTache_Desactiver_AidePlanif_et_Calage
                        // is called; the history group is still validated after it.
                        MessageBox.Show(this, ex.Message, string.Format("{0} : {1}", "DirectPlanning", _oBag.Local.GetText(0, "_#0184", "Erreur")), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    }

                    _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
                    _oBag.Progression.ModifierProgression1(50, "Actualisation des tâches");
                    _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true);
                    _frmMain.Planning_rendreInvalideOrdonnancement();
                    _frmMain.Configuration_Menu_Planification();
                    // More than one task record switches the main form to multiple selection;
                    // otherwise it is set to single selection.
                    if(_lstTacheRec.Count > 1)
                    {
                        _frmMain.Selection_Tache_Unique(false);
                        _frmMain.Selection_Tache_Multiple(true);
                    }
                    else
                        _frmMain.Selection_Tache_Unique(true);

                    _frmMain.Configuration_Menu_Rapide();
                    _frmMain.Configuration_Menu_Fichier();
                }
                else
                    _oPlanning.Historique.Annuler_Groupe();

                if (blnLock)
                {
                    Formulaire_Geler_Application(false);
                }
            }

        }

        #endregion
    }
}
