/*
 * Chains the marked Gantt nodes into a sequence of links ordered by their start dates, then
 * re-plans from the first linked task. Action_Nodes_Lier first asks f_Nodes_Lier_Possible whether
 * anything is marked. It then opens an undo-history group, creates and validates one link per
 * consecutive pair, refreshes both end tasks and propagates their constraints, and runs the
 * planning automaton. It closes the history group last and refreshes the main form's menus. The
 * other two checks read the same _NodeColMarked collection: f_nodes_fusionner_possible requires
 * every marked task to be unstarted and to pass the same-subdivision control, and
 * f_Nodes_Liens_Selection_Existe reports whether a loaded link already joins two marked tasks.
 */
namespace DirectPlanning.WinLayer
{
    using DirectPlanning.AppLayer;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmGanttXGantt : DirectPlanning.WinLayer.frmMDIRoot
    {
        /// <summary>
        /// Everything between Ajouter_Groupe and Valider_Groupe belongs to one history group, so
        /// each link saved in the pair loop is recorded inside that group.
        /// </summary>
        public void Action_Nodes_Lier()
        {
            NETRONIC.XGantt.VcNode oNode1;
            // A SortedList keyed by DateTime keeps the nodes in ascending start order, so
            // enumerating its Values gives the chain order directly.
            System.Collections.SortedList oSortedStart = new System.Collections.SortedList();
            int intSecAdd;
            // This first instance only keeps the variable assigned, because the pair loop builds a
            // new claAppGestionLien for every pair.
            claAppGestionLien claAppLien = new claAppGestionLien(ref this._oBag, ref this._oPlanning);
            int intStartIdx;
            // Stays null until the first pair whose Ajouter succeeds; it is then the starting
            // record handed to the planning automaton.
            dsTache1.TACHERow enrTache = null;

            // f_Nodes_Lier_Possible returns false only when no node is marked. With a single
            // marked node the method still continues, the pair loop runs zero times and the
            // automaton receives a null enrTache.
            if (!this.f_Nodes_Lier_Possible())
                return;

            //Historique.
            claAppGestionHistorique oHisto = this._oPlanning.Historique;
            string strTexteHisto = this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2943", "Liaison de tâches entre elles");
            eTypeGroupeHistorique eTypeHisto = eTypeGroupeHistorique.GroupStandard;
            eTypeActionGroupeHistorique eTypeActionHisto = eTypeActionGroupeHistorique.Aucune;
            DateTime dtGaucheHisto = this.GetDateGauche();
            System.Collections.Generic.List<long> oTachesHisto = this.GetListeTacheSelectionnee();
            // The group is opened with the current left date and the selected task IDs, and
            // Valider_Groupe at the end closes it with the same two values read again.
            oHisto.Ajouter_Groupe(strTexteHisto, eTypeHisto, eTypeActionHisto, dtGaucheHisto, ref oTachesHisto);

            foreach (NETRONIC.XGantt.VcNode oNode1_loopVariable in this._NodeColMarked)
            {
                oNode1 = oNode1_loopVariable;
                intSecAdd = 0;
                // The sort key is the date read from data field 2 of the node.
                DateTime argexpr = Conversions.ToDate(oNode1.get_DataField(2));
                // Equal start dates would make SortedList.Add throw, so the key is shifted until
                // it is free. The offset grows at each retry and is added to the already shifted
                // key. For three nodes all at 08:00:00, the keys become 08:00:00, 08:00:01 and
                // 08:00:03. Tied nodes therefore follow their order in _NodeColMarked.
                while (oSortedStart.ContainsKey(argexpr))
                {
                    intSecAdd += 1;
                    argexpr = argexpr.AddSeconds(intSecAdd);
                }

                oSortedStart.Add(argexpr, oNode1);
            }

            // Runs up to Count - 2 so that index + 1 is always valid, and n sorted nodes give n -
            // 1 links. For example, nodes A, B and C give the links A→B and B→C.
            for (intStartIdx = 0; intStartIdx <= oSortedStart.Count - 2; intStartIdx += 1)
            {
                // Values is read again for each index, and Cast/ElementAtOrDefault picks the item
                // at that position in key order.
                NETRONIC.XGantt.VcNode oNodeSource = (NETRONIC.XGantt.VcNode)oSortedStart.Values.Cast<object>().ElementAtOrDefault(intStartIdx);
                NETRONIC.XGantt.VcNode oNodeDestination = (NETRONIC.XGantt.VcNode)oSortedStart.Values.Cast<object>().ElementAtOrDefault(intStartIdx + 1);

                var oHistoAjout = new claAppHistorique();
                // A fresh link object per pair keeps one pair's record separate from the next.
                // Decharger at the bottom of the loop releases it whether or not Ajouter
                // succeeded.
                claAppLien = new claAppGestionLien(ref this._oBag, ref this._oPlanning);
                // The source and destination task IDs are taken from data field 0 of each node.
                if (claAppLien.Ajouter(Conversions.ToInteger(oNodeSource.get_DataField(0)), Conversions.ToInteger(oNodeDestination.get_DataField(0)), 1))
                {
                    // Vérification de la validité du lien ajouté
                    int intErreur = -1;
                    // Saving, history, loading into the chart and marking the link as visible all
                    // happen only when Valider accepts the link.
                    if (claAppLien.Valider(ref intErreur))
                    {
                        claAppLien.Enregistrer();

                        //Historisation
                        System.Data.DataRow enrLien = claAppLien.Enregistrement;
                        // The history entry is built from the link's saved record as an addition
                        // of a link element.
                        oHistoAjout.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.HistoLien, ref enrLien);

                        dsLien0.LIENRow argenrLien = claAppLien.Enregistrement;
                        // Loads the new link into the Gantt chart so that GetLinkByNodeIDs below
                        // can find it.
                        this.Chargement_Ajouter_1_Lien(ref argenrLien);

                        // If the history refuses the element, the entry is disposed here because
                        // the history does not keep it.
                        if (!this._oPlanning.Historique.Ajouter_Element(ref oHistoAjout))
                        {
                            oHistoAjout.Dispose();
                            oHistoAjout = null;
                        }

                        // The chart link gets "1" in data field 5 and is redrawn, and its ID is
                        // added to _tabLinkVisibles.
                        NETRONIC.XGantt.VcLink vcLink = this._obj_gantt.GetLinkByNodeIDs(claAppLien.Identifiant_Source, claAppLien.Identifiant_Destination);
                        if (vcLink != null)
                        {
                            vcLink.set_DataField(5, "1");
                            vcLink.Update();
                            this._tabLinkVisibles.Add(vcLink.ID);
                        }
                    }

                    // --- Actualisation de la tache source
                    claAppGestionTache oTachePhaseSource = null;
                    // Both end tasks are refreshed whenever Ajouter succeeded, even if Valider
                    // rejected the link. The source refreshes its outgoing links and the
                    // destination its incoming ones, and each then propagates its constraints.
                    if (claAppGestionTache.Factory(ref this._oPlanning, claAppLien.Identifiant_Source, ref oTachePhaseSource, true))
                    {
                        oTachePhaseSource.Actualise_LiensSortants();
                        oTachePhaseSource.PropagerContraintes(true);
                    }

                    // oTachePhaseSource is reused here to hold the destination task.
                    if (claAppGestionTache.Factory(ref this._oPlanning, claAppLien.Identifiant_Destination, ref oTachePhaseSource, true))
                    {
                        oTachePhaseSource.Actualise_LiensEntrants();
                        oTachePhaseSource.PropagerContraintes(true);
                    }

                    // --- On prend comme enregistrement de départ de la planif 
                    // l'enregistrement de la première tache.
                    if (enrTache == null && claAppGestionTache.Factory(ref this._oPlanning, claAppLien.Identifiant_Source, ref oTachePhaseSource, true))
                        enrTache = oTachePhaseSource.Enregistrement;
                }

                // Called for every pair, including pairs where Ajouter failed.
                claAppLien.Decharger();
            }

            // ---- On optimise le planning
            this._oBag.Progression.ModifierProgression1(90, this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2157", "Lissage du planning."));

            // If the automaton throws a claException, the error is shown, the planning aid is
            // switched off and the planning menu is rebuilt. The method then goes on to close the
            // history group as on success.
            try
            {
                // History is turned off for this run (ePlanif_Historisation.Non), so the smoothing
                // adds nothing to the group opened above.
                this._oPlanning.IndusTache_AutomatePlanification(ref enrTache, null, ClaAppPlanning.ePlanif_MajAlertes.PlanifSans, ClaAppPlanning.ePlanif_Historisation.Non, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.LiberationAucuneTacheVerrouillee, false);
            }
            catch (CalreVo.Kernel.claException err)
            {
                CalreVo.Kernel.claException objErr = err;
                if (this._oBag.Progression.Visible)
                {
                }

                // The caption is "DirectPlanning : " followed by the localized word for error.
                MessageBox.Show(this, objErr.Message, "DirectPlanning : " + this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                // ---- On met la clef sur porte.
                this._oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                // Rebuilt right after the planning aid is switched off, so the menu matches the
                // new state.
                this._frmMain.Configuration_Menu_Planification();
            }

            Cursor = Cursors.Default;

            // Batch de modifs terminée.
            // Valide dans l'historique les modifications d'origine pour chaque liaison
            oHisto = this._oPlanning.Historique;
            DateTime argdtGauche = this.GetDateGauche();
            oTachesHisto = this.GetListeTacheSelectionnee();
            // Closes the group opened before the loop, so all links from this action are grouped
            // together in the history.
            oHisto.Valider_Groupe(argdtGauche, ref oTachesHisto);
            // Runs after the history is closed, so the main form and its menus reflect the new
            // links.
            this._frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            this.f_Selection_Premiere_Tache_Node(true);
            this._frmMain.Configuration_Menu_Rapide();
            this._frmMain.Configuration_Menu_Fichier();
        }

        /// <summary>
        /// Sets _blnCouperEnCours to true before the check, so the flag is set even when the method
        /// returns false. It returns true as soon as one node is marked.
        /// </summary>
        public bool f_Nodes_Lier_Possible()
        {
            bool blnOk = false;
            int intCpt;

            int intMax = 0;

            bool blnConseqPossible = true;

            string strTexte = string.Empty;
            this._blnCouperEnCours = true;

            // ------- SELECTION VALIDE POUR LA COPIE
            if (this._NodeColMarked is null || this._NodeColMarked.Count == 0)
                return false;

            intMax = this._NodeColMarked.Count;

            return true;
        }

        /// <summary>
        /// Returns false when nothing is marked or as soon as one marked task is started
        /// (Commencer). Otherwise the verdict comes from Controle_Meme_subdivision on the distinct
        /// tasks that were found. Nodes whose task cannot be built by Factory are skipped.
        /// </summary>
        private bool f_nodes_fusionner_possible()
        {
            var listeTaches = new System.Collections.Generic.List<claAppGestionTache>();
            claAppGestionTache oTache = null;

            // ------- SELECTION VALIDE POUR LA COPIE
            if (this._NodeColMarked is null || this._NodeColMarked.Count == 0)
            {
                return false;
            }

            // On récupère la liste déjà existante de tâche ayant des relations de parenté
            // et on test.
            foreach (NETRONIC.XGantt.VcNode oNode in this._NodeColMarked)
            {
                if (claAppGestionTache.Factory(ref this._oPlanning, Conversions.ToLong(oNode.ID), ref oTache, true))
                {
                    if (oTache.Commencer)
                        return false;

                    // Skips a task that is already in the list, so each task reaches the
                    // subdivision control only once.
                    if (!listeTaches.Contains(oTache))
                        listeTaches.Add(oTache);
                }
            }

            return claControleurSubdivision.Controle_Meme_subdivision(ref listeTaches);
        }

        /// <summary>
        /// Returns true when a loaded incoming or outgoing link of a marked task has its other end
        /// among the marked tasks. Like the link check above, it sets _blnCouperEnCours as it
        /// starts.
        /// </summary>
        public bool f_Nodes_Liens_Selection_Existe()
        {
            NETRONIC.XGantt.VcNode oNode1;
            bool blnOk = false;
            int intCpt;

            int intMax = 0;

            bool blnConseqPossible = true;
            claAppGestionTache oTacheFin = null;
            claAppGestionTache oTacheDebut = null;
            var tachesDebutOuFin = new System.Collections.Generic.List<long>();

            this._blnCouperEnCours = true;

            // ------- SELECTION VALIDE POUR LA COPIE
            if (this._NodeColMarked is null || this._NodeColMarked.Count == 0)
            {
                return false;
            }

            intMax = this._NodeColMarked.Count;

            // Seulement pour plusieurs sélections.
            if (this._NodeColMarked.Count >= 2)
            {
                foreach (NETRONIC.XGantt.VcNode oNode1_loopVariable in this._NodeColMarked)
                {
                    oNode1 = oNode1_loopVariable;
                    tachesDebutOuFin.Add(Conversions.ToLong(oNode1.ID));
                }
            }

            // For marked A and B with a link A→B: A has no incoming link to a marked task, but its
            // outgoing link reaches B, so the method returns true.
            foreach (long lngTemp in tachesDebutOuFin)
            {
                // Vérifie les tâches antérieures.
                // Si une de leur descendance est dans la liste
                // C'est gagné !
                if (claAppGestionTache.Factory(ref this._oPlanning, lngTemp, ref oTacheDebut, true))
                {
                    foreach (claAppGestionLien claLink in oTacheDebut.LiensEntrants(false))
                    {
                        // Links whose EstCharger is false are skipped and never count as a match.
                        if (Conversions.ToBoolean(Operators.NotObject(claLink.EstCharger)))
                            continue;

                        if (tachesDebutOuFin.Contains(claLink.Identifiant_Source))
                        {
                            return true;
                        }
                    }

                    // ou Enfin...

                    // Vérifie les tâches postérieures.
                    // Si une de leur ascendance est dans la liste
                    // C'est gagné !
                    foreach (claAppGestionLien claLink in oTacheDebut.LiensSortants(false))
                    {
                        if (Conversions.ToBoolean(Operators.NotObject(claLink.EstCharger)))
                            continue;

                        if (tachesDebutOuFin.Contains(claLink.Identifiant_Destination))
                        {
                            return true;
                        }
                    }
                }
            }

            // Reached when no marked task has a loaded link to another marked task.
            return false;
        }
    }
}
