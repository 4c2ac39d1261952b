/*
 * Scrolls the Gantt chart to computed dates and reads or sets which tasks are selected. Each
 * navigation method first reads the visible range with GetCurrentViewDates and measures it in
 * minutes, using _CalendrierEchelle.CalcDuration when a calendar is present. It then hands a
 * target date to Aller_Positionne_Ecran. That method moves the target across non-work time when
 * the condensed scale is on, widens the chart's timescale when the target is too near an edge, and
 * calls ScrollToDate. The selection methods share _NodeCurr and _TacheCurr:
 * SetListeTacheSelectionnee sets them, and GetListeTacheSelectionnee puts _NodeCurr's task first
 * in its list.
 */
namespace DirectPlanning.WinLayer
{
  public partial class frmGanttXGantt : DirectPlanning.WinLayer.frmMDIRoot
  {
    /// <summary>
    /// Scrolls the chart towards p_DateDestination starting from p_DateActuelle, and returns the
    /// target date clamped to the display horizon, or DateTime.MinValue when it cannot position.
    /// When p_dblAjustement is non-zero, the target is moved back by that fraction of
    /// p_intIntervalVisibleCourant minutes, so the destination appears inside the view rather than
    /// at its left edge. p_blnLimite stops a forward jump over non-work time from landing after the
    /// destination.
    /// </summary>
    protected System.DateTime Aller_Positionne_Ecran(System.DateTime p_DateActuelle, System.DateTime p_DateDestination, int p_intIntervalVisibleCourant, double p_dblAjustement = 0d, bool p_blnLimite = false)
    {
      bool blnAvancer = default;
      int lngDiffTps = default, lngSenseTps = default, lngTpsAjoutMax = default, lngTpsAjout = default;
      System.DateTime dteNouvelleDate, dteAjustement;
      int intDiffSecondes = 0;
      int intDiffSecondesFinSemaine = 0;
      if (claGlobalInfo.ModeTrace)
        this._oBag.AjouterTrace("Action positionne écran --- DateActuelle : " + p_DateActuelle.ToString() + " // p_DateDestination : " + p_DateDestination.ToString() + " // Interval courant : " + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(p_intIntervalVisibleCourant) + " // Ajustement : " + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(p_dblAjustement), 0);
      // A destination equal to DateTime.MinValue or DateTime.MaxValue skips all positioning and
      // falls through to return MinValue.
      if ((!Microsoft.VisualBasic.Information.IsNothing(p_DateDestination) & System.DateTime.Compare(p_DateDestination, System.DateTime.MinValue) != 0) && System.DateTime.Compare(p_DateDestination, System.DateTime.MaxValue) != 0)
      {
        // Positioning needs a usable timescale: both its start and its end must be later than the
        // fixed tick date, and the end must not be before the start.
        if (!(System.DateTime.Compare(this._obj_gantt.TimeScaleEnd, new System.DateTime(599265216000000000L)) > 0 & System.DateTime.Compare(this._obj_gantt.TimeScaleStart, new System.DateTime(599265216000000000L)) > 0) || System.DateTime.Compare(this._obj_gantt.TimeScaleEnd, this._obj_gantt.TimeScaleStart) < 0)
          return System.DateTime.MinValue;
        // The calendar is required, because later steps call CalcDuration on it with no further
        // null check.
        if (this._CalendrierEchelle is null)
          return System.DateTime.MinValue;
        System.DateTime dteFrontiereFinSemaine = default, dteFrontiereDebutSemaine = default;
        // With no adjustment, the destination is used as given. The fixed tick date is the one
        // exception, and it is replaced by the registry's current date.
        if (p_dblAjustement == 0d)
        {
          if (System.DateTime.Compare(p_DateDestination, new System.DateTime(599265216000000000L)) == 0)
          {
            dteNouvelleDate = this._oPlanning.SysRegistre.GetDateNow();
          }
          else
            dteNouvelleDate = p_DateDestination;
        }
        else if (!this._CalendrierEchelle.IsWorktime(p_DateDestination))
        {
          dteFrontiereDebutSemaine = this._CalendrierEchelle.GetStartOfNextWorktime(p_DateDestination);
          dteFrontiereFinSemaine = this._CalendrierEchelle.GetEndOfPreviousWorktime(p_DateDestination);
          intDiffSecondes = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, dteFrontiereFinSemaine, p_DateDestination, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
          intDiffSecondesFinSemaine = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, p_DateDestination, dteFrontiereDebutSemaine, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
          // The destination is in non-work time, so the offset is measured back from the end of
          // the previous work period. For example, an interval of 600 minutes with an adjustment
          // of 0.2 gives a target 120 minutes before that end.
          dteNouvelleDate = dteFrontiereFinSemaine.AddMinutes(-p_intIntervalVisibleCourant * p_dblAjustement);
        }
        else
        {
          // Example: a destination of 10:00 with a 600-minute interval and an adjustment of 0.2
          // gives 08:00.
          dteNouvelleDate = p_DateDestination.AddMinutes(-p_intIntervalVisibleCourant * p_dblAjustement);
        }
        // When the view already starts at the target, the else branch below only clamps the
        // target, extends the timescale and scrolls.
        if (System.DateTime.Compare(p_DateActuelle, dteNouvelleDate) != 0)
        {
          // The direction chosen here decides the argument order of every duration below and which
          // timescale edge is tested.
          if (System.DateTime.Compare(p_DateActuelle, dteNouvelleDate) < 0)
          {
            blnAvancer = true;
          }
          else
          {
            blnAvancer = false;
          }

          // rajout de temps si on est en calendrier condensé
          if (this._CalendrierEchelle is object)
          {
            if (this.FormStatus.Echelle_Condensee)
            {
              if (blnAvancer)
              {
                // CalcDuration is always called with the earlier date first, so both durations
                // come out as non-negative spans.
                lngDiffTps = this._CalendrierEchelle.CalcDuration(p_DateActuelle, dteNouvelleDate);
                lngSenseTps = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, p_DateActuelle, dteNouvelleDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
              }
              else
              {
                lngDiffTps = this._CalendrierEchelle.CalcDuration(dteNouvelleDate, p_DateActuelle);
                lngSenseTps = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, dteNouvelleDate, p_DateActuelle, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
              }
              // The added time works out to lngDiffTps + (lngSenseTps - lngDiffTps), which is the
              // raw minute gap lngSenseTps. For example, a calendar duration of 480 and a raw gap
              // of 1440 give 1440.
              lngTpsAjoutMax = lngSenseTps - lngDiffTps;
              lngTpsAjout = lngDiffTps + lngTpsAjoutMax;
            }
            else
            {
              // Without the condensed scale, the step is the plain wall-clock minute gap between
              // the current view start and the target.
              if (blnAvancer)
                lngTpsAjout = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, p_DateActuelle, dteNouvelleDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
              else
              {
                lngTpsAjout = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, dteNouvelleDate, p_DateActuelle, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
              }
            }
          }

          // nouvelle date
          if (blnAvancer)
          {
            // dteAjustement is the date actually scrolled to. dteNouvelleDate is kept separately
            // as the return value.
            dteAjustement = p_DateActuelle.AddMinutes(lngTpsAjout);
          }
          else
          {
            dteAjustement = p_DateActuelle.AddMinutes(-lngTpsAjout);
          }

          // on ajuste au plus proche du debut ou de fin de semaine si on est dans un décalage
          if (this._CalendrierEchelle is object && this.FormStatus.Echelle_Condensee)
          {
            // On a condensed scale, a target that lands in non-work time is moved into the nearest
            // work period, and it keeps its distance from the boundary it crossed.
            if (!this._CalendrierEchelle.IsWorktime(dteAjustement))
            {
              // Forward example: previous work end 18:00, next start 08:00, target 20:00. The
              // target is 120 minutes past the end, so it becomes 10:00 the next day.
              if (blnAvancer)
              {
                dteFrontiereDebutSemaine = this._CalendrierEchelle.GetStartOfNextWorktime(dteAjustement);
                dteFrontiereFinSemaine = this._CalendrierEchelle.GetEndOfPreviousWorktime(dteFrontiereDebutSemaine);
                intDiffSecondes = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, dteFrontiereFinSemaine, dteAjustement, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
                intDiffSecondesFinSemaine = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, dteAjustement, dteFrontiereDebutSemaine, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
                // dteNouvelleDate becomes the start of the next work period. This changes the
                // value that is returned and clamped below.
                dteNouvelleDate = this._CalendrierEchelle.GetStartOfNextWorktime(dteAjustement);
                dteAjustement = dteNouvelleDate.AddMinutes(intDiffSecondes);
                // With a limit, the forward result must not pass the destination. In that case it
                // is placed before the previous work end by the minutes that remained to the next
                // start. In the example, 720 minutes before 18:00 gives 06:00.
                if (p_blnLimite & System.DateTime.Compare(dteAjustement, p_DateDestination) > 0)
                {
                  dteFrontiereFinSemaine = this._CalendrierEchelle.GetEndOfPreviousWorktime(dteFrontiereDebutSemaine);
                  dteAjustement = dteFrontiereFinSemaine.AddMinutes(-intDiffSecondesFinSemaine);
                }
              }
              else
              {
                // Backward example: end 18:00, next start 08:00, target 06:00. That is 120 minutes
                // before the start, so the target becomes 16:00 on the earlier day.
                dteFrontiereFinSemaine = this._CalendrierEchelle.GetEndOfPreviousWorktime(dteAjustement);
                dteFrontiereDebutSemaine = this._CalendrierEchelle.GetStartOfNextWorktime(dteFrontiereFinSemaine);
                intDiffSecondes = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, dteAjustement, dteFrontiereDebutSemaine, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
                dteAjustement = this._CalendrierEchelle.GetEndOfPreviousWorktime(dteAjustement);
                dteAjustement = dteAjustement.AddMinutes(-intDiffSecondes);
              }
            }
          }
          if (claGlobalInfo.ModeTrace)
            this._oBag.AjouterTrace("Action positionne écran --- Resultat : " + dteNouvelleDate.ToString(), 0);
          // on positionne le repère
          if (blnAvancer)
          {
            // Margin used to test the timescale edges: the raw minutes from the target to the
            // relevant edge, plus 40, in the direction of travel.
            intDiffSecondes = (int)(Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, dteAjustement, this._obj_gantt.TimeScaleEnd, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) + 40L);
            lngDiffTps = this._CalendrierEchelle.CalcDuration(dteAjustement, this._obj_gantt.TimeScaleEnd);
          }
          else
          {
            intDiffSecondes = (int)(Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, this._obj_gantt.TimeScaleStart, dteAjustement, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) + 40L);
            lngDiffTps = this._CalendrierEchelle.CalcDuration(this._obj_gantt.TimeScaleStart, dteAjustement);
          }
          // If the calendar time to the edge is at least one visible interval, the margin is
          // reduced to exactly that interval.
          if (p_intIntervalVisibleCourant <= lngDiffTps)
            intDiffSecondes = p_intIntervalVisibleCourant;
          System.DateTime dteDebutCourant = default, dteFinCourant = default;
          var withBlock = this._obj_gantt;
          // The visible range is read again here, to size how far the timescale is widened.
          withBlock.GetCurrentViewDates(ref dteDebutCourant, ref dteFinCourant);
          if (claGlobalInfo.ModeTrace)
            this._oBag.AjouterTrace("Action positionne écran --- Dates planning : " + dteDebutCourant.ToString() + " --- " + dteFinCourant.ToString(), 0);
          // on décale les dates de début et de fin
          int intAvanceReculDates = (int)System.Math.Round(dteFinCourant.Subtract(dteDebutCourant).TotalDays * this._oFormStatus.Num_Echelle_Temps);
          if (intAvanceReculDates < 7)
            intAvanceReculDates = 7;
          // If the target minus the margin reaches the timescale start, the start is moved
          // earlier, but only when Controle_Changement_Date accepts the new date. The end is kept.
          if (System.DateTime.Compare(dteAjustement.AddMinutes(-intDiffSecondes), this._obj_gantt.TimeScaleStart) <= 0)
          {
            if (this.Controle_Changement_Date(dteAjustement.AddDays(-intAvanceReculDates)))
              Xgantt_Changer_Dates_Planning(dteAjustement.AddDays(-intAvanceReculDates), this._obj_gantt.TimeScaleEnd);
          }
          // This is the mirror check for the end. Both checks can fire in one call.
          if (System.DateTime.Compare(dteAjustement.AddMinutes(intDiffSecondes), this._obj_gantt.TimeScaleEnd) >= 0)
          {
            if (this.Controle_Changement_Date(dteAjustement.AddDays(intAvanceReculDates)))
              Xgantt_Changer_Dates_Planning(this._obj_gantt.TimeScaleStart, dteAjustement.AddDays(intAvanceReculDates));
          }
          dteAjustement = DirectPlanning.AppLayer.claAppChronoDP.HeureEte_ValideDate(dteAjustement);
          // Only the returned date is clamped to the display horizon. The scroll below still uses
          // dteAjustement.
          if (System.DateTime.Compare(dteNouvelleDate, this._oFormStatus.AffichageActif.DateDebutHorizon) < 0)
            dteNouvelleDate = this._oFormStatus.AffichageActif.DateDebutHorizon;
          if (System.DateTime.Compare(dteNouvelleDate, this._oFormStatus.AffichageActif.DateFinHorizon) > 0)
            dteNouvelleDate = this._oFormStatus.AffichageActif.DateFinHorizon;
          this._obj_gantt.ScrollToDate(dteAjustement);
          if (claGlobalInfo.ModeTrace)
            this._oBag.AjouterTrace("Action positionne écran --- Resultat 1 : " + dteAjustement.ToString(), 0);
        }
        else
        {
          // In the no-move case, the date is clamped to the horizon first, so the timescale is
          // only extended, by 7 days past the date, towards dates inside the horizon.
          if (System.DateTime.Compare(dteNouvelleDate, this._oFormStatus.AffichageActif.DateDebutHorizon) < 0)
            dteNouvelleDate = this._oFormStatus.AffichageActif.DateDebutHorizon;
          if (System.DateTime.Compare(dteNouvelleDate, this._oFormStatus.AffichageActif.DateFinHorizon) > 0)
            dteNouvelleDate = this._oFormStatus.AffichageActif.DateFinHorizon;
          if (System.DateTime.Compare(dteNouvelleDate, this._obj_gantt.TimeScaleEnd) > 0)
            Xgantt_Changer_Dates_Planning(this._obj_gantt.TimeScaleStart, dteNouvelleDate.AddDays(7d));
          else if (System.DateTime.Compare(dteNouvelleDate, this._obj_gantt.TimeScaleStart) < 0)
            Xgantt_Changer_Dates_Planning(dteNouvelleDate.AddDays(-7d), this._obj_gantt.TimeScaleEnd);
          this._obj_gantt.ScrollToDate(dteNouvelleDate);

          if (claGlobalInfo.ModeTrace)
            this._oBag.AjouterTrace("Action positionne écran --- Resultat 2 : " + dteNouvelleDate.ToString(), 0);
        }

