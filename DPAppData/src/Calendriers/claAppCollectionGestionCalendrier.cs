using System.Collections.Generic;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Les calendriers du planning (ceux qui ont une année), par code.</summary>
    public class claAppCollectionGestionCalendrier
    {
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        private readonly Dictionary<string, claAppGestionCalendrier> _lstCalendriers = new Dictionary<string, claAppGestionCalendrier>();

        public claAppCollectionGestionCalendrier(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        /// <summary>Les calendriers chargés par Charger le sont en lecture seule.</summary>
        public bool Lecture_Seule { get; set; }

        public int Count => _lstCalendriers.Count;

        /// <summary>Calendrier de code p_strCode ; null quand la collection ne l'a pas.</summary>
        public claAppGestionCalendrier this[string p_strCode] => p_strCode != null && _lstCalendriers.TryGetValue(p_strCode, out claAppGestionCalendrier w_oCal) ? w_oCal : null;

        /// <summary>Charge chaque calendrier du planning.</summary>
        public void Charger()
        {
            _lstCalendriers.Clear();
            foreach (string w_strCode in _oPlanning.dsCalendrier.CALENDRIER_ANNEE.Select().Select(r => (string)r["COD_CALENDRIER"]).Distinct())
            {
                claAppGestionCalendrier w_oCal = new claAppGestionCalendrier(_oBag, _oPlanning) { Lecture_Seule = Lecture_Seule };
                if (w_oCal.Charger(w_strCode))
                    _lstCalendriers.Add(w_strCode, w_oCal);
            }
        }

        /// <summary>Ajoute (ou remplace) le calendrier p_oCalendrier, rangé sous son code.</summary>
        public void Add(claAppGestionCalendrier p_oCalendrier)
        {
            _lstCalendriers[p_oCalendrier.CodeCalendrier] = p_oCalendrier;
        }
    }
}
