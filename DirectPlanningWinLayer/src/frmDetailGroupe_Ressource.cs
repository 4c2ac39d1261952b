/*
 * Edits a single record made of a code, a label and an ARGB colour, held by a
 * claAppGestionGroupeRessource management object. The base form calls Formulaire_Configurer, which
 * positions the buttons, locks fields by mode, localises labels, then either creates, duplicates
 * or loads the record. Data goes from the record into the boxes through
 * f_Positionne_Donnees_Formulaire and comes back through f_Positionne_Donnees_Enregistrement,
 * which runs before validation. The colour box has two buttons, a palette picker and a
 * next-or-restore button, which share the _Couleur_Initiale state. Two EventArgs classes at the
 * end carry entity numbers and codes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailGroupe_Ressource : DirectPlanning.WinLayer.frmAdvDetailRoot
    {
        /// <summary>
        /// Casts the base field on every read, so it throws InvalidCastException if _oClassGestion
        /// holds another type; Formulaire_Saisie_Charger swaps the field for the loaded object and
        /// this property then sees that object.
        /// </summary>
        protected claAppGestionGroupeRessource ClasseGestion
        {
            get { return (claAppGestionGroupeRessource)_oClassGestion; }
        }

        /// <summary>
        /// Default palette for the picker; the full constructor replaces it with the palette it is
        /// given.
        /// </summary>
        private claPaletteDP _oPalette = new claPaletteDP();
        /// <summary>
        /// White acts as the marker "no colour reference yet" for the second colour button. Loading
        /// resets it to White, while creation sets it to the new record's colour.
        /// </summary>
        private System.Drawing.Color _Couleur_Initiale = System.Drawing.Color.White;
        /// <summary>
        /// Extra tooltip attached to the colour box in Formulaire_Localiser.
        /// </summary>
        private ToolTip _ToolTip = new ToolTip();

        /// <summary>
        /// Builds the controls only; this constructor creates no management object and sets no code
        /// field or title.
        /// </summary>
        public frmDetailGroupe_Ressource() : base()
        {
            //Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
        }

        //CONSTRUCTEUR
        public frmDetailGroupe_Ressource(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent, claPalette p_oPalette) : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            // A null palette falls back to a new default; any other palette must be a claPaletteDP
            // or the cast throws.
            if (p_oPalette is null)
            {
                _oPalette = new claPaletteDP();
            }
            else
            {
                _oPalette = (claPaletteDP)p_oPalette;
            }

            //Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
            //Add any initialization after the InitializeComponent() call

            _strNomChampCode = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName;

            // In service mode the title comes from the registry setting, not from localised text;
            // Formulaire_Localiser makes the same choice for the labels.
            if (_oPlanning.Mode_Service)
            {
                _strTitreFenetre = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.NomUnite);
            }
            else
            {
                _strTitreFenetre = _oLocal.GetText(Asy.Id_Res, "_#0196", "Section");
            }
            // Created after InitializeComponent; loading an existing record later replaces this
            // object.
            _oClassGestion = new claAppGestionGroupeRessource(_oBag, _oPlanning);
        }


        // MANIPULATION DES DONNEES D'ECRAN
        //==================================

        protected override void Formulaire_Localiser()
        {
            // Base localisation runs first so the texts set here override it.
            base.Formulaire_Localiser();

            if (_oPlanning.Mode_Service == false)
            {
                this.Text = _oLocal.GetText(Asy.Id_Res, "_#0196", "Section");
                txt_Cod.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0197", "Code section");
                txt_Lib.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0198", "Libellé section");
            }
            else
            {
                this.Text = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.NomUnite);
                txt_Cod.LabelText = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.CodeUnite);
                txt_Lib.LabelText = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.LibelleUnite);
            }

            txt_Couleur.LabelText = _oLocal.GetText(Asy.Id_Res, "_#0677", "Couleur");

            // Reapplies the designer limits of 50 and 200 characters after localisation.
            txt_Cod.MaxLength = 50;
            txt_Lib.MaxLength = 200;
            // The same help text goes both to the ToolTip component and to the box's own
            // ToolTipTexte.
            _ToolTip.SetToolTip(txt_Couleur, _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible"));
            txt_Couleur.ToolTipTexte = _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible");
        }


        public override bool Formulaire_Configurer(eModeSaisie p_Mode, object p_CodeDonnee = null)
        {
            base.Formulaire_Configurer(p_Mode, p_CodeDonnee);
            // Right-aligns the buttons: Annuler sits 12 px from the panel's right edge, and OK and
            // Suivant each sit 7 px to the left of the previous one. With a 525 px panel and 75 px
            // buttons, they land at 438, 356 and 274.
            btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
            btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;
            // Agencer reads _ModeSaisie, so it must run after the base call; localisation follows,
            // before any data is shown.
            Formulaire_Agencer();
            Formulaire_Localiser();
            // Ajout creates a blank record and Duplication needs the code as a string, otherwise
            // the cast throws. Any other mode loads the existing record.
            if (p_Mode == eModeSaisie.Ajout)
            {
                Formulaire_Saisie_Initialiser();
            }
            else if (p_Mode == eModeSaisie.Duplication)
            {
                Formulaire_Saisie_Dupliquer((string)p_CodeDonnee);
            }
            else
            {
                Formulaire_Saisie_Charger(p_CodeDonnee);
            }
            // Marks loading as done only after the data has been placed in the boxes.
            _FormulaireCharge = true;
            if (txt_Cod.CanFocus)
            {
                this.ActiveControl = txt_Cod;
            }
            return true;
        }
        protected override void Formulaire_Agencer()
        {
            // The code can be typed only when creating or duplicating; an existing key stays
            // read-only.
            txt_Cod.ReadOnly = !(_ModeSaisie == DirectPlanning.eModeSaisie.Ajout | _ModeSaisie == DirectPlanning.eModeSaisie.Duplication);
            // Consultation also locks the label and disables both colour buttons.
            if (_ModeSaisie == eModeSaisie.Consultation)
            {
                txt_Lib.ReadOnly = true;
                txt_Couleur.RbtnEnabled = false;
                txt_Couleur.Rbtn2Enabled = false;
            }
        }

        protected override void Formulaire_Saisie_Initialiser()
        {
            // Cancels and unloads any current record before Ajouter creates a new one. If creation
            // fails the form closes and returns before handlers are attached.
            _oClassGestion.Annuler();
            _oClassGestion.Decharger();
            if (_oClassGestion.Ajouter(""))
            {
                //Aucune actualisation des composants visuels juste après la création.
            }
            else
            {
                //erreur
                this.Close();
                return;
            }
            this.f_Addhandlers();
            _SaisieEnregistree = false;
            // Shows the new record's values and takes its colour as the reference. Unless that
            // colour is white, the second button will restore it instead of asking for the next
            // colour.
            txt_Couleur.BoxRoBackColor = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
            txt_Cod.BoxText = ClasseGestion.Enregistrement.COD_GROUPE_RESSOURCE;
            txt_Lib.BoxText = ClasseGestion.Enregistrement.LIB_GROUPE_RESSOURCE;
            _Couleur_Initiale = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
            txt_Cod.Focus();
        }


        public override void Formulaire_Saisie_Charger(object p_Code)
        {
            // A null code returns at once and leaves the boxes empty.
            if (p_Code is null)
                return;
            claAppGestionGroupeRessource oGroupe_ressource = null;
            // Factory fills the local variable. On failure the close is flagged as an escape
            // before the form closes.
            if (claAppGestionGroupeRessource.Factory(_oPlanning, (string)p_Code, ref oGroupe_ressource, false) == false)
            {
                _Btn_Escape_clic = true;
                this.Close();
                return;
            }
            _oClassGestion = oGroupe_ressource;

            this.f_Addhandlers();
            f_Positionne_Donnees_Formulaire();
            // Runs a second time after loading, re-applying the locks for the current mode.
            Formulaire_Agencer();
            // Resetting to White makes the first press of the second colour button fetch a new
            // colour.
            _Couleur_Initiale = Color.White;
        }

        protected override bool Formulaire_Saisie_Modification()
        {
            // The base check against _SaisieEnregistree comes first.
            if (base.Formulaire_Saisie_Modification())  // Vérification "standard" par rapport à _SaisieEnregistree
                return true;

            // Both branches run the same test. Code and label are compared ignoring case, width
            // and kana type, so "abc" against "ABC" is not a change. The colour must match the
            // stored ARGB value.
            if (_oClassGestion.EstCharger) // Vérification "spécifique" par rapport aux attributs...
            {
                if (_oClassGestion.EstNouveau)
                {
                    if ((string.Compare(txt_Cod.BoxText ?? "", ClasseGestion.Enregistrement.COD_GROUPE_RESSOURCE ?? "", global::System.Globalization.CultureInfo.CurrentCulture, global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreCase)) != 0)
                        return true;
                    if ((string.Compare(txt_Lib.BoxText ?? "", ClasseGestion.Enregistrement.LIB_GROUPE_RESSOURCE ?? "", global::System.Globalization.CultureInfo.CurrentCulture, global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreCase)) != 0)
                        return true;
                    if (txt_Couleur.BoxRoBackColor != Color.FromArgb(ClasseGestion.Enregistrement.COULEUR))
                        return true;
                }
                else
                {
                    if ((string.Compare(txt_Cod.BoxText ?? "", ClasseGestion.Enregistrement.COD_GROUPE_RESSOURCE ?? "", global::System.Globalization.CultureInfo.CurrentCulture, global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreCase)) != 0)
                        return true;
                    if ((string.Compare(txt_Lib.BoxText ?? "", ClasseGestion.Enregistrement.LIB_GROUPE_RESSOURCE ?? "", global::System.Globalization.CultureInfo.CurrentCulture, global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreCase)) != 0)
                        return true;
                    if (txt_Couleur.BoxRoBackColor != Color.FromArgb(ClasseGestion.Enregistrement.COULEUR))
                        return true;
                }
            }

            // Vérification des autres entités... les contrôles sont faits dans les classes.
            if (ClasseGestion.EstModifie)
                return true;

            return false;
        }


        protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {
            // Valider fills iControle with the failing field: 1 focuses the code and 2 the label.
            // Other values move no focus.
            int iControle = 0;
            // The record must hold the form values before Valider checks them.
            f_Positionne_Donnees_Enregistrement();

            // Message events stay off during validation and are switched back on along both return
            // paths. The error text is read from Dernier_Message instead.
            ClasseGestion.Active_Evenement_Message = false;
            if (ClasseGestion.Valider(ref iControle) == false)
            {
                switch (iControle)
                {
                    case 1:
                        txt_Cod.Focus();
                        break;
                    case 2:
                        txt_Lib.Focus();
                        break;
                }
                ClasseGestion.Active_Evenement_Message = true;
                p_strMessage = _oClassGestion.Dernier_Message;
                return false;
            }

            ClasseGestion.Active_Evenement_Message = true;
            return true;
        }
        protected override bool f_Controle_Modification()
        {
            txt_Cod.Validate();
            txt_Lib.Validate();
            // The colour is compared as an ARGB integer and the code ignoring case. The label uses
            // Equals, which is case-sensitive, so "Atelier" against "atelier" counts as a change
            // here but not in Formulaire_Saisie_Modification.
            if (ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
                return true;
            if (string.Compare(ClasseGestion.Enregistrement.COD_GROUPE_RESSOURCE ?? "", txt_Cod.BoxText ?? "", global::System.Globalization.CultureInfo.CurrentCulture, global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreCase) != 0)
                return true;
            if (!ClasseGestion.Enregistrement.LIB_GROUPE_RESSOURCE.Equals(txt_Lib.BoxText))
                return true;
            if (ClasseGestion.EstModifie)
                return true;
            return false;
        }
        protected override void f_Positionne_Donnees_Enregistrement()
        {
            txt_Cod.Validate();
            txt_Lib.Validate();
            // The key is written only when creating or duplicating; the label is always trimmed
            // and written.
            if (_ModeSaisie == eModeSaisie.Ajout | _ModeSaisie == eModeSaisie.Duplication)
            {
                ClasseGestion.Enregistrement.COD_GROUPE_RESSOURCE = txt_Cod.BoxText.Trim();
            }
            // The colour is stored as its ARGB integer, which f_Positionne_Donnees_Formulaire
            // turns back with Color.FromArgb.
            ClasseGestion.Enregistrement.COULEUR = txt_Couleur.BoxRoBackColor.ToArgb();
            ClasseGestion.Enregistrement.LIB_GROUPE_RESSOURCE = txt_Lib.BoxText.Trim();
        }

        protected override void f_Positionne_Donnees_Formulaire()
        {
            txt_Couleur.BoxRoBackColor = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
            txt_Cod.BoxText = ClasseGestion.Enregistrement.COD_GROUPE_RESSOURCE;
            txt_Lib.BoxText = ClasseGestion.Enregistrement.LIB_GROUPE_RESSOURCE;
        }
        private void Action_Ouvrir_ColorPicker()
        {
            // The picker opens on the current colour with this form's palette. Only an OK result
            // changes the box.
            CalreVo.Kernel.frmColorPicker oFrmColorPicker = new CalreVo.Kernel.frmColorPicker();
            oFrmColorPicker.StartPosition = FormStartPosition.CenterScreen;
            oFrmColorPicker.ShowInTaskbar = false;
            oFrmColorPicker.Formulaire_Configurer(_oPalette, txt_Couleur.BoxRoBackColor);
            if (oFrmColorPicker.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                txt_Couleur.BoxRoBackColor = oFrmColorPicker.CouleurChoisie;
            }
        }


        private void txt_Couleur_RightButtonClick(object sender, System.EventArgs e)
        {
            Action_Ouvrir_ColorPicker();
        }

        private void txt_Couleur_RightButton2Click()
        {
            // The first press while the reference is White asks the management object for the next
            // colour and keeps it as the reference. Later presses put the reference back if the
            // box differs from it. For example, after loading, a press sets colour C; if the user
            // then picks red, a press restores C.
            if (_Couleur_Initiale.ToArgb() == Color.White.ToArgb())
            {
                txt_Couleur.BoxRoBackColor = ClasseGestion.Get_Couleur_Suivante();
                _Couleur_Initiale = txt_Couleur.BoxRoBackColor;
                return;
            }


            if (txt_Couleur.BoxRoBackColor != _Couleur_Initiale)
            {
                txt_Couleur.BoxRoBackColor = _Couleur_Initiale;
                return;
            }
        }

        /// <summary>
        /// Adapts the control's event signature to the parameterless handler.
        /// </summary>
        private void txt_Couleur_RightButton2Click(object sender, System.EventArgs e)
        {
            txt_Couleur_RightButton2Click();
        }


    }

    /// <summary>
    /// Carries the number and code of a modified entity together with those of its source entity.
    /// </summary>
    public class EventDetailEntite : System.EventArgs
    {
        // Variables locales.
        // -------------------
        public int NumEntiteModifiee;
        public string CodeEntiteModifiee;
        public int NumEntiteSource;
        public string CodeEntiteSource;

        // MÉTHODES
        // ##############################################################
        // CONSTRUCTEUR
        // $$$$$$$$$$$$$$$$$$$
        public EventDetailEntite(int p_NumEntiteModifiee, string p_CodeEntiteModifiee, int p_NumEntiteSource, string p_CodeEntiteSource) : base()
        {
            this.NumEntiteModifiee = p_NumEntiteModifiee;
            this.CodeEntiteModifiee = p_CodeEntiteModifiee;
            this.NumEntiteSource = p_NumEntiteSource;
            this.CodeEntiteSource = p_CodeEntiteSource;
        }
    }

    /// <summary>
    /// Carries a code, a number and a row's values.
    /// </summary>
    public class EventNouvelleEntite : System.EventArgs
    {
        // Variables locales.
        // -------------------
        public object[] ItemArray;
        public string Code;
        public int NumEntite;

        // MÉTHODES
        // ##############################################################
        // CONSTRUCTEUR
        // $$$$$$$$$$$$$$$$$$$
        public EventNouvelleEntite(string p_Code, int p_NumEntite, object[] p_ItemArray) : base()
        {
            this.Code = p_Code;
            this.NumEntite = p_NumEntite;
            // Clone makes a shallow copy, so later changes to the caller's array don't show here,
            // but the element objects are shared. A null array throws NullReferenceException.
            this.ItemArray = (object[])p_ItemArray.Clone();
        }
    }

}
