/*
 * Checks typed text against a case-insensitive email pattern. A mismatch is rejected, its text is
 * selected and a warning is shown; an accepted change is stored in BoxText and TextBox1.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace CalreVo.Controls
{
    public class VSEmailTextBox : VSTextBox
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new static string Msg_IncorrectEmail { get { return _Msg_IncorrectEmail; } set { _Msg_IncorrectEmail = value; } }
        static string _Msg_IncorrectEmail = "Adresse email incorrecte.";

        protected override bool f_Valider_Saisie(string p_Text) { object l_Value; return f_Valider_Saisie(p_Text, out l_Value); }

        protected override bool f_Valider_Saisie(string p_Text, out object p_Value)
        {
            Regex lRegex = new Regex(@"^[a-z0-9_.-]+@[a-z0-9.-]{2,}\.[a-z]{2,}$", RegexOptions.IgnoreCase);
            p_Value = null;
            if (p_Text.Trim().Length > 0 && !lRegex.IsMatch(p_Text))
            {
                TextBox1.Select(0, TextBox1.Text.Length);
                MessageBox.Show(_Msg_IncorrectEmail, LabelText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Unchanged text returns true but leaves p_Value null, so only an actual change yields
            // the new value.
            if ((BoxText ?? "") == (p_Text ?? "")) return true;
            BoxText = p_Text;
            TextBox1.Text = BoxText;
            p_Value = p_Text;
            return true;
        }

    }
}
