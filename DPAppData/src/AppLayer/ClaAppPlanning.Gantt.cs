using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalreVo.Kernel;
using NETRONIC.XGantt;

namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning
    {
        private claAppGestionHistorique _oHistorique;

        /// <summary>Une semaine calculée d'un calendrier est prête à être posée (l'écran Gantt l'écoute pendant qu'il charge ses calendriers).</summary>
        public event EventHandler<EventCalendrier> ChargementSemaine;

        /// <summary>L'historique d'annulation des modifications du planning.</summary>
        public claAppGestionHistorique Historique => _oHistorique ?? (_oHistorique = new claAppGestionHistorique(this));

        /// <summary>Les tâches modifiées que les écrans n'ont pas encore reprises.</summary>
        public claCollectionModifTache ColModifTache { get; } = new claCollectionModifTache();

        /// <summary>Les liens modifiés que les écrans n'ont pas encore repris.</summary>
        public List<claModifLien> ColModifLiens { get; } = new List<claModifLien>();

        /// <summary>Les tâches sorties du planning (à planifier) que le Gantt doit montrer sur leur ligne de report.</summary>
        public List<long> ListeTacheDeplanifiees { get; } = new List<long>();

        /// <summary>L'utilisateur n'a qu'un accès restreint (il ne modifie que l'avancement des tâches).</summary>
        public bool Acces_Restreint => Utilisateur_Courant != null && Utilisateur_Courant.Test_Acces_Restreint();

        #region Aide à la planification

        /// <summary>Début (p_blnDebut) ou fin de la période de l'aide à la planification.</summary>
        public DateTime IndusTache_GetDatesPlanification(bool p_blnDebut)
        {
            return p_blnDebut ? SysRegistre.Date_Debut_Aide_Planification : SysRegistre.Date_Fin_Aide_Planification;
        }

        /// <summary>Début (p_blnDebut) ou fin de la période d'ordonnancement.</summary>
        public DateTime IndusTache_GetDatesOrdonnancement(bool p_blnDebut)
        {
            return p_blnDebut ? SysRegistre.Date_Debut_Ordonnancement : SysRegistre.Date_Fin_Ordonnancement;
        }

        /// <summary>Place le début (p_blnDebut) ou la fin de la période d'ordonnancement ; faux quand elle ne change pas ou qu'elle serait vide.</summary>
        public bool IndusTache_ChangeDatesOrdonnancement(DateTime p_Date, bool p_blnDebut)
        {
            DateTime w_dteDebut = p_blnDebut ? p_Date : SysRegistre.Date_Debut_Ordonnancement;
            DateTime w_dteFin = p_blnDebut ? SysRegistre.Date_Fin_Ordonnancement : p_Date;
            if (p_Date == IndusTache_GetDatesOrdonnancement(p_blnDebut) || (OrdonnancementActif() && w_dteDebut >= w_dteFin))
                return false;
            if (p_blnDebut)
                SysRegistre.Date_Debut_Ordonnancement = p_Date;
            else
                SysRegistre.Date_Fin_Ordonnancement = p_Date;
            return true;
        }

        /// <summary>Une période d'ordonnancement est posée (ses deux dates, le début avant la fin).</summary>
        public bool OrdonnancementActif()
        {
            DateTime w_dteDebut = SysRegistre.Date_Debut_Ordonnancement, w_dteFin = SysRegistre.Date_Fin_Ordonnancement;
            return w_dteDebut > claGlobalInfo.XGANTT_DATE_NULLE && w_dteFin > claGlobalInfo.XGANTT_DATE_NULLE && w_dteDebut < w_dteFin;
        }

        /// <summary>Arrête l'aide à la planification et les calages.</summary>
        public void IndusTache_Desactiver_AidePlanif_et_Calage()
        {
            SysRegistre.Mode_Aide_Planification = false;
            SysRegistre.Mode_Calage_Gauche = false;
            SysRegistre.Mode_Calage_Droite = false;
        }

        /// <summary>
        /// Aide à la planification sur la ressource de p_Tache (ou p_CodeRessource ; sur toutes avec
        /// p_blnToutes ou sans l'une ni l'autre) : voir IndusTache_NonChevauchementDesTaches. Sans
        /// aide active, seules les alertes de la tâche sont reprises.
        /// </summary>
        public void IndusTache_AutomatePlanification(dsTache1.TACHERow p_Tache, string p_CodeRessource = null, ePlanif_MajAlertes p_MajAlertes = ePlanif_MajAlertes.Oui, ePlanif_Historisation p_Historisation = ePlanif_Historisation.Oui,
            ePlanif_ActivationManuelle p_Activation = ePlanif_ActivationManuelle.Non, ePlanif_VerifVerrouillees p_Verrouillees = ePlanif_VerifVerrouillees.Non, bool p_blnToutes = false)
        {
            List<string> w_lstRessources = new List<string>();
            if (!string.IsNullOrEmpty(p_CodeRessource))
                w_lstRessources.Add(p_CodeRessource);
            else if (p_Tache != null && p_Tache.RowState != DataRowState.Deleted && p_Tache.RowState != DataRowState.Detached && !p_blnToutes)
                w_lstRessources.Add(p_Tache.COD_RESSOURCE);
            else
                w_lstRessources.AddRange(dsRessource.RESSOURCE.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows).Cast<dsRessource0.RESSOURCERow>().Select(r => r.COD_RESSOURCE));
            IndusTache_NonChevauchementDesTaches(p_MajAlertes, p_Historisation, p_Activation, p_Verrouillees, w_lstRessources);
            if (p_Tache != null && p_MajAlertes != ePlanif_MajAlertes.PlanifSans && p_Tache.RowState != DataRowState.Deleted && p_Tache.RowState != DataRowState.Detached)
                RecalculAlerte_Tache(p_Tache.ID_TACHE);
        }

        /// <summary>Aide à la planification sur les ressources des tâches p_Taches.</summary>
        public void IndusTache_AutomatePlanificationCollection(List<dsTache1.TACHERow> p_Taches, ePlanif_MajAlertes p_MajAlertes, ePlanif_Historisation p_Historisation, ePlanif_ActivationManuelle p_Activation, ePlanif_VerifVerrouillees p_Verrouillees)
        {
            List<dsTache1.TACHERow> w_Taches = (p_Taches ?? new List<dsTache1.TACHERow>()).Where(r => r != null && r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached).ToList();
            IndusTache_NonChevauchementDesTaches(p_MajAlertes, p_Historisation, p_Activation, p_Verrouillees, w_Taches.Select(r => r.COD_RESSOURCE).Distinct().ToList());
            if (p_MajAlertes != ePlanif_MajAlertes.PlanifSans)
                foreach (dsTache1.TACHERow w_Tache in w_Taches)
                    RecalculAlerte_Tache(w_Tache.ID_TACHE);
        }

        /// <summary>
        /// Quand l'aide à la planification est active : sur chaque ressource de p_Ressources, les
        /// tâches planifiées de la période de l'aide qui se chevauchent sont mises bout à bout, dans
        /// l'ordre de leur début, et aucune ne commence avant la fin de ses précédentes dans la gamme
        /// plus la durée du lien (DateFin_TachePrecedentes), chacune placée après elles. Le calage à
        /// gauche les ramène au début de la période, s'il est donné, ou à la fin de la précédente ;
        /// le calage à droite les place à rebours, de la dernière fin à la première, pour finir contre
        /// la suivante sur la ressource, le début de leurs suivantes moins la durée du lien, leur fin
        /// au plus tard saisie ou la fin de la période. Les tâches commencées, terminées ou verrouillées (sauf
        /// p_Verrouillees = TOUTES_LES_TACHES) ne bougent pas et les autres se placent contre elles.
        /// Chaque tâche déplacée est notée pour les écrans, et dans l'historique ouvert sauf
        /// p_Historisation = Non, et les contraintes de sa gamme sont recalculées ; sauf p_MajAlertes = PlanifSans, les alertes des tâches vues et
        /// des suivantes des tâches déplacées sont recalculées.
        /// </summary>
        public void IndusTache_NonChevauchementDesTaches(ePlanif_MajAlertes p_MajAlertes, ePlanif_Historisation p_Historisation, ePlanif_ActivationManuelle p_Activation, ePlanif_VerifVerrouillees p_Verrouillees, List<string> p_Ressources)
        {
            if (!SysRegistre.Mode_Aide_Planification || p_Ressources == null)
                return;
            bool w_blnDroite = SysRegistre.Mode_Calage_Droite;
            DateTime w_dteDebutAide = SysRegistre.Date_Debut_Aide_Planification;
            DateTime w_dteFinAide = SysRegistre.Date_Fin_Aide_Planification > claGlobalInfo.XGANTT_DATE_NULLE ? SysRegistre.Date_Fin_Aide_Planification : DateTime.MaxValue;
            // Sans début de période (date vide), la première tâche garde son début ; à droite, sans fin, la dernière garde sa fin.
            DateTime w_dteBorne = w_blnDroite ? w_dteFinAide : w_dteDebutAide > claGlobalInfo.XGANTT_DATE_NULLE ? w_dteDebutAide : DateTime.MinValue;
            List<dsTache1.TACHERow> w_Taches = dsTache.TACHE.Select(string.Empty, w_blnDroite ? "DATE_FIN_TACHE DESC" : "DATE_DEBUT_TACHE", DataViewRowState.CurrentRows).Cast<dsTache1.TACHERow>()
                .Where(r => !r.FLAG_TACHE_A_PLANIFIER && p_Ressources.Contains(r.COD_RESSOURCE, StringComparer.OrdinalIgnoreCase)
                            && r.DATE_FIN_TACHE > w_dteDebutAide && r.DATE_DEBUT_TACHE < w_dteFinAide).ToList();
            HashSet<long> w_AVoir = new HashSet<long>(w_Taches.Select(r => r.ID_TACHE));
            List<long> w_lstVues = new List<long>(w_AVoir);
            Dictionary<string, DateTime> w_Libre = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
            claAppGestionTache w_oTache = null;
            while (w_Taches.Count > 0)
            {
                // La première dont aucune précédente (à droite : suivante) de la gamme ne reste à placer.
                dsTache1.TACHERow w_Row = w_Taches.FirstOrDefault(r => !(w_blnDroite ? dsLien.LIEN.FindByID_TACHE_SOURCE(r.ID_TACHE).Select(l => l.ID_TACHE_DESTINATION)
                                                                                        : dsLien.LIEN.FindByID_TACHE_DESTINATION(r.ID_TACHE).Select(l => l.ID_TACHE_SOURCE)).Any(w_AVoir.Contains)) ?? w_Taches[0];
                w_Taches.Remove(w_Row);
                w_AVoir.Remove(w_Row.ID_TACHE);
                if (!claAppGestionTache.Factory(this, w_Row.ID_TACHE, ref w_oTache))
                    continue;
                DateTime w_dteLibre = w_Libre.TryGetValue(w_Row.COD_RESSOURCE, out DateTime w_dte) ? w_dte : w_dteBorne;
                DateTime w_dteDebut;
                if (w_blnDroite)
                {
                    DateTime w_dteFin = dsLien.LIEN.FindByID_TACHE_SOURCE(w_Row.ID_TACHE).Select(l => dsTache.TACHE.FindByID_TACHE(l.ID_TACHE_DESTINATION)?.DATE_DEBUT_TACHE.AddMinutes(-l.DUREE_LIEN) ?? DateTime.MaxValue)
                        .Concat(new[] { w_dteLibre, w_oTache.Date_Fin_Plus_Tard_Saisie > DateTime.MinValue ? w_oTache.Date_Fin_Plus_Tard_Saisie : DateTime.MaxValue }).Min();
                    w_dteDebut = w_dteFin < DateTime.MaxValue ? w_oTache.get_Calcul_Date_Debut(w_dteFin) : w_Row.DATE_DEBUT_TACHE;
                }
                else
                {
                    DateTime w_dtePlusTot = DateTimeTools.GetMaxDate(w_dteLibre, w_oTache.DateFin_TachePrecedentes());
                    w_dteDebut = SysRegistre.Mode_Calage_Gauche && w_dtePlusTot > DateTime.MinValue ? w_dtePlusTot : DateTimeTools.GetMaxDate(w_dtePlusTot, w_Row.DATE_DEBUT_TACHE);
                }
                bool w_blnFixe = w_Row.FLAG_TACHE_COMMENCEE || w_Row.FLAG_TACHE_TERMINEE || (w_Row.FLAG_TACHE_VERROUILLEE && p_Verrouillees != ePlanif_VerifVerrouillees.TOUTES_LES_TACHES);
                if (!w_blnFixe && w_dteDebut != w_Row.DATE_DEBUT_TACHE)
                {
                    claAppHistorique w_Element = new claAppHistorique();
                    w_Element.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, w_Row);
                    if (p_Historisation == ePlanif_Historisation.Non || !Historique.Ajouter_Element(w_Element))
                        w_Element.Dispose();
                    w_oTache.Assigne_Date_Debut_Tache(w_dteDebut, false);
                    w_oTache.PropagerContraintes(true);
                    claModifTache w_Modif = new claModifTache(w_Row.ID_TACHE) { ModifDates = true, ModifAlerte = p_MajAlertes != ePlanif_MajAlertes.PlanifSans };
                    ColModifTache.Add(w_Modif);
                    w_lstVues.AddRange(w_oTache.getListeTacheSuivantes());
                }
                w_Libre[w_Row.COD_RESSOURCE] = w_blnDroite ? DateTimeTools.GetMinDate(w_dteLibre, w_Row.DATE_DEBUT_TACHE) : DateTimeTools.GetMaxDate(w_dteLibre, w_Row.DATE_FIN_TACHE);
            }
            if (p_MajAlertes != ePlanif_MajAlertes.PlanifSans)
                foreach (long w_IdTache in w_lstVues.Distinct())
                    RecalculAlerte_Tache(w_IdTache);
        }

        /// <summary>Durée de la tâche p_Tache passée de la ressource p_Source à la ressource p_Cible : sa durée prévue (réglage et passage) sur la cible.</summary>
        public double IndusTache_CalculerDuree(dsTache1.TACHERow p_Tache, dsRessource0.RESSOURCERow p_Source, dsRessource0.RESSOURCERow p_Cible)
        {
            return IndusTache_getDureeReglage(p_Tache, p_Source, p_Cible) + p_Tache.DUREE_PASSAGE_PREVUE;
        }

        /// <summary>Durée de réglage de la tâche sur la ressource p_Cible : celle de son opération sur la cible, sinon celle de la cible.</summary>
        public double IndusTache_getDureeReglage(dsTache1.TACHERow p_Tache, dsRessource0.RESSOURCERow p_Source, dsRessource0.RESSOURCERow p_Cible)
        {
            if (p_Cible == null)
                return p_Tache.DUREE_REGLAGE_PREVUE;
            claAppGestionActiviteRessource w_oLien = null;
            if (!string.IsNullOrEmpty(p_Tache.COD_ACTIVITE) && claAppGestionActiviteRessource.Factory(this, p_Tache.COD_ACTIVITE, p_Cible.COD_RESSOURCE, ref w_oLien, false))
                return w_oLien.Enregistrement.DUREE_REGLAGE;
            claAppGestionRessource w_oRessource = null;
            return claAppGestionRessource.Factory(this, p_Cible.COD_RESSOURCE, ref w_oRessource) ? w_oRessource.Reglage_Defaut : p_Tache.DUREE_REGLAGE_PREVUE;
        }

        /// <summary>L'opération de la tâche est permise sur la ressource (une tâche sans opération l'est partout).</summary>
        public bool IndusTache_isRessourceCompatible(dsTache1.TACHERow p_Tache, dsRessource0.RESSOURCERow p_Ressource)
        {
            if (p_Tache == null || p_Ressource == null)
                return false;
            if (string.IsNullOrEmpty(p_Tache.COD_ACTIVITE))
                return true;
            claAppGestionActiviteRessource w_oLien = null;
            return claAppGestionActiviteRessource.Factory(this, p_Tache.COD_ACTIVITE, p_Ressource.COD_RESSOURCE, ref w_oLien, false);
        }

        #endregion

        /// <summary>Recalcule les alertes de la tâche p_IdTache (retard et position dans sa gamme), écrites aussitôt.</summary>
        public void RecalculAlerte_Tache(long p_IdTache)
        {
            claAppGestionTache w_oTache = null;
            if (!claAppGestionTache.Factory(this, p_IdTache, ref w_oTache))
                return;
            w_oTache.Calcul_Alertes(false);
            w_oTache.Calcul_Alertes_Position(true);
        }

        /// <summary>
        /// Couleur (ARGB, 0 pour aucune) et motif de chacun des dix marqueurs de la tâche : un
        /// marqueur actif prend la couleur de son état (ou sa couleur simple), un marqueur inactif
        /// celle d'inactif quand il reste visible.
        /// </summary>
        public object[,] GetCouleursMotifsMarqueurs_ByIdTache(long p_IdTache)
        {
            object[,] w_tab = new object[10, 2];
            for (int i = 0; i < 10; i++)
            {
                w_tab[i, 0] = 0;
                w_tab[i, 1] = (short)0;
                dsConfigMarqueur0.CONFIG_MARQUEURRow w_Config = dsConfigMarqueur.CONFIG_MARQUEUR.FindByNUM_MARQUEUR((short)(i + 1));
                if (w_Config == null || !w_Config.FLAG_ACTIF)
                    continue;
                dsTache1.TACHE_MARQUEURRow w_Marqueur = dsTache.TACHE_MARQUEUR.FindByID_TACHENUM_MARQUEUR(p_IdTache, (short)(i + 1));
                if (w_Marqueur != null && w_Marqueur.FLAG_ACTIF)
                {
                    bool w_blnEtat = w_Config.TYPE_MARQUEUR != 1 && w_Marqueur.NUM_ETAT >= 1 && w_Marqueur.NUM_ETAT <= 5;
                    w_tab[i, 0] = w_blnEtat ? w_Config["COULEUR_ETAT_" + w_Marqueur.NUM_ETAT] : w_Config.COULEUR_SIMPLE;
                    w_tab[i, 1] = w_blnEtat ? w_Config["MOTIF_ETAT_" + w_Marqueur.NUM_ETAT] : w_Config.MOTIF_SIMPLE;
                }
                else if (w_Config.FLAG_INACTIF_VISIBLE)
                    w_tab[i, 0] = w_Config.COULEUR_INACTIF;
            }
            return w_tab;
        }

        /// <summary>Minutes de travail de la tâche du noeud p_Node entre les dates qu'il montre, sur le calendrier de sa ressource (en temps continu sans calendrier) ; avec p_blnMettreAJour, la tâche reçoit cette durée.</summary>
        public long ParseNodeDetail(VcNode p_Node, bool p_blnMettreAJour)
        {
            if (p_Node == null || !long.TryParse(p_Node.ID, out long w_IdTache))
                return 0;
            claAppGestionTache w_oTache = null;
            if (!claAppGestionTache.Factory(this, w_IdTache, ref w_oTache))
                return 0;
            DateTime w_dteDebut = Convert.ToDateTime(p_Node.get_DataField(2)), w_dteFin = Convert.ToDateTime(p_Node.get_DataField(5));
            string w_strCalendrier = w_oTache.GetCodeCalendrier();
            long w_lngDuree = string.IsNullOrEmpty(w_strCalendrier) ? (long)Math.Max(0, (w_dteFin - w_dteDebut).TotalMinutes) : Chrono.Calendrier_CalcDuration(w_dteDebut, w_dteFin, w_strCalendrier);
            if (p_blnMettreAJour)
                w_oTache.Enregistrement.DUREE_TACHE_PLANIFIEE = w_lngDuree;
            return w_lngDuree;
        }

        /// <summary>Date p_Date du calendrier p_CodeCalendrier ramenée au temps universel (les calendriers sont à l'heure de la machine).</summary>
        public DateTime Indus_Convertir_CalendrierVersGMT(DateTime p_Date, string p_CodeCalendrier)
        {
            return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(claAppChronoDP.HeureEte_ValideDate(p_Date), DateTimeKind.Unspecified), TimeZoneInfo.Local);
        }

        /// <summary>Les modifications du planning sont écrites dans sa source (elles y sont alors acceptées) ; faux quand l'écriture échoue.</summary>
        public bool Signaler_Modifications()
        {
            return Enregistrer(false);
        }

        /// <summary>
        /// Les jours et semaines types de base que les calendriers supposent, ajoutés quand ils
        /// manquent : JT_NT (non travaillé), JT_24H (24 heures sur 24), JT_STD (8 h à 17 h, pause de
        /// 12 h à 13 h), JT_FERIE (jour férié, que les calendriers imposent aux fériés) ; ST_NT, ST_24H (tous les jours de ces types) et ST_STD (JT_STD du lundi au
        /// vendredi, JT_NT le week-end). Chacun a sa couleur n° p_intCouleur de la palette où les écrans
        /// de ces types prennent la leur, un ton clair sous les libellés : gris, bleu, vert, rouge.
        /// </summary>
        public void Creation_Enregistrement_base_calendriers()
        {
            f_Jour_Base("JT_NT", "Non travaillé", -1, -1, 58);
            f_Jour_Base("JT_24H", "24 heures", 0, 1440, 43);
            f_Jour_Base("JT_STD", "Standard", 480, 1020, 40);
            f_Jour_Base("JT_FERIE", "Jour férié", -1, -1, 36);
            f_Semaine_Base("ST_NT", "Non travaillée", j => "JT_NT", 58);
            f_Semaine_Base("ST_24H", "24 heures sur 24", j => "JT_24H", 43);
            f_Semaine_Base("ST_STD", "Standard", j => j <= 5 ? "JT_STD" : "JT_NT", 40);
        }

        private void f_Jour_Base(string p_strCode, string p_strLibelle, int p_intDebut, int p_intFin, int p_intCouleur)
        {
            if (dsCalendrier.JOUR_TYPE.FindByCOD_JOUR_TYPE(p_strCode) != null)
                return;
            var w_Jour = (dsCalendrier.JOUR_TYPERow)dsCalendrier.JOUR_TYPE.NewRow();
            w_Jour.COD_JOUR_TYPE = p_strCode;
            w_Jour.LIB_JOUR_TYPE = _oBag.Local.GetText(1, null, p_strLibelle);
            w_Jour["CATEGORIE_JOUR_TYPE"] = (short)(p_strCode == "JT_FERIE" ? eJourType.Ferie : eJourType.Habituel);
            w_Jour.FLAG_FACTION_JOUR_ACTIVE = p_intDebut >= 0;
            w_Jour.COULEUR = new claPaletteDP().GetCouleur(p_intCouleur).ToArgb();
            dsCalendrier.JOUR_TYPE.Rows.Add(w_Jour);
            if (p_intDebut < 0)
                return;
            var w_Detail = (dsCalendrier.DETAIL_JOUR_TYPERow)dsCalendrier.DETAIL_JOUR_TYPE.NewRow();
            w_Detail.COD_JOUR_TYPE = p_strCode;
            w_Detail.FACTION = (byte)eFaction.Jour;
            w_Detail.HEURE_DEBUT_FACTION = p_intDebut;
            w_Detail.HEURE_FIN_FACTION = p_intFin;
            if (p_strCode == "JT_STD")
            {
                w_Detail.FLAG_PAUSE_1_ACTIVE = true;
                w_Detail["HEURE_DEBUT_PAUSE_1"] = 720;
                w_Detail["HEURE_FIN_PAUSE_1"] = 780;
            }
            dsCalendrier.DETAIL_JOUR_TYPE.Rows.Add(w_Detail);
        }

        private void f_Semaine_Base(string p_strCode, string p_strLibelle, Func<int, string> p_JourType, int p_intCouleur)
        {
            if (dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(p_strCode) != null)
                return;
            var w_Semaine = (dsCalendrier.SEMAINE_TYPERow)dsCalendrier.SEMAINE_TYPE.NewRow();
            w_Semaine.COD_SEMAINE_TYPE = p_strCode;
            w_Semaine.LIB_SEMAINE_TYPE = _oBag.Local.GetText(1, null, p_strLibelle);
            w_Semaine["CATEGORIE_SEMAINE_TYPE"] = claAppGestionSemaine.CATEGORIE_STANDARD;
            w_Semaine.COULEUR = new claPaletteDP().GetCouleur(p_intCouleur).ToArgb();
            for (int j = 1; j <= 7; j++)
            {
                w_Semaine["J" + j + "_COD_JOUR_TYPE"] = p_JourType(j);
                w_Semaine["FLAG_J" + j + "_JOUR_TYPE_ACTIF"] = true;
            }
            dsCalendrier.SEMAINE_TYPE.Rows.Add(w_Semaine);
        }

        /// <summary>Les écrans ont repris les modifications : elles sont oubliées.</summary>
        public void ClearColModifTache()
        {
            ColModifTache.Clear();
            ColModifLiens.Clear();
            ListeTacheDeplanifiees.Clear();
        }
    }
}
