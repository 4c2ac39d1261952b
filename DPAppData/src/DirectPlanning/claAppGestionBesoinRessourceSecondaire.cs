using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Une ressource secondaire qui satisfait un besoin (table Besoin_Ressource_Secondaire) : son rang
    /// (Ordre) dit dans quel ordre les ressources servent les besoins.
    /// </summary>
    public class claAppGestionBesoinRessourceSecondaire : claAppGestionRoot, ISelectionListe
    {
        public claAppGestionBesoinRessourceSecondaire(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsRessourceSecondaire.Besoin_Ressource_Secondaire;
        protected override string NomElement => Texte("la ressource du besoin");

        public bool Charger(int p_IdBesoin, int p_IdRS)
        {
            return Charger_Cle(p_IdBesoin, p_IdRS);
        }

        /// <summary>Prépare le couple (besoin, ressource), placé après tous les autres ; écrit par Enregistrer.</summary>
        public bool Ajouter(int p_IdBesoin, int p_IdRS)
        {
            if (!base.Ajouter(null))
                return false;
            Enregistrement["ID_BESOIN"] = p_IdBesoin;
            Enregistrement["ID_RS"] = p_IdRS;
            Enregistrement["ORDRE"] = Maximum("ORDRE") + 1;
            return true;
        }

        public int Identifiant_Besoin => Lire_Champ<int>("ID_BESOIN");
        public int Identifiant_Ressource_Secondaire => Lire_Champ<int>("ID_RS");

        public int Ordre
        {
            get => Lire_Champ<int>("ORDRE");
            set => Enregistrement["ORDRE"] = value;
        }

        public bool EstValide => EstCharger;

        public claAppGestionBesoin Besoin
        {
            get
            {
                var w_Besoin = new claAppGestionBesoin(_oBag, _oPlanning) { Active_Evenement_Message = false };
                w_Besoin.Charger((object)Identifiant_Besoin);
                return w_Besoin;
            }
        }

        public claAppGestionRessourceSecondaire RessourceSecondaire
        {
            get
            {
                var w_Ressource = new claAppGestionRessourceSecondaire(_oBag, _oPlanning) { Active_Evenement_Message = false };
                w_Ressource.Charger((object)Identifiant_Ressource_Secondaire);
                return w_Ressource;
            }
        }

        /// <summary>Le couple est fait par son besoin : rien à contrôler.</summary>
        public override bool Valider(ref int p_NumChamp)
        {
            return true;
        }

        /// <summary>Champs d'une liste de sélection : ceux du couple, le libellé de la ressource et celui de sa famille.</summary>
        public object this[string p_strChamp]
        {
            get
            {
                switch (p_strChamp)
                {
                    case "Libelle":
                        return RessourceSecondaire.Libelle;
                    case "Libelle_Famille":
                        claAppGestionFamilleRessourceSecondaire w_Famille = RessourceSecondaire.Famille;
                        return w_Famille.EstCharger ? w_Famille.Libelle : string.Empty;
                    default:
                        return Enregistrement[p_strChamp];
                }
            }
        }
    }
}
