/*
 * Fills in the captions of the Gantt form's context-menu items for tasks, links, the diagram and
 * the time scale in the user's language. Every caption comes from _oBag.Local.GetText, which
 * receives four things: the resource id parsed from My.Resources.Resources.ID_RES, a text key, a
 * French default text, and an array of values for any %1 placeholder. Ellipses and keyboard hints
 * are appended in code after the lookup. Two captions depend on _oPlanning.Type_Planning and one
 * reads a label from _oPlanning.SysRegistre, so _oBag and _oPlanning must be set before the method
 * runs. The method ends by calling f_Localiser_Date_Lines_Xgantt.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using XGanttPlanning;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : DirectPlanning.WinLayer.frmMDIRoot
    {
        /// <summary>
        /// Every statement dereferences _oBag, _oPlanning and the pop_* menu items, so this must
        /// run only after all of them exist; a null one stops the method with the remaining
        /// captions left unchanged. Each call repeats every lookup and overwrites whatever captions
        /// were there, so it can be called again after a language change.
        /// </summary>
        private void Formulaire_Localiser()
        {
            // The hint " (Ctrl+C)" is appended outside the lookup, so translations contain only
            // the verb and every language shows the same key combination.
            this.pop_Tache_Copier.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1048", "Copier", new string[0]).Clone() + " (Ctrl+C)");
            // Same pattern as the copy entry: translated verb plus a fixed " (Ctrl+V)" hint; this
            // caption text does not bind the key itself.
            this.pop_Tache_Coller.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1168", "Coller", new string[0]).Clone() + " (Ctrl+V)");
            // Here "…" is joined to the translated text before Clone. Later entries join their
            // suffix after Clone through Operators.ConcatenateObject. Both forms produce the
            // translated text followed by the suffix.
            this.pop_Tache_Detail.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3796", "Modifier la tâche", new string[0]) + "…").Clone());
            // An empty string array means the default text has no %1 placeholder to fill.
            this.pop_Tache_Marqueurs.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1542", "Marqueurs", new string[0]).Clone());
            this.pop_Tache_Etendre_Selection.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2585", "Etendre la sélection", new string[0]).Clone());
            // In eOrdonnancement mode the move target is worded generically. Otherwise the %1 in
            // the default text is filled with the resource label read from the General/RESSOURCE
            // registry chapter, so whatever label is stored there appears in this caption.
            if (this._oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                this.pop_Tache_Deplacer_Vers_Machine_Compatible.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1628", "Déplacer vers machine compatible", new string[0]).Clone());
            else
                this.pop_Tache_Deplacer_Vers_Machine_Compatible.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1629", "Déplacer vers '%1'", new string[1]
                {
          Conversions.ToString(this._oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.CSR_Libelle_Ressource))
                }).Clone());
            // The entries that follow take no arguments; the key alone decides the text, and a few
            // add a fixed suffix.
            this.pop_Tache_Lier.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2944", "Lier les tâches sélectionnées entre-elles", new string[0]).Clone());
            // Caption of the Reporter entry; the pop_Tache_Reporter_* items below hold its delay
            // choices.
            this.pop_Tache_Reporter.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1630", "Reporter", new string[0]).Clone());
            // The 24h and 48h labels use their own keys, and those same keys are reused by the
            // matching Dupliquer entries further down.
            this.pop_Tache_Reporter_24h00.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1631", "dans 24h00", new string[0]).Clone());
            this.pop_Tache_Reporter_48h00.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1632", "dans 48h00", new string[0]).Clone());
            this.pop_Tache_Reporter_1_Semaine.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1633", "dans une semaine", new string[0]).Clone());
            this.pop_Tache_Reporter_2_Semaines.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1634", "dans deux semaines", new string[0]).Clone());
            // Entries that lead to a further input get " …" (space then ellipsis), whereas the
            // task-detail entry gets "…" with no space.
            this.pop_Tache_Reporter_Date.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1635", "à une date", new string[0]) + " …").Clone());
            this.pop_Tache_Reporter_Plusieurs_Heures.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1636", "dans plusieurs heures", new string[0]) + " …").Clone());
            this.pop_Tache_Reporter_Plusieurs_Jours.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1637", "dans plusieurs jours", new string[0]) + " …").Clone());
            this.pop_Tache_Reporter_Plusieurs_Semaines.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1638", "dans plusieurs semaines", new string[0]) + " …").Clone());
            // Caption of the Dupliquer entry; its delay choices below mirror those of Reporter.
            this.pop_Tache_Dupliquer.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1640", "Dupliquer", new string[0]).Clone());
            // The Dupliquer delay entries reuse exactly the keys of the Reporter delay entries
            // (24h, 48h, one week, two weeks, a date, several hours, days or weeks). Changing one
            // of those translations therefore changes both menus at once.
            this.pop_Tache_Dupliquer_24h00.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1631", "dans 24h00", new string[0]).Clone());
            // "à cet endroit" has its own key and is the only Dupliquer choice with no Reporter
            // counterpart.
            this.pop_Tache_Dupliquer_Immediat.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1639", "à cet endroit", new string[0]).Clone());
            this.pop_Tache_Dupliquer_48h00.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1632", "dans 48h00", new string[0]).Clone());
            this.pop_Tache_Dupliquer_1_Semaine.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1633", "dans une semaine", new string[0]).Clone());
            this.pop_Tache_Dupliquer_2_Semaines.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1634", "dans deux semaines", new string[0]).Clone());
            this.pop_Tache_Dupliquer_Date.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1635", "à une date", new string[0]) + " …").Clone());
            this.pop_Tache_Dupliquer_Plusieurs_Heures.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1636", "dans plusieurs heures", new string[0]) + " …").Clone());
            this.pop_Tache_Dupliquer_Plusieurs_Jours.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1637", "dans plusieurs jours", new string[0]) + " …").Clone());
            this.pop_Tache_Dupliquer_Plusieurs_Semaines.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1638", "dans plusieurs semaines", new string[0]) + " …").Clone());
            // Planifier_Liste is the parent caption. The four entries after it plan or unplan
            // either the selected tasks or the tasks of their gamme, each with a distinct key.
            this.pop_Tache_Planifier_Liste.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1620", "Planifier", new string[0]).Clone());
            this.pop_Tache_Planifier.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2558", "Planifier les tâches", new string[0]).Clone());
            this.pop_Tache_Non_Planifier.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2559", "Déplanifier les tâches", new string[0]).Clone());
            this.pop_Tache_Planifier_Gamme.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3791", "Planifier les tâches de la gamme", new string[0]).Clone());
            this.pop_Tache_Non_Planifier_Gamme.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3792", "Déplanifier les tâches de la gamme", new string[0]).Clone());
            // Progress group: a parent caption followed by the finish, start and not-started
            // entries.
            this.pop_Tache_Terminer_Liste.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1796", "Etat d'avancement", new string[0]).Clone());
            this.pop_Tache_Terminer.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2560", "Terminer les tâches", new string[0]).Clone());
            this.pop_Tache_Commencer.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3412", "Commencer les tâches", new string[0]).Clone());
            this.pop_Tache_Non_Commencer.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2578", "Tâches non commencées", new string[0]).Clone());
            // Lock group: a parent caption followed by the lock and unlock entries.
            this.pop_Tache_Verrouiller_Liste.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1625", "Verrouiller", new string[0]).Clone());
            this.pop_Tache_Verrouiller.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2579", "Verrouiller les tâches", new string[0]).Clone());
            this.pop_Tache_Non_Verrouiller.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2580", "Déverrouiller les tâches", new string[0]).Clone());
            // Delete keeps a bare caption, while the split, fractionate, merge and other-actions
            // entries below add " …".
            this.pop_Tache_Supprimer.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1169", "Supprimer", new string[0]).Clone());
            this.pop_Tache_Scinder.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#4140", "Scinder la gamme", new string[0]) + " …").Clone());
            this.pop_Tache_Fractionner.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#4141", "Fractionner la tâche", new string[0]) + " …").Clone());
            this.pop_Tache_Fusionner.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#4156", "Fusionner les tâches subdivisées", new string[0]) + " …").Clone());
            this.pop_Tache_Autres_Actions.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2226", "Autres actions", new string[0]) + " …").Clone());
            // The two gamme alignment entries differ only in key, giving earliest (left) and
            // latest (right) wording.
            this.pop_Tache_Caler_Gamme_A_Gauche.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2582", "Caler cette gamme au plus tôt (à gauche)", new string[0]).Clone());
            this.pop_Tache_Caler_Gamme_A_Droite.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2583", "Caler cette gamme au plus tard (à droite)", new string[0]).Clone());
            // The calendar entry names a machine in eOrdonnancement mode and a resource otherwise,
            // following the same test as the move entry. The suffix is joined as objects and
            // converted back to a string.
            if (this._oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                this.pop_Tache_Calendrier.Text = Conversions.ToString(Operators.ConcatenateObject(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3797", "Calendrier de cette machine", new string[0]).Clone(), (object)" …"));
            else
                this.pop_Tache_Calendrier.Text = Conversions.ToString(Operators.ConcatenateObject(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3798", "Calendrier de cette ressource", new string[0]).Clone(), (object)" …"));
            // Task creation from the task menu and from the diagram menu use different keys, so
            // each can be translated separately.
            this.pop_Tache_Crea.Text = Conversions.ToString(Operators.ConcatenateObject(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3426", "Créer une tâche", new string[0]).Clone(), (object)" …"));
            // Alert group: a parent caption, then acknowledge, acknowledge permanently and
            // reactivate for the selected tasks.
            this.pop_Tache_Alertes.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3504", "Acquitter les alertes", new string[0]).Clone());
            this.pop_Tache_Alertes_Acquitter.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3487", "Acquitter les alertes des tâches sélectionnées", new string[0]).Clone());
            this.pop_Tache_Alertes_AcquitterPerm.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3488", "Acquitter définitivement les alertes des tâches sélectionnées", new string[0]).Clone());
            this.pop_Tache_Alertes_Reactiver.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3489", "Réactiver les alertes", new string[0]).Clone());
            // The reposition entry and the regroup entries follow. Regrouping is offered for
            // upstream tasks only, downstream only, the whole gamme, or the current selection.
            this.pop_Tache_Position_Declarer.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3490", "Repositionner à la date de début déclarée", new string[0]).Clone());
            this.pop_Tache_Regrouper.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3520", "Regrouper les tâches de la gamme", new string[0]).Clone());
            this.pop_Tache_Regrouper_Amont.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3521", "Les tâches en amont uniquement", new string[0]).Clone());
            this.pop_Tache_Regrouper_Aval.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3523", "Les tâches en aval uniquement", new string[0]).Clone());
            this.pop_Tache_Regrouper_Tout.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3522", "Toutes les tâches de la gamme", new string[0]).Clone());
            this.pop_Tache_Regrouper_Selection.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3799", "Regrouper les tâches de la sélection", new string[0]).Clone());
            // Link menu captions: edit this link (with "…") and delete this link.
            this.pop_Lien_Modifier.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1126", "Modifier ce lien", new string[0]) + "…").Clone());
            this.pop_Lien_Supprimer.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0652", "Supprimer ce lien", new string[0]).Clone());
            // Diagram menu captions start here: paste the selection at this place, navigation,
            // task creation and the interaction modes.
            this.pop_Diagramme_Coller.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3800", "Déplacer ici la sélection", new string[0]).Clone());
            this.pop_Diagramme_Naviguer.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2227", "Naviguer", new string[0]).Clone());
            this.pop_Diagramme_NaviguerVueGlobale.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2228", "Naviguer avec la vue globale", new string[0]).Clone());
            this.pop_Diagramme_Creer_Tache.Text = Conversions.ToString((this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2577", "Créer une tâche", new string[0]) + "…").Clone());
            // In Windows Forms menu text "&&" displays one literal ampersand, so this default
            // reads "sélection & déplacement". A single "&" would instead mark the next letter as
            // a mnemonic, so translations must keep the doubled form.
            this.pop_Diagramme_ModeSelection.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3801", "Mode sélection && déplacement (Ctrl+E)", new string[0]).Clone());
            this.pop_Diagramme_ModeCreationTache.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2709", "Mode création de tâche", new string[0]).Clone());
            this.pop_Diagramme_ModeCreationLien.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2708", "Mode création de lien (Ctrl+I)", new string[0]).Clone());
            // This entry appends "…" after Clone through ConcatenateObject, without a space, like
            // the other diagram creation entry.
            this.pop_Diagramme_Planifier.Text = Conversions.ToString(Operators.ConcatenateObject(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3802", "Planifier cette machine depuis une liste", new string[0]).Clone(), (object)"…"));
            // Time-scale menu captions: edit the planning-aid dates and place the scheduling start
            // or end at the clicked point.
            this.pop_Echelle_Editer.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2766", "Définir les dates d'aide à la planification", new string[0]).Clone());
            this.pop_Echelle_DebutOrdo.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2767", "Placer ici la date de début d'ordonnancement", new string[0]).Clone());
            this.pop_Echelle_FinOrdo.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2768", "Placer ici la date de fin d'ordonnancement", new string[0]).Clone());
            // The five time-scale entries share one key. The scale number is passed as the %1
            // argument, and the default text uses it twice, so 3 gives "Echelle des temps 3
            // (Alt+3)".
            this.pop_Echelle_1.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3803", "Echelle des temps %1 (Alt+%1)", new string[1]
            {
        Conversions.ToString(1)
            }).Clone());
            // Same key with 2 as the argument.
            this.pop_Echelle_2.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3803", "Echelle des temps %1 (Alt+%1)", new string[1]
            {
        Conversions.ToString(2)
            }).Clone());
            // Same key with 3 as the argument.
            this.pop_Echelle_3.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3803", "Echelle des temps %1 (Alt+%1)", new string[1]
            {
        Conversions.ToString(3)
            }).Clone());
            // Same key with 4 as the argument.
            this.pop_Echelle_4.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3803", "Echelle des temps %1 (Alt+%1)", new string[1]
            {
        Conversions.ToString(4)
            }).Clone());
            // Same key with 5 as the argument; adding a sixth scale only needs another call with
            // 6.
            this.pop_Echelle_5.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3803", "Echelle des temps %1 (Alt+%1)", new string[1]
            {
        Conversions.ToString(5)
            }).Clone());
            // Go-to entries: a chosen date, today (with its arrow-key hint built into the text),
            // and the planning-aid start and end dates.
            this.pop_Echelle_Aller.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2567", "Aller à une date donnée…", new string[0]).Clone());
            this.pop_Echelle_AllerDateJour.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2566", "Aller à la date du jour (Flèche bas)", new string[0]).Clone());
            this.pop_Echelle_AllerDebutPlanif.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2769", "Aller à la date de début d'aide à la planification", new string[0]).Clone());
            this.pop_Echelle_AllerFinPlanif.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2770", "Aller à la date de fin d'aide à la planification", new string[0]).Clone());
            // Caption for the view of the calendar that defines the time scale.
            this.popCalendrierEchelle.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3150", "Vue du calendrier définissant l'échelle de temps", new string[0]).Clone());
            // Link-removal entries: incoming, outgoing, between selected tasks, and the parent "…"
            // caption.
            this.pop_TacheSupprimerLiensEntrant.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#4026", "Supprimer les liens entrants", new string[0]).Clone());
            this.pop_TacheSupprimerLiensSortant.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#4027", "Supprimer les liens sortants", new string[0]).Clone());
            this.pop_Tache_Supprimer_Liens_Selection.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#4028", "Supprimer les liens entres les tâches sélectionnées", new string[0]).Clone());
            this.pop_TacheSupprimerLiens.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#4060", "Supprimer les liens ...", new string[0]).Clone());
            // Caption of the external applications entry.
            this.pop_Tache_Appli_Ext.Text = Conversions.ToString(this._oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#4048", "Applications Externes", new string[0]).Clone());
            // Called last, after every menu caption above has been assigned.
            this.f_Localiser_Date_Lines_Xgantt();
        }
    }
}
