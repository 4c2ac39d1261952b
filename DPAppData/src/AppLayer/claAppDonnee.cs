using System;

namespace DirectPlanning.AppLayer
{
    /// <summary>Accès aux données du planning pour un écran MDI ; relâché avec l'écran (Dispose).</summary>
    public partial class claAppDonnee : IDisposable
    {
        private claBag _oBag;
        private ClaAppPlanning _oPlanning;

        public claAppDonnee(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        public void Dispose()
        {
            _oBag = null;
            _oPlanning = null;
        }
    }
}
