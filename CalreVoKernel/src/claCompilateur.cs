using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Emit;
using Microsoft.CodeAnalysis.VisualBasic;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Compilateur de scripts Visual Basic : les espaces de noms, imports, classes et fonctions
	/// ajoutés forment un source compilé par Roslyn (Microsoft.CodeAnalysis.VisualBasic). Chaque fonction reçoit ses paramètres (ByRef
	/// pour ceux marqués), exécute le code du script et rend la valeur de son paramètre
	/// « valeur dynamique ». En mode Test, la compilation a lieu dans un domaine d'application à
	/// part (Domain), que l'appelant décharge ensuite.
	/// </summary>
	public class claCompilateur
	{
		private class claClasse
		{
			public string Nom;
			public string Namespace;
			public Type TypeBase;
			public Type[] Interfaces;
			public readonly List<claFonction> Fonctions = new List<claFonction>();
		}

		private class claFonction
		{
			public string Nom;
			public Type TypeRetour;
			public string Texte;
			public int LigneRelative;
			public int LigneDebutCode;
			public int NbLignesCode;
		}

		private List<string> _lstNamespaces;
		private List<string> _lstImports;
		private List<claClasse> _lstClasses;
		private List<claFonction> _lstFonctions;
		private object _oInstance;

		protected Assembly _oAssembly;
		protected List<string> _lstErreur;
		protected bool _blnLastMethodeInError;
		protected string _strLastMethodeErreurText;
		protected bool _blnLastMethodeDesactivee;
		protected Dictionary<int, bool> _oLastExecutionInErrorByIDMethodes;
		protected Dictionary<int, List<long>> _oErreurTacheByIDMethodes;
		protected Dictionary<int, bool> _oErreurExecutionByTypeMethodes;
		protected Dictionary<long, List<string>> _oErreurExecutionByIDMethodes;

		public claCompilateur()
		{
			f_Initialise_Variables();
		}

		/// <summary>Erreurs de la dernière compilation.</summary>
		public List<string> Errors
		{
			get { return _lstErreur; }
		}

		/// <summary>Messages des erreurs d'exécution, par identifiant de méthode.</summary>
		public Dictionary<long, List<string>> ErreurParMethode
		{
			get { return _oErreurExecutionByIDMethodes; }
		}

		/// <summary>Vrai si la dernière exécution a levé une erreur.</summary>
		public bool LastExecutionInError
		{
			get { return _blnLastMethodeInError; }
		}

		/// <summary>Compilation d'essai : elle a lieu dans le domaine Domain et rien n'est chargé ici pour être exécuté.</summary>
		public bool Test { get; set; }

		/// <summary>Domaine de la dernière compilation d'essai.</summary>
		public AppDomain Domain { get; private set; }

		/// <summary>Remet le compilateur à vide : source, assemblage et erreurs.</summary>
		protected void f_Initialise_Variables()
		{
			_lstNamespaces = new List<string>();
			_lstImports = new List<string>();
			_lstClasses = new List<claClasse>();
			_lstFonctions = new List<claFonction>();
			_lstErreur = new List<string>();
			_blnLastMethodeInError = false;
			_strLastMethodeErreurText = string.Empty;
			_blnLastMethodeDesactivee = false;
			_oLastExecutionInErrorByIDMethodes = new Dictionary<int, bool>();
			_oErreurTacheByIDMethodes = new Dictionary<int, List<long>>();
			_oErreurExecutionByTypeMethodes = new Dictionary<int, bool>();
			_oErreurExecutionByIDMethodes = new Dictionary<long, List<string>>();
		}

		/// <summary>Abandonne l'assemblage compilé et son instance.</summary>
		protected void f_LibereRessource()
		{
			_oInstance = null;
			_oAssembly = null;
		}

		public void AjouteNamespace(string p_strNamespace)
		{
			if (!_lstNamespaces.Contains(p_strNamespace))
				_lstNamespaces.Add(p_strNamespace);
		}

		public void AjouteImport(string p_strNamespace, string p_strAlias)
		{
			string w_strImport = string.IsNullOrEmpty(p_strAlias) ? p_strNamespace : p_strAlias + " = " + p_strNamespace;
			if (!_lstImports.Contains(w_strImport))
				_lstImports.Add(w_strImport);
		}

		public void AjouteImportsStandard()
		{
			foreach (string w_strNamespace in new[] { "System", "System.Collections.Generic", "System.Drawing", "System.Linq", "System.Text", "Microsoft.VisualBasic" })
				AjouteImport(w_strNamespace, "");
		}

		/// <summary>Ajoute une classe publique ; les fonctions ajoutées ensuite vont dans la dernière classe.</summary>
		public void AjouteClasse(string p_strNom, string p_strNamespace, Type p_TypeBase, Type[] p_Interfaces)
		{
			AjouteNamespace(p_strNamespace);
			_lstClasses.Add(new claClasse { Nom = p_strNom, Namespace = p_strNamespace, TypeBase = p_TypeBase, Interfaces = p_Interfaces ?? Type.EmptyTypes });
		}

		/// <summary>
		/// Ajoute à la dernière classe la fonction p_strNom. Les paramètres sont pris dans l'ordre
		/// de p_Parametres, ByRef quand p_Directions les marque vrai ; p_ParametresDynamiques
		/// déclare des variables locales (type, expression de départ) ; p_strCode est le corps écrit
		/// par l'utilisateur, et la fonction rend p_strValeurDynamique (un paramètre, ou une variable
		/// locale du type de retour). Faux s'il n'y a pas de classe.
		/// </summary>
		public bool AjouteFonction(string p_strNom, Dictionary<string, Type> p_Parametres, Dictionary<string, bool> p_Directions, Dictionary<string, Tuple<Type, string>> p_ParametresDynamiques, Type p_TypeRetour, string p_strCode, string p_strValeurDynamique)
		{
			if (_lstClasses.Count == 0 || string.IsNullOrEmpty(p_strNom))
				return false;
			claFonction w_Fonction = new claFonction { Nom = p_strNom, TypeRetour = p_TypeRetour };
			string w_strParametres = string.Join(", ", p_Parametres.Select(p =>
				(p_Directions != null && p_Directions.TryGetValue(p.Key, out bool w_blnRef) && w_blnRef ? "ByRef " : "ByVal ") + p.Key + " As " + f_NomType(p.Value)));
			StringBuilder w_sb = new StringBuilder();
			w_sb.AppendLine("Public Function " + p_strNom + "(" + w_strParametres + ") As " + f_NomType(p_TypeRetour));
			if (!string.IsNullOrEmpty(p_strValeurDynamique) && !p_Parametres.ContainsKey(p_strValeurDynamique))
				w_sb.AppendLine("Dim " + p_strValeurDynamique + " As " + f_NomType(p_TypeRetour));
			if (p_ParametresDynamiques != null)
				foreach (KeyValuePair<string, Tuple<Type, string>> w_Variable in p_ParametresDynamiques)
					w_sb.AppendLine("Dim " + w_Variable.Key + " As " + f_NomType(w_Variable.Value.Item1) + (string.IsNullOrEmpty(w_Variable.Value.Item2) ? "" : " = " + w_Variable.Value.Item2));
			string w_strCode = (p_strCode ?? string.Empty).Replace("\r\n", "\n").TrimEnd('\n');
			w_Fonction.LigneRelative = f_NbLignes(w_sb.ToString());
			w_Fonction.NbLignesCode = w_strCode.Split('\n').Length;
			w_sb.AppendLine(w_strCode);
			if (!string.IsNullOrEmpty(p_strValeurDynamique))
				w_sb.AppendLine("Return " + p_strValeurDynamique);
			w_sb.AppendLine("End Function");
			w_Fonction.Texte = w_sb.ToString().Replace("\r\n", "\n");
			_lstClasses[_lstClasses.Count - 1].Fonctions.Add(w_Fonction);
			_lstFonctions.Add(w_Fonction);
			return true;
		}

		private static int f_NbLignes(string p_strTexte)
		{
			return p_strTexte.Replace("\r\n", "\n").Count(c => c == '\n');
		}

		private static string f_NomType(Type p_Type)
		{
			return "Global." + p_Type.FullName.Replace('+', '.');
		}

		/// <summary>Source Visual Basic complet ; chaque fonction y note la ligne où commence son code.</summary>
		private string f_Source()
		{
			StringBuilder w_sb = new StringBuilder();
			w_sb.Append("Option Strict Off\nOption Explicit On\n");
			foreach (string w_strImport in _lstImports)
				w_sb.Append("Imports " + w_strImport + "\n");
			foreach (string w_strNamespace in _lstNamespaces)
			{
				w_sb.Append("Namespace " + w_strNamespace + "\n");
				foreach (claClasse w_Classe in _lstClasses.Where(c => c.Namespace == w_strNamespace))
				{
					w_sb.Append("Public Class " + w_Classe.Nom + "\n");
					if (w_Classe.TypeBase != null)
						w_sb.Append("Inherits " + f_NomType(w_Classe.TypeBase) + "\n");
					if (w_Classe.Interfaces.Length > 0)
						w_sb.Append("Implements " + string.Join(", ", w_Classe.Interfaces.Select(f_NomType)) + "\n");
					// Les fonctions de la classe sont écrites dans l'ordre où elles ont été ajoutées.
					foreach (claFonction w_Fonction in w_Classe.Fonctions)
					{
						w_Fonction.LigneDebutCode = f_NbLignes(w_sb.ToString()) + w_Fonction.LigneRelative;
						w_sb.Append(w_Fonction.Texte);
					}
					w_sb.Append("End Class\n");
				}
				w_sb.Append("End Namespace\n");
			}
			return w_sb.ToString();
		}

		/// <summary>Compile avec les références de base : System, System.Drawing, mscorlib.</summary>
		public virtual Assembly Compile()
		{
			return Compile(new[] { "System.dll", "System.Drawing.dll", "mscorlib.dll" });
		}

		public virtual Assembly ReCompile()
		{
			f_LibereRessource();
			return Compile();
		}

		/// <summary>
		/// Compile le source avec p_References (et les assemblages des types de base) ; rend
		/// l'assemblage, ou null si le compilateur signale des erreurs, alors listées dans Errors.
		/// </summary>
		public Assembly Compile(string[] p_References)
		{
			_lstErreur.Clear();
			_oInstance = null;
			string w_strSource = f_Source();
			List<string> w_References = p_References.ToList();
			foreach (Type w_Type in _lstClasses.SelectMany(c => c.Interfaces.Concat(new[] { c.TypeBase })).Where(t => t != null))
				if (!string.IsNullOrEmpty(w_Type.Assembly.Location) && !w_References.Contains(w_Type.Assembly.Location))
					w_References.Add(w_Type.Assembly.Location);
			w_References.Add("Microsoft.VisualBasic.dll");

			string[] w_Erreurs;
			if (Test)
			{
				Domain = AppDomain.CreateDomain("claCompilateur_Test", null, AppDomain.CurrentDomain.SetupInformation);
				claCompilation w_Compilation = (claCompilation)Domain.CreateInstanceAndUnwrap(typeof(claCompilation).Assembly.FullName, typeof(claCompilation).FullName);
				byte[] w_Image = w_Compilation.Compiler(w_strSource, w_References.ToArray(), out w_Erreurs);
				_oAssembly = w_Image == null ? null : Assembly.ReflectionOnlyLoad(w_Image);
			}
			else
			{
				_oAssembly = new claCompilation().Charger(w_strSource, w_References.ToArray(), out w_Erreurs);
			}
			_lstErreur.AddRange(w_Erreurs.Select(f_TexteErreur));
			return _lstErreur.Count > 0 ? null : _oAssembly;
		}

		/// <summary>Une erreur « ligne|texte » du compilateur, rapportée à la fonction et à la ligne du script.</summary>
		private string f_TexteErreur(string p_strErreur)
		{
			string[] w_Parties = p_strErreur.Split(new[] { '|' }, 2);
			if (w_Parties.Length < 2 || !int.TryParse(w_Parties[0], out int w_Ligne))
				return p_strErreur;
			foreach (claFonction w_Fonction in _lstFonctions)
				if (w_Ligne > w_Fonction.LigneDebutCode && w_Ligne <= w_Fonction.LigneDebutCode + w_Fonction.NbLignesCode)
					return w_Fonction.Nom + " (" + (w_Ligne - w_Fonction.LigneDebutCode) + ") : " + w_Parties[1];
			return "(" + w_Ligne + ") : " + w_Parties[1];
		}

		/// <summary>
		/// Exécute la fonction n° p_Id (ordre d'ajout, à partir de 0) de la classe compilée avec
		/// les arguments p_oArray, dont les cases ByRef reçoivent les valeurs rendues. Une erreur
		/// du script est notée (LastExecutionInError, ErreurParMethode) et donne la valeur par
		/// défaut du type de retour.
		/// </summary>
		public virtual object ExecuteMethode(int p_Id, object[] p_oArray)
		{
			_blnLastMethodeInError = false;
			_strLastMethodeErreurText = string.Empty;
			try
			{
				claFonction w_Fonction = _lstFonctions[p_Id];
				claClasse w_Classe = _lstClasses.First(c => c.Fonctions.Contains(w_Fonction));
				if (_oInstance == null || _oInstance.GetType().Name != w_Classe.Nom)
					_oInstance = _oAssembly.CreateInstance(w_Classe.Namespace + "." + w_Classe.Nom);
				return _oInstance.GetType().GetMethod(w_Fonction.Nom).Invoke(_oInstance, p_oArray);
			}
			catch (Exception e)
			{
				Exception w_Erreur = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				_blnLastMethodeInError = true;
				_strLastMethodeErreurText = w_Erreur.Message;
				if (!_oErreurExecutionByIDMethodes.ContainsKey(p_Id))
					_oErreurExecutionByIDMethodes.Add(p_Id, new List<string>());
				_oErreurExecutionByIDMethodes[p_Id].Add(w_Erreur.Message);
				_oLastExecutionInErrorByIDMethodes[p_Id] = true;
				return GetValeurDefaultRetour(p_Id);
			}
		}

		/// <summary>Exécute la fonction nommée p_Nom ; null si aucune fonction ne porte ce nom.</summary>
		public virtual object ExecuteMethode(string p_Nom, object[] p_oArray)
		{
			int w_Index = _lstFonctions.FindIndex(f => string.Equals(f.Nom, p_Nom, StringComparison.OrdinalIgnoreCase));
			return w_Index < 0 ? null : ExecuteMethode(w_Index, p_oArray);
		}

		/// <summary>Valeur par défaut du type de retour de la fonction n° p_Id.</summary>
		public virtual object GetValeurDefaultRetour(int p_Id)
		{
			if (p_Id < 0 || p_Id >= _lstFonctions.Count)
				return null;
			Type w_Type = _lstFonctions[p_Id].TypeRetour;
			return w_Type.IsValueType ? Activator.CreateInstance(w_Type) : null;
		}
	}

	/// <summary>
	/// Appel du compilateur Visual Basic de Roslyn (Microsoft.CodeAnalysis.VisualBasic) ; créée dans
	/// le domaine où l'assemblage doit vivre. Les erreurs sont rendues sous la forme « ligne|texte ».
	/// </summary>
	internal class claCompilation : MarshalByRefObject
	{
		/// <summary>
		/// Fichier d'une référence : un chemin tel quel, sinon le nom d'un assemblage du framework
		/// (dossier du runtime, ses façades), ou d'un assemblage déjà chargé ou posé à côté du programme.
		/// </summary>
		private static string f_Chemin_Reference(string p_strReference)
		{
			if (File.Exists(p_strReference))
				return Path.GetFullPath(p_strReference);
			string w_strNom = Path.GetFileName(p_strReference);
			string w_strRuntime = System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory();
			foreach (string w_strDossier in new[] { w_strRuntime, Path.Combine(w_strRuntime, "Facades"), AppDomain.CurrentDomain.BaseDirectory })
				if (File.Exists(Path.Combine(w_strDossier, w_strNom)))
					return Path.Combine(w_strDossier, w_strNom);
			string w_strAssemblage = Path.GetFileNameWithoutExtension(w_strNom);
			Assembly w_Charge = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && string.Equals(a.GetName().Name, w_strAssemblage, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(a.Location));
			return w_Charge?.Location;
		}

		/// <summary>Image de l'assemblage compilé ; null en cas d'erreur, alors données dans p_Erreurs.</summary>
		private byte[] f_Compiler(string p_strSource, string[] p_References, out string[] p_Erreurs)
		{
			try
			{
				List<MetadataReference> w_References = new List<MetadataReference>();
				List<string> w_Manquantes = new List<string>();
				foreach (string w_strReference in p_References.Distinct(StringComparer.OrdinalIgnoreCase))
				{
					string w_strChemin = f_Chemin_Reference(w_strReference);
					if (w_strChemin == null)
						w_Manquantes.Add("0|" + w_strReference + " : référence introuvable");
					else
						w_References.Add(MetadataReference.CreateFromFile(w_strChemin));
				}
				// Une référence à la façade netstandard rend lisibles les assemblages qui la nomment.
				string w_strNetStandard = f_Chemin_Reference("netstandard.dll");
				if (w_strNetStandard != null)
					w_References.Add(MetadataReference.CreateFromFile(w_strNetStandard));
				VisualBasicCompilation w_Compilation = VisualBasicCompilation.Create(
					"claCompilateur_" + Guid.NewGuid().ToString("N"),
					new[] { VisualBasicSyntaxTree.ParseText(p_strSource) },
					w_References,
					new VisualBasicCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
				using (MemoryStream w_Flux = new MemoryStream())
				{
					EmitResult w_Resultat = w_Compilation.Emit(w_Flux);
					p_Erreurs = w_Manquantes.Concat(w_Resultat.Diagnostics.Where(d => d.Severity == DiagnosticSeverity.Error)
						.Select(d => (d.Location.GetLineSpan().StartLinePosition.Line + 1) + "|" + d.Id + " " + d.GetMessage())).ToArray();
					return p_Erreurs.Length == 0 ? w_Flux.ToArray() : null;
				}
			}
			catch (Exception e)
			{
				// Le compilateur lui-même n'a pas pu être lancé.
				p_Erreurs = new[] { e.Message };
				return null;
			}
		}

		/// <summary>Compile et charge l'assemblage dans ce domaine ; null en cas d'erreur.</summary>
		public Assembly Charger(string p_strSource, string[] p_References, out string[] p_Erreurs)
		{
			byte[] w_Image = f_Compiler(p_strSource, p_References, out p_Erreurs);
			return w_Image == null ? null : Assembly.Load(w_Image);
		}

		/// <summary>Compile, charge l'assemblage dans ce domaine pour le vérifier et rend son image ; null en cas d'erreur.</summary>
		public byte[] Compiler(string p_strSource, string[] p_References, out string[] p_Erreurs)
		{
			byte[] w_Image = f_Compiler(p_strSource, p_References, out p_Erreurs);
			if (w_Image == null)
				return null;
			try
			{
				Assembly.Load(w_Image).GetTypes();
				return w_Image;
			}
			catch (Exception e)
			{
				p_Erreurs = new[] { e.Message };
				return null;
			}
		}
	}
}
