using System;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Une ligne de l'onglet des marqueurs du détail de tâche : le nom du marqueur configuré, le
    /// lien qui l'ouvre (ClickMarqueur), le bouton qui le désactive (DesactiveMarqueur), son état
    /// dans sa couleur (lbl_Information) et, quand le marqueur est en alerte, la case qui
    /// acquitte l'alerte (AcquitterAlerte). Son nom est « MARQUEUR_n ».
    /// </summary>
    public class ctlDetailTacheMarqueur : UserControl
    {
        public delegate void ClickMarqueurEventHandler(object sender, EventClickMarqueurTache e);
        public delegate void DesactiveMarqueurEventHandler(object sender, EventClickMarqueurTache e);
        public delegate void AcquitterAlerteEventHandler(object sender, EventClickMarqueurTache e);

        public event ClickMarqueurEventHandler ClickMarqueur;
        public event DesactiveMarqueurEventHandler DesactiveMarqueur;
        public event AcquitterAlerteEventHandler AcquitterAlerte;

        internal readonly Label lbl_Marqueur;
        internal readonly Button btn_Desactiver;
        internal readonly LinkLabel lnk_Marqueur;
        internal readonly Label lbl_Information;
        internal readonly CheckBox chk_Acquitter;
        private readonly ToolTip _ToolTip = new ToolTip();

        private bool _blnReadOnly;
        private bool _blnAlerteActive;
        private bool _blnActualisation;

        public ctlDetailTacheMarqueur(dsConfigMarqueur0.CONFIG_MARQUEURRow p_Config)
        {
            Num_Marqueur = p_Config.NUM_MARQUEUR;
            Name = "MARQUEUR_" + Num_Marqueur;
            lbl_Marqueur = new Label { Text = p_Config.LABEL_MARQUEUR, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, Location = new Point(3, 2) };
            btn_Desactiver = new Button { Size = new Size(20, 20), Image = My.Resources.Images.edit_supprimer16 };
            lnk_Marqueur = new LinkLabel { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
            lbl_Information = new Label { AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, BorderStyle = BorderStyle.FixedSingle };
            chk_Acquitter = new CheckBox { Size = new Size(20, 20), Visible = false };
            Controls.AddRange(new Control[] { lbl_Marqueur, btn_Desactiver, lnk_Marqueur, lbl_Information, chk_Acquitter });
            Position_Note = 234;
            Position_Link = 250;
            Position_Information = 450;

            lnk_Marqueur.LinkClicked += (s, e) => ClickMarqueur?.Invoke(this, new EventClickMarqueurTache(Num_Marqueur));
            btn_Desactiver.Click += (s, e) => DesactiveMarqueur?.Invoke(this, new EventClickMarqueurTache(Num_Marqueur));
            chk_Acquitter.CheckedChanged += chk_Acquitter_CheckedChanged;
            Resize += (s, e) => f_Placer();
        }

        public short Num_Marqueur { get; }

        /// <summary>Abscisse du bouton de désactivation (au bout du nom du marqueur).</summary>
        public int Position_Note { get; set; }

        /// <summary>Abscisse du lien vers le marqueur.</summary>
        public int Position_Link { get; set; }

        /// <summary>Abscisse de l'état du marqueur.</summary>
        public int Position_Information { get; set; }

        public string strToolTipAlerte
        {
            get => _ToolTip.GetToolTip(chk_Acquitter);
            set => _ToolTip.SetToolTip(chk_Acquitter, value);
        }

        /// <summary>Lecture seule : le marqueur ne peut être ni désactivé ni ouvert, ni son alerte acquittée.</summary>
        public bool ReadOnly
        {
            get => _blnReadOnly;
            set
            {
                _blnReadOnly = value;
                f_Agencer();
            }
        }

        /// <summary>Le marqueur est en alerte : la case d'acquittement est montrée.</summary>
        public bool Alerte_Active
        {
            get => _blnAlerteActive;
            set
            {
                _blnAlerteActive = value;
                f_Agencer();
            }
        }

        /// <summary>L'alerte du marqueur est acquittée (la case est cochée et ne se décoche plus).</summary>
        public bool Alerte_Acquitter
        {
            get => chk_Acquitter.Checked;
            set
            {
                _blnActualisation = true;
                chk_Acquitter.Checked = value;
                _blnActualisation = false;
                f_Agencer();
            }
        }

        /// <summary>Montre l'état du marqueur : actif ou non, son libellé d'état dans sa couleur.</summary>
        public void Actualiser(claEtatMarqueur p_Etat)
        {
            lnk_Marqueur.Text = p_Etat.Actif ? p_Etat.Libelle_Etat : "-";
            lbl_Information.Text = p_Etat.Actif ? p_Etat.Libelle_Etat : string.Empty;
            lbl_Information.BackColor = p_Etat.Actif && p_Etat.Couleur != Color.Empty ? p_Etat.Couleur : BackColor;
            lbl_Information.ForeColor = lbl_Information.BackColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
            btn_Desactiver.Visible = p_Etat.Actif;
            f_Agencer();
        }

        private void chk_Acquitter_CheckedChanged(object sender, EventArgs e)
        {
            if (_blnActualisation || !chk_Acquitter.Checked)
                return;
            AcquitterAlerte?.Invoke(this, new EventClickMarqueurTache(Num_Marqueur));
            f_Agencer();
        }

        private void f_Agencer()
        {
            lnk_Marqueur.Enabled = !_blnReadOnly;
            btn_Desactiver.Enabled = !_blnReadOnly;
            chk_Acquitter.Visible = _blnAlerteActive;
            chk_Acquitter.Enabled = _blnAlerteActive && !_blnReadOnly && !chk_Acquitter.Checked;
            f_Placer();
        }

        private void f_Placer()
        {
            int w_Hauteur = Math.Max(20, Height - 4);
            lbl_Marqueur.Size = new Size(Math.Max(10, Position_Note - 6), w_Hauteur);
            btn_Desactiver.Location = new Point(Position_Note - 20, 2);
            lnk_Marqueur.Bounds = new Rectangle(Position_Link, 2, Math.Max(10, Position_Information - Position_Link - 6), w_Hauteur);
            chk_Acquitter.Location = new Point(Math.Max(Position_Information, Width - 26), 2);
            lbl_Information.Bounds = new Rectangle(Position_Information, 2, Math.Max(10, chk_Acquitter.Left - Position_Information - 6), w_Hauteur);
        }
    }
}
