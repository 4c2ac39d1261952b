using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Localisation des textes : chaque jeu de ressources est enregistré sous un identifiant
	/// (AddRessource) ; GetText cherche un code dans ce jeu pour la langue courante et rend le texte
	/// par défaut quand le code n'y est pas. Dans le texte, %/ marque un saut de ligne et les
	/// paramètres %1, %2 ... sont remplacés par les arguments.
	/// </summary>
	public class ClaLocalisation
	{
		/// <summary>Jeux de ressources connus sous un identifiant fixe.</summary>
		public enum eLocalisation
		{
			ErrorMessage = 0
		}

		private readonly Dictionary<int, ResourceManager> _Ressources = new Dictionary<int, ResourceManager>();
		// Jeux (identifiant|culture) sans ressources : ils ne sont plus cherchés.
		private readonly HashSet<string> _JeuxAbsents = new HashSet<string>();
		private readonly object _Verrou = new object();
		private string _Language;

		public ClaLocalisation()
		{
		}

		/// <summary>
		/// Code ISO à deux lettres de la langue des textes ; sans valeur donnée, celle de l'interface
		/// du thread courant.
		/// </summary>
		public string Language
		{
			get { return _Language ?? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName; }
			set { _Language = value; }
		}

		/// <summary>Culture des textes : la langue donnée, sinon celle de l'interface du thread.</summary>
		private CultureInfo Culture
		{
			get { return string.IsNullOrEmpty(_Language) ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(_Language); }
		}

		/// <summary>Noms des jours, des mois et formats de date de la langue des textes.</summary>
		public DateTimeFormatInfo DateTimeInfo
		{
			get { return Culture.DateTimeFormat; }
		}

		/// <summary>
		/// Enregistre sous p_Id le jeu de ressources p_strBaseName de l'assemblage nommé
		/// p_strAssemblyName parmi p_Assemblies. Un assemblage absent n'enregistre rien.
		/// </summary>
		public void AddRessource(int p_Id, string p_strBaseName, string p_strAssemblyName, Assembly[] p_Assemblies)
		{
			foreach (Assembly w_Assembly in p_Assemblies)
			{
				if (string.Equals(w_Assembly.GetName().Name, p_strAssemblyName, StringComparison.OrdinalIgnoreCase))
				{
					lock (_Verrou)
					{
						_Ressources[p_Id] = new ResourceManager(p_strBaseName, w_Assembly);
						_JeuxAbsents.RemoveWhere(j => j.StartsWith(p_Id + "|"));
					}
					return;
				}
			}
		}

		/// <summary>Texte du code p_strCode ; le code lui-même quand il n'est pas trouvé.</summary>
		public string GetText(int p_IdRes, string p_strCode)
		{
			return GetText(p_IdRes, p_strCode, p_strCode);
		}

		/// <summary>
		/// Texte du code p_strCode dans le jeu p_IdRes pour la langue courante, sinon p_strDefaut ;
		/// %/ y devient un saut de ligne et %1, %2 ... sont remplacés par p_Args.
		/// </summary>
		public string GetText(int p_IdRes, string p_strCode, string p_strDefaut, params string[] p_Args)
		{
			string w_strTexte = null;
			ResourceManager w_Ressource;
			CultureInfo w_Culture = Culture;
			string w_strJeu = p_IdRes + "|" + w_Culture.Name;
			bool w_blnAbsent;
			lock (_Verrou)
				w_blnAbsent = !_Ressources.TryGetValue(p_IdRes, out w_Ressource) || _JeuxAbsents.Contains(w_strJeu);
			if (!string.IsNullOrEmpty(p_strCode) && !w_blnAbsent)
			{
				try
				{
					w_strTexte = w_Ressource.GetString(p_strCode, w_Culture);
				}
				catch (MissingManifestResourceException)
				{
					// Le jeu n'existe pas dans l'assemblage : le texte par défaut s'applique.
					lock (_Verrou)
						_JeuxAbsents.Add(w_strJeu);
				}
			}
			return Remplacer_Parametres((w_strTexte ?? p_strDefaut ?? string.Empty).Replace("%/", Environment.NewLine), p_Args);
		}

		/// <summary>GetText pour un appel venu d'un autre thread : la recherche entière se fait sous verrou.</summary>
		public string GetText_T(int p_IdRes, string p_strCode, string p_strDefaut, params string[] p_Args)
		{
			lock (_Verrou)
				return GetText(p_IdRes, p_strCode, p_strDefaut, p_Args);
		}

		/// <summary>Date mise en forme selon p_strFormat dans la langue des textes.</summary>
		public string Format(DateTime p_Date, string p_strFormat)
		{
			return p_Date.ToString(p_strFormat, Culture);
		}

		private static string Remplacer_Parametres(string p_strTexte, string[] p_Args)
		{
			if (p_Args == null || p_Args.Length == 0)
				return p_strTexte;
			return Regex.Replace(p_strTexte, "%([0-9]+)", m =>
			{
				int w_Index = int.Parse(m.Groups[1].Value) - 1;
				return w_Index >= 0 && w_Index < p_Args.Length ? p_Args[w_Index] ?? string.Empty : m.Value;
			});
		}
	}
}
