/*
 * Part of the Gantt form: it opens a resource-scheduling window and prints or previews the chart.
 * Action_Ordonnancer_Ressource first closes any open scheduling window. It then builds a new one
 * that shares the bag, the planning and the movement control, and restores its size and position
 * from the current user's preferences. If the saved place is off screen it falls back to reset
 * preferences, then hands over the selected tasks, closes the main form's routing and locator
 * windows, and shows it. Action_Imprimer seeds a print dialog with the visible date range and
 * applies the chosen range and a header for printing. Afterwards it restores the time scale and
 * scroll position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.WinLayer.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using CalreVo.Kernel;
using CalreVo.Tools;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : DirectPlanning.WinLayer.frmMDIRoot
{
        public void Action_Ordonnancer_Ressource(string p_strCodeRessource)
    {
        // The old window is closed before the field is overwritten, so _frmRessource only ever
        // refers to one scheduling window.
        Action_Fermer_Ordonnancer_Ressource();
        _frmRessource = new frmOrdonnancerRessource(_oBag, _oPlanning, ref _octrlDeplacement);
        _frmRessource.Main  = _frmMain;
        _frmRessource.Gantt = this;
        _frmRessource.Formulaire_Configurer(_oPlanning.ModeSaisie, p_strCodeRessource);
        // Each preference comes back as an object and is converted with Conversions.ToInteger; the
        // window state is that integer cast to FormWindowState.
        _frmRessource.WindowState = (System.Windows.Forms.FormWindowState) Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.FenSize));
        _frmRessource.Left = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Left));
        _frmRessource.Top = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Top));
        _frmRessource.Width = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Width));
        _frmRessource.Height = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Height));
        // The screen helpers take a ref Form, so the window goes through this Form-typed local and
        // is cast back to frmOrdonnancerRessource after each call.
        Form FormAFormater;
        // The window is fitted only when both its top-left and bottom-right corners lie outside
        // every screen; one visible corner is enough to keep the saved geometry.
        if (!SystemTools.ScreensContains(new Point(_frmRessource.Left, _frmRessource.Top)) && !SystemTools.ScreensContains(new Point(_frmRessource.Right, _frmRessource.Bottom)))
        {
            FormAFormater = _frmRessource;
            SystemTools.FitFormInScreen(ref FormAFormater);
            _frmRessource = (frmOrdonnancerRessource)FormAFormater;
        }

        FormAFormater = _frmRessource;
        bool FormulaireVisible = ScreenExtension.Formulaire_Visible_Ecran(ref FormAFormater);
        _frmRessource = (frmOrdonnancerRessource)FormAFormater;
        // When the window is still not judged visible, the user's saved position is reset and all
        // five values are read again; the reloaded values are not checked against the screens
        // again.
        if (!FormulaireVisible)
        {
            _oPlanning.Utilisateur_Courant.f_Reinitialise_Position_Fenetre_Ordonnancer();
            _frmRessource.WindowState = (System.Windows.Forms.FormWindowState) Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.FenSize));
            _frmRessource.Left = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Left));
            _frmRessource.Top = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Top));
            _frmRessource.Width = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Width));
            _frmRessource.Height = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Height));
        }

        if (_frmRessource.WindowState != FormWindowState.Maximized)
        {
            // A saved Left of -1 means no stored position: Left and Top go to 0 and the window is
            // centred, otherwise Manual keeps the restored Left and Top.
            if (_frmRessource.Left == -1)
            {
                _frmRessource.Left = 0;
                _frmRessource.Top = 0;
                _frmRessource.StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                _frmRessource.StartPosition = FormStartPosition.Manual;
            }
        }
        else
        {
            // A maximized window is also set to Manual.
            _frmRessource.StartPosition = FormStartPosition.Manual;
        }

        var   listeTacheFin1 = GetListeTacheSelectionnee();
        // The flag is true only when at least one task is selected, and the selection is passed
        // only in that case.
        _frmRessource.Selection_Chargement = listeTacheFin1.Count > 0;
        if (listeTacheFin1.Count > 0)
        {
            _frmRessource.Changement_Selection(ref listeTacheFin1);
        }

        // The main form's routing and locator windows are closed before the scheduling window
        // appears; both checks also guard against a null main form.
        if (_frmMain != null && _frmMain.frmGamme_Courante != null)
        {
            _frmMain.Action_Fermer_Gamme_Courante(true);
        }

        if (_frmMain != null && _frmMain.frmLocalisateur != null)
        {
            _frmMain.Action_Fermer_Localiseur(true);
        }

        try
        {
            // Show(this) opens the window modelessly with the Gantt form as owner. On failure a
            // localized warning is shown and the method returns before the movement control gets
            // its calling form.
            _frmRessource.Show(this);
        }
        catch(Exception e)
        {
            _ = MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#3973", "Une erreur est survenue lors de l'affichage de la fenêtre.%/Veuillez renouveler l'opération.%/Si cette erreur persiste, veuillez contacter le support"), _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2193", "Attention"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        _octrlDeplacement.Formulaire_Appelant = _frmMain;
    }

    public void Action_Imprimer(bool p_Apercu)
    {
        // The visible range seeds the dialog and is the scroll target afterwards; the full time
        // scale is kept separately so it can be put back.
        System.DateTime DateTimeDepart = default, DateTimeEnd = default;
        _obj_gantt.GetCurrentViewDates(ref DateTimeDepart, ref DateTimeEnd);
        var DateTimeScaleStartGantt = _obj_gantt.TimeScaleStart;
        var DateTimeScaleEndGantt = _obj_gantt.TimeScaleEnd;
        frmGanttXGantt FormGantt = this;
        var frmDialogImpGantt = new frmDialogImpGantt(_oBag, ref _oPlanning, ref FormGantt, p_Apercu);
        frmDialogImpGantt.dat_DateDebut.BoxDate = DateTimeDepart;
        frmDialogImpGantt.dat_DateFIn.BoxDate = DateTimeEnd;
        frmDialogImpGantt.Formulaire_Configurer();
        System.Drawing.Font BiggerFont = null;
        try
        {
            if (frmDialogImpGantt.ShowDialog(this) == DialogResult.OK)
            {
                // The order is start, end, then start again; the restore below uses the same
                // sequence, so change both together.
                _obj_gantt.TimeScaleStart = frmDialogImpGantt.dat_DateDebut.BoxDate;
                _obj_gantt.TimeScaleEnd = frmDialogImpGantt.dat_DateFIn.BoxDate;
                _obj_gantt.TimeScaleStart = frmDialogImpGantt.dat_DateDebut.BoxDate;
                _obj_gantt.Printer.Orientation = VcOrientation.vcoPortraitFitToPage;
                _obj_gantt.Printer.DocumentName = "DirectPlanning 4";
                // The top border box becomes a label: text 1 holds the registry folder number, " -
                // " and the active display mode's label in a 12-point bold font of the current
                // family, and text 2 is a blank in the same font.
                VcBorderBox BorderBox = _obj_gantt.BorderArea.BorderBox(VcBorderBoxPosition.vcbbTop);
                BorderBox.Type = VcBorderBoxType.vcbbLabel;
                BiggerFont = new System.Drawing.Font(BorderBox.get_TextFont(1).FontFamily, 12, FontStyle.Bold);
                BorderBox.set_TextFont(1, BiggerFont);
                BorderBox.set_Text(1, Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Add_Info_1, eCleSysRegistre_Information_Base.Num_Dossier), " - "), FormStatus.AffichageActif.Enregistrement.LIB_MODE_AFFICHAGE)));
                BorderBox.set_TextFont(2, BiggerFont);
                BorderBox.set_Text(2, " ");
                if (p_Apercu)
                    _obj_gantt.ShowPrintPreviewDialog();
                else
                {
                    _obj_gantt.ShowPrintDialog();
                }

                // Once the print or preview dialog closes, the saved time scale comes back and the
                // view is centred again on the first visible date.
                _obj_gantt.TimeScaleStart = DateTimeScaleStartGantt;
                _obj_gantt.TimeScaleEnd = DateTimeScaleEndGantt;
                _obj_gantt.TimeScaleStart = DateTimeScaleStartGantt;
                _obj_gantt.ScrollToDate(DateTimeDepart, VcHorizontalAlignment.vcHCentered, 0);
            }

            // The header font is disposed only after printing has finished with it; the node
            // filter is cleared whether the dialog was accepted or cancelled.
            BiggerFont?.Dispose();
            _obj_gantt.ActiveNodeFilter = null;
        }
        catch (Exception ex)
        {
            // The message replaces %1 with the exception text; SetProjectError and
            // ClearProjectError bracket it as the Visual Basic runtime expects.
            ProjectData.SetProjectError(ex);
            Exception ex1 = ex;
            MessageBox.Show(_oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#3971", "Erreur lors de l'impression du planning : %1", ex1.Message));
            ProjectData.ClearProjectError();
        }
        finally
        {
            // The dialog is disposed on every path, including cancel and failure.
            frmDialogImpGantt.Dispose();
            frmDialogImpGantt = null;
        }

        // Runs after acceptance, cancel or a caught error alike.
        _frmMain.MDI_Mettre_En_Evidence();
    }

    /// <summary>
    /// Plain wrapper over _ZoomFactor with no range check.
    /// </summary>
    public int ZoomFactor
    {
        get
        {
            return _ZoomFactor;
        }
        set
        {
            _ZoomFactor = value;
        }
    }
}
}
