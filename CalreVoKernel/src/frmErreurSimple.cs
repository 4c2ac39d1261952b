/*
 * Shows a claException in a modal window, with the message in the top label and, below it, a
 * read-only text holding the procedure kept in Source and then the exception's full text. The
 * static afficherErreur creates, fills, shows and disposes the window, and the overload without an
 * owner passes a null owner to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Fenêtre d'erreur simple : le message de l'erreur en tête et son détail (procédure, pile,
	/// erreurs d'origine) dessous.
	/// </summary>
	public class frmErreurSimple : Form
	{
		private readonly Label lbl_Message = new Label();
		private readonly TextBox txt_Detail = new TextBox();
		private readonly Button btn_OK = new Button();

		public frmErreurSimple()
		{
			Size = new Size(520, 320);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			lbl_Message.Dock = DockStyle.Top;
			lbl_Message.Height = 60;
			lbl_Message.Padding = new Padding(8);
			txt_Detail.Dock = DockStyle.Fill;
			txt_Detail.Multiline = true;
			txt_Detail.ReadOnly = true;
			txt_Detail.ScrollBars = ScrollBars.Both;
			btn_OK.Text = "OK";
			btn_OK.Dock = DockStyle.Bottom;
			btn_OK.DialogResult = DialogResult.OK;
			AcceptButton = btn_OK;
			// The fill box is added before the label and button, so it is docked last and takes
			// only the space they leave.
			Controls.Add(txt_Detail);
			Controls.Add(lbl_Message);
			Controls.Add(btn_OK);
		}

		/// <summary>Montre l'erreur au-dessus de p_Proprietaire, sous le titre p_strTitre.</summary>
		public static void afficherErreur(ref Form p_Proprietaire, ref claException p_Erreur, string p_strTitre)
		{
			using (frmErreurSimple w_frm = new frmErreurSimple())
			{
				w_frm.Text = p_strTitre;
				w_frm.lbl_Message.Text = p_Erreur.Message;
				// Dropping every carriage return before splitting on line feeds gives one entry
				// per line, whether the text used CRLF or LF.
				w_frm.txt_Detail.Lines = (p_Erreur.Source + "\n" + p_Erreur).Replace("\r", "").Split('\n');
				w_frm.ShowDialog(p_Proprietaire);
			}
		}

		/// <summary>Montre l'erreur sans fenêtre propriétaire.</summary>
		public static void afficherErreur(ref claException p_Erreur, string p_strTitre)
		{
			Form w_Proprietaire = null;
			afficherErreur(ref w_Proprietaire, ref p_Erreur, p_strTitre);
		}
	}
}
