using System.Data;

namespace DirectPlanning
{
    /// <summary>Gestion de la configuration d'un élément technique (table CONFIG_ELEMENT_TECHNIQUE) : ses libellés, par numéro.</summary>
    public partial class claAppGestionConfigElementTechnique : claAppGestionRoot
    {
        public claAppGestionConfigElementTechnique(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow Enregistrement => (dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE;
    }
}
