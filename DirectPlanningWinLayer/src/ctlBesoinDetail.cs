using System;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Un besoin de la machine dans le détail d'une tâche : coché quand la tâche l'a (Active), avec
    /// sa quantité ; une quantité saisie est imposée à la tâche. Tag porte le besoin (claAppGestionBesoin).
    /// </summary>
    public class ctlBesoinDetail : UserControl
    {
        public delegate void ValeurChangeeEventHandler(ctlBesoinDetail sender, double p_valeur);

        /// <summary>La case a été cochée ou une quantité saisie : p_valeur est la quantité montrée.</summary>
        public event ValeurChangeeEventHandler ValeurChangee;

        internal readonly CheckBox chk_Besoin;
        internal readonly NumericUpDown num_Quantite;
        internal readonly Label lbl_Forcee;
        private bool _blnChargement;

        public ctlBesoinDetail()
        {
            chk_Besoin = new CheckBox { Location = new Point(3, 4), Size = new Size(260, 20), AutoEllipsis = true };
            num_Quantite = new NumericUpDown { Location = new Point(268, 3), Size = new Size(90, 20), DecimalPlaces = 2, Maximum = 1000000, TextAlign = HorizontalAlignment.Right };
            lbl_Forcee = new Label { Location = new Point(364, 6), AutoSize = true, ForeColor = Color.DarkRed };
            Controls.AddRange(new Control[] { chk_Besoin, num_Quantite, lbl_Forcee });
            Size = new Size(480, 28);
            chk_Besoin.CheckedChanged += (s, e) => f_Changement(chk_Besoin.Checked);
            num_Quantite.ValueChanged += (s, e) => f_Changement(true);
        }

        /// <summary>La tâche a ce besoin.</summary>
        public bool Active => chk_Besoin.Checked;

        /// <summary>La quantité montrée est imposée à la tâche.</summary>
        public bool Forcee { get; private set; }

        public double Quantite => (double)num_Quantite.Value;

        /// <summary>Montre le besoin p_strLibelle, pris ou non par la tâche, avec sa quantité (imposée ou non) ; sans événement.</summary>
        public void Charger(string p_strLibelle, bool p_blnActive, double p_Quantite, bool p_blnForcee, string p_strTexteForcee, bool p_blnLectureSeule)
        {
            _blnChargement = true;
            chk_Besoin.Text = p_strLibelle;
            chk_Besoin.Checked = p_blnActive;
            num_Quantite.Value = Math.Min(num_Quantite.Maximum, Math.Max(num_Quantite.Minimum, (decimal)p_Quantite));
            Forcee = p_blnForcee;
            lbl_Forcee.Text = p_blnForcee ? p_strTexteForcee : string.Empty;
            chk_Besoin.Enabled = !p_blnLectureSeule;
            num_Quantite.Enabled = !p_blnLectureSeule && p_blnActive;
            _blnChargement = false;
        }

        private void f_Changement(bool p_blnSaisie)
        {
            num_Quantite.Enabled = chk_Besoin.Enabled && chk_Besoin.Checked;
            if (_blnChargement || !p_blnSaisie)
                return;
            ValeurChangee?.Invoke(this, Quantite);
        }
    }
}
