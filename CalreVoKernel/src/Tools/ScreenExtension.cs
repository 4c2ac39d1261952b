using System.Linq;
using System.Windows.Forms;

namespace CalreVo.Tools
{
	public static class ScreenExtension
	{
		/// <summary>Vrai si une partie de la fenêtre se trouve dans la zone de travail d'un écran.</summary>
		public static bool Formulaire_Visible_Ecran(ref Form p_Formulaire)
		{
			System.Drawing.Rectangle w_Bornes = p_Formulaire.Bounds;
			return Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(w_Bornes));
		}
	}
}
