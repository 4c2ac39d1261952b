/*
 * Actions of the Gantt screen on the XGantt chart: moving the current task to its declared start
 * date, filtering on marked nodes, showing direct links, alerts, the world view and grid lines,
 * changing, condensing or stretching the time scale, undo/redo, mouse-wheel zoom and scroll, and
 * moving to dates. Each display action stores its choice in _oFormStatus and then has _frmMain
 * rebuild the matching menu from that status. Scale changes keep the user's place:
 * f_Donne_Position_Affichage reads an anchor from the selected nodes (or the view start) before
 * the change, and f_Positionne_Affichage or Aller_Positionne_Ecran scrolls back to it afterwards.
 * f_Donne_Position_Affichage also refills the shared _NodeColMarked collection with the selected
 * nodes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;

namespace VelneTro
{
    // Members of the Gantt screen that only 004's copy of the class held (004 frmGanttXGantt.5.cs and
    // .6.cs), moved here: frmMain and this class call them.
    public partial class frmGanttXGantt
    {
        #region Positionnement de la date de début declarée

        /// <summary>
        /// Works on the current node only. It freezes the form unless it is already frozen, opens a
        /// history group, records the task row, repositions the task, and then validates and saves
        /// it or cancels it. When the task moved, it replans it, closes the history group and has
        /// the main window refresh its tasks and menus.
        /// </summary>
        public void Action_Positionner_Date_Debut_Declaree()
        {
            claAppGestionTache oTache = null;
            claModifTache oModif;
            List<dsTache1.TACHERow> oListOb = new List<dsTache1.TACHERow>();
            claAppHistorique oTachHist;
            // blnDegel records that this call froze the form, so that the end unfreezes only a
            // freeze it made itself. blnModifProcessed gates the replanning and the closing of the
            // history group.
            bool blnDegel = false, blnModifProcessed = false;

            // Nothing happens until the form is loaded and a node is current.
            if (_Formulaire_Charge && _NodeCurr is not null)
            {
                if (!_blnFormulaire_Geler)
                {
                    Formulaire_Geler_Application(true);
                    blnDegel = true;
                }

                List<long> lstSelection = GetListeTacheSelectionnee();
                // The group keeps the left-edge date and the selection, which Action_Defaire and
                // Action_Refaire read back to scroll and reselect. Valider_Groupe below runs only
                // when the task was repositioned.
                _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#3496", "Repositionner à la date de début déclarée."), (eTypeGroupeHistorique)0, (eTypeActionGroupeHistorique)0, this.GetDateGauche(), lstSelection);

                // Factory loads the task for the current node's ID into oTache; when it returns
                // false, no task is touched.
                if (claAppGestionTache.Factory(_oPlanning, Conversions.ToLong(_NodeCurr.ID), ref oTache, true))
                {
                    // ajout de l'action de 
                    oTachHist = new claAppHistorique();
                    DataRow oRowTache = oTache.Enregistrement;
                    // The row is captured into a history element before
                    // Repositionne_Date_Debut_Declaree changes it. When the history refuses the
                    // element, the element is disposed and dropped.
                    oTachHist.Initialiser((eTypeActionModification)2, (eTypeElementModification)1, oRowTache);
                    if (!_oPlanning.Historique.Ajouter_Element(oTachHist))
                    {
                        oTachHist.Dispose();
                        oTachHist = null;
                    }

                    // Only when the repositioning reports a change is the task queued as modified
                    // and revalidated.
                    if (oTache.Repositionne_Date_Debut_Declaree())
                    {
                        blnModifProcessed = true;

                        // A claModifTache for the task's identifier, after ModifierTout, goes into
                        // the planning's ColModifTache, while the row goes into oListOb for
                        // replanning below.
                        oModif = new claModifTache(Conversions.ToInteger(oTache.Identifiant));
                        oModif.ModifierTout();



                        oListOb.Add(oTache.Enregistrement);
                        _oPlanning.ColModifTache.Add(oModif);

                        blnModifProcessed = true;
                        // Start/finish alerts and position alerts are recomputed on the moved task
                        // before Valider judges it.
                        oTache.Calcul_Alertes_Commencer_Terminer();
                        oTache.Calcul_Alertes_Position(false);

                        claAppGestionTache task = oTache;
                        int intStatut = -1;
                        // Valider decides between keeping the change (Enregistrer) and reverting
                        // it (Annuler); intStatut is passed by reference and is not read
                        // afterwards.
                        if ((task.Valider(ref intStatut)))
                        {
                            oTache.Enregistrer();
                        }
                        else
                        {
                            oTache.Annuler();
                        }

                    }


                    
                }

                // A claException from replanning is shown in an error box, and planning help and
                // calage are then deactivated. The history group is still closed and the menus are
                // still refreshed.
                if (blnModifProcessed)
                {
                    try
                    {
                        _oPlanning.IndusTache_AutomatePlanificationCollection(oListOb, (ClaAppPlanning.ePlanif_MajAlertes)1, (ClaAppPlanning.ePlanif_Historisation)1, (ClaAppPlanning.ePlanif_ActivationManuelle)0, (ClaAppPlanning.ePlanif_VerifVerrouillees)0);
                    }
                    catch (claException ex)
                    {
                        MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    }

                    // The selection is read again so that the closed group stores it as it stands
                    // after replanning.
                    lstSelection = GetListeTacheSelectionnee();
                    _oPlanning.Historique.Valider_Groupe(this.GetDateGauche(), lstSelection);

                    // The progress bar is set to 50; the main window then refreshes modified
                    // tasks, invalidates the scheduling and rebuilds the planning menu.
                    _oBag.Progression.ModifierProgression1((short)50, "Actualisation des tâches");
                    _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false);
                    _frmMain.Planning_rendreInvalideOrdonnancement();
                    _frmMain.Configuration_Menu_Planification();

                    // A single row in oListOb gives single-task selection menus; more rows switch
                    // the main window to multiple selection.
                    if (oListOb.Count > 1)
                    {
                        _frmMain.Selection_Tache_Unique(false);
                        _frmMain.Selection_Tache_Multiple(true);
                    }
                    else
                    {
                        _frmMain.Selection_Tache_Unique(true);
                    }

                    _frmMain.Configuration_Menu_Rapide();
                    _frmMain.Configuration_Menu_Fichier();
                }

                // Unfreezes only when this call did the freezing.
                if (blnDegel)
                    Formulaire_Geler_Application(false);
            }
        }

        #endregion

        #region Créer un sous diagramme d'activité

        /// <summary>
        /// Filters the chart down to the marked nodes. SelectNodes with selection type 2 fills the
        /// collection; when nodes are found, MarkedNodesFilter becomes the active filter and the
        /// "Collapsed_2" table field gets the filter background colour.
        /// </summary>
        public void fa_Gantt_SousDiagramme()
        {
            VcNodeCollection NoeudsDeLaCollection = _obj_gantt.NodeCollection;
            NoeudsDeLaCollection.SelectNodes((VcSelectionType)2);
            if (NoeudsDeLaCollection.Count > 0)
            {
                _obj_gantt.ActiveNodeFilter = _obj_gantt.FilterCollection.MarkedNodesFilter;
                // on change la couleur du fond de filtre actif pour le gantt actif.
                _obj_gantt.LeftTable.TableFormatCollection.FormatByName("Collapsed_2").get_FormatField(0).BackgroundColor = Color.FromArgb(255, 255, 216, 176);
            }
            else
            {
                // With no marked nodes, an active filter is removed and the other background
                // colour restored; with no filter active, nothing changes.
                if (_obj_gantt.ActiveNodeFilter is object)
                {
                    _obj_gantt.ActiveNodeFilter = null;

                    // on change la couleur du fond de filtre actif pour le gantt actif.
                    _obj_gantt.LeftTable.TableFormatCollection.FormatByName("Collapsed_2").get_FormatField(0).BackgroundColor = Color.FromArgb(255, 255, 255, 192);
                }
            }
        }

        #endregion

        #region Affichage des liens directs

        /// <summary>
        /// The flag is stored first, then the current task's links are redrawn, then the
        /// display-options menu is rebuilt from the status.
        /// </summary>
        public void Action_Afficher_LiensDirects(bool p_afficher)
        {
            _oFormStatus.AffichageLiensDirects = p_afficher;
            this.Liens_Afficher_Connexes_Tache(_NodeCurr);
            _frmMain.Configuration_Menu_Affichage_Options(_oFormStatus);
        }

        #endregion

        #region Affichage des alertes

        public void Action_Afficher_Alerte(bool p_afficher)
        {
            // The layer is shown only when both the active mode's FLAG_AFFICHE_ALERTE and the
            // user's choice are true. For example, with the mode flag false and p_afficher true,
            // the layer stays hidden while AffichageAlerte keeps true.
            VcLayer oLayerAlerte = _obj_gantt.LayerCollection.LayerByName(NOM_LAYER_ALERTE);
            _oFormStatus.AffichageAlerte = p_afficher;
            oLayerAlerte.Visible = (_oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_ALERTE & _oFormStatus.AffichageAlerte);
            _frmMain.Configuration_Menu_Affichage_Options(_oFormStatus);
        }
        #endregion

        #region Affichage de la vue Général

        /// <summary>
        /// Removing the handler before adding it leaves exactly one subscription however often this
        /// runs, so one close of the world view calls XGantt_WorldView_Close once.
        /// </summary>
        public void Action_Afficher_VueGlobale(bool p_afficher)
        {
            _obj_gantt.VcWorldViewClosed -= XGantt_WorldView_Close;
            _obj_gantt.VcWorldViewClosed += XGantt_WorldView_Close;

            if (p_afficher)
            {
                // The world view sits one pixel below the chart's top edge in screen coordinates
                // and is right-aligned 10 pixels inside the main window, 800 wide and 150 high. A
                // main window whose right edge is at 1920 puts its left edge at 1110.
                _obj_gantt.WorldView.Top = _obj_gantt.RectangleToScreen(_obj_gantt.Bounds).Top + 1;
                _obj_gantt.WorldView.Left = _frmMain.Right() - 800 - 10;
                _obj_gantt.WorldView.Height = 150;
                _obj_gantt.WorldView.Width = 800;
            }

            _obj_gantt.WorldView.Visible = p_afficher;
            _obj_gantt.WorldView.ScrollBarMode = (VcWorldViewScrollBarMode)1;
            _oFormStatus.AffichageVueGlobale = p_afficher;
            _frmMain.Configuration_Menu_Affichage_Options(_oFormStatus);
        }

        /// <summary>
        /// gestion de l'evenement qui dit que la vue générale est fermée, à ce moment la on décoche l'onglet de la vue générale.
        /// </summary>
        private void XGantt_WorldView_Close(object sender, VcWorldViewClosedEventArgs e)
        {
            // Passing false updates the status and the menu so that they show the world view as
            // closed.
            this.Action_Afficher_VueGlobale(false);
        }

        #endregion

        #region Affichage de la grille

        /// <summary>
        /// Affiche l'ensemble des grilles de temps sauf les mois.
        /// </summary>
        public void Action_Afficher_Grille(bool p_afficher)
        {
            // The scale named "Months" (compared case-insensitively) is skipped; every other scale
            // toggles only the first date-line grid of its first section.
            foreach (VcTimeScale currTimeScale in _obj_gantt.TimeScaleCollection)
            {
                if (Operators.CompareString(currTimeScale.Name, "Months", true) != 0)
                    currTimeScale.get_Section((short)0).get_DateLineGrid((short)0).Visible = p_afficher;
            }
        }
        #endregion

        #region Changer l'echelle de temps

        /// <summary>
        /// Switches the active scale to number 1–5 while keeping the user's place, applies that
        /// scale's unit width from Echelle_TabTaille, and records the number in the status once the
        /// form is loaded. p_DateDeb and p_DateFin take effect only when no node is selected.
        /// </summary>
        public void Action_Changer_EchelleTemps(int p_NumEchelle, DateTime p_DateDeb = default, DateTime p_DateFin = default)
        {
            VcTimeScaleCollection timeScales;
            string strScaleName = "";
            DateTime dtDateDebCur = default, dtDateFinCur = default;
            DateTime dtDateCentre = default;
            long lngDiff;
            bool ConvertionNonOK = true;
            VcNode nodePos = null;
            int intActuRac, intCountDay;
            bool blForceCallMDI = false;

            _obj_gantt.GetCurrentViewDates(ref dtDateCentre, ref dtDateFinCur);
            // The first view date must be later than 1970-01-01, which also places it after
            // 1899-12-31. An unset view date ends the method with no change.
            if (DateTime.Compare(dtDateCentre, new DateTime(1899, 12, 31)) > 0)
            {
                if (DateTime.Compare(dtDateCentre, new DateTime(1970, 1, 1)) > 0)
                {

                    intCountDay = _CalendrierEchelle.CalcDuration(dtDateCentre, dtDateFinCur);
                    // Returns 0 with no selection, 1 for one selected node and 2 for several;
                    // dtDateDebCur gets the earliest selected start date.
                    intActuRac = f_Donne_Position_Affichage(ref dtDateDebCur, ref nodePos);

                    // When either view date lies outside the scale's range, positioning is forced
                    // even when the scale name does not change.
                    if (DateTime.Compare(dtDateCentre, _obj_gantt.TimeScaleStart) < 0 || DateTime.Compare(dtDateCentre, _obj_gantt.TimeScaleEnd) > 0)
                        blForceCallMDI = true;

                    if (DateTime.Compare(dtDateFinCur, _obj_gantt.TimeScaleStart) < 0 || DateTime.Compare(dtDateFinCur, _obj_gantt.TimeScaleEnd) > 0)
                        blForceCallMDI = true;

                    // Requested dates are used only with no selection and are clamped to the scale
                    // range. A p_DateDeb before TimeScaleStart becomes TimeScaleStart and then
                    // serves as the positioning anchor.
                    if (DateTime.Compare(p_DateDeb, DateTime.MinValue) != 0 && intActuRac == 0)
                    {
                        if (DateTime.Compare(p_DateDeb, _obj_gantt.TimeScaleStart) < 0)
                            p_DateDeb = _obj_gantt.TimeScaleStart;

                        dtDateDebCur = p_DateDeb;
                        dtDateCentre = p_DateDeb;
                    }

                    if (DateTime.Compare(p_DateFin, DateTime.MinValue) != 0 && intActuRac == 0)
                    {
                        if (DateTime.Compare(p_DateFin, _obj_gantt.TimeScaleEnd) > 0)
                            p_DateFin = _obj_gantt.TimeScaleEnd;

                        dtDateFinCur = p_DateFin;
                    }

                    // Numbers 1–5 name a scale directly. Number 6 picks one from the whole-day
                    // span between p_DateDeb and p_DateFin: 0–1 gives Minutes, 2 Hours, 3–4 Days,
                    // up to 14 Weeks, up to 28 Months, and a negative span gives Minutes; a 10-day
                    // span gives Weeks.
                    switch (p_NumEchelle)
                    {
                        case 1:    // échelle en minute
                            strScaleName = "Minutes";
                            break;
                        case 2:    // échelle en heure
                            strScaleName = "Hours";
                            break;
                        case 3:    // échelle en jour
                            strScaleName = "Days";
                            break;
                        case 4:    // échelle en semaine
                            strScaleName = "Weeks";
                            break;
                        case 5:    // échelle en mois
                            strScaleName = "Months";
                            break;
                        case 6:    // Autoanjustement de l'échelle de temps
                            {
                                lngDiff = DateAndTime.DateDiff(DateInterval.Day, p_DateDeb, p_DateFin, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                                switch (lngDiff)
                                {
                                    case 0L:
                                    case 1L:
                                        {
                                            strScaleName = "Minutes";
                                            break;
                                        }

                                    case 2L:
                                        {
                                            strScaleName = "Hours";
                                            break;
                                        }

                                    case 3L:
                                    case 4L:
                                        {
                                            strScaleName = "Days";
                                            break;
                                        }

                                    default:
                                        {
                                            if (lngDiff < 0L) { strScaleName = "Minutes"; }
                                            else if (lngDiff <= 14L) { strScaleName = "Weeks"; }
                                            else if (lngDiff <= 28L) { strScaleName = "Months"; }
                                            else { ConvertionNonOK = false; }

                                            break;
                                        }
                                }

                                break;
                            }
                    }

                    // safety net
                    if (p_NumEchelle > 0 && p_NumEchelle < 6)
                    {

                        if (p_NumEchelle < 6)
                        {

                            timeScales = _obj_gantt.TimeScaleCollection;
                            // With a different scale name (case-insensitive), the view is
                            // positioned on the anchor both before and after the active scale is
                            // swapped. With the same scale but a view date out of range, it is
                            // positioned once.
                            if (Operators.CompareString(timeScales.Active.Name, strScaleName, true) != 0)
                            {
                                f_Positionne_Affichage(intActuRac, dtDateCentre, ref nodePos);
                                timeScales.Active = timeScales.TimeScaleByName(strScaleName);
                                f_Positionne_Affichage(intActuRac, dtDateCentre, ref nodePos);
                                this.Focus();
                            }
                            else if (Operators.CompareString(timeScales.Active.Name, strScaleName, true) == 0 & blForceCallMDI)
                            {
                                f_Positionne_Affichage(intActuRac, dtDateCentre, ref nodePos);
                                this.Focus();
                            }

                            // Scale n takes Echelle_TabTaille[n - 1]; for example, scale 3 (Days)
                            // takes the third entry. The width is written only when it differs.
                            if (timeScales.Active.get_Section(0).UnitWidth != _oFormStatus.Echelle_TabTaille[p_NumEchelle - 1])
                            {
                                timeScales.Active.get_Section(0).UnitWidth = _oFormStatus.Echelle_TabTaille[p_NumEchelle - 1];
                            }
                        }
                        else
                        {
                            if (ConvertionNonOK)
                            {
                                timeScales = _obj_gantt.TimeScaleCollection;
                                timeScales.Active = timeScales.TimeScaleByName(strScaleName);
                            }
                        }

                        // With no selection, the view goes to the anchor date. With a selection,
                        // the view width is measured again on the new scale and
                        // Aller_Positionne_Ecran brings the earliest selected start into view with
                        // a 0.2 adjustment.
                        if (intActuRac == 0)
                            f_Positionne_Affichage(intActuRac, dtDateCentre, ref nodePos);
                        else
                        {
                            _obj_gantt.GetCurrentViewDates(ref dtDateCentre, ref dtDateFinCur);
                            intCountDay = _CalendrierEchelle.CalcDuration(dtDateCentre, dtDateFinCur);
                            Aller_Positionne_Ecran(dtDateCentre, dtDateDebCur, intCountDay, 0.2, true);
                        }

                        // Before the form is loaded, the status and the scale menu keep their
                        // previous values.
                        if (_Formulaire_Charge)
                        {
                            _oFormStatus.Num_Echelle_Temps = p_NumEchelle;
                            _frmMain.Configuration_Menu_Echelle(_oFormStatus);
                        }
                    }
                }
            }
        }

        #endregion

    /// <summary>
    /// Gives a positioning anchor from the selection. 0 means no selection, with the view's first
    /// date. 1 means one node, with that node's start date and the node itself. 2 means several
    /// nodes, with the earliest start and its node: starts of 5 and 2 March give the 2 March node.
    /// An exception while reading the view dates is swallowed, leaving DateDepart at its default.
    /// </summary>
    protected int f_Donne_Position_Affichage(ref System.DateTime p_DateDepart, ref VcNode p_Node)
    {
        int f_Donne_Position_Affichage = default;
        System.DateTime DateDepart = default;
        System.DateTime DateFin = default;
        f_Donne_Position_Affichage = 0;
        VcNode NodeFound = null;
        string Format = string.Empty;
        string Format1 = string.Empty;
        // _NodeColMarked is a shared field; after this call it holds the chart's selected nodes
        // for other members to read.
        _NodeColMarked = _obj_gantt.NodeCollection;
        _NodeColMarked.SelectNodes(VcSelectionType.vcSelected);
        if (_NodeColMarked is object)
        {
            switch (_NodeColMarked.Count)
            {
                case 0:
                    {
                        f_Donne_Position_Affichage = 0;
                        try
                        {
                            obj_gantt.GetCurrentViewDates(ref DateDepart, ref DateFin);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Exception Exception = ex;
                            ProjectData.ClearProjectError();
                        }

                        break;
                    }
                case 1:
                    {
                        f_Donne_Position_Affichage = 1;
                        var VcNode = _NodeColMarked.FirstNode();
                        DateDepart = Conversions.ToDate(VcNode.get_DataField(NODE_DATE_DEBUT_TACHE));
                        NodeFound = VcNode;
                        break;
                    }
                default:
                    {
                        f_Donne_Position_Affichage = 2;
                        DateDepart = DateTime.MaxValue;
                        foreach (VcNode VcNode1 in _NodeColMarked)
                        {
                            // A node replaces the current anchor only when its start is strictly
                            // earlier, so the first node met keeps the anchor on ties.
                            if (Operators.ConditionalCompareObjectGreater(DateDepart, VcNode1.get_DataField(NODE_DATE_DEBUT_TACHE), true))
                            {
                                DateDepart = Conversions.ToDate(VcNode1.get_DataField(NODE_DATE_DEBUT_TACHE));
                                NodeFound = VcNode1;
                            }
                        }

                        break;
                    }
            }
        }
        else
        {
            f_Donne_Position_Affichage = 0;
            _obj_gantt.GetCurrentViewDates(ref DateDepart, ref DateFin);
        }

        p_DateDepart = DateDepart;
        p_Node = NodeFound;
        return f_Donne_Position_Affichage;
    }

    /// <summary>
    /// Type 0 always scrolls to the date with no margin. Types 1 and 2 scroll, with a 0.2
    /// adjustment, only when the date lies outside the current view. Type 3 scrolls vertically to
    /// the node when Node_Valide accepts it; other values do nothing.
    /// </summary>
    protected void f_Positionne_Affichage(int p_typePosition, System.DateTime p_DateDepart, ref VcNode p_Node)
    {
        System.DateTime DateDepart = default, DateFin = default;
        _obj_gantt.GetCurrentViewDates(ref DateDepart, ref DateFin);
        int DeltaW = default;
        // Without a scale calendar, DeltaW stays 0.
        if (_CalendrierEchelle is object)
            DeltaW = _CalendrierEchelle.CalcDuration(DateDepart, DateFin);
        switch (p_typePosition)
        {
            case 0:
                {
                    Aller_Positionne_Ecran(DateDepart, p_DateDepart, DeltaW, 0d, true);
                    break;
                }

            case 1:
            case 2:
                {
                    if (DateTime.Compare(p_DateDepart, DateDepart) < 0 
                        || DateTime.Compare(p_DateDepart, DateFin) > 0)
                        Aller_Positionne_Ecran(DateDepart, p_DateDepart, DeltaW, 0.2D, true);
                    break;
                }

            case 3:
                {
                    if (Conversions.ToBoolean((p_Node is object) && Conversions.ToBoolean(Node_Valide(p_Node))))
                    {
                        _obj_gantt.ScrollToNode(p_Node, VcVerticalAlignment.vcTop);
                    }

                    break;
                }
        }
    }

    /// <summary>
    /// Does nothing when the active scale's collapse state already matches p_Condenser. Otherwise
    /// the anchor and the view start are captured first, Xgantt_Update_EchelleTemps runs before the
    /// collapse flag flips, and the view is then realigned.
    /// </summary>
    public void Action_Condenser_EchelleTemps(bool p_Condenser)
    {
        System.DateTime NewDateStart = default;
        System.DateTime NewDateEnd = default;
        System.DateTime OldDateStart = default;
        System.DateTime DateFin = default;
        VcNode NodeFound = null;
        System.DateTime DateDepart = default;
        System.DateTime ActualDateEnd = default;
        if (_obj_gantt.TimeScaleCollection.Active.get_Section(0).NonWorkIntervalsCollapsed != p_Condenser)
        {
            int TypePosition = f_Donne_Position_Affichage(ref OldDateStart, ref NodeFound);
            _obj_gantt.GetCurrentViewDates(ref DateDepart, ref ActualDateEnd);
            Xgantt_Update_EchelleTemps(p_Condenser);
            _obj_gantt.TimeScaleCollection.Active.get_Section(0).NonWorkIntervalsCollapsed = p_Condenser;
            _obj_gantt.GetCurrentViewDates(ref NewDateStart, ref DateFin);
            int DeltaW = _CalendrierEchelle.CalcDuration(NewDateStart, DateFin);
            if (_Formulaire_Charge)
            {
                _oFormStatus.Echelle_Condensee = p_Condenser;
                _frmMain.Configuration_Menu_Echelle(_oFormStatus);
            }

            // With no selection, the view returns to its previous first date with no margin;
            // otherwise the earliest selected start is brought back into view with a 0.2
            // adjustment.
            if (TypePosition == 0)
                Aller_Positionne_Ecran(DateDepart, DateDepart, 0, 0, true);
            else
            {
                Aller_Positionne_Ecran(DateDepart, OldDateStart, DeltaW, 0.2D, true);
            }
        }
    }

    /// <summary>
    /// Multiplies the active scale's unit width by 1 plus p_Etendre percent, so -20 gives 0.8 and
    /// +20 gives 1.2. The loop counts scales in collection order from 1 until it reaches
    /// Num_Echelle_Temps, so the collection order must match the scale numbers. For example, width
    /// 22 and +20 give 26.4, which rounds to 26.
    /// </summary>
    public void Action_EchelleTemps_Etendre(int p_Etendre)
    {
        int NumEchelleTemps = 1;
        System.DateTime DateFin = default, DateStart = default;
        System.DateTime OldDateStart = default;
        decimal Delta = decimal.One;
        VcNode NodeFound = null;

        _ = f_Donne_Position_Affichage(ref OldDateStart, ref NodeFound);
        _obj_gantt.GetCurrentViewDates(ref DateStart, ref DateFin);
        var Collection = _obj_gantt.TimeScaleCollection;
        var TimeScale = Collection.FirstTimeScale();
        if (p_Etendre < 0)
            Delta = new decimal(1d - Math.Abs(p_Etendre) / 100d);
        else if (p_Etendre > 0)
            Delta = new decimal((double)Math.Abs(p_Etendre) / (double)100 + 1d);
        while (TimeScale is object)
        {
            if (FormStatus.Num_Echelle_Temps == NumEchelleTemps)
            {
                int WidthActuel = TimeScale.get_Section(0).UnitWidth;
                int NewWidth = Convert.ToInt32(decimal.Multiply(new decimal((double)TimeScale.get_Section(0).UnitWidth), Delta));
                // Widths are capped at 226 for minutes, 13500 for hours and 325000 for days. A
                // negative result, from p_Etendre below -100 (for example -150 gives a factor of
                // -0.5), leaves the width unchanged.
                if (NewWidth > 226 & (TimeScale.get_Section(0).TimeUnit == VcTimeUnit.vcMinutes)) NewWidth = 226;
                else if (NewWidth > 13500 & (TimeScale.get_Section(0).TimeUnit == VcTimeUnit.vcHours)) NewWidth = 13500;
                else if (NewWidth > 325000 & TimeScale.get_Section(0).TimeUnit == VcTimeUnit.vcDays) NewWidth = 325000;
                else if (decimal.Compare(decimal.Multiply(new decimal((double)TimeScale.get_Section(0).UnitWidth), Delta), decimal.Zero) < 0)
                {
                    break;
                }

                // When rounding leaves the width unchanged, it moves by 1 in the requested
                // direction, but never below 1. Width 3 at -20 gives 2.4, which rounds to 2; width
                // 1 at -20 stays 1.
                if (NewWidth == WidthActuel)
                    if (p_Etendre > 0)
                        NewWidth = checked(NewWidth + 1);
                    else if (p_Etendre < 0 && NewWidth > 1)
                        NewWidth = checked(NewWidth - 1);
                TimeScale.get_Section(0).UnitWidth = NewWidth;
                break;
            }

            NumEchelleTemps = checked(NumEchelleTemps + 1);
            TimeScale = Collection.NextTimeScale();
        }

        // The view returns to the first date it showed before the stretch, with no margin.
        Aller_Positionne_Ecran(DateStart, DateStart, 0, 0, true);
    }

    public void Action_Defaire()
    {
        // Scrolls to the left-edge date held in the history with no margin, then restores the task
        // selection held there. An open resource window (the main window holds it) is given the
        // same selection.
        Action_Aller_UneDate(_oPlanning.Historique.DateDebutGauche, decimal.Zero);
        SetListeTacheSelectionnee(_oPlanning.Historique.TacheSelectionnee, true);
        _frmMain.Selection_Change_Formulaire_Ressource();
    }
    /// <summary>
    /// Same steps as Action_Defaire: the history's left-edge date and task selection are restored,
    /// and the resource window receives the selection.
    /// </summary>
    public void Action_Refaire()
    {
        Action_Aller_UneDate(_oPlanning.Historique.DateDebutGauche, decimal.Zero);
        SetListeTacheSelectionnee(_oPlanning.Historique.TacheSelectionnee, true);
        _frmMain.Selection_Change_Formulaire_Ressource();
    }
    public void Action_Fermer_Ordonnancer_Ressource()
    {
        // The resource scheduling window belongs to the main window, which closes it.
        _frmMain.Fermer_Formulaire_Ressource();
    }

    /// <summary>
    /// Returns the resource shared by every marked task; a second, different code (compared
    /// case-insensitively) returns an empty string at once. Marked nodes whose task does not load
    /// are skipped. When no task gives a code, Projection_Selectionnee is asked instead, and a
    /// false result gives an empty string. Tasks on R1 and r1 give "R1"; tasks on R1 and R2 give
    /// "".
    /// </summary>
    public string Get_Ressource_Selectionnee()
    {
        string Ressource = string.Empty;
        claAppGestionTache AppNode = null;
        foreach (var NodeId in _lstMarkedNodes)
        {
            if (claAppGestionTache.Factory(_oPlanning, NodeId, ref AppNode, true))
                if (string.IsNullOrEmpty(Ressource))
                    Ressource = AppNode.Code_Ressource;
                else if (Operators.CompareString(Ressource, AppNode.Code_Ressource, true) != 0)
                    return string.Empty;
        }
        if (string.IsNullOrEmpty(Ressource))
            if (!Projection_Selectionnee(ref Ressource)) Ressource = string.Empty;
        return Ressource;
    }

    public void Action_Configurer_Impression()
    {
        _obj_gantt.ShowPageSetupDialog();
    }


    /// <summary>
    /// Ctrl+Alt with the wheel stretches the scale by ±20%, Ctrl alone changes the main window's
    /// ZoomFactor by 5, and no Ctrl scrolls the view. A Delta of 0 takes the shrink, zoom-out or
    /// previous branch.
    /// </summary>
    public void Mouse_Wheel(System.Windows.Forms.MouseEventArgs e)
    {
        if ((Control.ModifierKeys & Keys.Control) != 0)
        {
            // Etendre l'échelle
            if ((Control.ModifierKeys & Keys.Alt) != 0)
            {
                // The else pairs with the inner Delta test, so with no main window neither
                // stretching branch runs.
                if(_frmMain is not null)
                if (e.Delta > 0)
                    Action_EchelleTemps_Etendre(20);
                else
                {
                    Action_EchelleTemps_Etendre(-20);
                }
            }
            else
            {
                if (_frmMain is not null)
                {
                    if (e.Delta > 0)
                        _frmMain.ZoomFactor = checked(_frmMain.ZoomFactor + 5);
                    else
                    {
                        _frmMain.ZoomFactor = checked(_frmMain.ZoomFactor - 5);
                    }
                }
            }
        }
        else if (e.Delta > 0)
            Action_Aller(eNavigationXgantt.Scroll_Suivant);
        else
        {
            Action_Aller(eNavigationXgantt.Scroll_Precedent);
        }
    }

    /// <summary>
    /// Dispatches a navigation choice to its scroll routine and writes a trace when ModeTrace is
    /// on; values not listed do nothing.
    /// </summary>
    public void Action_Aller(eNavigationXgantt p_Navigation)
    {
        if (claGlobalInfo.ModeTrace)
            _oBag.AjouterTrace("Action aller : " + p_Navigation.ToString());
        switch (p_Navigation)
        {
            case eNavigationXgantt.DebutEchelle:
                {
                    Action_Aller_UneDate(_obj_gantt.TimeScaleStart);
                    break;
                }

            case eNavigationXgantt.DebutPlanning:
                {
                    Aller_DebutPlanning();
                    break;
                }

            case eNavigationXgantt.NAVIG_PERIODE_PRECEDENTE:
                {
                    Aller_EcranPrecedent();
                    break;
                }

            case eNavigationXgantt.AujourdHui:
                {
                    Action_Aller_UneDate(_oPlanning.SysRegistre.GetDateNow(false));
                    break;
                }

            case eNavigationXgantt.NAVIG_PERIODE_SUIVANTE:
                {
                    Aller_EcranSuivant();
                    break;
                }

            case eNavigationXgantt.FinPlanning:
                {
                    Aller_FinPlanning();
                    break;
                }

            case eNavigationXgantt.FinEchelle:
                {
                    Action_Aller_UneDate(_obj_gantt.TimeScaleEnd);
                    break;
                }

            case eNavigationXgantt.TacheSelectionnee:
                {
                    Aller_Selection();
                    break;
                }

            case eNavigationXgantt.DateDebutAidePlanification:
                {
                    Aller_DateDebutAidePlanification();
                    break;
                }

            case eNavigationXgantt.DateFinAidePlanification:
                {
                    Aller_DateFinAidePlanification();
                    break;
                }

            case eNavigationXgantt.Scroll_Precedent:
                {
                    Aller_ScrollPrecedent();
                    break;
                }

            case eNavigationXgantt.Scroll_Suivant:
                {
                    Aller_ScrollSuivant();
                    break;
                }
        }
    }

    /// <summary>
    /// Runs only while the chart is visible and makes at most six attempts (NbTest 0 to 5). Each
    /// attempt measures the view width, asks Aller_Positionne_Ecran to place p_Date and reads the
    /// view again.
    /// </summary>
    public void Action_Aller_UneDate(System.DateTime p_Date, decimal p_Ajustement = 0.2m)
    {
        int NbTest = default;
        System.DateTime DateStart = default, DateEnd = default;
        if (_obj_gantt.Visible)
            for (var Arret = false; !Arret && !(NbTest > 5); NbTest = checked(NbTest + 1))
            {
                _obj_gantt.GetCurrentViewDates(ref DateStart, ref DateEnd);
                int DeltaW = _CalendrierEchelle.CalcDuration(DateStart, DateEnd);
                var DateFond = Aller_Positionne_Ecran(DateStart, p_Date, DeltaW, Convert.ToDouble(p_Ajustement), false);
                _obj_gantt.GetCurrentViewDates(ref DateStart, ref DateEnd);
                // && binds tighter than ||, so the same-day-and-same-hour test is one condition.
                // Any condition stops the loop: a MinValue result, a view start at or before the
                // returned date, or a returned date equal to a horizon bound.
                if (DateTime.Compare(DateFond, DateTime.MinValue) == 0 || DateTime.Compare(DateStart, DateFond) <= 0 
                    || DateTime.Compare(DateStart.Date, DateFond.Date) == 0 
                    && DateStart.TimeOfDay.Hours == DateFond.TimeOfDay.Hours || DateTime.Compare(DateFond, FormStatus.AffichageActif.DateFinHorizon) == 0 || DateTime.Compare(DateFond, FormStatus.AffichageActif.DateDebutHorizon) == 0)
                    Arret = true;
                else
                {
                    // When no stop condition holds, the XGantt freeze is switched off, on and off
                    // again before the next attempt.
                    Formulaire_Geler_Xgantt(false);
                    Formulaire_Geler_Xgantt(true);
                    Formulaire_Geler_Xgantt(false);
                }
            }
    }

    /// <summary>
    /// Moves the view forward by one view width. Without condensing, the width is wall-clock
    /// minutes; with condensing, it is CalcDuration on the scale calendar. For example, a view from
    /// 1 to 8 March is 10080 minutes, so the new start is 8 March. The checked cast throws when the
    /// span exceeds the int range.
    /// </summary>
    private void Aller_EcranSuivant()
    {
        System.DateTime NewDateStart = default;
        System.DateTime NewDateEnd = default;
        System.DateTime DateStart = default, DateEnd = default;
        _obj_gantt.GetCurrentViewDates(ref DateStart, ref DateEnd);
        int DeltaW;
        if (!FormStatus.Echelle_Condensee)
        {
            DeltaW = checked((int)Microsoft.VisualBasic.DateAndTime.DateDiff(DateInterval.Minute, DateStart, DateEnd, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));

        }
        else
            DeltaW = _CalendrierEchelle.CalcDuration(DateStart, DateEnd);
        NewDateStart = DateStart.AddMinutes(DeltaW);
        Aller_Positionne_Ecran(DateStart, NewDateStart, DeltaW, 0d, false);
    }

    /// <summary>
    /// True when p_Date lies within the active mode's horizon, both bounds included.
    /// </summary>
    private bool Controle_Changement_Date(DateTime p_Date)
    {
        if (DateTime.Compare(p_Date, FormStatus.AffichageActif.DateDebutHorizon) >= 0 
            && DateTime.Compare(p_Date, FormStatus.AffichageActif.DateFinHorizon) <= 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Mirror of Aller_EcranSuivant: the start moves back by one view width, so a view from 1 to 8
    /// March starts again on 22 February.
    /// </summary>
    private void Aller_EcranPrecedent()
    {
        System.DateTime NewDateStart = default;
        System.DateTime NewDateEnd = default;
        System.DateTime DateStart = default, DateEnd = default;
        _obj_gantt.GetCurrentViewDates(ref DateStart, ref DateEnd);
        int DeltaW;
        if (!FormStatus.Echelle_Condensee)
        {
            DeltaW = checked((int)DateAndTime.DateDiff(DateInterval.Minute, DateStart, DateEnd, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
        }
        else
            DeltaW = _CalendrierEchelle.CalcDuration(DateStart, DateEnd);
        NewDateStart = DateStart.AddMinutes(checked(0 - DeltaW));
        Aller_Positionne_Ecran(DateStart, NewDateStart, DeltaW, 0d, false);
    }
    }
}
