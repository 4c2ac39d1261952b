/*
 * Holds the colours used to paint buttons and drop-down grips, one settable property per colour.
 * Each property starts from a fixed default, so a new instance is already complete.
 */
using System.Drawing;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Couleurs des boutons dessinés à la main (fond, bords, reflets) dans leurs états sélectionné
	/// et enfoncé, et de la poignée des listes déroulantes.
	/// </summary>
	public class claColorTable
	{
		/// <summary>
		/// Colors are value types held per instance, so changing one table never changes another.
		/// </summary>
		public Color ButtonSelectedBgOut { get; set; } = Color.FromArgb(255, 189, 105);
		public Color ButtonSelectedBorderIn { get; set; } = Color.FromArgb(255, 247, 202);
		public Color ButtonSelectedBorderOut { get; set; } = Color.FromArgb(219, 186, 120);
		public Color ButtonSelectedGlossyNorth { get; set; } = Color.FromArgb(255, 250, 226);
		public Color ButtonSelectedGlossySouth { get; set; } = Color.FromArgb(255, 215, 150);
		public Color ButtonPressedBgOut { get; set; } = Color.FromArgb(248, 168, 82);
		public Color ButtonPressedBgCenter { get; set; } = Color.FromArgb(252, 196, 128);
		public Color ButtonPressedBorderIn { get; set; } = Color.FromArgb(240, 200, 150);
		public Color ButtonPressedBorderOut { get; set; } = Color.FromArgb(160, 120, 80);
		public Color ButtonPressedGlossyNorth { get; set; } = Color.FromArgb(253, 212, 160);
		public Color ButtonPressedGlossySouth { get; set; } = Color.FromArgb(248, 170, 90);
		/// <summary>
		/// The grip colours are independent of the button states and can be changed on their own.
		/// </summary>
		public Color DropDownGripBorder { get; set; } = Color.FromArgb(200, 215, 235);
		public Color DropDownGripDark { get; set; } = Color.FromArgb(150, 170, 200);
		public Color DropDownGripLight { get; set; } = Color.FromArgb(235, 242, 250);
		public Color DropDownGripNorth { get; set; } = Color.FromArgb(245, 248, 252);
	}
}
