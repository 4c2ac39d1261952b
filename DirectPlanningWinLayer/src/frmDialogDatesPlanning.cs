/*
 * Edits two date ranges of a planning: the planning-assistance period kept in SysRegistre, and the
 * scheduling period set through the planning's IndusTache methods. The constructor only builds the
 * layout, so the caller must run Formulaire_Configurer to load the current dates before showing
 * the dialog. The OK handler checks both ranges, writes them, and reruns the planning automaton
 * when assistance mode is on; Cancel writes nothing. Every text passes through f_Texte.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Périodes du planning : celle de l'aide à la planification et celle de l'ordonnancement (leurs
    /// lignes limites sur le Gantt). OK écrit les dates, la fin après le début ; avec l'aide à la
    /// planification active, les tâches sont replacées sur la nouvelle période.
    /// </summary>
    public class frmDialogDatesPlanning : Form
    {
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        internal readonly DateTimePicker dte_Debut_Planification = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120 };
        internal readonly DateTimePicker dte_Fin_Planification = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120 };
        /// <summary>
        /// The check boxes let the scheduling period be left unset, and both must be ticked for the
        /// period to count.
        /// </summary>
        internal readonly DateTimePicker dte_Debut_Ordonnancement = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120, ShowCheckBox = true };
        internal readonly DateTimePicker dte_Fin_Ordonnancement = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120, ShowCheckBox = true };
        internal readonly Button btn_OK = new Button { Size = new Size(90, 25) };
        private readonly Button btn_Annuler = new Button { Size = new Size(90, 25), DialogResult = DialogResult.Cancel };

        public frmDialogDatesPlanning(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 190);
            // Rows go down 30 pixels at a time from 14, which puts the pickers at 14, 44, 74 and
            // 104. Each label sits 3 pixels lower so that it lines up with the picker text.
            int w_Y = 14;
            foreach (var (w_strTexte, w_dte) in new[] { (f_Texte("Début de l'aide à la planification"), dte_Debut_Planification), (f_Texte("Fin de l'aide à la planification"), dte_Fin_Planification),
                                                        (f_Texte("Début de l'ordonnancement"), dte_Debut_Ordonnancement), (f_Texte("Fin de l'ordonnancement"), dte_Fin_Ordonnancement) })
            {
                Controls.Add(new Label { Text = w_strTexte, Location = new Point(12, w_Y + 3), AutoSize = true });
                w_dte.Location = new Point(260, w_Y);
                Controls.Add(w_dte);
                w_Y += 30;
            }
            btn_OK.Text = f_Texte("OK");
            btn_Annuler.Text = f_Texte("Annuler");
            // The buttons are placed from the client size: with 400 by 190 they land at (200, 154)
            // and (298, 154), leaving 8 pixels between them.
            btn_OK.Location = new Point(ClientSize.Width - 200, ClientSize.Height - 36);
            btn_Annuler.Location = new Point(ClientSize.Width - 102, ClientSize.Height - 36);
            btn_OK.Click += btn_OK_Click;
            Controls.Add(btn_OK);
            Controls.Add(btn_Annuler);
            AcceptButton = btn_OK;
            CancelButton = btn_Annuler;
            Text = "DirectPlanning : " + f_Texte("Dates du planning");
        }

        /// <summary>Montre les dates du planning ; sans période posée, l'aide à la planification part d'aujourd'hui pour un mois.</summary>
        public void Formulaire_Configurer()
        {
            DateTime w_dteDebut = _oPlanning.IndusTache_GetDatesPlanification(true), w_dteFin = _oPlanning.IndusTache_GetDatesPlanification(false);
            // A stored date counts only when it is after XGANTT_DATE_NULLE; otherwise SysRegistre
            // computes the default start and end.
            dte_Debut_Planification.Value = w_dteDebut > claGlobalInfo.XGANTT_DATE_NULLE ? w_dteDebut : _oPlanning.SysRegistre.Calcul_Date_Debut_Planification();
            dte_Fin_Planification.Value = w_dteFin > claGlobalInfo.XGANTT_DATE_NULLE ? w_dteFin : _oPlanning.SysRegistre.Calcul_Date_Fin_Planification();
            f_Date(dte_Debut_Ordonnancement, _oPlanning.IndusTache_GetDatesOrdonnancement(true));
            f_Date(dte_Fin_Ordonnancement, _oPlanning.IndusTache_GetDatesOrdonnancement(false));
        }

        private static void f_Date(DateTimePicker p_dte, DateTime p_Date)
        {
            // An unset date unticks the picker and leaves its value unchanged, so the picker keeps
            // whatever it showed before.
            p_dte.Checked = p_Date > claGlobalInfo.XGANTT_DATE_NULLE;
            if (p_dte.Checked)
                p_dte.Value = p_Date;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Unticking either end clears the whole scheduling period, because both dates become
            // XGANTT_DATE_NULLE below.
            bool w_blnOrdonnancement = dte_Debut_Ordonnancement.Checked && dte_Fin_Ordonnancement.Checked;
            // Dates are compared without their time, and the end must be strictly later, so a
            // start and end on the same day are refused. On refusal the message uses the dialog
            // title as its caption and nothing is written.
            if (dte_Fin_Planification.Value.Date <= dte_Debut_Planification.Value.Date || (w_blnOrdonnancement && dte_Fin_Ordonnancement.Value.Date <= dte_Debut_Ordonnancement.Value.Date))
            {
                MessageBox.Show(this, f_Texte("La date de fin doit suivre la date de début."), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _oPlanning.SysRegistre.Date_Debut_Aide_Planification = dte_Debut_Planification.Value.Date;
            _oPlanning.SysRegistre.Date_Fin_Aide_Planification = dte_Fin_Planification.Value.Date;
            // La fin d'abord quand la période avance, pour que la période reste valide à chaque pas.
            DateTime w_dteDebut = w_blnOrdonnancement ? dte_Debut_Ordonnancement.Value.Date : claGlobalInfo.XGANTT_DATE_NULLE;
            DateTime w_dteFin = w_blnOrdonnancement ? dte_Fin_Ordonnancement.Value.Date : claGlobalInfo.XGANTT_DATE_NULLE;
            // Example with the period on days 1 to 10 moved to days 15 to 20: the new start 15 is
            // not before the old end 10, so the end goes to 20 first (giving 1 to 20) and then the
            // start to 15. The other order would pass through 15 to 10. When clearing, the null
            // start is below any set end, so the start is cleared first.
            if (w_dteDebut >= _oPlanning.IndusTache_GetDatesOrdonnancement(false))
            {
                _oPlanning.IndusTache_ChangeDatesOrdonnancement(w_dteFin, false);
                _oPlanning.IndusTache_ChangeDatesOrdonnancement(w_dteDebut, true);
            }
            else
            {
                _oPlanning.IndusTache_ChangeDatesOrdonnancement(w_dteDebut, true);
                _oPlanning.IndusTache_ChangeDatesOrdonnancement(w_dteFin, false);
            }
            // Tasks are replanned only in assistance mode; otherwise only the stored dates change.
            if (_oPlanning.SysRegistre.Mode_Aide_Planification)
                _oPlanning.IndusTache_AutomatePlanification(null, null, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Non, ClaAppPlanning.ePlanif_VerifVerrouillees.Non, true);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Texts are looked up with no resource key, by their default wording only.
        /// </summary>
        private string f_Texte(string p_strDefaut) => _oBag.Local.GetText(Asy.Id_Res, null, p_strDefaut);
    }
}
