using System;
using System;

namespace DirectPlanning.WinLayer
{
    // Evenement lance lorsque qu'on click sur un marqueur de tâche
    public class EventClickMarqueurTache : EventArgs
    {
        /// <summary>
        /// Marker number 1 to 5, the same index as in get_MarqueurActif.
        /// </summary>
        public int Num_Marqueur;

        /// <summary>
        /// Receives the Int16 produced when the click is raised.
        /// </summary>
        public EventClickMarqueurTache(Int16 p_Num_Marqueur)
        {
            // Stockage du N° de marqueur clické
            Num_Marqueur = p_Num_Marqueur;
        }
    }
}
