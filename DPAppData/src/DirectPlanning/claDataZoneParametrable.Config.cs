using System;
using System.Globalization;

namespace DirectPlanning
{
    public static partial class claDataZoneParametrable
    {
        /// <summary>
        /// Valeur typée de la zone (Valeur pour un texte rangé, p_Donnee si elle est déjà typée) ; p_blnTexte la donne comme texte affiché : date courte,
        /// entier avec séparateur des milliers, vide pour une zone vide.
        /// </summary>
        public static object GetDataDefaut(eNumTypeZone p_eType, object p_Donnee, bool p_blnTexte = false)
        {
            object w_Valeur = p_Donnee == null || p_Donnee is string ? Valeur((long)p_eType, (string)p_Donnee) : p_Donnee;
            if (!p_blnTexte)
                return w_Valeur;
            if (w_Valeur is DateTime w_dte)
                return w_dte == DateTime.MinValue ? string.Empty : w_dte.ToShortDateString();
            if (w_Valeur is int w_int)
                return w_int.ToString("#,##0");
            return w_Valeur ?? string.Empty;
        }

        /// <summary>Vrai pour un type de zone dont la valeur est un code d'une liste de données de référence.</summary>
        public static bool EstListe(eNumTypeZone p_eType)
        {
            return p_eType == eNumTypeZone.LISTE_DONNEE_REF || p_eType == eNumTypeZone.TYPE_ZONE_DONNEE_REFERENCE
                || p_eType == eNumTypeZone.CHOIX_LISTE_SIMPLE || p_eType == eNumTypeZone.TZ_LIST;
        }

        /// <summary>Texte rangé dans DONNEE_PARAM_n pour la valeur p_Valeur d'une zone de type p_eType (un texte est d'abord lu dans ce type).</summary>
        public static string SetData(eNumTypeZone p_eType, object p_Valeur)
        {
            return Texte(p_Valeur is string w_strValeur ? Valeur((long)p_eType, w_strValeur) : p_Valeur);
        }

        /// <summary>Texte rangé dans DONNEE_PARAM_n pour une valeur typée ; Valeur le relit.</summary>
        public static string Texte(object p_Valeur)
        {
            switch (p_Valeur)
            {
                case null:
                    return string.Empty;
                case DateTime w_dte:
                    return w_dte == DateTime.MinValue ? string.Empty : w_dte.ToString("s", CultureInfo.InvariantCulture);
                case IFormattable w_Nombre:
                    return w_Nombre.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return p_Valeur.ToString();
            }
        }
    }
}
