/*
 * Shows and hides the XGantt date lines and task links for the current selection, and supplies
 * helper checks for drag-and-drop moves and the task display filter. Xgantt_AfficherDatesLimites
 * draws constraint and actual date lines for one task, and the multi-selection variant draws only
 * two of them. The link methods share _tabLinkVisibles, the list of link IDs currently drawn as
 * visible. Liens_Afficher_Connexes_Tache and Liens_Afficher_Connexes_Taches first call
 * Liens_Masquer_Tout to hide and forget those links, then call f_Affiche_Lien_Directs, which marks
 * links in the routing graph visible and records their IDs. The Deplacement_* methods compare
 * projection settings, resource groups and compatibility, and rewrite a task row after a move;
 * f_Filtrage_Mode_Affichage builds a DataTable filter string from the active display mode.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using CalreVo.Kernel;
using CalreVo.DirectPlanning.Kernel;
using CalreVo.DirectPlanning.Kernel.Common;
using CalreVo.DirectPlanning.Kernel.DataAccess;
using CalreVo.DirectPlanning.Kernel.Dialogs;
using Microsoft.Win32;
using NETRONIC.XGantt;
using static DirectPlanning.WinLayer.VarsFonctionDir;
using static CalreVo.DirectPlanning.Kernel.fnPragma;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        // Date vide (aucune date renseignée)
        private static readonly DateTime s_dteDateNulle = new DateTime(1899, 12, 31);

        // Index des champs de données des liens et des noeuds
        private const short c_LNK_TYPE = 5;
        /// <summary>
        /// Link data field that f_Affiche_Lien_Directs fills with a state of 0 to 3: the caller's
        /// value of 0 or 1, raised to 2 for a started source task or 3 for a finished one.
        /// </summary>
        private const short c_LNK_TEXT = 6;
        /// <summary>
        /// Node data field compared between the old and new node in
        /// Deplacement_Autoriser_Changement_Projection.
        /// </summary>
        private const short c_NODE_KEY = 7;

        /// <summary>
        /// Each line is shown only when its date is strictly later than s_dteDateNulle, and is
        /// hidden otherwise, so every call sets the visibility of all six lines. A missing or
        /// unloaded task, or a Service planning, hides all six and returns. A task-level
        /// earliest-start or latest-end line is suppressed when the routing-level line is shown at
        /// the same date, so only one line is drawn there. The actual start and end lines appear
        /// only for a started or finished task whose declared date is set and differs from the
        /// planned date.
        /// </summary>
        private void Xgantt_AfficherDatesLimites(ref claAppGestionTache p_oTache)
        {
            // Reused for each named line in turn; every block overwrites it before use.
            VcDateLine l_objDateLine;
            DateTime l_DtTest;
            // Set only when the routing earliest-start line is shown; the task earliest-start
            // block below reads it to avoid drawing a second line at the same position.
            bool l_FlagAffGam = false;
            // Same role as l_FlagAffGam, for the routing latest-end line and the task latest-end
            // block.
            bool l_FlagAffGamFin = false;

            // Lignes de limite de gamme
            if (p_oTache == null || !p_oTache.EstCharger || _oPlanning.Type_Planning == eTypePlanning.Service)
            {
                // effacer toutes les lignes
                l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTotGamme");
                // Only these six lines are hidden; DateLine and the LigneLimite* lines captioned
                // in f_Localiser_Date_Lines_Xgantt are left as they are.
                l_objDateLine.Visible = false;
                l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTardGamme");
                l_objDateLine.Visible = false;
                l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTot");
                l_objDateLine.Visible = false;
                l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTard");
                l_objDateLine.Visible = false;
                l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneDebutRealiser");
                l_objDateLine.Visible = false;
                l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneFinRealiser");
                l_objDateLine.Visible = false;
                // Returning here keeps the code below from reading p_oTache when it is null or not
                // loaded.
                return;
            }

            // affichage des lignes
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTotGamme");
            // A strict "greater than" comparison means the null date itself, or any earlier value,
            // counts as "no constraint" and hides the line.
            l_DtTest = p_oTache.GetDateContrainte(eTypeContrainte.DEBUT_AU_PLUS_TOT_GAMME);
            if (System.DateTime.Compare(l_DtTest, s_dteDateNulle) > 0)
            {
                l_objDateLine.Date = l_DtTest;
                l_objDateLine.Visible = true;
                // Recorded for the duplicate check in the task earliest-start block.
                l_FlagAffGam = true;
            }
            else { l_objDateLine.Visible = false; }

            // affichage des lignes
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTardGamme");
            l_DtTest = p_oTache.GetDateContrainte(eTypeContrainte.FIN_AU_PLUS_TARD_GAMME);
            if (System.DateTime.Compare(l_DtTest, s_dteDateNulle) > 0)
            {
                l_objDateLine.Date = l_DtTest;
                l_objDateLine.Visible = true;
                l_FlagAffGamFin = true;
            }
            else { l_objDateLine.Visible = false; }

            // affichage des lignes
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTot");
            // Task-level earliest start; it can coincide with the routing-level value drawn above.
            l_DtTest = p_oTache.GetDateContrainte(eTypeContrainte.DebutAuPlusTot);

            if (System.DateTime.Compare(l_DtTest, s_dteDateNulle) > 0)
            {
                // The line is drawn when no routing line was shown, or when the task date differs
                // from Date_Debut_Plus_Tot_Gamme. Example: routing and task earliest start both on
                // the same day D, so l_FlagAffGam is true and Compare returns 0, and this line is
                // hidden; with the task on D+1, Compare is nonzero and both lines are drawn.
                if ((l_FlagAffGam == false) || (System.DateTime.Compare(l_DtTest, p_oTache.Date_Debut_Plus_Tot_Gamme) != 0))
                {
                    l_objDateLine.Date = l_DtTest;
                    l_objDateLine.Visible = true;
                }
                else { l_objDateLine.Visible = false; }
            }
            else { l_objDateLine.Visible = false; }

            // affichage des lignes
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTard");
            // Task-level latest end, handled like the earliest start above.
            l_DtTest = p_oTache.GetDateContrainte(eTypeContrainte.FIN_AU_PLUS_TARD);
            if (System.DateTime.Compare(l_DtTest, s_dteDateNulle) > 0)
            {
                // Mirrors the start case: hidden only when the routing latest-end line is shown
                // and Date_Fin_Plus_Tard_Gamme equals this date.
                if ((l_FlagAffGamFin == false) || (System.DateTime.Compare(l_DtTest, p_oTache.Date_Fin_Plus_Tard_Gamme) != 0))
                {
                    l_objDateLine.Date = l_DtTest;
                    l_objDateLine.Visible = true;
                }
                else { l_objDateLine.Visible = false; }
            }
            else { l_objDateLine.Visible = false; }

            // affichage des lignes
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneDebutRealiser");
            // All three conditions must hold: Commencer is true, Date_Debut_Declaree is not the
            // null date, and it differs from Date_Debut_Tache. A start declared exactly at the
            // planned start therefore draws no extra line.
            if ((p_oTache.Commencer == true) && !(System.DateTime.Compare(p_oTache.Date_Debut_Declaree, s_dteDateNulle) == 0) && !(System.DateTime.Compare(p_oTache.Date_Debut_Declaree, p_oTache.Date_Debut_Tache) == 0))
            {
                l_objDateLine.Visible = true;
                l_objDateLine.Date = p_oTache.Date_Debut_Declaree;
            }
            else { l_objDateLine.Visible = false; }

            // affichage des lignes
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneFinRealiser");
            // Same three-part test for the end: Terminer set, Date_Fin_Declaree set, and different
            // from Date_Fin_Tache.
            if ((p_oTache.Terminer == true) && !(System.DateTime.Compare(p_oTache.Date_Fin_Declaree, s_dteDateNulle) == 0) && !(System.DateTime.Compare(p_oTache.Date_Fin_Declaree, p_oTache.Date_Fin_Tache) == 0))
            {
                l_objDateLine.Visible = true;
                l_objDateLine.Date = p_oTache.Date_Fin_Declaree;
            }
            else { l_objDateLine.Visible = false; }
        }
        /// <summary>
        /// Hides the routing-level and actual lines, then places the task-level start and end lines
        /// at the two dates given by the caller. Each of the two is shown only when its date is
        /// strictly later than s_dteDateNulle, so passing the null date hides that line.
        /// </summary>
        private void Xgantt_AfficherDatesLimites_MultiSelection(DateTime p_dteDebut, DateTime p_dteFin)
        {
            VcDateLine l_objDateLine;
            DateTime l_DtTest;

            // effacer toutes les lignes
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTotGamme");
            l_objDateLine.Visible = false;
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTardGamme");
            l_objDateLine.Visible = false;
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneDebutRealiser");
            l_objDateLine.Visible = false;
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneFinRealiser");
            l_objDateLine.Visible = false;

            // affichage des lignes
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTot");
            // No task data is read here; the line follows p_dteDebut alone.
            l_DtTest = p_dteDebut;
            if (System.DateTime.Compare(l_DtTest, s_dteDateNulle) > 0)
            {
                l_objDateLine.Date = l_DtTest;
                l_objDateLine.Visible = true;
            }
            else { l_objDateLine.Visible = false; }

            // affichage des lignes
            l_objDateLine = _obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTard");
            // Same rule for the end line with p_dteFin.
            l_DtTest = p_dteFin;
            if (System.DateTime.Compare(l_DtTest, s_dteDateNulle) > 0)
            {
                l_objDateLine.Date = l_DtTest;
                l_objDateLine.Visible = true;
            }
            else { l_objDateLine.Visible = false; }
        }
        /// <summary>
        /// Sets the caption of eleven named date lines, including DateLine and the four
        /// LigneLimite* lines that the methods above never show or hide. Each caption is fetched
        /// from _oBag.Local.GetText with the resource ID, a text key and a French text, then cloned
        /// and converted to a string. Every named line is looked up and its Text is assigned
        /// directly.
        /// </summary>
        protected void f_Localiser_Date_Lines_Xgantt()
        {
            _obj_gantt.DateLineCollection.DateLineByName("DateLine").Text = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2898", "Date et heure courante").Clone());
            _obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTotGamme").Text = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2894", "Date de début au plus tôt de la gamme").Clone());
            _obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTardGamme").Text = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2895", "Date de fin au plus tard de la gamme").Clone());
            _obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTot").Text = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2896", "Date de début au plus tôt de la tâche").Clone());
            _obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTard").Text = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2897", "Date de fin au plus tard de la tâche").Clone());
            _obj_gantt.DateLineCollection.DateLineByName("LigneLimitePlanif").Text = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3554", "Date de début de l'aide à la planification").Clone());
            _obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinPlanif").Text = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3555", "Date de fin de l'aide à la planification").Clone());
            _obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Text = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2924", "Date de début de l'ordonnancement").Clone());
            _obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo").Text = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2925", "Date de fin de l'ordonnancement").Clone());
            _obj_gantt.DateLineCollection.DateLineByName("LigneDebutRealiser").Text = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3498", "Date de début réelle de la tâche").Clone());
            _obj_gantt.DateLineCollection.DateLineByName("LigneFinRealiser").Text = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3950", "Date de fin réelle de la tâche").Clone());
        }
        /// <summary>
        /// Hides every link listed in _tabLinkVisibles and then empties the list. Links whose type
        /// field equals 1 have it reset to 0 and are collected, and Update is called on each of
        /// them only after the loop. IDs whose link can no longer be fetched or is not valid are
        /// dropped along the way. Any other exception shows an error message box.
        /// </summary>
        protected void Liens_Masquer_Tout()
        {
            VcLink l_oLink;                                                 // Un lien actuellement visible (objet)
            List<VcLink> l_oTabLinksToUpdate = new List<VcLink>(); // Liste de liens à mettre à jour ensuite
            int i;
            // In a checked block integer arithmetic throws on overflow instead of wrapping.
            checked
            {
                // Masquer les liens actuellement visibles

                try
                {
                    // The loop runs from the last index down to 0, so RemoveAt(i) only shifts
                    // entries already visited and no ID is skipped.
                    int loopTo = this._tabLinkVisibles.Count - 1;
                    for (i = loopTo; i >= 0; i += -1)
                    {
                        l_oLink = null;
                        try
                        {
                            string l_idLink = this._tabLinkVisibles[i];
                            // A lookup that throws means the link is gone; the catch below drops
                            // its ID and moves on.
                            l_oLink = this._obj_gantt.GetLinkByID(l_idLink);
                        }
                        catch (Exception ex)
                        {
                            // The VB project-error calls around the catch record and then clear
                            // the exception for the VB runtime.
                            ProjectData.SetProjectError(ex);
                            // si le lien n'existe plus, virer l'identifiant de la collection
                            this._tabLinkVisibles.RemoveAt(i);
                            ProjectData.ClearProjectError();
                            continue;
                        }

                        // Lien_Valide takes the link by reference and its result is converted to a
                        // Boolean; a false result drops the ID, like the failed lookup above.
                        if (Conversions.ToBoolean(this.Lien_Valide(ref l_oLink)))
                        {
                            // The VB object comparison treats a numeric string and a number alike,
                            // so the string "1" written by f_Affiche_Lien_Directs matches 1 here.
                            // A link visited twice finds 0 the second time and is not queued
                            // again.
                            if (Operators.ConditionalCompareObjectEqual(l_oLink.get_DataField(c_LNK_TYPE), 1, true))
                            {
                                // 0 is the "hidden" value; the field is only written here and is
                                // not yet pushed to the chart.
                                l_oLink.set_DataField(c_LNK_TYPE, 0);
                                l_oTabLinksToUpdate.Add(l_oLink);
                                // Update trop lourd, faire à la fin et en bulk
                            }
                        }
                        else
                        {
                            // si le lien n'existe plus, virer l'identifiant de la collection
                            this._tabLinkVisibles.RemoveAt(i);
                        }
                    }
                    // Update en bulk. avant la première boucle : ralentit énormément !
                    foreach (VcLink link in l_oTabLinksToUpdate)
                        link.Update();
                    // Reached after the bulk updates, so the list is emptied even for IDs whose
                    // link did not have type 1.
                    this._tabLinkVisibles.Clear();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    // A failure anywhere in the loop or the updates ends up in this message box
                    // and does not propagate.
                    MessageBox.Show((IWin32Window)this, "Internal error : Fatal error while updating Links (Liens_Masquer_Tout)", "DirectPlanning 4");
                    ProjectData.ClearProjectError();
                }
                // The local list holds only the links queued during this call.
                l_oTabLinksToUpdate.Clear();
            }
        }
        /// <summary>
        /// For the task p_lngIdTache, walks its successors and predecessors in the routing and
        /// marks each connecting link visible. The link ID is built as "source-target-1-1", for
        /// example task 12 with successor 15 gives "12-15-1-1". A missing record is created with
        /// Chargement_Ajouter_1_Lien only when both tasks have a node in the Gantt; otherwise that
        /// neighbour is skipped. Each link gets its state in c_LNK_TEXT and "1" in c_LNK_TYPE, is
        /// updated, and its ID is appended to _tabLinkVisibles.
        /// </summary>
        private void f_Affiche_Lien_Directs(long p_lngIdTache, ref List<sNoeudReel> p_Gamme, short p_intEtatGamme)
        {
            /****************************************************************************************
                 Routine de mise à jour des liens
                 Soit une gamme
                 - ne pas toucher aux liens déjà visibles
                 - balayer la gamme, si la tâche a un suivant avec lien non visible, afficher ce lien
            ****************************************************************************************/
            VcDataRecord lnkUpd;
            // Existing link records are looked up by ID in the "Relations" data table of Gantt.
            VcDataRecordCollection obj_records = Gantt.DataTableCollection.DataTableByName("Relations").DataRecordCollection;
            string l_idLiaison;                              // Id lien
            claAppGestionTache l_oTache = null;                  // Instance tache sélectionnée
            sNoeudReel l_oNoeudCourant = null;                   // Noeud courant
            sNoeudReel l_oSuivantNoeud;                          // Noeud suivant
            int I1, i;

            // A negative ID means no task, and nothing is done.
            if (p_lngIdTache < 0L)
            {
                return;
            }

            // récupérer la gamme
            if (p_Gamme is null)
                if (claAppGestionTache.Factory(ref _oPlanning, p_lngIdTache, ref l_oTache, true))
                {
                    // With no routing passed in, the task is loaded and its real routing computed;
                    // because p_Gamme is by reference, the caller's variable receives GammeReel.
                    l_oTache.Recherche_Gamme_Reelle();
                    p_Gamme = l_oTache.GammeReel;
                }

            // retrouver la tache
            I1 = p_Gamme.Count - 1;
            // Linear search for the routing node whose identifier matches the task.
            for (i = 0; i <= I1; i++)
            {
                if (p_Gamme[i].lngIdentifiant == p_lngIdTache)
                {
                    l_oNoeudCourant = p_Gamme[i];
                    break;
                }
            }

            // sortir si la tâche n'existe pas
            if (l_oNoeudCourant is null)
            {
                // A task absent from the routing draws no links.
                return;
            }

            // pour chaque successeur
            foreach (sNoeudReel l_oNoeudCourant_loopVariable in l_oNoeudCourant.Sortant)
            {
                l_oSuivantNoeud = l_oNoeudCourant_loopVariable;

                // The current node is the source and the successor the target.
                l_idLiaison = Conversions.ToString(l_oNoeudCourant.lngIdentifiant) + "-" + Conversions.ToString(l_oSuivantNoeud.lngIdentifiant) + "-1-1";

                // si le lien existe
                lnkUpd = obj_records.DataRecordByID(l_idLiaison);
                // No record means the link is not loaded yet; it is created below only when both
                // end nodes are displayed.
                if (lnkUpd is null)
                {
                    // si lien entre deux tâches non affichées, ne pas en tenir compte
                    if (Gantt.GetNodeByID(l_oNoeudCourant.lngIdentifiant) is null || Gantt.GetNodeByID(l_oSuivantNoeud.lngIdentifiant) is null)
                    {
                        continue;
                    }

                    // tache source et destinataire visibles, créer le lien (faux)
                    lnkUpd = Chargement_Ajouter_1_Lien(checked((int)l_oNoeudCourant.lngIdentifiant), checked((int)l_oSuivantNoeud.lngIdentifiant), 1, Conversions.ToDouble(l_oNoeudCourant.Durees[l_oSuivantNoeud.lngIdentifiant]));
                }

                // The state starts as p_intEtatGamme; when it is above 0 it is raised to 3 if the
                // source task is finished or to 2 if only started, with finished taking
                // precedence. Example: p_intEtatGamme 1 and a source with Commencer true and
                // Terminer false gives 2.
                lnkUpd.set_DataField(c_LNK_TEXT, p_intEtatGamme);
                if (p_intEtatGamme > 0)
                {
                    if (l_oNoeudCourant.Terminer)
                        lnkUpd.set_DataField(c_LNK_TEXT, 3);
                    else if (l_oNoeudCourant.Commencer)
                        lnkUpd.set_DataField(c_LNK_TEXT, 2);
                }

                // "1" marks the link visible; Liens_Masquer_Tout looks for this value when it
                // hides links.
                lnkUpd.set_DataField(c_LNK_TYPE, "1");
                lnkUpd.Update();
                // When this method runs for several nodes of one routing, a link between two of
                // them is reached from both ends and its ID can appear twice in the list.
                this._tabLinkVisibles.Add(l_idLiaison);
            }

            // pour chaque précédent
            foreach (sNoeudReel l_oNoeudCourant_loopVariable in l_oNoeudCourant.Entrant)
            {
                // The predecessor is the source here, so the ID keeps the "source-target" order
                // used in the successor loop.
                l_oSuivantNoeud = l_oNoeudCourant_loopVariable;
                l_idLiaison = Conversions.ToString(l_oSuivantNoeud.lngIdentifiant) + "-" + Conversions.ToString(l_oNoeudCourant.lngIdentifiant) + "-1-1";

                // si le lien existe
                lnkUpd = obj_records.DataRecordByID(l_idLiaison);
                if (lnkUpd is null)
                {
                    // si lien entre deux tâches non affichées, ne pas en tenir compte
                    if (Gantt.GetNodeByID(l_oNoeudCourant.lngIdentifiant) is null || Gantt.GetNodeByID(l_oSuivantNoeud.lngIdentifiant) is null)
                    {
                        continue;
                    }

                    // tache source et destinataire visibles, créer le lien (faux)
                    lnkUpd = Chargement_Ajouter_1_Lien(checked((int)l_oSuivantNoeud.lngIdentifiant), checked((int)l_oNoeudCourant.lngIdentifiant), 1, Conversions.ToDouble(l_oSuivantNoeud.Durees[l_oNoeudCourant.lngIdentifiant]));
                }

                // The state follows l_oSuivantNoeud, the predecessor and so the link's source,
                // which is the same rule as in the successor loop.
                lnkUpd.set_DataField(c_LNK_TEXT, p_intEtatGamme);
                if (p_intEtatGamme > 0)
                {
                    if (l_oSuivantNoeud.Terminer)
                        lnkUpd.set_DataField(c_LNK_TEXT, 3);
                    else if (l_oSuivantNoeud.Commencer)
                        lnkUpd.set_DataField(c_LNK_TEXT, 2);
                }

                lnkUpd.set_DataField(c_LNK_TYPE, "1");
                lnkUpd.Update();
                _tabLinkVisibles.Add(l_idLiaison);
            }
        }
        /// <summary>
        /// Clears the visible links, then shows those connected to the task of p_node. It returns
        /// early for a Service planning, a null node or a chart without links. With
        /// FLAG_ACTIVE_COLORATION_LIEN set, the state passed on is 1 when any routing node is
        /// started or finished, otherwise 0. When AffichageLiensDirects is false, the links of
        /// every other node in the routing are shown too, so the whole routing appears.
        /// </summary>
        protected void Liens_Afficher_Connexes_Tache(VcNode p_node)
        {
            List<sNoeudReel> l_Gamme;                                // Gamme réelle
            claAppGestionTache l_objTache = null;                    // Instance tache sélectionnée
            int l_intTypeLiaison = 0;                      // Afficher les liens des tâches commencés en rouge, et terminé en violet

            // purger les liens actuellement visibles
            Liens_Masquer_Tout();

            // sortir direct en mode magasin virtuel, pas de liens en Magasin Virtuel
            if (_oPlanning.Type_Planning == eTypePlanning.Service)
            {
                // Links were already hidden above, so each early return leaves none shown.
                return; // Done
            }

            // Rien sélectionné, on sort de la fonction
            if (p_node is null)
            {
                return; // Done
            }

            // si aucun lien, sortir 
            if (_obj_gantt.LinkCollection.Count == 0)
            {
                return; // Done
            }

            // Any exception from loading the task or drawing links ends in the message box below.
            try
            {
                // récupérer la gamme réelle
                if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(p_node.ID), ref l_objTache, true))
                {
                    // The real routing is recomputed on every call here, unlike the
                    // multi-selection version, which computes it only when GammeReel is null.
                    l_objTache.Recherche_Gamme_Reelle();
                    l_Gamme = l_objTache.GammeReel;

                    // si option sélectionnée, recherche si la tâche a commencé ou terminé
                    if (FormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_COLORATION_LIEN)
                    {
                        foreach (sNoeudReel l_n in l_Gamme)
                        {
                            if (l_n.Commencer || l_n.Terminer)
                            {
                                // One started or finished node anywhere in the routing is enough;
                                // the loop stops at the first one.
                                l_intTypeLiaison = 1;
                                break;
                            }
                        }
                    }
                    else
                    {
                        l_intTypeLiaison = 0;
                    }

                    // afficher les liens
                    f_Affiche_Lien_Directs(l_objTache.Identifiant, ref l_Gamme, checked((short)l_intTypeLiaison));

                    // si pas d'affichage des liens, trouver les noeuds gamme
                    if (!FormStatus.AffichageLiensDirects)
                        foreach (sNoeudReel l_n in l_Gamme)
                            if (l_n.lngIdentifiant != l_objTache.Identifiant)
                                f_Affiche_Lien_Directs(l_n.lngIdentifiant, ref l_Gamme, checked((short)l_intTypeLiaison));
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                // The error is reported but not rethrown, so the links drawn before the failure
                // stay visible.
                System.Windows.Forms.MessageBox.Show(this, "Internal error : Fatal error while updating Links(Liens_Afficher_Connexes_Tache)", "DirectPlanning 4");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Does for each task ID in the selection what Liens_Afficher_Connexes_Tache does for one
        /// node, after a single call to Liens_Masquer_Tout. All the drawn links accumulate in
        /// _tabLinkVisibles. The list is passed by reference but only read.
        /// </summary>
        protected void Liens_Afficher_Connexes_Taches(ref List<long> p_lstTachesSelection)
        {
            List<sNoeudReel> l_Gamme;                                // Gamme réelle
            claAppGestionTache l_objTache = null;                    // Instance tache sélectionnée
            int l_intTypeLiaison = 0;                      // Afficher les liens des tâches commencés en rouge, et terminé en violet

            // purger les liens actuellement visibles
            Liens_Masquer_Tout();

            // sortir direct en mode magasin virtuel, pas de liens en Magasin Virtuel
            if (_oPlanning.Type_Planning == eTypePlanning.Service)
            {
                return; // Done
            }

            // Rien sélectionné, on sort de la fonction
            if (p_lstTachesSelection is null || p_lstTachesSelection.Count == 0)
            {
                // A null or empty selection returns with all links hidden.
                return; // Done
            }

            // si aucun lien, sortir 
            if (_obj_gantt.LinkCollection.Count == 0)
            {
                return; // Done
            }

            // recherche liens associés
            // --------------------------------------------------------------------------------------

            try
            {
                // pour chaque tache de la sélection
                foreach (var l_id in p_lstTachesSelection)
                {
                    // récupérer ses infos
                    l_intTypeLiaison = 0;
                    // The state is reset for each task above, so one task's coloration does not
                    // carry over to the next; a task that Factory cannot load is skipped.
                    if (claAppGestionTache.Factory(ref _oPlanning, l_id, ref l_objTache, true))
                    {
                        // charger la gamme
                        if (l_objTache.GammeReel is null)
                            l_objTache.Recherche_Gamme_Reelle();
                        // An existing GammeReel is reused; the routing is computed only when it is
                        // still null.
                        l_Gamme = l_objTache.GammeReel;

                        // faut il retrouver les états commencer/terminer pour la coloration du lien ?
                        if (FormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_COLORATION_LIEN)
                        {
                            foreach (sNoeudReel l_n in l_Gamme)
                            {
                                if (l_n.Commencer || l_n.Terminer)
                                {
                                    // Same coloration rule as the single-task version, applied per
                                    // selected task.
                                    l_intTypeLiaison = 1;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            l_intTypeLiaison = 0;
                        }

                        // afficher les liens lié à la sélection
                        f_Affiche_Lien_Directs(l_objTache.Identifiant, ref l_Gamme, checked((short)l_intTypeLiaison));

                        // si pas d'affichage des liens, trouver les noeuds gamme
                        if (!FormStatus.AffichageLiensDirects)
                            foreach (sNoeudReel l_n in l_Gamme)
                                if (l_n.lngIdentifiant != l_objTache.Identifiant)
                                    f_Affiche_Lien_Directs(l_n.lngIdentifiant, ref l_Gamme, checked((short)l_intTypeLiaison));
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                // The message names the single-task method, so both methods report failures with
                // the same text.
                System.Windows.Forms.MessageBox.Show(this, "Internal error : Fatal error while updating Links(Liens_Afficher_Connexes_Tache)", "DirectPlanning 4");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Allows a move in two cases, both with a RESSOURCE projection compared without case: the
        /// grouping is GROUPE_RESSOURCE with the same NumDonnee as the projection, or the old and
        /// new nodes have equal values in the c_NODE_KEY field. Any other combination returns
        /// false. The by-reference nodes are only read.
        /// </summary>
        protected bool Deplacement_Autoriser_Changement_Projection(ref VcNode p_ancienNode, ref VcNode p_nouveauNode)
        {

            // --- Déplacement sur même projection OK
            if (Operators.CompareString(_oFormStatus.AffichageActif.ZoneProjection.TypeDonnee, "RESSOURCE", true) == 0 && Operators.CompareString(_oFormStatus.AffichageActif.ZoneGroupement.TypeDonnee, "GROUPE_RESSOURCE", true) == 0 && _oFormStatus.AffichageActif.ZoneProjection.NumDonnee == _oFormStatus.AffichageActif.ZoneGroupement.NumDonnee)
            {
                // Projection and grouping point at the same data number, so the move stays within
                // one projection.
                return true; // Done
            }

            // --- Déplacement sur même ressource & projection ressource
            if (Operators.CompareString(_oFormStatus.AffichageActif.ZoneProjection.TypeDonnee, "RESSOURCE", true) == 0 && Operators.ConditionalCompareObjectEqual(p_ancienNode.get_DataField(c_NODE_KEY), p_nouveauNode.get_DataField(c_NODE_KEY), true))
            {
                // Both nodes carry the same key, so the move stays on the same resource.
                return true; // Done
            }

            // dans les autres, non
            return false;
        }
        // détecter si changement de groupe ressource
        protected bool Deplacement_Detecter_Changement_Groupe_Ressource(string p_ancienCode, string p_nouveauCode)
        {
            // Returns true only when both codes resolve to resource records and their
            // COD_GROUPE_RESSOURCE values differ ignoring case; an unknown code on either side
            // returns false.
            dsRessource0.RESSOURCERow l_rsAncien;             // Ligne en cours avant le drag and drop
            dsRessource0.RESSOURCERow l_rsNouveau;            // Ligne en cours après le drag and drop

            // récuperer les ressources
            l_rsAncien = claAppGestionRessource.getRecord(ref _oPlanning, p_ancienCode);
            l_rsNouveau = claAppGestionRessource.getRecord(ref _oPlanning, p_nouveauCode);

            // Comparer les groupes de ces ressources
            if (l_rsAncien != null && l_rsNouveau != null)
            {
                if (Operators.CompareString(l_rsAncien.COD_GROUPE_RESSOURCE, l_rsNouveau.COD_GROUPE_RESSOURCE, true) != 0)// boolCaseInsensitive
                {
                    return true; // Done
                }
            }
            return false;
        }
        // détecter si la ressource est compatible avec la tâche
        protected bool Deplacement_Detecter_Changement_Ressource_Compatible(int p_idTache, string p_codRessource)
        {
            // Looks up the task row by ID and the resource row by code, then leaves the decision
            // to IndusTache_isRessourceCompatible.
            dsTache1.TACHERow l_rwTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_idTache);
            dsRessource0.RESSOURCERow l_rwRessource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_codRessource);
            return _oPlanning.IndusTache_isRessourceCompatible(ref l_rwTache, ref l_rwRessource);
        }
        // mettre à jour la tache en fonction de la projection ressource
        protected void Deplacement_Maj_Tache_par_Projection_Ressource(dsTache1.TACHERow p_RowTache, string p_CodeProjection)
        {
            // Rewrites the task row for the resource named by p_CodeProjection: the planning flag,
            // resource and group codes, calendar and, for tasks not marked "to plan", the planned
            // task and setup durations.
            dsRessource0.RESSOURCERow l_RowRessource;     // Ressource courante importée du gantt

            // The resource code is read before it is overwritten below; it is needed later as the
            // old resource for the duration recalculation.
            string l_codRessource = p_RowTache.COD_RESSOURCE;
            dsRessource0.RESSOURCERow l_RowDestination;

            // ---------------------------------
            // RAZ-REMISE EN RESSOURCE datasource
            // ---------------------------------

            // initialiser flag à planifier
            if (p_CodeProjection.EndsWith(" [*]"))
            {
                // A projection code ending in " [*]" marks the task as still to be planned.
                p_RowTache.FLAG_TACHE_A_PLANIFIER = true;
            }
            else
            {
                p_RowTache.FLAG_TACHE_A_PLANIFIER = false;
            }

            // mettre le code & groupe de la ressource destination à jour
            l_RowRessource = claAppGestionRessource.getRecord(ref _oPlanning, p_CodeProjection);

            // An unknown code throws claException with the projection prefix and code, and no
            // calendar or duration is changed.
            if (l_RowRessource != null)
            {
                p_RowTache.COD_RESSOURCE = l_RowRessource.COD_RESSOURCE;
                p_RowTache.COD_GROUPE_RESSOURCE = l_RowRessource.COD_GROUPE_RESSOURCE;
            }
            else
            {
                throw new claException("Internal Error - Ressource non trouvée, prefixe=" + _oFormStatus.AffichageActif.ZoneProjection.Prefixe + " code=" + p_CodeProjection, " Xgantt_Update_Tache_By_Projection_Ressource");
            }

            // trouver le planning de la ressource destination si pas à planifier
            if (p_RowTache.FLAG_TACHE_A_PLANIFIER)
            {
                // Tasks to be planned get "BaseCalendar", and their durations are left as they
                // are.
                p_RowTache.SUP_COD_CALENDRIER = "BaseCalendar"; // calendrier de base standard
            }
            else
            {
                // cod du calendrier
                p_RowTache.SUP_COD_CALENDRIER = l_RowRessource.COD_CALENDRIER; // maj planning ressource

                // recalculer durée tache moyenne
                l_RowDestination = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(l_codRessource);
                // l_RowDestination holds the old resource found from l_codRessource, and
                // l_RowRessource the new one; both are passed with the task to compute the planned
                // duration and then the setup duration.
                p_RowTache.DUREE_TACHE_PLANIFIEE = _oPlanning.IndusTache_CalculerDuree(ref p_RowTache, ref l_RowDestination, ref l_RowRessource);
                p_RowTache.DUREE_REGLAGE_PLANIFIEE = _oPlanning.IndusTache_getDureeReglage(ref p_RowTache, ref l_RowDestination, ref l_RowRessource);
            }
        }
        /// <summary>
        /// Builds a DataTable filter expression for tasks. The group and resource codes of the
        /// active display mode become two IN clauses joined with OR. Clauses for the "to plan"
        /// exclusion and for each temporal bound are then appended with AND. Example: one group row
        /// G1 and resource rows R1 and R2 give "(&lt;group column&gt; IN (G1) OR &lt;resource
        /// column&gt; IN (R1,R2))", each code as prepared by SqlTools.PrepareString. No rows and no
        /// options give an empty string.
        /// </summary>
        private string f_Filtrage_Mode_Affichage()
        {
            // Filtre pour gantt
            dsModeAffichageRessource0 dsModeAffichage = _oPlanning.dsModeAffichageRessource;
            string sFiltre;
            string sCodGroupeRessource = "";
            string sCodRessource = "";
            // Selects the current rows of the display mode whose ID matches the active record's
            // ID_MODE_AFFICHAGE.
            DataRow[] rws = dsModeAffichage.MODE_AFFICHAGE_RESSOURCE.Select(dsModeAffichage.MODE_AFFICHAGE_RESSOURCE.ID_MODE_AFFICHAGEColumn.ColumnName + " = " + Conversions.ToString(_oFormStatus.AffichageActif.Enregistrement.ID_MODE_AFFICHAGE), "", DataViewRowState.CurrentRows);
            checked
            {
                for (int i = 0; i < rws.Length; i++)
                {
                    // TYPE_GROUPE_OU_RESSOURCE 1 means a group code; any other value is treated as
                    // a resource code.
                    dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow rw = (dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow)rws[i];
                    // groupe
                    if (rw.TYPE_GROUPE_OU_RESSOURCE == 1)
                    {
                        sCodGroupeRessource = sCodGroupeRessource + SqlTools.PrepareString(rw.COD_GROUPE_OU_RESSOURCE, true) + ",";
                    }
                    else
                    {
                        sCodRessource = sCodRessource + SqlTools.PrepareString(rw.COD_GROUPE_OU_RESSOURCE, true) + ",";
                    }
                }

                // récupération des groupes et ressources pour monsieur le filtre
                if (sCodGroupeRessource.Length > 0)
                {
                    // Drops the trailing comma left by the loop; the lower- then upper-case calls
                    // on " IN (" give back " IN (".
                    sCodGroupeRessource = sCodGroupeRessource.Substring(0, sCodGroupeRessource.Length - 1);
                    // groupes
                    sCodGroupeRessource = _oPlanning.dsTache.TACHE.COD_GROUPE_RESSOURCEColumn.ColumnName + " IN (".ToLowerInvariant().ToUpperInvariant() + sCodGroupeRessource + ")";
                }

                if (sCodRessource.Length > 0)
                {
                    // Same trimming and IN clause for resource codes.
                    sCodRessource = sCodRessource.Substring(0, sCodRessource.Length - 1);
                    // ressources
                    sCodRessource = _oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + " IN (".ToLowerInvariant().ToUpperInvariant() + sCodRessource + ")";
                }

                // The parentheses keep the OR grouped when the AND clauses below are appended.
                if (sCodGroupeRessource.Length > 0 & sCodRessource.Length > 0)
                    sFiltre = "(" + sCodGroupeRessource + " OR " + sCodRessource + ")";
                else if (sCodGroupeRessource.Length > 0)
                    sFiltre = sCodGroupeRessource;
                else if (sCodRessource.Length > 0)
                    sFiltre = sCodRessource;
                else
                {
                    sFiltre = "";
                }

                // FORM statut des tâches non affichées
                if (this._oFormStatus.AffichageExclusionAPlanifier)
                {
                    // " AND " is added only when the filter is already non-empty, so the
                    // expression never starts with an operator.
                    if (!string.IsNullOrEmpty(sFiltre))
                        sFiltre += " AND ";

                    // Excludes tasks flagged as still to be planned.
                    sFiltre += "FLAG_TACHE_A_PLANIFIER = false";
                }

                // si filtre temporel
                if (!_oFormStatus.AffichageActif.Enregistrement.IsDATE_FILTRE_TEMPOREL_AVANTNull())
                {
                    if (!string.IsNullOrEmpty(sFiltre))
                        sFiltre += " AND ";

                    // Keeps tasks whose end is on or after the "before" bound.
                    sFiltre += _oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName +
                               " >= " + SqlTools.PrepareDateTime(_oFormStatus.AffichageActif.Enregistrement.DATE_FILTRE_TEMPOREL_AVANT);
                }

                if (!_oFormStatus.AffichageActif.Enregistrement.IsDATE_FILTRE_TEMPOREL_APRESNull())
                {
                    if (!string.IsNullOrEmpty(sFiltre))
                        sFiltre += " AND ";

                    // Keeps tasks whose start is on or before the "after" bound; with both bounds
                    // set, only tasks overlapping that window pass.
                    sFiltre += _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName +
                               " <= " + SqlTools.PrepareDateTime(_oFormStatus.AffichageActif.Enregistrement.DATE_FILTRE_TEMPOREL_APRES);
                }
            }

            // An empty string is returned when no group, resource or option applies.
            return sFiltre;
        }
    }
}
