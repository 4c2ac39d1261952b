using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Choix d'une couleur dans la grille d'une palette. Un clic sur une case la choisit et ferme
	/// par OK ; Échap ferme par Annuler et CouleurChoisie reste la couleur reçue.
	/// </summary>
	public class frmColorPicker : Form
	{
		private const int TAILLE_CASE = 22;
		private readonly FlowLayoutPanel pnl_Couleurs = new FlowLayoutPanel();
		private readonly Button btn_Annuler = new Button();

		public Color CouleurChoisie { get; private set; }

		public frmColorPicker()
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.Manual;
			KeyPreview = true;
			pnl_Couleurs.Dock = DockStyle.Fill;
			pnl_Couleurs.Padding = new Padding(2);
			btn_Annuler.DialogResult = DialogResult.Cancel;
			btn_Annuler.Size = Size.Empty;
			CancelButton = btn_Annuler;
			Controls.Add(pnl_Couleurs);
			Controls.Add(btn_Annuler);
		}

		/// <summary>Remplit la grille avec p_Palette ; la case de p_Couleur est encadrée.</summary>
		public void Formulaire_Configurer(claPalette p_Palette, Color p_Couleur)
		{
			CouleurChoisie = p_Couleur;
			pnl_Couleurs.Controls.Clear();
			foreach (claCouleur w_Couleur in p_Palette.Couleurs.Values)
			{
				Panel w_Case = new Panel();
				w_Case.Size = new Size(TAILLE_CASE - 2, TAILLE_CASE - 2);
				w_Case.Margin = new Padding(1);
				w_Case.BackColor = w_Couleur.Color;
				w_Case.BorderStyle = w_Couleur.ARGB == p_Couleur.ToArgb() ? BorderStyle.Fixed3D : BorderStyle.FixedSingle;
				w_Case.Click += (s, e) =>
				{
					CouleurChoisie = ((Panel)s).BackColor;
					DialogResult = DialogResult.OK;
				};
				pnl_Couleurs.Controls.Add(w_Case);
			}
			int w_Lignes = (p_Palette.Couleurs.Count + p_Palette.Colonnes - 1) / p_Palette.Colonnes;
			ClientSize = new Size(p_Palette.Colonnes * TAILLE_CASE + 4, w_Lignes * TAILLE_CASE + 4);
		}
	}
}
