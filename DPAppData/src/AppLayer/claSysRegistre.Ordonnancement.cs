/*
 * Stores and reloads the V3 scheduling weight lines for search quality levels 1 to 5, using one
 * sub-chapter of the registry's Parametre chapter per level. Each of the four criteria (Cmax,
 * Lmax, ETI, EUi) is one key whose value lists every line's coefficient in order, joined by ';' in
 * invariant culture. Reading splits the four lists and zips them by position into COEFF_ORDO_V3
 * lines, so the four keys must hold the same number of values.
 */
using System;
using System.Globalization;
using System.Linq;
using DirectPlanning.DataLayer;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Lignes de poids de l'ordonnancement V3, une liste par niveau de qualité de recherche (1 à 5), gardées
    /// dans le registre du planning : chaque critère est une clé dont la valeur aligne les coefficients des
    /// lignes, séparés par des points-virgules. Relues, les lignes sont numérotées de 1 dans leur ordre.
    /// </summary>
    public partial class claSysRegistre
    {
        private const char SEPARATEUR_COEFFICIENTS = ';';

        public COL_COEFF_ORDO_V3 Get_Tous_Coefficient_Ordo_V3(int p_Niveau)
        {
            eSousChapitreSysRegistre_Ordonnancement w_SousChapitre = f_SousChapitre_Niveau(p_Niveau);
            decimal[] w_Cmax = f_Lire_Coefficients(w_SousChapitre, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_Cmax);
            decimal[] w_Lmax = f_Lire_Coefficients(w_SousChapitre, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_Lmax);
            decimal[] w_ETi = f_Lire_Coefficients(w_SousChapitre, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_ETI);
            decimal[] w_EUi = f_Lire_Coefficients(w_SousChapitre, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_EUi);
            var w_Liste = new COL_COEFF_ORDO_V3();
            // The line count comes from the Cmax list, and the other three lists are read at the
            // same positions. Set_Tous_Coefficient_Ordo_V3 keeps the counts equal by writing all
            // four keys from one list.
            for (int i = 0; i < w_Cmax.Length; i++)
            {
                // Line numbers are positions, not stored values: the third value of each key
                // becomes ID_LIGNE 3, so removing a line renumbers every line after it.
                w_Liste.Add(new COEFF_ORDO_V3 { ID_LIGNE = i + 1, COEFF_CMAX = w_Cmax[i], COEFF_LMAX = w_Lmax[i], COEFF_ETI = w_ETi[i], COEFF_EUI = w_EUi[i] });
            }
            return w_Liste;
        }

        /// <summary>La ligne de numéro p_Id (à partir de 1) du niveau ; null quand elle n'existe pas.</summary>
        public COEFF_ORDO_V3 Get_Coefficient_Ordo_V3(int p_Niveau, int p_Id)
        {
            COL_COEFF_ORDO_V3 w_Liste = Get_Tous_Coefficient_Ordo_V3(p_Niveau);
            // p_Id counts from 1. With 4 lines, ids 1 to 4 map to indexes 0 to 3, while 0 or 5
            // give null.
            return p_Id >= 1 && p_Id <= w_Liste.Count ? w_Liste[p_Id - 1] : null;
        }

        public void Set_Tous_Coefficient_Ordo_V3(int p_Niveau, COL_COEFF_ORDO_V3 p_Liste)
        {
            eSousChapitreSysRegistre_Ordonnancement w_SousChapitre = f_SousChapitre_Niveau(p_Niveau);
            // Each key is rewritten whole from the list. An empty list stores an empty string,
            // which reads back as zero lines.
            f_Ecrire_Coefficients(w_SousChapitre, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_Cmax, p_Liste.Select(c => c.COEFF_CMAX));
            f_Ecrire_Coefficients(w_SousChapitre, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_Lmax, p_Liste.Select(c => c.COEFF_LMAX));
            f_Ecrire_Coefficients(w_SousChapitre, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_ETI, p_Liste.Select(c => c.COEFF_ETI));
            f_Ecrire_Coefficients(w_SousChapitre, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_EUi, p_Liste.Select(c => c.COEFF_EUI));
        }

        private static eSousChapitreSysRegistre_Ordonnancement f_SousChapitre_Niveau(int p_Niveau)
        {
            if (p_Niveau < 1 || p_Niveau > 5)
                throw new ArgumentOutOfRangeException(nameof(p_Niveau), p_Niveau, "Qualité de recherche de 1 à 5.");
            // Level 3 gives V3_Niveau_Recherche1 + 2, so the five sub-chapters are taken as
            // consecutive values of the enum.
            return eSousChapitreSysRegistre_Ordonnancement.V3_Niveau_Recherche1 + (p_Niveau - 1);
        }

        private decimal[] f_Lire_Coefficients(eSousChapitreSysRegistre_Ordonnancement p_SousChapitre, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche p_Cle)
        {
            // A key never written gives null, and a value stored with a non-string type fails the
            // as cast; both read as no lines.
            string w_strValeur = Get_Valeur_Registre(eChapitreSysRegistre.Parametre, p_SousChapitre, p_Cle) as string;
            if (string.IsNullOrEmpty(w_strValeur))
                return new decimal[0];
            // Parsing uses invariant culture to match f_Ecrire_Coefficients: "1.5;0;2" gives 1.5,
            // 0 and 2. A part that is not a number throws FormatException.
            return w_strValeur.Split(SEPARATEUR_COEFFICIENTS).Select(s => decimal.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        private void f_Ecrire_Coefficients(eSousChapitreSysRegistre_Ordonnancement p_SousChapitre, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche p_Cle, System.Collections.Generic.IEnumerable<decimal> p_Valeurs)
        {
            // Invariant culture keeps the stored text the same whatever the machine's culture, so
            // f_Lire_Coefficients parses it back identically.
            Set_Valeur_Registre(eChapitreSysRegistre.Parametre, p_SousChapitre, p_Cle, string.Join(SEPARATEUR_COEFFICIENTS.ToString(), p_Valeurs.Select(v => v.ToString(CultureInfo.InvariantCulture))));
        }
    }
}
