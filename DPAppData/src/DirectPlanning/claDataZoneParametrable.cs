using System;
using System.Globalization;

namespace DirectPlanning
{
    /// <summary>
    /// Zones paramétrables (DONNEE_PARAM_n) : la valeur, rangée en texte, est lue selon le type de
    /// zone que la configuration donne (TYPE_PARAM_n, un eNumTypeZone).
    /// </summary>
    public static partial class claDataZoneParametrable
    {
        /// <summary>Type de zone d'une valeur TYPE_PARAM_n, sans le numéro de fonction qu'elle peut porter (claTypeParamComplexe).</summary>
        public static eNumTypeZone GetTypeZone(long p_intTypeParam)
        {
            return new claTypeParamComplexe(p_intTypeParam).TypeZone;
        }

        /// <summary>Valeur d'une zone vide : 0 pour un nombre entier, DateTime.MinValue pour une date, null pour une date facultative, sinon le texte vide.</summary>
        public static object ValeurDefaut(long p_intTypeParam)
        {
            switch (GetTypeZone(p_intTypeParam))
            {
                case eNumTypeZone.ThousandSeparatedInteger:
                    return 0;
                case eNumTypeZone.etzDatePicker:
                    return DateTime.MinValue;
                case eNumTypeZone.etzNullableDatePicker:
                    return null;
                default:
                    return string.Empty;
            }
        }

        /// <summary>Valeur typée de la zone ; le texte vide ou illisible donne la valeur d'une zone vide.</summary>
        public static object Valeur(long p_intTypeParam, string p_strDonnee)
        {
            if (string.IsNullOrEmpty(p_strDonnee))
                return ValeurDefaut(p_intTypeParam);
            switch (GetTypeZone(p_intTypeParam))
            {
                case eNumTypeZone.ThousandSeparatedInteger:
                    return int.TryParse(p_strDonnee, NumberStyles.Integer, CultureInfo.InvariantCulture, out int w_int) ? w_int : ValeurDefaut(p_intTypeParam);
                case eNumTypeZone.etzDatePicker:
                case eNumTypeZone.etzNullableDatePicker:
                    return DateTime.TryParse(p_strDonnee, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime w_dte) ? w_dte : ValeurDefaut(p_intTypeParam);
                default:
                    return p_strDonnee;
            }
        }
    }
}
