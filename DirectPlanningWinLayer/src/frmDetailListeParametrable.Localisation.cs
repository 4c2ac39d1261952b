/*
 * Localizes a form that defines a task list and fills its fixed choices. Each label is a lookup
 * that pairs a resource key with a French text, and two labels depend on the planning type. The
 * period and export-mode combos get cboItem entries whose stored values do not follow their
 * display order. The export-type combo is built from the visible values of eTypeExportFichier. The
 * group combo is rebuilt from the planning's dataset and keeps its current selection when it can.
 */
namespace DirectPlanning.WinLayer
{
    public partial class frmDetailListeParametrable : frmDetailRoot
    {
        /// <summary>
        /// Localizes every menu, toolbar, tab, filter, context-menu, sort, print and export label
        /// of the form. The base call comes first, so the inherited controls are labelled before
        /// this form sets its own texts. Both _oBag.Local and _oLocal are used for lookups; each
        /// call passes Asy.Id_Res, a key and a French text, plus an argument array when the text
        /// contains %1.
        /// </summary>
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();

            mnut_Fichier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1586", "Fichier");
            mnut_Liste.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1587", "Liste");
            mnu_Apercu.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0286", "Aperçu avant impression…");
            mnu_ConfigImpression.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1588", "Configurer l'impression…");
            mnu_Enregistrer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1081", "Enregistrer");
            mnu_Imprimer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0691", "Imprimer");
            mnu_ListeAfficher.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1589", "Afficher");
            mnu_Quitter.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1590", "Quitter");

            // The same key fills both the button caption and its tooltip, so a translation of that
            // key changes both at once.
            btn_ts_Actions_Calculer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1591", "Afficher la liste");
            btn_ts_Actions_Calculer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1591", "Afficher la liste");
            btn_ts_Actions_Imprimer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#0691", "Imprimer");
            btn_ts_Actions_Enregistrer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1081", "Enregistrer");
            btn_ts_Actions_Apercu.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#0286", "Aperçu avant impression…");

            btn_MettreEnEvidence.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1592", "Mettre en évidence");
            btn_Filtrer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1593", "Filtrer");
            btn_Modifier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1401", "Modifier");

            txt_Nom_liste.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1595", "Nom de la liste");
            ong_Criteres.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1596", "Critères");
            ong_CriteresAvances.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1597", "Critères avancés");
            ong_Options.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0661", "Options");
            ong_Resultat.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1598", "Résultat");
            ong_Export.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2916", "Export automatique"); // "Export automatique"
            // The two leading spaces and the trailing " :" are added outside the lookup, so every
            // translation of these group titles gets the same padding and colon.
            grp_Rest_Avant.Text = "  " + _oLocal.GetText(Asy.Id_Res, "_#1599", "Ne pas rechercher avant") + " :";
            grp_Rest_Apres.Text = "  " + _oLocal.GetText(Asy.Id_Res, "_#1600", "Ne pas rechercher après") + " :";
            rad_Rest_Avant_Date.Text = _oLocal.GetText(Asy.Id_Res, "_#1601", "Avant le ");
            rad_Rest_Apres_Date.Text = _oLocal.GetText(Asy.Id_Res, "_#1602", "Après le ");

            // In eOrdonnancement plannings the restriction group names machines with a fixed text.
            // Any other planning type substitutes the resource name read from SysRegistre for %1.
            // The (string) cast throws InvalidCastException if that registry value is a non-string
            // object.
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                grp_Ressource.Text = "  " + _oBag.Local.GetText(Asy.Id_Res, "_#1603", "Ne rechercher que sur les machines") + " :";
            }
            else
            {
                grp_Ressource.Text = "  " + _oBag.Local.GetText(Asy.Id_Res, "_#1604", "Ne rechercher que sur les %1", new string[] { (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General._10___Cartouche, eCleSysRegistre_Ressource._3__Nom_ressource) }) + " :";
            }

