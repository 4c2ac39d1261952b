/*
 * Opens the task detail dialog for the main planning window, records the edit as one undo group,
 * and then spreads its effects to other tasks. Tasks touched by the edit are flagged in the
 * planning's modified-task collection and gathered in a list. The next task's setup time is
 * recalculated, and in planning-aid mode children and parents are pushed. The planning automaton
 * then runs on the list before the Gantt view is refreshed. The two dialog event handlers share
 * the _ElementDetail field with Nodes_Detail to record navigated edits in the same open group. The
 * other members forward IMainWindow calls, open the resource ordering window at its saved
 * placement, and show the planning-dates dialog.
 */
using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;
using VelneTro;
using LiveCharts;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalreVo.Kernel;
using CalreVo.Tools;
using CalreVo.Controls;
using static CalreVo.Controls.SystemTools;
using System.Globalization;

namespace DirectPlanning.WinLayer
{
    public partial class frmMain : System.Windows.Forms.RibbonForm,VelneTro.IMainWindow
    {
        //*******************************************************************
        // Implémentation des interfaces 
        //*******************************************************************

        public void Nodes_Detail(
            long p_idTache,
            [Optional, DefaultParameterValue(eModeSaisie.Modification)]
            eModeSaisie p_ModeSaisie,
            [Optional]
            ref Form p_FormParent)
        {
            // These two flags drive the end of the method: bModifOrdoPlanif, together with the
            // date snapshots, decides whether the planning automaton runs, and Deplace_tache
            // decides whether the Gantt view is repositioned.
            bool bModifOrdoPlanif = false;
            bool Deplace_tache = false;
            bool bModifEntite = false;
            string strCodeRessourceCourant = string.Empty;
            dsTache1.TACHERow colAppTacheTampon = null;
            claAppGestionTache oTache = null;
            claModifTache oModif;
            // Rows collected here are passed together to
            // IndusTache_AutomatePlanificationCollection: the edited task, a recalculated next
            // task, navigated tasks and pushed children or parents.
            List<dsTache1.TACHERow> listeTaches = new List<dsTache1.TACHERow>();
            // Resource code and dates taken before the dialog opens; they are later compared with
            // the values after it closes to detect a move and to choose which neighbours to push.
            string strCodeRessourceTampon;
            DateTime dtDateDebutTampon;
            DateTime dtDateFinTampon;

            this._oPlanning.MsgFindErrorDisplayed = false;

            eModeSaisie eModeSaisieDetail;
            // A planning opened in Consultation forces the dialog into Consultation whatever the
            // caller asked; for example, Modification requested on a Consultation planning still
            // opens read-only.
            if (this._oPlanning.ModeSaisie == eModeSaisie.Consultation)
            {
                eModeSaisieDetail = eModeSaisie.Consultation;
            }
            else
            {
                eModeSaisieDetail = p_ModeSaisie;
            }

            // Opens one undo group for the whole edit; every element added below lands in it until
            // Valider_Groupe near the end or on the cancel path closes it, and Annuler_Groupe
            // drops it when the form cannot be configured.
            this._oPlanning.Historique.Ajouter_Groupe(
                this._oBag.Local.GetText(Asy.Id_Res, "_#2736", "Modification d'une tâche", new string[] { }), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, this._frmGantt.GetDateGauche(), this._frmGantt.GetListeTacheSelectionnee());

            // Modification de la tâche par saisie dans la fenêtre
            claAppHistorique oElementHistorique = new claAppHistorique();
            // Field shared with frm_DetailTache_Modifiee, which adds it to the history when the
            // dialog reports a change, and with frm_DetailTache_Deplacement, which replaces it
            // when the dialog moves to another task.
            this._ElementDetail = new claAppHistorique();

            long idTache = p_idTache;
            frmDetailTache oFrm = new frmDetailTache(this._oBag, this._oPlanning);
            // When configuration fails, the other branch discards the open history group with
            // Annuler_Groupe and returns without saving or planning anything.
            if (oFrm.Formulaire_Configurer(eModeSaisieDetail, idTache))
            {

                oElementHistorique.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, oFrm.ClasseGestion.Enregistrement);
                // On success the history takes the element; when rejected it is disposed here and
                // the reference is cleared.
                if (!this._oPlanning.Historique.Ajouter_Element(oElementHistorique))
                {
                    oElementHistorique.Dispose();
                    oElementHistorique = null;
                }

                // A separate element for the same record, kept in the field for the event
                // handlers, so the element already added to the history is not touched by them.
                this._ElementDetail.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, oFrm.ClasseGestion.Enregistrement);

