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
                if (!EstCharger || string.IsNullOrEmpty(Code_Activite) || !_oActivite.Charger(Code_Activite))
                    _oActivite.Decharger();
                return _oActivite;
            }
        }

        /// <summary>
        /// Cadence de la tâche (unités de cadence par heure) : celle de son opération sur sa machine
        /// (claAppGestionActiviteRessource.Cadence, puis sa formule en mode expert), ou la cadence moyenne
        /// de la machine quand l'opération n'y est pas déclarée compatible.
        /// </summary>
        public double Cadence_Configuree()
        {
            claAppGestionActiviteRessource w_oLien = null;
            if (claAppGestionActiviteRessource.Factory(_oPlanning, Code_Activite, Code_Ressource, ref w_oLien, true))
                return w_oLien.Cadence_Expert(this, w_oLien.Cadence(Quantite_Prevue, n => get_Code_Element_Technique(n)));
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
                            && (p_blnAvant ? r.DATE_DEBUT_TACHE < p_Date : r.DATE_DEBUT_TACHE > p_Date) && Restrictions.Accepte(r));
            dsTache1.TACHERow w_Row = p_blnAvant ? w_Taches.OrderByDescending(r => r.DATE_DEBUT_TACHE).FirstOrDefault()
                                                 : w_Taches.OrderBy(r => r.DATE_DEBUT_TACHE).FirstOrDefault();
            if (w_Row == null)
                return null;
            claAppGestionTache w_Tache = null;
            return Factory(_oPlanning, w_Row.ID_TACHE, ref w_Tache) ? w_Tache : null;
        }
            #region Détail de la tâche

        /// <summary>Restrictions de l'affichage courant : la navigation de la tâche vers ses voisines s'y tient.</summary>
        public claRestrictions Restrictions { get; } = new claRestrictions();

        /// <summary>Sections et ressources visibles (listes vides : toutes), tâches à planifier admises, horizon de dates.</summary>
        public class claRestrictions
        {
            public List<string> ListGroupes { get; } = new List<string>();

            public List<string> ListRessources { get; } = new List<string>();

            public bool A_Planifier { get; set; } = true;

            public DateTime DateMinimum { get; set; }

            public DateTime DateMaximum { get; set; }

            internal bool Accepte(dsTache1.TACHERow p_Row)
            {
                return (ListGroupes.Count == 0 || ListGroupes.Contains(p_Row.COD_GROUPE_RESSOURCE, StringComparer.OrdinalIgnoreCase))
                    && (ListRessources.Count == 0 || ListRessources.Contains(p_Row.COD_RESSOURCE, StringComparer.OrdinalIgnoreCase))
                    && (A_Planifier || !p_Row.FLAG_TACHE_A_PLANIFIER)
                    && (DateMinimum <= claGlobalInfo.XGANTT_DATE_NULLE || p_Row.DATE_FIN_TACHE >= DateMinimum)
                    && (DateMaximum <= claGlobalInfo.XGANTT_DATE_NULLE || p_Row.DATE_DEBUT_TACHE <= DateMaximum);
            }
        }

        // Une date nulle (ou la date nulle du Gantt) vide la colonne.
        private void f_Set_Date(string p_Colonne, DateTime p_Valeur)
        {
            Enregistrement[p_Colonne] = p_Valeur <= claGlobalInfo.XGANTT_DATE_NULLE ? (object)DBNull.Value : p_Valeur;
        }

        private object f_Date_Chargee(string p_Colonne)
        {
            return Enregistrement.HasVersion(DataRowVersion.Original) ? Enregistrement[p_Colonne, DataRowVersion.Original] : DBNull.Value;
        }

        /// <summary>Le début au plus tôt saisi diffère de celui du chargement de la tâche.</summary>
        public bool Date_Debut_Au_Plus_Tot_Saisie_Modifiee => !Equals(f_Date_Chargee("DATE_DEBUT_PLUS_TOT_SAISIE"), Enregistrement["DATE_DEBUT_PLUS_TOT_SAISIE"]);

        /// <summary>La fin au plus tard saisie diffère de celle du chargement de la tâche.</summary>
        public bool Date_Fin_Au_Plus_Tard_Saisie_Modifiee => !Equals(f_Date_Chargee("DATE_FIN_PLUS_TARD_SAISIE"), Enregistrement["DATE_FIN_PLUS_TARD_SAISIE"]);

        /// <summary>Début réel déclaré, et pas dans le futur.</summary>
        public bool Date_Debut_Declaree_Valide => Date_Debut_Declaree > claGlobalInfo.XGANTT_DATE_NULLE && Date_Debut_Declaree <= _oPlanning.SysRegistre.GetDateNow();

        /// <summary>Fin réelle déclarée, après le début réel et pas dans le futur.</summary>
        public bool Date_Fin_Declaree_Valide => Date_Fin_Declaree > claGlobalInfo.XGANTT_DATE_NULLE && Date_Fin_Declaree >= Date_Debut_Declaree && Date_Fin_Declaree <= _oPlanning.SysRegistre.GetDateNow();

        /// <summary>Méthode du temps restant d'une tâche commencée : 1 la cadence réelle déjà constatée, 2 la cadence prévue (0 : celle du registre).</summary>
        public short Methode_Calcul_Duree_Restante { get; set; }

        /// <summary>Pièces bonnes : la quantité réalisée moins la non conforme.</summary>
        public int Quantite_Conforme => Math.Max(0, Quantite_Realisee - Quantite_Non_Conforme);

        /// <summary>Quantité qui reste à produire (pièces bonnes manquantes).</summary>
        public int Calcul_Quantite_Restante() => Math.Max(0, Quantite_Prevue - Quantite_Conforme);

        /// <summary>Cadence réalisée en unités à produire par heure de passage hors arrêts.</summary>
        public int Cadence_Realise_UO_Produire => (int)Math.Round(f_Cadence(Enregistrement.QTE_REALISEE, Enregistrement.DUREE_PASSAGE_REALISEE - Enregistrement.DUREE_ARRETS_REALISEE));

        /// <summary>Cadence réalisée en pourcentage de la cadence prévue ; 0 sans cadence prévue.</summary>
        public int Pourcentage_Cadence_Prevu_UO_Produire => Cadence_Prevue_UO_Produire > 0 ? (int)Math.Round(100.0 * Cadence_Realise_UO_Produire / Cadence_Prevue_UO_Produire) : 0;

        /// <summary>Couleur de la cadence réalisée selon son pourcentage de la prévue : vert à 100 %, kaki dès 90, jaune dès 75, orange dès 50, rouge en dessous.</summary>
        public OV2_Planning.ActivityAttribute.XET_INDICATEUR Indicateur_Qualite_Cadence_Realisee
        {
            get
            {
                int w_Pourcentage = Pourcentage_Cadence_Prevu_UO_Produire;
                if (w_Pourcentage >= 100)
                    return OV2_Planning.ActivityAttribute.XET_INDICATEUR.X_INDICATEUR_VERT;
                if (w_Pourcentage >= 90)
                    return OV2_Planning.ActivityAttribute.XET_INDICATEUR.X_INDICATEUR_KAKI;
                if (w_Pourcentage >= 75)
                    return OV2_Planning.ActivityAttribute.XET_INDICATEUR.X_INDICATEUR_JAUNE;
                return w_Pourcentage >= 50 ? OV2_Planning.ActivityAttribute.XET_INDICATEUR.X_INDICATEUR_ORANGE : OV2_Planning.ActivityAttribute.XET_INDICATEUR.X_INDICATEUR_ROUGE;
            }
        }

        /// <summary>
        /// Passage qui reste à faire : la quantité restante à la cadence réelle hors arrêts
        /// (Methode_Calcul_Duree_Restante 1) ou à la cadence prévue (2) ; sans cadence connue, le
        /// passage planifié non réalisé.
        /// </summary>
        public int Calcul_Temps_Passage_Restant()
        {
            if (Terminer)
                return 0;
            double w_Cadence = Methode_Calcul_Duree_Restante == 1 ? Cadence_Realise_UO_Produire : Cadence_Prevue_UO_Produire;
            return w_Cadence > 0 ? (int)Math.Round(Calcul_Quantite_Restante() * 60 / w_Cadence) : Duree_Restant_Evaluer;
        }

        /// <summary>Reste du réglage (sauf réglage terminé) et passage restant.</summary>
        public int Calcul_Temps_Total_Restant()
        {
            if (Terminer)
                return 0;
            int w_Reglage = Reglage_Realiser_Terminer ? 0 : Math.Max(0, Duree_Reglage_Prevue - Duree_Reglage_Realise);
            return w_Reglage + Calcul_Temps_Passage_Restant();
        }

        /// <summary>
        /// Durées planifiées d'une tâche commencée : le réalisé et ce qui reste (tout le réalisé
        /// quand elle est terminée) ; sa fin suit. Une tâche non commencée garde ses durées.
        /// </summary>
        public void Calcul_Temps_Actualise()
        {
            if (!EstCharger || !Commencer)
                return;
            int w_Reglage = Duree_Reglage_Realise + (Terminer || Reglage_Realiser_Terminer ? 0 : Math.Max(0, Duree_Reglage_Prevue - Duree_Reglage_Realise));
            int w_Passage = Duree_Passage_Realise + Calcul_Temps_Passage_Restant();
            if (w_Reglage == Duree_Reglage_Planifie && w_Passage == Duree_Passage_Planifie)
                return;
            Enregistrement.DUREE_REGLAGE_PLANIFIEE = w_Reglage;
            Enregistrement.DUREE_PASSAGE_PLANIFIEE = w_Passage;
            Assigne_Date_Debut_Tache(Date_Debut_Tache, false);
        }

        /// <summary>Minutes de travail du calendrier de la tâche entre deux dates (0 quand la fin n'est pas après le début).</summary>
        public int Calcul_Duree(DateTime p_dteDebut, DateTime p_dteFin)
        {
            string w_strCalendrier = GetCodeCalendrier();
            if (string.IsNullOrEmpty(w_strCalendrier) || _oPlanning.dsCalendrier.CALENDRIER_ANNEE.Select("COD_CALENDRIER = '" + w_strCalendrier.Replace("'", "''") + "'").Length == 0)
                return p_dteFin > p_dteDebut ? (int)Math.Round((p_dteFin - p_dteDebut).TotalMinutes) : 0;
            return _oPlanning.Chrono.Calendrier_CalcDuration(p_dteDebut, p_dteFin, w_strCalendrier);
        }

        /// <summary>Inactivités entre deux dates : le temps hors travail du calendrier et les arrêts p_intArrets et p_intArretsReglage.</summary>
        public int Calcul_Duree_Pauses(DateTime p_dteDebut, DateTime p_dteFin, int p_intArrets, int p_intArretsReglage)
        {
            int w_Ecoule = p_dteFin > p_dteDebut ? (int)Math.Round((p_dteFin - p_dteDebut).TotalMinutes) : 0;
            return w_Ecoule - Calcul_Duree(p_dteDebut, p_dteFin) + p_intArrets + p_intArretsReglage;
        }

        /// <summary>Inactivités de la tâche : pauses du calendrier entre son début et sa fin, et ses arrêts déclarés.</summary>
        public int Duree_Inactivites => Calcul_Duree_Pauses(Date_Debut_Tache, Date_Fin_Tache, Duree_Arrets_Realise, Duree_Arrets_Reglage_Realise);

        /// <summary>La saisie des temps peut passer à la méthode p_Methode : c'est la sienne, ou aucun temps réalisé n'est encore saisi.</summary>
        public bool Autorise_Changement_Methode_Saisie_Temps(int p_Methode)
        {
            return p_Methode == Methode_Saisie_Temps || (Duree_Reglage_Realise == 0 && Duree_Passage_Realise == 0 && Duree_Arrets_Realise == 0 && Duree_Arrets_Reglage_Realise == 0);
        }

        /// <summary>La tâche ou ses alertes ont changé depuis leur chargement.</summary>
        public bool Controle_Modifications()
        {
            return EstCharger && (EstModifie || (Alertes?.ForceEnregistrement ?? false));
        }

        /// <summary>
        /// Passe la tâche sur l'opération p_Code (vide : sans opération) ; une opération inconnue
        /// est refusée (message dans Dernier_Message). Les durées prévues et la fin suivent.
        /// </summary>
        public bool ChangeCodeActivite(string p_Code)
        {
            if (!EstCharger || !f_Modifiable())
                return false;
            string w_strCode = (p_Code ?? string.Empty).Trim();
            if (w_strCode.Length > 0 && _oPlanning.dsActivite.ACTIVITE.FindByCOD_ACTIVITE(w_strCode) == null)
                return Refuser(Texte("L'opération « %1 » n'existe pas.", w_strCode));
            Enregistrement.COD_ACTIVITE = w_strCode;
            Calcul_Temps_Passage_Prevue(false);
            Calcul_Temps_Reglage_Prevu();
            Assigne_Date_Debut_Tache(Date_Debut_Tache, false);
            return true;
        }

        /// <summary>Code de l'entité N°p_NumEntite de la tâche (vide : aucune).</summary>
        public void ChangeEntite(int p_NumEntite, string p_Code)
        {
            Enregistrement["COD_ENTITE_" + p_NumEntite] = p_Code ?? string.Empty;
        }

        /// <summary>
        /// Code de l'élément technique N°p_NumElement de la tâche (vide : aucun) ; un code inconnu
        /// est refusé. La cadence et le réglage en dépendent : les durées prévues d'une tâche non
        /// commencée et sa fin suivent.
        /// </summary>
        public bool ChangeElementTechnique(int p_NumElement, string p_Code)
        {
            if (!EstCharger || !f_Modifiable())
                return false;
            string w_strCode = (p_Code ?? string.Empty).Trim();
            if (w_strCode.Length > 0 && _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE((short)p_NumElement, w_strCode) == null)
                return Refuser(Texte("L'élément technique « %1 » n'existe pas.", w_strCode));
            Enregistrement["COD_ELEMENT_TECHNIQUE_" + p_NumElement] = w_strCode;
            if (!Commencer)
            {
                Calcul_Temps_Passage_Prevue(false);
                Calcul_Temps_Reglage_Prevu();
                Assigne_Date_Debut_Tache(Date_Debut_Tache, false);
            }
            return true;
        }

        /// <summary>Type configuré de la zone N°p_intNumero des tâches, avec le numéro de fonction qu'il porte.</summary>
        public eNumTypeZone get_Type_Parametre(int p_intNumero)
        {
            object w_Type = _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, (eCleSysRegistre_Taches)((int)eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE + p_intNumero - 1));
            return (eNumTypeZone)Convert.ToInt64(w_Type ?? 0L);
        }

        /// <summary>Valeur typée de la zone N°p_intNumero de la tâche.</summary>
        public object get_Objet_Parametre(int p_intNumero)
        {
            return claDataZoneParametrable.Valeur((long)get_Type_Parametre(p_intNumero), get_Donnee_Param_Value(p_intNumero) as string);
        }

        /// <summary>
        /// Zones de la tâche calculées par une fonction programmable : chacune reçoit ce que sa
        /// fonction rend pour la tâche, sa précédente et la valeur par défaut de son type de retour
        /// (sans compilateur, elles restent).
        /// </summary>
        public void Actualise_Formule_Calcul()
        {
            if (!EstCharger || _oPlanning.Compilateur == null)
                return;
            for (int i = 1; i <= 10; i++)
            {
                claTypeParamComplexe w_Type = new claTypeParamComplexe((long)get_Type_Parametre(i));
                if (w_Type.TypeZone != eNumTypeZone.PARAM || w_Type.NumFonction <= 0)
                    continue;
                object w_Valeur = _oPlanning.Compilateur.ExecuteMethode(w_Type.NumFonction, new object[] { this, GetTachePrecedente(), _oPlanning.Compilateur.GetValeurDefaultRetour(w_Type.NumFonction) });
                set_Parametre(i, w_Valeur);
            }
        }

        /// <summary>
        /// Après le changement de la zone p_Source (de la tâche, d'une de ses entités ou
        /// informations process) : les zones calculées sont reprises, puis les durées prévues d'une
        /// tâche non commencée, que sa configuration donne, et sa fin.
        /// </summary>
        public void Lance_Recalcul_Methodes(sElementSource p_Source)
        {
            if (!EstCharger)
                return;
            Actualise_Formule_Calcul();
            if (Commencer)
                return;
            Calcul_Temps_Passage_Prevue(false);
            Calcul_Temps_Reglage_Prevu();
            Assigne_Date_Debut_Tache(Date_Debut_Tache, false);
        }

        /// <summary>Couleur (ARGB) de l'alerte manuelle, celle du registre.</summary>
        public int GetCouleurAlerte_Manuelle() => _oPlanning.SysRegistre.Couleur_Alerte_Manuelle;

        public partial class claInformationsProcess
        {
            /// <summary>La tâche porte l'information process N°p_Numero.</summary>
            public bool InformationExiste(int p_Numero)
            {
                return _oTache._oPlanning.dsTache.TACHE_INFO_PROCESS.FindByID_TACHENUM_INFO_PROCESS(_oTache.Identifiant, (short)p_Numero) != null;
            }

            /// <summary>L'information process N°p_Numero de la tâche ; null quand elle ne la porte pas.</summary>
            public claAppGestionTacheInformationProcess get_Information(int p_Numero)
            {
                claAppGestionTacheInformationProcess w_Info = get_Information_Ou_Vide(p_Numero);
                return w_Info.EstCharger ? w_Info : null;
            }

            /// <summary>Nouvelle information process N°p_Numero, ses zones à leur valeur vide, hors de la table jusqu'à Enregistrer.</summary>
            public claAppGestionTacheInformationProcess get_NewInformation(int p_Numero)
            {
                var w_Info = new claAppGestionTacheInformationProcess(_oTache._oBag, _oTache._oPlanning);
                w_Info.Ajouter(null);
                w_Info.Enregistrement.ID_TACHE = _oTache.Identifiant;
                w_Info.Enregistrement.NUM_INFO_PROCESS = (short)p_Numero;
                return w_Info;
            }

            /// <summary>Ajoute l'information process N°p_Numero à la tâche ; faux quand elle n'est pas configurée.</summary>
            public bool Ajouter(short p_Numero)
            {
                if (InformationExiste(p_Numero))
                    return true;
                if (_oTache._oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Rows.Find(p_Numero) == null)
                    return false;
                return get_NewInformation(p_Numero).Enregistrer();
            }
        }

        #endregion
    }
}
