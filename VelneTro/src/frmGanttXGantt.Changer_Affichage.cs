/*
 * Rebuilds the XGantt chart of the planning form when the display mode changes or its
 * configuration is reloaded. The main action first captures the current view (visible date range,
 * scroll position, active node, marked nodes, time scale settings, zoom) and clears the cached
 * chart references. It then resets the chart and loads day types, week types, calendars, time
 * scales, date lines, layers, tasks, links and projections in that order. Finally it restores the
 * captured view. Helpers convert the culture's short date pattern into the chart's date format,
 * and mark nodes in both the chart and its "Maindata" records while keeping _lstMarkedNodes in
 * step. Other helpers select the first or last selected node, switch the pointer interaction mode,
 * and recolour a node as active or inactive by rewriting its data fields.
 */
namespace VelneTro {
    public partial class frmGanttXGantt : frmMDIRoot {

        #region "Actions"

        /// <summary>
        /// Switches the form to display mode p_Id_Mode_affichage. When p_FormulaireConfigurer is
        /// true the chart is not reset: only the colour and marker maps are reloaded, and the time
        /// scale is rebuilt from the left and right dates. Otherwise the chart is fully reset
        /// behind a progress dialog. In that case the time scale is restored from the dates
        /// captured at entry, and p_ConcerveEchelleTemps puts back the scale number and condensed
        /// flag that were in effect before the switch.
        /// </summary>
        public void Action_Changer_Affichage(int p_Id_Mode_affichage, bool p_FormulaireConfigurer = false, bool p_ConcerveEchelleTemps = false, bool p_blnReload = true) {
            var DateFinPlageDisponible = default(System.DateTime);
            var DateDebutPlageDisponible = default(System.DateTime);
            System.Drawing.Color oCouleurInactivite;

            var lstSelectedNode = new System.Collections.Generic.List<string>();
            bool blnGelerApres = false;

            bool blnFlagEchelleCondensee;
            bool blnAffichageExclusionAPlanifier;
            bool blnAffichageAlerte;
            int intNumEchelle;

            System.DateTime dtDate = default(System.DateTime);

            int intIdNodeCourant = -1;
            int intPositionAffichageCourante = 0;
            NETRONIC.XGantt.VcNode nodeActif = default;

            // Grouping and projection tables are emptied before anything is rebuilt, so the new
            // mode starts with no leftover groups or projections queued.
            w_tabGroupement.Clear();
            w_tabProjection.Clear();
            _blnProjectionACharger = false;

            int intIdModeAffichageCourant = -1;
            // A Detached record means no display mode has been loaded yet. In that case the
            // current id stays -1, and the zoom and flag restores keyed on it below do not apply.
            if (_oFormStatus.AffichageActif.Enregistrement.RowState != System.Data.DataRowState.Detached)
                intIdModeAffichageCourant = _oFormStatus.AffichageActif.Enregistrement.ID_MODE_AFFICHAGE;

            short initialZoomFactor = 100;
            // With no mode loaded yet the zoom to restore defaults to 100; otherwise the main
            // form's current zoom is kept so reloading the same mode does not change it.
            if (_oFormStatus.AffichageActif.Enregistrement.RowState != System.Data.DataRowState.Detached)
                initialZoomFactor = (short)_frmMain.ZoomFactor;

            // Snapshot of the scale number, condensed flag and exclusion/alert flags, taken before
            // _oFormStatus.Changer_Affichage runs, so they can be written back when the same mode
            // is reloaded or the time scale is to be kept.
            intNumEchelle = _oFormStatus.Num_Echelle_Temps;
            blnFlagEchelleCondensee = _oFormStatus.Echelle_Condensee;
            blnAffichageExclusionAPlanifier = _oFormStatus.AffichageExclusionAPlanifier;
            blnAffichageAlerte = _oFormStatus.AffichageAlerte;

            System.DateTime dtDateDebutPlage = default(System.DateTime);
            System.DateTime dtDateFinPlage = default(System.DateTime);
            try
            {
                // The visible start and end captured here are reused later to restore the time
                // scale range and the scroll position once the chart has been rebuilt.
                obj_gantt.GetCurrentViewDates(ref dtDateDebutPlage, ref dtDateFinPlage);
                // Start and end of the time scale are both set to the current date from the system
                // registry before the chart is torn down.
                obj_gantt.TimeScaleStart = _oPlanning.SysRegistre.GetDateNow(false);
                obj_gantt.TimeScaleEnd = _oPlanning.SysRegistre.GetDateNow(false);

                // Faisons une sauvegarde de la position d'affichage avant nettoyage.
                intPositionAffichageCourante = f_Donne_Position_Affichage(ref dtDate, ref nodeActif);

                // En enlevant les marques, on se laisse la possibilité de les traces à la fin.
                if (nodeActif != null)
                    intIdNodeCourant = int.Parse(nodeActif.ID);

                // IDs of the marked nodes are kept as strings so the selection can be re-applied
                // by f_rechargement_taches_selectionnes after the reload, when the old node
                // objects no longer exist.
                if (_NodeColMarked != null)
                {
                    foreach (NETRONIC.XGantt.VcNode node in _NodeColMarked)
                    {
                        lstSelectedNode.Add(node.ID);
                    }
                }

                // Everything is deselected before the reset. If any step in this block throws, the
                // defaults stay in place: node id -1, position 0, an empty selection list and
                // default dates.
                Action_SelectionnerTout(false);
            }
            catch { }

            // Cached node, link, task and calendar references are dropped because the chart
            // objects they point to are rebuilt below; the calendar ones are reassigned after the
            // calendars are loaded.
            _NodeColMarked = null;
            _tabLinkVisibles.Clear();
            _TacheCurr = null;
            _NodeCurr = null;
            _LinkCurr = null;

            _CalendarCollection = null;
            _CalendrierEchelle = null;
            _WorkDayCollection = null;
            _WorkWeekCollection = null;

            // Only the call that actually freezes the form owns the unfreeze. blnGelerApres
            // records this so the progress dialog is started and stopped, and the form released,
            // only by that call, both on success and on a failed reset.
            if (_blnFormulaire_Geler == false)
            {
                Formulaire_Geler_Application(true);
                blnGelerApres = true;
            }
            // When the status object reports the mode switch with a true result, the search and
            // task list of the main form are disabled.
            if (_oFormStatus.Changer_Affichage(p_Id_Mode_affichage))
                _frmMain.Action_Desactiver_Recherche_et_Liste_Taches();

            // Full reload path: the current task selection is cleared in the planning as well as
            // on the form before the chart is reset.
            if (p_FormulaireConfigurer == false)
            {
                _NodeCurr = null;
                _oPlanning.Selectionner_Tache(null);

                obj_gantt.GetCurrentViewDates(ref DateDebutPlageDisponible, ref DateFinPlageDisponible);      // Enregistrement des dates de la plage disponible

                if (blnGelerApres)    //BUG 13645
                {
                    // The progress dialog is set up and started only when this call froze the
                    // form; the progress updates after this block are sent in either case.
                    _oBag.Progression.Titre = _oBag.Local.GetText(0, "_#2130", "Actualisation du planning", new string[] { });
                    _oBag.Progression.EtatText = _oBag.Local.GetText(0, "_#0914", "Etat", new string[] { });
                    _oBag.Progression.AfficherBoutonAnnuler = false;
                    _oBag.Progression.Start();

                    _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(0, "_#2199", "Lecture du mode d'affichage", new string[] { }));
                    _oBag.Progression.ModifierProgression1(-1, "");
                }
                _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(0, "_#2200", "Chargement de la configuration du planning...", new string[] { }));

