using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Socle des configurations en pages : menu des pages à gauche (_oMenuListe), page montrée à droite
    /// (splContenu). Une page (ctlConfigBase) est créée par f_Creation_Controle la première fois qu'on
    /// la choisit, puis gardée dans _olstConfigControles. OK valide puis sauvegarde toutes les pages
    /// créées (Formulaire_Valider, Formulaire_Sauvegarder), Annuler les fait toutes recharger.
    /// </summary>
    public abstract class frmAdvConfigRoot : Form
    {
        protected claBag _oBag;
        protected ClaAppPlanning _oPlanning;
        protected eModeSaisie _ModeSaisie = eModeSaisie.Modification;
        protected bool _FormulaireCharge;
        protected bool _SaisieEnregistree;
        /// <summary>Les pages sont sauvegardées de la dernière à la première.</summary>
        protected bool _blnEnregistrementInverse;
        protected readonly Dictionary<int, ctlConfigBase> _olstConfigControles = new Dictionary<int, ctlConfigBase>();

        protected internal SplitContainer splContenu;
        protected internal Panel pnlListe;
        protected internal ctlMenuListe _oMenuListe;
        protected internal Label lbl_Titre;
        protected internal Panel pan_Bas;
        protected internal Button btn_OK;
        protected internal Button btn_Annuler;

        protected frmAdvConfigRoot()
        {
            splContenu = new SplitContainer();
            pnlListe = new Panel();
            _oMenuListe = new ctlMenuListe();
            lbl_Titre = new Label();
            pan_Bas = new Panel();
            btn_OK = new Button();
            btn_Annuler = new Button();
            ((ISupportInitialize)splContenu).BeginInit();
            splContenu.SuspendLayout();
            SuspendLayout();
            _oMenuListe.Dock = DockStyle.Fill;
            // Le menu des pages est un enfant de la fenêtre, à gauche (les écrans le placent par SetChildIndex).
            pnlListe.Dock = DockStyle.Left;
            pnlListe.Width = 200;
            pnlListe.Name = "pnlListe";
            pnlListe.Controls.Add(_oMenuListe);
            splContenu.Dock = DockStyle.Fill;
            splContenu.FixedPanel = FixedPanel.Panel1;
            splContenu.Name = "splContenu";
            splContenu.Panel1Collapsed = true;
            lbl_Titre.Dock = DockStyle.Top;
            lbl_Titre.Height = 24;
            lbl_Titre.Font = new Font(Font, FontStyle.Bold);
            splContenu.Panel2.Controls.Add(lbl_Titre);
            pan_Bas.Dock = DockStyle.Bottom;
            pan_Bas.Height = 36;
            pan_Bas.Name = "pan_Bas";
            foreach (Button w_Bouton in new[] { btn_OK, btn_Annuler })
            {
                w_Bouton.Size = new Size(75, 23);
                w_Bouton.Top = 7;
                w_Bouton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                pan_Bas.Controls.Add(w_Bouton);
            }
            pan_Bas.Resize += (s, e) =>
            {
                btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
                btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            };
            btn_OK.Name = "btn_OK";
            btn_Annuler.Name = "btn_Annuler";
            Controls.Add(splContenu);
            Controls.Add(pnlListe);
            Controls.Add(pan_Bas);
            AcceptButton = btn_OK;
            CancelButton = btn_Annuler;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            btn_OK.Click += btn_OK_Click;
            btn_Annuler.Click += btn_Annuler_Click;
            _oMenuListe.Selection += f_Selection_Page;
            ((ISupportInitialize)splContenu).EndInit();
            splContenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        protected frmAdvConfigRoot(claBag p_oBag) : this()
        {
            _oBag = p_oBag;
        }

        /// <summary>Code du texte du titre de la fenêtre.</summary>
        public string Code_Localisation { get; set; } = string.Empty;

        /// <summary>Titre de la fenêtre, texte par défaut de Code_Localisation.</summary>
        public string Titre { get; set; } = string.Empty;

        /// <summary>Une page a changé un réglage qui oblige le planning à se redessiner.</summary>
        public bool Force_Actualisation { get; set; }

        /// <summary>Une page a changé un seuil d'alerte : les alertes des tâches sont à recalculer.</summary>
        public bool Force_Actualisation_Alerte { get; set; }

        /// <summary>Titre de la fenêtre traduit.</summary>
        protected abstract string GetTitre();

        /// <summary>Crée la page de l'entrée p_index du menu (par f_AfficheControle).</summary>
        protected abstract bool f_Creation_Controle(int p_index);

        public virtual bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            _ModeSaisie = p_Mode;
            Formulaire_Localiser();
            verrouilleFormulaire(p_Mode == eModeSaisie.Consultation);
            return true;
        }

        protected virtual void Formulaire_Localiser()
        {
            Text = GetTitre();
            btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        /// <summary>Avec p_Actif, les pages et OK sont verrouillés.</summary>
        public virtual void verrouilleFormulaire(bool p_Actif)
        {
            splContenu.Panel2.Enabled = !p_Actif;
            btn_OK.Enabled = !p_Actif;
        }

        /// <summary>
        /// Montre la page de l'entrée p_index : celle déjà rangée sous p_index (p_Controle, s'il est
        /// donné, est alors jeté), sinon p_Controle, initialisée, chargée et rangée. Faux sans page.
        /// </summary>
        protected bool f_AfficheControle(int p_index, ctlConfigBase p_Controle)
        {
            if (_olstConfigControles.ContainsKey(p_index))
            {
                if (p_Controle != null && p_Controle != _olstConfigControles[p_index])
                    p_Controle.Dispose();
            }
            else
            {
                if (p_Controle == null)
                    return false;
                p_Controle.Formulaire_Conteneur = this;
                p_Controle.ReadOnly = _ModeSaisie == eModeSaisie.Consultation;
                // La fenêtre s'agrandit pour que la page y tienne à sa taille, à droite du menu, sous le titre, au-dessus des boutons.
                ClientSize = new Size(Math.Max(ClientSize.Width, pnlListe.Width + p_Controle.Width), Math.Max(ClientSize.Height, lbl_Titre.Height + p_Controle.Height + pan_Bas.Height));
                // Agrandie déjà montrée, elle reste dans l'écran.
                Rectangle w_Ecran = Screen.GetWorkingArea(Bounds);
                Location = new Point(Math.Max(w_Ecran.Left, Math.Min(Left, w_Ecran.Right - Width)), Math.Max(w_Ecran.Top, Math.Min(Top, w_Ecran.Bottom - Height)));
                p_Controle.Dock = DockStyle.Fill;
                p_Controle.Controle_Initialiser();
                p_Controle.Controle_Charger(_oPlanning);
                _olstConfigControles.Add(p_index, p_Controle);
                splContenu.Panel2.Controls.Add(p_Controle);
                p_Controle.BringToFront();
            }
            f_Montrer(p_index);
            return true;
        }

        private void f_Montrer(int p_index)
        {
            foreach (KeyValuePair<int, ctlConfigBase> w_Page in _olstConfigControles)
                w_Page.Value.Visible = w_Page.Key == p_index;
            lbl_Titre.Text = _olstConfigControles[p_index].Titre;
        }

        /// <summary>La fenêtre fille crée ou montre la page de l'entrée choisie.</summary>
        private void f_Selection_Page(int p_index)
        {
            f_Creation_Controle(p_index);
        }

        /// <summary>Toutes les pages créées valident leur saisie ; la première refusée est montrée.</summary>
        protected virtual bool Formulaire_Valider(ClaAppPlanning p_Planning)
        {
            foreach (KeyValuePair<int, ctlConfigBase> w_Page in _olstConfigControles)
            {
                if (!w_Page.Value.Controle_Valider(p_Planning))
                {
                    _oMenuListe.Selectionner(w_Page.Key);
                    return false;
                }
            }
            return true;
        }

        /// <summary>Toutes les pages créées écrivent leurs valeurs.</summary>
        protected virtual bool Formulaire_Sauvegarder(ClaAppPlanning p_Planning)
        {
            IEnumerable<int> w_Ordre = _olstConfigControles.Keys.OrderBy(k => k);
            if (_blnEnregistrementInverse)
                w_Ordre = w_Ordre.Reverse();
            foreach (int w_Index in w_Ordre.ToList())
                if (!_olstConfigControles[w_Index].Controle_Sauvegarder(p_Planning))
                    return false;
            _SaisieEnregistree = true;
            return true;
        }

        /// <summary>Valide puis sauvegarde ; faux laisse la fenêtre ouverte.</summary>
        protected virtual bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            return Formulaire_Valider(_oPlanning) && Formulaire_Sauvegarder(_oPlanning);
        }

        /// <summary>Les pages oublient leur saisie.</summary>
        protected virtual void Formulaire_Saisie_Abandonner()
        {
            foreach (ctlConfigBase w_Page in _olstConfigControles.Values)
                w_Page.Controle_Annuler();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (!Formulaire_Saisie_Enregistrer(false))
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            Formulaire_Saisie_Abandonner();
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
