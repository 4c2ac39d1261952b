using System;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Report (ou duplication) des tâches sélectionnées : d'un nombre d'heures, de jours ou de
    /// semaines (Report), ou jusqu'à une date (Date_Report) ; Type_Report dit le choix fait.
    /// </summary>
    public class frmDialogReporterTache : Form
    {
        private readonly claBag _oBag;
        internal readonly RadioButton rdo_Heures = new RadioButton { AutoSize = true, Tag = eTypeReport.Rp_Heure };
        internal readonly RadioButton rdo_Jours = new RadioButton { AutoSize = true, Tag = eTypeReport.Type_Jours };
        internal readonly RadioButton rdo_Semaines = new RadioButton { AutoSize = true, Tag = eTypeReport.Type_Semaines };
        internal readonly RadioButton rdo_Date = new RadioButton { AutoSize = true, Tag = eTypeReport._Date_ };
        internal readonly NumericUpDown num_Report = new NumericUpDown { Minimum = -9999, Maximum = 9999, Width = 80 };
        internal readonly DateTimePicker dte_Report = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120 };
        internal readonly Button btn_OK = new Button { Size = new Size(90, 25), DialogResult = DialogResult.OK };
        private readonly Button btn_Annuler = new Button { Size = new Size(90, 25), DialogResult = DialogResult.Cancel };

        public frmDialogReporterTache(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(330, 200);
            Text = "DirectPlanning : " + f_Texte("Reporter les tâches");
            rdo_Heures.Text = f_Texte("Nombre d'heures");
            rdo_Jours.Text = f_Texte("Nombre de jours");
            rdo_Semaines.Text = f_Texte("Nombre de semaines");
            rdo_Date.Text = f_Texte("Jusqu'à la date");
            int w_Y = 12;
            foreach (RadioButton w_rdo in new[] { rdo_Heures, rdo_Jours, rdo_Semaines, rdo_Date })
            {
                w_rdo.Location = new Point(12, w_Y);
                w_rdo.CheckedChanged += (s, e) => f_Activer();
                Controls.Add(w_rdo);
                w_Y += 26;
            }
            num_Report.Location = new Point(200, 12);
            dte_Report.Location = new Point(180, 90);
            dte_Report.Value = DateTime.Today;
            btn_OK.Text = f_Texte("OK");
            btn_Annuler.Text = f_Texte("Annuler");
            btn_OK.Location = new Point(ClientSize.Width - 200, ClientSize.Height - 36);
            btn_Annuler.Location = new Point(ClientSize.Width - 102, ClientSize.Height - 36);
            Controls.AddRange(new Control[] { num_Report, dte_Report, btn_OK, btn_Annuler });
            AcceptButton = btn_OK;
            CancelButton = btn_Annuler;
        }

        /// <summary>Report choisi : en heures, en jours, en semaines ou jusqu'à une date.</summary>
        public eTypeReport Type_Report
        {
            get
            {
                foreach (RadioButton w_rdo in new[] { rdo_Jours, rdo_Semaines, rdo_Date })
                    if (w_rdo.Checked)
                        return (eTypeReport)w_rdo.Tag;
                return eTypeReport.Rp_Heure;
            }
        }

        /// <summary>Nombre d'heures, de jours ou de semaines du report.</summary>
        public int Report => (int)num_Report.Value;

        /// <summary>Date jusqu'à laquelle les tâches sont reportées.</summary>
        public DateTime Date_Report => dte_Report.Value.Date;

        /// <summary>Part du report p_TypeReport (en heures quand il n'est pas proposé ici).</summary>
        public void Formulaire_Configurer(eTypeReport p_TypeReport)
        {
            RadioButton w_rdo = p_TypeReport == eTypeReport.Type_Jours ? rdo_Jours : p_TypeReport == eTypeReport.Type_Semaines ? rdo_Semaines : p_TypeReport == eTypeReport._Date_ ? rdo_Date : rdo_Heures;
            w_rdo.Checked = true;
            f_Activer();
        }

        private void f_Activer()
        {
            dte_Report.Enabled = rdo_Date.Checked;
            num_Report.Enabled = !rdo_Date.Checked;
        }

        private string f_Texte(string p_strDefaut) => _oBag.Local.GetText(Asy.Id_Res, null, p_strDefaut);
    }
}
