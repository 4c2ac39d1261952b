/*
 * Event handlers for the parametrable list detail form, each turning a control, menu or toolbar
 * event into a call to the form's shared methods. Filter rows 0 to 9 and the sort and page-break
 * pickers are addressed by index, the task context menu forwards to the Action_Node_ methods, and
 * print, preview and export go through _Win_Print and Action_Exporter. Several fields are shared
 * across handlers: _FormulaireCharge stops some handlers from acting while the form is being
 * filled, _Flag_RecalculerListe decides whether printing reloads the grid first, and
 * _Flag_Landscape, _papersize and _margins carry page settings from one print call to the next.
 * Print paths keep a fixed order: validate the focused control, reload the grid if stale,
 * configure printing, then print or preview.
 */
namespace DirectPlanning.WinLayer
{
    public partial class frmDetailListeParametrable : frmDetailRoot
    {
        /// <summary>
        /// Acts only once _FormulaireCharge is set, so setting this checkbox while the form is
        /// being populated neither requests a recalculation nor rearranges the options; the
        /// recalculation request is made before the layout pass.
        /// </summary>
        private void chk_Uniq_Alertes_Notification_Process_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_FormulaireCharge)
            {
                Formulaire_Demande_Recalcul();
                Options_Agencer_Uniquement();
            }
        }

        /// <summary>
        /// The left button of each filter box opens the field picker for that row; the index passed
        /// is the digit in the control name, 0 to 9, and must stay in step with it.
        /// </summary>
        private void txt_Filtre0_LeftButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Champ(0);
        }

        private void txt_Filtre1_leftButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Champ(1);
        }

        private void txt_Filtre2_leftButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Champ(2);
        }

        private void txt_Filtre3_leftButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Champ(3);
        }

        private void txt_Filtre4_leftButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Champ(4);
        }

        private void txt_Filtre5_leftButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Champ(5);
        }

        private void txt_Filtre6_leftButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Champ(6);
        }

        private void txt_Filtre7_leftButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Champ(7);
        }

        private void txt_Filtre8_leftButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Champ(8);
        }

        private void txt_Filtre9_leftButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Champ(9);
        }

        /// <summary>
        /// The right button of each filter box opens the value picker for the same row index as the
        /// left button above.
        /// </summary>
        private void txt_Filtre0_RightButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Valeur(0);
        }

        private void txt_Filtre1_RightButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Valeur(1);
        }

        private void txt_Filtre2_RightButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Valeur(2);
        }

        private void txt_Filtre3_RightButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Valeur(3);
        }

        private void txt_Filtre4_RightButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Valeur(4);
        }

        private void txt_Filtre5_RightButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Valeur(5);
        }

        private void txt_Filtre6_RightButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Valeur(6);
        }

        private void txt_Filtre7_RightButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Valeur(7);
        }

        private void txt_Filtre8_RightButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Valeur(8);
        }

        private void txt_Filtre9_RightButtonClick(object sender, System.EventArgs e)
        {
            Filtres_Ouvrir_Picker_Valeur(9);
        }

        private void btn_RazFiltre0_Click()
        {
        }

        /// <summary>
        /// Clears filter row 1 through Filtres_RAZ_Valeur with the same text box as the (sender, e)
        /// overload of the same name further down.
        /// </summary>
        private void btn_RazFiltre1_Click()
        {
            Filtres_RAZ_Valeur(txt_Filtre1);
        }

        private void btn_RazFiltre2_Click()
        {
            Filtres_RAZ_Valeur(txt_Filtre2);
        }

        private void btn_RazFiltre3_Click()
        {
            Filtres_RAZ_Valeur(txt_Filtre3);
        }

        private void btn_RazFiltre4_Click()
        {
            Filtres_RAZ_Valeur(txt_Filtre4);
        }

        private void btn_RazFiltre5_Click()
        {
            Filtres_RAZ_Valeur(txt_Filtre5);
        }

        private void btn_RazFiltre6_Click()
        {
            Filtres_RAZ_Valeur(txt_Filtre6);
        }

        private void btn_RazFiltre7_Click()
        {
            Filtres_RAZ_Valeur(txt_Filtre7);
        }

        private void btn_RazFiltre8_Click()
        {
            Filtres_RAZ_Valeur(txt_Filtre8);
        }

        private void btn_RazFiltre9_Click()
        {
            Filtres_RAZ_Valeur(txt_Filtre9);
        }

        /// <summary>
        /// Shared Validated handler for the filter boxes: a finished edit only requests a
        /// recalculation and does not reload the grid here; the preview and print handlers reload
        /// only when _Flag_RecalculerListe is set, and the calculate button always reloads.
        /// </summary>
        private void txt_FiltreX_Validated(object sender, System.EventArgs e)
        {
            Formulaire_Demande_Recalcul();
        }

        /// <summary>
        /// Sort fields use indices 0 to 2 of Options_Ouvrir_Picker_Champ; the page-break picker
        /// below uses index 3 of the same method.
        /// </summary>
        private void txt_Sort0_RightButtonClick(object sender, System.EventArgs e)
        {
            Options_Ouvrir_Picker_Champ(0);
        }

        private void txt_Sort1_RightButtonClick(object sender, System.EventArgs e)
        {
            Options_Ouvrir_Picker_Champ(1);
        }

        private void txt_Sort2_RightButtonClick(object sender, System.EventArgs e)
        {
            Options_Ouvrir_Picker_Champ(2);
        }

        private void txt_PageBreak_RichtButtonClick(object sender, System.EventArgs e)
        {
            Options_Ouvrir_Picker_Champ(3);
        }

        /// <summary>
        /// A page-break change affects both the print options layout and the list, so the layout is
        /// updated first and a recalculation is then requested; unlike the handler at the top, this
        /// one is not gated by _FormulaireCharge.
        /// </summary>
        private void chk_PageBreak_CheckedChanged(object sender, System.EventArgs e)
        {
            Options_Agencer_Impression();
            Formulaire_Demande_Recalcul();
        }

        /// <summary>
        /// Sum checkboxes only request a recalculation and run even while the form is still
        /// loading.
        /// </summary>
        private void chk_X_SUM_CheckedChanged(object sender, System.EventArgs e)
        {
            Formulaire_Demande_Recalcul();
        }

        /// <summary>
        /// Sort direction radios share this handler and, like the sum checkboxes, only request a
        /// recalculation.
        /// </summary>
        private void rad_SortAscX_CheckedChanged(object sender, System.EventArgs e)
        {
            Formulaire_Demande_Recalcul();
        }

        private void mnu_ListeAfficher_Click(object sender, System.EventArgs e)
        {
            // Reloads the grid unconditionally, whatever the state of _Flag_RecalculerListe.
            Grille_Charger(false);
        }

        private void mnu_Enregistrer_Click(object sender, System.EventArgs e)
        {
            // Same call as the toolbar save button.
            Formulaire_Saisie_Enregistrer(false);
        }

        private void mnu_ConfigImpression_Click(object sender, System.EventArgs e)
        {
            // Stored settings are pushed into _Win_Print before the configuration dialog so it
            // opens on the previous choices; landscape is always applied, while paper size and
            // margins are applied only once a value has been captured.
            _Win_Print.PageSettings.Landscape = _Flag_Landscape;
            if (_papersize is object)
            {
                _Win_Print.PageSettings.PaperSize = _papersize;
            }

            if (_margins is object)
            {
                _Win_Print.PageSettings.Margins = _margins;
            }

            // After the dialog returns, the chosen settings are read back into the fields so later
            // previews and prints reuse them; on the first call this also captures _Win_Print's
            // own paper size and margins.
            _Win_Print.Configurer_Impression();
            _Flag_Landscape = _Win_Print.PageSettings.Landscape;
            _papersize = _Win_Print.PageSettings.PaperSize;
            _margins = _Win_Print.PageSettings.Margins;
        }

        private void mnu_Apercu_Click(object sender, System.EventArgs e)
        {
            // Validating the focused control first lets a pending filter edit raise its Validated
            // handler before _Flag_RecalculerListe is read, so the preview does not show a stale
            // list.
            f_ValidateActiveControl();
            if (_Flag_RecalculerListe)
            {
                Grille_Charger(false);
            }

            // Runs after any reload so printing is configured from the grid as it will be shown;
            // this menu path does not reapply the stored page settings.
            Grille_Configurer_impression();

            _Win_Print.Ouvrir_Apercu();
        }

        private void mnu_Imprimer_Click(object sender, System.EventArgs e)
        {
            // Same order as the preview menu item, ending in a direct print instead of a preview.
            f_ValidateActiveControl();
            if (_Flag_RecalculerListe)
            {
                Grille_Charger(false);
            }

            Grille_Configurer_impression();

            _Win_Print.Impression_Directe();
        }

        private void mnu_ExportTableur_Click(object sender, System.EventArgs e)
        {
            // Exports with the default type in _Id_TypeExport and no clicked item; this menu path
            // does not validate the focused control first, unlike the toolbar export.
            Action_Exporter(_Id_TypeExport, null);
        }

        private void mnu_Quitter_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void pop_Tache_Centrer_Click(object sender, System.EventArgs e)
        {
            // Task context menu items act on the selected node or nodes through the Action_Node_
            // methods; Centrer passes true to the selection call.
            Action_Node_SelectionnerTache(true);
        }

        private void pop_Tache_Detail_Click(object sender, System.EventArgs e)
        {
            Action_Node_Modifier();
        }

        private void Pop_Tache_Marqueur_1_Click(object sender, System.EventArgs e)
        {
            // Each marker item passes its own number, 1 to 10, to Action_Node_Modifier_Marqueur.
            Action_Node_Modifier_Marqueur(1);
        }

        private void Pop_Tache_Marqueur_2_Click(object sender, System.EventArgs e)
        {
            Action_Node_Modifier_Marqueur(2);
        }

        private void Pop_Tache_Marqueur_3_Click(object sender, System.EventArgs e)
        {
            Action_Node_Modifier_Marqueur(3);
        }

        private void Pop_Tache_Marqueur_4_Click(object sender, System.EventArgs e)
        {
            Action_Node_Modifier_Marqueur(4);
        }

        private void Pop_Tache_Marqueur_5_Click(object sender, System.EventArgs e)
        {
            Action_Node_Modifier_Marqueur(5);
        }

        private void Pop_Tache_Marqueur_6_Click(object sender, System.EventArgs e)
        {
            Action_Node_Modifier_Marqueur(6);
        }

        private void Pop_Tache_Marqueur_7_Click(object sender, System.EventArgs e)
        {
            Action_Node_Modifier_Marqueur(7);
        }

        private void Pop_Tache_Marqueur_8_Click(object sender, System.EventArgs e)
        {
            Action_Node_Modifier_Marqueur(8);
        }

        private void Pop_Tache_Marqueur_9_Click(object sender, System.EventArgs e)
        {
            Action_Node_Modifier_Marqueur(9);
        }

        private void Pop_Tache_Marqueur_10_Click(object sender, System.EventArgs e)
        {
            Action_Node_Modifier_Marqueur(10);
        }

        private void pop_Tache_Planifier_Click(object sender, System.EventArgs e)
        {
            // The flag is the reverse of the item name: Planifier passes false and Non_Planifier
            // passes true; keep this mapping when adding items.
            Action_Node_Basculer_Aplanifier(false);
        }

        private void pop_Tache_Non_Planifier_Click(object sender, System.EventArgs e)
        {
            Action_Node_Basculer_Aplanifier(true);
        }

        private void pop_Tache_Terminer_Click(object sender, System.EventArgs e)
        {
            // Terminer passes true to Action_Node_Basculer_Termine; Commencer passes true and
            // Non_Commencer false to Action_Node_Basculer_Commencer.
            Action_Node_Basculer_Termine(true);
        }

        private void pop_Tache_Non_Commencer_Click(object sender, System.EventArgs e)
        {
            Action_Node_Basculer_Commencer(false);
        }

        private void pop_Tache_Verrouiller_Click(object sender, System.EventArgs e)
        {
            Action_Node_Basculer_Verrou(true);
        }

        private void pop_Tache_Non_Verrouiller_Click(object sender, System.EventArgs e)
        {
            Action_Node_Basculer_Verrou(false);
        }

        private void pop_Tache_Deplacer_Vers_Machine_Compatible_Click(object sender, System.EventArgs e)
        {
        }

        private void pop_Tache_Dupliquer_Endroit_Click(object sender, System.EventArgs e)
        {
            // Duplication takes a shift type and an amount: Aucun with 1 for in place,
            // Type_Semaines with 1 or 2, Rp_Heure with 24 or 48; the date item and the Plusieurs
            // items pass 0 instead of a fixed count.
            Action_Node_Dupliquer(eTypeReport.Aucun, 1);
        }

        private void pop_Tache_Dupliquer_1_Semaine_Click(object sender, System.EventArgs e)
        {
            Action_Node_Dupliquer(eTypeReport.Type_Semaines, 1);
        }

        private void pop_Tache_Dupliquer_2_Semaines_Click(object sender, System.EventArgs e)
        {
            Action_Node_Dupliquer(eTypeReport.Type_Semaines, 2);
        }

        private void pop_Tache_Dupliquer_24h00_Click(object sender, System.EventArgs e)
        {
            Action_Node_Dupliquer(eTypeReport.Rp_Heure, 24);
        }

        private void pop_Tache_Dupliquer_48h00_Click(object sender, System.EventArgs e)
        {
            Action_Node_Dupliquer(eTypeReport.Rp_Heure, 48);
        }

        private void pop_Tache_Dupliquer_Date_Click(object sender, System.EventArgs e)
        {
            Action_Node_Dupliquer(eTypeReport._Date_, 0);
        }

        private void pop_Tache_Dupliquer_Plusieurs_Heures_Click(object sender, System.EventArgs e)
        {
            Action_Node_Dupliquer(eTypeReport.Rp_Heure, 0);
        }

        private void pop_Tache_Dupliquer_Plusieurs_Jours_Click(object sender, System.EventArgs e)
        {
            Action_Node_Dupliquer(eTypeReport.Type_Jours, 0);
        }

        private void pop_Tache_Dupliquer_Plusieurs_Semaines_Click(object sender, System.EventArgs e)
        {
            Action_Node_Dupliquer(eTypeReport.Type_Semaines, 0);
        }

        private void pop_Tache_Reporter_1_Semaine_Click(object sender, System.EventArgs e)
        {
            // Reporting uses the same type and amount pairs as the duplicate items, without the
            // Aucun case.
            Action_Node_Reporter(eTypeReport.Type_Semaines, 1);
        }

        private void pop_Tache_Reporter_2_Semaines_Click(object sender, System.EventArgs e)
        {
            Action_Node_Reporter(eTypeReport.Type_Semaines, 2);
        }

        private void pop_Tache_Reporter_24h00_Click(object sender, System.EventArgs e)
        {
            Action_Node_Reporter(eTypeReport.Rp_Heure, 24);
        }

        private void pop_Tache_Reporter_48h00_Click(object sender, System.EventArgs e)
        {
            Action_Node_Reporter(eTypeReport.Rp_Heure, 48);
        }

        private void pop_Tache_Reporter_Date_Click(object sender, System.EventArgs e)
        {
            Action_Node_Reporter(eTypeReport._Date_, 0);
        }

        private void pop_Tache_Reporter_Plusieurs_Heures_Click(object sender, System.EventArgs e)
        {
            Action_Node_Reporter(eTypeReport.Rp_Heure, 0);
        }

        private void pop_Tache_Reporter_Plusieurs_Jours_Click(object sender, System.EventArgs e)
        {
            Action_Node_Reporter(eTypeReport.Type_Jours, 0);
        }

        private void pop_Tache_Reporter_Plusieurs_Semaines_Click(object sender, System.EventArgs e)
        {
            Action_Node_Reporter(eTypeReport.Type_Semaines, 0);
        }

        private void pop_Tache_Diviser_Click(object sender, System.EventArgs e)
        {
            // The form itself is passed along with the subdivision type, Diviser or Fractionner.
            Action_Node_Subdiviser(eTypeSubdivision.Diviser, this);
        }

        private void pop_Tache_Fractionner_Click(object sender, System.EventArgs e)
        {
            Action_Node_Subdiviser(eTypeSubdivision.Fractionner, this);
        }

        private void pop_Tache_Supprimer_Click(object sender, System.EventArgs e)
        {
            Action_Node_Supprimer_1_Tache();
        }

        private void btn_ts_Actions_Enregistrer_Click(object sender, System.EventArgs e)
        {
            // Same save call as the menu, with false as argument.
            Formulaire_Saisie_Enregistrer(false);
        }

        private void btn_ts_Actions_Apercu_Click(object sender, System.EventArgs e)
        {
            // Same start as the preview menu: validate the focused control, reload only if the
            // list is marked for recalculation, then configure printing from the grid.
            f_ValidateActiveControl();
            if (_Flag_RecalculerListe)
            {
                Grille_Charger(false);
            }

            Grille_Configurer_impression();
            // The stored page settings are assigned after Grille_Configurer_impression, so they
            // are the values in effect when the preview opens; null paper size or margins leave
            // _Win_Print's current values.
            _Win_Print.PageSettings.Landscape = _Flag_Landscape;
            if (_papersize is object)
            {
                _Win_Print.PageSettings.PaperSize = _papersize;
            }

            if (_margins is object)
            {
                _Win_Print.PageSettings.Margins = _margins;
            }

            _Win_Print.Ouvrir_Apercu();
            // Settings are read back after the preview so changes made in it carry over to later
            // prints and previews.
            _Flag_Landscape = _Win_Print.PageSettings.Landscape;
            _papersize = _Win_Print.PageSettings.PaperSize;
            _margins = _Win_Print.PageSettings.Margins;
        }

        private void btn_ts_Actions_Imprimer_Click(object sender, System.EventArgs e)
        {
            // Like the toolbar preview, but stored settings are only applied here, not read back,
            // since a direct print offers no chance to change them.
            f_ValidateActiveControl();
            if (_Flag_RecalculerListe)
            {
                Grille_Charger(false);
            }

            Grille_Configurer_impression();
            _Win_Print.PageSettings.Landscape = _Flag_Landscape;
            if (_papersize is object)
            {
                _Win_Print.PageSettings.PaperSize = _papersize;
            }

            if (_margins is object)
            {
                _Win_Print.PageSettings.Margins = _margins;
            }

            _Win_Print.Impression_Directe();
        }

        private void btn_ts_Actions_Calculer_Click(object sender, System.EventArgs e)
        {
            // Validates the pending edit, then always reloads the grid, whatever the state of
            // _Flag_RecalculerListe.
            f_ValidateActiveControl();
            Grille_Charger(false);
        }

        private void btn_ts_Actions_Export_Click(object sender, System.EventArgs e)
        {
            f_ValidateActiveControl();
            // Default export with _Id_TypeExport, after validating the focused control.
            Action_Exporter(_Id_TypeExport, null);
        }

        private void btn_ts_Actions_Export_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            f_ValidateActiveControl();
            // Each drop-down item's Tag must hold a boxed eTypeExportFichier: a null Tag throws
            // NullReferenceException and a Tag of another type throws InvalidCastException on the
            // unboxing cast; the clicked item is passed along too.
            Action_Exporter((eTypeExportFichier)e.ClickedItem.Tag, e.ClickedItem);
        }

        private void btn_MiseEvidence_Click(object sender, System.EventArgs e)
        {
            // Both toggles follow the same order: flip the flag, refresh the button states, then
            // reapply highlighting to the nodes with the new flag values.
            _Flag_MettreEnEvidence = !_Flag_MettreEnEvidence;
            f_Actualise_Boutons_Evidence();
            Action_Node_MiseEnEvidence();
        }

        private void btn_Filtrer_Click(object sender, System.EventArgs e)
        {
            // Shares the refresh pair with the highlight toggle, so filtering and highlighting are
            // updated through the same Action_Node_MiseEnEvidence call.
            _Flag_Filtrer = !_Flag_Filtrer;
            f_Actualise_Boutons_Evidence();
            Action_Node_MiseEnEvidence();
        }

        private void btn_Modifier_Click(object sender, System.EventArgs e)
        {
            Action_Node_Modifier();
        }

        private void chk_Uniq_Alerte_Retard_CheckedChanged(object sender, System.EventArgs e)
        {
            // The five alert checkboxes share f_checkAlerteChange, so any one of them triggers the
            // same handling.
            f_checkAlerteChange();
        }

        private void chk_Uniq_Alerte_RisqueRetard_CheckedChanged(object sender, System.EventArgs e)
        {
            f_checkAlerteChange();
        }

        private void chk_Uniq_Alerte_Marqueur_CheckedChanged(object sender, System.EventArgs e)
        {
            f_checkAlerteChange();
        }

        private void chk_Uniq_Alerte_Manuelle_CheckedChanged(object sender, System.EventArgs e)
        {
            f_checkAlerteChange();
        }

        private void chk_Uniq_Alerte_Utilisateur_CheckedChanged(object sender, System.EventArgs e)
        {
            f_checkAlerteChange();
        }

        private void pop_Tache_Alertes_Acquitter_Click(object sender, System.EventArgs e)
        {
            // The first flag is true only for the permanent acknowledgement, and the second is
            // false only for Reactiver.
            Action_Node_Acquitter_Alertes(false, true);
        }

        private void pop_Tache_Alertes_AcquitterPerm_Click(object sender, System.EventArgs e)
        {
            Action_Node_Acquitter_Alertes(true, true);
        }

        private void pop_Tache_Alertes_Reactiver_Click(object sender, System.EventArgs e)
        {
            Action_Node_Acquitter_Alertes(false, false);
        }

        private void pop_Tache_Filtrer_Click(object sender, System.EventArgs e)
        {
            // Adds or removes an automatic filter for the selected task.
            f_Ajouter_ou_Supprimer_Filtre_Automatique();
        }

        private void pop_Tache_Commencer_Click(object sender, System.EventArgs e)
        {
            Action_Node_Basculer_Commencer(true);
        }

        private void pop_Tache_SelectionPlanning_Click(object sender, System.EventArgs e)
        {
            // Planning selection and select-all forward with no arguments.
            Action_Selection_Planning();
        }

        private void pop_Tache_SelectionnerTout_Click(object sender, System.EventArgs e)
        {
            Action_Selectionner_Tout();
        }

        private void btn_RazFiltre1_Click(object sender, System.EventArgs e)
        {
            // Event-handler overloads for the reset buttons: each clears the text box with the
            // same digit as the button, row 0 included at the end.
            Filtres_RAZ_Valeur(txt_Filtre1);
        }

        private void btn_RazFiltre2_Click(object sender, System.EventArgs e)
        {
            Filtres_RAZ_Valeur(txt_Filtre2);
        }

        private void btn_RazFiltre3_Click(object sender, System.EventArgs e)
        {
            Filtres_RAZ_Valeur(txt_Filtre3);
        }

        private void btn_RazFiltre4_Click(object sender, System.EventArgs e)
        {
            Filtres_RAZ_Valeur(txt_Filtre4);
        }

        private void btn_RazFiltre5_Click(object sender, System.EventArgs e)
        {
            Filtres_RAZ_Valeur(txt_Filtre5);
        }

        private void btn_RazFiltre6_Click(object sender, System.EventArgs e)
        {
            Filtres_RAZ_Valeur(txt_Filtre6);
        }

        private void btn_RazFiltre7_Click(object sender, System.EventArgs e)
        {
            Filtres_RAZ_Valeur(txt_Filtre7);
        }

        private void btn_RazFiltre8_Click(object sender, System.EventArgs e)
        {
            Filtres_RAZ_Valeur(txt_Filtre8);
        }

        private void btn_RazFiltre9_Click(object sender, System.EventArgs e)
        {
            Filtres_RAZ_Valeur(txt_Filtre9);
        }

        private void btn_RazFiltre0_Click(object sender, System.EventArgs e)
        {
            Filtres_RAZ_Valeur(txt_Filtre0);
        }

        private void cbo_Groupe_RightButtonClick(object sender, System.EventArgs e)
        {
            // A local Form variable is needed because the call takes it by ref, and `this` cannot
            // be passed by ref.
            System.Windows.Forms.Form formulaire = this;
            frmMain.DefInstance.Action_Configurer_Groupes_ListesParametrables(ref formulaire);
            // The grouping list is reloaded after configuration so groups added or changed there
            // show up in the combo.
            Formulaire_Charger_Liste_Groupements();
        }

        private void chk_Export_Active_Click(object sender, System.EventArgs e)
        {
            // Runs on Click, not CheckedChanged, and is not gated by _FormulaireCharge.
            Options_Agencer_Export();
        }

        private void txt_Export_NomFichier_Validated(object sender, System.EventArgs e)
        {
            // Compares the export file name with the list name in the current culture, ignoring
            // case, kana type and width; for example "Liste" and "LISTE" compare as 0, so the box
            // turns light gray, while "Liste2" keeps it white.
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(txt_Export_NomFichier.Text, txt_Nom_liste.Text, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0)
            {
                txt_Export_NomFichier.BoxBackColor = System.Drawing.Color.White;
            }
            else
            {
                txt_Export_NomFichier.BoxBackColor = System.Drawing.Color.LightGray;
            }
        }

        private void txt_Export_Repertoire_RightButtonClick(object sender, System.EventArgs e)
        {
            // The right button opens the folder selection for export saves and the left button
            // shows the current folder.
            f_Affiche_Selection_Repertoire_Sauvegarde_Export();
        }

        private void txt_Export_Repertoire_LeftButtonClick(object sender, System.EventArgs e)
        {
            f_Affiche_Repertoire_Sauvegarde_Export();
        }

        private void chk_Change_Nom_CheckedChanged(object sender, System.EventArgs e)
        {
            // Gated by _FormulaireCharge, so export options are rearranged only after the form has
            // finished loading; the timestamp checkbox below follows the same rule.
            if (_FormulaireCharge)
            {
                Options_Agencer_Export();
            }
        }

        private void btn_ts_Export_Auto_Click(object sender, System.EventArgs e)
        {
            // Starts an export through f_Export_Automatique_Liste with no further checks here.
            f_Export_Automatique_Liste();
        }

        private void chk_Export_Horodatage_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_FormulaireCharge)
            {
                Options_Agencer_Export();
            }
        }

        private void frmDetailListeParametrable_Shown(object sender, System.EventArgs e)
        {
            // Shown is raised when the form is first displayed, after layout, so the sizes read
            // here are final; the closing flag is cleared at that point.
            _blnFermetureFormulaire = false;

            // modifier la taille de groupe ressource pour que sa hauteur s'adapte
            grp_Ressource.Height = ong_Criteres.Height - grp_Ressource.Top;
        }

        /// <summary>
        /// Nested public delegates with the standard sender and EventArgs signature.
        /// </summary>
        public delegate void Actualise_ListeEventHandler(object sender, System.EventArgs e);

        public delegate void Form_ClosingEventHandler(object sender, System.EventArgs e);
    }
}
