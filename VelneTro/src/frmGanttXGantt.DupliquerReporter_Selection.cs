/*
 * Duplicates or shifts the tasks marked in the Gantt chart and then reschedules and reselects
 * them, and also provides the selection, change-reporting, left-alignment, lock-check and
 * link-editing actions of the same form. The duplicate/shift routine works in three passes over
 * `_NodeColMarked`. The first pass copies or moves each task, together with any linked tasks that
 * `Reporter` moves. When copying, the second pass rebuilds the links between the copies. The third
 * pass runs the scheduling automaton once, widens the time scale and marks the resulting tasks.
 * Most actions freeze the application only when it is not already frozen (`_blnFormulaire_Geler`),
 * and they unfreeze it only if they froze it themselves, so nested calls leave an outer freeze in
 * place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using NETRONIC.XGantt;
using System.CodeDom;

using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using DirectPlanning;



using VelneTro.AppLayer;

using CalreVo.Kernel;
namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {

        /// <summary>
        /// Copies the marked tasks (`p_dupliquer` true) or moves them in place, shifting each by
        /// `p_oValeurReport`. The value must be an `int` for every report type except `_Date_`,
        /// which needs a `DateTime`; a null or wrongly typed value returns before anything is
        /// frozen or changed.
        /// </summary>
        public void Action_Nodes_DupliquerReporter_Taches(eTypeReport p_TypeReport, object p_oValeurReport, bool p_dupliquer)
        {
            DirectPlanning.claModifTache oModif;
            DirectPlanning.dsTache1.TACHERow oTacheDup = null;
            SortedList<long, long> listeIdAncienIdDup;
            bool blnGeler = false;
            int iCpt;
            int iI = 0;
            DirectPlanning.claAppGestionTache oNewTacheApp;
            System.Collections.Generic.List<DirectPlanning.claAppGestionTache> oListNewTacheAppSucc;
            DateTime dteFinMax = DateTime.MinValue;
            DateTime dteDebutMax = DateTime.MaxValue;
            DirectPlanning.claAppHistorique oAppHist;
            if (p_oValeurReport == null)
                return;
            if (p_TypeReport != eTypeReport._Date_ && p_oValeurReport.GetType() != typeof(int) || p_TypeReport == eTypeReport._Date_ && p_oValeurReport.GetType() != typeof(System.DateTime))
                return;

            // `blnGeler` records whether this call did the freezing, so only this call releases it
            // at the end.
            if (!(_blnFormulaire_Geler == true))
            {
                _frmMain.Formulaire_Geler_Application(true);
                _oBag.Progression.Titre = _oBag.Local.GetText(0, "_#2212", "Duplication / Report");
                blnGeler = true;
            }

            //conversion de la date de report en nombre d'heures depuis le début de la première tâche
            if (p_TypeReport == eTypeReport._Date_)
            {
                // A target date becomes a `Nombre` shift measured from the earliest start among
                // the marked tasks, so every task moves by the same offset.
                p_TypeReport = eTypeReport.Nombre;
                DateTime dPremD = DateTime.MaxValue;
                foreach (VcNode node in _NodeColMarked)
                {
                    if (dPremD > date_DataField(node, NODE_DATE_DEBUT_TACHE))
                        dPremD = date_DataField(node, NODE_DATE_DEBUT_TACHE);
                }
                // The cast applies to `TotalMinutes`, so the result is whole minutes divided by 60
                // with truncation toward zero. Example: earliest start 08:00 and target 10:30 the
                // next day gives 1590 minutes, which becomes 26 hours. A target 90 minutes earlier
                // gives -1, not -2.
                if (_NodeColMarked.FirstNode() != null)
                    p_oValeurReport = (int)((DateTime)(p_oValeurReport) - dPremD).TotalMinutes / 60;
            }

            iCpt = _NodeColMarked.Count;
            // Maps each processed original task ID to its resulting task ID: the copy's new ID
            // when duplicating, and the same task's ID when moving. It drives the link rebuild and
            // the final re-marking. `Add` throws if an original ID is added twice.
            listeIdAncienIdDup = new SortedList<long, long>(iCpt+1);
            Cursor = Cursors.WaitCursor;
            ///////////////////////////////////////////////////
            //boucle pour disperser les taches
            ///////////////////////////////////////////////////
            List<claAppGestionTache> oListNewTacheAppPrec = new List<claAppGestionTache>();
            // IDs of tasks that `Reporter` already moved as linked tasks of an earlier marked
            // task. A marked node whose ID is in this list is skipped, so it is not shifted a
            // second time.
            List<long> oListTacheCopies = new List<long>();
            foreach (VcNode node1 in _NodeColMarked)
            {
                oNewTacheApp = new DirectPlanning.claAppGestionTache(_oBag, _oPlanning);    //mémorise la tache dupliquée
                oAppHist = new DirectPlanning.claAppHistorique();

                if (!oListTacheCopies.Contains(long_DataField(node1, NODE_ID)))
                {
                    // The first pass fills 0–80 % of the progress bar. Example: iI = 3 of iCpt =
                    // 10 gives 24. `iI` advances only for nodes that are not skipped.
                    _oBag.Progression.ModifierProgression1((Int16)(Math.Round((((iI * 1.0) / iCpt) * 80))), _oBag.Local.GetText(0, "_#2749", "Traitement des tâches en cours…"));
                    bool blnCharge;
                    //dupliquer (avant report)
                    if (p_dupliquer == true)
                    {
                        // `Dupliquer` loads a new copy of the task into `oNewTacheApp`. The copy
                        // then gets `Commencer` reset to false and `Methode_Saisie_Temps` reset to
                        // 0.
                        blnCharge = oNewTacheApp.Dupliquer(long_DataField(node1, NODE_ID));
                        oNewTacheApp.Commencer = false;
                        oNewTacheApp.Methode_Saisie_Temps = 0;
                    }
                    else
                    {
                        // When moving, `Factory` loads the existing task itself into
                        // `oNewTacheApp` through the ref parameter.
                        blnCharge = DirectPlanning.claAppGestionTache.Factory(_oPlanning, long_DataField(node1, NODE_ID), ref oNewTacheApp, true);
                    }
                    
                    if (blnCharge)       
                    {
                        // The history entry is an addition for a copy and a modification for a
                        // move. When the history rejects it, the entry is disposed here.
                        if (p_dupliquer == true)
                            oAppHist.Initialiser(DirectPlanning.eTypeActionModification.Ajout, DirectPlanning.eTypeElementModification.Tache, oNewTacheApp.Enregistrement);
                        else
                            oAppHist.Initialiser(DirectPlanning.eTypeActionModification.Modification, DirectPlanning.eTypeElementModification.Tache, oNewTacheApp.Enregistrement);

                        if(_oPlanning.Historique.Ajouter_Element(oAppHist) == false)
                        {
                            oAppHist.Dispose();
                            oAppHist = null;
                        }
                        //report
                        bool blnReportApres;
                        if (p_TypeReport == eTypeReport.Type_Jours || p_TypeReport == eTypeReport.Ouvre || p_TypeReport == eTypeReport.Nombre)
                            blnReportApres = p_oValeurReport.GetType() == typeof(int) && System.Convert.ToInt32(p_oValeurReport) >= 0;
                        else if (p_TypeReport == eTypeReport._Date_)
                            blnReportApres = (DateTime)(p_oValeurReport) >= oNewTacheApp.Date_Debut_Tache;
                        else
                            blnReportApres = true;

                        // `Reporter` may return null. Otherwise the tasks it returns are
                        // accumulated in `oListNewTacheAppPrec`, so they can be validated, saved
                        // or cancelled together with this task.
                        if (blnReportApres)
                            oListNewTacheAppSucc = oNewTacheApp.Reporter(true, 2, p_TypeReport, p_oValeurReport, true, false, true, false, null,default(DateTime), default(DateTime), true);
                        else
                            oListNewTacheAppSucc = oNewTacheApp.Reporter(false, 1, p_TypeReport, p_oValeurReport, true, false, false, true, null, default(DateTime), default(DateTime), true);

                        if(oListNewTacheAppSucc != null)
                            oListNewTacheAppPrec.AddRange(oListNewTacheAppSucc);

                        Int32 iValider = -1;
                        // When the task or one of its linked tasks fails validation it and the
                        // linked tasks gathered so far are cancelled and the whole loop stops, so
                        // later marked tasks are neither moved nor copied.
                        if (oNewTacheApp.Valider(ref iValider) == false
                            || oListNewTacheAppPrec.Any(appGestion => { Int32 iValider1 = -1; return appGestion != null && appGestion.Valider(ref iValider1) == false; }))
                        {
                            oNewTacheApp.Annuler();
                            oNewTacheApp.Decharger();
                            foreach (claAppGestionTache appGestion in oListNewTacheAppPrec)
                            {
                                if (appGestion != null)
                                {
                                    appGestion.Annuler();
                                }
                            }
                            break;
                        }


                        // Only after validation succeeds is the task saved and a modification
                        // record queued in `ColModifTache`. A copy is queued as an addition with
                        // every field flagged, while a move flags only dates and alerts.
                        oNewTacheApp.Enregistrer();
                        oModif = new DirectPlanning.claModifTache(oNewTacheApp.Identifiant);
                        if (p_dupliquer == true)
                        {
                            oModif.Action = DirectPlanning.eTypeActionModification.Ajout;
                            oModif.ModifierTout();
                        }
                        else
                        {
                            oModif.ModifDates = true;
                            oModif.ModifAlerte = true;
                        }
                        _oPlanning.ColModifTache.Add(oModif);

                       
                        // Each task moved along with this one is queued for a date/alert update
                        // and saved. Its ID is also recorded so that, if it is marked too, the
                        // main loop skips it later.
                        foreach (claAppGestionTache appGestion in oListNewTacheAppPrec)
                        {
                            if(appGestion != null)
                            {
                                oModif = new DirectPlanning.claModifTache(appGestion.Identifiant);
                                oModif.ModifDates = true;
                                oModif.ModifAlerte = true;
                                _oPlanning.ColModifTache.Add(oModif);
                                oListTacheCopies.Add(appGestion.Identifiant);
                                appGestion.Enregistrer();                                
                            }
                        }
                        oListNewTacheAppPrec.Clear();

                        // The first task processed successfully becomes the starting row handed to
                        // the scheduling automaton after the loops.
                        if (oTacheDup == null)
                            oTacheDup = oNewTacheApp.Enregistrement;
                        
                        listeIdAncienIdDup.Add(long_DataField(node1, NODE_ID), oNewTacheApp.Identifiant);


                        // `dteFinMax` tracks the latest end and, despite its name, `dteDebutMax`
                        // tracks the earliest start over all processed tasks. Both are used to
                        // widen the time scale below.
                        dteFinMax = DateTimeTools.GetMaxDate(oNewTacheApp.Date_Fin_Tache, dteFinMax);
                        dteDebutMax = oNewTacheApp.Date_Debut_Tache < dteDebutMax ? oNewTacheApp.Date_Debut_Tache : dteDebutMax;
                    }
                    iI += 1;
                }
            }


            //le déplacement créer n tâches avec des ID différents et
            //les liens de chacune des tâches copiées ne sont pas repercuté aux tâches copiée ayant ce lien
            //il faudras donc recontruire les liens selon les tâches copiées dans le gantt selectionné

            ///////////////////////////////////////
            //reconstruire les liens
            ///////////////////////////////////////
            if(p_dupliquer == true)
            {
                // Only copies need new links; a moved task keeps its own. For an original link A→B
                // where both A and B were copied to A' and B', a type-1 link A'→B' is created. Its
                // `DUREE_LIEN` is taken from the original A→B link when that link is found.
                iI = 0;
                foreach (VcNode nodeVC in _NodeColMarked)
                {
                    // The link pass fills 80–90 % of the progress bar.
                    _oBag.Progression.ModifierProgression1((Int16)Math.Round(80 + (((iI * 1.0) / iCpt) * 10)), _oBag.Local.GetText(0, "_#2213", "Traitement des liens en cours…"));
                    if (nodeVC.IncomingLinks.Count > 0)
                    {
                        foreach (VcLink vcLink in nodeVC.IncomingLinks)
                        {
                            if (listeIdAncienIdDup.ContainsKey(long_DataField(vcLink.PredecessorNode,NODE_ID)) == true
                                && listeIdAncienIdDup.ContainsKey(long_DataField(nodeVC, NODE_ID)) == true)
                            {
                                dsLien0.LIENRow linkRow = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(
                                    listeIdAncienIdDup[long_DataField(vcLink.PredecessorNode, NODE_ID)]
                                    ,listeIdAncienIdDup[long_DataField(nodeVC, NODE_ID)], 1);
                                dsLien0.LIENRow linkFin = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(
                                     long_DataField(vcLink.PredecessorNode, NODE_ID)
                                     , long_DataField(nodeVC, NODE_ID), 1);
                                // The same link is reached twice: once as B's incoming link here,
                                // and once as A's outgoing link below. The second visit finds
                                // A'→B' already present and does nothing.
                                if (linkRow == null)
                                {
                                    linkRow = _oPlanning.dsLien.LIEN.InitNewRow(listeIdAncienIdDup[long_DataField(vcLink.PredecessorNode, NODE_ID)],
                                        listeIdAncienIdDup[long_DataField(nodeVC, NODE_ID)], 1);

                                    if (linkFin != null)
                                        linkRow.DUREE_LIEN = linkFin.DUREE_LIEN;

                                    oAppHist = new DirectPlanning.claAppHistorique();
                                    oAppHist.Initialiser(DirectPlanning.eTypeActionModification.Ajout, DirectPlanning.eTypeElementModification.Lien, linkRow);

                                    // The row is added to the table after the history entry has
                                    // been initialised with it. A rejected history entry is
                                    // disposed, but the row stays.
                                    _oPlanning.dsLien.LIEN.AddLIENRow(linkRow);

                                    if(_oPlanning.Historique.Ajouter_Element(oAppHist) == false)
                                    {
                                        oAppHist.Dispose();
                                        oAppHist = null;
                                    }
      
                                    //ajouter les projections des nouveaux liens dans le systeme
                                    DirectPlanning.claAppGestionTache oApp1 = null;
                                    DirectPlanning.claAppGestionTache oApp2 = null;

                                    // Both copies are loaded again so that their link projections
                                    // and gamme data include the new link, and constraints are
                                    // then propagated from the successor. The same `oIdGamments`
                                    // list is shared by both `Actualise_Gamme` calls.
                                    if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, listeIdAncienIdDup[long_DataField(vcLink.PredecessorNode, NODE_ID)], ref oApp1, true) == true
                                        && DirectPlanning.claAppGestionTache.Factory(_oPlanning, listeIdAncienIdDup[long_DataField(nodeVC, NODE_ID)], ref oApp2, true) == true)
                                    {
                                        oApp1.Actualise_LiensSortants();
                                        oApp2.Actualise_LiensEntrants();
                                        List<long> oIdGamments = new List<long>();
                                        oApp1.Actualise_Gamme(oIdGamments);
                                        oApp2.Actualise_Gamme(oIdGamments);
                                        oApp2.PropagerContraintes(false);
                                    }
                                    
                                }
                                   
                            }
                        }
                    }
                    //suscessor
                    if (nodeVC.OutgoingLinks.Count > 0)
                    {
                        foreach (VcLink vcLink in nodeVC.OutgoingLinks)
                        {
                            // This is the mirror of the incoming case: the current node is the
                            // predecessor, and the link is created only when both ends were
                            // copied.
                            if (listeIdAncienIdDup.ContainsKey(long_DataField(vcLink.SuccessorNode, NODE_ID)) == true 
                                && listeIdAncienIdDup.ContainsKey(long_DataField(nodeVC, NODE_ID)) == true)
                            {
                                dsLien0.LIENRow linkRow = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(
                                    listeIdAncienIdDup[long_DataField(nodeVC, NODE_ID)]
                                    , listeIdAncienIdDup[long_DataField(vcLink.SuccessorNode, NODE_ID)], 1);
                                dsLien0.LIENRow linkDebut = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(
                                     long_DataField(nodeVC, NODE_ID)
                                     , long_DataField(vcLink.SuccessorNode, NODE_ID), 1);
                                if (linkRow == null)
                                {
                                    linkRow = _oPlanning.dsLien.LIEN.InitNewRow(listeIdAncienIdDup[long_DataField(nodeVC, NODE_ID)]
                                        , listeIdAncienIdDup[long_DataField(vcLink.SuccessorNode, NODE_ID)],1);

                                    if (linkDebut != null)
                                        linkRow.DUREE_LIEN = linkDebut.DUREE_LIEN;

                                    oAppHist = new DirectPlanning.claAppHistorique();
                                    oAppHist.Initialiser(DirectPlanning.eTypeActionModification.Ajout, DirectPlanning.eTypeElementModification.Lien, linkRow);

                                    _oPlanning.dsLien.LIEN.AddLIENRow(linkRow);

                                    if (_oPlanning.Historique.Ajouter_Element(oAppHist) == false)
                                    {
                                        oAppHist.Dispose();
                                        oAppHist = null;
                                    }


                                    //ajouter les projections des nouveaux liens dans le systeme
                                    DirectPlanning.claAppGestionTache oApp1 = null;
                                    DirectPlanning.claAppGestionTache oApp2 = null;

                                    if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, listeIdAncienIdDup[long_DataField(nodeVC, NODE_ID)],ref oApp1, true) == true 
                                        && DirectPlanning.claAppGestionTache.Factory(_oPlanning, listeIdAncienIdDup[long_DataField(vcLink.SuccessorNode, NODE_ID)], ref oApp2, true) == true)
                                    {
                                        oApp1.Actualise_LiensSortants();
                                        oApp2.Actualise_LiensEntrants();
                                        List<long> oIdGamments = new List<long>();
                                        oApp1.Actualise_Gamme(oIdGamments);
                                        oApp2.Actualise_Gamme(oIdGamments);
                                        oApp2.PropagerContraintes(false);
                                    }
                                    
                                }
                            }
                        }
                    }

                    iI += 1;
                }
            }

            /////////////////////////////////////////
            //modification des tâches copiées
            /////////////////////////////////////////
            _oBag.Progression.ModifierProgression1((Int16)90, _oBag.Local.GetText(0, "_#2157", "Lissage du planning."));
                    // Scheduling runs once for the whole batch, starting from the first processed
                    // task. When moving, the first task's resource is passed; when copying, or
                    // when no task was processed, the resource is null.
                    try
                    {
                        if (p_dupliquer == true || oTacheDup == null)
                            _oPlanning.IndusTache_AutomatePlanification(oTacheDup,null, 
                                DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui,DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Oui, 
                                DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.NonVerrouillees, 
                                false);
                        else
                            _oPlanning.IndusTache_AutomatePlanification(oTacheDup, oTacheDup.COD_RESSOURCE, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui,
                                DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Oui,
                                DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.NonVerrouillees, false);
                    }
                    catch (CalreVo.Kernel.claException exp)
                    {
                        // On a scheduling error the progress bar is stopped and the message shown.
                        // Planning assistance and left alignment are then switched off and the
                        // planning menu is refreshed, and the rest of the method still runs.
                        if (_oBag.Progression.Visible)
                            _oBag.Progression.Stop();
                        MessageBox.Show(this, exp.Message, "DirectPlanning : " + _oBag.Local.GetText(0, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                        _frmMain.Configuration_Menu_Planification();
                    }
                    Cursor = Cursors.Default;

                    // If the results start before the visible time scale, the scale start moves
                    // back. It moves to the display's horizon start when the display's
                    // before-filter flag is set, and otherwise to six months before the earliest
                    // start. Example: earliest start 15 March gives 15 September of the previous
                    // year.
                    if ((dteDebutMax < obj_gantt.TimeScaleStart) == true)
                    {
                        if (_oFormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT == true)
                        {
                            Xgantt_Changer_Dates_Planning(_oFormStatus.AffichageActif.DateDebutHorizon, obj_gantt.TimeScaleEnd);
                        }
                        else
                            Xgantt_Changer_Dates_Planning(dteDebutMax.AddMonths(-6), obj_gantt.TimeScaleEnd);
                    }
                    // The end of the time scale is widened the same way: to the horizon end when
                    // the after-filter flag is set, and otherwise to six months after the latest
                    // end.
                    if((dteFinMax > obj_gantt.TimeScaleEnd) == true)
                    {
                        if (_oFormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES == true)
                        {
                            Xgantt_Changer_Dates_Planning(obj_gantt.TimeScaleStart, _oFormStatus.AffichageActif.DateFinHorizon);
                        }
                        else
                            Xgantt_Changer_Dates_Planning(obj_gantt.TimeScaleStart, dteFinMax.AddMonths(6));
                    }

                    _oBag.Progression.ModifierProgression1((Int16)95, _oBag.Local.GetText(0, "_#2130", "Actualisation du planning"));
                    // Refreshes the modified tasks in the main window, invalidates the planning's
                    // sequencing and refreshes the resource grids, in that order.
                    _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

                    _frmMain.Planning_rendreInvalideOrdonnancement();
                    _frmMain.Actualise_Grilles_Formulaire_Ressource();
            /////////////////////////////////////////////////
            //centrage et selection des tâches
            /////////////////////////////////////////////////
            //marquer les nouvelles taches
            Action_SelectionnerTout(false);

            foreach (long val in listeIdAncienIdDup.Values)
            {
                VcNode nodeVC = obj_gantt.GetNodeByID((int)val);
                if (nodeVC != null)
                {
                    if (Node_Valide(nodeVC) == true)
                        Marquer_Noeud(nodeVC, true);
                }
            }

  

            // The display is repositioned and the first task selected before the selection change
            // is broadcast.
            Repositionne_Affichage();
            f_Selection_Premiere_Tache_Node(true);
            Xgantt_Nouvelle_Selection_Nodes(true);

            //libère le gel

            if (blnGeler == true)
            {
                _frmMain.Formulaire_Geler_Application(false);
            }
                

            _frmMain.Configuration_Menu_Rapide();
            _frmMain.Configuration_Menu_Fichier();

        }

        /// <summary>
        /// `f_Donne_Position_Affichage` fills the origin date and origin node through its ref
        /// parameters and returns a position. All three values are then passed to
        /// `f_Positionne_Affichage`.
        /// </summary>
        public void Repositionne_Affichage()
        {
            System.DateTime dteOrigine;
            int iPositionAffichage;
            dteOrigine = new DateTime();
            VcNode nodeOrigine = null;
            iPositionAffichage = f_Donne_Position_Affichage(ref dteOrigine, ref nodeOrigine);
            f_Positionne_Affichage(iPositionAffichage, dteOrigine, ref nodeOrigine);
        }

        /// <summary>
        /// Selects or deselects every node at the chart level (`IncludeSelection` or `DeSelectAll`)
        /// and then applies `Marquer_Noeud` to each node, so the form's own marking follows the
        /// chart. The selection change is broadcast even when the freeze belonged to a caller.
        /// </summary>
        public void Action_SelectionnerTout(bool p_Selectionner)   
        {
            VcNodeCollection oNodes;
            bool blnGeler = false;
            if (!(_blnFormulaire_Geler == true))
            {
                blnGeler = true;
                Formulaire_Geler_Application(true);
            }
            oNodes = obj_gantt.NodeCollection;
            if (p_Selectionner == true)
                oNodes.SelectNodes(VcSelectionType.IncludeSelection);
            else
                oNodes.SelectNodes(VcSelectionType.DeSelectAll);
            foreach (VcNode node in oNodes)
                Marquer_Noeud(node, p_Selectionner);
            if (blnGeler == true)
                Formulaire_Geler_Application(false);
            Xgantt_Nouvelle_Selection_Nodes(true);
        }
        /// <summary>
        /// Does nothing when the main window has no highlight list. Otherwise every node is
        /// deselected and then marked only if its ID, parsed as an integer, matches an `Id_Tache`
        /// in the list. `Int32.Parse` throws on a non-numeric node ID.
        /// </summary>
        public void Action_SelectionnerListe()
        {
            int IdNode;
            if (_frmMain.MiseEnEvidenceListe() != null)
            {
                obj_gantt.NodeCollection.SelectNodes(VcSelectionType.DeSelectAll);
                foreach (VcNode node in obj_gantt.NodeCollection)
                {
                    IdNode = Int32.Parse(node.ID);
                    if (_frmMain.MiseEnEvidenceListe().ToList<claItemEvidence>().Exists(x=>x.Id_Tache== IdNode))
                        Marquer_Noeud(node, true);
                    else
                        Marquer_Noeud(node, false);
                }

                Xgantt_Nouvelle_Selection_Nodes(true);
            }
        }
        /// <summary>
        /// Same as the list selection but uses the extended highlight list, with Gantt drawing
        /// frozen around the marking.
        /// </summary>
        public void Action_EtendreSelection()
        {
            int IdNode;
            if (_frmMain.MiseEnEvidenceListeEtendue() != null)
            {
                VcNodeCollection oNodes = obj_gantt.NodeCollection;
                oNodes.SelectNodes(VcSelectionType.DeSelectAll);
                Formulaire_Geler_Xgantt(true);
                foreach (VcNode node in oNodes)
                {
                    IdNode = Int32.Parse(node.ID);
                    if (_frmMain.MiseEnEvidenceListeEtendue().ToList<global::VelneTro.AppLayer.claItemEvidence>().Exists(x => x.Id_Tache == IdNode))
                        Marquer_Noeud(node, true);
                    else
                        Marquer_Noeud(node, false);
                }

                // A second pass marks each listed task's node again, this time looked up by ID
                // through `Gantt.GetNodeByID`.
                foreach (claItemEvidence o in _frmMain.MiseEnEvidenceListeEtendue().ToList<global::VelneTro.AppLayer.claItemEvidence>())
                {
                    Marquer_Noeud(Gantt.GetNodeByID(o.Id_Tache), true);
                }

                Formulaire_Geler_Xgantt(false);

                Xgantt_Nouvelle_Selection_Nodes(true);
            }
        }
        /// <summary>
        /// Marks only the node whose ID equals `p_IdNoeud` and unmarks all others, comparing node
        /// IDs parsed as `double`. Optionally it brings that node into view.
        /// </summary>
        public void Action_SelectionnerNoeud(long p_IdNoeud, bool p_Centrer, bool p_Affichepointeur = true)
        {
            VcNode oNodeSelect = null;
            bool blnGelerApp = false;
            DateTime dteDebut;
           dteDebut = new DateTime();
            DateTime dteFin;
            dteFin = new DateTime();
            bool blnCentrer = false;
            if (!(_blnFormulaire_Geler == true))
            {
                Formulaire_Geler_Application(true);
                blnGelerApp = true;
            }

            VcNodeCollection oNodes = obj_gantt.NodeCollection;

            oNodes.SelectNodes(VcSelectionType.DeSelectAll);
            foreach (VcNode node in oNodes)
            {
                if (double.Parse(node.ID) == p_IdNoeud)
                { 
                    Marquer_Noeud(node, true);
                    oNodeSelect = node;
                }
                else 
                    Marquer_Noeud(node, false);
            }

            // The node is also looked up directly by ID and marked, and a node found this way
            // replaces the one found in the loop.
            VcNode nodeSelect = obj_gantt.GetNodeByID(p_IdNoeud);
            if (nodeSelect != null)
            {
                Marquer_Noeud(nodeSelect, true);
                oNodeSelect = nodeSelect;
            }

            // Both operands are evaluated with `&`; centering needs `p_Centrer` and a node that
            // was found.
            if (p_Centrer & oNodeSelect != null)
            {
                // The time scale is first extended so that it contains the task's middle date.
                // Only after that is the visible window checked.
                DateTime dteMilieuNode = Xgantt_Get_DateMilieuTaches(date_DataField(oNodeSelect, NODE_DATE_DEBUT_TACHE), date_DataField(oNodeSelect, NODE_DATE_FIN_TACHE));

                //check heure débutdu planning
                if (obj_gantt.TimeScaleStart > dteMilieuNode)
                {
                    Xgantt_Changer_Dates_Planning(dteMilieuNode, obj_gantt.TimeScaleEnd);
                }
                //check heure de fin du planning
                if (obj_gantt.TimeScaleEnd < dteMilieuNode)
                {
                    Xgantt_Changer_Dates_Planning(obj_gantt.TimeScaleStart, dteMilieuNode);
                }
                // Centering happens when the visible window starts after the task's end or ends
                // before it. `blnCentrer` then suppresses the group-line scroll below.
                if (obj_gantt.GetCurrentViewDates(ref dteDebut, ref dteFin) == true)
                {
                    if (dteDebut > date_DataField(oNodeSelect, NODE_DATE_FIN_TACHE))
                    {
                        Xgantt_Centrer_sur_Tache(oNodeSelect);
                        blnCentrer = true;
                    }
                    if (dteFin < date_DataField(oNodeSelect, NODE_DATE_FIN_TACHE))
                    {
                        Xgantt_Centrer_sur_Tache(oNodeSelect);
                        blnCentrer = true;
                    }
                }

                // The node's grouping and projection codes locate its group line. When the view
                // was not centered, the chart scrolls to that line.
                VcGroup oGF = Xgantt_Recherche_Groupement((string)oNodeSelect.get_DataField(NODE_COD_GROUPEMENT));
                if (oGF != null)
                {
                    VcGroup oGP = Xgantt_Recherche_Projection(oGF, (string)oNodeSelect.get_DataField(NODE_COD_PROJECTION_ID));
                    if (oGP != null && !blnCentrer)
                        obj_gantt.ScrollToGroupLine(oGP);
                }

                Repositionne_Affichage();
                if (p_Affichepointeur == true)
                    Affiche_PointeurCentrage(oNodeSelect);
            }
            // The current node is set even when no node matched, in which case it is set to null.
            Xgantt_Changer_Node_Courant(oNodeSelect);
            Xgantt_Nouvelle_Selection_Nodes(true);

            _frmMain.Configuration_Menu_Parcourir(false);

            if (blnGelerApp == true)
                Formulaire_Geler_Application(false);
        }
        /// <summary>
        /// Unmarks one node by ID and refreshes the navigation menu. An unknown ID changes only the
        /// menu.
        /// </summary>
        public void Action_DeselectionnerNoeud(int p_idNoeud)
        {
            VcNode oNode;
            bool blnGelerApp = false;
            if (!(_blnFormulaire_Geler == true))
            {
                Formulaire_Geler_Application(true);
                blnGelerApp = true; 
            }

            oNode = Gantt.GetNodeByID(p_idNoeud);
            if (oNode != null)
                Marquer_Noeud(oNode, false);

            _frmMain.Configuration_Menu_Parcourir(false);

            if (blnGelerApp == true)
                Formulaire_Geler_Application(false);
        }

        /// <summary>
        /// Runs only when a planning is loaded and the form has finished loading, and it signals
        /// only when the task or link dataset has pending changes.
        /// </summary>
        public void Action_Signaler_Modification()
        {
            bool blnGelerForm = false;

            if (_oPlanning != null && _Formulaire_Charge)
            {
                if (!_blnFormulaire_Geler) 
                {
                    Formulaire_Geler_Application(true);
                        blnGelerForm = true;
                }
                if (DatasetTools.HasChanges(_oPlanning.dsTache) || DatasetTools.HasChanges(_oPlanning.dsLien))
                {
                    Cursor = Cursors.WaitCursor;
                    // Changes are accepted only when signalling succeeds, so on failure they stay
                    // pending and are signalled again on the next call.
                    if (_oPlanning.Signaler_Modifications())
                    {
                        _oPlanning.dsTache.AcceptChanges();
                        _oPlanning.dsLien.AcceptChanges();
                    }
                    Cursor = Cursors.Default;
                }
                if (blnGelerForm)
                    Formulaire_Geler_Application(false); 
            }
        }

        /// <summary>
        /// Left-aligns the gamme of every marked task. It does nothing unless planning assistance
        /// is on and the left-alignment mode is off.
        /// </summary>
        public void Action_CalerAgaucheGamme()
        {
            DirectPlanning.dsTache1.TACHERow oTacheRow = null;
            DirectPlanning.claModifTache oModif;
            var oListTache = new List<DirectPlanning.dsTache1.TACHERow>();

            if (_NodeColMarked == null)
                return;
            if (!(_oPlanning.SysRegistre.Mode_Aide_Planification == true) || _oPlanning.SysRegistre.Mode_Calage_Gauche)
                return;

            // `IndusTache_trouverGamme` fills this hashtable with task rows, so a task shared by
            // several marked tasks' gammes appears once.
            var oListIDTacheMarked = new Hashtable();

            foreach (VcNode node in _NodeColMarked)
            {
                oTacheRow = _oPlanning.dsTache.TACHE.FindByID_TACHE(long_DataField(node, NODE_ID));
                _oPlanning.IndusTache_trouverGamme(oTacheRow, oListIDTacheMarked);
            }

            foreach (object oTache in oListIDTacheMarked.Values)
            {
                oTacheRow = (DirectPlanning.dsTache1.TACHERow)oTache;

                // Each gathered task is flagged `SUP_TACHE_A_CALER` and queued for a date update
                // before all of them are scheduled together in one call.
                oTacheRow.SUP_TACHE_A_CALER = true;
                oModif = new DirectPlanning.claModifTache(oTacheRow.ID_TACHE);
                oModif.ModifDates = true;
                _oPlanning.ColModifTache.Add(oModif);

                oListTache.Add(oTacheRow);
            }

            if(oListTache.Count>0)
            {
                // The error handling matches the duplicate/shift routine: the progress bar is
                // stopped, the message shown, and planning assistance and left alignment switched
                // off.
                try
                {
                    _oPlanning.IndusTache_AutomatePlanificationCollection(oListTache, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.NonVerrouillees);
                }
                catch (CalreVo.Kernel.claException exp)
                {
                    _oBag.Progression.Stop();
                    MessageBox.Show(this, exp.Message, "DirectPlanning : " + _oBag.Local.GetText(0, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    _frmMain.Configuration_Menu_Planification();
                }

                /////////////////////////////////////
                //mise a jour
                //////////////////////////////////////
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                _frmMain.Planning_rendreInvalideOrdonnancement();

                // The flag is cleared on every gathered task after scheduling and the refresh,
                // including after a caught error.
                foreach (DirectPlanning.dsTache1.TACHERow oTache in oListTache)
                {
                    oTacheRow = oTache;
                    oTacheRow.SUP_TACHE_A_CALER = false;
                }
            }
        }

        /// <summary>
        /// Returns true if any marked node is flagged locked. With an empty marked set it checks
        /// the current task's lock flag instead, and with a null marked set it returns false.
        /// </summary>
        public bool Selection_Contient_Noeud_Verrou()    
        {
            if(_NodeColMarked != null)
            {
                if (_NodeColMarked.Count > 0)
                {
                    foreach (VcNode node in _NodeColMarked)
                    {
                        if (bool_DataField(node, NODE_VERROUILLE) == true)
                            return true;
                    }
                }
                else
                {
                    if (_TacheCurr != null && _TacheCurr.FLAG_TACHE_VERROUILLEE == true)
                        return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Opens the main window's link editor for the link's predecessor and successor task IDs.
        /// </summary>
        public void Action_Liens_Detail(VcLink p_Link)
        {
            if (p_Link == null)
                return;

            int OIDLien = _frmMain.Modifier_Lien(long_DataField(p_Link.PredecessorNode, NODE_ID), long_DataField(p_Link.SuccessorNode, NODE_ID));
            // A positive return is stored as the link's ID field, and the link's ID is added to
            // `_tabLinkVisibles`. Any other result leaves the link unchanged.
            if (OIDLien > 0)
            {
                //categorie lien pouvant etre changée
                p_Link.set_DataField(LINK_ID, OIDLien);
                _tabLinkVisibles.Add(p_Link.ID);
            }

        }
    }
}