                try
                {
                    // Supprimer les noeuds&liens
                    // Supprimer et détruire toutes les colonnes des tables DATA de MAIN.
                    // Supprimer les blocs Courbes
                    // Supprimer les extensions
                    // Supprimer les échelles temps
                    // Supprimer les Jours / semaines / calendriers
                    // Supprimer les Groupements
                    // Supprimer LES option d'echelle du temps
                    // Supprimer les tables DATA supplementaires
                    // Fermer les tables DATA
                    obj_gantt.Reset(NETRONIC.XGantt.VcResetAction.ResetStoredDataFields);
                    // Stored data fields are reset first, then everything else. On failure the
                    // form is unfrozen if this call froze it, an error box is shown and the method
                    // returns without reloading or restoring the view.
                    obj_gantt.Reset(NETRONIC.XGantt.VcResetAction.ResetAll); // Reset tout sauf les fonctions customisées                  
                }
                catch
                {
                    if (blnGelerApres)
                    {
                        Formulaire_Geler_Application(false);
                        _oBag.Progression.Stop();
                    }
                    System.Windows.Forms.MessageBox.Show("Internal error while Updating Schedule (Xgantt error)");
                    return;
                }

                obj_gantt.PartialLoadThreshold = 100000000;  //chargement en mode synchrone
            }
            else
            {
                // Chargement des COULEURS
                Chargement_Charger_Maps_Couleurs();
                // Configuration path: the chart is kept, and only the colour maps and the
                // pattern/marker maps are reloaded.
                Chargement_Charger_Maps_Motifs_Marqueurs();
            }


            // Cache le gantt pendant le chargement
            obj_gantt.Visible = false;
            // Obliger le 0 dans les heures due à un bug Xgantt sur la date fin dans la promenade
            obj_gantt.DateOutputFormat = f_getFormatDateXgantt(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern) + "  hh:mm";   // Format de la date dans le planning
            // The time scale is updated using the condensed setting currently held by the main
            // form.
            Xgantt_Update_EchelleTemps(_frmMain.GetAffichage_Condenser());


