/*
 * Holds one criterion's settings and converts them to and from text made of four fields joined by
 * a separator. The fields are the active flag, the source kind as an integer, the element and the
 * number. TypeDonnee is not part of the text.
 */
using System;
using System.Globalization;

namespace DirectPlanning.WinLayer
{
    public class sCritereLocalisateur
    {
        const string strSeparateur = "<:<>:>";
        public bool blnActif { get; set; }
        public eTypeDonneeSource DonneeSource { get; set; }
        public string ElementSource { get; set; }
        public int NumeroSource { get; set; }
        public Type TypeDonnee { get; set; }

        public override string ToString()
        {
            // For example, an active criterion with DonneeSource 2, element "Nom" and number 3
            // gives "True", "2", "Nom", "3" joined by the separator. ElementSource must not be
            // null.
            return $"{string.Empty}{blnActif.ToString(CultureInfo.InvariantCulture)}{strSeparateur}{(int)DonneeSource}{strSeparateur}{ElementSource.ToString(CultureInfo.InvariantCulture)}{strSeparateur}{NumeroSource.ToString(CultureInfo.InvariantCulture)}";
        }

        public bool Parse(string p_FromString)
        {
            if (string.IsNullOrWhiteSpace(p_FromString))
                return false;
            try
            {
                string[] w_tabSplit = p_FromString.Split(new string[] { strSeparateur }, StringSplitOptions.None);
                // Fields after the fourth are ignored.
                if (w_tabSplit.Length < 4)
                    return false;
                bool w_blnParseActif = bool.TryParse(w_tabSplit[0], out bool w_blnActif);
                // Each property is assigned before its parse result is checked. A failed field
                // therefore leaves earlier fields already set, and this one at its default, for
                // example blnActif false.
                blnActif = w_blnActif;
                if (!w_blnParseActif)
                    return false;
                bool w_blnParseSource = int.TryParse(w_tabSplit[1], out int intSource);
                // The integer is cast without checking that it names a defined eTypeDonneeSource
                // member.
                DonneeSource = (eTypeDonneeSource)intSource;
                if (!w_blnParseSource)
                    return false;
                ElementSource = w_tabSplit[2];
                bool w_blnParseNumero = int.TryParse(w_tabSplit[3], out int w_NumeroSource);
                NumeroSource = w_NumeroSource;
                if (!w_blnParseNumero)
                    return false;
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
