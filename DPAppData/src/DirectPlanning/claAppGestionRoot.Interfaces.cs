using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    public abstract partial class claAppGestionRoot
    {
        /// <summary>Planning dont la classe gère une ligne.</summary>
        public ClaAppPlanning Planning => _oPlanning;

        public claBag Bag => _oBag;
    }
}
