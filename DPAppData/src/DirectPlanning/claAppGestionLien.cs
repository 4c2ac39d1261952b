using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Gestion d'un lien entre deux tâches (table LIEN de dsLien0, clé tâche source, tâche destination,
    /// type). DUREE_LIEN porte le décalage minimal (positif ou nul) ou le chevauchement maximal (négatif).
    /// </summary>
    public partial class claAppGestionLien : claAppGestionRoot
    {
        public claAppGestionLien(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsLien.LIEN;

        protected override string NomElement => Texte("le lien");

        public new dsLien0.LIENRow Enregistrement => (dsLien0.LIENRow)base.Enregistrement;

        public long Identifiant_Source => Enregistrement.ID_TACHE_SOURCE;

        public long Identifiant_Destination => Enregistrement.ID_TACHE_DESTINATION;

        public short Type_Lien => Enregistrement.TYPE_LIEN;

        /// <summary>Décalage (positif) ou chevauchement (négatif) du lien, en minutes.</summary>
        public int Duree
        {
            get => Enregistrement.DUREE_LIEN;
            set => Enregistrement.DUREE_LIEN = value;
        }

        /// <summary>Charge le lien de clé donnée dans p_Lien, créé si besoin ; faux s'il n'existe pas.</summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, long p_IdSource, long p_IdDestination, short p_TypeLien, ref claAppGestionLien p_Lien)
        {
            if (p_Lien == null)
            {
                p_Lien = new claAppGestionLien(p_oPlanning.Bag, p_oPlanning);
            }

            p_Lien.Decharger();
            return p_Lien.Charger_Cle(p_IdSource, p_IdDestination, p_TypeLien);
        }

        /// <summary>Prépare un nouveau lien sans décalage, hors de la table jusqu'à Enregistrer.</summary>
        public bool Ajouter(long p_IdSource, long p_IdDestination, short p_TypeLien = 1)
        {
            Decharger();
            f_Positionner(_oPlanning.dsLien.LIEN.InitNewRow(p_IdSource, p_IdDestination, p_TypeLien));
            return true;
        }

        /// <summary>
        /// Contrôle le lien : un nouveau lien ne double pas un lien existant entre les mêmes tâches
        /// (p_NumChamp = 1), sa clé étant celle de la table.
        /// </summary>
        public override bool Valider(ref int p_NumChamp)
        {
            if (EstCharger && EstNouveau && _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(Identifiant_Source, Identifiant_Destination, Type_Lien) != null)
            {
                p_NumChamp = 1;
                return Refuser(Texte("La tâche #%1 est déjà liée à la tâche #%2.", Identifiant_Source.ToString(), Identifiant_Destination.ToString()));
            }
            return true;
        }
    }
}
