#pragma warning disable CS1591

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : global::DirectPlanning.WinLayer.frmMDIRoot
    {
        private void Initialise_Chargement_Projections()
        {
            Dictionary<string, int> pIdGroupementStep = new Dictionary<string, int>();
            bool blnWith_No_Grouping_Node = false;
            int lonOrdre = 0;
            int lonOrdreNoGrp = 0;
            if (!_blnProjectionsChargees)
            {
                lonOrdreNoGrp = 0;
                Dictionary<string, object[]> valueGroupements;
                if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT)
                    valueGroupements = w_tabGroupement.OrderBy(s => s.Key).ToDictionary(k => k.Key, v => v.Value);
                else
                    valueGroupements = w_tabGroupement.OrderByDescending(s => s.Key).ToDictionary(k => k.Key, v => v.Value);

                foreach (object[] pArrGroupement in valueGroupements.Values)
                {
                    XGantt_Ajoute_Groupement(Conversions.ToString(pArrGroupement[0]), Conversions.ToString(pArrGroupement[1]), lonOrdreNoGrp, true);
                    lonOrdreNoGrp = Conversions.ToInteger(checked(lonOrdreNoGrp + 1));
                    pIdGroupementStep.Add(Conversions.ToString(pArrGroupement[0]), 0);
                }

                lonOrdreNoGrp = 0;
                if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)
                    valueGroupements = w_tabProjection.OrderBy(s => s.Key).ToDictionary(k => k.Key, v => v.Value);
                else
                    valueGroupements = w_tabProjection.OrderByDescending(s => s.Key).ToDictionary(k => k.Key, v => v.Value);
                foreach (object[] pArrGroupement in valueGroupements.Values)
                {
                    if (string.IsNullOrWhiteSpace(Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodGrp])))
                    {
                        if (!blnWith_No_Grouping_Node)
                        {
                            pIdGroupementStep.Add("#", 0);
                            XGantt_Ajoute_Groupement("#", _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#3919", "Aucun(e)"), int.MaxValue, true);
                            blnWith_No_Grouping_Node = true;
                        }

                        lonOrdre = int.MaxValue;
                        pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodGrp] = "#";
                    }
                    else
                    {
                        lonOrdre = pIdGroupementStep[Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodGrp])];
                    }

                    if (pArrGroupement[(int)eTabChargeGroupementProjection.blnchrIdGantt].ToString().EndsWith(" [*]"))
                    {
                        lonOrdre = Conversions.ToInteger(f_getOrdreProjectionProjection(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrIdGantt].ToString().Replace(" [*]", "")));
                        XGantt_Ajoute_Projection(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrIdGantt].ToString().Replace(" [*]", ""), pArrGroupement[(int)eTabChargeGroupementProjection.blnchrNomProjection].ToString().Replace(" [*]", ""), Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodGrp]), f_getCodeIdProjection(Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodGrp]), pArrGroupement[(int)eTabChargeGroupementProjection.blnchrIdGantt].ToString().Replace(" [*]", "")), Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodJal]), lonOrdre, true);
                        lonOrdre = Conversions.ToInteger(checked(lonOrdre + 1));
                        XGantt_Ajoute_Projection(Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrIdGantt]), Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrNomProjection]), Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodGrp]), f_getCodeIdProjection(Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodGrp]), Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrIdGantt])), Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodJal]), lonOrdre, true);
                    }
                    else
                    {
                        lonOrdre = Conversions.ToInteger(f_getOrdreProjectionProjection(Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrIdGantt])));
                        XGantt_Ajoute_Projection(Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrIdGantt]), Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrNomProjection]), Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodGrp]), f_getCodeIdProjection(Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodGrp]), Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrIdGantt])), Conversions.ToString(pArrGroupement[(int)eTabChargeGroupementProjection.blnchrCodJal]), lonOrdre, true);
                    }
                }
            }

            _blnProjectionACharger = true;
        }

        protected void Chargement_Supprimer_1_Node(ref claAppGestionTache p_Tache)
        {
            NETRONIC.XGantt.VcDataRecord tmpRecord;
            var withBlock = Gantt.DataTableCollection.DataTableByName("Relations").DataRecordCollection;
            string tmpCode;
            // supprimer les sortants
            foreach (claAppGestionLien monLien in p_Tache.LiensSortants(false))
            {
                if ((Conversions.ToBoolean(Operators.NotObject(monLien.EstCharger))))
                {
                }
                else
                {
                    tmpCode = Conversions.ToString(monLien.Identifiant_Source) + "-" + Conversions.ToString(monLien.Identifiant_Destination) + "-1-1";
                    tmpRecord = withBlock.DataRecordByID(tmpCode);
                    if ((tmpRecord != null))
                        tmpRecord.Delete();
                }
            }

            // supprimer les enttrants
            foreach (claAppGestionLien monLien in p_Tache.LiensEntrants(false))
            {
                if ((Conversions.ToBoolean(Operators.NotObject(monLien.EstCharger))))
                {
                }
                else
                {
                    tmpCode = Conversions.ToString(monLien.Identifiant_Source) + "-" + Conversions.ToString(monLien.Identifiant_Destination) + "-1-1";
                    tmpRecord = withBlock.DataRecordByID(tmpCode);
                    if ((tmpRecord != null))
                        tmpRecord.Delete();
                }
            }

            // supprimer le node
            withBlock = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection;
            tmpRecord = withBlock.DataRecordByID(p_Tache.Identifiant);
            if ((tmpRecord != null))
                tmpRecord.Delete();
        }

        protected void Chargement_Ajouter_Liens_du_Node(ref dsTache1.TACHERow p_rowTache)
        {
            // chargement des liens entrants
            dsLien0.LIENRow rowLien;
            var arrRowLien = _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(p_rowTache.ID_TACHE);
            dsTache1.TACHERow rowRefTache;
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] arrModes1;
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] arrModes2;
            bool blnVisible;
            foreach (var dsLien0LienRowTmp in arrRowLien)
            {
                rowLien = dsLien0LienRowTmp;
                rowRefTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(rowLien.ID_TACHE_SOURCE);
                arrModes1 = null;
                arrModes2 = null;
                blnVisible = false;
                if (_oFormStatus.Tache_Est_Visible(ref p_rowTache, ref arrModes1, ref arrModes2))
                {
                    arrModes1 = null;
                    arrModes2 = null;
                    blnVisible = _oFormStatus.Tache_Est_Visible(ref rowRefTache, ref arrModes1, ref arrModes2);
                }

                if (blnVisible)
                    Chargement_Ajouter_1_Lien(ref rowLien);
            }

            // chargement des liens sortants
            arrRowLien = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(p_rowTache.ID_TACHE);
            foreach (var dsLien0LienRowTmp in arrRowLien)
            {
                rowLien = dsLien0LienRowTmp;
                rowRefTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(rowLien.ID_TACHE_DESTINATION);
                arrModes1 = null;
                arrModes2 = null;
                blnVisible = false;
                if (_oFormStatus.Tache_Est_Visible(ref p_rowTache, ref arrModes1, ref arrModes2))
                {
                    arrModes1 = null;
                    arrModes2 = null;
                    blnVisible = _oFormStatus.Tache_Est_Visible(ref rowRefTache, ref arrModes1, ref arrModes2);
                }

                if (blnVisible)
                    Chargement_Ajouter_1_Lien(ref rowLien);
            }
        }

        public void Node_SetDates(ref NETRONIC.XGantt.VcNode p_Node, ref dsTache1.TACHERow p_rowTache)
        {
            // ' alimentation des node pour Gantt ' (23/08/2012 planninng)
            if (!p_rowTache.FLAG_TACHE_COMMENCEE)
            {
                p_Node.set_DataField(2, p_rowTache.DATE_DEBUT_TACHE);
            }
            else
            {
                p_Node.set_DataField(2, p_rowTache.DATE_DEBUT_TACHE);
            }

            p_Node.set_DataField(2, p_rowTache.DATE_DEBUT_TACHE);
            if ((DateTime.Compare(_oFormStatus.AffichageActif.DateDebutHorizon, p_rowTache.DATE_DEBUT_TACHE) <= 0))
            {
                if ((DateTime.Compare(_obj_gantt.TimeScaleStart, p_rowTache.DATE_DEBUT_TACHE) > 0))
                    _obj_gantt.TimeScaleStart = p_rowTache.DATE_DEBUT_TACHE.AddDays(-7d);
            }

            p_Node.set_DataField(5, p_rowTache.DATE_FIN_TACHE);
            if ((DateTime.Compare(_oFormStatus.AffichageActif.DateFinHorizon, p_rowTache.DATE_FIN_TACHE) >= 0))
            {
                if ((DateTime.Compare(_obj_gantt.TimeScaleEnd, p_rowTache.DATE_FIN_TACHE) < 0))
                    _obj_gantt.TimeScaleEnd = p_rowTache.DATE_FIN_TACHE.AddDays(7d);
            }

            p_Node.set_DataField(3, p_rowTache.DUREE_TACHE_PLANIFIEE);

            if (!p_rowTache.FLAG_TACHE_COMMENCEE)
            {
                p_Node.set_DataField(57, p_rowTache.DATE_DEBUT_TACHE);
            }
            else
            {
                p_Node.set_DataField(57, p_rowTache.DATE_DEBUT_TACHE);
            }

            p_Node.set_DataField(58, p_rowTache.DATE_FIN_TACHE);
            if (_oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_LAYER_REGLAGE)
            {
                if (!p_rowTache.FLAG_TACHE_COMMENCEE)
                    p_Node.set_DataField(61, p_rowTache.DUREE_REGLAGE_PREVUE);
                else if (p_rowTache.FLAG_REGLAGE_REALISE_TERMINE)
                    p_Node.set_DataField(61, p_rowTache.DUREE_REGLAGE_REALISEE);
                else
                    p_Node.set_DataField(61, Math.Max(p_rowTache.DUREE_REGLAGE_PREVUE, p_rowTache.DUREE_REGLAGE_REALISEE));
            }
            else
            {
                p_Node.set_DataField(61, 0);
            }
        }

        public void Node_SetDates(ref object[] p_tab_Node, ref dsTache1.TACHERow p_rowTache)
        {
            if (!p_rowTache.FLAG_TACHE_COMMENCEE)
            {
                p_tab_Node[2] = p_rowTache.DATE_DEBUT_TACHE;
            }
            else
            {
                p_tab_Node[2] = p_rowTache.DATE_DEBUT_TACHE;
            }

            p_tab_Node[2] = p_rowTache.DATE_DEBUT_TACHE;
            p_tab_Node[1] = p_rowTache.DATE_DEBUT_TACHE;
            if ((DateTime.Compare(_oFormStatus.AffichageActif.DateDebutHorizon, p_rowTache.DATE_DEBUT_TACHE) <= 0))
            {
                if ((DateTime.Compare(_obj_gantt.TimeScaleStart, p_rowTache.DATE_DEBUT_TACHE) > 0))
                    _obj_gantt.TimeScaleStart = p_rowTache.DATE_DEBUT_TACHE.AddDays(-7d);
            }

            p_tab_Node[5] = p_rowTache.DATE_FIN_TACHE;
            p_tab_Node[3] = p_rowTache.DUREE_TACHE_PLANIFIEE;
            p_tab_Node[4] = p_rowTache.DUREE_TACHE_PLANIFIEE;
            if ((DateTime.Compare(_oFormStatus.AffichageActif.DateFinHorizon, p_rowTache.DATE_DEBUT_TACHE) >= 0))
            {
                if ((DateTime.Compare(_obj_gantt.TimeScaleEnd, p_rowTache.DATE_FIN_TACHE) < 0))
                    _obj_gantt.TimeScaleEnd = p_rowTache.DATE_FIN_TACHE.AddDays(7d);
            }

            if (!p_rowTache.FLAG_TACHE_COMMENCEE)
            {
                p_tab_Node[57] = p_rowTache.DATE_DEBUT_TACHE;
            }
            else
            {
                p_tab_Node[57] = p_rowTache.DATE_DEBUT_TACHE;
            }

            p_tab_Node[58] = p_rowTache.DATE_FIN_TACHE;
            if (_oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_LAYER_REGLAGE)
            {
                if (!p_rowTache.FLAG_TACHE_COMMENCEE)
                    p_tab_Node[61] = p_rowTache.DUREE_REGLAGE_PREVUE;
                else if (p_rowTache.FLAG_REGLAGE_REALISE_TERMINE)
                    p_tab_Node[61] = p_rowTache.DUREE_REGLAGE_REALISEE;
                else
                    p_tab_Node[61] = Math.Max(p_rowTache.DUREE_REGLAGE_PREVUE, p_rowTache.DUREE_REGLAGE_REALISEE);
            }
            else
            {
                p_tab_Node[61] = 0;
            }
        }

        public void Node_SetTailleMarqueurs(ref NETRONIC.XGantt.VcNode p_Node, ref dsTache1.TACHERow p_rowTache)
        {
            int lonDuree = 0;
            if ((_Largeur_Ensemble_MarqueursH > p_rowTache.DUREE_TACHE_PLANIFIEE))
            {
                lonDuree = p_rowTache.DUREE_TACHE_PLANIFIEE / _Nb_MarqueursH_Visibles;
            }
            else
            {
                lonDuree = Conversions.ToInteger(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Presentation, eSousChapitreSysRegistre_General.Affichage, eCleSysRegistre_Taches.Gantt_Taille_Marqueur_GTT_Def));
            }

            int x;
            string marker4CalendrierDeLaTache = p_rowTache.FLAG_TACHE_A_PLANIFIER ? "BaseCalendar" : p_rowTache.SUP_COD_CALENDRIER;
            p_Node.set_DataField(27, _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, lonDuree, marker4CalendrierDeLaTache));
            p_Node.set_DataField(28, _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, checked(lonDuree * 2), marker4CalendrierDeLaTache));
            p_Node.set_DataField(29, _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, checked(lonDuree * 3), marker4CalendrierDeLaTache));
            p_Node.set_DataField(30, _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, checked(lonDuree * 4), marker4CalendrierDeLaTache));
            p_Node.set_DataField(32, lonDuree);

            x = checked(p_rowTache.DUREE_TACHE_PLANIFIEE - 2);
            if ((lonDuree > x))
                lonDuree = x;
            p_Node.set_DataField(31, _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_FIN_TACHE, checked(0 - lonDuree - 1), marker4CalendrierDeLaTache));
            p_Node.set_DataField(33, lonDuree);
        }

        public void Node_SetTailleMarqueurs(ref object[] p_tab_Node, ref dsTache1.TACHERow p_rowTache)
        {
            int lonDuree = 0;
            if ((_Largeur_Ensemble_MarqueursH > p_rowTache.DUREE_TACHE_PLANIFIEE))
            {
                lonDuree = p_rowTache.DUREE_TACHE_PLANIFIEE / _Nb_MarqueursH_Visibles;
            }
            else
            {
                lonDuree = Conversions.ToInteger(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Presentation, eSousChapitreSysRegistre_General.Affichage, eCleSysRegistre_Taches.Gantt_Taille_Marqueur_GTT_Def));
            }

            int x;
            string marker4CalendrierDeLaTache = p_rowTache.FLAG_TACHE_A_PLANIFIER ? "BaseCalendar" : p_rowTache.SUP_COD_CALENDRIER;
            p_tab_Node[27] = _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, lonDuree, marker4CalendrierDeLaTache);
            p_tab_Node[28] = _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, checked(lonDuree * 2), marker4CalendrierDeLaTache);
            p_tab_Node[29] = _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, checked(lonDuree * 3), marker4CalendrierDeLaTache);
            p_tab_Node[30] = _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, checked(lonDuree * 4), marker4CalendrierDeLaTache);
            p_tab_Node[32] = lonDuree;

            x = checked(p_rowTache.DUREE_TACHE_PLANIFIEE - 2);
            if ((lonDuree > x))
                lonDuree = x;
            p_tab_Node[31] = _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_FIN_TACHE, checked(0 - lonDuree - 1), marker4CalendrierDeLaTache);
            p_tab_Node[33] = lonDuree;
        }

        public void Node_SetMarqueurs(ref NETRONIC.XGantt.VcNode p_Node, ref dsTache1.TACHERow p_rowTache)
        {
            string[,] tab_markers = new string[10, 2];
            tab_markers = _oPlanning.GetCouleursMotifsMarqueurs_ByIdTache(p_rowTache.ID_TACHE);
            int x = 0;
            do
            {
                if (p_rowTache.FLAG_TACHE_TERMINEE && Conversions.ToDouble(tab_markers[x, 0]) != 0d)
                {
                    p_Node.set_DataField(checked((short)(34 + x)), Color.White.ToArgb().ToString());
                }
                else
                {
                    p_Node.set_DataField(checked((short)(34 + x)), tab_markers[x, 0]);
                }

                p_Node.set_DataField(checked((short)(44 + x)), tab_markers[x, 1]);
                x = checked(x + 1);
            }
            while (x <= 9);
        }

        public void Node_SetMarqueurs(ref object[] p_tab_Node, ref dsTache1.TACHERow p_rowTache)
        {
            string[,] tab_markers = new string[10, 2];
            tab_markers = _oPlanning.GetCouleursMotifsMarqueurs_ByIdTache(p_rowTache.ID_TACHE);
            int x = 0;
            do
            {
                if (p_rowTache.FLAG_TACHE_TERMINEE && Conversions.ToDouble(tab_markers[x, 0]) != 0d)
                {
                    p_tab_Node[checked(34 + x)] = Color.White.ToArgb().ToString();
                }
                else
                {
                    p_tab_Node[checked(34 + x)] = tab_markers[x, 0];
                }

                p_tab_Node[checked(44 + x)] = tab_markers[x, 1];
                x = checked(x + 1);
            }
            while (x <= 9);
        }
    }
}
#pragma warning restore CS1591
