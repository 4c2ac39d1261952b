/*
 * Copies a task row's data into the numbered data fields of a Gantt node, both on a live node
 * through set_DataField and on an object array indexed by the same field numbers. The two forms
 * share one field layout: 6 calendar, 7 to 10 grouping and projection texts, 11 to 15 text lines,
 * 16 to 21 colours, 22 and 23 alert text and colour, 24 locked, 25 unplanned, 26 progress, 55 and
 * 56 started and finished, 63 projection code. Text values come from _oAppDonnee lookups keyed by
 * the zone settings of FormStatus.AffichageActif. ActualisationPlanning rebuilds that FormStatus,
 * so the node methods read the settings in force after its last call.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DirectPlanning.WinLayer.My.Resources;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Fills fields 7 to 10 from the four zone settings, then the unplanned flag, the calendar
        /// and the projection code. Fields 7 and 9 must be final before field 63 is built, because
        /// the code is derived from their text.
        /// </summary>
        public void Node_SetProjection(ref NETRONIC.XGantt.VcNode p_Node, ref DirectPlanning.dsTache1.TACHERow p_rowTache)
        {
            // Each zone setting is parsed into Element, Prefix and NumDonnee. All comparisons
            // below pass true to CompareString, so they ignore case.
            claStrDonnee oData = new claStrDonnee(this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
            if (Operators.CompareString(oData.Element, "ENTITE", true) == 0 && Operators.CompareString(oData.Prefix, "LIB", true) == 0)
            {
                // For an entity label the looked-up label gets its entity code appended in
                // brackets. For example, with NumDonnee 2 the code comes from key COD_ENTITE_2,
                // and a label "Atelier" with code "A1" becomes "Atelier [A1] ", trailing space
                // included.
                p_Node.set_DataField(7, _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI));
                // An empty or blank label gets no bracketed code, so the field never holds a lone
                // " [...] ".
                if (Strings.Trim(Conversions.ToString(p_Node.get_DataField(7))).Length > 0)
                    p_Node.set_DataField(7, Operators.ConcatenateObject(p_Node.get_DataField(7), " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, "COD_ENTITE_" + Conversions.ToString(oData.NumDonnee)) + "] "));
            }
            else if (Operators.CompareString(oData.Element, "ORDRE_GROUPE_RESSOURCE", true) == 0)
            {
                // For sorting by resource group or by resource, field 7 holds the raw code from
                // the row rather than a lookup result.
                p_Node.set_DataField(7, p_rowTache.COD_GROUPE_RESSOURCE);
            }
            else if (Operators.CompareString(oData.Element, "ORDRE_RESSOURCE", true) == 0)
            {
                p_Node.set_DataField(7, p_rowTache.COD_RESSOURCE);
            }
            else
            {
                // Any other setting takes the looked-up value unchanged, whatever its prefix,
                // including ENTITE settings whose prefix is not LIB.
                p_Node.set_DataField(7, _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI));
            }

            // The same variable is reused for the display grouping. This zone has no
            // resource-order branches, so only the entity-label case differs from a plain lookup.
            oData = new claStrDonnee(this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
            if (Operators.CompareString(oData.Element, "ENTITE", true) == 0 && Operators.CompareString(oData.Prefix, "LIB", true) == 0)
            {
                p_Node.set_DataField(8, _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE));
                if (Strings.Trim(Conversions.ToString(p_Node.get_DataField(8))).Length > 0)
                    p_Node.set_DataField(8, Operators.ConcatenateObject(p_Node.get_DataField(8), " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, "COD_ENTITE_" + Conversions.ToString(oData.NumDonnee)) + "] "));
            }
            else
            {
                p_Node.set_DataField(8, _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE));
            }

            oData = new claStrDonnee(this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
            if (Operators.CompareString(oData.Element, "ENTITE", true) == 0 && Operators.CompareString(oData.Prefix, "LIB", true) == 0)
            {
                p_Node.set_DataField(9, _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI));
                if (Strings.Trim(Conversions.ToString(p_Node.get_DataField(9))).Length > 0)
                    p_Node.set_DataField(9, Operators.ConcatenateObject(p_Node.get_DataField(9), " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, "COD_ENTITE_" + Conversions.ToString(oData.NumDonnee)) + "] "));
            }
            else if (Operators.CompareString(oData.Element, "ORDRE_GROUPE_RESSOURCE", true) == 0)
            {
                // Both resource orders give field 9 the same combined key, group code then
                // resource code joined by a hyphen. For example, group "G1" and resource "R7" give
                // "G1-R7".
                p_Node.set_DataField(9, p_rowTache.COD_GROUPE_RESSOURCE + "-" + p_rowTache.COD_RESSOURCE);
            }
            else if (Operators.CompareString(oData.Element, "ORDRE_RESSOURCE", true) == 0)
            {
                p_Node.set_DataField(9, p_rowTache.COD_GROUPE_RESSOURCE + "-" + p_rowTache.COD_RESSOURCE);
            }
            else
            {
                p_Node.set_DataField(9, _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI));
            }

            oData = new claStrDonnee(this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
            // The projection display zone follows the same two-way rule as the grouping display
            // zone above.
            if (Operators.CompareString(oData.Element, "ENTITE", true) == 0 && Operators.CompareString(oData.Prefix, "LIB", true) == 0)
            {
                p_Node.set_DataField(10, _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE));
                if (Strings.Trim(Conversions.ToString(p_Node.get_DataField(10))).Length > 0)
                    p_Node.set_DataField(10, Operators.ConcatenateObject(p_Node.get_DataField(10), " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, "COD_ENTITE_" + Conversions.ToString(oData.NumDonnee)) + "] "));
            }
            else
            {
                p_Node.set_DataField(10, _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE));
            }

            // Tâche non planifiée ?
            if (p_rowTache.FLAG_TACHE_A_PLANIFIER)
            {
                // An unplanned task gets flag 1 in field 25 and " [*]" after both projection
                // texts, but not after the grouping texts. This runs after fields 9 and 10 are
                // set, so field 63 is built from the marked text in field 9.
                p_Node.set_DataField(25, 1);
                p_Node.set_DataField(9, Operators.ConcatenateObject(p_Node.get_DataField(9), " [*]"));
                p_Node.set_DataField(10, Operators.ConcatenateObject(p_Node.get_DataField(10), " [*]"));

                // Dépendance / Calendrier
                p_Node.set_DataField(6, "BaseCalendar");
            }
            else
            {
                // A planned task keeps its own calendar code in field 6, whereas an unplanned one
                // is given the fixed name BaseCalendar.
                p_Node.set_DataField(25, 0);
                p_Node.set_DataField(6, p_rowTache.SUP_COD_CALENDRIER);
            }

            // Code de la projection
            p_Node.set_DataField(63, f_getCodeIdProjection(Conversions.ToString(p_Node.get_DataField(7)), Conversions.ToString(p_Node.get_DataField(9))));
        }

        /// <summary>
        /// Gives a node array its inactive look by setting the bar colour in slot 16, and the
        /// non-empty colour slots after it, to INACTIF. Slots 17 to 21 are the same slots that
        /// Node_SetAffichage writes, so this method must run after it or its values are
        /// overwritten.
        /// </summary>
        public void Node_SetInactif(ref object[] p_tab_Node)
        {
            p_tab_Node[16] = INACTIF;
            // The loop runs for c = 0 to 4, covering slots 17 to 21. A slot set to the transparent
            // colour is left alone, so hidden lines stay hidden.
            int c = 0;

            do
            {
                if (Operators.ConditionalCompareObjectNotEqual(p_tab_Node[17 + c], eCouleurs.Transparente, true))
                    p_tab_Node[17 + c] = INACTIF;
                c += 1;
            }
            while (c <= 4);
            // Slots 34 to 43 are changed only when they are not zero, so a zero slot stays zero.
            if (Operators.ConditionalCompareObjectNotEqual(p_tab_Node[34], 0, true))
                p_tab_Node[34] = INACTIF;
            if (Operators.ConditionalCompareObjectNotEqual(p_tab_Node[35], 0, true))
                p_tab_Node[35] = INACTIF;
            if (Operators.ConditionalCompareObjectNotEqual(p_tab_Node[36], 0, true))
                p_tab_Node[36] = INACTIF;
            if (Operators.ConditionalCompareObjectNotEqual(p_tab_Node[37], 0, true))
                p_tab_Node[37] = INACTIF;
            if (Operators.ConditionalCompareObjectNotEqual(p_tab_Node[38], 0, true))
                p_tab_Node[38] = INACTIF;
            if (Operators.ConditionalCompareObjectNotEqual(p_tab_Node[39], 0, true))
                p_tab_Node[39] = INACTIF;
            if (Operators.ConditionalCompareObjectNotEqual(p_tab_Node[40], 0, true))
                p_tab_Node[40] = INACTIF;
            if (Operators.ConditionalCompareObjectNotEqual(p_tab_Node[41], 0, true))
                p_tab_Node[41] = INACTIF;
            if (Operators.ConditionalCompareObjectNotEqual(p_tab_Node[42], 0, true))
                p_tab_Node[42] = INACTIF;
            if (Operators.ConditionalCompareObjectNotEqual(p_tab_Node[43], 0, true))
                p_tab_Node[43] = INACTIF;
        }

        // Une version "allégée" (très largement) de UpdateNode
        public void Node_SetProjection(ref object[] p_tab_Node, ref DirectPlanning.dsTache1.TACHERow p_rowTache)
        {
            // The four parsed zone settings are cached in fields and built together on the first
            // call. Only _donneeTri is tested, so later calls reuse all four as long as it stays
            // non-null. The keys passed to GetDonnee_ByCleDonnee are still read from FormStatus on
            // every call.
            if (_donneeTri == null)
            {
                _donneeTri = new claStrDonnee(this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
                _donneeProTri = new claStrDonnee(this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
                _donneeGrp = new claStrDonnee(this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
                _donneePro = new claStrDonnee(this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
            }

            // Unlike the node version, this array version has no resource-order branches: for each
            // of slots 7 to 10, anything other than an entity label is a plain lookup.
            if (Operators.CompareString(_donneeTri.Element, "ENTITE", true) == 0 && Operators.CompareString(_donneeTri.Prefix, "LIB", true) == 0)
            {
                p_tab_Node[7] = _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
                if (Strings.Trim(Conversions.ToString(p_tab_Node[7])).Length > 0)
                    p_tab_Node[7] = Operators.ConcatenateObject(p_tab_Node[7], " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, "COD_ENTITE_" + Conversions.ToString(_donneeTri.NumDonnee)) + "] ");
            }
            else
            {
                p_tab_Node[7] = _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
            }

            if (Operators.CompareString(_donneeGrp.Element, "ENTITE", true) == 0 && Operators.CompareString(_donneeGrp.Prefix, "LIB", true) == 0)
            {
                p_tab_Node[8] = _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
                if (Strings.Trim(Conversions.ToString(p_tab_Node[8])).Length > 0)
                    p_tab_Node[8] = Operators.ConcatenateObject(p_tab_Node[8], " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, "COD_ENTITE_" + Conversions.ToString(_donneeGrp.NumDonnee)) + "] ");
            }
            else
            {
                p_tab_Node[8] = _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
            }

            if (Operators.CompareString(_donneeProTri.Element, "ENTITE", true) == 0 && Operators.CompareString(_donneeProTri.Prefix, "LIB", true) == 0)
            {
                p_tab_Node[9] = _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
                if (Strings.Trim(Conversions.ToString(p_tab_Node[9])).Length > 0)
                    p_tab_Node[9] = Operators.ConcatenateObject(p_tab_Node[9], " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, "COD_ENTITE_" + Conversions.ToString(_donneeProTri.NumDonnee)) + "] ");
            }
            else
            {
                p_tab_Node[9] = _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
            }

            if (Operators.CompareString(_donneePro.Element, "ENTITE", true) == 0 && Operators.CompareString(_donneePro.Prefix, "LIB", true) == 0)
            {
                p_tab_Node[10] = _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
                if (Strings.Trim(Conversions.ToString(p_tab_Node[10])).Length > 0)
                    p_tab_Node[10] = Operators.ConcatenateObject(p_tab_Node[10], " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, "COD_ENTITE_" + Conversions.ToString(_donneePro.NumDonnee)) + "] ");
            }
            else
            {
                p_tab_Node[10] = _oAppDonnee.GetDonnee_ByCleDonnee(ref p_rowTache, this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
            }

            // Tâche non planifiée ?
            if (p_rowTache.FLAG_TACHE_A_PLANIFIER)
            {
                // Here the " [*]" marker depends on the parsed Element. A grouping display set to
                // RESSOURCE marks slots 7 and 8, and a projection display set to RESSOURCE marks
                // slots 9 and 10. Field 25 is set to 1 and field 6 to BaseCalendar either way.
                p_tab_Node[25] = 1;
                if (Operators.CompareString(_donneeGrp.Element, "RESSOURCE", true) == 0)
                {
                    p_tab_Node[7] = Operators.ConcatenateObject(p_tab_Node[7], " [*]");
                    p_tab_Node[8] = Operators.ConcatenateObject(p_tab_Node[8], " [*]");
                }
                if (Operators.CompareString(_donneePro.Element, "RESSOURCE", true) == 0)
                {
                    p_tab_Node[9] = Operators.ConcatenateObject(p_tab_Node[9], " [*]");
                    p_tab_Node[10] = Operators.ConcatenateObject(p_tab_Node[10], " [*]");
                }

                // Dépendance / Calendrier
                p_tab_Node[6] = "BaseCalendar";
            }
            else
            {
                // Planned tasks clear the flag and use the row's own calendar code, as in the node
                // version.
                p_tab_Node[25] = 0;
                p_tab_Node[6] = p_rowTache.SUP_COD_CALENDRIER;
            }

            // Code de la projection
            p_tab_Node[63] = f_getCodeIdProjection(Conversions.ToString(p_tab_Node[7]), Conversions.ToString(p_tab_Node[9]));
        }

        /// <summary>
        /// Sets the bar colour in field 16, then copies five text lines into fields 11 to 15 and
        /// their colours into fields 17 to 21.
        /// </summary>
        public void Node_SetLignesEtCouleurs(ref NETRONIC.XGantt.VcNode p_Node, ref DirectPlanning.dsTache1.TACHERow p_rowTache)
        {
            // Utilisation d'un tableau intermédiaire qui servira ensuite à mettre
            // à jour N lignes dans le planning. Cela permet de découpler la mise à jour

            // Dans les cas des XGantt, il faut passer par un tableau intermédiaire

            // Construire un tableau contenant les n premières lignes
            // sous la forme Donnée / Couleur
            string[,] tab_Lignes = new string[5, 2];

            // Couleur construite à partir du DrvCouleur et du GpeCouleur
            // (si les évidences ne sont pas actives)
            string strCouleur = Conversions.ToString(p_Node.get_DataField(16));
            // The bar colour is recomputed when no Evidence object exists or its status is not
            // Afficher. Otherwise field 16 keeps its current value.
            if (_frmMain.Evidence is null
                || _frmMain.Evidence.Statut != AppLayer.eStatutEvidence.Afficher)
            {
                // The colour rule comes from the value selected in the main form's colour combo
                // box, and fa_Tache_GetCouleur applies it to this row.
                claZoneDonnee oZoneDonneeDrvCouLigne = new claZoneDonnee(_frmMain.rcbAffichage_Couleur.SelectedValue);
                strCouleur = fa_Tache_GetCouleur(ref p_rowTache, oZoneDonneeDrvCouLigne);
                p_Node.set_DataField(16, strCouleur);
            }

            // Chargement_Construire_Lignes_Node
            tab_Lignes = Chargement_Construire_Lignes_Node(ref p_rowTache);

            // Positionnement des lignes dans le node
            int c = 0;
            // The loop runs five times, for c = 0 to 4, so Chargement_Construire_Lignes_Node must
            // return at least five rows with two columns. Column 0 is the text and column 1 the
            // colour.
            do
            {
                p_Node.set_DataField(unchecked((short)(11 + c)), tab_Lignes[c, 0]);   // Lignes Haut
                p_Node.set_DataField(unchecked((short)(17 + c)), tab_Lignes[c, 1]);   // Couleurs
                c += 1;
            }
            while (c <= 4);
        }

        /// <summary>
        /// Array counterpart of Node_SetLignesEtCouleurs. It has no Evidence test: slot 16 is
        /// always recomputed from the selected colour rule.
        /// </summary>
        public void Node_SetAffichage(ref object[] p_tab_Node, ref dsTache1.TACHERow p_rowTache)
        {
            // Utilisation d'un tableau intermédiaire qui servira ensuite à mettre
            // à jour N lignes dans le planning. Cela permet de découpler la mise à jour

            // Dans les cas des XGantt, il faut passer par un tableau intermédiaire

            // Construire un tableau contenant les n premières lignes
            // sous la forme Donnée / Couleur
            string[,] tab_Lignes = new string[5, 2];

            // Couleur construite à partir du DrvCouleur et du GpeCouleur
            string strCouleur = Conversions.ToString(p_tab_Node[16]);
            // The colour is recomputed on every call, so whatever slot 16 held before is
            // discarded.
            claZoneDonnee oZoneDonneeDrvCouLigne = new claZoneDonnee(_frmMain.rcbAffichage_Couleur.SelectedValue);
            strCouleur = fa_Tache_GetCouleur(ref p_rowTache, oZoneDonneeDrvCouLigne);
            p_tab_Node[16] = strCouleur;

            // Chargement_Construire_Lignes_Node
            tab_Lignes = Chargement_Construire_Lignes_Node(ref p_rowTache);

            // Positionnement des lignes dans le node
            int c = 0;
            // Slots 11 to 15 receive the texts and slots 17 to 21 the colours, both from rows 0 to
            // 4 of the table.
            do
            {
                p_tab_Node[11 + c] = tab_Lignes[c, 0];       // Lignes Haut
                p_tab_Node[17 + c] = tab_Lignes[c, 1];       // Couleurs
                c += 1;
            }
            while (c <= 4);
        }

        /// <summary>
        /// Writes the locked flag, progress percentage and the started and finished flags into the
        /// node, and sets whether the user may drag it.
        /// </summary>
        public void Node_SetEtatTache(ref NETRONIC.XGantt.VcNode p_Node, ref DirectPlanning.dsTache1.TACHERow p_rowTache)
        {
            // V2.0 - Verrouillage tâche
            if (p_rowTache.FLAG_TACHE_VERROUILLEE)
            {
                p_Node.set_DataField(24, 1);
                // A locked task is fixed in place in the chart, while an unlocked one can be
                // dragged.
                p_Node.MoveMode = NETRONIC.XGantt.VcNodeMoveMode.vnsdNoMove;
            }
            else
            {
                p_Node.set_DataField(24, 0);
                p_Node.MoveMode = NETRONIC.XGantt.VcNodeMoveMode.vnsdDrag;
            }
            // Les tâches terminées sont à 100 %
            if (p_rowTache.FLAG_TACHE_TERMINEE)
                p_Node.set_DataField(26, 100);
            else
            {
                // Field 26 holds DEGRE_AVANCEMENT as stored, unless the task is finished, in which
                // case it holds 100.
                p_Node.set_DataField(26, p_rowTache.DEGRE_AVANCEMENT);
            }
            // IIf returns a boxed 1 or 0, and GetObjectValue passes it to the field as a value.
            p_Node.set_DataField(55, RuntimeHelpers.GetObjectValue(Interaction.IIf(p_rowTache.FLAG_TACHE_COMMENCEE, 1, 0)));
            p_Node.set_DataField(56, RuntimeHelpers.GetObjectValue(Interaction.IIf(p_rowTache.FLAG_TACHE_TERMINEE, 1, 0)));
        }

        /// <summary>
        /// Same fields as the node version, but an array has no move mode, so dragging must be set
        /// wherever the array is applied to a node.
        /// </summary>
        public void Node_SetEtatTache(ref object[] p_tab_Node, ref dsTache1.TACHERow p_rowTache)
        { 
            // V2.0 - Verrouillage tâche
            if (p_rowTache.FLAG_TACHE_VERROUILLEE)
            {
                p_tab_Node[24] = 1;
            }
            else
            {
                p_tab_Node[24] = 0;
            }
            // Les tâches terminées sont à 100 %
            if (p_rowTache.FLAG_TACHE_TERMINEE)
                p_tab_Node[26] = 100;
            else
            { 
                p_tab_Node[26] = p_rowTache.DEGRE_AVANCEMENT;
            }
            p_tab_Node[55] = RuntimeHelpers.GetObjectValue(Interaction.IIf(p_rowTache.FLAG_TACHE_COMMENCEE, 1, 0));
            p_tab_Node[56] = RuntimeHelpers.GetObjectValue(Interaction.IIf(p_rowTache.FLAG_TACHE_TERMINEE, 1, 0));
        }
        /// <summary>
        /// Refreshes the alert fields of a single task's node, looked up by ID in both the task
        /// table and the Gantt chart.
        /// </summary>
        public void Actualise_Alerte_Tache(int p_IdTache)
        {
            // A l'ouverture du popup alerte, rafraichir l'affichage dans le gantt
            DirectPlanning.dsTache1.TACHERow rowRef = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_IdTache);
            NETRONIC.XGantt.VcNode Node = Gantt.GetNodeByID(p_IdTache);
            // If the task is absent from the dataset or has no node in the chart, nothing is
            // refreshed and no error is raised.
            if (rowRef is not null && Node is not null)
                this.Node_SetAlerte(ref Node, ref rowRef);
        }

        /// <summary>
        /// Rebuilds the form status from the planning and switches to the given display mode.
        /// </summary>
        public void ActualisationPlanning(int p_idModeActif)
        {
            // 12/05/2007 : Il est important de recréer FormStatus. Cela permet en particulier
            // de refaire la requête sur le paramétrage et de prendre en compte tous
            // les paramétrages DirectPlanning (et cela peut changer en cours d'utilisation)
            _oFormStatus = new(ref this._oPlanning);

            // 06/11/2008 V2.1 - Forcer le re-calcul des calendriers
            ActualiseCalendrier = true;
            // Setting the flag and emptying the list of refreshable calendars both come before
            // Changer_Affichage, so the display switch starts with no calendars kept from the
            // previous state.
            this.CalendriersActualisables.Clear();

            // Changer_Affichage is called on the newly created status object, so the display mode
            // is applied to the fresh settings.
            _oFormStatus.Changer_Affichage(p_idModeActif);
        }

        /// <summary>
        /// Puts the priority alert's text in field 22 and its colour in field 23, adding a count of
        /// the other alerts when there are more than one.
        /// </summary>
        public void Node_SetAlerte(ref NETRONIC.XGantt.VcNode p_Node, ref DirectPlanning.dsTache1.TACHERow p_rowTache)
        {
            // V2.1 - Alertes multiples.
            // L'affichage des alertes dans le planning ne montre que celle de priorité
            // la plus haute, celle visible dans la popup.

            string strLibAlerte = "";
            // The defaults describe a task with no alert: empty text, colour -1, zero count. They
            // are what gets written when the collection is null or empty.
            int intCouleurAlerte = -1;
            bool flagForcer = false;
            int intNbAlerte = 0;
            bool flagAfficherAlerteSurTacheTerminee = true;

            // Informations sur les alertes de la tâche
            claAppGestionTache oGestionTache = null;
            // If the task-management object cannot be built, the method returns before writing
            // anything, so fields 22 and 23 keep their earlier values.
            if (!claAppGestionTache.Factory(ref this._oPlanning, p_rowTache.ID_TACHE, ref oGestionTache, true))
                return;
            claAppGestionTacheAlertesCollection oAlertes = oGestionTache.Alertes;

            if (oAlertes is not null
                && oAlertes.get_Count(false) > 0)
            {
                // The count is taken with get_Count(false) here and for the emptiness test above,
                // so both use the same counting mode.
                intNbAlerte = oAlertes.get_Count(false);
                // 09/12/2010 : PATCH_#2399 : Prend en compte la modif sur les alertes
                if (oAlertes.Alerte_Prioritaire == eNumero_Alerte.Invalide)
                    oAlertes.getAlertePrioritaire();
                claAppGestionTache oGestionTacheAlerte = null;
                strLibAlerte = oAlertes.GetLibAlerte_Tache(
                    (int)oAlertes.Alerte_Prioritaire,
                    oAlertes.Id_Reference_Prioritaire,
                    ref intCouleurAlerte,
                    true,
                    p_rowTache.ID_TACHE,
                    ref oGestionTacheAlerte
                    );

                flagForcer = oAlertes.Alerte_Forcee;
                flagAfficherAlerteSurTacheTerminee = oAlertes.AlerteVisibleTacheTerminee;

                // 11/02/2013 - PATCH_#3497 - Le texte proposé pour l'alerte de priorité
                // la plus haute peut ne pas forcément correspondre à la justification de
                // l'alerte la plus ancienne (qui sera visible dans la popup)
                if ((int)oAlertes.Alerte_Prioritaire == 151)
                    if (oAlertes.NbAlertesUtilisateur > 1)
                    {
                        // When the priority alert number is 151 and there are several user alerts,
                        // the label becomes a localised text giving their count, e.g. "3 alertes
                        // utilisateur".
                        strLibAlerte = _oBag.Local.GetText(
                                Conversions.ToInteger(Resources.ID_RES),
                                // (Nouvelle ref)
                                "_#3497",
                                // Alertes utilisateur multiples (pseudo-obligatoire, %1 = int)
                                "%1 alertes utilisateur", oAlertes.NbAlertesUtilisateur.ToString());
                        // The user alerts then count as one. For example, 5 alerts of which 3 are
                        // user alerts give 5 - (3 - 1) = 3. Math.Max keeps the count at least 1.
                        intNbAlerte = Math.Max(1,
                            intNbAlerte - (oAlertes.NbAlertesUtilisateur - 1));
                    }
            }

            // A forced alert is shown as it is: no "(+n)" suffix, and no colour change for a
            // finished task.
            if (flagForcer)
            {
                p_Node.set_DataField(22, strLibAlerte);
                p_Node.set_DataField(23, intCouleurAlerte);
            }
            else
            {
                // With no alert the text is cleared and the colour set to -1, the same values as
                // the defaults above.
                if (intNbAlerte == 0)
                {
                    p_Node.set_DataField(22, "");
                    p_Node.set_DataField(23, -1);
                }
                else if (intNbAlerte == 1)
                {
                    p_Node.set_DataField(22, strLibAlerte);
                    p_Node.set_DataField(23, intCouleurAlerte);
                }
                else
                {
                    // The suffix counts the alerts beyond the shown one. For example, a count of 3
                    // gives "label (+2)".
                    p_Node.set_DataField(22, strLibAlerte + " (+" + (intNbAlerte - 1).ToString() + ")");
                    p_Node.set_DataField(23, intCouleurAlerte);
                }

                // For a finished task whose alerts are not meant to show, only the colour is
                // replaced by white. The text in field 22 stays.
                if (intNbAlerte > 0 && p_rowTache.FLAG_TACHE_TERMINEE)
                    if (!flagAfficherAlerteSurTacheTerminee)
                        p_Node.set_DataField(23, System.Drawing.Color.White.ToArgb());
            }
        }
        /// <summary>
        /// Array counterpart of the node method above. It loads the alert collection directly by
        /// task ID and has no early return, so a null collection writes the empty defaults to slots
        /// 22 and 23.
        /// </summary>
        public void Node_SetAlerte(ref object[] p_tab_Node, ref dsTache1.TACHERow p_rowTache)
        {
            // V2.1 - Alertes multiples.
            // L'affichage des alertes dans le planning ne montre que celle de priorité
            // la plus haute, celle visible dans la popup.

            string strLibAlerte = "";
            int intCouleurAlerte = -1;
            bool flagForcer = false;
            int intNbAlerte = 0;
            bool flagAfficherAlerteSurTacheTerminee = true;

            // 09/12/2010 : PATCH_#2399 - Requête SQL uniquement sur la tâche concernée
            // Informations sur les alertes de la tâche
            claAppGestionTacheAlertesCollection oAlertes = claAppGestionTacheAlertesCollection.Factory(ref _oBag, ref _oPlanning,
                p_rowTache.ID_TACHE);

            // As in the node version, the priority alert is resolved when still Invalide, before
            // its number and reference are passed to GetLibAlerte_Tache.
            if (oAlertes is not null
                && oAlertes.get_Count(false) > 0)
            {
                // 09/12/2010 : PATCH_#2399 : Prend en compte la modif sur les alertes
                if (oAlertes.Alerte_Prioritaire == eNumero_Alerte.Invalide)
                    oAlertes.getAlertePrioritaire();
                intNbAlerte = oAlertes.get_Count(false);
                claAppGestionTache oGestionTacheAlerte = null;
                strLibAlerte = oAlertes.GetLibAlerte_Tache(
                        (int)oAlertes.Alerte_Prioritaire,
                        oAlertes.Id_Reference_Prioritaire,
                        ref intCouleurAlerte,
                        true,
                        p_rowTache.ID_TACHE,
                        ref oGestionTacheAlerte
                        );

                flagForcer = oAlertes.Alerte_Forcee;
                flagAfficherAlerteSurTacheTerminee = oAlertes.AlerteVisibleTacheTerminee;

                // 11/02/2013 - PATCH_#3497 - Le texte proposé pour l'alerte de priorité
                // la plus haute peut ne pas forcément correspondre à la justification de
                // l'alerte la plus ancienne (qui sera visible dans la popup)
                if ((int)oAlertes.Alerte_Prioritaire == 151)
                    if (oAlertes.NbAlertesUtilisateur > 1)
                    {
                        strLibAlerte = _oBag.Local.GetText(
                                Conversions.ToInteger(Resources.ID_RES),
                                // (Nouvelle ref)
                                "_#3497",
                                // Alertes utilisateur multiples (pseudo-obligatoire, %1 = int)
                                "%1 alertes utilisateur", oAlertes.NbAlertesUtilisateur.ToString());
                        // Same reduction as in the node version: the user alerts count as one, and
                        // the count is never below 1.
                        intNbAlerte = Math.Max(1,
                            intNbAlerte - (oAlertes.NbAlertesUtilisateur - 1));
                    }
            }

            // A forced alert skips both the count suffix and the white colour for a finished task.
            if (flagForcer)
            {
                p_tab_Node[22] = strLibAlerte;
                p_tab_Node[23] = intCouleurAlerte;
            }
            else
            {
                if (intNbAlerte == 0)
                {
                    p_tab_Node[22] = "";
                    p_tab_Node[23] = -1;
                }
                else if (intNbAlerte == 1)
                {
                    p_tab_Node[22] = strLibAlerte;
                    p_tab_Node[23] = intCouleurAlerte;
                }
                else
                {
                    p_tab_Node[22] = strLibAlerte + " (+" + (intNbAlerte - 1).ToString() + ")";
                    p_tab_Node[23] = intCouleurAlerte;
                }

                // #2483 20/04/2011 : on n'affiche plus l'alerte si la tâche est terminée
                if (intNbAlerte > 0 && p_rowTache.FLAG_TACHE_TERMINEE)
                    if (!flagAfficherAlerteSurTacheTerminee)
                        p_tab_Node[23] = System.Drawing.Color.White.ToArgb();
            }
        }
    }
}
