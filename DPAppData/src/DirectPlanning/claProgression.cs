/*
 * Shows a small modeless progress window over long-running work. Start builds the window or reuses
 * it, copies Titre, EtatText and the cancel-button choice into it, and shows it.
 * ModifierProgression1 clamps the step value, pushes it and the step text to the window and
 * repaints it. Stop closes the window. The cancel button raises the window's Annulation event,
 * which sets ArretDemande for the running work to read. Start clears that flag, so each run is
 * Start, updates, then Stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning
{
    /// <summary>
    /// Progression des traitements longs : une petite fenêtre (titre, étape, barre, bouton
    /// d'annulation) montrée par Start() au-dessus du formulaire principal et fermée par Stop().
    /// </summary>
    public class claProgression
    {
        /// <summary>
        /// Created by Start and rebuilt after Stop, because closing a form shown with Show disposes
        /// it.
        /// </summary>
        private frmProgression _frmProgression;

        public string Titre { get; set; } = string.Empty;
        public string EtatText { get; set; } = string.Empty;
        public bool AfficherBoutonAnnuler { get; set; }
        public Form Formulaire_Principal { get; set; }
        public int Valeur_Courante1 { get; private set; }
        /// <summary>
        /// Set only by the cancel handler wired in Start and cleared at each Start, so it reflects
        /// the current run only.
        /// </summary>
        public bool ArretDemande { get; private set; }

        public bool Visible
        {
            get { return _frmProgression != null && _frmProgression.Visible; }
        }

        public void Start()
        {
            ArretDemande = false;
            // The handler is attached only when the window is built, so repeated Start calls never
            // subscribe it twice.
            if (_frmProgression == null || _frmProgression.IsDisposed)
            {
                _frmProgression = new frmProgression();
                _frmProgression.Annulation += (s, e) => ArretDemande = true;
            }
            _frmProgression.Text = Titre;
            _frmProgression.lbl_Etat.Text = EtatText;
            _frmProgression.btn_Annuler.Visible = AfficherBoutonAnnuler;
            if (!_frmProgression.Visible)
            {
                // The window is owned by the main form only while that form exists and is visible,
                // so it stays above it; otherwise it is shown without an owner.
                if (Formulaire_Principal != null && !Formulaire_Principal.IsDisposed && Formulaire_Principal.Visible)
                    _frmProgression.Show(Formulaire_Principal);
                else
                    _frmProgression.Show();
            }
            // Refresh paints at once instead of waiting for the message loop, which the running
            // work may be holding.
            _frmProgression.Refresh();
        }

        /// <summary>Valeur de 0 à 100 et texte de l'étape ; la fenêtre est rafraîchie si elle est montrée.</summary>
        public void ModifierProgression1(int p_intValeur, string p_strTexte)
        {
            // Clamped to the bar's 0–100 range: 130 becomes 100 and -5 becomes 0, since an
            // out-of-range ProgressBar.Value throws.
            Valeur_Courante1 = Math.Max(0, Math.Min(100, p_intValeur));
            // The value is kept even without a window, so Valeur_Courante1 stays meaningful before
            // Start and after Stop.
            if (_frmProgression == null || _frmProgression.IsDisposed)
                return;
            _frmProgression.prg_Valeur.Value = Valeur_Courante1;
            _frmProgression.lbl_Texte.Text = p_strTexte;
            if (_frmProgression.Visible)
            {
                _frmProgression.Refresh();
                // DoEvents runs pending messages, including a click on Annuler, so ArretDemande
                // can change while the work runs; other UI events can also fire here re-entrantly.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Does nothing when no window was started or when it is already closed; the next Start
        /// builds a fresh one.
        /// </summary>
        public void Stop()
        {
            // Fermée, elle n'est plus une fenêtre ouverte du formulaire principal (frmMain.Fenetre_Ouverte).
            if (_frmProgression != null && !_frmProgression.IsDisposed)
                _frmProgression.Close();
        }
    }

    /// <summary>Fenêtre de progression montrée par claProgression.</summary>
    public class frmProgression : Form
    {
        internal readonly Label lbl_Etat = new Label { Dock = DockStyle.Top, Height = 20 };
        internal readonly Label lbl_Texte = new Label { Dock = DockStyle.Top, Height = 20 };
        internal readonly ProgressBar prg_Valeur = new ProgressBar { Dock = DockStyle.Top, Minimum = 0, Maximum = 100 };
        internal readonly Button btn_Annuler = new Button { Dock = DockStyle.Bottom, Text = "Annuler" };

        public event EventHandler Annulation;

        public frmProgression()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            // With no control box the title bar cannot close the window; only Stop closes it, and
            // the button only signals.
            ControlBox = false;
            ClientSize = new Size(360, 90);
            Padding = new Padding(8);
            // Docked controls are laid out from the last one added, so lbl_Etat ends on top, then
            // lbl_Texte, then the bar, with the button at the bottom.
            Controls.Add(btn_Annuler);
            Controls.Add(prg_Valeur);
            Controls.Add(lbl_Texte);
            Controls.Add(lbl_Etat);
            // With no subscriber, the null-conditional call makes the click do nothing.
            btn_Annuler.Click += (s, e) => Annulation?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Handle de la fenêtre, ou zéro tant qu'elle n'est pas créée.</summary>
        public IntPtr getHandle()
        {
            // Reading Handle would force the window to be created, so IsHandleCreated is checked
            // first.
            return IsHandleCreated ? Handle : IntPtr.Zero;
        }
    }
}
