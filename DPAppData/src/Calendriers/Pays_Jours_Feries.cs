/*
 * Lists the countries whose public holidays can be loaded, each member tagged with a display label
 * and a two-letter code through attributes from the static import.
 */
using static DirectPlanning.claEnumAcces;

namespace DirectPlanning
{
    /// <summary>Pays dont les jours fériés d'une année se lisent dans un fichier de définition (Holidays_code_année.xml).</summary>
    public enum Pays_Jours_Feries
    {
        [Description("France"), TypeValeurDefaut("FR")] France,
        [Description("Belgique"), TypeValeurDefaut("BE")] Belgique,
        [Description("Suisse"), TypeValeurDefaut("CH")] Suisse,
        [Description("Luxembourg"), TypeValeurDefaut("LU")] Luxembourg,
        [Description("Allemagne"), TypeValeurDefaut("DE")] Allemagne,
        [Description("Espagne"), TypeValeurDefaut("ES")] Espagne,
        [Description("Italie"), TypeValeurDefaut("IT")] Italie,
        /// <summary>
        /// The code is GB, the ISO 3166-1 alpha-2 code, not UK.
        /// </summary>
        [Description("Royaume-Uni"), TypeValeurDefaut("GB")] Royaume_Uni,
        [Description("Pologne"), TypeValeurDefaut("PL")] Pologne,
    }
}