            lin_Options.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0661", "Options");
            lin_Voir_uniquement.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1605", "Voir uniquement");
            chk_Inclure_NonPlanifie.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1606", "Inclure les tâches non planifiées");
            chk_Inclure_Termine.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1607", "Inclure les tâches terminées");
            chk_Uniq_Verrouille.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1608", "Les tâches verrouillées");
            chk_Uniq_Alerte.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1609", "Les tâches en alerte");
            chk_Uniq_Alerte_RisqueRetard.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1610", "Les tâches avec risque de retard");
            chk_Uniq_Alerte_Retard.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1611", "Les tâches en retard");
            chk_Uniq_Alerte_Utilisateur.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1612", "Les tâches débutant trop tôt");
            chk_Uniq_Alerte_Marqueur.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1613", "Les tâches avec retard de réception d'un élément");
            chk_Uniq_Alerte_Manuelle.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1614", "Les tâches en alerte manuelle");
            chk_Uniq_Alerte_Utilisateur.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3475", "Les tâches en alerte utilisateur");
            chk_Uniq_Alertes_Erreurs_Incoherence.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3476", "Les tâches avec erreurs d'incohérence de positionnement");
            chk_Uniq_Alertes_Notification_Incoherence.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3477", "Les tâches avec notifications d'incohérence de positionnement probable");
            chk_Uniq_Alertes_Notification_Process.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3478", "Les tâches avec notifications liées au process");
            chk_Uniq_Import.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1616", "Les tâches du dernier import");
            chk_Uniq_AControler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1617", "Les tâches à contrôler (suite à traitement sur une ressource)");
            chk_Uniq_Debut_Tache.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4035", "Les tâches commencant sur cette période");
            // The asterisk label is cleared here rather than localized, so it shows nothing until
            // other code sets it.
            lbl_asterix.Text = "";
            cbo_Groupe.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3010", "Groupe de rattachement");

            // Caps the list name at 100 characters as typed in the text box.
            txt_Nom_liste.MaxLength = 100;

            pop_Tache_Centrer.Text = _oLocal.GetText(Asy.Id_Res, "_#3324", "Centrer sur la tâche");
            // The ellipsis is concatenated after the lookup, so it appears whatever the translated
            // text is.
            pop_Tache_Detail.Text = _oLocal.GetText(Asy.Id_Res, "_#1619", "Détail de la tâche") + "…";
            pop_Tache_Marqueurs.Text = _oLocal.GetText(Asy.Id_Res, "_#1542", "Marqueurs");
            pop_Tache_Planifier_Liste.Text = _oLocal.GetText(Asy.Id_Res, "_#1620", "Planifier");
            pop_Tache_Planifier.Text = _oLocal.GetText(Asy.Id_Res, "_#1621", "Planifier la tâche");
            pop_Tache_Non_Planifier.Text = _oLocal.GetText(Asy.Id_Res, "_#1622", "Déplanifier la tâche");
            pop_Tache_Terminer_Liste.Text = _oLocal.GetText(Asy.Id_Res, "_#1058", "Terminer");
            pop_Tache_Terminer.Text = _oLocal.GetText(Asy.Id_Res, "_#1623", "Terminer la tâche");
            pop_Tache_Non_Commencer.Text = _oLocal.GetText(Asy.Id_Res, "_#1624", "Tâche non commencée");
            pop_Tache_Verrouiller_Liste.Text = _oLocal.GetText(Asy.Id_Res, "_#1625", "Verrouiller");
            pop_Tache_Verrouiller.Text = _oLocal.GetText(Asy.Id_Res, "_#1626", "Verrouiller la tâche");
            pop_Tache_Non_Verrouiller.Text = _oLocal.GetText(Asy.Id_Res, "_#1627", "Déverrouiller la tâche");

