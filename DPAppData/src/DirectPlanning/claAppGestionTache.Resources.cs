using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>
    /// Ce que le déplacement des tâches entre ressources (claControleurDeplacement) et la liste des
    /// tâches d'une ressource demandent à une tâche : durées recalculées, limites posées par sa gamme
    /// et par les tâches de sa ressource.
    /// </summary>
    public partial class claAppGestionTache
    {
        /// <summary>
        /// La durée de passage de la tâche suit de nouveau la configuration de son opération sur sa
        /// machine, après un changement de leur compatibilité.
        /// </summary>
        public void Recharger_ActiviteRessource()
        {
            Calcul_Temps_Passage_Prevue(false);
        }

        #region Durées

        /// <summary>
        /// D'où viennent les durées prévues de la tâche : 1 imposées sur la tâche ; 2 de la machine
        /// (réglage et cadence par défaut), son opération n'y étant pas déclarée ; 3 réalisées (tâche
        /// commencée ou terminée) ; 4 de l'opération déclarée sur la machine.
        /// </summary>
        public int Mode
        {
            get
            {
                if (Commencer || Terminer)
                    return 3;
                if (Imposer_Duree_Reglage_Prevue && Imposer_Duree_Passage_Prevue)
                    return 1;
                claAppGestionActiviteRessource w_oLien = null;
                return !string.IsNullOrEmpty(Code_Activite) && claAppGestionActiviteRessource.Factory(_oPlanning, Code_Activite, Code_Ressource, ref w_oLien, false) ? 4 : 2;
            }
        }

        /// <summary>
        /// Relit la machine de la tâche telle qu'elle est enregistrée (sa section et son calendrier
        /// passent sur la tâche) ; avec p_blnDurees, les durées prévues en sont recalculées.
        /// </summary>
        public void Recharger_Ressource(bool p_blnDurees)
        {
            _oRessource = null;
            if (!EstCharger || !Ressource.EstCharger)
                return;
            Enregistrement.COD_GROUPE_RESSOURCE = Ressource.Code_Section;
            Enregistrement.SUP_COD_CALENDRIER = Ressource.Code_Calendrier;
            if (p_blnDurees)
            {
                Calcul_Temps_Passage_Prevue(false);
                Calcul_Temps_Reglage_Prevu();
            }
        }

        /// <summary>
        /// Durée de réglage que la tâche prendrait derrière la tâche p_IdTachePrecedente (sans elle,
        /// derrière la tâche qui la précède sur sa ressource) : nulle derrière la même opération,
        /// sinon celle de l'opération sur la ressource, ou celle de la ressource. La tâche n'est pas modifiée.
        /// </summary>
        public int Calcul_Temps_Reglage_Automatique(long p_IdTachePrecedente = 0L)
        {
            if (!EstCharger)
                return 0;
            claAppGestionTache w_Precedente = null;
            if (p_IdTachePrecedente > 0)
                Factory(_oPlanning, p_IdTachePrecedente, ref w_Precedente);
            else
                w_Precedente = GetTachePrecedente();
            if (w_Precedente != null && w_Precedente.EstCharger && !string.IsNullOrEmpty(Code_Activite) && string.Equals(w_Precedente.Code_Activite, Code_Activite, StringComparison.OrdinalIgnoreCase))
                return 0;
            claAppGestionActiviteRessource w_oLien = null;
            if (!string.IsNullOrEmpty(Code_Activite) && claAppGestionActiviteRessource.Factory(_oPlanning, Code_Activite, Code_Ressource, ref w_oLien, false))
                return (int)Math.Round(w_oLien.Enregistrement.DUREE_REGLAGE);
            return Ressource.EstCharger ? (int)Math.Round(Ressource.Reglage_Defaut) : 0;
        }

        /// <summary>
        /// Durée de passage tirée de la quantité à produire et de la cadence configurée (celle de
        /// l'opération sur la ressource, ou de la ressource) ; 0 sans cadence. La tâche n'est pas modifiée.
        /// </summary>
        public int Calcul_Temps_Passage_Automatique()
        {
            if (!EstCharger)
                return 0;
            double w_Cadence = Cadence_Configuree();
            return w_Cadence > 0 ? (int)Math.Round(Quantite_Produire_UO_Cadence * 60 / w_Cadence) : 0;
        }

        /// <summary>Début qui fait finir la tâche (sa durée planifiée) à p_dteFin sur le calendrier de sa ressource.</summary>
        public DateTime get_Calcul_Date_Debut(DateTime p_dteFin)
        {
            string w_strCalendrier = GetCodeCalendrier();
            if (string.IsNullOrEmpty(w_strCalendrier) || _oPlanning.dsCalendrier.CALENDRIER_ANNEE.Select("COD_CALENDRIER = '" + w_strCalendrier.Replace("'", "''") + "'").Length == 0)
                return p_dteFin.AddMinutes(-Duree_Tache);
            return _oPlanning.Chrono.Calendrier_CalculerDateDebut(p_dteFin, Duree_Tache, w_strCalendrier);
        }

        /// <summary>
        /// Contrôle de l'intervalle de la tâche commencée à p_dteDebut : sa fin est donnée par p_fnFin
        /// (début, réglage, passage planifiés, calendrier p_strCodeCalendrier). Rend null quand
        /// l'intervalle est sensé ; sinon le message : durée que le calendrier ne peut pas placer, ou
        /// tâche étalée sur plus de p_dblFacteurNiveau3 (niveau 3) ou p_dblFacteurNiveau2 (niveau 2)
        /// fois sa durée travaillée.
        /// </summary>
        public string Test_Asnerie_Intervalle(Func<DateTime, int, int, string, DateTime> p_fnFin, double p_dblFacteurNiveau3, double p_dblFacteurNiveau2, DateTime p_dteDebut, string p_strCodeCalendrier)
        {
            int w_intDuree = Duree_Reglage_Planifie + Duree_Passage_Planifie;
            if (!EstCharger || w_intDuree <= 0)
                return null;
            DateTime w_dteFin = p_fnFin(p_dteDebut, Duree_Reglage_Planifie, Duree_Passage_Planifie, p_strCodeCalendrier);
            double w_dblEtalement = (w_dteFin - p_dteDebut).TotalMinutes / w_intDuree;
            if (w_dteFin <= p_dteDebut)
                return Texte("Le calendrier « %1 » n'a pas de temps de travail pour la tâche %2.", p_strCodeCalendrier, Identifiant.ToString());
            if (w_dblEtalement > p_dblFacteurNiveau3)
                return Texte("Niveau 3 : la tâche %1 s'étale sur plus de %2 fois sa durée (fin le %3).", Identifiant.ToString(), p_dblFacteurNiveau3.ToString(), w_dteFin.ToString());
            if (w_dblEtalement > p_dblFacteurNiveau2)
                return Texte("Niveau 2 : la tâche %1 s'étale sur plus de %2 fois sa durée (fin le %3).", Identifiant.ToString(), p_dblFacteurNiveau2.ToString(), w_dteFin.ToString());
            return null;
        }

        #endregion

        #region Gamme

        /// <summary>La tâche p_IdTache est dans la gamme réelle de celle-ci (elle-même comprise).</summary>
        public bool Est_Dans_Gamme(long p_IdTache)
        {
            return EstCharger && (p_IdTache == Identifiant || getListeTachesGamme().Contains(p_IdTache));
        }

        /// <summary>
        /// Vrai quand la tâche, commençant à p_dteDebut, commencerait avant la fin que lui permettent
        /// les tâches qui la précèdent par un lien (leur fin et la durée du lien) : elles seraient à
        /// reporter. Avec p_dteOrigine, les précédentes qui commencent à partir de cette date (déplacées
        /// avec elle) ne comptent pas.
        /// </summary>
        public bool TestReportTachePrecedentes(DateTime p_dteDebut, DateTime? p_dteOrigine)
        {
            if (!EstCharger)
                return false;
            foreach (dsLien0.LIENRow w_Lien in _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(Identifiant))
            {
                dsTache1.TACHERow w_Source = _oPlanning.dsTache.TACHE.FindByID_TACHE(w_Lien.ID_TACHE_SOURCE);
                if (w_Source == null || (p_dteOrigine.HasValue && w_Source.DATE_DEBUT_TACHE >= p_dteOrigine.Value))
                    continue;
                if (w_Source.DATE_FIN_TACHE.AddMinutes(w_Lien.DUREE_LIEN) > p_dteDebut)
                    return true;
            }
            return false;
        }

        /// <summary>Le plus tard de p_dte et de la fin que les tâches précédentes (par un lien) permettent à la tâche.</summary>
        public DateTime getDateFinTachePrecedente(DateTime p_dte)
        {
            DateTime w_dteFin = DateFin_TachePrecedentes();
            return w_dteFin > p_dte ? w_dteFin : p_dte;
        }

        /// <summary>
        /// Limite que posent au déplacement les tâches commencées ou verrouillées de la gamme : vers
        /// l'amont (p_blnPrecedentes, ou en reculant quand p_blnSensAvance est faux) la plus tardive de
        /// leurs fins parmi les tâches qui précèdent celle-ci, DateTime.MinValue sans elle ; vers l'aval
        /// le plus tôt de leurs débuts parmi celles qui la suivent, DateTime.MaxValue sans lui.
        /// p_blnDirectes limite la recherche aux tâches liées directement à celle-ci.
        /// </summary>
        public DateTime GetDate_TacheVerrouilleCommencee(bool p_blnSensAvance, bool p_blnPrecedentes, bool p_blnDirectes)
        {
            bool w_blnAmont = p_blnPrecedentes || !p_blnSensAvance;
            List<long> w_lstTaches = w_blnAmont
                ? (p_blnDirectes ? getListeTachePrecedentes() : getListeTachePrecedentesGamme())
                : (p_blnDirectes ? getListeTacheSuivantes() : getListeTacheSuivantesGamme());
            DateTime w_dteLimite = w_blnAmont ? DateTime.MinValue : DateTime.MaxValue;
            foreach (long w_IdTache in w_lstTaches)
            {
                dsTache1.TACHERow w_Row = _oPlanning.dsTache.TACHE.FindByID_TACHE(w_IdTache);
                if (w_Row == null || !(w_Row.FLAG_TACHE_COMMENCEE || w_Row.FLAG_TACHE_VERROUILLEE))
                    continue;
                if (w_blnAmont && w_Row.DATE_FIN_TACHE > w_dteLimite)
                    w_dteLimite = w_Row.DATE_FIN_TACHE;
                else if (!w_blnAmont && w_Row.DATE_DEBUT_TACHE < w_dteLimite)
                    w_dteLimite = w_Row.DATE_DEBUT_TACHE;
            }
            return w_dteLimite;
        }

        /// <summary>
        /// Vrai quand une tâche qui précède celle-ci par un lien est commencée ou verrouillée :
        /// p_IdTache reçoit celle qui permet le début le plus tardif et p_dteFin ce début (sa fin et la
        /// durée du lien).
        /// </summary>
        public bool GetTachePrecedenteCommencerVerrouillee(ref long p_IdTache, ref DateTime p_dteFin)
        {
            return f_Voisine_Commencer_Verrouillee(false, ref p_IdTache, ref p_dteFin);
        }

        /// <summary>
        /// Vrai quand une tâche qui suit celle-ci par un lien est commencée ou verrouillée : p_IdTache
        /// reçoit celle qui impose la fin la plus tôt et p_dteDebut cette fin (son début moins la
        /// durée du lien).
        /// </summary>
        public bool GetTacheSuivanteCommencerVerrouillee(ref long p_IdTache, ref DateTime p_dteDebut)
        {
            return f_Voisine_Commencer_Verrouillee(true, ref p_IdTache, ref p_dteDebut);
        }

        private bool f_Voisine_Commencer_Verrouillee(bool p_blnSuivantes, ref long p_IdTache, ref DateTime p_dte)
        {
            bool w_blnTrouve = false;
            if (!EstCharger)
                return false;
            foreach (dsLien0.LIENRow w_Lien in p_blnSuivantes ? _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(Identifiant) : _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(Identifiant))
            {
                long w_IdVoisine = p_blnSuivantes ? w_Lien.ID_TACHE_DESTINATION : w_Lien.ID_TACHE_SOURCE;
                dsTache1.TACHERow w_Row = _oPlanning.dsTache.TACHE.FindByID_TACHE(w_IdVoisine);
                if (w_Row == null || !(w_Row.FLAG_TACHE_COMMENCEE || w_Row.FLAG_TACHE_VERROUILLEE))
                    continue;
                DateTime w_dte = p_blnSuivantes ? w_Row.DATE_DEBUT_TACHE.AddMinutes(-w_Lien.DUREE_LIEN) : w_Row.DATE_FIN_TACHE.AddMinutes(w_Lien.DUREE_LIEN);
                if (!w_blnTrouve || (p_blnSuivantes ? w_dte < p_dte : w_dte > p_dte))
                {
                    p_dte = w_dte;
                    p_IdTache = w_IdVoisine;
                    w_blnTrouve = true;
                }
            }
            return w_blnTrouve;
        }

        /// <summary>La tâche qui précède celle-ci par un lien sur la même ressource ; null sans elle.</summary>
        public claAppGestionTache TachePrecedenteGamme_Ressource_Identique()
        {
            return f_Voisine_Gamme_Ressource(getListeTachePrecedentes());
        }

        /// <summary>La tâche qui suit celle-ci par un lien sur la même ressource ; null sans elle.</summary>
        public claAppGestionTache TacheSuivanteGamme_Ressource_Identique()
        {
            return f_Voisine_Gamme_Ressource(getListeTacheSuivantes());
        }

        private claAppGestionTache f_Voisine_Gamme_Ressource(List<long> p_lstTaches)
        {
            foreach (long w_IdTache in p_lstTaches)
            {
                dsTache1.TACHERow w_Row = _oPlanning.dsTache.TACHE.FindByID_TACHE(w_IdTache);
                claAppGestionTache w_Tache = null;
                if (w_Row != null && string.Equals(w_Row.COD_RESSOURCE, Code_Ressource, StringComparison.OrdinalIgnoreCase) && Factory(_oPlanning, w_IdTache, ref w_Tache))
                    return w_Tache;
            }
            return null;
        }

        #endregion

        #region Chevauchements sur la ressource

        // Tâches de la ressource, du même état de planification, hors de la gamme de celle-ci, qui occupent un instant de [p_dteDebut, p_dteFin[.
        private List<dsTache1.TACHERow> f_Taches_Chevauchees(DateTime p_dteDebut, DateTime p_dteFin)
        {
            List<long> w_lstGamme = getListeTachesGamme();
            string w_strRessource = Code_Ressource;
            bool w_blnAPlanifier = A_Planifier;
            return _oPlanning.dsTache.TACHE.Rows.Cast<dsTache1.TACHERow>()
                .Where(r => r.RowState != DataRowState.Deleted && !w_lstGamme.Contains(r.ID_TACHE) && r.FLAG_TACHE_A_PLANIFIER == w_blnAPlanifier
                            && string.Equals(r.COD_RESSOURCE, w_strRessource, StringComparison.OrdinalIgnoreCase)
                            && r.DATE_DEBUT_TACHE < p_dteFin && r.DATE_FIN_TACHE > p_dteDebut)
                .ToList();
        }

        /// <summary>
        /// p_dte, ou, quand elle tombe dans une tâche de la ressource (hors de la gamme de celle-ci),
        /// le début de cette tâche (p_blnAvant) ou sa fin, de proche en proche jusqu'à un instant libre.
        /// </summary>
        public DateTime getDateChevauchements(DateTime p_dte, bool p_blnAvant)
        {
            if (!EstCharger)
                return p_dte;
            DateTime w_dte = p_dte;
            for (int w_intPasse = 0; w_intPasse < _oPlanning.dsTache.TACHE.Rows.Count; w_intPasse++)
            {
                // En reculant compte l'instant qui précède p_dte, en avançant celui qui la suit.
                dsTache1.TACHERow w_Occupee = (p_blnAvant ? f_Taches_Chevauchees(w_dte.AddTicks(-1), w_dte) : f_Taches_Chevauchees(w_dte, w_dte.AddTicks(1))).FirstOrDefault();
                if (w_Occupee == null)
                    break;
                w_dte = p_blnAvant ? w_Occupee.DATE_DEBUT_TACHE : w_Occupee.DATE_FIN_TACHE;
            }
            return w_dte;
        }

        /// <summary>
        /// Début le plus proche du sien où la tâche (sa durée planifiée) ne chevauche aucune tâche de
        /// sa ressource hors de sa gamme : après leur fin en avançant (p_blnSensAvance), avant leur
        /// début sinon. Avec p_blnAppliquer, la tâche y est placée.
        /// </summary>
        public DateTime Chevauchement(bool p_blnSensAvance, bool p_blnAppliquer)
        {
            if (!EstCharger)
                return DateTime.MinValue;
            DateTime w_dteDebut = Date_Debut_Tache;
            for (int w_intPasse = 0; w_intPasse < _oPlanning.dsTache.TACHE.Rows.Count; w_intPasse++)
            {
                List<dsTache1.TACHERow> w_Chevauchees = f_Taches_Chevauchees(w_dteDebut, f_Fin(w_dteDebut, Duree_Tache));
                if (w_Chevauchees.Count == 0)
                    break;
                w_dteDebut = p_blnSensAvance ? w_Chevauchees.Max(r => r.DATE_FIN_TACHE) : get_Calcul_Date_Debut(w_Chevauchees.Min(r => r.DATE_DEBUT_TACHE));
            }
            if (p_blnAppliquer)
                Assigne_Date_Debut_Tache(w_dteDebut, false);
            return w_dteDebut;
        }

        #endregion
    }
}
