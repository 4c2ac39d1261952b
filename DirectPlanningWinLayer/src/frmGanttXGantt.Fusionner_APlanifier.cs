/*
 * Merges subdivided tasks and switches tasks between planned and unplanned on the Gantt, starting
 * from the marked nodes, the evidence list or a list of task ids. Each path turns node data field
 * 0 into a claAppGestionTache through Factory. It wraps its changes in a history group opened by
 * Ajouter_Groupe and validated by Valider_Groupe. It queues claModifTache entries in
 * _oPlanning.ColModifTache, which MDI_Mettre_A_Jour_Taches_Modifiees later uses to refresh the
 * affected tasks. The gamme, marked-node and evidence entry points all hand their id lists to
 * Action_Nodes_Bascule_APlanifier_List, which runs the planning automaton on the task rows it
 * validated. Those entry points freeze the form only if it is not already frozen, and unfreeze it
 * only when they froze it themselves.
 */
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.AppLayer;
using DirectPlanning.WinLayer.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalreVo.Kernel;
using static DirectPlanning.WinLayer.AppLayer.claItemEvidence;
using static DirectPlanning.WinLayer.claControleurSubdivision;
using static DirectPlanning.AppLayer.claAppPlanning;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {

        /// <summary>
        /// Merges the marked subdivided tasks back into one task, then replans and refreshes inside
        /// one history group. p_node and p_FormParent are not read; the data comes from
        /// _NodeColMarked.
        /// </summary>
        public void Action_Node_Fusionner([Optional, DefaultParameterValue(null)] ref VcNode p_node, [Optional, DefaultParameterValue(null)] ref Form p_FormParent)
        {
            // Holds each distinct task built from the marked nodes, and lst_id keeps their
            // identifiers in the same order. The Contains check drops a node only when the task
            // built for it equals one already in the list.
            var list_ressource_changee = new List<claAppGestionTache>();

            // Collection of task rows handed to the planning automaton. Here it receives at most
            // one row, the minimum subdivision, so when the subdivision check fails the automaton
            // is called with an empty collection.
            var lcolFonction = new Microsoft.VisualBasic.Collection();

            claAppGestionTache oTache = null;
            claAppGestionTache oTacheSubdivMinimum = null;

            var lst_id = new List<long>();

            // Returning here, before Ajouter_Groupe, means no history group is opened when nothing
            // is marked.
            if (_NodeColMarked == null)
                return;

            // Historisation
            claAppGestionHistorique objGestionHistorique;
            objGestionHistorique = _oPlanning.Historique;
            List<long> lst_selection = null;
            // Opens the history group that Valider_Groupe completes at the end of the method.
            // lst_selection is still null here and is filled from the current selection only at
            // validation time.
            objGestionHistorique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#4157", "Fusionner des tâches subdivisées"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, null, ref lst_selection);


            foreach (VcNode node in _NodeColMarked)
            {
                // Data field 0 of a node holds the task identifier. A node whose task cannot be
                // built is skipped without any message.
                if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(node.get_DataField(0)), ref oTache))
                { // (de type ByRef oTache As claAppGestionTache)
                    if (!list_ressource_changee.Contains(oTache))
                    {
                        list_ressource_changee.Add(oTache);
                        lst_id.Add(oTache.Identifiant);
                    }
                }
            }

            // The merge runs only when Controle_Meme_subdivision accepts the collected tasks.
            // Otherwise nothing is merged, but the modification entries below are still queued and
            // the automaton still runs.
            if (claControleurSubdivision.Controle_Meme_subdivision(ref list_ressource_changee))
            {
                // The minimum-subdivision task is the one that receives the merge, and its row is
                // the only one sent to the automaton.
                oTacheSubdivMinimum = claControleurSubdivision.get_Tache_Subdivision_Minimum(ref list_ressource_changee);
                lcolFonction.Add(oTacheSubdivMinimum.Enregistrement);

                claControleurSubdivision.Refusionne_Taches(ref oTacheSubdivMinimum, ref list_ressource_changee);
            }

            // Every collected task, merged or not, gets a full modification entry so that
            // MDI_Mettre_A_Jour_Taches_Modifiees redraws it. The long id is narrowed to int for
            // claModifTache.
            foreach (var val in lst_id)
            {
                var tache_modif_projection = new claModifTache((int)val);
                tache_modif_projection.ModifierTout();
                _oPlanning.ColModifTache.Add(ref tache_modif_projection);
            }


            var oAppPlanning_bis = _oPlanning;

            try
            {
                // Replans from the given rows with alerts updated and history recorded, with no
                // manual activation, and with locked tasks checked.
                oAppPlanning_bis.IndusTache_AutomatePlanificationCollection(ref lcolFonction, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanif_Verifier_Verrouillees);
            }
            catch (claException ex)
            {
                {
                    var withBlock = ex;
                    MessageBox.Show(this, withBlock.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                _frmMain.Configuration_Menu_Planification();
            }

            // Moves the progress display to 50 before the modified tasks are redrawn from the
            // queued claModifTache entries.
            _oBag.Progression.ModifierProgression1(50, _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#2170", "Actualisation des tâches"));
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees();

            // Historisation
            objGestionHistorique = _oPlanning.Historique;
            // The selection is read again after the merge, so the history group stores the
            // selection as it stands after the change.
            lst_selection = GetListeTacheSelectionnee();
            objGestionHistorique.Valider_Groupe(GetDateGauche(), ref lst_selection);

            // Marks the scheduling as invalid and rebuilds the quick, file and planification menus
            // so that they reflect the new state.
            _frmMain.Planning_rendreInvalideOrdonnancement();
            _frmMain.Configuration_Menu_Rapide();
            _frmMain.Configuration_Menu_Fichier();
            _frmMain.Configuration_Menu_Planification();

        }



        /// <summary>
        /// Switches whole gammes: each marked node is expanded to every task of its real gamme, and
        /// all of those tasks go to Action_Nodes_Bascule_APlanifier_List.
        /// </summary>
        public void Action_Nodes_Bascule_APlanifier_Gamme(bool p_Aplanifier, bool p_Actualise_Affichage = true)
        {
            // Records whether this call froze the form, so that only this call unfreezes it at the
            // end.
            bool Formulaire_Geler_bis = false;
            var listOfMarkedIds = new List<long>();
            if (_NodeColMarked == null)
                return;


            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                Formulaire_Geler_bis = true;
            }


            _oBag.Progression.Titre = _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#2137", "Application des modifications");
            _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#2168", "Modification des tâches"));

            // Charger la gamme pour chaque node
            var listOfSelectedIds = new List<long>();
            foreach (VcNode node in _NodeColMarked)
            {

                // A node whose task was already collected through an earlier node's gamme is
                // skipped entirely. Because of this, it is also not added to listOfMarkedIds.
                if (listOfSelectedIds.Contains(Conversions.ToLong(node.get_DataField(0))))
                    continue;

                claAppGestionTache g = null;
                // When Factory fails, the node adds nothing to the selection, but its id is still
                // kept in listOfMarkedIds for re-marking later.
                if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(node.get_DataField(0)), ref g))
                {
                    // Recherche_Gamme_Reelle has to run first because it is what fills GammeReel,
                    // which the next loop reads.
                    g.Recherche_Gamme_Reelle();
                    foreach (var t_gamme in g.GammeReel)
                    {
                        if (!listOfSelectedIds.Contains(t_gamme.lngIdentifiant))
                            listOfSelectedIds.Add(t_gamme.lngIdentifiant);
                    }
                }
                listOfMarkedIds.Add(Conversions.ToLong(node.get_DataField(0)));
            }

            // Links are hidden and the selection is replaced by the gamme ids before the switch.
            // This way the history group opened inside the list method captures that selection
            // through GetListeTacheSelectionnee.
            Liens_Masquer_Tout();
            SetListeTacheSelectionnee(ref listOfSelectedIds, false);


            Action_Nodes_Bascule_APlanifier_List(p_Aplanifier, listOfSelectedIds, p_Actualise_Affichage);


            // If the switch left no node marked, only the originally marked nodes are marked
            // again, not the whole gamme. For example, if A is marked and its gamme is A, B and C,
            // all three are switched but only A is re-marked.
            if (_NodeColMarked.Count == 0)
            {
                foreach (var id in listOfMarkedIds)
                {
                    VcNode node = Gantt.GetNodeByID(id);
                    Marquer_Noeud(ref node);
                }
            }


            if (Formulaire_Geler_bis)
                Formulaire_Geler_Application(false);
        }



        /// <summary>
        /// Switches only the marked nodes whose planning state is not already the requested one.
        /// </summary>
        public void Action_Nodes_Bascule_APlanifier(bool p_Aplanifier, bool p_Actualise_Affichage = true)
        {
            bool Formulaire_Geler_bis = false;
            // Unlike the gamme variant, an empty marked collection also returns early here.
            if (_NodeColMarked == null || _NodeColMarked.Count == 0)
                return;


            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                Formulaire_Geler_bis = true;
            }


            _oBag.Progression.Titre = _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#2137", "Application des modifications");
            _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#2168", "Modification des tâches"));

            var listOfSelectedIds = new List<long>();
            foreach (VcNode node in _NodeColMarked)
            {
                // L'état de planification est stocké dans le champ 25
                if (Operators.ConditionalCompareObjectNotEqual(p_Aplanifier, node.get_DataField(25), true))
                    listOfSelectedIds.Add(Conversions.ToLong(node.get_DataField(0)));
            }

            Action_Nodes_Bascule_APlanifier_List(p_Aplanifier, listOfSelectedIds, p_Actualise_Affichage);


            // When the switch clears the marks, the selection is set to the switched ids and those
            // nodes are re-marked. Nodes that were skipped because they were already in the
            // requested state are not re-marked.
            if (_NodeColMarked.Count == 0)
            {
                Liens_Masquer_Tout();
                SetListeTacheSelectionnee(ref listOfSelectedIds, false);
                foreach (var id in listOfSelectedIds)
                {
                    VcNode node = Gantt.GetNodeByID(id);
                    Marquer_Noeud(ref node);
                }
            }


            if (Formulaire_Geler_bis)
                Formulaire_Geler_Application(false);
        }

        /// <summary>
        /// Switches the tasks listed in the current evidence list, always with the display
        /// refreshed, and then refreshes the evidence view.
        /// </summary>
        public void Action_Nodes_Bascule_APlanifier_Evidences(bool p_Aplanifier)
        {
            var listOfEvidencesId = new List<long>();

            bool Formulaire_Geler_bis = false;
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                Formulaire_Geler_bis = true;
            }

            // We spread the evidence id from the list to our collection of ids for the process
            if (_frmMain.Evidence != null && _frmMain.Evidence.Liste_Courante != null)
            {
                // Each evidence item contributes its Id_Tache. When there is no evidence or no
                // current list, an empty list is passed on, and the list method then hands nothing
                // to the automaton.
                foreach (var item in _frmMain.Evidence.Liste_Courante)
                    listOfEvidencesId.Add(item.Id_Tache);
            }

            // Then we process
            Action_Nodes_Bascule_APlanifier_List(p_Aplanifier, listOfEvidencesId, true);

            // Refresh de l'affichage
            if (_frmMain.Evidence != null)
                _frmMain.Evidence.Actualise_Evidence();
            if (Formulaire_Geler_bis)
                Formulaire_Geler_Application(false);
        }

        /// <summary>
        /// Switches the given tasks through the movement controller instead of changing each task
        /// directly. The whole operation is confirmed or cancelled at once.
        /// </summary>
        public void Action_Nodes_Bascule_APlanifier_List_Deplacement(bool p_Aplanifier, List<long> p_ListePlanif, bool p_Actualise_Affichage = true)
        {
            claAppGestionTache oTache = null;
            bool blnContinuer = true;
            string strMsgError = string.Empty;
            var listOfSelectedIds = new List<long>();

            bool _IsMsgShown = false;

            // A null or empty list returns before any movement is generated.
            if (p_ListePlanif == null || p_ListePlanif.Count == 0)
                return;

            foreach (long id in p_ListePlanif)
            {
                // The started-task check only applies when p_Aplanifier is true. When it is false,
                // every id is added without being loaded.
                if (p_Aplanifier)
                {
                    // After the user has confirmed once, _IsMsgShown stops later ids from being
                    // loaded or checked, so they are added directly.
                    if (!_IsMsgShown)
                    {
                        // Before any confirmation has been given, an id whose task cannot be built
                        // is dropped from the list.
                        if (!claAppGestionTache.Factory(ref _oPlanning, id, ref oTache))
                            continue;

                        if (oTache.Commencer)
                        {
                            strMsgError = _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3828", "Une ou plusieurs tâches sont commencées ou terminées.");
                            strMsgError += Environment.NewLine + _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3604", "Etes-vous sûr de vouloir la déplanifier ?");

                            // Answering No cancels everything: the loop stops and no movement is
                            // generated, even for ids that were already collected.
                            if (MessageBox.Show(this, strMsgError, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                            {
                                blnContinuer = false;
                                break;
                            }

                            _IsMsgShown = true;
                        }
                    }
                }
                listOfSelectedIds.Add(id);
            }

            if (blnContinuer)
            {
                if (p_Aplanifier)
                {
                    // The two generation calls differ only in their last three boolean flags. The
                    // p_Aplanifier path also adds the X-Gantt projection for the listed tasks.
                    _octrlDeplacement.Action_Deplacement_Genere_From_Liste(ref listOfSelectedIds, "", "", DateTime.MinValue, false, true, false);
                    f_Ajoute_Projection_Xgantt(ref listOfSelectedIds);
                }
                else
                {
                    _octrlDeplacement.Action_Deplacement_Genere_From_Liste(ref listOfSelectedIds, "", "", DateTime.MinValue, false, false, true);
                }

                // Applies the movements that were generated from the list.
                _octrlDeplacement.Action_Deplacement(true);

                var lstTachesSelectionnees = GetListeTacheSelectionnee();
                // Validates the planning history group with the selection as it stands after the
                // movements.
                _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref lstTachesSelectionnees);
                // Clears the per-resource movement table so that the next movement starts empty.
                _octrlDeplacement.tabRessourcesDeplacement.Clear();
            }
        }


        /// <summary>
        /// Permet d'appliquer la planification ou déplanification d'une couche de tâches liée à une ressource
        /// </summary>
        /// <param name="p_Aplanifier"> 
        /// 						true : applique la dé-planification ;
        /// 						false : applique la planification
        /// 						</param>
        /// <param name="p_ListePlanif">La liste des identifiants des taches qui doivent être planifiées ou déplanifiées</param>
        public void Action_Nodes_Bascule_APlanifier_List(bool p_Aplanifier, List<long> p_ListePlanif, bool p_Actualise_Affichage = true)
        {
            // Only a null list returns here. An empty list still selects all nodes and opens a
            // history group before the loop does nothing.
            if (p_ListePlanif is null)
                return;

            dsTache1.TACHERow oTacheRow = null;

            var lcolFonction = new Microsoft.VisualBasic.Collection();
            VcNodeCollection objNodeCol;
            claAppHistorique oHisto;
            string strMsgError;
            string strInfosTache;
            DataRow oRow;
            int intRetourValider;

            // oTacheSuivante is the task that follows before the switch, and oTacheSuivanteApres
            // is the one that follows after it. Both are recorded in history and revalidated
            // because switching can change which task follows.
            claAppGestionTache oTacheSuivante = null;
            claAppGestionTache oTacheSuivanteApres = null;
            claAppHistorique oHistoSuivante, oHistoNext;
            // Each pair of flags and its stored answer covers one category of task. Demander_bis,
            // Demander_ter and msgResult are for started tasks; Demander_4, Demander_5 and
            // msgResult2 for started tasks with time entries; Demander_5b, Demander_6 and
            // msgResult3 for finished tasks.
            bool Demander_bis = false, Demander_ter = false;
            var msgResult = DialogResult.Ignore;
            bool Demander_4 = false, Demander_5 = false;
            var msgResult2 = DialogResult.Ignore;
            bool Demander_5b = false, Demander_6 = false;
            var msgResult3 = DialogResult.Ignore;

            objNodeCol = _obj_gantt.NodeCollection;
            // Selects every node in the Gantt node collection before the loop.
            objNodeCol.SelectNodes(VcSelectionType.vcAll);

            // Historisation
            claAppGestionHistorique objGestionHistorique;
            objGestionHistorique = _oPlanning.Historique;
            var lstTachesSelectionnees = GetListeTacheSelectionnee();
            // Opens the history group for the whole list. It is validated only at the end of the
            // method, and only when at least one task was validated and p_Actualise_Affichage is
            // true.
            objGestionHistorique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#2740", "Bascule du mode planifier d'une ou plusieurs tâche(s)"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), ref lstTachesSelectionnees);

            foreach (var item in p_ListePlanif)
            {
                var id = (int)item;
                claAppGestionTache tacheByID = null;
                // Ids whose task cannot be built are skipped without any message.
                if (!claAppGestionTache.Factory(ref _oPlanning, id, ref tacheByID))
                {

                }
                else
                {
                    oTacheRow = tacheByID.Enregistrement;

                    // On historise la tache avant de modifier
                    // Ajout d'un objet à l'historique
                    oHisto = new claAppHistorique();
                    // The row is passed through a DataRow variable because Initialiser takes it by
                    // reference, and then it is cast back. If the history refuses the element, the
                    // element is disposed.
                    oRow = oTacheRow;
                    oHisto.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, ref oRow);
                    oTacheRow = (dsTache1.TACHERow)oRow;
                    if (!_oPlanning.Historique.Ajouter_Element(ref oHisto))
                    {
                        oHisto.Dispose();
                        oHisto = null;
                    }

                    // On historise la tache suivante avant de modifier
                    oTacheSuivante = tacheByID.GetTacheSuivante();
                    if (oTacheSuivante != null && oTacheSuivante.EstCharger)
                    {
                        oHistoSuivante = new claAppHistorique();
                        oRow = oTacheSuivante.Enregistrement;
                        oHistoSuivante.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, ref oRow);
                        if (!_oPlanning.Historique.Ajouter_Element(ref oHistoSuivante))
                        {
                            oHistoSuivante.Dispose();
                            oHistoSuivante = null;
                        }
                    }

                    // With p_Aplanifier false the task is planned, and a failure is undone by
                    // Annuler and Decharger. The start date is then assigned again from its own
                    // value in both cases.
                    if (!p_Aplanifier)
                    {
                        if (!tacheByID.Planifier())
                        {
                            tacheByID.Annuler();
                            tacheByID.Decharger();
                        }
                        tacheByID.Assigne_Date_Debut_Tache(tacheByID.Date_Debut_Tache, true);

                    }
                    else
                    {
                        // blnCommencerTache stays true unless the user refuses, and only then is
                        // Non_Planifier attempted.
                        var blnCommencerTache = true;
                        // Builds the task details shown in each confirmation: resource, start date
                        // and time, and the ERP id and description when they are not blank.
                        strInfosTache = _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#2069", " sur ") + " : " + tacheByID.Libelle_Ressource;
                        strInfosTache += Environment.NewLine + _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#0384", "Débute le") + " : " + tacheByID.Date_Debut_Tache.ToShortDateString() + " à " + tacheByID.Date_Debut_Tache.ToShortTimeString();
                        if (!string.IsNullOrWhiteSpace(tacheByID.Identifiant_ERP))
                            strInfosTache += Environment.NewLine + "ID ERP : " + tacheByID.Identifiant_ERP;
                        if (!string.IsNullOrWhiteSpace(tacheByID.Libelle))
                            strInfosTache += Environment.NewLine + _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3603", "Descriptif") + " : " + tacheByID.Libelle;
                        // Started tasks are sorted in this order: finished, then started with
                        // recorded setup or run time, then simply started. Tasks that have not
                        // started skip every question.
                        if (tacheByID.Commencer)
                        {
                            if (tacheByID.Terminer)
                            {
                                // Example with finished tasks: the first one asks the question and
                                // stores the answer in msgResult3, then asks once whether to apply
                                // it to all. A Yes sets Demander_6, so later finished tasks reuse
                                // msgResult3 silently; a No means each later finished task is
                                // asked again, but without the apply-to-all question.
                                if (!Demander_6)
                                {
                                    strMsgError = _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3423", "La tâche suivante est terminée") + " : ";
                                    strMsgError += _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3604", "Etes-vous sûr de vouloir la déplanifier ?");
                                    strMsgError = strMsgError + Environment.NewLine + strInfosTache;
                                    if (MessageBox.Show(this, strMsgError, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                    {
                                        tacheByID.Annuler();
                                        tacheByID.Decharger();
                                        blnCommencerTache = false;
                                        msgResult3 = DialogResult.No;
                                    }
                                    else
                                        msgResult3 = DialogResult.Yes;
                                    if (!Demander_5b)
                                    {
                                        Demander_5b = true;
                                        strMsgError = _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3921", "Faire cette action pour toutes les tâches terminées ?");
                                        if (MessageBox.Show(this, strMsgError, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                            Demander_6 = true;
                                    }
                                }
                                else if (msgResult3 == DialogResult.No)
                                {
                                    tacheByID.Annuler();
                                    tacheByID.Decharger();
                                    blnCommencerTache = false;
                                }
                            }
                            else if (tacheByID.Duree_Reglage_Realise > 0 | tacheByID.Duree_Passage_Realise > 0)
                            {
                                if (!Demander_5)
                                {
                                    strMsgError = _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3424", "La tâche suivante est commencée avec une saisie des temps") + " : ";
                                    strMsgError += _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3604", "Etes-vous sûr de vouloir la déplanifier ?");
                                    strMsgError = strMsgError + Environment.NewLine + strInfosTache;
                                    if (MessageBox.Show(this, strMsgError, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                    {
                                        tacheByID.Annuler();
                                        tacheByID.Decharger();
                                        blnCommencerTache = false;
                                        msgResult2 = DialogResult.No;
                                    }
                                    else
                                        msgResult2 = DialogResult.Yes;

                                    if (!Demander_4)
                                    {
                                        Demander_4 = true;
                                        strMsgError = _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3922", "Faire cette action pour toutes les tâches commencées avec une saisie des temps ?");
                                        if (MessageBox.Show(this, strMsgError, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                            Demander_5 = true;
                                    }
                                }
                                else if (msgResult2 == DialogResult.No)
                                {
                                    tacheByID.Annuler();
                                    tacheByID.Decharger();
                                    blnCommencerTache = false;
                                }
                            }
                            else
                            {
                                // Same ask-then-apply-to-all flow as for finished tasks, using
                                // Demander_ter, Demander_bis and msgResult.
                                if (!Demander_ter)
                                {
                                    strMsgError = _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3425", "La tâche suivante est commencée") + " : ";
                                    strMsgError += _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3604", "Etes-vous sûr de vouloir la déplanifier ?");
                                    strMsgError = strMsgError + Environment.NewLine + strInfosTache;
                                    if (MessageBox.Show(this, strMsgError, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                    {
                                        tacheByID.Annuler();
                                        tacheByID.Decharger();
                                        blnCommencerTache = false;
                                        msgResult = DialogResult.No;
                                    }
                                    else
                                        msgResult = DialogResult.Yes;

                                    if (!Demander_bis)
                                    {
                                        Demander_bis = true;
                                        strMsgError = _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#3923", "Faire cette action pour toutes les tâches commencées ?");
                                        if (MessageBox.Show(this, strMsgError, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                            Demander_ter = true;
                                    }
                                }
                                else if (msgResult == DialogResult.No)
                                {
                                    tacheByID.Annuler();
                                    tacheByID.Decharger();
                                    blnCommencerTache = false;
                                }
                            }
                        }
                        // If Non_Planifier fails, the task is undone and unloaded in the same way
                        // as a refused confirmation.
                        if (blnCommencerTache && !tacheByID.Non_Planifier())
                        {
                            tacheByID.Annuler();
                            tacheByID.Decharger();
                        }
                    }

                    // Reste du traitement sur la tache seulement
                    tacheByID.Calcul_Temps_Reglage_Prevu(); // Normalement plus besoin mais on laisse pour fiabiliser
                    // The following task is read again after the switch and its state is recorded
                    // in history before it is recalculated.
                    oTacheSuivanteApres = tacheByID.GetTacheSuivante();
                    if (oTacheSuivanteApres != null && oTacheSuivanteApres.EstCharger)
                    {
                        oHistoNext = new claAppHistorique();
                        oRow = oTacheSuivanteApres.Enregistrement;
                        oHistoNext.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, ref oRow);
                        if (!_oPlanning.Historique.Ajouter_Element(ref oHistoNext))
                        {
                            oHistoNext.Dispose();
                            oHistoNext = null;
                        }
                    }

                    // On récupère les infos à actualiser pour la tache suivante et la tache courante.
                    if (oTacheSuivante != null && oTacheSuivante.EstCharger)
                    {
                        // The previous follower gets its setup time recalculated, is validated and
                        // is queued for a full refresh, whether or not the current task validates.
                        oTacheSuivante.Calcul_Temps_Reglage_Prevu();
                        // intRetourValider is reset to -1 before each Valider call because Valider
                        // receives it by reference.
                        intRetourValider = -1;
                        oTacheSuivante.Valider(ref intRetourValider);
                        var oModifTache = new claModifTache((int)oTacheSuivante.Identifiant);
                        oModifTache.ModifierTout();
                        _oPlanning.ColModifTache.Add(ref oModifTache);
                    }

                    if (oTacheSuivanteApres != null && oTacheSuivanteApres.EstCharger)
                    {
                        oTacheSuivanteApres.Calcul_Temps_Reglage_Prevu();
                        intRetourValider = -1;
                        oTacheSuivanteApres.Valider(ref intRetourValider);
                        var oModifTache = new claModifTache((int)oTacheSuivanteApres.Identifiant);
                        oModifTache.ModifierTout();
                        _oPlanning.ColModifTache.Add(ref oModifTache);
                    }

                    intRetourValider = -1;
                    // Only a task that validates is saved, added to the automaton collection and
                    // projected. Its followers are saved here only in that case; otherwise they
                    // were only validated above.
                    if (tacheByID.Valider(ref intRetourValider))
                    {
                        tacheByID.EnregistrerFull(true);
                        var modifTache = new claModifTache((int)oTacheRow.ID_TACHE);
                        modifTache.ModifierTout();
                        _oPlanning.ColModifTache.Add(ref modifTache);


                        lcolFonction.Add(oTacheRow);
                        // Update the X-Gantt projection
                        XGantt_Ajoute_Projection(ref tacheByID);
                        if (oTacheSuivante != null && oTacheSuivante.EstCharger)
                        {
                            modifTache = new claModifTache((int)oTacheSuivante.Identifiant);
                            // Followers are queued with ModifProjection only, so that just their
                            // projection is refreshed.
                            modifTache.ModifProjection = true;
                            _oPlanning.ColModifTache.Add(ref modifTache);

                            intRetourValider = -1;
                            if (oTacheSuivante.Valider(ref intRetourValider))
                                oTacheSuivante.EnregistrerFull(true);
                        }

                        if (oTacheSuivanteApres != null && oTacheSuivanteApres.EstCharger)
                        {
                            modifTache = new claModifTache((int)oTacheSuivanteApres.Identifiant);
                            modifTache.ModifProjection = true;
                            _oPlanning.ColModifTache.Add(ref modifTache);

                            intRetourValider = -1;
                            if (oTacheSuivanteApres.Valider(ref intRetourValider))
                                oTacheSuivanteApres.EnregistrerFull(true);
                        }
                    }


                }

            }




            // Sets the progress back to 0 with the smoothing label before the automaton runs.
            _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#2169", "Lissage du planning"));

            // Uses the non-short-circuit &. Smoothing, the refresh and the history validation all
            // need at least one validated task and p_Actualise_Affichage true; otherwise the tasks
            // stay saved without being replanned.
            if (lcolFonction.Count > 0 & p_Actualise_Affichage)
            {
                // Les vérifications des terminées et verrouillées se font dans la fonction
                try
                {
                    // Runs the same automaton call as the merge, with alerts updated, history
                    // recorded and locked tasks checked.
                    _oPlanning.IndusTache_AutomatePlanificationCollection(ref lcolFonction, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanif_Verifier_Verrouillees);
                }
                catch (claException ex)
                {
                    {
                        var withBlock = ex;
                        MessageBox.Show(this, withBlock.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // After a planning error the user sees the message, the planning aid and
                    // calage are turned off, and execution continues on to the refresh below.
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    _frmMain.Configuration_Menu_Planification();
                }

                _oBag.Progression.ModifierProgression1(50, _oBag.Local.GetText(Conversions.ToInteger(Resources.Resources.ID_RES), "_#2170", "Actualisation des tâches"));
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees();

                // Historisation
                objGestionHistorique = _oPlanning.Historique;
                // The selection is read after the changes so that the history group stores the
                // selection that results from them.
                lstTachesSelectionnees = GetListeTacheSelectionnee();
                objGestionHistorique.Valider_Groupe(GetDateGauche(), ref lstTachesSelectionnees);

                // Marks the scheduling as invalid and rebuilds the menus so that they match the
                // new planning state.
                _frmMain.Planning_rendreInvalideOrdonnancement();
                _frmMain.Configuration_Menu_Rapide();
                _frmMain.Configuration_Menu_Fichier();
                _frmMain.Configuration_Menu_Planification();
            }
        }
    }
}
