using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace DirectPlanning
{
    public partial class claAppGestionTache
    {
        /// <summary>Code de l'élément technique N°p_NumElement de la tâche (COD_ELEMENT_TECHNIQUE_n).</summary>
        public string get_Code_Element_Technique(int p_NumElement)
        {
            return Enregistrement.get_COD_ELEMENT_TECHNIQUE(p_NumElement);
        }

        /// <summary>Libellé de l'élément technique N°p_NumElement de la tâche ; vide s'il n'est pas dans la liste des éléments.</summary>
        public string get_Libelle_Element_Technique(int p_NumElement)
        {
            dsElementTechnique0.ELEMENT_TECHNIQUERow w_Row = f_Element_Technique(p_NumElement);
            return w_Row == null ? string.Empty : w_Row.LIB_ELEMENT_TECHNIQUE;
        }

        /// <summary>Couleur de l'élément technique N°p_NumElement de la tâche ; Color.Empty s'il n'est pas dans la liste des éléments.</summary>
        public Color GetCouleurElement_Technique(int p_NumElement)
        {
            dsElementTechnique0.ELEMENT_TECHNIQUERow w_Row = f_Element_Technique(p_NumElement);
            return w_Row == null ? Color.Empty : Color.FromArgb(w_Row.COULEUR);
        }

        private dsElementTechnique0.ELEMENT_TECHNIQUERow f_Element_Technique(int p_NumElement)
        {
            string w_Code = get_Code_Element_Technique(p_NumElement);
            return string.IsNullOrEmpty(w_Code) ? null : _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE((short)p_NumElement, w_Code);
        }

        /// <summary>
        /// Gamme réelle de la tâche : toutes les tâches reliées à elle par les liens du planning, de
        /// proche en proche dans les deux sens, chacune avec ses noeuds entrants et sortants ; la
        /// tâche elle-même en premier.
        /// </summary>
        public List<sNoeudReel> GammeReel
        {
            get
            {
                Dictionary<long, sNoeudReel> w_Noeuds = new Dictionary<long, sNoeudReel>();
                List<sNoeudReel> w_Liste = new List<sNoeudReel>();
                Queue<sNoeudReel> w_AVoir = new Queue<sNoeudReel>();
                f_Noeud(w_Noeuds, w_Liste, Enregistrement.ID_TACHE, w_AVoir);
                while (w_AVoir.Count > 0)
                {
                    sNoeudReel w_Noeud = w_AVoir.Dequeue();
                    foreach (dsLien0.LIENRow w_Lien in _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(w_Noeud.lngIdentifiant))
                    {
                        sNoeudReel w_Suivant = f_Noeud(w_Noeuds, w_Liste, w_Lien.ID_TACHE_DESTINATION, w_AVoir);
                        w_Noeud.Sortant.Add(w_Suivant);
                        w_Suivant.Entrant.Add(w_Noeud);
                        w_Noeud.Durees[w_Suivant.lngIdentifiant] = w_Suivant.Durees[w_Noeud.lngIdentifiant] = w_Lien.DUREE_LIEN;
                    }

                    // Les prédécesseurs sont seulement mis à voir : leur lien vers ce noeud est posé quand ils sont vus.
                    foreach (dsLien0.LIENRow w_Lien in _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(w_Noeud.lngIdentifiant))
                        f_Noeud(w_Noeuds, w_Liste, w_Lien.ID_TACHE_SOURCE, w_AVoir);
                }
                return w_Liste;
            }
        }

        // Noeud de la tâche p_IdTache, créé et mis à voir (avec ses prédécesseurs) à sa première rencontre.
        private sNoeudReel f_Noeud(Dictionary<long, sNoeudReel> p_Noeuds, List<sNoeudReel> p_Liste, long p_IdTache, Queue<sNoeudReel> p_AVoir)
        {
            if (p_Noeuds.TryGetValue(p_IdTache, out sNoeudReel w_Noeud))
                return w_Noeud;
            dsTache1.TACHERow w_Row = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_IdTache);
            w_Noeud = new sNoeudReel { lngIdentifiant = p_IdTache };
            if (w_Row != null)
            {
                w_Noeud.Commencer = w_Row.FLAG_TACHE_COMMENCEE;
                w_Noeud.Terminer = w_Row.FLAG_TACHE_TERMINEE;
                w_Noeud.Verrouiller = w_Row.FLAG_TACHE_VERROUILLEE;
            }
            p_Noeuds.Add(p_IdTache, w_Noeud);
            p_Liste.Add(w_Noeud);
            p_AVoir.Enqueue(w_Noeud);
            return w_Noeud;
        }

        #region Données de la ligne

        public string Identifiant_ERP => Enregistrement.ID_TACHE_ERP;

        public string Libelle { get => Enregistrement.LIB_TACHE; set => Enregistrement.LIB_TACHE = value; }

        public string Notes
        {
            get => Enregistrement.MEMO_TACHE;
            set => Enregistrement.MEMO_TACHE = value;
        }

        public string Code_Activite => Enregistrement.COD_ACTIVITE;

        public bool Est_Planifier => !Enregistrement.FLAG_TACHE_A_PLANIFIER;

        public bool Verrouiller { get => Enregistrement.FLAG_TACHE_VERROUILLEE; set => Enregistrement.FLAG_TACHE_VERROUILLEE = value; }

        public bool Reglage_Realiser_Terminer { get => Enregistrement.FLAG_REGLAGE_REALISE_TERMINE; set => Enregistrement.FLAG_REGLAGE_REALISE_TERMINE = value; }

        public bool Imposer_Duree_Reglage_Prevue { get => Enregistrement.FLAG_DUREE_REGLAGE_PREVUE_IMPOSEE; set => Enregistrement.FLAG_DUREE_REGLAGE_PREVUE_IMPOSEE = value; }

        public bool Imposer_Duree_Passage_Prevue { get => Enregistrement.FLAG_IMPOSE_DUREE_PASSAGE_PREVUE; set => Enregistrement.FLAG_IMPOSE_DUREE_PASSAGE_PREVUE = value; }

        /// <summary>Degré d'avancement de la tâche (pourcentage).</summary>
        public short Etat_Avancement
        {
            get => (short)Math.Round(Enregistrement.DEGRE_AVANCEMENT);
            set => Enregistrement.DEGRE_AVANCEMENT = value;
        }

        /// <summary>Texte de l'alerte manuelle posée sur la tâche ; vide sans alerte.</summary>
        public string Lib_Alerte_Manuelle
        {
            get => Enregistrement.LIB_ALERTE_MANUELLE;
            set => Enregistrement.LIB_ALERTE_MANUELLE = value;
        }

        /// <summary>Code de l'entité N°p_NumEntite de la tâche (COD_ENTITE_n).</summary>
        public string get_Code_Entite(int p_NumEntite) => Enregistrement.get_COD_ENTITE(p_NumEntite);

        /// <summary>Valeur de la zone paramétrable N°p_intNumero de la tâche.</summary>
        public object get_Donnee_Param_Value(int p_intNumero) => Enregistrement.get_DONNEE_PARAM(p_intNumero);

        public string Libelle_Activite => _oPlanning.dsActivite.ACTIVITE.FindByCOD_ACTIVITE(Code_Activite ?? string.Empty)?.LIB_ACTIVITE ?? string.Empty;

        /// <summary>Couleur de l'opération (activité) de la tâche ; Color.Empty si elle n'est pas dans la liste.</summary>
        public Color GetCouleur_Activite()
        {
            dsActivite0.ACTIVITERow w_Row = _oPlanning.dsActivite.ACTIVITE.FindByCOD_ACTIVITE(Code_Activite ?? string.Empty);
            return w_Row == null ? Color.Empty : Color.FromArgb(w_Row.COULEUR);
        }

        /// <summary>Couleur de la section (groupe) de la ressource de la tâche ; Color.Empty sans section connue.</summary>
        public Color GetCouleur_Section()
        {
            dsGroupeRessource0.GROUPE_RESSOURCERow w_Row = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(Ressource.Code_Section ?? string.Empty);
            return w_Row == null ? Color.Empty : Color.FromArgb(w_Row.COULEUR);
        }

        #endregion

        #region Dates

        /// <summary>Début déclaré (réalisé) de la tâche ; DateTime.MinValue s'il n'est pas déclaré.</summary>
        public DateTime Date_Debut_Declaree
        {
            get => f_Date("DATE_DEBUT_TACHE_DECLAREE");
            set => Enregistrement.DATE_DEBUT_TACHE_DECLAREE = value;
        }

        public DateTime Date_Fin_Declaree { get => f_Date("DATE_FIN_TACHE_DECLAREE"); set => f_Set_Date("DATE_FIN_TACHE_DECLAREE", value); }

        public DateTime Date_Debut_Plus_Tot => f_Date("DATE_DEBUT_PLUS_TOT_REELLE");

        public DateTime Date_Debut_Plus_Tot_Saisie { get => f_Date("DATE_DEBUT_PLUS_TOT_SAISIE"); set => f_Set_Date("DATE_DEBUT_PLUS_TOT_SAISIE", value); }

        public DateTime Date_Debut_Plus_Tot_Calculee => f_Date("DATE_DEBUT_PLUS_TOT_CALCULEE");

        public DateTime Date_Fin_Plus_Tard => f_Date("DATE_FIN_AU_PLUS_TARD_REELLE");

        public DateTime Date_Fin_Plus_Tard_Saisie { get => f_Date("DATE_FIN_PLUS_TARD_SAISIE"); set => f_Set_Date("DATE_FIN_PLUS_TARD_SAISIE", value); }

        public DateTime Date_Fin_Plus_Tard_Calculee => f_Date("DATE_FIN_PLUS_TARD_CALCULEE");

        /// <summary>Début de la tâche tel qu'il était au chargement du planning (avant les modifications en cours).</summary>
        public DateTime Date_Debut_Initiale => f_Date_Initiale("DATE_DEBUT_TACHE");

        public DateTime Date_Fin_Initiale => f_Date_Initiale("DATE_FIN_TACHE");

        /// <summary>Date de la dernière action enregistrée sur la tâche ; DateTime.MinValue sans action.</summary>
        public DateTime Date_MAJ
        {
            get
            {
                object w_Max = _oPlanning.dsTache.TACHE_ACTION.Compute("MAX(DATE_ACTION)", "ID_TACHE = " + Identifiant);
                return w_Max is DateTime w_Date ? w_Date : DateTime.MinValue;
            }
        }

        /// <summary>Début du passage : le début de la tâche après son réglage planifié.</summary>
        public DateTime Date_Debut_Passage()
        {
            return Date_Debut_Tache.AddMinutes(Duree_Reglage_Planifie);
        }

        /// <summary>Début au plus tôt imposé de la gamme : le plus tardif de ceux des premières tâches de la gamme ; DateTime.MinValue sans contrainte.</summary>
        public DateTime Date_Debut_Plus_Tot_Gamme
        {
            get
            {
                IEnumerable<DateTime> w_Dates = GammeReel.Where(n => n.Entrant.Count == 0).Select(n => f_Date(n.lngIdentifiant, "DATE_DEBUT_PLUS_TOT_SAISIE")).Where(d => d != DateTime.MinValue);
                return w_Dates.DefaultIfEmpty(DateTime.MinValue).Max();
            }
        }

        /// <summary>Fin au plus tard imposée de la gamme : la plus précoce de celles des dernières tâches de la gamme ; DateTime.MinValue sans contrainte.</summary>
        public DateTime Date_Fin_Plus_Tard_Gamme
        {
            get
            {
                IEnumerable<DateTime> w_Dates = GammeReel.Where(n => n.Sortant.Count == 0).Select(n => f_Date(n.lngIdentifiant, "DATE_FIN_PLUS_TARD_SAISIE")).Where(d => d != DateTime.MinValue);
                return w_Dates.DefaultIfEmpty(DateTime.MinValue).Min();
            }
        }

        /// <summary>Début au plus tôt dû aux marqueurs : la plus tardive des réceptions prévues des marqueurs actifs de la tâche ; DateTime.MinValue sans marqueur.</summary>
        public DateTime Date_Debut_Plus_Tot_Marqueurs
        {
            get
            {
                return _oPlanning.dsTache.TACHE_MARQUEUR.Select("ID_TACHE = " + Identifiant + " AND FLAG_ACTIF = true AND DATE_RECEPTION_PREVUE IS NOT NULL")
                    .Select(r => (DateTime)r["DATE_RECEPTION_PREVUE"]).DefaultIfEmpty(DateTime.MinValue).Max();
            }
        }

        private DateTime f_Date(string p_Colonne) => Enregistrement.IsNull(p_Colonne) ? DateTime.MinValue : (DateTime)Enregistrement[p_Colonne];

        private DateTime f_Date(long p_IdTache, string p_Colonne)
        {
            DataRow w_Row = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_IdTache);
            return w_Row == null || w_Row.IsNull(p_Colonne) ? DateTime.MinValue : (DateTime)w_Row[p_Colonne];
        }

        private DateTime f_Date_Initiale(string p_Colonne)
        {
            DataRowVersion w_Version = Enregistrement.HasVersion(DataRowVersion.Original) ? DataRowVersion.Original : DataRowVersion.Current;
            object w_Valeur = Enregistrement[p_Colonne, w_Version];
            return w_Valeur is DateTime w_Date ? w_Date : DateTime.MinValue;
        }

        #endregion

        #region Durées (minutes)

        public int Duree_Tache => (int)Math.Round(Enregistrement.DUREE_TACHE_PLANIFIEE);

        public int Duree_Total_Prevue => Duree_Reglage_Prevue + Duree_Passage_Prevue;

        public int Duree_Reglage_Planifie => (int)Math.Round(Enregistrement.DUREE_REGLAGE_PLANIFIEE);

        public int Duree_Passage_Planifie => (int)Math.Round(Enregistrement.DUREE_PASSAGE_PLANIFIEE);

        public int Duree_Total_Planifie => Duree_Reglage_Planifie + Duree_Passage_Planifie;

        public int Duree_Reglage_Realise { get => (int)Math.Round(Enregistrement.DUREE_REGLAGE_REALISEE); set => Enregistrement.DUREE_REGLAGE_REALISEE = value; }

        public int Duree_Passage_Realise { get => (int)Math.Round(Enregistrement.DUREE_PASSAGE_REALISEE); set => Enregistrement.DUREE_PASSAGE_REALISEE = value; }

        public int Duree_Total_Realise => Duree_Reglage_Realise + Duree_Passage_Realise;

        public int Duree_Arrets_Realise
        {
            get => (int)Math.Round(Enregistrement.DUREE_ARRETS_REALISEE);
            set => Enregistrement.DUREE_ARRETS_REALISEE = value;
        }

        public int Duree_Arrets_Reglage_Realise
        {
            get => (int)Math.Round(Enregistrement.DUREE_ARRETS_REGLAGE_REALISEE);
            set => Enregistrement.DUREE_ARRETS_REGLAGE_REALISEE = value;
        }

        /// <summary>Passage planifié qui reste à réaliser (jamais négatif).</summary>
        public int Duree_Restant_Evaluer => Math.Max(0, Duree_Passage_Planifie - Duree_Passage_Realise);

        /// <summary>Minutes de fin après la fin au plus tard de la tâche ; 0 sans fin au plus tard ou sans retard.</summary>
        public int Duree_Retard
        {
            get
            {
                DateTime w_FinPlusTard = Date_Fin_Plus_Tard;
                if (w_FinPlusTard == DateTime.MinValue || Date_Fin_Tache <= w_FinPlusTard)
                    return 0;
                return (int)Math.Round((Date_Fin_Tache - w_FinPlusTard).TotalMinutes);
            }
        }

        #endregion

        #region Quantités et cadences

        public int Quantite_Prevue => (int)Math.Round(Enregistrement.QTE_PREVUE);

        public int Quantite_Realisee
        {
            get => (int)Math.Round(Enregistrement.QTE_REALISEE);
            set => Enregistrement.QTE_REALISEE = value;
        }

        public int Quantite_Non_Conforme
        {
            get => (int)Math.Round(Enregistrement.QTE_NON_CONFORME);
            set => Enregistrement.QTE_NON_CONFORME = value;
        }

        /// <summary>Pourcentage de gâche variable de la ressource de la tâche.</summary>
        public decimal Pourcentage_Gache_Variable
        {
            get
            {
                claAppGestionRessource w_Ressource = Ressource;
                return w_Ressource.EstCharger ? Convert.ToDecimal(w_Ressource.Enregistrement["POURC_GACHE_VARIABLE"]) : 0m;
            }
        }

        /// <summary>Unités à produire par unité opératoire (1 quand la tâche n'en donne pas : mêmes unités).</summary>
        public double Nombre_UO_Produire_UO_Operatoire => Enregistrement.NB_UO_PRODUIRE_PAR_UO_OPERATOIRE > 0 ? Enregistrement.NB_UO_PRODUIRE_PAR_UO_OPERATOIRE : 1;

        /// <summary>Unités de cadence par unité opératoire (1 quand la tâche n'en donne pas : mêmes unités).</summary>
        public double Nombre_UO_Cadence_UO_Operatoire => Enregistrement.NB_UO_CADENCE_PAR_UO_OPERATOIRE > 0 ? Enregistrement.NB_UO_CADENCE_PAR_UO_OPERATOIRE : 1;

        /// <summary>Quantité opératoire hors gâche : la quantité prévue en unités opératoires.</summary>
        public int Quantite_Operatoire_HG => (int)Math.Round(Enregistrement.QTE_PREVUE / Nombre_UO_Produire_UO_Operatoire);

        /// <summary>Quantité opératoire gâche variable comprise.</summary>
        public int Quantite_Operatoire_GVC => (int)Math.Round(Quantite_Operatoire_HG * (1 + (double)Pourcentage_Gache_Variable / 100));

        /// <summary>Quantité opératoire gâche variable comprise, en unités de cadence.</summary>
        public int Quantite_Produire_UO_Cadence => (int)Math.Round(Quantite_Operatoire_GVC * Nombre_UO_Cadence_UO_Operatoire);

        /// <summary>Cadence prévue (unités de cadence par heure de passage prévu) ; 0 sans passage prévu.</summary>
        public double Cadence_Prevue => f_Cadence(Quantite_Produire_UO_Cadence, Enregistrement.DUREE_PASSAGE_PREVUE);

        /// <summary>Cadence prévue en unités à produire par heure de passage prévu.</summary>
        public int Cadence_Prevue_UO_Produire => (int)Math.Round(f_Cadence(Enregistrement.QTE_PREVUE, Enregistrement.DUREE_PASSAGE_PREVUE));

        /// <summary>Cadence réalisée : quantité réalisée par heure de passage réalisé.</summary>
        public int Cadence_Realisee => (int)Math.Round(f_Cadence(Enregistrement.QTE_REALISEE, Enregistrement.DUREE_PASSAGE_REALISEE));

        public string Libelle_Unite_Oeuvre_Production => Ressource.Libelle_Unite_Oeuvre_Production;

        private static double f_Cadence(double p_Quantite, double p_DureeMinutes) => p_DureeMinutes > 0 ? p_Quantite * 60 / p_DureeMinutes : 0;

        #endregion

        #region Alertes

        /// <summary>Textes des alertes actives de retard et de contrainte de la tâche.</summary>
        public string Libelle_Alerte_Tache => f_Libelle_Alertes(r => r.ID_FAMILLE_ALERTE == (int)eFamille_Alerte.Contrainte_Temporelle || r.ID_FAMILLE_ALERTE == (int)eFamille_Alerte.Contraintes);

        /// <summary>Textes des alertes personnelles actives posées par les utilisateurs.</summary>
        public string Libelle_Alerte_Utilisateur() => f_Libelle_Alertes(r => r.ID_FAMILLE_ALERTE == (int)eFamille_Alerte.Gestion_Production);

        /// <summary>Textes des alertes actives sur les marqueurs (réception, contrainte de marqueur).</summary>
        public string Libelle_Alerte_Marqueur() => f_Libelle_Alertes(r => f_Alertes_Marqueur.Contains((eNumero_Alerte)r.NUM_ALERTE));

        public string Libelle_Alerte_Cycle() => f_Libelle_Alertes(r => r.ID_FAMILLE_ALERTE == (int)eFamille_Alerte.Erreurs_Incoherence);

        public string Libelle_Alerte_Incoherence() => f_Libelle_Alertes(r => r.ID_FAMILLE_ALERTE == (int)eFamille_Alerte.Notifications_Incoherence);

        private static readonly eNumero_Alerte[] f_Alertes_Marqueur =
        {
            eNumero_Alerte.Alerte_Configuration_Marqueur, eNumero_Alerte.Alerte_sur_marqueur, eNumero_Alerte.Contrainte_marqueur_tot,
            eNumero_Alerte.Contrainte_tache_Marqueur_trop_tard, eNumero_Alerte.Risque_Contrainte_tache_Marqueur_trop_tard,
        };

        // Le texte d'une alerte est le nom de son numéro ; les alertes retenues, actives et non acquittées, une par ligne.
        private string f_Libelle_Alertes(Func<dsTache1.TACHE_ALERTESRow, bool> p_Filtre)
        {
            IEnumerable<string> w_Textes = _oPlanning.dsTache.TACHE_ALERTES.Select("ID_TACHE = " + Identifiant + " AND FLAG_ACTIVE = true AND FLAG_ALERTE_ACQUITTEE = false")
                .Cast<dsTache1.TACHE_ALERTESRow>().Where(p_Filtre).OrderBy(r => r.NUM_ALERTE)
                .Select(r => ((eNumero_Alerte)r.NUM_ALERTE).ToString().Replace('_', ' ').Trim());
            return string.Join(Environment.NewLine, w_Textes);
        }

        #endregion

        #region Tâches voisines

        /// <summary>La tâche d'identifiant donné, chargée dans une nouvelle instance ; null si elle n'existe pas.</summary>
        public claAppGestionTache getTache(long p_IdTache)
        {
            claAppGestionTache w_Tache = null;
            return Factory(_oPlanning, p_IdTache, ref w_Tache, Lecture_Seule) ? w_Tache : null;
        }

        /// <summary>Identifiants des tâches qui précèdent celle-ci par un lien, rangés.</summary>
        public List<long> getListeTachePrecedentes()
        {
            return _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(Identifiant).Select(l => l.ID_TACHE_SOURCE).Distinct().OrderBy(i => i).ToList();
        }

        /// <summary>Identifiants des tâches qui suivent celle-ci par un lien, rangés.</summary>
        public List<long> getListeTacheSuivantes()
        {
            return _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(Identifiant).Select(l => l.ID_TACHE_DESTINATION).Distinct().OrderBy(i => i).ToList();
        }

        /// <summary>Identifiants de toutes les tâches de la gamme réelle, la tâche d'abord.</summary>
        public List<long> getListeTachesGamme() => GammeReel.Select(n => n.lngIdentifiant).ToList();

        /// <summary>La précédente N°p_NoSelGamme (à partir de 0) sur la gamme ; null s'il n'y en a pas autant.</summary>
        public claAppGestionTache GetTachePrecedenteGamme(int p_NoSelGamme) => f_Voisine(getListeTachePrecedentes(), p_NoSelGamme);

        /// <summary>La suivante N°p_NoSelGamme (à partir de 0) sur la gamme ; null s'il n'y en a pas autant.</summary>
        public claAppGestionTache GetTacheSuivanteGamme(int p_NoSelGamme) => f_Voisine(getListeTacheSuivantes(), p_NoSelGamme);

        private claAppGestionTache f_Voisine(List<long> p_Liste, int p_Index) => p_Index >= 0 && p_Index < p_Liste.Count ? getTache(p_Liste[p_Index]) : null;

        #endregion

        #region Marqueurs, informations process et besoins de la tâche

        public claMarqueurs Marqueurs => new claMarqueurs(this);

        public claInformationsProcess InformationsProcess => new claInformationsProcess(this);

        /// <summary>Besoins de la tâche par identifiant de besoin, lus à la première demande.</summary>
        public claBesoins Besoins => _oBesoins != null && _oBesoins.IdTache == Identifiant ? _oBesoins : (_oBesoins = new claBesoins(this));

        private claBesoins _oBesoins;

        public IEnumerable<claAppGestionTacheBesoins> Liste_Besoins => Besoins.Values;

        /// <summary>Marqueurs de la tâche (TACHE_MARQUEUR).</summary>
        public class claMarqueurs
        {
            private readonly claAppGestionTache _oTache;

            internal claMarqueurs(claAppGestionTache p_Tache)
            {
                _oTache = p_Tache;
            }

            /// <summary>Le marqueur N°p_NumMarqueur de la tâche ; non chargé si la tâche ne le porte pas.</summary>
            public claAppGestionTacheMarqueur GetMarqueur(short p_NumMarqueur)
            {
                var w_Marqueur = new claAppGestionTacheMarqueur(_oTache._oBag, _oTache._oPlanning) { Lecture_Seule = _oTache.Lecture_Seule };
                w_Marqueur.Charger(_oTache.Identifiant, p_NumMarqueur);
                return w_Marqueur;
            }
        }

        /// <summary>Informations process de la tâche (TACHE_INFO_PROCESS).</summary>
        public partial class claInformationsProcess
        {
            private readonly claAppGestionTache _oTache;

            internal claInformationsProcess(claAppGestionTache p_Tache)
            {
                _oTache = p_Tache;
            }

            /// <summary>L'information process N°p_Numero de la tâche ; non chargée si la tâche ne la porte pas.</summary>
            public claAppGestionTacheInformationProcess get_Information_Ou_Vide(int p_Numero)
            {
                var w_Info = new claAppGestionTacheInformationProcess(_oTache._oBag, _oTache._oPlanning) { Lecture_Seule = _oTache.Lecture_Seule };
                w_Info.Charger(_oTache.Identifiant, (short)p_Numero);
                return w_Info;
            }
        }

        /// <summary>Besoins de la tâche (TACHE_BESOIN), par identifiant de besoin.</summary>
        public class claBesoins : Dictionary<int, claAppGestionTacheBesoins>
        {
            private readonly claAppGestionTache _oTache;

            internal claBesoins(claAppGestionTache p_Tache)
            {
                _oTache = p_Tache;
                IdTache = p_Tache.Identifiant;
                foreach (dsTache1.TACHE_BESOINRow w_Row in p_Tache._oPlanning.dsTache.TACHE_BESOIN.Select("ID_TACHE = " + IdTache))
                    f_Ajouter(w_Row.ID_BESOIN);
            }

            internal long IdTache { get; }

            /// <summary>Ajoute le besoin p_IdBesoin à la tâche, sans quantité imposée ; rend le besoin chargé.</summary>
            public claAppGestionTacheBesoins Ajouter(int p_IdBesoin)
            {
                dsTache1.TACHE_BESOINDataTable w_Table = _oTache._oPlanning.dsTache.TACHE_BESOIN;
                if (w_Table.FindByID_TACHEID_BESOIN(IdTache, p_IdBesoin) == null)
                {
                    DataRow w_Row = w_Table.NewRow();
                    w_Row["ID_TACHE"] = IdTache;
                    w_Row["ID_BESOIN"] = p_IdBesoin;
                    w_Table.Rows.Add(w_Row);
                }
                return ContainsKey(p_IdBesoin) ? this[p_IdBesoin] : f_Ajouter(p_IdBesoin);
            }

            /// <summary>Le besoin p_IdBesoin de la tâche ; un besoin non chargé si la tâche ne l'a pas.</summary>
            public claAppGestionTacheBesoins get_Besoin_Ou_Vide(int p_IdBesoin)
            {
                return TryGetValue(p_IdBesoin, out claAppGestionTacheBesoins w_Besoin) ? w_Besoin : new claAppGestionTacheBesoins(_oTache._oBag, _oTache._oPlanning);
            }

            private claAppGestionTacheBesoins f_Ajouter(int p_IdBesoin)
            {
                var w_Besoin = new claAppGestionTacheBesoins(_oTache._oBag, _oTache._oPlanning) { Lecture_Seule = _oTache.Lecture_Seule };
                w_Besoin.Charger(IdTache, p_IdBesoin);
                Add(p_IdBesoin, w_Besoin);
                return w_Besoin;
            }
        }

        #endregion
    }
}
