/*
 * Turns row and column numbers into Excel A1 range text.
 */
namespace CalreVo.Kernel
{
	public static class ExcelTools
	{
		/// <summary>Adresse A1 d'une plage : GetRangeText(2, 1, 5, 9) rend "A2:I5".</summary>
		public static string GetRangeText(int p_intLigne1, int p_intColonne1, int p_intLigne2, int p_intColonne2)
		{
			return f_Colonne(p_intColonne1) + p_intLigne1 + ":" + f_Colonne(p_intColonne2) + p_intLigne2;
		}

		private static string f_Colonne(int p_intColonne)
		{
			string w_strLettres = string.Empty;
			// Base-26 letters without a zero digit: 28 gives B then A, so AB; 0 or less gives an
			// empty string.
			for (int n = p_intColonne; n > 0; n = (n - 1) / 26)
				w_strLettres = (char)('A' + (n - 1) % 26) + w_strLettres;
			return w_strLettres;
		}
	}
}
