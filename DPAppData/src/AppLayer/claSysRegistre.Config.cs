using System;

namespace DirectPlanning.AppLayer
{
    public partial class claSysRegistre
    {
        /// <summary>Début de l'aide à la planification d'un planning neuf : le début du jour du planning (GetDateNow).</summary>
        public DateTime Calcul_Date_Debut_Planification() => GetDateNow().Date;

        /// <summary>Fin de l'aide à la planification d'un planning neuf : un mois après son début.</summary>
        public DateTime Calcul_Date_Fin_Planification() => Calcul_Date_Debut_Planification().AddMonths(1);

        /// <summary>Début de la fenêtre d'ordonnancement d'un planning neuf : le début du jour du planning.</summary>
        public DateTime Calcul_Date_Debut_Ordonnancement() => GetDateNow().Date;

        /// <summary>Fin de la fenêtre d'ordonnancement d'un planning neuf : un mois après son début.</summary>
        public DateTime Calcul_Date_Fin_Ordonnancement() => Calcul_Date_Debut_Ordonnancement().AddMonths(1);
    }
}
