using System.Collections.Generic;

namespace DirectPlanning.DataLayer
{
    /// <summary>
    /// Une ligne de poids de l'ordonnancement V3 : un lancement de la recherche tabou pondère les quatre
    /// critères (date de fin de la dernière tâche, plus grand retard, somme des retards, nombre de tâches
    /// en retard) par ces coefficients.
    /// </summary>
    public class COEFF_ORDO_V3
    {
        public int ID_LIGNE { get; set; }
        public decimal COEFF_CMAX { get; set; }
        public decimal COEFF_LMAX { get; set; }
        public decimal COEFF_ETI { get; set; }
        public decimal COEFF_EUI { get; set; }
    }

    /// <summary>Les lignes de poids d'un niveau de qualité de recherche, dans l'ordre des lancements.</summary>
    public class COL_COEFF_ORDO_V3 : List<COEFF_ORDO_V3>
    {
    }
}
