using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>Données et règles d'une tâche, lues et écrites sur la ligne TACHE chargée.</summary>
    public partial class claAppGestionTache
    {
        private List<claAppGestionLien> _colLiensEntrants;
        private List<claAppGestionLien> _colLiensSortants;
        private long _IdLiensEntrants = -1;
        private long _IdLiensSortants = -1;

        private claAppGestionActivite _oActivite;
        private claAppGestionTacheMarqueursCollection _oColGestionMarqueurs;

        /// <summary>Marqueurs de la tâche, un objet de gestion par numéro de marqueur.</summary>
        public claAppGestionTacheMarqueursCollection ColGestionMarqueurs => _oColGestionMarqueurs ??= new claAppGestionTacheMarqueursCollection(this);

        /// <summary>Opération de la tâche, rechargée à chaque lecture ; non chargée si la tâche n'a pas d'opération connue.</summary>
        public claAppGestionActivite Activite
        {
            get
            {
                if (_oActivite == null)
                    _oActivite = new claAppGestionActivite(_oBag, _oPlanning) { Active_Evenement_Message = false };
                if (!EstCharger || string.IsNullOrEmpty(Code_Activite) || !_oActivite.Charger((object)Code_Activite))
                    _oActivite.Decharger();
                return _oActivite;
            }
        }

        /// <summary>
        /// Cadence de la tâche (unités de cadence par heure) : celle de son opération sur sa machine
        /// (claAppGestionActiviteRessource.Cadence), ou la cadence moyenne de la machine quand l'opération
        /// n'y est pas déclarée compatible.
        /// </summary>
        public double Cadence_Configuree()
        {
            claAppGestionActiviteRessource w_oLien = null;
            if (claAppGestionActiviteRessource.Factory(_oPlanning, Code_Activite, Code_Ressource, ref w_oLien, true))
                return w_oLien.Cadence(Quantite_Prevue, n => get_Code_Element_Technique(n));
            return Ressource.EstCharger ? Ressource.Cadence_Moyenne_Defaut : 0;
        }

        /// <summary>
        /// Durée de passage prévue tirée de la quantité à produire (en unités de cadence) et de la cadence :
        /// p_Cadence quand elle est positive, sinon celle de la configuration (Cadence_Configuree). Une durée
        /// imposée, ou une cadence nulle, laisse la durée en place. p_blnNouvelle désigne une tâche qui vient
        /// d'être créée ou copiée ; la durée y est calculée de la même façon.
        /// </summary>
        public void Calcul_Temps_Passage_Prevue(bool p_blnNouvelle, decimal p_Cadence = -1)
        {
            if (!EstCharger || Imposer_Duree_Passage_Prevue)
                return;
            double w_Cadence = p_Cadence > 0 ? (double)p_Cadence : Cadence_Configuree();
            if (w_Cadence > 0)
                Enregistrement.DUREE_PASSAGE_PREVUE = Math.Round(Quantite_Produire_UO_Cadence * 60 / w_Cadence);
        }

        /// <summary>Commentaires des utilisateurs sur la tâche, lus dans la table à chaque demande.</summary>
        public claCommentaires Commentaires => new claCommentaires(this);

        /// <summary>Notes de l'alerte manuelle (texte enrichi) ; vide sans note.</summary>
        public string Lib_Alerte_Commentaire
        {
            get => Enregistrement.IsNull("LIB_ALERTE_COMMENTAIRE") ? string.Empty : (string)Enregistrement["LIB_ALERTE_COMMENTAIRE"];
            set => Enregistrement["LIB_ALERTE_COMMENTAIRE"] = value ?? string.Empty;
        }

        /// <summary>Commentaire de l'utilisateur courant, montré avec la tâche.</summary>
        public string SUP_COMM_UTILISATEUR_COURANT
        {
            get => Enregistrement.IsNull("SUP_COMM_UTILISATEUR_COURANT") ? string.Empty : (string)Enregistrement["SUP_COMM_UTILISATEUR_COURANT"];
            set => Enregistrement["SUP_COMM_UTILISATEUR_COURANT"] = value ?? string.Empty;
        }

        /// <summary>Ecrit le commentaire de l'utilisateur p_IdUser, daté de maintenant ; un texte vide le retire.</summary>
        public void Set_Commentaire_Utilisateur(int p_IdUser, string p_strTexte)
        {
            var w_Table = _oPlanning.dsTache.TACHE_MEMO;
            var w_Row = w_Table.FindByID_TACHEID_USER(Identifiant, p_IdUser);
            if (string.IsNullOrWhiteSpace(p_strTexte))
            {
                w_Row?.Delete();
            }
            else
            {
                if (w_Row == null)
                {
                    w_Row = w_Table.InitNewRow();
                    w_Row.ID_TACHE = Identifiant;
                    w_Row.ID_USER = p_IdUser;
                    w_Table.AddTACHE_MEMORow(w_Row);
                }
                w_Row.TACHE_MEMO_USER = p_strTexte;
                w_Row.DATE_MODIFICATION = DateTime.Now;
            }
        }

        /// <summary>Commentaires de la tâche par utilisateur.</summary>
        public class claCommentaires
        {
            private readonly claAppGestionTache _oTache;

            internal claCommentaires(claAppGestionTache p_oTache)
            {
                _oTache = p_oTache;
                IdTache = p_oTache.Identifiant;
                Charger();
            }

            private long IdTache { get; }

            public Dictionary<int, claAppGestionTacheCommentaire> Commentaires { get; } = new Dictionary<int, claAppGestionTacheCommentaire>();

            private void Charger()
            {
                Commentaires.Clear();
                foreach (var w_Row in _oTache._oPlanning.dsTache.TACHE_MEMO.Where(r => r.RowState != DataRowState.Deleted && r.ID_TACHE == IdTache))
                {
                    var w_oCommentaire = new claAppGestionTacheCommentaire(_oTache._oBag, _oTache._oPlanning) { Lecture_Seule = _oTache.Lecture_Seule };
                    w_oCommentaire.Charger(IdTache, w_Row.ID_USER);
                    Commentaires.Add(w_Row.ID_USER, w_oCommentaire);
                }
            }

            /// <summary>Commentaire de l'utilisateur p_IdUser, relu de la table avec p_blnRecharger ; null s'il n'en a pas.</summary>
            public claAppGestionTacheCommentaire Get_Commentaire(int p_IdUser, bool p_blnRecharger)
            {
                if (p_blnRecharger)
                    Charger();
                return Commentaires.TryGetValue(p_IdUser, out var w_oCommentaire) ? w_oCommentaire : null;
            }
        }
    

        /// <summary>
        /// Premières tâches de la gamme (sans tâche qui les précède), chacune avec vrai quand elle est en
        /// amont de celle-ci (sur sa branche) ; celles de sa branche d'abord, puis par début.
        /// </summary>
        public List<Tuple<long, bool>> getListePremieresTachesGamme() => f_Extremites_Gamme(true);

        /// <summary>Dernières tâches de la gamme (sans tâche qui les suit), avec vrai pour celles en aval de celle-ci.</summary>
        public List<Tuple<long, bool>> getListeDernieresTachesGamme() => f_Extremites_Gamme(false);

        private List<Tuple<long, bool>> f_Extremites_Gamme(bool p_blnPremieres)
        {
            List<long> w_Branche = p_blnPremieres ? getListeTachePrecedentesGamme() : getListeTacheSuivantesGamme();
            return GammeReel.Where(n => (p_blnPremieres ? n.Entrant : n.Sortant).Count == 0 && n.lngIdentifiant != Identifiant)
                .Select(n => Tuple.Create(n.lngIdentifiant, w_Branche.Contains(n.lngIdentifiant)))
                .OrderByDescending(t => t.Item2)
                .ThenBy(t => _oPlanning.dsTache.TACHE.FindByID_TACHE(t.Item1)?.DATE_DEBUT_TACHE ?? DateTime.MaxValue)
                .ToList();
        }

        private int _intPositionGamme = -1;

        /// <summary>Retient la place de la tâche dans sa gamme réelle (GammeReel) ; p_blnRecalculer la relit.</summary>
        public void Determine_Position_Gamme(bool p_blnRecalculer)
        {
            if (p_blnRecalculer || _intPositionGamme < 0)
                _intPositionGamme = EstCharger ? GammeReel.FindIndex(n => n.lngIdentifiant == Identifiant) : -1;
        }

        /// <summary>Place de la tâche dans sa gamme réelle retenue par Determine_Position_Gamme ; -1 avant.</summary>
        public int Position_Sur_Gamme() => _intPositionGamme;

        public long Identifiant => Enregistrement.ID_TACHE;

        public string Code_Ressource => Enregistrement.COD_RESSOURCE;

        public DateTime Date_Debut_Tache
        {
            get => Enregistrement.DATE_DEBUT_TACHE;
            set => Enregistrement.DATE_DEBUT_TACHE = value;
        }

        public DateTime Date_Fin_Tache
        {
            get => Enregistrement.DATE_FIN_TACHE;
            set => Enregistrement.DATE_FIN_TACHE = value;
        }

        /// <summary>Durée de passage prévue, en minutes.</summary>
        public int Duree_Passage_Prevue
        {
            get => (int)Math.Round(Enregistrement.DUREE_PASSAGE_PREVUE);
            set => Enregistrement.DUREE_PASSAGE_PREVUE = value;
        }

        /// <summary>Durée de réglage prévue, en minutes.</summary>
        public int Duree_Reglage_Prevue
        {
            get => (int)Math.Round(Enregistrement.DUREE_REGLAGE_PREVUE);
            set => Enregistrement.DUREE_REGLAGE_PREVUE = value;
        }

        /// <summary>Vrai pour une tâche sortie du planning (à planifier), sans place sur sa ressource.</summary>
        public bool A_Planifier => Enregistrement.FLAG_TACHE_A_PLANIFIER;

        /// <summary>Remet la tâche dans le planning ; faux si aucune tâche modifiable n'est chargée.</summary>
        public bool Planifier()
        {
            return f_Changer_A_Planifier(false);
        }

        /// <summary>Sort la tâche du planning (elle devient à planifier) ; faux si aucune tâche modifiable n'est chargée.</summary>
        public bool Non_Planifier()
        {
            return f_Changer_A_Planifier(true);
        }

        private bool f_Changer_A_Planifier(bool p_blnAPlanifier)
        {
            if (!EstCharger || Lecture_Seule)
                return false;
            Enregistrement.FLAG_TACHE_A_PLANIFIER = p_blnAPlanifier;
            return true;
        }

        /// <summary>Tâche commencée ; une tâche qui n'est pas commencée n'est pas terminée non plus.</summary>
        public bool Commencer
        {
            get => Enregistrement.FLAG_TACHE_COMMENCEE;
            set
            {
                Enregistrement.FLAG_TACHE_COMMENCEE = value;
                if (!value)
                    Enregistrement.FLAG_TACHE_TERMINEE = false;
            }
        }

        /// <summary>Tâche terminée : elle est alors commencée et avancée à 100 %.</summary>
        public bool Terminer
        {
            get => Enregistrement.FLAG_TACHE_TERMINEE;
            set
            {
                if (!value)
                {
                    Non_Terminer();
                    return;
                }
                Enregistrement.FLAG_TACHE_TERMINEE = true;
                Enregistrement.FLAG_TACHE_COMMENCEE = true;
                Enregistrement.DEGRE_AVANCEMENT = 100;
            }
        }

        /// <summary>Rouvre une tâche terminée ; elle reste commencée, son avancement est celui que l'appelant donne ensuite.</summary>
        public void Non_Terminer()
        {
            Enregistrement.FLAG_TACHE_TERMINEE = false;
        }

        /// <summary>Etat de la tâche en clair : terminée, commencée ou non commencée.</summary>
        public string Libelle_Etat_Avancement()
        {
            if (Terminer)
                return Texte("Terminée");
            return Commencer ? Texte("Commencée") : Texte("Non commencée");
        }

        /// <summary>Liens dont la tâche est la destination ; relus de la table avec p_blnActualiser, ou quand la tâche chargée a changé.</summary>
        public List<claAppGestionLien> LiensEntrants(bool p_blnActualiser = false)
        {
            if (p_blnActualiser || _colLiensEntrants == null || _IdLiensEntrants != Identifiant)
                Actualise_LiensEntrants();
            return _colLiensEntrants;
        }

        /// <summary>Liens dont la tâche est la source ; relus de la table avec p_blnActualiser, ou quand la tâche chargée a changé.</summary>
        public List<claAppGestionLien> LiensSortants(bool p_blnActualiser = false)
        {
            if (p_blnActualiser || _colLiensSortants == null || _IdLiensSortants != Identifiant)
                Actualise_LiensSortants();
            return _colLiensSortants;
        }

        public void Actualise_LiensEntrants()
        {
            _IdLiensEntrants = Identifiant;
            _colLiensEntrants = f_Liens(_oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(Identifiant));
        }

        public void Actualise_LiensSortants()
        {
            _IdLiensSortants = Identifiant;
            _colLiensSortants = f_Liens(_oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(Identifiant));
        }

        private List<claAppGestionLien> f_Liens(dsLien0.LIENRow[] p_Rows)
        {
            List<claAppGestionLien> w_Liens = new List<claAppGestionLien>();
            foreach (dsLien0.LIENRow w_Row in p_Rows)
            {
                claAppGestionLien w_Lien = null;
                if (claAppGestionLien.Factory(_oPlanning, w_Row.ID_TACHE_SOURCE, w_Row.ID_TACHE_DESTINATION, w_Row.TYPE_LIEN, ref w_Lien))
                    w_Liens.Add(w_Lien);
            }
            return w_Liens;
        }

        /// <summary>
        /// Début au plus tôt que les liens entrants permettent : la plus tardive des fins des tâches sources,
        /// décalée de la durée de chaque lien (en avant pour un décalage, en arrière pour un chevauchement) ;
        /// DateTime.MinValue sans tâche précédente.
        /// </summary>
        public DateTime DateFin_TachePrecedentes()
        {
            DateTime w_dteFin = DateTime.MinValue;
            foreach (dsLien0.LIENRow w_Lien in _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(Identifiant))
            {
                dsTache1.TACHERow w_Source = _oPlanning.dsTache.TACHE.FindByID_TACHE(w_Lien.ID_TACHE_SOURCE);
                if (w_Source != null && w_Source.DATE_FIN_TACHE.AddMinutes(w_Lien.DUREE_LIEN) > w_dteFin)
                    w_dteFin = w_Source.DATE_FIN_TACHE.AddMinutes(w_Lien.DUREE_LIEN);
            }
            return w_dteFin;
        }

        /// <summary>Tâche qui précède celle-ci sur sa ressource (début le plus tard avant le sien) ; null s'il n'y en a pas.</summary>
        public claAppGestionTache GetTachePrecedente()
        {
            return GetTachePrecedente(Date_Debut_Tache);
        }

        /// <summary>Tâche planifiée de la même ressource dont le début est le plus tard avant p_Date ; null s'il n'y en a pas.</summary>
        public claAppGestionTache GetTachePrecedente(DateTime p_Date)
        {
            return f_Tache_Voisine(true, p_Date);
        }

        /// <summary>Tâche qui suit celle-ci sur sa ressource (début le plus tôt après le sien) ; null s'il n'y en a pas.</summary>
        public claAppGestionTache GetTacheSuivante()
        {
            return GetTacheSuivante(Date_Debut_Tache);
        }

        /// <summary>Tâche planifiée de la même ressource dont le début est le plus tôt après p_Date ; null s'il n'y en a pas.</summary>
        public claAppGestionTache GetTacheSuivante(DateTime p_Date)
        {
            return f_Tache_Voisine(false, p_Date);
        }

        /// <summary>Identifiant de la tâche précédente sur la ressource, -1 s'il n'y en a pas.</summary>
        public long Identifiant_Tache_Precedente => GetTachePrecedente()?.Identifiant ?? -1;

        /// <summary>Identifiant de la tâche suivante sur la ressource, -1 s'il n'y en a pas.</summary>
        public long Identifiant_Tache_Suivante => GetTacheSuivante()?.Identifiant ?? -1;

        // Les tâches à planifier n'ont pas de place sur la ressource et sont laissées de côté.
        private claAppGestionTache f_Tache_Voisine(bool p_blnAvant, DateTime p_Date)
        {
            long w_IdTache = Identifiant;
            string w_strRessource = Code_Ressource;
            IEnumerable<dsTache1.TACHERow> w_Taches = _oPlanning.dsTache.TACHE.Rows.Cast<dsTache1.TACHERow>()
                .Where(r => r.RowState != DataRowState.Deleted && r.ID_TACHE != w_IdTache && !r.FLAG_TACHE_A_PLANIFIER
                            && string.Equals(r.COD_RESSOURCE, w_strRessource, StringComparison.OrdinalIgnoreCase)
                            && (p_blnAvant ? r.DATE_DEBUT_TACHE < p_Date : r.DATE_DEBUT_TACHE > p_Date));
            dsTache1.TACHERow w_Row = p_blnAvant ? w_Taches.OrderByDescending(r => r.DATE_DEBUT_TACHE).FirstOrDefault()
                                                 : w_Taches.OrderBy(r => r.DATE_DEBUT_TACHE).FirstOrDefault();
            if (w_Row == null)
                return null;
            claAppGestionTache w_Tache = null;
            return Factory(_oPlanning, w_Row.ID_TACHE, ref w_Tache) ? w_Tache : null;
        }
    }
}