                // The resource is compared culture-aware after the dialog closes; the start and
                // end dates are compared with != and used to pick the neighbours to push.
                strCodeRessourceTampon = oFrm.ClasseGestion.Code_Ressource;
                dtDateDebutTampon = oFrm.ClasseGestion.Date_Debut_Tache;
                dtDateFinTampon = oFrm.ClasseGestion.Date_Fin_Tache;
                // Subscribed before ShowDialog because the modal dialog raises these events while
                // open; every later path that leaves with the dialog still alive unsubscribes
                // before disposing it.
                oFrm.Deplacement += this.frm_DetailTache_Deplacement;
                oFrm.Deplacement_Tache_Modifiee += this.frm_DetailTache_Modifiee;

                // Affiche le formulaire
                if (oFrm.ShowDialog(this) == DialogResult.OK)
                {
                    // Ajoute la tâche en modification au cas où elle ne figurerait pas dans les 
                    // taches modifiées au niveau des tâches de contrainte
                    listeTaches.Add(oFrm.ClasseGestion.Enregistrement);

                    // Ajoute la tâche à la colMoidf pour l'execution du controle des marqueurs
                    oModif = new claModifTache(oFrm.ClasseGestion.Enregistrement.ID_TACHE);
                    // ModifierTout flags every aspect of the edited task, whereas tasks in the
                    // markers' scope below are flagged for markers only.
                    oModif.ModifierTout();
                    this._oPlanning.ColModifTache.Add(oModif);

                    // Ajoute les tâche de portée des marqueurs
                    if (oFrm.ClasseGestion.ColGestionMarqueurs.tab_Taches_Portee != null)
                    {
                        // Deleted rows are skipped because reading a column of a deleted DataRow
                        // through its current version throws.
                        foreach (dsTache1.TACHERow row in oFrm.ClasseGestion.ColGestionMarqueurs.tab_Taches_Portee)
                        {
                            if (row.RowState != DataRowState.Deleted)
                            {
                                oModif = new claModifTache(row.ID_TACHE);
                                oModif.ModifMarqueur = true;
                                this._oPlanning.ColModifTache.Add(oModif);
                            }
                        }
                    }

                    // Seeded from the dialog; Valider and EstModifie can only raise it to true,
                    // never clear it.
                    bModifOrdoPlanif = oFrm.Donnees_Modifiees;

                    int Ret = -1;
                    // The edited task is saved only when validation succeeds; Ret receives the
                    // validation code but is not examined here.
                    if (oFrm.ClasseGestion.Valider(ref Ret))
                    {
                        if (oFrm.ClasseGestion.EstModifie)
                        {
                            bModifOrdoPlanif = true;
                        }
                        oFrm.ClasseGestion.Enregistrer();
                    }

                    // The resource is compared ignoring case, kana type and width, with null read
                    // as empty, so "abc" to "ABC" is not a move; only the start date counts, so a
                    // change to the end date alone leaves Deplace_tache false.
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(strCodeRessourceTampon ?? "", oFrm.ClasseGestion.Code_Ressource ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0 || (dtDateDebutTampon != oFrm.ClasseGestion.Date_Debut_Tache))
                    {
                        Deplace_tache = true;
                    }


                    // colAppTacheTampon is declared null at the top of the method and not set
                    // before this test.
                    if (colAppTacheTampon == null)
                    {
                        colAppTacheTampon = oFrm.ClasseGestion.Enregistrement;
                        strCodeRessourceCourant = oFrm.ClasseGestion.Code_Ressource;
                    }
                    else
                    {
                        colAppTacheTampon = null;
                        if (strCodeRessourceCourant != oFrm.ClasseGestion.Code_Ressource)
                        {
                            strCodeRessourceCourant = null;
                        }
                    }

                    // The following task's planned setup time may depend on its predecessor, so it
                    // is recalculated with no forcing, method -1 and the edited task's identifier
                    // as the previous task.
                    claAppGestionTache oTacheSuiv = oFrm.ClasseGestion.GetTacheSuivante();
                    if (oTacheSuiv != null)
                    {
                        if (oTacheSuiv.EstCharger)
                        {
                            // The history element is initialised from the next task's record
                            // before the recalculation changes it.
                            claAppHistorique oElemTampon = new claAppHistorique();
                            oElemTampon.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, oTacheSuiv.Enregistrement);

                            if (claGlobalInfo.ModeTrace)
                            {
                                this._oBag.AjouterTrace("Lancement du recalcul du temps de réglage sur la tâche : " + oTacheSuiv.Identifiant.ToString(), 0);
                                this._oBag.AjouterTrace("Pas de forcage, pas de méthode de calcul choisie (-1), Identifiant de la tâche précédente : " + oFrm.ClasseGestion.Identifiant.ToString(), 0);
                            }

                            oTacheSuiv.Calcul_Temps_Reglage_Prevu(false, -1, oFrm.ClasseGestion.Identifiant);

                            int retSuiv = -1;
                            // When valid, the next task is saved, joins the planning list, is
                            // flagged as fully modified and gets its history element; otherwise
                            // Annuler rolls it back and the element is not added to the history.
                            if (oTacheSuiv.Valider(ref retSuiv))
                            {
                                oTacheSuiv.Enregistrer();
                                listeTaches.Add(oTacheSuiv.Enregistrement);
                                claModifTache oModifTemp = new claModifTache(oTacheSuiv.Identifiant);
                                oModifTemp.ModifierTout();
                                this._oPlanning.ColModifTache.Add(oModifTemp);
                                if (!this._oPlanning.Historique.Ajouter_Element(oElemTampon))
                                {
                                    oElemTampon.Dispose();
                                    oElemTampon = null;
                                }
                            }
                            else
                            {
                                oTacheSuiv.Annuler();
                            }
                        }
                    }

