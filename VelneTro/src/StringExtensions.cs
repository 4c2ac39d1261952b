/*
 * Replaces the first run of digits inside a string, found by a regular expression with a group
 * named Num, by the given text. The two wrappers supply patterns for a number followed by more
 * characters and for a number that ends the string.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace VelneTro
{
    static class StringExtensions
    {
        public static string Replace_Format_MiddleInt(this string p_strSource, string p_replace)
        {
            string strFiltre = "(?<prev>[a-zA-Z_\\-]{1,})(?<Num>[0-9]{1,})(?<end>[a-zA-Z_\\-0-9]{1,})$";
            return p_strSource.Replace_Format(strFiltre, p_replace);
        }
        public static string Replace_Format_LastInt(this string p_strSource,string p_replace)
        {
            string strFiltre = "(?<prev>[a-zA-Z_-]{1,})(?<Num>[0-9]{1,})$";
            return p_strSource.Replace_Format(strFiltre, p_replace);
        }

        /// <summary>
        /// The pattern must define a group named Num. Only the first match is used.
        /// </summary>
        public static string Replace_Format(this string p_strSource, string p_format, string p_replace)
        {
            string strReplace = string.Empty;
            Regex re = new Regex(p_format);
            MatchCollection mc = re.Matches(p_strSource);
            if (mc.Count >= 1)
            {
                // For example, MiddleInt with "abc12def" and "X" matches Num at index 3 with
                // length 2, so the result is "abc" + "X" + "def" = "abcXdef".
                strReplace = p_strSource.Substring(0, mc[0].Groups["Num"].Index) + p_replace + p_strSource.Substring(mc[0].Groups["Num"].Index + mc[0].Groups["Num"].Length);
            }
            // When nothing matches, this returns an empty string, not the source.
            return strReplace;
        }
    }
}
