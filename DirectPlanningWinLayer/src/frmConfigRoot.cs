/*
 * Base for modal configuration dialogs. It builds a bottom panel with OK and Cancel, keeps them
 * right-aligned on resize, and routes OK through the abstract Formulaire_Saisie_Enregistrer,
 * closing with DialogResult.OK only when that returns true. Cancel closes through its DialogResult
 * without saving. A derived form is built with the bag constructor, then Formulaire_Configurer
 * resets the saved flag and localises the buttons before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Socle des boîtes de configuration : OK enregistre (Formulaire_Saisie_Enregistrer) et ferme
    /// la boîte avec OK, Annuler la ferme sans rien enregistrer.
    /// </summary>
    public abstract class frmConfigRoot : Form
    {
        protected claBag _oBag;
        protected CalreVo.Kernel.ClaLocalisation _oLocal;
        protected ClaAppPlanning _oPlanning;
        /// <summary>
        /// Stays Modification unless Formulaire_Configurer sets another mode.
        /// </summary>
        protected eModeSaisie _ModeSaisie = eModeSaisie.Modification;
        protected bool _FormulaireCharge;
        /// <summary>Vrai quand la configuration a changé à l'enregistrement.</summary>
        protected bool _SaisieEnregistree;

        protected internal Panel pan_Bas;
        protected internal Button btn_OK;
        protected internal Button btn_Annuler;

        protected frmConfigRoot()
        {
            pan_Bas = new Panel { Dock = DockStyle.Bottom, Height = 36, Name = "pan_Bas" };
            btn_OK = new Button { Name = "btn_OK", Size = new Size(75, 23), Top = 7, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // Only Cancel carries a DialogResult. OK has none, so the form stays open until its
            // save succeeds.
            btn_Annuler = new Button { Name = "btn_Annuler", Size = new Size(75, 23), Top = 7, Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            pan_Bas.Controls.Add(btn_OK);
            pan_Bas.Controls.Add(btn_Annuler);
            // Keeps both buttons against the right edge. At a width of 450, Cancel starts at 450 -
            // 75 - 12 = 363 and OK at 363 - 75 - 7 = 281.
            pan_Bas.Resize += (s, e) =>
            {
                btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
                btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            };
            Controls.Add(pan_Bas);
            // Enter clicks OK, which saves; Escape clicks Cancel.
            AcceptButton = btn_OK;
            CancelButton = btn_Annuler;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            btn_OK.Click += btn_OK_Click;
        }

        /// <summary>
        /// p_oBag must not be null, because its Local supplies the localiser. The parameterless
        /// constructor leaves these fields unset, so Formulaire_Localiser depends on this
        /// constructor.
        /// </summary>
        protected frmConfigRoot(claBag p_oBag, ClaAppPlanning p_oPlanning) : this()
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
        }

        /// <summary>Vrai quand la configuration a changé à l'enregistrement.</summary>
        public bool Donnees_Modifiees
        {
            get { return _SaisieEnregistree; }
        }

        public virtual bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            _ModeSaisie = p_Mode;
            // Each new configuration starts as unsaved, so Donnees_Modifiees stays false until a
            // derived save sets the flag.
            _SaisieEnregistree = false;
            Formulaire_Localiser();
            return true;
        }

        protected virtual void Formulaire_Localiser()
        {
            btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        /// <summary>Enregistre la configuration ; faux laisse la boîte ouverte.</summary>
        protected abstract bool Formulaire_Saisie_Enregistrer(bool p_Confirmer);

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Saves without asking for confirmation. On false the dialog keeps its content and
            // stays open.
            if (!Formulaire_Saisie_Enregistrer(false))
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
