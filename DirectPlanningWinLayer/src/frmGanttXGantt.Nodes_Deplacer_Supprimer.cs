/*
 * Moves the marked Gantt tasks to another resource, and deletes or cuts them, as two actions of
 * the Gantt form. Both actions freeze the form only when it is not already frozen, and only then
 * unfreeze it. Both also wrap their changes in one history group, opened with Ajouter_Groupe and
 * closed with Valider_Groupe, so the whole batch forms one history group. Each task is loaded
 * through claAppGestionTache.Factory, changed, validated and saved, then registered in
 * _oPlanning.ColModifTache so that MDI_Mettre_A_Jour_Taches_Modifiees can refresh the views. After
 * the per-task work, the planning automaton runs and the resource window and menus are refreshed.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Windows.Forms;
namespace DirectPlanning.WinLayer
{

    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Works in two passes over the marked nodes. The first pass only asks each task, through
        /// Message_Change_Ressource, whether the move to resource p_code raises a warning. If any
        /// task does, a warning dialog decides whether to go on. The second pass then applies
        /// ChangeCodeRessource, validates and saves each task, and plans all the moved records
        /// together.
        /// </summary>
        public void Action_Nodes_Deplacer_vers_Machine(string p_code)
        {
            // Starts empty and is passed by reference to every Message_Change_Ressource call, then
            // handed as is to the warning dialog.
            bool[] v_avert_bmat = new bool[0];
            // Counts tasks whose Message_Change_Ressource returned false. Any non-zero count
            // brings up the dialog; zero skips it and moves straight on with a No answer.
            int v_nb_erreur = 0;
            // Collects the record of each task whose resource change succeeded. This collection is
            // what IndusTache_AutomatePlanificationCollection plans afterwards.
            Collection v_col_enregistrements = new Collection();
            string v_message = string.Empty;
            frmAvertissementTache v_frm = new frmAvertissementTache(ref _oBag, ref _oPlanning);
            // Reused for every task through Factory. After the second loop it holds the last task
            // loaded, which is the only one checked for a projection.
            claAppGestionTache v_app_tache = null;
            // True only when this call did the freezing, so that every exit path unfreezes only
            // what this call froze. A caller that had already frozen the form finds it still
            // frozen.
            bool v_blnFormulaire_Geler_update = false;
            System.Collections.Generic.List<long> v_liste_taches;
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                v_blnFormulaire_Geler_update = true;
            }
            _oBag.Progression.Titre = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2209", "Traitement en cours…"); // "Traitement en cours…"
            v_liste_taches = GetListeTacheSelectionnee();
            // The group is opened before any change, so every Ajouter_Element below falls into it.
            // Every exit path, including cancel and failure, closes it with Valider_Groupe.
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2745", "Déplacement d'une ou plusieurs tâches"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), ref v_liste_taches); // "Déplacement d'une ou plusieurs tâches"
            // First pass: no task is changed here. Each call may fill v_avert_bmat and v_message,
            // which feed the dialog.
            foreach (NETRONIC.XGantt.VcNode v_node in _NodeColMarked)
            {
                if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(v_node.get_DataField((short)0)), ref v_app_tache, true))
                {
                    if (v_app_tache.Message_Change_Ressource(p_code, ref v_avert_bmat, ref v_message) == false)
                    {
                        // checked makes an overflow of the counter throw instead of wrapping.
                        v_nb_erreur = checked(v_nb_erreur + 1);
                    }
                }
            }
            // -1 means no task detail form is reopened at the end. Only the OK answer sets it, to
            // the first marked node's ID.
            int p_ID_TACHE_A_RECHARGER = -1;
            System.Windows.Forms.DialogResult v_reponse;
            if (v_nb_erreur > 0)
            {
                // The first argument tells the dialog whether more than one task is being moved.
                v_frm.Formulaire_Configurer(_NodeColMarked.Count > 1, ref v_avert_bmat, v_message);
                System.Windows.Forms.DialogResult res = v_frm.ShowDialog(this);
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    // The answer kept in Resultats[8] is what ChangeCodeRessource receives for
                    // every task in the second pass.
                    v_reponse = v_frm.Resultats[8];
                }
                else if (res == System.Windows.Forms.DialogResult.OK)
                {
                    // OK goes on exactly like Yes, but also remembers the first marked task so
                    // that its detail form opens once the move is done.
                    p_ID_TACHE_A_RECHARGER = Conversions.ToInteger(_NodeColMarked.FirstNode().get_DataField((short)0));
                    v_reponse = v_frm.Resultats[8];

                }
                else
                {
                    // Any other answer, such as Cancel or closing the dialog, closes the
                    // still-empty history group, unfreezes if this call froze, and leaves before
                    // any task is changed.
                    v_liste_taches = GetListeTacheSelectionnee();
                    _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref v_liste_taches);
                    if (v_blnFormulaire_Geler_update)
                        Formulaire_Geler_Application(false);
                    return;
                }
            }
            else
            {
                // Without warnings, No is the answer given to ChangeCodeRessource for every task.
                v_reponse = System.Windows.Forms.DialogResult.No;
            }
            int I = 0;
            int v_cpt_tot = _NodeColMarked.Count;

            // Second pass: applies the move to each task that Factory can load.
            foreach (NETRONIC.XGantt.VcNode v_node in _NodeColMarked)
            {
                claModifTache v_update;
                // A fresh history element per task, so each task gets its own snapshot in the
                // group.
                claAppHistorique v_historique = new claAppHistorique();
                _oBag.Progression.ModifierProgression1(checked((short)System.Math.Round(I / (double)v_cpt_tot * 100 - 30d)), "Traitement des tâches");
                DataRow v_enr_tmp;
                // A task that Factory cannot load skips to the next node through the continue
                // below, so it is neither moved nor planned.
                if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(v_node.get_DataField((short)0)), ref v_app_tache, true))
                {
                    v_enr_tmp = v_app_tache.Enregistrement;
                    // The snapshot is taken before ChangeCodeRessource, so the history holds the
                    // task as it was before the move.
                    v_historique.Initialiser(eTypeActionModification.Modification, DirectPlanning.eTypeElementModification.Tache, ref v_enr_tmp);                    // Si pas d'élément dans la collection, objet supprimé
                    // When Ajouter_Element returns false, the element is not kept by the history,
                    // so it is disposed here.
                    if (_oPlanning.Historique.Ajouter_Element(ref v_historique) == false)
                    {
                        v_historique.Dispose();
                        v_historique = null;
                    }

                    // ModifierTout flags the whole task as modified, so the later refresh reloads
                    // all of its fields.
                    v_update = new claModifTache(v_app_tache.Enregistrement.ID_TACHE);
                    v_update.ModifierTout();
                    _oPlanning.ColModifTache.Add(ref v_update);
                    // On failure the user is told and the group is closed. When Valider_Groupe
                    // succeeds, Defaire then reverts the group, taking back the moves already
                    // saved for earlier tasks in this loop. The method then returns without
                    // running the planning automaton.
                    if (v_app_tache.ChangeCodeRessource(p_code, false, v_reponse, true) == false)
                    {
                        System.Windows.Forms.MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2746", "Erreur lors du déplacement de la tâche %1 vers la ressource %2 :%/%3%/Les modifications sont annulées.", Conversions.ToString(v_app_tache.Enregistrement.ID_TACHE), p_code, v_app_tache.Dernier_Message), "DirectPlanning 4", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); // "Erreur lors du déplacement de la tâche %1 vers la ressource %2 :%/%3%/Les modifications sont annulées."
                        v_liste_taches = GetListeTacheSelectionnee();
                        if (_oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref v_liste_taches))
                            _oPlanning.Historique.Defaire(ref _oBag);
                        // Unloads the failed task before leaving.
                        v_app_tache.Decharger();
                        if (v_blnFormulaire_Geler_update)
                            Formulaire_Geler_Application(false);
                        return;
                    }

                    // Only tasks whose ChangeCodeRessource succeeded reach the collection. This
                    // happens before Valider, so a task that fails validation below is still
                    // collected.
                    v_col_enregistrements.Add(v_app_tache.Enregistrement);
                }
                else
                {
                    continue;
                }

                int v_code_erreur = -1;
                // Valider fills v_code_erreur. On success Enregistrer persists the task; on
                // failure only this task is reverted with Annuler, and the loop goes on with the
                // next one.
                if (v_app_tache.Valider(ref v_code_erreur))
                {
                    v_app_tache.Enregistrer();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2746", "Erreur lors du déplacement de la tâche %1 vers la ressource %2 :%/%3%/Les modifications sont annulées.", Conversions.ToString(v_app_tache.Enregistrement.ID_TACHE), p_code, v_app_tache.Dernier_Message), "DirectPlanning 4", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); // "Erreur lors du déplacement de la tâche %1 vers la ressource %2 :%/%3%/Les modifications sont annulées."
                    v_app_tache.Annuler();
                }
            }

            // v_app_tache starts null, so this guards the case where the loops loaded no task.
            if (v_app_tache is object)
            {
                if (v_app_tache.EstCharger)
                {
                    // Only the last task loaded is checked, and it gets a projection on the chart
                    // only when it is not planned.
                    if (v_app_tache.Est_Planifier == false)
                    {
                        // ajout d'une projection.

                        XGantt_Ajoute_Projection(ref v_app_tache);
                    }
                }
            }
            // Progress jumps to a fixed 70 before planning.
            _oBag.Progression.ModifierProgression1((short)70, "Lissage des tâches");
            try
            {
                // Plans all moved records at once, with alerts updated, without its own history
                // (the group already records the changes), without manual activation and without
                // checking locked tasks.
                _oPlanning.IndusTache_AutomatePlanificationCollection(ref v_col_enregistrements, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
            }
            catch (CalreVo.Kernel.claException ex)
            {
                // Only a claException from the automaton is caught here. It shows the message,
                // turns off the planning aid and calage, and refreshes the planning menu; the rest
                // of the refresh still runs.
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0184", "Erreur"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); // Erreur
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                _frmMain.Configuration_Menu_Planification();
            }

            _oBag.Progression.ModifierProgression1((short)90, "Modification des tâches");
            // Récuperer les modifications !
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            // The resource window is refreshed only while it is open and not disposed.
            if (_frmRessource is object && !_frmRessource.IsDisposed)
            {
                v_liste_taches = GetListeTacheSelectionnee();
                _frmRessource.Actualise_Grilles(ref v_liste_taches);
            }
            v_liste_taches = GetListeTacheSelectionnee();
            // Closes the history group only after planning and refresh, so the group covers the
            // whole move.
            _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref v_liste_taches);
            if (v_blnFormulaire_Geler_update)
                Formulaire_Geler_Application(false);
            _frmMain.Configuration_Menu_Rapide();
            _frmMain.Configuration_Menu_Fichier();
            // Runs after unfreezing, so the detail form for the task remembered on OK opens in
            // Modification mode on a live form.
            if (p_ID_TACHE_A_RECHARGER != -1)
            {
                var n = Gantt.GetNodeByID(p_ID_TACHE_A_RECHARGER);
                System.Windows.Forms.Form v_form = null;
                Action_Nodes_Detail(ref n, eModeSaisie.Modification, ref v_form);
            }
        }

        /// <summary>
        /// p_Couper only changes the wording of the confirmation (cut versus delete); the deletion
        /// itself is the same. The method first looks for links that cross the selection boundary,
        /// picks a warning or a plain confirmation, and stops on No. It then deletes each task,
        /// updates its successor, predecessors and following tasks, runs the planning automaton,
        /// and refreshes the views.
        /// </summary>
        public void Action_Nodes_Supprimer(System.Boolean p_Couper)
        {
            NETRONIC.XGantt.VcNode v_nd;
            NETRONIC.XGantt.VcLink v_lk;
            bool v_b_sup_influence_ext = false;
            string v_message, v_titre;
            claModifTache v_update;
            bool v_blnFormulaire_Geler_update = false;
            int v_nb_taches;

            int I = 0;
            string v_num_OF = string.Empty;
            _blnCouperEnCours = true;
            // With nothing marked, the method returns before any dialog, history or freezing.
            if (_NodeColMarked is null || _NodeColMarked.Count == 0)
                return;
            v_nb_taches = _NodeColMarked.Count;
            // Test 1 : influence extérieure en sortie
            foreach (NETRONIC.XGantt.VcNode node in _NodeColMarked)
            {
                // A link crosses the selection when either of its ends is unmarked. For example, a
                // marked task A linked to an unmarked task B sets the flag, whereas a link between
                // two marked tasks does not.
                v_nd = node;
                if (v_nd.OutgoingLinks.Count > 0)
                {
                    foreach (NETRONIC.XGantt.VcLink link in v_nd.OutgoingLinks)
                    {
                        v_lk = link;
                        // The non-short-circuit | evaluates both Marked reads. Since the current
                        // node is marked, the result depends on the node at the other end.
                        if (v_lk.PredecessorNode.Marked == false | v_lk.SuccessorNode.Marked == false)
                        {
                            // lien sortant vers tâche extérieure
                            v_b_sup_influence_ext = true;
                            break;
                        }
                    }

                    // Once one crossing link is found, the outer loop stops, because one is enough
                    // to choose the warning.
                    if (v_b_sup_influence_ext)
                    {
                        break;
                    }
                }
                // lien entrant de tâche extérieure
                if (v_nd.IncomingLinks.Count > 0)
                {
                    foreach (NETRONIC.XGantt.VcLink link in v_nd.IncomingLinks)
                    {
                        v_lk = link;
                        if (v_lk.PredecessorNode.Marked == false | v_lk.SuccessorNode.Marked == false)
                        {
                            // lien entrant de tâche extérieure
                            v_b_sup_influence_ext = true;
                            break;
                        }
                    }

                    if (v_b_sup_influence_ext)
                    {
                        break;
                    }
                }
            }

            if (v_b_sup_influence_ext)
            {
                // The warning text is built from a heading, a sentence chosen by cut versus delete
                // and by one versus several tasks, a note that the crossing links will be removed,
                // and a question.
                v_message = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1082", "Attention !") + Environment.NewLine; // "Attention !"
                if (p_Couper)
                {
                    v_titre = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0568", "Couper"); // "Couper"
                    // The singular wording is used only when exactly one node is marked.
                    if (_NodeColMarked.Count == 1)
                    {
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0724", "La tâche à couper est liée à une ou plusieurs tâches non sélectionnées.") + Environment.NewLine; // "La tâche à couper est liée à une ou plusieurs tâches non sélectionnées."
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1083", "Cette action va supprimer les liens vers ces tâches.") + Environment.NewLine + Environment.NewLine; // "Cette action va supprimer les liens vers ces tâches."
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1084", "Confirmez vous le 'couper' sur cette tâche ?"); // "Confirmez vous le 'couper' sur cette tâche ?"
                    }
                    else
                    {
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0567", "Les tâches à couper contiennent des liens vers des tâches extérieures à la sélection.") + Environment.NewLine; // "Les tâches à couper contiennent des liens vers des tâches extérieures à la sélection."
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1083", "Cette action va supprimer les liens vers ces tâches.") + Environment.NewLine + Environment.NewLine; // "Cette action va supprimer les liens vers ces tâches."
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2747", "Confirmez vous le 'couper' de ces tâches ?"); // "Confirmez vous le 'couper' de ces tâches ?"
                    }
                }
                else
                {
                    v_titre = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0570", "Suppression de tâches"); // "Suppression de tâches"
                    if (_NodeColMarked.Count == 1)
                    {
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0726", "La tâche à supprimer est liée à une ou plusieurs tâches non sélectionnées.") + Environment.NewLine; // "La tâche à supprimer est liée à une ou plusieurs tâches non sélectionnées."
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1083", "Cette action va supprimer les liens vers ces tâches.") + Environment.NewLine + Environment.NewLine; // "Cette action va supprimer les liens vers ces tâches."
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1085", "Confirmez vous la suppression de cette tâche ?"); // "Confirmez vous la suppression de cette tâche ?"
                    }
                    else
                    {
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0569", "Les tâches à supprimer contiennent des liens vers des tâches extérieures à la sélection.") + Environment.NewLine; // "Les tâches à supprimer contiennent des liens vers des tâches extérieures à la sélection."
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1083", "Cette action va supprimer les liens vers ces tâches.") + Environment.NewLine + Environment.NewLine; // "Cette action va supprimer les liens vers ces tâches."
                        v_message += _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2748", "Confirmez vous la suppression de ces tâches ?"); // "Confirmez vous la suppression de ces tâches ?"
                    }
                }

                // Button2, which is No, is the default, so pressing Enter cancels. No returns
                // before any freezing or history.
                if (System.Windows.Forms.MessageBox.Show(this, v_message, "DirectPlanning : " + v_titre, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    return;
            }
            // Message normal
            else
            {
                // Without crossing links, a shorter question is asked, still chosen by cut versus
                // delete and by count.
                if (p_Couper)
                {
                    v_titre = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0564", "Couper"); // "Couper"
                    if (_NodeColMarked.Count == 1)
                        v_message = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0720", "Couper la tâche ?");// "Couper la tâche ?"
                    else
                    {
                        v_message = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0563", "Couper les tâches sélectionnées ?"); // "Couper les tâches sélectionnées ?"
                    }
                }
                else
                {
                    v_titre = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0566", "Suppression de tâches"); // "Suppression de tâches"
                    if (_NodeColMarked.Count == 1)
                        v_message = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0722", "Confirmez-vous la suppression de cette tâche ?"); // "Confirmez-vous la suppression de cette tâche ?"
                    else
                    {
                        v_message = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0565", "Confirmez-vous la suppression de ces tâches ?"); // "Confirmez-vous la suppression de ces tâches ?"
                    }
                }

                // Same rule as the warning: No is the default and returns with nothing changed.
                if (System.Windows.Forms.MessageBox.Show(this, v_message, "DirectPlanning : " + v_titre, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    return;
            }
            // Freezing starts only after confirmation, so declining leaves the form untouched.
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                v_blnFormulaire_Geler_update = true;
            }
            // Covers the history group, all deletions and the refresh. Any exception shows its
            // message, and the method then still reaches the unfreeze at the end.
            try
            {
                System.Collections.Generic.List<long> v_liste_taches = GetListeTacheSelectionnee();
                // Opens one history group for the whole deletion, closed by Valider_Groupe after
                // planning.
                _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2210", "Suppression d'une ou plusieurs tâche(s)"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), ref v_liste_taches); // "Suppression d'une ou plusieurs tâche(s)"
                claAppGestionTache v_app_tch = null, v_app_tch_pre = null, v_app_tch_suiv = null;
                claAppGestionTache v_app_sui = null;
                // The neighbour ID lists are read before Supprimer, so that the tasks before and
                // after the deleted one can be updated afterwards.
                System.Collections.Generic.List<System.Int64> v_identifiant_pre = null, v_identifiant_suiv = null;
                DataRow v_enr_tmp;


                foreach (NETRONIC.XGantt.VcNode node in _NodeColMarked)
                {
                    v_nd = node;
                    v_app_sui = null;

                    // A new history element per node; it is used only when the task is loaded and
                    // saved.
                    claAppHistorique v_historique = new claAppHistorique();
                    // uniquement si data est charger. (par de cache).
                    if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(v_nd.get_DataField((short)0)), ref v_app_tch, true))
                    {

                        v_identifiant_pre = v_app_tch.getListeTachePrecedentes();
                        v_identifiant_suiv = v_app_tch.getListeTacheSuivantes();
                        // The task's successor record is fetched before deletion, to be
                        // recalculated afterwards if it is loaded.
                        v_app_sui = v_app_tch.GetTacheSuivante();
                        // pour la suite on le ramène, uniquement si olap charger
                        v_app_tch.Charger_Memos();


                        // Historique une seule fois sinon on rappelle la date, forcément anterieur à l'historique d'avant



                        v_enr_tmp = v_app_tch.Enregistrement;
                        // The snapshot is marked as a deletion and taken from the record before
                        // Supprimer runs.
                        v_historique.Initialiser(eTypeActionModification.Supprimer, DirectPlanning.eTypeElementModification.Tache, ref v_enr_tmp);

                        // When a routing form is open, it is told about the removal first, so it
                        // drops the task.
                        if (_frmMain.frmGamme_Courante is object)
                        {
                            long v_id_tache = v_app_tch.Identifiant;
                            _frmMain.frmGamme_Courante.Suppression_Tache(ref v_id_tache);
                        }

                        // Supprimer alone does not commit. Only when Valider and then Enregistrer
                        // both succeed are the deletion and its history element registered.
                        v_app_tch.Supprimer();
                        int v_code_erreur = -1;
                        if (v_app_tch.Valider(ref v_code_erreur))
                        {
                            // The ID comes from the node's first data field, converted to int for
                            // claModifTache.
                            v_update = new claModifTache(Conversions.ToInteger(v_nd.get_DataField((short)0)));
                            v_update.Action = eTypeActionModification.Supprimer;
                            if (v_app_tch.Enregistrer())
                            {
                                _oPlanning.ColModifTache.Add(ref v_update);
                                // A history element refused by Ajouter_Element is disposed, as in
                                // the move action.
                                if (_oPlanning.Historique.Ajouter_Element(ref v_historique) == false)
                                {
                                    v_historique.Dispose();
                                    v_historique = null;
                                }
                            }
                        }

                        // si tâche planifiée, et une tâche suivante existe
                        if (v_app_sui is object)
                        {
                            // The successor is recalculated only when it is loaded. Its snapshot
                            // is taken before the recalculation of set-up time, passage time and
                            // alerts, so undo can restore the old values.
                            if (v_app_sui.EstCharger)
                            {
                                var v_historique2 = new claAppHistorique();
                                v_enr_tmp = v_app_sui.Enregistrement;
                                v_historique2.Initialiser(eTypeActionModification.Modification, DirectPlanning.eTypeElementModification.Tache, ref v_enr_tmp);
                                // on recalcul si l'on charger la tâche.
                                v_app_sui.Calcul_Temps_Reglage_Prevu(false, -1, 0L);
                                // decimal.MinusOne is passed as the second argument here, as -1
                                // was passed for set-up time.
                                v_app_sui.Calcul_Temps_Passage_Prevue(false, decimal.MinusOne);
                                _oPlanning.RecalculAlerte_Tache(v_app_sui.Identifiant);
                                v_code_erreur = -1;
                                if (v_app_sui.Valider(ref v_code_erreur))
                                {
                                    // The checked cast throws OverflowException for an ID beyond
                                    // int range; the outer catch then reports it.
                                    v_update = new claModifTache(checked((int)v_app_sui.Identifiant));
                                    v_update.Action = eTypeActionModification.Modification;
                                    v_update.ModifierTout();
                                    // The modification and its history are registered only when
                                    // EnregistrerFull succeeds.
                                    if (v_app_sui.EnregistrerFull(true, true))
                                    {
                                        _oPlanning.ColModifTache.Add(ref v_update);
                                        if (_oPlanning.Historique.Ajouter_Element(ref v_historique2) == false)
                                        {
                                            v_historique2.Dispose();
                                            v_historique2 = null;
                                        }

                                    }
                                }
                            }
                        }
                    }
                    // ----------------------------------------
                    // Mantis #6260
                    // Mise à jour pour les tâches précédentes
                    // ----------------------------------------
                    if (v_identifiant_pre is object)
                    {
                        // Every former predecessor gets its alerts recalculated and an alert-only
                        // modification registered, whether or not it is loaded.
                        foreach (Int64 id_tache in v_identifiant_pre)
                        {
                            _oPlanning.RecalculAlerte_Tache(id_tache);
                            v_update = new claModifTache(checked((int)id_tache));
                            v_update.Action = eTypeActionModification.Modification;
                            v_update.ModifAlerte = true;

                            _oPlanning.ColModifTache.Add(ref v_update);

                            // Si tâche est chargée, mise à jour des IDs
                            v_app_tch_pre = null;
                            // A loaded predecessor also refreshes its outgoing links and routing,
                            // and propagates its constraints.
                            if (claAppGestionTache.Factory(ref _oPlanning, id_tache, ref v_app_tch_pre, true))
                            {
                                v_app_tch_pre.Actualise_LiensSortants();
                                // A new list is given to each Actualise_Gamme call, so results do
                                // not carry over between tasks.
                                v_liste_taches = new System.Collections.Generic.List<long>();
                                v_app_tch_pre.Actualise_Gamme(ref v_liste_taches);
                                v_app_tch_pre.PropagerContraintes(true);
                            }
                        }
                    }

                    // Mise à jour pour les tâches suivantes
                    if (v_identifiant_suiv is object)
                    {
                        // Same handling for the following tasks, which refresh their incoming
                        // links instead.
                        foreach (Int64 id_tache in v_identifiant_suiv)
                        {
                            _oPlanning.RecalculAlerte_Tache(id_tache);
                            v_update = new claModifTache(checked((int)id_tache));
                            v_update.Action = eTypeActionModification.Modification;
                            v_update.ModifAlerte = true;

                            // Update client en local
                            _oPlanning.ColModifTache.Add(ref v_update);
                            // Si tâche est chargée, mise à jour des IDs
                            v_app_tch_suiv = null;
                            if (claAppGestionTache.Factory(ref _oPlanning, id_tache, ref v_app_tch_suiv, true))
                            {
                                v_app_tch_suiv.Actualise_LiensEntrants();
                                v_liste_taches = new System.Collections.Generic.List<long>();
                                v_app_tch_suiv.Actualise_Gamme(ref v_liste_taches);
                                v_app_tch_suiv.PropagerContraintes(true);
                            }
                        }
                    }
                    // Fin Mantis #6260

                    I = checked(I + 1);
                }

                // The current node and link are cleared, since they may refer to deleted tasks,
                // and then everything is deselected.
                _NodeCurr = null;
                _LinkCurr = null;
                Action_SelectionnerTout(false);
                // Récuperer les modifications !
                try
                {
                    dsTache1.TACHERow v_ligne_tache = null;
                    // Runs the automaton with no particular task row and with manual activation
                    // on, unlike the move action.
                    _oPlanning.IndusTache_AutomatePlanification(ref v_ligne_tache, null, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non, true);
                }
                catch (CalreVo.Kernel.claException ex)
                {
                    // A claException turns off the planning aid and calage; the rest of the
                    // refresh still runs.
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0184", "Erreur"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); // Erreur
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    _frmMain.Configuration_Menu_Planification();
                }

                v_liste_taches = GetListeTacheSelectionnee();
                // Closes the history group after planning, so one group covers the deletions and
                // their side effects.
                _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref v_liste_taches);
                // Highlighting and filtering are turned off, and the local evidence list and
                // status flags are cleared to match.
                _frmMain.Action_Desactiver_Mise_En_Evidence_Filtrage(true);
                if (_ListEvidences is object)
                    _ListEvidences.Clear();
                _oFormStatus.MiseEvidence = false;
                _oFormStatus.Filtrer = false;
                _oBag.Progression.ModifierProgression1((short)90, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2130", "Actualisation du planning")); // "Actualisation du planning"
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                // Marks the scheduling as invalid, since tasks were removed from it.
                _frmMain.Planning_rendreInvalideOrdonnancement();
                if (_frmRessource is object && !_frmRessource.IsDisposed)
                {
                    // The resource window is refreshed only while it is open.
                    v_liste_taches = GetListeTacheSelectionnee();
                    _frmRessource.Actualise_Grilles(ref v_liste_taches);
                }
                _frmMain.Configuration_Menu_Rapide();
                _frmMain.Configuration_Menu_Fichier();
            }
            catch (Exception ex)
            {
                // Any exception thrown inside the try ends up here. Execution then falls through
                // to the unfreeze below.
                MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error); // Erreur
            }

            // Runs after success, after a caught exception, and whenever this call did the
            // freezing.
            if (v_blnFormulaire_Geler_update)
                Formulaire_Geler_Application(false);
        }
    }

}
