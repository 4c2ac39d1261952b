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
    /// <summary>
    /// Returns 0 when no node is selected, with p_DateDepart set to the current view start. Returns
    /// 1 for one selected node and 2 for several, with the earliest DateIdentification and the node
    /// that holds it. p_Node stays null for 0.
    /// </summary>
    protected int f_Donne_Position_Affichage(ref System.DateTime p_DateDepart, ref VcNode p_Node)
    {
        int f_Donne_Position_Affichage = default;
        System.DateTime DateDepart = default;
        System.DateTime DateFin = default;
        f_Donne_Position_Affichage = 0;
        VcNode NodeFound = null;
        string Format = string.Empty;
        string Format1 = string.Empty;
        _NodeColMarked = _obj_gantt.NodeCollection;
        _NodeColMarked.SelectNodes(VcSelectionType.vcSelected);
        if (_NodeColMarked is object)
        {
            switch (_NodeColMarked.Count)
            {
                case 0:
                    {
                        f_Donne_Position_Affichage = 0;
                        // If reading the view dates fails, the error is discarded and DateDepart
                        // keeps its default value.
                        try
                        {
                            obj_gantt.GetCurrentViewDates(ref DateDepart, ref DateFin);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Exception Exception = ex;
                            ProjectData.ClearProjectError();
                        }

                        break;
                    }
                case 1:
                    {
                        f_Donne_Position_Affichage = 1;
                        var VcNode = _NodeColMarked.FirstNode();
                        DateDepart = Conversions.ToDate(VcNode.get_DataField((short)eColumnField.DateIdentification));
                        NodeFound = VcNode;
                        break;
                    }
                default:
                    {
                        f_Donne_Position_Affichage = 2;
                        // Starting at MaxValue lets the first node always win. On equal dates the
                        // node met first is kept.
                        DateDepart = DateTime.MaxValue;
                        foreach (VcNode VcNode1 in _NodeColMarked)
                        {
                            if (Operators.ConditionalCompareObjectGreater(DateDepart, VcNode1.get_DataField((short)eColumnField.DateIdentification), true))
                            {
                                DateDepart = Conversions.ToDate(VcNode1.get_DataField((short)eColumnField.DateIdentification));
                                NodeFound = VcNode1;
                            }
                        }

                        break;
                    }
            }
        }
        else
        {
            f_Donne_Position_Affichage = 0;
            _obj_gantt.GetCurrentViewDates(ref DateDepart, ref DateFin);
        }

        p_DateDepart = DateDepart;
        p_Node = NodeFound;
        return f_Donne_Position_Affichage;
    }

    /// <summary>
    /// Type 0 moves to p_DateDepart with no margin. Types 1 and 2 scroll only when the date lies
    /// outside the visible range. Type 3 scrolls a valid node to the top. Any other value does
    /// nothing.
    /// </summary>
    protected void f_Positionne_Affichage(int p_typePosition, System.DateTime p_DateDepart, ref VcNode p_Node)
    {
        System.DateTime DateDepart = default, DateFin = default;
        _obj_gantt.GetCurrentViewDates(ref DateDepart, ref DateFin);
        int DeltaW = default;
        // DeltaW stays 0 when no scale calendar is set.
        if (_CalendrierEchelle is object)
            DeltaW = _CalendrierEchelle.CalcDuration(DateDepart, DateFin);
        switch (p_typePosition)
        {
            case 0:
                {
                    Aller_Positionne_Ecran(DateDepart, p_DateDepart, DeltaW, 0d, true);
                    break;
                }

            case 1:
            case 2:
                {
                    if (DateTime.Compare(p_DateDepart, DateDepart) < 0 
                        || DateTime.Compare(p_DateDepart, DateFin) > 0)
                        Aller_Positionne_Ecran(DateDepart, p_DateDepart, DeltaW, 0.2D, true);
                    break;
                }

            case 3:
                {
                    // The && short-circuits, so Node_Valide is called only for a non-null node.
                    if (Conversions.ToBoolean((p_Node is object) && Conversions.ToBoolean(Node_Valide(ref p_Node))))
                    {
                        _obj_gantt.ScrollToNode(p_Node, VcVerticalAlignment.vcTop);
                    }

                    break;
                }
        }
    }

    public void Action_Condenser_EchelleTemps(bool p_Condenser)
    {
        System.DateTime NewDateStart = default;
        System.DateTime NewDateEnd = default;
        System.DateTime OldDateStart = default;
        System.DateTime DateFin = default;
        VcNode NodeFound = null;
        System.DateTime DateDepart = default;
        System.DateTime ActualDateEnd = default;
        // Nothing happens when the section is already in the requested collapsed state.
        if (_obj_gantt.TimeScaleCollection.Active.get_Section(0).NonWorkIntervalsCollapsed != p_Condenser)
        {
            // The position and view dates are read before the scale changes, because collapsing
            // non-working time changes the visible dates.
            int TypePosition = f_Donne_Position_Affichage(ref OldDateStart, ref NodeFound);
            _obj_gantt.GetCurrentViewDates(ref DateDepart, ref ActualDateEnd);
            Xgantt_Update_EchelleTemps(p_Condenser);
            _obj_gantt.TimeScaleCollection.Active.get_Section(0).NonWorkIntervalsCollapsed = p_Condenser;
            _obj_gantt.GetCurrentViewDates(ref NewDateStart, ref DateFin);
            // DeltaW is measured after the change, so it matches the new screen width.
            int DeltaW = _CalendrierEchelle.CalcDuration(NewDateStart, DateFin);
            if (_Formulaire_Charge)
            {
                _oFormStatus.Echelle_Condensee = p_Condenser;
                _frmMain.Configuration_Menu_Echelle(_oFormStatus);
            }

            // With nothing selected, the view returns to its old left date without a margin.
            // Otherwise it brings the earliest selected date back into view with a 0.2 adjustment.
            if (TypePosition == 0)
                Aller_Positionne_Ecran(DateDepart, DateDepart, 0, 0, true);
            else
            {
                Aller_Positionne_Ecran(DateDepart, OldDateStart, DeltaW, 0.2D, true);
            }
        }
    }

    public void Action_EchelleTemps_Etendre(int p_Etendre)
    {
        int NumEchelleTemps = 1;
        System.DateTime DateFin = default, DateStart = default;
        System.DateTime OldDateStart = default;
        decimal Delta = decimal.One;
        VcNode NodeFound = null;

        _ = f_Donne_Position_Affichage(ref OldDateStart, ref NodeFound);
        _obj_gantt.GetCurrentViewDates(ref DateStart, ref DateFin);
        var Collection = _obj_gantt.TimeScaleCollection;
        var TimeScale = Collection.FirstTimeScale();
        // p_Etendre is a percentage. 20 gives Delta 1.2 and -20 gives 0.8; 0 keeps 1. A unit width
        // of 50 becomes 60 or 40.
        if (p_Etendre < 0)
            Delta = new decimal(1d - Math.Abs(p_Etendre) / 100d);
        else if (p_Etendre > 0)
            Delta = new decimal((double)Math.Abs(p_Etendre) / (double)100 + 1d);
        while (TimeScale is object)
        {
            // Only the time scale at the 1-based position FormStatus.Num_Echelle_Temps is resized;
            // the others are skipped.
            if (FormStatus.Num_Echelle_Temps == NumEchelleTemps)
            {
                int WidthActuel = TimeScale.get_Section(0).UnitWidth;
                int NewWidth = Convert.ToInt32(decimal.Multiply(new decimal((double)TimeScale.get_Section(0).UnitWidth), Delta));
                // Each time unit has its own upper bound on the unit width.
                if (NewWidth > 226 & (TimeScale.get_Section(0).TimeUnit == VcTimeUnit.vcMinutes)) NewWidth = 226;
                else if (NewWidth > 13500 & (TimeScale.get_Section(0).TimeUnit == VcTimeUnit.vcHours)) NewWidth = 13500;
                else if (NewWidth > 325000 & TimeScale.get_Section(0).TimeUnit == VcTimeUnit.vcDays) NewWidth = 325000;
                else if (decimal.Compare(decimal.Multiply(new decimal((double)TimeScale.get_Section(0).UnitWidth), Delta), decimal.Zero) < 0)
                {
                    break;
                }

                // Rounding can leave the width unchanged, so it is forced one step in the
                // requested direction and never below 1. Example: width 2 at -20 gives 1.6, which
                // rounds back to 2, so it becomes 1. Width 1 at +20 gives 1.2, which rounds to 1,
                // so it becomes 2.
                if (NewWidth == WidthActuel)
                    if (p_Etendre > 0)
                        NewWidth = checked(NewWidth + 1);
                    else if (p_Etendre < 0 && NewWidth > 1)
                        NewWidth = checked(NewWidth - 1);
                TimeScale.get_Section(0).UnitWidth = NewWidth;
                break;
            }

            NumEchelleTemps = checked(NumEchelleTemps + 1);
            TimeScale = Collection.NextTimeScale();
        }

        Aller_Positionne_Ecran(DateStart, DateStart, 0, 0, true);
    }

    public void Action_Defaire()
    {
        // Scrolls to the left-edge date held in the history with no margin, then restores the task
        // selection held there. An open resource window is given the same selection.
        Action_Aller_UneDate(_oPlanning.Historique.DateDebutGauche, decimal.Zero);
        var listeTacheFinDefaire = _oPlanning.Historique.TacheSelectionnee;
        SetListeTacheSelectionnee(ref listeTacheFinDefaire, true);
        if (_frmRessource != null && !_frmRessource.IsDisposed)
        {
            var VcTacheSelectionnee = GetListeTacheSelectionnee();
            _frmRessource.Changement_Selection(ref VcTacheSelectionnee);
        }
    }
    public void Action_Refaire()
    {
        // Same steps as undo, reading the same history fields.
        Action_Aller_UneDate(_oPlanning.Historique.DateDebutGauche, decimal.Zero);
        var listeTacheFinRefaire = _oPlanning.Historique.TacheSelectionnee;
        SetListeTacheSelectionnee(ref listeTacheFinRefaire, true);
        if (_frmRessource != null && !_frmRessource.IsDisposed)
        {
            var VcTacheSelectionnee = GetListeTacheSelectionnee();
            _frmRessource.Changement_Selection(ref VcTacheSelectionnee);
        }
    }
    public void Action_Fermer_Ordonnancer_Ressource()
    {
        if (_frmRessource != null)
        {
            if (!_frmRessource.IsDisposed)
            {
                _frmRessource.Close();
                _frmRessource.Dispose();
            }

            // The field is always nulled, even for a window the user already closed, so callers
            // can test for null.
            _frmRessource = null;
        }
    }
        public void Action_Ordonnancer_Ressource(string p_strCodeRessource)
    {
        // Any open window is closed first, so only one instance exists.
        Action_Fermer_Ordonnancer_Ressource();
        _frmRessource = new frmOrdonnancerRessource(_oBag, _oPlanning, ref _octrlDeplacement);
        _frmRessource.Main  = _frmMain;
        _frmRessource.Gantt = this;
        _frmRessource.Formulaire_Configurer(_oPlanning.ModeSaisie, p_strCodeRessource);
        _frmRessource.WindowState = (System.Windows.Forms.FormWindowState) Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.FenSize));
        _frmRessource.Left = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Left));
        _frmRessource.Top = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Top));
        _frmRessource.Width = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Width));
        _frmRessource.Height = Conversions.ToInteger(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Height));
        Form FormAFormater;
        // The window is fitted only when both its top-left and bottom-right corners lie off every
        // screen.
        if (!SystemTools.ScreensContains(new Point(_frmRessource.Left, _frmRessource.Top)) && !SystemTools.ScreensContains(new Point(_frmRessource.Right, _frmRessource.Bottom)))
        {
            FormAFormater = _frmRessource;
            SystemTools.FitFormInScreen(ref FormAFormater);
            _frmRessource = (frmOrdonnancerRessource)FormAFormater;
        }

        FormAFormater = _frmRessource;
        bool FormulaireVisible = ScreenExtension.Formulaire_Visible_Ecran(ref FormAFormater);
        _frmRessource = (frmOrdonnancerRessource)FormAFormater;
        // If it is still not visible, the stored position is reset and read again.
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
            // Left -1 means no saved position, so the window is centred. Otherwise Manual keeps
            // the restored Left and Top.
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
            _frmRessource.StartPosition = FormStartPosition.Manual;
        }

        var   listeTacheFin1 = GetListeTacheSelectionnee();
        // Selection_Chargement is true only when tasks are selected, and only then is the
        // selection passed on.
        _frmRessource.Selection_Chargement = listeTacheFin1.Count > 0;
        if (listeTacheFin1.Count > 0)
        {
            _frmRessource.Changement_Selection(ref listeTacheFin1);
        }

        if (_frmMain != null && _frmMain.frmGamme_Courante != null)
        {
            _frmMain.Action_Fermer_Gamme_Courante(true);
        }

        if (_frmMain != null && _frmMain.frmLocalisateur != null)
        {
            _frmMain.Action_Fermer_Localiseur(true);
        }

        // If Show fails, a warning is shown and Formulaire_Appelant is left unchanged.
        try
        {
            _frmRessource.Show(this);
        }
        catch(Exception e)
        {
            _ = MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#3973", "Une erreur est survenue lors de l'affichage de la fenêtre.%/Veuillez renouveler l'opération.%/Si cette erreur persiste, veuillez contacter le support"), _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#2193", "Attention"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        _octrlDeplacement.Formulaire_Appelant = _frmMain;
    }

    /// <summary>
    /// Returns the resource code shared by all marked nodes, compared case-insensitively, or empty
    /// when two codes differ. Nodes the factory cannot load are skipped. Because an empty result is
    /// overwritten, empty codes never cause a mismatch.
    /// </summary>
    public string Get_Ressource_Selectionnee()
    {
        string Ressource = string.Empty;
        claAppGestionTache AppNode = null;
        foreach (var NodeId in _lstMarkedNodes)
        {
            if (claAppGestionTache.Factory( ref _oPlanning, NodeId, ref AppNode, true))
                if (string.IsNullOrEmpty(Ressource))
                    Ressource = AppNode.Code_Ressource;
                else if (Operators.CompareString(Ressource, AppNode.Code_Ressource, true) != 0)
                    return string.Empty;
        }
        // When no marked node gives a code, the selected projection is tried instead.
        if (string.IsNullOrEmpty(Ressource))
            if (!Projection_Selectionnee( ref Ressource)) Ressource = string.Empty;
        return Ressource;
    }

    public void Action_Configurer_Impression()
    {
        _obj_gantt.ShowPageSetupDialog();
    }

    public void Action_Imprimer(bool p_Apercu)
    {
        System.DateTime DateTimeDepart = default, DateTimeEnd = default;
        _obj_gantt.GetCurrentViewDates(ref DateTimeDepart, ref DateTimeEnd);
        var DateTimeScaleStartGantt = _obj_gantt.TimeScaleStart;
        var DateTimeScaleEndGantt = _obj_gantt.TimeScaleEnd;
        frmGanttXGantt FormGantt = this;
        var frmDialogImpGantt = new frmDialogImpGantt(_oBag, ref _oPlanning, ref FormGantt, p_Apercu);
        // The print dialog defaults to the range currently on screen.
        frmDialogImpGantt.dat_DateDebut.BoxDate = DateTimeDepart;
        frmDialogImpGantt.dat_DateFIn.BoxDate = DateTimeEnd;
        frmDialogImpGantt.Formulaire_Configurer();
        System.Drawing.Font BiggerFont = null;
        try
        {
            if (frmDialogImpGantt.ShowDialog(this) == DialogResult.OK)
            {
                // Start is assigned both before and after End. Keep both assignments and their
                // order, as in the restore below.
                _obj_gantt.TimeScaleStart = frmDialogImpGantt.dat_DateDebut.BoxDate;
                _obj_gantt.TimeScaleEnd = frmDialogImpGantt.dat_DateFIn.BoxDate;
                _obj_gantt.TimeScaleStart = frmDialogImpGantt.dat_DateDebut.BoxDate;
                _obj_gantt.Printer.Orientation = VcOrientation.vcoPortraitFitToPage;
                _obj_gantt.Printer.DocumentName = "DirectPlanning 4";
                VcBorderBox BorderBox = _obj_gantt.BorderArea.BorderBox(VcBorderBoxPosition.vcbbTop);
                BorderBox.Type = VcBorderBoxType.vcbbLabel;
                BiggerFont = new System.Drawing.Font(BorderBox.get_TextFont(1).FontFamily, 12, FontStyle.Bold);
                BorderBox.set_TextFont(1, BiggerFont);
                // The title line joins the folder number from the registry, " - ", and the active
                // display mode label.
                BorderBox.set_Text(1, Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Add_Info_1, eCleSysRegistre_Information_Base.Num_Dossier), " - "), FormStatus.AffichageActif.Enregistrement.LIB_MODE_AFFICHAGE)));
                BorderBox.set_TextFont(2, BiggerFont);
                BorderBox.set_Text(2, " ");
                if (p_Apercu)
                    _obj_gantt.ShowPrintPreviewDialog();
                else
                {
                    _obj_gantt.ShowPrintDialog();
                }

                // The original time scale bounds are restored, and the view is centred on the left
                // date saved before printing.
                _obj_gantt.TimeScaleStart = DateTimeScaleStartGantt;
                _obj_gantt.TimeScaleEnd = DateTimeScaleEndGantt;
                _obj_gantt.TimeScaleStart = DateTimeScaleStartGantt;
                _obj_gantt.ScrollToDate(DateTimeDepart, VcHorizontalAlignment.vcHCentered, 0);
            }

            BiggerFont?.Dispose();
            // The node filter is cleared after every dialog, whether OK or cancel.
            _obj_gantt.ActiveNodeFilter = null;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            Exception ex1 = ex;
            MessageBox.Show(_oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#3971", "Erreur lors de l'impression du planning : %1", ex1.Message));
            ProjectData.ClearProjectError();
        }
        finally
        {
            // The dialog is disposed on every path.
            frmDialogImpGantt.Dispose();
            frmDialogImpGantt = null;
        }

        // Runs after errors too, since the catch does not return.
        _frmMain.MDI_Mettre_En_Evidence();
    }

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

    /// <summary>
    /// Ctrl+Alt stretches the scale by 20 percent per notch and Ctrl alone changes the zoom by 5.
    /// Without Ctrl the chart scrolls, forward when Delta is positive.
    /// </summary>
    public void Mouse_Wheel(System.Windows.Forms.MouseEventArgs e)
    {
        if (MyProject.Computer.Keyboard.CtrlKeyDown)
        {
            // Etendre l'échelle
            if (MyProject.Computer.Keyboard.AltKeyDown)
            {
                // This null check governs the whole if/else below, so nothing happens without a
                // main form.
                if(_frmMain is not null)
                if (e.Delta > 0)
                    Action_EchelleTemps_Etendre(20);
                else
                {
                    Action_EchelleTemps_Etendre(-20);
                }
            }
            else
            {
                if (_frmMain is not null)
                {
                    if (e.Delta > 0)
                        _frmMain.ZoomFactor = checked(_frmMain.ZoomFactor + 5);
                    else
                    {
                        _frmMain.ZoomFactor = checked(_frmMain.ZoomFactor - 5);
                    }
                }
            }
        }
        else if (e.Delta > 0)
            Action_Aller(eNavigationXgantt.Scroll_Suivant);
        else
        {
            Action_Aller(eNavigationXgantt.Scroll_Precedent);
        }
    }

    /// <summary>
    /// Values not listed in the switch do nothing. The trace is written only in trace mode.
    /// </summary>
    public void Action_Aller(eNavigationXgantt p_Navigation)
    {
        if (claGlobalInfo.ModeTrace)
            _oBag.AjouterTrace("Action aller : " + p_Navigation.ToString());
        switch (p_Navigation)
        {
            case eNavigationXgantt.DebutEchelle:
                {
                    Action_Aller_UneDate(_obj_gantt.TimeScaleStart);
                    break;
                }

            case eNavigationXgantt.DebutPlanning:
                {
                    Aller_DebutPlanning();
                    break;
                }

            case eNavigationXgantt.NAVIG_PERIODE_PRECEDENTE:
                {
                    Aller_EcranPrecedent();
                    break;
                }

            case eNavigationXgantt.AujourdHui:
                {
                    Action_Aller_UneDate(_oPlanning.SysRegistre.GetDateNow(false));
                    break;
                }

            case eNavigationXgantt.NAVIG_PERIODE_SUIVANTE:
                {
                    Aller_EcranSuivant();
                    break;
                }

            case eNavigationXgantt.FinPlanning:
                {
                    Aller_FinPlanning();
                    break;
                }

            case eNavigationXgantt.FinEchelle:
                {
                    Action_Aller_UneDate(_obj_gantt.TimeScaleEnd);
                    break;
                }

            case eNavigationXgantt.TacheSelectionnee:
                {
                    Aller_Selection();
                    break;
                }

            case eNavigationXgantt.DateDebutAidePlanification:
                {
                    Aller_DateDebutAidePlanification();
                    break;
                }

            case eNavigationXgantt.DateFinAidePlanification:
                {
                    Aller_DateFinAidePlanification();
                    break;
                }

            case eNavigationXgantt.Scroll_Precedent:
                {
                    Aller_ScrollPrecedent();
                    break;
                }

            case eNavigationXgantt.Scroll_Suivant:
                {
                    Aller_ScrollSuivant();
                    break;
                }
        }
    }

    /// <summary>
    /// The default adjustment of 0.2 is used by the navigation shortcuts; undo and redo pass zero.
    /// </summary>
    public void Action_Aller_UneDate(System.DateTime p_Date, decimal p_Ajustement = 0.2m)
    {
        int NbTest = default;
        System.DateTime DateStart = default, DateEnd = default;
        if (_obj_gantt.Visible)
            for (var Arret = false; !Arret && !(NbTest > 5); NbTest = checked(NbTest + 1))
            {
                _obj_gantt.GetCurrentViewDates(ref DateStart, ref DateEnd);
                int DeltaW = _CalendrierEchelle.CalcDuration(DateStart, DateEnd);
                var DateFond = Aller_Positionne_Ecran(DateStart, p_Date, DeltaW, Convert.ToDouble(p_Ajustement), false);
                _obj_gantt.GetCurrentViewDates(ref DateStart, ref DateEnd);
                // && binds tighter than ||, so "same day and same hour" is one stop condition. The
                // loop also stops when the returned date is MinValue, when the view start is at or
                // before it, or when it equals either horizon bound.
                if (DateTime.Compare(DateFond, DateTime.MinValue) == 0 || DateTime.Compare(DateStart, DateFond) <= 0 
                    || DateTime.Compare(DateStart.Date, DateFond.Date) == 0 
                    && DateStart.TimeOfDay.Hours == DateFond.TimeOfDay.Hours || DateTime.Compare(DateFond, FormStatus.AffichageActif.DateFinHorizon) == 0 || DateTime.Compare(DateFond, FormStatus.AffichageActif.DateDebutHorizon) == 0)
                    Arret = true;
                else
                {
                    // When no stop condition holds, the freeze state is toggled off, on and off
                    // again before the next try, so the chart always ends with false.
                    Formulaire_Geler_Xgantt(false);
                    Formulaire_Geler_Xgantt(true);
                    Formulaire_Geler_Xgantt(false);
                }
            }
    }

    /// <summary>
    /// One screen is its width in minutes, or the scale calendar's duration when the scale is
    /// condensed. Example: a view from 08:00 to 18:00 gives 600, so the new start is 18:00.
    /// </summary>
    private void Aller_EcranSuivant()
    {
        System.DateTime NewDateStart = default;
        System.DateTime NewDateEnd = default;
        System.DateTime DateStart = default, DateEnd = default;
        _obj_gantt.GetCurrentViewDates(ref DateStart, ref DateEnd);
        int DeltaW;
        if (!FormStatus.Echelle_Condensee)
        {
            DeltaW = checked((int)Microsoft.VisualBasic.DateAndTime.DateDiff(DateInterval.Minute, DateStart, DateEnd, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));

        }
        else
            DeltaW = _CalendrierEchelle.CalcDuration(DateStart, DateEnd);
        NewDateStart = DateStart.AddMinutes(DeltaW);
        Aller_Positionne_Ecran(DateStart, NewDateStart, DeltaW, 0d, false);
    }

    /// <summary>
    /// True only when the date lies within the display horizon, both bounds included.
    /// </summary>
    private bool Controle_Changement_Date(DateTime p_Date)
    {
        if (DateTime.Compare(p_Date, FormStatus.AffichageActif.DateDebutHorizon) >= 0 
            && DateTime.Compare(p_Date, FormStatus.AffichageActif.DateFinHorizon) <= 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Mirror of the next-screen move. From 08:00 to 18:00 the new start is 22:00 on the previous
    /// day.
    /// </summary>
    private void Aller_EcranPrecedent()
    {
        System.DateTime NewDateStart = default;
        System.DateTime NewDateEnd = default;
        System.DateTime DateStart = default, DateEnd = default;
        _obj_gantt.GetCurrentViewDates(ref DateStart, ref DateEnd);
        int DeltaW;
        if (!FormStatus.Echelle_Condensee)
        {
            DeltaW = checked((int)DateAndTime.DateDiff(DateInterval.Minute, DateStart, DateEnd, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
        }
        else
            DeltaW = _CalendrierEchelle.CalcDuration(DateStart, DateEnd);
        NewDateStart = DateStart.AddMinutes(checked(0 - DeltaW));
        Aller_Positionne_Ecran(DateStart, NewDateStart, DeltaW, 0d, false);
    }

}
}
