using System;
using System.Diagnostics;
using System.IO;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Journal écrit dans un fichier texte, une ligne par information (précédée de la date et de
	/// l'heure si EcrireHeure), puis ouvert dans le visualiseur associé aux fichiers .log.
	/// </summary>
	public class claJournal
	{
		private readonly string _strFichier;
		private readonly bool _blnLectureSeule;

		/// <summary>Journal du fichier p_strFichier ; en lecture seule, rien n'y est écrit.</summary>
		public claJournal(string p_strFichier, bool p_blnLectureSeule)
		{
			_strFichier = p_strFichier;
			_blnLectureSeule = p_blnLectureSeule;
		}

		public bool EcrireHeure { get; set; } = true;

		public void AjouterInfo(string p_strTexte)
		{
			if (_blnLectureSeule)
				return;
			string w_strLigne = EcrireHeure ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + p_strTexte : p_strTexte;
			File.AppendAllText(_strFichier, w_strLigne + Environment.NewLine);
		}

		/// <summary>Ouvre le fichier du journal avec le programme associé.</summary>
		public void AfficherJournal()
		{
			Process.Start(new ProcessStartInfo(_strFichier) { UseShellExecute = true });
		}
	}
}
