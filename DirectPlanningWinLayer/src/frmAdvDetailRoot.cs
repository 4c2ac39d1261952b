using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Socle des fiches de détail d'un enregistrement tenu par une classe de gestion (_oClassGestion) :
    /// mode de saisie (Formulaire_Configurer), chargement ou création de l'enregistrement, validation
    /// puis enregistrement par OK ou Suivant (qui enchaîne une nouvelle création), abandon par Annuler,
    /// question à la fermeture quand une saisie n'est pas enregistrée. La liste qui a ouvert la fiche
    /// (_frmListeParent) est rafraîchie sur l'enregistrement écrit.
    /// </summary>
    public class frmAdvDetailRoot : Form
    {
        protected claBag _oBag;
        protected CalreVo.Kernel.ClaLocalisation _oLocal;
        protected ClaAppPlanning _oPlanning;
        protected frmAdvListeRoot _frmListeParent;
        protected claAppGestionRoot _oClassGestion;
        protected DataRow _rowDetail;
        protected eModeSaisie _ModeSaisie = eModeSaisie.Consultation;

        /// <summary>Colonne du code de l'enregistrement, passé à la liste parente pour la repositionner.</summary>
        protected string _strNomChampCode = string.Empty;
        /// <summary>Nom de l'élément dans le titre (« Création : %1 »...).</summary>
        protected string _strTitreFenetre = string.Empty;

        protected bool _FormulaireCharge;
        protected bool _SaisieEnregistree;
        protected bool _blnActionEnCours;
        /// <summary>Fermeture sans question ni enregistrement (Annuler, ou chargement impossible).</summary>
        protected bool _Btn_Escape_clic;
        /// <summary>Vrai pendant l'enregistrement demandé par le bouton OK.</summary>
        protected bool _Btn_OK_clic;
        protected bool _blnDonneesModifiees;
        private claAppGestionRoot _oGestionEcoutee;

        protected internal Panel pan_Bas;
        protected internal Button btn_OK;
        protected internal Button btn_Annuler;
        protected internal Button btn_Suivant;

        public frmAdvDetailRoot()
        {
            InitializeComponent();
        }

        public frmAdvDetailRoot(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent) : this()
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
                w_Bouton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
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
            // Annuler ferme par son Click : sous Mono, le DialogResult que CancelButton lui donne fermerait la fiche avant, avec la question d'enregistrer.
            btn_Annuler.DialogResult = DialogResult.None;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            pan_Bas.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>Vrai quand un enregistrement a été écrit depuis cette fiche.</summary>
        /// <summary>Sans bouton Suivant, même en création (fiche ouverte depuis une autre pour un seul élément).</summary>
        public bool Masque_Suivant { get; set; }

        public bool Donnees_Modifiees
        {
            get { return _blnDonneesModifiees; }
        }

        /// <summary>Modes où rien n'est saisi : la fiche ne montre que Fermer.</summary>
        protected bool Mode_Lecture
        {
            get { return _ModeSaisie == eModeSaisie.Consultation || _ModeSaisie == eModeSaisie.Affichage; }
        }

        /// <summary>
        /// Met la fiche dans le mode p_Mode : boutons du mode (Suivant en création seulement, Fermer seul
        /// en consultation) et titre. Les fiches filles chargent ensuite l'enregistrement selon le mode.
        /// </summary>
        public virtual bool Formulaire_Configurer(eModeSaisie p_Mode, object p_Code = null)
        {
            _ModeSaisie = p_Mode;
            _FormulaireCharge = false;
            _SaisieEnregistree = false;
            _Btn_Escape_clic = false;
            btn_OK.Visible = !Mode_Lecture;
            btn_Suivant.Visible = !Masque_Suivant && (p_Mode == eModeSaisie.Ajout || p_Mode == eModeSaisie.Duplication);
            AcceptButton = Mode_Lecture ? null : btn_OK;
            return true;
        }

        /// <summary>Textes communs : boutons et titre.</summary>
        protected virtual void Formulaire_Localiser()
        {
            if (_oLocal == null)
                return;
            btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Suivant.Text = _oLocal.GetText(Asy.Id_Res, "_#0686", "Suivant");
            btn_Annuler.Text = Mode_Lecture ? _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer") : _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
            Formulaire_Gestion_Titre();
        }

        /// <summary>Disposition des zones selon le mode ; rien au niveau du socle.</summary>
        protected virtual void Formulaire_Agencer()
        {
        }

        /// <summary>Titre selon le mode : « Création : %1 », « Modification : %1 < %2 > », « Consultation : %1 < %2 > ».</summary>
        protected virtual void Formulaire_Gestion_Titre()
        {
            if (_oLocal == null || string.IsNullOrEmpty(_strTitreFenetre))
                return;
            string w_strCode = _oClassGestion != null && _oClassGestion.EstCharger && !string.IsNullOrEmpty(_strNomChampCode) ? Convert.ToString(_oClassGestion.Enregistrement[_strNomChampCode]) : string.Empty;
            if (_ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication)
                Text = _oLocal.GetText(Asy.Id_Res, "_#0105", "Création : %1", _strTitreFenetre);
            else if (Mode_Lecture)
                Text = _oLocal.GetText(Asy.Id_Res, "_#1523", "Consultation : %1 < %2 >", _strTitreFenetre, w_strCode);
            else
                Text = _oLocal.GetText(Asy.Id_Res, "_#1521", "Modification : %1 < %2 >", _strTitreFenetre, w_strCode);
        }

        /// <summary>Nouvel enregistrement vide, montré dans la fiche.</summary>
        protected virtual void Formulaire_Saisie_Initialiser()
        {
            _oClassGestion.Annuler();
            _oClassGestion.Decharger();
            f_Afficher_Enregistrement(_oClassGestion.Ajouter(string.Empty), true);
        }

        /// <summary>Charge l'enregistrement de code p_Code ; la fiche se ferme quand il n'existe pas.</summary>
        public virtual void Formulaire_Saisie_Charger(object p_Code)
        {
            if (f_Afficher_Enregistrement(_oClassGestion.Charger(p_Code), false))
                Formulaire_Gestion_Titre();
        }

        /// <summary>Nouvel enregistrement copié de celui de code p_Code.</summary>
        protected virtual void Formulaire_Saisie_Dupliquer(string p_Code)
        {
            f_Afficher_Enregistrement(_oClassGestion.Dupliquer(p_Code), true);
        }

        /// <summary>Montre l'enregistrement de la classe de gestion ; la fiche se ferme quand il n'a pu être préparé.</summary>
        private bool f_Afficher_Enregistrement(bool p_blnPrepare, bool p_blnNouveau)
        {
            if (!p_blnPrepare)
            {
                _Btn_Escape_clic = true;
                Close();
                return false;
            }
            _rowDetail = _oClassGestion.Enregistrement;
            f_Addhandlers();
            if (p_blnNouveau)
                _SaisieEnregistree = false;
            f_Positionne_Donnees_Formulaire();
            return true;
        }

        /// <summary>Vrai quand la saisie diffère de l'enregistrement et n'a pas été enregistrée.</summary>
        protected virtual bool Formulaire_Saisie_Modification()
        {
            if (!_FormulaireCharge || _SaisieEnregistree || Mode_Lecture || _oClassGestion == null || !_oClassGestion.EstCharger)
                return false;
            return f_Controle_Modification();
        }

        /// <summary>Contrôle de la saisie avant l'enregistrement ; p_strMessage dit ce qui est refusé.</summary>
        protected virtual bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {
            int w_NumChamp = 0;
            f_Positionne_Donnees_Enregistrement();
            _oClassGestion.Active_Evenement_Message = false;
            bool w_blnValide = _oClassGestion.Valider(ref w_NumChamp);
            _oClassGestion.Active_Evenement_Message = true;
            if (!w_blnValide)
                p_strMessage = _oClassGestion.Dernier_Message;
            return w_blnValide;
        }

        /// <summary>
        /// Enregistre la saisie. Avec p_Confirmer, l'utilisateur est d'abord questionné (Non abandonne,
        /// Annuler laisse la fiche ouverte). Rend OK quand l'enregistrement est écrit (ou qu'il n'y a
        /// rien à écrire), None quand la validation refuse la saisie, Abort quand l'écriture échoue.
        /// </summary>
        protected virtual DialogResult Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            if (Mode_Lecture || _oClassGestion == null || !_oClassGestion.EstCharger)
                return DialogResult.OK;
            if (p_Confirmer)
            {
                DialogResult w_Reponse = MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#1560", "Voulez-vous enregistrer les modifications apportées ?"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (w_Reponse == DialogResult.No)
                {
                    Formulaire_Saisie_Abandonner();
                    return DialogResult.No;
                }
                if (w_Reponse == DialogResult.Cancel)
                    return DialogResult.Cancel;
            }
            string w_strMessage = string.Empty;
            if (!Formulaire_Saisie_Valider(ref w_strMessage))
            {
                if (!string.IsNullOrEmpty(w_strMessage))
                    MessageBox.Show(this, w_strMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return DialogResult.None;
            }
            if (!_oClassGestion.Enregistrer())
            {
                MessageBox.Show(this, _oClassGestion.Dernier_Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return DialogResult.Abort;
            }
            _SaisieEnregistree = true;
            _blnDonneesModifiees = true;
            if (_frmListeParent != null && !string.IsNullOrEmpty(_strNomChampCode))
                _frmListeParent.Formulaire_Raffraichir_Liste(_oClassGestion.Enregistrement[_strNomChampCode]);
            return DialogResult.OK;
        }

        /// <summary>Enregistre la saisie sans question ; vrai quand elle est écrite.</summary>
        protected virtual bool Formulaire_Saisie_Enregistrer()
        {
            return Formulaire_Saisie_Enregistrer(false) == DialogResult.OK;
        }

        /// <summary>Remontre l'enregistrement dans la fiche (les parties p_eType pour les fiches qui en ont).</summary>
        protected virtual void Formulaire_Actualise_Affichage(eTypeActualisation p_eType = eTypeActualisation.Tous)
        {
            f_Positionne_Donnees_Formulaire();
        }

        /// <summary>Oublie la saisie : l'enregistrement revient à son état de départ.</summary>
        protected virtual void Formulaire_Saisie_Abandonner()
        {
            _oClassGestion?.Annuler();
        }

        /// <summary>Vrai quand une zone de la fiche diffère de l'enregistrement.</summary>
        protected virtual bool f_Controle_Modification()
        {
            return _oClassGestion != null && _oClassGestion.EstModifie;
        }

        /// <summary>Zones de la fiche vers l'enregistrement.</summary>
        protected virtual void f_Positionne_Donnees_Enregistrement()
        {
        }

        /// <summary>Enregistrement vers les zones de la fiche.</summary>
        protected virtual void f_Positionne_Donnees_Formulaire()
        {
        }

        /// <summary>Les messages de la classe de gestion s'affichent sur la fiche.</summary>
        protected void f_Addhandlers()
        {
            if (_oClassGestion == null || ReferenceEquals(_oGestionEcoutee, _oClassGestion))
                return;
            f_RemoveHandlers();
            _oClassGestion.Message += f_Gestion_Message;
            _oClassGestion.Message_Court += f_Gestion_Message_Court;
            _oGestionEcoutee = _oClassGestion;
        }

        protected void f_RemoveHandlers()
        {
            if (_oGestionEcoutee == null)
                return;
            _oGestionEcoutee.Message -= f_Gestion_Message;
            _oGestionEcoutee.Message_Court -= f_Gestion_Message_Court;
            _oGestionEcoutee = null;
        }

        private void f_Gestion_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon, p_BouttonDefaut, p_Options);
        }

        private void f_Gestion_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (_blnActionEnCours)
                return;
            _blnActionEnCours = true;
            _Btn_OK_clic = true;
            try
            {
                if (Formulaire_Saisie_Enregistrer(false) == DialogResult.OK)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            finally
            {
                _Btn_OK_clic = false;
                _blnActionEnCours = false;
            }
        }

        /// <summary>Enregistre puis enchaîne une nouvelle création dans la même fiche.</summary>
        private void btn_Suivant_Click(object sender, EventArgs e)
        {
            if (_blnActionEnCours)
                return;
            _blnActionEnCours = true;
            try
            {
                if (Formulaire_Saisie_Enregistrer(false) != DialogResult.OK)
                    return;
                f_RemoveHandlers();
                _ModeSaisie = eModeSaisie.Ajout;
                Formulaire_Saisie_Initialiser();
                Formulaire_Agencer();
                Formulaire_Gestion_Titre();
            }
            finally
            {
                _blnActionEnCours = false;
            }
        }

        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            _Btn_Escape_clic = true;
            DialogResult = DialogResult.Cancel;
            // Une fiche modale se ferme par son DialogResult ; Close() la validerait encore, saisie abandonnée.
            if (!Modal)
                Close();
        }

        /// <summary>
        /// Les boutons se rangent à droite du panneau du bas, quelle que soit la position que la fiche
        /// fille leur donne : Annuler à 12 px du bord, OK puis Suivant chacun 7 px plus à gauche.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
            btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;
            base.OnLoad(e);
        }

        /// <summary>
        /// A la fermeture, une saisie non enregistrée fait poser la question d'enregistrer, sauf après
        /// Annuler ; Annuler à la question laisse la fiche ouverte. Ce qui n'est pas enregistré est abandonné.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!_Btn_Escape_clic && DialogResult != DialogResult.OK && Formulaire_Saisie_Modification())
            {
                DialogResult w_Resultat = Formulaire_Saisie_Enregistrer(true);
                if (w_Resultat == DialogResult.Cancel || w_Resultat == DialogResult.None || w_Resultat == DialogResult.Abort)
                {
                    e.Cancel = true;
                    return;
                }
                if (w_Resultat == DialogResult.OK)
                    DialogResult = DialogResult.OK;
            }
            base.OnFormClosing(e);
            if (e.Cancel)
                return;
            if (!_SaisieEnregistree)
                Formulaire_Saisie_Abandonner();
            f_RemoveHandlers();
        }
    }
}
