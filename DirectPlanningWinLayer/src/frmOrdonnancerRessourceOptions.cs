/*
 * Options dialog for a weeks count and an include-finished flag. The caller sets Nb_semaines and
 * bln_inclure_terminees, then Formulaire_Configurer localizes the labels, copies those properties
 * into the controls and disables them in eModeNet. Formulaire_Saisie_Enregistrer copies values
 * back, setting _SaisieEnregistree only when one actually changed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using static DirectPlanning.AppLayer.ClaAppPlanning;

namespace DirectPlanning.WinLayer
{
	public class frmOrdonnancerRessourceOptions : frmConfigRoot
    {

        #region Designer

        private IContainer components;
        internal Panel pan_General;
        internal CheckBox chk_Inclure_Terminees;
        internal VSUniteTextBox txt_Nb_semaines;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmOrdonnancerRessourceOptions));
            pan_General = new Panel();
            txt_Nb_semaines = new VSUniteTextBox();
            chk_Inclure_Terminees = new CheckBox();
            pan_General.SuspendLayout();
            SuspendLayout();
            // 
            // pan_General
            // 
            pan_General.Controls.Add(txt_Nb_semaines);
            pan_General.Controls.Add(chk_Inclure_Terminees);
            pan_General.Dock = DockStyle.Fill;
            pan_General.Location = new Point(0, 0);
            pan_General.Name = "pan_General";
            pan_General.Size = new Size(431, 140);
            pan_General.TabIndex = 8;
            // 
            // txt_Nb_semaines
            // 
            txt_Nb_semaines.Autoscaling = true;
            txt_Nb_semaines.BoxDataType = eUniteBoxDataType.Integer;
            txt_Nb_semaines.BoxLeft = 110;
            txt_Nb_semaines.BoxText = "0";
            txt_Nb_semaines.BoxWidth = 40;
            txt_Nb_semaines.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            txt_Nb_semaines.LabelText = "Afficher jusqu'à";
            txt_Nb_semaines.LabelUnderLine = false;
            txt_Nb_semaines.LabelUnite = "[semaine(s)]";
            txt_Nb_semaines.Location = new Point(24, 39);
            txt_Nb_semaines.MaxLength = 2;
            txt_Nb_semaines.MaxValue = 999;
            txt_Nb_semaines.MinValue = 1;
            txt_Nb_semaines.Name = "txt_Nb_semaines";
            txt_Nb_semaines.Size = new Size(395, 20);
            txt_Nb_semaines.TabIndex = 6;
            txt_Nb_semaines.TextAlign = HorizontalAlignment.Right;
            txt_Nb_semaines.Valeur = 0;
            txt_Nb_semaines.ZeroValue = default(eTextBoxZero);
            // 
            // chk_Inclure_Terminees
            // 
            chk_Inclure_Terminees.AutoSize = true;
            chk_Inclure_Terminees.ImeMode = ImeMode.NoControl;
            chk_Inclure_Terminees.Location = new Point(24, 84);
            chk_Inclure_Terminees.Name = "chk_Inclure_Terminees";
            chk_Inclure_Terminees.Size = new Size(157, 17);
            chk_Inclure_Terminees.TabIndex = 3;
            chk_Inclure_Terminees.Text = "Inclure les tâches terminées";
            chk_Inclure_Terminees.UseVisualStyleBackColor = true;
            // 
            // frmOrdonnancerRessourceOptions
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            ClientSize = new Size(431, 176);
            Controls.Add(pan_General);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon) resources.GetObject("$this.Icon");
            Name = "frmOrdonnancerRessourceOptions";
            StartPosition = FormStartPosition.CenterParent;
            Controls.SetChildIndex(pan_General, 0);
            pan_General.ResumeLayout(false);
            pan_General.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #region Propriétés

        public bool bln_inclure_terminees { get; set; }

        /// <summary>
        /// Starts at 1, the weeks box's MinValue.
        /// </summary>
        public int Nb_semaines { get; set; } = 1;

        #endregion

        #region Constructeur

        public frmOrdonnancerRessourceOptions()
        {
            InitializeComponent();
        }

        public frmOrdonnancerRessourceOptions(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            InitializeComponent();
        }

        #endregion

        #region Méthodes surchargées

        /// <summary>
        /// Replaces the designer texts with localized strings; each lookup passes a key and a
        /// default text.
        /// </summary>
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            Text = _oLocal.GetText(Asy.Id_Res, "_#0661", "Options");

            txt_Nb_semaines.LabelText = _oLocal.GetText(Asy.Id_Res, "_#3858", "Afficher jusqu'à");
            txt_Nb_semaines.LabelUnite = _oLocal.GetText(Asy.Id_Res, "_#3859", "semaine(s) avant la date du jour");
            chk_Inclure_Terminees.Text = _oLocal.GetText(Asy.Id_Res, "_#3860","Afficher les tâches terminées avant la date du jour");


        }

        /// <summary>
        /// Runs localization, loading and layout in that order, then marks the form loaded and
        /// focuses the weeks box. It returns true in every case.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            _ModeSaisie = p_Mode;

            /// Traduire les libellés
            Formulaire_Localiser();

            /// Remplissage des saisies avec les datas
            Formulaire_Saisie_Charger();

            /// Agencer la présentation en fonction du mode de saisie
            Formulaire_Agencer();
            _FormulaireCharge = true;

            txt_Nb_semaines.Focus();

            return true;
        }

        private void Formulaire_Agencer()
        {
            // eModeNet is the only mode that changes the layout, and it disables both inputs.
            if (_ModeSaisie == eModeSaisie.eModeNet)
            {
                txt_Nb_semaines.Enabled = false;
                chk_Inclure_Terminees.Enabled = false;
            }
        }

        private void Formulaire_Saisie_Charger()
        {
            txt_Nb_semaines.SetValue(Nb_semaines);
            chk_Inclure_Terminees.Checked = bln_inclure_terminees;
        }

        /// <summary>
        /// A confirming call returns true without copying anything. Otherwise Valeur is read as
        /// long and narrowed to int: Nb_semaines 1 with the box at 4 gives Nb_semaines 4 and
        /// _SaisieEnregistree true, while unchanged values leave the flag as it was.
        /// </summary>
        protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            if (p_Confirmer)
            {
                return true;
            }
            else
            {
                if (Nb_semaines != (int)(long)txt_Nb_semaines.Valeur)
                {
                    Nb_semaines = (int)(long)txt_Nb_semaines.Valeur;
                    _SaisieEnregistree = true;
                }

                if(bln_inclure_terminees != chk_Inclure_Terminees.Checked)
                {
                    bln_inclure_terminees = chk_Inclure_Terminees.Checked;
                    _SaisieEnregistree = true;
                }
            }

            

            return true;
        }
        #endregion

    }
}
