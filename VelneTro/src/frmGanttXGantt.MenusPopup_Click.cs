/*
 * Handles the Gantt form's context-menu commands: link deletion, task creation, copy and paste,
 * postponing and duplicating, status toggles, projection-row actions and time-scale changes. Most
 * handlers forward to an Action_ method of this form or to a method of the main form _frmMain,
 * passing a fixed enum value, an amount or the clicked menu item's Tag. Handlers that act at a
 * place in the chart read shared form state. That state is _DiagramClicPoint, whose X the Gantt
 * control turns into a date and which is reset to (-1, -1) after use; the current group
 * _GroupCurr, whose first data field is the row label; and _SuperGroupNameCurr. Edits to the
 * planning open a history group on _oPlanning.Historique, close it by validating or cancelling it,
 * then refresh the main form's modified-task list and quick menu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Deletes every loaded outgoing link of the selected task inside one history group, then
        /// rebuilds the link lists on both ends. It runs only when the selection holds zero or one
        /// task; with two or more it returns before any group is opened. With an empty selection
        /// the group is still opened and validated, with no elements in it.
        /// </summary>
        private void f_Supprime_Liens_Sortants()
        {
            DirectPlanning.claAppGestionTache oTache = null;
            DirectPlanning.claAppGestionTache oTacheDest = null;
            // oColTachesModifiees gathers the destination tasks of all deleted links; colLiens
            // holds the links removed from the current task until they are validated and saved.
            var oColTachesModifiees = new List<DirectPlanning.claAppGestionTache>();
            var colIDTacheSelect = GetListeTacheSelectionnee();
            var colLiens = new List<DirectPlanning.claAppGestionLien>();
            // The case of several selected tasks belongs to f_Supprime_Liens_Selection, which in
            // turn returns on a single task.
            if (colIDTacheSelect.Count > 1)
                return;
            // Every link deletion below is added as an element of this group, which Valider_Groupe
            // closes at the end.
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#4007", "Suppression de liens", new string[0]), DirectPlanning.eTypeGroupeHistorique.GroupStandard, DirectPlanning.eTypeActionGroupeHistorique.Aucune, Type.Missing, null);
            foreach (long IDTache in colIDTacheSelect)
            {
                // Factory fills oTache through the ref parameter; when it returns false that task
                // is skipped.
                if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, IDTache, ref oTache))
                {
                    foreach (var oLien in oTache.LiensSortants())
                    {
                        // Only links with EstCharger set are deleted; the others are left as they
                        // are.
                        if (oLien.EstCharger)
                        {
                            // One ColModifTache entry with the source task's ID is added per
                            // deleted link.
                            _oPlanning.ColModifTache.Add(new DirectPlanning.claModifTache((int)IDTache));
                            var oHistoActionElement = new DirectPlanning.claAppHistorique();
                            // The history element is built from the link's record before Supprimer
                            // is called on the link.
                            oHistoActionElement.Initialiser(DirectPlanning.eTypeActionModification.Supprimer, DirectPlanning.eTypeElementModification.Lien, oLien.Enregistrement);
                            // The destination task is kept so its incoming list can be rebuilt
                            // later; if Factory returns false, the link is still deleted.
                            if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, oLien.Identifiant_Destination, ref oTacheDest))
                                oColTachesModifiees.Add(oTacheDest);
                            oLien.Supprimer();
                            colLiens.Add(oLien);
                            _oPlanning.Historique.Ajouter_Element(oHistoActionElement);
                        }
                    }

                    // Validation and saving run only after the enumeration of LiensSortants has
                    // finished. Enregistrer is called whatever Valider returns, whereas
                    // f_Supprime_Liens_Selection saves only on success.
                    foreach (var oLien in colLiens)
                    {
                        int nFlags = -1;
                        oLien.Valider(ref nFlags);
                        oLien.Enregistrer();
                    }

                    // Rebuilds the source task's outgoing list and empties colLiens so nothing
                    // carries over to another task.
                    oTache.Actualise_LiensSortants();
                    colLiens.Clear();
                }
            }
            // Destination tasks have their incoming lists rebuilt only after every selected task
            // has been handled.
            foreach (var oTacheModifiee in oColTachesModifiees)
            {
                oTacheDest = oTacheModifiee;
                oTacheDest.Actualise_LiensEntrants();
            }
            // Closes the group, refreshes the main form, then redraws the links connected to
            // _NodeCurr.
            _oPlanning.Historique.Valider_Groupe(null, null);
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false);
            _frmMain.Configuration_Menu_Rapide();
            Liens_Afficher_Connexes_Tache(_NodeCurr);
        }

        /// <summary>
        /// Deletes the links joining the selected tasks to one another, in both directions, within
        /// one history group, then reruns automatic planning. It returns when exactly one task is
        /// selected. For each ordered pair of distinct tasks (A, B), it deletes B→A links found in
        /// A's incoming list and A→B links found in A's outgoing list. With {A, B, C} selected, the
        /// inner body runs 3 × 2 = 6 times, so each pair is examined from both sides.
        /// </summary>
        private void f_Supprime_Liens_Selection()
        {
            DirectPlanning.claAppGestionTache oTache = null;
            var colLiens = new List<DirectPlanning.claAppGestionLien>();
            var colIDTacheSelect = GetListeTacheSelectionnee();
            // tTache ends up holding the record of the last task that went through the inner body,
            // and stays null when none did, as with an empty selection.
            DirectPlanning.dsTache1.TACHERow tTache = null;
            if (colIDTacheSelect.Count == 1)
                return;
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#4007", "Suppression de liens", new string[0]), DirectPlanning.eTypeGroupeHistorique.GroupStandard, DirectPlanning.eTypeActionGroupeHistorique.Aucune, Type.Missing, null);
            foreach (var idTache in colIDTacheSelect)
            {
                // A task Factory can't load is skipped as the outer task, but its ID still serves
                // as a partner in the inner loop of other tasks.
                if (!DirectPlanning.claAppGestionTache.Factory(_oPlanning, idTache, ref oTache))
                    continue;
                foreach (var idTacheSelect in colIDTacheSelect)
                {
                    // A task paired with itself is skipped, so only links between two different
                    // selected tasks are touched.
                    if (oTache.Identifiant != idTacheSelect)
                    {
                        // A ColModifTache entry is added on every pass, giving n - 1 entries per
                        // task when n tasks are selected.
                        _oPlanning.ColModifTache.Add(new DirectPlanning.claModifTache((int)idTache));
                        // Each list is rebuilt right before it is scanned: incoming here, outgoing
                        // below.
                        oTache.Actualise_LiensEntrants();
                        foreach (var oLien in oTache.LiensEntrants())
                        {
                            // Only loaded incoming links whose source is the partner task are
                            // deleted; their history element is built from the record before
                            // Supprimer.
                            if (oLien.EstCharger && oLien.Identifiant_Source == idTacheSelect)
                            {
                                var oHistoActionElement = new DirectPlanning.claAppHistorique();
                                oHistoActionElement.Initialiser(DirectPlanning.eTypeActionModification.Supprimer, DirectPlanning.eTypeElementModification.Lien, oLien.Enregistrement);
                                oLien.Supprimer();
                                colLiens.Add(oLien);
                                _oPlanning.Historique.Ajouter_Element(oHistoActionElement);
                            }
                        }

                        oTache.Actualise_LiensSortants();
                        foreach (var oLien in oTache.LiensSortants())
                        {
                            // Same step for loaded outgoing links whose destination is the partner
                            // task.
                            if (oLien.EstCharger && oLien.Identifiant_Destination == idTacheSelect)
                            {
                                var oHistoActionElement = new DirectPlanning.claAppHistorique();
                                oHistoActionElement.Initialiser(DirectPlanning.eTypeActionModification.Supprimer, DirectPlanning.eTypeElementModification.Lien, oLien.Enregistrement);
                                oLien.Supprimer();
                                colLiens.Add(oLien);
                                _oPlanning.Historique.Ajouter_Element(oHistoActionElement);
                            }
                        }

                        // Only removed links that are still loaded and whose record row is not in
                        // the Deleted state get a ColModifLiens removal entry and go through
                        // Valider. Enregistrer runs only when Valider returns true.
                        foreach (var oLien in colLiens)
                        {
                            if (oLien.EstCharger && oLien.Enregistrement.RowState != DataRowState.Deleted)
                            {
                                _oPlanning.ColModifLiens.Add(new DirectPlanning.claModifLien(oLien.Identifiant_Source, oLien.Identifiant_Destination, oLien.Type_Lien, DirectPlanning.eTypeActionModification.Supprimer));
                                int nFlags = -1;
                                if (oLien.Valider(ref nFlags))
                                    oLien.Enregistrer();
                            }
                        }

                        tTache = oTache.Enregistrement;
                        // Both link lists are rebuilt after saving, and colLiens is emptied before
                        // the next partner.
                        oTache.Actualise_LiensEntrants();
                        oTache.Actualise_LiensSortants();
                        colLiens.Clear();
                    }
                }

                // Resets the variable so the Factory call for the next ID starts from a null
                // reference.
                oTache = null;
            }

            // Automatic planning runs once, for the record left in tTache, after all deletions. A
            // claException is shown to the user and planning aids are switched off, but the
            // history group is still validated below.
            try
            {
                _oPlanning.IndusTache_AutomatePlanification(tTache);
            }
            catch (CalreVo.Kernel.claException ex)
            {
                // A visible progress display is stopped before the message box appears.
                if (_oBag.Progression.Visible)
                    _oBag.Progression.Stop();
                MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(0, "_#0184", "Erreur", new string[0]), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                _frmMain.Configuration_Menu_Planification();
            }

            // The remaining steps run whether or not planning threw.
            Cursor = Cursors.Default;
            _oPlanning.Historique.Valider_Groupe(null, null);
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false);
            _frmMain.Configuration_Menu_Rapide();
            // After the group is closed, the first task node is selected and the links connected
            // to the current selection are drawn.
            f_Selection_Premiere_Tache_Node();
            Liens_Afficher_Connexes_Taches(GetListeTacheSelectionnee());
        }

        private void pop_TacheSupprimerLiensEntrant_Click(object sender, EventArgs e)
        {
            f_Supprime_Liens_Entrants();
        }

        private void pop_TacheSupprimerLiensSortant_Click(object sender, EventArgs e)
        {
            f_Supprime_Liens_Sortants();
        }

        private void pop_Tache_Supprimer_Liens_Selection_Click(object sender, EventArgs e)
        {
            f_Supprime_Liens_Selection();
        }

        /// <summary>
        /// Cut and copy share Action_Nodes_Copier: true for cut, false for copy.
        /// </summary>
        private void Pop_Tache_Couper_Click(object sender, EventArgs e)
        {
            Action_Nodes_Copier(true);
        }

        private void Pop_Tache_Copier_Click(object sender, EventArgs e)
        {
            Action_Nodes_Copier(false);
        }

        /// <summary>
        /// Pastes the copied tasks at the clicked date in the current row. All four conditions must
        /// hold: a super group name, a current group, and a recorded click point with both
        /// coordinates at zero or above. The &amp; operators evaluate every operand, but none of
        /// them dereferences anything.
        /// </summary>
        private void pop_Tache_Coller_Click(object sender, EventArgs e)
        {
            if (_SuperGroupNameCurr != null & (_GroupCurr != null) & _DiagramClicPoint.X > -1 & _DiagramClicPoint.Y > -1)
            {
                DateTime dateDeclic = obj_gantt.GetDate(_DiagramClicPoint.X);
                // The row label is the group's first data field; the last argument is the inverse
                // of _blnDeplacementTache.
                _frmMain.Deplacement_FromCopie(_SuperGroupNameCurr, (string)_GroupCurr.get_DataField((short)0), dateDeclic, !_blnDeplacementTache);
                Action_Node_Selection_Tache_Copie();
                // With the point back at (-1, -1), another paste needs a new click on the chart.
                _DiagramClicPoint = new Point(-1, -1); // Reset the DiagramPoint
            }
        }

        /// <summary>
        /// Creates a task on the resource row under the click, inside a history group that is kept
        /// only if a node was created. It returns silently unless the current projection level has
        /// type RESSOURCE with NumDonnee 1 and the row label resolves to a resource record. A label
        /// ending in " [*]" sets the blnCoupleOF flag passed to Action_Node_Ajouter.
        /// </summary>
        private void pop_Tache_Crea_Click(object sender, EventArgs e)
        {
            string strCodeRessource = string.Empty;
            int nNode = -1;
            var myDate = default(DateTime);
            DirectPlanning.claZoneDonnee oZoneD = Xgantt_Get_ZoneProjection_LevelCurr();
            if (oZoneD is null)
                return;
            // A null TypeDonnee is compared as an empty string, so it fails the test instead of
            // throwing.
            if ((oZoneD.TypeDonnee ?? "") != "RESSOURCE" || oZoneD.NumDonnee != 1)
                return;
            // The record is looked up with the label as displayed, marker included.
            DirectPlanning.dsRessource0.RESSOURCERow rRessource = DirectPlanning.claAppGestionRessource.getRecord(_oPlanning, (string)_GroupCurr.get_DataField((short)0));
            if (rRessource is null)
                return;
            bool blnCoupleOF = false;
            if (((string)_GroupCurr.get_DataField((short)0)).EndsWith(" [*]"))
                blnCoupleOF = true;
            strCodeRessource = rRessource.COD_RESSOURCE;
            // Démarrage de l'historique de valuation des actions
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#2150", "Ajout d'une tâche", new string[0]), DirectPlanning.eTypeGroupeHistorique.GroupStandard, DirectPlanning.eTypeActionGroupeHistorique.Aucune, GetDateGauche(), GetListeTacheSelectionnee());
            // Without a recorded click, myDate stays default(DateTime).
            if (_DiagramClicPoint.X > -1 & _DiagramClicPoint.Y > -1)
                myDate = obj_gantt.GetDate(_DiagramClicPoint.X);
            // An empty resource code uses the overload without a date and passes false for
            // blnCoupleOF.
            if (string.IsNullOrEmpty(strCodeRessource))
                Action_Node_Ajouter("", false, ref nNode);
            else
                Action_Node_Ajouter(strCodeRessource, blnCoupleOF, ref nNode, myDate);
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false);
            // nNode stays -1 when no node was added, and the history group is then cancelled
            // instead of validated.
            if (nNode != -1)
            {
                // Clears the selection, selects the new node and repositions the view before
                // validating the group with the new left date and selection.
                Action_SelectionnerTout(false);
                Action_SelectionnerNoeud(nNode, false, true);
                Xgantt_Nouvelle_Selection_Nodes();
                Repositionne_Affichage();
                GetListeTacheSelectionnee();
                // Validation de l'historique des actions
                _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
            }
            else
                // Abandon de l'historique des actions
                _oPlanning.Historique.Annuler_Groupe();
            _frmMain.Configuration_Menu_Rapide();
        }

        /// <summary>
        /// Opens the calendar of the current task's resource at the task's start date. It needs a
        /// projection zone, a current task, and a zone of type RESSOURCE with NumDonnee 1. The
        /// calendar code comes from the resource record, not from the row label.
        /// </summary>
        private void pop_Tache_Calendrier_Click(object sender, EventArgs e)
        {
            string strCalend = string.Empty;
            DirectPlanning.claZoneDonnee oZoneD = Xgantt_Get_ZoneProjection_LevelCurr();
            if (oZoneD is null || getCurrent_Tache is null)
                return;
            // | evaluates both comparisons; if either fails, the handler returns.
            if (oZoneD.TypeDonnee != "RESSOURCE" | oZoneD.NumDonnee != 1)
                return;
            DirectPlanning.dsRessource0.RESSOURCERow rRessource = DirectPlanning.claAppGestionRessource.getRecord(_oPlanning, getCurrent_Tache.COD_RESSOURCE);
            if (rRessource is null)
                return;
            strCalend = rRessource.COD_CALENDRIER;
            if (getCurrent_Tache is object)
                _frmMain.Afficher_1_Calendrier(strCalend, getCurrent_Tache.DATE_DEBUT_TACHE);
            else
                _frmMain.Afficher_1_Calendrier(strCalend, GetDateGauche());
        }

        private void Pop_Tache_Details_Click(object sender, EventArgs e)
        {
            Action_Nodes_Detail(-1L);
        }

        /// <summary>
        /// Marker handlers 1 to 10 each pass their own number to Action_Nodes_Modifier_Marqueur.
        /// </summary>
        private void Pop_Tache_Marqueur_1_Click(object sender, EventArgs e)
        {
            Action_Nodes_Modifier_Marqueur(1);
        }

        private void Pop_Tache_Marqueur_2_Click(object sender, EventArgs e)
        {
            Action_Nodes_Modifier_Marqueur(2);
        }

        private void Pop_Tache_Marqueur_3_Click(object sender, EventArgs e)
        {
            Action_Nodes_Modifier_Marqueur(3);
        }

        private void Pop_Tache_Marqueur_4_Click(object sender, EventArgs e)
        {
            Action_Nodes_Modifier_Marqueur(4);
        }

        private void Pop_Tache_Marqueur_5_Click(object sender, EventArgs e)
        {
            Action_Nodes_Modifier_Marqueur(5);
        }

        private void Pop_Tache_Marqueur_6_Click(object sender, EventArgs e)
        {
            Action_Nodes_Modifier_Marqueur(6);
        }

        private void Pop_Tache_Marqueur_7_Click(object sender, EventArgs e)
        {
            Action_Nodes_Modifier_Marqueur(7);
        }

        private void Pop_Tache_Marqueur_8_Click(object sender, EventArgs e)
        {
            Action_Nodes_Modifier_Marqueur(8);
        }

        private void Pop_Tache_Marqueur_9_Click(object sender, EventArgs e)
        {
            Action_Nodes_Modifier_Marqueur(9);
        }

        private void Pop_Tache_Marqueur_10_Click(object sender, EventArgs e)
        {
            Action_Nodes_Modifier_Marqueur(10);
        }

        /// <summary>
        /// Fixed postpone items pass a unit and an amount: 24 or 48 with Rp_Heure, 1 or 2 with
        /// Type_Semaines. The _Date_ and Plusieurs_ items pass only the unit.
        /// </summary>
        private void pop_Tache_Reporter_24h00_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(DirectPlanning.eTypeReport.Rp_Heure, 24);
        }

        private void pop_Tache_Reporter_48h00_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(DirectPlanning.eTypeReport.Rp_Heure, 48);
        }

        private void pop_Tache_Reporter_1_Semaine_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(DirectPlanning.eTypeReport.Type_Semaines, 1);
        }

        private void pop_Tache_Reporter_2_Semaines_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(DirectPlanning.eTypeReport.Type_Semaines, 2);
        }

        private void pop_Tache_Reporter_Date_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(DirectPlanning.eTypeReport._Date_);
        }

        private void pop_Tache_Reporter_Plusieurs_Heures_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(DirectPlanning.eTypeReport.Rp_Heure);
        }

        private void pop_Tache_Reporter_Plusieurs_Jours_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(DirectPlanning.eTypeReport.Type_Jours);
        }

        private void pop_Tache_Reporter_Plusieurs_Semaines_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(DirectPlanning.eTypeReport.Type_Semaines);
        }

        /// <summary>
        /// Duplicate items mirror the postpone items but call DupliquerReporter_Taches with true as
        /// the second argument; Type_Immediat takes no amount.
        /// </summary>
        private void pop_Tache_Dupliquer_Immediat_Click(object sender, EventArgs e)
        {
            _frmMain.DupliquerReporter_Taches(DirectPlanning.eTypeReport.Type_Immediat, true);
        }

        private void pop_Tache_Dupliquer_24h00_Click(object sender, EventArgs e)
        {
            _frmMain.DupliquerReporter_Taches(DirectPlanning.eTypeReport.Rp_Heure, true, 24);
        }

        private void pop_Tache_Dupliquer_48h00_Click(object sender, EventArgs e)
        {
            _frmMain.DupliquerReporter_Taches(DirectPlanning.eTypeReport.Rp_Heure, true, 48);
        }

        private void pop_Tache_Dupliquer_1_Semaine_Click(object sender, EventArgs e)
        {
            _frmMain.DupliquerReporter_Taches(DirectPlanning.eTypeReport.Type_Semaines, true, 1);
        }

        private void pop_Tache_Dupliquer_2_Semaines_Click(object sender, EventArgs e)
        {
            _frmMain.DupliquerReporter_Taches(DirectPlanning.eTypeReport.Type_Semaines, true, 2);
        }

        private void pop_Tache_Dupliquer_Date_Click(object sender, EventArgs e)
        {
            _frmMain.DupliquerReporter_Taches(DirectPlanning.eTypeReport._Date_, true);
        }

        private void pop_Tache_Dupliquer_Plusieurs_Heures_Click(object sender, EventArgs e)
        {
            _frmMain.DupliquerReporter_Taches(DirectPlanning.eTypeReport.Rp_Heure, true);
        }

        private void pop_Tache_Dupliquer_Plusieurs_Jours_Click(object sender, EventArgs e)
        {
            _frmMain.DupliquerReporter_Taches(DirectPlanning.eTypeReport.Type_Jours, true);
        }

        private void pop_Tache_Dupliquer_Plusieurs_Semaines_Click(object sender, EventArgs e)
        {
            _frmMain.DupliquerReporter_Taches(DirectPlanning.eTypeReport.Type_Semaines, true);
        }

        /// <summary>
        /// Planifier passes false and Non_Planifier passes true to Action_Nodes_Bascule_APlanifier.
        /// </summary>
        private void pop_Tache_Planifier_Click(object sender, EventArgs e)
        {
            Action_Nodes_Bascule_APlanifier(false);
        }

        private void pop_Tache_Non_Planifier_Click(object sender, EventArgs e)
        {
            Action_Nodes_Bascule_APlanifier(true);
        }

        /// <summary>
        /// Terminer, Commencer and Verrouiller pass true; their Non_ counterparts pass false to the
        /// same methods.
        /// </summary>
        private void pop_Tache_Terminer_Click(object sender, EventArgs e)
        {
            Action_Nodes_Bascule_Termine(true);
        }

        private void pop_Tache_Commencer_Click(object sender, EventArgs e)
        {
            Action_Nodes_Commencer_Taches(true);
        }

        private void pop_Tache_Non_Commencer_Click(object sender, EventArgs e)
        {
            Action_Nodes_Commencer_Taches(false);
        }

        private void pop_Tache_Non_Terminer_Click_1(object sender, EventArgs e)
        {
            Action_Nodes_Bascule_Termine(false);
        }

        private void pop_Tache_Verrouiller_Click(object sender, EventArgs e)
        {
            Action_Nodes_Bascule_Verrou(true);
        }

        private void pop_Tache_Non_Verrouiller_Click(object sender, EventArgs e)
        {
            Action_Nodes_Bascule_Verrou(false);
        }

        private void Pop_Tache_Supprimer_Click(object sender, EventArgs e)
        {
            Action_Nodes_Supprimer();
        }

        /// <summary>
        /// Diviser and Fractionner both call Action_Node_Subdiviser and differ only in the
        /// eTypeSubdivision value.
        /// </summary>
        private void pop_Tache_Diviser_Click(object sender, EventArgs e)
        {
            Action_Node_Subdiviser(DirectPlanning.eTypeSubdivision.SubDiviserTache_En_2Taches);
        }

        private void pop_Tache_Fractionner_Click(object sender, EventArgs e)
        {
            Action_Node_Subdiviser(DirectPlanning.eTypeSubdivision.SubDiviserTache_En_2TachesPourcentage);
        }

        private void FusionnerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Action_Node_Fusionner();
        }

        private void pop_Tache_Lier_Click(object sender, EventArgs e)
        {
            Action_Nodes_Lier();
        }

        private void pop_Tache_Caler_Gamme_A_Gauche_Click(object sender, EventArgs e)
        {
            Action_CalerAgaucheGamme();
        }

        private void pop_Tache_Caler_Gamme_A_Droite_Click(object sender, EventArgs e)
        {
        }

        private void popCalendrierEchelle_Click(object sender, EventArgs e)
        {
            _frmMain.Affiche_Calendriers_Echelle();
        }

        private void pop_Tache_Detail_XGantt_Click(object sender, EventArgs e)
        {
            obj_gantt.ShowNodeEditDialog(_NodeCurr);
        }

        /// <summary>
        /// Link details open only when _LinkCurr is set.
        /// </summary>
        private void pop_Lien_Modifier_Click(object sender, EventArgs e)
        {
            if (_LinkCurr is object)
                Action_Liens_Detail(_LinkCurr);
        }

        private void pop_Lien_Supprimer_Click(object sender, EventArgs e)
        {
            Action_Liens_Supprimer();
        }

        /// <summary>
        /// The search text is the menu item's Tag cast to string, and the zone argument is null.
        /// </summary>
        private void pop_Diagramme_Localiser_Click(object sender, EventArgs e)
        {
            string recherche = (string)((ToolStripMenuItem)sender).Tag;
            _frmMain.Localiser_Taches(null, recherche);
        }

        private void pop_Diagramme_Planifier_Click(object sender, EventArgs e)
        {
            string recherche = (string)((ToolStripMenuItem)sender).Tag;
            _frmMain.Planifier_Taches(recherche);
        }

        /// <summary>
        /// Unlike pop_Tache_Coller_Click, only a recorded click point is checked, and the paste
        /// goes through Deplacement_Coller. The view then moves to the clicked date, with 0.2 as
        /// the decimal argument, before the point is reset.
        /// </summary>
        private void pop_Diagramme_Coller_Click(object sender, EventArgs e)
        {
            if (_DiagramClicPoint.X > -1 & _DiagramClicPoint.Y > -1)
            {
                DateTime dateDeclic = obj_gantt.GetDate(_DiagramClicPoint.X);
                _frmMain.Deplacement_Coller(_SuperGroupNameCurr, (string)_GroupCurr.get_DataField((short)0), dateDeclic, !_blnDeplacementTache);
                Action_Aller_UneDate(dateDeclic, (decimal)0.2);
                _DiagramClicPoint = new Point(-1, -1); // Reset the DiagramPoint
                _frmMain.Configuration_Menu_Rapide();
            }
        }

        /// <summary>
        /// Moves the selected nodes to the clicked date in the current row, handing the main form
        /// their IDs ordered by start date. Nothing happens without a recorded click point. With no
        /// node selected, the handler returns and leaves the point unchanged.
        /// </summary>
        private void pop_Diagramme_Deplace_Selection_Click(object sender, EventArgs e)
        {
            DateTime dateDeclic;
            var oSortList = new SortedList<DateTime, long>();
            if (_DiagramClicPoint.X > -1 & _DiagramClicPoint.Y > -1)
            {
                dateDeclic = obj_gantt.GetDate(_DiagramClicPoint.X);
                var colTacheSelect = new List<long>();
                var oNode = Gantt.NodeCollection;
                oNode.SelectNodes(NETRONIC.XGantt.VcSelectionType.vcSelected);
                if (oNode.Count == 0)
                    return;
                foreach (NETRONIC.XGantt.VcNode oItem in oNode)
                {
                    DateTime myDate = date_DataField(oItem, NODE_DATE_DEBUT_TACHE);
                    // SortedList rejects duplicate keys, so a start time already taken is moved
                    // forward one second until it is free. Three nodes starting at 08:00:00 get
                    // keys 08:00:00, 08:00:01 and 08:00:02, in enumeration order.
                    while (oSortList.ContainsKey(myDate))
                        myDate = myDate.AddSeconds(1D);
                    // long.Parse throws FormatException if a node ID is not numeric.
                    oSortList.Add(myDate, long.Parse(oItem.ID));
                }
                // Values come out in ascending key order, so colTacheSelect lists the tasks from
                // earliest to latest start.
                colTacheSelect = oSortList.Values.ToList();
                _frmMain.Deplacement_Tache(colTacheSelect, _SuperGroupNameCurr, (string)_GroupCurr.get_DataField((short)0), dateDeclic, !_blnDeplacementTache);
                _DiagramClicPoint = new Point(-1, -1); // Reset the DiagramPoint
            }
        }

        private void pop_Diagramme_Naviguer_Click(object sender, EventArgs e)
        {
            Active_Mode_Deplacement();
        }

        private void pop_Diagramme_NaviguerVueGlobale_Click(object sender, EventArgs e)
        {
            Action_Afficher_VueGlobale(true);
        }

        /// <summary>
        /// Creates a task for the resource code held in the menu item's Tag. Unlike
        /// pop_Tache_Crea_Click, it checks no projection zone and opens the history group before
        /// anything else. The group is validated when a node was created and cancelled otherwise.
        /// </summary>
        private void pop_Diagramme_Creer_Tache_Click(object sender, EventArgs e)
        {
            string strCodeRessource = (string)((ToolStripMenuItem)sender).Tag;
            int nNode = -1;
            var myDate = default(DateTime);
            bool blnCoupleOF = false;
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#2150", "Ajout d'une tâche", new string[0]), DirectPlanning.eTypeGroupeHistorique.GroupStandard, DirectPlanning.eTypeActionGroupeHistorique.Aucune, GetDateGauche(), GetListeTacheSelectionnee());
            // A trailing " [*]" sets blnCoupleOF and is removed, so "R01 [*]" becomes "R01".
            // Replace removes every occurrence of the marker, not only the trailing one.
            if (!string.IsNullOrEmpty(strCodeRessource) && strCodeRessource.EndsWith(" [*]"))
            {
                strCodeRessource = strCodeRessource.Replace(" [*]", string.Empty);
                blnCoupleOF = true;
            }

            if (_DiagramClicPoint.X > -1 & _DiagramClicPoint.Y > -1)
                myDate = obj_gantt.GetDate(_DiagramClicPoint.X);
            // An empty code is passed without a date; blnCoupleOF is then false, since an empty
            // code can't end with the marker.
            if (string.IsNullOrEmpty(strCodeRessource))
                Action_Node_Ajouter("", blnCoupleOF, ref nNode);
            else
                Action_Node_Ajouter(strCodeRessource, blnCoupleOF, ref nNode, myDate);
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false);
            if (nNode != -1)
            {
                Action_SelectionnerTout(false);
                Action_SelectionnerNoeud(nNode, false, true);
                Xgantt_Nouvelle_Selection_Nodes();
                Repositionne_Affichage();
                _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
            }
            else
                _oPlanning.Historique.Annuler_Groupe();
            _frmMain.Configuration_Menu_Rapide();
        }

        /// <summary>
        /// Unlike the projection variant, this passes the row label to Rechercher_Taches with any "
        /// [*]" marker kept.
        /// </summary>
        private void pop_Diagramme_Rechercher_Click(object sender, EventArgs e)
        {
            DirectPlanning.claZoneDonnee oZoneD = null;
            string strRecherche = string.Empty;
            oZoneD = Xgantt_Get_ZoneProjection_LevelCurr();
            strRecherche = (string)_GroupCurr.get_DataField((short)0);
            _frmMain.Rechercher_Taches(oZoneD, strRecherche);
        }

        /// <summary>
        /// The calendar code comes from the item's Tag and the date from the click point's X
        /// through getGantt().
        /// </summary>
        private void pop_Diagramme_Calendrier_Click(object sender, EventArgs e)
        {
            _frmMain.Afficher_1_Calendrier((string)pop_Diagramme_Calendrier.Tag, getGantt().GetDate(_DiagramClicPoint.X));
        }

        private void pop_Diagramme_ModeSelection_Click(object sender, EventArgs e)
        {
            Action_Changer_ModePointeur(eModeInteraction.ModePointeur);
        }

        private void pop_Diagramme_ModeCreationTache_Click(object sender, EventArgs e)
        {
            Action_Changer_ModePointeur(eModeInteraction.ModeCreationTache);
        }

        private void pop_Diagramme_ModeCreationLien_Click(object sender, EventArgs e)
        {
            Action_Changer_ModePointeur(eModeInteraction.ModeCreationLien);
        }

        private void pop_Projection_Projection_Click(object sender, EventArgs e)
        {
            _frmMain.Affiche_Formulaire_Detail_Ressource((string)((ToolStripMenuItem)sender).Tag);
        }

        /// <summary>
        /// Opens the detail form for the entity or technical element stored in the menu item's Tag,
        /// then reloads the main form's quick criteria menu. A null Tag returns before anything
        /// else. A Tag of any other type makes the casts below throw InvalidCastException.
        /// </summary>
        private void pop_Projection_Autre_Click(object sender, EventArgs e)
        {
            DirectPlanning.WinLayer.frmAdvDetailRoot oFrm = null;
            if (((ToolStripMenuItem)sender).Tag == null)
                return;
            // Code and number come from a type pattern for ENTITERow; any other Tag is cast
            // directly to ELEMENT_TECHNIQUERow.
            string strCode = ((ToolStripMenuItem)sender).Tag is DirectPlanning.dsEntite0.ENTITERow oEntite ? oEntite.COD_ENTITE : ((DirectPlanning.dsElementTechnique0.ELEMENT_TECHNIQUERow)((ToolStripMenuItem)sender).Tag).COD_ELEMENT_TECHNIQUE;
            int nNum = ((ToolStripMenuItem)sender).Tag is DirectPlanning.dsEntite0.ENTITERow oEntiteNum ? oEntiteNum.NUM_ENTITE : ((DirectPlanning.dsElementTechnique0.ELEMENT_TECHNIQUERow)((ToolStripMenuItem)sender).Tag).NUM_ELEMENT_TECHNIQUE;
            Type oType = ((ToolStripMenuItem)sender).Tag.GetType();
            // Dispatch compares exact runtime types, so a subclass of either row type matches
            // neither branch.
            if (oType == typeof(DirectPlanning.dsEntite0.ENTITERow))
                _frmMain.Affiche_Formulaire_Detail_Entite(nNum, strCode);
            else if (oType == typeof(DirectPlanning.dsElementTechnique0.ELEMENT_TECHNIQUERow))
                _frmMain.Affiche_Formulaire_Detail_ElementTechnique(nNum, strCode);
            if (oFrm is object)
            {
                oFrm.ShowDialog(this.ParentForm);
                if (oFrm.Donnees_Modifiees)
                    Action_Changer_Affichage(_frmMain.GetModeAffichage(), false, false, true);
                oFrm.Dispose();
            }
            _frmMain.Configuration_Menu_Charger_Criteres_Rapides();
        }

        private void pop_Projection_Rechercher_Click(object sender, EventArgs e)
        {
            DirectPlanning.claZoneDonnee oZoneD = null;
            string strRecherche = string.Empty;
            oZoneD = Xgantt_Get_ZoneProjection_LevelCurr();
            strRecherche = (string)_GroupCurr.get_DataField((short)0);
            strRecherche = strRecherche.Replace(" [*]", "");
            _frmMain.Rechercher_Taches(oZoneD, strRecherche);
        }

        /// <summary>
        /// Shows the load histogram for the current row, and does nothing without a projection
        /// zone. On a RESSOURCE zone with NumDonnee 1, the code is the label without " [*]" and the
        /// scope is Code_Place. On any other zone, the raw label is used with Code_Ressource.
        /// </summary>
        private void pop_Projection_Charge_Click(object sender, EventArgs e)
        {
            DirectPlanning.claZoneDonnee oZoneD;
            string strCode = string.Empty;
            DirectPlanning.ePorteeRessource nPortee = DirectPlanning.ePorteeRessource.Toutes;
            oZoneD = Xgantt_Get_ZoneProjection_LevelCurr();
            if (oZoneD is object)
            {
                if (oZoneD.TypeDonnee == "RESSOURCE" & oZoneD.NumDonnee == 1)
                {
                    strCode = ((object)_GroupCurr.get_DataField((short)0)).ToString().Replace(" [*]", "");
                    nPortee = DirectPlanning.ePorteeRessource.Code_Place;
                    var strKey = DirectPlanning.claStrDonnee.BuildKey(_oFormStatus.AffichageActif.ZoneProjection.TypeDonnee, _oFormStatus.AffichageActif.ZoneProjection.NumDonnee);
                }
                else
                {
                    strCode = (string)_GroupCurr.get_DataField((short)0);
                    nPortee = DirectPlanning.ePorteeRessource.Code_Ressource;
                }

                _frmMain.Afficher_Histogramme(nPortee, strCode);
            }
        }

        /// <summary>
        /// The calendar code comes from the Tag, and the calendar opens at the chart's left date.
        /// </summary>
        private void pop_Projection_Calendrier_Click(object sender, EventArgs e)
        {
            _frmMain.Afficher_1_Calendrier((string)((ToolStripMenuItem)sender).Tag, GetDateGauche());
        }

        /// <summary>
        /// The " [*]" marker is stripped from the label before it is passed on, as in
        /// pop_Projection_Rechercher_Click.
        /// </summary>
        private void pop_Projection_Localiser_Click(object sender, EventArgs e)
        {
            DirectPlanning.claZoneDonnee oZoneD = null;
            string strRecherche = string.Empty;
            oZoneD = Xgantt_Get_ZoneProjection_LevelCurr();
            strRecherche = (string)_GroupCurr.get_DataField((short)0);
            strRecherche = strRecherche.Replace(" [*]", "");
            _frmMain.Localiser_Taches(oZoneD, strRecherche);
        }

        /// <summary>
        /// Plans the tasks matching the row label, with its " [*]" marker removed.
        /// </summary>
        private void pop_Projection_Planifier_Click(object sender, EventArgs e)
        {
            string strRecherche = string.Empty;
            Xgantt_Get_ZoneProjection_LevelCurr();
            strRecherche = (string)_GroupCurr.get_DataField((short)0);
            strRecherche = strRecherche.Replace(" [*]", "");
            _frmMain.Planifier_Taches(strRecherche);
        }

        private void pop_projection_RegroupementDesGammesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _frmMain.Regrouper_Gamme_Ressource((string)((ToolStripMenuItem)sender).Tag);
        }

        /// <summary>
        /// Each scale item first sets its level (1 to 5) and then reapplies the main form's current
        /// condense setting.
        /// </summary>
        private void pop_Echelle_1_Click(object sender, EventArgs e)
        {
            Action_Changer_EchelleTemps(1);
            Action_Condenser_EchelleTemps(_frmMain.GetAffichage_Condenser());
        }

        private void pop_Echelle_2_Click(object sender, EventArgs e)
        {
            Action_Changer_EchelleTemps(2);
            Action_Condenser_EchelleTemps(_frmMain.GetAffichage_Condenser());
        }

        private void pop_Echelle_3_Click(object sender, EventArgs e)
        {
            Action_Changer_EchelleTemps(3);
            Action_Condenser_EchelleTemps(_frmMain.GetAffichage_Condenser());
        }

        private void pop_Echelle_4_Click(object sender, EventArgs e)
        {
            Action_Changer_EchelleTemps(4);
            Action_Condenser_EchelleTemps(_frmMain.GetAffichage_Condenser());
        }

        private void pop_Echelle_5_Click(object sender, EventArgs e)
        {
            Action_Changer_EchelleTemps(5);
            Action_Condenser_EchelleTemps(_frmMain.GetAffichage_Condenser());
        }

        /// <summary>
        /// Moves the scheduling date to the date of the chart's date line named LigneGuide, with
        /// true as the second argument.
        /// </summary>
        private void pop_Echelle_DebutOrdo_Click(object sender, EventArgs e)
        {
            DateTime dateOrgineOrdo = obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Date;
            Change_Date_Ordonnancement(dateOrgineOrdo, true);
        }
    }
}
