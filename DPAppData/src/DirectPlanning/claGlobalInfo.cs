using System;

namespace DirectPlanning
{
    /// <summary>
    /// Informations globales de l'application : les valeurs partagées (statiques) et les textes
    /// récurrents localisés au démarrage (instance portée par claBag.GlobalInfo).
    /// </summary>
    public class claGlobalInfo
    {
        /// <summary>Date "nulle" des tâches et du Gantt (acceptée comme MinDate par les contrôles de date).</summary>
        public static readonly DateTime XGANTT_DATE_NULLE = new DateTime(1900, 1, 1);
        public static readonly DateTime XGANTT_DATE_MAX = new DateTime(9998, 12, 31);
        public static readonly DateTime DATE_NULLE = new DateTime(1900, 1, 1);

        /// <summary>Version de la structure des bases et des fichiers de planning écrits par ce programme.</summary>
        public const string VersionBase = "4.2.0";

        public static bool ModeTrace { get; set; }
        public static bool ModeCalculTemps { get; set; }
        public static string DernierCalcul { get; set; } = string.Empty;
        public static string Version_Produit { get; set; } = string.Empty;

        public string Text_ReadOnly { get; set; } = "Lecture seule";
        public string Text_S_Semaine { get; set; } = "S";
    }
}
