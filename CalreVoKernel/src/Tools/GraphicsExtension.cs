/*
 * Adds Graphics extension methods that fill or outline a rounded rectangle. Both build the same
 * closed path, draw it once and dispose it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalreVo.Tools
{
	/// <summary>Rectangles aux coins arrondis (rayon en pixels) tracés ou remplis sur un Graphics.</summary>
	public static class GraphicsExtension
	{
		public static void FillRoundedRectangle(this Graphics p_Graphics, Brush p_Brush, float p_X, float p_Y, float p_Largeur, float p_Hauteur, float p_Rayon)
		{
			using (GraphicsPath w_Chemin = f_Chemin_Arrondi(p_X, p_Y, p_Largeur, p_Hauteur, p_Rayon))
				p_Graphics.FillPath(p_Brush, w_Chemin);
		}

		public static void FillRoundedRectangle(this Graphics p_Graphics, Brush p_Brush, Rectangle p_Rect, int p_Rayon)
		{
			// The Rectangle overload converts to floats and goes through the float version.
			FillRoundedRectangle(p_Graphics, p_Brush, p_Rect.X, p_Rect.Y, p_Rect.Width, p_Rect.Height, p_Rayon);
		}

		public static void DrawRoundedRectangle(this Graphics p_Graphics, Pen p_Pen, float p_X, float p_Y, float p_Largeur, float p_Hauteur, float p_Rayon)
		{
			using (GraphicsPath w_Chemin = f_Chemin_Arrondi(p_X, p_Y, p_Largeur, p_Hauteur, p_Rayon))
				p_Graphics.DrawPath(p_Pen, w_Chemin);
		}

		/// <summary>Contour fermé : chaque coin est un quart de cercle de rayon p_Rayon (borné à la moitié du petit côté).</summary>
		private static GraphicsPath f_Chemin_Arrondi(float p_X, float p_Y, float p_Largeur, float p_Hauteur, float p_Rayon)
		{
			GraphicsPath w_Chemin = new GraphicsPath();
			// Example: radius 10 on a 30 by 15 rectangle gives a diameter of min(20, 15) = 15, so
			// the short sides become full half circles.
			float w_Diametre = System.Math.Min(2 * p_Rayon, System.Math.Min(p_Largeur, p_Hauteur));
			// A zero or negative radius, width or height yields a plain rectangle path.
			if (w_Diametre <= 0)
			{
				w_Chemin.AddRectangle(new RectangleF(p_X, p_Y, p_Largeur, p_Hauteur));
				return w_Chemin;
			}
			// Arcs run clockwise from the top-left corner; GraphicsPath joins consecutive arcs
			// with straight edges.
			w_Chemin.AddArc(p_X, p_Y, w_Diametre, w_Diametre, 180, 90);
			w_Chemin.AddArc(p_X + p_Largeur - w_Diametre, p_Y, w_Diametre, w_Diametre, 270, 90);
			w_Chemin.AddArc(p_X + p_Largeur - w_Diametre, p_Y + p_Hauteur - w_Diametre, w_Diametre, w_Diametre, 0, 90);
			w_Chemin.AddArc(p_X, p_Y + p_Hauteur - w_Diametre, w_Diametre, w_Diametre, 90, 90);
			// Closing the figure adds the left edge back to the first arc.
			w_Chemin.CloseFigure();
			return w_Chemin;
		}
	}
}
