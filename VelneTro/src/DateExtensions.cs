using System;

namespace VelneTro
{
    static class DateExtensions
    {
        /// <summary>
        /// Supprime les secondes de la date passee en parametre
        /// si des secondes sont presentes, le resultat est augmente d'une minute
        /// </summary>
        public static DateTime Supprime_Secondes(this DateTime p_date)
        {
            DateTime dateResult = p_date;
            // Rounds up to the next whole minute, e.g. 10:15:01 becomes 10:16:00, while 10:15:00
            // is unchanged. Milliseconds are not touched.
            if (p_date.Second > 0)
            {
                dateResult = p_date.AddSeconds(-p_date.Second);
                dateResult = dateResult.AddMinutes(1);
            }
            return dateResult;
        }
    }
}
