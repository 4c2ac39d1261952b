using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Avertissement avant le passage d'une ou de plusieurs tâches sur une autre ressource : les
    /// avertissements de claAppGestionTache.Message_Change_Ressource, et la question des durées
    /// (Resultats[8] : Yes, la tâche garde ses durées ; No, elles sont reprises de la nouvelle ressource).
    /// Continuer rend Yes, Continuer et ouvrir le détail rend OK (une seule tâche), Annuler rend Cancel.
    /// </summary>
    public class frmAvertissementTache : Form
    {
        /// <summary>Numéro de la question des durées dans Resultats.</summary>
        public const int QUESTION_DUREES = 8;

        private readonly claBag _oBag;
        private readonly TextBox txt_Message;
        private readonly CheckBox chk_Conserver_Durees;
        private readonly Button btn_Continuer;
        private readonly Button btn_Detail;
        private readonly Button btn_Annuler;

        public frmAvertissementTache(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            Text = "DirectPlanning : " + f_Texte("Changement de ressource");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 250);
            txt_Message = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(436, 150), BackColor = SystemColors.Info };
            chk_Conserver_Durees = new CheckBox { Location = new Point(12, 172), Size = new Size(436, 22), Text = f_Texte("Conserver les durées prévues des tâches") };
            btn_Continuer = new Button { Location = new Point(12, 210), Size = new Size(140, 28), Text = f_Texte("Continuer"), DialogResult = DialogResult.Yes };
            btn_Detail = new Button { Location = new Point(160, 210), Size = new Size(140, 28), Text = f_Texte("Continuer et ouvrir le détail"), DialogResult = DialogResult.OK };
            btn_Annuler = new Button { Location = new Point(308, 210), Size = new Size(140, 28), Text = f_Texte("Annuler"), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { txt_Message, chk_Conserver_Durees, btn_Continuer, btn_Detail, btn_Annuler });
            AcceptButton = btn_Continuer;
            CancelButton = btn_Annuler;
        }

        /// <summary>Réponses aux questions de la fenêtre, par numéro de question ; remplies à sa fermeture.</summary>
        public Dictionary<int, DialogResult> Resultats { get; } = new Dictionary<int, DialogResult>();

        /// <summary>
        /// Montre le texte p_strMessage des avertissements p_Valeurs (verrouillée, commencée, terminée,
        /// opération non prévue, autre calendrier). Le détail ne s'ouvre que pour une seule tâche.
        /// </summary>
        public void Formulaire_Configurer(bool p_blnMultiTaches, ref bool[] p_Valeurs, ref string p_strMessage)
        {
            txt_Message.Text = p_strMessage ?? string.Empty;
            btn_Detail.Visible = !p_blnMultiTaches;
            // Une tâche commencée ou terminée garde d'abord ses durées.
            chk_Conserver_Durees.Checked = p_Valeurs != null && p_Valeurs.Length > 2 && (p_Valeurs[1] || p_Valeurs[2]);
            Resultats.Clear();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Resultats[QUESTION_DUREES] = chk_Conserver_Durees.Checked ? DialogResult.Yes : DialogResult.No;
            base.OnFormClosed(e);
        }

        private string f_Texte(string p_strDefaut) => _oBag.Local.GetText(Asy.Id_Res, null, p_strDefaut);
    }
}
