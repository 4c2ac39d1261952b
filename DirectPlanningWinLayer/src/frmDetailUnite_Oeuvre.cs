/*
 * Edits one record that has a code, a label and a color. The constructor sets up the palette, the
 * code column name, the window title and the management object, which the base class keeps in
 * _oClassGestion. Formulaire_Configurer lays out the fields, localizes them, and then initializes,
 * duplicates or loads the record depending on the mode. Field values reach the controls through
 * f_Positionne_Donnees_Formulaire and go back to the record through
 * f_Positionne_Donnees_Enregistrement. The color is held as the back color of a read-only box and
 * stored as an ARGB int. _Couleur_Initiale is shared by the setup methods and the second color
 * button.
 */
using DirectPlanning;
using DirectPlanning.AppLayer;
using System;
using System.ComponentModel;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated]
    public partial class frmDetailUnite_Oeuvre : frmAdvDetailRoot
    {
        /// <summary>
        /// Casts the base's _oClassGestion, so it throws InvalidCastException if that field holds
        /// any other type.
        /// </summary>
        protected claAppGestionUniteOeuvre ClasseGestion
        {
            get
            {
                return (claAppGestionUniteOeuvre)_oClassGestion;
            }
        }
        private claPaletteDP _oPalette = new claPaletteDP();
        /// <summary>
        /// White here means no reference color yet: the second color button then asks for the next
        /// color instead of restoring one.
        /// </summary>
        private System.Drawing.Color _Couleur_Initiale = Color.White;
        private ToolTip _ToolTip = new ToolTip();

        public frmDetailUnite_Oeuvre()
        {
            InitializeComponent();
        }

        public frmDetailUnite_Oeuvre(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent,
            CalreVo.Kernel.claPalette p_oPalette)
            : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            // A null palette falls back to a new default one. Any palette that is not a
            // claPaletteDP makes the cast throw.
            if (p_oPalette == null)
            {
                _oPalette = new claPaletteDP();
            }
            else
            {
                _oPalette = (claPaletteDP)p_oPalette;
            }
            InitializeComponent();
            // Runs after the base constructor, which supplies the _oPlanning and _oBag used here
            // and below.
            _strNomChampCode = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.COD_UNITE_OEUVREColumn.ColumnName;
            _strTitreFenetre = _oBag.Local.GetText(Asy.Id_Res, "_#1382", "Unité d'œuvre");
            _oClassGestion = new claAppGestionUniteOeuvre(_oBag, _oPlanning);
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            txt_Couleur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0677", "Couleur");
            txt_Cod.MaxLength = 50;
            txt_Lib.MaxLength = 200;
            Text = _oBag.Local.GetText(Asy.Id_Res, "_#1814", "Détail : Unité d'œuvre");
            txt_Cod.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1815", "Code de l'unité d'œuvre");
            txt_Lib.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1816", "Libellé de l'unité d'œuvre");
            // The same text is set on both the ToolTip component and the control's own
            // ToolTipTexte.
            _ToolTip.SetToolTip(txt_Couleur, _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible"));
            txt_Couleur.ToolTipTexte = _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible");
        }

        public override bool Formulaire_Configurer(eModeSaisie p_Mode, object p_Code = null)
        {
            // The base receives only the mode. The code is handled by the load or duplicate call
            // below.
            base.Formulaire_Configurer(p_Mode, null);
            Formulaire_Agencer();
            Formulaire_Localiser();
            if (p_Mode == eModeSaisie.Ajout)
            {
                Formulaire_Saisie_Initialiser();
            }
            else if (p_Mode == eModeSaisie.Duplication)
            {
                // The cast throws if p_Code is not a string. A null p_Code passes through.
                Formulaire_Saisie_Dupliquer((string)p_Code);
            }
            else
            {
                Formulaire_Saisie_Charger(p_Code);
            }
            _FormulaireCharge = true;
            txt_Cod.Focus();
            return true;
        }

        protected override void Formulaire_Agencer()
        {
            // The code can be edited only when creating a record; Modification or Consultation
            // makes it read-only.
            txt_Cod.ReadOnly = !(this._ModeSaisie == eModeSaisie.Ajout || this._ModeSaisie == eModeSaisie.Duplication);
            if (this._ModeSaisie == eModeSaisie.Consultation)
            {
                txt_Lib.ReadOnly = true;
                txt_Couleur.RbtnEnabled = false;
                txt_Couleur.Rbtn2Enabled = false;
            }
        }

        protected override void Formulaire_Saisie_Initialiser()
        {
            base.Formulaire_Saisie_Initialiser();
            // Keeps the new record's color, so the second button restores it unless it is white.
            _Couleur_Initiale = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
        }

        public override void Formulaire_Saisie_Charger(object p_Code)
        {
            base.Formulaire_Saisie_Charger(p_Code);
            // White after a load, so the first click on the second button fetches a next color.
            _Couleur_Initiale = Color.White;
        }

        protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {
            int Compteur_Erreur;
            Compteur_Erreur = 0;
            // Validate commits pending edits before the values are copied into the record.
            txt_Cod.Validate();
            txt_Lib.Validate();
            f_Positionne_Donnees_Enregistrement();
            // Messages are switched off during Valider and switched back on in both branches. The
            // error text is read from Dernier_Message instead.
            ClasseGestion.Active_Evenement_Message = false;
            if (!ClasseGestion.Valider(ref Compteur_Erreur))
            {
                // An error count of 1 focuses the code and 2 focuses the label. Any other count
                // leaves focus unchanged.
                switch (Compteur_Erreur)
                {
                    case 1:
                        txt_Cod.Focus();
                        break;
                    case 2:
                        txt_Lib.Focus();
                        break;
                }
                _oClassGestion.Active_Evenement_Message = true;
                p_strMessage = _oClassGestion.Dernier_Message;
                return false;
            }
            _oClassGestion.Active_Evenement_Message = true;
            return true;
        }

        protected override bool f_Controle_Modification()
        {
            txt_Cod.Validate();
            txt_Lib.Validate();
            // Colors are compared as ARGB ints. The strings are compared ignoring case, kana type
            // and width, with null treated as "", so "abc" against "ABC" does not count as a
            // change.
            if (ClasseGestion.Enregistrement.COULEUR        != txt_Couleur.BoxRoBackColor.ToArgb()) return true;
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(ClasseGestion.Enregistrement.COD_UNITE_OEUVRE          ?? "", txt_Cod.BoxText          ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0) return true;
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(ClasseGestion.Enregistrement.LIB_UNITE_OEUVRE          ?? "", txt_Lib.BoxText          ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0) return true;
            // Falls back to the management object's own modified flag when no field differs.
            if (_oClassGestion.EstModifie) return true;
            return false;
        }

        protected override void f_Positionne_Donnees_Enregistrement()
        {
            txt_Cod.Validate();
            txt_Lib.Validate();
            // The code is written only in Ajout or Duplication, matching the modes where its box
            // is editable.
            if ((_ModeSaisie == eModeSaisie.Ajout | _ModeSaisie == eModeSaisie.Duplication)) ClasseGestion.Enregistrement.COD_UNITE_OEUVRE = txt_Cod.BoxText;
            ClasseGestion.Enregistrement.COULEUR = txt_Couleur.BoxRoBackColor.ToArgb();
            ClasseGestion.Enregistrement.LIB_UNITE_OEUVRE = txt_Lib.BoxText;
        }

        protected override void f_Positionne_Donnees_Formulaire()
        {
            // The reverse of f_Positionne_Donnees_Enregistrement: the ARGB int becomes the box's
            // back color.
            txt_Couleur.BoxRoBackColor = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
            txt_Cod.BoxText = ClasseGestion.Enregistrement.COD_UNITE_OEUVRE;
            txt_Lib.BoxText = ClasseGestion.Enregistrement.LIB_UNITE_OEUVRE;
        }

        private void Action_Ouvrir_ColorPicker()
        {
            CalreVo.Kernel.frmColorPicker frmColobrPicker;

            frmColobrPicker = new CalreVo.Kernel.frmColorPicker();
            frmColobrPicker.ShowInTaskbar = false;
            frmColobrPicker.StartPosition = FormStartPosition.CenterScreen;
            // Opens the picker on the current color. Only an OK result replaces it, and Cancel
            // leaves it unchanged.
            frmColobrPicker.Formulaire_Configurer(_oPalette, txt_Couleur.BoxRoBackColor);
            if (frmColobrPicker.ShowDialog(this) == DialogResult.OK)
            {
                txt_Couleur.BoxRoBackColor = frmColobrPicker.CouleurChoisie;
            }
        }

        private void txt_Couleur_RightButtonClick(object sender, System.EventArgs e)
        {
            Action_Ouvrir_ColorPicker();
        }

        /// <summary>
        /// If the reference color is white, compared by ARGB, it asks for the next color and makes
        /// that the reference. Otherwise it restores the reference. For example, after a load the
        /// first click stores next color X, the user picks Y, and the next click puts X back.
        /// </summary>
        private void txt_Couleur_RightButton2Click()
        {
            if (_Couleur_Initiale.ToArgb() == Color.White.ToArgb())
            {
                txt_Couleur.BoxRoBackColor = ClasseGestion.Get_Couleur_Suivante();
                _Couleur_Initiale = txt_Couleur.BoxRoBackColor;
            }
            else
            {
                if (txt_Couleur.BoxRoBackColor != _Couleur_Initiale)
                {
                    txt_Couleur.BoxRoBackColor = _Couleur_Initiale;
                }
            }
        }

        /// <summary>
        /// Adapts the event signature to the parameterless overload above.
        /// </summary>
        private void txt_Couleur_RightButton2Click(object sender, EventArgs e)
        {
            txt_Couleur_RightButton2Click();
        }
    }
}
