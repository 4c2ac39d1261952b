/*
 * Edits one week template and keeps the screen in step with the record held by
 * claAppGestionSemaine. Loading fills the label and then redraws all seven rows with
 * f_Charger_Semaine_Courante. Every day change, whether from a check box, a title label or a
 * button, goes through f_Change_Code_Jour_Type, which writes with Definit_Jour and redraws. Each
 * control carries its day in its Tag, and one handler serves each kind of control.
 * _blnCheckEnCours stops the redraw's own Checked assignments from re-entering the CheckedChanged
 * handlers, which would otherwise open pickers in a loop.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My.Resources;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Détail d'une semaine type (version qui précède frmDetailSemaineTypeV2) : sa désignation et,
    /// pour chaque jour, un jour type ou un horaire spécifique, avec ses plages horaires. Les cases
    /// ne se cochent pas d'elles-mêmes (AutoCheck faux) : le clic gauche les bascule, le clic droit
    /// montre le jour type du jour.
    /// </summary>
    public partial class frmDetailSemaineType
    {
        /// <summary>
        /// Only btn_JoursType_Click changes it, by OR-ing in the list form's flag, so once it is
        /// true it stays true for the life of the form.
        /// </summary>
        private bool _blnActualisePlanning;

        /// <summary>
        /// The category starts at 1, which is what lets the first Categorie assignment through. The
        /// management object created here is the one ClasseGestion casts back. The code column is
        /// the dataset's LIB_SEMAINE_TYPE column.
        /// </summary>
        public frmDetailSemaineType(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent) : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            InitializeComponent();
            _intCategorie = 1;
            _strTitreFenetre = _oLocal.GetText(Asy.Id_Res, "_#0809", "Semaine type");
            _strNomChampCode = _oPlanning.dsCalendrier.SEMAINE_TYPE.LIB_SEMAINE_TYPEColumn.ColumnName;
            _oClassGestion = new claAppGestionSemaine(_oBag, _oPlanning);
        }

        /// <summary>
        /// The components container is released only on an explicit dispose, and the base class
        /// then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// A cast of the object the constructor stores; it throws if _oClassGestion is ever
        /// replaced by another type.
        /// </summary>
        public claAppGestionSemaine ClasseGestion => (claAppGestionSemaine)_oClassGestion;

        public int Categorie
        {
            get => _intCategorie;
            set
            {
                // The test reads the current value, not the incoming one. Starting from 1, setting
                // 5 is accepted, and every later assignment is then ignored because 5 is neither 1
                // nor 2.
                if (_intCategorie == 1 | _intCategorie == 2)
                    _intCategorie = value;
            }
        }

        /// <summary>Vrai quand la liste des jours types a modifié des calendriers.</summary>
        public bool Actualise_Planning => _blnActualisePlanning;

        #region Contrôles

        /// <summary>
        /// Plain synchronized accessors; unlike the check boxes below, these controls get no event
        /// wiring here.
        /// </summary>
        internal virtual Label lbl_JourType0 { get => _lbl_JourType0; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_JourType0 = value; }
        internal virtual Label lbl_JourType1 { get => _lbl_JourType1; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_JourType1 = value; }
        internal virtual Label lbl_JourType2 { get => _lbl_JourType2; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_JourType2 = value; }
        internal virtual VSLine lin_Haut { get => _lin_Haut; [MethodImpl(MethodImplOptions.Synchronized)] set => _lin_Haut = value; }
        internal virtual VSTextBox txt_Libelle { get => _txt_Libelle; [MethodImpl(MethodImplOptions.Synchronized)] set => _txt_Libelle = value; }

        /// <summary>
        /// Each setter hands the old and new box to f_Lier, which moves MouseUp and CheckedChanged
        /// across, so replacing a box never leaves the old one wired. true selects the day-type
        /// handlers.
        /// </summary>
        internal virtual CheckBox chk_JourType0 { get => _chk_JourType0; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_JourType0 = f_Lier(_chk_JourType0, value, true); }
        internal virtual CheckBox chk_JourType1 { get => _chk_JourType1; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_JourType1 = f_Lier(_chk_JourType1, value, true); }
        internal virtual CheckBox chk_JourType2 { get => _chk_JourType2; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_JourType2 = f_Lier(_chk_JourType2, value, true); }
        internal virtual CheckBox chk_JourType3 { get => _chk_JourType3; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_JourType3 = f_Lier(_chk_JourType3, value, true); }
        internal virtual CheckBox chk_JourType4 { get => _chk_JourType4; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_JourType4 = f_Lier(_chk_JourType4, value, true); }
        internal virtual CheckBox chk_JourType5 { get => _chk_JourType5; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_JourType5 = f_Lier(_chk_JourType5, value, true); }
        internal virtual CheckBox chk_JourType6 { get => _chk_JourType6; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_JourType6 = f_Lier(_chk_JourType6, value, true); }
        /// <summary>
        /// false selects chk_HoraireX0_MouseUp and chk_Horaire_CheckedChanged.
        /// </summary>
        internal virtual CheckBox chk_HoraireX1 { get => _chk_HoraireX1; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_HoraireX1 = f_Lier(_chk_HoraireX1, value, false); }
        internal virtual CheckBox chk_HoraireX2 { get => _chk_HoraireX2; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_HoraireX2 = f_Lier(_chk_HoraireX2, value, false); }
        internal virtual CheckBox chk_HoraireX3 { get => _chk_HoraireX3; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_HoraireX3 = f_Lier(_chk_HoraireX3, value, false); }
        internal virtual CheckBox chk_HoraireX4 { get => _chk_HoraireX4; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_HoraireX4 = f_Lier(_chk_HoraireX4, value, false); }
        internal virtual CheckBox chk_HoraireX5 { get => _chk_HoraireX5; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_HoraireX5 = f_Lier(_chk_HoraireX5, value, false); }
        internal virtual CheckBox chk_HoraireX6 { get => _chk_HoraireX6; [MethodImpl(MethodImplOptions.Synchronized)] set => _chk_HoraireX6 = f_Lier(_chk_HoraireX6, value, false); }

        /// <summary>
        /// All seven day-type titles share lbl_Titre_JourType_0_Click. That handler finds its check
        /// box from the clicked label's Tag, so each Tag must hold 1 to 7.
        /// </summary>
        internal virtual Label lbl_Titre_JourType_0 { get => _lbl_Titre_JourType_0; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_0 = claGrilleJours.Lier(_lbl_Titre_JourType_0, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_1 { get => _lbl_Titre_JourType_1; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_1 = claGrilleJours.Lier(_lbl_Titre_JourType_1, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_2 { get => _lbl_Titre_JourType_2; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_2 = claGrilleJours.Lier(_lbl_Titre_JourType_2, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_3 { get => _lbl_Titre_JourType_3; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_3 = claGrilleJours.Lier(_lbl_Titre_JourType_3, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_4 { get => _lbl_Titre_JourType_4; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_4 = claGrilleJours.Lier(_lbl_Titre_JourType_4, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_5 { get => _lbl_Titre_JourType_5; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_5 = claGrilleJours.Lier(_lbl_Titre_JourType_5, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_6 { get => _lbl_Titre_JourType_6; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_6 = claGrilleJours.Lier(_lbl_Titre_JourType_6, value, lbl_Titre_JourType_0_Click); }
        /// <summary>
        /// The specific-hours titles work the same way, all routed to lbl_Titre_Horaire_0_Click.
        /// </summary>
        internal virtual Label lbl_Titre_Horaire_0 { get => _lbl_Titre_Horaire_0; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_0 = claGrilleJours.Lier(_lbl_Titre_Horaire_0, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_1 { get => _lbl_Titre_Horaire_1; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_1 = claGrilleJours.Lier(_lbl_Titre_Horaire_1, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_2 { get => _lbl_Titre_Horaire_2; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_2 = claGrilleJours.Lier(_lbl_Titre_Horaire_2, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_3 { get => _lbl_Titre_Horaire_3; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_3 = claGrilleJours.Lier(_lbl_Titre_Horaire_3, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_4 { get => _lbl_Titre_Horaire_4; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_4 = claGrilleJours.Lier(_lbl_Titre_Horaire_4, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_5 { get => _lbl_Titre_Horaire_5; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_5 = claGrilleJours.Lier(_lbl_Titre_Horaire_5, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_6 { get => _lbl_Titre_Horaire_6; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_6 = claGrilleJours.Lier(_lbl_Titre_Horaire_6, value, lbl_Titre_Horaire_0_Click); }

        // Les évènements de p_Ancien passent à p_Nouveau : ceux du jour type (p_blnJour) ou de l'horaire, comme chk_HoraireX0.
        private CheckBox f_Lier(CheckBox p_Ancien, CheckBox p_Nouveau, bool p_blnJour)
        {
            // A new delegate is built on every call. Delegates compare equal when their target and
            // method match, so the -= below still removes the one an earlier call added.
            MouseEventHandler w_MouseUp = p_blnJour ? chk_JourType_MouseUp : new MouseEventHandler(chk_HoraireX0_MouseUp);
            EventHandler w_CheckedChanged = p_blnJour ? chk_JourType_CheckedChanged : new EventHandler(chk_Horaire_CheckedChanged);
            // Null on the first assignment, when there is nothing to unsubscribe.
            if (p_Ancien != null)
            {
                p_Ancien.MouseUp -= w_MouseUp;
                p_Ancien.CheckedChanged -= w_CheckedChanged;
            }
            // Null clears the property and leaves no subscription.
            if (p_Nouveau != null)
            {
                p_Nouveau.MouseUp += w_MouseUp;
                p_Nouveau.CheckedChanged += w_CheckedChanged;
            }
            return p_Nouveau;
        }

        #endregion

        #region Formulaire

        public override bool Formulaire_Configurer(eModeSaisie p_Mode, object p_StrCodeSemaine = null)
        {
            // The base runs first; when it refuses, nothing is loaded and the caller gets false.
            if (!base.Formulaire_Configurer(p_Mode, p_StrCodeSemaine))
                return false;
            // Set before the add, duplicate or load below, so those calls already see read-only
            // mode in consultation.
            ClasseGestion.Lecture_Seule = Mode_Lecture;
            // Add starts an empty record. Duplication copies the week whose code is
            // p_StrCodeSemaine, cast to string. Every other mode loads that code.
            if (p_Mode == eModeSaisie.Ajout)
                Formulaire_Saisie_Initialiser();
            else if (p_Mode == eModeSaisie.Duplication)
                Formulaire_Saisie_Dupliquer((string)p_StrCodeSemaine);
            else
                Formulaire_Saisie_Charger(p_StrCodeSemaine);
            // Chargement impossible : la fiche ne s'ouvre pas.
            if (_Btn_Escape_clic)
                return false;
            // Localisation and layout run only after a successful load, and _FormulaireCharge is
            // raised last, once the controls hold the record.
            Formulaire_Localiser();
            Formulaire_Agencer();
            _FormulaireCharge = true;
            return true;
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            // Rows 0 to 6 run Monday to Sunday. (i + 1) % 7 turns 0 into DayOfWeek 1 (Monday) and
            // 6 into 7 % 7 = 0 (Sunday).
            for (int i = 0; i <= 6; i++)
            {
                // The string indexer on Controls finds only direct children of the form by Name. A
                // name it cannot find returns null, and the Text assignment then throws.
                Controls["lbl_Jour" + i].Text = _oBag.Local.DateTimeInfo.GetDayName((DayOfWeek)((i + 1) % 7)) + " :";
                Controls["lbl_Titre_JourType_" + i].Text = _oLocal.GetText(Asy.Id_Res, "_#1515", "Jour type :");
                Controls["lbl_Titre_Horaire_" + i].Text = _oLocal.GetText(Asy.Id_Res, "_#1516", "Horaire spécifique :");
            }
            btn_JoursType.Text = _oLocal.GetText(Asy.Id_Res, "_#1513", "Jours types...");
            lin_Haut.Text = _oLocal.GetText(Asy.Id_Res, "_#1511", "Jours travaillés");
            txt_Libelle.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1524", "Désignation :");
        }

        protected override void Formulaire_Agencer()
        {
            // Every row gets the edit image. In read mode the titles are disabled, and a disabled
            // label gets no clicks, so it cannot toggle its box.
            for (int i = 0; i <= 6; i++)
            {
                ((Button)Controls["btn_HoraireX" + i]).Image = Images.data_modifier16;
                Controls["lbl_Titre_JourType_" + i].Enabled = !Mode_Lecture;
                Controls["lbl_Titre_Horaire_" + i].Enabled = !Mode_Lecture;
            }
            txt_Libelle.ReadOnly = Mode_Lecture;
        }

        protected override void Formulaire_Saisie_Abandonner()
        {
            // A pending add or duplicate is cancelled in the management class before the base
            // abandons the form. A record opened for modification is left to the base.
            if (_ModeSaisie == eModeSaisie.Ajout | _ModeSaisie == eModeSaisie.Duplication)
                ClasseGestion.Annuler();
            base.Formulaire_Saisie_Abandonner();
        }

        /// <summary>Désignation unique, puis les contrôles de la semaine type.</summary>
        protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {
            // Stays -1 unless Valider reports an error context.
            int w_intContexteErreur = -1;
            // Messages stay off for both checks and are switched back on below. The method has a
            // single exit, so every path passes through that line.
            ClasseGestion.Active_Evenement_Message = false;
            // Uniqueness is checked against the typed label before the label is copied into the
            // record.
            bool w_blnValide = ClasseGestion.Controle_Unicite(ClasseGestion.Code_Semaine_Type, txt_Libelle.BoxText);
            if (w_blnValide)
            {
                // The label is copied only after uniqueness passes, and Valider then runs the
                // record's own checks.
                f_Positionne_Donnees_Enregistrement();
                w_blnValide = ClasseGestion.Valider(ref w_intContexteErreur);
                // Context 2 points at the label field.
                if (!w_blnValide && w_intContexteErreur == 2)
                    txt_Libelle.Focus();
            }
            ClasseGestion.Active_Evenement_Message = true;
            // The message is read after messages are re-enabled, and only on failure; on success
            // p_strMessage is left as the caller passed it.
            if (!w_blnValide)
                p_strMessage = ClasseGestion.Dernier_Message;
            return w_blnValide;
        }

        protected override void f_Positionne_Donnees_Formulaire()
        {
            // Without a record the controls keep their previous contents.
            if (ClasseGestion.Enregistrement == null)
                return;
            txt_Libelle.BoxText = ClasseGestion.Libelle_Semaine_Type;
            // The label is set first, then the seven day rows.
            f_Charger_Semaine_Courante();
        }

        protected override bool f_Controle_Modification()
        {
            // Null on either side counts as empty, and case, kana type and width are ignored. So
            // "atelier" against "Atelier" reports no change.
            if (string.Compare(txt_Libelle.BoxText ?? string.Empty, ClasseGestion.Libelle_Semaine_Type ?? string.Empty, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                return true;
            // With the label unchanged, the week's day definitions decide.
            return ClasseGestion.EstModifie;
        }

        protected override void f_Positionne_Donnees_Enregistrement()
        {
            // Only the label is copied here, because Definit_Jour writes each day choice into the
            // record as it is made.
            if (ClasseGestion.Enregistrement != null)
                ClasseGestion.Libelle_Semaine_Type = txt_Libelle.BoxText;
        }

        #endregion

        #region Méthodes locales

        /// <summary>Montre chaque jour : son jour type ou son horaire spécifique, et ses plages horaires.</summary>
        private void f_Charger_Semaine_Courante()
        {
            // True only when this call raises the flag. A nested call from a handler that already
            // holds the flag leaves it set for that handler to clear.
            bool w_blnAModifie = !_blnCheckEnCours;
            _blnCheckEnCours = true;
            // One read-only loader, with its messages off, serves every day. A code that fails to
            // load shows the not-worked text.
            claAppGestionJour w_oJour = new claAppGestionJour(_oBag, _oPlanning) { Lecture_Seule = true, Active_Evenement_Message = false };
            for (int i = 1; i <= 7; i++)
            {
                string w_strCode = string.Empty;
                bool w_blnHoraire = false;
                // Est_Jour_Definit runs only when the week is loaded, thanks to the short-circuit
                // &&. It fills the code and the flag that chooses the colour.
                bool w_blnDefini = ClasseGestion.EstCharger && ClasseGestion.Est_Jour_Definit(i, ref w_strCode, ref w_blnHoraire);
                bool w_blnCharge = w_blnDefini && w_oJour.Charger(w_strCode);
                // Example: a defined day whose flag is true and whose code loads shows its
                // day-type label on pink (255, 230, 230). With the flag false the same day shows
                // on LemonChiffon. An undefined day shows the not-worked text on
                // SystemColors.Control, and no loader is passed.
                claGrilleJours.Afficher_Jour(this, i, w_blnDefini, w_blnHoraire, !Mode_Lecture,
                    w_blnCharge ? w_oJour.LIB_JOUR_TYPE : _oLocal.GetText(Asy.Id_Res, "_#1525", "Jour non travaillé"),
                    !w_blnDefini ? SystemColors.Control : w_blnHoraire ? Color.FromArgb(255, 230, 230) : Color.LemonChiffon, w_blnCharge ? w_oJour : null);
            }
            // Only the call that raised the flag clears it.
            if (w_blnAModifie)
                _blnCheckEnCours = false;
        }

        /// <summary>
        /// Empty when the week is not loaded or the day has no definition. The flag is read and
        /// then dropped.
        /// </summary>
        private string f_Code_Jour(int p_intJour)
        {
            string w_strCode = string.Empty;
            bool w_blnHoraire = false;
            return ClasseGestion.EstCharger && ClasseGestion.Est_Jour_Definit(p_intJour, ref w_strCode, ref w_blnHoraire) ? w_strCode : string.Empty;
        }

        /// <summary>Choix d'un jour type dans la liste ; Annuler rend p_strCode.</summary>
        private string f_Affiche_Picker_Jour_Type(string p_strCode)
        {
            // The using block disposes the list form on every return path.
            using (frmListeJoursTypeV2 w_frm = new frmListeJoursTypeV2(_oBag, _oPlanning))
            {
                // Holidays are hidden, and the list opens read-only in selection mode with
                // p_strCode preselected.
                w_frm.Affiche_Ferie = false;
                w_frm.Mode_Selection = true;
                w_frm.Formulaire_Initialiser();
                w_frm.Formulaire_Configurer(eModeSaisie.Consultation);
                w_frm.Code_Jour_Selectionner = p_strCode;
                w_frm.StartPosition = FormStartPosition.Manual;
                // The window opens 15 px right of the cursor and is centred on its Y. Example:
                // cursor Y 400 and height 261 give 400 - 130.5 = 269.5, which Math.Round takes to
                // the even value 270.
                w_frm.Left = Control.MousePosition.X + 15;
                w_frm.Top = (int)Math.Round(Control.MousePosition.Y - w_frm.Height / 2d);
                return w_frm.ShowDialog(this) == DialogResult.OK ? w_frm.Code_Jour_Selectionner : p_strCode;
            }
        }

        /// <summary>
        /// Horaire spécifique du jour p_intJour : un nouveau (p_strCode vide), propre à la semaine, ou
        /// celui de code p_strCode à modifier ; son code, vide quand il est abandonné.
        /// </summary>
        private string f_Affiche_Picker_Horaire_Type(string p_strCode, int p_intJour, eModeSaisie p_Mode)
        {
            // Opens as a specific-hours day type tied to this week's code, with the day number
            // passed as OptionAjout.
            using (frmDetailJourTypeV2 w_frm = new frmDetailJourTypeV2(_oBag, _oPlanning, null))
            {
                w_frm.Categorie = eJourType.HORAIRE_SPECIFIQUE;
                w_frm.CodeSemaine = ClasseGestion.Code_Semaine_Type;
                w_frm.OptionAjout = p_intJour;
                // p_Mode chooses add, modification or consultation of p_strCode.
                w_frm.Formulaire_Configurer(p_Mode, p_strCode);
                w_frm.StartPosition = FormStartPosition.Manual;
                w_frm.Left = Control.MousePosition.X + 15;
                w_frm.Top = (int)Math.Round(Control.MousePosition.Y - w_frm.Height / 2d);
                // Cancel, or OK without a saved record, returns an empty string, which callers
                // read as "nothing chosen".
                if (w_frm.ShowDialog(this) != DialogResult.OK || w_frm.ClasseGestion.Enregistrement == null)
                    return string.Empty;
                return w_frm.ClasseGestion.Enregistrement.COD_JOUR_TYPE;
            }
        }

        // Le jour p_intJour reçoit p_strCode (jour type ou horaire spécifique) ; la semaine est remontrée.
        private void f_Change_Code_Jour_Type(int p_intJour, string p_strCode, bool p_blnJour)
        {
            // An empty p_strCode clears the day. The redraw then sets every box from the record,
            // so the screen shows what was stored, whatever was clicked.
            ClasseGestion.Definit_Jour(p_intJour, p_blnJour, p_strCode);
            f_Charger_Semaine_Courante();
        }

        // Bascule la case p_chk (AutoCheck faux) quand elle est active.
        private static void f_Basculer(CheckBox p_chk)
        {
            // A disabled box is left alone. Setting Checked raises CheckedChanged, and that
            // handler opens the picker.
            if (p_chk.Enabled)
                p_chk.Checked = !p_chk.Checked;
        }

        #endregion

        #region Evénements

        private void chk_JourType_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while a redraw or another handler holds the flag, because the redraw sets
            // Checked itself.
            if (_blnCheckEnCours)
                return;
            _blnCheckEnCours = true;
            CheckBox w_chk = (CheckBox)sender;
            // Tag holds the day from 1 to 7; Conversions.ToInteger accepts a boxed int or a
            // numeric string.
            int w_intJour = Conversions.ToInteger(w_chk.Tag);
            // Sans jour type choisi, la case se décoche ; un horaire spécifique est remplacé.
            string w_strCode = w_chk.Checked ? f_Affiche_Picker_Jour_Type(string.Empty) : string.Empty;
            // Definit_Jour is told the day-type kind (true), and the redraw follows.
            f_Change_Code_Jour_Type(w_intJour, w_strCode, true);
            _blnCheckEnCours = false;
        }

        private void chk_Horaire_CheckedChanged(object sender, EventArgs e)
        {
            if (_blnCheckEnCours)
                return;
            _blnCheckEnCours = true;
            CheckBox w_chk = (CheckBox)sender;
            int w_intJour = Conversions.ToInteger(w_chk.Tag);
            // Checking opens a new specific-hours entry for this day in add mode. A cancel returns
            // an empty string, which clears the day as specific hours.
            string w_strCode = w_chk.Checked ? f_Affiche_Picker_Horaire_Type(string.Empty, w_intJour, eModeSaisie.Ajout) : string.Empty;
            f_Change_Code_Jour_Type(w_intJour, w_strCode, false);
            _blnCheckEnCours = false;
        }

        /// <summary>
        /// Both MouseUp handlers share f_Case_MouseUp, so day-type and specific-hours boxes behave
        /// alike.
        /// </summary>
        private void chk_JourType_MouseUp(object sender, MouseEventArgs e)
        {
            f_Case_MouseUp((CheckBox)sender, e);
        }

        private void chk_HoraireX0_MouseUp(object sender, MouseEventArgs e)
        {
            f_Case_MouseUp((CheckBox)sender, e);
        }

        // Clic gauche : la case bascule ; clic droit : le jour type du jour en consultation.
        private void f_Case_MouseUp(CheckBox p_chk, MouseEventArgs e)
        {
            // Buttons other than left and right do nothing.
            if (e.Button == MouseButtons.Left)
                f_Basculer(p_chk);
            else if (e.Button == MouseButtons.Right)
            {
                // A right click opens the day's current code read-only. An empty code means no
                // definition, and nothing opens. The picker's return value is ignored.
                string w_strCode = f_Code_Jour(Conversions.ToInteger(p_chk.Tag));
                if (w_strCode.Length > 0)
                    f_Affiche_Picker_Horaire_Type(w_strCode, Conversions.ToInteger(p_chk.Tag), eModeSaisie.Consultation);
            }
        }

        private void lbl_Titre_JourType_0_Click(object sender, EventArgs e)
        {
            // Label Tags run from 1 to 7 and box names from 0 to 6, so a Tag of 3 toggles
            // chk_JourType2.
            f_Basculer((CheckBox)Controls["chk_JourType" + (Conversions.ToInteger(((Label)sender).Tag) - 1)]);
        }

        private void lbl_Titre_Horaire_0_Click(object sender, EventArgs e)
        {
            f_Basculer((CheckBox)Controls["chk_HoraireX" + (Conversions.ToInteger(((Label)sender).Tag) - 1)]);
        }

        private void btn_Action0_Click(object sender, EventArgs e)
        {
            // A cancel returns the current code, so the test below sees no change. An empty choice
            // never clears the day from this button.
            int w_intJour = Conversions.ToInteger(((Button)sender).Tag);
            string w_strCode = f_Code_Jour(w_intJour);
            string w_strNouveau = f_Affiche_Picker_Jour_Type(w_strCode);
            if (w_strNouveau.Length > 0 && w_strNouveau != w_strCode)
                f_Change_Code_Jour_Type(w_intJour, w_strNouveau, true);
        }

        private void btn_HoraireX0_Click(object sender, EventArgs e)
        {
            int w_intJour = Conversions.ToInteger(((Button)sender).Tag);
            // Les horaires du jour sont modifiés ; Annuler les laisse.
            string w_strCode = f_Affiche_Picker_Horaire_Type(f_Code_Jour(w_intJour), w_intJour, eModeSaisie.Modification);
            if (w_strCode.Length > 0)
                f_Change_Code_Jour_Type(w_intJour, w_strCode, false);
        }

        private void btn_JoursType_Click(object sender, EventArgs e)
        {
            // Read mode opens the list in consultation, and every other mode opens it in add mode.
            using (frmListeJoursTypeV2 w_frm = new frmListeJoursTypeV2(_oBag, _oPlanning))
            {
                w_frm.Formulaire_Initialiser();
                w_frm.Formulaire_Configurer(Mode_Lecture ? eModeSaisie.Consultation : eModeSaisie.Ajout);
                w_frm.ShowDialog(this);
                // The OR keeps a true flag from an earlier visit to the list.
                _blnActualisePlanning |= w_frm.Actualise_Planning;
            }
            // Libellés et plages des jours types ont pu changer.
            f_Charger_Semaine_Courante();
        }

        #endregion
    }
}
