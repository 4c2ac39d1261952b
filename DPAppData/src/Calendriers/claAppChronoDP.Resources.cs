using System;

namespace DirectPlanning.AppLayer
{
    public partial class claAppChronoDP
    {
        /// <summary>Fin d'une tâche commencée à p_dteDebut : son réglage puis son passage, comptés en temps travaillé du calendrier.</summary>
        public DateTime Calendrier_DureePlus_TempsReglageInclus(DateTime p_dteDebut, int p_intDureeReglage, int p_intDureePassage, string p_strCodeCalendrier)
        {
            return Calendrier_AddDuration(p_dteDebut, p_intDureeReglage + p_intDureePassage, p_strCodeCalendrier);
        }
    }
}
