/*
 * Part of the main ribbon form that handles three things: localising ribbon controls, keeping the
 * zoom value in step with the Gantt view, and extending the current selection. Localisation reads
 * a control's label or tooltip code and writes the localised text back through the same dynamic
 * calls for each control kind. The zoom and selection helpers push a value from the ribbon into
 * the Gantt form.
 */
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning;
using DirectPlanning.WinLayer;
using VelneTro.AppLayer;
using VelneTro;


#pragma warning disable
namespace DirectPlanning.WinLayer
{
    public partial class frmMain : RibbonForm, IMainWindow
    {
private void ribMain_Localise(object sender, RibbonLocalizeEvenArgs e)
{

     // Dynamic binding lets each ribbon type share one code path, as long as it exposes the
     // Code_Localisation, Default_Localisation, tooltip and Set_Localisation members.
     dynamic objControl;
     Type typeControl = sender.GetType();

     // The checks compare exact runtime types, so a subclass of any listed type goes to the final
     // RibbonItem cast.
     if (typeControl == typeof(VSRibbonButton))
     {
         objControl = ((VSRibbonButton)sender);
     }
     else if (typeControl == typeof(RibbonPanel))
     {
         objControl = ((RibbonPanel)sender);
     }
     else if (typeControl == typeof(RibbonTab))
     {
         objControl = ((RibbonTab)sender);
     }
     else if (typeControl == typeof(RibbonUpDown))
     {
         objControl = ((RibbonUpDown)sender);
     }
     else if (typeControl == typeof(VSRibbon))
     {
         objControl = ((VSRibbon)sender);
     }
     else if (typeControl == typeof(VSRibbonPanel))
     {
         objControl = ((VSRibbonPanel)sender);
     }
     else
     {
         objControl = ((RibbonItem)sender);
     }

     if (objControl is object)
     {
         if (e.blnToolTip == false)
         {
             // "_#0000" and the empty string both mean no code, and the control's text is left
             // unchanged.
             if (objControl.Code_Localisation != "_#0000" && objControl.Code_Localisation != string.Empty)
             {
                 objControl.Set_Localisation(_oBag.Local.GetText(Asy.Id_Res, (string)objControl.Code_Localisation, (string)objControl.Default_Localisation), e.blnToolTip);
             }
         }
         else
         {
             if (objControl.Code_Localisation_ToolTip != "_#0000" && objControl.Code_Localisation_ToolTip != string.Empty)
             {
                 objControl.Set_Localisation(_oBag.Local.GetText(Asy.Id_Res, objControl.Code_Localisation_ToolTip, objControl.Default_Localisation_ToolTip), e.blnToolTip);
             }
         }
     }
}

private void f_Change_ZoomFactor(int p_intFactor)
{
     // The flag is true only while the ribbon control and the Gantt zoom are being updated.
     _blnTraitementEnCours = true;
     rbtAccueil_Zoom.Value = p_intFactor;

     // The Gantt zoom is assigned only when it differs, so an equal value leaves the Gantt form
     // untouched.
     if (_frmGantt.ZoomFactor != p_intFactor)
     {
         _frmGantt.ZoomFactor = p_intFactor;
     }

     _blnTraitementEnCours = false;
}

private void f_Selectionne_Choix(int p_Valeur)
{
     if (_frmGantt is null || Evidence is null)
     {
         return;
     }

     // The int is cast straight to eCleCriteresRapides; the evidence object extends the selection
     // first, then the Gantt form applies it.
     Evidence.Selection_Etendue((eCleCriteresRapides)p_Valeur);
     _frmGantt.Action_EtendreSelection();
}
    }
}

#pragma warning restore
