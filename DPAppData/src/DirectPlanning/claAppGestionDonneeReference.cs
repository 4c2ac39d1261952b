using System.Data;
using System.Drawing;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion d'une donnée de référence (table DONNEE_REF) : code, libellé et couleur d'une valeur.</summary>
    public partial class claAppGestionDonneeReference : claAppGestionRoot
    {
        public claAppGestionDonneeReference(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsDonneesReference.DONNEE_REF;

        public new dsDonneesReference.DONNEE_REFRow Enregistrement => (dsDonneesReference.DONNEE_REFRow)base.Enregistrement;

        /// <summary>Charge la valeur p_Code de la donnée de référence numéro p_NumDonnee.</summary>
        public bool Charger(int p_NumDonnee, string p_Code)
        {
            return Charger_Cle(p_NumDonnee, p_Code);
        }

        public Color Couleur => Color.FromArgb(Enregistrement.COULEUR);
    }
}
