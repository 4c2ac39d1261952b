/*
 * Edits the four decimal weights Lmax, Cmax, ∑Ti and ∑Ui of one COEFF_ORDO_V3 record, kept in a
 * list in SysRegistre under the current QUALITE_RECHERCHE. Formulaire_Configurer_Coeff sets the
 * mode and record number, then Formulaire_Saisie_Initialiser fills the boxes with zero or with the
 * stored record. Formulaire_Saisie_Enregistrer parses the boxes, appends or replaces the record in
 * the list, and writes the whole list back. The Validated handler, shared by all four boxes, puts
 * the zero text back into a box left blank, so it is saved as zero.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.DataLayer;
namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    partial class frmDetailOrdoPoidsTabou : frmDetailRoot
    {
        private IContainer components;
        private frmOrdonnancementV3 _frmOrdo;

        /// <summary>
        /// Zero text built with the current culture's currency decimal separator, e.g. "0,00" under
        /// a culture whose separator is a comma; used for new entries and for blanked boxes.
        /// </summary>
        private string _valNulle;
        
        public frmDetailOrdoPoidsTabou() : base()
        {
            InitializeComponent();
            Formulaire_Grouper_Controles();
            Formulaire_Localiser();
            this._valNulle = "0" + System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator + "00";
        }

        /// <summary>
        /// Keeps the calling scheduling form in _frmOrdo; unlike the parameterless constructor, it
        /// does not call Formulaire_Grouper_Controles.
        /// </summary>
        public frmDetailOrdoPoidsTabou(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning, frmOrdonnancementV3 p_frmOrdov3) : base(p_oBag, p_oPlanning)
        {
            _frmOrdo = p_frmOrdov3;
            InitializeComponent();
            Formulaire_Localiser();
            this._valNulle = "0" + System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator + "00";
        }

        private void Formulaire_Grouper_Controles()
        {
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();

            this.txt_Lmax.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1774", "Plus grand retard (Lmax)");
            this.txt_Cmax.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1775", "Date de fin de la dernière tâche (Cmax)");
            this.txt_ETi.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1776", "Somme des retards (∑Ti)");
            this.txt_EUi.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1777", "Nombre d'OF en retards (∑Ui)");
            
        }

        /// <summary>
        /// p_id is the record's 1-based position in the stored list, with 0 for a new entry. It
        /// must be stored in _IdModif before Formulaire_Saisie_Initialiser runs, because loading
        /// reads it. The Suivant button shows only in initialisation mode, and the method always
        /// returns true.
        /// </summary>
        public bool Formulaire_Configurer_Coeff(eModeSaisie p_Mode, int p_id = 0)
        {
            base.Formulaire_Configurer(p_Mode);

            this.btn_Suivant.Visible = _ModeSaisie == eModeSaisie.eModeSaisie_Initialisation;
            _IdModif = p_id;
            Formulaire_Saisie_Initialiser();
            
            return true;
        }

        protected override void Formulaire_Saisie_Initialiser()
        {
            base.Formulaire_Saisie_Initialiser();
            switch (this._ModeSaisie)
            {
                case eModeSaisie.eModeSaisie_Initialisation:
                    
                    this.txt_Cmax.BoxText = this._valNulle;
                    this.txt_Lmax.BoxText = this._valNulle;
                    this.txt_ETi.BoxText = this._valNulle;
                    this.txt_EUi.BoxText = this._valNulle;
                    break;
                case eModeSaisie.Duplication:
                case eModeSaisie.Modification:

                    // Duplication loads the same record as Modification to prefill the boxes;
                    // saving then adds a new record instead of replacing this one.
                    COEFF_ORDO_V3 coeffOrdoV3 = this._oPlanning.SysRegistre.Get_Coefficient_Ordo_V3(this._oPlanning.SysRegistre.QUALITE_RECHERCHE, _IdModif);
                    
                    this.txt_Cmax.Text = coeffOrdoV3.COEFF_CMAX.ToString();
                    this.txt_Lmax.Text = coeffOrdoV3.COEFF_LMAX.ToString();
                    this.txt_ETi.Text = coeffOrdoV3.COEFF_ETI.ToString();
                    this.txt_EUi.Text = coeffOrdoV3.COEFF_EUI.ToString();

                    break;
            }
        }

        protected override void Formulaire_Saisie_Dupliquer(object p_Code)
        {
            base.Formulaire_Saisie_Dupliquer(p_Code);
        }

        protected override void Formulaire_Saisie_Charger(object p_Code)
        {
            base.Formulaire_Saisie_Charger(p_Code);
        }

        protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            base.Formulaire_Saisie_Enregistrer(p_Confirmer);

            // Saves when OK was clicked or the dialog was not left with Escape; otherwise nothing
            // is written and false is returned.
            if (_Btn_OK_clic || !_Btn_Escape_clic)
            {
                COEFF_ORDO_V3 oCoeff = null;

                // New and duplicated entries start from an empty record. Modification fetches the
                // stored record again and overwrites only its four weights.
                switch (this._ModeSaisie)
                {
                    case eModeSaisie.eModeSaisie_Initialisation:
                    case eModeSaisie.Duplication:
                        oCoeff = new COEFF_ORDO_V3();
                        break;
                    case eModeSaisie.Modification:
                        oCoeff = this._oPlanning.SysRegistre.Get_Coefficient_Ordo_V3(this._oPlanning.SysRegistre.QUALITE_RECHERCHE, _IdModif);
                        break;
                }
                
                // decimal.Parse uses the current culture, so the text must match its separator;
                // non-numeric text throws and stops the save before the list is written.
                oCoeff.COEFF_LMAX = decimal.Parse(this.txt_Lmax.Text);
                oCoeff.COEFF_CMAX = decimal.Parse(this.txt_Cmax.Text);
                oCoeff.COEFF_ETI = decimal.Parse(this.txt_ETi.Text);
                oCoeff.COEFF_EUI = decimal.Parse(this.txt_EUi.Text);
                                                      
                switch (this._ModeSaisie)
                {
                    case eModeSaisie.eModeSaisie_Initialisation:
                    case eModeSaisie.Duplication:

                        COL_COEFF_ORDO_V3 oLstCoeff = this._oPlanning.SysRegistre.Get_Tous_Coefficient_Ordo_V3(this._oPlanning.SysRegistre.QUALITE_RECHERCHE);
                        oLstCoeff.Add(oCoeff);
                        this._oPlanning.SysRegistre.Set_Tous_Coefficient_Ordo_V3(this._oPlanning.SysRegistre.QUALITE_RECHERCHE, oLstCoeff);
                        break;
                    case eModeSaisie.Modification:

                        COL_COEFF_ORDO_V3 oLstCoeff2 = this._oPlanning.SysRegistre.Get_Tous_Coefficient_Ordo_V3(this._oPlanning.SysRegistre.QUALITE_RECHERCHE);
                        // _IdModif is 1-based, so record 3 replaces the list item at index 2.
                        oLstCoeff2[this._IdModif - 1] = oCoeff;
                        this._oPlanning.SysRegistre.Set_Tous_Coefficient_Ordo_V3(this._oPlanning.SysRegistre.QUALITE_RECHERCHE, oLstCoeff2);

                        break;
                }

                // Tells the base form the entry was saved.
                this._SaisieEnregistree = true;
                return true;

            }
            else
            {
                return false;
            }
        }

        protected override void Formulaire_Saisie_Abandonner()
        {
            base.Formulaire_Saisie_Abandonner();
        }
        #region Evènements

        private void txt_Cmax_Validated(object sender, EventArgs e)
        {
            // Trim(' ') removes spaces only, so a box holding nothing but spaces is also reset to
            // the zero text.
            if (string.IsNullOrEmpty(((VSTextBox)sender).BoxText.Trim(' ')))
            {
                ((VSTextBox)sender).BoxText = _valNulle;
            }
        }

        #endregion
    }


}
