using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion d'un besoin d'une tâche (table TACHE_BESOIN, clé ID_TACHE et ID_BESOIN).</summary>
    public partial class claAppGestionTacheBesoins : claAppGestionRoot
    {
        public claAppGestionTacheBesoins(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsTache.TACHE_BESOIN;

        public new dsTache1.TACHE_BESOINRow Enregistrement => (dsTache1.TACHE_BESOINRow)base.Enregistrement;

        public bool Charger(long p_IdTache, int p_IdBesoin)
        {
            return Charger_Cle(p_IdTache, p_IdBesoin);
        }

        public int Identifiant_Besoin => Enregistrement.ID_BESOIN;

        /// <summary>Libellé du besoin dans la liste des besoins ; vide s'il n'y est plus.</summary>
        public string Libelle_Besoin
        {
            get
            {
                DataRow w_Row = _oPlanning.dsRessourceSecondaire.BESOIN.Rows.Find(Identifiant_Besoin);
                return w_Row == null ? string.Empty : w_Row["LIB_BESOIN"] as string ?? string.Empty;
            }
        }

        public double Quantite_Besoin
        {
            get => Enregistrement.QTE_BESOIN;
            set => Enregistrement.QTE_BESOIN = value;
        }

        /// <summary>La quantité a été imposée par l'utilisateur.</summary>
        public bool Valeur_Forcee
        {
            get => Enregistrement.FLAG_VALEUR_FORCEE;
            set => Enregistrement.FLAG_VALEUR_FORCEE = value;
        }
    }
}
