/*
 * Handles two events of the XGantt chart and builds the task tooltip text. While the user scrolls
 * past the shown range, the horizontal-scroll handler extends the time scale by one day, or by
 * seven for a page. On a condensed scale it moves the new edge out of non-working time, and it
 * never goes beyond the horizon of the active display. The tooltip handler picks its text from the
 * kind of object under the cursor: a task node, the empty diagram (where it also moves the
 * "LigneGuide" date line), a group heading or an inactive calendar interval. The node case calls
 * getToolTipTexte_Tache, which reads the node's message fields and the task row in _oPlanning.
 * Positionne_Affichage looks up the node for a task and passes its planned start date to
 * f_Positionne_Affichage.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;


namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Each case computes a candidate edge date: the current end plus 1 or 7 days when
        /// scrolling right, or the current start minus 1 or 7 days when scrolling left. It sets
        /// VrsOK and moves the time scale only when that date lies outside the current scale and
        /// inside the active display's horizon. Otherwise ReturnStatus is left as the event
        /// delivered it.
        /// </summary>
        private void obj_gantt_VcDiagramHorizontalScrolling(object sender, NETRONIC.XGantt.VcDiagramHorizontalScrollingEventArgs e)
        {
            DateTime oNewDateExtr, oGanttStart;
            switch (e.ScrollAction)
            {
                // VsaBeginChanged is handled exactly like VsaScrollDown: the end of the time scale
                // is pushed one day to the right.
                case NETRONIC.XGantt.VcScrollAction.VsaBeginChanged:
                    // Every candidate date goes through claAppChronoDP.HeureEte_ValideDate, both
                    // before and after the working-time adjustment.
                    oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(e.CurEndDate.AddDays(1d));
                    // The worktime adjustment only runs on a condensed scale with a scale calendar
                    // loaded. Otherwise the day offset is used as it is.
                    if (_oFormStatus.Echelle_Condensee == true && _CalendrierEchelle != null)
                    {

                        try
                        {
                            // A candidate in non-working time is moved to the next working-time
                            // start plus one day. When scrolling left, it is moved to the previous
                            // working-time end minus one day instead.
                            if (!(_CalendrierEchelle.IsWorktime(oNewDateExtr)))
                            {
                                oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(_CalendrierEchelle.GetStartOfNextWorktime(oNewDateExtr).AddDays(1d));
                            }
                        }
                        catch (Exception ex)
                        {
                            // If the calendar call fails, a message box is shown and the
                            // unadjusted candidate still goes through the horizon check below.
                            Interaction.MsgBox("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", MsgBoxStyle.Exclamation, null);
                        }
                    }
                    // The non-short-circuit & evaluates both comparisons. If the scale ends on day
                    // 10 and DateFinHorizon is day 10, the candidate day 11 fails the second test
                    // and nothing changes.
                    if (DateTime.Compare(oNewDateExtr, obj_gantt.TimeScaleEnd) > 0 & DateTime.Compare(oNewDateExtr, this.FormStatus.AffichageActif.DateFinHorizon) <= 0)
                    {
                        e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.VrsOK;
                        // The start is read before setting TimeScaleEnd and written back
                        // afterwards, so the left edge of the scale stays where it was.
                        oGanttStart = obj_gantt.TimeScaleStart;
                        obj_gantt.TimeScaleEnd = oNewDateExtr;
                        obj_gantt.TimeScaleStart = oGanttStart;
                        // The view is scrolled so that the new end sits at the right edge.
                        obj_gantt.ScrollToDate(oNewDateExtr, NETRONIC.XGantt.VcHorizontalAlignment.HaRight, 0);
                    }
                    break;
                // VsaEndChanged is handled like VsaScrollUp: the start moves one day earlier,
                // bounded by DateDebutHorizon, and the end is not touched.
                case NETRONIC.XGantt.VcScrollAction.VsaEndChanged:
                    oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(e.CurStartDate.AddDays(-1d));
                    if (_oFormStatus.Echelle_Condensee == true && _CalendrierEchelle != null)
                    {
                        try
                        {
                            if (!(_CalendrierEchelle.IsWorktime(oNewDateExtr)))
                            {
                                oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(_CalendrierEchelle.GetEndOfPreviousWorktime(oNewDateExtr).AddDays(-1d));
                            }
                        }
                        catch (Exception ex)
                        {
                            Interaction.MsgBox("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", MsgBoxStyle.Exclamation, null);
                        }
                    }
                    // The candidate must be earlier than the current start and not before
                    // DateDebutHorizon.
                    if (DateTime.Compare(oNewDateExtr, obj_gantt.TimeScaleStart) < 0 & DateTime.Compare(oNewDateExtr, this.FormStatus.AffichageActif.DateDebutHorizon) >= 0)
                    {
                        e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.VrsOK;
                        obj_gantt.TimeScaleStart = oNewDateExtr;
                        // The view is scrolled so that the new start sits at the left edge.
                        obj_gantt.ScrollToDate(oNewDateExtr, NETRONIC.XGantt.VcHorizontalAlignment.HaLeft, 0);
                    }
                    break;
                // Same rule as VsaBeginChanged: one day beyond the current end.
                case NETRONIC.XGantt.VcScrollAction.VsaScrollDown:
                    oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(e.CurEndDate.AddDays(1d));
                    if (_oFormStatus.Echelle_Condensee == true && _CalendrierEchelle != null)
                    {
                        try
                        {
                            if (!(_CalendrierEchelle.IsWorktime(oNewDateExtr)))
                            {
                                oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(_CalendrierEchelle.GetStartOfNextWorktime(oNewDateExtr).AddDays(1d));
                            }
                        }
                        catch (Exception ex)
                        {
                            Interaction.MsgBox("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", MsgBoxStyle.Exclamation, null);
                        }
                    }
                    if (DateTime.Compare(oNewDateExtr, obj_gantt.TimeScaleEnd) > 0 & DateTime.Compare(oNewDateExtr, this.FormStatus.AffichageActif.DateFinHorizon) <= 0)
                    {
                        e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.VrsOK;
                        oGanttStart = obj_gantt.TimeScaleStart;
                        obj_gantt.TimeScaleEnd = oNewDateExtr;
                        obj_gantt.TimeScaleStart = oGanttStart;
                        obj_gantt.ScrollToDate(oNewDateExtr, NETRONIC.XGantt.VcHorizontalAlignment.HaRight, 0);
                    }
                    break;
                // Same rule as VsaEndChanged: one day before the current start.
                case NETRONIC.XGantt.VcScrollAction.VsaScrollUp:
                    oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(e.CurStartDate.AddDays(-1d));
                    if (_oFormStatus.Echelle_Condensee == true && _CalendrierEchelle != null)
                    {
                        try
                        {
                            if (!(_CalendrierEchelle.IsWorktime(oNewDateExtr)))
                            {
                                oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(_CalendrierEchelle.GetEndOfPreviousWorktime(oNewDateExtr).AddDays(-1d));
                            }
                        }
                        catch (Exception ex)
                        {
                            Interaction.MsgBox("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", MsgBoxStyle.Exclamation, null);
                        }
                    }
                    if (DateTime.Compare(oNewDateExtr, obj_gantt.TimeScaleStart) < 0 & DateTime.Compare(oNewDateExtr, this.FormStatus.AffichageActif.DateDebutHorizon) >= 0)
                    {
                        e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.VrsOK;
                        obj_gantt.TimeScaleStart = oNewDateExtr;
                        obj_gantt.ScrollToDate(oNewDateExtr, NETRONIC.XGantt.VcHorizontalAlignment.HaLeft, 0);
                    }
                    break;
                // Paging right uses a seven-day step from the current end, with the same worktime
                // snap and horizon limit.
                case NETRONIC.XGantt.VcScrollAction.VsaPageDown:
                    oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(e.CurEndDate.AddDays(7d));
                    if (_oFormStatus.Echelle_Condensee == true && _CalendrierEchelle != null)
                    {
                        try
                        {
                            if (!(_CalendrierEchelle.IsWorktime(oNewDateExtr)))
                            {
                                oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(_CalendrierEchelle.GetStartOfNextWorktime(oNewDateExtr).AddDays(1d));
                            }
                        }
                        catch (Exception ex)
                        {
                            Interaction.MsgBox("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", MsgBoxStyle.Exclamation, null);
                        }
                    }
                    if (DateTime.Compare(oNewDateExtr, obj_gantt.TimeScaleEnd) > 0 & DateTime.Compare(oNewDateExtr, this.FormStatus.AffichageActif.DateFinHorizon) <= 0)
                    {
                        e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.VrsOK;
                        oGanttStart = obj_gantt.TimeScaleStart;
                        obj_gantt.TimeScaleEnd = oNewDateExtr;
                        obj_gantt.TimeScaleStart = oGanttStart;
                        obj_gantt.ScrollToDate(oNewDateExtr, NETRONIC.XGantt.VcHorizontalAlignment.HaRight, 0);
                    }
                    break;
                // Paging left uses a seven-day step before the current start.
                case NETRONIC.XGantt.VcScrollAction.VsaPageUp:
                    oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(e.CurStartDate.AddDays(-7d));
                    if (_oFormStatus.Echelle_Condensee == true && _CalendrierEchelle != null)
                    {
                        try
                        {
                            if (!(_CalendrierEchelle.IsWorktime(oNewDateExtr)))
                            {
                                oNewDateExtr = claAppChronoDP.HeureEte_ValideDate(_CalendrierEchelle.GetEndOfPreviousWorktime(oNewDateExtr).AddDays(-1d));
                            }
                        }
                        catch (Exception ex)
                        {
                            Interaction.MsgBox("Error XGantt in frmGantt.obj_Gantt_VcDiagramHorizontalScrolling", MsgBoxStyle.Exclamation, null);
                        }
                    }
                    if (DateTime.Compare(oNewDateExtr, obj_gantt.TimeScaleStart) < 0 & DateTime.Compare(oNewDateExtr, this.FormStatus.AffichageActif.DateDebutHorizon) >= 0)
                    {
                        e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.VrsOK;
                        obj_gantt.TimeScaleStart = oNewDateExtr;
                        obj_gantt.ScrollToDate(oNewDateExtr, NETRONIC.XGantt.VcHorizontalAlignment.HaLeft, 0);
                    }
                    break;
                default:
                    // Any other scroll action is left to the control's own processing.
                    e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.VrsDefaultProcessing;
                    break;
            }
        }
        /// <summary>
        /// Every exit sets VrsDefaultProcessing, and any exception clears the text. The guide line
        /// is hidden over a node or an unhandled object and is shown and moved over the empty
        /// diagram. Group and calendar-grid hovers leave it as it was.
        /// </summary>
        private void obj_gantt_VcToolTipTextSupplying(object sender, NETRONIC.XGantt.VcToolTipTextSupplyingEventArgs e)
        {
            DateTime oDateCrsr;
            String sTootTip = "";
            NETRONIC.XGantt.VcNode oCNode;
            System.Collections.ArrayList oArrListElast = new System.Collections.ArrayList();
            Int32 iMaxLen = 50;
            try
            {
                if (!(_oPlanning != null && _oPlanning.Statut != eStatutPlanning.InconnuIP) || !_oPlanning.Est_Ouvert) e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.VrsCancel;
                switch (e.HitObjectType)
                {
                    case NETRONIC.XGantt.VcObjectType.VotNode:
                        oCNode = (NETRONIC.XGantt.VcNode)e.HitObject;
                        // The task ID is read from the node data field whose index comes from oGV
                        // for EN_C_ID_TACHE.
                        sTootTip = getToolTipTexte_Tache(Conversions.ToInteger(oCNode.get_DataField(oGV[Art.C_GANTT_TACHE.EN_C_ID_TACHE])));
                        e.Text = sTootTip;
                        this.obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Visible = false;
                        break;
                    case NETRONIC.XGantt.VcObjectType.VotDiagram: // Ligne Guide
                        // The date under the cursor's X position places the movable "LigneGuide"
                        // line at that point.
                        oDateCrsr = this.obj_gantt.GetDate(e.X);
                        this.obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Date = oDateCrsr;
                        this.obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Visible = true;
                        this.obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Movable = true;
                        // The text is the week label, the week number, the abbreviated day name,
                        // and the short date and short time of the current culture. Weeks start on
                        // Monday, and week 1 is the first week with at least four days in the new
                        // year.
                        e.Text = this._oBag.GlobalInfo.Text_S_Semaine + Conversions.ToString(DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.WeekOfYear, oDateCrsr, FirstDayOfWeek.Monday, FirstWeekOfYear.FirstFourDays)) + " - " + oDateCrsr.ToString("ddd") + " " + oDateCrsr.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern) + " " + oDateCrsr.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
                        break;
                    case NETRONIC.XGantt.VcObjectType.VotGroup:
                        {
                            DataRow oEnreg;
                            NETRONIC.XGantt.VcGroup oGroup;
                            claZoneDonnee oZone;
                            // Level-1 groups are labelled from the display's ZoneProjection, and
                            // deeper levels from ZoneGroupement. In both cases the group's "KEY"
                            // field is the lookup key. The type names are compared without regard
                            // to case, and an unknown type leaves e.Text unchanged.
                            if (((NETRONIC.XGantt.VcGroup)e.HitObject).GroupingLevel == 1)
                            {
                                string param1 = ((NETRONIC.XGantt.VcGroup)e.HitObject).Name;
                                oGroup = (NETRONIC.XGantt.VcGroup)e.HitObject;
                                string sTypeDonnee = this._oFormStatus.AffichageActif.ZoneProjection.TypeDonnee;
                                if (Operators.CompareString(sTypeDonnee, "GROUPE_RESSOURCE", true) == 0)
                                {
                                    oZone = this._oFormStatus.AffichageActif.ZoneProjection;
                                    // Resource groups at this level are read directly by zone and
                                    // key, and their LIB_GROUPE_RESSOURCE becomes the text.
                                    oEnreg = this._oAppDonnee.GetGroupeRessource_ByZone(ref oZone, Conversions.ToString(oGroup.DataRecord().get_DataField("KEY")));
                                    if (oEnreg != null)
                                    {
                                        e.Text = Conversions.ToString(oEnreg["LIB_GROUPE_RESSOURCE"]);
                                    }
                                }
                                else if (Operators.CompareString(sTypeDonnee, "RESSOURCE", true) == 0)
                                {
                                    oZone = this._oFormStatus.AffichageActif.ZoneProjection;
                                    // At this level the key is first turned into a code through
                                    // the zone. That code is then resolved with
                                    // claAppGestionRessource.Factory, and a failed Factory leaves
                                    // the text unchanged.
                                    string sCode = this._oAppDonnee.GetCode_ByZone(ref oZone, Conversions.ToString(oGroup.DataRecord().get_DataField("KEY")));
                                    claAppGestionRessource temp_claAppGestionRessource = null;
                                    if (claAppGestionRessource.Factory(ref this._oPlanning, sCode, ref temp_claAppGestionRessource, false))
                                        oEnreg = temp_claAppGestionRessource.Enregistrement;
                                    else
                                    {
                                        oEnreg = null;
                                    }
                                    if (oEnreg != null)
                                    {
                                        e.Text = Conversions.ToString(oEnreg["LIB_RESSOURCE"]);
                                    }
                                }
                                else if (Operators.CompareString(sTypeDonnee, "ELEMENT_TECHNIQUE", true) == 0)
                                {
                                    oZone = this._oFormStatus.AffichageActif.ZoneProjection;
                                    oEnreg = this._oAppDonnee.GetElementTechnique_ByZone(ref oZone, Conversions.ToString(oGroup.DataRecord().get_DataField("KEY")));
                                    if (oEnreg != null)
                                    {
                                        e.Text = Conversions.ToString(oEnreg["LIB_ELEMENT_TECHNIQUE"]);
                                    }
                                }
                                else if (Operators.CompareString(sTypeDonnee, "ENTITE", true) == 0)
                                {
                                    oZone = this._oFormStatus.AffichageActif.ZoneProjection;
                                    oEnreg = this._oAppDonnee.GetEntite_ByZone(ref oZone, Conversions.ToString(oGroup.DataRecord().get_DataField("KEY")));
                                    if (oEnreg != null)
                                    {
                                        // Entities show their label followed by the code in
                                        // brackets and a trailing space.
                                        e.Text = Conversions.ToString(oEnreg["LIB_ENTITE"] + " [" + oEnreg["COD_ENTITE"] + "] ");
                                    }
                                }
                            }
                            else
                            {
                                string param2 = ((NETRONIC.XGantt.VcGroup)e.HitObject).Name;
                                oGroup = (NETRONIC.XGantt.VcGroup)e.HitObject;
                                string sTypeDonnee = this._oFormStatus.AffichageActif.ZoneGroupement.TypeDonnee;
                                if (Operators.CompareString(sTypeDonnee, "GROUPE_RESSOURCE", true) == 0)
                                {
                                    oZone = this._oFormStatus.AffichageActif.ZoneGroupement;
                                    // At deeper levels a resource group is resolved in two steps:
                                    // code through the zone, then the record through
                                    // claAppGestionGroupeRessource.Factory.
                                    string sCode = this._oAppDonnee.GetCode_ByZone(ref oZone, Conversions.ToString(oGroup.DataRecord().get_DataField("KEY")));
                                    claAppGestionGroupeRessource temp_claAppGestionGroupeRessource = null;
                                    if (claAppGestionGroupeRessource.Factory(ref this._oPlanning, sCode, ref temp_claAppGestionGroupeRessource, false))
                                    {
                                        oEnreg = temp_claAppGestionGroupeRessource.Enregistrement;
                                    }
                                    else
                                    {
                                        oEnreg = null;
                                    }
                                    if (oEnreg != null)
                                    {
                                        e.Text = Conversions.ToString(oEnreg["LIB_GROUPE_RESSOURCE"]);
                                    }
                                }
                                else if (Operators.CompareString(sTypeDonnee, "RESSOURCE", true) == 0)
                                {
                                    // At deeper levels a resource is read with getRecord straight
                                    // from the group key, without going through the zone.
                                    oEnreg = claAppGestionRessource.getRecord(ref this._oPlanning, Conversions.ToString(oGroup.DataRecord().get_DataField("KEY")));
                                    if (oEnreg != null)
                                    {
                                        e.Text = Conversions.ToString(oEnreg["LIB_RESSOURCE"]);
                                    }
                                }
                                else if (Operators.CompareString(sTypeDonnee, "ELEMENT_TECHNIQUE", true) == 0)
                                {
                                    oZone = this._oFormStatus.AffichageActif.ZoneGroupement;
                                    oEnreg = this._oAppDonnee.GetElementTechnique_ByZone(ref oZone, Conversions.ToString(oGroup.DataRecord().get_DataField("KEY")));
                                    if (oEnreg != null)
                                    {
                                        e.Text = Conversions.ToString(oEnreg["LIB_ELEMENT_TECHNIQUE"]);
                                    }
                                }
                                else if (Operators.CompareString(sTypeDonnee, "ENTITE", true) == 0)
                                {
                                    oZone = this._oFormStatus.AffichageActif.ZoneGroupement;
                                    oEnreg = this._oAppDonnee.GetEntite_ByZone(ref oZone, Conversions.ToString(oGroup.DataRecord().get_DataField("KEY")));
                                    if (oEnreg != null)
                                    {
                                        e.Text = Conversions.ToString(oEnreg["LIB_ENTITE"] + " [" + oEnreg["COD_ENTITE"] + "] ");
                                    }
                                }
                            }
                            break;
                        }
                    case NETRONIC.XGantt.VcObjectType.VotCalendarGrid:
                        System.DateTime oStart, oEnd;
                        oStart = default;
                        oEnd = default;
                        NETRONIC.XGantt.VcInterval oInterval = null;
                        NETRONIC.XGantt.VcCalendarGrid oCalendarGrid = (NETRONIC.XGantt.VcCalendarGrid)e.HitObject;
                        // IdentifyInterval returns the interval under the cursor together with its
                        // start and end. If no interval is found, the text is left as it was.
                        oCalendarGrid.IdentifyInterval(e.X, e.Y, ref oInterval, ref oStart, ref oEnd);
                        if (oInterval != null)
                        {
                            string sFormatDebut = oStart.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern) + " HH:mm";
                            string sFormatFin = oEnd.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern) + " HH:mm";
                            string[] vDates;
                            vDates = new string[2];
                            vDates[0] = oStart.ToString(sFormatDebut);
                            vDates[1] = oEnd.ToString(sFormatFin);
                            {
                                var withBlock = _oBag.Local;
                                // The two entries of vDates fill %1 and %2 of the localized
                                // inactivity message.
                                e.Text = withBlock.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#3827", "Inactivité : %1, %2", vDates);
                            }
                        }

                        break;
                    default:
                        // Hidden for any other object type, so the guide line only shows while the
                        // pointer is over the empty diagram.
                        this.obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Visible = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any failure the tooltip becomes empty rather than showing partial text.
                e.Text = "";
            }
            // Set after the switch and after the catch, so default processing is the status on
            // every path.
            e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.VrsDefaultProcessing;
        }
        /// <summary>
        /// Returns an empty string if the planning is missing, of unknown status or not open, if
        /// the task row or node cannot be found, or if anything throws. Otherwise it builds the
        /// text in a fixed order. First come the node's non-empty messages, one per line. Then come
        /// the start, end and planned-duration lines, the setup time on ordering plannings, and
        /// finally one "(!)" line per alert.
        /// </summary>
        public string getToolTipTexte_Tache(int p_IdTache)
        {
            string getToolTipTexte_TacheRet = default;
            // returns string of tool tip
            string sTootTip = "";
            NETRONIC.XGantt.VcNode oCNode;
            bool apos;
            dsTache1.TACHERow rowTache;
            System.Collections.ArrayList oArrListElast = new System.Collections.ArrayList();
            Int32 iMaxLen = 50;
            try
            {
                if (!(_oPlanning != null && _oPlanning.Statut != eStatutPlanning.InconnuIP) || !_oPlanning.Est_Ouvert)
                {
                    getToolTipTexte_TacheRet = string.Empty;
                    return getToolTipTexte_TacheRet;
                }

                rowTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(Conversions.ToInteger(p_IdTache));
                if (rowTache == null)
                {
                    getToolTipTexte_TacheRet = string.Empty;
                    return getToolTipTexte_TacheRet;
                }
                oCNode = Gantt.GetNodeByID(p_IdTache);
                if (oCNode == null)
                {
                    getToolTipTexte_TacheRet = string.Empty;
                    return getToolTipTexte_TacheRet;
                }

                apos = false;
                sTootTip = "";
                // Each message field is added only when it is non-empty. The flag apos puts a line
                // break before every message after the first.
                if (Conversions.ToString(oCNode.get_DataField("WRK_MSG_CLIENT_1")).Length > 0)
                {
                    sTootTip = Conversions.ToString(oCNode.get_DataField("WRK_MSG_CLIENT_1"));
                    apos = true;
                }

                if (Conversions.ToString(oCNode.get_DataField("WRK_MSG_SOUS_TRAITANT")).Length > 0)
                {
                    if (apos)
                        sTootTip += Constants.vbNewLine;

                    sTootTip = Conversions.ToString(Operators.ConcatenateObject(sTootTip, oCNode.get_DataField("WRK_MSG_SOUS_TRAITANT")));
                    apos = true;
                }
                if (Conversions.ToString(oCNode.get_DataField("WRK_MSG_CHANTIER")).Length > 0)
                {
                    if (apos)
                        sTootTip += Constants.vbNewLine;

                    sTootTip = Conversions.ToString(Operators.ConcatenateObject(sTootTip, oCNode.get_DataField("WRK_MSG_CHANTIER")));
                    apos = true;
                }
                if (Conversions.ToString(oCNode.get_DataField("WRK_MSG_1")).Length > 0)
                {
                    if (apos)
                        sTootTip += Constants.vbNewLine;

                    sTootTip = Conversions.ToString(Operators.ConcatenateObject(sTootTip, oCNode.get_DataField("WRK_MSG_1")));
                    apos = true;
                }

                if (Conversions.ToString(oCNode.get_DataField("WRK_MSG_2")).Length > 0)
                {
                    if (apos)
                        sTootTip += Constants.vbNewLine;

                    sTootTip = Conversions.ToString(Operators.ConcatenateObject(sTootTip, oCNode.get_DataField("WRK_MSG_2")));
                    apos = true;
                }

                // The date block gets its own line only when at least one message was written
                // above it.
                if (apos)
                    sTootTip += Constants.vbNewLine;

                // The duration is printed in total hours: days × 24 plus the hours, then minutes
                // with two digits. For example, 1530 minutes is 1 day, 1 hour and 30 minutes,
                // shown as "25:30 h".
                sTootTip += _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#0694", "Début : ") + Strings.Format(rowTache.DATE_DEBUT_TACHE, "g")
             + Constants.vbNewLine + _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#0695", "Fin      : ") + Strings.Format(rowTache.DATE_FIN_TACHE, "g")
             + Constants.vbNewLine + _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#0696", "Durée : ") + Conversions.ToString(Conversions.ToInteger(System.TimeSpan.FromMinutes(rowTache.DUREE_TACHE_PLANIFIEE).Days) * 24 + Conversions.ToInteger(System.TimeSpan.FromMinutes(rowTache.DUREE_TACHE_PLANIFIEE).Hours)) + ":" + System.TimeSpan.FromMinutes(rowTache.DUREE_TACHE_PLANIFIEE).Minutes.ToString("00") + " h";

                // The setup part is appended to the duration line only for eOrdonnancement
                // plannings with a setup duration above zero, using the same hour:minute rule.
                if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                    if (rowTache.DUREE_REGLAGE_PLANIFIEE > 0)
                        sTootTip += _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2790", " dont réglage : ") + Conversions.ToString(Conversions.ToInteger(System.TimeSpan.FromMinutes(rowTache.DUREE_REGLAGE_PLANIFIEE).Days) * 24 + Conversions.ToInteger(System.TimeSpan.FromMinutes(rowTache.DUREE_REGLAGE_PLANIFIEE).Hours)) + ":" + System.TimeSpan.FromMinutes(rowTache.DUREE_REGLAGE_PLANIFIEE).Minutes.ToString("00") + " h";



                // Alert texts come from the task's alert collection through GetListeAlertes into
                // oArrListElast.
                var oAlertes = claAppGestionTacheAlertesCollection.Factory(ref this._oBag, ref this._oPlanning, rowTache.ID_TACHE);
                System.Collections.ArrayList oArrListSection = null;
                oAlertes.GetListeAlertes(ref oArrListElast, ref oArrListSection);
                {
                    var withBlock = oArrListElast;
                    int loopTo = withBlock.Count - 1;
                    for (int i = 0; i <= loopTo; i++)
                    {
                        // Inside each alert, LF characters are removed and CR becomes a space, so
                        // a CRLF break becomes one space and each alert stays on a single line.
                        sTootTip += Constants.vbNewLine + "(!) " + withBlock[i].ToString().Replace(Constants.vbLf, "").Replace(Constants.vbCr, " ");
                    }
                }

                getToolTipTexte_TacheRet = sTootTip;
            }
            catch (Exception ex)
            {
                getToolTipTexte_TacheRet = string.Empty;
            }

            return getToolTipTexte_TacheRet;
        }
        /// <summary>
        /// Does nothing when the task has no node in the chart. Otherwise it passes p_type, the
        /// node's WRK_DATE_DEBUT_PLAN date and the node itself to f_Positionne_Affichage.
        /// </summary>
        public void Positionne_Affichage(long p_idTache, int p_type)
        {
            NETRONIC.XGantt.VcNode oNode = Gantt.GetNodeByID(p_idTache);
            if (!(oNode == null)) f_Positionne_Affichage(p_type, Conversions.ToDate(oNode.get_DataField("WRK_DATE_DEBUT_PLAN")), ref oNode);
        }

    }
}
