/*
 * Dialog for entering one public holiday. The caller builds it with the bag and planning, which
 * localises the labels at once. It then fills Liste_Groupe, calls Formulaire_Configurer with the
 * mode and year, and sets or reads values through Date, Libelle, Checked and Groupe. OK, Cancel
 * and Escape set DialogResult and hide the form rather than close it, so the caller can still read
 * the controls afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer;

public partial class frm_DetailJourFerie : Form
{
    /// <summary>
    /// Stays -1 until Formulaire_Configurer stores the year that bounds the date picker.
    /// </summary>
    private int _intAnneeCourante = -1;

    public frm_DetailJourFerie(claBag p_oBag, ClaAppPlanning p_oPlanning)
    {
        // The fields must be set before Formulaire_Localiser, which reads _oBag.Local.
        _oBag = p_oBag;
        _oPlanning = p_oPlanning;
        InitializeComponent();
        Formulaire_Localiser();
    }

    public DateTime Date
    {
        get { return dte_JourFerie.BoxDate; }
        set { dte_JourFerie.BoxDate = value; }
    }

    public string Libelle
    {
        get { return txt_Libelle.BoxText; }
        set { txt_Libelle.BoxText = value; }
    }

    public bool Checked
    {
        get { return chk_Defaut.Checked; }
        set { chk_Defaut.Checked = value; }
    }

    public int Groupe
    {
        // Needs a selected item, and parses the text of its Valeur.
        get { return int.Parse(((cboItem)cbo_Groupe.SelectedItem).Valeur.ToString()); }
        set
        {
            // Checks every item, so a duplicate value leaves the last match selected, and no match
            // leaves the selection unchanged; Valeur must hold a boxed int for the cast.
            for (int i = 0, loopTo = cbo_Groupe.Items.Count - 1; i <= loopTo; i++)
            {
                if ((int)((cboItem)cbo_Groupe.Items[i]).Valeur == value)
                    cbo_Groupe.SelectedIndex = i;
            }
        }
    }

    public SortedList<int, string> Liste_Groupe
    {
        set
        {
            // Items follow the SortedList's ascending keys, with the string as text and the key as
            // value. For example, {3:"B", 1:"A"} gives A then B, with A selected. Set this before
            // Groupe.
            cbo_Groupe.Items.Clear();
            foreach (var key in value.Keys)
                cbo_Groupe.Items.Add(new cboItem(value[key], key));
            if (cbo_Groupe.Items.Count > 0)
                cbo_Groupe.SelectedIndex = 0;
        }
    }

    public void Formulaire_Configurer(eModeSaisie p_ModeSaisie, int p_intAnnee)
    {
        _ModeSaise = p_ModeSaisie;
        // Other modes keep the generic title set by Formulaire_Localiser.
        switch (_ModeSaise)
        {
            case eModeSaisie.Ajout:
                {
                    Text = _oBag.Local.GetText(Asy.Id_Res, "_#3006", "Création d'un jour férié");
                    break;
                }

            case eModeSaisie.Modification:
                {
                    Text = _oBag.Local.GetText(Asy.Id_Res, "_#3005", "Modification d'un jour férié");
                    break;
                }
        }

        // For 2024, only dates from 1 Jan 2024 to 31 Dec 2024 can be entered.
        dte_JourFerie.MinDate = new DateTime(p_intAnnee, 1, 1);
        dte_JourFerie.MaxDate = new DateTime(p_intAnnee, 12, 31);
        _intAnneeCourante = p_intAnnee;
    }

    private void Formulaire_Localiser()
    {
        txt_Libelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3007", "Libellé du jour férié");
        chk_Defaut.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3008", "Sélectionné par défaut");
        dte_JourFerie.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3009", "Date du jour férié");
        cbo_Groupe.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3010", "Groupe de rattachement");
        btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2000", "Valider");
        btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
        Text = _oBag.Local.GetText(Asy.Id_Res, "_#3247", "Détail d'un jour férié");
        Icon = System.Drawing.Icon.FromHandle(My.Resources.Images.calendrier_liste16.GetHicon());
    }

    private void btn_OK_Click(object sender, EventArgs e)
    {
        // A blank or whitespace-only label keeps the dialog open.
        if (txt_Libelle.BoxText.Trim().Length == 0)
        {
            MessageBox.Show(this,
                _oBag.Local.GetText(Asy.Id_Res, "_#3243", "Le libelle est obligatoire"),
                "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        DialogResult = DialogResult.OK;
        Hide();
    }


    private void btn_Annuler_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Hide();
    }

    private void frm_DetailJourFerie_KeyDown(object sender, KeyEventArgs e)
    {
        // This fires from any control because KeyPreview is set in the designer.
        if (e.KeyCode == Keys.Escape)
        {
            DialogResult = DialogResult.Cancel;
            Hide();
        }
    }
}
