using System.Windows.Forms;
using System.Drawing;

namespace CalreVo.Controls
{
	/// <summary>
	/// Outils système : positionnement des contrôles dans l'écran
	/// </summary>
	internal class SystemTools
	{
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
				// Negative Left is taken as a screen to the left; the control is moved so its
				// right edge meets 0.
				if (r.Width + p_Control.Left + p_Control.Width > r.Width)
					p_Control.Left = 0 - p_Control.Width; 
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
