using System;
using System.Collections.Generic;
using System.Linq;

namespace DirectPlanning
{
    public partial class claAppGestionCalendrier
    {
        /// <summary>
        /// Plages horaires de p_dteJour (minutes depuis son minuit), rangées par début : travaillées ou non,
        /// pauses à part, ou comptées travaillées avec p_blnPausesTravaillees. Un jour sans jour type est
        /// non travaillé de minuit à minuit ; rien si le calendrier n'est pas chargé.
        /// </summary>
        public List<claAppIntervalCalendrier> getPlageHoraireJour(DateTime p_dteJour, bool p_blnPausesTravaillees)
        {
            if (!EstCharger)
                return new List<claAppIntervalCalendrier>();

            claAppCollectionIntervalCalendrier w_oJour;
            claAppGestionJour w_oJourType = new claAppGestionJour(_oBag, _oPlanning) { Lecture_Seule = true, Active_Evenement_Message = false };
            string w_strCode = getJourType(p_dteJour.Date, new SortedList<string, claAppGestionSemaine>());
            if (!string.IsNullOrEmpty(w_strCode) && w_oJourType.Charger(w_strCode))
            {
                w_oJour = w_oJourType.GetIntervalles(p_dteJour.Date);
            }
            else
            {
                w_oJour = new claAppCollectionIntervalCalendrier(p_dteJour.Date);
                w_oJour.AddInterval(new claAppIntervalCalendrier(false, 0, 1440));
            }

            w_oJour.Calcul(p_blnPausesTravaillees);
            return w_oJour.IntervalesCalcules.Values.ToList();
        }
    }
}
