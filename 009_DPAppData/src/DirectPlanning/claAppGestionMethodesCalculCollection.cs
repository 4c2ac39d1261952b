using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Les formules programmables du planning, dans leur ordre (METHODES_CALCUL.ORDRE), chacune
    /// chargée sur sa ligne ; lue à chaque parcours, la collection suit la table. Une formule garde
    /// le même objet tant que sa ligne est dans la table, et avec lui ses comptes d'erreurs d'exécution.
    /// </summary>
    public class claAppGestionMethodesCalculCollection : IEnumerable<claAppGestionMethodeCalcul>
    {
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        private readonly Dictionary<int, claAppGestionMethodeCalcul> _dicMethodes = new Dictionary<int, claAppGestionMethodeCalcul>();

        public claAppGestionMethodesCalculCollection(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        private List<claAppGestionMethodeCalcul> f_Liste()
        {
            dsMethodesCalcul.METHODES_CALCULDataTable w_Table = _oPlanning.dsMethodesCalcul.METHODES_CALCUL;
            List<claAppGestionMethodeCalcul> w_Liste = new List<claAppGestionMethodeCalcul>();
            foreach (dsMethodesCalcul.METHODES_CALCULRow w_Row in w_Table.Select(string.Empty, w_Table.ORDREColumn.ColumnName + ", " + w_Table.IDColumn.ColumnName))
                w_Liste.Add(f_Methode(w_Row));
            return w_Liste;
        }

        private claAppGestionMethodeCalcul f_Methode(dsMethodesCalcul.METHODES_CALCULRow p_Row)
        {
            if (_dicMethodes.TryGetValue(p_Row.ID, out claAppGestionMethodeCalcul w_Methode) && ReferenceEquals(w_Methode.Enregistrement, p_Row))
                return w_Methode;
            w_Methode = null;
            claAppGestionMethodeCalcul.Factory(_oPlanning, p_Row.ID, ref w_Methode);
            _dicMethodes[p_Row.ID] = w_Methode;
            return w_Methode;
        }

        public IEnumerator<claAppGestionMethodeCalcul> GetEnumerator() => f_Liste().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>La formule d'identifiant donné ; null si le planning ne l'a pas.</summary>
        public claAppGestionMethodeCalcul FindByID(long p_Id)
        {
            dsMethodesCalcul.METHODES_CALCULRow w_Row = p_Id < int.MinValue || p_Id > int.MaxValue ? null : _oPlanning.dsMethodesCalcul.METHODES_CALCUL.FindByID((int)p_Id);
            return w_Row == null ? null : f_Methode(w_Row);
        }

        /// <summary>La première formule de ce libellé (casse ignorée) ; null s'il n'y en a pas.</summary>
        public claAppGestionMethodeCalcul FindByLibelle(string p_strLibelle)
        {
            return f_Liste().FirstOrDefault(m => string.Equals(m.Libelle, p_strLibelle, System.StringComparison.CurrentCultureIgnoreCase));
        }

        public List<claAppGestionMethodeCalcul> FindByType(eTypeMethodeCalcul p_Type)
        {
            return f_Liste().Where(m => m.Type == p_Type).ToList();
        }
    }
}
