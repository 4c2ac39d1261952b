using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Fenêtre d'explication (légende, aide d'un champ) : un titre et des textes empilés que
    /// l'appelant ajoute par AddText et met en forme ; il la place, la montre et la cache lui-même.
    /// </summary>
    public class frmPopUpMessage : Form
    {
        private readonly Label lbl_Titre;
        private readonly FlowLayoutPanel pnl_Textes;
        private readonly Dictionary<int, Label> _dicBlocs = new Dictionary<int, Label>();

        /// <summary>p_strMessage, quand il n'est pas vide, est le premier texte sous le titre p_strTitre.</summary>
        public frmPopUpMessage(string p_strMessage, string p_strTitre, eTypePopUpMessage p_Type)
        {
            FormBorderStyle = p_Type == eTypePopUpMessage.Popup ? FormBorderStyle.FixedToolWindow : FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.White;
            Text = p_strTitre;
            Size = new Size(300, 150);
            pnl_Textes = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(4) };
            lbl_Titre = new Label { Dock = DockStyle.Top, Height = 22, Text = p_strTitre, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold), BackColor = SystemColors.InactiveCaption };
            Controls.Add(pnl_Textes);
            Controls.Add(lbl_Titre);
            if (!string.IsNullOrEmpty(p_strMessage))
                AddText(p_strMessage);
        }

        /// <summary>
        /// Ajoute un texte sous les précédents et le rend pour sa mise en forme ; en en-tête (Segoe UI gras)
        /// avec segoeHeader. Un texte d'un bloc déjà présent (blocID positif ou nul) remplace celui du bloc.
        /// </summary>
        public Label AddText(string p_strTexte, bool segoeHeader = false, int blocID = -1)
        {
            if (blocID >= 0 && _dicBlocs.TryGetValue(blocID, out Label w_Bloc))
            {
                w_Bloc.Text = p_strTexte;
                return w_Bloc;
            }
            var w_Label = new Label { AutoSize = true, Text = p_strTexte, Margin = new Padding(2, 2, 2, 4), MaximumSize = new Size(f_LargeurTexte(), 0) };
            if (segoeHeader)
                w_Label.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            pnl_Textes.Controls.Add(w_Label);
            if (blocID >= 0)
                _dicBlocs.Add(blocID, w_Label);
            return w_Label;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (pnl_Textes == null)
                return;
            foreach (Control w_Label in pnl_Textes.Controls)
                w_Label.MaximumSize = new Size(f_LargeurTexte(), 0);
        }

        private int f_LargeurTexte() => Math.Max(50, ClientSize.Width - 30);
    }
}
