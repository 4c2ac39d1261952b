/*
 * Shows a single duration box in hours and minutes, captioned with Libelle. Formulaire_Configurer
 * lays out the box, then zeroes it in Ajout mode or loads Duree otherwise; Consultation mode makes
 * it read-only. Saving copies the box back into Duree and refreshes the parent list.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DirectPlanning.WinLayer.My;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer;

public partial class frmDetailDuree
{
    /// <summary>
    /// Value given by the caller and read back after saving; only Formulaire_Saisie_Enregistrer
    /// changes it.
    /// </summary>
    private int _Duree;
    private string _Libelle;
    private bool _FormulaireModifie;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("dur_Duree")]
    private VSDurationBox _dur_Duree;

    public int Duree {
        get {
            return _Duree;
        }
        set {
            _Duree = value;
        }
    }

    public string Libelle {
        get {
            return _Libelle;
        }
        set {
            _Libelle = value;
        }
    }

    public frmDetailDuree()
    {
        _Duree = 0;
        _Libelle = "";
        InitializeComponent();
    }

    public frmDetailDuree(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning, frmListeRoot p_frmListeParent) : base(p_oBag, p_oPlanning, p_frmListeParent)
    {
        _Duree = 0;
        _Libelle = "";
        InitializeComponent();
        // Clears the designer's placeholder title.
        Text = "";
    }

    protected override void Formulaire_Localiser()
    {
        base.Formulaire_Localiser();
    }

    public override bool Formulaire_Configurer(DirectPlanning.eModeSaisie p_Mode)
    {
        base.Formulaire_Configurer(p_Mode);
        Formulaire_Agencer();
        Formulaire_Localiser();
        // Ajout mode starts from zero and ignores any Duree already set.
        if ((p_Mode == DirectPlanning.eModeSaisie.Ajout))
            Formulaire_Saisie_Initialiser();
        else {
            Formulaire_Saisie_Charger_Duree();
        }
        _FormulaireCharge = true;
        return true;
    }

    protected override void Formulaire_Agencer()
    {
        // The caption is copied only here, so Libelle must be set before Formulaire_Configurer.
        dur_Duree.LabelText = _Libelle;
        if ((_ModeSaisie == DirectPlanning.eModeSaisie.Consultation))
            dur_Duree.ReadOnly = true;
    }

    protected override void Formulaire_Saisie_Initialiser()
    {
        dur_Duree.BoxDuration = 0;
        dur_Duree.Focus();
    }

    private void Formulaire_Saisie_Charger_Duree()
    {
        dur_Duree.BoxDuration = _Duree;
        dur_Duree.Focus();
    }

    protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
    {
        bool flgModifier = false;
        if (p_Confirmer) {
            if ((_ModeSaisie == DirectPlanning.eModeSaisie.Ajout))
                flgModifier = true;
            else {
                // Outside Ajout mode the prompt shows only on a change, e.g. Duree 90 with the box
                // still at 90 saves without asking.
                flgModifier = (dur_Duree.BoxDuration != _Duree);
            }
            if (flgModifier) {
                string strMessage = _oLocal.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1560", "Voulez-vous enregistrer les modifications apportées ?", new string[0]);
                // Answering No returns true without updating Duree, setting _SaisieEnregistree or
                // refreshing the parent.
                if ((MessageBox.Show(strMessage, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
                    return true;
            }
        }
        // Reached directly when p_Confirmer is false, so the value is saved without any prompt.
        _Duree = dur_Duree.BoxDuration;
        _SaisieEnregistree = true;
        _frmListeParent.Formulaire_Raffraichir_Liste(null);
        return true;
    }
}
