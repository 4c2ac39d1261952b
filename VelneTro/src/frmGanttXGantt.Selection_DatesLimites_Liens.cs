using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NETRONIC.XGantt;
using DirectPlanning;
using DirectPlanning.AppLayer;
using CalreVo.Kernel;
using System.Drawing.Imaging;


namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        // -----------------------------
        #region"  CONSTANTES FORMULAIRE"
        // -----------------------------
        // -------------------------------
        #region"Zone.GroupProjectionLevel"
        // -------------------------------
        private const short GROUPLEVEL_GROUPNIV1 = 0;
        private const short GROUPLEVEL_GROUPNIV2 = 1;
        // ----------
        #endregion
        // ----------
        // ---------------------
        #region"Zone.Dates Ligne"
        // ---------------------
        private const string DATE_LINE_DEBUT_AU_PLUS_TOT_GAMME = "LigneDebutAuPlusTotGamme";
        private const string DATE_LINE_FIN_AU_PLUS_TARD_GAMME = "LigneFinAuPlusTardGamme";
        // ----------
        #endregion
        // ----------
    #endregion // "  CONSTANTES FORMULAIRE"

    protected DateTime Xgantt_Get_DateMilieuTaches(DateTime p_DateDebutVue, DateTime p_DateFinVue)
    {
        VcNodeCollection col;
        // [15/03/2016][13031] Amélioration centrage sur aujourd'hui
        // p_DateDebutVue correspond au début de la plage visible
        // p_DateFinVue correspond à la fin de la plage visible

        DateTime dtmDebut = default, dtmFin = default;
        bool blnPremier = false;
        bool blnVisible = true; // premier passage : noeuds sélectionnés, puis tous les noeuds

        bool blnSelection = true;
        col = obj_gantt.NodeCollection;
        // Two passes at most: the first uses only the selected nodes, the second all nodes, and
        // the second is skipped once the first found a node inside the view range.
        while (blnVisible || blnSelection)
        {
            if (blnVisible)
            {
                // SelectNodes narrows col in place, so col only holds the selected nodes for
                // this pass.
                col.SelectNodes(VcSelectionType.eVcSelected);
                blnVisible = false;
            }
            else if (blnSelection)
            {
                col.SelectNodes(VcSelectionType.eVcAll);
                blnSelection = false;
            }

            if (col.Count > 0)
            {
                foreach (VcNode node in col)
                {
                    var dtmNodeDebut = date_DataField(node, NODE_DATE_DEBUT_TACHE);
                    var dtmNodeFin = date_DataField(node, NODE_DATE_FIN_TACHE);
                    // Only nodes lying strictly inside the range count; a node touching or
                    // crossing either bound is ignored.
                    if (dtmNodeDebut > p_DateDebutVue && dtmNodeFin < p_DateFinVue)
                    {
                        if (blnPremier == false)
                        {
                            // premier
                            dtmDebut = dtmNodeDebut;
                            dtmFin = dtmNodeFin;
                            blnPremier = true;
                        }
                        else
                        {
                            if (dtmNodeDebut < dtmDebut)
                            {
                                dtmDebut = dtmNodeDebut;
                            }

                            if (dtmNodeFin > dtmFin)
                            {
                                dtmFin = dtmNodeFin;
                            }
                        }
                    }
                }
            }

            // Ends the loop early when the selected nodes already gave a span, so unselected nodes
            // never widen it.
            if (blnSelection && blnPremier == true)
            {
                blnSelection = false;
            }
        }

        long lngMinutes;
        DateTime dtmToDefine;
        if (blnPremier == true)
        {
            // Midpoint of the span, truncated to whole minutes; for a span of 08:00 to 12:30 that
            // is 270 minutes, so the result is 08:00 plus 135 minutes, 10:15.
            lngMinutes = (long)(dtmFin - dtmDebut).TotalMinutes;
            dtmToDefine = dtmDebut.AddMinutes((double)lngMinutes / 2.0d);
        }
        else
        {
            // With no node inside the range, the middle of the range itself is used.
            lngMinutes = (long)(p_DateFinVue - p_DateDebutVue).TotalMinutes;
            dtmToDefine = p_DateDebutVue.AddMinutes((double)lngMinutes / 2.0d);
        }

        // Every result passes through the summer-time check before it is returned.
        claAppChronoDP.HeureEte_ValideDateByRef(ref dtmToDefine); // valide pour tous projets
        return dtmToDefine;
    }
    // ---------------------------------------
    #region"Menu Liens Directs sur Navigation"
    // ---------------------------------------

    /// <summary>
    /// Retourner la zone du groupe/projection de vue active selon le niveau de granularité courante
    /// </summary>
    /// <returns></returns>
    protected claZoneDonnee Xgantt_Get_ZoneProjection_LevelCurr()
    {
        switch (_GroupLevelCurr)
        {
            case GROUPLEVEL_GROUPNIV1:
                return _oFormStatus.AffichageActif.ZoneGroupement;
            case GROUPLEVEL_GROUPNIV2:
                return _oFormStatus.AffichageActif.ZoneProjection;
            default:
                return null;
        }
    }

    #endregion
    // -----------------------------
    #region"Positionner Planning"
    // -----------------------------

    /// <summary>
    /// Centrer le planning sur la tâche
    /// </summary>
    /// <param name="p_IdTache"></param>
    public void Centrer_Sur_Tache(long p_IdTache)
    {
        // Focus is given to the form and the Gantt control even when no node has that id.
        VcNode node = obj_gantt.GetNodeByID(p_IdTache);
        this.Focus();
        getGantt().Focus();
        if (node is object)
        {
            Xgantt_Centrer_sur_Tache(node);
        }
    }

        /// <summary>
        /// Affiche une picture box colorée à coté de la tâche, il s'efface après 5 secondes au moment du timer sauf si une autre tache est affichée dans les 5 secondes, le timer redemarre
        /// </summary>
        /// <param name="p_Node"></param>
    private void Affiche_PointeurCentrage(VcNode p_Node)
    {
        Point oPtNode, pos;
        var buffer = new Rectangle();
        // A marker still showing from an earlier call is hidden and its timer stopped, so the new
        // call starts its own display period.
        if (pic_Ici.Visible)
        {
            pic_Ici.Visible = false;
            _tmrIci.Stop();
        }

        oPtNode = f_GetNodePosition(p_Node);
        pos = Gantt.PointToScreen(oPtNode);
        buffer.X = pos.X;
        buffer.Y = pos.Y;
        buffer.Width = this.pic_Ici.Width;
        buffer.Height = this.pic_Ici.Height;
        // The screen capture is taken at the node's screen point while the marker is hidden, so
        // the image under the marker is what shows.
        pic_Ici.BackgroundImage = ImageCatcher.getDefInstance().getFromScreen(buffer);

        // The marker is placed in control coordinates, while the capture above used screen
        // coordinates.
        pic_Ici.Location = new Point(oPtNode.X, oPtNode.Y);
        pic_Ici.Visible = true;
        _tmrIci.Enabled = true;
        _tmrIci.Start();
    }

        /// <summary>
        /// Actualise la position pictoBox si la bare gdt est scrollée pendant le timer
        /// </summary>
        /// <param name="p_Node"></param>
    private void Actualise_PointeurCentrage(VcNode p_Node)
    {
        // Does nothing unless a marker is showing.
        if (pic_Ici.Visible)
        {
            Point oPtNode;
            var buffer = new Rectangle();
            pic_Ici.Visible = false;
            oPtNode = f_GetNodePosition(p_Node);
            // These are control coordinates, not converted to screen as in
            // Affiche_PointeurCentrage.
            buffer.X = oPtNode.X;
            buffer.Y = oPtNode.Y;
            buffer.Width = pic_Ici.Width;
            buffer.Height = pic_Ici.Height;
            pic_Ici.BackgroundImage = ImageCatcher.getDefInstance().getFromScreen(buffer);
            // Stopping and starting again restarts the countdown, so the marker's display period
            // starts over.
            _tmrIci.Stop();
            _tmrIci.Start();
        }

    }

    /// <summary>
    /// Timer tick: hides the marker and stops the timer so it fires only once per display.
    /// </summary>
    private void f_Timer_Ici(object sender, EventArgs arg)
    {
        _tmrIci.Stop();
        pic_Ici.Visible = false;
    }

    private Point f_GetNodePosition(VcNode p_Node)
    {
        // With a null node both stay -1, so the point is built from the display area offset alone.
        int intX = -1;
        int intY = -1, intViewCompWidth, intViewCompHeight, intDisplayAreaOffsetX, intDisplayAreaOffsetY;
        // position du bas du controle X.Gantt
        intViewCompWidth = 0;
        intViewCompHeight = 0;
        intDisplayAreaOffsetX = 0;
        intDisplayAreaOffsetY = 0;
        if (p_Node is object)
        {
            p_Node.GetPositionInView(VcViewReferencePoint.eVcLeft, VcNodeReferencePoint.eVcLeft, ref intX, ref intY);
        }

        // calculer position a partir meilleur position partie visible scroll
        obj_gantt.GetViewComponentSize(VcComponentType.eVcDisplayArea, ref intViewCompWidth, ref intViewCompHeight, ref intDisplayAreaOffsetX, ref intDisplayAreaOffsetY);

        // point X de carré positionné à coté de la tache
        intX = intX + intDisplayAreaOffsetX + 10;
        // X is shifted by the display area offset plus 10 pixels so the marker sits beside the
        // bar's left edge; Y is taken unchanged from the node.
        return new Point(intX, intY);
    }

    private Point f_GetScreenNodePosition(VcNode p_Node)
    {
        Point oVcNodePosition = f_GetNodePosition(p_Node);
        // Convert the position to screen coordinate.
        return Gantt.PointToScreen(oVcNodePosition);
    }
    /// <summary>
    /// Xgantt - déplacer le centre de la vue vers le noeud sélectionné
    /// </summary>
    /// <param name="p_Node"></param>
    protected void Xgantt_Centrer_sur_Tache(VcNode p_Node)
    {
        // [15/03/2016][13031] Amélioration centrage sur aujourd'hui
        var dtmDateCentrage = Xgantt_Get_DateMilieuTaches(date_DataField(p_Node, NODE_DATE_FIN_TACHE), date_DataField(p_Node, NODE_DATE_FIN_TACHE));

        // On rafraichit la plage visible du planning, si la date voulue ne l'est pas
        if (obj_gantt.TimeScaleStart > dtmDateCentrage)
        {
            // The time scale is widened first when the date falls outside it, since scrolling
            // needs the date inside the scale.
            Xgantt_Changer_Dates_Planning(dtmDateCentrage, obj_gantt.TimeScaleEnd);
        }

        if (obj_gantt.TimeScaleEnd < dtmDateCentrage)
        {
            Xgantt_Changer_Dates_Planning(obj_gantt.TimeScaleStart, dtmDateCentrage);
        }

        obj_gantt.ScrollToDate(dtmDateCentrage, VcHorizontalAlignment.eVcDefaultHorzAlignment, 1);

        // Recherche du noeud à afficher au centre de la page
        obj_gantt.ScrollToNode(p_Node, VcVerticalAlignment.eVcDefaultVertAlignment);
        // Selection and date lines are updated before the marker is shown, so the marker is placed
        // after the scrolling is done.
        Xgantt_Clic_Tache(p_Node);
        Affiche_PointeurCentrage(p_Node);
    }
    #endregion
    // ------------------
    #region"Selection Nodes / Taches"
    // ------------------
    /// <summary>
    /// Permet d'effacer la mémoire de sélection, et de resélectionner tout entierement
    /// </summary>
    /// <param name="p_NouveauNode"></param>
    public void Xgantt_Clic_Tache(VcNode p_NouveauNode)
    {
        // 20/09/2016
        // mieux isoller problèmes performance code potentiels dans XGantt


        bool blnGelActif = false;

        // Freezes the form only if it is not frozen already, and only the call that froze it
        // unfreezes it, so nested calls leave an outer freeze in place.
        if (_blnFormulaire_Geler == false)
        {
            Formulaire_Geler_Application(true);
            blnGelActif = true;
        }

        // Je décoche tous les nodes
        Action_SelectionnerTout(false);

        // Je marque le node en argument
        Marquer_Noeud(p_NouveauNode, true);

        // Runs after the new node is marked, because it reads the selected nodes back from the
        // Gantt.
        Xgantt_After_Clic_Tache(p_NouveauNode);

        // RAZ la memoire des sélections et retour des fonctions métiers 
        Xgantt_Nouvelle_Selection_Nodes(true);

        if (blnGelActif == true)
        {
            Formulaire_Geler_Application(false);
        }
    } // Fin Ancien Xgantt_Marquer_Tache

    protected void Xgantt_After_Clic_Tache(VcNode p_NouveauNode)
    {
        bool blnGamme = false;
        VcNode ancienNode;
        ancienNode = _NodeCurr;
        Xgantt_Changer_Node_Courant(p_NouveauNode);
        // After this call _NodeColMarked holds only the selected nodes; the chart's other node
        // collections keep every node.
        _NodeColMarked = obj_gantt.NodeCollection;
        _NodeColMarked.SelectNodes(VcSelectionType.eVcSelected);
        if (_oPlanning.Type_Planning != eTypePlanning.Service)
        {
            VcGroupCollection oColGrp = obj_gantt.GroupCollection;
            oColGrp.SelectGroups(VcGroupSelectionType.eVcVisible);
            // Finds whether any visible group is collapsed; the flag is set here but never read
            // afterwards.
            foreach (var oGroup in oColGrp)
            {
                if (((VcGroup)oGroup).Collapsed)
                {
                    blnGamme = true;
                    break;
                }
            }
            // --- ----------------
            // [04/09/2017][3preint77.2.4] :
            // --> Si la tâche est identique à avant : pas de recalcul sur les dates limites (au plus tot et au plus tard) pour les limites du planning lors de click = gain de temps

            if (ancienNode is null || ancienNode.AllData is null || long_DataField(ancienNode, NODE_ID) == -1 || long_DataField(ancienNode, NODE_ID) != long_DataField(p_NouveauNode, NODE_ID))
            {
                // --> Si la tâche est identique à avant : on ne recalcule pas toutes ces dates limites pour l'affichage des limites du planning = gain de temps
                claAppGestionTache oTache = null;
                // Ids of zero or less skip the task lookup and leave the date lines as they were.
                if (long_DataField(p_NouveauNode, NODE_ID) > 0 && claAppGestionTache.Factory(_oPlanning, long_DataField(p_NouveauNode, NODE_ID), ref oTache, true))
                {
                    Xgantt_AfficherDatesLimites(oTache);
                }
            }
        }
        else
        {
            // In ORDEM_PHASE planning links are hidden and date lines are left alone.
            Liens_Masquer_Tout();
        }
    }
    protected void Xgantt_Changer_Node_Courant(VcNode p_NouveauNode)
    {
        _NodeCurr = p_NouveauNode;
        if (_NodeCurr is object)
        {
            // The task row is looked up by the node's ID_TACHE field; a missing row leaves
            // _TacheCurr null and that null is passed on to the planning.
            _TacheCurr = _oPlanning.dsTache.TACHE.FindByID_TACHE(long_DataField(_NodeCurr, NODE_ID));
            _oPlanning.Selectionner_Tache(_TacheCurr);
        }
    }

        /// <summary>
        /// Xgantt - Actualisation de la mémoire de la sélection au vol : 
        /// Actualisation nodes marqués
        /// Actualisation noeud courant au Nouveau Node marqué.
        /// </summary>
        /// <param name="p_boolErase">defini si la sélection doit conserver le dernier noeud courant avant la sélection</param>
    public void Xgantt_Nouvelle_Selection_Nodes(bool p_boolErase = true)
    {
        // A sorted set, so each id appears once and runs in ascending id order.
        var setNewMarked = new SortedSet<long>();
        bool blnGelActif = false;

        if (_blnFormulaire_Geler == false)
        {
            Formulaire_Geler_Application(true);
            blnGelActif = true;
        }


        _NodeColMarked = obj_gantt.NodeCollection;
        _NodeColMarked.SelectNodes(VcSelectionType.eVcSelected);
        // Extraction des noeuds marqués

        // enregistrement dans un autre type de donnée qui unifie le parral et method limite de taille sur le tableau. 
        foreach (VcNode n in _NodeColMarked)
        {
            // Node ids must be numeric strings; any other id throws here.
            setNewMarked.Add(Int64.Parse(n.ID));
        }
        // -- après avoir récupératué la nouvelle selection, au lieu de désélectionner tout ce qui est marqué dans la liste en mémoire _lstMarkedNodes
        // et le remarqué à nouveau, on compare les sélection pour désélectionner que les supplémentaires des anciennes selections et remarquer les supplémentaires de la nouvelle sélection
        SortedSet<long> lstHorizon = new SortedSet<long>();

        // After this, _lstMarkedNodes holds only the ids that dropped out of the selection.
        _lstMarkedNodes.ExceptWith(setNewMarked); // On envleve les anciennes de la memoire, le reste est à déselectionner

        // Shift mode marks the dropped ids again instead of clearing them, and keeps the current
        // node.
        if (_blnSelectionShift)
        {
            // --> On est en mode restoration de la selection complete depuis memoire

            foreach (long temp in _lstMarkedNodes.ToList())
            {
                Marquer_Noeud(this.Gantt.GetNodeByID(temp), true);
            }

            _blnSelectionShift = false;
            // Shift mode never clears the current node, whatever the caller asked for.
            p_boolErase = false;
        }
        else
        {
            // Juste ce qu'il faut c'est supprimer les différences entre les sélections
            // Cela vaut mieux pour perormance aussi
            lstHorizon.SymmetricExceptWith(_lstMarkedNodes);
            foreach (long date in lstHorizon)
            {
                Marquer_Noeud(this.Gantt.GetNodeByID(date), false);
            }

            foreach (long idNoeud in setNewMarked)
            {
                Marquer_Noeud(this.Gantt.GetNodeByID(idNoeud), true);
            }

            // The old set is replaced, not merged, so the memory always matches the last non-shift
            // selection.
            _lstMarkedNodes = setNewMarked; // on garde en memoire la nouvelle selection.
            // ---
        }

        // Changement du noeud courant si true
        if (p_boolErase)
        {
            _NodeCurr = null;
            _TacheCurr = null;
        }


        // The count still comes from the collection read before the marking above.
        if (_NodeColMarked.Count == 0)
        {
            _NodeCurr = null;
            _TacheCurr = null;
            dsTache1.TACHERow oTRowTemp = null;
            _oPlanning.Selectionner_Tache(oTRowTemp);
            // _NodeOrder holds the ids in selection order; with none selected it is emptied.
            _NodeOrder.Clear();
            if (Selection_Aucune_Tache is object)
            {
                Selection_Aucune_Tache(EventArgs.Empty);
            }

            Liens_Masquer_Tout();
        }
        else if (_NodeColMarked.Count == 1)
        {
            // Sets _NodeCurr and _TacheCurr from the single selected node; the next line relies on
            // _NodeCurr being set by it.
            f_Selection_Premiere_Tache_Node(true);
            _NodeOrder.Clear();
            // int.Parse here, unlike Int64.Parse above, so a node id above the int range throws.
            _NodeOrder.Add(int.Parse(_NodeCurr.ID));
            Xgantt_AfficherDatesLimites(_TacheCurr);

            if (Selection_Tache_Unique is object)
            {
                Selection_Tache_Unique(EventArgs.Empty);
            }
        }
        else
        {
            if (_blnAfficheLienMultiple == true)
            {
                Liens_Afficher_Connexes_Taches(GetListeTacheSelectionnee());
            }
            else
            {
                // Without multi-link display, only the links of the marked node with the latest
                // DATE_MES are shown.
                Liens_Afficher_Connexes_Tache(f_getDernierNoeud(_lstMarkedNodes.ToList()));
            }
            // Several tasks get one pair of lines spanning their combined window.
            Xgantt_AfficherDatesLimites_Liste(GetListeTacheSelectionnee());
            if (Selection_Tache_Multiples is object)
            {
                Selection_Tache_Multiples(EventArgs.Empty);
            }
        }

        // The resource form is refreshed after every selection change, whatever the count.
        _frmMain.Selection_Change_Formulaire_Ressource();

        if (blnGelActif == true)
        {
            Formulaire_Geler_Application(false);
        }

        obj_gantt.Focus();
    }


    /// <summary>
    /// Returns the node with the latest DATE_MES among the ids that still resolve; ties keep the
    /// first one met, and null comes back for a null or empty list.
    /// </summary>
    private VcNode f_getDernierNoeud(List<long> p_list)
    {
        VcNode node;
        VcNode oDernierNodes = null;
        // trie = set = doublon impossible ( possible uniquement via code )
        if (p_list is object)
        {
            foreach (long id in p_list)
            {
                node = this.Gantt.GetNodeByID(id);
                if (node is object)
                {
                    if (oDernierNodes is object)
                    {
                        if (date_DataField(node, NODE_DATE_DEBUT_TACHE) > date_DataField(oDernierNodes, NODE_DATE_DEBUT_TACHE))
                        {
                            oDernierNodes = node;
                        }
                    }
                    else
                    {
                        oDernierNodes = node;
                    }
                }
            }
        }

        return oDernierNodes;
    }
    #endregion
    // -------------------------
    #region"Niveaux & Taches Visibles"
    // -------------------------
    private void Xgantt_Initialiser_EchelleTemps()
    {
        VcTimeScaleCollection pVcTimeScaleHorzCol = obj_gantt.TimeScaleCollection;
        VcTimeScale pVcTimeScaleHorz = pVcTimeScaleHorzCol.FirstTimeScale();
        while (pVcTimeScaleHorz is object)
        {
            // Section 0 of every horizontal time scale takes the condensed flag of the active
            // display.
            pVcTimeScaleHorz.get_Section(0).NonWorkIntervalsCollapsed = _oFormStatus.AffichageActif.Enregistrement.FLAG_ECHELLE_TEMPS_CONDENSEE;
            pVcTimeScaleHorz = pVcTimeScaleHorzCol.NextTimeScale();
        }

    }

    private void Xgantt_Update_EchelleTemps(bool p_blnCondenser)
    {

        VcTimeScaleCollection pVcTimeScaleHorzCol = obj_gantt.TimeScaleCollection;
        VcTimeScale pVcTimeScaleHorz = pVcTimeScaleHorzCol.FirstTimeScale();
        while (pVcTimeScaleHorz is object)
        {
            pVcTimeScaleHorz.get_Section(0).NonWorkIntervalsCollapsed = p_blnCondenser;
            pVcTimeScaleHorz = pVcTimeScaleHorzCol.NextTimeScale();
        }

    }
    #endregion
    // --------------------------------
    #region"Gestion Dates Lignes Annexes"
    // --------------------------------
    private void Xgantt_AfficherDatesLimites(long p_idTache)
    {
        claAppGestionTache oTache = null;
        if (claAppGestionTache.Factory(_oPlanning, p_idTache, ref oTache, true))
        {
            Xgantt_AfficherDatesLimites(oTache);
        }
    }

    private void Xgantt_AfficherDatesLimites(dsTache1.TACHERow p_rowTache)
    {
        claAppGestionTache oTache = null;
        if (p_rowTache is null)
            return;

        if (claAppGestionTache.Factory(_oPlanning, p_rowTache.ID_TACHE, ref oTache, true))
        {
            Xgantt_AfficherDatesLimites(oTache);
        }
    }

    public void Xgantt_AfficherDatesLimites_Liste(List<long> p_lstTaches)
    {
        claAppGestionTache oTache = null;
        // Start from the widest bounds and narrow them: the latest early start and the earliest
        // real late finish over all tasks.
        DateTime dteDebut = DateTime.MinValue, dteFin = DateTime.MaxValue;

        foreach (long temp in p_lstTaches)
        {
            if (claAppGestionTache.Factory(_oPlanning, temp, ref oTache, true))
            {
                // Example: finishes at the 10th and 12th give 10th; starts at the 1st and 3rd give
                // 3rd. Tasks that fail to load do not count.
                dteFin = DateTimeTools.GetMinDate(dteFin, oTache.Date_Fin_Plus_Tard);
                dteDebut = DateTimeTools.GetMaxDate(dteDebut, oTache.Date_Debut_Plus_Tot);
            }
        }
        // If no task loads, the bounds stay at MinValue and MaxValue; MinValue is hidden when it
        // is not above the null date.
        Xgantt_AfficherDatesLimites_MultiSelection(dteDebut, dteFin);
    }
    /// <summary>
    /// Affiche les lignes de limites sur une tâche donnée
    /// </summary>
    /// <param name="p_oTache"></param>
    public void Xgantt_AfficherDatesLimites(claAppGestionTache p_oTache)
    {

        VcDateLine dateLigne;
        var dtmDate = new System.DateTime();
        bool blnDebutTrouvee = false;
        bool blnFinTrouvee = false;

        // A missing or unloaded task, or ORDEM_PHASE planning, hides all six lines and returns.
        if (p_oTache is null || !p_oTache.EstCharger || _oPlanning.Type_Planning == eTypePlanning.Service)
        {
            // [08/09/2017][3prenot72a70] : evite exception si valeur null
            // on supprime quand il n y a pas de tâche ou pas en gantt, donc le centrage n'a pas besoin d'etre effectué sur le planning
            dateLigne = obj_gantt.DateLineCollection.DateLineByName(DATE_LINE_DEBUT_AU_PLUS_TOT_GAMME);
            dateLigne.Visible = false;
            dateLigne = obj_gantt.DateLineCollection.DateLineByName(DATE_LINE_FIN_AU_PLUS_TARD_GAMME);
            dateLigne.Visible = false;
            dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTot");
            dateLigne.Visible = false;
            dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTard");
            dateLigne.Visible = false;
            dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneDebutRealiser");
            dateLigne.Visible = false;
            dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneFinRealiser");
            dateLigne.Visible = false;
            return;
        }

        // affichage si valeurs valides

        dateLigne = obj_gantt.DateLineCollection.DateLineByName(DATE_LINE_DEBUT_AU_PLUS_TOT_GAMME);
        // A date is shown only when it is later than XGANTT_DATE_NULLE; otherwise the line is
        // hidden.
        dtmDate = p_oTache.GetDateContrainte(eTypeContrainte.DATE_DEBUT_PLUS_TOT_GAMME, -1);
        if (dtmDate > claGlobalInfo.XGANTT_DATE_NULLE)
        {
            dateLigne.Date = dtmDate;
            dateLigne.Visible = true;
            // Mark Start date line as found to prevent double nebulous display if already equals to task early start
            blnDebutTrouvee = true;
        }
        else
        {
            dateLigne.Visible = false;
        }

        dateLigne = obj_gantt.DateLineCollection.DateLineByName(DATE_LINE_FIN_AU_PLUS_TARD_GAMME);
        dtmDate = p_oTache.GetDateContrainte(eTypeContrainte.DATE_FIN_PLUS_TARD_GAMME, -1);
        if (dtmDate > claGlobalInfo.XGANTT_DATE_NULLE)
        {
            dateLigne.Date = dtmDate;
            dateLigne.Visible = true;
            // Mark Finish date line as found to prevent double nebulous display if already equals to task late finish
            blnFinTrouvee = true;
        }
        else
        {
            dateLigne.Visible = false;
        }

        dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTot");
        dtmDate = p_oTache.GetDateContrainte(eTypeContrainte.DATE_DEBUT_PLUS_TOT, -1);
        if (dtmDate > claGlobalInfo.XGANTT_DATE_NULLE)
        {
            // The task's early start line is hidden when it equals the routing's early start that
            // is already drawn, so the same date is not shown twice.
            if (!blnDebutTrouvee || dtmDate != p_oTache.Date_Debut_Plus_Tot_Gamme)
            {
                dateLigne.Date = dtmDate;
                dateLigne.Visible = true;
            }
            else
            {
                // doublon avec la date de debut au plus tot
                dateLigne.Visible = false;
            }
        }
        else
        {
            // [08/09/2017][3prenot72a70] : evite exception si valeur null
            dateLigne.Visible = false;
        }

        dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTard");
        dtmDate = p_oTache.GetDateContrainte(eTypeContrainte.DATE_FIN_PLUS_TARD, -1);
        if (dtmDate > claGlobalInfo.XGANTT_DATE_NULLE)
        {
            // Same rule for the finish: hidden when equal to the routing's late finish line
            // already drawn.
            if (!blnFinTrouvee || dtmDate != p_oTache.Date_Fin_Plus_Tard_Gamme)
            {
                dateLigne.Date = dtmDate;
                dateLigne.Visible = true;
            }
            else
            {
                // doublon avec la date de fin au plus tard
                dateLigne.Visible = false;
            }
        }
        else
        {
            // [08/09/2017][3prenot72a70] : evite exception si valeur null
            dateLigne.Visible = false;
        }

        dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneDebutRealiser");
        // The declared start is shown only for a started task, and only when it differs from the
        // planned start.
        if (p_oTache.Commencer && p_oTache.Date_Debut_Declaree != claGlobalInfo.XGANTT_DATE_NULLE && p_oTache.Date_Debut_Declaree != p_oTache.Date_Debut_Tache)
        {
            dateLigne.Visible = true;
            dateLigne.Date = p_oTache.Date_Debut_Declaree;
        }
        else
        {
            // [08/09/2017][3prenot72a70] : evite exception si valeur null
            dateLigne.Visible = false;
        }

        dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneFinRealiser");
        // The declared finish is shown only for a finished task, and only when it differs from the
        // planned finish.
        if (p_oTache.Terminer && p_oTache.Date_Fin_Declaree != claGlobalInfo.XGANTT_DATE_NULLE && p_oTache.Date_Fin_Declaree != p_oTache.Date_Fin_Tache)
        {
            dateLigne.Visible = true;
            dateLigne.Date = p_oTache.Date_Fin_Declaree;
        }
        else
        {
            // [08/09/2017][3prenot72a70] : evite exception si valeur null
            dateLigne.Visible = false;
        }
    }

    /// <summary>
    /// Routing and declared lines make no sense for a group of tasks, so they are always hidden and
    /// only the task start and finish lines remain.
    /// </summary>
    private void Xgantt_AfficherDatesLimites_MultiSelection(DateTime p_dteDebut, DateTime p_dteFin)
    {
        VcDateLine dateLigne;
        DateTime dtmDate;

        // Masquage dateline au plus tot de la gamme
        dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTotGamme");
        dateLigne.Visible = false;
        // Masquage dateLigne au plus tard de la gamme
        dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTardGamme");
        dateLigne.Visible = false;
        dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneDebutRealiser");
        dateLigne.Visible = false;
        dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneFinRealiser");
        dateLigne.Visible = false;

        // Debut au plus tot
        dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTot");
        dtmDate = p_dteDebut;
        if (dtmDate > claGlobalInfo.XGANTT_DATE_NULLE)
        {
            dateLigne.Date = dtmDate;
            dateLigne.Visible = true;
        }
        else
        {
            dateLigne.Visible = false;
        }

        // Fin au plus tard
        dateLigne = obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTard");
        dtmDate = p_dteFin;
        if (dtmDate > claGlobalInfo.XGANTT_DATE_NULLE)
        {
            dateLigne.Date = dtmDate;
            dateLigne.Visible = true;
        }
        else
        {
            dateLigne.Visible = false;
        }

    }
    /// <summary>
    /// Fonction permettant de localiser les libellés des DateLines si la langue se charge après création, fonction de revalidation en suite de MAZ des libelles
    /// </summary>
    /// <remarks></remarks>
    protected void f_Localiser_Date_Lines_Xgantt()
    {
        // Line names must match the date lines defined on the Gantt control; the last argument is
        // the text used when no translation is found.
        obj_gantt.DateLineCollection.DateLineByName("DateLine").Text = _oBag.Local.GetText(0, "_#2898", "Date et heure courante");
        obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTotGamme").Text = _oBag.Local.GetText(0, "_#2894", "Date de début au plus tôt de la gamme");
        obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTardGamme").Text = _oBag.Local.GetText(0, "_#2895", "Date de fin au plus tard de la gamme");
        obj_gantt.DateLineCollection.DateLineByName("LigneDebutAuPlusTot").Text = _oBag.Local.GetText(0, "_#2896", "Date de début au plus tôt de la tâche");
        obj_gantt.DateLineCollection.DateLineByName("LigneFinAuPlusTard").Text = _oBag.Local.GetText(0, "_#2897", "Date de fin au plus tard de la tâche");
        obj_gantt.DateLineCollection.DateLineByName("LigneLimitePlanif").Text = _oBag.Local.GetText(0, "_#3554", "Date de début de l'aide à la planification");
        obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinPlanif").Text = _oBag.Local.GetText(0, "_#3555", "Date de fin de l'aide à la planification");
        obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Text = _oBag.Local.GetText(0, "_#2924", "Date de début de l'ordonnancement");
        obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo").Text = _oBag.Local.GetText(0, "_#2925", "Date de fin de l'ordonnancement");
        obj_gantt.DateLineCollection.DateLineByName("LigneDebutRealiser").Text = _oBag.Local.GetText(0, "_#3498", "Date de début réelle de la tâche");
        obj_gantt.DateLineCollection.DateLineByName("LigneFinRealiser").Text = _oBag.Local.GetText(0, "_#3950", "Date de fin réelle de la tâche");
    }
    #endregion
    // -----------------------------
    #region"Gestion visibilité des liaisons"
    // ----------------------------- 
    /// <summary>
    /// Fonction masquer tout les liens actuellement visibles cougres et croisés
    /// </summary>
    protected void Liens_Masquer_Tout()
    {
        VcLink vcLinkTemp;
        List<VcLink> a_lstLinkAffecter = new List<VcLink>();

        try
        {
            // Walks backwards so RemoveAt does not move the entries still to be visited.
            for (int cpt = _tabLinkVisibles.Count - 1; cpt >= 0; cpt += -1)
            {
                vcLinkTemp = null;
                try
                {
                    // A link that no longer exists throws here and its id is dropped from the
                    // list.
                    vcLinkTemp = Gantt.GetLinkByID(_tabLinkVisibles[cpt]);
                }
                catch
                {
                    // ---------------------------------------------------------
                    // [16/06/2017][Bug11347] : Suppression de la liste si elle n'existe plus
                    // Ex : Suppression du lien via XGantt
                    _tabLinkVisibles.RemoveAt(cpt);
                    continue;
                }
                // A link removed in the catch goes straight on to the next entry, so its entry is
                // removed only once.
                if ((bool)Lien_Valide(vcLinkTemp))
                {
                    // Si le lien est visible on le masque
                    if (int_DataField(vcLinkTemp, LINK_VISIBLE) == 1)
                    {
                        vcLinkTemp.set_DataField(LINK_VISIBLE, 0);
                        // Updates are put off and run together after the loop.
                        a_lstLinkAffecter.Add(vcLinkTemp);
                    }
                }
                else
                {
                    // [16/06/2017][Bug11347] : Suppression de la liste si elle n'existe plus
                    // Ex : Suppression du lien via XGantt
                    _tabLinkVisibles.RemoveAt(cpt);
                }
            }

            foreach (var oLink in a_lstLinkAffecter)
            {
                oLink.Update();
            }

            // The list is emptied at the end, so entries not removed in the loop are dropped as
            // well.
            _tabLinkVisibles.Clear();
        }
        catch
        {
            MessageBox.Show(this, "Internal error : Fatal error while updating Links (Liens_Masquer_Tout)", "DirectPlanning 4");
        }

        a_lstLinkAffecter.Clear();
    }

    /// <summary>
    /// Marks the incoming and outgoing links of one task as shown; link record ids have the form
    /// source-target-1-1, for example "12-15-1-1".
    /// </summary>
    private void f_Affiche_Lien_Directs(long p_lngIdTache, List<sNoeudReel> p_Gamme, short p_intEtatGamme)
    {
        VcDataRecord dtrLinkGantt;
        VcDataRecordCollection oDtrColLink = Gantt.DataTableCollection.DataTableByName("Relations").DataRecordCollection;
        string strIdLink;
        claAppGestionTache oTache = null;
        sNoeudReel oTacheSelected = null;
        // Negative ids are skipped; zero still goes on.
        if (p_lngIdTache < 0L)
        {
            return;
        }

        // [13/08/2018][3proint90.2.1] recuperation gamme en amont sur boucle en aval
        if (p_Gamme is null && claAppGestionTache.Factory(_oPlanning, p_lngIdTache, ref oTache, true))
        {
            oTache.Recherche_Gamme_Reelle();
            p_Gamme = oTache.GammeReel;
        }

        // rappatriement gamme dans user control
        for (int cpt = 0, loopTo = p_Gamme.Count - 1; cpt <= loopTo; cpt++)
        {
            if (p_Gamme[cpt].lngIdentifiant == p_lngIdTache)
            {
                oTacheSelected = p_Gamme[cpt];
                break;
            }
        }

        if (oTacheSelected is null)
        {
            return;
        }

        foreach (sNoeudReel oEnfant in oTacheSelected.Sortant)
        {
            // recouper avec les liens de la tache

            strIdLink = oTacheSelected.lngIdentifiant + "-" + oEnfant.lngIdentifiant + "-1-1";

            dtrLinkGantt = oDtrColLink.DataRecordByID(strIdLink);
            if (dtrLinkGantt is object)
            {
                // Field 6 holds the link colour state, 0 or 1 by default, raised to 3 for a
                // finished source task or 2 for a started one; field 5 flags the link as shown.
                dtrLinkGantt.set_DataField(LINK_ETAT, p_intEtatGamme);
                if (p_intEtatGamme > 0)
                {

                    if (oTacheSelected.Terminer)
                    {
                        // Finished takes priority over started.
                        dtrLinkGantt.set_DataField(LINK_ETAT, 3);
                    }
                    else if (oTacheSelected.Commencer)
                    {
                        dtrLinkGantt.set_DataField(LINK_ETAT, 2);
                    }
                }

                dtrLinkGantt.set_DataField(LINK_VISIBLE, "1");
                dtrLinkGantt.Update();
                // Kept so Liens_Masquer_Tout can hide it later; a link can be added more than
                // once.
                _tabLinkVisibles.Add(strIdLink);
            }
        }

        foreach (sNoeudReel oParent in oTacheSelected.Entrant)
        {
            // recouper avec les liens de la tache

            strIdLink = oParent.lngIdentifiant + "-" + oTacheSelected.lngIdentifiant + "-1-1";

            dtrLinkGantt = oDtrColLink.DataRecordByID(strIdLink);
            if (dtrLinkGantt is object)
            {
                dtrLinkGantt.set_DataField(LINK_ETAT, p_intEtatGamme);
                if (p_intEtatGamme > 0)
                {
                    // Incoming links take their state from the parent task, not from the selected
                    // one.
                    if (oParent.Terminer)
                    {
                        dtrLinkGantt.set_DataField(LINK_ETAT, 3);
                    }
                    else if (oParent.Commencer)
                    {
                        dtrLinkGantt.set_DataField(LINK_ETAT, 2);
                    }
                }

                dtrLinkGantt.set_DataField(LINK_VISIBLE, "1");
                dtrLinkGantt.Update();
                _tabLinkVisibles.Add(strIdLink);
            }
        }
    }


    public void Liens_Afficher_Connexes_Tache()
    {
        Liens_Afficher_Connexes_Tache(_NodeCurr);
    }


    public void Liens_Afficher_Connexes_Tache(VcNode p_node)
    {
        var lst_VcLinkBuffer = new SortedList<string, VcLink>();
        var lst_VcLink = new List<VcLink>();
        var dicBufferGamme = new Dictionary<string, int>();
        List<sNoeudReel> oGamme;
        claAppGestionTache oTache = null;
        int intEtatGamme = 0;
        // Existing links are hidden before any early return, so the view is always cleared.
        Liens_Masquer_Tout(); // simplification et précaution pour perfs.

        // V4 : mode poste seul, pas de theme visible
        // Alerte via form : une seule fois à votre arrivée dans l'affichage
        // Soit cocher oui~non et se mémoriser dans l'affichage, seul problème : lorsque l'utlisateur bascule entre les deux, on sort du theme visible..
        // C'est pour eviter la confusion des impacts sur les taches, sur un poste seul, on ne peut pas observer les autres postes
        if (_oPlanning.Type_Planning == eTypePlanning.Service)
        {
            return;
        }

        if (p_node is null)
        {
            return;
        }

        if (obj_gantt.LinkCollection.Count == 0)
        {
            return;
        }

        try
        {
            // Node ids are task ids here and must parse as long.
            if (claAppGestionTache.Factory(_oPlanning, long.Parse(p_node.ID), ref oTache, true))
            {
                oTache.Recherche_Gamme_Reelle();
                oGamme = oTache.GammeReel;
                // -----------------------------------------
                // [23/08/2017][Bug11072] : correction callstack, précision sur défaut de coloration des liens
                // --> Maintenir le changement de couleur sur affichage liens direct impossible en gantt , si couleur des liens
                // de couleurs vertes ou rouges sont changées par une le click sur une autre tâche
                if (FormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_COLORATION_LIEN)
                {
                    foreach (sNoeudReel oTacheOrig in oGamme)
                    {
                        if (oTacheOrig.Commencer || oTacheOrig.Terminer)
                        {
                            // The state is 1 when any task of the routing has started or finished,
                            // and colouring is turned on.
                            intEtatGamme = 1;
                            break;
                        }
                    }
                }
                else
                {
                    intEtatGamme = 0;
                }
                // [10/07/2017][Bug10622 & Bug8974] : liens directs sur parents   
                // [13/08/2018][3proint90.2.1] Suppression step 1 sur affichage liens direct en amont enfants et parents

                f_Affiche_Lien_Directs(oTache.Identifiant, oGamme, (short)intEtatGamme);
                // ---------------
                // [09/10/2017][Bug11455] : New technologie  : Afficher Tout sur Navigation - Affichage incontrolé des liens sur claus 'Afficher Tout
                if (FormStatus.AffichageLiensDirects == false)
                {
                    foreach (var sNoeudReel in oGamme)
                    {
                        if (sNoeudReel.lngIdentifiant != oTache.Identifiant)
                        {
                            f_Affiche_Lien_Directs(sNoeudReel.lngIdentifiant, oGamme, (short)intEtatGamme);
                        }
                    }
                }
            }
        }
        catch
        {
            MessageBox.Show(this, "Internal error : Fatal error while updating Links(Liens_Afficher_Connexes_Tache)", "DirectPlanning 4");
        }

        lst_VcLinkBuffer.Clear();
        lst_VcLink.Clear();
    }
    /// <summary>
    /// Fonction qui permet dnafficher les liens entre toutes taches visible en mode multiselect avec control+clique
    /// </summary>
    public void Liens_Afficher_Connexes_Taches(List<long> p_lstTachesSelection)
    {
        var lst_VcLinkBuffer = new SortedList<string, VcLink>();
        var lst_VcLink = new List<VcLink>();
        var dicBufferGamme = new Dictionary<string, int>();
        List<sNoeudReel> oGamme;
        claAppGestionTache oTache = null;
        int intEtatGamme = 0;
        Liens_Masquer_Tout(); // simplification et précaution pour perfs.

        // V4 : mode poste seul, pas de theme visible
        // Alerte via form : une seule fois à votre arrivée dans l'affichage
        // Soit cocher oui~non et se mémoriser dans l'affichage, seul problème : lorsque l'utlisateur bascule entre les deux, on sort du theme visible..
        // C'est pour eviter la confusion des impacts sur les taches, sur un poste seul, on ne peut pas observer les autres postes
        if (_oPlanning.Type_Planning == eTypePlanning.Service)
        {
            return;
        }

        if (p_lstTachesSelection is null || p_lstTachesSelection.Count == 0)
        {
            return;
        }

        if (obj_gantt.LinkCollection.Count == 0)
        {
            return;
        }

        try
        {
            // [10/11/2017] : Optimisation sur boucle
            bool blnFlagActiveColoration = true;
            if (FormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_COLORATION_LIEN == false)
            {
                blnFlagActiveColoration = false;
            }
            // ---------
            foreach (long id in p_lstTachesSelection)
            {
                // Reset for each task so one routing's state never carries over to the next.
                intEtatGamme = 0;
                if (claAppGestionTache.Factory(_oPlanning, id, ref oTache, true))
                {

                    // A routing already loaded is reused instead of being searched again.
                    if (oTache.GammeReel is null)
                    {
                        // [12/04/2019][Bug13941] : Lent affichage liens direct sur selection multiple
                        oTache.Recherche_Gamme_Reelle();
                    }
                    oGamme = oTache.GammeReel;
                    // -----------------------------------------
                    // [23/08/2017][Bug11072] : correction callstack, précision sur défaut de coloration des liens
                    // --> Maintenir le changement de couleur sur affichage liens direct impossible en gantt , si couleur des liens
                    // de couleurs vertes ou rouges sont changées par une le click sur une autre tâche
                    if (blnFlagActiveColoration)
                    {
                        foreach (sNoeudReel oTacheOrig in oGamme)
                        {
                            if (oTacheOrig.Commencer || oTacheOrig.Terminer)
                            {
                                intEtatGamme = 1;
                                break;
                            }
                        }
                    }
                    // [10/07/2017][Bug10622 & Bug8974] : liens directs sur parents   

                    f_Affiche_Lien_Directs(oTache.Identifiant, oGamme, (short)intEtatGamme);
                    // ---------------
                    // [09/10/2017][Bug11455] : New technologie  : Afficher Tout sur Navigation - Affichage incontrolé des liens sur claus 'Afficher Tout
                    if (FormStatus.AffichageLiensDirects == false)
                    {
                        foreach (var sNoeudReel in oGamme)
                        {
                            if (sNoeudReel.lngIdentifiant != oTache.Identifiant)
                            {
                                f_Affiche_Lien_Directs(sNoeudReel.lngIdentifiant, oGamme, (short)intEtatGamme);
                            }
                        }
                    }
                }
            }
        }
        catch
        {
            MessageBox.Show(this, "Internal error : Fatal error while updating Links(Liens_Afficher_Connexes_Tache)", "DirectPlanning 4");
        }

        lst_VcLinkBuffer.Clear();
        lst_VcLink.Clear();
    }
    #endregion
    // ---------------------------------
    #region"Vérif avant Action Déplacement"
    // ---------------------------------

    protected bool Deplacement_Autoriser_Changement_Projection(VcNode p_ancienNode, VcNode p_nouveauNode)
    {
        if (_oFormStatus.AffichageActif.ZoneProjection.TypeDonnee == "RESSOURCE" && _oFormStatus.AffichageActif.ZoneGroupement.TypeDonnee == "GROUPE_RESSOURCE")
        {
            if (_oFormStatus.AffichageActif.ZoneProjection.NumDonnee == _oFormStatus.AffichageActif.ZoneGroupement.NumDonnee)
            {
                return true;
            }
        }

        if (_oFormStatus.AffichageActif.ZoneProjection.TypeDonnee == "RESSOURCE")
        {
            // object.Equals treats two null fields as equal, so two nodes with no resource group
            // may move.
            if (object.Equals(p_ancienNode.get_DataField(NODE_COD_GROUPEMENT), p_nouveauNode.get_DataField(NODE_COD_GROUPEMENT)))
            {
                return true;
            }
        }

        return false;
    }
    #endregion
}
}
