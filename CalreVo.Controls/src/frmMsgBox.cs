/*
 * Builds a fixed-size modal message window in code: an icon, a read-only scrolling message, and up
 * to four buttons laid out from the bottom-right corner. Each button's Click stores its result and
 * closes the form. ShowMsg shows the window over the active form and returns that stored result.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    /// <summary>Bouton choisi dans une frmMsgBox ; Close quand elle est fermée sans bouton.</summary>
    public enum eMsgBoxResult
    {
        Close = 0,
        Button1 = 1,
        Button2 = 2,
        Button3 = 3,
        Button4 = 4,
    }

    public enum eMsgBoxIcon
    {
        Information,
        Question,
        Warning,
        Error,
    }

    /// <summary>Boîte de message à quatre boutons au plus, chacun de son propre texte (un texte vide : pas de bouton).</summary>
    public class frmMsgBox : Form
    {
        /// <summary>
        /// Stays Close unless a button is clicked, so closing from the title bar returns Close.
        /// </summary>
        private eMsgBoxResult _Resultat = eMsgBoxResult.Close;

        private frmMsgBox(string p_strMessage, string[] p_Boutons, eMsgBoxIcon p_Icone, string p_strTitre)
        {
            Text = p_strTitre;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 200);
            var w_Icone = new PictureBox { Location = new Point(12, 12), Size = new Size(32, 32), Image = f_Icone(p_Icone).ToBitmap() };
            var w_Message = new TextBox { Text = p_strMessage, Multiline = true, ReadOnly = true, BorderStyle = BorderStyle.None, ScrollBars = ScrollBars.Vertical, Location = new Point(56, 12), Size = new Size(412, 140), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
            w_Message.BackColor = BackColor;
            Controls.Add(w_Icone);
            Controls.Add(w_Message);
            int w_Droite = ClientSize.Width - 12;
            // Walking backwards puts the last shown button at the right edge and each earlier one
            // 6 px to its left. Example: with only buttons 1 and 2 set, indices 3 and 2 are
            // skipped, button 2 ends at x 468, and button 1 sits left of it.
            for (int i = p_Boutons.Length - 1; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(p_Boutons[i]))
                    continue;
                // The result comes from the array index, not the on-screen order, so skipped empty
                // buttons never shift the others. With only buttons 2 and 4 shown, they still
                // return Button2 and Button4.
                var w_Resultat = (eMsgBoxResult)(i + 1);
                var w_Bouton = new Button { Text = p_Boutons[i], AutoSize = true, MinimumSize = new Size(90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
                // w_Resultat is declared inside the loop, so each lambda captures its own value.
                w_Bouton.Click += (s, e) => { _Resultat = w_Resultat; Close(); };
                Controls.Add(w_Bouton);
                // Buttons sit 37 px above the bottom, at y 163 for the 200 px client height, and
                // PreferredSize gives the width of the auto-sized text.
                w_Bouton.Location = new Point(w_Droite - w_Bouton.PreferredSize.Width, ClientSize.Height - 37);
                w_Droite = w_Bouton.Left - 6;
            }
        }

        private static Icon f_Icone(eMsgBoxIcon p_Icone)
        {
            switch (p_Icone)
            {
                case eMsgBoxIcon.Question:
                    return SystemIcons.Question;
                case eMsgBoxIcon.Warning:
                    return SystemIcons.Warning;
                case eMsgBoxIcon.Error:
                    return SystemIcons.Error;
                default:
                    return SystemIcons.Information;
            }
        }

        /// <summary>Montre le message avec les boutons p_Bouton1 à p_Bouton4, dans l'ordre, et rend celui choisi.</summary>
        public static eMsgBoxResult ShowMsg(string p_strMessage, string p_Bouton1, string p_Bouton2, string p_Bouton3, string p_Bouton4, eMsgBoxIcon p_Icone, string p_strTitre)
        {
            using (var w_frm = new frmMsgBox(p_strMessage, new[] { p_Bouton1, p_Bouton2, p_Bouton3, p_Bouton4 }, p_Icone, p_strTitre))
            {
                w_frm.ShowDialog(Form.ActiveForm);
                // The result is read inside the using block, after the dialog closes and before
                // the form is disposed.
                return w_frm._Resultat;
            }
        }
    }
}
