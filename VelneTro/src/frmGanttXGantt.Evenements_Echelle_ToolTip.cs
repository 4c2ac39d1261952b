/*
 * Handles the Gantt chart's mouse, keyboard, scrolling and tooltip events for this planning form,
 * and keeps the chart's named date lines in step with the planning object. Right-clicks on groups
 * and on the time scale store context in form fields and then open popup menus. Dragging a
 * scheduling limit line is passed to the planning object, and the lines are then reset to the
 * dates it stores. Scrolling past the displayed range widens the time scale, bounded by the active
 * display horizon and skipping non-working time when the scale is condensed. Tooltip text is built
 * for each kind of hit object, with task text coming from getToolTipTexte_Tache, and the guide
 * date line is shown or hidden as the cursor moves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalreVo.Kernel;
using DirectPlanning;
using DirectPlanning.AppLayer;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Right-click on a group row records which group was hit, so the projection popup has it,
        /// and then opens that popup at the click point. The control's own right-click handling is
        /// cancelled first.
        /// </summary>
        private void obj_Gantt_VcGroupRightClicking(object sender, NETRONIC.XGantt.VcGroupClickingEventArgs e)
        {
            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.OperationCanceled;
            // These group fields are form-level state, and they are set before the selection calls
            // and the popup configuration that follow.
            _GroupLevelCurr = e.Group.GroupingLevel;
            _GroupNameCurr = e.Group.ID;
            _GroupCurr = e.Group;
            // A level-1 group has a super group, whose ID and object are recorded. For any other
            // level only the super group name is set, to an empty string.
            if (_GroupLevelCurr == 1)
            {
                _SuperGroupNameCurr = e.Group.SuperGroup.ID;
                _SuperGroupCurr = e.Group.SuperGroup;
            }
            else
            {
                _SuperGroupNameCurr = "";
            }
            // The selection calls run before MenusPopup_Projection_Configurer, so the menu is
            // configured after the selection has been updated.
            Action_SelectionnerTout(false);
            Xgantt_Nouvelle_Selection_Nodes(true);
            MenusPopup_Projection_Configurer();
            // The event's X and Y are used directly as the popup position relative to this form.
            Point position = new Point(e.X, e.Y);
            popr_Projection.Show(this, position);
        }

        /// <summary>
        /// Forwards to the main form and returns its result unchanged.
        /// </summary>
        public bool Action_Afficher_Formulaire_Dates()
        {
            return _frmMain.Action_Afficher_Formulaire_Dates();
        }

        /// <summary>
        /// Double-clicking the time scale starts the main form's go-to-date action. The control's
        /// default double-click handling is then aborted.
        /// </summary>
        private void obj_Gantt_VcTimeScaleLeftDoubleClicking(object sender, NETRONIC.XGantt.VcTimeScaleClickingEventArgs e)
        {
            _frmMain.Aller_UneDate();
            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Abort;
        }

        /// <summary>
        /// Right-click on the time scale moves the guide line to the clicked date plus ten minutes,
        /// makes it visible and opens the scale popup at the click. For example, a click at the
        /// pixel for 08:00 puts the guide at 08:10.
        /// </summary>
        private void obj_Gantt_VcTimeScaleRightClicking(object sender, NETRONIC.XGantt.VcTimeScaleClickingEventArgs e)
        {
            DateTime dat = obj_gantt.GetDate(e.X);
            obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Date = dat.AddMinutes(10);
            obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Visible = true;
            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.OperationCanceled;
            this.MenusPopup_Echelle_Configurer();
            Point position = new Point(e.X, e.Y);
            popr_Echelle.Show(this, position);
        }

        private void obj_gantt_VcTimeScaleSectionRescaling(object sender, NETRONIC.XGantt.VcTimeScaleSectionRescalingEventArgs e)
        {
            // Interdire le redimentionnement automatique à 0 sur 1 jour.
            if (e.NewBasicUnitWidth == 0)
            {
                e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Abort;
                return;
            }
            // Any non-zero width reaches this line, and Default lets the control apply it.
            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Default;
        }

        /// <summary>
        /// Actualise les lignes pour la planification et l'ordonancement.
        /// </summary>
        public void Actualise_Dates_Planification()
        {
            // Writes four dates from the planning object to the named date lines. The boolean
            // argument is true for the start of a range and false for its end, as the drag handler
            // below also passes it.
            obj_gantt.DateLineCollection.DateLineByName("LigneLimitePlanif").Date = _oPlanning.IndusTache_GetDatesPlanification(true);
            obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinPlanif").Date = _oPlanning.IndusTache_GetDatesPlanification(false);
            obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date = _oPlanning.IndusTache_GetDatesOrdonnancement(true);
            obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo").Date = _oPlanning.IndusTache_GetDatesOrdonnancement(false);
        }

        /// <summary>
        /// Dragging a date line is refused outright for users without the Tout_Planifier role. For
        /// users who have it, only the two scheduling-limit lines go through the logic below, and
        /// other lines keep the control's default status.
        /// </summary>
        private void obj_gantt_VcDateLineModifying(object sender, NETRONIC.XGantt.VcDateLineModifyingEventArgs e)
        {
            if (_oPlanning.Utilisateur_Courant.Test_Role(DirectPlanning.ePrivilegesUtilisateur.Tout_Planifier) == true)
            {
                if (e.DateLine.Name == "LigneLimiteOrdo" || e.DateLine.Name == "LigneLimiteFinOrdo")
                {
                    DateTime ConfigMin;
                    DateTime ConfigMax;
                    ConfigMin = this.obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date;
                    ConfigMax = this.obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo").Date;
                    // The dropped date goes to the planning object, with a flag that is true for
                    // the start line and false for the end line. aChange reports whether the
                    // planning accepted a change.
                    bool aChange = this._oPlanning.IndusTache_ChangeDatesOrdonnancement(e.DateLine.Date, e.DateLine.Name == "LigneLimiteOrdo");
                    // The main form's scheduling is marked invalid before aChange is tested, so
                    // this happens on both outcomes.
                    _frmMain.Planning_rendreInvalideOrdonnancement();

                    // Both lines are rewritten from the dates the planning object holds, so the
                    // chart shows the stored limits rather than only where the line was dropped.
                    obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date = this._oPlanning.IndusTache_GetDatesOrdonnancement(true);
                    obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo").Date = this._oPlanning.IndusTache_GetDatesOrdonnancement(false);

                    // When the change is accepted, modified tasks are refreshed and the planning
                    // menu is reconfigured. Otherwise the control's move is aborted.
                    if (aChange)
                    {
                        _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                        _frmMain.Configuration_Menu_Planification();
                    }
                    else
                    {
                        e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Abort;
                    }

                    // The view scrolls to the dragged date whether or not the change was accepted.
                    this.obj_gantt.ScrollToDate(e.DateLine.Date, NETRONIC.XGantt.VcHorizontalAlignment.Default, 1);
                }
            }
            else
            {
                e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Abort;
            }
        }

        /// <summary>
        /// Right-clicking any line whose name contains "LigneMarqueur", or the guide line, hides
        /// it. Every other date line is left unchanged.
        /// </summary>
        private void obj_Gantt_VcDateLineRightClicking(object sender, NETRONIC.XGantt.VcDateLineClickingEventArgs EventArgs)
        {
            if (EventArgs.DateLine.Name.IndexOf("LigneMarqueur") != -1 || EventArgs.DateLine.Name == "LigneGuide")
            {
                EventArgs.DateLine.Visible = false;
            }
        }

        /// <summary>
        /// Keyboard handling for the chart. The first switch runs node actions for Delete and
        /// Ctrl+X/C/V, and turns arrow keys into a move type and a direction. The second switch
        /// then scrolls for horizontal moves.
        /// </summary>
        private void obj_gantt_KeyDown(object sender, KeyEventArgs e)
        {
            // MoveType is 1 for Left/Right, 2 for Up/Down and 0 for no move. MoveValue is the
            // direction, -1 or 1.
            short MoveType = 0;
            short MoveValue = 0;

            DateTime StartDate = default(DateTime);
            DateTime FinishDate = default(DateTime);
            DateTime NewDate;
            string timeScaleBasicUnit;
            short timeScaleBasicUnitValue;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    MoveType = 1;
                    MoveValue = -1;
                    break;
                case Keys.Right:
                    MoveType = 1;
                    MoveValue = 1;
                    break;
                case Keys.Up:
                    MoveType = 2;
                    MoveValue = -1;
                    break;
                case Keys.Down:
                    MoveType = 2;
                    MoveValue = 1;
                    break;

                case Keys.Delete:
                    // Nodes are deleted only outside consultation mode, but the key press is
                    // suppressed in every mode.
                    if (_oPlanning.ModeSaisie != eModeSaisie.Consultation)
                    {
                        Action_Nodes_Supprimer(false);
                    }
                    e.SuppressKeyPress = true;
                    break;

                case Keys.X:
                    // The key press is suppressed and Action_Nodes_Copier(true) runs only when
                    // Ctrl is held and the planning is in consultation mode. In any other case X
                    // is passed on.
                    if (e.Control && _oPlanning.ModeSaisie == eModeSaisie.Consultation)
                    {
                        e.SuppressKeyPress = true;
                        this.Action_Nodes_Copier(true);
                    }
                    break;

                case Keys.V:
                    if (e.Control)
                    {
                        Action_Nodes_Coller();
                    }
                    break;

                case Keys.C:
                    if (e.Control)
                    {
                        this.Action_Nodes_Copier(false);
                    }
                    break;
                default:
                    MoveType = 0;
                    MoveValue = 0;
                    break;
            }

            // Only type 1 has a case here, so Up and Down produce no scroll in this method.
            switch (MoveType)
            {
                case 1:
                    {
                        // The shift is measured from the left edge of the current view.
                        obj_gantt.GetCurrentViewDates(ref StartDate, ref FinishDate);
                        NewDate = StartDate;
                        // The step depends on the active time scale's name. It is one hour for
                        // Minutes, Hours and Days, one day for Weeks, and 24 hours for Months. Any
                        // other name gives zero, which scrolls to the current start without
                        // moving.
                        switch (obj_gantt.TimeScaleCollection.Active.Name)
                        {
                            case "Minutes":
                                timeScaleBasicUnit = "h";
                                timeScaleBasicUnitValue = 1;
                                break;
                            case "Hours":
                                timeScaleBasicUnit = "h";
                                timeScaleBasicUnitValue = 1;
                                break;
                            case "Days":
                                timeScaleBasicUnit = "h";
                                timeScaleBasicUnitValue = 1;
                                break;
                            case "Weeks":
                                timeScaleBasicUnit = "d";
                                timeScaleBasicUnitValue = 1;
                                break;
                            case "Months":
                                timeScaleBasicUnit = "h";
                                timeScaleBasicUnitValue = 24;
                                break;
                            default:
                                timeScaleBasicUnit = "h";
                                timeScaleBasicUnitValue = 0;
                                break;
                        }
                        // prend en compte l'heure d'été.
                        NewDate = claAppChronoDP.HeureEte_ValideDate(DateAndTime.DateAdd(timeScaleBasicUnit, timeScaleBasicUnitValue * MoveValue, NewDate));
                        // Left alignment puts the new date at the left edge of the view.
                        obj_gantt.ScrollToDate(NewDate, NETRONIC.XGantt.VcHorizontalAlignment.Left, 1);
                        break;
                    }
            }
        }

        private void obj_gantt_VcNodesMarked(object sender, NETRONIC.XGantt.VcNodesMarkedEventArgs e)
        {
            // On ne met à jour la chaîne de connexe seulement si le formulaire n'est pas en chargement.
            if (_blnFormulaire_Geler == true)
            {
                return;
            }

            // Stored answers to node-modification prompts are reset to None and the node counter
            // to zero, so they do not carry over to the new selection.
            _NodeModifying_Changement_Groupe_Ressource_Accepte = DialogResult.None;
            _NodeModifying_Changement_Ressource_Non_Compatible_Accepte = DialogResult.None;
            _NodeModifying_cptNode1 = 0;
            Xgantt_Nouvelle_Selection_Nodes(false);
        }

        private void obj_gantt_VcViewComponentsSizeModified(object sender, NETRONIC.XGantt.VcViewComponentsSizeModifiedEventArgs e)
        {
            int top = 0;
            int left = 0;
            int width = 0;
            int height = 0;
            // The call gives the diagram's width, height, then its offset: the last two refs, named
            // width and height here, are the corner left of the time scale and above the row table,
            // which the logo fills less a one-pixel margin on each side.
            obj_gantt.GetViewComponentSize(NETRONIC.XGantt.VcComponentType.Diagram, ref left, ref top, ref width, ref height);
            // The logo fills the top-left corner area inside a one-pixel margin and is brought to
            // the front of its sibling controls after each resize.
            pic_logo.Left = 1;
            pic_logo.Top = 1;
            pic_logo.Width = width - 2;
            pic_logo.Height = height - 2;
            pic_logo.BringToFront();

        }

        /// <summary>
        /// Turns a scroll request that would go past the displayed range into a wider time scale.
        /// The edge is pushed outward, adjusted for a condensed scale, and applied only while it
        /// stays inside the active display horizon.
        /// </summary>
        private void obj_gantt_VcDiagramHorizontalScrolling(object sender, NETRONIC.XGantt.VcDiagramHorizontalScrollingEventArgs e)
        {
            DateTime newDate;
            DateTime dt2;
            // Outward steps for each action are: start and page-left one day back, Home seven days
            // back, end and End one day forward, page-right seven days forward.
            switch (e.ScrollAction)
            {
                // scrolling vers la gauche.
                case NETRONIC.XGantt.VcScrollAction.ScrollToStartDate:
                    {
                        // prend en compte l'heure d'été.
                        newDate = claAppChronoDP.HeureEte_ValideDate(e.CurStartDate.AddDays(-1));
                        // Si l'échelle est condensée
                        if (this._oFormStatus.Echelle_Condensee == true && this._CalendrierEchelle != null)
                        {
                            // In a condensed scale, a date that falls in non-working time moves to
                            // the end of the previous working period and then one more day back.
                            // If the calendar throws, a message is shown and the date computed so
                            // far is used.
                            try
                            {
                                if ((this._CalendrierEchelle.IsWorktime(newDate) == false))
                                {
                                    newDate = this._CalendrierEchelle.GetEndOfPreviousWorktime(newDate);
                                    // prend en compte l'heure d'été.
                                    newDate = claAppChronoDP.HeureEte_ValideDate(newDate.AddDays(-1));
                                }
                            }
                            catch
                            {
                                MessageBox.Show("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        // On bloque le scrolling en dehors de la plage de l'horizon.
                        if (newDate < obj_gantt.TimeScaleStart & newDate >= FormStatus.AffichageActif.DateDebutHorizon)
                        {
                            // Widening happens only when the new date is before the scale start
                            // and not before the horizon start. Aborting then replaces the
                            // control's own scroll with the wider scale. If the condition fails,
                            // the status is left unchanged and the control scrolls by itself.
                            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Abort;
                            obj_gantt.TimeScaleStart = newDate;
                            obj_gantt.ScrollToDate(newDate, NETRONIC.XGantt.VcHorizontalAlignment.Left, 0);
                        }

                    }
                    break;
                // scrolling vers la droite.
                case NETRONIC.XGantt.VcScrollAction.ScrollToEndDate:
                    {
                        // prend en compte l'heure d'été.
                        newDate = claAppChronoDP.HeureEte_ValideDate(e.CurEndDate.AddDays(1));
                        // Si l'échelle est condensée
                        if (this._oFormStatus.Echelle_Condensee == true && this._CalendrierEchelle != null)
                        {
                            // Going right in a condensed scale, non-working time moves to the
                            // start of the next working period plus one day.
                            try
                            {
                                if ((this._CalendrierEchelle.IsWorktime(newDate) == false))
                                {
                                    newDate = this._CalendrierEchelle.GetStartOfNextWorktime(newDate);
                                    // prend en compte l'heure d'été.
                                    newDate = claAppChronoDP.HeureEte_ValideDate(newDate.AddDays(1));
                                }
                            }
                            catch
                            {
                                MessageBox.Show("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        // On bloque le scrolling en dehors de la plage de l'horizon.
                        if (newDate > obj_gantt.TimeScaleEnd & newDate <= FormStatus.AffichageActif.DateFinHorizon)
                        {
                            // Mirror of the left case: the new date must be after the scale end
                            // and not after the horizon end.
                            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Abort;
                            // The scale start is read before the end is set and written back
                            // afterwards, so only the right edge of the scale moves.
                            dt2 = obj_gantt.TimeScaleStart;
                            obj_gantt.TimeScaleEnd = newDate;
                            obj_gantt.TimeScaleStart = dt2;
                            // Right alignment brings the new end date to the right edge of the
                            // view.
                            obj_gantt.ScrollToDate(newDate, NETRONIC.XGantt.VcHorizontalAlignment.Right, 0);
                        }
                    }
                    break;
                // page up
                case NETRONIC.XGantt.VcScrollAction.ScrollPageLeft:
                    {
                        // prend en compte l'heure d'été.
                        newDate = claAppChronoDP.HeureEte_ValideDate(e.CurStartDate.AddDays(-1));
                        // Si l'échelle est condensée
                        if (this._oFormStatus.Echelle_Condensee == true && this._CalendrierEchelle != null)
                        {
                            // Same condensed-scale adjustment as for the start-date action: end of
                            // previous working time, then one day back.
                            try
                            {
                                if ((this._CalendrierEchelle.IsWorktime(newDate) == false))
                                {
                                    newDate = this._CalendrierEchelle.GetEndOfPreviousWorktime(newDate);
                                    // prend en compte l'heure d'été.
                                    newDate = claAppChronoDP.HeureEte_ValideDate(newDate.AddDays(-1));
                                }
                            }
                            catch
                            {
                                MessageBox.Show("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        // Same horizon rule as the start-date case. Page left reaches only one day
                        // before the view start.
                        if (newDate < obj_gantt.TimeScaleStart & newDate >= FormStatus.AffichageActif.DateDebutHorizon)
                        {
                            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Abort;
                            obj_gantt.TimeScaleStart = newDate;
                            obj_gantt.ScrollToDate(newDate, NETRONIC.XGantt.VcHorizontalAlignment.Left, 0);
                        }
                        break;
                    }

                // Page Down
                case NETRONIC.XGantt.VcScrollAction.ScrollPageRight:
                    {
                        // prend en compte l'heure d'été.
                        newDate = claAppChronoDP.HeureEte_ValideDate(e.CurEndDate.AddDays(7));
                        // Si l'échelle est condensée
                        if (this._oFormStatus.Echelle_Condensee == true && this._CalendrierEchelle != null)
                        {
                            // Page right aims seven days past the view end. For example, a view
                            // ending on the 10th gives the 17th, which is then moved past any
                            // non-working time.
                            try
                            {
                                if ((this._CalendrierEchelle.IsWorktime(newDate) == false))
                                {
                                    newDate = this._CalendrierEchelle.GetStartOfNextWorktime(newDate);
                                    newDate = claAppChronoDP.HeureEte_ValideDate(newDate.AddDays(1));
                                }
                            }
                            catch
                            {
                                MessageBox.Show("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        // Accepted only if it extends the scale and does not pass the horizon end.
                        // Otherwise the control performs its own page scroll.
                        if (newDate > obj_gantt.TimeScaleEnd & newDate <= FormStatus.AffichageActif.DateFinHorizon)
                        {
                            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Abort;
                            dt2 = obj_gantt.TimeScaleStart;
                            obj_gantt.TimeScaleEnd = newDate;
                            obj_gantt.TimeScaleStart = dt2;
                            obj_gantt.ScrollToDate(newDate, NETRONIC.XGantt.VcHorizontalAlignment.Right, 0);
                        }
                        break;
                    }

                // Home
                case NETRONIC.XGantt.VcScrollAction.ScrollToLeftmostStartDate:
                    {
                        // prend en compte l'heure d'été.
                        newDate = claAppChronoDP.HeureEte_ValideDate(e.CurStartDate.AddDays(-7));
                        // Si l'échelle est condensée
                        if (this._oFormStatus.Echelle_Condensee == true && this._CalendrierEchelle != null)
                        {
                            // Home aims seven days before the view start. For example, a view
                            // starting on the 20th gives the 13th, which is then moved back out of
                            // non-working time.
                            try
                            {
                                if ((this._CalendrierEchelle.IsWorktime(newDate) == false))
                                {
                                    newDate = this._CalendrierEchelle.GetEndOfPreviousWorktime(newDate);
                                    newDate = claAppChronoDP.HeureEte_ValideDate(newDate.AddDays(-1));
                                }
                            }
                            catch
                            {
                                MessageBox.Show("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        // The seven-day step is kept only if it stays on or after the horizon
                        // start. Otherwise the control's own Home handling runs.
                        if (newDate < obj_gantt.TimeScaleStart & newDate >= FormStatus.AffichageActif.DateDebutHorizon)
                        {
                            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Abort;
                            obj_gantt.TimeScaleStart = newDate;
                            obj_gantt.ScrollToDate(newDate, NETRONIC.XGantt.VcHorizontalAlignment.Left, 0);
                        }
                        break;
                    }

                // End
                case NETRONIC.XGantt.VcScrollAction.ScrollToRightmostEndDate:
                    {
                        // prend en compte l'heure d'été.
                        newDate = claAppChronoDP.HeureEte_ValideDate(e.CurEndDate.AddDays(1));
                        // Si l'échelle est condensée
                        if (this._oFormStatus.Echelle_Condensee == true && this._CalendrierEchelle != null)
                        {
                            try
                            {
                                // End uses the same one-day step and forward adjustment as the
                                // end-date action.
                                if ((this._CalendrierEchelle.IsWorktime(newDate) == false))
                                {
                                    newDate = this._CalendrierEchelle.GetStartOfNextWorktime(newDate);
                                    newDate = claAppChronoDP.HeureEte_ValideDate(newDate.AddDays(1));
                                }
                            }
                            catch
                            {
                                MessageBox.Show("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        // Same end-side horizon check and right-edge-only widening as the end-date
                        // case.
                        if (newDate > obj_gantt.TimeScaleEnd & newDate <= FormStatus.AffichageActif.DateFinHorizon)
                        {
                            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Abort;
                            dt2 = obj_gantt.TimeScaleStart;
                            obj_gantt.TimeScaleEnd = newDate;
                            obj_gantt.TimeScaleStart = dt2;
                            obj_gantt.ScrollToDate(newDate, NETRONIC.XGantt.VcHorizontalAlignment.Right, 0);
                        }
                        break;
                    }

                default:
                    // Any other scroll action keeps the control's default behaviour.
                    e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Default;
                    break;
            }
        }

        /// <summary>
        /// Supplies the tooltip text for whatever object is under the cursor. It selects a branch
        /// by hit object type, and the guide date line is shown over the time scale and hidden over
        /// tasks and unlisted objects.
        /// </summary>
        private void obj_gantt_VcToolTipTextSupplying(object sender, NETRONIC.XGantt.VcToolTipTextSupplyingEventArgs e)
        {
            string resTxt = "";

            try
            {
                if (_oPlanning == null || _oPlanning.Statut == eStatutPlanning.NonValide || !_oPlanning.Est_Ouvert)
                {
                    e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.OperationCanceled;
                }

                switch (e.HitObjectType)
                {
                    case NETRONIC.XGantt.VcObjectType.Node:
                        {
                            // The task ID comes from the node's NODE_ID data field. When
                            // getToolTipTexte_Tache returns an empty string, the tooltip has no
                            // text.
                            NETRONIC.XGantt.VcNode vcNode = ((NETRONIC.XGantt.VcNode)e.HitObject);
                            resTxt = getToolTipTexte_Tache(this.long_DataField(vcNode, NODE_ID));

                            e.Text = resTxt;
                            // Hovering a task hides the guide line.
                            obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Visible = false;
                            break;
                        }

                    case NETRONIC.XGantt.VcObjectType.Timeline:
                        {
                            //Ligne guide
                            DateTime dat = obj_gantt.GetDate(e.X);
                            // Over the time scale, the guide line follows the cursor's date and is
                            // made visible and movable.
                            obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Date = dat;
                            obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Visible = true;
                            obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Movable = true;
                            // The text is the localized week label, the week number, " - ", the
                            // abbreviated weekday, then the date and time in the current culture's
                            // short patterns.
                            e.Text = _oBag.GlobalInfo.Text_S_Semaine + CalreVo.Kernel.DateTimeTools.GetWeekOfYear(dat).ToString() + " - " + dat.ToString("ddd") + " " + dat.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern) + " " + dat.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
                            break;
                        }

                    case NETRONIC.XGantt.VcObjectType.Group:
                        {
                            // Level-1 groups are resolved through the projection zone, and deeper
                            // groups through the grouping zone. In both cases the lookup key is
                            // the first data field of the group's record.
                            if (((NETRONIC.XGantt.VcGroup)e.HitObject).GroupingLevel == 1)
                            {
                                string grpName = ((NETRONIC.XGantt.VcGroup)e.HitObject).Name;
                                NETRONIC.XGantt.VcGroup grp = ((NETRONIC.XGantt.VcGroup)e.HitObject);

                                System.Data.DataRow row = null;

                                // A data type not listed here leaves e.Text unchanged.
                                switch (_oFormStatus.AffichageActif.ZoneProjection.TypeDonnee)
                                {
                                    case "GROUPE_RESSOURCE":
                                        row = _oAppDonnee.GetGroupeRessource_ByZone(_oFormStatus.AffichageActif.ZoneProjection, string_DataField(grp.DataRecord(), 0));
                                        if (row != null)
                                        {
                                            e.Text = (string)row["LIB_GROUPE_RESSOURCE"];
                                        }

                                        break;
                                    case "RESSOURCE":
                                        // The zone lookup gives a resource code, and the factory
                                        // builds a resource object from it. If the factory fails,
                                        // row stays null and no text is set.
                                        string codeRessource = _oAppDonnee.GetCode_ByZone(_oFormStatus.AffichageActif.ZoneProjection, string_DataField(grp.DataRecord(), 0));
                                        claAppGestionRessource gestionRessource = null;
                                        if (claAppGestionRessource.Factory(_oPlanning, codeRessource, ref gestionRessource, false))
                                        {
                                            row = gestionRessource.Enregistrement;
                                        }
                                        else
                                        {
                                            row = null;
                                        }
                                        if (row != null)
                                        {
                                            e.Text = (string)row["LIB_RESSOURCE"].ToString().Clone();
                                            // On rajoute le memo de la ressources quand on place le curseur sur le groupe (Fiche Machine)
                                            CalreVo.Controls.VSRichTextBox txtbox = new CalreVo.Controls.VSRichTextBox();
                                            // The memo is stored as RTF. Loading it into a
                                            // temporary rich text box and reading its Text gives
                                            // plain text, and the box is disposed once that text
                                            // has been appended.
                                            txtbox.Rtf = (string)row["MEMO_RESSOURCE"].ToString().Clone();
                                            e.Text += System.Environment.NewLine;
                                            // The memo is placed under a localized separator line,
                                            // after the resource label and a line break.
                                            e.Text += "--------< " + _oBag.Local.GetText(0, "_#4280", "Notes sur la fiche machine") + " >--------";
                                            e.Text += System.Environment.NewLine;
                                            e.Text += txtbox.Text.Clone();
                                            txtbox.Dispose();
                                        }
                                        break;
                                    case "ELEMENT_TECHNIQUE":
                                        row = _oAppDonnee.GetElementTechnique_ByZone(_oFormStatus.AffichageActif.ZoneProjection, string_DataField(grp.DataRecord(), 0));
                                        if (row != null)
                                        {
                                            e.Text = (string)row["LIB_ELEMENT_TECHNIQUE"];
                                        }

                                        break;
                                    case "ENTITE":
                                        row = _oAppDonnee.GetEntite_ByZone(_oFormStatus.AffichageActif.ZoneProjection, string_DataField(grp.DataRecord(), 0));
                                        if (row != null)
                                        {
                                            // Entities show their label followed by their code in
                                            // square brackets.
                                            e.Text = (string)row["LIB_ENTITE"] + " [" + (string)row["COD_ENTITE"] + "] ";
                                        }

                                        break;
                                }
                            }
                            else
                            {
                                string grpName = ((NETRONIC.XGantt.VcGroup)e.HitObject).Name;
                                NETRONIC.XGantt.VcGroup grp = ((NETRONIC.XGantt.VcGroup)e.HitObject);

                                System.Data.DataRow row = null;

                                switch (_oFormStatus.AffichageActif.ZoneGroupement.TypeDonnee)
                                {
                                    case "GROUPE_RESSOURCE":
                                        // Deeper resource-group rows are built through the group
                                        // factory from a code resolved in the grouping zone. A
                                        // failed factory call leaves no text.
                                        string codeGroup = _oAppDonnee.GetCode_ByZone(_oFormStatus.AffichageActif.ZoneGroupement, string_DataField(grp.DataRecord(), 0));
                                        claAppGestionGroupeRessource gestionGroupe = null;
                                        if (claAppGestionGroupeRessource.Factory(_oPlanning, codeGroup, ref gestionGroupe, false))
                                        {
                                            row = gestionGroupe.Enregistrement;
                                        }
                                        else
                                        {
                                            row = null;
                                        }

                                        if (row != null)
                                        {
                                            e.Text = (string)row["LIB_GROUPE_RESSOURCE"];
                                        }

                                        break;
                                    case "RESSOURCE":
                                        // Deeper resource rows are read directly from the first
                                        // data field, without a zone lookup.
                                        row = claAppGestionRessource.getRecord(_oPlanning, string_DataField(grp.DataRecord(), 0));
                                        if (row != null)
                                        {
                                            e.Text = (string)row["LIB_RESSOURCE"];
                                        }

                                        break;
                                    case "ELEMENT_TECHNIQUE":
                                        row = _oAppDonnee.GetElementTechnique_ByZone(_oFormStatus.AffichageActif.ZoneGroupement, string_DataField(grp.DataRecord(), 0));
                                        if (row != null)
                                        {
                                            e.Text = (string)row["LIB_ELEMENT_TECHNIQUE"];
                                        }

                                        break;
                                    case "ENTITE":
                                        row = _oAppDonnee.GetEntite_ByZone(_oFormStatus.AffichageActif.ZoneGroupement, string_DataField(grp.DataRecord(), 0));
                                        if (row != null)
                                        {
                                            e.Text = (string)row["LIB_ENTITE"] + " [" + (string)row["COD_ENTITE"] + "] ";
                                        }

                                        break;
                                }
                            }

                            break;
                        }

                    case NETRONIC.XGantt.VcObjectType.Grid:
                        {
                            DateTime min = default(DateTime), max = default(DateTime);
                            NETRONIC.XGantt.VcInterval vcInterval = null;
                            ((NETRONIC.XGantt.VcCalendarGrid)e.HitObject).IdentifyInterval(e.X, e.Y, ref vcInterval, ref min, ref max);
                            // IdentifyInterval fills in the calendar interval under the cursor and
                            // its start and end. No interval means no tooltip text.
                            if (vcInterval != null)
                            {
                                string dateFormat1 = min.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern) + " HH:mm";
                                string dateFormat2 = max.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern) + " HH:mm";
                                // The localized "Inactivité" text has %1 and %2 filled with the
                                // interval's start and end.
                                e.Text = _oBag.Local.GetText(0, "_#3827", "Inactivité : %1, %2", min.ToString(dateFormat1), max.ToString(dateFormat2));
                            }

                            break;
                        }

                    default:
                        {
                            // Any other hit object hides the guide line.
                            obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Visible = false;
                            break;
                        }
                }
            }
            catch
            {
                // Any exception in the branches above leaves an empty tooltip instead of
                // propagating.
                e.Text = string.Empty;
            }

            // Every path, including the catch, leaves the status at Default.
            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.Default;
        }

        /// <summary>
        /// Builds a task's tooltip: up to five non-empty label lines from the node, then the start
        /// date, end date and planned duration, an optional setup duration, and one line per alert.
        /// It returns an empty string when there is no valid open planning, when the task row or
        /// node is missing, or when anything throws.
        /// </summary>
        public string getToolTipTexte_Tache(long p_IdTache)
        {
            string resTxt = "";
            bool hasContent;
            try
            {
                System.Collections.ArrayList alertes = new System.Collections.ArrayList();
                if (_oPlanning == null || _oPlanning.Statut == eStatutPlanning.NonValide || !_oPlanning.Est_Ouvert)
                {
                    return string.Empty;
                }

                // The task row is found by ID in the planning's task table, and the node is found
                // by the same ID in the chart.
                dsTache1.TACHERow row = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_IdTache);
                if (row == null)
                {
                    return string.Empty;
                }

                NETRONIC.XGantt.VcNode currNode = Gantt.GetNodeByID(p_IdTache);
                if (currNode == null)
                {
                    return string.Empty;
                }

                hasContent = false;
                resTxt = "";
                if (currNode.get_DataField(NODE_LIB_LIGNE1).ToString().Length > 0)
                {
                    resTxt = (string)currNode.get_DataField(NODE_LIB_LIGNE1);
                    hasContent = true;
                }

                if (currNode.get_DataField(NODE_LIB_LIGNE2).ToString().Length > 0)
                {
                    if (hasContent)
                    {
                        resTxt += Environment.NewLine;
                    }

                    resTxt += (string)currNode.get_DataField(NODE_LIB_LIGNE2);
                    hasContent = true;
                }

                if (currNode.get_DataField(NODE_LIB_LIGNE3).ToString().Length > 0)
                {
                    if (hasContent)
                    {
                        resTxt += Environment.NewLine;
                    }

                    resTxt += (string)currNode.get_DataField(NODE_LIB_LIGNE3);
                    hasContent = true;
                }

                if (currNode.get_DataField(NODE_LIB_LIGNE4).ToString().Length > 0)
                {
                    if (hasContent)
                    {
                        resTxt += Environment.NewLine;
                    }

                    resTxt += (string)currNode.get_DataField(NODE_LIB_LIGNE4);
                    hasContent = true;
                }

                if (currNode.get_DataField(NODE_LIB_LIGNE5).ToString().Length > 0)
                {
                    if (hasContent)
                    {
                        resTxt += Environment.NewLine;
                    }

                    resTxt += (string)currNode.get_DataField(NODE_LIB_LIGNE5);
                    hasContent = true;
                }

                // A trailing newline separates the labels from the dates. Without labels, the text
                // starts directly with the start date.
                if (hasContent)
                {
                    resTxt += Environment.NewLine;
                }

                // Dates use the general "g" format. The planned duration in minutes is shown as
                // total hours and two-digit minutes: 1530 minutes is 1 day, 1 hour and 30 minutes,
                // so 1*24+1 gives "25:30 h".
                resTxt = resTxt + _oBag.Local.GetText(0, "_#0694", "Début : ") + row.DATE_DEBUT_TACHE.ToString("g") + Environment.NewLine + _oBag.Local.GetText(0, "_#0695", "Fin      : ") + row.DATE_FIN_TACHE.ToString("g") + Environment.NewLine + _oBag.Local.GetText(0, "_#0696", "Durée : ") + (TimeSpan.FromMinutes(row.DUREE_TACHE_PLANIFIEE).Days * 24 + TimeSpan.FromMinutes(row.DUREE_TACHE_PLANIFIEE).Hours).ToString() + ":" + TimeSpan.FromMinutes(row.DUREE_TACHE_PLANIFIEE).Minutes.ToString("00") + " h";
                // Setup time is appended on the same line, in the same hours:minutes form, only
                // for scheduling-type plannings with a positive setup duration. For example, 45
                // minutes gives "0:45 h".
                if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement && row.DUREE_REGLAGE_PLANIFIEE > 0)
                {
                    resTxt = resTxt + _oBag.Local.GetText(0, "_#2790", " dont réglage : ") + (TimeSpan.FromMinutes(row.DUREE_REGLAGE_PLANIFIEE).Days * 24 + TimeSpan.FromMinutes(row.DUREE_REGLAGE_PLANIFIEE).Hours).ToString() + ":" + TimeSpan.FromMinutes(row.DUREE_REGLAGE_PLANIFIEE).Minutes.ToString("00") + " h";
                }

                // The task's alert collection fills the list. Each alert becomes its own line
                // prefixed "(!) ", with line feeds removed and carriage returns turned into
                // spaces, so "A\r\nB" becomes "A B".
                claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, row.ID_TACHE).GetListeAlertes(alertes, null);
                for (int i = 0, loopTo = alertes.Count - 1; i <= loopTo; i++)
                    resTxt += Environment.NewLine + "(!) " + alertes[i].ToString().Replace("\n", "").Replace("\r", " ");
            }
            catch
            {
                return string.Empty;
            }

            return resTxt;
        }

        /// <summary>
        /// Positionne l'affichage à la date minimum de la tache.
        /// Permet de gérer la sélection via l'application MMI sans faire remonter les informations à la navigation
        /// </summary>
        /// <param name="p_idTache">ID de la tache</param>
        public void Positionne_Affichage(long p_idTache, int p_type)
        {
            // Nothing happens when no node has this ID. Otherwise the node's start date field and
            // p_type are passed to f_Positionne_Affichage together with the node, by reference.
            NETRONIC.XGantt.VcNode currNode = this.Gantt.GetNodeByID(p_idTache);
            if (currNode != null)
            {
                this.f_Positionne_Affichage(p_type, this.date_DataField(currNode, NODE_DATE_DEBUT_TACHE), ref currNode);
            }
        }
    }
}
