/*
 * Builds the 65-slot object arrays that become rows of the gantt's "Maindata" table, and keeps the
 * "Groupes" and "Projections" tables that group those rows. Chargement_Ajouter_1_Node runs the
 * Node_Set* helpers in a fixed order over one array, stores it, then registers its group and
 * projection unless projections are already loaded. The helpers share one slot layout: 11–15 line
 * texts, 16 bar colour, 17–21 line colours, 22–23 alert label and colour, 24 lock flag, 26
 * progress, and 34–43 bar-shift or arrow colours. Highlight mode ("Evidence") recolours nodes: the
 * active one gets the current highlight colour, and the others get INACTIF in their coloured
 * slots. Adding a group or projection also records its row in w_tabGroupement or w_tabProjection,
 * keyed by code or by label depending on the active display's sort zone.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        #region Construction de noeud
        /// <summary>
        /// Greys out a record already in the gantt. Slot 16 always becomes INACTIF. Line colours
        /// 17–21 and slots 34–43 change only when they hold a real colour, so empty layers stay
        /// empty.
        /// </summary>
        public void Node_SetInactif(ref VcDataRecord p_recNode)
        {
            // INACTIF

            p_recNode.set_DataField(16, INACTIF);
            // Slots 17 to 21 hold the colours of the five text lines. With i from 0 to 4
            // inclusive, that covers 17+0 to 17+4.
            for (int i = 0; i <= 4; i++)
            {
                // A late-bound VB comparison with text-compare mode, so a value stored as a string
                // or a number is compared against the enum's value. Slots equal to ePasDeCouleur
                // keep that value.
                if (Operators.ConditionalCompareObjectNotEqual(p_recNode.get_DataField((short)(17 + i)), eCouleurs.ePasDeCouleur, true))
                        p_recNode.set_DataField((short)(17 + i), INACTIF);
            }

            // flag de shift des barres
            if (Operators.ConditionalCompareObjectNotEqual(p_recNode.get_DataField(34), 0, true))
                p_recNode.set_DataField(34, INACTIF);
            // Same rule as the previous slot: a value of 0 means nothing is drawn, so only
            // non-zero entries are switched to INACTIF.
            if (Operators.ConditionalCompareObjectNotEqual(p_recNode.get_DataField(35), 0, true))
                p_recNode.set_DataField(35, INACTIF);
            // Same rule: non-zero values become INACTIF.
            if (Operators.ConditionalCompareObjectNotEqual(p_recNode.get_DataField(36), 0, true))
                p_recNode.set_DataField(36, INACTIF);
            // Same rule: non-zero values become INACTIF.
            if (Operators.ConditionalCompareObjectNotEqual(p_recNode.get_DataField(37), 0, true))
                p_recNode.set_DataField(37, INACTIF);
            // Same rule: non-zero values become INACTIF.
            if (Operators.ConditionalCompareObjectNotEqual(p_recNode.get_DataField(38), 0, true))
                p_recNode.set_DataField(38, INACTIF);
            // Same rule: non-zero values become INACTIF.
            if (Operators.ConditionalCompareObjectNotEqual(p_recNode.get_DataField(39), 0, true))
                p_recNode.set_DataField(39, INACTIF);
            // Same rule: non-zero values become INACTIF.
            if (Operators.ConditionalCompareObjectNotEqual(p_recNode.get_DataField(40), 0, true))
                p_recNode.set_DataField(40, INACTIF);
            // Same rule: non-zero values become INACTIF.
            if (Operators.ConditionalCompareObjectNotEqual(p_recNode.get_DataField(41), 0, true))
                p_recNode.set_DataField(41, INACTIF);
            // Same rule: non-zero values become INACTIF.
            if (Operators.ConditionalCompareObjectNotEqual(p_recNode.get_DataField(42), 0, true))
                p_recNode.set_DataField(42, INACTIF);
            // Last of the ten slots from 34 to 43; same non-zero rule.
            if (Operators.ConditionalCompareObjectNotEqual(p_recNode.get_DataField(43), 0, true))
                p_recNode.set_DataField(43, INACTIF);
        }

        /// <summary>
        /// Refreshes the bar colour and the five text lines of a node array from the task's row.
        /// Unlike Node_SetAffichage, the bar colour is recomputed only when a highlight object
        /// exists and its status is not Afficher; otherwise the value already in slot 16 is kept.
        /// </summary>
        public void Node_SetLignesEtCouleurs(ref object[] p_tabNode, ref claAppGestionTache p_Tache)
        {
            // This initial array is replaced by the result of Chargement_Construire_Lignes_Node
            // further down.
            string[,] strLigne = new string[5, 2];

            // on couleur le corps de la barre avec la couleur de la tache
            string strCouleurBarre = Conversions.ToString(p_tabNode[16]);
            // Mode Evidence : on couleur le corps de la barre
            if (_frmMain.Evidence != null)
                if (_frmMain.Evidence.Statut != AppLayer.eStatutEvidence.Afficher)
                {
                    // The colour zone comes from the value currently selected in the main form's
                    // colour combo, so the result follows whatever the user has chosen there.
                    claZoneDonnee o_ZoneCouleur = new claZoneDonnee(_frmMain.rcbAffichage_Couleur.SelectedValue);
                    // The row is copied into a local because it is passed by ref and a property
                    // cannot be.
                    dsTache1.TACHERow oDR = p_Tache.Enregistrement;
                    // The colour is returned as a string and stored back into slot 16, overwriting
                    // the previous bar colour.
                    strCouleurBarre = fa_Tache_GetCouleur(ref oDR, o_ZoneCouleur);
                    p_tabNode[16] = strCouleurBarre;
                }
            // A second local copy of the row, again needed for the by-ref call.
            dsTache1.TACHERow oDR2 = p_Tache.Enregistrement;
            // Returns five rows of [text, colour]. Row i goes to text slot 11+i and colour slot
            // 17+i.
            strLigne = Chargement_Construire_Lignes_Node(ref oDR2);
            // Example: row 0 fills slots 11 and 17, and row 4 fills slots 15 and 21.
            for (int i = 0; i < 5; i++)
            {
                // Text of line i.
                p_tabNode[11 + i] = strLigne[i, 0];
                // Colour of line i.
                p_tabNode[17 + i] = strLigne[i, 1];
            }
        }

        /// <summary>
        /// Same work as Node_SetLignesEtCouleurs, but the bar colour is always recomputed from the
        /// selected colour zone, whatever the highlight state. Chargement_Ajouter_1_Node uses this
        /// version when a node is first built.
        /// </summary>
        public void Node_SetAffichage(ref object[] p_tabNode, ref claAppGestionTache p_Tache)
        {
            // Replaced by the result of Chargement_Construire_Lignes_Node below.
            string[,] strLigne = new string[5, 2];

            // on couleur le corps de la barre avec la couleur de la tache
            string strCouleurBarre = Conversions.ToString(p_tabNode[16]);

            // The colour zone is taken from the main form's colour combo selection.
            var o_ZoneCouleur = new claZoneDonnee(_frmMain.rcbAffichage_Couleur.SelectedValue);
            // A local copy so the row can be passed by ref.
            dsTache1.TACHERow oDR = p_Tache.Enregistrement;
            // The computed colour always replaces whatever slot 16 held.
            strCouleurBarre = fa_Tache_GetCouleur(ref oDR, o_ZoneCouleur);
            // Slot 16 holds the colour of the bar body.
            p_tabNode[16] = strCouleurBarre;
            // Another by-ref copy, used for building the lines.
            dsTache1.TACHERow oDR2 = p_Tache.Enregistrement;
            // Five rows of [text, colour], copied into slots 11–15 and 17–21.
            strLigne = Chargement_Construire_Lignes_Node(ref oDR2);
            // Line i fills text slot 11+i and colour slot 17+i.
            for (int i = 0; i < 5; i++)
            {
                // Line text.
                p_tabNode[11 + i] = strLigne[i, 0];
                // Line colour.
                p_tabNode[17 + i] = strLigne[i, 1];
            }
        }

        /// <summary>
        /// Writes the task's state flags into the node array as plain integers. Boxed booleans are
        /// not stored in these slots.
        /// </summary>
        public void Node_SetEtatTache(ref object[] p_tabNode, ref claAppGestionTache p_Tache)
        {
            // Slot 24 holds 1 for a locked task and 0 otherwise.
            if (p_Tache.Verrouiller)
            {
                // Locked.
                p_tabNode[24] = 1;
            }
            else
            {
                // Not locked.
                p_tabNode[24] = 0;
            }
            // A finished task shows 100 in slot 26 whatever its stored progress. For example, a
            // finished task with Etat_Avancement 60 still shows 100.
            if (p_Tache.Terminer)
            {
                // Finished tasks are forced to full progress.
                p_tabNode[26] = 100;
            }
            else
            {
                // Otherwise the task's own progress value is used.
                p_tabNode[26] = p_Tache.Etat_Avancement;
            }
            // Started flag: 1 when started, 0 otherwise. IIf evaluates both branches and returns
            // an object.
            p_tabNode[55] = Interaction.IIf(p_Tache.Commencer, 1, 0);
            // Finished flag: 1 when finished, 0 otherwise.
            p_tabNode[56] = Interaction.IIf(p_Tache.Terminer, 1, 0);
        }
        #endregion Construction de noeud
        /// <summary>
        /// Fills slot 22 (alert label) and slot 23 (alert colour) from the task's alert collection.
        /// With no alert, the label is empty and the colour is -1. With several, the priority
        /// alert's label gets a "(+n)" suffix counting the others.
        /// </summary>
        public void Node_SetAlerte(ref object[] p_tabNode, ref claAppGestionTache p_Tache)
        {
            // Stays empty when the task has no alerts.
            string strCodeLib = "";
            // -1 is the colour written when there is no alert. GetLibAlerte_Tache overwrites it
            // through its ref parameter.
            int intCouleur = -1;
            // When the collection marks the alert as forced, its label and colour are written
            // as-is and the count-based rules below are skipped.
            bool blnAlerteForcee = false;
            // Number of alerts, possibly reduced below so that several user alerts count as one.
            int intNbSignalements = default;
            // Defaults to visible, so a finished task with no alert collection is never blanked.
            bool blnAffAlerteSurLigneTerminee = true;

            // The collection is built per task identifier from the shared bag and planning
            // objects.
            claAppGestionTacheAlertesCollection o_Alertes = claAppGestionTacheAlertesCollection.Factory(ref _oBag, ref _oPlanning, (int)p_Tache.Identifiant);
            
            // The collection is read only when it is non-null and holds at least one alert.
            if (o_Alertes is object && o_Alertes.get_Count(false) > 0)
            {
                // The count is taken with the same argument (false) as in the test above.
                intNbSignalements = o_Alertes.get_Count(false);
                // When no priority alert has been computed yet, getAlertePrioritaire is called
                // first, so the priority id and reference used next are filled in.
                if (o_Alertes.Alerte_Prioritaire == eNumero_Alerte.Invalide)
                    o_Alertes.getAlertePrioritaire();
                // Passed by ref only because the signature requires it; its value is not read
                // afterwards.
                claAppGestionTache r = null;
                // Returns the label of the priority alert and sets intCouleur to its colour.
                strCodeLib = o_Alertes.GetLibAlerte_Tache((int)o_Alertes.Alerte_Prioritaire, o_Alertes.Id_Reference_Prioritaire, ref intCouleur, true, (int)p_Tache.Identifiant, ref r);

                // Read only after a priority alert has been chosen.
                blnAlerteForcee = o_Alertes.Alerte_Forcee;
                // When false, a finished task with alerts gets its alert colour replaced by white
                // further down.
                blnAffAlerteSurLigneTerminee = o_Alertes.AlerteVisibleTacheTerminee;

                // When the priority alert is a user comment and there are several user alerts,
                // they are reported as a single entry.
                if (o_Alertes.Alerte_Prioritaire == eNumero_Alerte.A151_SaisieCommentaire)          // Libellé spécial pour les alertes utilisateur
                    if (o_Alertes.NbAlertesUtilisateur > 1)
                    {
                        // Localized "%1 alertes utilisateur" text, with %1 replaced by the number
                        // of user alerts.
                        strCodeLib = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3497", "%1 alertes utilisateur", new string[] { Conversions.ToString(o_Alertes.NbAlertesUtilisateur) });
                        // The user alerts are folded into one signal. Example: 5 alerts including
                        // 3 user alerts gives max(1, 5 - 2) = 3, so the label reads "... (+2)".
                        // Math.Max keeps the count at least 1.
                        intNbSignalements = Math.Max(1, intNbSignalements - (o_Alertes.NbAlertesUtilisateur - 1));
                    }
            }

            // Forçage de la couleur
            if (blnAlerteForcee)
            {
                // A forced alert shows its label with no "(+n)" suffix.
                p_tabNode[22] = strCodeLib;
                // Forced colour. The finished-task whitening below does not apply in this branch.
                p_tabNode[23] = intCouleur;
            }
            else
            {
                // Affectation standard
                if (intNbSignalements == 0)
                {
                    // No alert: empty label.
                    p_tabNode[22] = "";
                    // No alert: colour -1.
                    p_tabNode[23] = -1;
                }
                else if (intNbSignalements == 1)
                {
                    // A single alert shows its label unchanged.
                    p_tabNode[22] = strCodeLib;
                    // Colour of that alert.
                    p_tabNode[23] = intCouleur;
                }
                else
                {
                    // Several alerts: the priority label plus the count of the others. Example: 4
                    // signals on label "L" gives "L (+3)".
                    p_tabNode[22] = strCodeLib + " (+" + Conversions.ToString(intNbSignalements - 1) + ")";
                    // The priority alert's colour is used whatever the count.
                    p_tabNode[23] = intCouleur;
                }
                // Affichage des alertes sur une ligne terminées : on n'affiche que si l'indicateur le permet
                if (intNbSignalements > 0)
                    if (p_Tache.Terminer)
                        if (!blnAffAlerteSurLigneTerminee)
                            p_tabNode[23] = System.Drawing.Color.White.ToArgb();
            }
        }

        #region Modèle de VcGantt

        /// <summary>
        /// Registers a group code in the "Groupes" table and in w_tabGroupement, once per code. A
        /// blank code is ignored. A code already present in the table is neither re-added nor
        /// re-indexed.
        /// </summary>
        private void XGantt_Ajoute_Groupement(string p_strCode, string p_strLibelle, int p_intOrdre, bool p_blnAjouteRecord = true)
        {
            // The table is looked up by name on each call.
            var o_table = obj_gantt.DataTableCollection.DataTableByName("Groupes");
            var o_coll = o_table.DataRecordCollection;
            VcDataRecord oRec = null;
            // Four slots; only the first three are filled, so slot 3 stays null.
            var tabNew = new object[4];
            if (string.IsNullOrWhiteSpace(p_strCode))
                return;

            // The lookup is by the group code, which is the record ID of this table.
            oRec = o_coll.DataRecordByID(p_strCode);
            if (oRec is null)
            {
                // Group code.
                tabNew[0] = p_strCode;
                // Group label.
                tabNew[1] = p_strLibelle;
                // The order is zero-padded to six digits, so a text sort matches the numeric
                // order. For example, 42 becomes "000042" and sorts before 120 ("000120").
                tabNew[2] = string.Format("{0:000000}", p_intOrdre);

                // When false, only the dictionary is filled, so the record must be added to the
                // table elsewhere.
                if (p_blnAjouteRecord)
                    o_coll.Add(tabNew);
                // The sort zone decides the dictionary key: the code when it starts with "COD",
                // the label otherwise.
                if (FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI.StartsWith("COD"))
                {
                    // Keyed by code; the first entry wins.
                    if (!w_tabGroupement.ContainsKey(p_strCode))
                        w_tabGroupement.Add(p_strCode, tabNew);
                }
                else
                {
                    // Keyed by label. Two codes with the same label keep only the first entry.
                    if (!w_tabGroupement.ContainsKey(p_strLibelle))
                        w_tabGroupement.Add(p_strLibelle, tabNew);
                }

            }
        }

        /// <summary>
        /// Returns the top-level gantt group whose ID equals the argument, ignoring case. Returns
        /// null when the argument is blank or nothing matches.
        /// </summary>
        private VcGroup Xgantt_Recherche_Groupement(string p_strGroup)
        {
            VcGroup grpRechercher = null;
            if (!string.IsNullOrWhiteSpace(p_strGroup))
            {
                // A linear scan over every group; the first match ends the loop.
                foreach (VcGroup grp in getGantt().GroupCollection)
                {
                    // Text-compare mode makes "abc" match "ABC".
                    if (Operators.CompareString(grp.ID, p_strGroup, true) == 0)
                    {
                        grpRechercher = grp;
                        break;
                    }
                }
            }
            return grpRechercher;
        }

        /// <summary>
        /// Searches only the direct subgroups of the given group, with the same case-insensitive ID
        /// match. Returns null when the argument is blank or nothing matches.
        /// </summary>
        private VcGroup Xgantt_Recherche_Projection(ref VcGroup p_grp, string p_strProj)
        {
            VcGroup grpSub = null;
            if (!string.IsNullOrWhiteSpace(p_strProj))
            {
                // il n'existe pas de recherche sur le groupe comme pour la recherche du groupement...
                // si on doit faire souvent des recherches sur de gros volumes de projections, 
                // il sera plus intéressant de faire un dictionnaire en parallèle
                foreach (VcGroup grp in p_grp.SubGroups)
                {
                    // First case-insensitive match wins.
                    if (Operators.CompareString(grp.ID, p_strProj, true) == 0)
                    {
                        grpSub = grp;
                        break;
                    }
                }
            }

            return grpSub;
        }

        /// <summary>
        /// Deletes every record of the "Groupes" table by walking it from the first record through
        /// NextDataRecord.
        /// </summary>
        private void XGantt_Efface_Groupements()
        {
            var o_table = obj_gantt.DataTableCollection.DataTableByName("Groupes");
            var o_coll = o_table.DataRecordCollection;

            // With an empty table this returns null, and the loop does not run.
            VcDataRecord oRec = o_coll.FirstDataRecord();
            while (!(oRec is null))
            {
                // Each record is deleted before the cursor advances.
                oRec.Delete();
                oRec = o_coll.NextDataRecord();
            }
        }

        /// <summary>
        /// Deletes every record of the "Projections" table, in the same way as
        /// XGantt_Efface_Groupements.
        /// </summary>
        private void XGantt_Efface_Projections()
        {
            var o_table = obj_gantt.DataTableCollection.DataTableByName("Projections");
            var o_coll = o_table.DataRecordCollection;

            // With an empty table this returns null, and the loop does not run.
            VcDataRecord oRec = o_coll.FirstDataRecord();
            while (!(oRec is null))
            {
                // Each record is deleted before the cursor advances.
                oRec.Delete();
                oRec = o_coll.NextDataRecord();
            }
        }

        /// <summary>
        /// Adds one projection (a sub-row inside a group) if its composite id is not already in the
        /// "Projections" table. Returns true only when a new entry was built, even if the record
        /// itself was not added.
        /// </summary>
        private bool XGantt_Ajoute_Projection(string p_strCode, string p_strLibelle, string p_strCodeGrp, string p_strCodeProjection,
                                                string p_strCalendrier, int p_intOrdre, bool p_blnAjouteRecord = true)
        {
            // The table is looked up by name.
            var o_table = obj_gantt.DataTableCollection.DataTableByName("Projections");
            var o_coll = o_table.DataRecordCollection;
            VcDataRecord oRec = null;
            // Seven slots, all filled below.
            var tabNew = new object[7];

            // False unless a new entry is created.
            bool blnRetour = false;

            // Refused only when the group code and the projection code are both blank, since their
            // concatenation is then blank.
            if (string.IsNullOrWhiteSpace(p_strCodeGrp + p_strCode))
                return false;

            // The lookup uses the composite id, not p_strCode, so the same code under two groups
            // gives two distinct entries.
            oRec = o_coll.DataRecordByID(p_strCodeProjection);
            if (oRec is null)
            {
                // Projection code.
                tabNew[0] = p_strCode;
                // Projection label.
                tabNew[1] = p_strLibelle;
                // The order is stored as an integer here, unlike the zero-padded string used for
                // groups. XGantt_GetOrdre_Projection reads it back.
                tabNew[2] = p_intOrdre;
                // Group code.
                tabNew[3] = p_strCodeGrp;
                // Calendar code.
                tabNew[4] = p_strCalendrier;
                // 1 when the composite id ends with " [*]", the suffix used for unplanned tasks,
                // and 0 otherwise.
                tabNew[5] = Interaction.IIf(p_strCodeProjection.EndsWith(" [*]"), 1, 0);
                // Composite id.
                tabNew[6] = p_strCodeProjection;
                // When false, only the dictionary is filled.
                if (p_blnAjouteRecord)
                    o_coll.Add(tabNew);

                // Dictionary key: the composite id when the projection sort zone starts with
                // "COD", otherwise the label. An existing key is kept.
                if (FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI.StartsWith("COD"))
                {
                    if (!w_tabProjection.ContainsKey(p_strCodeProjection))
                        w_tabProjection.Add(p_strCodeProjection, tabNew);
                }
                else
                {
                    if (!w_tabProjection.ContainsKey(p_strLibelle))
                        w_tabProjection.Add(p_strLibelle, tabNew);
                }

                // Set even when p_blnAjouteRecord is false.
                blnRetour = true;
            }
            // Returns true only for a newly built entry.
            return blnRetour;
        }

        /// <summary>
        /// Returns the stored order of the projection whose record ID is p_strCode. Returns 0 for a
        /// blank argument and -1 when no record exists, so callers can tell the two cases apart.
        /// </summary>
        private int XGantt_GetOrdre_Projection(string p_strCode)
        {

            var o_table = obj_gantt.DataTableCollection.DataTableByName("Projections");
            var o_coll = o_table.DataRecordCollection;
            VcDataRecord oRec = null;
            var tabNew = new object[6];

            if (string.IsNullOrWhiteSpace(p_strCode))
                return 0;

            // Looks up by record ID.
            oRec = o_coll.DataRecordByID(p_strCode);
            if (!(oRec is null))
            {
                // Slot 2 holds the order set in XGantt_Ajoute_Projection.
                return Conversions.ToInteger(oRec.get_DataField(2));
            }
            else
            {
                // Not found.
                return -1;
            }
        }

        /// <summary>
        /// Adds the projection row for a single task during incremental updates, after checking
        /// that the task is loaded and visible in the current display and horizon. It returns a
        /// boxed bool: true only when a new projection was added and the gantt was refreshed.
        /// </summary>
        public object XGantt_Ajoute_Projection(ref claAppGestionTache p_oclaTache)
        {
            bool blnRetour = false;
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] tabRessource = null;
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] tabGroupe = null;

            // Tasks that are not loaded are not added.
            if (!p_oclaTache.EstCharger)
                return false;
            // Without a form status, there is no active display to check against.
            if (_oFormStatus == null)
                return false;
            // Without an active display, there is nothing to test visibility against.
            if (FormStatus.AffichageActif is null)
                return false;

            // When a sort key is set, the method continues only if the group sort key contains
            // "GROUPE_RESSOURCE" and the projection sort key contains "RESSOURCE". Any other
            // grouping gives false here.
            if ((_donneeTri != null) || (_donneeProTri != null))
                if ((_donneeTri != null && !_donneeTri.Key.Contains("GROUPE_RESSOURCE")) || (_donneeProTri != null && !_donneeProTri.Key.Contains("RESSOURCE")))
                    return false;

            // These two arrays are passed by ref to the two visibility checks below.
            tabRessource = _oFormStatus.AffichageActif.GetSectionsVisible();
            tabGroupe = _oFormStatus.AffichageActif.GetRessourcesVisible();

            // The task's resource code must be visible in the active display.
            if (!(FormStatus.AffichageActif.EstRessourceVisible(p_oclaTache.Code_Ressource, ref tabGroupe)))
                return false;

            // The task's resource group must be visible in the active display.
            if (!(FormStatus.AffichageActif.EstSectionVisible(p_oclaTache.GroupeRessource.Code_Groupe_Ressource, ref tabRessource)))
                return false;

            // The task must overlap the horizon strictly. A task starting exactly at the horizon
            // end is excluded.
            if ((DateTime.Compare(p_oclaTache.Date_Debut_Tache, FormStatus.AffichageActif.DateFinHorizon)) >= 0)
                return false;
            // A task ending exactly at the horizon start is also excluded. Touching the horizon
            // edge is not enough.
            if ((DateTime.Compare(p_oclaTache.Date_Fin_Tache, FormStatus.AffichageActif.DateDebutHorizon)) <= 0)
                return false;

            // on ajoute le groupe

            string strCodeGrp = f_getCodeGroupementByTache(ref p_oclaTache);
            // The projection code is read before the unplanned branch, because that branch may add
            // a suffix to it.
            string strCodeProj = f_getCodeProjectionByTache(ref p_oclaTache);
            // The order comes from the task's resource code.
            int intOrdreProj = f_getOrdreProjectionProjection(p_oclaTache.Ressource.Code_Ressource);

            // si la tache n'est pas planifiée alors on la met dans une sub projection avec [*]
            // second test sur pour la visibilité des moveables (non planifié)
            if (p_oclaTache.Est_Planifier)
            {
                // Planned task: the projection is added under its plain code.
                if (XGantt_Ajoute_Projection(strCodeProj, f_getLibelleProjectionByTache(ref p_oclaTache), strCodeGrp, f_getCodeIdProjection(strCodeGrp, strCodeProj),
                                            p_oclaTache.GetCodeCalendrier(), intOrdreProj))
                {
                    // The gantt is refreshed only when something new was added.
                    Gantt.Update();
                    // A projection was added.
                    blnRetour = true;
                }
            }
            else
            {
                // Unplanned tasks are shown only when the display does not exclude them.
                if (!FormStatus.AffichageExclusionAPlanifier)
                {
                    // The suffixed code gives unplanned tasks a separate projection next to the
                    // planned one.
                    strCodeProj = strCodeProj + " [*]";
                    // Example: with order 5, planned tasks keep 5 and unplanned tasks get 6, so
                    // they sort after.
                    intOrdreProj += 1; //les tâches non planifiées passent en dernier
                    // The label gets the same suffix, and the composite id is built from the
                    // suffixed code.
                    if (XGantt_Ajoute_Projection(strCodeProj, f_getLibelleProjectionByTache(ref p_oclaTache) + " [*]", strCodeGrp, f_getCodeIdProjection(strCodeGrp, strCodeProj),
                                                p_oclaTache.GetCodeCalendrier(), intOrdreProj))
                    {
                        // Refreshed only on a real addition.
                        Gantt.Update();
                        // A projection was added.
                        blnRetour = true;
                    }
                }
            }

            // Returns true when a projection was added, false otherwise.
            return blnRetour;
        }

        #endregion Modèle de VcGantt

        #region Redéfinition d'un this.xgantt

        /// <summary>
        /// Highlights one node. Its colours, lines and markers are rebuilt first, then slot 16 is
        /// overridden with the current highlight colour. The order matters, because
        /// Node_SetLignesEtCouleurs also writes slot 16.
        /// </summary>
        private void f_Mise_En_Evidence_Noeud_Actif(ref object[] p_tabNode, ref claAppGestionTache p_Tache)
        {
            // A null array is ignored.
            if (p_tabNode is null)
                return;

            // on recalcule la couleur d'origine, barres et lignes
            Node_SetLignesEtCouleurs(ref p_tabNode, ref p_Tache);
            // Markers are rebuilt before the colour override.
            Node_SetMarqueurs(ref p_tabNode, ref p_Tache);

            // on passe la couleur de la mise en évidence
            if (_frmMain.Evidence != null)
                p_tabNode[16] = _frmMain.Evidence.Couleur_Courante;
        }

        /// <summary>
        /// Greys out a node that is not highlighted. Slot 16 always becomes INACTIF. Line colours
        /// change only for configured layers with text. Slots 34–43 change only when non-empty and
        /// non-zero.
        /// </summary>
        private void f_Mise_En_Evidence_Noeud_Inactif(ref object[] p_tabNode, ref claAppGestionTache p_Tache)
        {
            // The active display supplies the per-layer flags and colour zones.
            claGanttAffichage objAffichage;
            // One entry per text line, 0 to 4.
            bool[] tabEstParametrer = new bool[5];
            // One colour zone per text line.
            string[] tabZone = new string[5];

            if (p_tabNode is null)
                return;

            // Any exception skips the remaining steps silently, keeping the slots already changed.
            try
            {
                // on passe la couleur inactive de la mise en évidence, mais on ne touche pas aux lignes
                // qui arrière plan
                p_tabNode[16] = INACTIF;
                // Taken from the form status. This throws when there is none, and the catch below
                // handles it.
                objAffichage = _oFormStatus.AffichageActif;
                // Each layer pairs an "impose colour" flag with its colour zone.
                tabEstParametrer[0] = objAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_1;
                tabZone[0] = objAffichage.Enregistrement.ZONE_COULEUR_LAYER_1;
                tabEstParametrer[1] = objAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_2;
                tabZone[1] = objAffichage.Enregistrement.ZONE_COULEUR_LAYER_2;
                tabEstParametrer[2] = objAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_3;
                tabZone[2] = objAffichage.Enregistrement.ZONE_COULEUR_LAYER_3;
                tabEstParametrer[3] = objAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_4;
                tabZone[3] = objAffichage.Enregistrement.ZONE_COULEUR_LAYER_4;
                tabEstParametrer[4] = objAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_5;
                tabZone[4] = objAffichage.Enregistrement.ZONE_COULEUR_LAYER_5;

                // Visits layers 0 to 4 in a do-while loop.
                int i = 0;
                do
                {
                    // A layer is considered only if the display shows at least i+1 lines and the
                    // layer's colour is imposed. For example, with NB_LIGNE_PAR_TACHE = 2, only
                    // layers 0 and 1 qualify.
                    if (objAffichage.Enregistrement.NB_LIGNE_PAR_TACHE >= i + 1 && tabEstParametrer[i])
                    {
                        // Colour zone of this layer.
                        var oZone = new claZoneDonnee(tabZone[i]);

                        // Layers with blank text are skipped. A null slot throws here and ends the
                        // method through the catch.
                        if (p_tabNode[11 + i].ToString().Trim().Length > 0)
                        {
                            // A by-ref copy of the task's row.
                            dsTache1.TACHERow oTache = p_Tache.Enregistrement;
                            // The colour is recomputed from the task row, not read from slot 17+i.
                            string couleur = fa_Tache_GetCouleur(ref oTache, oZone);
                            // A layer whose colour is ePasDeCouleur keeps its value. A non-numeric
                            // colour string throws here and is caught below.
                            if (!(Conversions.ToDouble(couleur) == (int)eCouleurs.ePasDeCouleur))
                                p_tabNode[17 + i] = INACTIF;
                        }
                    }

                    // Advances to the next layer.
                    i = (short)(i + 1);
                }
                while (i <= 4);

                // on rend les flèches inactives : 
                //  on fonctionne par présence de code de couleur
                //  on ne tient pas compte des flags de fléches, il est possible d'être plus efficace si les deux test sont utilisés
                if (!string.IsNullOrEmpty(Conversions.ToString(p_tabNode[34])) && Operators.ConditionalCompareObjectNotEqual(p_tabNode[34], 0, true))
                    p_tabNode[34] = INACTIF;
                // Same rule as slot 34: a non-empty, non-zero value becomes INACTIF.
                if (!string.IsNullOrEmpty(Conversions.ToString(p_tabNode[35])) && Operators.ConditionalCompareObjectNotEqual(p_tabNode[35], 0, true))
                    p_tabNode[35] = INACTIF;
                // Same non-empty, non-zero rule.
                if (!string.IsNullOrEmpty(Conversions.ToString(p_tabNode[36])) && Operators.ConditionalCompareObjectNotEqual(p_tabNode[36], 0, true))
                    p_tabNode[36] = INACTIF;
                // Same non-empty, non-zero rule.
                if (!string.IsNullOrEmpty(Conversions.ToString(p_tabNode[37])) && Operators.ConditionalCompareObjectNotEqual(p_tabNode[37], 0, true))
                    p_tabNode[37] = INACTIF;
                // Same non-empty, non-zero rule.
                if (!string.IsNullOrEmpty(Conversions.ToString(p_tabNode[38])) && Operators.ConditionalCompareObjectNotEqual(p_tabNode[38], 0, true))
                    p_tabNode[38] = INACTIF;
                // Same non-empty, non-zero rule.
                if (!string.IsNullOrEmpty(Conversions.ToString(p_tabNode[39])) && Operators.ConditionalCompareObjectNotEqual(p_tabNode[39], 0, true))
                    p_tabNode[39] = INACTIF;
                // Same non-empty, non-zero rule.
                if (!string.IsNullOrEmpty(Conversions.ToString(p_tabNode[40])) && Operators.ConditionalCompareObjectNotEqual(p_tabNode[40], 0, true))
                    p_tabNode[40] = INACTIF;
                // Same non-empty, non-zero rule.
                if (!string.IsNullOrEmpty(Conversions.ToString(p_tabNode[41])) && Operators.ConditionalCompareObjectNotEqual(p_tabNode[41], 0, true))
                    p_tabNode[41] = INACTIF;
                // Same non-empty, non-zero rule.
                if (!string.IsNullOrEmpty(Conversions.ToString(p_tabNode[42])) && Operators.ConditionalCompareObjectNotEqual(p_tabNode[42], 0, true))
                    p_tabNode[42] = INACTIF;
                // Last of the ten slots, 34 to 43.
                if (!string.IsNullOrEmpty(Conversions.ToString(p_tabNode[43])) && Operators.ConditionalCompareObjectNotEqual(p_tabNode[43], 0, true))
                    p_tabNode[43] = INACTIF;
            }
            catch (Exception ex)
            {
                // The VB error state is cleared and the exception is not rethrown.
                Information.Err().Clear();
            }
        }
        #endregion Redéfinition d'un this.xgantt

        // ----------------

        protected VcNode Chargement_Ajouter_1_Node(ref claAppGestionTache p_Tache)
        {
            // 65 slots, indices 0 to 64. Slots that no setter fills stay null.
            object[] tabNew = new object[65];

            // donnée pour le tri dynamique

            // code tache
            tabNew[0] = p_Tache.Identifiant;
            // idTache  
            tabNew[54] = p_Tache.Identifiant;
            //flag des barres de prévu
            tabNew[60] = 0;
            // Code lien
            tabNew[62] = 0;

            // dates limites (indispensables pour le tri)
            Node_SetDates(ref tabNew, ref p_Tache);

            // Projection
            Node_SetProjection(ref tabNew, ref p_Tache);

            // Affichage
            Node_SetAffichage(ref tabNew, ref p_Tache);

            // Etat de la tache
            Node_SetEtatTache(ref tabNew, ref p_Tache);

            // Alertes
            Node_SetAlerte(ref tabNew, ref p_Tache);

            // Marqueurs
            Node_SetTailleMarqueurs(ref tabNew, ref p_Tache);
            // Markers are set after their sizes, which are written just above.
            Node_SetMarqueurs(ref tabNew, ref p_Tache);

            // Modification liée à l'activation de l'évidence
            if (_frmMain.Evidence != null)
                if (_frmMain.Evidence.Actif)
                {
                    // While highlighting is active, every newly loaded node is added greyed out.
                    Node_SetInactif(ref tabNew);
                }

            // flag
            tabNew[59] = 0;

            // Adding the record copies the array into the "Maindata" table.
            VcDataRecord rec = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection.Add(tabNew);
            // on force la mise à jour des éléments de l'interface pour avoir l'ID de la nouvelle tache
            rec.Update();

            // When the projections were not loaded beforehand, each node registers its own group
            // and projection. Duplicates are ignored by the add methods.
            if (!_blnProjectionsChargees)
            {
                // Group code from field 7 and label from field 8. These fields are read back from
                // the stored record, not from tabNew.
                XGantt_Ajoute_Groupement(Conversions.ToString(rec.get_DataField((short)7)), Conversions.ToString(rec.get_DataField((short)8)), f_getOrdreProjectionGroupement(Conversions.ToString(rec.get_DataField((short)7))));
                // Projection code from field 9, label from 10, group from 7, composite id from 63,
                // calendar from 6. The order is derived from the projection code.
                XGantt_Ajoute_Projection(Conversions.ToString(rec.get_DataField((short)9)), Conversions.ToString(rec.get_DataField((short)10)), Conversions.ToString(rec.get_DataField((short)7)), Conversions.ToString(rec.get_DataField((short)63)), Conversions.ToString(rec.get_DataField((short)6)), f_getOrdreProjectionProjection(Conversions.ToString(rec.get_DataField((short)9))));
            }

            // Returns null on every path.
            return null;
        }
    }
}
