/*
 * Applies task state changes requested from the Gantt view: planned versus unplanned, locked,
 * finished and started, plus setting a marker, copying tasks and re-selecting nodes. The
 * state-change methods share one pattern. They open a history group in _oPlanning.Historique, then
 * load each task through claAppGestionTache.Factory and record its previous row as a history
 * element. Next they change the state, call Valider then EnregistrerFull, and queue a
 * claModifTache in _oPlanning.ColModifTache, and after the loop they refresh the main form, close
 * the history group and reconfigure menus. The node-based entry points read task IDs from
 * _NodeColMarked and call the list-based methods, freezing the form around the work when it was
 * not already frozen. Copying fills the dsCopieTache and dsCopieLien datasets, which
 * Action_Node_Selection_Tache_Copie later reads to mark the matching nodes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NETRONIC.XGantt;
using CalreVo.Kernel;
using DirectPlanning;
using DirectPlanning.AppLayer;

namespace VelneTro
{
    // Module de gestion des modifications d'états des tâches
    //   ( Etat Bascule aplanifier/avancement/termine/verrouille)
    public partial class frmGanttXGantt : frmMDIRoot
    {
        // Bascule du mode planifier sur une liste de tâches
        public void Action_Nodes_Bascule_APlanifier_List(bool p_Aplanifier, List<long> p_ListePlanif, bool p_Actualise_Affichage = true)
        {
            // A null list returns before the selection is cleared or a history group is opened, so
            // nothing is recorded; an empty list still does both.
            if (p_ListePlanif == null)
                return;
            // Holds the row of the task being processed; its ID_TACHE keys the claModifTache, and
            // the row is what gets passed to the planning automaton after the loop.
            dsTache1.TACHERow objTachePrecedente = null;
            claAppGestionTache lObjTacheSuivante = null;
            List<dsTache1.TACHERow> lTachesPlanifiees = new List<dsTache1.TACHERow>();
            claModifTache objTacheModif;
            claAppHistorique objHistorique;
            // Successor read before the state change, so its previous values can be recorded and
            // its setup time recalculated once the current task has moved.
            claAppGestionTache objTachePrecedente2 = null;
            // Each category of already started task (finished, started with time entries, started
            // without) has its own trio of state: a flag for "apply to all", a flag recording that
            // the "apply to all" question was already asked, and the last Yes/No answer.
            bool terminee_Id_tache = false;
            bool terminee_ok = false;
            // Starts as Ignore, so an "apply to all" that somehow ran without a prior answer would
            // neither cancel nor keep; in practice the first prompt always sets it to Yes or No.
            DialogResult ldrlResultatTache = DialogResult.Ignore;
            bool terminee_IdErp = false;
            bool terminee_ok2 = false;
            DialogResult ldrlResultatTache2 = DialogResult.Ignore;
            bool terminee_IdErp2 = false;
            bool terminee_ok3 = false;
            DialogResult ldrlResultatTache3 = DialogResult.Ignore;
            // Clears the current Gantt selection before the tasks change state.
            this.obj_gantt.NodeCollection.SelectNodes(VcSelectionType.RemoveFromCurrentSelection);

            // The group is opened once for the whole batch, and every history element added in the
            // loop attaches to it until Valider_Groupe closes it.
            _oPlanning.Historique.Ajouter_Groupe(
                _oBag.Local.GetText(0, "_#2740", "Bascule du mode planifier d\'une ou plusieurs tâche(s)", Array.Empty<string>()),
                eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune,
                GetDateGauche(), GetListeTacheSelectionnee());
            // Tasks are handled one at a time, in list order, and dialog answers given for an
            // earlier task can decide the fate of later ones.
            foreach(long NodeId in p_ListePlanif)
            {
                int NodeIdInt = (int)NodeId;
                claAppGestionTache ObjTacheTravail = null;
                // A task that cannot be loaded is skipped silently, with no history entry and no
                // recalculation.
                if (claAppGestionTache.Factory(_oPlanning, NodeIdInt, ref ObjTacheTravail, true))
                {
                    // Kept before any change, so the history element below captures the previous
                    // values of the row.
                    objTachePrecedente = ObjTacheTravail.Enregistrement;

                    // entrée dans l'historique, valeurs précédentes des tâches
                    objHistorique = new claAppHistorique();
                    // Added before any modification so that undo restores the task as it was; if
                    // the history refuses the element it is disposed and the change proceeds
                    // unrecorded.
                    objHistorique.Initialiser(eTypeActionModification.ModifierValeur, eTypeElementModification.Ligne, objTachePrecedente);
                    if (!_oPlanning.Historique.Ajouter_Element(objHistorique))
                    {
                        objHistorique.Dispose();
                        objHistorique = null;
                    }
                    // Taken before Planifier or Non_Planifier runs, so this is the successor in
                    // the old sequence; lObjTacheSuivante below is read after the change and may
                    // be a different task.
                    objTachePrecedente2 = ObjTacheTravail.GetTacheSuivante();
                    if ((objTachePrecedente2 != null) && objTachePrecedente2.EstCharger)
                    {
                        // entrée dans l'historique, valeurs précédentes des tâches
                        objHistorique = new claAppHistorique();
                        objHistorique.Initialiser(eTypeActionModification.ModifierValeur, eTypeElementModification.Ligne, objTachePrecedente2.Enregistrement);
                        if (!_oPlanning.Historique.Ajouter_Element(objHistorique))
                        {
                            objHistorique.Dispose();
                            objHistorique = null;
                        }
                    }
                    // When p_Aplanifier is false the task goes through Planifier with no
                    // confirmation; when true it goes through Non_Planifier, possibly after the
                    // prompts below.
                    if (!p_Aplanifier)
                    {
                        if (!ObjTacheTravail.Planifier())
                        {
                            ObjTacheTravail.Annuler();
                            ObjTacheTravail.Decharger();
                        }
                        // Reassigns the task's own start date with the second argument true, which
                        // re-applies the date after Planifier.
                        ObjTacheTravail.Assigne_Date_Debut_Tache(ObjTacheTravail.Date_Debut_Tache, true);
                    }
                    else
                    {
                        var lblnValidation = true;
                        // Builds the detail block shown under each prompt, for example "on : Press
                        // 2", then "Débute le : 12/03 à 08:00", then the ERP ID and description
                        // lines only when they are not blank.
                        string lstrTxtMessage = _oBag.Local.GetText(0, "_#2069", " sur ", Array.Empty<string>()) + " : " + ObjTacheTravail.Libelle_Ressource;
                        lstrTxtMessage = lstrTxtMessage + Environment.NewLine + _oBag.Local.GetText(0, "_#0384", "Débute le", Array.Empty<string>()) + " : " + ObjTacheTravail.Date_Debut_Tache.ToShortDateString() + " à " + ObjTacheTravail.Date_Debut_Tache.ToShortTimeString();
                        if (!string.IsNullOrWhiteSpace(ObjTacheTravail.Identifiant_ERP))
                        {
                            lstrTxtMessage = lstrTxtMessage + Environment.NewLine + "ID ERP : " + ObjTacheTravail.Identifiant_ERP;
                        }
                        if (!string.IsNullOrWhiteSpace(ObjTacheTravail.Libelle))
                        {
                            lstrTxtMessage = lstrTxtMessage + Environment.NewLine + _oBag.Local.GetText(0, "_#3603", "Descriptif", Array.Empty<string>()) + " : " + ObjTacheTravail.Libelle;
                        }
                        // Tasks that are not started get no prompt and go straight to
                        // Non_Planifier; started tasks fall into exactly one of three categories,
                        // checked in order: finished, started with recorded time, started only.
                        if (ObjTacheTravail.Commencer)
                        {

                            // La tâche est elle terminée ?
                            if (ObjTacheTravail.Terminer)
                            {
                                // Example with three finished tasks: the first prompts, answer No,
                                // then "apply to all" answered Yes sets terminee_Id_tache; the
                                // next two skip the prompt and, because ldrlResultatTache is No,
                                // are cancelled too.
                                if (!terminee_Id_tache)
                                {
                                    var lstrTxtMessage1 = _oBag.Local.GetText(0, "_#3423", "La tâche suivante est terminée", Array.Empty<string>()) + " : ";
                                    lstrTxtMessage1 = lstrTxtMessage1 + _oBag.Local.GetText(0, "_#3604", "Etes-vous sûr de vouloir la déplanifier ?", Array.Empty<string>());
                                    lstrTxtMessage1 = lstrTxtMessage1 + Environment.NewLine + lstrTxtMessage;
                                    // Answering No cancels the pending changes with Annuler,
                                    // unloads the task and clears lblnValidation so Non_Planifier
                                    // is not called.
                                    if (MessageBox.Show(this, lstrTxtMessage1, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    {
                                        ObjTacheTravail.Annuler();
                                        ObjTacheTravail.Decharger();
                                        lblnValidation = false;
                                        ldrlResultatTache = DialogResult.No;
                                    }
                                    else
                                    {
                                        ldrlResultatTache = DialogResult.Yes;
                                    }
                                    // The "apply to all" question is asked at most once per batch;
                                    // if it is answered No, terminee_Id_tache stays false and
                                    // every further finished task gets its own prompt.
                                    if (!terminee_ok)
                                    {
                                        terminee_ok = true;
                                        lstrTxtMessage = _oBag.Local.GetText(0, "_#3921", "Faire cette action pour toutes les tâches terminées ?", Array.Empty<string>());
                                        // lstrTxtMessage is reused for the question text; this is
                                        // harmless because it is rebuilt at the start of the next
                                        // task.
                                        if (MessageBox.Show(this, lstrTxtMessage, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                        {
                                            terminee_Id_tache = true;
                                        }
                                    }
                                }
                                else if (ldrlResultatTache == DialogResult.No)
                                {
                                    // Reached only after "apply to all" was accepted: the stored
                                    // answer is replayed, and a stored Yes simply leaves
                                    // lblnValidation true.
                                    ObjTacheTravail.Annuler();
                                    ObjTacheTravail.Decharger();
                                    lblnValidation = false;
                                }
                            }
                            // La tâche à une saisie de temps
                            else if (ObjTacheTravail.Duree_Reglage_Realise > 0 || ObjTacheTravail.Duree_Passage_Realise > 0)
                            {
                                // Same prompt and "apply to all" logic as for finished tasks, with
                                // its own flags, for started tasks that have realised setup or run
                                // time greater than zero.
                                if (!terminee_IdErp)
                                {
                                    var lstrTxtMessage1 = _oBag.Local.GetText(0, "_#3424", "La tâche suivante est commencée avec une saisie des temps", Array.Empty<string>()) + " : ";
                                    lstrTxtMessage1 = lstrTxtMessage1 + _oBag.Local.GetText(0, "_#3604", "Etes-vous sûr de vouloir la déplanifier ?", Array.Empty<string>());
                                    lstrTxtMessage1 = lstrTxtMessage1 + Environment.NewLine + lstrTxtMessage;
                                    if (MessageBox.Show(this, lstrTxtMessage1, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    {
                                        ObjTacheTravail.Annuler();
                                        ObjTacheTravail.Decharger();
                                        lblnValidation = false;
                                        ldrlResultatTache2 = DialogResult.No;
                                    }
                                    else
                                    {
                                        ldrlResultatTache2 = DialogResult.Yes;
                                    }
                                    if (!terminee_ok2)
                                    {
                                        terminee_ok2 = true;
                                        lstrTxtMessage = _oBag.Local.GetText(0, "_#3922", "Faire cette action pour toutes les tâches commencées avec une saisie des temps ?", Array.Empty<string>());
                                        if (MessageBox.Show(this, lstrTxtMessage, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                        {
                                            terminee_IdErp = true;
                                        }
                                    }
                                }
                                else if (ldrlResultatTache2 == DialogResult.No)
                                {
                                    ObjTacheTravail.Annuler();
                                    ObjTacheTravail.Decharger();
                                    lblnValidation = false;
                                }
                            }
                            // La tâche est commencée
                            else
                            {
                                // Same prompt and "apply to all" logic again for tasks that are
                                // started but are neither finished nor carry any recorded time.
                                if (!terminee_IdErp2)
                                {
                                    var lstrTxtMessage1 = _oBag.Local.GetText(0, "_#3425", "La tâche suivante est commencée", Array.Empty<string>()) + " : ";
                                    lstrTxtMessage1 = lstrTxtMessage1 + _oBag.Local.GetText(0, "_#3604", "Etes-vous sûr de vouloir la déplanifier ?", Array.Empty<string>());
                                    lstrTxtMessage1 = lstrTxtMessage1 + Environment.NewLine + lstrTxtMessage;
                                    if (MessageBox.Show(this, lstrTxtMessage1, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    {
                                        ObjTacheTravail.Annuler();
                                        ObjTacheTravail.Decharger();
                                        lblnValidation = false;
                                        ldrlResultatTache3 = DialogResult.No;
                                    }
                                    else
                                    {
                                        ldrlResultatTache3 = DialogResult.Yes;
                                    }
                                    if (!terminee_ok3)
                                    {
                                        terminee_ok3 = true;
                                        lstrTxtMessage = _oBag.Local.GetText(0, "_#3923", "Faire cette action pour toutes les tâches commencées ?", Array.Empty<string>());
                                        if (MessageBox.Show(this, lstrTxtMessage, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                        {
                                            terminee_IdErp2 = true;
                                        }
                                    }
                                }
                                else if (ldrlResultatTache3 == DialogResult.No)
                                {
                                    ObjTacheTravail.Annuler();
                                    ObjTacheTravail.Decharger();
                                    lblnValidation = false;
                                }
                            }
                        }
                        // Non_Planifier runs only if no prompt refused the task; if it fails, the
                        // change is cancelled and the task unloaded like a refusal.
                        if (lblnValidation && !ObjTacheTravail.Non_Planifier())
                        {
                            ObjTacheTravail.Annuler();
                            ObjTacheTravail.Decharger();
                            lblnValidation = false;
                        }
                    }
                    // calculs des temps réglage des tâches
                    ObjTacheTravail.Calcul_Temps_Reglage_Prevu(false, -1, 0L);
                    // Read after the state change, so this is the successor in the new sequence;
                    // its previous values are recorded before its setup time is recalculated
                    // below.
                    lObjTacheSuivante = ObjTacheTravail.GetTacheSuivante();
                    if ((lObjTacheSuivante != null) && lObjTacheSuivante.EstCharger)
                    {
                        // entrée dans l'historique, valeurs précédentes des tâches
                        objHistorique = new claAppHistorique();
                        objHistorique.Initialiser(eTypeActionModification.ModifierValeur, eTypeElementModification.Ligne, lObjTacheSuivante.Enregistrement);
                        if (!_oPlanning.Historique.Ajouter_Element(objHistorique))
                        {
                            objHistorique.Dispose();
                            objHistorique = null;
                        }
                    }

                    // On recalcule tous les temps réglages des tâches sucesseurs car il
                    // arrive qu'alors que la tâche ne possède pas de temps réglages, ce temps
                    // affecte les tâches suivantes.
                    if ((objTachePrecedente2 != null) && objTachePrecedente2.EstCharger)
                    {
                        objTachePrecedente2.Calcul_Temps_Reglage_Prevu(false, -1, 0L);

                        // on modifie les dates de la tâche suivant le paramétrage du réglage après la tâche
                        int errornum3 = -1;
                        // Validating the old successor recomputes its dates from the new setup
                        // time; the error code is not checked and the modification is queued
                        // either way.
                        objTachePrecedente2.Valider(ref errornum3);
                        objTacheModif = new claModifTache(objTachePrecedente2.Identifiant);
                        objTacheModif.ModifierTout();
                        _oPlanning.ColModifTache.Add(objTacheModif);
                    }
                    if ((lObjTacheSuivante != null) && lObjTacheSuivante.EstCharger)
                    {
                        // calculs des temps réglage des tâches
                        lObjTacheSuivante.Calcul_Temps_Reglage_Prevu(false, -1, 0L);

                        // on valide pour faire les calculs inverses si besoin.
                        int errornum4 = -1;
                        lObjTacheSuivante.Valider(ref errornum4);
                        objTacheModif = new claModifTache(lObjTacheSuivante.Identifiant);
                        objTacheModif.ModifierTout();
                        _oPlanning.ColModifTache.Add(objTacheModif);
                    }

                    //validation des données.
                    int errornum2 = -1;
                    // Only a task that passes validation is saved, queued for the display and
                    // passed to the automaton; if validation fails, neither successor is saved at
                    // this stage either.
                    if (ObjTacheTravail.Valider(ref errornum2))
                    {
                        // enregistrement des tâches
                        ObjTacheTravail.EnregistrerFull();
                        // ModifierTout marks the whole task for redisplay, whereas the successors
                        // below only get ModifProjection.
                        objTacheModif = new claModifTache(objTachePrecedente.ID_TACHE);
                        objTacheModif.ModifierTout();
                        _oPlanning.ColModifTache.Add(objTacheModif);

                        // Only tasks that validated end up here, so an all-refused batch leaves
                        // the list empty and skips the automaton and refresh after the loop.
                        lTachesPlanifiees.Add(objTachePrecedente);

                        // On dit à Gantt d'ajouter les projections
                        Xgantt_Ajoute_Projection(ObjTacheTravail);
                        // The old and new successors are each saved only if they are still loaded
                        // and validate again; their projection flag is queued before validation,
                        // so the display refreshes even if saving is skipped.
                        if (objTachePrecedente2 != null)
                        {
                            if (objTachePrecedente2.EstCharger)
                            {
                                objTacheModif = new claModifTache(objTachePrecedente2.Identifiant);
                                objTacheModif.ModifProjection = true;
                                _oPlanning.ColModifTache.Add(objTacheModif);
                                int errornum5 = -1;
                                if (objTachePrecedente2.Valider(ref errornum5))
                                {
                                    objTachePrecedente2.EnregistrerFull();
                                }
                            }
                        }
                        if ((lObjTacheSuivante != null) && lObjTacheSuivante.EstCharger)
                        {
                            objTacheModif = new claModifTache(lObjTacheSuivante.Identifiant);
                            objTacheModif.ModifProjection = true;
                            _oPlanning.ColModifTache.Add(objTacheModif);
                            int errornum6 = -1;
                            if (lObjTacheSuivante.Valider(ref errornum6))
                            {
                                lObjTacheSuivante.EnregistrerFull();
                            }
                        }
                    }
                }
            }
            // Progress is reset to 0 even when the refresh below is skipped.
            _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(0, "_#2169", "Lissage du planning", Array.Empty<string>()));
            // Both conditions are required: with p_Actualise_Affichage false, the automaton, the
            // refresh and Valider_Groupe are left to the caller, and the history group stays open.
            if (lTachesPlanifiees.Count > 0 & p_Actualise_Affichage)
            {
                try
                {
                    // Runs the planning automaton over all changed rows at once, with alerts,
                    // history and manual activation on, using the ePlanif_Verifier_Verrouillees
                    // option.
                    _oPlanning.IndusTache_AutomatePlanificationCollection(lTachesPlanifiees, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanif_Verifier_Verrouillees);
                }
                catch (claException ex)
                {
                    // A claException is reported, planning assistance and snapping are turned off
                    // and the planning menu is reconfigured; the refresh below still runs, so
                    // tasks already saved are displayed.
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(0, "_#0184", "Erreur", Array.Empty<string>()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    _frmMain.Configuration_Menu_Planification();
                }
                ;
                // The refresh order matters: modified tasks are redrawn first, then the history
                // group is closed, scheduling is marked invalid and the menus are rebuilt.
                _oBag.Progression.ModifierProgression1(50, _oBag.Local.GetText(0, "_#2170", "Actualisation des tâches", Array.Empty<string>()));
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
                _frmMain.Planning_rendreInvalideOrdonnancement();
                _frmMain.Configuration_Menu_Rapide();
                _frmMain.Configuration_Menu_Fichier();
                _frmMain.Configuration_Menu_Planification();
            }
        }

        // Modification état tâches sur les Nodes sélectionnés
        public void Action_Nodes_Bascule_Verrou(bool p_Verrouille)
        {
            // Works only on the marked nodes; with no marked collection nothing is frozen or
            // recorded.
            if (_NodeColMarked == null)
                return;
            claModifTache objTacheModif;
            List<dsTache1.TACHERow> ltblTaches = new List<dsTache1.TACHERow>();
            claAppHistorique objHistorique;
            claAppGestionTache objTacheTravail = null;
            // Set only when this call froze the form, so a caller that had already frozen it is
            // not unfrozen on the way out.
            var bolFormulaire_Gele_avant_bascule = false;
            // Pour la performance
            if (!_blnFormulaire_Geler)
            {
                // Freezing avoids redrawing the Gantt chart for each task during the loop.
                Formulaire_Geler_Application(true);
                bolFormulaire_Gele_avant_bascule = true;
            }

            // Prévenir le client sur l'état d'avancement de la bascule
            _oBag.Progression.Titre = _oBag.Local.GetText(0, "_#2137", "Application des modifications", Array.Empty<string>());
            _oBag.Progression.ModifierProgression1(0, "Modification des tâches");
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#2741", "Bascule du verrou d\'une ou plusieurs tâche(s)", Array.Empty<string>()), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune,
                GetDateGauche(), GetListeTacheSelectionnee());
            // Unlike the list-based methods, this one does not clear the Gantt selection first.
            foreach (VcNode Nod in _NodeColMarked)
            {
                // Reads the task ID stored on the node in the NODE_ID field.
                var lIdTache = long_DataField(Nod, NODE_ID);
                if (claAppGestionTache.Factory(_oPlanning, lIdTache, ref objTacheTravail, true))
                {

                    // si la tâche courante est démarré alors on ne donne pas l'accès aux options
                    if (objTacheTravail.Commencer == false)
                    {
                        // Started tasks are ignored, and so are tasks already in the requested
                        // lock state, so these get neither a history entry nor a save.
                        if (objTacheTravail.Verrouiller != p_Verrouille)
                        {
                            // première entrée dans l'historique
                            objHistorique = new claAppHistorique();
                            objHistorique.Initialiser(eTypeActionModification.ModifierValeur, eTypeElementModification.Ligne, objTacheTravail.Enregistrement);
                            if (!_oPlanning.Historique.Ajouter_Element(objHistorique))
                            {
                                objHistorique.Dispose();
                                objHistorique = null;
                            }

                            // Changement d'état de la tâche
                            // par les propriétés qui interdisent l'accès suivant les droits de l'utilisateur.
                            objTacheTravail.Verrouiller = p_Verrouille;
                            // Read back after the assignment: if the property did not take the
                            // value, the user is warned with the task's last message instead of
                            // saving.
                            if (objTacheTravail.Verrouiller == p_Verrouille)
                            {
                                // appel à l'enregistrement des données de la tâche parent
                                int errornum7 = -1;
                                // Only a task that both validates and saves is queued and added to
                                // the list for the automaton; otherwise it is dropped silently,
                                // without Annuler.
                                if (objTacheTravail.Valider(ref errornum7) && objTacheTravail.EnregistrerFull())
                                {
                                    // les tâches validées
                                    objTacheModif = new claModifTache(objTacheTravail.Identifiant);
                                    objTacheModif.ModifierTout();
                                    _oPlanning.ColModifTache.Add(objTacheModif);
                                    ltblTaches.Add(objTacheTravail.Enregistrement);
                                    // Rows of other tasks changed as a side effect of the lock are
                                    // added as well, so the automaton and the selection logic
                                    // below count them too.
                                    if (objTacheTravail.Liste_Taches_Modifiees != null)
                                    {
                                        foreach (DataRow ligne in objTacheTravail.Liste_Taches_Modifiees)
                                            ltblTaches.Add((dsTache1.TACHERow)ligne);
                                    }
                                }
                            }
                            else
                            {
                                // Shows the task identifier, label and Dernier_Message through the
                                // localised "_#3272" template.
                                MessageBox.Show(this, _oBag.Local.GetText(0, "_#3272", "Tâche : %1 %2%/%3", new string[] { objTacheTravail.Identifiant.ToString(), objTacheTravail.Libelle, objTacheTravail.Dernier_Message }), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }

            // The progress label here is a fixed French string, not a localised text.
            _oBag.Progression.ModifierProgression1(20, "Lissage du planning");
            // recalcul du planning des tâches modifié
            if (ltblTaches.Count > 0)
            {
                try
                {
                    // Recalculates with the VerifNonVerrouillees option; on claException, planning
                    // assistance is turned off and the refresh still goes ahead.
                    _oPlanning.IndusTache_AutomatePlanificationCollection(ltblTaches, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.VerifNonVerrouillees);
                }
                catch (claException ex)
                {
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(0, "_#0184", "Erreur", Array.Empty<string>()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                }
                ;
                // The history group is closed only when at least one row changed; with an empty
                // list, neither the group is closed nor the display refreshed.
                _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
                _oBag.Progression.ModifierProgression1(50, "Actualisation des tâches");
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                _frmMain.Planning_rendreInvalideOrdonnancement();
                _frmMain.Configuration_Menu_Planification();
                // sélection multiple ou unique
                if (ltblTaches.Count > 1)
                {
                    // The count includes side-effect rows, so locking one task that changed one
                    // other task gives 2 and switches the main form to multiple selection.
                    _frmMain.Selection_Tache_Unique(false);
                    _frmMain.Selection_Tache_Multiple(true);
                }
                else
                {
                    _frmMain.Selection_Tache_Unique(true);
                }

                // Mise à jour des menus
                _frmMain.Configuration_Menu_Rapide();
                _frmMain.Configuration_Menu_Fichier();
            }

            // Unfreezing refreshes the Gantt chart with all the lock changes at once.
            if (bolFormulaire_Gele_avant_bascule)
                Formulaire_Geler_Application(false);
        }

        /// <summary>
        /// Converts the marked nodes into task IDs and delegates to
        /// Action_Nodes_Bascule_Termine_List, freezing the form around the call only if it was not
        /// already frozen.
        /// </summary>
        public void Action_Nodes_Bascule_Termine(bool p_Termine)
        {
            if (_NodeColMarked == null)
                return;
            var bolFormulaire_Gele_avant_bascule = false;
            List<long> lstr_ListeNode;
            // Same freeze ownership rule as the lock toggle: only the call that froze the form
            // unfreezes it.
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                bolFormulaire_Gele_avant_bascule = true;
            }

            // mettre données de liste en format list 
            lstr_ListeNode = new List<long>();
            // IDs are collected in node collection order, which is the order the list method
            // processes them in.
            foreach (VcNode Nod in _NodeColMarked)
            {
                lstr_ListeNode.Add(long_DataField(Nod, NODE_ID));
            }
            ;

            // passer données à la procédure 
            Action_Nodes_Bascule_Termine_List(lstr_ListeNode, p_Termine);

            // Rafraichir Gantt si on a gelè les maj sur le controle
            if (bolFormulaire_Gele_avant_bascule)
                Formulaire_Geler_Application(false);
        }

        /// <summary>
        /// Same delegation pattern as the finish toggle, but it calls Action_Nodes_Commencer_List
        /// with p_Commencer.
        /// </summary>
        public void Action_Nodes_Commencer_Taches(bool p_Commencer)
        {
            if (_NodeColMarked == null)
                return;
            var bolFormulaire_Gele_avant_bascule = false;
            List<long> lstr_ListeNode;
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                bolFormulaire_Gele_avant_bascule = true;
            }

            // mettre données de liste en format list 
            lstr_ListeNode = new List<long>();
            foreach (VcNode Nod in _NodeColMarked)
            {
                lstr_ListeNode.Add(long_DataField(Nod, NODE_ID));
            }
            // No null or empty check is needed here: an empty marked collection yields an empty
            // list, and the list method then only clears the selection and opens a history group.
            Action_Nodes_Commencer_List(lstr_ListeNode, p_Commencer);

            // Rafraichir Gantt si on a gelè les maj sur le controle
            if (bolFormulaire_Gele_avant_bascule)
                Formulaire_Geler_Application(false);
        }

        // Possibilité de bascule sur liste de tâches sélectionnées affichées en évidences
        public void Action_Nodes_Bascule_Termine_Evidences()
        {
            // Starts empty, so if highlight mode is off or its list is null, the finish toggle
            // still runs but changes no task.
            List<long> lstr_ListeNode = new List<long>();
            var bolFormulaire_Gele_avant_bascule = false;

            // Sur la bascule d'un élément, il faut locker le contrôle pour des raisons de performance.
            // Lorsque le modif des tâches est fini, unlocker. Il faut alors actualiser le contrôle Gantt.
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                bolFormulaire_Gele_avant_bascule = true;
            }
            // Collects the task IDs of every highlighted item, but only while highlighting is
            // active in the main form.
            if (_frmMain.MiseEnEvidence())
            {
                if (_frmMain.MiseEnEvidenceListe() != null)
                {
                    foreach (AppLayer.claItemEvidence objEvid in _frmMain.MiseEnEvidenceListe())
                    {
                        lstr_ListeNode.Add(objEvid.Id_Tache);
                    }
                }
            }
            ;
            // passer données à la procédure 
            Action_Nodes_Bascule_Termine_List(lstr_ListeNode, true);

            // Rafraichir Gantt si on a gelè les maj sur le controle
            _frmMain.MiseEnEvidenceActualise(true);
            // MiseEnEvidenceActualise runs before unfreezing, so the highlight refresh and the
            // task changes appear in a single redraw.
            if (bolFormulaire_Gele_avant_bascule)
                Formulaire_Geler_Application(false);
        }

        // Possibilité de bascule sur liste de tâches sélectionnées affichées en évidences
        public void Action_Nodes_Bascule_Termine_List(List<long> p_List, bool p_Termine)
        {
            claModifTache objTacheModif;
            var bolModif = false;
            // Used only when un-finishing, so the progress is then reset to 0; finishing sets
            // Terminer and leaves progress to that property.
            int lintAvancement = p_Termine ? 100 : 0;
            claAppHistorique objHistorique;
            var lstrErreurs = string.Empty;
            bool blnBarre = false;
            claAppGestionTache objTacheTravail = null;
            // Clears the selection and opens the history group before the loop, even if no task
            // ends up changing.
            obj_gantt.NodeCollection.SelectNodes(VcSelectionType.RemoveFromCurrentSelection);
            _oPlanning.Historique.Ajouter_Groupe(
                _oBag.Local.GetText(0, "_#2742", "Bascule du mode terminer d\'une ou plusieurs tâche(s)", Array.Empty<string>()),
                eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune,
                GetDateGauche(), GetListeTacheSelectionnee());
            // The (int) cast narrows each ID before loading, unlike Action_Nodes_Commencer_List,
            // which passes the long directly.
            foreach (long P in p_List)
            {
                int NodeIdInt = (int)P;
                if (claAppGestionTache.Factory(_oPlanning, NodeIdInt, ref objTacheTravail, true))
                {

                    // entrée dans l'historique
                    objHistorique = new claAppHistorique();
                    objHistorique.Initialiser(eTypeActionModification.ModifierValeur, eTypeElementModification.Ligne, objTacheTravail.Enregistrement);
                    // A history element is recorded for every loaded task, including tasks already
                    // in the requested state that the code below leaves unchanged.
                    if (!_oPlanning.Historique.Ajouter_Element(objHistorique))
                    {
                        objHistorique.Dispose();
                        objHistorique = null;
                    }

                    // changement du mode terminer d'une tâche
                    if (objTacheTravail.Terminer != p_Termine)
                    {
                        // Example with p_Termine false on a finished task: Non_Terminer runs, then
                        // Etat_Avancement is set to (short)0.
                        if (p_Termine)
                        {
                            objTacheTravail.Terminer = true;
                        }
                        else
                        {
                            objTacheTravail.Non_Terminer();
                            objTacheTravail.Etat_Avancement = (short)lintAvancement;
                        }
                        // validation des données avant enregistrement.
                        int errornum8 = -1;
                        // Validation failure does not skip the task: it is cancelled, its reason
                        // is appended to lstrErreurs, and it is still queued for redisplay below.
                        if (objTacheTravail.Valider(ref errornum8))
                        {
                            // enregistrement des données et vérification des valeurs.
                            if (!objTacheTravail.EnregistrerFull())
                            {
                                // A failed save unloads the task and skips it entirely, so no
                                // modification is queued and bolModif is not set for it.
                                objTacheTravail.Decharger();
                                continue;
                            }
                        }
                        else
                        {
                            // The localised header is written only once, before the first failing
                            // task, and each failure then appends its ID, ERP ID and last message.
                            if (!blnBarre)
                            {
                                lstrErreurs = _oBag.Local.GetText(0, "_#3829", "Les tâches suivantes n\'ont pas été validées, veuillez vérifier l\'origine des erreurs :%/", Array.Empty<string>());
                                blnBarre = true;
                            }
                            lstrErreurs += _oBag.Local.GetText(0, "_#3830", "La tâche %1 (ID ERP : %2) : %3 %/", new string[] { objTacheTravail.Identifiant.ToString(), objTacheTravail.Identifiant_ERP, objTacheTravail.Dernier_Message });
                            objTacheTravail.Annuler();
                        }
                        // Reached both after a successful save and after a cancelled validation,
                        // so the display reloads the task in either case.
                        objTacheModif = new claModifTache(objTacheTravail.Identifiant);
                        objTacheModif.ModifierTout();
                        _oPlanning.ColModifTache.Add(objTacheModif);
                        bolModif = true;
                    }
                }
            }

            // demande de recalcul.
            if (bolModif)
            {
                // Unlike the plan and lock toggles, no automaton runs here; the main form
                // refreshes modified tasks and then calls planning assistance with null rather
                // than a task list.
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                // Closing the history group, rebuilding the menus and showing connected links
                // happen only when at least one task was queued.
                _frmMain.MDI_Gantt_Aide_Planification(null);
                _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
                _frmMain.Configuration_Menu_Rapide();
                _frmMain.Configuration_Menu_Fichier();
                _frmMain.Configuration_Menu_Planification();

                // Afficher les liens connexes sur les tâches modifiées
                if (_blnAfficheLienMultiple)
                    Liens_Afficher_Connexes_Taches(GetListeTacheSelectionnee());
                else
                    Liens_Afficher_Connexes_Tache(_NodeCurr);
            }
        }

        // Possibilité de bascule sur liste de tâches sélectionnées affichées en évidences
        public void Action_Nodes_Commencer_List(List<long> p_List, bool p_Commencer)
        {
            bool bolModif = false;
            claModifTache objTacheModif;
            claAppHistorique objHistorique;
            claAppGestionTache objTacheTravail = null;
            List <dsTache1.TACHERow> lTaches = new List<dsTache1.TACHERow>();
            // Clears the selection and opens the history group under the same localised label
            // "_#2742" used by the finish toggle.
            obj_gantt.NodeCollection.SelectNodes(VcSelectionType.RemoveFromCurrentSelection);
            _oPlanning.Historique.Ajouter_Groupe(
                _oBag.Local.GetText(0, "_#2742", "Bascule du mode terminer d\'une ou plusieurs tâche(s)", Array.Empty<string>()),
                eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune,
                GetDateGauche(), GetListeTacheSelectionnee());
            foreach (long P in p_List)
            {
                // The history element is created before loading, so it has to be disposed
                // explicitly when Factory fails.
                objHistorique = new claAppHistorique();
                // If loading fails, the task is skipped.
                if (!claAppGestionTache.Factory(_oPlanning, P, ref objTacheTravail, true))
                {
                    objHistorique.Dispose();
                    continue;
                }
                // As in the finish toggle, every loaded task is recorded in history, even a
                // finished one or one already in the requested state.
                objHistorique.Initialiser(eTypeActionModification.ModifierValeur, eTypeElementModification.Ligne, objTacheTravail.Enregistrement);
                if (!_oPlanning.Historique.Ajouter_Element(objHistorique))
                {
                    objHistorique.Dispose();
                    objHistorique = null;
                }

                // changement du mode commencer d'une tâche
                if (!(objTacheTravail.Terminer) && (objTacheTravail.Commencer != p_Commencer))
                {
                    // Finished tasks are never changed, nor are tasks already in the requested
                    // state.
                    objTacheTravail.Commencer = p_Commencer;
                    // validation des données avant enregistrement.
                    int errornum9 = -1;
                    // If validation fails, the change is rolled back and the task is skipped.
                    if (objTacheTravail.Valider(ref errornum9))
                    {

                        // enregistrement des données
                        if (!objTacheTravail.EnregistrerFull())
                        {
                            // A failed save unloads the task and skips it, so it is neither queued
                            // nor passed to planning assistance.
                            objTacheTravail.Decharger();
                            continue;
                        }
                    }
                    else
                    {
                        objTacheTravail.Annuler();
                        continue;
                    }
                    // Only tasks that validated and saved get this far, so lTaches lists exactly
                    // the rows whose started state actually changed.
                    objTacheModif = new claModifTache(objTacheTravail.Identifiant);
                    objTacheModif.ModifierTout();
                    _oPlanning.ColModifTache.Add(objTacheModif);
                    // The row stored here is passed to planning assistance after the loop.
                    lTaches.Add(objTacheTravail.Enregistrement);
                    bolModif = true;
                }
            }
            // demande de recalcul.                
            if (bolModif)
            {
                // Unlike the finish toggle, planning assistance receives the changed rows, and the
                // main form's refresh of modified tasks is not called here.
                _frmMain.MDI_Gantt_Aide_Planification(lTaches);
                _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
                _frmMain.Configuration_Menu_Rapide();
                _frmMain.Configuration_Menu_Fichier();
                _frmMain.Configuration_Menu_Planification();

                // Afficher les liens connexes sur les tâches modifiées
                if (_blnAfficheLienMultiple)
                    Liens_Afficher_Connexes_Taches(GetListeTacheSelectionnee());
                else
                    Liens_Afficher_Connexes_Tache(_NodeCurr);
            }
        }

        // Affecter à la tâche courante un marqueur
        public void Action_Nodes_Modifier_Marqueur(short p_NumMarqueur, Form p_FormParent = null)
        {
            // Does nothing when there is no current task; p_FormParent is not used.
            if (_TacheCurr == null)
                return;
            // The main form applies the marker by task ID.
            _frmMain.Action_Nodes_Modifier_Marqueur(_TacheCurr.ID_TACHE, p_NumMarqueur);
        }

        // Copier / Coller Tâche
        // Stockage de toutes les informations relative à la tâche dans la table temporaire des tâches
        // à travailler.
        public void Action_Nodes_Copier(bool p_blnDeplacement = false)
        {
            // Starting a copy clears any pending cut, whether or not any nodes are marked.
            f_Action_Node_Efface_Selection();
            _blnCouperEnCours = false;
            // Returns before the copy; _blnDeplacementTache and the paste menu stay as they were.
            if (_NodeColMarked == null)
            {
                return;
            }
            VcNode Nd;
            dsTache1.TACHERow lRowTache;
            dsLien0.LIENRow lRowLien;
            long idTache;
            // Rows are added to the copy datasets that already exist, so repeated copies
            // accumulate tasks instead of replacing earlier ones.
            foreach (VcNode currentND in _NodeColMarked)
            {
                Nd = currentND;
                idTache = long_DataField(Nd, NODE_ID);
                // Looks up the task row by the node's ID; its child rows below come from this row.
                lRowTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(idTache);

                // Insertion de la tâche
                try
                {
                    // The lookup avoids importing a task twice, and any exception from the lookup
                    // or import is swallowed so the rest of the copy continues.
                    if (_oPlanning.dsCopieTache.TACHE.FindByID_TACHE(idTache) == null)
                    {
                        _oPlanning.dsCopieTache.TACHE.ImportRow(lRowTache);
                    }
                }
                catch
                {
                }

                // Insertion des TACHE_ELEMENT_TECHNIQUE
                foreach (dsTache1.TACHE_ELEMENT_TECHNIQUERow lRowTacheElemTech in lRowTache.GetTACHE_ELEMENT_TECHNIQUERows())
                {
                    // Technical element rows are imported with no prior lookup; any exception from
                    // ImportRow, for example a duplicate key, is ignored.
                    try
                    {
                        _oPlanning.dsCopieTache.TACHE_ELEMENT_TECHNIQUE.ImportRow(lRowTacheElemTech);
                    }
                    catch
                    {
                    }
                }

                // Insertion des TACHE_MEMO
                foreach (dsTache1.TACHE_MEMORow lRowTacheMemo in lRowTache.GetTACHE_MEMORows())
                {
                    try
                    {
                        // Memos are keyed by task and user, so the memo of each user is copied
                        // once.
                        if (_oPlanning.dsCopieTache.TACHE_MEMO.FindByID_TACHEID_USER(lRowTacheMemo.ID_TACHE, lRowTacheMemo.ID_USER) == null)
                        {
                            _oPlanning.dsCopieTache.TACHE_MEMO.ImportRow(lRowTacheMemo);
                        }
                    }
                    catch
                    {
                    }
                }

                // Insertion des TACHE_MARQUEUR
                var lTableMarqueur = _oPlanning.dsTache.TACHE_MARQUEUR;
                // Markers are read from the planning's marker table by task ID rather than through
                // the task row, and each is keyed by task and marker number in the copy.
                foreach (dsTache1.TACHE_MARQUEURRow lRowTacheMarqueur in lTableMarqueur.FindByID_TACHE(idTache))
                {
                    try
                    {
                        if (_oPlanning.dsCopieTache.TACHE_MARQUEUR.FindByID_TACHENUM_MARQUEUR(idTache, lRowTacheMarqueur.NUM_MARQUEUR) == null)
                        {
                            _oPlanning.dsCopieTache.TACHE_MARQUEUR.ImportRow(lRowTacheMarqueur);
                        }
                    }
                    catch
                    {
                    }
                    ;
                }

                // Insertion des liens avec les taches sélectionnées
                if (Nd.OutgoingLinks.Count > 0)
                {
                    foreach (VcLink Link in Nd.OutgoingLinks)
                    {
                        // Only links between two marked tasks are copied; for example, with A→B
                        // and A→C and only A and B marked, just A→B is kept.
                        if (Link.SuccessorNode.Marked)
                        {
                            // Looks up the link with type 1 only; links of other types between the
                            // same tasks are not copied.
                            lRowLien = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(idTache, long_DataField(Link.SuccessorNode, NODE_ID), 1);
                            try
                            {
                                // Checks the copy for the same source, destination and type 1
                                // before importing, so a link already copied is not added twice.
                                if (_oPlanning.dsCopieLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(idTache, long_DataField(Link.SuccessorNode, NODE_ID), 1) == null)
                                {
                                    _oPlanning.dsCopieLien.LIEN.ImportRow(lRowLien);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            // L'action coller devient actif
            _frmMain.Configuration_Menu_Coller();
            // Set after the copy so the paste knows whether these tasks are being moved rather
            // than duplicated.
            _blnDeplacementTache = p_blnDeplacement;
        }

        private void f_Action_Node_Efface_Selection()
        {
        }

        // Permet de sélectionner et de rendre visible toutes les tâches contenues dans la table temp des copie.
        public void Action_Node_Selection_Tache_Copie()
        {
            //  On recupère le node courant
            VcNode oldPosition = _NodeCurr;
            //  On efface la sélection
            Action_SelectionnerTout(false);
            //  Tout les nodes en copie deviennent sélectionnés

            foreach (dsTache1.TACHERow row in _oPlanning.dsCopieTache.TACHE.Rows)
            {
                // Every task row in the copy table is looked up in the Gantt by its ID.
                var Nd = Gantt.GetNodeByID(row.ID_TACHE);
                // Rows whose node is not valid in the current Gantt are skipped; the current node
                // saved above is restored after the loop, once the selection has been cleared and
                // re-marked.
                if (Node_Valide(Nd))
                {
                    Nd.Marked = true;
                    Nd.Update();
                }
            }
            //  On repositionne le node en cours
            _NodeCurr = oldPosition;
        }

        // Permet de sélectionner les Nodes indiqués par IdGantt de la liste à sélectionner
        public void Action_Node_Selection_Tache_From_Liste(List<long> p_Liste)
        {
            //  On efface la sélection
            Action_SelectionnerTout(false);
            //  Tout les nodes de la liste deviennent sélectionnés

            foreach (long ID in p_Liste)
            {
                // IDs are matched against the Gantt nodes, and any ID without a valid node is
                // skipped.
                VcNode Nd = Gantt.GetNodeByID(ID);
                if (Node_Valide(Nd))
                {
                    // Goes through Marquer_Noeud rather than setting Marked directly, unlike the
                    // copy selection above.
                    Marquer_Noeud(Nd, true);
                    Nd.Update();
                }
            }

            // Notifies the form of the new selection once, after all nodes are marked.
            Xgantt_Nouvelle_Selection_Nodes(false);
        }
    }
}
