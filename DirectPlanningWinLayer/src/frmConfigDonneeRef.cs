using System;
using System.Globalization;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer;

public partial class frmConfigDonneeRef
{
    private ToolTip _ToolTip = new ToolTip();

    private bool _FormulaireModifie;

    private claAppGestionConfigDonneeReference _oclassGestion;

    private string _strNomChampCode;

    /// <summary>
    /// Set only when an existing entry's number or label differs from the stored record, and never
    /// reset here.
    /// </summary>
    private bool _blnActualiseAffichage;

    public claAppGestionConfigDonneeReference ClasseGestion
    {
        get { return _oclassGestion; }
    }

    public bool ActualiseAffichage
    {
        get { return _blnActualiseAffichage; }
    }

    public frmConfigDonneeRef() : base()
    {
        // Cet appel est requis par le concepteur Windows Form.
        InitializeComponent();
    }

    public frmConfigDonneeRef(claBag p_oBag, ClaAppPlanning p_oPlanning, frmListeRoot p_frmListeParent) : base(p_oBag, p_oPlanning, p_frmListeParent)
    {
        // Cet appel est requis par le concepteur Windows Form.
        InitializeComponent();
        // This column name is used after a save to make the parent list select the saved row.
        _strNomChampCode = _oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.NUM_DONNEE_REFColumn.ColumnName;
        _oclassGestion = new claAppGestionConfigDonneeReference(_oBag, _oPlanning);
    }

    protected override void Formulaire_Localiser()
    {
        base.Formulaire_Localiser();
        txt_Num.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3621", "Numéro de donnée");
        txt_Lib.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3622", "Libellé de la donnée");
        // Overrides the designer limits: numbers go from 1 to 899 instead of up to 9999, and
        // labels take 100 characters instead of 200.
        txt_Num.MaxValue = 899;
        txt_Lib.MaxLength = 100;
    }

