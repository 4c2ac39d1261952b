/*
 * Sets the visibility, enabled state and labels of the task context menu from the planning's entry
 * mode, its restricted-access flag and the current selection. MenusPopup_Tache_Configurer picks
 * one of three configurers. It calls the admin one when the mode is not Consultation and access is
 * not restricted, the restricted one whenever Acces_Restreint is true, and the consultation one
 * otherwise. The restricted and consultation variants first hide all ten marker items and pass the
 * editing commands through f_DisableMenuItem. They then branch on whether exactly one task is
 * selected (_NodeColMarked and _TacheCurr): a single task shows markers, detail and
 * external-application items, and any other selection hides them.
 */
using System.Data;
using Microsoft.VisualBasic.CompilerServices;
namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : ObvaLio.WinLayer.frmMDIRoot
    {
        /// <summary>
        /// The order of the tests matters. A true Acces_Restreint always leads to the restricted
        /// variant, because the first test also requires it to be false, even when ModeSaisie is
        /// not Consultation.
        /// </summary>
        private void MenusPopup_Tache_Configurer()
        {
            // Mode Admin
            if (!(_oPlanning.ModeSaisie == VSCtl10._ObvaLio.eModeSaisie.Consultation) & _oPlanning.Acces_Restreint == false)
            {
                MenusPop_Tache_Configurer_Admin();
            }
            // Mode Restreint
            else if (_oPlanning.Acces_Restreint == true)
            {
                MenusPop_Tache_Configurer_Restreint();
            }
            // Mode Consultation sans accès restreint
            else
            {
                MenusPop_Tache_Configurer_Consultation();
            }
        }

        //
        private void MenusPop_Tache_Configurer_Restreint()
        {
            // Menu Marqueurs
            short i;
            // These flags record which marker kinds end up shown: any marker, markers numbered up
            // to 5, and markers numbered above 5. The vertical separator between the two groups
            // needs both of the last two flags.
            bool pb_Marqueurs_Visibles = false;
            bool pb_Marqueurs_Pratiques = false;
            bool pb_Marqueurs_Individuels = false;
            string sTmp = "";
            string stmpLibelle = "";
            // DecomptageNuSave
            int nombreNU = 0;
            // These counters are filled from the marked nodes below. nombrePlanifie and
            // nombreProdOn later decide which start and finish items stay enabled.
            int nombreProdNU = 0;
            int nombreProdOn = 0;
            int nombrePlanifie = 0;
            // Marqueurs affichés
            for (i = 0; i <= 9; i = (short)checked(i + 1))
            {
                // Slots 0 to 9 of _tab_pop_Tache_Marqueur are hidden here. The loop further down
                // shows only configured, displayed markers, and only when one task is selected.
                _tab_pop_Tache_Marqueur[i].Visible = false;
            }

            pop_Tache_Autres_Actions.Visible = false;
            bool isInDepassementAideDate = false;
            bool isProuctionNu;
            System.Windows.Forms.ToolStripMenuItem menuItem;
            // Decompter
            menuItem = pop_Tache_Terminer_Liste;
            // A local variable is passed by reference and then copied back, so whatever
            // f_DisableMenuItem leaves in it replaces the menu member. Its second argument is
            // false here and true for most editing commands.
            f_DisableMenuItem(ref menuItem, false);
            pop_Tache_Terminer_Liste = menuItem;
            // Terminer liste
            pop_Tache_Copier.Enabled = false;
            // Copier
            pop_Tache_Couper.Enabled = false;
            // Couper
            pop_Tache_Coller.Enabled = false;
            // Coller
            // Etendre depuis selection
            menuItem = pop_Tache_Etendre_Selection;
            f_DisableMenuItem(ref menuItem, false);
            pop_Tache_Etendre_Selection = menuItem;
            // Deplacer vers machine compatible
            menuItem = pop_Tache_Deplacer_Vers_Machine_Compatible;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Deplacer_Vers_Machine_Compatible = menuItem;
            // In TacheOrdonnancement plannings the link item is hidden; in every other type it
            // stays visible but disabled.
            if (_oPlanning.Type_Planning == eTypePlanning.TacheOrdonnancement)
                pop_Tache_Lier.Visible = false;
            else
                pop_Tache_Lier.Enabled = false;
            // Reporter tache et attributs lies
            menuItem = pop_Tache_Reporter;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Reporter = menuItem;
            // Regrouper
            menuItem = pop_Tache_Regrouper;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Regrouper = menuItem;
            // Crea
            menuItem = pop_Tache_Crea;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Crea = menuItem;
            // Dupliquer
            menuItem = pop_Tache_Dupliquer;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Dupliquer = menuItem;
            // Planifier liste
            menuItem = pop_Tache_Planifier_Liste;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Planifier_Liste = menuItem;
            // Verrouiller liste
            menuItem = pop_Tache_Verrouiller_Liste;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Verrouiller_Liste = menuItem;
            // Supprimer
            menuItem = pop_Tache_Supprimer;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Supprimer = menuItem;
            // Scinder
            menuItem = pop_Tache_Scinder;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Scinder = menuItem;
            // Fractionner
            menuItem = pop_Tache_Fractionner;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Fractionner = menuItem;
            // Position 2
            menuItem = pop_Tache_Position_Declarer;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Position_Declarer = menuItem;
            // Autres Actions
            pop_Tache_Autres_Actions.Visible = false;
            // Décompte des états des taches sélectionnées
            if (_NodeColMarked is not null)
            {
                // Every marked node is counted. Each test compares a data field with 1 through a
                // late-bound VB comparison, so a field holding "1" as text also matches.
                foreach (global::NETRONIC.XGantt.VcNode node in _NodeColMarked)
                {
                    if (Operators.ConditionalCompareObjectEqual(node.get_DataField(24), 1, true))
                    {
                        nombreNU = checked(nombreNU + 1);
                        isProuctionNu = true;
                    }
                    if (Operators.ConditionalCompareObjectEqual(node.get_DataField(56), 1, true))
                        nombrePlanifie = checked(nombrePlanifie + 1);
                    if (Operators.ConditionalCompareObjectEqual(node.get_DataField(55), 1, true))
                        nombreProdOn = checked(nombreProdOn + 1);
                    if (Operators.ConditionalCompareObjectEqual(node.get_DataField(25), 1, true))
                        nombreProdNU = checked(nombreProdNU + 1);
                    // The flag becomes true at the first node whose data field 2 is at or after
                    // Date_Debut_Aide_Planification and whose data field 5 is at or before
                    // Date_Fin_Aide_Planification. Later nodes skip this check.
                    if (!isInDepassementAideDate
                        && Operators.ConditionalCompareObjectGreaterEqual(node.get_DataField(2), _oPlanning.SysRegistre.Date_Debut_Aide_Planification, true)
                        && Operators.ConditionalCompareObjectLessEqual(node.get_DataField(5), _oPlanning.SysRegistre.Date_Fin_Aide_Planification, true))
                        isInDepassementAideDate = true;
                }
            }
            // Selection d'une tache
            if (_NodeColMarked is not null && _NodeColMarked.Count == 1 && _TacheCurr is not null)
            {
                // Récupérer l'état des marqueurs

                // Tri des marqueurs par ordre croissant
                var arrConfigMarqueurSorted = _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows);
                // The CONFIG_MARQUEUR rows come back sorted by NUM_MARQUEUR. A row is used only if
                // it is not deleted, its label is not blank, and the active display enables that
                // marker number.
                for (int Cptr = 0, loopTo = arrConfigMarqueurSorted.Length - 1; Cptr <= loopTo; Cptr++)   // On rappelle l'ordre d'affichage croissant
                {
                var rowMarqueur = (dsConfigMarqueur0.CONFIG_MARQUEURRow)arrConfigMarqueurSorted[Cptr];
                    if (rowMarqueur.RowState != DataRowState.Deleted && Operators.CompareString(rowMarqueur.LABEL_MARQUEUR.Trim(), string.Empty, true) != 0)
                    {
                        if (_oFormStatus.AffichageActif.Enregistrement.get_AFFICHE_MARQUEUR(rowMarqueur.NUM_MARQUEUR))
                        {
                            // Marker number N maps to slot N-1, so NUM_MARQUEUR 7 uses index 6.
                            // The checked cast throws if N-1 does not fit in a short. Numbers 1 to
                            // 5 set the "pratiques" flag, and numbers above 5 set the
                            // "individuels" flag.
                            i = checked((short)(rowMarqueur.NUM_MARQUEUR - 1));
                            _tab_pop_Tache_Marqueur[i].Visible = true;
                            pb_Marqueurs_Visibles = true;
                            if (!(rowMarqueur.NUM_MARQUEUR > 5))
                                pb_Marqueurs_Pratiques = true;
                            if (rowMarqueur.NUM_MARQUEUR > 5)
                                pb_Marqueurs_Individuels = true;
                            // Pour les individuels on ajoute (...) à la fin pour faciliter la recherche
                            if (rowMarqueur.TYPE_MARQUEUR == 1) // Standard
                            {
                                _tab_pop_Tache_Marqueur[i].Text = rowMarqueur.LABEL_MARQUEUR;
                            }
                            else
                            {
                                _tab_pop_Tache_Marqueur[i].Text = rowMarqueur.LABEL_MARQUEUR + "…";
                            }
                            // The check mark mirrors whether the marker is active on the current
                            // task. In restricted mode the marker item stays enabled, whereas the
                            // consultation variant disables it.
                            _tab_pop_Tache_Marqueur[i].Checked = _oPlanning.dsTache.TACHE_MARQUEUR.IsActif(_TacheCurr.ID_TACHE, rowMarqueur.NUM_MARQUEUR);
                            _tab_pop_Tache_Marqueur[i].Enabled = true;
                        }
                    }
                }

                // Detail
                pop_Tache_Detail.Visible = true;
                // Marqueurs
                pop_Tache_Marqueurs.Visible = pb_Marqueurs_Visibles;
                // Example: with markers 2 and 7 shown the separator appears; with only markers 2
                // and 4 it does not.
                pop_Tache_Marqueurs_sep_vertical.Visible = pb_Marqueurs_Pratiques & pb_Marqueurs_Individuels;

                // Etendre depuis selection
                pop_Tache_Etendre_Selection.Visible = true;
                pop_Tache_Sep_Etendre.Visible = true;

                // Scinder
                pop_Tache_Scinder.Visible = false;
                pop_Tache_Fractionner.Visible = false;
                pop_Tache_Fusionner.Visible = false;

                // Caler
                pop_Tache_Caler_Gamme_A_Droite.Visible = false;
                pop_Tache_Caler_Gamme_A_Gauche.Visible = false;

                // Decompter
                menuItem = pop_Tache_Terminer_Liste;
                f_DisableMenuItem(ref menuItem, false);
                pop_Tache_Terminer_Liste = menuItem;
                // Terminer liste
                pop_Tache_Non_Commencer.Enabled = true;
                pop_Tache_Terminer.Enabled = true;
                pop_Tache_Commencer.Enabled = true;
                pop_Tache_Non_Terminer.Enabled = true;
                // With a single task, the enabled items follow the counters. If the task is
                // planned (nombrePlanifie > 0), only Non_Terminer stays enabled. If it is in
                // production (nombreProdOn > 0), Non_Commencer and Terminer stay enabled.
                // Otherwise Terminer and Commencer stay enabled. Non_Terminer is hidden right
                // after in every case.
                if (nombrePlanifie > 0)
                {
                    pop_Tache_Non_Commencer.Enabled = false;
                    pop_Tache_Terminer.Enabled = false;
                    pop_Tache_Commencer.Enabled = false;
                }
                else if (nombreProdOn > 0)
                {
                    pop_Tache_Non_Terminer.Enabled = false;
                    pop_Tache_Commencer.Enabled = false;
                }
                else
                {
                    pop_Tache_Non_Commencer.Enabled = false;
                    pop_Tache_Non_Terminer.Enabled = false;
                }
                // Non Terminer
                pop_Tache_Non_Terminer.Visible = false;

                // #207 03/05/2006 Menu Application Externe
                if (f_Controle_Application_Externe(_TacheCurr.ID_TACHE))
                {
                    // The external-application item and its separator appear only when
                    // f_Controle_Application_Externe accepts the task. The item is filled by
                    // reference through f_Ajoute_Application_Externe and then written back.
                    pop_Tache_Appli_Ext.Visible = true;
                    pop_Tache_sep_Appli.Visible = true;
                    menuItem = pop_Tache_Appli_Ext;
                    f_Ajoute_Application_Externe(ref menuItem, _TacheCurr.ID_TACHE);
                    pop_Tache_Appli_Ext = menuItem;
                }
                else
                {
                    pop_Tache_Appli_Ext.Visible = false;
                    pop_Tache_sep_Appli.Visible = false;
                }
            }

            // Selection plusieurs taches
            else
            {
                // #207 03/05/2006
                pop_Tache_Appli_Ext.Visible = false;
                // This branch also covers an empty selection or a null _TacheCurr, not only
                // several tasks. All single-task items are hidden.
                pop_Tache_sep_Appli.Visible = false;

                // Detail
                pop_Tache_Detail.Visible = false;

                // Marqueurs
                pop_Tache_Marqueurs.Visible = false;


                // Etendre depuis selection
                pop_Tache_Etendre_Selection.Visible = false;
                pop_Tache_Sep_Etendre.Visible = false;

                // Scinder
                pop_Tache_Scinder.Visible = false;
                pop_Tache_Fractionner.Visible = false;
                pop_Tache_Fusionner.Visible = false;

                // Autres Actions
                pop_Tache_Autres_Actions.Visible = false;

                // Decompter
                menuItem = pop_Tache_Terminer_Liste;
                f_DisableMenuItem(ref menuItem, false);
                pop_Tache_Terminer_Liste = menuItem;
                // Terminer liste
                pop_Tache_Non_Commencer.Enabled = true;
                pop_Tache_Terminer.Enabled = true;
                pop_Tache_Commencer.Enabled = true;
                pop_Tache_Non_Terminer.Enabled = true;
                // With several tasks, items are disabled only when every selected task shares the
                // state. Example with 3 marked tasks: if 2 are planned, all four items stay
                // enabled; if all 3 are planned, only Non_Terminer does. Count is read only when a
                // counter is positive, which requires a non-null _NodeColMarked.
                if (nombrePlanifie > 0)
                {
                    if (nombrePlanifie == _NodeColMarked.Count)
                    {
                        // Toutes les taches sélectionnées sont planifiées
                        pop_Tache_Non_Commencer.Enabled = false;
                        pop_Tache_Terminer.Enabled = false;
                        pop_Tache_Commencer.Enabled = false;
                    }
                }
                else if (nombreProdOn > 0)
                {
                    // When any task is in production, Non_Terminer is disabled at once, and
                    // Commencer is disabled only when all marked tasks are in production.
                    pop_Tache_Non_Terminer.Enabled = false;
                    if (nombreProdOn == _NodeColMarked.Count)
                    {
                        // Toutes les taches sélectionnées sont en cours d'execution
                        pop_Tache_Commencer.Enabled = false;
                    }
                }
                else
                {
                    // With no planned or in-production task, including an empty selection, only
                    // Terminer and Commencer stay enabled.
                    pop_Tache_Non_Commencer.Enabled = false;
                    pop_Tache_Non_Terminer.Enabled = false;
                }
                // Non Terminer
                pop_Tache_Non_Terminer.Visible = false;
            }

            // Alertes
            pop_Tache_Alertes.Visible = false;

            // Regrouper depuis selection
            pop_Tache_Regrouper_Selection.Visible = false;
        }

        //
        private void MenusPop_Tache_Configurer_Consultation()
        {
            // This variant keeps the same layout as the restricted one but enables nothing that
            // changes a task. Markers are shown checked but disabled, the detail item is visible
            // but disabled, and no state counters are taken.
            int i;
            bool pb_Marqueurs_Visibles = false;
            bool pb_Marqueurs_Pratiques = false;
            bool pb_Marqueurs_Individuels = false;
            string sTmp = "";
            string stmpLibelle = "";

            // Marqueurs affichés
            for (i = 0; i <= 9; i = (short)checked(i + 1))
            {
                _tab_pop_Tache_Marqueur[i].Visible = false;
            }

            pop_Tache_Autres_Actions.Visible = false;
            System.Windows.Forms.ToolStripMenuItem menuItem;

            // Terminer liste / Decompter
            if (_oPlanning.Utilisateur_Courant.Niveau_Acces == 2)
            {
                // At Niveau_Acces 2 the finish-list item gets false and every other level gets
                // true. With a single task selected, this is overridden further down by a call
                // with true.
                menuItem = pop_Tache_Terminer_Liste;
                f_DisableMenuItem(ref menuItem, false);
                pop_Tache_Terminer_Liste = menuItem;
            }
            else
            {
                menuItem = pop_Tache_Terminer_Liste;
                f_DisableMenuItem(ref menuItem, true);
                pop_Tache_Terminer_Liste = menuItem;
            }
            // Terminer liste
            pop_Tache_Copier.Enabled = false;
            // Copier
            pop_Tache_Couper.Enabled = false;
            // Couper
            pop_Tache_Coller.Enabled = false;
            // Coller

            // Etendre depuis selection
            menuItem = pop_Tache_Etendre_Selection;
            f_DisableMenuItem(ref menuItem, false);
            pop_Tache_Etendre_Selection = menuItem;

            // Deplacer vers machine compatible
            menuItem = pop_Tache_Deplacer_Vers_Machine_Compatible;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Deplacer_Vers_Machine_Compatible = menuItem;
            if (_oPlanning.Type_Planning == eTypePlanning.TacheOrdonnancement)
                pop_Tache_Lier.Visible = false;
            else
                pop_Tache_Lier.Enabled = false;
            menuItem = pop_Tache_Reporter;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Reporter = menuItem;
            // Reporter tache et attributs lies
            menuItem = pop_Tache_Regrouper;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Regrouper = menuItem;
            // Regrouper
            menuItem = pop_Tache_Crea;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Crea = menuItem;
            // Crea
            menuItem = pop_Tache_Dupliquer;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Dupliquer = menuItem;
            // Dupliquer
            menuItem = pop_Tache_Planifier_Liste;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Planifier_Liste = menuItem;
            // Planifier liste
            menuItem = pop_Tache_Verrouiller_Liste;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Verrouiller_Liste = menuItem;
            // Verrouiller liste
            menuItem = pop_Tache_Supprimer;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Supprimer = menuItem;
            // Supprimer
            menuItem = pop_Tache_Scinder;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Scinder = menuItem;
            // Scinder
            menuItem = pop_Tache_Fractionner;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Fractionner = menuItem;
            // Fractionner
            menuItem = pop_Tache_Fusionner;
            // Unlike the restricted variant, Fusionner also goes through f_DisableMenuItem here.
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Fusionner = menuItem;
            // Fusionner
            menuItem = pop_Tache_Position_Declarer;
            f_DisableMenuItem(ref menuItem, true);
            pop_Tache_Position_Declarer = menuItem;
            // Position 2
            pop_Tache_Alertes.Visible = false;
            pop_Tache_Autres_Actions.Visible = false;


            // Selection d'une tache
            if (_NodeColMarked is not null && _NodeColMarked.Count == 1 && _TacheCurr is not null)
            {
                // Tri des marqueurs par ordre croissant
                var arrConfigMarqueurSorted = _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows);
                // The marker rows are filtered and mapped to slots exactly as in the restricted
                // variant, including the N-1 index and the 1–5 and above-5 flags.
                for (int Cptr = 0, loopTo = arrConfigMarqueurSorted.Length - 1; Cptr <= loopTo; Cptr++)   // On rappelle l'ordre d'affichage croissant
                {
                var rowMarqueur = (dsConfigMarqueur0.CONFIG_MARQUEURRow)arrConfigMarqueurSorted[Cptr];
                    if (rowMarqueur.RowState != DataRowState.Deleted && Operators.CompareString(rowMarqueur.LABEL_MARQUEUR.Trim(), string.Empty, true) != 0)
                    {
                        if (_oFormStatus.AffichageActif.Enregistrement.get_AFFICHE_MARQUEUR(rowMarqueur.NUM_MARQUEUR))
                        {
                            i = checked((short)(rowMarqueur.NUM_MARQUEUR - 1));
                            _tab_pop_Tache_Marqueur[i].Visible = true;
                            pb_Marqueurs_Visibles = true;
                            if (!(rowMarqueur.NUM_MARQUEUR > 5))
                                pb_Marqueurs_Pratiques = true;
                            if (rowMarqueur.NUM_MARQUEUR > 5)
                                pb_Marqueurs_Individuels = true;
                            // Pour les individuels on ajoute (...) à la fin pour faciliter la recherche
                            if (rowMarqueur.TYPE_MARQUEUR == 1) // Standard
                            {
                                _tab_pop_Tache_Marqueur[i].Text = rowMarqueur.LABEL_MARQUEUR;
                            }
                            else
                            {
                                _tab_pop_Tache_Marqueur[i].Text = rowMarqueur.LABEL_MARQUEUR + "…";
                            }
                            _tab_pop_Tache_Marqueur[i].Checked = _oPlanning.dsTache.TACHE_MARQUEUR.IsActif(_TacheCurr.ID_TACHE, rowMarqueur.NUM_MARQUEUR);
                            // The item is disabled, so the check mark shows the marker's state on
                            // the task but the marker cannot be clicked from this menu.
                            _tab_pop_Tache_Marqueur[i].Enabled = false;
                        }
                    }
                }

                // Detail
                pop_Tache_Detail.Visible = true;
                pop_Tache_Detail.Enabled = false;
                // Marqueurs
                pop_Tache_Marqueurs.Visible = pb_Marqueurs_Visibles;
                pop_Tache_Marqueurs_sep_vertical.Visible = pb_Marqueurs_Pratiques & pb_Marqueurs_Individuels;

                // Etendre depuis selection
                pop_Tache_Etendre_Selection.Visible = true;
                pop_Tache_Sep_Etendre.Visible = true;

                // Scinder
                pop_Tache_Scinder.Visible = false;
                pop_Tache_Fractionner.Visible = false;
                pop_Tache_Fusionner.Visible = false;
                // The whole markers submenu goes through f_DisableMenuItem after its visibility
                // has been set from pb_Marqueurs_Visibles.
                menuItem = pop_Tache_Marqueurs;
                f_DisableMenuItem(ref menuItem, true);
                pop_Tache_Marqueurs = menuItem;

                // Caler
                pop_Tache_Caler_Gamme_A_Droite.Visible = false;
                pop_Tache_Caler_Gamme_A_Gauche.Visible = false;

                // Terminer liste
                menuItem = pop_Tache_Terminer_Liste;
                f_DisableMenuItem(ref menuItem, true);
                pop_Tache_Terminer_Liste = menuItem;
                // Decompter
                // Regrouper
                pop_Tache_Regrouper_Selection.Visible = false;

                // #207 03/05/2006 Menu Application Externe
                if (f_Controle_Application_Externe(_TacheCurr.ID_TACHE))
                {
                    // As in the restricted variant, the external-application entries depend only
                    // on f_Controle_Application_Externe for the current task.
                    pop_Tache_Appli_Ext.Visible = true;
                    pop_Tache_sep_Appli.Visible = true;
                    menuItem = pop_Tache_Appli_Ext;
                    f_Ajoute_Application_Externe(ref menuItem, _TacheCurr.ID_TACHE);
                    pop_Tache_Appli_Ext = menuItem;
                }
                else
                {
                    pop_Tache_Appli_Ext.Visible = false;
                    pop_Tache_sep_Appli.Visible = false;
                }
            }
            // Selection plusieurs taches
            else
            {
                // #207 03/05/2006
                pop_Tache_Appli_Ext.Visible = false;
                // With several tasks or none, every single-task item is hidden, and no start or
                // finish enabling is done in consultation mode.
                pop_Tache_sep_Appli.Visible = false;

                // Detail
                pop_Tache_Detail.Visible = false;

                // Marqueurs
                pop_Tache_Marqueurs.Visible = false;

                // Etendre depuis selection
                pop_Tache_Etendre_Selection.Visible = false;
                pop_Tache_Sep_Etendre.Visible = false;

                // Scinder
                pop_Tache_Scinder.Visible = false;
                pop_Tache_Fractionner.Visible = false;
                pop_Tache_Fusionner.Visible = false;

                // Autres Actions
                pop_Tache_Autres_Actions.Visible = false;

                // Regrouper
                pop_Tache_Regrouper_Selection.Visible = false;
                pop_Tache_Regrouper_Selection.Visible = false;
            }
        }
    }
}
