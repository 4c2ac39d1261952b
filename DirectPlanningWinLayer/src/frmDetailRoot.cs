using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Socle des fiches de détail dont la fille tient elle-même ses données : mode de saisie
    /// (Formulaire_Configurer), boutons OK (enregistre et ferme), Suivant (enregistre et enchaîne une
    /// création) et Annuler (abandonne et ferme). Fermer la fiche autrement fait enregistrer avec
    /// confirmation (Formulaire_Saisie_Enregistrer(true)) ; un refus la laisse ouverte.
    /// </summary>
    public class frmDetailRoot : Form
    {
        protected claBag _oBag;
        protected CalreVo.Kernel.ClaLocalisation _oLocal;
        protected ClaAppPlanning _oPlanning;
        protected frmListeRoot _frmListeParent;
        protected eModeSaisie _ModeSaisie = eModeSaisie.Consultation;
        /// <summary>Identifiant de l'élément ouvert par Formulaire_Configurer_Identifiant.</summary>
        protected int _IdModif;
        protected bool _FormulaireCharge;
        protected bool _SaisieEnregistree;
        /// <summary>Vrai quand la fiche est quittée par Annuler (ou Echap).</summary>
        protected bool _Btn_Escape_clic;
        /// <summary>Vrai pendant l'enregistrement demandé par OK.</summary>
        protected bool _Btn_OK_clic;
        private bool _blnFermetureSansQuestion;

        protected internal Panel pan_Bas;
        protected internal Button btn_OK;
        protected internal Button btn_Annuler;
        protected internal Button btn_Suivant;

        public frmDetailRoot()
        {
            InitializeComponent();
        }

        public frmDetailRoot(claBag p_oBag, ClaAppPlanning p_oPlanning, frmListeRoot p_frmListeParent = null) : this()
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
            _frmListeParent = p_frmListeParent;
        }

        private void InitializeComponent()
        {
            pan_Bas = new Panel();
            btn_OK = new Button();
            btn_Annuler = new Button();
            btn_Suivant = new Button();
            pan_Bas.SuspendLayout();
            SuspendLayout();
            pan_Bas.Dock = DockStyle.Bottom;
            pan_Bas.Height = 36;
            pan_Bas.Name = "pan_Bas";
            foreach (Button w_Bouton in new[] { btn_Suivant, btn_OK, btn_Annuler })
            {
                w_Bouton.Size = new Size(75, 23);
                w_Bouton.Top = 7;
                pan_Bas.Controls.Add(w_Bouton);
            }
            btn_Suivant.Name = "btn_Suivant";
            btn_OK.Name = "btn_OK";
            btn_Annuler.Name = "btn_Annuler";
            btn_OK.Click += btn_OK_Click;
            btn_Suivant.Click += btn_Suivant_Click;
            btn_Annuler.Click += btn_Annuler_Click;
            Controls.Add(pan_Bas);
            CancelButton = btn_Annuler;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            pan_Bas.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>Modes où rien n'est saisi : la fiche ne montre que Fermer.</summary>
        protected bool Mode_Lecture
        {
            get { return _ModeSaisie == eModeSaisie.Consultation || _ModeSaisie == eModeSaisie.Affichage || _ModeSaisie == eModeSaisie.ModeChoix; }
        }

        /// <summary>Met la fiche dans le mode p_Mode : boutons du mode, Suivant en création seulement.</summary>
        public virtual bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            _ModeSaisie = p_Mode;
            _FormulaireCharge = false;
            _SaisieEnregistree = false;
            _blnFermetureSansQuestion = false;
            btn_OK.Visible = !Mode_Lecture;
            btn_Suivant.Visible = p_Mode == eModeSaisie.Ajout;
            AcceptButton = Mode_Lecture ? null : btn_OK;
            return true;
        }

        /// <summary>Formulaire_Configurer pour l'élément d'identifiant p_IdAffichage.</summary>
        public virtual bool Formulaire_Configurer_Identifiant(eModeSaisie p_Mode, int p_IdAffichage)
        {
            _IdModif = p_IdAffichage;
            return Formulaire_Configurer(p_Mode);
        }

        /// <summary>Textes des boutons.</summary>
        protected virtual void Formulaire_Localiser()
        {
            if (_oLocal == null)
                return;
            btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Suivant.Text = _oLocal.GetText(Asy.Id_Res, "_#0686", "Suivant");
            btn_Annuler.Text = Mode_Lecture ? _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer") : _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        /// <summary>En lecture, les zones de la fiche ne se modifient pas.</summary>
        protected virtual void Formulaire_Agencer()
        {
            foreach (Control w_Zone in Controls)
                if (w_Zone != pan_Bas && Mode_Lecture)
                    w_Zone.Enabled = false;
        }

        /// <summary>Nouvelle saisie : rien n'est encore enregistré.</summary>
        protected virtual void Formulaire_Saisie_Initialiser()
        {
            _SaisieEnregistree = false;
        }

        /// <summary>Saisie de l'élément p_Code : rien n'est encore enregistré.</summary>
        protected virtual void Formulaire_Saisie_Charger(object p_Code)
        {
            _SaisieEnregistree = false;
        }

        /// <summary>Saisie d'une copie de l'élément p_Code : rien n'est encore enregistré.</summary>
        protected virtual void Formulaire_Saisie_Dupliquer(object p_Code)
        {
            _SaisieEnregistree = false;
        }

        /// <summary>Enregistre la saisie (avec p_Confirmer, après question) ; faux laisse la fiche ouverte.</summary>
        protected virtual bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            _SaisieEnregistree = true;
            return true;
        }

        /// <summary>La saisie est abandonnée : la fiche se ferme sans rien enregistrer.</summary>
        protected virtual void Formulaire_Saisie_Abandonner()
        {
            _SaisieEnregistree = false;
            _blnFermetureSansQuestion = true;
        }

        /// <summary>Valide la zone active : ses Validating et Validated passent avant la suite ; faux si elle refuse.</summary>
        protected bool f_ValidateActiveControl()
        {
            return Validate();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            _Btn_OK_clic = true;
            bool w_blnEnregistre = Formulaire_Saisie_Enregistrer(false);
            _Btn_OK_clic = false;
            if (!w_blnEnregistre)
                return;
            _blnFermetureSansQuestion = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Suivant_Click(object sender, EventArgs e)
        {
            if (!Formulaire_Saisie_Enregistrer(false))
                return;
            _ModeSaisie = eModeSaisie.Ajout;
            Formulaire_Saisie_Initialiser();
            Formulaire_Agencer();
        }

        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            _Btn_Escape_clic = true;
            Formulaire_Saisie_Abandonner();
            DialogResult = _SaisieEnregistree ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!_blnFermetureSansQuestion && _FormulaireCharge && !Mode_Lecture && !_SaisieEnregistree)
            {
                if (!Formulaire_Saisie_Enregistrer(true))
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Une fiche enregistrée (par OK, Suivant, sa propre commande Enregistrer ou la question ci-dessus) se ferme sur OK, quelle que soit la façon de la fermer.
            if (_SaisieEnregistree)
                DialogResult = DialogResult.OK;
            base.OnFormClosing(e);
        }
    }
}
