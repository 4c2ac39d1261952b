/*
 * Context-menu handling for the Gantt form: filling the parameterised-list submenu, preparing the
 * time-scale menu, removing task links, and reacting to the task popup items. The three
 * link-removal methods share one sequence. They open a history group, then mark each chosen link
 * deleted and record a history element for it. Next they validate and save the links and recompute
 * the links and worst-case range (gamme) of every task involved. Finally they close the group and
 * refresh the main window, the quick menu and the link highlighting. Most task popup handlers pass
 * fixed arguments to form or main-window actions, so the menu wording is encoded only in those
 * arguments.
 */
using DirectPlanning.AppLayer;
using DirectPlanning.Kernel;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CalreVo.DpWpf.Kernel;
using CalreVo.Kernel;
using CalreVo.Planning.WinLayer.Controles.Tooltip;
using static DirectPlanning.AppLayer.claAppPlanning;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmGanttXGantt : frmMDIRoot
    {

        /// <summary>
        /// Adds one submenu item per key/value pair under pop_Projection_ListesParam, all sharing
        /// the same icon and the same click handler. The key becomes the item Name, which the click
        /// handler parses back into a list number, and the value becomes the visible text. Items
        /// are appended to whatever the submenu already holds; nothing here removes earlier
        /// entries. An empty list adds nothing.
        /// </summary>
        private void MenusPopup_Projection_Configurer_ListesParam_Serie(List<KeyValuePair<string, string>> p_liste)
        {
            ToolStripMenuItem NouvelleOption;
            foreach (KeyValuePair<string, string> kvCourant in p_liste)
            {
                NouvelleOption = new ToolStripMenuItem();
                NouvelleOption.Name = kvCourant.Key;
                NouvelleOption.Text = kvCourant.Value;
                NouvelleOption.Image = DirectPlanning.WinLayer.My.Resources.Images.liste_parametrable_acces_16;
                NouvelleOption.Click += new System.EventHandler(MenusPopup_Projection_ListesParam_Click);
                pop_Projection_ListesParam.DropDownItems.Add(NouvelleOption);
            }
        }

        private void MenusPopup_Projection_ListesParam_Click(object sender, EventArgs e)
        {
            // Conversion.Val reads the leading numeric part of the item Name set in
            // MenusPopup_Projection_Configurer_ListesParam_Serie, so a Name of "12" loads list 12
            // and a Name with no leading digits yields 0; Math.Round then turns the double into
            // the int that Action_Lister_Taches expects.
            int numListeACharger = (int)Math.Round(Conversion.Val(((ToolStripMenuItem)sender).Name));
            _frmMain.Action_Lister_Taches(numListeACharger);
        }

        /// <summary>
        /// Prepares the time-scale popup before display in two passes: the scheduling items first,
        /// then the check mark of the current time scale.
        /// </summary>
        private void MenusPopup_Echelle_Configurer()
        {

            #region Ordo

            // Visibilite
            if (_oPlanning.Type_Planning != eTypePlanning.Service)
            {
                // Edition/Debut/Fin ordo si on n'est pas en saisie bloquée
                if (_oPlanning.ModeSaisie == eModeSaisie._EditionBloquee_)
                {
                    // Outside Service plannings the edit and scheduling start/end items stay
                    // present but are only clickable when the entry mode is not blocked editing.
                    pop_Echelle_Editer.Enabled = false;
                    pop_Echelle_DebutOrdo.Enabled = false;
                    pop_Echelle_FinOrdo.Enabled = false;
                }
                else
                {
                    pop_Echelle_Editer.Enabled = true;
                    pop_Echelle_DebutOrdo.Enabled = true;
                    pop_Echelle_FinOrdo.Enabled = true;
                }
            }
            else
            {
                // Service plannings hide the edit, scheduling and go-to-planning items instead of
                // disabling them.
                pop_Echelle_Editer.Visible = false;
                pop_Echelle_DebutOrdo.Visible = false;
                pop_Echelle_FinOrdo.Visible = false;
                pop_Echelle_sep_FinOrdo.Visible = false;
                pop_Echelle_AllerDebutPlanif.Visible = false;
                pop_Echelle_AllerFinPlanif.Visible = false;
            }

            // Visibilité
            if (_oPlanning.OrdonnancementActif() == false)
            {
                // This block runs after the Service branch and alone decides the visibility of the
                // start/end items and their separator, so in a Service planning with active
                // scheduling those three are shown again.
                pop_Echelle_DebutOrdo.Visible = false;
                pop_Echelle_FinOrdo.Visible = false;
                pop_Echelle_sep_FinOrdo.Visible = false;
            }
            else
            {
                pop_Echelle_DebutOrdo.Visible = true;
                pop_Echelle_FinOrdo.Visible = true;
                pop_Echelle_sep_FinOrdo.Visible = true;
            }

            #endregion

            #region Echelle de temps

            // Valeur actuelles
            pop_Echelle_1.Checked = false;
            pop_Echelle_2.Checked = false;
            pop_Echelle_3.Checked = false;
            pop_Echelle_4.Checked = false;
            pop_Echelle_5.Checked = false;
            // All five items were unchecked just above, so exactly one is checked when
            // Num_Echelle_Temps is 1 to 5; any other value leaves none checked.
            switch (_oFormStatus.Num_Echelle_Temps)
            {
                case 1:
                    pop_Echelle_1.Checked = true;
                    break;
                case 2:
                    pop_Echelle_2.Checked = true;
                    break;
                case 3:
                    pop_Echelle_3.Checked = true;
                    break;
                case 4:
                    pop_Echelle_4.Checked = true;
                    break;
                case 5:
                    pop_Echelle_5.Checked = true;
                    break;
            }

            #endregion

        }

        /// <summary>
        /// Deletes every loaded incoming link of the selected task as one undoable group, then
        /// refreshes the links and gamme of the task and of each upstream task the links came from.
        /// </summary>
        private void f_Supprime_Liens_Entrants()
        {
            claAppGestionTache oAppTache = null;    // Tâche associée aux nodes 
            claAppGestionTache oAppGestionTacheAssociee = null; // Node qui regardait la tâche
            List<claAppGestionTache> oListegestTacheAssociees = new List<claAppGestionTache>();
            // The method works on zero or one selected task; with more it returns before any
            // history group is opened, so nothing needs undoing.
            List<long> lstNumTachesSelecionnees = GetListeTacheSelectionnee();
            List<claAppGestionLien> oListegestLienInter = new List<claAppGestionLien>();
            if (lstNumTachesSelecionnees.Count > 1)
                return;

            // Debut du groupe d'actions
            List<long> argLstTachesDebut = null;
            // Opens the history group that Valider_Groupe closes at the end; every Ajouter_Element
            // below lands in it, so one undo restores all removed links together.
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#4007", "Suppression de liens"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, null, ref argLstTachesDebut);

            // Pour chaque node sélectionné
            foreach (long lngIdTacheCourante in lstNumTachesSelecionnees)
            {
                // Factory fills oAppTache for the given identifier; when it reports failure the
                // task is skipped, but the group is still closed and the display refreshed
                // afterwards.
                if (claAppGestionTache.Factory(ref _oPlanning, lngIdTacheCourante, ref oAppTache, true))
                {

                    // Lister les liens
                    foreach (claAppGestionLien oliensCourant in oAppTache.LiensEntrants(false))
                    {
                        // EstCharger is an object tested through late-bound Not, so only links
                        // flagged as loaded are deleted and recorded; the others are left
                        // untouched.
                        if (Conversions.ToBoolean(Operators.NotObject(oliensCourant.EstCharger)))
                            continue;

                        // Marquer la tâche courante comme a recalculer
                        claModifTache oModifTache = new claModifTache(Conversions.ToInteger(lngIdTacheCourante));
                        // A modification entry is added once per deleted link, so a task with
                        // three incoming links gets three entries with the same identifier.
                        _oPlanning.ColModifTache.Add(ref oModifTache);

                        // Ajouter un élément d'historique sur le lien
                        claAppHistorique oHisto = new claAppHistorique();
                        // The history element is initialised from the link's DataRow before
                        // Supprimer is called, so it captures the link as it was. The upstream
                        // task (Identifiant_Source) is then fetched and queued for the later
                        // refresh; a task feeding several links is queued once per link.
                        DataRow argEnregistrement = oliensCourant.Enregistrement;
                        oHisto.Initialiser(eTypeActionModification.Supprimer, eTypeElementModification.Lien, ref argEnregistrement);

                        // Noter la tâche associée pour recalcul des liens plus tard
                        if (claAppGestionTache.Factory(ref _oPlanning, oliensCourant.Identifiant_Source, ref oAppGestionTacheAssociee, true))
                            oListegestTacheAssociees.Add(oAppGestionTacheAssociee);

                        // Marquer le lien à effacer
                        oliensCourant.Supprimer();

                        // Memoriser le lien à supprimer
                        oListegestLienInter.Add(oliensCourant);

                        // Historiser
                        _oPlanning.Historique.Ajouter_Element(ref oHisto);

                    }

                    // Valider les liens interactivement
                    foreach (claAppGestionLien oliensCourant in oListegestLienInter)
                    {
                        // Validation runs only after every link of the task has been marked, and
                        // each link is saved whatever Valider returns; argiErreur starts at -1 and
                        // is passed by reference.
                        var argiErreur = -1;
                        oliensCourant.Valider(ref argiErreur);
                        oliensCourant.Enregistrer();
                    }

                    // Recalculer les liens entrant de chaque tâche AVAL la à  tâche
                    oAppTache.Actualise_LiensEntrants();

                    // Recalculer la gamme la plus défavorable pour les liens entrants
                    var argvntListeNumerosOrdosCumules = new List<long>();
                    // The gamme is recomputed after Actualise_LiensEntrants so it is based on the
                    // reduced set of incoming links; the cumulative list is created fresh and not
                    // read afterwards.
                    oAppTache.Actualise_Gamme(ref argvntListeNumerosOrdosCumules);


                }
            }

            // Recalculer les liens sortants de chaque tâche AMONT la à  tâche
            foreach (claAppGestionTache oAppGestionTacheAssocieeCourant in oListegestTacheAssociees)
            {
                // Upstream tasks are refreshed after all links have been saved, so their outgoing
                // lists no longer contain the removed links; a task queued twice is refreshed
                // twice.
                oAppGestionTacheAssocieeCourant.Actualise_LiensSortants();
                // Recalculer la gamme la plus défavorable pour les liens entrants
                var argvntListeNumerosOrdosCumules1 = new List<long>();
                oAppGestionTacheAssocieeCourant.Actualise_Gamme(ref argvntListeNumerosOrdosCumules1);
            }

            // Fin du groupe d'actions
            List<long> argLstTachesFin = null;
            // Closes the group opened at the start with no left date and no task list.
            _oPlanning.Historique.Valider_Groupe(null, ref argLstTachesFin);

            // Actualiser l'affichage
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

            // Mettre à  jour la barre de menu
            _frmMain.Configuration_Menu_Rapide();

            // Appliquer la connectivité aux liens
            Liens_Afficher_Connexes_Tache(_NodeCurr);
        }

        /// <summary>
        /// Mirror of f_Supprime_Liens_Entrants for outgoing links. The task queued for refresh is
        /// the link's destination, the selected task recomputes its outgoing links, and the
        /// downstream tasks then recompute their incoming links.
        /// </summary>
        private void f_Supprime_Liens_Sortants()
        {
            claAppGestionTache oAppTache = null;    // Tâche associée aux nodes 
            claAppGestionTache oAppGestionTacheAssociee = null; // Node qui regardait la tâche
            List<claAppGestionTache> oListegestTacheAssociees = new List<claAppGestionTache>();
            List<long> lstNumTachesSelecionnees = GetListeTacheSelectionnee();
            List<claAppGestionLien> oListegestLienInter = new List<claAppGestionLien>();
            // Same guard as the incoming variant: more than one selected task ends the method
            // before the history group is opened.
            if (lstNumTachesSelecionnees.Count > 1)
                return;

            // Debut du groupe d'actions
            List<long> argLstTachesDebut = null;
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#4007", "Suppression de liens"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, null, ref argLstTachesDebut);

            // Pour chaque node sélectionné
            foreach (long lngIdTacheCourante in lstNumTachesSelecionnees)
            {
                if (claAppGestionTache.Factory(ref _oPlanning, lngIdTacheCourante, ref oAppTache, true))
                {

                    // Lister les liens
                    foreach (claAppGestionLien oliensCourant in oAppTache.LiensSortants(false))
                    {
                        // Only links flagged as loaded are removed; unloaded ones keep their
                        // history and modification lists unchanged.
                        if (Conversions.ToBoolean(Operators.NotObject(oliensCourant.EstCharger)))
                            continue;

                        // Marquer la tâche courante comme a recalculer
                        claModifTache oModifTache = new claModifTache(Conversions.ToInteger(lngIdTacheCourante));
                        // One modification entry is added per deleted link, all carrying the
                        // selected task's identifier.
                        _oPlanning.ColModifTache.Add(ref oModifTache);

                        // Ajouter un élément d'historique sur le lien
                        claAppHistorique oHisto = new claAppHistorique();
                        // History is captured from the DataRow before Supprimer. The downstream
                        // task (Identifiant_Destination) is then queued, once per link that
                        // reaches it.
                        DataRow argEnregistrement = oliensCourant.Enregistrement;
                        oHisto.Initialiser(eTypeActionModification.Supprimer, eTypeElementModification.Lien, ref argEnregistrement);

                        // Noter la tâche associée pour recalcul des liens plus tard
                        if (claAppGestionTache.Factory(ref _oPlanning, oliensCourant.Identifiant_Destination, ref oAppGestionTacheAssociee, true))
                            oListegestTacheAssociees.Add(oAppGestionTacheAssociee);

                        // Marquer le lien à effacer
                        oliensCourant.Supprimer();

                        // Memoriser le lien à supprimer
                        oListegestLienInter.Add(oliensCourant);

                        // Historiser
                        _oPlanning.Historique.Ajouter_Element(ref oHisto);

                    }


                    // Valider les liens interactivement
                    foreach (claAppGestionLien oliensCourant in oListegestLienInter)
                    {
                        var argiErreur = -1;
                        // All links are marked first and then validated and saved one by one;
                        // saving does not depend on Valider's result here.
                        oliensCourant.Valider(ref argiErreur);
                        oliensCourant.Enregistrer();
                    }

                    // Recalculer les liens sortants de chaque tâche AMONT la à  tâche
                    oAppTache.Actualise_LiensSortants();

                    // Recalculer la gamme la plus défavorable pour les liens entrants
                    var argvntListeNumerosOrdosCumules = new List<long>();
                    // The gamme is recomputed after Actualise_LiensSortants so the deleted links
                    // no longer count.
                    oAppTache.Actualise_Gamme(ref argvntListeNumerosOrdosCumules);

                }
            }

            // Recalculer les liens entrant de chaque tâche AVAL la à  tâche
            foreach (claAppGestionTache oAppGestionTacheAssocieeCourant in oListegestTacheAssociees)
            {
                // Each downstream task recomputes its incoming links and gamme once all deletions
                // have been saved.
                oAppGestionTacheAssocieeCourant.Actualise_LiensEntrants();
                // Recalculer la gamme la plus défavorable pour les liens entrants
                var argvntListeNumerosOrdosCumules1 = new List<long>();
                oAppGestionTacheAssocieeCourant.Actualise_Gamme(ref argvntListeNumerosOrdosCumules1);
            }

            // Fin du groupe d'actions
            List<long> argLstTachesFin = null;
            // Closes the history group so the whole removal is undone as one step.
            _oPlanning.Historique.Valider_Groupe(null, ref argLstTachesFin);

            // Actualiser l'affichage
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

            // Mettre à  jour la barre de menu
            _frmMain.Configuration_Menu_Rapide();

            // Appliquer la connectivité aux liens
            Liens_Afficher_Connexes_Tache(_NodeCurr);
        }

        /// <summary>
        /// Removes the links that join two selected tasks, in either direction, and leaves links to
        /// unselected tasks. Unlike the two previous methods it then runs the planning automaton
        /// and reselects the first task.
        /// </summary>
        private void f_Supprime_Liens_Selection()
        {

            // Supprimer tous les liens entrants et sortants des noeuds sélectionnés vers les noeuds sélectionnés

            claAppGestionTache oAppTache = null;
            // For each ordered pair of distinct selected tasks (A, B), B→A is removed from A's
            // incoming links and A→B from A's outgoing links. With the selection {10, 20} the pair
            // (10, 20) covers 20→10 and 10→20, and the pair (20, 10) reaches the same two links
            // from the other end.
            List<long> oListeTachesSelectionnees = GetListeTacheSelectionnee();
            // Holds the record of the last task handled in the inner loop and is handed by
            // reference to the planning automaton; it stays null when no pair was processed.
            dsTache1.TACHERow enrAmontIndusTache = null;
            // A single selected task has no partner and returns at once; an empty selection
            // continues through history, the automaton and the refresh with no link removed.
            if (oListeTachesSelectionnees.Count == 1)
                return;

            // Debut du groupe d'actions
            List<long> argLstTachesDebut = null;
            // Opens the history group closed after the automaton, so link removals and the
            // cascaded task changes it records belong to one undo step.
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#4007", "Suppression de liens"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, null, ref argLstTachesDebut);

            // Pour chaque node sélectionné
            foreach (long lngIdTacheCourante in oListeTachesSelectionnees)
            {

                // Récupérer la tâche sélectionnée
                if (!claAppGestionTache.Factory(ref _oPlanning, lngIdTacheCourante, ref oAppTache, true))
                    continue;

                // Pour chaque autre node sélectionné
                foreach (long lngAutreIdTache in oListeTachesSelectionnees)
                {

                    // S'interesser aux tâches différentes
                    if (oAppTache.Identifiant == lngAutreIdTache)
                        continue;

                    // Marquer la tâche courante comme a recalculer
                    claModifTache oModifTache = new claModifTache(Conversions.ToInteger(lngIdTacheCourante));
                    // The current task is recorded as modified once per other selected task, so
                    // with three tasks each gets two identical entries.
                    _oPlanning.ColModifTache.Add(ref oModifTache);

                    // s'assurer que les liens sont chargés
                    oAppTache.Actualise_LiensEntrants();

                    #region Liens entrants
                    // Pour chaque lien entrant
                    List<claAppGestionLien> oColliens = new List<claAppGestionLien>();

                    // Actualise_LiensEntrants just above loads the incoming links before they are
                    // listed. Only loaded links whose source is the partner task are removed, and
                    // every other link is kept.
                    foreach (claAppGestionLien oLienEntrantCourant in oAppTache.LiensEntrants(false))
                    {

                        // Si le lien est chargé et que l'autre noeud sélectionné est le bon
                        if (Conversions.ToBoolean(Conversions.ToBoolean(oLienEntrantCourant.EstCharger) && oLienEntrantCourant.Identifiant_Source == lngAutreIdTache))
                        {

                            // Ajouter un élément d'historique sur le lien
                            claAppHistorique oHisto = new claAppHistorique();
                            // History is captured from the DataRow before Supprimer so that undo
                            // can restore the link.
                            DataRow argEnregistrement = oLienEntrantCourant.Enregistrement;
                            oHisto.Initialiser(eTypeActionModification.Supprimer, eTypeElementModification.Lien, ref argEnregistrement);

                            // Marquer le lien à effacer
                            oLienEntrantCourant.Supprimer();

                            // Valider les liens interactivement
                            int argiErreur = -1;
                            // Here a link is queued for saving only when Valider returns true; a
                            // link that fails validation is still marked deleted and recorded in
                            // history but not saved.
                            if (oLienEntrantCourant.Valider(ref argiErreur))
                                oColliens.Add(oLienEntrantCourant);

                            // Historiser
                            _oPlanning.Historique.Ajouter_Element(ref oHisto);
                        }

                    }

                    // Enregistrer les liens effacés
                    foreach (var oLienEntrantCourant in oColliens)
                        oLienEntrantCourant.Enregistrer();

                    #endregion

                    #region Liens sortants
                    // s'assurer que les liens sont chargés
                    oAppTache.Actualise_LiensSortants();

                    // Pour chaque lien sortant
                    oColliens.Clear();
                    // Same selection rule for outgoing links, keeping only those whose destination
                    // is the partner task. oColliens was cleared first so incoming links are not
                    // saved again.
                    foreach (claAppGestionLien oLienSortantCourant in oAppTache.LiensSortants(false))
                    {

                        // Si le lien est chargé et que l'autre noeud sélectionné est le bon
                        if (Conversions.ToBoolean(Conversions.ToBoolean(oLienSortantCourant.EstCharger) && oLienSortantCourant.Identifiant_Destination == lngAutreIdTache))
                        {

                            // Ajouter un élément d'historique sur le lien
                            claAppHistorique oHisto = new claAppHistorique();
                            // History is taken from the record before the deletion mark.
                            DataRow argEnregistrement = oLienSortantCourant.Enregistrement;
                            oHisto.Initialiser(eTypeActionModification.Supprimer, eTypeElementModification.Lien, ref argEnregistrement);

                            // Marquer le lien à effacer
                            oLienSortantCourant.Supprimer();

                            // Valider les liens interactivement
                            int argiErreur = -1;
                            // Only links accepted by Valider are saved afterwards.
                            if (oLienSortantCourant.Valider(ref argiErreur))
                                oColliens.Add(oLienSortantCourant);

                            // Historiser
                            _oPlanning.Historique.Ajouter_Element(ref oHisto);
                        }

                    }

                    // Enregistrer les liens effacés
                    foreach (var oLienSortantCourant in oColliens)
                        oLienSortantCourant.Enregistrer();

                    #endregion

                    #region Recalculer elements associees

                    // Recuperer l'enregistrement 
                    enrAmontIndusTache = oAppTache.Enregistrement;

                    // Recalculer les liens des tâches 
                    oAppTache.Actualise_LiensEntrants();
                    // Both link lists are recomputed after saving, and the gamme below uses the
                    // reduced lists.
                    oAppTache.Actualise_LiensSortants();

                    // Recalculer la gamme la plus défavorable pour les liens entrants
                    var argvntListeNumerosOrdosCumules = new List<long>();
                    // The cumulative list is a fresh local and is not read afterwards.
                    oAppTache.Actualise_Gamme(ref argvntListeNumerosOrdosCumules);

                }

                // Cleared after each selected task, before Factory is called for the next one.
                oAppTache = null;

                #endregion

            }


            // Recalculer l'enchaînement sur les tâches modifiees
            try
            {

                // Lancer l'automate
                _oPlanning.IndusTache_AutomatePlanification(ref enrAmontIndusTache, null, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation._Historiser_Actions_Sur_Taches_En_Cascade_, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Automatique, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees._Forcer_Recalcul_Finalisees_);

            }
            // Erreur à la planification
            catch (claException ex)
            {
                // A claException from the automaton hides the progress indicator, reports the
                // message and turns off planning aid and calage. It also reconfigures the planning
                // menu. The method then continues, so the history group is still closed and the
                // display refreshed; other exception types are not caught.
                if (_oBag.Progression.Visible)
                    _oBag.Progression.Stop();
                MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                _frmMain.Configuration_Menu_Planification();
            }
            // The cursor is reset on both the success and the handled-error path.
            Cursor = Cursors.Default;

            // Fin du groupe d'actions
            List<long> argLstTachesFin = null;
            // Closes the group opened before the loop, with no left date and no task list.
            _oPlanning.Historique.Valider_Groupe(null, ref argLstTachesFin);

            // Actualiser l'affichage
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

            // Mettre à  jour la barre de menu
            _frmMain.Configuration_Menu_Rapide();

            // Resléctionner la premiére tache plus actualiser ses liens
            f_Selection_Premiere_Tache_Node(true);

            // Resléctionner les liens
            var argvntListeTachesSelectionnees = GetListeTacheSelectionnee();
            // After the first task is reselected, the connected links of the current selection are
            // highlighted again.
            Liens_Afficher_Connexes_Taches(ref argvntListeTachesSelectionnees);

        }

        #region linkmenu_Popup_Supprimer

        /// <summary>
        /// Handlers of the link-removal popup items, each passing straight through to the matching
        /// method above.
        /// </summary>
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


        #endregion

        #region pop_Tache

        /// <summary>
        /// Cut and copy share Action_Nodes_Copier; true marks a cut and false a plain copy.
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
        /// Pastes at the diagram point recorded by the last right-click, and only when both a
        /// current super group and a current group exist. A point of (-1, -1) means no click is
        /// recorded and nothing happens.
        /// </summary>
        private void pop_Tache_Coller_Click(object sender, EventArgs e)
        {
            //Historiser les noeuds collés comme ajouts
            DateTime dtmNouveauTache;
            if (_SuperGroupNameCurr is not null && _GroupCurr is not null)
            {
                if (_DiagramClicPoint.X > -1 && _DiagramClicPoint.Y > -1)
                {
                    // The click's X pixel is converted to a date through the Gantt control. The
                    // move generated from the copy targets the group's first data field at that
                    // date, with the inverse of _blnDeplacementTache as its last argument.
                    dtmNouveauTache = obj_gantt.GetDate(_DiagramClicPoint.X);
                    this._octrlDeplacement.Action_Deplacement_Genere_From_Copie(_SuperGroupNameCurr, Conversions.ToString(_GroupCurr.get_DataField(0)), dtmNouveauTache, !this._blnDeplacementTache);
                    this._octrlDeplacement.Action_Deplacement(this._blnDeplacementTache, null, doMettreAJourListeTachesModifiees: true);
                    this.Action_Node_Selection_Tache_Copie();
                    var argLstTachesSelection = GetListeTacheSelectionnee();
                    // Closes a history group with the left date and the pasted selection; no group
                    // is opened in this method.
                    _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref argLstTachesSelection);
                    this._octrlDeplacement.tabRessourcesDeplacement.Clear();
                    // Clearing the movement resource table and resetting the click point to (-1,
                    // -1) makes a second paste without a new right-click do nothing.
                    this._DiagramClicPoint = new Point(-1, -1);
                    this.Action_Node_Selection_Tache_Copie();
                }
            }
        }

        /// <summary>
        /// Creates a task on the resource row that was right-clicked, which is not necessarily the
        /// selected row, placed at the clicked date. Every exit before Ajouter_Groupe leaves
        /// history untouched.
        /// </summary>
        private void pop_Tache_Crea_Click(object sender, EventArgs e)
        {
            String strCodRessource = String.Empty;
            int intNodeCur = -1;
            DateTime dtCursorPos = new DateTime(); ;

            // Get the 'current' xgantt tree element : i.e; the element that was the target of the most recent context menu trigger, as opposed to the currently selected element
            claZoneDonnee oVCodarLevelCurr = Xgantt_Get_ZoneProjection_LevelCurr();
            // Without a current zone, or when it is not a level-1 RESSOURCE zone (type compared
            // without regard to case), the method returns without changes.
            if (oVCodarLevelCurr is null)
            {
                return;
            }

            // Only handle 'ressource' elements
            if (Operators.CompareString(oVCodarLevelCurr.TypeDonnee, "RESSOURCE", true) != 0)
            {
                return;
            }
            if (oVCodarLevelCurr.NumDonnee != 1)
            {
                return;
            }

            // Get the resource code
            var enrgTmpResspouce = claAppGestionRessource.getRecord(ref _oPlanning, Conversions.ToString(_GroupCurr.get_DataField(0)));
            if (enrgTmpResspouce is null)
            {
                return;
            }
            bool blnRessourceFictive = false;
            // A data field ending in " [*]" marks the resource as fictive; the test is late-bound,
            // so it is evaluated at run time.
            if (Conversions.ToBoolean(NewLateBinding.LateGet(_GroupCurr.get_DataField(0), null, "EndsWith", new object[] { " [*]" }, null, null, null)))
                blnRessourceFictive = true;

            strCodRessource = enrgTmpResspouce.COD_RESSOURCE;

            // Debut du groupe d'actions
            var argLstTachesDebut = GetListeTacheSelectionnee();
            // The history group is opened before the node is added and either closed or cancelled
            // below depending on whether a node was created.
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2150", "Ajout d'une tâche"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), ref argLstTachesDebut);

            // Get the date on which the node must be added
            if (_DiagramClicPoint.X > -1 && _DiagramClicPoint.Y > -1)
            {
                // Without a recorded click point dtCursorPos keeps new DateTime(), which equals
                // DateTime.MinValue, the same date the no-resource branch passes.
                dtCursorPos = obj_gantt.GetDate(_DiagramClicPoint.X);
            }

            // Add a new node
            // If the current element is not a resource, just add the node to the xgantt
            VcNode argoNodeAjoute;
            // strCodRessource comes from a record that was found, so this branch adds a node with
            // no resource and no date only when that record's code is empty.
            if (string.IsNullOrEmpty(strCodRessource))
            {
                argoNodeAjoute = null;
                Action_Node_Ajouter(ref argoNodeAjoute, "", false, ref intNodeCur, DateTime.MinValue);
            }
            // Else add the node to the xgantt AND create and assign it to the selected resource
            else
            {
                argoNodeAjoute = null;
                Action_Node_Ajouter(ref argoNodeAjoute, strCodRessource, blnRessourceFictive, ref intNodeCur, dtCursorPos);
            }

            // intNodeCur starts at -1 and Action_Node_Ajouter sets it by reference; -1 after the
            // call means no node was added.
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

            // If the new task was added, 
            if (intNodeCur != -1)
            {
                // The selection is cleared and the new node alone is selected before the group is
                // closed, so the closing group records that node.
                Action_SelectionnerTout(false);
                Action_SelectionnerNoeud(intNodeCur, doInverser: false, doExclusifOnly: true);
                Xgantt_Nouvelle_Selection_Nodes(true);
                Repositionne_Affichage();
                var argLstTachesFin = GetListeTacheSelectionnee();
                _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref argLstTachesFin);
            }
            else
            {
                // With no node added the group is cancelled rather than left empty in the history.
                _oPlanning.Historique.Annuler_Groupe();
            }

            ((RibbonItem)_frmMain.rbtQuick_Annuler).Enabled = _oPlanning.Historique.Defaire_Possible;
            ((RibbonItem)_frmMain.rbtQuick_Retablir).Enabled = _oPlanning.Historique.Refaire_Possible;
        }

        /// <summary>
        /// Opens the calendar of the current task's resource at the task's start date. The zone
        /// must be a level-1 RESSOURCE and a current task must exist; any failed check returns
        /// silently.
        /// </summary>
        private void pop_Tache_Calendrier_Click(object sender, EventArgs e)
        {
            string sCodRessourceSelectionnee = string.Empty;

            // Find the last clicked element
            claZoneDonnee oVCodar = Xgantt_Get_ZoneProjection_LevelCurr();

            if (oVCodar is null || getCurrent_Tache is null)
                return;

            // Make sure we are working with an instance of Resource
            if (Operators.CompareString(oVCodar.TypeDonnee, "RESSOURCE", true) != 0)
            {
                return;
            }
            if (oVCodar.NumDonnee != 1)
            {
                return;
            }

            // Get the resource code of the clicked element
            var enrgTmpRessource = claAppGestionRessource.getRecord(ref _oPlanning, getCurrent_Tache.COD_RESSOURCE);
            if (enrgTmpRessource is null)
            {
                return;
            }

            sCodRessourceSelectionnee = enrgTmpRessource.COD_CALENDRIER;

            // Show the calendar
            if (getCurrent_Tache is not null)
                _frmMain.Action_Afficher_1_Calendrier(sCodRessourceSelectionnee, getCurrent_Tache.DATE_DEBUT_TACHE);
            else
            {
                _frmMain.Action_Afficher_1_Calendrier(sCodRessourceSelectionnee, GetDateGauche());
            }
        }

        /// <summary>
        /// Opens the current node's details in consultation mode with no calling form.
        /// </summary>
        private void Pop_Tache_Details_Click(object sender, EventArgs e)
        {
            var argoNode = (VcNode)getCurrent_Node;
            var argoModeSaisie = eModeSaisie.Consultation;
            Form argform_Appelant = null;
            Action_Nodes_Detail(ref argoNode, argoModeSaisie, ref argform_Appelant);
        }

        /// <summary>
        /// Marker items 1 to 10 each pass their own number to Action_Nodes_Modifier_Marqueur.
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
        /// Reporter items choose a report type and, for the fixed entries, an amount: 24 or 48 with
        /// _Decalage_, and 1 or 2 with _Date_. The "several" and date entries pass only the type.
        /// </summary>
        private void pop_Tache_Reporter_24h00_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(eTypeReport._Decalage_, 24);
        }

        private void pop_Tache_Reporter_48h00_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(eTypeReport._Decalage_, 48);
        }

        private void pop_Tache_Reporter_1_Semaine_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(eTypeReport._Date_, 1);
        }

        private void pop_Tache_Reporter_2_Semaines_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(eTypeReport._Date_, 2);
        }

        private void pop_Tache_Reporter_Date_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(eTypeReport._DateCalendrier_);
        }

        private void pop_Tache_Reporter_Plusieurs_Heures_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(eTypeReport._Decalage_);
        }

        private void pop_Tache_Reporter_Plusieurs_Jours_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(eTypeReport._DecalageOuvres_);
        }

        private void pop_Tache_Reporter_Plusieurs_Semaines_Click(object sender, EventArgs e)
        {
            _frmMain.Reporter_Taches(eTypeReport._Date_);
        }

        /// <summary>
        /// Duplicate items mirror the Reporter ones, with an extra true argument for the fixed
        /// amounts and Type_Immediat for immediate duplication.
        /// </summary>
        private void pop_Tache_Dupliquer_Immediat_Click(object sender, EventArgs e)
        {
            _frmMain.Action_DupliquerReporter_Taches(eTypeReport.Type_Immediat);
        }

        private void pop_Tache_Dupliquer_24h00_Click(object sender, EventArgs e)
        {
            _frmMain.Action_DupliquerReporter_Taches(eTypeReport._Decalage_, true, 24);
        }

        private void pop_Tache_Dupliquer_48h00_Click(object sender, EventArgs e)
        {
            _frmMain.Action_DupliquerReporter_Taches(eTypeReport._Decalage_, true, 48);
        }

        private void pop_Tache_Dupliquer_1_Semaine_Click(object sender, EventArgs e)
        {
            _frmMain.Action_DupliquerReporter_Taches(eTypeReport._Date_, true, 1);
        }

        private void pop_Tache_Dupliquer_2_Semaines_Click(object sender, EventArgs e)
        {
            _frmMain.Action_DupliquerReporter_Taches(eTypeReport._Date_, true, 2);
        }

        private void pop_Tache_Dupliquer_Date_Click(object sender, EventArgs e)
        {
            _frmMain.Action_DupliquerReporter_Taches(eTypeReport._DateCalendrier_);
        }

        private void pop_Tache_Dupliquer_Plusieurs_Heures_Click(object sender, EventArgs e)
        {
            _frmMain.Action_DupliquerReporter_Taches(eTypeReport._Decalage_);
        }

        private void pop_Tache_Dupliquer_Plusieurs_Jours_Click(object sender, EventArgs e)
        {
            _frmMain.Action_DupliquerReporter_Taches(eTypeReport._DecalageOuvres_);
        }

        private void pop_Tache_Dupliquer_Plusieurs_Semaines_Click(object sender, EventArgs e)
        {
            _frmMain.Action_DupliquerReporter_Taches(eTypeReport._Date_);
        }


        /// <summary>
        /// The flag is the reverse of the menu wording: "to plan" passes false and "not to plan"
        /// passes true.
        /// </summary>
        private void pop_Tache_Planifier_Click(object sender, EventArgs e)
        {
            // Basculer toutes les tâches sélectionnées à  planifier
            Action_Nodes_Bascule_APlanifier(false);
        }

        private void pop_Tache_Non_Planifier_Click(object sender, EventArgs e)
        {
            // Basculer toutes les tâches sélectionnées à  non planifier
            Action_Nodes_Bascule_APlanifier(true);
        }

        private void pop_Tache_Terminer_Click(object sender, EventArgs e)
        {
            // Basculer toutes les tâches sélectionnées à terminée
            Action_Nodes_Bascule_Termine(true);
        }

        /// <summary>
        /// Start and not-start share Action_Nodes_Commencer_Taches, where true starts and false
        /// un-starts; finish, not-finish, lock and unlock follow the same true/false pattern.
        /// </summary>
        private void pop_Tache_Commencer_Click(object sender, EventArgs e)
        {
            // Basculer toutes les tâches sélectionnées vers commencer
            Action_Nodes_Commencer_Taches(true);
        }

        private void pop_Tache_Non_Commencer_Click(object sender, EventArgs e)
        {
            // Basculer toutes les tâches sélectionnées vers non commencées
            Action_Nodes_Commencer_Taches(false);
        }

        private void pop_Tache_Non_Terminer_Click_1(object sender, EventArgs e)
        {
            // Basculer toutes les tâches sélectionnées à non terminée
            Action_Nodes_Bascule_Termine(false);
        }

        private void pop_Tache_Verrouiller_Click(object sender, EventArgs e)
        {
            // Basculer toutes les tâches sélectionnées à  verrouillée
            Action_Nodes_Bascule_Verrou(true);
        }

        private void pop_Tache_Non_Verrouiller_Click(object sender, EventArgs e)
        {
            // Basculer toutes les tâches sélectionnées à  non verrouillée
            Action_Nodes_Bascule_Verrou(false);
        }

        private void Pop_Tache_Supprimer_Click(object sender, EventArgs e)
        {
            Action_Nodes_Supprimer();
        }

        /// <summary>
        /// default(eTypeSubdivision) is the enum's zero value; the node and calling form are passed
        /// as null references.
        /// </summary>
        private void pop_Tache_Diviser_Click(object sender, EventArgs e)
        {
            var enmTypeSubdivision = default(eTypeSubdivision);
            VcNode onode = null;
            Form form_Appelant = null;
            Action_Node_Subdiviser(enmTypeSubdivision, ref onode, ref form_Appelant);
        }


        #endregion

    }
}
