using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion de la configuration d'une entité de groupement (table CONFIG_ENTITE, clé NUM_ENTITE).</summary>
    public partial class claAppGestionConfigEntite : claAppGestionRoot
    {
        public claAppGestionConfigEntite(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsConfigEntite.CONFIG_ENTITE;

        public new dsConfigEntite0.CONFIG_ENTITERow Enregistrement => (dsConfigEntite0.CONFIG_ENTITERow)base.Enregistrement;
    }
}