    public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_Num_Donnee_Ref)
    {
        Formulaire_Configurer_Identifiant(p_Mode, p_Num_Donnee_Ref);

        Formulaire_Localiser();
        if (p_Mode == eModeSaisie.Ajout)
            Formulaire_Saisie_Initialiser();
        else
            Formulaire_Saisie_Charger(p_Num_Donnee_Ref);

        // Runs after loading, so its read-only rules replace the number lock applied while
        // loading.
        Formulaire_Agencer();
        _FormulaireCharge = true;

        if (txt_Num.CanFocus)
            ActiveControl = txt_Num;
        return true;
    }

    protected override void Formulaire_Agencer()
    {
        // Gére le mode Saisie
        if (_ModeSaisie == eModeSaisie.Ajout | _ModeSaisie == eModeSaisie.Duplication)
            txt_Num.ReadOnly = false;
        else if (_ModeSaisie == eModeSaisie.Modification)
            txt_Num.ReadOnly = !_oclassGestion.EstNumeroModifiable();
        else
            txt_Num.ReadOnly = true;

        // Le libellé est verrouillé en consultation
        if (_ModeSaisie == eModeSaisie.Consultation)
            txt_Lib.ReadOnly = true;
    }

    protected override void Formulaire_Saisie_Initialiser()
    {
        // Pending changes and the loaded record are dropped before a new record is added.
        _oclassGestion.Annuler();
        _oclassGestion.Decharger();
        if (!ClasseGestion.Ajouter())
        {
            Close();
            return;
        }
        txt_Num.BoxText = ClasseGestion.Enregistrement.NUM_DONNEE_REF.ToString();
        txt_Lib.BoxText = "";

        Text = _oBag.Local.GetText(Asy.Id_Res, "_#0105", "Création : %1", _oBag.Local.GetText(Asy.Id_Res, "_#3623", "Donnée de référence"));
        Formulaire_Agencer();
        txt_Lib.Focus();
    }

    protected override void Formulaire_Saisie_Charger(object p_Num_Donnee_Ref)
    {
        _oclassGestion.Annuler();
        _oclassGestion.Decharger();
        // Place la classe de gestion du référentiel en mode Chargement
        if (!ClasseGestion.Charger(p_Num_Donnee_Ref))
            return;
        // If loading fails or yields no record, the fields and title are left unchanged.
        if (ClasseGestion.Enregistrement is null)
            return;
        Formulaire_Agencer();

        Text = _oBag.Local.GetText(Asy.Id_Res, "_#3623", "Donnée de référence");
        txt_Num.BoxText = ClasseGestion.Enregistrement.NUM_DONNEE_REF.ToString();
        txt_Lib.BoxText = ClasseGestion.Enregistrement.LABEL_DONNEE_REF;

        txt_Num.ReadOnly = true;
        txt_Lib.Focus();
    }

    /// <summary>
    /// Returns true when the form may go on: saved, nothing to save, or the user chose No. Returns
    /// false to keep it open: Cancel, invalid input or a save error.
    /// </summary>
    protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
    {
        bool Ajout = false;

        if (_ModeSaisie == eModeSaisie.Ajout)
        {
            txt_Lib.Validate();
            if (p_Confirmer && !DonneeRef_Row_Modifie())
                return true;
        }
        // Demande une confirmation de mise à jour
        if (p_Confirmer)
        {
            // In creation, any typed value triggers the prompt. In modification, only a real
            // difference does.
            if (_ModeSaisie == eModeSaisie.Ajout)
                Ajout = true;
            else
                Ajout = DonneeRef_Row_Modifie();

            if (Ajout)
            {
                string strMsg = _oLocal.GetText(Asy.Id_Res, "_#1560", "Voulez-vous enregistrer les modifications apportées ?");
                var eChoix = MessageBox.Show(this, strMsg, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (eChoix == DialogResult.No)
                    return true;
                else if (eChoix == DialogResult.Cancel)
                    return false;
            }
        }

        // Without confirmation, the input is validated and saved directly.
        if (!Formulaire_Saisie_Valider())
            return false;

        // Met à jour la ligne créée dans btn_ajouter avec les autres champs de la Table.
        DonneeRef_Modifier_Row();

        // Accepter les modifications.
        if (!_oclassGestion.Enregistrer())
        {
            // On failure the pending changes are rolled back in the management class, while the
            // fields keep what the user typed so it can be corrected.
            string strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#0533", "Erreur lors de l'enregistrement des données  : %1", Environment.NewLine + _oclassGestion.Dernier_Message);
            string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0534", "Enregistrement des informations");
            MessageBox.Show(this, strMessage, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Annule les modifications s'il y a eu erreur lors de l'enregistrement
            _oclassGestion.Annuler();
            return false;
        }

        // Enregistrer le succès de l'enregistrement
        _SaisieEnregistree = true;
        // Rafraichir la liste en lui demandant de positionner la ligne sélectionnée
        if (_frmListeParent is not null)
            _frmListeParent.Formulaire_Raffraichir_Liste(_oclassGestion.Enregistrement[_strNomChampCode]);

        return true;
    }

    // Valider la saisie du formulaire.
    protected bool Formulaire_Saisie_Valider()
    {
        // The management class reports the faulty field: 1 for the number, 2 for the label. Any
        // other code leaves focus where it is.
        int lngValidation = -1;
        // Mettre à jour la ligne créée dans btn_ajouter avec les autres champs de la Table.
        DonneeRef_Modifier_Row();

        // Message events are off during validation so the error is shown once, by this dialog.
        // They are switched back on along both return paths.
        ClasseGestion.Active_Evenement_Message = false;
        if (!ClasseGestion.Valider(ref lngValidation))
        {
            switch (lngValidation)
            {
                case 1:
                    {
                        txt_Num.Focus();
                        break;
                    }

                case 2:
                    {
                        txt_Lib.Focus();
                        break;
                    }
            }

            ClasseGestion.Active_Evenement_Message = true;
            MessageBox.Show(this, _oclassGestion.Dernier_Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        ClasseGestion.Active_Evenement_Message = true;
        return true;
    }

    private void frmConfigDonneeRef_Disposed(object sender, EventArgs e)
    {
        // Annuler tout ce qui a été opéré dans la classe de gestion
        _oBag = null;
        _oPlanning = null;
        _frmListeParent = null;
        _oLocal = null;
        // Unsaved changes are discarded when the form is disposed.
        if (_oclassGestion is not null)
        {
            _oclassGestion.Annuler();
            _oclassGestion.Decharger();
        }

        if (_oclassGestion is IDisposable)
            ((IDisposable)_oclassGestion).Dispose();
    }


    private void DonneeRef_Modifier_Row()
    {
        txt_Num.Validate();
        txt_Lib.Validate();
        // The box limits the number to 1..899, which fits in a short.
        ClasseGestion.Enregistrement.NUM_DONNEE_REF = (short)txt_Num.GetIntegerValue();
        ClasseGestion.Enregistrement.LABEL_DONNEE_REF = txt_Lib.BoxText;
    }

    /// <summary>
    /// In creation, any non-blank field counts as input. Otherwise the fields are compared with the
    /// stored record.
    /// </summary>
    private bool DonneeRef_Row_Modifie()
    {
        // S'assurer que les champs ont bien fait le traitement OnValidated complet, car certains champs peuvent ignorer le OnValidated après le premier passage !
        txt_Num.Validate();
        txt_Lib.Validate();

        // Vérifier s'il y a eu des valeurs saisies dans les champs
        if (_ModeSaisie == eModeSaisie.Ajout)
        {
            // Dés qu'un champs contient une valeur != nothing, on considère qu'il y a eu une saisie 
            if (txt_Num.BoxText.Trim().Length > 0)
                return true;
            if (txt_Lib.BoxText.Trim().Length > 0)
                return true;
        }
        else
        {
            // On compare les valeurs existantes dans les champs avec ce qu'il y avait dans l'objet métier afin de savoir s'il y a eu modification
            if (ClasseGestion.Enregistrement.NUM_DONNEE_REF != txt_Num.GetIntegerValue())
            {
                _blnActualiseAffichage = true;
                return true;
            }
            // Comparison prenant en compte la langue de l'utilisateur
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(ClasseGestion.Enregistrement.LABEL_DONNEE_REF ?? "", txt_Lib.BoxText ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
            {
                // Reached only when the labels differ beyond case, kana type and width under the
                // current culture. Changing only letter case, e.g. "Abc" to "ABC", is not seen as
                // a change, and a null label counts as empty.
                _blnActualiseAffichage = true;
                return true;
            }
        }
        return false;
    }
}
