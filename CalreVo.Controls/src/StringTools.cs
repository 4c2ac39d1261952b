using System;
using System.Windows.Forms;

namespace CalreVo.Controls
{
	public static class StringTools
	{
		/// <summary>Ajoute p_strAjout au texte, sur une nouvelle ligne si le texte n'est pas vide.</summary>
		public static void ConcatNewLine(ref string p_strTexte, string p_strAjout = "")
		{
			p_strTexte = string.IsNullOrEmpty(p_strTexte) ? p_strAjout : p_strTexte + Environment.NewLine + p_strAjout;
		}

		/// <summary>Ajoute au texte un saut de ligne et une ligne de séparation.</summary>
		public static void ConcatNewSep(ref string p_strTexte)
		{
			ConcatNewLine(ref p_strTexte, new string('-', 40));
		}

		public static string Get_1stLine(string p_chaine)
		{
			// On récupère la chaine en texte
			p_chaine = ConvertRTF_ToText(p_chaine);

			// A line feed, with or without a preceding carriage return, counts as a line break.
			int x = p_chaine.IndexOf('\n');
			if (x > 0 && p_chaine[x - 1] == '\r')
				x--;

			// Pas de Carraige Return...
			if (x == -1)
				return p_chaine;
		
			// On récupère la premiere chaine de caractère
			if (x == 0)
				return "";
			// " (...)" is added only when non-blank text follows the first line. Example: "A\r\nB"
			// gives "A (...)", while "A\r\n  " gives "A".
			if (x >= p_chaine.TrimEnd().Length)
				return p_chaine.Substring(0, x);
			else
				return p_chaine.Substring(0, x) + " (...)";
		}

		public static bool IsRTF(string p_text) 
		{ 
			if (string.IsNullOrEmpty(p_text)) 
				return false;  //it is null or empty
			
			// Detection checks only the leading "{\rtf" marker, case-sensitively.
			if (p_text.StartsWith(@"{\rtf")) 
				return true;  //first 5 letters are {\rtf
			return false;
		}

		public static string ConvertRTF_ToText(string p_RTFText)
		{
			if (string.IsNullOrEmpty(p_RTFText))
				return p_RTFText;

			if (IsRTF(p_RTFText))
			{
				string sReturn = string.Empty;
				try
				{
					// A RichTextBox does the conversion; if it throws, the input is returned
					// unchanged.
					RichTextBox rtb = new RichTextBox();
					rtb.Rtf = p_RTFText;
					sReturn = rtb.Text;
					rtb.Dispose();
				}
				catch {sReturn = p_RTFText;}
				return sReturn;
			}
			else
				return p_RTFText;
		}

		public static string ConvertText_ToRTF(string p_PlainText)
		{
			if (string.IsNullOrEmpty(p_PlainText))
				return p_PlainText;

			// Input that already looks like RTF is returned as is so it is not wrapped twice.
			if (IsRTF(p_PlainText))
				return p_PlainText;

			string sReturn = string.Empty;
			try
			{
				RichTextBox rtb = new RichTextBox();
				rtb.Text = p_PlainText;
				sReturn = rtb.Rtf;
				rtb.Dispose();
			}
			catch {sReturn = p_PlainText;}
			return sReturn;
		}
	}
}
