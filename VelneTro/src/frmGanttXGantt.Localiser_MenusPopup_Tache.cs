/*
 * Sets the wording, visibility and enabled state of the Gantt chart's context-menu items for
 * tasks, links, the diagram background and the time scale. Formulaire_Localiser fills every
 * caption from the localisation catalogue, switching some wording on the planning type.
 * MenusPopup_Tache_Configurer then shapes the task menu for the current selection. It picks one of
 * three profiles from the entry mode and the restricted-access flag. The restricted and
 * consultation profiles shown here both read the marked nodes (_NodeColMarked), the current task
 * (_TacheCurr) and the marker configuration table. They adjust the same shared menu-item fields,
 * so every call overwrites what the previous profile set.
 */
using NETRONIC.XGantt;

namespace VelneTro;

public partial class frmGanttXGantt : frmMDIRoot
{
    /// <summary>
    /// Each caption comes from _oBag.Local.GetText with a catalogue key and a French default text.
    /// Extra arguments fill the %1 placeholder. Shortcut hints and trailing ellipses are appended
    /// outside the lookup, so translations never contain them. The method only assigns Text, so it
    /// can be called again to refresh every caption; it never changes visibility or enabled state.
    /// </summary>
    private void Formulaire_Localiser()
    {
        pop_Tache_Copier.Text = _oBag.Local.GetText(0, "_#1048", "Copier") + " (Ctrl+C)";
        pop_Tache_Coller.Text = _oBag.Local.GetText(0, "_#1168", "Coller") + " (Ctrl+V)";
        pop_Tache_Detail.Text = _oBag.Local.GetText(0, "_#3796", "Modifier la tâche") + "…";
        pop_Tache_Marqueurs.Text = _oBag.Local.GetText(0, "_#1542", "Marqueurs");
        pop_Tache_Etendre_Selection.Text = _oBag.Local.GetText(0, "_#2585", "Etendre la sélection");
        // Scheduling plannings use a fixed "compatible machine" caption. Every other planning type
        // builds the caption from a configurable resource label.
        if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
        {
            pop_Tache_Deplacer_Vers_Machine_Compatible.Text = _oBag.Local.GetText(0, "_#1628", "Déplacer vers machine compatible");
        }
        else
        {
            // The resource label is read from the system registry (General / RESSOURCE /
            // LibelleRessource) and substituted for %1. For a label "Poste", the caption reads
            // "Déplacer vers 'Poste'".
            pop_Tache_Deplacer_Vers_Machine_Compatible.Text = _oBag.Local.GetText(0, "_#1629", "Déplacer vers '%1'", System.Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.General, DirectPlanning.eSousChapitreSysRegistre_General.RESSOURCE, DirectPlanning.eCleSysRegistre_Ressource.LibelleRessource)));
        }

        pop_Tache_Lier.Text = _oBag.Local.GetText(0, "_#2944", "Lier les tâches sélectionnées entre-elles");
        pop_Tache_Reporter.Text = _oBag.Local.GetText(0, "_#1630", "Reporter");
        // Keys _#1631 to _#1638 are shared with the Dupliquer submenu below, so the postpone and
        // duplicate submenus always show identical time-offset wording.
        pop_Tache_Reporter_24h00.Text = _oBag.Local.GetText(0, "_#1631", "dans 24h00");
        pop_Tache_Reporter_48h00.Text = _oBag.Local.GetText(0, "_#1632", "dans 48h00");
        pop_Tache_Reporter_1_Semaine.Text = _oBag.Local.GetText(0, "_#1633", "dans une semaine");
        pop_Tache_Reporter_2_Semaines.Text = _oBag.Local.GetText(0, "_#1634", "dans deux semaines");
        pop_Tache_Reporter_Date.Text = _oBag.Local.GetText(0, "_#1635", "à une date") + " …";
        pop_Tache_Reporter_Plusieurs_Heures.Text = _oBag.Local.GetText(0, "_#1636", "dans plusieurs heures") + " …";
        pop_Tache_Reporter_Plusieurs_Jours.Text = _oBag.Local.GetText(0, "_#1637", "dans plusieurs jours") + " …";
        pop_Tache_Reporter_Plusieurs_Semaines.Text = _oBag.Local.GetText(0, "_#1638", "dans plusieurs semaines") + " …";
        pop_Tache_Dupliquer.Text = _oBag.Local.GetText(0, "_#1640", "Dupliquer");
        // The duplicate submenu reuses the postpone keys, plus _#1639 for the "here" entry, which
        // has no postpone counterpart.
        pop_Tache_Dupliquer_24h00.Text = _oBag.Local.GetText(0, "_#1631", "dans 24h00");
        pop_Tache_Dupliquer_Immediat.Text = _oBag.Local.GetText(0, "_#1639", "à cet endroit");
        pop_Tache_Dupliquer_48h00.Text = _oBag.Local.GetText(0, "_#1632", "dans 48h00");
        pop_Tache_Dupliquer_1_Semaine.Text = _oBag.Local.GetText(0, "_#1633", "dans une semaine");
        pop_Tache_Dupliquer_2_Semaines.Text = _oBag.Local.GetText(0, "_#1634", "dans deux semaines");
        pop_Tache_Dupliquer_Date.Text = _oBag.Local.GetText(0, "_#1635", "à une date") + " …";
        pop_Tache_Dupliquer_Plusieurs_Heures.Text = _oBag.Local.GetText(0, "_#1636", "dans plusieurs heures") + " …";
        pop_Tache_Dupliquer_Plusieurs_Jours.Text = _oBag.Local.GetText(0, "_#1637", "dans plusieurs jours") + " …";
        pop_Tache_Dupliquer_Plusieurs_Semaines.Text = _oBag.Local.GetText(0, "_#1638", "dans plusieurs semaines") + " …";
        pop_Tache_Planifier_Liste.Text = _oBag.Local.GetText(0, "_#1620", "Planifier");
        pop_Tache_Planifier.Text = _oBag.Local.GetText(0, "_#2558", "Planifier les tâches");
        pop_Tache_Non_Planifier.Text = _oBag.Local.GetText(0, "_#2559", "Déplanifier les tâches");
        pop_Tache_Planifier_Gamme.Text = _oBag.Local.GetText(0, "_#3791", "Planifier les tâches de la gamme");
        pop_Tache_Non_Planifier_Gamme.Text = _oBag.Local.GetText(0, "_#3792", "Déplanifier les tâches de la gamme");
        pop_Tache_Terminer_Liste.Text = _oBag.Local.GetText(0, "_#1796", "Etat d'avancement");
        pop_Tache_Terminer.Text = _oBag.Local.GetText(0, "_#2560", "Terminer les tâches");
        pop_Tache_Commencer.Text = _oBag.Local.GetText(0, "_#3412", "Commencer les tâches");
        pop_Tache_Non_Commencer.Text = _oBag.Local.GetText(0, "_#2578", "Tâches non commencées");
        pop_Tache_Verrouiller_Liste.Text = _oBag.Local.GetText(0, "_#1625", "Verrouiller");
        pop_Tache_Verrouiller.Text = _oBag.Local.GetText(0, "_#2579", "Verrouiller les tâches");
        pop_Tache_Non_Verrouiller.Text = _oBag.Local.GetText(0, "_#2580", "Déverrouiller les tâches");
        pop_Tache_Supprimer.Text = _oBag.Local.GetText(0, "_#1169", "Supprimer");
        pop_Tache_Scinder.Text = _oBag.Local.GetText(0, "_#4140", "Scinder la gamme") + " …";
        pop_Tache_Fractionner.Text = _oBag.Local.GetText(0, "_#4141", "Fractionner la tâche") + " …";
        pop_Tache_Fusionner.Text = _oBag.Local.GetText(0, "_#4156", "Fusionner les tâches subdivisées") + " …";
        pop_Tache_Autres_Actions.Text = _oBag.Local.GetText(0, "_#2226", "Autres actions") + " …";
        pop_Tache_Caler_Gamme_A_Gauche.Text = _oBag.Local.GetText(0, "_#2582", "Caler cette gamme au plus tôt (à gauche)");
        pop_Tache_Caler_Gamme_A_Droite.Text = _oBag.Local.GetText(0, "_#2583", "Caler cette gamme au plus tard (à droite)");
        // The same choice as the move caption: scheduling plannings speak of a machine calendar,
        // all others of a resource calendar.
        if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
        {
            pop_Tache_Calendrier.Text = _oBag.Local.GetText(0, "_#3797", "Calendrier de cette machine") + " …";
        }
        else
        {
            pop_Tache_Calendrier.Text = _oBag.Local.GetText(0, "_#3798", "Calendrier de cette ressource") + " …";
        }

        pop_Tache_Crea.Text = _oBag.Local.GetText(0, "_#3426", "Créer une tâche") + " …";
        pop_Tache_Alertes.Text = _oBag.Local.GetText(0, "_#3504", "Acquitter les alertes");
        pop_Tache_Alertes_Acquitter.Text = _oBag.Local.GetText(0, "_#3487", "Acquitter les alertes des tâches sélectionnées");
        pop_Tache_Alertes_AcquitterPerm.Text = _oBag.Local.GetText(0, "_#3488", "Acquitter définitivement les alertes des tâches sélectionnées");
        pop_Tache_Alertes_Reactiver.Text = _oBag.Local.GetText(0, "_#3489", "Réactiver les alertes");
        pop_Tache_Position_Declarer.Text = _oBag.Local.GetText(0, "_#3490", "Repositionner à la date de début déclarée");
        pop_Tache_Regrouper.Text = _oBag.Local.GetText(0, "_#3520", "Regrouper les tâches de la gamme");
        pop_Tache_Regrouper_Amont.Text = _oBag.Local.GetText(0, "_#3521", "Les tâches en amont uniquement");
        pop_Tache_Regrouper_Aval.Text = _oBag.Local.GetText(0, "_#3523", "Les tâches en aval uniquement");
        pop_Tache_Regrouper_Tout.Text = _oBag.Local.GetText(0, "_#3522", "Toutes les tâches de la gamme");
        pop_Tache_Regrouper_Selection.Text = _oBag.Local.GetText(0, "_#3799", "Regrouper les tâches de la sélection");
        pop_Lien_Modifier.Text = _oBag.Local.GetText(0, "_#1126", "Modifier ce lien") + "…";
        pop_Lien_Supprimer.Text = _oBag.Local.GetText(0, "_#0652", "Supprimer ce lien");
        pop_Diagramme_Coller.Text = _oBag.Local.GetText(0, "_#3800", "Déplacer ici la sélection");
        pop_Diagramme_Naviguer.Text = _oBag.Local.GetText(0, "_#2227", "Naviguer");
        pop_Diagramme_NaviguerVueGlobale.Text = _oBag.Local.GetText(0, "_#2228", "Naviguer avec la vue globale");
        pop_Diagramme_Creer_Tache.Text = _oBag.Local.GetText(0, "_#2577", "Créer une tâche") + "…";
        pop_Diagramme_ModeSelection.Text = _oBag.Local.GetText(0, "_#3801", "Mode sélection && déplacement (Ctrl+E)");
        pop_Diagramme_ModeCreationTache.Text = _oBag.Local.GetText(0, "_#2709", "Mode création de tâche");
        pop_Diagramme_ModeCreationLien.Text = _oBag.Local.GetText(0, "_#2708", "Mode création de lien (Ctrl+I)");
        pop_Diagramme_Planifier.Text = _oBag.Local.GetText(0, "_#3802", "Planifier cette machine depuis une liste") + "…";
        pop_Echelle_Editer.Text = _oBag.Local.GetText(0, "_#2766", "Définir les dates d'aide à la planification");
        pop_Echelle_DebutOrdo.Text = _oBag.Local.GetText(0, "_#2767", "Placer ici la date de début d'ordonnancement");
        pop_Echelle_FinOrdo.Text = _oBag.Local.GetText(0, "_#2768", "Placer ici la date de fin d'ordonnancement");
        // All five time-scale entries share key _#3803; only the number passed for %1 differs.
        // With 3, the default text yields "Echelle des temps 3 (Alt+3)", provided every %1
        // occurrence is replaced.
        pop_Echelle_1.Text = _oBag.Local.GetText(0, "_#3803", "Echelle des temps %1 (Alt+%1)", 1.ToString());
        pop_Echelle_2.Text = _oBag.Local.GetText(0, "_#3803", "Echelle des temps %1 (Alt+%1)", 2.ToString());
        pop_Echelle_3.Text = _oBag.Local.GetText(0, "_#3803", "Echelle des temps %1 (Alt+%1)", 3.ToString());
        pop_Echelle_4.Text = _oBag.Local.GetText(0, "_#3803", "Echelle des temps %1 (Alt+%1)", 4.ToString());
        pop_Echelle_5.Text = _oBag.Local.GetText(0, "_#3803", "Echelle des temps %1 (Alt+%1)", 5.ToString());
        pop_Echelle_Aller.Text = _oBag.Local.GetText(0, "_#2567", "Aller à une date donnée…");
        pop_Echelle_AllerDateJour.Text = _oBag.Local.GetText(0, "_#2566", "Aller à la date du jour (Flèche bas)");
        pop_Echelle_AllerDebutPlanif.Text = _oBag.Local.GetText(0, "_#2769", "Aller à la date de début d'aide à la planification");
        pop_Echelle_AllerFinPlanif.Text = _oBag.Local.GetText(0, "_#2770", "Aller à la date de fin d'aide à la planification");
        popCalendrierEchelle.Text = _oBag.Local.GetText(0, "_#3150", "Vue du calendrier définissant l'échelle de temps");
        pop_TacheSupprimerLiensEntrant.Text = _oBag.Local.GetText(0, "_#4026", "Supprimer les liens entrants");
        pop_TacheSupprimerLiensSortant.Text = _oBag.Local.GetText(0, "_#4027", "Supprimer les liens sortants");
        pop_Tache_Supprimer_Liens_Selection.Text = _oBag.Local.GetText(0, "_#4028", "Supprimer les liens entres les tâches sélectionnées");
        pop_TacheSupprimerLiens.Text = _oBag.Local.GetText(0, "_#4060", "Supprimer les liens ...");
        pop_Tache_Appli_Ext.Text = _oBag.Local.GetText(0, "_#4048", "Applications Externes");
        // The date-line captions are localised by a separate helper, called last so that it runs
        // after all menu captions are set.
        f_Localiser_Date_Lines_Xgantt();
    }

    /// <summary>
    /// Chooses exactly one configuration profile each time the task menu is prepared. The chosen
    /// helper overwrites the Visible and Enabled flags of the shared menu items.
    /// </summary>
    private void MenusPopup_Tache_Configurer()
    {
        // The restricted flag takes precedence over the entry mode: a restricted user in an
        // editing mode still gets the restricted menu. Only an unrestricted user outside
        // consultation mode reaches the admin profile. The non-short-circuit & evaluates both
        // operands, which gives the same result as && for these two booleans.
        if (_oPlanning.ModeSaisie != DirectPlanning.eModeSaisie.Consultation & !_oPlanning.Acces_Restreint)
        {
            MenusPop_Tache_Configurer_Admin();
        }
        else if (_oPlanning.Acces_Restreint)
        {
            MenusPop_Tache_Configurer_Restreint();
        }
        else
        {
            MenusPop_Tache_Configurer_Consultation();
        }
    }

    /// <summary>
    /// Restricted profile: every editing action is passed to f_DisableMenuItem with true. Only the
    /// progress-state submenu (start, finish, not started) is enabled item by item from the flags
    /// of the marked nodes. A single marked node with a current task also gets markers, task
    /// details, selection extension and external applications.
    /// </summary>
    private void MenusPop_Tache_Configurer_Restreint()
    {
        int i;
        var unAfficherMarqueur = false;
        bool unPasOrange = false;
        bool unPasRouge = false;
        int nbMarque = 0;
        int nbHorsSelection = 0;
        int nbSousTraitanceNonCommencee = 0;
        int nbSousTraitanceNonTerminee = 0;
        var marqueur_affichage = false;
        // Hides all ten marker entries before re-showing the configured ones. This assumes
        // _tab_pop_Tache_Marqueur holds at least ten items, where index 0 maps to marker number 1.
        for (i = 0; i <= 9; i++)
            _tab_pop_Tache_Marqueur[i].Visible = false;
        pop_Tache_Autres_Actions.Visible = false;
        // The progress submenu is passed false, unlike the editing actions passed true below. Its
        // children are then enabled individually further down.
        f_DisableMenuItem(pop_Tache_Terminer_Liste, false);
        pop_Tache_Copier.Enabled = false;
        pop_Tache_Couper.Enabled = false;
        pop_Tache_Coller.Enabled = false;
        f_DisableMenuItem(pop_Tache_Etendre_Selection, false);
        f_DisableMenuItem(pop_Tache_Deplacer_Vers_Machine_Compatible, true);
        // In mixed plannings the link command is hidden. Otherwise it stays in the menu, disabled,
        // and its Visible flag is left as it was.
        if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eMixte)
            pop_Tache_Lier.Visible = false;
        else
            pop_Tache_Lier.Enabled = false;
        f_DisableMenuItem(pop_Tache_Reporter, true);
        f_DisableMenuItem(pop_Tache_Regrouper, true);
        f_DisableMenuItem(pop_Tache_Crea, true);
        f_DisableMenuItem(pop_Tache_Dupliquer, true);
        f_DisableMenuItem(pop_Tache_Planifier_Liste, true);
        f_DisableMenuItem(pop_Tache_Verrouiller_Liste, true);
        f_DisableMenuItem(pop_Tache_Supprimer, true);
        f_DisableMenuItem(pop_Tache_Scinder, true);
        f_DisableMenuItem(pop_Tache_Fractionner, true);
        f_DisableMenuItem(pop_Tache_Position_Declarer, true);
        f_DisableMenuItem(pop_TacheSupprimerLiens, true);
        pop_Tache_Autres_Actions.Visible = false;
        // Counts the marked nodes whose NODE_TERMINER and NODE_COMMENCER flags are set. These two
        // counts decide which progress commands stay enabled in both selection branches. With no
        // marked collection all counts stay zero.
        if (_NodeColMarked is not null)
        {
            foreach (VcNode nodeColMarked in _NodeColMarked)
            {
                if (bool_DataField(nodeColMarked, NODE_A_PLANIFIER))
                    nbMarque += 1;
                if (bool_DataField(nodeColMarked, NODE_TERMINER))
                    nbSousTraitanceNonTerminee += 1;
                if (bool_DataField(nodeColMarked, NODE_COMMENCER))
                    nbSousTraitanceNonCommencee += 1;
                if (bool_DataField(nodeColMarked, NODE_VERROUILLE))
                    nbHorsSelection += 1;
                if (unAfficherMarqueur == false && date_DataField(nodeColMarked, NODE_DATE_FIN_TACHE) >= _oPlanning.SysRegistre.Date_Debut_Aide_Planification && date_DataField(nodeColMarked, NODE_DATE_DEBUT_TACHE) <= _oPlanning.SysRegistre.Date_Fin_Aide_Planification)
                    unAfficherMarqueur = true;
            }
        }

        // Single-selection branch: exactly one marked node and a current task. Marker states and
        // external applications are read for _TacheCurr.ID_TACHE, so both conditions must hold.
        if (_NodeColMarked is not null && _NodeColMarked.Count == 1 && _TacheCurr is not null)
        {
            // 
            // marqueurs :
            // 
            foreach (DirectPlanning.dsConfigMarqueur0.CONFIG_MARQUEURRow row in ((System.Data.DataTable)_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR).Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, System.Data.DataViewRowState.CurrentRows))
            {
                // The Select call has an empty filter and sorts by NUM_MARQUEUR, so every current
                // row is visited in ascending marker order. A marker is offered only if its label
                // is not blank after trimming and the active display's AFFICHE_MARQUEUR flag is
                // set for its number.
                if (row.RowState != System.Data.DataRowState.Deleted && !string.IsNullOrEmpty(row.LABEL_MARQUEUR.Trim()) && _oFormStatus.AffichageActif.Enregistrement.get_AFFICHE_MARQUEUR(row.NUM_MARQUEUR))
                {
                    // Marker numbers are 1-based while the array is 0-based: marker 7 drives
                    // _tab_pop_Tache_Marqueur[6]. A number outside 1–10 would index past the
                    // array.
                    i = row.NUM_MARQUEUR - 1;
                    _tab_pop_Tache_Marqueur[i].Visible = true;
                    marqueur_affichage = true;
                    if (row.NUM_MARQUEUR <= 5)
                        unPasOrange = true;
                    if (row.NUM_MARQUEUR > 5)
                        unPasRouge = true;
                    // Type 1 markers show the bare label. Any other type gets an ellipsis appended
                    // to its caption.
                    if (row.TYPE_MARQUEUR == 1)
                    {
                        _tab_pop_Tache_Marqueur[i].Text = row.LABEL_MARQUEUR;
                    }
                    else
                    {
                        _tab_pop_Tache_Marqueur[i].Text = row.LABEL_MARQUEUR + "…";
                    }

                    // The check mark mirrors TACHE_MARQUEUR.IsActif for this task and marker
                    // number. In this profile the entry is enabled, so a restricted user can
                    // toggle markers.
                    _tab_pop_Tache_Marqueur[i].Checked = _oPlanning.dsTache.TACHE_MARQUEUR.IsActif(_TacheCurr.ID_TACHE, row.NUM_MARQUEUR);
                    _tab_pop_Tache_Marqueur[i].Enabled = true;
                }
            }
            
            // Only visibility is set for the detail command. Its Enabled flag is not touched here
            // and keeps whatever value a previous profile left.
            pop_Tache_Detail.Visible = true;
            pop_Tache_Marqueurs.Visible = marqueur_affichage;
            pop_Tache_Marqueurs_sep_vertical.Visible = unPasRouge & unPasOrange;
            pop_Tache_Etendre_Selection.Visible = true;
            pop_Tache_Sep_Etendre.Visible = true;
            pop_Tache_Scinder.Visible = false;
            pop_Tache_Fractionner.Visible = false;
            pop_Tache_Fusionner.Visible = false;
            pop_Tache_Caler_Gamme_A_Droite.Visible = false;
            pop_Tache_Caler_Gamme_A_Gauche.Visible = false;

            f_DisableMenuItem(pop_Tache_Terminer_Liste, false);

            // 
            // opération d'avancement :
            // 
            pop_Tache_Non_Commencer.Enabled = true;
            pop_Tache_Terminer.Enabled = true;
            pop_Tache_Commencer.Enabled = true;
            pop_Tache_Non_Terminer.Enabled = true;
            // With one node, "any flagged" equals "all flagged". TERMINER is tested first, so a
            // node with both flags counts as finished and only "not finished" stays enabled. A
            // started but unfinished node keeps "not started" and "finish". A node with neither
            // flag keeps "start" and "finish".
            if (nbSousTraitanceNonTerminee > 0)
            {
                pop_Tache_Non_Commencer.Enabled = false;
                pop_Tache_Terminer.Enabled = false;
                pop_Tache_Commencer.Enabled = false;
            }
            else if (nbSousTraitanceNonCommencee > 0)
            {
                pop_Tache_Non_Terminer.Enabled = false;
                pop_Tache_Commencer.Enabled = false;
            }
            else
            {
                pop_Tache_Non_Commencer.Enabled = false;
                pop_Tache_Non_Terminer.Enabled = false;
            }

            // "Not finished" is always hidden in this profile, whatever its enabled state was
            // computed to be above.
            pop_Tache_Non_Terminer.Visible = false;

            // 
            // Applications Externes
            // 
            if (f_Controle_Application_Externe(_TacheCurr.ID_TACHE))
            {
                // The separator is shown and hidden together with the external-applications entry
                // so that no separator is left dangling. f_Ajoute_Application_Externe fills the
                // entry for this task only when the check succeeds.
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
            // Covers several marked nodes, no marked collection, or no current task. Single-task
            // commands are hidden, and progress commands are disabled only when every marked node
            // shares the blocking flag.
            pop_Tache_Appli_Ext.Visible = false;
            pop_Tache_sep_Appli.Visible = false;
            pop_Tache_Detail.Visible = false;
            pop_Tache_Marqueurs.Visible = false;
            pop_Tache_Etendre_Selection.Visible = false;
            pop_Tache_Sep_Etendre.Visible = false;
            pop_Tache_Scinder.Visible = false;
            pop_Tache_Fractionner.Visible = false;
            pop_Tache_Fusionner.Visible = false;

            pop_Tache_Autres_Actions.Visible = false;

            f_DisableMenuItem(pop_Tache_Terminer_Liste, false);

            // 
            // opération d'avancement :
            // 
            pop_Tache_Non_Commencer.Enabled = true;
            pop_Tache_Terminer.Enabled = true;
            pop_Tache_Commencer.Enabled = true;
            pop_Tache_Non_Terminer.Enabled = true;
            // Count is read only when a counter is above zero, which requires a non-null
            // _NodeColMarked, so a null collection always falls to the last branch. Example: three
            // nodes, two flagged TERMINER; 2 ≠ 3, so all four progress commands stay enabled.
            if (nbSousTraitanceNonTerminee > 0)
            {
                if (nbSousTraitanceNonTerminee == _NodeColMarked.Count)
                {
                    pop_Tache_Non_Commencer.Enabled = false;
                    pop_Tache_Terminer.Enabled = false;
                    pop_Tache_Commencer.Enabled = false;
                }
            }
            else if (nbSousTraitanceNonCommencee > 0)
            {
                pop_Tache_Non_Terminer.Enabled = false;
                // "Start" is disabled only when every marked node is flagged COMMENCER. With some
                // started and some not, it stays available.
                if (nbSousTraitanceNonCommencee == _NodeColMarked.Count)
                    pop_Tache_Commencer.Enabled = false;
            }
            else
            {
                pop_Tache_Non_Commencer.Enabled = false;
                pop_Tache_Non_Terminer.Enabled = false;
            }

            pop_Tache_Non_Terminer.Visible = false;
        }

        // 
        // Alertes :
        // 
        pop_Tache_Alertes.Visible = false;
        // Alert acknowledgement and grouping of the selection are hidden for restricted users,
        // whatever the selection.
        pop_Tache_Regrouper_Selection.Visible = false;
    }

    /// <summary>
    /// Consultation profile: every editing action is passed to f_DisableMenuItem with true. For a
    /// single marked node the markers and task details stay visible so their state can be read, but
    /// they cannot be changed. No node flags are counted, because the progress commands are never
    /// enabled item by item here.
    /// </summary>
    private void MenusPop_Tache_Configurer_Consultation()
    {
        int i;
        var unAfficherMarqueur = false;
        bool unPasOrange = false;
        bool unPasRouge = false;
        for (i = 0; i <= 9; i++)
            _tab_pop_Tache_Marqueur[i].Visible = false;
        // 
        // opération d'avancement :
        // 
        pop_Tache_Autres_Actions.Visible = false;
        // The progress submenu is passed false only when the user's access level casts to 2. This
        // applies only when the single-selection branch below is skipped, since that branch passes
        // true unconditionally.
        if ((int)_oPlanning.Utilisateur_Courant.Niveau_Acces == 2)
        {
            f_DisableMenuItem(pop_Tache_Terminer_Liste, false);
        }
        else
        {
            f_DisableMenuItem(pop_Tache_Terminer_Liste, true);
        }

        pop_Tache_Copier.Enabled = false;
        pop_Tache_Couper.Enabled = false;
        pop_Tache_Coller.Enabled = false;
        f_DisableMenuItem(pop_Tache_Etendre_Selection, false);
        f_DisableMenuItem(pop_Tache_Deplacer_Vers_Machine_Compatible, true);
        if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eMixte)
            pop_Tache_Lier.Visible = false;
        else
            pop_Tache_Lier.Enabled = false;
        f_DisableMenuItem(pop_Tache_Reporter, true);
        f_DisableMenuItem(pop_Tache_Regrouper, true);
        f_DisableMenuItem(pop_Tache_Crea, true);
        f_DisableMenuItem(pop_Tache_Dupliquer, true);
        f_DisableMenuItem(pop_Tache_Planifier_Liste, true);
        f_DisableMenuItem(pop_Tache_Verrouiller_Liste, true);
        f_DisableMenuItem(pop_Tache_Supprimer, true);
        f_DisableMenuItem(pop_Tache_Scinder, true);
        f_DisableMenuItem(pop_Tache_Fractionner, true);
        // Unlike the restricted profile, the merge command is also passed to f_DisableMenuItem
        // here.
        f_DisableMenuItem(pop_Tache_Fusionner, true);
        f_DisableMenuItem(pop_Tache_Position_Declarer, true);
        f_DisableMenuItem(pop_TacheSupprimerLiens, true);
        // 
        // alertes :
        // 
        pop_Tache_Alertes.Visible = false;
        pop_Tache_Autres_Actions.Visible = false;
        // The same single-selection test as the restricted profile. Both a single marked node and
        // a current task are needed to read markers and external applications.
        if (_NodeColMarked is not null && _NodeColMarked.Count == 1 && _TacheCurr is not null)
        {
            // 
            // marqueurs :
            // 
            foreach (DirectPlanning.dsConfigMarqueur0.CONFIG_MARQUEURRow row in ((System.Data.DataTable)_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR).Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, System.Data.DataViewRowState.CurrentRows))
            {
                if (row.RowState != System.Data.DataRowState.Deleted && !string.IsNullOrEmpty(row.LABEL_MARQUEUR.Trim()) && _oFormStatus.AffichageActif.Enregistrement.get_AFFICHE_MARQUEUR(row.NUM_MARQUEUR))
                {
                    i = row.NUM_MARQUEUR - 1;
                    _tab_pop_Tache_Marqueur[i].Visible = true;
                    unAfficherMarqueur = true;
                    if (row.NUM_MARQUEUR <= 5)
                        unPasOrange = true;
                    if (row.NUM_MARQUEUR > 5)
                        unPasRouge = true;
                    if (row.TYPE_MARQUEUR == 1)
                    {
                        _tab_pop_Tache_Marqueur[i].Text = row.LABEL_MARQUEUR;
                    }
                    else
                    {
                        _tab_pop_Tache_Marqueur[i].Text = row.LABEL_MARQUEUR + "…";
                    }

                    _tab_pop_Tache_Marqueur[i].Checked = _oPlanning.dsTache.TACHE_MARQUEUR.IsActif(_TacheCurr.ID_TACHE, row.NUM_MARQUEUR);
                    // Markers are shown with their current checked state but disabled, so the menu
                    // reports them without allowing a toggle.
                    _tab_pop_Tache_Marqueur[i].Enabled = false;
                }
            }

            pop_Tache_Detail.Visible = true;
            // Task details are shown but disabled in consultation, unlike the restricted profile,
            // which leaves Enabled untouched.
            pop_Tache_Detail.Enabled = false;
            pop_Tache_Marqueurs.Visible = unAfficherMarqueur;
            pop_Tache_Marqueurs_sep_vertical.Visible = unPasRouge & unPasOrange;
            pop_Tache_Etendre_Selection.Visible = true;
            pop_Tache_Sep_Etendre.Visible = true;
            pop_Tache_Scinder.Visible = false;
            pop_Tache_Fractionner.Visible = false;
            pop_Tache_Fusionner.Visible = false;
            // The marker submenu itself is also passed true, on top of each entry being disabled
            // above.
            f_DisableMenuItem(pop_Tache_Marqueurs, true);
            pop_Tache_Caler_Gamme_A_Droite.Visible = false;
            pop_Tache_Caler_Gamme_A_Gauche.Visible = false;
            // 
            // opération d'avancement :
            // 
            f_DisableMenuItem(pop_Tache_Terminer_Liste, true);
            pop_Tache_Regrouper_Selection.Visible = false;
            // 
            // Applications Externes
            // 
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
            // 
            // Applications Externes
            // 
            pop_Tache_Appli_Ext.Visible = false;
            // With no single current task, every task-specific command is hidden, including the
            // external-applications entry and its separator.
            pop_Tache_sep_Appli.Visible = false;
            pop_Tache_Detail.Visible = false;
            pop_Tache_Marqueurs.Visible = false;
            pop_Tache_Etendre_Selection.Visible = false;
            pop_Tache_Sep_Etendre.Visible = false;
            pop_Tache_Scinder.Visible = false;
            pop_Tache_Fractionner.Visible = false;
            pop_Tache_Fusionner.Visible = false;
            pop_Tache_Autres_Actions.Visible = false;
            pop_Tache_Regrouper_Selection.Visible = false;
            pop_Tache_Regrouper_Selection.Visible = false;
        }
    }
}
