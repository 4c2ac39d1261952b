using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Palette de couleurs rangées en grille (Colonnes couleurs par ligne), clé ARGB. Les couleurs
	/// sélectionnées servent à GetCouleurEloignee, qui rend la couleur la plus éloignée d'elles.
	/// </summary>
	public class claPalette
	{
		private readonly List<int> _Selection = new List<int>();

		/// <summary>Couleurs de la palette dans l'ordre de la grille, par ARGB.</summary>
		public Dictionary<int, claCouleur> Couleurs { get; private set; } = new Dictionary<int, claCouleur>();

		/// <summary>Nombre de couleurs par ligne de la grille.</summary>
		public int Colonnes { get; protected set; } = 1;

		protected void Ajouter(Color p_Couleur)
		{
			int w_ARGB = p_Couleur.ToArgb();
			if (!Couleurs.ContainsKey(w_ARGB))
				Couleurs.Add(w_ARGB, new claCouleur(w_ARGB));
		}

		/// <summary>Remplace chaque couleur par p_Transformation(couleur), dans le même ordre.</summary>
		protected void Remplacer(System.Func<Color, Color> p_Transformation)
		{
			List<claCouleur> w_Anciennes = Couleurs.Values.ToList();
			Couleurs = new Dictionary<int, claCouleur>();
			foreach (claCouleur w_Couleur in w_Anciennes)
				Ajouter(p_Transformation(w_Couleur.Color));
			_Selection.Clear();
		}

		/// <summary>Couleur de la palette la plus proche de p_Couleur.</summary>
		public claCouleur GetCouleurApprochante(Color p_Couleur)
		{
			return Couleurs.Values.OrderBy(c => c.Distance(p_Couleur)).First();
		}

		/// <summary>Couleur de la case (colonne, ligne) de la grille ; la sélection repart d'elle.</summary>
		public claCouleur GetCouleurFromPicker(int p_intColonne, int p_intLigne)
		{
			claCouleur w_Couleur = Couleurs.Values.ElementAt(p_intLigne * Colonnes + p_intColonne);
			_Selection.Clear();
			_Selection.Add(w_Couleur.ARGB);
			return w_Couleur;
		}

		/// <summary>Ajoute une couleur (ARGB) à la sélection.</summary>
		public void SelectColor(int p_intARGB)
		{
			_Selection.Add(p_intARGB);
		}

		/// <summary>
		/// Couleur de la palette la plus éloignée des couleurs sélectionnées ; elle est ajoutée à la
		/// sélection, de sorte que des appels suivis rendent des couleurs bien distinctes. Les gris
		/// restent au choix de l'utilisateur : le blanc, le plus éloigné d'un rouge sombre, est la
		/// couleur par défaut que les écrans lisent comme « aucune couleur ».
		/// </summary>
		public claCouleur GetCouleurEloignee()
		{
			claCouleur w_Couleur = Couleurs.Values.Where(c => c.Color.GetSaturation() > 0)
				.OrderByDescending(c => _Selection.Count == 0 ? 0 : _Selection.Min(s => c.Distance(Color.FromArgb(s))))
				.First();
			_Selection.Add(w_Couleur.ARGB);
			return w_Couleur;
		}
	}

	/// <summary>
	/// Palette de DirectPlanning : douze teintes sur quatre niveaux de clarté, puis une ligne de
	/// gris, en grille de douze colonnes.
	/// </summary>
	public class claPaletteDP : claPalette
	{
		private static readonly double[] CLARTES = { 0.25, 0.4, 0.6, 0.8 };
		private const int NB_TEINTES = 12;

		public claPaletteDP()
		{
			Colonnes = NB_TEINTES;
			foreach (double w_Clarte in CLARTES)
				for (int w_Teinte = 0; w_Teinte < NB_TEINTES; w_Teinte++)
					Ajouter(f_CouleurTSL(w_Teinte * 360.0 / NB_TEINTES, 0.7, w_Clarte));
			for (int w_Gris = 0; w_Gris < NB_TEINTES; w_Gris++)
			{
				int w_Niveau = 255 * w_Gris / (NB_TEINTES - 1);
				Ajouter(Color.FromArgb(w_Niveau, w_Niveau, w_Niveau));
			}
		}

		/// <summary>Couleur par défaut des éléments : le bleu clair de la grille.</summary>
		public claCouleur CouleurDefaut
		{
			get { return Couleurs.Values.ElementAt(2 * NB_TEINTES + 7); }
		}

		/// <summary>Couleur des alertes : le rouge vif de la grille.</summary>
		public claCouleur CouleurAlerte
		{
			get { return Couleurs.Values.ElementAt(NB_TEINTES); }
		}

		/// <summary>Couleur n° p_intIndex de la grille, l'index pris modulo le nombre de couleurs.</summary>
		public Color GetCouleur(int p_intIndex)
		{
			int w_Nombre = Couleurs.Count;
			return Couleurs.Values.ElementAt(((p_intIndex % w_Nombre) + w_Nombre) % w_Nombre).Color;
		}

		/// <summary>Passe la palette en tons clairs : chaque couleur mêlée à parts égales de blanc.</summary>
		public void Transforme()
		{
			Remplacer(c => Color.FromArgb((c.R + 255) / 2, (c.G + 255) / 2, (c.B + 255) / 2));
		}

		private static Color f_CouleurTSL(double p_Teinte, double p_Saturation, double p_Clarte)
		{
			double q = p_Clarte < 0.5 ? p_Clarte * (1 + p_Saturation) : p_Clarte + p_Saturation - p_Clarte * p_Saturation;
			double p = 2 * p_Clarte - q;
			double h = p_Teinte / 360.0;
			return Color.FromArgb(f_Canal(p, q, h + 1.0 / 3), f_Canal(p, q, h), f_Canal(p, q, h - 1.0 / 3));
		}

		private static int f_Canal(double p, double q, double t)
		{
			if (t < 0) t += 1;
			if (t > 1) t -= 1;
			double v = t < 1.0 / 6 ? p + (q - p) * 6 * t : t < 0.5 ? q : t < 2.0 / 3 ? p + (q - p) * (2.0 / 3 - t) * 6 : p;
			return (int)System.Math.Round(v * 255);
		}
	}
}
