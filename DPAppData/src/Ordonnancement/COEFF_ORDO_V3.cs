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

        /// <summary>
        /// Deux lignes sont égales quand elles ont le même numéro et les mêmes coefficients : la ligne
        /// choisie dans une liste relue se retrouve ainsi dans une autre lecture du registre (Remove).
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is COEFF_ORDO_V3 c && c.ID_LIGNE == ID_LIGNE && c.COEFF_CMAX == COEFF_CMAX && c.COEFF_LMAX == COEFF_LMAX && c.COEFF_ETI == COEFF_ETI && c.COEFF_EUI == COEFF_EUI;
        }

        public override int GetHashCode()
        {
            return ID_LIGNE;
        }
    }

    /// <summary>Les lignes de poids d'un niveau de qualité de recherche, dans l'ordre des lancements.</summary>
    public class COL_COEFF_ORDO_V3 : List<COEFF_ORDO_V3>
    {
    }
}
