using System;
using System.Data;
using System.Drawing;
using System.Linq;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion d'une ressource secondaire (quantitative) : table Ressource_Secondaire de dsRessourceSecondaire.</summary>
    public partial class claAppGestionRessourceSecondaire : claAppGestionRoot
    {
        public claAppGestionRessourceSecondaire(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsRessourceSecondaire.Ressource_Secondaire;
        protected override string NomChampLibelle => "LIB_RS";
        protected override string NomChampCouleur => "COULEUR_RS";
        protected override string NomElement => Texte("la ressource quantitative");

        public int Identifiant => (int)Enregistrement["ID_RS"];
        public string Libelle { get => Lire_Champ<string>("LIB_RS") ?? string.Empty; set => Enregistrement["LIB_RS"] = value; }
        public short Ordre => Lire_Champ<short>("ORDRE_RS");
        public Color Couleur { get => Color.FromArgb(Lire_Champ<int>("COULEUR_RS")); set => Enregistrement["COULEUR_RS"] = value.ToArgb(); }
        public int Identifiant_Famille { get => Lire_Champ<int>("ID_FAMILLE"); set => Enregistrement["ID_FAMILLE"] = value; }
        public eTypeInterval Interval_Saisie { get => (eTypeInterval)Lire_Champ<int>("INTERVAL_SAISIE"); set => Enregistrement["INTERVAL_SAISIE"] = (int)value; }
        public bool FlagFactionJourActif { get => Lire_Champ<bool>("FLAG_FACTION_JOUR_ACTIF"); set => Enregistrement["FLAG_FACTION_JOUR_ACTIF"] = value; }
        public bool FlagFactionMatinActif { get => Lire_Champ<bool>("FLAG_FACTION_MATIN_ACTIF"); set => Enregistrement["FLAG_FACTION_MATIN_ACTIF"] = value; }
        public bool FlagFactionApremActif { get => Lire_Champ<bool>("FLAG_FACTION_APREM_ACTIF"); set => Enregistrement["FLAG_FACTION_APREM_ACTIF"] = value; }
        public bool FlagFactionNuitActif { get => Lire_Champ<bool>("FLAG_FACTION_NUIT_ACTIF"); set => Enregistrement["FLAG_FACTION_NUIT_ACTIF"] = value; }
        public double QteDispoJour { get => Lire_Champ<double>("QTE_DISPO_JOUR"); set => Enregistrement["QTE_DISPO_JOUR"] = value; }
        public double QteDispoMatin { get => Lire_Champ<double>("QTE_DISPO_MATIN"); set => Enregistrement["QTE_DISPO_MATIN"] = value; }
        public double QteDispoAprem { get => Lire_Champ<double>("QTE_DISPO_APREM"); set => Enregistrement["QTE_DISPO_APREM"] = value; }
        public double QteDispoNuit { get => Lire_Champ<double>("QTE_DISPO_NUIT"); set => Enregistrement["QTE_DISPO_NUIT"] = value; }
        public string Sup_Lib_Famille { get => Lire_Champ<string>("SUP_LIB_FAMILLE"); set => Enregistrement["SUP_LIB_FAMILLE"] = value; }
        public int Sup_Nb_Besoin_Affectes { get => Lire_Champ<int>("SUP_NB_BS_AFFECTES"); set => Enregistrement["SUP_NB_BS_AFFECTES"] = value; }

        /// <summary>Active quand elle est chargée et qu'une de ses factions l'est (« True » / « False »).</summary>
        public string Flag_Actif => (EstCharger && (FlagFactionJourActif || FlagFactionMatinActif || FlagFactionApremActif || FlagFactionNuitActif)).ToString();

        private claAppDisponibiliteRS _oDisponibilite;

        /// <summary>Disponibilités de la ressource chargée.</summary>
        public claAppDisponibiliteRS Disponibilite
        {
            get
            {
                if (_oDisponibilite == null || _oDisponibilite.Identifiant != Identifiant)
                    _oDisponibilite = new claAppDisponibiliteRS(_oPlanning, this);
                return _oDisponibilite;
            }
        }

        /// <summary>Les disponibilités saisies depuis le dernier enregistrement sont abandonnées avec la ressource.</summary>
        public override void Annuler()
        {
            if (EstCharger)
                Disponibilite.Annuler();
            base.Annuler();
        }

        /// <summary>Famille de la ressource, chargée ; non chargée quand la ressource n'en a pas.</summary>
        public claAppGestionFamilleRessourceSecondaire Famille
        {
            get
            {
                var w_Famille = new claAppGestionFamilleRessourceSecondaire(_oBag, _oPlanning) { Active_Evenement_Message = false };
                w_Famille.Charger((object)Identifiant_Famille);
                return w_Famille;
            }
        }

        /// <summary>
        /// Charge la ressource d'identifiant donné dans p_Ressource, créée si besoin ; avec p_blnRecharger,
        /// les modifications en cours de l'objet sont d'abord abandonnées.
        /// </summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, int p_IdRS, ref claAppGestionRessourceSecondaire p_Ressource, bool p_blnRecharger)
        {
            if (p_Ressource == null)
                p_Ressource = new claAppGestionRessourceSecondaire(p_oPlanning.Bag, p_oPlanning);
            else if (p_blnRecharger)
                p_Ressource.Annuler();
            return p_Ressource.Charger((object)p_IdRS);
        }

        /// <summary>Prépare une nouvelle ressource de type p_TypeRS, disponible la journée, dans la première famille.</summary>
        public bool Ajouter(eTypeRS p_TypeRS)
        {
            if (!base.Ajouter(null))
                return false;
            Enregistrement["TYPE_RS"] = (short)p_TypeRS;
            return true;
        }

        /// <summary>Identifiant suivant, placée après les autres, saisie par demi-journée, faction de jour active.</summary>
        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            p_Row["ID_RS"] = Maximum("ID_RS") + 1;
            p_Row["ORDRE_RS"] = (short)(Maximum("ORDRE_RS") + 1);
            p_Row["INTERVAL_SAISIE"] = (int)eTypeInterval.PAR_DEMI_JOURNEE;
            p_Row["FLAG_FACTION_JOUR_ACTIF"] = true;
            var w_Famille = _oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire.Where(r => r.RowState != DataRowState.Deleted).OrderBy(r => r.ORDRE).FirstOrDefault();
            if (w_Famille != null)
                p_Row["ID_FAMILLE"] = w_Famille["ID_FAMILLE"];
        }

        /// <summary>Vrai quand un besoin utilise la ressource.</summary>
        public bool EstAffecterBesoin()
        {
            return EstCharger && !EstNouveau && Enregistrement.GetChildRows("Ressource_Secondaire_Besoin_Ressource_Secondaire").Any(r => r.RowState != DataRowState.Deleted);
        }

        /// <summary>Une ressource qu'un besoin utilise n'est pas supprimée.</summary>
        public override bool Supprimer()
        {
            if (EstAffecterBesoin())
                return Refuser(Texte("%1 est utilisée par un besoin : elle ne peut pas être supprimée.", Libelle));
            return base.Supprimer();
        }

        /// <summary>Donne à la ressource d'identifiant p_IdRS la couleur de la palette la plus éloignée de celles des autres.</summary>
        public bool Action_Gestion_Couleur(int p_IdRS, eTypeActionCouleur p_TypeAction)
        {
            if (!Charger((object)p_IdRS))
                return false;
            Couleur = Get_Couleur_Suivante();
            return Enregistrer();
        }
    }
}
