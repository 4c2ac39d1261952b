/*
 * Drives horizontal navigation and selection in the Gantt chart of this form. The scroll and jump
 * methods read the visible range with GetCurrentViewDates and turn it into a minute span, either a
 * calendar worktime duration or raw elapsed minutes. They then pass the current left date, a
 * target date and that span to Aller_Positionne_Ecran. That method snaps the target out of
 * non-working time on a condensed scale, widens the time scale when the target nears an edge, and
 * scrolls. The selection helpers read and write the node selection and keep _NodeCurr and
 * _TacheCurr in step with it, listing the current node first. A last check scans configured
 * parameter slots for an external-application zone type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using static DirectPlanning.claGlobalInfo;
using Type = System.Type;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Scrolls from p_DateActuelle toward p_DateDestination and returns the date it settled on.
        /// It returns DateTime.MinValue when the destination is MinValue or MaxValue, when the time
        /// scale is unset or reversed, or when there is no scale calendar.
        /// p_intIntervalVisibleCourant is the visible span in minutes. p_dblAjustement moves the
        /// target that fraction of the span to the left: 0.2 with a 1000-minute span lands 200
        /// minutes before the destination. p_blnLimite keeps the condensed-scale snap from passing
        /// the destination.
        /// </summary>
        protected DateTime Aller_Positionne_Ecran(DateTime p_DateActuelle, DateTime p_DateDestination, int p_intIntervalVisibleCourant, double p_dblAjustement = 0d, bool p_blnLimite = false)
        {
            // Minute distance to travel; later reused for the calendar duration up to the
            // time-scale edge.
            int intDiffCalcul = 0;
            if (DirectPlanning.claGlobalInfo.ModeTrace)
            {
                _oBag.AjouterTrace("Action positionne écran --- DateActuelle : " + p_DateActuelle.ToString() + " // p_DateDestination : " + p_DateDestination.ToString() + " // Interval courant : " + p_intIntervalVisibleCourant.ToString() + " // Ajustement : " + p_dblAjustement.ToString(), 0);
            }

            // A MinValue or MaxValue destination means there is nowhere to go, so nothing scrolls
            // and the caller gets MinValue.
            if (p_DateDestination == DateTime.MinValue || p_DateDestination == DateTime.MaxValue)
            {
                return DateTime.MinValue;
            }

            // Both time-scale bounds must be later than the null date and in order, because every
            // distance below is measured against them.
            if (obj_gantt.TimeScaleEnd <= DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE || obj_gantt.TimeScaleStart <= DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE || DateTime.Compare(obj_gantt.TimeScaleEnd, obj_gantt.TimeScaleStart) < 0)
            {
                return DateTime.MinValue;
            }

            // The calendar is called without a null check near the scroll (CalcDuration), so the
            // method stops here when it is absent.
            if (_CalendrierEchelle is null)
            {
                return DateTime.MinValue;
            }

            DateTime nouvelleDate;
            // With an adjustment, the target is pushed left by span × adjustment minutes. The
            // destination then shows inside the screen instead of at its left edge.
            if (p_dblAjustement != 0d)
            {
                // A destination in non-working time is offset from the end of the preceding
                // working period rather than from the destination itself.
                if (!_CalendrierEchelle.IsWorktime(p_DateDestination))
                {
                    DateTime finNonTravail = _CalendrierEchelle.GetStartOfNextWorktime(p_DateDestination);
                    DateTime debutNonTravail = _CalendrierEchelle.GetEndOfPreviousWorktime(p_DateDestination);
                    double dureeRestantNonTravail = (p_DateDestination - debutNonTravail).TotalMinutes;
                    double dureeAvantNonTravail = (finNonTravail - p_DateDestination).TotalMinutes;

                    // 0 Pour ne pas ajouter 1 interval à chaque clic
                    nouvelleDate = debutNonTravail.AddMinutes(-p_intIntervalVisibleCourant * p_dblAjustement);
                }
                else
                {
                    nouvelleDate = p_DateDestination.AddMinutes(-p_intIntervalVisibleCourant * p_dblAjustement);
                }
            }
            else if (p_DateDestination != DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE)
            {
                nouvelleDate = p_DateDestination;
            }
            else
            {
                // A destination equal to the null date falls back to the registry's current date.
                nouvelleDate = _oPlanning.SysRegistre.GetDateNow(false);
            }

            // The scroll logic runs only for a real move. When the target equals the current left
            // date, the else branch just clamps to the horizon and widens the scale.
            if (DateTime.Compare(p_DateActuelle, nouvelleDate) != 0)
            {
                bool blnPositif;
                // blnPositif is true when moving later in time. It decides which time-scale edge
                // is checked and the sign applied to the distance.
                if (DateTime.Compare(p_DateActuelle, nouvelleDate) < 0)
                {
                    blnPositif = true;
                }
                else
                {
                    blnPositif = false;
                }

                if (_CalendrierEchelle is not null)
                {
                    // T l'autre jour on n'arrivait pas sur un jour ouvrable...
                    // SiGA-3026  Garder le calcul avec calendrier pour retrouver l'intervalle (sinon il manque 1 ou 2 jours)
                    // pour l'echelle condensee...
                    if (FormStatus.Echelle_Condensee)
                    {
                        // On a condensed scale, l1 is the worktime minutes between the dates and
                        // l2 the elapsed minutes. l3 = l2 - l1 is the non-working part, so l1 + l3
                        // gives the elapsed span. Example with weekday work 08:00–18:00, Friday
                        // 16:00 to Monday 10:00: l1 = 240, l2 = 3960, l3 = 3720, intDiffCalcul =
                        // 3960.
                        int l1;
                        int l2;
                        if (blnPositif)
                        {
                            l1 = _CalendrierEchelle.CalcDuration(p_DateActuelle, nouvelleDate);
                            l2 = (int)(nouvelleDate - p_DateActuelle).TotalMinutes;
                        }
                        else
                        {
                            l1 = _CalendrierEchelle.CalcDuration(nouvelleDate, p_DateActuelle);
                            l2 = (int)(p_DateActuelle - nouvelleDate).TotalMinutes;
                        }

                        int l3 = (l2 - l1);
                        intDiffCalcul = l1 + l3;
                    }
                    else if (blnPositif)
                    {
                        // On a linear scale the distance is plain elapsed minutes, kept positive;
                        // the sign comes from blnPositif.
                        intDiffCalcul = (int)(nouvelleDate - p_DateActuelle).TotalMinutes;
                    }
                    else
                    {
                        intDiffCalcul = (int)(p_DateActuelle - nouvelleDate).TotalMinutes;
                    }
                }

                // nouvelleDateFin is the target rebuilt from the current date plus the signed
                // distance, and it is the date finally passed to ScrollToDate.
                DateTime nouvelleDateFin;
                if (blnPositif)
                    nouvelleDateFin = p_DateActuelle.AddMinutes(intDiffCalcul);
                else
                    nouvelleDateFin = p_DateActuelle.AddMinutes(0 - intDiffCalcul);

                // Si + il faudra utiliser la date début et -, la date fin
                DateTime nouvelleDateIdeale;

                // On a condensed scale, a target in non-working time is moved to a working
                // boundary.
                if (_CalendrierEchelle is not null && FormStatus.Echelle_Condensee && !_CalendrierEchelle.IsWorktime(nouvelleDateFin))
                {
                    if (blnPositif)
                    {
                        // Moving right, the target goes to the next working start and keeps its
                        // offset past the previous working end. Example: work stops Friday 18:00
                        // and resumes Monday 08:00, target Saturday 10:00. Debut_NonTravail is
                        // Monday 08:00 and Fin_NonTravail is Friday 18:00, giving remaining = 960
                        // and before = 2760. So nouvelleDate = Monday 08:00 and nouvelleDateFin =
                        // Tuesday 00:00.
                        DateTime Debut_NonTravail = _CalendrierEchelle.GetStartOfNextWorktime(nouvelleDateFin);
                        DateTime Fin_NonTravail = _CalendrierEchelle.GetEndOfPreviousWorktime(Debut_NonTravail);
                        int dureeRestantNonTravail = (int)(nouvelleDateFin - Fin_NonTravail).TotalMinutes;
                        int dureeAvantNonTravail = (int)(Debut_NonTravail - nouvelleDateFin).TotalMinutes;
                        nouvelleDate = _CalendrierEchelle.GetStartOfNextWorktime(nouvelleDateFin);
                        nouvelleDateFin = nouvelleDate.AddMinutes(dureeRestantNonTravail);
                        // With p_blnLimite, a result past the destination is replaced by the
                        // previous working end minus the minutes before work resumes. In the
                        // example: Friday 18:00 - 2760 minutes = Wednesday 20:00.
                        if (p_blnLimite && nouvelleDateFin > p_DateDestination)
                        {
                            Fin_NonTravail = _CalendrierEchelle.GetEndOfPreviousWorktime(Debut_NonTravail);
                            nouvelleDateFin = Fin_NonTravail.AddMinutes(0 - dureeAvantNonTravail);
                        }
                    }
                    else
                    {
                        // Moving left, the result is the previous working end moved back by the
                        // minutes between the target and the next working start. A Saturday 10:00
                        // target in the same example gives Friday 18:00 - 2760 minutes = Wednesday
                        // 20:00.
                        DateTime finNonTravail = _CalendrierEchelle.GetEndOfPreviousWorktime(nouvelleDateFin);
                        DateTime debutNonTravail = _CalendrierEchelle.GetStartOfNextWorktime(finNonTravail);
                        int dureeAvantNonTravail = (int)(debutNonTravail - nouvelleDateFin).TotalMinutes;

                        nouvelleDateIdeale = _CalendrierEchelle.GetEndOfPreviousWorktime(nouvelleDateFin);

                        nouvelleDateFin = nouvelleDateIdeale.AddMinutes(0 - dureeAvantNonTravail);
                    }
                }

                if (DirectPlanning.claGlobalInfo.ModeTrace)
                {
                    _oBag.AjouterTrace("Action positionne écran --- Resultat : " + nouvelleDate.ToString("G"), 0);
                }

                // intDiffDate is the elapsed minutes from the target to the time-scale edge in the
                // direction of travel, plus 40. intDiffCalcul is that same stretch measured in
                // calendar worktime.
                int intDiffDate;
                if (blnPositif)
                {
                    intDiffDate = (int)((obj_gantt.TimeScaleEnd - nouvelleDateFin).TotalMinutes + 40d);
                    intDiffCalcul = _CalendrierEchelle.CalcDuration(nouvelleDateFin, obj_gantt.TimeScaleEnd);
                }
                else
                {
                    intDiffDate = (int)((nouvelleDateFin - obj_gantt.TimeScaleStart).TotalMinutes + 40d);
                    intDiffCalcul = _CalendrierEchelle.CalcDuration(obj_gantt.TimeScaleStart, nouvelleDateFin);
                }

                // When the edge is less than one visible span away in worktime, intDiffDate keeps
                // the raw distance plus 40. The matching check below then always passes (target +
                // distance + 40 ≥ end, or target - distance - 40 ≤ start), so the scale is
                // widened. Otherwise intDiffDate becomes the span itself.
                if (p_intIntervalVisibleCourant <= intDiffCalcul)
                {
                    intDiffDate = p_intIntervalVisibleCourant;
                }

                DateTime dteDebutPlanning = default, dteFinPlanning = default;
                // The days added when widening come from the visible range: round(visible days ×
                // Num_Echelle_Temps), raised to at least 7. For example, 2.5 visible days × 2 = 5,
                // raised to 7.
                obj_gantt.GetCurrentViewDates(ref dteDebutPlanning, ref dteFinPlanning);
                if (DirectPlanning.claGlobalInfo.ModeTrace)
                {
                    _oBag.AjouterTrace("Action positionne écran --- Dates planning : " + dteDebutPlanning.ToString() + " --- " + dteFinPlanning.ToString(), 0);
                }

                // #357 ajout d'un jour pour ne pas sortir du planning immédiatement
                int intIntervalAjout = (int)Math.Round(dteFinPlanning.Subtract(dteDebutPlanning).TotalDays * _oFormStatus.Num_Echelle_Temps);

                // si intIntervalAjout < 7 jours --> 1 semaine
                if (intIntervalAjout < 7)
                {
                    intIntervalAjout = 7;
                }

                // Each widening goes through Controle_Changement_Date first. Only an accepted new
                // bound reaches Xgantt_Changer_Dates_Planning, and the opposite bound is kept.
                if (nouvelleDateFin.AddMinutes(0 - intDiffDate) <= obj_gantt.TimeScaleStart && Controle_Changement_Date(nouvelleDateFin.AddDays(0 - intIntervalAjout)))
                {
                    Xgantt_Changer_Dates_Planning(nouvelleDateFin.AddDays(0 - intIntervalAjout), obj_gantt.TimeScaleEnd);
                }

                if (nouvelleDateFin.AddMinutes(intDiffDate) >= obj_gantt.TimeScaleEnd && Controle_Changement_Date(nouvelleDateFin.AddDays(intIntervalAjout)))
                {
                    Xgantt_Changer_Dates_Planning(obj_gantt.TimeScaleStart, nouvelleDateFin.AddDays(intIntervalAjout));
                }

                // The scrolled date goes through HeureEte_ValideDate. The horizon clamp below
                // changes only the returned nouvelleDate; the scroll uses nouvelleDateFin.
                nouvelleDateFin = DirectPlanning.AppLayer.claAppChronoDP.HeureEte_ValideDate(nouvelleDateFin);
                // Resultat corrigé en dehors de l'horizon ?
                if (DateTime.Compare(nouvelleDate, _oFormStatus.AffichageActif.DateDebutHorizon) < 0)
                {
                    nouvelleDate = _oFormStatus.AffichageActif.DateDebutHorizon;
                }
                if (DateTime.Compare(nouvelleDate, _oFormStatus.AffichageActif.DateFinHorizon) > 0)
                {
                    nouvelleDate = _oFormStatus.AffichageActif.DateFinHorizon;
                }

                obj_gantt.ScrollToDate(nouvelleDateFin);
                if (DirectPlanning.claGlobalInfo.ModeTrace)
                {
                    _oBag.AjouterTrace("Action positionne écran --- Resultat 1 : " + nouvelleDateFin.ToString("G"), 0);
                }
            }

            else
            {
                // Resultat corrigé en dehors de l'horizon ?
                if (DateTime.Compare(nouvelleDate, _oFormStatus.AffichageActif.DateDebutHorizon) < 0)
                {
                    nouvelleDate = _oFormStatus.AffichageActif.DateDebutHorizon;
                }
                if (DateTime.Compare(nouvelleDate, _oFormStatus.AffichageActif.DateFinHorizon) > 0)
                {
                    nouvelleDate = _oFormStatus.AffichageActif.DateFinHorizon;
                }

                // With no move, the time scale is still widened to include the target, with 7 days
                // of margin on the side where it falls outside.
                if (DateTime.Compare(nouvelleDate, obj_gantt.TimeScaleEnd) > 0)
                {
                    Xgantt_Changer_Dates_Planning(obj_gantt.TimeScaleStart, nouvelleDate.AddDays(7d));
                }
                else if (DateTime.Compare(nouvelleDate, obj_gantt.TimeScaleStart) < 0)
                {
                    Xgantt_Changer_Dates_Planning(nouvelleDate.AddDays(-7d), obj_gantt.TimeScaleEnd);
                }

                if (DirectPlanning.claGlobalInfo.ModeTrace)
                {
                    _oBag.AjouterTrace("Action positionne écran --- Resultat 2 : " + nouvelleDate.ToString("G"), 0);
                }
            }

            // Every call in this file discards this value, which is the clamped target and not
            // necessarily the date scrolled to.
            return nouvelleDate;
        }


        /// <summary>
        /// Scrolls straight to p_Date through the control, without the calendar snapping or scale
        /// widening of Aller_Positionne_Ecran.
        /// </summary>
        public void Repositionner_Date_Gauche(DateTime p_Date)
        {
            obj_gantt.ScrollToDate(p_Date);
        }

        /// <summary>
        /// Small step to earlier dates: one thirty-second of the visible span. A 6400-minute span
        /// moves 200 minutes. The span is worktime on a condensed scale with a calendar and elapsed
        /// minutes otherwise, but the step is always applied as elapsed minutes.
        /// </summary>
        private void Aller_ScrollPrecedent()
        {
            DateTime dteDateDebutEcran = default, dteDateFinEcran = default, dteDateDebut = default;
            int intInterval;
            obj_gantt.GetCurrentViewDates(ref dteDateDebutEcran, ref dteDateFinEcran);

            if (FormStatus.Echelle_Condensee && _CalendrierEchelle is not null)
            {
                intInterval = _CalendrierEchelle.CalcDuration(dteDateDebutEcran, dteDateFinEcran);
            }
            else
            {
                intInterval = (int)(dteDateFinEcran - dteDateDebutEcran).TotalMinutes;
            }

            dteDateDebut = dteDateDebutEcran.AddMinutes(0 - intInterval / 32d);

            Aller_Positionne_Ecran(dteDateDebutEcran, dteDateDebut, intInterval);
        }

        /// <summary>
        /// Mirror of Aller_ScrollPrecedent: same span rule, with the target one thirty-second of
        /// the span later.
        /// </summary>
        private void Aller_ScrollSuivant()
        {
            DateTime dteDateDebutEcran = default, dteDateFinEcran = default, dteDateDebut = default;
            int intInterval;
            obj_gantt.GetCurrentViewDates(ref dteDateDebutEcran, ref dteDateFinEcran);

            if (FormStatus.Echelle_Condensee && _CalendrierEchelle is not null)
            {
                intInterval = _CalendrierEchelle.CalcDuration(dteDateDebutEcran, dteDateFinEcran);
            }
            else
            {
                intInterval = (int)(dteDateFinEcran - dteDateDebutEcran).TotalMinutes;
            }

            dteDateDebut = dteDateDebutEcran.AddMinutes(intInterval / 32d);

            Aller_Positionne_Ecran(dteDateDebutEcran, dteDateDebut, intInterval);
        }


        /// <summary>
        /// Large step to earlier dates: a quarter of the visible span, e.g. 1600 minutes for a
        /// 6400-minute span.
        /// </summary>
        private void Aller_ScrollPrecedent_Ecran()
        {
            DateTime dteDateDebutEcran = default, dteDateFinEcran = default, dteDateDebut = default;
            int intInterval;
            obj_gantt.GetCurrentViewDates(ref dteDateDebutEcran, ref dteDateFinEcran);

            if (FormStatus.Echelle_Condensee && _CalendrierEchelle is not null)
            {
                intInterval = _CalendrierEchelle.CalcDuration(dteDateDebutEcran, dteDateFinEcran);
            }
            else
            {
                intInterval = (int)(dteDateFinEcran - dteDateDebutEcran).TotalMinutes;
            }

            dteDateDebut = dteDateDebutEcran.AddMinutes(0 - intInterval / 4d);

            Aller_Positionne_Ecran(dteDateDebutEcran, dteDateDebut, intInterval);
        }

        /// <summary>
        /// Quarter-span step to later dates, the mirror of Aller_ScrollPrecedent_Ecran.
        /// </summary>
        private void Aller_ScrollSuivant_Ecran()
        {
            DateTime dteDateDebutEcran = default, dteDateFinEcran = default, dteDateDebut = default;
            int intInterval;
            obj_gantt.GetCurrentViewDates(ref dteDateDebutEcran, ref dteDateFinEcran);
            if (FormStatus.Echelle_Condensee && _CalendrierEchelle is not null)
            {
                intInterval = _CalendrierEchelle.CalcDuration(dteDateDebutEcran, dteDateFinEcran);
            }
            else
            {
                intInterval = (int)(dteDateFinEcran - dteDateDebutEcran).TotalMinutes;
            }

            dteDateDebut = dteDateDebutEcran.AddMinutes(intInterval / 4d);
            Aller_Positionne_Ecran(dteDateDebutEcran, dteDateDebut, intInterval);
        }

        /// <summary>
        /// Jumps to the latest task among the resources of the selected nodes. With no selection it
        /// goes to the latest task starting by the horizon end, or to today when the task table has
        /// no current rows. The span is the view's calendar worktime, or 0 without a calendar.
        /// </summary>
        private void Aller_FinPlanning()
        {
            DateTime dteDateDebutEcran = default, dteDateFinEcran = default;
            int intInterval;
            VcNode nodeTache;
            VcNodeCollection L_NodeCollection;
            DateTime dteDateFin;
            var lstRessource = new List<string>();
            DirectPlanning.claAppGestionTache appTask = null;
            long lngTacheFin = -1L;
            DateTime dteDateMax = DateTime.MinValue;
            DirectPlanning.claAppGestionRessource appRessource = null;

            obj_gantt.GetCurrentViewDates(ref dteDateDebutEcran, ref dteDateFinEcran);
            intInterval = _CalendrierEchelle is not null ? _CalendrierEchelle.CalcDuration(dteDateDebutEcran, dteDateFinEcran) : 0;
            L_NodeCollection = obj_gantt.NodeCollection;
            L_NodeCollection.SelectNodes();

            if (L_NodeCollection.Count > 0)
            {
                // Collects each distinct resource code of the selected tasks; nodes whose task
                // Factory cannot build are skipped.
                foreach (VcNode n in L_NodeCollection.Cast<VcNode>())
                {
                    nodeTache = n;
                    if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, long.Parse(nodeTache.ID), ref appTask, true) && !lstRessource.Contains(appTask.Code_Ressource))
                    {
                        lstRessource.Add(appTask.Code_Ressource);
                    }
                }

                foreach (string strRessource in lstRessource)
                {
                    if (DirectPlanning.claAppGestionRessource.Factory(_oPlanning, strRessource, ref appRessource, false))
                    {
                        // Only the last entry of each resource's task list within the horizon is
                        // compared. The latest start among these wins, and its task ID is kept.
                        var lstTache = appRessource.getListeToutesTaches(_oFormStatus.AffichageActif.DateDebutHorizon, _oFormStatus.AffichageActif.DateFinHorizon);

                        DataRow rowTache = lstTache[lstTache.Count - 1].Row;

                        if (DateTime.Compare(dteDateMax, (DateTime)rowTache[_oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName]) < 0)
                        {
                            dteDateMax = (DateTime)rowTache[_oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName];
                            lngTacheFin = (long)rowTache[_oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName];
                        }
                    }

                    appRessource.Decharger();
                }

                // Nothing moves unless the chosen task has a node. The target is 20% of a span
                // before midnight of its start day: a 5000-minute span puts it 1000 minutes
                // before. The node is then centred vertically.
                nodeTache = obj_gantt.GetNodeByID(lngTacheFin);
                if (nodeTache is not null)
                {
                    Aller_Positionne_Ecran(dteDateDebutEcran, dteDateMax.Date.AddMinutes((0 - intInterval) * 0.2), intInterval);
                    obj_gantt.ScrollToNode(nodeTache, VcVerticalAlignment.VcVerticalAlignmentCenter);
                }
            }

            else
            {
                if (_oPlanning.dsTache.TACHE.GetCurrentRowsCount > 0)
                {
                    var dteDebutHorizon = DateTime.MaxValue;
                    if (FormStatus is not null)
                    {
                        dteDebutHorizon = FormStatus.AffichageActif.DateFinHorizon;
                    }

                    // dteDebutHorizon holds the horizon end here, or MaxValue without FormStatus.
                    // The latest start on or before it is taken, then the smallest ID among tasks
                    // with that start.
                    dteDateFin = (DateTime)_oPlanning.dsTache.TACHE.Compute("MAX(DATE_DEBUT_TACHE)", "DATE_DEBUT_TACHE <= " + CalreVo.Kernel.SqlTools.PrepareDateTime(dteDebutHorizon));
                    object l_ID_TACHE = _oPlanning.dsTache.TACHE.Compute("MIN(ID_TACHE)", "DATE_DEBUT_TACHE = " + CalreVo.Kernel.SqlTools.PrepareDateTime(dteDateFin));
                    if (l_ID_TACHE != DBNull.Value)
                    {
                        lngTacheFin = (long)l_ID_TACHE;
                    }

                    // lngTacheFin stays -1 when no ID was found; the scroll only happens if
                    // GetNodeByID returns a node.
                    nodeTache = obj_gantt.GetNodeByID(lngTacheFin);
                    if (nodeTache is not null)
                    {
                        Aller_Positionne_Ecran(dteDateDebutEcran, dteDateFin.AddMinutes((0 - intInterval) * 0.2), intInterval);
                        obj_gantt.ScrollToNode(nodeTache, VcVerticalAlignment.VcVerticalAlignmentCenter);
                    }
                }
                else
                {
                    // An empty task table sends the view to midnight of the registry's current
                    // date.
                    dteDateFin = _oPlanning.SysRegistre.GetDateNow(false).Date;
                    Aller_Positionne_Ecran(dteDateDebutEcran, dteDateFin, intInterval);
                }
            }
        }

        /// <summary>
        /// Start-side counterpart of Aller_FinPlanning. It targets the earliest unfinished task of
        /// the selected resources, else the earliest start among tasks ending on or after the
        /// horizon start, else today.
        /// </summary>
        private void Aller_DebutPlanning()
        {
            DateTime dteDateDebutEcran = default, dteDateFinEcran = default, dteDateDebut = default;
            int intInterval = 0;
            VcNode nodeTache;
            VcNodeCollection L_NodeCollection;
            var lstRessource = new List<string>();
            DirectPlanning.claAppGestionTache appTask = null;
            long lngTacheDebut = -1L;
            DateTime dteDateMin = DateTime.MaxValue;
            DirectPlanning.claAppGestionRessource appRessource = null;
            // 06/09/23 Fiche SiGA-4017 - Faciliter la navigation sur 1 planning
            obj_gantt.GetCurrentViewDates(ref dteDateDebutEcran, ref dteDateFinEcran);
            if (_CalendrierEchelle is not null)
            {
                intInterval = _CalendrierEchelle.CalcDuration(dteDateDebutEcran, dteDateFinEcran);
            }

            L_NodeCollection = obj_gantt.NodeCollection;
            L_NodeCollection.SelectNodes();

            if (L_NodeCollection.Count > 0)
            
            {
                foreach (VcNode n in L_NodeCollection.Cast<VcNode>())
                {
                    nodeTache = n;
                    if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, long.Parse(nodeTache.ID), ref appTask, true) && !lstRessource.Contains(appTask.Code_Ressource))
                    {
                        lstRessource.Add(appTask.Code_Ressource);
                    }
                }

                foreach (string strRessource in lstRessource)
                {
                    if (DirectPlanning.claAppGestionRessource.Factory(_oPlanning, strRessource, ref appRessource, false))
                    {
                        // Every task in the horizon is scanned here, not just the last entry.
                        // Tasks flagged as finished are ignored, so a finished early task does not
                        // pull the view back.
                        foreach (DataRowView row in appRessource.getListeToutesTaches(_oFormStatus.AffichageActif.DateDebutHorizon, _oFormStatus.AffichageActif.DateFinHorizon))
                        {
                            // 03/01/24 #SiGA-5550
                            if (!(bool)row[_oPlanning.dsTache.TACHE.FLAG_TACHE_TERMINEEColumn.ColumnName] && DateTime.Compare(dteDateMin, (DateTime)row[_oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName]) > 0)
                            {
                                dteDateMin = (DateTime)row[_oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName];
                                lngTacheDebut = (long)row[_oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName];
                            }
                        }
                    }

                    appRessource.Decharger();
                }

                nodeTache = obj_gantt.GetNodeByID(lngTacheDebut);
                if (nodeTache is not null)
                {
                    // Placed 20% of a span before the start itself, without the midnight
                    // truncation used for the selected case of Aller_FinPlanning.
                    Aller_Positionne_Ecran(dteDateDebutEcran, dteDateMin.AddMinutes((0 - intInterval) * 0.2), intInterval);
                    obj_gantt.ScrollToNode(nodeTache, VcVerticalAlignment.VcVerticalAlignmentCenter);
                }
            }

            else if (_oPlanning.dsTache.TACHE.GetCurrentRowsCount > 0)
            {
                {
                    var dteDebutHorizon = DateTime.MinValue;
                    if (FormStatus is not null)
                    {
                        dteDebutHorizon = FormStatus.AffichageActif.DateDebutHorizon;
                    }

                    // dteDebutHorizon holds the horizon start, or MinValue without FormStatus.
                    // When no ID matches the found start, 0 is used as the ID.
                    dteDateDebut = (DateTime)_oPlanning.dsTache.TACHE.Compute("MIN(DATE_DEBUT_TACHE)", "DATE_FIN_TACHE >= " + CalreVo.Kernel.SqlTools.PrepareDateTime(dteDebutHorizon));
                    object l_ID_TACHE = _oPlanning.dsTache.TACHE.Compute("MIN(ID_TACHE)", "DATE_DEBUT_TACHE = " + CalreVo.Kernel.SqlTools.PrepareDateTime(dteDateDebut));
                    if (l_ID_TACHE is DBNull)
                    {
                        lngTacheDebut = 0L;
                    }
                    else
                    {
                        lngTacheDebut = (long)l_ID_TACHE;
                    }

                    nodeTache = obj_gantt.GetNodeByID(lngTacheDebut);
                    if (nodeTache is not null)
                    {
                        Aller_Positionne_Ecran(dteDateDebutEcran, dteDateDebut.AddMinutes((0 - intInterval) * 0.2), intInterval);
                        obj_gantt.ScrollToNode(nodeTache, VcVerticalAlignment.VcVerticalAlignmentCenter);
                    }
                }
            }
            else
            {
                // An empty task table sends the view to midnight of the registry's current date.
                dteDateDebut = _oPlanning.SysRegistre.GetDateNow(false).Date;
                Aller_Positionne_Ecran(dteDateDebutEcran, dteDateDebut, intInterval);
            }
        }

        /// <summary>
        /// Goes to the earliest-starting selected node and centres on it. The first visible task
        /// seeds the date, and after that any selected node that starts earlier replaces it,
        /// visible or not. Example in that order: visible on the 10th, then the 8th, then a hidden
        /// one on the 5th gives the 5th.
        /// </summary>
        private void Aller_Selection()
        {
            DateTime dteDateDebutEcran = default, dteDateFinEcran = default, dteDate = default;
            VcNode nodeTacheSelectionnee = null;
            VcNodeCollection L_NodeCollection;
            int intInterval = 0;
            obj_gantt.GetCurrentViewDates(ref dteDateDebutEcran, ref dteDateFinEcran);
            if (_CalendrierEchelle is not null)
            {
                intInterval = _CalendrierEchelle.CalcDuration(dteDateDebutEcran, dteDateFinEcran);
            }

            L_NodeCollection = obj_gantt.NodeCollection;
            L_NodeCollection.SelectNodes();

            if (L_NodeCollection.Count > 0)
            {
                dteDate = DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE;

                DirectPlanning.dsTache1.TACHERow r;
                foreach (VcNode node in L_NodeCollection)
                {
                    r = _oPlanning.dsTache.TACHE.FindByID_TACHE(long.Parse(node.ID));
                    if (_oFormStatus.Tache_Est_Visible(r) && dteDate == DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE)
                    {
                        dteDate = date_DataField(node, NODE_DATE_DEBUT_TACHE);
                        nodeTacheSelectionnee = node;
                    }

                    // #357
                    if (DateTime.Compare(date_DataField(node, NODE_DATE_DEBUT_TACHE), dteDate) < 0)
                    {
                        dteDate = date_DataField(node, NODE_DATE_DEBUT_TACHE);
                        nodeTacheSelectionnee = node;
                    }
                }

                if (nodeTacheSelectionnee is not null)
                {
                    // The 0.2 adjustment places the start a fifth of a span in from the left, and
                    // the limit flag stops a condensed snap from passing it. Nothing happens when
                    // no node was picked.
                    Aller_Positionne_Ecran(dteDateDebutEcran, dteDate, intInterval, 0.2d, true);
                    Xgantt_Centrer_sur_Tache(nodeTacheSelectionnee);
                }
            }
        }

        /// <summary>
        /// Moves to the registry's planning-aid start date with a 0.2 offset and the limit flag.
        /// Without a calendar the span is 0, which cancels the offset.
        /// </summary>
        private void Aller_DateDebutAidePlanification()
        {
            DateTime dteDateDebutEcran = default, dteDateFinEcran = default, dteDate;
            int intInterval = 0;
            dteDate = _oPlanning.SysRegistre.Date_Debut_Aide_Planification;
            obj_gantt.GetCurrentViewDates(ref dteDateDebutEcran, ref dteDateFinEcran);
            if (_CalendrierEchelle is not null)
            {
                intInterval = _CalendrierEchelle.CalcDuration(dteDateDebutEcran, dteDateFinEcran);
            }

            // minutes
            Aller_Positionne_Ecran(dteDateDebutEcran, dteDate, intInterval, 0.2d, true);
        }

        /// <summary>
        /// Same as Aller_DateDebutAidePlanification, for the planning-aid end date.
        /// </summary>
        private void Aller_DateFinAidePlanification()
        {
            DateTime dteDateDebutEcran = default, dteDateFinEcran = default, dteDate;
            int intInterval = 0;
            dteDate = _oPlanning.SysRegistre.Date_Fin_Aide_Planification;
            obj_gantt.GetCurrentViewDates(ref dteDateDebutEcran, ref dteDateFinEcran);
            if (_CalendrierEchelle is not null)
            {
                intInterval = _CalendrierEchelle.CalcDuration(dteDateDebutEcran, dteDateFinEcran);
            }

            // minutes
            Aller_Positionne_Ecran(dteDateDebutEcran, dteDate, intInterval, 0.2d, true);
        }

        /// <summary>
        /// Leaves the ref arguments unchanged when there is no chart.
        /// </summary>
        public void GetDatesVisibles(ref DateTime p_DateDepart, ref DateTime p_DateFin)
        {
            if (obj_gantt is not null)
            {
                obj_gantt.GetCurrentViewDates(ref p_DateDepart, ref p_DateFin);
            }
        }

        /// <summary>
        /// Returns the visible left date, or DateDebutPlanning when that date lies outside the time
        /// scale.
        /// </summary>
        public DateTime GetDateGauche()
        {
            DateTime tmpDateDepart = default, tmpDateFin = default;
            if (obj_gantt is not null)
            {
                obj_gantt.GetCurrentViewDates(ref tmpDateDepart, ref tmpDateFin);
            }

            if (DateTime.Compare(tmpDateDepart, obj_gantt.TimeScaleEnd) > 0 || DateTime.Compare(tmpDateDepart, obj_gantt.TimeScaleStart) < 0)
            {
                tmpDateDepart = _oFormStatus.DateDebutPlanning;
            }

            return tmpDateDepart;
        }

        /// <summary>
        /// Returns the visible right date, or DateFinPlanning when that date lies outside the time
        /// scale.
        /// </summary>
        public DateTime GetDateDroite()
        {
            DateTime tmpDateDepart = default, tmpDateFin = default;
            if (obj_gantt is not null)
            {
                obj_gantt.GetCurrentViewDates(ref tmpDateDepart, ref tmpDateFin);
            }

            if (DateTime.Compare(tmpDateFin, obj_gantt.TimeScaleEnd) > 0 || DateTime.Compare(tmpDateFin, obj_gantt.TimeScaleStart) < 0)
            {
                tmpDateFin = _oFormStatus.DateFinPlanning;
            }

            return tmpDateFin;
        }

        /// <summary>
        /// Lists the selected task IDs in collection order, but moves the current node (_NodeCurr)
        /// to the front when it is selected. Example: selection 4, 9, 2 with current 9 gives [9, 4,
        /// 2].
        /// </summary>
        public List<long> GetListeTacheSelectionnee()
        {
            var L_Selection = new List<long>();
            if (obj_gantt is not null)
            {
                VcNodeCollection L_NodeCollection = obj_gantt.NodeCollection;
                L_NodeCollection.SelectNodes();
                foreach (VcNode n in L_NodeCollection)
                {
                    if (_NodeCurr is not null ? _NodeCurr.ID == n.ID : false)
                    {
                        L_Selection.Insert(0, long_DataField(n, NODE_ID));
                    }
                    else
                    {
                        L_Selection.Add(long_DataField(n, NODE_ID));
                    }
                }
            }

            return L_Selection;
        }

        // Avant de déclarer cette nouvelle fonction, on exécuter un algo pour calculer les durées, les controles d'incohérence pourraient avoir été provoqés par des mises à jour différées... #SiGA-4643
        public async Task<long> GetDuree_ListeTacheSelectionnee()
        {
            // Thin async wrapper that awaits f_GetDuree_ListeTacheSelectionnee.
            return await f_GetDuree_ListeTacheSelectionnee();
        }

        /// <summary>
        /// Sums ParseNodeDetail over the selected nodes in two passes and returns the second pass's
        /// total, or 0 without a chart. The body has no await, so it runs synchronously on the
        /// caller's thread and returns an already finished task.
        /// </summary>
        public async Task<long> f_GetDuree_ListeTacheSelectionnee()
        {
            var L_Selection = new List<long>();
            if (obj_gantt is not null)
            {
                var lRetour = 0L;
                VcNodeCollection L_NodeCollection = obj_gantt.NodeCollection;
                L_NodeCollection.SelectNodes();
                foreach (VcNode n in L_NodeCollection)
                {
                    long nodeID = long_DataField(n, NODE_ID);
                    DateTime dateDeb = date_DataField(n, NODE_DATE_DEBUT_TACHE);
                    DateTime dateFin = date_DataField(n, NODE_DATE_FIN_TACHE);
                    // Nodes with ID 0 or a null start or end date are skipped in both passes and
                    // add nothing to the total.
                    if (nodeID == 0L || dateDeb == DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE || dateFin == DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE)
                        continue;
                    // Writes each checked node's ID, dates and entry assembly name to the console
                    // manager before computing it.
                    string report = "check and compute task " + nodeID + " dateStart " + dateDeb + " dateEnd " + dateFin + " " + Assembly.GetEntryAssembly()?.FullName;
                    DirectPlanning.claConsoleManager.AddLine(report);
                    lRetour += _oPlanning.ParseNodeDetail(n, false);
                }

                // Les dates sont analysées de manière asynchrone1 #SIGA-4590 , il est plus prudent d'attendre la fin de ces analyses
                // 26/08 Vu que l'on attend la fin de l'affichage du détail 1,5s si en asynchrone on risque de mettre de l'eau* dans le gaz, on passe en synchrone (introduit avec la 5.1.001)
                Application.DoEvents();

                // /////We now recompute again the node.. ( #SiGA-4643)
                lRetour = 0L;
                // Between the passes, Application.DoEvents lets pending window messages run. The
                // total is reset so only this second pass counts.
                foreach (VcNode n in L_NodeCollection)
                {
                    long nodeID = long_DataField(n, NODE_ID);
                    DateTime dateDeb = date_DataField(n, NODE_DATE_DEBUT_TACHE);
                    DateTime dateFin = date_DataField(n, NODE_DATE_FIN_TACHE);
                    if (nodeID == 0L || dateDeb == DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE || dateFin == DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE)
                        continue;
                    lRetour += _oPlanning.ParseNodeDetail(n, false);
                }

                return lRetour;
            }

            return 0L;
        }

        /// <summary>
        /// Replaces the selection with the IDs in p_List and makes the first task with a live row
        /// current. With p_Actions false nothing is deselected first and no links are redrawn. IDs
        /// with no node are skipped when marking.
        /// </summary>
        public void SetListeTacheSelectionnee(List<long> p_List, bool p_Actions = true)
        {
            VcNode nodeTache;
            if (obj_gantt is not null)
            {
                // Déselectionner Tout
                if (p_Actions)
                {
                    Action_SelectionnerTout(false);
                }

                // Selectionner noeuds
                foreach (long value in p_List)
                {
                    nodeTache = obj_gantt.GetNodeByID(value);
                    if (nodeTache is not null)
                    {
                        Marquer_Noeud(nodeTache, true);
                    }
                }
            }

            if (p_List.Count >= 1)
            {
                int intIndex = 0;

                // ID_TACHE_FK / TACHE : Pas toujours défini !!!!! TJRS VERIFIER LES ERREURS SUR CETTE FONCTION !!!
                do
                {
                    // Walks p_List until a task row exists and is not deleted, or the list ends.
                    // _NodeCurr follows every lookup, so it can end on a node whose row was not
                    // found. Example: for [12, 7, 30], where 12 has no node and 7 has a live row,
                    // the walk stops on 7 and never looks at 30.
                    if (p_List.Count > intIndex)
                    {
                        nodeTache = obj_gantt.GetNodeByID(p_List[intIndex]);
                        _NodeCurr = nodeTache;
                        if (nodeTache is not null)
                        {
                            _TacheCurr = _oPlanning.dsTache.TACHE.FindByID_TACHE(long_DataField(nodeTache, NODE_ID));
                        }
                        else
                        {
                            _TacheCurr = null;
                        }

                        intIndex++;
                    }
                    else
                    {
                        _TacheCurr = null;
                    }
                }
                while (p_List.Count > intIndex && (_TacheCurr is null || _TacheCurr.RowState == DataRowState.Deleted));
                // Selectionner_Tache receives whatever row the walk ended on, or null for an empty
                // list.
                _oPlanning.Selectionner_Tache(_TacheCurr);
                // When the current node's row is not in view, Positionne_Affichage is called with
                // its ID and 3.
                if (_NodeCurr is not null)
                {
                    if (!_NodeCurr.NodeRowInView())
                    {
                        // 03/11/23 - Pb dans le X2 avec l'affichage du lien dernier niveau fermé : SiGA-5152
                        Positionne_Affichage(long.Parse(_NodeCurr.ID), 3);
                    }
                }
            }
            else
            {
                _TacheCurr = null;
                _oPlanning.Selectionner_Tache(_TacheCurr);
            }

            // Links are redrawn for every selected task when _blnAfficheLienMultiple is set,
            // otherwise only for _NodeCurr.
            if (p_Actions)
            {
                if (_blnAfficheLienMultiple)
                {
                    Liens_Afficher_Connexes_Taches(GetListeTacheSelectionnee());
                }
                else
                {
                    Liens_Afficher_Connexes_Tache(_NodeCurr);
                }
            }
        }

        /// <summary>
        /// Returns true as soon as an active parameter slot (1 to 10) has a complex type whose zone
        /// is SrcTypeApplicationExterne. It checks the task configuration first, then the active
        /// process information of the task's resource, then every configured entity. It returns
        /// false when the task cannot be built or no slot matches.
        /// </summary>
        private bool f_Controle_Application_Externe(long p_lngIdTache)
        {

            DirectPlanning.claAppGestionTache appTache = null;
            DirectPlanning.claAppGestionConfigInformationProcess appInfoProcess = new DirectPlanning.claAppGestionConfigInformationProcess(_oBag, _oPlanning);
            DirectPlanning.claAppGestionConfigEntite appConfigEntite = new DirectPlanning.claAppGestionConfigEntite(_oBag, _oPlanning);
            DirectPlanning.claAppGestionConfigTache appConfigTache = new DirectPlanning.claAppGestionConfigTache(_oBag, _oPlanning);
            appInfoProcess.Lecture_Seule = true;
            if (!DirectPlanning.claAppGestionTache.Factory(_oPlanning, p_lngIdTache, ref appTache))
            {
                return false;
            }

            // Controle sur l'application
            if (appConfigTache.Charger())
            {
                for (int i = 1; i <= 10; i++)
                {
                    if (appConfigTache.Parametre_Actif(i))
                    {
                        // The slot type is cast to long and decoded by claTypeParamComplexe; only
                        // its TypeZone is tested.
                        DirectPlanning.claTypeParamComplexe paramComplexe = new DirectPlanning.claTypeParamComplexe((long)appConfigTache.Type_Parametre(i));
                        if (paramComplexe.TypeZone == DirectPlanning.eNumTypeZone.SrcTypeApplicationExterne)
                        {
                            return true;
                        }
                    }
                }
            }

            // Controle sur les informations de process
            foreach (DirectPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESSRow r in appTache.Ressource.Informations_Process_Actifs())
            {
                if (appInfoProcess.Charger(r.NUM_INFO_PROCESS))
                {
                    for (int i = 1; i <= 10; i++)
                    {
                        if (appInfoProcess.get_Param_Actif(i))
                        {
                            // Process information takes the slot index as a short for
                            // get_Type_Parametre, while the entity loader takes the int directly.
                            DirectPlanning.claTypeParamComplexe paramComplexe = new DirectPlanning.claTypeParamComplexe((long)appInfoProcess.get_Type_Parametre((short)i));
                            if (paramComplexe.TypeZone == DirectPlanning.eNumTypeZone.SrcTypeApplicationExterne)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // Controle sur les entite
            foreach (DirectPlanning.dsConfigEntite0.CONFIG_ENTITERow r in _oPlanning.dsConfigEntite.CONFIG_ENTITE.Rows)
            {
                if (appConfigEntite.Charger(r.NUM_ENTITE))
                {
                    for (int i = 1; i <= 10; i++)
                    {
                        if (appConfigEntite.get_Param_Actif(i))
                        {
                            DirectPlanning.claTypeParamComplexe paramComplexe = new DirectPlanning.claTypeParamComplexe((long)appConfigEntite.get_Type_Parametre(i));
                            if (paramComplexe.TypeZone == DirectPlanning.eNumTypeZone.SrcTypeApplicationExterne)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
    }
}
