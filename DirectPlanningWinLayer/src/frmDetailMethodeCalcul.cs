using System;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Fiche d'une formule programmable (claAppGestionMethodeCalcul) : son nom, son activité, le
    /// contexte où elle s'exécute (couleurs, données programmables, lancement d'application), le
    /// type de la valeur rendue (données programmables) et son code VB, que l'éditeur précompile et
    /// que « Tester le code » compile à part (claDPCompilateur.Tester_Code) ; les erreurs d'exécution
    /// de la formule s'ouvrent dans frmDetailMethodeCalcul_ListeErreursExecutions.
    /// </summary>
    public partial class frmDetailMethodeCalcul : frmDetailRoot
    {
        private static readonly eContexteExecution[] s_Contextes = { eContexteExecution.Tache, eContexteExecution.Entite, eContexteExecution.Ressource };
        private static readonly DPTypeCode[] s_TypesRetour = { DPTypeCode.dBString, DPTypeCode.dBDecimal, DPTypeCode.dBInt32, DPTypeCode.dBBoolean, DPTypeCode.dBDateTime };

        private claAppGestionMethodeCalcul _oMethode;
        private eTypeMethodeCalcul _TypeMethodeCalcul;
        private eContexteExecution _Contexte;
        private bool _blnActifInitial;

        public frmDetailMethodeCalcul() : base()
        {
            InitializeComponent();
        }

        public frmDetailMethodeCalcul(claBag p_oBag, ClaAppPlanning p_oPlanning, frmListeRoot p_frmListeParent) : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            InitializeComponent();
        }

        public frmDetailMethodeCalcul(claBag p_oBag, ClaAppPlanning p_oPlanning) : this(p_oBag, p_oPlanning, null)
        {
        }

        /// <summary>La formule de la fiche (créée, copiée ou chargée par Formulaire_Configurer).</summary>
        public claAppGestionMethodeCalcul MethodeCalcul => _oMethode;

        /// <summary>L'activité de la formule a été changée et enregistrée depuis la fiche.</summary>
        public bool ModificationActif { get; private set; }

        /// <summary>
        /// Prépare la fiche : une nouvelle formule du type p_Type (Ajout), la copie de la formule
        /// p_Id (Duplication) ou la formule p_Id elle-même, en lecture seule en consultation et
        /// pendant un calcul. Un type undefined prend celui de la formule. Faux quand la formule
        /// p_Id n'existe pas.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, eTypeMethodeCalcul p_Type, long p_Id = -1, eContexteExecution p_Contexte = eContexteExecution.Tache)
        {
            if (p_Mode == eModeSaisie.eCalculEnCours)
                p_Mode = eModeSaisie.Consultation;
            base.Formulaire_Configurer(p_Mode);
            btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
            btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;
            _TypeMethodeCalcul = p_Type;
            _Contexte = p_Contexte;
            _oMethode = null;
            if (p_Mode == eModeSaisie.Ajout)
            {
                Formulaire_Saisie_Initialiser();
            }
            else
            {
                if (!claAppGestionMethodeCalcul.Factory(_oPlanning, p_Id, ref _oMethode, Mode_Lecture))
                    return false;
                if (_TypeMethodeCalcul == eTypeMethodeCalcul.undefined)
                    _TypeMethodeCalcul = _oMethode.Type;
                if (p_Mode == eModeSaisie.Duplication)
                    Formulaire_Saisie_Dupliquer(p_Id);
            }
            Formulaire_Localiser();
            f_Positionne_Donnees_Formulaire();
            Formulaire_Agencer();
            _FormulaireCharge = true;
            return true;
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            Text = _oLocal.GetText(Asy.Id_Res, "_#3698", "Formules programmables") + " : " + claEnumAcces.GetDescription(_TypeMethodeCalcul);
            lbl_Libelle.Text = _oLocal.GetText(Asy.Id_Res, "_#3712", "Nom de la formule programmable");
            chk_Actif.Text = _oLocal.GetText(Asy.Id_Res, "_#3713", "Active");
            lbl_Contexte.Text = _oLocal.GetText(Asy.Id_Res, "_#4022", "Contexte");
            lbl_Type_Retour.Text = _oLocal.GetText(Asy.Id_Res, "_#3995", "Type de retour");
            btn_Tester.Text = _oLocal.GetText(Asy.Id_Res, null, "Tester le code");
            btn_Erreurs_Execution.Text = _oLocal.GetText(Asy.Id_Res, "_#3997", "Liste des erreurs d'exécution:").TrimEnd(':', ' ');
        }

        /// <summary>Le contexte ne se choisit que pour les couleurs, données programmables et lancements d'application.</summary>
        private bool Avec_Contexte => _TypeMethodeCalcul == eTypeMethodeCalcul.Couleur || _TypeMethodeCalcul == eTypeMethodeCalcul.DonneeProgrammable || _TypeMethodeCalcul == eTypeMethodeCalcul.LancementApplication;

        /// <summary>Le type rendu ne se choisit que pour les données programmables.</summary>
        private bool Avec_Type_Retour => _TypeMethodeCalcul == eTypeMethodeCalcul.DonneeProgrammable;

        protected override void Formulaire_Agencer()
        {
            lbl_Contexte.Visible = cbo_Contexte.Visible = Avec_Contexte;
            lbl_Type_Retour.Visible = cbo_Type_Retour.Visible = Avec_Type_Retour;
            btn_Erreurs_Execution.Visible = _oMethode != null && !_oMethode.EstNouveau;
            SE.ReadOnly = Mode_Lecture;
            base.Formulaire_Agencer();
            SE.Enabled = true;
            btn_Erreurs_Execution.Enabled = _oPlanning.Compilateur != null;
        }

        /// <summary>Nouvelle formule du type de la fiche, active, dans le contexte demandé.</summary>
        protected override void Formulaire_Saisie_Initialiser()
        {
            base.Formulaire_Saisie_Initialiser();
            _oMethode = new claAppGestionMethodeCalcul(_oBag, _oPlanning) { Active_Evenement_Message = false };
            _oMethode.Ajouter(_TypeMethodeCalcul);
            _oMethode.Contexte = _Contexte;
            _blnActifInitial = true;
            if (_FormulaireCharge)
                f_Positionne_Donnees_Formulaire();
        }

        /// <summary>Nouvelle formule copiée de la formule p_Code : même code, contexte et type rendu, sous le même nom.</summary>
        protected override void Formulaire_Saisie_Dupliquer(object p_Code)
        {
            base.Formulaire_Saisie_Dupliquer(p_Code);
            claAppGestionMethodeCalcul w_oSource = _oMethode;
            _oMethode = new claAppGestionMethodeCalcul(_oBag, _oPlanning) { Active_Evenement_Message = false };
            _oMethode.Ajouter(w_oSource.Type);
            _oMethode.Libelle = w_oSource.Libelle;
            _oMethode.Contexte = w_oSource.Contexte;
            _oMethode.Type_Retour = w_oSource.Type_Retour;
            _oMethode.Code = w_oSource.Code;
            _oMethode.Code_Precompiler = w_oSource.Code_Precompiler;
            _blnActifInitial = true;
        }

        private void f_Positionne_Donnees_Formulaire()
        {
            if (_oMethode.EstNouveau == false)
                _blnActifInitial = _oMethode.Actif;
            txt_Libelle.Text = _oMethode.Libelle;
            chk_Actif.Checked = _oMethode.Actif;
            cbo_Contexte.Items.Clear();
            cbo_Contexte.Items.AddRange(s_Contextes.Select(c => (object)claEnumAcces.GetDescription(c)).ToArray());
            cbo_Contexte.SelectedIndex = Math.Max(0, Array.IndexOf(s_Contextes, _oMethode.Contexte));
            cbo_Type_Retour.Items.Clear();
            cbo_Type_Retour.Items.AddRange(s_TypesRetour.Select(t => (object)claEnumAcces.GetDescription(t)).ToArray());
            cbo_Type_Retour.SelectedIndex = Math.Max(0, Array.IndexOf(s_TypesRetour, _oMethode.Type_Retour));
            // La bibliothèque de l'éditeur : les classes d'Interfaces.dll que les formules emploient.
            SE.ClearLibrary();
            SE.SetAssembly(typeof(Interfaces.Tache).Assembly.Location, (int)_TypeMethodeCalcul);
            SE.SetLanguageVB();
            SE.Text = _oMethode.Code;
            SE.ResultVisible = false;
        }

        private void f_Positionne_Donnees_Enregistrement()
        {
            _oMethode.Libelle = txt_Libelle.Text.Trim();
            _oMethode.Actif = chk_Actif.Checked;
            if (Avec_Contexte)
                _oMethode.Contexte = s_Contextes[Math.Max(0, cbo_Contexte.SelectedIndex)];
            if (Avec_Type_Retour)
                _oMethode.Type_Retour = s_TypesRetour[Math.Max(0, cbo_Type_Retour.SelectedIndex)];
            if (_oMethode.Code != SE.Text)
            {
                _oMethode.Code = SE.Text;
                _oMethode.Code_Precompiler = SE.GetPrecompiledCode();
            }
        }

        /// <summary>Compile le code de la fiche à part ; ses erreurs s'affichent sous l'éditeur. Vrai quand il compile.</summary>
        private bool f_Tester_Code()
        {
            string[] w_Erreurs = new string[0];
            bool w_blnOk = claDPCompilateur.Tester_Code(_TypeMethodeCalcul, SE.GetPrecompiledCode(), ref w_Erreurs,
                Avec_Type_Retour ? s_TypesRetour[Math.Max(0, cbo_Type_Retour.SelectedIndex)] : _oMethode.Type_Retour,
                Avec_Contexte ? s_Contextes[Math.Max(0, cbo_Contexte.SelectedIndex)] : _oMethode.Contexte);
            SE.ResultTextArray = w_blnOk ? new[] { _oLocal.GetText(Asy.Id_Res, null, "Le code compile sans erreur.") } : w_Erreurs.Length > 0 ? w_Erreurs : new[] { _oLocal.GetText(Asy.Id_Res, null, "Le code ne peut pas être compilé.") };
            SE.ResultVisible = true;
            return w_blnOk;
        }

        /// <summary>
        /// Ecrit la saisie dans la formule : son nom doit être saisi, et un code qui ne compile pas
        /// n'est enregistré qu'après confirmation (il sera listé en erreur). Avec p_Confirmer (fermeture),
        /// une saisie modifiée fait d'abord demander s'il faut l'enregistrer.
        /// </summary>
        protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            if (Mode_Lecture || _oMethode == null)
                return true;
            if (p_Confirmer && !f_Saisie_Modifiee())
                return true;
            if (p_Confirmer)
            {
                DialogResult w_Reponse = MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, null, "Voulez-vous enregistrer les modifications ?"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (w_Reponse == DialogResult.Cancel)
                    return false;
                if (w_Reponse == DialogResult.No)
                {
                    _oMethode.Annuler();
                    return true;
                }
            }
            f_Positionne_Donnees_Enregistrement();
            int w_NumChamp = 0;
            if (!_oMethode.Valider(ref w_NumChamp))
            {
                MessageBox.Show(this, _oMethode.Dernier_Message, _oLocal.GetText(Asy.Id_Res, "_#1564", "Contrôle des informations"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txt_Libelle.Focus();
                return false;
            }
            if (!f_Tester_Code() && MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, null, "Le code de la formule contient des erreurs. Enregistrer quand même ?"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return false;
            if (!_oMethode.Enregistrer())
                return false;
            ModificationActif = ModificationActif || _oMethode.Actif != _blnActifInitial;
            _blnActifInitial = _oMethode.Actif;
            _SaisieEnregistree = true;
            _frmListeParent?.Formulaire_Raffraichir_Liste(_oMethode.Enregistrement.ID);
            return true;
        }

        private bool f_Saisie_Modifiee()
        {
            return _oMethode.EstNouveau && (txt_Libelle.Text.Trim().Length > 0 || SE.Text.Length > 0)
                || !_oMethode.EstNouveau && (txt_Libelle.Text.Trim() != _oMethode.Libelle || chk_Actif.Checked != _oMethode.Actif || SE.Text != _oMethode.Code
                    || Avec_Contexte && s_Contextes[Math.Max(0, cbo_Contexte.SelectedIndex)] != _oMethode.Contexte
                    || Avec_Type_Retour && s_TypesRetour[Math.Max(0, cbo_Type_Retour.SelectedIndex)] != _oMethode.Type_Retour);
        }

        /// <summary>Abandon : la formule revient à son état de départ (une nouvelle formule est oubliée).</summary>
        protected override void Formulaire_Saisie_Abandonner()
        {
            base.Formulaire_Saisie_Abandonner();
            _oMethode?.Annuler();
        }

        private void btn_Tester_Click(object sender, EventArgs e)
        {
            f_Tester_Code();
        }

        private void btn_Erreurs_Execution_Click(object sender, EventArgs e)
        {
            using (frmDetailMethodeCalcul_ListeErreursExecutions w_frm = new frmDetailMethodeCalcul_ListeErreursExecutions(_oBag, _oPlanning))
            {
                w_frm.Formulaire_Configurer(_oMethode);
                w_frm.ShowDialog(this);
            }
        }
    }
}
