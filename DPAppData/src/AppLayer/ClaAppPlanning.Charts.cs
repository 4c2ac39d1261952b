using System.Collections;

namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning
    {
        /// <summary>Les besoins du planning, chacun chargé, par identifiant (null pour un identifiant absent).</summary>
        public Hashtable Collection_Besoins
        {
            get
            {
                var w_colBesoins = new Hashtable();
                foreach (claAppGestionBesoin w_Besoin in claAppGestionBesoin.getListeBesoins(_oBag, this))
                    w_colBesoins[w_Besoin.Identifiant] = w_Besoin;
                return w_colBesoins;
            }
        }
    }
}
