using System.Globalization;

namespace DirectPlanning
{
    public partial class claAppGestionLien
    {
        /// <summary>
        /// Identifiant d'un lien dans le Gantt : ses tâches source et destination, son type et son
        /// rang ; le même pour le même lien, qu'il soit chargé ou tracé.
        /// </summary>
        public static string Identifiant_Lien(long p_IdSource, long p_IdDestination, short p_TypeLien = 1, int p_Rang = 1)
        {
            return string.Join("_", p_IdSource.ToString(CultureInfo.InvariantCulture), p_IdDestination.ToString(CultureInfo.InvariantCulture),
                p_TypeLien.ToString(CultureInfo.InvariantCulture), p_Rang.ToString(CultureInfo.InvariantCulture));
        }
    }
}
