/*
 * Acknowledges, in one batch, the alerts for tasks dated before a chosen date. The constructor
 * keeps the bag, which supplies localized text, and the planning object. It then translates the
 * controls and sets the date to today. OK asks for confirmation and passes the date to the
 * planning's Acquitter_Toutes_Alertes. Only after that succeeds is Actualise set and the dialog
 * closed with DialogResult.OK, so the caller can use Actualise to decide whether to refresh.
 */
using System;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer;

public partial class frmAcquitterAlertes : Form
{
    private claBag _oBag;
    private AppLayer.ClaAppPlanning _oPlanning;
    /// <summary>
    /// Becomes true only after a successful batch and stays true.
    /// </summary>
    private bool _blnActualise = false;
    public bool Actualise => _blnActualise;

    public frmAcquitterAlertes(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning)
    {
        InitializeComponent();
        _oBag = p_oBag;
        _oPlanning = p_oPlanning;

        Formulaire_Configurer();
        Formulaire_Localiser();

        // Date drops the time part, so the default bound is today at midnight.
        this.dte_DateMin.BoxDate = DateTime.Today.Date;
    }

    private void Formulaire_Configurer()
    {
        this.dte_DateMin.ReadOnly = false;
    }

    private void Formulaire_Localiser()
    {
        this.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3504", "Acquitter les alertes");
        this.dte_DateMin.LabelText = this._oBag.Local.GetText(Asy.Id_Res, "_#3505", "Traiter les tâches situées avant le :");
        this.btn_Annuler.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
        this.btn_Ok.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1026", "OK");
        this.lbl_Titre.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3504", "Acquitter les alertes");
    }

    private void frmAcquitterAlertes_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }

    private void btn_Ok_Click(object sender, EventArgs e)
    {
        Action_Lance_Traitement();
    }

    private void btn_Annuler_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        // Hiding a modal form still ends ShowDialog, which then returns Cancel.
        this.Hide();
    }

    private void Action_Lance_Traitement()
    {
        if (MessageBox.Show(this, this._oBag.Local.GetText(Asy.Id_Res, "_#3732", "Toutes les alertes correspondant au critère vont être acquittées.%/Etes-vous sûr de vouloir continuer ?"), "DirectPlanning : " + this._oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
        {
            Action_Acquitter_Toutes_Alertes();
            // A failed call leaves this false: its error was already shown and the dialog stays
            // open for another attempt.
            if (_blnActualise)
            {
                this.DialogResult = DialogResult.OK;
                this.Hide();
            }
        }
    }

    private void Action_Acquitter_Toutes_Alertes()
    {
        this.Cursor = Cursors.WaitCursor;
        try
        {
            _oPlanning.Acquitter_Toutes_Alertes(this.dte_DateMin.BoxDate);
            MessageBox.Show(this, this._oBag.Local.GetText(Asy.Id_Res, "_#3506", "Traitement terminé."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
            _blnActualise = true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // Reached after success or after a caught error, so the wait cursor is restored either
        // way.
        this.Cursor = Cursors.Default;
    }
}
