/*
 * Keeps frmMain's bounds in step with the _frmListeAlertes form, which sits on its left or right
 * (DockLeft / DockRight), and with the screens' working areas. It also holds several menu actions
 * and the closing handler. f_Invoke_Resize_FromAlerte moves and resizes the main window beside
 * that form for a numbered cause, while f_Resize handles the maximized and minimized passes. Both
 * share the _blnresize flag, so the bounds they set do not start a nested pass. f_GetWorkingArea
 * merges all screens into one rectangle used by both paths and by EstMultiEcran, and the size that
 * f_Resize stores at the end is what f_Detecte_Changement_Mineur compares against next time.
 */
#region

using DirectPlanning.AppLayer;
using VelneTro;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace DirectPlanning.WinLayer;

public partial class frmMain : RibbonForm, IMainWindow
{
    /// <summary>
    /// Moves and resizes the main window next to _frmListeAlertes for cause codes 1 to 7. Any other
    /// value, including the default 0, only goes through SetWindowPos and, when the screen test
    /// below fails, may re-maximize a window that was maximized before.
    /// </summary>
    public void f_Invoke_Resize_FromAlerte(int p_intCause = 0)
    {
        // While _blnresize is set, both this method and f_Resize return at once, so the Left,
        // Width and WindowState changes made below do not start a second resize pass; the flag is
        // cleared only at the very end.
        if (_blnresize || _Planning_En_Cours_Fermeture)
            return;
        if (claGlobalInfo.ModeTrace)
            _oBag.Trace.AjouterInfo("f_Invoke_Resize_FromAlerte debut  " + p_intCause);
        _blnresize = true;
        var cursorPosition = Cursor.Position;
        // value is the screen under a point 30 pixels inside the main window's top-left corner;
        // causes 4 and 6 measure against it rather than against the screen holding
        // _frmListeAlertes.
        var value = Screen.FromPoint(new Point(base.Left + 30, base.Top + 30));
        // Runs on every call that gets past the guard, before any check on _frmListeAlertes,
        // passing this window's handle and _intPtrListeAlerteHandle.
        SetWindowPos((int)base.Handle, (int)_intPtrListeAlerteHandle, 0, 0, 0, 0, 16467u);
        // Nothing below runs unless _frmListeAlertes exists and its Ancrer flag is set.
        if (_frmListeAlertes != null && _frmListeAlertes.Ancrer)
        {
            // value2 is the screen holding _frmListeAlertes, found with the same 30-pixel inset;
            // most causes size the main window against its working area.
            var value2 = Screen.FromPoint(new Point(_frmListeAlertes.Left + 30, _frmListeAlertes.Top + 30));
            value2 = Screen.FromPoint(new Point(_frmListeAlertes.Left + 30, _frmListeAlertes.Top + 30));
            int num;
            int num2;
            // A maximized window's edges are taken 8 pixels inside Left and Right, the same inset
            // EstMultiEcran uses.
            if (WindowState == FormWindowState.Maximized)
            {
                num = base.Left + 8;
                num2 = base.Right - 8;
            }
            else
            {
                num = base.Left;
                num2 = base.Right;
            }

            // Acts only when the main window's left or right edge lies in value2's working area,
            // or _frmListeAlertes starts strictly between those edges; otherwise the window is
            // only re-maximized if it was maximized before.
            if (value2.WorkingArea.Left <= num && value2.WorkingArea.Right > num ||
                (value2.WorkingArea.Left < num2 && value2.WorkingArea.Right >= num2 ||
                 (_frmListeAlertes.Left > num && _frmListeAlertes.Left < num2)))
            {
                // Cause 1 widens the main window by Extended_Width minus Reduced_Width, but only
                // when its left edge is no further right than the list's Left plus Extended_Width.
                if (p_intCause == 1)
                {
                    if (base.Location.X <= _frmListeAlertes.Left + _frmListeAlertes.Extended_Width)
                    {
                        int value3;
                        int value4;
                        // A maximized window is first set to Normal; the saved width and height
                        // drop the 16 pixels of overhang.
                        if (WindowState == FormWindowState.Maximized)
                        {
                            value3 = Width - 16;
                            value4 = base.Height - 16;
                            WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            value3 = Width;
                            value4 = base.Height;
                        }

                        if (_frmListeAlertes.DockLeft)
                        {
                            var num3 = Math.Abs(value2.WorkingArea.Left);
                            var num4 = Math.Abs(base.Location.X);
                            int num5;
                            // A window that was maximized and fits the screen takes the
                            // working-area width less the list's current Width. Otherwise it grows
                            // by the difference: Extended_Width 300, Reduced_Width 40 and Width
                            // 1000 give 1260, with Left at the list's Left plus 40, so a window
                            // that started at the list's Left plus 300 keeps its right edge.
                            if (_lastWindowsState == FormWindowState.Maximized &&
                                value3 <= value2.WorkingArea.Width)
                            {
                                num5 = value2.WorkingArea.Width - _frmListeAlertes.Width;
                                base.Height = value2.WorkingArea.Height;
                            }
                            else
                            {
                                num5 = _frmListeAlertes.Extended_Width - _frmListeAlertes.Reduced_Width + Width;
                            }

                            base.Left = _frmListeAlertes.Left + _frmListeAlertes.Reduced_Width;
                            Width = num5;
                        }
                        else
                        {
                            // Without DockLeft only the width grows, by the same difference, and
                            // Left is kept.
                            var num3 = Math.Abs(value2.WorkingArea.Left);
                            var num4 = Math.Abs(base.Location.X);
                            var num6 = _frmListeAlertes.Extended_Width - _frmListeAlertes.Reduced_Width + Width;
                            Width = num6;
                        }
                    }
                }
                else if (p_intCause == 2)
                {
                    if (base.Location.X <= _frmListeAlertes.Left + _frmListeAlertes.Reduced_Width)
                    {
                        int value5;
                        int value6;
                        if (WindowState == FormWindowState.Maximized)
                        {
                            var num7 = base.Top + 8;
                            var num8 = base.Left + 8;
                            value5 = Width - 16;
                            value6 = base.Height - 16;
                            WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            value5 = Width;
                            value6 = base.Height;
                        }

                        if (_frmListeAlertes.DockLeft)
                        {
                            Math.Abs(value2.WorkingArea.Left);
                            Math.Abs(base.Location.X);
                            int num9;
                            if (_lastWindowsState == FormWindowState.Maximized &&
                                value5 <= value2.WorkingArea.Width)
                            {
                                num9 = value2.WorkingArea.Width - _frmListeAlertes.Width;
                            }
                            else
                            {
                                // Example: Extended_Width 300, Reduced_Width 40 and width 1260
                                // give 1000; Left moves from the list's Left plus 40 to plus 300,
                                // so the right edge stays where it was.
                                num9 = value5 - (_frmListeAlertes.Extended_Width - _frmListeAlertes.Reduced_Width);
                            }

                            base.Left = _frmListeAlertes.Left + _frmListeAlertes.Extended_Width;
                            Width = num9;
                            base.Height = value6;
                        }
                        else
                        {
                            var value10 = Width - (_frmListeAlertes.Extended_Width - _frmListeAlertes.Reduced_Width);
                            Width = value10;
                        }
                    }
                }
                else if (p_intCause == 3)
                {
                    int num8;
                    int value11;
                    int value5;
                    int value6;
                    if (WindowState == FormWindowState.Maximized)
                    {
                        var num7 = base.Top + 8;
                        num8 = base.Left + 8;
                        value11 = Width - 16;
                        var value12 = base.Height - 16;
                        WindowState = FormWindowState.Normal;
                        base.Top = num7;
                        value5 = value11;
                        value6 = value12;
                    }
                    else
                    {
                        var num7 = base.Top;
                        num8 = base.Left;
                        value11 = Width;
                        var value12 = base.Height;
                        value5 = value11;
                        value6 = value12;
                    }

                    // num10 is the gap between the screen's left edge and the window's left edge,
                    // taken on absolute values so that screens at negative X also give a positive
                    // gap. Example: working-area left -1920 and window left -1900 give 20.
                    var num10 = Math.Abs(value2.WorkingArea.Left) - Math.Abs(num8);
                    if (_frmListeAlertes.DockLeft)
                    {
                        // A window flush with the screen's left edge moves right by Extended_Width
                        // and is resized only if it was maximized before. There num10 is 0, so a
                        // 1920-pixel working area with Extended_Width 300 yields a width of 1620.
                        if (num8 == value2.WorkingArea.Left)
                        {
                            base.Left = value2.WorkingArea.Left + _frmListeAlertes.Extended_Width;
                            if (_lastWindowsState == FormWindowState.Maximized)
                            {
                                var value13 = value2.WorkingArea.Width - (_frmListeAlertes.Extended_Width - num10);
                                Width = value13;
                                base.Height = value6;
                            }
                        }
                        else
                        {
                            // Otherwise the width shrinks by Extended_Width less num10 and Left
                            // follows the list's Left plus Extended_Width. Example: width 1600,
                            // Extended_Width 300 and num10 20 give 1320.
                            var value14 = value5 - (_frmListeAlertes.Extended_Width - num10);
                            base.Left = _frmListeAlertes.Left + _frmListeAlertes.Extended_Width;
                            Width = value14;
                            base.Height = value6;
                        }
                    }
                    else if (num8 == value2.WorkingArea.Left + _frmListeAlertes.Extended_Width ||
                             num8 == value2.WorkingArea.Left)
                    {
                        base.Left = value2.WorkingArea.Left;
                        Width = value2.WorkingArea.Width - _frmListeAlertes.Extended_Width;
                    }
                    else
                    {
                        var value15 = value5 - (_frmListeAlertes.Extended_Width - num10);
                        base.Left = _frmListeAlertes.Left + _frmListeAlertes.Extended_Width;
                        Width = value15;
                        base.Height = value6;
                    }
                }
                else if (p_intCause == 4)
                {
                    int num7;
                    int value11;
                    int value5;
                    int value6;
                    if (WindowState == FormWindowState.Maximized)
                    {
                        num7 = base.Top + 8;
                        value11 = base.Left + 8;
                        value5 = Width - 16;
                        value6 = base.Height - 16;
                        WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        num7 = base.Top;
                        value11 = base.Left;
                        value5 = Width;
                        value6 = base.Height;
                    }

                    if (_frmListeAlertes.DockLeft)
                    {
                        // After a maximized state, only a window whose left edge is left of the
                        // list's Right is moved to that edge and narrowed by the list's Width. The
                        // narrowed width is taken from the working-area width when the current
                        // Width fits the screen; any other window just gets value5 and value6
                        // back.
                        if (_lastWindowsState == FormWindowState.Maximized)
                        {
                            Math.Abs(value2.WorkingArea.Left);
                            Math.Abs(value11);
                            var value16 = value5;
                            if (value11 < _frmListeAlertes.Right)
                            {
                                value16 = Width <= value2.WorkingArea.Width
                                    ? value2.WorkingArea.Width - _frmListeAlertes.Width
                                    : value5 - _frmListeAlertes.Width;
                                base.Left = _frmListeAlertes.Left + _frmListeAlertes.Width;
                            }

                            Width = value16;
                            base.Height = value6;
                        }
                        else if (base.Location.X <= _frmListeAlertes.Left + _frmListeAlertes.Reduced_Width)
                        {
                            var num10 = Math.Abs(value2.WorkingArea.Left) - Math.Abs(value11);
                            int value17;
                            // The gap kept from the list follows its current Width: Reduced_Width
                            // when the two are equal, Extended_Width otherwise, each corrected by
                            // num10 as in cause 3.
                            if (_frmListeAlertes.Width == _frmListeAlertes.Reduced_Width)
                            {
                                value17 = value5 - (_frmListeAlertes.Reduced_Width - num10);
                                base.Left = _frmListeAlertes.Left + _frmListeAlertes.Reduced_Width;
                            }
                            else
                            {
                                value17 = value5 - (_frmListeAlertes.Extended_Width - num10);
                                base.Left = _frmListeAlertes.Left + _frmListeAlertes.Extended_Width;
                            }

                            Width = value17;
                            base.Height = value6;
                        }
                    }
                    else if (_frmListeAlertes.Left >= value11 && value11 + value5 >= _frmListeAlertes.Right)
                    {
                        Math.Abs(value.WorkingArea.Left);
                        Math.Abs(base.Location.X);
                        var value18 = value.WorkingArea.Width - _frmListeAlertes.Extended_Width;
                        base.Left = _frmListeAlertes.Left + _frmListeAlertes.Extended_Width;
                        Width = value18;
                        base.Height = value6;
                    }
                }
                else if (p_intCause == 5)
                {
                    // On several screens only a window that sits against the list is widened. With
                    // DockLeft, its Left must be the working-area left or that plus the list's
                    // Width; otherwise its Right must be within 8 pixels of the list's Left.
                    if (EstMultiEcran())
                    {
                        if (_frmListeAlertes.DockLeft)
                        {
                            if (base.Left == value2.WorkingArea.Left + _frmListeAlertes.Width ||
                                base.Left == value2.WorkingArea.Left)
                            {
                                base.Left = value2.WorkingArea.Left;
                                Width += _frmListeAlertes.Width;
                            }
                        }
                        else if (base.Right >= _frmListeAlertes.Left - 8 && base.Right <= _frmListeAlertes.Left + 8)
                        {
                            Width += _frmListeAlertes.Width;
                        }
                    }
                    else if (_lastWindowsState == FormWindowState.Maximized)
                    {
                        WindowState = FormWindowState.Maximized;
                    }
                    else if (_frmListeAlertes.DockLeft)
                    {
                        base.Left -= _frmListeAlertes.Width;
                        Width += _frmListeAlertes.Width;
                    }
                    else
                    {
                        Width += _frmListeAlertes.Width;
                    }
                }
                else if (p_intCause == 6)
                {
                    if (_frmListeAlertes.DockRight)
                    {
                        if (base.Left == value.WorkingArea.Left + _frmListeAlertes.Extended_Width)
                            base.Left = value.WorkingArea.Left;
                    }
                    else if (base.Left <= value.WorkingArea.Left + _frmListeAlertes.Extended_Width)
                    {
                        base.Left = value.WorkingArea.Left + _frmListeAlertes.Extended_Width;
                    }
                    else if (Screen.FromPoint(new Point(base.Right, base.Top)).WorkingArea.Right ==
                             base.Right + _frmListeAlertes.Extended_Width)
                    {
                        Width += _frmListeAlertes.Extended_Width;
                    }
                }
                else if (p_intCause == 7)
                {
                    if (_frmListeAlertes.DockLeft)
                    {
                        num = base.Left;
                        base.Left = _frmListeAlertes.Right;
                        if (base.Left > num)
                        {
                            Width -= Math.Abs(Math.Abs(num) - Math.Abs(base.Left));
                        }
                        else
                        {
                            Width += Math.Abs(Math.Abs(base.Left) - Math.Abs(num));
                        }
                    }
                    else
                    {
                        // Otherwise Width becomes the distance from Left to the list's Left, so
                        // the right edge meets the list.
                        int num8 = base.Left;
                        int value5 = Width;
                        Width = Math.Abs(base.Left - _frmListeAlertes.Left);
                    }
                }
            }
            else if (_lastWindowsState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        if (claGlobalInfo.ModeTrace)
            _oBag.Trace.AjouterInfo("f_Invoke_Resize_FromAlerte Fin  " + Bounds);
        _blnresize = false;
    }

    /// <summary>
    /// Builds one rectangle for all screens: Width is the sum of every working-area width, Height
    /// the tallest, X the smallest X and Y the largest Y. Since it starts from 0, X never rises
    /// above 0 and Y never drops below 0. Example: two 1920 by 1040 areas at X 0 and 1920 give X 0,
    /// Y 0, Width 3840, Height 1040; with the second at X -1920, X becomes -1920.
    /// </summary>
    private Rectangle f_GetWorkingArea()
    {
        var result = Rectangle.Empty;
        foreach (var screen in Screen.AllScreens)
        {
            result.Width += screen.WorkingArea.Width;
            result.X = Math.Min(screen.WorkingArea.X, result.X);
            result.Y = Math.Max(screen.WorkingArea.Y, result.Y);
            result.Height = Math.Max(screen.WorkingArea.Height, result.Height);
        }

        return result;
    }

    /// <summary>
    /// Lays the main window out from its current WindowState. A maximized window with
    /// _frmListeAlertes shown becomes a Normal window beside the list, fitted to one screen or to
    /// all screens by Gestion_Multi_Ecran. When minimized, the list is hidden.
    /// </summary>
    private void f_Resize()
    {
        if (_blnresize)
            return;
        if (claGlobalInfo.ModeTrace)
            _oBag.Trace.AjouterInfo("frmMain  :  f_Resize: Debut ");
        var cursor = Cursor;
        // Formulaire_Geler_Application is called with (true, false) before any change and with
        // (false, true) after the final size is stored, bracketing every path past the _blnresize
        // check.
        Formulaire_Geler_Application(true, false);

        _blnresize = true;
        if (WindowState == FormWindowState.Maximized)
        {
            // The list is shown again only when _blnAlerteVisible_State is set; the minimized
            // branch below sets that flag after hiding the list, and Masque_Fenetre_Alerte clears
            // it.
            if (_blnAlerteVisible_State && Visible && WindowState != FormWindowState.Minimized)
                f_Affiche_Liste_Alertes(p_blnLectureRegistre: false);
            if (_blnAlerteVisible_State && _frmListeAlertes != null)
            {
                // On the main screen with the list on either side, the window leaves maximized
                // state and takes the working area less the list's Width. It starts right of the
                // list for DockLeft and at the left edge for DockRight: a 1920-pixel area with a
                // 300-pixel list gives Width 1620 and, for DockLeft, Left 300.
                if (WindowState == FormWindowState.Maximized && _frmListeAlertes.SurEcranPrincipal &&
                    (_frmListeAlertes.DockLeft || _frmListeAlertes.DockRight))
                {
                    var value = Screen.FromPoint(new Point(base.Location.X + 10, base.Location.Y + 10));
                    WindowState = FormWindowState.Normal;
                    Width = value.WorkingArea.Width - _frmListeAlertes.Width;
                    if (_frmListeAlertes.DockLeft)
                    {
                        // With Gestion_Multi_Ecran the width comes from f_GetWorkingArea and so
                        // spans every screen, while Left still starts at this screen's left edge
                        // plus the list's Width.
                        if (_oBag.UserGlobalSettings.Gestion_Multi_Ecran)
                        {
                            var workingArea = f_GetWorkingArea();
                            Width = workingArea.Width - _frmListeAlertes.Width;
                            base.Height = workingArea.Height;
                            base.Left = value.WorkingArea.Left + _frmListeAlertes.Width;
                        }
                        else
                        {
                            base.Left = value.WorkingArea.Left + _frmListeAlertes.Width;
                        }
                    }
                    else if (_frmListeAlertes.DockRight)
                    {
                        base.Left = value.WorkingArea.Left;
                    }

                    // Top and Height are then reset to this screen's working area in every docked
                    // case, replacing the combined height set just above.
                    base.Top = value.WorkingArea.Top;
                    base.Height = value.WorkingArea.Height;
                }
                else if (_lastWindowsState == FormWindowState.Maximized)
                {
                    if (WindowState == FormWindowState.Normal)
                    {
                        var value2 = Screen.FromPoint(Location);
                        if (_oBag.UserGlobalSettings.Gestion_Multi_Ecran)
                        {
                            var workingArea2 = f_GetWorkingArea();
                            // The size is reapplied up to six times (indexes 0 to 5) and the loop
                            // stops as soon as Width and Height, read back, pass the check, so a
                            // set that does not take at once gets more tries.
                            for (int i = 0; i <= 5; i++)
                            {
                                Width = workingArea2.Width - _frmListeAlertes.Width;
                                base.Height = workingArea2.Height;
                                base.Left = value2.WorkingArea.Left + _frmListeAlertes.Width;
                                if (Width <= workingArea2.Width - _frmListeAlertes.Width &&
                                    base.Height <= workingArea2.Height)
                                {
                                    break;
                                }
                            }

                            // The previous state is then recorded as Normal, so the next pass does
                            // not treat the window as coming from maximized.
                            _lastWindowsState = FormWindowState.Normal;
                        }
                        else
                        {
                            // Without Gestion_Multi_Ecran the window is only shrunk, and only
                            // while it is wider than the screen less the list or taller than the
                            // screen, again for at most six tries.
                            for (int j = 0;
                                 (Width > value2.WorkingArea.Width - _frmListeAlertes.Width ||
                                  base.Height > value2.WorkingArea.Height) && j <= 5;
                                 j++)
                            {
                                Width = value2.WorkingArea.Width - _frmListeAlertes.Width;
                                base.Height = value2.WorkingArea.Height;
                            }
                        }
                    }
                    else if (WindowState == FormWindowState.Maximized)
                    {
                        var value3 = Screen.FromPoint(Location);
                        if (_oBag.UserGlobalSettings.Gestion_Multi_Ecran)
                        {
                            WindowState = FormWindowState.Normal;
                            var workingArea3 = f_GetWorkingArea();
                            // Left is reset inside the loop, so of this Location only the combined
                            // area's Top remains.
                            base.Location = new Point(_frmListeAlertes.Right + _frmListeAlertes.Width,
                                workingArea3.Top);
                            for (int k = 0; k <= 5; k++)
                            {
                                Width = workingArea3.Width - _frmListeAlertes.Width;
                                base.Height = workingArea3.Height;
                                base.Left = value3.WorkingArea.Left + _frmListeAlertes.Width;
                                if (Width <= workingArea3.Width - _frmListeAlertes.Width &&
                                    base.Height <= workingArea3.Height)
                                {
                                    break;
                                }
                            }

                            // Here the earlier state stays recorded as Maximized after the fit.
                            _lastWindowsState = FormWindowState.Maximized;
                        }
                    }
                }
                else if (_lastWindowsState == FormWindowState.Minimized)
                {
                    // A window coming back from minimized gets the same fit as a previously
                    // maximized one, without changing _lastWindowsState.
                    if (WindowState == FormWindowState.Normal)
                    {
                        var value4 = Screen.FromPoint(Location);
                        if (_oBag.UserGlobalSettings.Gestion_Multi_Ecran)
                        {
                            WindowState = FormWindowState.Normal;
                            var workingArea4 = f_GetWorkingArea();
                            base.Location = new Point(_frmListeAlertes.Right + _frmListeAlertes.Width,
                                workingArea4.Top);
                            for (int l = 0; l <= 5; l++)
                            {
                                Width = workingArea4.Width - _frmListeAlertes.Width;
                                base.Height = workingArea4.Height;
                                base.Left = value4.WorkingArea.Left + _frmListeAlertes.Width;
                                if (Width <= workingArea4.Width - _frmListeAlertes.Width &&
                                    base.Height <= workingArea4.Height)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int m = 0;
                                 (Width > value4.WorkingArea.Width - _frmListeAlertes.Width ||
                                  base.Height > value4.WorkingArea.Height) && m <= 5;
                                 m++)
                            {
                                Width = value4.WorkingArea.Width - _frmListeAlertes.Width;
                                base.Height = value4.WorkingArea.Height;
                            }
                        }
                    }
                }
            }
            else if ((!f_Detecte_Changement_Mineur() || _lastWindowsState != WindowState) &&
                     (_oBag.UserGlobalSettings.Gestion_Multi_Ecran && WindowState != FormWindowState.Minimized))
            {
                if (_lastWindowsState == FormWindowState.Maximized)
                {
                    // The refit is skipped while _lastActionState is Minimized, a value set by the
                    // branch for a window coming back from minimized.
                    if (_lastActionState != FormWindowState.Minimized)
                    {
                        _lastActionState = WindowState;
                        WindowState = FormWindowState.Normal;
                        var value5 = Screen.FromPoint(new Point(base.Location.X + 10, base.Location.Y + 10));
                        base.Location = new Point(value5.WorkingArea.Left, value5.WorkingArea.Top);
                        for (int n = 0; n <= 5; n++)
                        {
                            Width = value5.WorkingArea.Width;
                            base.Height = value5.WorkingArea.Height;
                            // This loop stops once Width is within the working area and Height has
                            // reached at least the working-area height.
                            if (Width <= value5.WorkingArea.Width && base.Height >= value5.WorkingArea.Height)
                            {
                                break;
                            }
                        }

                        _lastWindowsState = FormWindowState.Normal;
                    }
                }
                else if (_lastWindowsState == FormWindowState.Normal)
                {
                    _lastActionState = WindowState;
                    var value6 = Screen.FromPoint(new Point(base.Location.X + 10, base.Location.Y + 10));
                    // A last size at least as wide or as tall as this screen's working area is
                    // stretched over f_GetWorkingArea and recorded as Maximized; a smaller one is
                    // fitted to its own screen and recorded as Normal.
                    if (_lastWindowSize.Width >= value6.WorkingArea.Width ||
                        _lastWindowSize.Height >= value6.WorkingArea.Height)
                    {
                        WindowState = FormWindowState.Normal;
                        var workingArea5 = f_GetWorkingArea();
                        base.Location = new Point(workingArea5.Left, workingArea5.Top);
                        for (int num4 = 0; num4 <= 5; num4++)
                        {
                            Width = workingArea5.Width;
                            base.Height = workingArea5.Height;
                            if (Width <= workingArea5.Width && base.Height <= workingArea5.Height)
                            {
                                break;
                            }
                        }

                        base.Left = workingArea5.Left;
                        _lastWindowsState = FormWindowState.Maximized;
                    }
                    else
                    {
                        WindowState = FormWindowState.Normal;
                        base.Location = new Point(value6.WorkingArea.Left, value6.WorkingArea.Top);
                        for (int num5 = 0; num5 <= 5; num5++)
                        {
                            Width = value6.WorkingArea.Width;
                            base.Height = value6.WorkingArea.Height;
                            if (Width <= value6.WorkingArea.Width && base.Height >= value6.WorkingArea.Height)
                            {
                                break;
                            }
                        }

                        _lastWindowsState = FormWindowState.Normal;
                    }
                }
                else if (_lastWindowsState == FormWindowState.Minimized && WindowState == FormWindowState.Normal)
                {
                    var value7 = f_GetWorkingArea();
                    _lastActionState = FormWindowState.Minimized;
                    // Coming back from minimized, a window whose size equals the combined area is
                    // recorded as Maximized and resized to it; any other is recorded as Normal and
                    // is only shrunk if it exceeds its screen.
                    if (base.Size == new System.Drawing.Size(value7.Width, value7.Height))
                    {
                        _lastWindowsState = FormWindowState.Maximized;
                        for (int num6 = 0; num6 <= 5; num6++)
                        {
                            Width = value7.Width;
                            base.Height = value7.Height;
                            if (Width <= value7.Width && base.Height <= value7.Height)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        _lastWindowsState = FormWindowState.Normal;
                        var value8 = Screen.FromPoint(new Point(base.Location.X + 10, base.Location.Y + 10));
                        for (int num7 = 0; (Width > value8.WorkingArea.Width || base.Height > value8.WorkingArea.Height) && num7 <= 5; num7++)
                        {
                            Width = value8.WorkingArea.Width;
                            base.Height = value8.WorkingArea.Height;
                        }
                    }
                }
            }
        }
        else if (WindowState == FormWindowState.Minimized && _frmListeAlertes != null && _frmListeAlertes.Visible)
        {
            try
            {
                this.SafeInvokeAsync(delegate
                {
                    f_Masquer_Liste_Alertes();
                });
            }
            catch (Exception)
            {
            }

            _blnAlerteVisible_State = true;
        }

        // EstMultiEcran runs for its side effect of updating frmMainMultiScreen on the list; its
        // result is not used here.
        EstMultiEcran();
        _blnresize = false;
        // _lastWindowSize is the baseline that f_Detecte_Changement_Mineur and the Normal-state
        // branch compare against on the next pass.
        _lastWindowSize = base.Size;
        _lastWindowPos = base.Location;
        Formulaire_Geler_Application(false, true);
        if (claGlobalInfo.ModeTrace)
            _oBag.Trace.AjouterInfo("frmMain  :  f_Resize: End :  " + Bounds);
    }

    /// <summary>
    /// Returns whether the main window spills past the screen under a point 30 pixels inside its
    /// top-left corner. Both edges (8 pixels inside for a maximized window) are first clamped to
    /// f_GetWorkingArea and then tested against that screen's working area. Example: a screen from
    /// 0 to 1920 and a window from 1800 to 2600 give true; a window wholly inside the screen gives
    /// false.
    /// </summary>
    private bool EstMultiEcran()
    {
        var result = false;
        var rectangle = f_GetWorkingArea();
        var value = Screen.FromPoint(new Point(base.Left + 30, base.Top + 30));
        int num;
        int num2;
        if (WindowState == FormWindowState.Maximized)
        {
            num2 = base.Left + 8;
            num = base.Right - 8;
        }
        else
        {
            num2 = base.Left;
            num = base.Right;
        }

        if (num2 < rectangle.Left)
            num2 = rectangle.Left;
        if (num > rectangle.Right)
            num = rectangle.Right;
        result = num2 < value.WorkingArea.Left || num > value.WorkingArea.Right;
        // The result is passed on to _frmListeAlertes only while it is visible.
        if (_frmListeAlertes != null && _frmListeAlertes.Visible)
            _frmListeAlertes.frmMainMultiScreen = result;

        return result;
    }

    /// <summary>
    /// Tells whether the width moved by at most 200 pixels since _lastWindowSize; height is not
    /// compared. Example: with a last width of 1000, widths of 1150 and 850 count as minor, while
    /// 1250 and 750 do not.
    /// </summary>
    private bool f_Detecte_Changement_Mineur()
    {
        if (base.Size.Width > _lastWindowSize.Width)
        {
            if (_lastWindowSize.Width + 200 >= base.Size.Width)
                return true;
        }
        else if (_lastWindowSize.Width <= base.Size.Width + 200)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Clearing _blnAlerteVisible_State first keeps f_Resize from showing the list again on its
    /// next maximized pass.
    /// </summary>
    public void Masque_Fenetre_Alerte()
    {
        _blnAlerteVisible_State = false;
        f_Masquer_Liste_Alertes();
    }

    /// <summary>
    /// The close is cancelled when _Planning_En_Cours_Fermeture or _Application_Gelee is set, or
    /// when Planning_Fermer(false, true) returns false. Planning_Fermer and the two closers after
    /// it run even when the close is already cancelled.
    /// </summary>
    private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        _blnFormClosing = false;
        e.Cancel = false;
        f_remove_Managment();
        if (_Planning_En_Cours_Fermeture || _Application_Gelee)
            e.Cancel = true;
        if (!Planning_Fermer(false, true))
            e.Cancel = true;
        f_Liste_Tache_Fermer();
        f_Recherche_Tache_Fermer();
        // Only a close that goes ahead hides nti_DirectPlanning and sets _blnFormClosing, which
        // was reset to false on entry.
        if (!e.Cancel)
        {
            if (nti_DirectPlanning != null)
            {
                nti_DirectPlanning.Visible = false;
                nti_DirectPlanning.Icon = null;
            }

            _blnFormClosing = true;
        }

        // The stop is logged whether or not the close was cancelled, and the close reason is added
        // when it is not UserClosing.
        if (e.CloseReason == CloseReason.UserClosing)
            _oBag.AjouterJournalEtTrace("Arrêt de DirectPlanning", 0);
        else
            _oBag.AjouterJournalEtTrace("Arrêt brutal de DirectPlanning : " + e.CloseReason, 0);
    }

    /// <summary>
    /// Shows frmOuvrirAide modally with _oBag passed by reference, and disposes it once it closes.
    /// </summary>
    private void Action_Affiche_Documentation()
    {
        var frmAide = new frmOuvrirAide(ref _oBag);
        frmAide.ShowDialog(this);
        frmAide.Dispose();
    }

    /// <summary>
    /// Shows frmConfigOptionsUtilisateur modally in Modification mode and then reacts to a changed
    /// multi-screen setting or language.
    /// </summary>
    private void Action_Affiche_Options_Utilisateur()
    {
        var frmConfigOptionsUtilisateur = new frmConfigOptionsUtilisateur(_oBag, _oPlanning);
        // The language is captured before the dialog so it can be compared with the AppLanguage
        // setting afterwards.
        var language = _oBag.Local.Language;
        frmConfigOptionsUtilisateur.Formulaire_Configurer(eModeSaisie.Modification);
        frmConfigOptionsUtilisateur.ShowDialog(this);
        // After a change to the multi-screen setting, turning it on resets _lastWindowsState to
        // Normal before Resize_FromAlerte(0) and f_Resize lay the window out again.
        if (frmConfigOptionsUtilisateur.MultiEcranModifier)
        {
            if (_oBag.UserGlobalSettings.Gestion_Multi_Ecran)
                _lastWindowsState = FormWindowState.Normal;
            Resize_FromAlerte(0);
            f_Resize();
        }

        frmConfigOptionsUtilisateur.Dispose();
        // If AppLanguage now differs and the user answers Yes, an open planning is saved and
        // closed before the restart. It is saved through Planning_EnregistrerSous when Est_Fichier
        // is set and Enregistrer(false) otherwise; the restart also happens when no planning is
        // open.
        if (language != (string)_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.AppLanguage) &&
            MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#4073",
                    "Vous venez de modifier la langue de l'application.%/Desirez-vous relancer l'application pour appliquer les changements maintenant ?"),
                _oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention"), MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
        {
            if (_oPlanning != null && _oPlanning.Est_Ouvert)
            {
                if (_oPlanning.FileInfo.Est_Fichier)
                {
                    Planning_EnregistrerSous();
                }
                else
                {
                    _oPlanning.Enregistrer(false);
                }

                Planning_Fermer(true, true);
            }

            System.Windows.Forms.Application.Restart();
        }
    }

    /// <summary>
    /// If LicenceModifiee is set after the dialog, the planning is closed and this form is closed
    /// too.
    /// </summary>
    public void Action_Affiche_Apropos()
    {
        _oBag.Licence.Afficher_Fenetre_Apropos();
        if (_oBag.Licence.LicenceManager.LicenceModifiee)
        {
            Planning_Fermer(true, true);
            Close();
        }
    }

    /// <summary>
    /// Returns the mode picked in the dialog, or 1 when the dialog does not end with OK.
    /// </summary>
    public int Action_Affiche_Selection_Affichage()
    {
        var frmDialogAssitantSelectionModeAfficheDefaut =
            new frmDialogAssitantSelectionModeAfficheDefaut(_oBag, _oPlanning);
        var result = 1;
        if (frmDialogAssitantSelectionModeAfficheDefaut.ShowDialog(this) == DialogResult.OK)
            result = frmDialogAssitantSelectionModeAfficheDefaut.Mode_Affichage_Selectionner;
        frmDialogAssitantSelectionModeAfficheDefaut.Dispose();

        return result;
    }

    /// <summary>
    /// Recherche_Mise_A_Jour fills version by reference. When it returns true, that version goes to
    /// Action_Affiche_MiseAJour; otherwise a message box is shown.
    /// </summary>
    public void Action_Rechercher_Mise_A_Jour()
    {
        Version version = new Version();
        if (Recherche_Mise_A_Jour(false, ref version))
        {
            Action_Affiche_MiseAJour(version);
        }
        else
        {
            MessageBox.Show(this,
                _oBag.Local.GetText(Asy.Id_Res, "_#2100", "Votre version de DirectPlanning est à jour."),
                "DirectPlanning 4",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Steps the Gantt time scale up by one and stops at 5: scale 4 becomes 5, and 5 stays as it
    /// is. Nothing happens when _frmGantt is null.
    /// </summary>
    private void Action_Echelle_Suivante()
    {
        if (_frmGantt != null && _frmGantt.FormStatus.Num_Echelle_Temps < 5)
            Action_Changer_EchelleTemps(_frmGantt.FormStatus.Num_Echelle_Temps + 1);
    }
}
