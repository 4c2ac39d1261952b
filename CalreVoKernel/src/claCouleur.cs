using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalreVo.Kernel
{
	/// <summary>Une couleur de palette, connue par son entier ARGB.</summary>
	public class claCouleur
	{
		public claCouleur(int p_intARGB)
		{
			ARGB = p_intARGB;
		}

		public int ARGB { get; }

		public Color Color
		{
			get { return Color.FromArgb(ARGB); }
		}

		/// <summary>
		/// Pinceau de la couleur : uni pour un motif négatif, sinon hachuré du motif p_intMotif
		/// (HatchStyle) en noir sur la couleur.
		/// </summary>
		public Brush GetBrush(int p_intMotif)
		{
			if (p_intMotif < 0)
				return new SolidBrush(Color);
			return new HatchBrush((HatchStyle)p_intMotif, Color.Black, Color);
		}

		/// <summary>Carré de la distance entre cette couleur et p_Couleur dans l'espace RGB.</summary>
		internal int Distance(Color p_Couleur)
		{
			Color w_Couleur = Color;
			int r = w_Couleur.R - p_Couleur.R, g = w_Couleur.G - p_Couleur.G, b = w_Couleur.B - p_Couleur.B;
			return r * r + g * g + b * b;
		}
	}
}
