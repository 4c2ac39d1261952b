using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace CalreVo.Tools
{
	public static class Divers
	{
		/// <summary>Vrai si p_strNom est un nom de fichier sans caractère interdit.</summary>
		public static bool Valide_Fichier(string p_strNom)
		{
			return !string.IsNullOrEmpty(p_strNom) && p_strNom.IndexOfAny(FileTools.CaracteresInterdits) < 0;
		}

		/// <summary>
		/// Vrai si chaque élément du chemin (dossiers et fichier, séparés par \ ou /) est un nom
		/// valide ; le premier peut être une lettre de lecteur (C:) et les deux premiers vides pour
		/// un chemin réseau (\\serveur\partage).
		/// </summary>
		public static bool Valide_Chemin(string p_strChemin)
		{
			if (string.IsNullOrWhiteSpace(p_strChemin))
				return false;
			string[] w_Elements = p_strChemin.Split('\\', '/');
			for (int i = 0; i < w_Elements.Length; i++)
			{
				string w_strElement = w_Elements[i];
				bool w_blnLecteur = i == 0 && w_strElement.Length == 2 && char.IsLetter(w_strElement[0]) && w_strElement[1] == ':';
				bool w_blnRacine = w_strElement.Length == 0 && (i == 0 || (i == 1 && w_Elements[0].Length == 0));
				if (!w_blnLecteur && !w_blnRacine && !Valide_Fichier(w_strElement))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Demande un texte : rend le texte saisi après p_strOk, une chaîne vide après p_strAnnuler.
		/// </summary>
		public static string InputBox(string p_strQuestion, string p_strTitre, string p_strDefaut, string p_strOk, string p_strAnnuler, int p_intLargeur)
		{
			using (Form w_frm = new Form())
			{
				Label w_lbl = new Label { Text = p_strQuestion, AutoSize = false, Location = new Point(8, 8), Size = new Size(p_intLargeur, 36) };
				TextBox w_txt = new TextBox { Text = p_strDefaut, Location = new Point(8, 48), Width = p_intLargeur };
				Button w_btnOk = new Button { Text = p_strOk, DialogResult = DialogResult.OK, Location = new Point(p_intLargeur - 152, 80), Width = 76 };
				Button w_btnAnnuler = new Button { Text = p_strAnnuler, DialogResult = DialogResult.Cancel, Location = new Point(p_intLargeur - 68, 80), Width = 76 };
				w_frm.Text = p_strTitre;
				w_frm.FormBorderStyle = FormBorderStyle.FixedDialog;
				w_frm.StartPosition = FormStartPosition.CenterParent;
				w_frm.MinimizeBox = false;
				w_frm.MaximizeBox = false;
				w_frm.ShowInTaskbar = false;
				w_frm.ClientSize = new Size(p_intLargeur + 16, 112);
				w_frm.Controls.AddRange(new Control[] { w_lbl, w_txt, w_btnOk, w_btnAnnuler });
				w_frm.AcceptButton = w_btnOk;
				w_frm.CancelButton = w_btnAnnuler;
				return w_frm.ShowDialog() == DialogResult.OK ? w_txt.Text : string.Empty;
			}
		}
	}
}
