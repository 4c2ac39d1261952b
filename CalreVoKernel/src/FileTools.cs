using System.Linq;

namespace CalreVo.Kernel
{
	public static class FileTools
	{
		/// <summary>Caractères qu'un nom de fichier Windows ne peut pas contenir.</summary>
		internal static readonly char[] CaracteresInterdits =
			new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }.Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

		/// <summary>Texte rendu utilisable comme nom de fichier : chaque caractère interdit devient '_'.</summary>
		public static string Convert_String_to_FileName(string p_strTexte)
		{
			return new string((p_strTexte ?? string.Empty).Select(c => CaracteresInterdits.Contains(c) ? '_' : c).ToArray());
		}
	}
}
