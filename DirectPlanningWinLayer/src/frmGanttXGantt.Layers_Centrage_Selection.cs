/*
 * Configures the XGantt chart's bar layers from the active display record, and handles centring on
 * a task and the task selection that follows. Xgantt_Configurer_Layers sizes and stacks the fixed
 * layers. It then rebuilds per-line colour layers and marker layers by copying the task and
 * first-marker layers. Centring widens the time scale if needed, scrolls to the node, and routes
 * through Xgantt_Clic_Tache, which marks the node; Xgantt_Nouvelle_Selection_Nodes then reconciles
 * the marked nodes with _lstMarkedNodes and takes the none, single or multiple selection path.
 * Both selection methods freeze the form around their work and unfreeze it only if they froze it
 * themselves.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using XGantt = NETRONIC.XGantt;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : DirectPlanning.WinLayer.frmMDIRoot
    {
        // Layer enfants de Layer Tache
        protected void Xgantt_Configurer_Layers()
        {
            XGantt.VcLayer obj_Layer_Tache, obj_Layer_Avancement, obj_Layer_Verrou, obj_Layer_Alerte;
            XGantt.VcLayer[] obj_Layers_Marqueurs = new XGantt.VcLayer[10];
            XGantt.VcLayer[] obj_Layers_Couleur = new XGantt.VcLayer[5];
            XGantt.VcLayer obj_Layer_Start, obj_Layer_Reglage, obj_Layer_Selection;
            int j;
            // Per text line: 0 when no colour layer starts on that line, otherwise the number of
            // lines the colour layer that starts there covers.
            int[] FlagLayer = new int[5];
            int lngHauteur_Tache;
            int lngMarqueur_Offset;
            int lngLayer;
            string strLayerName;
            string strNomMarqueur = "Marqueur_1";
            int lngTaille_Texte = _oFormStatus.AffichageActif.Enregistrement.TAILLE_TEXTE;
            int lngNbLigne = _oFormStatus.AffichageActif.Enregistrement.NB_LIGNE_PAR_TACHE;

            int lngOffsetVert_Tache;
            int lngOffsetVert_Avancee;
            int lngLayerAdditionnel;
            int FlagLayer_Max;
            int lngPlusGrandLayer;
            int lngCompteur;
            int lngLayerCree;

            claAppgestionConfigMarqueur obj_Marqueur = new claAppgestionConfigMarqueur(ref _oBag, ref _oPlanning);


            // Remise à 0 Layer speciaux
            for (j = 0; j <= 4; j++)
                FlagLayer[j] = 0;

            obj_Layer_Tache = _obj_gantt.LayerCollection.LayerByName(NOM_LAYER_TACHE);
            obj_Layer_Avancement = _obj_gantt.LayerCollection.LayerByName(NOM_LAYER_AVANCEMENT);
            obj_Layer_Verrou = _obj_gantt.LayerCollection.LayerByName(NOM_LAYER_VERROU);
            obj_Layer_Alerte = _obj_gantt.LayerCollection.LayerByName(NOM_LAYER_ALERTE);
            obj_Layers_Marqueurs[0] = _obj_gantt.LayerCollection.LayerByName(strNomMarqueur);
            obj_Layer_Start = _obj_gantt.LayerCollection.LayerByName(NOM_LAYER_COMMENCER);
            obj_Layer_Reglage = _obj_gantt.LayerCollection.LayerByName(NOM_LAYER_REGLAGE);
            obj_Layer_Selection = _obj_gantt.LayerCollection.LayerByName(NOM_LAYER_SELECTION);

            // The task bar is one text height per line, e.g. a text size of 300 with 3 lines gives
            // a bar height of 900.
            lngHauteur_Tache = lngTaille_Texte * lngNbLigne;
            obj_Layer_Tache.Height = lngHauteur_Tache;

            obj_Layers_Marqueurs[0].Height = lngTaille_Texte;
            obj_Layer_Alerte.Height = lngTaille_Texte;

            // The marker band offset is read before shrinking the marker layer, so it equals a
            // full text height while the marker itself is drawn 80 units shorter.
            lngMarqueur_Offset = obj_Layers_Marqueurs[0].Height;
            obj_Layers_Marqueurs[0].Height -= 80;

            // Half the total stack height (task lines, progress gauge and marker band); the other
            // offsets are measured from this centre. With a text size of 300, 3 lines and a gauge
            // height of 100, this is round((900+100+300)/2) = 650.
            lngOffsetVert_Tache = (int)Math.Round((double)((lngTaille_Texte * lngNbLigne + obj_Layer_Avancement.Height + lngMarqueur_Offset) / 2.0));

            // Offset of the first text line's centre relative to the stack centre; the colour
            // layers and the alert layer build on it. Same example: -650 + 100 + 300 + 150 = -100.
            lngOffsetVert_Avancee = (int)Math.Round((double)(0 - lngOffsetVert_Tache + obj_Layer_Avancement.Height + lngMarqueur_Offset + (lngTaille_Texte / 2.0)));

            // Pushes everything down 200 units for each line beyond three; with three lines or
            // fewer the clamp keeps the extra at 0, so miAutreOffset is 600. With 5 lines it is
            // 600 + 400 = 1000.
            int miNrLignes = (lngNbLigne - 3) * 200;
            if (miNrLignes < 0) miNrLignes = 0;
            int miAutreOffset = 600 + miNrLignes;
            obj_Layer_Tache.VerticalOffset = (int)Math.Round((double)(0 - lngOffsetVert_Tache + lngMarqueur_Offset + obj_Layer_Avancement.Height + (obj_Layer_Tache.Height / 2.0)) + miAutreOffset);

            obj_Layers_Marqueurs[0].VerticalOffset = (int)Math.Round((double)(0 - lngOffsetVert_Tache + (lngMarqueur_Offset / 2.0) + miAutreOffset + 40));

            obj_Layer_Avancement.VerticalOffset = (int)Math.Round((double)(0 - lngOffsetVert_Tache + lngMarqueur_Offset + (obj_Layer_Avancement.Height / 2.0)) + miAutreOffset);

            // The lock layer sits 1.3 gauge heights below the marker layer's centre, so it depends
            // on the marker offset set just above.
            obj_Layer_Verrou.VerticalOffset = (int)Math.Round((double)(obj_Layers_Marqueurs[0].VerticalOffset + (obj_Layer_Avancement.Height * 1.3)));

            obj_Layer_Alerte.VerticalOffset = lngOffsetVert_Avancee + (lngTaille_Texte * (_oFormStatus.AffichageActif.Enregistrement.NUM_LIGNE_ALERTE - 1)) + miAutreOffset;

            obj_Layer_Start.VerticalOffset = (int)Math.Round((double)(0 - lngOffsetVert_Tache + lngMarqueur_Offset + (obj_Layer_Avancement.Height / 2.0)) + miAutreOffset);

            // The setting layer is only positioned when shown; when hidden its offset keeps
            // whatever it had.
            if (_oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_LAYER_REGLAGE == true)
            {
                obj_Layer_Reglage.Visible = true;
                obj_Layer_Reglage.VerticalOffset = (int)Math.Round((double)(lngOffsetVert_Tache + (obj_Layer_Reglage.Height / 2.0)) + miAutreOffset);
            }
            else
                obj_Layer_Reglage.Visible = false;

            // The selection frame covers the task bar plus the marker band, less the 80 units
            // trimmed from the marker.
            obj_Layer_Selection.Height = obj_Layer_Tache.Height + lngMarqueur_Offset - 80;
            obj_Layer_Selection.Visible = true;
            obj_Layer_Selection.VerticalOffset = (int)Math.Round((double)(0 - lngOffsetVert_Tache + (obj_Layer_Selection.Height / 2.0)) + miAutreOffset + 60);

            // The fill pattern depends on the gradient flag; colour layers created below always
            // use the non-gradient pattern.
            if (_oFormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_COULEUR_DEGRADEE == true)
                obj_Layer_Tache.Pattern = (XGantt.VcFillPattern)62;
            else
                obj_Layer_Tache.Pattern = (XGantt.VcFillPattern)1276;

            // Eliminer Layer couleur et marqueur 
            for (lngLayer = _obj_gantt.LayerCollection.Count - 1; lngLayer >= 0; lngLayer += -1)
            {
                strLayerName = _obj_gantt.LayerCollection.LayerByIndex((short)lngLayer).Name;
                if (strLayerName.StartsWith(SUFFIXE_LAYER_COULEUR))
                {
                    _obj_gantt.LayerCollection.Remove(strLayerName);
                }
                else if (strLayerName.StartsWith(SUFFIXE_LAYER_MARQUEUR) == true && strLayerName.EndsWith("1") == false)
                {
                    _obj_gantt.LayerCollection.Remove(strLayerName);
                }
            }

            // Eliminer format additionnel pour layer Tache
            for (lngLayerCree = obj_Layer_Tache.Format.FormatFieldCount - 1; lngLayerCree >= 1; lngLayerCree += -1)
                obj_Layer_Tache.Format.RemoveFormatField((short)lngLayerCree);

            // Utiliser lngLayerCree comme indice du dernier Layer
            lngLayerCree = -1;

            // Builds colour layers line by line. Consecutive lines that force a colour and share
            // the same colour zone (compared case-insensitively) are merged into one taller layer
            // instead of one layer each. lngLayerCree holds the index of the last layer started.
            for (lngCompteur = 0; lngCompteur <= lngNbLigne - 1; lngCompteur++)
            {
                if (_oFormStatus.AffichageActif.Enregistrement.get_IMPOSE_COULEUR_LAYER(lngCompteur + 1) == true)
                {
                    // A new layer starts on the first line, when the colour zone differs from the
                    // previous line, or when the previous line does not force a colour.
                    if (lngCompteur == 0 || System.String.Compare(_oFormStatus.AffichageActif.Enregistrement.get_ZONE_COULEUR_LAYER(lngCompteur + 1), _oFormStatus.AffichageActif.Enregistrement.get_ZONE_COULEUR_LAYER(lngCompteur), true) != 0 || _oFormStatus.AffichageActif.Enregistrement.get_IMPOSE_COULEUR_LAYER(lngCompteur) == false)
                    {
                        obj_Layers_Couleur[lngCompteur] = _obj_gantt.LayerCollection.Copy(NOM_LAYER_TACHE, SUFFIXE_LAYER_COULEUR + Conversions.ToString(lngCompteur + 1));
                        obj_Layers_Couleur[lngCompteur].BackgroundColorMapName = MAP_COULEUR;
                        obj_Layers_Couleur[lngCompteur].BackgroundColorDataFieldIndex = (short)(lngCompteur + 17);
                        obj_Layers_Couleur[lngCompteur].Height = lngTaille_Texte;
                        obj_Layers_Couleur[lngCompteur].VerticalOffset = lngOffsetVert_Avancee + (lngTaille_Texte * lngCompteur) + miAutreOffset;
                        obj_Layers_Couleur[lngCompteur].Pattern = (XGantt.VcFillPattern)1276;
                        obj_Layers_Couleur[lngCompteur].PutInOrderAfter(NOM_LAYER_TACHE);
                        obj_Layers_Couleur[lngCompteur].FilterName = "Map_Ligne_" + Conversions.ToString(lngCompteur + 1);

                        // Marquer liste point d'insertion
                        lngLayerCree = lngCompteur;
                        // Records that a layer starts on this line and currently spans one line;
                        // merged lines keep 0 here.
                        FlagLayer[lngCompteur] = 1;
                    }
                    else
                    {

                        // Créer texte additionnel sur layer couleur
                        if (System.String.Compare(_oFormStatus.AffichageActif.Enregistrement.get_ZONE_COULEUR_LAYER(lngCompteur + 1), _oFormStatus.AffichageActif.Enregistrement.get_ZONE_COULEUR_LAYER(lngCompteur), true) == 0 && _oFormStatus.AffichageActif.Enregistrement.get_IMPOSE_COULEUR_LAYER(lngCompteur) == true)
                        {
                            // Adds one more text field to the merged layer by copying its last
                            // field, and grows the layer by one text height.
                            obj_Layers_Couleur[lngLayerCree].Format.CopyFormatField((XGantt.VcFormatFieldPosition)3, (short)(obj_Layers_Couleur[lngLayerCree].Format.FormatFieldCount - 1));
                            obj_Layers_Couleur[lngLayerCree].Height += lngTaille_Texte;
                            // The merged line's slot points at the same layer object as the line
                            // that started it.
                            obj_Layers_Couleur[lngCompteur] = obj_Layers_Couleur[lngLayerCree];
                            FlagLayer[lngLayerCree] += 1;
                            obj_Layers_Couleur[lngLayerCree].VerticalOffset = lngOffsetVert_Avancee + (lngTaille_Texte * lngLayerCree) + miAutreOffset;
                            obj_Layers_Couleur[lngLayerCree].VerticalOffset = (int)Math.Round((double)(obj_Layers_Couleur[lngLayerCree].VerticalOffset + (lngTaille_Texte / 2.0 * (FlagLayer[lngLayerCree] - 1))));
                            obj_Layers_Couleur[lngCompteur].PutInOrderAfter(NOM_LAYER_TACHE);
                        }
                    }
                }
            }

            // Copier format additionnel pour zone texte sur layer Tache            
            for (lngCompteur = 1; lngCompteur <= lngNbLigne - 1; lngCompteur++)
                obj_Layer_Tache.Format.CopyFormatField((XGantt.VcFormatFieldPosition)3, (short)(lngCompteur - 1));

            // Attribuer valeurs aux nouveaux format
            FlagLayer_Max = 1;
            for (lngCompteur = 0; lngCompteur <= lngNbLigne - 1; lngCompteur++)
            {
                FlagLayer_Max = 1;
                if (_oFormStatus.AffichageActif.Enregistrement.get_IMPOSE_COULEUR_LAYER(lngCompteur + 1) == true)
                {
                    // A line that starts its own colour layer puts its text in that layer's field
                    // 0.
                    if (FlagLayer[lngCompteur] > 0)
                    {
                        obj_Layers_Couleur[lngCompteur].Format.get_FormatField((short)0).TextDataFieldIndex = (short)(lngCompteur + 11);
                        obj_Layers_Couleur[lngCompteur].Format.get_FormatField((short)0).Alignment = (XGantt.VcFormatFieldAlignment)24;
                    }
                    else
                    {
                        for (lngPlusGrandLayer = lngCompteur - 1; lngPlusGrandLayer >= 0; lngPlusGrandLayer += -1)
                        {
                            if (FlagLayer[lngPlusGrandLayer] > 0)
                            {
                                obj_Layers_Couleur[lngPlusGrandLayer].Format.get_FormatField((short)FlagLayer_Max).TextDataFieldIndex = (short)(11 + lngCompteur);
                                obj_Layers_Couleur[lngPlusGrandLayer].Format.get_FormatField((short)FlagLayer_Max).Alignment = (XGantt.VcFormatFieldAlignment)24;
                                break;
                            }
                            FlagLayer_Max += 1;
                        }
                    }

                    // When the alert line has a forced colour, the alert layer is ordered after
                    // the colour layer covering that line, which is either the line's own layer or
                    // the one found walking back.
                    if (_oFormStatus.AffichageActif.Enregistrement.NUM_LIGNE_ALERTE - 1 == lngCompteur)
                    {
                        if (FlagLayer[lngCompteur] == 0)
                        {
                            for (lngPlusGrandLayer = lngCompteur - 1; lngPlusGrandLayer >= 0; lngPlusGrandLayer += -1)
                            {
                                if (FlagLayer[lngPlusGrandLayer] > 0)
                                {
                                    obj_Layer_Alerte.PutInOrderAfter(obj_Layers_Couleur[lngPlusGrandLayer].Name);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            obj_Layer_Alerte.PutInOrderAfter(obj_Layers_Couleur[lngCompteur].Name);
                        }
                    }
                }

                // Positionner texte sur layer Tache
                obj_Layer_Tache.Format.get_FormatField((short)(lngCompteur)).TextDataFieldIndex = (short)(11 + lngCompteur);
                obj_Layer_Tache.Format.get_FormatField((short)lngCompteur).Alignment = (XGantt.VcFormatFieldAlignment)24;
            }

            // Mise à jour propriété additionnel
            obj_Layer_Avancement.Visible = _oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_JAUGE;
            obj_Layer_Verrou.Visible = _oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_VERROU;
            obj_Layer_Alerte.Visible = true;

            // Mise à jour propriété additionnel
            obj_Layer_Alerte.Visible = _oFormStatus.AffichageAlerte;

            // Marker 1 stays hidden unless the loop below finds it loaded, active and enabled.
            obj_Layers_Marqueurs[0].Visible = false;

            lngCompteur = 1;

            do
            {
                // Markers 1 to 10 are loaded one at a time; Decharger runs after each pass whether
                // or not Charger succeeded.
                if (obj_Marqueur.Charger(lngCompteur) == true)
                {
                    if (obj_Marqueur.EstActif() == true)
                    {
                        if (_oFormStatus.AffichageActif.Enregistrement.get_AFFICHE_MARQUEUR((short)lngCompteur) == true)
                        {
                            if (lngCompteur < 6 || (lngCompteur > 5 & ((lngCompteur - 5) <= lngNbLigne)) == true)
                            {
                                lngLayerAdditionnel = lngCompteur - 1;
                                if (lngLayerAdditionnel == 0)
                                {
                                    // Marker 1 reuses the template layer itself rather than a
                                    // copy.
                                    obj_Layers_Marqueurs[0].Visible = true;
                                }
                                else
                                {
                                    obj_Layers_Marqueurs[lngLayerAdditionnel] = _obj_gantt.LayerCollection.Copy(strNomMarqueur, SUFFIXE_LAYER_MARQUEUR + Conversions.ToString(lngCompteur));
                                    // Each copy reads its colour from field 34 and its pattern
                                    // from field 44 onward, offset by the marker's index.
                                    obj_Layers_Marqueurs[lngLayerAdditionnel].BackgroundColorDataFieldIndex = (short)(34 + lngLayerAdditionnel);
                                    obj_Layers_Marqueurs[lngLayerAdditionnel].PatternDataFieldIndex = (short)(44 + lngLayerAdditionnel);
                                    obj_Layers_Marqueurs[lngLayerAdditionnel].FilterName = SUFFIXE_FILTER_MARQUEUR + Conversions.ToString(lngCompteur);

                                    if (lngLayerAdditionnel < 5)
                                    {
                                        // Markers 2 to 5 share marker 1's row and take their start
                                        // dates from fields 27 to 30.
                                        obj_Layers_Marqueurs[lngLayerAdditionnel].VerticalOffset = obj_Layers_Marqueurs[0].VerticalOffset;
                                        obj_Layers_Marqueurs[lngLayerAdditionnel].StartDataFieldIndex = (short)(27 + lngLayerAdditionnel - 1);
                                    }
                                    else
                                    {
                                        obj_Layers_Marqueurs[lngLayerAdditionnel].Shape = (XGantt.VcLayerShape)61441;
                                        obj_Layers_Marqueurs[lngLayerAdditionnel].VerticalOffset = lngOffsetVert_Avancee + (lngTaille_Texte * (lngLayerAdditionnel - 5)) + miAutreOffset - 1;
                                        obj_Layers_Marqueurs[lngLayerAdditionnel].StartDataFieldIndex = 31;
                                        obj_Layers_Marqueurs[lngLayerAdditionnel].DurationDataFieldIndex = 33;
                                    }
                                    obj_Layers_Marqueurs[lngLayerAdditionnel].Visible = true;
                                }
                            }
                        }
                    }
                }
                obj_Marqueur.Decharger();

                lngCompteur = lngCompteur + 1;
            }
            while (lngCompteur <= 10);
        }

        /// <summary>
        /// Ignores the call entirely when either date is on or before the lower bound or on or
        /// after the upper bound, so the planning dates and time scale stay unchanged. Valid dates
        /// pass through claAppChronoDP.HeureEte_ValideDate first; the results are stored in the
        /// form status and then applied to the time scale.
        /// </summary>
        protected void Xgantt_Changer_Dates_Planning(DateTime p_DateDebut, DateTime p_DateFin)
        {
            if (System.DateTime.Compare(p_DateDebut, new System.DateTime(1899, 12, 31)) <= 0 || System.DateTime.Compare(p_DateDebut, new System.DateTime(2035, 12, 31)) >= 0 || System.DateTime.Compare(p_DateFin, new System.DateTime(1899, 12, 31)) <= 0 || System.DateTime.Compare(p_DateFin, new System.DateTime(2035, 12, 31)) >= 0)
                return;

            p_DateDebut = claAppChronoDP.HeureEte_ValideDate(p_DateDebut);
            p_DateFin = claAppChronoDP.HeureEte_ValideDate(p_DateFin);

            _oFormStatus.DateDebutPlanning = p_DateDebut;
            _oFormStatus.DateFinPlanning = p_DateFin;
            _obj_gantt.TimeScaleStart = p_DateDebut;
            _obj_gantt.TimeScaleEnd = p_DateFin;
            _obj_gantt.TimeScaleStart = p_DateDebut;

            return;
        }

        /// <summary>
        /// Makes two passes over the node collection: first the nodes selected with selection type
        /// 2, then, only if none of those qualified, type 0. Only tasks whose start (field 2) is
        /// strictly after p_DateDebutVue and whose end (field 5) is strictly before p_DateFinVue
        /// count.
        /// </summary>
        protected DateTime Xgantt_Get_DateMilieuTaches(DateTime p_DateDebutVue, DateTime p_DateFinVue)
        {
            /*
             * Retourne la date entre le min Date Deb et max Date fin d'une liste de tache
             * en limitant l'étendue des taches aux bornes de vu etendue par p_DateFinVue et p_DateFinVue
             */

            XGantt.VcNodeCollection NodeCol;
            XGantt.VcNode NodeCurr;
            DateTime DateDebCurr;
            DateTime DateFinCurr;
            DateTime DateMin = default(DateTime);
            DateTime DateMax = default(DateTime);
            bool TrouvePremiereTache = false;
            bool boolFirstSelect = true;
            bool boolSecondSelect = true;
            NodeCol = _obj_gantt.NodeCollection;
            while (boolFirstSelect || boolSecondSelect)
            {
                if (boolFirstSelect)
                {
                    // SelectNodes refills the shared collection, so each pass replaces the
                    // previous pass's content.
                    NodeCol.SelectNodes((XGantt.VcSelectionType)2);
                    boolFirstSelect = false;
                }
                else if (boolSecondSelect)
                {
                    NodeCol.SelectNodes((XGantt.VcSelectionType)0);
                    boolSecondSelect = false;
                }

                if (NodeCol.Count > 0)
                {
                    foreach (XGantt.VcNode currentNodeCurr in NodeCol)
                    {
                        NodeCurr = currentNodeCurr;
                        DateDebCurr = Conversions.ToDate(NodeCurr.get_DataField((short)2));
                        DateFinCurr = Conversions.ToDate(NodeCurr.get_DataField((short)5));

                        if (DateTime.Compare(DateDebCurr, p_DateDebutVue) > 0 & DateTime.Compare(DateFinCurr, p_DateFinVue) < 0)
                        {
                            if (TrouvePremiereTache == false)
                            {
                                DateMin = DateDebCurr;
                                DateMax = DateFinCurr;
                                TrouvePremiereTache = true;
                            }
                            else
                            {
                                if (DateTime.Compare(DateDebCurr, DateMin) < 0)
                                    DateMin = DateDebCurr;
                                if (DateTime.Compare(DateFinCurr, DateMax) > 0)
                                    DateMax = DateFinCurr;
                            }
                        }
                    }
                }

                // Déselectionner en mode unique après la premiere selection marqued
                if (boolSecondSelect == true && TrouvePremiereTache == true)
                    boolSecondSelect = false;
            }

            long IntervalUnit;
            DateTime DateMilieu;

            if (TrouvePremiereTache == true)
            {
                // Midpoint in whole minutes between the earliest start and the latest end, e.g.
                // 08:00 to 12:00 gives 240 minutes and a midpoint of 10:00.
                IntervalUnit = DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, DateMin, DateMax);
                DateMilieu = DateMin.AddMinutes(IntervalUnit / 2.0);
            }
            else
            {
                // With no qualifying task, the midpoint of the given bounds is used instead.
                IntervalUnit = DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, p_DateDebutVue, p_DateFinVue);
                DateMilieu = p_DateDebutVue.AddMinutes(IntervalUnit / 2.0);
            }
            // The result goes through claAppChronoDP.HeureEte_ValideDateByRef before it is
            // returned.
            claAppChronoDP.HeureEte_ValideDateByRef(ref DateMilieu);
            return DateMilieu;
        }

        /// <summary>
        /// Returns the grouping zone at level 0 and the projection zone at level 1; any other level
        /// gives null, so callers must handle null.
        /// </summary>
        protected claZoneDonnee Xgantt_Get_ZoneProjection_LevelCurr()
        {
            switch (_GroupLevelCurr)
            {
                case 0:
                    {
                        return _oFormStatus.AffichageActif.ZoneGroupement;
                    }

                case 1:
                    {
                        return _oFormStatus.AffichageActif.ZoneProjection;
                    }
            }

            return null;
        }

        /// <summary>
        /// Focuses the form and chart first; an unknown ID leaves only that focus change, with no
        /// centring or selection.
        /// </summary>
        public void Centrer_Sur_Tache(int p_IdTache)
        {
            XGantt.VcNode NodeTacheEnCours = _obj_gantt.GetNodeByID(p_IdTache);
            base.Focus();
            getGantt().Focus();
            if (NodeTacheEnCours != null)
            {
                Xgantt_Centrer_sur_Tache(ref NodeTacheEnCours);
            }
        }

        /// <summary>
        /// Shows the pointer image over the node. Its background is captured from the screen under
        /// the target area before the picture is made visible, so the capture does not include the
        /// picture itself. The timer then hides it through f_Timer_Ici.
        /// </summary>
        private void Affiche_PointeurCentrage(ref XGantt.VcNode p_Node)
        {
            if (pic_Ici.Visible)
            {
                pic_Ici.Visible = false;
                _tmrIci.Stop();
            }

            Point pt_Location = f_GetNodePosition(ref p_Node);
            // The node position is relative to the chart, so it is converted to screen coordinates
            // for the capture, while the picture itself is placed using the chart-relative point.
            Point screenPos = Gantt.PointToScreen(pt_Location);

            Rectangle rec = new Rectangle();
            rec.X = screenPos.X;
            rec.Y = screenPos.Y;
            rec.Width = pic_Ici.Width;
            rec.Height = pic_Ici.Height;

            pic_Ici.BackgroundImage = ImageCatcher.getDefInstance().getFromScreen(rec);

            pic_Ici.Location = new Point(pt_Location.X, pt_Location.Y);
            pic_Ici.Visible = true;
            _tmrIci.Enabled = true;
            _tmrIci.Start();
        }

        /// <summary>
        /// Only acts while the pointer is showing: it hides the picture, takes a new background
        /// capture at the node position and restarts the timer's interval.
        /// </summary>
        private void Actualise_PointeurCentrage(ref XGantt.VcNode p_Node)
        {
            if (pic_Ici.Visible)
            {
                pic_Ici.Visible = false;
                Point pt_Location = f_GetNodePosition(ref p_Node);
                Rectangle rec = new Rectangle();
                rec.X = pt_Location.X;
                rec.Y = pt_Location.Y;
                rec.Width = pic_Ici.Width;
                rec.Height = pic_Ici.Height;

                pic_Ici.BackgroundImage = ImageCatcher.getDefInstance().getFromScreen(rec);

                _tmrIci.Stop();
                _tmrIci.Start();
            }
        }

        private void f_Timer_Ici(object sender, EventArgs arg)
        {
            _tmrIci.Stop();
            pic_Ici.Visible = false;
        }

        /// <summary>
        /// Returns the node's position in the chart view, shifted right by the view's left offset
        /// plus 10. A null node leaves both coordinates at -1 before the shift. The addition is
        /// checked and throws OverflowException on overflow.
        /// </summary>
        private Point f_GetNodePosition(ref XGantt.VcNode p_Node)
        {
            Point pt_Location;
            int lngTopPos = -1;
            int lngLeftPos = -1;

            if (p_Node != null)
                p_Node.GetPositionInView((XGantt.VcViewReferencePoint)21, (XGantt.VcNodeReferencePoint)26, ref lngLeftPos, ref lngTopPos);

            int lngLeftOffset = 0, lngTopOffset = 0;
            int lngLeftOffsetViewOffset = 0;
            int lngTopOffsetViewOffset = 0;

            // Only the left view offset from this call is used; the top position is returned
            // unadjusted.
            obj_gantt.GetViewComponentSize((XGantt.VcComponentType)2, ref lngLeftOffset, ref lngTopOffset, ref lngLeftOffsetViewOffset, ref lngTopOffsetViewOffset);

            lngLeftPos = checked(lngLeftPos + (lngLeftOffsetViewOffset + 10));

            pt_Location = new Point(lngLeftPos, lngTopPos);
            return pt_Location;
        }

        private Point f_GetScreenNodePosition(ref XGantt.VcNode p_Node)
        {
            Point pt_Location = f_GetNodePosition(ref p_Node);
            Point screenPos = Gantt.PointToScreen(pt_Location);
            return screenPos;
        }

        // Methodes de centrage sur une tache
        protected void Xgantt_Centrer_sur_Tache(ref XGantt.VcNode p_Node)
        {
            DateTime DateMilieu;
            DateMilieu = Xgantt_Get_DateMilieuTaches(Conversions.ToDate(p_Node.get_DataField((short)5)), Conversions.ToDate(p_Node.get_DataField((short)5)));

            // Moves only the start or only the end boundary, keeping the other as it is.
            if (DateTime.Compare(_obj_gantt.TimeScaleStart, DateMilieu) > 0)
                Xgantt_Changer_Dates_Planning(DateMilieu, _obj_gantt.TimeScaleEnd);

            if (DateTime.Compare(_obj_gantt.TimeScaleEnd, DateMilieu) < 0)
                Xgantt_Changer_Dates_Planning(_obj_gantt.TimeScaleStart, DateMilieu);

            _obj_gantt.ScrollToDate(DateMilieu, (XGantt.VcHorizontalAlignment)(-1), 1);

            _obj_gantt.ScrollToNode(p_Node, (XGantt.VcVerticalAlignment)(-1));
            Xgantt_Clic_Tache(ref p_Node);
            Affiche_PointeurCentrage(ref p_Node);
        }

        /// <summary>
        /// Clears all marks, marks only the given node, then runs the single-click handling and the
        /// selection reconciliation. FlagGel ensures the form is unfrozen only when this call froze
        /// it, so nested calls leave an outer freeze in place.
        /// </summary>
        protected void Xgantt_Clic_Tache(ref XGantt.VcNode p_NouveauNode)
        {
            bool FlagGel = false;

            if (_blnFormulaire_Geler == false)
            {
                Formulaire_Geler_Application(true);
                FlagGel = true;
            }

            Action_SelectionnerTout(false);
            Marquer_Noeud(ref p_NouveauNode, true);

            Xgantt_After_Clic_Tache(ref p_NouveauNode);
            Xgantt_Nouvelle_Selection_Nodes();

            if (FlagGel == true)
                Formulaire_Geler_Application(false);
        }

        protected void Xgantt_After_Clic_Tache(ref XGantt.VcNode p_NouveauNode)
        {
            XGantt.VcGroup GroupCur;
            XGantt.VcGroupCollection GroupCol;
            bool boolGroupCollapsed = false;
            // Keeps the previous current node before it is replaced, for the same-task check
            // below.
            XGantt.VcNode NodeOldNode = _NodeCurr;

            Xgantt_Changer_Node_Courant(p_NouveauNode);
            _NodeColMarked = _obj_gantt.NodeCollection;
            _NodeColMarked.SelectNodes((XGantt.VcSelectionType)2);

            // Outside service plannings, limit dates are shown for the new task; in service
            // plannings all links are hidden instead.
            if (_oPlanning.Type_Planning != eTypePlanning.Service)
            {
                // Verifier si le Groupe contenant la tache est collapsé
                GroupCol = _obj_gantt.GroupCollection;
                GroupCol.SelectGroups((XGantt.VcGroupSelectionType)4);
                foreach (XGantt.VcGroup currentGroupCur in GroupCol)
                {
                    GroupCur = currentGroupCur;
                    if (GroupCur.Collapsed == true)
                    {
                        boolGroupCollapsed = true;
                        break;
                    }
                }

                // Valider si tache est la meme avant d'afficher
                if (!(NodeOldNode != null && NodeOldNode.AllData != null && NodeOldNode.get_DataField((short)0) != null) || System.String.Compare(NodeOldNode.get_DataField((short)0).ToString(), p_NouveauNode.get_DataField((short)0).ToString(), true) != 0)
                {
                    claAppGestionTache objTacheTemp = null;
                    if (p_NouveauNode.get_DataField((short)0).ToString().Trim().Length > 0)
                        if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(p_NouveauNode.get_DataField((short)0)), ref objTacheTemp, true))
                            Xgantt_AfficherDatesLimites(ref objTacheTemp);
                }
            }
            else
            {
                Liens_Masquer_Tout();
            }
        }

        /// <summary>
        /// A null node clears _NodeCurr only; _TacheCurr and the planning's selected task keep
        /// their previous values. Otherwise the task row is found by the ID in field 0 and selected
        /// in the planning.
        /// </summary>
        protected void Xgantt_Changer_Node_Courant(XGantt.VcNode p_NouveauNode)
        {
            _NodeCurr = p_NouveauNode;
            if (_NodeCurr != null)
            {
                _TacheCurr = _oPlanning.dsTache.TACHE.FindByID_TACHE(Conversions.ToInteger(_NodeCurr.get_DataField((short)0)));
                _oPlanning.Selectionner_Tache(ref _TacheCurr);
            }
        }

        /// <summary>
        /// Reconciles the chart's marked nodes (selection type 2) with _lstMarkedNodes, then takes
        /// the none, single or multiple selection path. It raises the matching event and informs
        /// the resource form when it is open.
        /// </summary>
        protected void Xgantt_Nouvelle_Selection_Nodes(bool p_boolErase = true)
        {
            XGantt.VcNode R_oldNode;
            SortedSet<long> lstMarkSet = new SortedSet<long>();
            bool FlagGel = false;

            if (_blnFormulaire_Geler == false)
            {
                Formulaire_Geler_Application(true);
                FlagGel = true;
            }
            
            _NodeColMarked = _obj_gantt.NodeCollection;
            _NodeColMarked.SelectNodes((XGantt.VcSelectionType)2);

            // RECUPERER LA LISTE des NODE SELECTIONNEE
            foreach (XGantt.VcNode currentR_oldNode in _NodeColMarked)
            {
                R_oldNode = currentR_oldNode;
                lstMarkSet.Add(Conversions.ToLong(R_oldNode.ID));
            }

            SortedSet<long> lstNouveauDesel = new SortedSet<long>();

            // Leaves in _lstMarkedNodes the IDs that were marked before but are no longer marked.
            // With a stored set of {1,2,3} and current marks of {2,4}, this gives {1,3}.
            _lstMarkedNodes.ExceptWith(lstMarkSet);

            // With Shift, those dropped nodes are marked again so the earlier selection is kept,
            // the flag is reset, and the current node is not erased.
            if (this._blnSelectionShift)
            {
                // Est-ce que c 'est la selection Shift?
                foreach (long l in _lstMarkedNodes.ToList())
                {
                    XGantt.VcNode t = this.Gantt.GetNodeByID(l);
                    this.Marquer_Noeud(ref t, true);
                }

                this._blnSelectionShift = false;
                p_boolErase = false;
            }
            else
            {
                // Differences Valeur de Markednew et listeMarkedold depuis derniere selection sont en double
                lstNouveauDesel.SymmetricExceptWith(_lstMarkedNodes);

                // Enlever Marker les taches en double
                foreach (long R_iter in lstNouveauDesel)
                {
                    XGantt.VcNode t = this.Gantt.GetNodeByID(R_iter);
                    this.Marquer_Noeud(ref t, false);
                }

                // Marquer toutes les taches selectionnées
                foreach (long R_iter in lstMarkSet)
                {
                    XGantt.VcNode t = this.Gantt.GetNodeByID(R_iter);
                    this.Marquer_Noeud(ref t, true);
                }

                // Actualiser ListeMarkedOld 
                _lstMarkedNodes = lstMarkSet;
            }

            if (p_boolErase)
            {
                _NodeCurr = null;
                _TacheCurr = null;
            }

            // Decisions below use the collection filled above, before any of the mark changes made
            // in this call.
            if (_NodeColMarked.Count == 0)
            {
                _NodeCurr = null;
                _TacheCurr = null;
                dsTache1.TACHERow rowAucune = null;
                _oPlanning.Selectionner_Tache(ref rowAucune);
                _NodeOrder.Clear();

                if (Selection_Aucune_TacheEvent != null)
                    Selection_Aucune_TacheEvent(EventArgs.Empty);

                // CACHER LES LIENS
                Liens_Masquer_Tout();

                // Reinitialiser les dates limites
                claAppGestionTache tach_dates = null;
                // Passing null resets the limit-date display.
                Xgantt_AfficherDatesLimites(ref tach_dates);
            }
            else if (_NodeColMarked.Count == 1)
            {
                // UNE SELECTION
                f_Selection_Premiere_Tache_Node(true);
                _NodeOrder.Clear();
                _NodeOrder.Add(Conversions.ToInteger(_NodeCurr.ID));
                Xgantt_AfficherDatesLimites(ref _TacheCurr);

                if (Selection_Tache_UniqueEvent != null)
                    Selection_Tache_UniqueEvent(EventArgs.Empty);
            }
            else
            {
                List<long> mlstIdTache;
                XGantt.VcNode R_NewLast;
                // PLUSIEURS SELECTIONS - LIENS MULTIPLES
                if (_blnAfficheLienMultiple)
                {
                    mlstIdTache = GetListeTacheSelectionnee();

                    Liens_Afficher_Connexes_Taches(ref mlstIdTache);
                }
                else
                {
                    List<long> ids = _lstMarkedNodes.ToList();
                    R_NewLast = f_getDernierNoeud(ref ids);

                    // AFFICHE LE DERNIER ORDRE DE LIAISON
                    Liens_Afficher_Connexes_Tache(R_NewLast);
                }
                
                mlstIdTache = GetListeTacheSelectionnee();

                // AFFICHE INTERVAL DES TACHES(LIMITE)                
                Xgantt_AfficherDatesLimites_Liste(ref mlstIdTache);

                if (Selection_Tache_MultiplesEvent != null)
                    Selection_Tache_MultiplesEvent(EventArgs.Empty);
            }

            if (_frmRessource != null && _frmRessource.IsDisposed == false)
            {
                List<long> mlstIdTache = GetListeTacheSelectionnee();
                _frmRessource.Changement_Selection(ref mlstIdTache);
            }

            if (FlagGel == true)
                Formulaire_Geler_Application(false);

            // Focus returns to the chart after every path.
            obj_gantt.Focus();
        }

        // determiner selection OldNode
        private XGantt.VcNode f_getDernierNoeud(ref List<long> p_list)
        {
            XGantt.VcNode r_Node;
            XGantt.VcNode r_NodeRes = null;
            if (p_list != null)
            {
                foreach (long itm in p_list)
                {
                    r_Node = Gantt.GetNodeByID(itm);

                    if (r_Node != null)
                        if (r_NodeRes != null)
                        {
                            if (Operators.ConditionalCompareObjectGreater(r_Node.get_DataField((short)2),
                                r_NodeRes.get_DataField((short)2), true) == true)
                                r_NodeRes = r_Node;
                        }
                        else
                            r_NodeRes = r_Node;
                }
            }

            return r_NodeRes;
        }

        /// <summary>
        /// Collapses or expands non-working intervals in section 0 of every time scale from the
        /// display record's flag.
        /// </summary>
        private void Xgantt_Initialiser_EchelleTemps()
        {
            XGantt.VcTimeScaleCollection tscol_ = _obj_gantt.TimeScaleCollection;
            for (XGantt.VcTimeScale ts_ = tscol_.FirstTimeScale(); ts_ != null; ts_ = tscol_.NextTimeScale())
                ts_.get_Section((short)0).NonWorkIntervalsCollapsed = _oFormStatus.AffichageActif.Enregistrement.FLAG_ECHELLE_TEMPS_CONDENSEE;
        }

        /// <summary>
        /// Mise à jour des echelles de temps à partir des valeurs courante ou par défaut
        /// </summary>
        private void Xgantt_Update_EchelleTemps(bool p_blnCondenser)
        {
            XGantt.VcTimeScaleCollection tscol_ = _obj_gantt.TimeScaleCollection;
            for (XGantt.VcTimeScale ts_ = tscol_.FirstTimeScale(); ts_ != null; ts_ = tscol_.NextTimeScale())
                ts_.get_Section((short)0).NonWorkIntervalsCollapsed = p_blnCondenser;
        }

        /// <summary>
        /// Builds the task object from its ID and delegates to the overload taking
        /// claAppGestionTache; if Factory fails, nothing is shown.
        /// </summary>
        private void Xgantt_AfficherDatesLimites(ref long p_idTache)
        {
            claAppGestionTache tach = null;
            if (claAppGestionTache.Factory(ref _oPlanning, p_idTache, ref tach, true))
                Xgantt_AfficherDatesLimites(ref tach);
        }

        private void Xgantt_AfficherDatesLimites(ref dsTache1.TACHERow p_rowTache)
        {
            claAppGestionTache tach = null;

            // A null row returns without touching the display, unlike passing a null task object,
            // which resets it.
            if (p_rowTache == null)
                return;

            if (claAppGestionTache.Factory(ref _oPlanning, p_rowTache.ID_TACHE, ref tach, true))
                Xgantt_AfficherDatesLimites(ref tach);
        }

        /// <summary>
        /// Computes the window shared by all tasks: the latest earliest start and the earliest
        /// latest real end. Tasks with earliest starts of day 10 and 12 and latest ends of day 20
        /// and 18 give day 12 to day 18. Tasks that Factory cannot build are skipped. With none
        /// built, the window stays DateTime.MinValue to DateTime.MaxValue.
        /// </summary>
        private void Xgantt_AfficherDatesLimites_Liste(ref List<long> p_lstTaches)
        {
            claAppGestionTache tach = null;

            DateTime dtmDebutVolet = DateTime.MinValue;
            DateTime dtmFinVolet = DateTime.MaxValue;

            foreach (long t in p_lstTaches)
            {
                if (claAppGestionTache.Factory(ref _oPlanning, t, ref tach, true))
                {
                    dtmFinVolet = CalreVo.Kernel.DateTimeTools.GetMinDate(dtmFinVolet, tach.Date_Fin_Au_Plus_Tard_Reelle);
                    dtmDebutVolet = CalreVo.Kernel.DateTimeTools.GetMaxDate(dtmDebutVolet, tach.Date_Debut_Plus_Tot);
                }
            }

            Xgantt_AfficherDatesLimites_MultiSelection(dtmDebutVolet, dtmFinVolet);
        }
    }
}