        // The value returned is the clamped candidate, which can differ from the date actually
        // scrolled to.
        return dteNouvelleDate;
      }

      return System.DateTime.MinValue;
    }

    /// <summary>
    /// Scrolls straight to the given date, with no calendar adjustment and no timescale widening.
    /// </summary>
    public void Repositionner_Date_Gauche(System.DateTime p_Date)
    {
      this._obj_gantt.ScrollToDate(p_Date);
    }

    /// <summary>
    /// Scrolls back by a quarter of the visible span.
    /// </summary>
    private void Aller_ScrollPrecedent()
    {
      System.DateTime dteDebutCourant = default, dteFinCourant = default;
      int intCompteurTemps;
      System.DateTime dteToAller;
      var withBlock = this._obj_gantt;
      withBlock.GetCurrentViewDates(ref dteDebutCourant, ref dteFinCourant);
      // The span is in work minutes on a condensed scale with a calendar, and in wall-clock
      // minutes otherwise.
      if (this.FormStatus.Echelle_Condensee & this._CalendrierEchelle is object)
        intCompteurTemps = this._CalendrierEchelle.CalcDuration(dteDebutCourant, dteFinCourant);
      else
      {
        intCompteurTemps = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, dteDebutCourant, dteFinCourant, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
      }

      // Example: a span of 1440 minutes moves the target 360 minutes before the current view
      // start. The call passes no adjustment, so that date is used as given.
      dteToAller = dteDebutCourant.AddMinutes(-intCompteurTemps / 4.0);
      Aller_Positionne_Ecran(dteDebutCourant, dteToAller, intCompteurTemps);
    }

    /// <summary>
    /// Scrolls forward by a quarter of the visible span, mirroring Aller_ScrollPrecedent.
    /// </summary>
    private void Aller_ScrollSuivant()
    {
      System.DateTime dteDebutCourant = default, dteFinCourant = default;
      int intCompteurTemps;
      System.DateTime dteToAller;
      var withBlock = this._obj_gantt;
      withBlock.GetCurrentViewDates(ref dteDebutCourant, ref dteFinCourant);
      if (this.FormStatus.Echelle_Condensee & this._CalendrierEchelle is object)
        intCompteurTemps = this._CalendrierEchelle.CalcDuration(dteDebutCourant, dteFinCourant);
      else
      {
        intCompteurTemps = (int)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, dteDebutCourant, dteFinCourant, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
      }

      dteToAller = dteDebutCourant.AddMinutes(intCompteurTemps / 4d);
      Aller_Positionne_Ecran(dteDebutCourant, dteToAller, intCompteurTemps);
    }

    /// <summary>
    /// Goes to the latest task of the resources behind the current selection. With no selection, it
    /// goes to the latest task loaded. With no tasks, it goes to today.
    /// </summary>
    private void Aller_FinPlanning()
    {
      System.DateTime dteDebutCourant = default, dteFinCourant = default;
      int intCompteurTemps;
      NETRONIC.XGantt.VcNode currentNode;
      currentNode = null;
      NETRONIC.XGantt.VcNodeCollection VcNodeCollection;
      System.DateTime dteCible;
      var listeRessources = new System.Collections.Generic.List<string>();
      DirectPlanning.AppLayer.claAppGestionTache oTache = null;
      System.Data.DataView dvTache = null;
      long IDTache = -1L;
      var dateToAller = System.DateTime.MinValue;
      DirectPlanning.AppLayer.claAppGestionRessource oRessource = null;
      var withBlock = this._obj_gantt;
      withBlock.GetCurrentViewDates(ref dteDebutCourant, ref dteFinCourant);
      // Without a calendar, the span is 0, so the 20% lead-in below becomes zero.
      intCompteurTemps = this._CalendrierEchelle is object ? this._CalendrierEchelle.CalcDuration(dteDebutCourant, dteFinCourant) : 0;
      VcNodeCollection = this._obj_gantt.NodeCollection;
      // The selection is gathered once here; the loop reads the resource code of each selected
      // task.
      VcNodeCollection.SelectNodes(NETRONIC.XGantt.VcSelectionType.count_selected_date_and_selected_gantt);
      if (VcNodeCollection.Count > 0)
      {
        // listeRessources holds each resource code once, whatever the number of selected tasks on
        // that resource.
        foreach (NETRONIC.XGantt.VcNode currentNode_loopVariable in VcNodeCollection)
        {
          currentNode = currentNode_loopVariable;
          if (DirectPlanning.AppLayer.claAppGestionTache.Factory(ref this._oPlanning, Microsoft.VisualBasic.CompilerServices.Conversions.ToLong(currentNode.ID), ref oTache, true))
          {
            if (!listeRessources.Contains(oTache.Code_Ressource))
              listeRessources.Add(oTache.Code_Ressource);
          }
        }

        // For each resource, every task inside the display horizon is loaded, and the latest start
        // date seen across resources is kept together with its task ID.
        foreach (var currentListeRessources in listeRessources)
        {
          if (DirectPlanning.AppLayer.claAppGestionRessource.Factory(ref this._oPlanning, currentListeRessources, ref oRessource, false))
          {
            dvTache = oRessource.getListeToutesTaches(this._oFormStatus.AffichageActif.DateDebutHorizon, this._oFormStatus.AffichageActif.DateFinHorizon);
            // Only the last row of the returned view is examined, so the result depends on the
            // order in which getListeToutesTaches returns its rows.
            System.Data.DataRow dr = dvTache[dvTache.Count - 1].Row;
            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectLess(dateToAller, dr[this._oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName], true))
            {
              dateToAller = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(dr[this._oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName]);
              IDTache = Microsoft.VisualBasic.CompilerServices.Conversions.ToLong(dr[this._oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName]);
            }
          }

          oRessource.Decharger();
        }

        currentNode = this.Gantt.GetNodeByID(IDTache);
        if (currentNode is object)
        {
          // The target is midnight of the found day minus 20% of the visible span. For example, a
          // span of 1000 minutes gives 200 minutes before that midnight. The node is then centred
          // vertically.
          Aller_Positionne_Ecran(dteDebutCourant, dateToAller.Date.AddMinutes(-intCompteurTemps * 0.2), intCompteurTemps);
          this._obj_gantt.ScrollToNode(currentNode, NETRONIC.XGantt.VcVerticalAlignment.vc_v_align_center);
        }
      }
      else if (this._oPlanning.dsTache.TACHE.GetCurrentRowsCount > 0)
      {
        // The latest start date in the whole task table is used. Among tasks starting exactly
        // then, the smallest ID picks the node.
        dteCible = (System.DateTime)this._oPlanning.dsTache.TACHE.Compute("MAX(DATE_DEBUT_TACHE)", "");
        IDTache = Microsoft.VisualBasic.CompilerServices.Conversions.ToLong(this._oPlanning.dsTache.TACHE.Compute("MIN(ID_TACHE)", "DATE_DEBUT_TACHE = " + CalreVo.Kernel.SqlTools.PrepareDateTime(dteCible)));
        currentNode = this.Gantt.GetNodeByID(IDTache);
        if (currentNode is object)
        {
          Aller_Positionne_Ecran(dteDebutCourant, dteCible.Date.AddMinutes(-intCompteurTemps * 0.2), intCompteurTemps);
          this._obj_gantt.ScrollToNode(currentNode, NETRONIC.XGantt.VcVerticalAlignment.vc_v_align_center);
        }
      }
      else
      {
        // No tasks are loaded, so the view is positioned on today at midnight.
        dteCible = this._oPlanning.SysRegistre.GetDateNow().Date;
        this.Aller_Positionne_Ecran(dteDebutCourant, dteCible, intCompteurTemps);
      }
    }

    /// <summary>
    /// Mirror of Aller_FinPlanning that finds the earliest task. In the selection case it also
    /// skips tasks flagged as finished.
    /// </summary>
    private void Aller_DebutPlanning()
    {
      System.DateTime dteDebutCourant = default, dteFinCourant = default;
      int intCompteurTemps = 0;
      NETRONIC.XGantt.VcNode currentNode;
      currentNode = null;
      NETRONIC.XGantt.VcNodeCollection VcNodeCollection;
      System.DateTime dteCible;
      var listeRessources = new System.Collections.Generic.List<string>();
      DirectPlanning.AppLayer.claAppGestionTache oTache = null;
      System.Data.DataView dvTache = null;
      long IDTache = -1L;
      // Starts at MaxValue so that the first unfinished task's start date replaces it.
      var dateToAller = System.DateTime.MaxValue;
      DirectPlanning.AppLayer.claAppGestionRessource oRessource = null;
      var withBlock = this._obj_gantt;
      withBlock.GetCurrentViewDates(ref dteDebutCourant, ref dteFinCourant);
      if (this._CalendrierEchelle is object)
        intCompteurTemps = this._CalendrierEchelle.CalcDuration(dteDebutCourant, dteFinCourant);
      VcNodeCollection = this._obj_gantt.NodeCollection;
      VcNodeCollection.SelectNodes(NETRONIC.XGantt.VcSelectionType.count_selected_date_and_selected_gantt);
      if (VcNodeCollection.Count > 0)
      {
        foreach (NETRONIC.XGantt.VcNode currentNode_loopVariable in VcNodeCollection)
        {
          currentNode = currentNode_loopVariable;
          if (DirectPlanning.AppLayer.claAppGestionTache.Factory(ref this._oPlanning, Microsoft.VisualBasic.CompilerServices.Conversions.ToLong(currentNode.ID), ref oTache, true))
          {
            if (!listeRessources.Contains(oTache.Code_Ressource))
              listeRessources.Add(oTache.Code_Ressource);
          }
        }

        foreach (var currentListeRessources in listeRessources)
        {
          if (DirectPlanning.AppLayer.claAppGestionRessource.Factory(ref this._oPlanning, currentListeRessources, ref oRessource, false))
          {
            dvTache = oRessource.getListeToutesTaches(this._oFormStatus.AffichageActif.DateDebutHorizon, this._oFormStatus.AffichageActif.DateFinHorizon);
            // Unlike the end case, every row is scanned here, so row order does not matter.
            foreach (System.Data.DataRowView vr in dvTache)
            {
              // Rows whose finished flag is true are skipped; the flag is negated through the VB
              // object operators.
              if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.Operators.NotObject(vr[this._oPlanning.dsTache.TACHE.FLAG_TACHE_TERMINEEColumn.ColumnName])))
              {
                if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectGreater(dateToAller, vr[this._oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName], true))
                {
                  dateToAller = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(vr[this._oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName]);
                  IDTache = Microsoft.VisualBasic.CompilerServices.Conversions.ToLong(vr[this._oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName]);
                }
              }
            }
          }

          oRessource.Decharger();
        }

        currentNode = this.Gantt.GetNodeByID(IDTache);
        if (currentNode is object)
        {
          // Unlike the end case, this keeps the time of day of the start date before subtracting
          // the 20% lead-in.
          Aller_Positionne_Ecran(dteDebutCourant, dateToAller.AddMinutes(-intCompteurTemps * 0.2), intCompteurTemps);
          this._obj_gantt.ScrollToNode(currentNode, NETRONIC.XGantt.VcVerticalAlignment.vc_v_align_center);
        }
      }
      else if (this._oPlanning.dsTache.TACHE.GetCurrentRowsCount > 0)
      {
        dteCible = (System.DateTime)this._oPlanning.dsTache.TACHE.Compute("MIN(DATE_DEBUT_TACHE)", "");
        // The task ID is looked up among rows starting at the minimum date or up to one second
        // after it, and the smallest ID is taken.
        IDTache = Microsoft.VisualBasic.CompilerServices.Conversions.ToLong(this._oPlanning.dsTache.TACHE.Compute("MIN(ID_TACHE)", "DATE_DEBUT_TACHE >= " + CalreVo.Kernel.SqlTools.PrepareDateTime(dteCible) + " AND DATE_DEBUT_TACHE <= " + CalreVo.Kernel.SqlTools.PrepareDateTime(dteCible.AddSeconds(1.0))));
        currentNode = this.Gantt.GetNodeByID(IDTache);
        if (currentNode is object)
        {
          // Here the target is midnight of the earliest day, with no lead-in.
          Aller_Positionne_Ecran(dteDebutCourant, dteCible.Date, intCompteurTemps);
          this._obj_gantt.ScrollToNode(currentNode, NETRONIC.XGantt.VcVerticalAlignment.vc_v_align_center);
        }
      }
      else
      {
        dteCible = this._oPlanning.SysRegistre.GetDateNow().Date;
        this.Aller_Positionne_Ecran(dteDebutCourant, dteCible, intCompteurTemps);
      }
    }

    /// <summary>
    /// Finds the selected node with the earliest date in data field 2 and scrolls so that it sits
    /// 20% into the view, limited to not pass that date. It then centres on the node.
    /// </summary>
    private void Aller_Selection()
    {
      System.DateTime dteDebutCourant = default, dteFinCourant = default;
      int intNbreMinutes = 0;
      NETRONIC.XGantt.VcNode currentNode;
      currentNode = null;
      NETRONIC.XGantt.VcNodeCollection VcNodeCollection;
      System.DateTime dteFirstDate;
      var withBlock = this._obj_gantt;
      withBlock.GetCurrentViewDates(ref dteDebutCourant, ref dteFinCourant);
      if (this._CalendrierEchelle is object)
        intNbreMinutes = this._CalendrierEchelle.CalcDuration(dteDebutCourant, dteFinCourant);
      VcNodeCollection = this._obj_gantt.NodeCollection;
      VcNodeCollection.SelectNodes(NETRONIC.XGantt.VcSelectionType.count_selected_date_and_selected_gantt);
      if (VcNodeCollection.Count > 0)
      {
        // The fixed tick date serves as a "nothing found yet" marker for dteFirstDate.
        dteFirstDate = new System.DateTime(599265216000000000L);
        foreach (NETRONIC.XGantt.VcNode currentNode_loopVariable in VcNodeCollection)
        {
          DirectPlanning.dsTache1.TACHERow tacheCourante;
          tacheCourante = this._oPlanning.dsTache.TACHE.FindByID_TACHE(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(currentNode_loopVariable.ID));
          DirectPlanning.WinLayer.claGanttFormStatus withBlock1 = this._oFormStatus;

          dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] ri = null;
          dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] rt = null;
          // Tache_Est_Visible decides only which node gives the first candidate date.
          if (withBlock1.Tache_Est_Visible(ref tacheCourante, ref ri, ref rt))
          {
            if (System.DateTime.Compare(dteFirstDate, new System.DateTime(599265216000000000L)) == 0)
            {
              dteFirstDate = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(currentNode_loopVariable.get_DataField(2));
              currentNode = currentNode_loopVariable;
            }
          }

          // This comparison runs for every selected node, visible or not, so an earlier hidden
          // node can still replace the candidate.
          if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectLess(currentNode_loopVariable.get_DataField(2), dteFirstDate, true))
          {
            dteFirstDate = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(currentNode_loopVariable.get_DataField(2));
            currentNode = currentNode_loopVariable;
          }
        }

        if (currentNode is object)
        {
          // An adjustment of 0.2 places the date one fifth of the visible span from the left edge.
          // The limit flag keeps a forward jump over non-work time from passing it.
          Aller_Positionne_Ecran(dteDebutCourant, dteFirstDate, intNbreMinutes, 0.2, true);
          Xgantt_Centrer_sur_Tache(ref currentNode);
        }
      }
    }

    /// <summary>
    /// Positions the view on the planning-aid start date read from the registry, with the same 20%
    /// lead-in and limit as Aller_Selection.
    /// </summary>
    private void Aller_DateDebutAidePlanification()
    {
      System.DateTime dteDebutCourant = default, dteFinCourant = default;
      int intNbreMinutes = 0;
      System.DateTime dteDebutApl = this._oPlanning.SysRegistre.Date_Debut_Aide_Planification;
      var withBlock = this._obj_gantt;
      withBlock.GetCurrentViewDates(ref dteDebutCourant, ref dteFinCourant);
      if (this._CalendrierEchelle is object)
        intNbreMinutes = this._CalendrierEchelle.CalcDuration(dteDebutCourant, dteFinCourant);
      Aller_Positionne_Ecran(dteDebutCourant, dteDebutApl, intNbreMinutes, 0.2, true);
    }

    /// <summary>
    /// Same as Aller_DateDebutAidePlanification, but for the planning-aid end date.
    /// </summary>
    private void Aller_DateFinAidePlanification()
    {
      System.DateTime dteDebutCourant = default, dteFinCourant = default;
      int intNbreMinutes = 0;
      System.DateTime dteFinApl = this._oPlanning.SysRegistre.Date_Fin_Aide_Planification;
      var withBlock = this._obj_gantt;
      withBlock.GetCurrentViewDates(ref dteDebutCourant, ref dteFinCourant);
      if (this._CalendrierEchelle is object)
        intNbreMinutes = this._CalendrierEchelle.CalcDuration(dteDebutCourant, dteFinCourant);
      Aller_Positionne_Ecran(dteDebutCourant, dteFinApl, intNbreMinutes, 0.2, true);
    }

    /// <summary>
    /// Leaves both references unchanged when there is no chart.
    /// </summary>
    public void GetDatesVisibles(ref System.DateTime p_DateDepart, ref System.DateTime p_DateFin)
    {
      if (this._obj_gantt is object)
      {
        var withBlock = this._obj_gantt;
        withBlock.GetCurrentViewDates(ref p_DateDepart, ref p_DateFin);
      }
    }

    /// <summary>
    /// Returns the left edge of the view. When that edge is outside the chart's timescale, it
    /// returns the form status's planning start date instead.
    /// </summary>
    public System.DateTime GetDateGauche()
    {
      System.DateTime p_DateDepart = System.DateTime.MinValue;
      System.DateTime p_DateFin = System.DateTime.MinValue;
      if (this._obj_gantt is object)
      {
        var withBlock = this._obj_gantt;
        withBlock.GetCurrentViewDates(ref p_DateDepart, ref p_DateFin);
      }

      if (System.DateTime.Compare(p_DateDepart, this._obj_gantt.TimeScaleEnd) > 0 || System.DateTime.Compare(p_DateDepart, this._obj_gantt.TimeScaleStart) < 0)
        p_DateDepart = this._oFormStatus.DateDebutPlanning;
      return p_DateDepart;
    }

    /// <summary>
    /// Returns the right edge of the view, falling back to the form status's planning end date when
    /// that edge is outside the timescale.
    /// </summary>
    public System.DateTime GetDateDroite()
    {
      System.DateTime p_DateDepart = System.DateTime.MinValue;
      System.DateTime p_DateFin = System.DateTime.MinValue;
      if (this._obj_gantt is object)
      {
        var withBlock = this._obj_gantt;
        withBlock.GetCurrentViewDates(ref p_DateDepart, ref p_DateFin);
      }

      if (System.DateTime.Compare(p_DateFin, this._obj_gantt.TimeScaleEnd) > 0 || System.DateTime.Compare(p_DateFin, this._obj_gantt.TimeScaleStart) < 0)
        p_DateFin = this._oFormStatus.DateFinPlanning;
      return p_DateFin;
    }

    /// <summary>
    /// Returns the task IDs of the selected nodes, read from data field 0, with the current node's
    /// task first.
    /// </summary>
    public System.Collections.Generic.List<long> GetListeTacheSelectionnee()
    {
      var p_List = new System.Collections.Generic.List<long>();
      NETRONIC.XGantt.VcNodeCollection VcNodeCollection;
      if (this._obj_gantt is object)
      {
        VcNodeCollection = this._obj_gantt.NodeCollection;
        VcNodeCollection.SelectNodes(NETRONIC.XGantt.VcSelectionType.count_selected_date_and_selected_gantt);
        foreach (NETRONIC.XGantt.VcNode currentNode in VcNodeCollection)
        {
          // IDs are compared as text, case-insensitively. A match is inserted at index 0, so the
          // current node leads the list whatever its position in the collection.
          if (this._NodeCurr is object && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this._NodeCurr.ID, currentNode.ID, true) == 0)
          {
            p_List.Insert(0, Microsoft.VisualBasic.CompilerServices.Conversions.ToLong(currentNode.get_DataField(0)));
          }
          else
          {
            p_List.Add(Microsoft.VisualBasic.CompilerServices.Conversions.ToLong(currentNode.get_DataField(0)));
          }
        }
      }

      return p_List;
    }

    /// <summary>
    /// Selects the listed tasks on the chart and makes the first usable one current. When p_Actions
    /// is true, it first clears the existing selection and afterwards shows the links.
    /// </summary>
    public void SetListeTacheSelectionnee(ref System.Collections.Generic.List<long> p_List, bool p_Actions = true)
    {
      NETRONIC.XGantt.VcNode bNode;
      if (this._obj_gantt is object)
      {
        // With p_Actions false, the new marks are added to whatever is already selected.
        if (p_Actions)
        {
          this.Action_SelectionnerTout(false);
        }

        // IDs that have no node on the chart are skipped silently.
        foreach (long intID in p_List)
        {
          bNode = this._obj_gantt.GetNodeByID(intID);
          if (bNode is object)
          {
            this.Marquer_Noeud(ref bNode, true);
          }
        }
      }

      if (p_List.Count >= 1)
      {
        int intCompteur = 0;
        // Walks the list in order until it finds an ID whose node exists and whose task row is
        // present and not Deleted. For example, with [5, 9] where task 5 is deleted, task 9
        // becomes current. If none qualifies, the last ID tried is left current.
        do
        {
          bNode = this._obj_gantt.GetNodeByID(p_List[intCompteur]);
          this._NodeCurr = bNode;
          if (bNode is object)
          {
            this._TacheCurr = this._oPlanning.dsTache.TACHE.FindByID_TACHE(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(bNode.get_DataField(0)));
          }
          else
          {
            this._TacheCurr = null;
          }

          intCompteur = checked(intCompteur + 1);
        }
        while (p_List.Count > intCompteur && (this._TacheCurr is null || this._TacheCurr.RowState == System.Data.DataRowState.Deleted));

        // The planning object is told which task is current, and the chart scrolls to its row only
        // if that row is out of view.
        this._oPlanning.Selectionner_Tache(ref this._TacheCurr);
        if (this._NodeCurr is object && !this._NodeCurr.NodeRowInView())
          this.Positionne_Affichage(Microsoft.VisualBasic.CompilerServices.Conversions.ToLong(this._NodeCurr.ID));
      }
      else
      {
        // An empty list clears the current task in the planning object as well.
        this._TacheCurr = null;
        this._oPlanning.Selectionner_Tache(ref this._TacheCurr);
      }

      // With multiple-link display on, links are drawn for the whole selection. Otherwise they are
      // drawn only for the current node.
      if (p_Actions)
      {
        if (this._blnAfficheLienMultiple)
        {
          System.Collections.Generic.List<long> p_Taches = this.GetListeTacheSelectionnee();
          this.Liens_Afficher_Connexes_Taches(ref p_Taches);
        }
        else
        {
          this.Liens_Afficher_Connexes_Tache(this._NodeCurr);
        }
      }
    }
  }
}