            // Same branch as for grp_Ressource: a fixed "compatible machine" text for
            // eOrdonnancement, otherwise %1 is filled with the registry resource name. The same
            // cast rule applies.
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                pop_Tache_Deplacer_Vers_Machine_Compatible.Text = _oLocal.GetText(Asy.Id_Res, "_#1628", "Déplacer vers machine compatible");
            }
            else
            {
                pop_Tache_Deplacer_Vers_Machine_Compatible.Text = _oLocal.GetText(Asy.Id_Res, "_#1629", "Déplacer vers '%1'", new string[] { (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General._10___Cartouche, eCleSysRegistre_Ressource._3__Nom_ressource) });
            }

            pop_Tache_Reporter.Text = _oLocal.GetText(Asy.Id_Res, "_#1630", "Reporter");
            pop_Tache_Reporter_24h00.Text = _oLocal.GetText(Asy.Id_Res, "_#1631", "dans 24h00");
            pop_Tache_Reporter_48h00.Text = _oLocal.GetText(Asy.Id_Res, "_#1632", "dans 48h00");
            pop_Tache_Reporter_1_Semaine.Text = _oLocal.GetText(Asy.Id_Res, "_#1633", "dans une semaine");
            pop_Tache_Reporter_2_Semaines.Text = _oLocal.GetText(Asy.Id_Res, "_#1634", "dans deux semaines");
            pop_Tache_Reporter_Date.Text = _oLocal.GetText(Asy.Id_Res, "_#1635", "à une date") + "…";
            pop_Tache_Reporter_Plusieurs_Heures.Text = _oLocal.GetText(Asy.Id_Res, "_#1636", "dans plusieurs heures") + "…";
            pop_Tache_Reporter_Plusieurs_Jours.Text = _oLocal.GetText(Asy.Id_Res, "_#1637", "dans plusieurs jours") + "…";
            pop_Tache_Reporter_Plusieurs_Semaines.Text = _oLocal.GetText(Asy.Id_Res, "_#1638", "dans plusieurs semaines") + "…";

            pop_Tache_Dupliquer_Endroit.Text = _oLocal.GetText(Asy.Id_Res, "_#1639", "à cet endroit");
            pop_Tache_Dupliquer.Text = _oLocal.GetText(Asy.Id_Res, "_#1640", "Dupliquer");
            // The duplicate submenu reuses the keys of the matching report entries, so "dans
            // 24h00" and the others read the same under both menus.
            pop_Tache_Dupliquer_24h00.Text = _oLocal.GetText(Asy.Id_Res, "_#1631", "dans 24h00");
            pop_Tache_Dupliquer_48h00.Text = _oLocal.GetText(Asy.Id_Res, "_#1632", "dans 48h00");
            pop_Tache_Dupliquer_1_Semaine.Text = _oLocal.GetText(Asy.Id_Res, "_#1633", "dans une semaine");
            pop_Tache_Dupliquer_2_Semaines.Text = _oLocal.GetText(Asy.Id_Res, "_#1634", "dans deux semaines");
            pop_Tache_Dupliquer_Date.Text = _oLocal.GetText(Asy.Id_Res, "_#1635", "à une date") + "…";
            pop_Tache_Dupliquer_Plusieurs_Heures.Text = _oLocal.GetText(Asy.Id_Res, "_#1636", "dans plusieurs heures") + " …";
            pop_Tache_Dupliquer_Plusieurs_Jours.Text = _oLocal.GetText(Asy.Id_Res, "_#1637", "dans plusieurs jours") + " …";
            pop_Tache_Dupliquer_Plusieurs_Semaines.Text = _oLocal.GetText(Asy.Id_Res, "_#1638", "dans plusieurs semaines") + " …";
            pop_Tache_Supprimer.Text = _oLocal.GetText(Asy.Id_Res, "_#1169", "Supprimer");
            pop_Tache_Diviser.Text = _oLocal.GetText(Asy.Id_Res, "_#4140", "Scinder la tâche") + " …";
            pop_Tache_Fractionner.Text = _oLocal.GetText(Asy.Id_Res, "_#4141", "Fractionner la tâche") + " …";
            pop_Tache_Filtrer.Text = _oLocal.GetText(Asy.Id_Res, "_#3785", "Filtrer sur cette valeur");
            pop_Tache_SelectionPlanning.Text = _oLocal.GetText(Asy.Id_Res, "_#3974", "Sélectionner dans le planning");
            // This entry uses _oBag.Local rather than _oLocal, like the labels at the top of the
            // method. The shortcut hint is part of the localized text itself.
            pop_Tache_SelectionnerTout.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3890", "Sélectionner tout (Ctrl+A)");

            box_Tri.Text = _oLocal.GetText(Asy.Id_Res, "_#2879", "Ordre de tri");
            box_Impression.Text = _oLocal.GetText(Asy.Id_Res, "_#2880", "Options d'impression");
            // Each of the three sort levels has its own ascending/descending radio pair, and all
            // pairs share the same two keys.
            rad_SortAsc0.Text = _oLocal.GetText(Asy.Id_Res, "_#2881", "Croissant");
            rad_SortAsc1.Text = _oLocal.GetText(Asy.Id_Res, "_#2881", "Croissant");
            rad_SortAsc2.Text = _oLocal.GetText(Asy.Id_Res, "_#2881", "Croissant");
            rad_SortDesc0.Text = _oLocal.GetText(Asy.Id_Res, "_#2882", "Décroissant");
            rad_SortDesc1.Text = _oLocal.GetText(Asy.Id_Res, "_#2882", "Décroissant");
            rad_SortDesc2.Text = _oLocal.GetText(Asy.Id_Res, "_#2882", "Décroissant");
            lbl_Trier.Text = _oLocal.GetText(Asy.Id_Res, "_#2883", "Trier par");
            lbl_Puis_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2884", "Puis par");
            lbl_Puis_1.Text = _oLocal.GetText(Asy.Id_Res, "_#2884", "Puis par");
            chk_PageBreak.Text = _oLocal.GetText(Asy.Id_Res, "_#2885", "Saut de page pour");
            chk_ReportSumPrinted.Text = _oLocal.GetText(Asy.Id_Res, "_#2886", "Imprimer le total général");
            chk_BreakSumPrinted.Text = _oLocal.GetText(Asy.Id_Res, "_#2887", "Imprimer un sous-total");

            //Liste IG

            gri_Liste.ExportLinesStepMessage = _oLocal.GetText(Asy.Id_Res, "_#4056", "Transfert des lignes #1 à #2");
            // Progress texts that gri_Liste shows while exporting. The lines message contains #1
            // and #2 placeholders, which are left for the grid to fill.
            gri_Liste.ExportStartStepMessage = _oLocal.GetText(Asy.Id_Res, "_#4057", "Ouverture du tableur");
            gri_Liste.ExportWriteStepMessage = _oLocal.GetText(Asy.Id_Res, "_#000", "Enregistrement du fichier sur disque dur");

            ong_Export.Text = _oLocal.GetText(Asy.Id_Res, "_#2916", "Export Automatique");
            btn_ts_Action_Export_Auto.Text = _oLocal.GetText(Asy.Id_Res, "_#2916", "Export Automatique");
            grp_Export.Text = _oLocal.GetText(Asy.Id_Res, "_#4108", "Active export automatique");
            cbo_Export_Mode.LabelText = _oLocal.GetText(Asy.Id_Res, "_#4109", "Mode d'exécution");
            cbo_Export_Type.LabelText = _oLocal.GetText(Asy.Id_Res, "_#4110", "Type d'export");
            txt_Export_Repertoire.LabelText = _oLocal.GetText(Asy.Id_Res, "_#4111", "Répertoire de sauvegarde");
            txt_Export_NomFichier.LabelText = _oLocal.GetText(Asy.Id_Res, "_#4112", "Nom de base du fichier sans l'extension");
            chk_Export_Horodatage.LabelText = _oLocal.GetText(Asy.Id_Res, "_#4113", "Active l'horodatage");
            txt_Export_Nb_jours.LabelText = _oLocal.GetText(Asy.Id_Res, "_#4114", "Nombres de jours conservés");
        }

        /// <summary>
        /// Fills the combos whose entries do not come from the planning data, and sets _Id_Tableur.
        /// Each cboItem pairs a display text with a value, and code that reads the selection gets
        /// that value, not the item's position.
        /// </summary>
        private void Formulaire_Charger_Valeurs_Fixes()
        {
            // The "before" combo lists each unit as a before/after pair, but the values are 1–3
            // for "before" and 4–6 for "after". For example, the second entry (days after the
            // current day) carries 4 and the third (weeks before) carries 2, so an index cannot
            // stand in for the value.
            cbo_Rest_Avant_Periode.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#1642", "Jours avant le jour courant"), 1));
            cbo_Rest_Avant_Periode.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#1645", "Jours après le jour courant"), 4));
            cbo_Rest_Avant_Periode.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#1643", "Semaines avant la semaine courante"), 2));
            cbo_Rest_Avant_Periode.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#1646", "Semaines après la semaine courante"), 5));
            cbo_Rest_Avant_Periode.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#1644", "Mois avant le mois courant"), 3));
            cbo_Rest_Avant_Periode.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#1647", "Mois après le mois courant"), 6));

            // The "after" combo numbers its entries 1–3. The text "Jours après le jour courant"
            // therefore carries 1 here but 4 in the "before" combo, so a value means something
            // only together with the combo it came from.
            cbo_Rest_Apres_Periode.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#1645", "Jours après le jour courant"), 1));
            cbo_Rest_Apres_Periode.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#1646", "Semaines après la semaine courante"), 2));
            cbo_Rest_Apres_Periode.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#1647", "Mois après le mois courant"), 3));

            // Both export combos display the "Affichage" member of each item and report its
            // "Valeur" member as their value. These members are set before any item is added.
            cbo_Export_Type.DisplayMember = "Affichage";
            cbo_Export_Type.ValueMember = "Valeur";

            cbo_Export_Mode.DisplayMember = "Affichage";
            cbo_Export_Mode.ValueMember = "Valeur";

            // Export mode stores the enum value itself, not an int, so a reader of the selection
            // gets an eModeExportAutomatique.
            cbo_Export_Mode.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#4092", "Automatique à la sauvegarde"), eModeExportAutomatique.Automatique));
            cbo_Export_Mode.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#4093", "Manuel"), eModeExportAutomatique.Manuel));

            // Unboxing with (int) throws InvalidCastException unless the setting holds a boxed
            // int. The value is kept in _Id_Tableur and decides the Excel entry's label below.
            _Id_Tableur = (int)_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings._9___Valeur);

            // Enum.GetValues returns the values sorted by their numeric value, so the export types
            // appear in that order, not in declaration order. The int loop variable needs
            // eTypeExportFichier to have int as its underlying type.
            foreach (int _i in System.Enum.GetValues(typeof(eTypeExportFichier)))
            {
                var valeur = (eTypeExportFichier)_i;

                // Only values whose visibility attribute is set get an entry. Hidden types cannot
                // be chosen in the combo at all.
                if (claEnumAcces.GetAttribut_Visible(valeur))
                {
                    string description = claEnumAcces.GetDescription(valeur);
                    string codeLocalisation = claEnumAcces.GetCodeLocalisation(valeur);
                    // The source id is taken as a string and parsed at the non-Excel branch.
                    // int.Parse throws FormatException if the attribute holds something that is
                    // not an integer.
                    string sourceLocalisation = claEnumAcces.GetSourceLocalisation(valeur, ((int)eTypeExportFichier.Excel).ToString());

                    // Excel gets a fixed key with the spreadsheet name substituted for %1. When
                    // _Id_Tableur is 1 the item reads "Export OpenOffice", and any other value,
                    // such as 0 or 2, gives "Export Excel". Its stored value stays
                    // eTypeExportFichier.Excel either way.
                    if (valeur == eTypeExportFichier.Excel)
                    {
                        if (_Id_Tableur == 1)
                            cbo_Export_Type.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#1648", "Export %1", new string[] { "OpenOffice" }), valeur));
                        else
                            cbo_Export_Type.Items.Add(new cboItem(_oLocal.GetText(Asy.Id_Res, "_#1648", "Export %1", new string[] { "Excel" }), valeur));
                    }
                    else
                    {
                        // Other types take their text from their own attributes: the parsed
                        // resource id, the localization code and the description, with an empty
                        // argument array since they have no placeholder.
                        cbo_Export_Type.Items.Add(new cboItem(_oBag.Local.GetText(int.Parse(sourceLocalisation), codeLocalisation, description, System.Array.Empty<string>()), valeur));
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the group combo from GROUPE_LISTE_PARAMETRABLE while trying to keep the current
        /// choice, so it can run again after groups change.
        /// </summary>
        private void Formulaire_Charger_Liste_Groupements()
        {
            // The selection is read before ClearKeys empties the combo, so it can be restored once
            // the keys are added back.
            object selectedKey = cbo_Groupe.SelectedKey;

            cbo_Groupe.ClearKeys();

            foreach (dsListeParametrable.GROUPE_LISTE_PARAMETRABLERow oRow in _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.Rows)
            {
                // Rows that are Deleted or Detached are skipped. Reading LIB_GROUPE from a deleted
                // DataRow would throw, and such groups should not be offered.
                if (oRow.RowState != System.Data.DataRowState.Deleted && oRow.RowState != System.Data.DataRowState.Detached)
                    cbo_Groupe.AddKey(oRow.LIB_GROUPE, oRow.ID_GROUPE);
            }

            // The (short) unboxing means the stored key must be a boxed short, or it throws
            // InvalidCastException. A missing selection, or the -1 key, is replaced by "0" before
            // it is assigned back.
            if (selectedKey == null || (short)selectedKey == -1)
            {
                selectedKey = "0";
            }

            cbo_Groupe.SelectedKey = selectedKey;

            // If the restored key matched no entry, or the combo still reports -1, the selection
            // is forced to 0. For example, a group deleted since the last load leaves a key that
            // is no longer listed, and the combo falls back to 0.
            if ((cbo_Groupe.SelectedKey == null) || (short)cbo_Groupe.SelectedKey == -1)
            {
                cbo_Groupe.SelectedKey = 0;
            }
        }
    }
}