                    claAppGestionTache oTacheTmp = oFrm.ClasseGestion;
                    this._frmGantt.Xgantt_AfficherDatesLimites(oTacheTmp);
                    this.DesactiverFiltrage();
                }
                else
                {
                    // Cancel path: the dialog may still ask for a display refresh of its task,
                    // using the reason and reference it provides.
                    if (oFrm.Actualise_Affichage && oFrm.ClasseGestion.EstCharger)
                    {
                        this._frmGantt.Formulaire_Actualise_Affichage_Tache((int)oFrm.ClasseGestion.Identifiant, oFrm.Actualise_Raison, oFrm.Actualise_Reference);
                    }

                    // Without edits made by navigation the cancel is final: unsubscribe, close,
                    // dispose, and commit the group, which can still hold elements the event
                    // handlers added while the dialog was open. With navigation edits the method
                    // falls through to the common post-processing below.
                    if (!oFrm.Modification_Par_Navigation)
                    {
                        oFrm.Deplacement -= this.frm_DetailTache_Deplacement;
                        oFrm.Deplacement_Tache_Modifiee -= this.frm_DetailTache_Modifiee;
                        oFrm.Close();
                        oFrm.Dispose();
                        oFrm = null;
                        this._oPlanning.Historique.Valider_Groupe(this._frmGantt.GetDateGauche(), this._frmGantt.GetListeTacheSelectionnee());
                        this.Focus();
                        this._frmGantt.setFocus();
                        return;
                    }
                }
            }
            else
            {
                if (oFrm.Actualise_Affichage && oFrm.ClasseGestion.EstCharger)
                {
                    this._frmGantt.Formulaire_Actualise_Affichage_Tache((int)oFrm.ClasseGestion.Identifiant, oFrm.Actualise_Raison, oFrm.Actualise_Reference);
                }
                this._oPlanning.Historique.Annuler_Groupe();
                oFrm.Dispose();
                oFrm = null;
                this.Focus();
                this._frmGantt.setFocus();
                return;
            }

            // Navigation edits force the planning run; each navigated identifier found in the task
            // table is added to the list, and unknown identifiers are skipped.
            if (oFrm.Modification_Par_Navigation)
            {
                bModifOrdoPlanif = true;
                foreach (long val in oFrm.ColModificationNavigation)
                {
                    dsTache1.TACHERow tmp = this._oPlanning.dsTache.TACHE.FindByID_TACHE(val);
                    if (tmp != null)
                    {
                        listeTaches.Add(tmp);
                    }
                }

                if (oFrm.HistoriqueNavigation != null)
                {
                    // The dialog's own navigation history element is appended to the group opened
                    // at the start.
                    this._oPlanning.Historique.Ajouter_Element(oFrm.HistoriqueNavigation);
                }
            }

            // Reached after OK or after a cancel with navigation edits; both paths share the rest
            // of the method.
            bModifEntite = oFrm.Modification_Entite;
            if (oFrm.Actualise_Affichage && oFrm.ClasseGestion.EstCharger)
            {
                this._frmGantt.Formulaire_Actualise_Affichage_Tache((int)oFrm.ClasseGestion.Identifiant, oFrm.Actualise_Raison, oFrm.Actualise_Reference);
            }

            ///Ajout de la ramification de la tache precedente et suivante
            if (this._oPlanning.SysRegistre.Mode_Aide_Planification && oFrm.ClasseGestion.EstCharger)
            {
                List<claAppGestionTache> oGestPost = new List<claAppGestionTache>();

                if (dtDateFinTampon != oFrm.ClasseGestion.Date_Fin_Tache)
                {
                    // Reporter_Enfants returns the affected tasks or null; each one that validates
                    // is flagged, added to the planning list, saved in full and unloaded, and
                    // invalid ones are left unsaved.
                    oGestPost = oFrm.ClasseGestion.Reporter_Enfants(false, null, -1);
                    if (oGestPost != null)
                    {
                        foreach (claAppGestionTache oGestion in oGestPost)
                        {
                            int iRet = -1;
                            if (oGestion.Valider(ref iRet))
                            {
                                ///Ajout de la tache dans la collection
                                oModif = new claModifTache(oGestion.Identifiant);
                                oModif.ModifierTout();
                                this._oPlanning.ColModifTache.Add(oModif);
                                listeTaches.Add(oGestion.Enregistrement);
                                oGestion.EnregistrerFull(true, false);
                                oGestion.Decharger();
                            }
                        }
                    }
                }

                var compareTo = oFrm.ClasseGestion.Date_Debut_Tache;
                if (dtDateDebutTampon > compareTo)
                {
                    // Same handling as for children, applied to the parents returned by
                    // Reporter_Parents.
                    oGestPost = oFrm.ClasseGestion.Reporter_Parents(false, null, -1, default, false);
                    if (oGestPost != null)
                    {
                        foreach (claAppGestionTache oGestion in oGestPost)
                        {
                            int iRet = -1;
                            if (oGestion.Valider(ref iRet))
                            {
                                ///Ajout de la tache dans la collection
                                oModif = new claModifTache(oGestion.Identifiant);
                                oModif.ModifierTout();
                                this._oPlanning.ColModifTache.Add(oModif);
                                listeTaches.Add(oGestion.Enregistrement);
                                oGestion.EnregistrerFull(true, false);
                                oGestion.Decharger();
                            }
                        }
                    }
                }
            }

            // The edited task is validated and saved once more after the pushes, whichever path
            // led here.
            int ret = -1;
            // Valider la fiche "tache"
            if (oFrm.ClasseGestion.Valider(ref ret))
            {
                oFrm.ClasseGestion.Enregistrer();
            }

            // End values are read before the dialog is disposed, since ClasseGestion belongs to
            // it; the handlers are removed for the same reason.
            DateTime dtDateDebutValid = oFrm.ClasseGestion.Date_Debut_Tache;
            DateTime dtDateFinValid = oFrm.ClasseGestion.Date_Fin_Tache;
            oFrm.Deplacement -= this.frm_DetailTache_Deplacement;
            oFrm.Deplacement_Tache_Modifiee -= this.frm_DetailTache_Modifiee;
            oFrm.Dispose();
            oFrm = null;
            // The automaton is skipped only when nothing was flagged and both dates are unchanged;
            // for example, flag false with start still the 10th and end still the 12th skips it,
            // while an end moved to the 13th runs it.
            if (!(bModifOrdoPlanif == false && dtDateDebutTampon == dtDateDebutValid && dtDateFinTampon == dtDateFinValid))
            {

                try
                {
                    this._oPlanning.IndusTache_AutomatePlanificationCollection(listeTaches, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
                } catch (claException oExcept)
                {
                    // On a planning error the progress bar is stopped, the message shown, planning
                    // aid and calage switched off and the planning menu rebuilt; the schedule is
                    // marked invalid whether or not an error occurred.
                    if (this._oBag.Progression.Visible) this._oBag.Progression.Stop();
                    MessageBox.Show(oExcept.Message, "DirectPlanning : " + this._oBag.Local.GetText(Asy.Id_Res, "_#0184", "Erreur", new string[] { } ), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this._oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();

                }
                Planning_rendreInvalideOrdonnancement();
            }

            // Modified tasks and search results are refreshed after planning so they show the
            // recalculated dates.
            this.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            this.MDI_Actualise_Recherche();


            // When the dialog itself did not move the task, the Gantt's current task is checked
            // against the visible window. It is repositioned if its start, or its earliest-start
            // constraint, lies right of GetDateDroite or left of GetDateGauche. On the left side
            // an XGANTT_DATE_NULLE constraint is ignored.
            if (!Deplace_tache)
            {
                oElementHistorique = new claAppHistorique();
                // idTache now follows the Gantt's current task, which can differ from p_idTache
                // after navigation, and the projection below uses it.
                idTache = (int)_frmGantt.Id_TacheCourante;
                if (claAppGestionTache.Factory(_oPlanning, idTache, ref oTache, true))
                {
                    if (oTache.Date_Debut_Tache > _frmGantt.GetDateDroite() || oTache.GetDateContrainte(eTypeContrainte.DebutAuPlusTot) > _frmGantt.GetDateDroite())
                    {
                        Deplace_tache = true;
                    }
                    else if (oTache.Date_Debut_Tache < _frmGantt.GetDateGauche() || (oTache.GetDateContrainte(eTypeContrainte.DebutAuPlusTot) != claGlobalInfo.XGANTT_DATE_NULLE && oTache.GetDateContrainte(eTypeContrainte.DebutAuPlusTot) < _frmGantt.GetDateGauche()))
                    {
                        Deplace_tache = true;
                    }
                }
            }
            this._frmGantt.Ajoute_Projection_Xgantt(idTache);
            if (Deplace_tache)
            {
                this._frmGantt.Repositionne_Affichage();
            }



            // Progress steps at 80 and 90 bracket the entity refresh and the finalisation.
            this._oBag.Progression.ModifierProgression1((short)80, this._oBag.Local.GetText(Asy.Id_Res, "_#2737", "Actualisation des entités", new string[] { }));
            if (bModifEntite)
            {
                // Entity data is reloaded only when the dialog reports an entity change.
                this.MDI_Raffraichir_Donnees("ENTITE");
            }

            this._oBag.Progression.ModifierProgression1((short)90, this._oBag.Local.GetText(Asy.Id_Res, "_#2081", "Finalisation", new string[] { }));

            // Fermer le groupe d'actions d'historique
            this._oPlanning.Historique.Valider_Groupe(this._frmGantt.GetDateGauche(), this._frmGantt.GetListeTacheSelectionnee());
            // The quick menu is rebuilt only after the history group is committed.
            Configuration_Menu_Rapide();

            /// Demande au coontrôleur de deplacement un ré-affichage de la tâche en cours 
            /// de modification au cas où la date de début tâche est modifiée
            if (this._octrlDeplacement != null)
            {
                // When a move controller exists, it is asked to close the move so the edited task
                // is displayed again.
                this._octrlDeplacement.Genere_Fin_Deplacement();
            }

            /// Rétablire les liens
            if (_frmGantt.AfficheLienMutiples) {
                // Links are redrawn for the whole selection in multiple-link mode, otherwise for
                // the single current task.
                _frmGantt.Liens_Afficher_Connexes_Taches(_frmGantt.GetListeTacheSelectionnee());
            } else {
                _frmGantt.Liens_Afficher_Connexes_Tache();
            }
            _frmGantt.setFocus();

        }
      
        /// <summary>
        /// Handles navigation inside the dialog: the Gantt is positioned on the task from the
        /// event, and _ElementDetail is replaced with an element built from the dialog's current
        /// record, so the next change event records history for that task.
        /// </summary>
        private void frm_DetailTache_Deplacement(object sender, DeplacementEventArgs e)
        {
            _frmGantt.Postionne_Deplacement_Tache(e._lngIdTache);
            _ElementDetail = new claAppHistorique();
            _ElementDetail.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, ((frmDetailTache)sender).ClasseGestion.Enregistrement);
        }

        /// <summary>
        /// Each IMainWindow member is implemented explicitly and forwards to a public IMW_ method;
        /// for example, IMainWindow.Refresh calls IMW_Refresh, which calls Form.Refresh. Explicit
        /// implementation is required because Form already has members named Refresh, Location and
        /// Right.
        /// </summary>
        public void IMW_Refresh()
        {
            this.Refresh();
        }

        void VelneTro.IMainWindow.Refresh()
        {
            this.IMW_Refresh();
        }

        public Point IMW_Location()
        {
            return this.Location;
        }

        Point VelneTro.IMainWindow.Location()
        {
            return this.IMW_Location();
        }

        public int IMW_Right()
        {
            return this.Right;
        }

        int VelneTro.IMainWindow.Right()
        {
            return this.IMW_Right();
        }

        //*******************************************************************
        // Gestion de l'évenement de modification de tâches
        //*******************************************************************
        private void frm_DetailTache_Modifiee(object sender, DeplacementEventArgs e)
        {

            // Enregistrement de la tache modifie dans l'historique

            if (!this._oPlanning.Historique.Ajouter_Element(this._ElementDetail))
            {
                // When the history rejects the element it is disposed and the field cleared, and
                // it stays null until frm_DetailTache_Deplacement or the next Nodes_Detail sets
                // it.
                if (this._ElementDetail != null)
                {
                    this._ElementDetail.Dispose();
                    this._ElementDetail = null;
                }
            }
            // Ajout dans le liste des taches modifiées

            claModifTache oModif = new claModifTache(e._lngIdTache);
            // The task named in the event is flagged as fully modified so the Gantt refresh below
            // picks it up.
            oModif.ModifierTout();
            this._oPlanning.ColModifTache.Add(oModif);

            // Called with p_Bln_Gel false and forced interaction checking before planning the
            // single edited task.
            Formulaire_Geler_Application(p_Bln_Gel: false, p_Bln_ForceVerifInteraction: true);
            try
            {
                ///Forcer le calcule de l'ordonnancement et de la planification
                dsTache1.TACHERow editTache = ((frmDetailTache)sender).ClasseGestion.Enregistrement;
                // Plans only the edited row with its resource code; manual activation follows the
                // global setting and locked tasks are checked with the AutPlansiques option.
                _oPlanning.IndusTache_AutomatePlanification(editTache, ((frmDetailTache)sender).ClasseGestion.Code_Ressource, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Suivant_Global, ClaAppPlanning.ePlanif_VerifVerrouillees.AutPlansiques, false);
            } catch (claException oExcept)
            {
                // Same error handling as after the dialog closes in Nodes_Detail, with this form
                // as the message owner.
                if (this._oBag.Progression.Visible) this._oBag.Progression.Stop();
                MessageBox.Show(this, oExcept.Message, "DirectPlanning : " + this._oBag.Local.GetText(Asy.Id_Res, "_#0184", "Erreur", Array.Empty<string>()), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this._oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                this.Configuration_Menu_Planification();
            }


            // Rafraichire l'affichage
            ((VelneTro.frmMDIRoot)_frmGantt).Formulaire_Mettre_A_Jour_Taches_Modifiees(true);
            // The collection is cleared only after the Gantt has refreshed from it, so the next
            // edit starts empty.
            this._oPlanning.ClearColModifTache();
            this._frmGantt.Repositionne_Affichage();
            // The Gantt is repositioned, then scrolled so the edited task is in view.
            this._frmGantt.ScrollToNode(e._lngIdTache);
            this.Refresh();

        }

        /// <summary>
        /// Returns true without showing anything for a Service planning, true after the dates
        /// dialog is confirmed, and false only when it is cancelled.
        /// </summary>
        public bool Action_Afficher_Formulaire_Dates()
        {

            if (this._oPlanning.Type_Planning != DirectPlanning.eTypePlanning.Service)
            {
                // Afficher la boite de dilogue des dates de planification
                frmDialogDatesPlanning oFormulaire = new frmDialogDatesPlanning(this._oBag, this._oPlanning);
                oFormulaire.Formulaire_Configurer();
                if (oFormulaire.ShowDialog(this) == DialogResult.OK)
                {
                    // Bloquer l'application
                    Formulaire_Geler_Application(p_Bln_Gel: true, p_Bln_ForceVerifInteraction: true);

                    this._frmGantt.Actualise_Dates_Planification();
    
                    ((VelneTro.frmMDIRoot)_frmGantt).Formulaire_Mettre_A_Jour_Taches_Modifiees(true);
                    this._oPlanning.ClearColModifTache();

                    // Débloquer l'application
                    Formulaire_Geler_Application(p_Bln_Gel: false, p_Bln_ForceVerifInteraction: true);
                    // Quick and file menus are rebuilt only after the application is unfrozen.
                    Configuration_Menu_Rapide();

                    Configuration_Menu_Fichier();

                    return true;
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Forwarding pair as for Refresh: the explicit interface member calls this public method.
        /// </summary>
        public void IMW_Action_Desactiver_Recherche_et_Liste_Taches()
        {
            this.Action_Desactiver_Recherche_et_Liste_Taches();
        }

        void VelneTro.IMainWindow.Action_Desactiver_Recherche_et_Liste_Taches()
        {
            this.IMW_Action_Desactiver_Recherche_et_Liste_Taches();
        }

        /// <summary>
        /// Forwards to ExisteDansListeEvidence and returns its answer unchanged.
        /// </summary>
        public bool IMW_ExisteDansListeEvidence(long p_idTache)
        {
            return this.ExisteDansListeEvidence(p_idTache);
        }

        bool VelneTro.IMainWindow.ExisteDansListeEvidence(long p_idTache)
        {
            return this.IMW_ExisteDansListeEvidence(p_idTache);
        }



        /// <summary>
        /// Forwards the Gantt form status to Configuration_Menu_Echelle.
        /// </summary>
        public void IMW_Configuration_Menu_Echelle(VelneTro.claGanttFormStatus oFormStatus)
        {
            this.Configuration_Menu_Echelle(oFormStatus);
        }

        void VelneTro.IMainWindow.Configuration_Menu_Echelle(VelneTro.claGanttFormStatus oFormStatus)
        {
            this.IMW_Configuration_Menu_Echelle(oFormStatus);
        }



        /// <summary>
        /// Closes, disposes and clears the resource window when one is open. Any exception from
        /// Close or Dispose is caught and ignored, and then the field keeps its reference.
        /// </summary>
        public void Fermer_Formulaire_Ressource()
        {
            try
            {
                if (this._frmRessource != null && !this._frmRessource.IsDisposed)
                {
                    this._frmRessource.Close();
                    this._frmRessource.Dispose();
                    this._frmRessource = null;
                }
            } catch (Exception)
            {
            }
        }
        /// <summary>
        /// Both resource-window updates do nothing when no open window exists, and pass the current
        /// Gantt selection.
        /// </summary>
        public void Actualise_Grilles_Formulaire_Ressource()
        {
            if (this._frmRessource != null && !this._frmRessource.IsDisposed)
            {
                this._frmRessource.Actualise_Grilles(this._frmGantt.GetListeTacheSelectionnee());
            }
        }
        public void Selection_Change_Formulaire_Ressource()
        {
            if (this._frmRessource != null && !this._frmRessource.IsDisposed)
            {
                this._frmRessource.Changement_Selection(this._frmGantt.GetListeTacheSelectionnee());
            }
        }
        /// <summary>
        /// Each call replaces any open resource window with a new one. It is wired to this form and
        /// the Gantt and configured with the planning's input mode and the resource code, then
        /// placed from the user's saved preferences. The current selection is loaded, the current
        /// gamme and the locator are closed, and the window is shown modeless.
        /// </summary>
        public void IMW_Action_Ordonnancer_Ressource(string p_strCodeRessource)
        {
            this.Fermer_Formulaire_Ressource();
            this._frmRessource = new frmOrdonnancerRessource(this._oBag, this._oPlanning, this._octrlDeplacement);
            this._frmRessource.Main = this;
            this._frmRessource.Gantt = this._frmGantt;
            this._frmRessource.Formulaire_Configurer(this._oPlanning.ModeSaisie, p_strCodeRessource);

            // Affection de la taille
            this._frmRessource.WindowState = (System.Windows.Forms.FormWindowState)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.FenSize);
            this._frmRessource.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Left);
            this._frmRessource.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Top);
            this._frmRessource.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Width);
            this._frmRessource.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Height);
            // The window is refitted only when both its top-left and bottom-right corners lie off
            // every screen; a window with one visible corner keeps its saved placement.
            if (!SystemTools.ScreensContains(new Point(this._frmRessource.Left, this._frmRessource.Top)) && !SystemTools.ScreensContains(new Point(this._frmRessource.Right, this._frmRessource.Bottom)))
            {
                Form form = this._frmRessource;
                // A local of type Form is needed because a ref argument must match the parameter
                // type exactly, so the frmOrdonnancerRessource field cannot be passed directly.
                SystemTools.FitFormInScreen(ref form);
                this._frmRessource = (frmOrdonnancerRessource)form;
            }

            Form formVisible = this._frmRessource;
            bool bVisibleEcran = ScreenExtension.Formulaire_Visible_Ecran(ref formVisible);
            this._frmRessource = (frmOrdonnancerRessource)formVisible;
            // When the window is still judged off-screen, the user's saved placement is reset and
            // the reset values are applied.
            if (!bVisibleEcran)
            {
                this._oPlanning.Utilisateur_Courant.f_Reinitialise_Position_Fenetre_Ordonnancer();
                this._frmRessource.WindowState = (System.Windows.Forms.FormWindowState)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.FenSize);
                this._frmRessource.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Left);
                this._frmRessource.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Top);
                this._frmRessource.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Width);
                this._frmRessource.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Height);
            }

            if (this._frmRessource.WindowState != FormWindowState.Maximized)
            {

                // A saved Left of -1 means no stored position: the window goes to 0,0 and is
                // centred on screen. Otherwise, and always when maximised, the stored coordinates
                // are used.
                if (this._frmRessource.Left == -1)
                {
                    this._frmRessource.Left = 0;
                    this._frmRessource.Top = 0;
                    this._frmRessource.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    this._frmRessource.StartPosition = FormStartPosition.Manual;
                }
            }
            else
            {
                this._frmRessource.StartPosition = FormStartPosition.Manual;
            }

            List<long> listeTaches = this._frmGantt.GetListeTacheSelectionnee();
            // Selection_Chargement is true exactly when the Gantt selection is not empty, and only
            // then is that selection passed to the window.
            this._frmRessource.Selection_Chargement = listeTaches.Count > 0;
            if (listeTaches.Count > 0)
            {
                this._frmRessource.Changement_Selection(listeTaches);
            }

            // Fermer les gammmes
            this.Action_Fermer_Gamme_Courante(true);
            this.Action_Fermer_Localiseur(true);

            // Affichage du formulaire
            try
            {
                // If Show throws, a warning is displayed and the method returns before the move
                // controller is given this form as caller.
                this._frmRessource.Show(this);
            }
            catch (Exception)
            {
                MessageBox.Show(this, this._oBag.Local.GetText(Asy.Id_Res, "_#3973", "Une erreur est survenue lors de l'affichage de la fenêtre.%/Veuillez renouveler l'opération.%/Si cette erreur persiste, veuillez contacter le support", new string[] { }), this._oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention", new string[] { }), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this._octrlDeplacement.Formulaire_Appelant = this;
        }

        /// <summary>
        /// The interface name Ordonnancer_Ressource maps to IMW_Action_Ordonnancer_Ressource.
        /// </summary>
        void VelneTro.IMainWindow.Ordonnancer_Ressource(string p_strCodeRessource)
        {
            this.IMW_Action_Ordonnancer_Ressource(p_strCodeRessource);
        }

        /// <summary>
        /// Forwarding pair for MDI_Mettre_En_Evidence, following the same pattern as the other IMW_
        /// members.
        /// </summary>
        public void IMW_MDI_Mettre_En_Evidence()
        {
            this.MDI_Mettre_En_Evidence();
        }

        void VelneTro.IMainWindow.MDI_Mettre_En_Evidence()
        {
            this.IMW_MDI_Mettre_En_Evidence();
        }

    }


}