            // Day types are loaded before week types, and week types before calendars, since each
            // level is built from the previous one.
            _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(0, "_#3231", "Chargement des jours types ...", new string[] { }));
            Chargement_Charger_JoursType();
            _oBag.Progression.ModifierProgression1(10, _oBag.Local.GetText(0, "_#3232", "Chargement des semaines types ...", new string[] { }));
            Chargement_Charger_SemainesType();
            _oBag.Progression.ModifierProgression1(20, _oBag.Local.GetText(0, "_#3233", "Chargement des calendriers ...", new string[] { }));
            _CalendarCollection = obj_gantt.CalendarCollection;
            _WorkWeekCollection = obj_gantt.WorkweekCollection;
            _WorkDayCollection = obj_gantt.WorkdayCollection;
            // The week-creation handler is attached only for the calendar load and removed right
            // after, so weeks raised by the planning reach XGantt only during this window.
            _oPlanning.ChargementSemaine += f_Creation_SemaineXgantt_fromEvent;
            // Calendars are rebuilt only when flagged. The flag and the pending calendar, date and
            // week lists are then cleared in every case, so the next reload starts with nothing
            // pending.
            if (ActualiseCalendrier)
                Chargement_Charger_Calendriers();
            ActualiseCalendrier = false;
            CalendriersActualisables.Clear();
            _lstCalendriersDatesActualisables.Clear();
            _lstCalendriersSemainesActualisables.Clear();
            _oPlanning.ChargementSemaine -= f_Creation_SemaineXgantt_fromEvent;

            // Calendrier de l'échelle de temps principale
            _CalendrierEchelle = obj_gantt.CalendarCollection.CalendarByName("BaseCalendar");

            _oBag.Progression.ModifierProgression1(75, _oBag.Local.GetText(0, "_#2200", "Chargement de la configuration du planning...", new string[] { }));




            // Chargement des éléments nécessaires a l'affichage

            if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.Service)
            {
                // Service plannings always step by one time unit. Other plannings read the task
                // time resolution from the system registry; Convert.ToInt16 throws if that value
                // is not a number within the Int16 range.
                obj_gantt.TimeUnitsPerStep = 1;
            }
            else
            {
                obj_gantt.TimeUnitsPerStep = System.Convert.ToInt16(_oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.General, DirectPlanning.eSousChapitreSysRegistre_General.Taches, DirectPlanning.eCleSysRegistre_Taches.eTachesResolutionTemps));
            }

            // Planning start and end dates are applied here and again before tasks are loaded, so
            // both the time scale setup and the task load see the same range.
            Xgantt_Changer_Dates_Planning(_oFormStatus.DateDebutPlanning, _oFormStatus.DateFinPlanning);


            // on fait osciller l'echelle de temps pour rafraichir l'affichage
            if (intNumEchelle == _oFormStatus.AffichageActif.Enregistrement.NUM_ECHELLE_TEMPS)
            {
                // The scale is moved to a neighbouring number and back to force a redraw. Example:
                // 3 goes to 4 then back to 3; 5 goes to 4 then back to 5.
                if (intNumEchelle < 5)
                    Action_Changer_EchelleTemps(intNumEchelle + 1);
                else
                    Action_Changer_EchelleTemps(intNumEchelle - 1);
                Action_Changer_EchelleTemps(intNumEchelle);
            }
            // Reloading the same mode keeps the exclusion and alert display flags the user had,
            // instead of the values stored for the mode.
            if (intIdModeAffichageCourant == p_Id_Mode_affichage)
            {
                _oFormStatus.AffichageExclusionAPlanifier = blnAffichageExclusionAPlanifier;
                _oFormStatus.AffichageAlerte = blnAffichageAlerte;
            }
            // The inactivity colour is stored as a single ARGB integer in the display mode record.
            oCouleurInactivite = System.Drawing.Color.FromArgb(_oFormStatus.AffichageActif.Enregistrement.COULEUR_ZONES_INACTIVITE);
            // Each time scale gets the same inactivity grid settings; the degraded flag only
            // chooses diagUpBrush over diag2Brush. Only scales 0 and 1 also get a ribbon date
            // label built from the culture date format.
            for (int z = 0, loopTo = obj_gantt.TimeScaleCollection.Count - 1; z <= loopTo; z++)
            {
                // Configuration du marquage des zones inactives
                // Paramétrage Si la couleur en dégradée ou non
                if (_oFormStatus.AffichageActif.Enregistrement.FLAG_COULEUR_ZONES_INACTIVITE_DEGRADEE)
                {
                    if (z < 2)
                    {
                        obj_gantt.TimeScaleCollection.TimeScaleByIndex((short)z).Ribbon[0, 0].DateOutputFormat = "TD " + f_getFormatDateXgantt(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern) + " - TWWW";
                    }

                    obj_gantt.TimeScaleCollection.TimeScaleByIndex((short)z).Section[0].CalendarGrid[0].Pattern = NETRONIC.XGantt.VcFillPattern.diagUpBrush;
                    // Alpha 230 keeps the hatch colour slightly transparent over the grid
                    // background.
                    obj_gantt.TimeScaleCollection.TimeScaleByIndex((short)z).Section[0].CalendarGrid[0].PatternColor = System.Drawing.Color.FromArgb(230, oCouleurInactivite);
                    // Somme de la couleur de la  grille et de la couleur actuelle du fond
                    obj_gantt.TimeScaleCollection.TimeScaleByIndex((short)z).Section[0].CalendarGrid[0].BackgroundColor = System.Drawing.Color.FromArgb(-421996328);
                    obj_gantt.TimeScaleCollection.TimeScaleByIndex((short)z).Section[0].CalendarGrid[0].Identifiable = true;
                }
                else
                {
                    if (z < 2)
                    {
                        obj_gantt.TimeScaleCollection.TimeScaleByIndex((short)z).Ribbon[0, 0].DateOutputFormat = "TD " + f_getFormatDateXgantt(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern) + " - TWWW";
                    }
                    obj_gantt.TimeScaleCollection.TimeScaleByIndex((short)z).Section[0].CalendarGrid[0].Pattern = NETRONIC.XGantt.VcFillPattern.diag2Brush;
                    obj_gantt.TimeScaleCollection.TimeScaleByIndex((short)z).Section[0].CalendarGrid[0].PatternColor = System.Drawing.Color.FromArgb(230, oCouleurInactivite);
                    // Somme de la couleur de la  grille et de la couleur actuelle du fond
                    obj_gantt.TimeScaleCollection.TimeScaleByIndex((short)z).Section[0].CalendarGrid[0].BackgroundColor = System.Drawing.Color.FromArgb(-421996328);
                    obj_gantt.TimeScaleCollection.TimeScaleByIndex((short)z).Section[0].CalendarGrid[0].Identifiable = true;
                }
            }

            // Ligne limite des ordos ... on arrête les tâches a cette date
            var DateLineOrdo1 = obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo");
            // Both scheduling limit lines are shown only when scheduling is active and the
            // planning is not of the Service type.
            DateLineOrdo1.Visible = _oPlanning.OrdonnancementActif() && !(_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.Service);
            DateLineOrdo1.Date = _oPlanning.SysRegistre.Date_Debut_Ordonnancement;

            // Ligne limite des ordos ... on arrête les tâches a cette date
            var DateLineOrdo2 = obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo");
            DateLineOrdo2.Visible = _oPlanning.OrdonnancementActif() && !(_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.Service);
            DateLineOrdo2.Date = _oPlanning.SysRegistre.Date_Fin_Ordonnancement;

            // ligne limite des taches manuelles
            var DateLine3 = obj_gantt.DateLineCollection.DateLineByName("LigneLimitePlanif");
            // The manual planning-aid limit lines are hidden for Service plannings only.
            DateLine3.Visible = !(_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.Service);
            DateLine3.Date = _oPlanning.SysRegistre.Date_Debut_Aide_Planification;

            var DateLine4 = obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinPlanif");
            DateLine4.Visible = !(_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.Service);
            DateLine4.Date = _oPlanning.SysRegistre.Date_Fin_Aide_Planification;

            // Ligne de la date courante
            var DateLine5 = obj_gantt.DateLineCollection.DateLineByName("DateLine");
            // The current-date line is always shown, at the registry's current date.
            DateLine5.Visible = true;
            DateLine5.Date = _oPlanning.SysRegistre.GetDateNow(false);

            // Left and right column layout is memorised before layers are configured and the grid
            // and menus are brought in line with the new mode.
            Chargement_Memoriser_Mode_Affichage(); // Memorise les colonnes du lex gauche et droite
            Xgantt_Configurer_Layers();
            _oBag.Progression.ModifierProgression1(75, _oBag.Local.GetText(0, "_#1886", "Configuration du planning", new string[] { }));
            Action_Afficher_Grille(_oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_GRILLE);         // Affiche ou non la grille du planning

            _frmMain.Configuration_Menu_Affichage_Options(_oFormStatus);        // Met en coherence les menus de l'affichage du planning avec les parametres courants

            _oBag.Progression.ModifierProgression1(75, _oBag.Local.GetText(0, "_#2201", "Initialisation du planning", new string[] { }));

            // In configuration mode the only step logged here is a trace timestamp, and only when
            // tracing is on.
            if (p_FormulaireConfigurer)
            {
                if (DirectPlanning.claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.AjouterChrono("frmGantt : Chargement des tâches et liens dans Xgantt");
                }
            }

            Xgantt_Changer_Dates_Planning(_oFormStatus.DateDebutPlanning, _oFormStatus.DateFinPlanning);
            // The user preference for start positioning is unboxed as a DateTime; the cast throws
            // if the stored preference holds another type.
            Action_Aller_UneDate((System.DateTime)_oPlanning.Utilisateur_Courant.GetPreference(DirectPlanning.eChapitreSysRegistreUtilisateur.eGeneral, DirectPlanning.eSousChapitreSysRegistreUtilisateur.eGeneral, DirectPlanning.eCleSysRegistreUtilisateur_Preferences.ePreferencesPositionnementAuDebut));

            // Utilisation des méthodes de calcul de couleur dans le chargement courant
            foreach (DirectPlanning.claAppGestionMethodeCalcul oMethodeCalcul in _oPlanning.MethodesCalculPlanning.FindByType(DirectPlanning.eTypeMethodeCalcul.Couleur))
            {
                if (oMethodeCalcul != null && oMethodeCalcul.EstCharger && oMethodeCalcul.Actif && _oFormStatus.AffichageActif.UtiliseMethodeCalculCouleur(oMethodeCalcul.Identifiant))
                {
                    _blnUtilisationFormule_Libelle_Couleur = true;
                    break;
                }
            }

            // Utilisation des méthodes de calcul de libellé
            if (_blnUtilisationFormule_Libelle_Couleur == false)
            {
                foreach (DirectPlanning.claAppGestionMethodeCalcul oMethodeCalcul in _oPlanning.MethodesCalculPlanning.FindByType(DirectPlanning.eTypeMethodeCalcul.DonneeProgrammable))
                {
                    if (oMethodeCalcul != null && oMethodeCalcul.EstCharger && oMethodeCalcul.Actif && _oFormStatus.AffichageActif.UtiliseMethodeCalculLibelle(oMethodeCalcul.Identifiant))
                    {
                        _blnUtilisationFormule_Libelle_Couleur = true;
                        break;
                    }
                }
            }
            // Tasks and links are loaded only after the date lines, layers and calculation-method
            // flag are in place.
            Chargement_Charger_Taches_et_Liens();          // Affiche LES TACHES CHARGEES et place la couleur de surlignage sur les taches à echeance et en retard

            // Chargement initial des projections
            if (_blnProjectionsChargees == false)
                Initialise_Chargement_Projections();

            if (p_FormulaireConfigurer)
            {
                if (DirectPlanning.claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.AjouterChrono("frmGantt : Chargement des échelles de temps");
                }
            }
            else
            {
                _oBag.Progression.ModifierProgression1(95, _oBag.Local.GetText(0, "_#2202", "Agencement final du planning", new string[] { }));
                _oBag.Progression.ModifierProgression1(96, _oBag.Local.GetText(0, "_#2735", "Chargement des échelles de temps", new string[] { }));
            }

            // Configuration path: the time scale is reinitialised, the stored scale number is
            // applied between the left and right dates, and the stored pointer mode is reapplied.
            if (p_FormulaireConfigurer)
            {
                Xgantt_Initialiser_EchelleTemps();
                Action_Changer_EchelleTemps(_oFormStatus.Num_Echelle_Temps, GetDateGauche(), GetDateDroite());
                Action_Changer_ModePointeur(_oFormStatus.Mode_Interaction);
            }
            else
            {
                // On restitue l'échelle de temps avec les dates de plage enregistrées
                if (p_ConcerveEchelleTemps)
                {
                    // Puts back the scale number captured at entry, overriding the one brought by
                    // the new mode.
                    _oFormStatus.Num_Echelle_Temps = intNumEchelle;
                }

                // The range captured before the reset is reused so the visible dates do not jump.
                // The condensed state from the status is applied first, then overridden by the
                // captured flag when the scale is to be kept.
                Action_Changer_EchelleTemps(_oFormStatus.Num_Echelle_Temps, dtDateDebutPlage, dtDateFinPlage);
                Action_Condenser_EchelleTemps(_oFormStatus.Echelle_Condensee);
                if (p_ConcerveEchelleTemps)
                {
                    Action_Condenser_EchelleTemps(blnFlagEchelleCondensee);
                }

                // réactivation du redimensionnement
                Formulaire_Active_Redimensionnement();
            }




            _oBag.Progression.ModifierProgression1(96, _oBag.Local.GetText(0, "_#2124", "Finalisation du chargement.", new string[] { }));
            // EndLoading closes the groups opened during the load and refreshes the chart; group
            // optimisation is set only after this.
            obj_gantt.EndLoading();    // close all opened groups and refresh again



            // Node optimisation is switched on for every subgroup of every group, except when the
            // projection zone is resource number 1.
            if (_oFormStatus.AffichageActif.ZoneProjection.TypeDonnee != "RESSOURCE" || _oFormStatus.AffichageActif.ZoneProjection.NumDonnee != 1)
            {
                foreach (NETRONIC.XGantt.VcGroup g1 in obj_gantt.GroupCollection)
                {
                    foreach (NETRONIC.XGantt.VcGroup subGroup in g1.SubGroups)
                    {
                        subGroup.NodesOptimized = true;
                    }
                }
            }

            obj_gantt.Visible = true;           // Affiche de nouveau le gantt
            f_Localiser_Date_Lines_Xgantt();      // Localiser les lignes des jours dans le Gantt
            // The unfreeze and progress stop happen only after the chart is visible again and the
            // date lines are localised.
            if (blnGelerApres)
            {    //BUG 13645
                Formulaire_Geler_Application(false);
                _oBag.Progression.Stop();
            }
            // The node captured at entry belonged to the chart before the reset, so it is fetched
            // again by ID from the reloaded chart.
            if (intIdNodeCourant != -1)
            {
                nodeActif = obj_gantt.GetNodeByID(intIdNodeCourant);
            }

            // Scroll position and date are restored before the saved selection is reapplied.
            f_Positionne_Affichage(intPositionAffichageCourante, dtDateDebutPlage, ref nodeActif);
            f_rechargement_taches_selectionnes(lstSelectedNode);

            // Same mode keeps the zoom in effect before the reload; a different mode takes the
            // zoom stored in its record.
            if (p_Id_Mode_affichage == intIdModeAffichageCourant)
            {
                _frmMain.ZoomFactor = initialZoomFactor;
            }
            else
            {
                _frmMain.ZoomFactor = _oFormStatus.AffichageActif.Enregistrement.ZOOM_AFFICHAGE;
            }
        }

        /// <summary>
        /// Splits p_strFormat on the current culture's date separator into three parts and rebuilds
        /// it with "/" as separator. "M" becomes "MM", "D" becomes "DD", "Y" or "YY" becomes
        /// "YYYY", and any other part is just upper-cased (for example "dd" gives "DD"). The result
        /// is an empty string when the pattern does not match.
        /// </summary>
        private string f_getFormatDateXgantt(string p_strFormat)
        {
            // Format de la date dans le planning
            string strFormat = "";
            // The greedy first group means that with more than two separators, all the extra parts
            // end up in the first group.
            var rgx = new System.Text.RegularExpressions.Regex("(.*)" + System.Text.RegularExpressions.Regex.Escape(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator) + "(.*)" + System.Text.RegularExpressions.Regex.Escape(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator) + "(.*)");
            var match = rgx.Match(p_strFormat);
            if (match.Success)
            {
                for (int i = 1; i <= 3; i++)
                {
                    if (!string.IsNullOrEmpty(strFormat))
                        strFormat = strFormat + System.Convert.ToString("/");
                    if (match.Groups[i].Value.ToUpper() == "M")
                    {
                        strFormat = strFormat + System.Convert.ToString("MM");
                    }
                    else if (match.Groups[i].Value.ToUpper() == "D")
                    {
                        strFormat = strFormat + System.Convert.ToString("DD");
                    }
                    else if (match.Groups[i].Value.ToUpper() == "Y" | match.Groups[i].Value.ToUpper() == "YY")
                    {
                        strFormat = strFormat + System.Convert.ToString("YYYY");
                    }

                    else
                    {
                        strFormat = strFormat + System.Convert.ToString(match.Groups[i].Value.ToUpper());
                    }
                }
            }
            return strFormat;
        }

        /// <summary>
        /// Sets the chart's Marked flag on the node, then writes 1 or 0 into NODE_MARKED of its
        /// "Maindata" record only when that field is empty or holds the opposite value. Example:
        /// p_Value true and field "0" writes 1 and adds the ID to _lstMarkedNodes; field "1"
        /// changes neither. Node IDs must parse as long. Any exception ends the call with no error
        /// shown.
        /// </summary>
        public void Marquer_Noeud(NETRONIC.XGantt.VcNode p_Node, bool p_Value)
        {
            try
            {
                if (p_Node is null || Node_Valide(p_Node) == false)
                    return;

                p_Node.Marked = p_Value;

                var dr = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection.DataRecordByID(p_Node.ID);
                if (string_DataField(dr, NODE_MARKED) == "" || (p_Value && string_DataField(dr, NODE_MARKED) == "0" || !p_Value && string_DataField(dr, NODE_MARKED) == "1"))
                {
                    if (p_Value)
                        dr.set_DataField(NODE_MARKED, 1);
                    else
                        dr.set_DataField(NODE_MARKED, 0);
                    dr.Update();
                    if (p_Value)
                    {
                        // The Contains check keeps each ID at most once in _lstMarkedNodes.
                        if (!_lstMarkedNodes.Contains(long.Parse(p_Node.ID)))
                            _lstMarkedNodes.Add(long.Parse(p_Node.ID));
                    }
                    else
                    {
                        _lstMarkedNodes.Remove(long.Parse(p_Node.ID));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same rules as the node overload, but works from an ID: the chart flag is set only if the
        /// node exists, while the record and _lstMarkedNodes are updated even when it does not.
        /// </summary>
        public void Marquer_Noeud(long p_IDNode, bool p_Value)
        {
            try
            {
                NETRONIC.XGantt.VcNode n = Gantt.GetNodeByID(p_IDNode);
                if (n != null)
                    n.Marked = p_Value;

                var dr = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection.DataRecordByID(p_IDNode);
                if (string_DataField(dr, NODE_MARKED) == "" || (p_Value && string_DataField(dr, NODE_MARKED) == "0" || !p_Value && string_DataField(dr, NODE_MARKED) == "1"))
                {
                    if (p_Value)
                        dr.set_DataField(NODE_MARKED, 1);
                    else
                        dr.set_DataField(NODE_MARKED, 0);
                    dr.Update();
                    if (p_Value)
                    {
                        if (!_lstMarkedNodes.Contains(p_IDNode))
                            _lstMarkedNodes.Add(p_IDNode);
                    }
                    else
                    {
                        _lstMarkedNodes.Remove(p_IDNode);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// _NodeColMarked becomes the chart's node collection narrowed to the actual selection. The
        /// first selected node and its task become current and are passed to the planning, and its
        /// connected links can be shown. With no selection the current node and task are left as
        /// they were.
        /// </summary>
        private void f_Selection_Premiere_Tache_Node(bool p_blnAfficherLien = true)
        {
            _NodeColMarked = obj_gantt.NodeCollection;
            _NodeColMarked.SelectNodes(NETRONIC.XGantt.VcSelectionType.ActualSelection);
            if (_NodeColMarked.Count > 0)
            {
                _NodeCurr = _NodeColMarked.FirstNode();
                _TacheCurr = _oPlanning.dsTache.TACHE.FindByID_TACHE(long_DataField(_NodeCurr, NODE_ID));
                _oPlanning.Selectionner_Tache(_TacheCurr);
                if (p_blnAfficherLien)
                    Liens_Afficher_Connexes_Tache(_NodeCurr);
            }
        }

        /// <summary>
        /// Unlike the first-node variant, the current node is the last ID in _NodeOrder rather than
        /// the collection's last entry, and it is used only if Node_Valide accepts it.
        /// _NodeColMarked is still reset to the actual selection.
        /// </summary>
        private void f_Selection_Derniere_Tache_Node(bool p_blnAfficherLien = true)
        {
            int intNbNodes = 0;

            _NodeColMarked = obj_gantt.NodeCollection;
            _NodeColMarked.SelectNodes(NETRONIC.XGantt.VcSelectionType.ActualSelection);

            intNbNodes = _NodeOrder.Count;
            if (intNbNodes >= 1)
            {
                _NodeCurr = obj_gantt.GetNodeByID(_NodeOrder[intNbNodes - 1]);
                if (Node_Valide(_NodeCurr))
                {
                    _TacheCurr = _oPlanning.dsTache.TACHE.FindByID_TACHE(long_DataField(_NodeCurr, NODE_ID));
                    _oPlanning.Selectionner_Tache(_TacheCurr);
                    if (p_blnAfficherLien)
                        Liens_Afficher_Connexes_Tache(_NodeCurr);
                }
            }
        }
        #endregion



        #region "Méthodes Graphique Planning"

        /// <summary>
        /// Maps the form's interaction mode to the XGantt one. Node creation is allowed only in
        /// node-addition mode. A value outside the three cases leaves the enum default.
        /// </summary>
        public void Action_Changer_ModePointeur(eModeInteraction p_Mode_Interaction)
        {
            NETRONIC.XGantt.VcInteractionMode mode = default;

            switch (p_Mode_Interaction)
            {
                case eModeInteraction.ModePointeur:
                    {
                        mode = NETRONIC.XGantt.VcInteractionMode.Pointer;
                        break;
                    }

                case eModeInteraction.ModeCreationTache:
                    {
                        mode = NETRONIC.XGantt.VcInteractionMode.NodeAddition;
                        break;
                    }

                case eModeInteraction.ModeCreationLien:
                    {
                        mode = NETRONIC.XGantt.VcInteractionMode.LinkAddition;
                        break;
                    }
            }

            if (mode == NETRONIC.XGantt.VcInteractionMode.NodeAddition)
            {
                obj_gantt.NodeCreationAllowed = true;
            }
            else
            {
                obj_gantt.NodeCreationAllowed = false;
            }

            obj_gantt.InteractionMode = mode;
            // Before the form is loaded only the chart is changed; the status and the main form's
            // menu follow the new mode only once the form is loaded.
            if (this._Formulaire_Charge)
            {
                _oFormStatus.Mode_Interaction = p_Mode_Interaction;
                _frmMain.Configuration_Menu_ModePointeur(p_Mode_Interaction);
            }
        }



        /// <summary>
        /// Recomputes the node's line colours, markers and alert from its task row. It then
        /// overrides the imposed-colour layers within the record's line count, sets the finished
        /// flag, applies the highlight colour when highlighting is on, and commits with Update.
        /// </summary>
        private void f_Mise_En_Evidence_Noeud_Actif(NETRONIC.XGantt.VcNode p_Node)
        {
            DirectPlanning.claGanttAffichage oAffichage;

            bool[] used = new bool[5];
            string[] strField = new string[5];

            if (p_Node is null)
                return;

            var dt1Row = _oPlanning.dsTache.TACHE.FindByID_TACHE(long.Parse(p_Node.ID));
            // Si pas de dt1row c'est que c'est une deadline ou autre surimpostion pas de trace dans sysTache
            if (dt1Row is null)
                return;

            Node_SetLignesEtCouleurs(p_Node, dt1Row);
            Node_SetMarqueurs(p_Node, dt1Row);
            Node_SetAlerte(p_Node, dt1Row);

            // Si on force le remplissage sur les taches enfants il faut forcer les calculs...
            oAffichage = _oFormStatus.AffichageActif;
            used[0] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_1;
            strField[0] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_1;
            used[1] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_2;
            strField[1] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_2;
            used[2] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_3;
            strField[2] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_3;
            used[3] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_4;
            strField[3] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_4;
            used[4] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_5;
            strField[4] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_5;
            // For each of the five layers, up to NB_LIGNE_PAR_TACHE, with an imposed colour and
            // text in data field 11+i, data field 17+i gets -99999999. Example: with two lines per
            // task only fields 11/17 and 12/18 are looked at.
            for (int i = 0; i <= 4; i++)
            {
                if (oAffichage.Enregistrement.NB_LIGNE_PAR_TACHE >= i + 1)
                {
                    if (used[i])
                    {
                        var calcX = new DirectPlanning.claZoneDonnee(strField[i]);
                        if (p_Node.get_DataField((short)(11 + i)).ToString().Trim().Length > 0)
                        {
                            p_Node.set_DataField((short)(17 + i), -99999999);
                        }
                    }
                }
            }

            p_Node.set_DataField(NODE_TERMINER, dt1Row.FLAG_TACHE_TERMINEE ? 1 : 0);

            // On recupere la couleur d'evidence a appliquer du formlaire d'évidence
            if (_frmMain.MiseEnEvidence())
            {
                p_Node.set_DataField(NODE_MAP_TACHE, _frmMain.MiseEnEvidenceCouleurCourante());
            }

            p_Node.Update();
        }

        /// <summary>
        /// Greys out a node: the fill, the imposed layer colours and the alert all take INACTIF,
        /// and the node is flagged as finished before Update. Unlike the active variant, it needs
        /// no task row.
        /// </summary>
        private void f_Mise_En_Evidence_Noeud_Inactif(NETRONIC.XGantt.VcNode p_Node)
        {
            DirectPlanning.claGanttAffichage oAffichage;
            bool[] used = new bool[5];
            string[] strField = new string[5];

            if (p_Node is null)
                return;
            try
            {
                // Couleur de remplissage de la tache
                p_Node.set_DataField(NODE_MAP_TACHE, INACTIF);

                // On supprime la couleur des lignes préciser temporelles 
                oAffichage = _oFormStatus.AffichageActif;
                used[0] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_1;
                strField[0] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_1;
                used[1] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_2;
                strField[1] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_2;
                used[2] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_3;
                strField[2] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_3;
                used[3] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_4;
                strField[3] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_4;
                used[4] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_5;
                strField[4] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_5;
                for (short i = 0; i <= 4; i++)
                {
                    if (oAffichage.Enregistrement.NB_LIGNE_PAR_TACHE >= i + 1)
                    {
                        if (used[i])
                        {
                            var calcX = new DirectPlanning.claZoneDonnee(strField[i]);

                            // Si on est sur une tache en surimp on la laisse sinon on la masque
                            if (p_Node.get_DataField((short)(11 + i)).ToString().Trim().Length > 0)
                                p_Node.set_DataField((short)(17 + i), INACTIF);
                        }
                    }
                }

                // Remet les couleurs des marqueurs precises la ou le marqueur existe
                p_Node.set_DataField(NODE_MAP_ALERTE, INACTIF);
                // Only markers that are present (non-zero map) are switched to INACTIF, so absent
                // markers stay absent.
                if (int_DataField(p_Node, NODE_MAP_MARQUEUR1) != 0) p_Node.set_DataField(NODE_MAP_MARQUEUR1, INACTIF);
                if (int_DataField(p_Node, NODE_MAP_MARQUEUR2) != 0) p_Node.set_DataField(NODE_MAP_MARQUEUR2, INACTIF);
                if (int_DataField(p_Node, NODE_MAP_MARQUEUR3) != 0) p_Node.set_DataField(NODE_MAP_MARQUEUR3, INACTIF);
                if (int_DataField(p_Node, NODE_MAP_MARQUEUR4) != 0) p_Node.set_DataField(NODE_MAP_MARQUEUR4, INACTIF);
                if (int_DataField(p_Node, NODE_MAP_MARQUEUR5) != 0) p_Node.set_DataField(NODE_MAP_MARQUEUR5, INACTIF);
                if (int_DataField(p_Node, NODE_MAP_MARQUEUR6) != 0) p_Node.set_DataField(NODE_MAP_MARQUEUR6, INACTIF);
                if (int_DataField(p_Node, NODE_MAP_MARQUEUR7) != 0) p_Node.set_DataField(NODE_MAP_MARQUEUR7, INACTIF);
                if (int_DataField(p_Node, NODE_MAP_MARQUEUR8) != 0) p_Node.set_DataField(NODE_MAP_MARQUEUR8, INACTIF);
                if (int_DataField(p_Node, NODE_MAP_MARQUEUR9) != 0) p_Node.set_DataField(NODE_MAP_MARQUEUR9, INACTIF);
                if (int_DataField(p_Node, NODE_MAP_MARQUEUR10) != 0) p_Node.set_DataField(NODE_MAP_MARQUEUR10, INACTIF);

                p_Node.set_DataField(NODE_TERMINER, 1);

                // applique les modifs
                p_Node.Update();
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Exposes the current highlight set. The setter replaces the stored reference rather than
        /// copying items into it; the order of items comes from the set's comparer.
        /// </summary>
        public System.Collections.Generic.SortedSet<global::VelneTro.AppLayer.claItemEvidence> Liste_Courante
        {
            get
            {
                return _lstMiseEnEvidenceCourante;
            }

            set
            {
                _lstMiseEnEvidenceCourante = value;
            }
        }
    }
}
