using System.Windows.Forms;
using System.Drawing;

namespace CalreVo.Controls
{
	/// <summary>
	/// Outils système : positionnement des contrôles dans l'écran
	/// </summary>
	public class SystemTools
	{
		/// <summary>Écran qui contient le point, ou le plus proche de lui.</summary>
		public static Screen GetScreens(Point p_Point)
		{
			return Screen.FromPoint(p_Point);
		}

		/// <summary>Vrai si le point se trouve sur l'un des écrans.</summary>
		public static bool ScreensContains(Point p_Point)
		{
			foreach (Screen w_Ecran in Screen.AllScreens)
				if (w_Ecran.Bounds.Contains(p_Point))
					return true;
			return false;
		}

		/// <summary>Ramène la fenêtre dans la zone de travail de l'écran le plus proche d'elle.</summary>
		public static void FitFormInScreen(ref Form p_Form)
		{
			FitControlInScreen(p_Form);
		}

		/// <summary>Facteurs d'échelle de l'affichage de la fenêtre par rapport à 96 points par pouce.</summary>
		public static void SetScaleFactor(ref Form p_Form, ref float p_XScaleFactor, ref float p_YScaleFactor)
		{
			using (Graphics w_Graphics = p_Form.CreateGraphics())
			{
				p_XScaleFactor = w_Graphics.DpiX / 96f;
				p_YScaleFactor = w_Graphics.DpiY / 96f;
			}
		}

		/// <summary>
		/// Ensure the control is inside the screen area if not then move it into the visible area
		/// </summary>
		public static void FitControlInScreen(Control p_Control)
		{
			// r is the working area of the screen holding the control; wa is the working area of
			// the primary screen.
			System.Drawing.Rectangle r = Screen.GetWorkingArea(p_Control);
			// La Working Area fait aussi la taille de la Taskbar
			Rectangle wa = SystemInformation.WorkingArea;

			// Je fait pointer la cible dans l'écran.
			if (p_Control.Left<0)
			{
				// A control past the left edge of its screen is moved back to that edge.
				if (p_Control.Left < r.Left)
					p_Control.Left = r.Left;
				else if (p_Control.Left + p_Control.Width > r.Right)
					p_Control.Left = r.Right - p_Control.Width;
			}
			else if (p_Control.Left > wa.Width)					
			{
				// Left beyond the primary width is taken as a second screen placed to the right,
				// and the right edge is clamped to its width.
				if ((p_Control.Left) + p_Control.Width > (wa.Width) + r.Width)
					p_Control.Left = (wa.Width) + r.Width - p_Control.Width;
			}
			else 
				if (p_Control.Left + p_Control.Width > r.Width)
					p_Control.Left = r.Width - p_Control.Width;
			
			// The vertical clamp repeats the horizontal rules using Top and heights.
			if (p_Control.Top<0)
			{
				if (r.Height + p_Control.Top + p_Control.Height > r.Height)
					p_Control.Top = 0 - p_Control.Height; 
			}
			else if (p_Control.Top > wa.Height)					
			{
				if ((p_Control.Top) + p_Control.Height > (wa.Height) + r.Height)
					p_Control.Top = (wa.Height) + r.Height - p_Control.Height;
			}
			else 
				if (p_Control.Top + p_Control.Height > r.Height)
					p_Control.Top = r.Height - p_Control.Height;
		}
	}
}
