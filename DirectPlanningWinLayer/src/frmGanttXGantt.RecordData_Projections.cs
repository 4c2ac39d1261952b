/*
 * Copies task data between claAppGestionTache objects and the 64-slot object arrays that hold one
 * node of the XGantt "Maindata" table, and keeps the "Projections" table of grouping and
 * projection rows in step. The XGantt_getRecordData and XGantt_setRecordData methods move a node
 * array to and from a VcDataRecord. The Node_Set methods each fill their own slots of that array
 * from one task: dates, marker sizes, marker colours, and grouping or projection keys. Shared
 * state decides where projection rows come from. _blnProjectionsChargees is true after
 * Xgantt_Ajoute_Projections loads every row from precomputed lists; while it is false,
 * Node_SetProjection adds rows node by node. Recharge_Projections empties the table and clears the
 * flag.
 */
using ObvaLio.AppLayer;
using ObvaLio.WinLayer.My;
using ObvaLio.WinLayer.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using NETRONIC.XGantt.Painters;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using static ObvaLio.AppLayer.claAppPlanning;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Builds a 65-element array and copies data fields 0 to 63 into it. Index 64 stays null.
        /// If the record is null, every element stays null rather than an exception being thrown.
        /// </summary>
        private object[] XGantt_getRecordData(ref VcDataRecord p_Record)
        {
            // Etape 1 : Récupère les valeurs du nœud sélectionné (Comme pour la fonction VC_GetRecordData)
            object[] oldTabNode = new object[64+1];
            if((p_Record != null))
            {
                int idx;
                for(idx = 0; idx <= 63; idx++)
                {
                    object argValue = p_Record.get_DataField((short)idx);
                    oldTabNode[idx] = RuntimeHelpers.GetObjectValue(argValue);
                }
            }
            return oldTabNode;
        }

        /// <summary>
        /// Writes slots 0 to 63 back into the record and then calls Update, so p_tabNode must hold
        /// at least 64 elements. Nothing is written or updated when the record is null.
        /// </summary>
        private void XGantt_setRecordData(ref VcDataRecord p_Record, ref object[] p_tabNode)
        {
            if((p_Record != null))
            {
                int idx;
                for(idx = 0; idx <= 63; idx++)
                {
                    object argValue = p_tabNode[idx];
                    p_Record.set_DataField((short)idx, RuntimeHelpers.GetObjectValue(argValue));
                }
                p_Record.Update();
            }
        }

        /// <summary>
        /// Passes the whole array to the record collection of the "Maindata" table instead of to a
        /// given record. Null arrays and arrays shorter than 64 slots are ignored silently.
        /// </summary>
        private void XGantt_setRecordData(ref object[] p_tabNode)
        {
            if(p_tabNode != null && p_tabNode.Length >= 64)
                Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection.Update(p_tabNode);
        }

        // Description des marqueurs : Voir clsAppPlanning.GetCouleursMotifsMarqueurs_ByIdTache
        public void Node_SetDates(ref object[] p_tabNode, ref claAppGestionTache p_Tache)
        {
            // Etape 3 : Date de la tâche
            if(!p_Tache.Commencer)
            {
                p_tabNode[2] = p_Tache.Date_Debut_Tache;
            }
            else
            {
                p_tabNode[2] = p_Tache.Date_Debut_Tache;
            }

            // Slots 1 and 2 both receive the task start, whatever the branches above stored in
            // slot 2.
            p_tabNode[1] = p_Tache.Date_Debut_Tache;
            p_tabNode[2] = p_Tache.Date_Debut_Tache;
            // The time scale is widened only for tasks starting on or after the display horizon
            // start. If the scale starts on the 15th and a task starts on the 12th, the scale
            // start moves to the 5th, seven days earlier. Tasks starting before the horizon never
            // move it.
            if(DateTime.Compare(_oFormStatus.AffichageActif.DateDebutHorizon, p_Tache.Date_Debut_Tache) <= 0)
            {
                if(DateTime.Compare(_obj_gantt.TimeScaleStart, p_Tache.Date_Debut_Tache) > 0)
                {
                    _obj_gantt.TimeScaleStart = p_Tache.Date_Debut_Tache.AddDays(-7.0d);
                }
            }
            p_tabNode[5] = p_Tache.Date_Fin_Tache;
            // Mirrors the start rule. A task ending on or before the horizon end that runs past
            // the current scale end pushes the scale end to seven days after the task end.
            if(DateTime.Compare(_oFormStatus.AffichageActif.DateFinHorizon, p_Tache.Date_Fin_Tache) >= 0)
            {
                if(DateTime.Compare(_obj_gantt.TimeScaleEnd, p_Tache.Date_Fin_Tache) < 0)
                {
                    _obj_gantt.TimeScaleEnd = p_Tache.Date_Fin_Tache.AddDays(7.0d);
                }
            }

            // Slots 3 and 4 both hold the total planned duration.
            p_tabNode[3] = RuntimeHelpers.GetObjectValue(p_Tache.Duree_Total_Planifie);
            p_tabNode[4] = RuntimeHelpers.GetObjectValue(p_Tache.Duree_Total_Planifie);
            if(!p_Tache.Commencer)
            {
                p_tabNode[57] = p_Tache.Date_Debut_Tache;
            }
            else
            {
                p_tabNode[57] = p_Tache.Date_Debut_Tache;
            }
            p_tabNode[58] = p_Tache.Date_Fin_Tache;

            // Slot 61 holds the setup duration only when the setup layer is shown, otherwise 0. A
            // task not yet started uses the planned setup. A started task with finished setup uses
            // the realised setup. A started task with setup still running uses the larger of the
            // two, for example planned 30 and realised 45 give 45.
            if(_oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_LAYER_REGLAGE)
            {
                if(!p_Tache.Commencer)
                {
                    p_tabNode[61] = p_Tache.Duree_Reglage_Prevue;
                }
                else
                {
                    if(p_Tache.Reglage_Realiser_Terminer)
                    {
                        p_tabNode[61] = p_Tache.Duree_Reglage_Realise;
                    }
                    else
                    {
                        p_tabNode[61] = Math.Max(p_Tache.Duree_Reglage_Prevue, p_Tache.Duree_Reglage_Realise);
                    }
                }
            }
            else
            {
                p_tabNode[61] = 0;
            }
        }

        public void Node_SetTailleMarqueurs(ref object[] p_tabNode, ref claAppGestionTache p_Tache)
        {
            // Etape 7 : Marqueurs :
            // - Calcule la taille de chacun des marqueurs
            int Marqueur_W = 0;
            // The comparison is done on objects with text comparison. When the whole marker set is
            // wider than the task, the width is the duration integer-divided by the visible marker
            // count: a duration of 20 with 5 visible markers gives 4. Otherwise the width comes
            // from the registry.
            if(Operators.ConditionalCompareObjectGreater(_Largeur_Ensemble_MarqueursH, p_Tache.Duree_Total_Planifie, true))
            {
                // - Calcule la largeur des marqueurs en fonction de la durée de la tâche si celle-ci
                // - est assez courte.
                Marqueur_W = Conversions.ToInteger(Operators.IntDivideObject(p_Tache.Duree_Total_Planifie, _Nb_MarqueursH_Visibles));
            }
            else
            {
                // - Sinon, affecte la taille prédéfinie dans le registre
                Marqueur_W = Conversions.ToInteger(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.LARGEUR_MARQUEUR_A_LAYER));
            }
            // - Définit la largeur des marqueurs dans le tableau des valeurs des noeuds du Gantt
            string oCalendrier = p_Tache.GetCodeCalendrier();
            // Slots 27 to 30 are calendar dates at one to four marker widths after the task start.
            // With width 4 they lie 4, 8, 12 and 16 calendar units after the start. The steps
            // follow the task's calendar code.
            p_tabNode[27] = _oPlanning.Chrono.Calendrier_AddDuration(p_Tache.Date_Debut_Tache, Marqueur_W, oCalendrier);
            p_tabNode[28] = _oPlanning.Chrono.Calendrier_AddDuration(p_Tache.Date_Debut_Tache, Marqueur_W * 2, oCalendrier);
            p_tabNode[29] = _oPlanning.Chrono.Calendrier_AddDuration(p_Tache.Date_Debut_Tache, Marqueur_W * 3, oCalendrier);
            p_tabNode[30] = _oPlanning.Chrono.Calendrier_AddDuration(p_Tache.Date_Debut_Tache, Marqueur_W * 4, oCalendrier);
            p_tabNode[32] = Marqueur_W;

            // The end marker is capped at the duration minus 2. For a duration of 3 and a width of
            // 3, the end width becomes 1.
            int min_Marqueur_W_Fin = Conversions.ToInteger(Operators.SubtractObject(p_Tache.Duree_Total_Planifie, 2));

            if(Marqueur_W > min_Marqueur_W_Fin)
                Marqueur_W = min_Marqueur_W_Fin;

            // Slot 31 is the end marker start: the task end moved back by the capped width plus
            // one on the task calendar. Slot 33 keeps that capped width, while slot 32 keeps the
            // uncapped one.
            p_tabNode[31] = _oPlanning.Chrono.Calendrier_AddDuration(p_Tache.Date_Fin_Tache, 0 - Marqueur_W - 1, oCalendrier);
            p_tabNode[33] = Marqueur_W;
        }

        public void Node_SetMarqueurs(ref object[] p_tabNode, ref claAppGestionTache p_Tache)
        {
            // Etape 2 : Couleur de la tâche
            string[,] vCouleurs = new string[10, 2];
            // The call returns ten rows of colour and second-column values. These fill slots 34 to
            // 43 and 44 to 53 at the same row index k.
            vCouleurs = _oPlanning.GetCouleursMotifsMarqueurs_ByIdTache((int)p_Tache.Identifiant);
            int k = 0;
            // The do-while loop runs exactly ten times, for k from 0 to 9.
            do
            {
                // Dans le cas où la tâche est terminée (même dans le cas d'une suppression compteur), on affiche painters tous les marqueurs en blanc.
                if(p_Tache.Terminer && Conversions.ToDouble(vCouleurs[k, 0]) != 0.0d)
                {
                    // On a finished task, each marker with a non-zero colour value is replaced by
                    // white as an ARGB string. Zero colours and the second-column values are
                    // copied unchanged.
                    p_tabNode[34 + k] = Color.White.ToArgb().ToString();
                }
                else
                {
                    p_tabNode[34 + k] = vCouleurs[k, 0];
                }
                p_tabNode[44 + k] = vCouleurs[k, 1];
                k = k + 1;
            }
            while(k <= 9);
        }

        /// <summary>
        /// Fills slot 7 (grouping key), slot 8 (grouping label), slot 9 (projection key), slot 10
        /// (projection label), slot 6 (calendar code), slot 25 (to-plan layer) and slot 63
        /// (projection id). When projections are not preloaded, it also registers the grouping and
        /// projection rows for this node.
        /// </summary>
        public void Node_SetProjection(ref object[] p_tabNode, ref claAppGestionTache p_Tache)
        {
            int iOrdre = 0;      // Affectation dans la grille
            int iOrdre_prj = 0;  // Affectation de la projection
            bool bEnteteProj = false;   // Travaille par entite sur la projection
            bool bEnteteGrp = false;   // Travaille par ressource sur grouplism

            // Etape 2 : Groupements ?
            if(_donneeTri is null)
            {
                // The four sort and display descriptors are parsed once and cached in fields,
                // because only _donneeTri is tested for null. They keep the first display settings
                // until something resets _donneeTri.
                _donneeTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
                _donneeProTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
                _donneeGrp = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
                _donneePro = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
            }
            var oEnregistrement = p_Tache.Enregistrement;
            // Entity grouping with the LIB prefix groups by the entity code column whose number
            // comes from the descriptor. A blank result becomes "#".
            if(Operators.CompareString(_donneeTri.Element, "ENTITE", true) == 0 && Operators.CompareString(_donneeTri.Prefix, "LIB", true) == 0)
            {
                p_tabNode[7] = _oAppDonnee.GetDonnee_ByCleDonnee(ref oEnregistrement, "COD_ENTITE_" + Conversions.ToString(_donneeTri.NumDonnee)); // ! Le nom de la colonne doit être codé en dur
                if(string.IsNullOrWhiteSpace(Conversions.ToString(p_tabNode[7])))
                    p_tabNode[7] = "#"; // on doit mettre un caractere non vide pour que le groupe s'affiche
            }
            else
            {
                p_tabNode[7] = _oAppDonnee.GetDonnee_ByCleDonnee(ref oEnregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT); // ! Le nom de la colonne doit être codé en dur
                if(Operators.CompareString(_donneeTri.TypeDonnee, "GROUPE_RESSOURCE", true) == 0)
                {
                    iOrdre = p_Tache.GroupeRessource.Ordre;
                }
                else if(Operators.CompareString(_donneeTri.TypeDonnee, "RESSOURCE", true) == 0)
                {
                    iOrdre = p_Tache.Ressource.Ordre;
                }
                else if(Operators.CompareString(_donneeTri.Element, "ORDRE_GROUPE_RESSOURCE", true) == 0)
                {
                    iOrdre = p_Tache.GroupeRessource.Ordre;
                }
                else if(Operators.CompareString(_donneeTri.Element, "ORDRE_RESSOURCE", true) == 0)
                {
                    iOrdre = p_Tache.Ressource.Ordre;
                }
            }

            // Etape 3 : Projection ?
            if(Operators.CompareString(_donneeGrp.Element, "ENTITE", true) == 0 && Operators.CompareString(_donneeGrp.Prefix, "LIB", true) == 0)
            {
                oEnregistrement = p_Tache.Enregistrement;
                p_tabNode[8] = _oAppDonnee.GetDonnee_ByCleDonnee(ref oEnregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE); // ! Le nom de la colonne doit être codé en dur
                if(Strings.Trim(Conversions.ToString(p_tabNode[8])).Length > 0)
                {
                    oEnregistrement = p_Tache.Enregistrement;
                    // A non-blank entity label gets its code appended, so "Atelier" with code "A1"
                    // becomes "Atelier [A1] ", including the trailing space.
                    p_tabNode[8] = Operators.ConcatenateObject(p_tabNode[8], " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref oEnregistrement, "COD_ENTITE_" + Conversions.ToString(_donneeGrp.NumDonnee)) + "] ");
                }

                if(string.IsNullOrWhiteSpace(Conversions.ToString(p_tabNode[8])))
                {
                    // A blank entity label is replaced by the localized text for "_#3919", with
                    // "Aucun(e)" as the fallback, and iOrdre is set to int.MaxValue.
                    p_tabNode[8] = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3919", "Aucun(e)");
                    iOrdre = int.MaxValue;
                }
            }
            else
            {
                oEnregistrement = p_Tache.Enregistrement;
                p_tabNode[8] = _oAppDonnee.GetDonnee_ByCleDonnee(ref oEnregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE); // ! Le nom de la colonne doit être codé en dur
                // Resource grouping sets bEnteteGrp, which later keeps the task calendar in slot
                // 6.
                if(Operators.CompareString(_donneeGrp.Element, "RESSOURCE", true) == 0)
                    bEnteteGrp = true;
            }

            // Etape 3 : Projection ?
            if(Operators.CompareString(_donneeProTri.Element, "ENTITE", true) == 0 && Operators.CompareString(_donneeProTri.Prefix, "LIB", true) == 0)
            {
                oEnregistrement = p_Tache.Enregistrement;
                p_tabNode[9] = _oAppDonnee.GetDonnee_ByCleDonnee(ref oEnregistrement, "COD_ENTITE_" + Conversions.ToString(_donneeProTri.NumDonnee)); // ! Le nom de la colonne doit être codé en dur
                bEnteteProj = true;
            }
            else
            {
                oEnregistrement = p_Tache.Enregistrement;
                p_tabNode[9] = _oAppDonnee.GetDonnee_ByCleDonnee(ref oEnregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION); // ! Le nom de la colonne doit être codé en dur
                if(Operators.CompareString(_donneeProTri.TypeDonnee, "GROUPE_RESSOURCE", true) == 0)
                {
                    iOrdre_prj = p_Tache.GroupeRessource.Ordre;
                }
                else if(Operators.CompareString(_donneeProTri.TypeDonnee, "RESSOURCE", true) == 0)
                {
                    iOrdre_prj = p_Tache.Ressource.Ordre;
                }
                else if(Operators.CompareString(_donneeProTri.Element, "ORDRE_GROUPE_RESSOURCE", true) == 0)
                {
                    iOrdre_prj = p_Tache.GroupeRessource.Ordre;
                }
                else if(Operators.CompareString(_donneeProTri.Element, "ORDRE_RESSOURCE", true) == 0)
                {
                    iOrdre_prj = p_Tache.Ressource.Ordre;
                }
                else if(Operators.CompareString(_donneeProTri.Element, "ENTITE", true) == 0)
                {
                    bEnteteProj = true;
                }
            }
            // Same labelling rule as the grouping label: the entity code is appended in brackets
            // only when the label is not blank.
            if(Operators.CompareString(_donneePro.Element, "ENTITE", true) == 0 && Operators.CompareString(_donneePro.Prefix, "LIB", true) == 0)
            {
                oEnregistrement = p_Tache.Enregistrement;
                p_tabNode[10] = _oAppDonnee.GetDonnee_ByCleDonnee(ref oEnregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE); // ! Le nom de la colonne doit être codé en dur
                if(Strings.Trim(Conversions.ToString(p_tabNode[10])).Length > 0)
                {
                    oEnregistrement = p_Tache.Enregistrement;
                    p_tabNode[10] = Operators.ConcatenateObject(p_tabNode[10], " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref oEnregistrement, "COD_ENTITE_" + Conversions.ToString(_donneePro.NumDonnee)) + "] ");
                }
            }
            else
            {
                oEnregistrement = p_Tache.Enregistrement;
                p_tabNode[10] = _oAppDonnee.GetDonnee_ByCleDonnee(ref oEnregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE); // ! Le nom de la colonne doit être codé en dur
            }

            // Etape 4 : Attribut automatique si a planifier
            // - Affiche un étoile dans la projection
            // - Met un calendrier a 24h
            if(p_Tache.A_Planifier)
            {
                // ' - Active le layer pour colorier les tâches à planifier
                p_tabNode[25] = 1; // ' - Etape 1

                // - On rajoute le signe étoile à l'affichage dans le cas d'une projection sur Poste
                if(Operators.CompareString(_donneeGrp.Element, "RESSOURCE", true) == 0)
                {
                    p_tabNode[7] = Operators.ConcatenateObject(p_tabNode[7], " [*]");
                    p_tabNode[8] = Operators.ConcatenateObject(p_tabNode[8], " [*]");
                }
                if(Operators.CompareString(_donneePro.Element, "RESSOURCE", true) == 0)
                {
                    p_tabNode[9] = Operators.ConcatenateObject(p_tabNode[9], " [*]");
                    p_tabNode[10] = Operators.ConcatenateObject(p_tabNode[10], " [*]");
                }

                // - Ecrase pour passer la tâche en calendrier 24 heures théorique
                p_tabNode[6] = "BaseCalendar";
            }
            // Sinon, met la couleur devant le nom du groupe
            else
            {
                // Désactive layer 1ere etape
                p_tabNode[25] = 0;
                // For a task not to plan, "BaseCalendar" is used only when the projection is
                // entity-based and the grouping is not by resource. Every other case uses the
                // task's own calendar code.
                if(bEnteteProj && !bEnteteGrp)
                {
                    p_tabNode[6] = "BaseCalendar";
                }
                else
                {
                    p_tabNode[6] = p_Tache.GetCodeCalendrier();
                }
            }
            // These blank checks run after the " [*]" suffix, so only keys still blank become "#".
            if(string.IsNullOrWhiteSpace(Conversions.ToString(p_tabNode[7])))
                p_tabNode[7] = "#"; // on doit mettre un caractere non vide pour que le groupe s'affiche
            if(string.IsNullOrWhiteSpace(Conversions.ToString(p_tabNode[9])))
                p_tabNode[9] = "#"; // Idem

            // The projection id is derived from the grouping key first and the projection key
            // second. Xgantt_Ajoute_Projections passes its arguments in the same order.
            p_tabNode[63] = f_getCodeIdProjection(Conversions.ToString(p_tabNode[7]), Conversions.ToString(p_tabNode[9]));

            // - Prépare la projection (identification des lignes optimisant le traitement)
            if(!_blnProjectionsChargees)
            {
                XGantt_Ajoute_Groupement(Conversions.ToString(p_tabNode[7]), Conversions.ToString(p_tabNode[8]), f_getOrdreProjectionGroupement(Conversions.ToString(p_tabNode[7])), true);
                // The order is looked up on the key without " [*]", and a suffixed key gets that
                // order plus one. If the plain key has order 4, its starred twin gets 5, whatever
                // order the earlier steps computed.
                iOrdre_prj = f_getOrdreProjectionProjection(p_tabNode[9].ToString().Replace(" [*]", ""));
                if(p_tabNode[9].ToString().EndsWith(" [*]"))
                    iOrdre_prj = iOrdre_prj + 1;
                XGantt_Ajoute_Projection(Conversions.ToString(p_tabNode[9]), Conversions.ToString(p_tabNode[10]), Conversions.ToString(p_tabNode[7]), Conversions.ToString(p_tabNode[63]), Conversions.ToString(p_tabNode[6]), iOrdre_prj, true);
            }
        }

        private void Xgantt_Ajoute_Projections()
        {
            // Récupère la liste des groupements et des projections

            List<object[]> lst_groupements = new List<object[]>();
            List<object[]> lst_projections = new List<object[]>();

            // The return value of f_getListesProjections becomes the flag that makes
            // Node_SetProjection skip adding rows per node.
            _blnProjectionsChargees = f_getListesProjections(ref lst_groupements, ref lst_projections);
            if(_blnProjectionsChargees)
            {
                // Grouping entries are read as key, label and order. Projection entries are read
                // as key, label, grouping key, calendar and order, and their id is computed with
                // the same call as slot 63.
                foreach(object[] oGroupement in lst_groupements)
                    XGantt_Ajoute_Groupement(Conversions.ToString(oGroupement[0]), Conversions.ToString(oGroupement[1]), Conversions.ToInteger(oGroupement[2]), true);
                foreach(object[] oProjection in lst_projections)
                    XGantt_Ajoute_Projection(Conversions.ToString(oProjection[0]), Conversions.ToString(oProjection[1]), Conversions.ToString(oProjection[2]), f_getCodeIdProjection(Conversions.ToString(oProjection[2]), Conversions.ToString(oProjection[0])), Conversions.ToString(oProjection[3]), Conversions.ToInteger(oProjection[4]), true);
            }
        }

        public void Recharge_Projections()
        {
            // Clearing the flag makes later Node_SetProjection calls add grouping and projection
            // rows node by node, until Xgantt_Ajoute_Projections loads them again.
            _blnProjectionsChargees = false;
            VcDataTable odtProjetions = obj_gantt.DataTableCollection.DataTableByName("Projections");
            VcDataRecordCollection obj_records = odtProjetions.DataRecordCollection;
            foreach(VcDataRecord oRecord in obj_records)
                oRecord.Delete();
        }

        /// <summary>
        /// Scans every record of the "Projections" table in order. It compares field 0 to the code
        /// with case-insensitive text comparison and stops at the first match.
        /// </summary>
        private bool Xgantt_Projection_Exist(string p_Code)
        {
            VcDataTable odtProjetions = obj_gantt.DataTableCollection.DataTableByName("Projections");
            VcDataRecordCollection obj_records = odtProjetions.DataRecordCollection;

            foreach(VcDataRecord record in obj_records)
            {
                if(Operators.ConditionalCompareObjectEqual(record.get_DataField(0), p_Code, true))
                {
                    return true;
                }
            }
            return false;
        }

        private void f_Ajoute_Projection_Xgantt(long p_IdTache)
        {
            // Wraps the single id in a list so both overloads share one path.
            List<long> lstTaches = new List<long> { p_IdTache };
            f_Ajoute_Projection_Xgantt(ref lstTaches);
        }

        private void f_Ajoute_Projection_Xgantt(ref List<long> p_list)
        {
            claAppGestionTache otache = null;

            // otache is passed by ref to Factory on each pass. An id whose Factory call returns
            // false is skipped without stopping the loop.
            foreach(long idTache in p_list)
            {
                // Création de l'objet tâche
                if(!claAppGestionTache.Factory(ref _oPlanning, idTache, ref otache, true))
                    continue;

                // Ajoute la projection seulement si elle n'existe pas encore
                if(!Xgantt_Projection_Exist(otache.Ressource.Code_Ressource + " [*]"))
                    XGantt_Ajoute_Projection(ref otache);
            }
        }
    }
}
