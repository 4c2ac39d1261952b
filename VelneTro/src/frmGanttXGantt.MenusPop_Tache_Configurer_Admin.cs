using DirectPlanning.AppLayer;
using DirectPlanning;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Windows.Forms;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        private void MenusPop_Tache_Configurer_Admin()
        {
            int i = 0;
            bool blnMenu_Pop_Marqueurs = false;
            bool blnMenu_Marqueur_ComplexecolonneA = false;
            bool blnMenu_Marqueur_ComplexecolonneB = false;
            int intMarkedNodeCount_Planifie = 0;
            int intMarkedNodeCount_EnCours = 0;
            int intMarkedNodeCount_Verrouille = 0;
            int intMarkedNodeCount_Terminee = 0;
            bool blnDateInFenetre = false;
            bool blnAlerteActive = false;
            bool blnAlerteAcquittee = false;
            bool blnAlertePermanenteAcquittee = false;
            bool blnGammeAPlanifier = false;
            bool blnGammeAPlanifierToutesPlanifiees = false;
            claAppGestionTache oTacheAppli = null;
            string strLastRessourceCode = string.Empty;
            bool blnMemeRessource = true;

            // Menu marqueurs : on cache tout
            f_DisableMenuItem(pop_Tache_Marqueurs, false);
            for (i = 0; i < 10; i++)
                _tab_pop_Tache_Marqueur[i].Visible = false;

            // Vérifie si c'est une ressource
            claZoneDonnee oZoneDonneeCurr = Xgantt_Get_ZoneProjection_LevelCurr();

            bool blnZoneRessource = false;
            if (oZoneDonneeCurr != null)
            {
                if (oZoneDonneeCurr.TypeDonnee == "RESSOURCE")
                    blnZoneRessource = true;
                else
                    blnZoneRessource = false;
            }

            pop_Tache_Position_Declarer.Visible = false;
            if ((_NodeColMarked != null) && (_NodeColMarked.Count == 1) && (_TacheCurr != null))
            {
                // En XGantt une seul tache est marquée = la tache courante
                // On assure que l'on a bien les marqueurs pour la tache courant

                // Il y a 2 types de marqueurs : 2 actifs maximum de la colonne A (ici sur la tache courante), 2 actifs maximum de la colonne B (ici sur la tache courante)

                // Menu marqueurs : on les révèle un par un si besoin
                DirectPlanning.claAppGestionTache.Factory(_oPlanning, _TacheCurr.ID_TACHE, ref oTacheAppli, true);
                foreach (DirectPlanning.dsConfigMarqueur0.CONFIG_MARQUEURRow oRow in _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows))
                {
                    if (oRow.RowState != DataRowState.Deleted && !string.IsNullOrEmpty(oRow.LABEL_MARQUEUR.Trim()) && _oFormStatus.AffichageActif.Enregistrement.get_AFFICHE_MARQUEUR(oRow.NUM_MARQUEUR))
                    {
                        i = oRow.NUM_MARQUEUR - 1;

                        _tab_pop_Tache_Marqueur[i].Visible = true;
                        blnMenu_Pop_Marqueurs = true;
                        if (oRow.NUM_MARQUEUR <= 5)
                            blnMenu_Marqueur_ComplexecolonneB = true;
                        if (oRow.NUM_MARQUEUR > 5)
                            blnMenu_Marqueur_ComplexecolonneA = true;

                        if (oRow.TYPE_MARQUEUR == 1)
                            _tab_pop_Tache_Marqueur[i].Text = oRow.LABEL_MARQUEUR;
                        else
                            _tab_pop_Tache_Marqueur[i].Text = oRow.LABEL_MARQUEUR + "…";

                        // S'il est activé, on le montre coché
                        _tab_pop_Tache_Marqueur[i].Checked = _oPlanning.dsTache.TACHE_MARQUEUR.IsActif(_TacheCurr.ID_TACHE, oRow.NUM_MARQUEUR);
                        _tab_pop_Tache_Marqueur[i].Enabled = true;
                    }
                }

                // Affiche Marqueurs seulement si au moins un des marqueurs est dispo et activé
                pop_Tache_Marqueurs.Visible = blnMenu_Pop_Marqueurs;

                pop_Tache_Detail.Visible = true;


                // Rules: keep separator between marqueurs and next group only if both precedings are visibles
                // marqueurs group is visible
                // and at least one of the 2 marqueurs groups is visible
                pop_Tache_Marqueurs_sep_vertical.Visible = blnMenu_Marqueur_ComplexecolonneA & blnMenu_Marqueur_ComplexecolonneB;
                // sep is always visible after this group
                pop_Tache_sep_1.Visible = true;
                pop_Tache_Etendre_Selection.Visible = true;

                pop_Tache_Lier.Enabled = true;

                if (_oPlanning.Type_Planning == eTypePlanning.Service)
                {
                    pop_Tache_Scinder.Visible = false;
                    pop_Tache_Fractionner.Visible = false;
                }
                else
                {
                    pop_Tache_Scinder.Visible = true;
                    pop_Tache_Fractionner.Visible = true;
                }

                pop_Tache_Fusionner.Visible = false;

                // N'afficher le menu autres actions que pour les simulations
                if (_oPlanning.Type_Planning != eTypePlanning.Service)
                    pop_Tache_Autres_Actions.Visible = false;

                // Mode Mulet dans le sous-menu autres actions
                if (_oPlanning.Type_Planning == eTypePlanning.Service || _oPlanning.SysRegistre.Mode_Aide_Planification == false || (_oPlanning.SysRegistre.Mode_Calage_Droite == false & _oPlanning.SysRegistre.Mode_Calage_Gauche == false))
                {
                    pop_Tache_Caler_Gamme_A_Droite.Enabled = false;
                    pop_Tache_Caler_Gamme_A_Gauche.Enabled = false;
                }
                else
                {
                    pop_Tache_Caler_Gamme_A_Droite.Enabled = true;
                    pop_Tache_Caler_Gamme_A_Gauche.Enabled = true;
                }

                if (_TacheCurr.FLAG_TACHE_COMMENCEE && !_TacheCurr.IsDATE_DEBUT_TACHE_DECLAREENull() && _TacheCurr.DATE_DEBUT_TACHE_DECLAREE != _TacheCurr.DATE_DEBUT_TACHE)
                {
                    pop_Tache_Position_Declarer.Visible = true;
                }

                // En planning on n'affiche pas les 3 sous menus supprimés liens
                if (_oPlanning.Type_Planning != eTypePlanning.Service)
                {
                    pop_Tache_Lier.Visible = false;

                    // S'il n'y a pas de liens, on affiche pas le menu supprimer les liens
                    pop_TacheSupprimerLiens.Enabled = true;
                    pop_Tache_Supprimer_Liens_Selection.Enabled = true;
                    pop_Tache_Supprimer_Liens_Selection.Visible = false;
                    if (oTacheAppli != null)
                    {
                        pop_TacheSupprimerLiens.Visible = oTacheAppli.LiensEntrants(false).Count > 0 | oTacheAppli.LiensSortants(false).Count > 0;
                        pop_TacheSupprimerLiensEntrant.Visible = oTacheAppli.LiensEntrants(false).Count > 0;
                        pop_TacheSupprimerLiensSortant.Visible = oTacheAppli.LiensSortants(false).Count > 0;
                    }
                }
                else
                {
                    pop_Tache_Lier.Visible = false;
                }


                // Les applis externes
                if (f_Controle_Application_Externe(_TacheCurr.ID_TACHE))
                {
                    pop_Tache_Appli_Ext.Visible = true;
                    pop_Tache_sep_Appli.Visible = true;
                    f_Ajoute_Application_Externe(pop_Tache_Appli_Ext, _TacheCurr.ID_TACHE);
                }
                else
                {
                    pop_Tache_Appli_Ext.Visible = false;
                    pop_Tache_sep_Appli.Visible = false;
                }
            }
            else
            {

                // ---------------------------------------------------------
                // Multiple nodes selected -> Specific grouped menus configuration
                // ---------------------------------------------------------

                pop_Tache_Appli_Ext.Visible = false;
                pop_Tache_sep_Appli.Visible = false;

                pop_Tache_Detail.Visible = false;
                pop_Tache_Marqueurs.Visible = false;
                pop_Tache_sep_1.Visible = false;
                pop_Tache_Etendre_Selection.Visible = false;

                pop_Tache_Scinder.Visible = false;
                pop_Tache_Fractionner.Visible = false;
                pop_Tache_Fusionner.Visible = f_nodes_fusionner_possible();
                pop_Tache_Autres_Actions.Visible = false;

                // En planning on n'affiche pas les 3 sous menus supprimés liens
                if (_oPlanning.Type_Planning != eTypePlanning.Service)
                {
                    pop_Tache_Lier.Visible = true;

                    if (FormStatus.AffichageActif.ZoneProjection.TypeDonnee == "RESSOURCE")
                    {
                        if (f_Nodes_Lier_Possible())
                            pop_Tache_Lier.Enabled = true;
                        else
                            pop_Tache_Lier.Enabled = false;
                    }
                    else
                    {
                        pop_Tache_Lier.Enabled = false;
                    }

                    pop_TacheSupprimerLiens.Enabled = true;
                    pop_Tache_Supprimer_Liens_Selection.Enabled = true;

                    // Cherche les liens dans la sélection
                    pop_Tache_Supprimer_Liens_Selection.Visible = true;
                    bool blnLien = f_Nodes_Liens_Selection_Existe();
                    pop_Tache_Supprimer_Liens_Selection.Visible = blnLien;

                    // Seul l'item supprimer le liens de la sélection doit être visible pour une ligne ressource
                    pop_TacheSupprimerLiensEntrant.Visible = false;
                    pop_TacheSupprimerLiensSortant.Visible = false;
                    pop_TacheSupprimerLiens.Enabled = blnLien;
                }
                else
                {
                    pop_Tache_Lier.Visible = false;
                }
            }

            // ---------------------------------------
            // Tests sur chaque nodes des multiples nodes selectionnées 
            // ---------------------------------------
            if (_NodeColMarked != null)
            {
                foreach (NETRONIC.XGantt.VcNode oNode in _NodeColMarked)
                {
                    if (bool_DataField(oNode, NODE_VERROUILLE))
                        intMarkedNodeCount_Verrouille = intMarkedNodeCount_Verrouille + 1;

                    if (bool_DataField(oNode, NODE_TERMINER))
                        intMarkedNodeCount_Terminee = intMarkedNodeCount_Terminee + 1;

                    if (bool_DataField(oNode, NODE_COMMENCER))
                        intMarkedNodeCount_EnCours = intMarkedNodeCount_EnCours + 1;

                    if (bool_DataField(oNode, NODE_A_PLANIFIER))
                        intMarkedNodeCount_Planifie = intMarkedNodeCount_Planifie + 1;

                    if (blnDateInFenetre == false
                                            && date_DataField(oNode, NODE_DATE_DEBUT_TACHE) >= _oPlanning.SysRegistre.Date_Debut_Aide_Planification
                                            && date_DataField(oNode, NODE_DATE_FIN_TACHE) <= _oPlanning.SysRegistre.Date_Fin_Aide_Planification)
                        blnDateInFenetre = true;



                    // On cherche à savoir si au moins une des tâches de la sélection contient des alertes
                    // Si c'est le cas, on affiche le menu sous menu alerte
                    if (blnAlerteActive == false || blnAlerteAcquittee == false || blnAlertePermanenteAcquittee == false)
                    {
                        foreach (claAppGestionTacheAlerte oClaGestionTacheAlerte in claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, (long)int.Parse(oNode.ID)))
                        {
                            blnAlerteActive = true;
                            if (oClaGestionTacheAlerte.EstCharger && ((DataRow)oClaGestionTacheAlerte.Enregistrement).RowState != DataRowState.Deleted && oClaGestionTacheAlerte.Active == true)
                            {
                                if (oClaGestionTacheAlerte.Alerte_Acquittee == false && oClaGestionTacheAlerte.Alerte_Acquittee_Permanent == false)
                                    blnAlerteAcquittee = true;
                                else
                                    blnAlertePermanenteAcquittee = true;
                            }
                        }
                    }

                    // On récupere la l'application de gestion...
                    if (claAppGestionTache.Factory(_oPlanning, long.Parse(oNode.ID), ref oTacheAppli, true))
                    {
                        oTacheAppli.Gamme_A_Planifier(ref blnGammeAPlanifier, ref blnGammeAPlanifierToutesPlanifiees);
                        if (blnMemeRessource)
                        {
                            if (string.IsNullOrEmpty(strLastRessourceCode))
                                strLastRessourceCode = oTacheAppli.Code_Ressource;
                            else if ((strLastRessourceCode ?? "") != (oTacheAppli.Code_Ressource ?? ""))
                                blnMemeRessource = false;
                            else
                                blnMemeRessource = true;
                        }
                    }
                }
            }

            // On ne peut pas definir le calendrier (ou tout autre commande) sur plusieurs lignes 
            pop_Tache_Calendrier.Visible = blnMemeRessource & blnZoneRessource;
            pop_Tache_Sep_2.Visible = blnMemeRessource & blnZoneRessource;
            pop_Tache_Regrouper_Selection.Visible = blnMemeRessource & (_NodeColMarked != null && _NodeColMarked.Count > 1) & blnZoneRessource;

            // -------------------------------------------------------------------
            // Menu alertes
            // -------------------------------------------------------------------
            if (blnAlerteActive)
            {
                pop_Tache_Alertes.Visible = true;
                if (blnAlerteAcquittee)
                {
                    pop_Tache_Alertes_AcquitterPerm.Enabled = true;
                    pop_Tache_Alertes_Acquitter.Enabled = true;
                }
                else
                {
                    pop_Tache_Alertes_AcquitterPerm.Enabled = false;
                    pop_Tache_Alertes_Acquitter.Enabled = false;
                }

                if (blnAlertePermanenteAcquittee)
                    pop_Tache_Alertes_Reactiver.Enabled = true;
                else
                    pop_Tache_Alertes_Reactiver.Enabled = false;
            }
            else
                pop_Tache_Alertes.Visible = false;

            // -------------------------------------------------------------------
            // Fonction Mulet -> Caler la gamme à gauche ou à droite si une date dans la tache est dans la période d'aide planification
            // et qu'on n'est pas dans le mode caler la gamme à gauche ou à droite
            // -------------------------------------------------------------------
            if (blnDateInFenetre && _oPlanning.SysRegistre.Mode_Calage_Gauche == false && _oPlanning.SysRegistre.Mode_Calage_Droite == false)
            {
                pop_Tache_Caler_Gamme_A_Gauche.Visible = true;
                pop_Tache_Caler_Gamme_A_Droite.Visible = true;
            }
            else
            {
                pop_Tache_Caler_Gamme_A_Gauche.Visible = false;
                pop_Tache_Caler_Gamme_A_Droite.Visible = false;
            }


            // -------------------------------------------------------------------
            // Verrouillage menus principaux. On lock le menu regrouper si les taches ont ont pas le meme parent (Date=RESSOURCE seulement)
            // -------------------------------------------------------------------
            f_DisableMenuItem(pop_Tache_Regrouper, !blnMemeRessource | !blnZoneRessource);

            // -------------------------------------------------------------------
            // Verrouillage des menus en fonction des états terminé, commencé, verrouillé
            // -------------------------------------------------------------------

            if (intMarkedNodeCount_Verrouille > 0 | !blnZoneRessource)
            {
                pop_Tache_Copier.Enabled = blnZoneRessource;
                pop_Tache_Couper.Enabled = false;
                pop_Tache_Coller.Enabled = blnZoneRessource;
                for (i = 0; i < 10; i++)
                    f_DisableMenuItem(_tab_pop_Tache_Marqueur[i], false);
                f_DisableMenuItem(pop_Tache_Reporter, true);
                f_DisableMenuItem(pop_Tache_Dupliquer, !blnZoneRessource);
                f_DisableMenuItem(pop_Tache_Etendre_Selection, false);
                f_DisableMenuItem(pop_Tache_Planifier_Liste, true);
                f_DisableMenuItem(pop_Tache_Verrouiller_Liste, !blnZoneRessource);

                if (intMarkedNodeCount_Verrouille == _NodeColMarked.Count | !blnZoneRessource)
                {
                    pop_Tache_Verrouiller.Enabled = false;
                    pop_Tache_Non_Verrouiller.Enabled = true;
                }
                else
                {
                    pop_Tache_Verrouiller.Enabled = true;
                    pop_Tache_Non_Verrouiller.Enabled = true;
                }

                f_DisableMenuItem(pop_Tache_Terminer_Liste, false);
                if (intMarkedNodeCount_Terminee == _NodeColMarked.Count)
                {
                    pop_Tache_Terminer.Enabled = false;
                    pop_Tache_Non_Terminer.Visible = false;
                    pop_Tache_Commencer.Enabled = false;
                    pop_Tache_Non_Commencer.Enabled = false;
                }
                else
                {
                    if (intMarkedNodeCount_EnCours == 0)
                    {
                        pop_Tache_Non_Commencer.Enabled = false;
                        pop_Tache_Commencer.Enabled = true;
                    }
                    else
                    {
                        if (intMarkedNodeCount_EnCours == _NodeColMarked.Count)
                            pop_Tache_Commencer.Enabled = false;
                        else
                            pop_Tache_Commencer.Enabled = true;

                        // 2) Si aucune sélectionnée, on enlève edition terminée progressive de XGantt parce qu'inutile.
                        // 3) Si au moins une tache est commencée, c'est un "non achevement" progressif qui est executé donc visible
                        pop_Tache_Non_Commencer.Enabled = intMarkedNodeCount_EnCours - intMarkedNodeCount_Terminee > 0;
                    }

                    // 1) Si au moins une tâche pas terminée, edition terminée progressive XGantt visible
                    pop_Tache_Terminer.Enabled = true;

                    // Plus utilisé, on utilise la fonction pour planifier ou annuler la planif depuis une ligne complète
                    pop_Tache_Non_Terminer.Visible = false;
                }

                pop_Tache_Supprimer.Enabled = blnZoneRessource;
                pop_Tache_Autres_Actions.Visible = false;
                f_DisableMenuItem(pop_Tache_Deplacer_Vers_Machine_Compatible, true);
            }
            else
            {
                // READY TO EDIT ----------------------------------------------
                pop_Tache_Copier.Enabled = true;
                pop_Tache_Couper.Enabled = true;
                for (i = 0; i < 10; i++)
                    f_DisableMenuItem(_tab_pop_Tache_Marqueur[i], false);
                pop_Tache_Etendre_Selection.Enabled = true;

                // Options d'édition
                f_DisableMenuItem(pop_Tache_Deplacer_Vers_Machine_Compatible, false);
                f_DisableMenuItem(pop_Tache_Reporter, false);
                f_DisableMenuItem(pop_Tache_Dupliquer, false);

                // Planification de sélection
                f_DisableMenuItem(pop_Tache_Planifier_Liste, false);
                if (intMarkedNodeCount_Planifie == _NodeColMarked.Count)
                {
                    f_DisableMenuItem(pop_Tache_Planifier, false);
                    f_DisableMenuItem(pop_Tache_Non_Planifier, true);
                }
                else if (intMarkedNodeCount_Planifie == 0)
                {
                    pop_Tache_Planifier.Enabled = false;
                    pop_Tache_Non_Planifier.Enabled = true;
                }
                else
                {
                    pop_Tache_Planifier.Enabled = true;
                    pop_Tache_Non_Planifier.Enabled = true;
                }

                if (blnGammeAPlanifier)
                    pop_Tache_Planifier_Gamme.Enabled = true;
                else
                    pop_Tache_Planifier_Gamme.Enabled = false;

                if (blnGammeAPlanifierToutesPlanifiees)
                    pop_Tache_Non_Planifier_Gamme.Enabled = true;
                else
                    pop_Tache_Non_Planifier_Gamme.Enabled = false;

                // Sélection terminées
                f_DisableMenuItem(pop_Tache_Terminer_Liste, false);
                if (intMarkedNodeCount_Terminee == _NodeColMarked.Count)
                {
                    pop_Tache_Terminer.Enabled = false;
                    pop_Tache_Non_Terminer.Enabled = true;
                    pop_Tache_Commencer.Enabled = false;
                    pop_Tache_Non_Commencer.Enabled = false;
                }
                else
                {
                    pop_Tache_Terminer.Enabled = true;
                    pop_Tache_Commencer.Enabled = true;
                    pop_Tache_Non_Commencer.Enabled = true;
                    pop_Tache_Non_Terminer.Enabled = true;
                }

                // Plus utilisé, on utilise la fonction planifier ou annuler lié à l'état de la gamme
                pop_Tache_Non_Terminer.Visible = false;

                // Verrouille
                if (intMarkedNodeCount_EnCours == _NodeColMarked.Count)
                {
                    f_DisableMenuItem(pop_Tache_Verrouiller_Liste, true);
                    if (intMarkedNodeCount_Terminee == 0)
                    {
                        pop_Tache_Non_Terminer.Enabled = false;
                    }
                }
                else
                {
                    f_DisableMenuItem(pop_Tache_Verrouiller_Liste, false);
                    pop_Tache_Verrouiller.Enabled = true;
                    pop_Tache_Non_Verrouiller.Enabled = false;
                }

                if (_NodeColMarked.Count > 1 && intMarkedNodeCount_EnCours == 0 && intMarkedNodeCount_Terminee == 0)
                {
                    pop_Tache_Non_Commencer.Enabled = false;
                    pop_Tache_Non_Terminer.Enabled = false;
                }

                // Supprimer
                pop_Tache_Supprimer.Enabled = true;
                if (intMarkedNodeCount_Terminee > 0)
                {
                    f_DisableMenuItem(pop_Tache_Scinder, true);
                    f_DisableMenuItem(pop_Tache_Fractionner, true);
                }
                else
                {
                    f_DisableMenuItem(pop_Tache_Scinder, false);
                    f_DisableMenuItem(pop_Tache_Fractionner, false);
                }

                // Au niveau simulation on ne fait plus de changement "ressource" par glisser-déplacer
                if (_oPlanning.Type_Planning == eTypePlanning.Service)
                    pop_Tache_Lier.Enabled = false;

            }

            // Coller seulement si le presse papier contient des données du type de la zone projection courante
            pop_Tache_Coller.Visible = true;

            if (_oPlanning.dsCopieTache.TACHE.Rows.Count > 0 && blnZoneRessource)
            {
                // On test que les entitees de type XGANTT du presse papiers sont les meme: sinon coller TACHE_SCINDE menbrs est impossible
                bool blnCodeDonneeSameInCopie = true;
                string strCleDonneeCopie;
                string strCleDonnePasteCopie = "";
                bool blnPasteIsSelf = false;

                foreach (DirectPlanning.dsTache1.TACHERow oRow in _oPlanning.dsCopieTache.TACHE.Select("", "", DataViewRowState.CurrentRows))
                {
                    strCleDonneeCopie = _oAppDonnee.GetDonnee_ByCleDonnee(oRow, _oFormStatus.AffichageActif.ZoneProjection.Key);

                    if (strCleDonnePasteCopie.Length == 0)
                        strCleDonnePasteCopie = strCleDonneeCopie;
                    else if ((strCleDonneeCopie ?? "") != (strCleDonnePasteCopie ?? ""))
                        blnCodeDonneeSameInCopie = false;

                    if (_GroupCurr != null && strCleDonneeCopie == Conversions.ToString(_GroupCurr.get_DataField(0)))
                        blnPasteIsSelf = true;
                }

                pop_Tache_Coller.Visible = true;
                if (blnCodeDonneeSameInCopie)
                    pop_Tache_Coller.Enabled = true;
                else
                    pop_Tache_Coller.Enabled = blnPasteIsSelf;

                if (_blnDeplacementTache)
                    pop_Tache_Coller.Text = _oBag.Local.GetText(0, "_#3804", "Déplacer la sélection après cette tâche (Ctrl+V)");
                else
                    pop_Tache_Coller.Text = _oBag.Local.GetText(0, "_#3805", "Copier la sélection après cette tâche (Ctrl+V)");
            }
            else
                pop_Tache_Coller.Visible = false;



            // On cache certains menu spécifiques au type de planning SIMULATION = 3
            if (_oPlanning.Type_Planning == eTypePlanning.Service)
            {
                pop_Tache_Terminer_Liste.Visible = false;
                pop_Tache_sep_1.Visible = true;
                pop_Tache_Etendre_Selection.Visible = true;
                pop_Tache_Deplacer_Vers_Machine_Compatible.Visible = true;
                pop_Tache_Lier.Visible = true;

                ToolStripMenuItem2.Visible = false;
                pop_Tache_Planifier_Gamme.Visible = false;
                pop_Tache_Non_Planifier_Gamme.Visible = false;

                pop_Tache_Regrouper.Visible = false;
                pop_Tache_Lier.Visible = false;
            }

            // On cache les menus spécifiques à l'utilisateur avertis
            pop_Tache_Autres_Actions.Visible = false;

            pop_Tache_Caler_Gamme_A_Droite.Visible = false;
            pop_Tache_Caler_Gamme_A_Gauche.Visible = false;

            // Non affichage du sous menu Autres actions, on n'affiche plus la séparation qui était resté
            pop_Tache_Autres_Actions_Sep_1.Visible = false;
            pop_Tache_Detail_XGantt.Visible = false;

            // Avertis ! on affiche les commandes Ctrl+D etc...
            if (Conversions.ToBoolean(_oBag.UserGlobalSettings.Get_Valeur(DirectPlanning.eUserGlobalSettings.UTILISATION_AVERTIS)))
            {
                pop_Tache_Autres_Actions_Sep_1.Visible = true;
                pop_Tache_Detail_XGantt.Visible = true;
            }
        }

    }
}
