/*
 * Drives the task list grid of the form. Grille_Reorganiser rebuilds the dataset, table style and
 * columns, rebinds them to `_dv_Liste`, puts the saved filters back and calls
 * Grille_Filtrer_Liste. Grille_Filtrer_Liste applies the filter row and the sort, updates the
 * counter and the buttons, and sends the visible tasks to the main form for highlighting or
 * filtering. Right-click handlers either open a field picker that leads to a rebuild, or set up
 * the task context menu for one or several tasks before showing `popr_Tache`. Handlers share the
 * flags `_Flag_DatasetListeCharge`, `_Flag_MettreEnEvidence` and `_Flag_Filtrer`, the clicked cell
 * `_CellClick` and the id list `_lstIdTacheSelection`.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DirectPlanning.AppLayer;
using System.Windows.Forms;
using VelneTro.AppLayer;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailListeParametrable : frmDetailRoot
    {

        #region "Procedure liées à la Grille"

        /// <summary>
        /// Copies the saved FilterText of each displayed column from `_dt_ChampRef` onto the filter
        /// row, matched by MappingName. Filter-row column i is taken to be grid column i. Only the
        /// first TableStyle is read, so it must already exist; Grille_Reorganiser calls
        /// Grille_Creer_TableStyle before this.
        /// </summary>
        private void Grille_Restaurer_Filtres()
        {
            // -----------------------------
            // Restauration des filtres
            // -----------------------------
            dsListeConfig.dtListeChampRow drListeConfig;
            DataGridColumnStyle col;
            // The bound is Count - 1, so the loop covers indices 0 to Count - 1 and does not run
            // at all when there are no columns.
            int loopTo = gri_Liste.TableStyles[0].GridColumnStyles.Count - 1;
            for (int i = 0; i <= loopTo; i++)
            {
                col = gri_Liste.TableStyles[0].GridColumnStyles[i];
                // FindByFieldName gives null for a column that has no reference row; such a column
                // keeps whatever filter text it already had.
                drListeConfig = _dt_ChampRef.FindByFieldName(col.MappingName);
                // Affecter les filtres aux colonnes associées
                if (drListeConfig is not null)
                    grf_Liste.SetFilterText(i, drListeConfig.FilterText);
            }
        }
        // ' ************************
        // ' Filtre de la grille
        // ' ************************
        private void Grille_Filtrer_Liste()
        {
            // Applies the filter row's expression and the sort to `_dv_Liste`, then refreshes the
            // counter, the buttons and the highlighting on the planning. flag starts true and is
            // set to false only when the filter row reports a syntax error; in that case all rows
            // are shown and no filter is applied. Any exception in the main block is swallowed,
            // and the cursor is still reset at the end.
            var flag = true;
            // Construire le filtrage SQL
            string sqlWhere = "";
            string str;

            // Returns before the wait cursor is set, so a closing form never keeps the wait
            // cursor.
            if (_blnFermetureFormulaire) return;
            // aucun filtrage si fermeture du formulaire

            Cursor = Cursors.WaitCursor;

            // If the view has no table yet, or the table has no columns, nothing is done apart
            // from resetting the cursor.
            try
            {
                // Dans le cas ou le tableau n'aurait pas encore été initialisé
                if (_dv_Liste.Table is not null)
                    if (_dv_Liste.Table.Columns.Count > 0)
                    {
                        // éliminer les doublons de sélection
                        gri_Liste.UnSelectAllRows();

                        if (flag)
                        {
                            // construire la clause where
                            if (grf_Liste.SyntaxError)
                            {
                                // On n'utilise pas les filtres supplémentaires
                                // erreur de syntaxe dans le filtrage
                                flag = false;
                                // The filter is cleared rather than left at its previous value, so
                                // after a syntax error the list shows every current row.
                                _dv_Liste.RowFilter = "";
                            }
                            else
                                // on récupère le filtrage
                                SqlTools.addAnd(ref sqlWhere, grf_Liste.Filter);
                        }

                        if (flag)
                        {
                            // Exécuter le Where
                            try
                            {
                                // CurrentRows leaves out deleted rows. CaseSensitive = false on
                                // the table makes string comparisons in the RowFilter ignore case.
                                // The filter is assigned last so it is evaluated under both
                                // settings, and an invalid expression throws here into the catch
                                // below.
                                _dv_Liste.RowStateFilter = DataViewRowState.CurrentRows;
                                _dv_Liste.Table.CaseSensitive = false;
                                _dv_Liste.RowFilter = sqlWhere;
                            }
                            catch (Exception)
                            {

                                // On a rejected expression, all rows are shown and the user gets
                                // the localized syntax message; the sort, counter and buttons
                                // below are still updated.
                                _dv_Liste.RowFilter = "";
                                // Mettre à jour l'affichage (la partie syntaxe d'erreur se met à jour automatiquement)
                                str = _oLocal.GetText(Asy.Id_Res, "_#0986", "La syntaxe d'une des expressions de filtrage est incorrecte.");
                                // "La syntaxe d'une des expressions de filtrage est incorrecte."
                                MessageBox.Show(this, str, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // Trier la liste suivant le paramètre de tri
                        _dv_Liste.Sort = Options_Construire_SQL_Sort();

                        // Called only after both the filter and the sort are in place on the view.
                        grs_Liste.Calculate();

                        // Afficher le nombre de tâches sélectionnées
                        if (_dv_Liste.Count > 1)
                            lbl_Compteur.Text = _oLocal.GetText(Asy.Id_Res, "_#0387", "%1 tâches trouvées", new[] { _dv_Liste.Count.ToString() });
                        // "%1 tâches trouvées"
                        else if (_dv_Liste.Count == 1)
                            lbl_Compteur.Text = _oLocal.GetText(Asy.Id_Res, "_#0987", "1 tâche trouvée");
                        // "1 tâche trouvée" 
                        else
                            lbl_Compteur.Text = _oLocal.GetText(Asy.Id_Res, "_#0389", "Aucune tâche trouvée");
                        // Aucune tâche trouvée


                        // Activer ou Desactiver les Boutons Mise en evidence et Filtrer
                        if (_dv_Liste.Count > 0)
                        {
                            // The highlight, filter and modify buttons are enabled only while at
                            // least one row is visible. With zero rows, all three are disabled.
                            btn_MettreEnEvidence.Enabled = true;
                            btn_Filtrer.Enabled = true;
                            btn_Modifier.Enabled = true;
                        }
                        else
                        {
                            btn_MettreEnEvidence.Enabled = false;
                            btn_Filtrer.Enabled = false;
                            btn_Modifier.Enabled = false;
                        }
                        // Every refilter resets both modes to off. f_Actualise_Boutons_Evidence
                        // then shows the default labels, and f_MiseEnEvidence_Planning, seeing
                        // both flags false, cancels the highlight on the main form.
                        _Flag_MettreEnEvidence = false;
                        _Flag_Filtrer = false;
                        f_Actualise_Boutons_Evidence();
                        f_MiseEnEvidence_Planning();
                    }
            }
            catch (Exception)
            {
                // En cas d'erreur on ne fait rien
            }


            // Also reached after a swallowed exception, so the wait cursor never stays set.
            Cursor = Cursors.Default;
        }

        // ' ***********************************
        // ' Recalcul la grille affichée
        // ' ***********************************
        private void Grille_Reorganiser()
        {
            // Réorganisation de la grille
            string initialSort;
            // Grille_Reorganiser keeps the sort and the current task across a full rebuild.
            // currObjId holds the task id selected beforehand so that Grille_Selectionner_Id_Tache
            // can select it again at the end.
            long currObjId;

            _oLocal.GetText(Asy.Id_Res, "_#1669", "Construction de la liste");
            // "Construction de la liste"
            lbl_Compteur.Text = "";
            Cursor = Cursors.WaitCursor;

            // mémoriser le tri de la liste
            initialSort = this._dv_Liste.Sort;

            // Read while the grid is still bound, before the dataset and styles are rebuilt.
            currObjId = Grille_Get_Id_Tache_Courant();

            // change le layout et déplace colonnes
            Grille_Memoriser_Colonnes();

            // The grid stays unbound while the dataset, table style and columns are recreated, and
            // is bound to `_dv_Liste` again once the columns exist.
            gri_Liste.DataSource = null;

            // On recrée le dataset
            Grille_Creer_Dataset();

            // On charge les champs sélectionnés et les filtres
            if (Liste_Charger_Dataset(false, eDemandeRequeteSQL.Min) == false)
            {
                // If loading fails, the grid is left unbound with an empty counter and the default
                // cursor. None of the remaining steps run, so the old sort and selection are not
                // restored.
                lbl_Compteur.Text = "";
                Cursor = Cursors.Default;
                return;
            }

            // On crée le style de la grille
            Grille_Creer_TableStyle();

            // On génère les colonnes affichées
            Grille_Generer_Colonnes();

            // on insère le dataset dans la grille
            gri_Liste.DataSource = _dv_Liste;

            // Filter and summary rows are refreshed after rebinding so they match the newly
            // generated columns.
            grf_Liste.Refresh();
            grs_Liste.Refresh();

            // On rappelle les filtres sélectionnés
            Grille_Restaurer_Filtres();

            // BuildFilter runs after the filter texts are restored, so grf_Liste.Filter already
            // holds them when Grille_Filtrer_Liste reads it.
            grf_Liste.BuildFilter();

            // On filtre
            Grille_Filtrer_Liste();


            // reset sort (On doit modifier l'ordre des enregistrements du DataView uniquement après avoir généré la grille)
            try
            {
                // Replaces the sort that Grille_Filtrer_Liste set from Options_Construire_SQL_Sort
                // with the one saved before the rebuild. If that sort names a column that no
                // longer exists, the assignment throws and the sort is cleared.
                _dv_Liste.Sort = initialSort;
            }
            catch (Exception)
            {
                // on remet le tri par défaut en cas d'erreur (dans le cas ou le le champ de tri n'aurait plus la valeur unique attendue)
                _dv_Liste.Sort = string.Empty;
            }

            // Selects the task that was current before the rebuild, then switches to the result
            // tab.
            Grille_Selectionner_Id_Tache(currObjId);
            ongr_Liste.SelectedTab = ong_Resultat;

            Cursor = Cursors.Default;
            // Shows the window with its last state and moves focus to the selected tab.
            f_Me_Placer_au_Premier_Plan();
        }

        // ' ***************************************************
        // ' Convertir la liste du formulaire en évidences
        // ' ***************************************************
        public SortedSet<claItemEvidence> Grille_To_Liste_ElementsEvidence()
        {
            // Returns one item per row currently visible in `_dv_Liste` (so after filtering),
            // built from ID_TACHE and DATE_DEBUT_TACHE and ordered by the OrderItemEvidence
            // comparer. Items that the comparer finds equal are kept once. When the grid has no
            // current row (CurrentRowIndex -1), for example an empty list, the set is empty.
            SortedSet<claItemEvidence> lstRetour = new SortedSet<claItemEvidence>(new VelneTro.AppLayer.OrderItemEvidence());
            if (gri_Liste.CurrentRowIndex == -1) return lstRetour;

            DataRow dr;

            foreach (DataRowView dv in _dv_Liste)
            {
                dr = dv.Row;
                // The unboxing casts need a non-null Int64 in ID_TACHE and a DateTime in
                // DATE_DEBUT_TACHE; a DBNull value throws InvalidCastException.
                lstRetour.Add(new claItemEvidence((long)dr["ID_TACHE"], (DateTime)dr["DATE_DEBUT_TACHE"]));
            }

            return lstRetour;
        }
        private void Grille_FormatterCellules(object sender, VSFormatCellEventArgs e)
        {
            // Row brushes are set for every cell the grid formats.
            gri_Liste.SetRowBrushes(e);
        }
        private void Grille_ColumnWidthChanged(object sender, EventArgs e)
        {
            // Any change of column width asks for a recalculation of the form.
            Formulaire_Demande_Recalcul();
        }

        #endregion

        #region "Procedure liées aux évenements Souris"

        private void gri_ListeTache_ColumnHeaderRightClick(object sender, VSCellPositionEventArgs e)
        {
            // Opens the field picker on a header right-click. It is placed at the click's X and 4
            // pixels above the grid's top, and is given `_dt_ChampRef` and `_dt_Groupe` plus the
            // planning type. The TopMost state is saved first and restored whatever the dialog
            // returns.
            frmPickerChampListe frmPicker = new frmPickerChampListe(_oBag);
            // appeler frmPickerChampListe
            bool blnTopMost = TopMost;
            // Save state
            frmPicker.Location = gri_Liste.PointToScreen(new System.Drawing.Point(e.X, gri_Liste.Top - 4));
            frmPicker.dt_Champ = this._dt_ChampRef;
            frmPicker.dt_Groupe = this._dt_Groupe;
            frmPicker.Formulaire_Configurer(_oPlanning.Type_Planning);

            if (frmPicker.ShowDialog(this) == DialogResult.OK)
            {
                // Faire de la fenêtre ce formulaire la fenêtre principale pour ne pas laisser la main à d'autres formulaires
                TopMost = true;

                // On OK the grid is rebuilt from the new field choice, and then a recalculation is
                // requested.
                Grille_Reorganiser();
                Formulaire_Demande_Recalcul();
            }
            // Visibility, z-order and focus are restored whether or not the dialog was confirmed.
            TopMost = blnTopMost;
            Visible = true;
            BringToFront();
            Focus();
            // The picker is disposed explicitly because a form shown with ShowDialog is not
            // disposed when it closes.
            frmPicker.Dispose();
            frmPicker = null;
        }
        /// <summary>
        /// Same picker, opened at the click point on the empty grid area. Unlike the header
        /// version, it rebuilds only when the dataset is loaded and does not change TopMost.
        /// </summary>
        private void gri_Liste_backgroundRightClick(object sender, VSCellPositionEventArgs e)
        {
            frmPickerChampListe frmPicker = new frmPickerChampListe(_oBag);
            // appeler frmPickerChampListe
            frmPicker.Location = gri_Liste.PointToScreen(new System.Drawing.Point(e.X, e.Y));
            frmPicker.dt_Champ = this._dt_ChampRef;
            frmPicker.dt_Groupe = this._dt_Groupe;
            frmPicker.Formulaire_Configurer(_oPlanning.Type_Planning);
            if (frmPicker.ShowDialog(this) == DialogResult.OK)
                if (_Flag_DatasetListeCharge)
                {
                    Grille_Reorganiser();
                    Formulaire_Demande_Recalcul();
                }
            Visible = true;
            BringToFront();
            Focus();
            frmPicker.Dispose();
            frmPicker = null;
        }

        /// <summary>
        /// Double-click selects the task only once the dataset is loaded.
        /// </summary>
        private void gri_liste_DoubleClick(object sender, VSCellPositionEventArgs e)
        {
            if (_Flag_DatasetListeCharge)
                Action_Node_SelectionnerTache(true);
        }
        /// <summary>
        /// The Delete key removes one task, and only when the dataset is loaded.
        /// </summary>
        private void gri_liste_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                if (_Flag_DatasetListeCharge)
                    Action_Node_Supprimer_1_Tache();
        }

        /// <summary>
        /// Builds the single-task context menu for p_Row. Marker items come from the marker
        /// configuration, and the action items are enabled according to consultation mode and the
        /// task's finished, locked and to-plan flags. The alerts submenu depends on the task's
        /// alerts. Through f_DisableMenuItem, a disabled item also hides all its drop-down
        /// children.
        /// </summary>
        private void Grille_Configurer_MenusPopup(dsTache1.TACHERow p_Row)
        {
            // i first walks all ten marker items (0 to 9) and is then reused as the array index
            // for a marker number.
            int i;
            var flag_marqueurTrouve = false;
            var flag_marqueurTrouve2 = false;

            // Cacher tous les marqueurs
            for (i = 0; i <= 9; i++)
                _tab_pop_Tache_Marqueur[i].Visible = false;

            // The Click handlers are removed before the menu is reconfigured; they are added again
            // only in the unlocked, non-consultation branch. Repeated right-clicks therefore never
            // attach f_DeplacerClick twice to the same item.
            foreach (var mi in pop_Tache_Deplacer_Vers_Machine_Compatible.DropDownItems)
                ((ToolStripItem)mi).Click -= f_DeplacerClick;

            // An empty filter with NUM_MARQUEUR as the sort returns the marker rows ordered by
            // marker number. Rows with an empty or blank label are skipped.
            foreach (dsConfigMarqueur0.CONFIG_MARQUEURRow drConfigMarqueur in _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName))
            {
                // on n'affiche pas les lignes effacées ou sans libellé
                if (drConfigMarqueur.RowState != DataRowState.Deleted && !string.IsNullOrEmpty(drConfigMarqueur.LABEL_MARQUEUR.Trim()))
                {
                    // A marker is shown when there is no active display, or when the active
                    // display enables that marker number.
                    if (_oAffichageActif is null || _oAffichageActif.Enregistrement.get_AFFICHE_MARQUEUR(drConfigMarqueur.NUM_MARQUEUR))
                    {
                        // NUM_MARQUEUR must be within 1 to 10 to address the ten-item array; for
                        // example, marker 7 maps to index 6.
                        i = drConfigMarqueur.NUM_MARQUEUR - 1;    // Décalage de 1 car la collection commence 0
                        _tab_pop_Tache_Marqueur[i].Visible = true;
                        flag_marqueurTrouve = true;
                        if (drConfigMarqueur.NUM_MARQUEUR > 5) // Ajouter un séparateur vertical si on est dans 6,7,8 ou 9
                            flag_marqueurTrouve2 = true;
                        // On/off layer markers show their label unchanged; every other type gets a
                        // trailing ellipsis.
                        if (drConfigMarqueur.TYPE_MARQUEUR == (int)eTypeMarqueur.Case_CoucheOnOff)
                        {
                            _tab_pop_Tache_Marqueur[i].Text = drConfigMarqueur.LABEL_MARQUEUR;
                        }
                        else
                            _tab_pop_Tache_Marqueur[i].Text = drConfigMarqueur.LABEL_MARQUEUR + "…";
                        // Checked when the task has this marker active in TACHE_MARQUEUR.
                        _tab_pop_Tache_Marqueur[i].Checked = _oPlanning.dsTache.TACHE_MARQUEUR.IsActif(p_Row.ID_TACHE, (int)drConfigMarqueur.NUM_MARQUEUR);

                        // An unchecked marker is disabled only in consultation mode when
                        // Test_Acces_Restreint returns false. A checked marker always stays
                        // enabled.
                        if (_tab_pop_Tache_Marqueur[i].Checked == false & _Flag_ModeConsultation == true & _oPlanning.Utilisateur_Courant.Test_Acces_Restreint() == false)
                            _tab_pop_Tache_Marqueur[i].Enabled = false;
                        else
                            _tab_pop_Tache_Marqueur[i].Enabled = true;
                    }
                }
            }


            // The markers entry appears only if at least one marker was shown, and the vertical
            // separator only if one of markers 6 to 10 was shown.
            pop_Tache_Marqueurs.Visible = flag_marqueurTrouve;
            this.pop_Tache_sep_Planifier.Visible = true;
            this.pop_Tache_Marqueurs_sep_vertical.Visible = flag_marqueurTrouve2;

            // In a Service planning the finish and divide items are hidden; nothing in this file
            // makes them visible again.
            if (_oPlanning.Type_Planning == eTypePlanning.Service)
            {
                pop_Tache_Terminer_Liste.Visible = false;
                pop_Tache_Diviser.Visible = false;
            }

            // Consultation mode disables every editing action and hides alerts. The finish submenu
            // stays enabled only when Test_Acces_Restreint returns true.
            if (_Flag_ModeConsultation == true)
            {
                f_DisableMenuItem(pop_Tache_Planifier_Liste, true);
                if (_oPlanning.Utilisateur_Courant.Test_Acces_Restreint() == true)
                {
                    f_DisableMenuItem(pop_Tache_Terminer_Liste, false);
                }
                else
                    f_DisableMenuItem(pop_Tache_Terminer_Liste, true);
                f_DisableMenuItem(pop_Tache_Verrouiller_Liste, true);
                f_DisableMenuItem(pop_Tache_Deplacer_Vers_Machine_Compatible, true);
                f_DisableMenuItem(pop_Tache_Reporter, true);
                f_DisableMenuItem(pop_Tache_Dupliquer, true);
                f_DisableMenuItem(pop_Tache_Supprimer, true);
                f_DisableMenuItem(pop_Tache_Diviser, true);
                f_DisableMenuItem(pop_Tache_Fractionner, true);
                this.pop_Tache_Alertes.Visible = false;
            }
            else
            {
                // A finished task can be set back to not started but not finished again; an
                // unfinished task gets the reverse.
                if (p_Row.FLAG_TACHE_TERMINEE == true)
                {
                    f_DisableMenuItem(pop_Tache_Terminer, true);
                    f_DisableMenuItem(pop_Tache_Non_Commencer, false);
                }
                else
                {
                    f_DisableMenuItem(pop_Tache_Terminer, false);
                    f_DisableMenuItem(pop_Tache_Non_Commencer, true);
                }

                //affichage des infos alertes
                claAppGestionTacheAlertesCollection lstAlertes = claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, p_Row.ID_TACHE);
                // flag_Trouve becomes true as soon as the collection holds any item, even one that
                // is not loaded, is deleted or is inactive. Only loaded, undeleted, active alerts
                // set the other two flags. Example: a single inactive alert shows the alerts
                // submenu with acknowledge and reactivate both hidden.
                var flag_Trouve = false;
                var flag_NonAcquittee = false;
                var flag_Acquittee = false;
                foreach (claAppGestionTacheAlerte oItem in lstAlertes)
                {
                    flag_Trouve = true;
                    if (oItem.EstCharger == true && oItem.Enregistrement.RowState != DataRowState.Deleted && oItem.Active == true)
                    {
                        // An alert counts as unacknowledged only when neither the normal nor the
                        // permanent acknowledgement is set; otherwise it counts as acknowledged.
                        if (oItem.Alerte_Acquittee == false && oItem.Alerte_Acquittee_Permanent == false)
                            flag_NonAcquittee = true;
                        else
                            flag_Acquittee = true;
                    }
                }

                if (flag_Trouve == true)
                {
                    this.pop_Tache_Alertes.Visible = true;
                    if (flag_NonAcquittee == true)
                    {
                        this.pop_Tache_Alertes_AcquitterPerm.Visible = true;
                        this.pop_Tache_Alertes_Acquitter.Visible = true;
                    }
                    else
                    {
                        this.pop_Tache_Alertes_AcquitterPerm.Visible = false;
                        this.pop_Tache_Alertes_Acquitter.Visible = false;
                    }
                    if (flag_Acquittee == true)
                    {
                        this.pop_Tache_Alertes_Reactiver.Visible = true;
                    }
                    else
                    {
                        this.pop_Tache_Alertes_Reactiver.Visible = false;
                    }

                }
                else
                {
                    this.pop_Tache_Alertes.Visible = false;
                }

                f_DisableMenuItem(pop_Tache_Dupliquer, false);
                f_DisableMenuItem(pop_Tache_Supprimer, false);

                // A locked task can only be unlocked. Planning, moving, postponing, dividing and
                // splitting are disabled until then.
                if (p_Row.FLAG_TACHE_VERROUILLEE)
                {
                    f_DisableMenuItem(pop_Tache_Planifier_Liste, true);
                    f_DisableMenuItem(pop_Tache_Verrouiller, true);
                    f_DisableMenuItem(pop_Tache_Non_Verrouiller, false);
                    f_DisableMenuItem(pop_Tache_Deplacer_Vers_Machine_Compatible, true);
                    f_DisableMenuItem(pop_Tache_Reporter, true);
                    f_DisableMenuItem(pop_Tache_Diviser, true);
                    f_DisableMenuItem(pop_Tache_Fractionner, true);
                }
                else
                {
                    f_DisableMenuItem(pop_Tache_Planifier_Liste, false);
                    if (p_Row.FLAG_TACHE_A_PLANIFIER)
                    {
                        f_DisableMenuItem(pop_Tache_Planifier, false);
                        f_DisableMenuItem(pop_Tache_Non_Planifier, true);
                    }
                    else
                    {
                        f_DisableMenuItem(pop_Tache_Planifier, true);
                        f_DisableMenuItem(pop_Tache_Non_Planifier, false);
                    }
                    f_DisableMenuItem(pop_Tache_Verrouiller, false);
                    f_DisableMenuItem(pop_Tache_Non_Verrouiller, true);

                    // The main form fills the move-to submenu of popr_Tache for this task. The
                    // items are then made visible by f_DisableMenuItem and hooked to
                    // f_DeplacerClick.
                    frmMain.DefInstance.MenusRibbonsDeplacerVers_Configurer(popr_Tache, /*Liste*/false, p_Row.ID_TACHE);
                    // copier les éléments créés à partir du menu_ribbon
                    f_DisableMenuItem(pop_Tache_Deplacer_Vers_Machine_Compatible, false);
                    foreach (var mi in pop_Tache_Deplacer_Vers_Machine_Compatible.DropDownItems)
                        ((ToolStripItem)mi).Click += f_DeplacerClick;
                    f_DisableMenuItem(pop_Tache_Reporter, false);
                    f_DisableMenuItem(pop_Tache_Diviser, false);
                    f_DisableMenuItem(pop_Tache_Fractionner, false);
                }
            }
        }
        /// <summary>
        /// When p_Multi is true, items that need a single task are disabled. Each state flag then
        /// starts true and is ANDed over every selected task that Factory can load, so a flag stays
        /// true only if all loaded tasks share that state. Tasks that fail to load leave the flags
        /// unchanged. The loop stops early once all seven are false, because an AND can no longer
        /// turn them back to true.
        /// </summary>
        private void Grille_Configurer_MenusPopup_Multi(bool p_Multi)
        {

            // Global
            pop_Tache_Filtrer.Enabled = !p_Multi;
            pop_Tache_Centrer.Enabled = !p_Multi;
            pop_Tache_Detail.Enabled = !p_Multi;
            pop_Tache_Diviser.Enabled = !p_Multi;
            pop_Tache_Fractionner.Enabled = !p_Multi;
            pop_Tache_Dupliquer.Enabled = !p_Multi;
            pop_Tache_Deplacer_Vers_Machine_Compatible.Enabled = !p_Multi;
            pop_Tache_Marqueurs.Enabled = !p_Multi;

            // Adaptation en fonction des états sélectionnés
            bool b_Planif, b_DePlanif, b_Commencer, b_NonCommencer, b_Terminer, b_Verrouiller, b_DeVerrouiller;

            if (p_Multi == true)
            {
                b_Planif = true;
                b_DePlanif = true;
                b_Commencer = true;
                b_NonCommencer = true;
                b_Terminer = true;
                b_Verrouiller = true;
                b_DeVerrouiller = true;

                claAppGestionTache oTache = null;
                foreach (var itm in _lstIdTacheSelection)
                {
                    if (claAppGestionTache.Factory(_oPlanning, itm, ref oTache, true))
                    {
                        b_Planif = b_Planif & oTache.A_Planifier;
                        b_DePlanif = b_DePlanif & (oTache.A_Planifier == false);
                        b_Commencer = b_Commencer & oTache.Commencer;
                        b_NonCommencer = b_NonCommencer & (oTache.Commencer == false);
                        b_Terminer = b_Terminer & oTache.Terminer;
                        b_Verrouiller = b_Verrouiller & oTache.Verrouiller;
                        b_DeVerrouiller = b_DeVerrouiller & (oTache.Verrouiller == false);
                    }

                    if (b_Planif == false & b_DePlanif == false & b_Commencer == false & b_NonCommencer == false & b_Terminer == false & b_Verrouiller == false & b_DeVerrouiller == false)
                        break;
                }
            }
            else
            {
                // In single mode the flags are unused. The Enabled state of the six state items is
                // set by Grille_Configurer_MenusPopup, which gri_liste_RightClick calls right
                // after this.
                b_Planif = false;
                b_DePlanif = false;
                b_Commencer = false;
                b_NonCommencer = false;
                b_Terminer = false;
                b_Verrouiller = false;
                b_DeVerrouiller = false;
            }


            if (!p_Multi)
            {
                pop_Tache_Planifier.Text = _oLocal.GetText(Asy.Id_Res, "_#1621", "Planifier la tâche");
                // "Planifier la tâche"
                pop_Tache_Non_Planifier.Text = _oLocal.GetText(Asy.Id_Res, "_#1622", "Déplanifier la tâche");
                // "Déplanifier la tâche"                                                        
                pop_Tache_Terminer.Text = _oLocal.GetText(Asy.Id_Res, "_#1623", "Terminer la tâche");
                // "Terminer la tâche"                    
                pop_Tache_Non_Commencer.Text = _oLocal.GetText(Asy.Id_Res, "_#1624", "Tâche non commencée");
                // "Tâche non commencée"
                pop_Tache_Verrouiller.Text = _oLocal.GetText(Asy.Id_Res, "_#1626", "Verrouiller la tâche");
                // "Verrouiller la tâche"
                pop_Tache_Non_Verrouiller.Text = _oLocal.GetText(Asy.Id_Res, "_#1627", "Déverrouiller la tâche");
                // "Déverrouiller la tâche"
            }
            else
            {
                pop_Tache_Planifier.Text = _oLocal.GetText(Asy.Id_Res, "_#2558", "Planifier les tâches");
                // "Planifier les tâches"
                pop_Tache_Planifier.Enabled = !b_DePlanif;
                pop_Tache_Non_Planifier.Text = _oLocal.GetText(Asy.Id_Res, "_#2559", "Déplanifier les tâches");
                // "Déplanifier les tâches"                                                        
                pop_Tache_Non_Planifier.Enabled = !b_Planif;
                pop_Tache_Terminer.Text = _oLocal.GetText(Asy.Id_Res, "_#2560", "Terminer les tâches");
                // "Terminer les tâches"                    
                pop_Tache_Terminer.Enabled = !b_Terminer;
                pop_Tache_Non_Commencer.Text = _oLocal.GetText(Asy.Id_Res, "_#2578", "Tâches non commencées");
                // "Tâches non commencées"
                pop_Tache_Non_Commencer.Enabled = !b_NonCommencer;
                pop_Tache_Verrouiller.Text = _oLocal.GetText(Asy.Id_Res, "_#2579", "Verrouiller les tâches");
                // "Verrouiller les tâches"
                pop_Tache_Verrouiller.Enabled = !b_Verrouiller;
                pop_Tache_Non_Verrouiller.Text = _oLocal.GetText(Asy.Id_Res, "_#2580", "Déverrouiller les tâches");
                // "Déverrouiller les tâches"
                pop_Tache_Non_Verrouiller.Enabled = !b_DeVerrouiller;
            }
        }

        /// <summary>
        /// Each move-to item carries its target text in Tag; a null, empty or whitespace Tag does
        /// nothing.
        /// </summary>
        private void f_DeplacerClick(object sender, EventArgs e)
        {
            var txt = (string)((ToolStripMenuItem)sender).Tag;
            if (string.IsNullOrWhiteSpace(txt)) return;
            Action_Node_Deplacer_MachineCompatible(txt);
        }
        /// <summary>
        /// When p_disable is true, the item is disabled and every drop-down child is hidden; when
        /// false, the item is enabled and every child is shown. dynamic lets Visible be set on
        /// whatever item type the drop-down holds.
        /// </summary>
        private void f_DisableMenuItem(ToolStripMenuItem p_menuItem, bool p_disable)
        {
            if (p_disable == true)
            {
                p_menuItem.Enabled = false;
                foreach (var mi in p_menuItem.DropDownItems)
                    ((dynamic)mi).Visible = false;
            }
            else
            {
                p_menuItem.Enabled = true;
                foreach (var mi in p_menuItem.DropDownItems)
                    ((dynamic)mi).Visible = true;
            }
        }

        /// <summary>
        /// The button labels follow the two mode flags, switching between the action text and its
        /// cancel text.
        /// </summary>
        private void f_Actualise_Boutons_Evidence()
        {
            if (_Flag_MettreEnEvidence == false)
            {
                btn_MettreEnEvidence.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1592", "Mettre en évidence");
            }
            else
            {
                btn_MettreEnEvidence.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1670", "Annuler mise en évidence");
            }

            if (_Flag_Filtrer == false)
            {
                btn_Filtrer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1593", "Filtrer");
            }
            else
            {
                btn_Filtrer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1671", "Annuler filtrage");
            }
        }

        /// <summary>
        /// Shows the window in its last saved state, then gives focus to the selected tab so
        /// keyboard events reach it. If that throws, for instance when no tab is selected, the form
        /// itself takes focus.
        /// </summary>
        private void f_Me_Placer_au_Premier_Plan()
        {
            Visible = true;
            WindowState = _Last_WindowState;
            BringToFront();
            try
            {
                ongr_Liste.SelectedTab.Focus();   // Mettre le focus dans l'onglet de la fenêtre pour que les évènements du clavier soit récupérer
            }
            catch (Exception)
            {

                Focus();
            }

        }
        /// <summary>
        /// Toggles a filter on the value of the cell stored in `_CellClick` by the last
        /// right-click. If the column's filter text already equals the value, ignoring case, kana
        /// type and width, the filter is cleared; otherwise it is set to the value. Example: filter
        /// "abc" and cell "ABC" clear the filter. The filter is then rebuilt and applied.
        /// </summary>
        private void f_Ajouter_ou_Supprimer_Filtre_Automatique()
        {
            // Filtrage avec la valeur de la case cliquée
            string Valeur = gri_Liste[_CellClick.Row, _CellClick.Column].ToString();
            System.Globalization.CompareInfo myComp = System.Globalization.CultureInfo.CurrentCulture.CompareInfo;
            if (myComp.Compare(grf_Liste.get_FilterText(_CellClick.Column), Valeur, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                grf_Liste.SetDataValue(_CellClick.Column, "", true);
            }
            else
            {
                grf_Liste.SetDataValue(_CellClick.Column, Valeur, true);
            }
            grf_Liste.BuildFilter();
            Grille_Filtrer_Liste();
        }

        // ' ************************************
        // ' Clic droit sur un élément de la liste
        // ' ************************************
        private void gri_liste_RightClick(object sender, VSCellPositionEventArgs e)
        {
            System.Drawing.Point p;

            long currObjId;
            // An id of -1 means there is no current task; the method returns without a menu in
            // that case, or when the dataset is not loaded.
            currObjId = Grille_Get_Id_Tache_Courant();

            dsTache1.TACHERow m_Row;

            if (currObjId == -1L || !_Flag_DatasetListeCharge) return;

            m_Row = _oPlanning.dsTache.TACHE.FindByID_TACHE(currObjId);

            // With several rows selected, the ids of every selected row are collected into
            // `_lstIdTacheSelection`, starting from numRow -1. Grille_Parcours_Selection sets
            // numRow to the next selected row for as long as it returns true.
            if (Grille_Selection_Multiple() && _Flag_DatasetListeCharge)
            {
                //Menu multi de tâches
                var numRow = -1;
                //Mémoriser les id
                _lstIdTacheSelection.Clear();

                while (Grille_Parcours_Selection(ref numRow) == true)
                {
                    currObjId = Grille_Get_Id_Tache_Ligne(numRow);
                    _lstIdTacheSelection.Add(currObjId);
                }


                Grille_Configurer_MenusPopup_Multi(true);
            }
            else
            {
                // In single mode the menu is not shown at all, and `_CellClick` is not updated,
                // when the task is not found in dsTache.
                Grille_Configurer_MenusPopup_Multi(false);
                // Menu simple tâche

                if (m_Row is null)
                    return;
                else
                    Grille_Configurer_MenusPopup(m_Row);
            }

            // on stocke la position de l'évènement pour l'utiliser dans d'autres fonctions
            _CellClick = e;

            // Afficher le menu au bon endroit
            p = gri_Liste.PointToScreen(new System.Drawing.Point(e.X, e.Y));
            // The point is turned into screen coordinates from the grid, then into client
            // coordinates of the form, because Show(this, point) places the menu relative to the
            // form.
            popr_Tache.Show(this, PointToClient(p));
        }
        private void gri_Liste_ProcessingStep(object sender, VSProcessingStepEventArgs e)
        {
        }
        /// <summary>
        /// Filter-row changes are acted on only once the form has finished loading.
        /// </summary>
        private void grf_Liste_FilterChanged()
        {
            if (_FormulaireCharge)
            {
                Formulaire_Demande_Recalcul();
                Grille_Filtrer_Liste();
                f_Me_Placer_au_Premier_Plan();
            }
        }
        /// <summary>
        /// F5 reloads the list and stops. Ctrl+A selects all rows, then puts back the current row
        /// index so that select-all does not move the current row.
        /// </summary>
        private void gri_Liste_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                Grille_Charger(false);
                return;
            }

            if (e.KeyCode == Keys.A)
                if (e.Control == true)
                {
                    var currObj = gri_Liste.CurrentRowIndex;

                    var firstObj = gri_Liste.FirstVisibleRow;

                    Action_Selectionner_Tout();

                    gri_Liste.CurrentRowIndex = currObj;
                }
        }
        /// <summary>
        /// TopMost is forced and pending messages are processed so that the window comes to the
        /// front before the highlight is sent. Layout is suspended during the transfer, and TopMost
        /// is cleared again afterwards.
        /// </summary>
        private void Action_Node_MiseEnEvidence()
        {
            // s'assurer que la fenêtre passe au premier plan avant d'exécuter les instructions
            TopMost = true;
            System.Windows.Forms.Application.DoEvents();

            SuspendLayout();

            f_MiseEnEvidence_Planning();
            ResumeLayout();

            TopMost = false;
            f_Me_Placer_au_Premier_Plan();
        }
        private void f_MiseEnEvidence_Planning()
        {
            // Transmettre les évidences au planning
            int typeEvidence;
            // The type sent to the main form is 0 in search mode and 1 otherwise.
            if (_Flag_ModeRecherche)
                typeEvidence = 0;
            else
                typeEvidence = 1;

            // When either mode is on, the visible task list and both flags go to the main form;
            // when both are off, any current highlight there is cancelled.
            if (_Flag_MettreEnEvidence || _Flag_Filtrer)
            {
                frmMain.DefInstance.Set_New_ListeTaches_RechercheCourante(Grille_To_Liste_ElementsEvidence(), typeEvidence);
                frmMain.DefInstance.Action_Mettre_En_Evidence_Recherche(_Flag_MettreEnEvidence, _Flag_Filtrer);
            }
            else
            {
                frmMain.DefInstance.Action_Annuler_Mise_En_Evidence_Recherche();
            }

        }
        /// <summary>
        /// Minimizes the list, opens the current task for modification through the main form, then
        /// raises Actualise_Liste (only if it has subscribers) before restoring the window to
        /// `_Last_WindowState`.
        /// </summary>
        private void Action_Node_Modifier()
        {
            WindowState = FormWindowState.Minimized;
            long currObjId;
            currObjId = Grille_Get_Id_Tache_Courant();
            frmMain.DefInstance.Action_Modifier_Tache(currObjId, eModeSaisie.Modification, null);

            Actualise_Liste?.Invoke(this, new EventArgs());

            f_Me_Placer_au_Premier_Plan();
        }
        #endregion
    }
}
