using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Jours fériés d'une année pour un pays (écrans des jours fériés et de leur fichier de définition).</summary>
    public class claAppGestionFeriesAnneePays
    {
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;

        public claAppGestionFeriesAnneePays(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }
    }
}
