using System.Globalization;

namespace DirectPlanning
{
    /// <summary>
    /// Clé d'un mode d'affichage, telle que les listes de modes verrouillés la comparent et que
    /// claGanttAffichage la relit : l'identifiant du mode (ID_MODE_AFFICHAGE).
    /// </summary>
    public static class claStrModeAffichage
    {
        /// <summary>Modes d'affichage prédéfinis, par leur identifiant.</summary>
        public enum g_typModeAffichage
        {
            /// <summary>Le mode par défaut du Gantt, qui ne se supprime pas.</summary>
            Gantt = 1
        }

        public static string BuildKey(int p_IdModeAffichage)
        {
            return p_IdModeAffichage.ToString(CultureInfo.InvariantCulture);
        }
    }
}
