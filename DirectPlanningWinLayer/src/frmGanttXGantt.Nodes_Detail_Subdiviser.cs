/*
 * Opens the task detail dialog and the subdivision dialog for a Gantt node, then pushes the
 * resulting task edits through the planning automaton and back onto the display.
 * Action_Nodes_Detail opens a history group unless one is already running. It shows frmDetailTache
 * modally and gathers every saved task row into a Collection for
 * IndusTache_AutomatePlanificationCollection. It queues claModifTache markers in ColModifTache so
 * MDI_Mettre_A_Jour_Taches_Modifiees can redraw them. While the dialog is open, two handlers react
 * to its Deplacement events and share the _ElementDetail field as the pending "before" snapshot
 * for history. Action_Node_Subdiviser follows the same pattern of history group, dialog, queued
 * markers, automaton and refresh for the tasks and link deletions recorded by
 * frmDialogSubdivisions.
 */
using System;
using System.Collections.Generic;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer {
    public partial class frmGanttXGantt : global::DirectPlanning.WinLayer.frmMDIRoot {

        /// <summary>
        /// Returns with no effect when p_node is null. The task id comes from data field 0 of the
        /// node. The dialog is shown owned by _frmMain. Work continues after the dialog when the
        /// user confirmed it, or when the user cancelled it but saved tasks while navigating inside
        /// it. Later steps compare the dates read before the dialog with the dates read after it to
        /// decide whether the automaton must run.
        /// </summary>
        public void Action_Nodes_Detail([global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(null)] ref global::NETRONIC.XGantt.VcNode p_node, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(DirectPlanning.eModeSaisie.Modification)] DirectPlanning.eModeSaisie p_ModeSaisie, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(null)] ref global::System.Windows.Forms.Form p_FormParent) {
            global::DirectPlanning.WinLayer.frmDetailTache frm;
            global::NETRONIC.XGantt.VcNode nd_tmp;

            global::DirectPlanning.WinLayer.claModifTache cModif;
            global::System.Data.DataRow oData;
            // Accumulates each task row saved during this call: the edited task, the recalculated
            // next task, carried-over children and parents, and rows saved by navigation. This
            // collection is the only input handed to the planning automaton.
            global::Microsoft.VisualBasic.Collection colTaches = new global::Microsoft.VisualBasic.Collection();

            DirectPlanning.eModeSaisie _modeSaisie;
            string strPrecedCodeAffect;
            global::System.DateTime tDatePrecedDebut;
            global::System.DateTime tDatePrecedFin;
            global::System.DateTime tDateDebutNouv;
            global::System.DateTime tDateFinNouv;
            // blnForceModification makes the automaton run even when start and end are unchanged.
            // blnFinModification requests Repositionne_Affichage and skips the out-of-window scan.
            // blnGroupeEnCours means an outer caller owns the history group, so this method must
            // neither validate nor cancel it.
            bool blnForceModification = false;
            bool blnModificationEntite = false;
            bool blnFinModification = false;
            bool blnGroupeEnCours = false;
            int intValidation;
            List<long> lstTaches;

            object oCodeRessorceMarquee = null;
            global::System.Data.DataRow oRowTache = null;
            claAppGestionTache cTache = null;
            global::System.Windows.Forms.Form frmParent = this._frmMain;

            if ((p_node == null))
                return;
            nd_tmp = p_node;
            // -- frmParent initial
            if ((p_FormParent != null))
                frmParent = p_FormParent;
            // -- On oublie le dernier échec de recherche de distance supplémentire
            this._oPlanning.MsgFindErrorDisplayed = false;
            // ------------------
            // --  Formulaire  --
            // ------------------
            if (this._oPlanning.ModeSaisie == DirectPlanning.eModeSaisie.Consultation)
                _modeSaisie = DirectPlanning.eModeSaisie.Consultation;
            else {
                // A planning in Consultation mode overrides whatever mode the caller asked for, so
                // the dialog then opens read-only.
                _modeSaisie = p_ModeSaisie;
            }

            // --- Gestion historique ---
            // - Dans le cadre d'une modification de plusieurs tâches, il est inutile d'ajouter des points d'historiques à l'intérieur du groupe
            if (this._oPlanning.Historique.Groupe_En_Cours)
                // - Gestion des groupes d'evenements -
                blnGroupeEnCours = true;
            else {
                // The group stores the current selection and the left date of the view. It is
                // closed near the end by Valider_Groupe, or discarded by Annuler_Groupe on the
                // cancel paths.
                lstTaches = GetListeTacheSelectionnee();
                _oPlanning.Historique.Ajouter_Groupe(this._oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2736", "Modification d\'une tâche"), DirectPlanning.eTypeGroupeHistorique.GroupStandard, DirectPlanning.eTypeActionGroupeHistorique.Aucune, GetDateGauche(), ref lstTaches);
            }

            // --------------------
            // -- Historisation --
            // -------------------
            var oHistorique = new claAppHistorique();
            // A second snapshot of the same task kept in a field. frm_DetailTache_Modifiee pushes
            // it to history when the dialog reports a date change. frm_DetailTache_Deplacement
            // replaces it when the dialog moves to another task.
            this._ElementDetail = new claAppHistorique();

            // --------------------
            // -- Formulaire ------
            // --------------------
            var intIdTache = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(nd_tmp.get_DataField(0));
            frm = new DirectPlanning.WinLayer.frmDetailTache(ref this._oBag, ref this._oPlanning);
            // A false result means the dialog could not be set up for this task. The final else
            // then refreshes if asked, disposes the form, cancels the history group if this call
            // owns it, and returns.
            if ((frm.Formulaire_Configurer(_modeSaisie, intIdTache))) {
                // -- Historisation des données initiales du formulaire --
                oData = frm.ClasseGestion.Enregistrement;
                oHistorique.Initialiser(DirectPlanning.eTypeActionModification.Modification, DirectPlanning.eTypeElementModification.Tache, ref oData);
                // The "before" state of the task joins the open history group. If the history
                // rejects it, the snapshot is disposed here, because nothing else holds it.
                if (!this._oPlanning.Historique.Ajouter_Element(ref oHistorique)) {
                    oHistorique.Dispose();
                    oHistorique = null;
                }
                oData = frm.ClasseGestion.Enregistrement;
                this._ElementDetail.Initialiser(DirectPlanning.eTypeActionModification.Modification, DirectPlanning.eTypeElementModification.Tache, ref oData);

                // -- On sauvegarde ressource et dates --
                strPrecedCodeAffect = frm.ClasseGestion.Code_Ressource;
                tDatePrecedDebut = frm.ClasseGestion.Date_Debut_Tache;
                tDatePrecedFin = frm.ClasseGestion.Date_Fin_Tache;

                // Subscribed before ShowDialog so that navigation and date edits made inside the
                // modal dialog update the Gantt live. Both later paths that dispose this form
                // remove these handlers first.
                frm.Deplacement += new global::DirectPlanning.WinLayer.frmDetailTache.DeplacementEventHandler(this.frm_DetailTache_Deplacement);
                frm.Deplacement_Tache_Modifiee += new global::DirectPlanning.WinLayer.frmDetailTache.Deplacement_Tache_ModifieeEventHandler(this.frm_DetailTache_Modifiee);
                // --------------------
                // -- Saisie ----------
                // --------------------
                if ((frm.ShowDialog(this._frmMain) == global::System.Windows.Forms.DialogResult.OK)) {
                    // The edited row goes into the automaton input, and a full-modification marker
                    // is queued for redrawing it.
                    colTaches.Add(frm.ClasseGestion.Enregistrement, null, null, null);
                    // -- La tache a été modifiée --
                    cModif = new claModifTache(frm.ClasseGestion.Enregistrement.ID_TACHE);
                    cModif.ModifierTout();
                    _oPlanning.ColModifTache.Add(ref cModif);

                    // -- On marque les autres taches affichees au niveau des bases de données
                    //     s'il y a une demande de marquage d'alertes sur la portee des liens
                    if ((frm.ClasseGestion.ColGestionMarqueurs.tab_Taches_Portee != null)) {
                        dsTache1.TACHERow[] tabTaches = frm.ClasseGestion.ColGestionMarqueurs.tab_Taches_Portee;
                        foreach (dsTache1.TACHERow row in tabTaches)
                            if ((row.RowState != global::System.Data.DataRowState.Deleted)) {
                                cModif = new claModifTache(row.ID_TACHE);
                                cModif.ModifMarqueur = true;
                                _oPlanning.ColModifTache.Add(ref cModif);
                            }
                    }

                    // -- On revalide modifs en cours avant last check --
                    blnForceModification = frm.Donnees_Modifiees;
                    // Valider receives -1 by ref before each call, as at every other validation in
                    // this file. A successful validation that leaves the record modified also
                    // forces the automaton, on top of Donnees_Modifiees.
                    intValidation = -1;
                    if ((frm.ClasseGestion.Valider(ref intValidation))) {
                        if ((frm.ClasseGestion.EstModifie))
                            blnForceModification = true;
                        frm.ClasseGestion.Enregistrer();
                    }

                    // -- On repositionne les taches véhiculées par le d&p (seulement en aide à la planif) --
                    //    Ne repositionne pas les tâches en cas de changement de ressource et de date.
                    if (((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strPrecedCodeAffect, frm.ClasseGestion.Code_Ressource, true) != 0) || (System.DateTime.Compare(tDatePrecedDebut, frm.ClasseGestion.Date_Debut_Tache) != 0)))
                        blnFinModification = true;

                    // -- Gestion ressource marquée --
                    if ((oRowTache == null)) {
                        oRowTache = frm.ClasseGestion.Enregistrement;
                        oCodeRessorceMarquee = frm.ClasseGestion.Code_Ressource;
                    } else {
                        oRowTache = null;
                        if (global::Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(oCodeRessorceMarquee, frm.ClasseGestion.Code_Ressource, true))
                            oCodeRessorceMarquee = null;
                    }

                    // -- Recalcul réglage tâche suivante --
                    claAppGestionTache cTach = frm.ClasseGestion.GetTacheSuivante();
                    if ((cTach != null) && cTach.EstCharger) {
                        var oHistoriqueSuivante = new claAppHistorique();
                        oData = cTach.Enregistrement;
                        oHistoriqueSuivante.Initialiser(DirectPlanning.eTypeActionModification.Modification, DirectPlanning.eTypeElementModification.Tache, ref oData);
                        // The trace lines are written only when claGlobalInfo.ModeTrace is on; the
                        // recalculation below runs either way.
                        if (claGlobalInfo.ModeTrace) {
                            this._oBag.AjouterTrace("Lancement du recalcul du temps de réglage sur la tâche : " + cTach.Identifiant, 0);
                            this._oBag.AjouterTrace("Pas de forcage, pas de méthode de calcul choisie (-1), Identifiant de la tâche précédente : " + frm.ClasseGestion.Identifiant, 0);
                        }
                        cTach.Calcul_Temps_Reglage_Prevu(false, -1, frm.ClasseGestion.Identifiant);
                        intValidation = -1;
                        if (cTach.Valider(ref intValidation)) {
                            cTach.Enregistrer();
                            colTaches.Add(cTach.Enregistrement, null, null, null);
                            // -- La tache a été modifiée --
                            cModif = new claModifTache((int)(cTach.Identifiant));
                            cModif.ModifierTout();
                            _oPlanning.ColModifTache.Add(ref cModif);

                            // -- Gestion historique --
                            if (!_oPlanning.Historique.Ajouter_Element(ref oHistoriqueSuivante)) {
                                oHistoriqueSuivante.Dispose();
                                oHistoriqueSuivante = null;
                            }
                        } else
                            cTach.Annuler();
                    }

                    // -- Rafraichissement des marqueurs --
                    claAppGestionTache cT = frm.ClasseGestion;
                    // Xgantt_AfficherDatesLimites takes its argument by ref, so the management
                    // object is first copied into a local.
                    Xgantt_AfficherDatesLimites(ref cT);

                    // -- Desactivation du filtrage --
                    this._frmMain.Action_Desactiver_Filtrage();
                } else {
                    // -- Cas d'annulation de l'affichage --
                    if (frm.Actualise_Affichage && frm.ClasseGestion.EstCharger)
                        Formulaire_Actualise_Affichage_Tache((int)frm.ClasseGestion.Identifiant, frm.Actualise_Raison, frm.Actualise_Reference);

                    // When the user saved other tasks by navigating inside the dialog, a cancel
                    // does not discard the work. Execution falls through so those saves are
                    // planned and historized. Otherwise this path unsubscribes, disposes the form,
                    // cancels the group only if this call owns it, restores focus and returns.
                    if (!frm.Modification_Par_Navigation) {
                        frm.Deplacement -= new global::DirectPlanning.WinLayer.frmDetailTache.DeplacementEventHandler(this.frm_DetailTache_Deplacement);
                        frm.Deplacement_Tache_Modifiee -= new global::DirectPlanning.WinLayer.frmDetailTache.Deplacement_Tache_ModifieeEventHandler(this.frm_DetailTache_Modifiee);
                        frm.Close();
                        frm.Dispose();
                        frm = null;
                        if (!blnGroupeEnCours)
                            this._oPlanning.Historique.Annuler_Groupe();
                        this._frmMain.Focus();
                        this.Gantt.Focus();
                        return;
                    }
                    // -- Sinon on poursuit, afin de gérer les éventuels enregistrements faits par la navigation --
                }

            } else {
                // -- Cas d'annulation de l'affichage --
                if (frm.Actualise_Affichage && frm.ClasseGestion.EstCharger)
                    Formulaire_Actualise_Affichage_Tache((int)frm.ClasseGestion.Identifiant, frm.Actualise_Raison, frm.Actualise_Reference);
                frm.Dispose();
                frm = null;
                if (!blnGroupeEnCours)
                    this._oPlanning.Historique.Annuler_Groupe();
                this._frmMain.Focus();
                this.Gantt.Focus();
                return;
            }

            // ----------------------
            // -- Après  saisie  ----
            // ----------------------
            // -- Si modifications via l'affichage multiple, reprise des taches dans la collection --
            if (frm.Modification_Par_Navigation) {
                blnForceModification = true;
                foreach (var lngIdTache in frm.ColModificationNavigation) {
                    var row = this._oPlanning.dsTache.TACHE.FindByID_TACHE((int)lngIdTache);
                    if (row != null)
                        colTaches.Add(row, null, null, null);
                }
                // -- Reprise des points d'historiques --
                if ((frm.HistoriqueNavigation != null)) {
                    claAppHistorique oHistoriqueNavigation = frm.HistoriqueNavigation;
                    this._oPlanning.Historique.Ajouter_Element(ref oHistoriqueNavigation);
                }
            }

            // -- Deplacement du filtre de planning --
            blnModificationEntite = frm.Modification_Entite;

            // -- Actualisation de l'affichage --
            if (frm.Actualise_Affichage && frm.ClasseGestion.EstCharger)
                Formulaire_Actualise_Affichage_Tache((int)frm.ClasseGestion.Identifiant, frm.Actualise_Raison, frm.Actualise_Reference);

            // -- On recalcul les réglages des tâches précédentes (aide à la planif seulement) --
            if (this._oPlanning.SysRegistre.Mode_Aide_Planification && frm.ClasseGestion.EstCharger) {
                List<claAppGestionTache> oListTaches = new List<claAppGestionTache>();
                if ((System.DateTime.Compare(tDatePrecedFin, frm.ClasseGestion.Date_Fin_Tache) != 0)) {
                    lstTaches = null;
                    // lstTaches is reset to null before each Reporter call, which fills it through
                    // the ref argument. The -1 and DateTime.MinValue are passed unchanged to the
                    // carry-over routine.
                    oListTaches = frm.ClasseGestion.Reporter_Enfants(false, ref lstTaches, ( - 1), System.DateTime.MinValue);
                    if (oListTaches != null) {
                        foreach (claAppGestionTache cTach in oListTaches) {
                            intValidation = -1;
                            if (cTach.Valider(ref intValidation))  {
                                cModif = new claModifTache((int)cTach.Identifiant);
                                cModif.ModifierTout();
                                _oPlanning.ColModifTache.Add(ref cModif);
                                colTaches.Add(cTach.Enregistrement, null, null, null);
                                cTach.EnregistrerFull(true);
                                cTach.Decharger();
                            }
                        }
                    }
                }
                if ((System.DateTime.Compare(tDatePrecedDebut, frm.ClasseGestion.Date_Debut_Tache) > 0)) {
                    lstTaches = null;
                    oListTaches = frm.ClasseGestion.Reporter_Parents(false, ref lstTaches, ( - 1), System.DateTime.MinValue, false);
                    if (oListTaches != null) {
                        foreach (claAppGestionTache cTach in oListTaches) {
                            intValidation = -1;
                            if (cTach.Valider(ref intValidation)) {
                                cModif = new claModifTache((int)cTach.Identifiant);
                                cModif.ModifierTout();
                                _oPlanning.ColModifTache.Add(ref cModif);
                                colTaches.Add(cTach.Enregistrement, null, null, null);
                                cTach.EnregistrerFull(true);
                                cTach.Decharger();
                            }
                        }
                    }
                }
            }

            // The edited task is validated and saved once more after the carry-overs. Its final
            // dates are read only afterwards, so the comparison below sees the stored values.
            intValidation = -1;
            if (frm.ClasseGestion.Valider(ref intValidation))
                frm.ClasseGestion.Enregistrer();

            tDateDebutNouv = frm.ClasseGestion.Date_Debut_Tache;
            tDateFinNouv = frm.ClasseGestion.Date_Fin_Tache;

            frm.Deplacement -= new global::DirectPlanning.WinLayer.frmDetailTache.DeplacementEventHandler(this.frm_DetailTache_Deplacement);
            frm.Deplacement_Tache_Modifiee -= new global::DirectPlanning.WinLayer.frmDetailTache.Deplacement_Tache_ModifieeEventHandler(this.frm_DetailTache_Modifiee);
            frm.Dispose();
            frm = null;

            // -- Validation des modifications -- 
            // -- Historisation modifs automatiques --
            // -- Mise à jour alertes --
            // -- Activation des taches sur date courante --
            // -- On ne recalcul jamais les verrouillées

            // -- Si grille prévue pour recalculer (modif de raison ou date/heure début/fin, on valide) --
            if (((!blnForceModification) && (System.DateTime.Compare(tDatePrecedDebut, tDateDebutNouv) == 0)) && (System.DateTime.Compare(tDatePrecedFin, tDateFinNouv) == 0))
                // -- Aucune action necessaire, il faudra redessiner simplement les taches --
                ;
            else {
                try {
                    // Runs the automaton once over every gathered row, with automatic alert
                    // update, automatic history and automatic activation, and the locked-task
                    // check set to Non.
                    this._oPlanning.IndusTache_AutomatePlanificationCollection(ref colTaches, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.AUTOMATIQUE, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.AUTOMATIQUE, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Automatique, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
                } catch (global::CalreVo.Kernel.claException ex) {
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    global::CalreVo.Kernel.claException ex2 = ex;
                    _ = global::System.Windows.Forms.MessageBox.Show(ex2.Message, "DirectPlanning : " + this._oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#0184", "Erreur"), global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand);
                    this._oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    this._frmMain.Configuration_Menu_Planification();
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
                // Runs whether the automaton succeeded or failed, so the ordering is invalidated
                // either way.
                this._frmMain.Planning_rendreInvalideOrdonnancement();
            }

            // -- Actualisation des taches modifiées --
            this._frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            // -- Re-Calcul dates des resultats de recherche --
            this._frmMain.MDI_Actualise_Recherche();

            // -- Rafraichisseement, recherche de liens exterieurs a la fenetre 
            // -- Arret a la premiere tache hors fenetre
            if (!blnFinModification) {
                // Only the marked node whose ID equals p_node's ID (ignoring case) is examined. It
                // sets blnFinModification if the task's start or its minimum-start constraint lies
                // after the right edge of the view. It also sets it if the start lies before the
                // left edge, or if the constraint differs from the fixed tick value and lies
                // before the left edge. The loop breaks at the first hit. A failed Factory load
                // leaves the flag unchanged.
                foreach (global::NETRONIC.XGantt.VcNode nd in this._NodeColMarked) {
                    // -- Verif unicité du node --
                    if (((p_node != null) && (global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(nd.ID, p_node.ID, true) != 0)))
                        continue;
                    // -- Chargement de la tache affichee --
                    oHistorique = new claAppHistorique();
                    // intIdTache is overwritten here with the scanned node's id, and that value is
                    // what f_Ajoute_Projection_Xgantt receives below.
                    intIdTache = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(nd.get_DataField(0));
                    if (claAppGestionTache.Factory(ref this._oPlanning, intIdTache, ref cTache, true))
                        if (((DateTime.Compare(cTache.Date_Debut_Tache, GetDateDroite()) > 0) || (DateTime.Compare(cTache.GetDateContrainte(DirectPlanning.eTypeContrainte.DATEBUTMINI, -1), GetDateDroite()) > 0)))
                            blnFinModification = true;
                        else if (((DateTime.Compare(cTache.Date_Debut_Tache, GetDateGauche()) < 0) || ((DateTime.Compare(cTache.GetDateContrainte(DirectPlanning.eTypeContrainte.DATEBUTMINI, -1), new System.DateTime(599265216000000000L)) != 0) && (DateTime.Compare(cTache.GetDateContrainte(DirectPlanning.eTypeContrainte.DATEBUTMINI, -1), GetDateGauche()) < 0))))
                            blnFinModification = true;
                    if (blnFinModification)
                        break;
                }
            }

            // -- Re-Affichage des liens --
            f_Ajoute_Projection_Xgantt(( long)intIdTache);

            // -- Reaffichage en cas de dépassement de bornes --
            if (blnFinModification)
                Repositionne_Affichage();

            // -- Mise à jour affichage entité --
            this._oBag.Progression.ModifierProgression1(80, this._oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2737", "Actualisation des entités"));
            // The entity data is refreshed only when the dialog reported an entity change. The
            // progress bar moves to 80 and then 90 around this step either way.
            if (blnModificationEntite) {
                this._frmMain.MDI_Raffraichir_Donnees("ENTITE");
            }
            this._oBag.Progression.ModifierProgression1(90, this._oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2081", "Finalisation"));

            // -- Historisation des modifications --
            if (!blnGroupeEnCours) {
                // The group is validated only by the call that opened it; a nested call leaves
                // that to its owner.
                lstTaches = GetListeTacheSelectionnee();
                this._oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref lstTaches);
            }
            // -- Fin de la planification --
            this._frmMain.Configuration_Menu_Rapide();

            // Ends any move in progress on the drag control once the edit is complete.
            if ((this._octrlDeplacement != null))
                this._octrlDeplacement.Genere_Fin_Deplacement();

            // -- On affiche les liens --
            if (this._blnAfficheLienMultiple) {
                lstTaches = GetListeTacheSelectionnee();
                Liens_Afficher_Connexes_Taches(ref lstTaches);
            } else {
                Liens_Afficher_Connexes_Tache(this._NodeCurr);
            }

            this.Gantt.Focus();
        }

        /// <summary>
        /// Raised when the dialog navigates to another task. If that task has a node, the form is
        /// temporarily unfrozen, and the node is selected, repositioned, centred when valid and
        /// redrawn. The form is then refrozen only if it was frozen before. The history snapshot is
        /// then replaced with the dialog's current record, whether or not the node was found.
        /// </summary>
        private void frm_DetailTache_Deplacement(ref object sender, ref DirectPlanning.WinLayer.DeplacementEventArgs e) {
            bool blnGele;
            global::NETRONIC.XGantt.VcNode nd;
            global::System.Data.DataRow oData;

            nd = this._obj_gantt.GetNodeByID(e._lngIdTache);
            if ((nd != null)) {
                // -- Decongelage --
                blnGele = false;
                if (this._blnFormulaire_Geler) {
                    this.Formulaire_Geler_Application(false);
                    blnGele = true;
                }

                // Xgantt_Clic_Tache takes nd by ref and may replace it, hence the second null
                // check before scrolling.
                this.Xgantt_Clic_Tache(ref nd);
                Repositionne_Affichage();
                if (nd != null && global::Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(this.Node_Valide(ref nd)))
                    this._obj_gantt.ScrollToNode(nd, global::NETRONIC.XGantt.VcVerticalAlignment.Center);
                this.Refresh();
                if (blnGele)
                    // -- Regelage --
                    this.Formulaire_Geler_Application(true);
            }
            // The next history point pushed by frm_DetailTache_Modifiee will therefore describe
            // the task now shown, not the one the dialog first opened.
            this._ElementDetail = new claAppHistorique();
            oData = ((DirectPlanning.WinLayer.frmDetailTache)sender).ClasseGestion.Enregistrement;
            this._ElementDetail.Initialiser(DirectPlanning.eTypeActionModification.Modification, DirectPlanning.eTypeElementModification.Tache, ref oData);
        }

        /// <summary>
        /// Raised when a date change is applied from inside the dialog. It pushes the pending
        /// snapshot to history and queues a full modification for the task. It runs the single-task
        /// automaton with the dialog's current resource, then redraws the queued tasks and empties
        /// ColModifTache, so these markers are consumed here rather than by the caller.
        /// </summary>
        private void frm_DetailTache_Modifiee(ref object sender, ref DirectPlanning.WinLayer.DeplacementEventArgs e) {
            DirectPlanning.WinLayer.claModifTache cModif;
            // -- Forcage de l'historisation du point de ddu détail de la tâche -- 
            // -- Gestion historique -- 
            if (!this._oPlanning.Historique.Ajouter_Element(ref this._ElementDetail))
                if ((this._ElementDetail != null)) {
                    this._ElementDetail.Dispose();
                    this._ElementDetail = null;
                }

            // -- On reporte la modification effectuée depuis les dates sur l'affichage --
            cModif = new DirectPlanning.WinLayer.claModifTache(System.Convert.ToInt32(e._lngIdTache));
            cModif.ModifierTout();
            _oPlanning.ColModifTache.Add(ref cModif);

            // -- Activation Auto de la tache --
            bool blnGele = false;
            if (this._blnFormulaire_Geler) {
                this.Formulaire_Geler_Application(false);
                blnGele = true;
            }
            try {
                dsTache1.TACHERow rowTache = ((DirectPlanning.WinLayer.frmDetailTache)sender).ClasseGestion.Enregistrement;
                // Unlike the collection run after the dialog, this call passes activation Non, the
                // locked-task check AUTOMATIQUE and the resource code read from the dialog.
                this._oPlanning.IndusTache_AutomatePlanification(ref rowTache, ((DirectPlanning.WinLayer.frmDetailTache)sender).ClasseGestion.Code_Ressource, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.AUTOMATIQUE, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.AUTOMATIQUE, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.AUTOMATIQUE,false);
            } catch (global::CalreVo.Kernel.claException ex) {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                global::CalreVo.Kernel.claException ex2 = ex;
                // The progress bar is stopped first so it does not remain over the error message.
                if (this._oBag.Progression.Visible) {
                    this._oBag.Progression.Stop();
                }
                _ = global::System.Windows.Forms.MessageBox.Show(this, ex2.Message, "DirectPlanning : " + this._oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#0184", "Erreur"), global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand);
                this._oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                this._frmMain.Configuration_Menu_Planification();
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            // -- Actualisation des taches modifiées --
            Formulaire_Mettre_A_Jour_Taches_Modifiees(true);
            // -- Plus de modif en cours --
            _oPlanning.ClearColModifTache();

            // -- Affichage des dates limites --
            Repositionne_Affichage();

            // -- On repositionne a l'affichage --
            var nd = this._obj_gantt.GetNodeByID(e._lngIdTache);
            if (nd != null && global::Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(this.Node_Valide(ref nd)))
                this._obj_gantt.ScrollToNode(nd, global::NETRONIC.XGantt.VcVerticalAlignment.Center);
            this.Refresh();
            if (blnGele)
                // -- Regelage --
                this.Formulaire_Geler_Application(true);
        }

        /// <summary>
        /// Takes the task id from p_node.ID, or from _NodeCurr.ID when p_node is null, not from
        /// data field 0. An id of 0 returns with the cursor restored. The dialog's result is not
        /// read; what gets applied depends only on the tasks and link deletions the dialog
        /// recorded.
        /// </summary>
        public void Action_Node_Subdiviser(DirectPlanning.eTypeSubdivision p_Type, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(null)] ref global::NETRONIC.XGantt.VcNode p_node, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(null)] ref global::System.Windows.Forms.Form p_FormParent) {
            var frm = new global::DirectPlanning.WinLayer.frmDialogSubdivisions();
            DirectPlanning.AppLayer.claAppGestionTache cTach = null;
            int lngIdTache = 0;
            var colTaches = new global::Microsoft.VisualBasic.Collection();
            List<long> lstTaches;

            this.Cursor = global::System.Windows.Forms.Cursors.WaitCursor;
            if ((p_node != null))
                lngIdTache = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(p_node.ID);
            else {
                if ((this._NodeCurr != null))
                    lngIdTache = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this._NodeCurr.ID);
            }
            if ((lngIdTache == 0)) {
                this.Cursor = global::System.Windows.Forms.Cursors.Default;
                return;
            }

            // -- Chargement tache mere --
            DirectPlanning.AppLayer.claAppGestionTache.Factory(ref _oPlanning, lngIdTache, ref cTach, true);
            // -- Prep formulaire --
            frm.Formulaire_Initialiser(ref _oBag, ref _oPlanning);
            // -- Chargement affichage --
            var cMode = new DirectPlanning.AppLayer.claAppGestionModeAffichage(ref _oBag, ref _oPlanning);
            cMode.Lecture_Seule = true;
            // A failed read-only load of the active display mode returns before the history group
            // is opened, so no group is left pending.
            if (!cMode.Charger(this._oFormStatus.AffichageActif.Id_Mode_Affichage)) {
                this.Cursor = global::System.Windows.Forms.Cursors.Default;
                return;
            }

            // --- Gestion historique ---
            lstTaches = GetListeTacheSelectionnee();
            this._oPlanning.Historique.Ajouter_Groupe(this._oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2738", "Subdivision d\'une tâche"), DirectPlanning.eTypeGroupeHistorique.GroupStandard, DirectPlanning.eTypeActionGroupeHistorique.Aucune, GetDateGauche(), ref lstTaches);

            // -- Prepa formulaire ---
            frm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Modification, p_Type, ref cTach, ref cMode);
            this.Cursor = global::System.Windows.Forms.Cursors.Default;
            // -- Affichage formulaire --
            frm.ShowDialog(this);

            this.Cursor = global::System.Windows.Forms.Cursors.WaitCursor;
            // -- Application des modifications --
            foreach (DirectPlanning.AppLayer.claAppGestionTache cTachModif in frm.ListeTachesAjoutees.Values) {
                var cModif = new DirectPlanning.WinLayer.claModifTache(System.Convert.ToInt32(cTachModif.Identifiant));
                cModif.ModifierTout();
                this._oPlanning.ColModifTache.Add(ref cModif);
                colTaches.Add(cTachModif.Enregistrement, null, null, null);
            }

            // -- Suppression de liens --
            foreach (var infoLien in frm.ListeLiensSupprimes) {
                // Each removed link becomes a deletion marker built from the two tuple items, the
                // value 1 and Supprimer.
                var cModifLien = new DirectPlanning.WinLayer.claModifLien(infoLien.Item1, infoLien.Item2, 1, DirectPlanning.eTypeActionModification.Supprimer);
                this._oPlanning.ColModifLiens.Add(cModifLien);
            }

            // -- On repositionne les taches véhiculées par le d&p
            this._oBag.Progression.Titre = this._oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2137", "Application des modifications");
            this._oBag.Progression.ModifierProgression1(0, this._oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2169", "Lissage du planning"));
            // Unlike the detail path, this automaton run is unconditional and uses activation Non.
            // On claException the cursor switches to default for the message box and back to wait,
            // then planning aid and calage are disabled.
            try {
                this._oPlanning.IndusTache_AutomatePlanificationCollection(ref colTaches, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.AUTOMATIQUE, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.AUTOMATIQUE, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
            } catch (global::CalreVo.Kernel.claException ex) {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                global::CalreVo.Kernel.claException ex2 = ex;
                this.Cursor = global::System.Windows.Forms.Cursors.Default;
                _ = global::System.Windows.Forms.MessageBox.Show(this, ex2.Message, "DirectPlanning : " + this._oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#0184", "Erreur"), global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand);
                this.Cursor = global::System.Windows.Forms.Cursors.WaitCursor;
                this._oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                this._frmMain.Configuration_Menu_Planification();
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            // The ordering is invalidated whether or not the automaton threw.
            this._frmMain.Planning_rendreInvalideOrdonnancement();

            this._oBag.Progression.ModifierProgression1(50, this._oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2170", "Actualisation des tâches"));
            this._frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            // -- Actualiser affichage formulaire --
            if ((this._frmRessource != null) && !this._frmRessource.IsDisposed) {
                lstTaches = GetListeTacheSelectionnee();
                _frmRessource.Actualise_Grilles(ref lstTaches);
            }

            // -- On affiche les liens --
            Liens_Afficher_Connexes_Tache(_NodeCurr);

            // -- Fin gestion historique --
            lstTaches = GetListeTacheSelectionnee();
            // Always validates the group, since this method always opens its own.
            _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref lstTaches);

            // -- Fin de la planification --
            this._frmMain.Configuration_Menu_Rapide();
            this._frmMain.Configuration_Menu_Fichier();

            // The dialog is disposed only here, after its lists have been read, and the default
            // cursor is restored last.
            frm.Dispose();
            this.Cursor = global::System.Windows.Forms.Cursors.Default;
        }
    }
}
