/*
 * Shows a single row of radio-style split buttons inside a FlowLayoutPanel, with two arrow buttons
 * that appear only when the last button runs past the panel's width. Add_Button builds each
 * button, gives it a tooltip and the shared click handler, and bumps _IndexMax. Clear empties the
 * row and resets that index. A button click marks the button pressed and raises ButtonClick,
 * carrying the button's Name as key. The arrow buttons look for the first and last buttons that
 * are mostly visible, then scroll about one page of buttons into view.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class ctlFlowPanelBoutons : UserControl
    {
        private ToolTip _ToolTip;
        public FlowLayoutPanel.ControlCollection Boutons
        {
            get
            {
                return flp_Buttons.Controls;
            }
        }
        /// <summary>
        /// Index of the last button in flp_Buttons, so it equals Count - 1; -1 means the row is
        /// empty.
        /// </summary>
        private Int32 _IndexMax = -1;
        public ctlFlowPanelBoutons()
        {
            // L'appel est requis par le Concepteur Windows Form.
            InitializeComponent();
            this._ToolTip = new ToolTip();
            // Ajoutez une initialisation quelconque après l'appel InitializeComponent()
            this.AutoSize = true;
            this.AutoScroll = false;
            pan_Flow.BorderStyle = BorderStyle.None;
            flp_Buttons.BorderStyle = BorderStyle.None;
            flp_Buttons.Left = pan_Flow.Left;
            flp_Buttons.Top = pan_Flow.Top;
            flp_Buttons.Height = pan_Flow.Height;
            flp_Buttons.Width = pan_Flow.Width;
            flp_Buttons.BorderStyle = BorderStyle.FixedSingle;
            flp_Buttons.AutoScroll = false;
            // Scroll ranges are zeroed and scrollbars hidden while AutoScroll is off, then
            // AutoScroll is turned back on so ScrollControlIntoView can still shift the row; the
            // arrow buttons take the place of the scrollbars.
            flp_Buttons.VerticalScroll.Maximum = 0;
            flp_Buttons.HorizontalScroll.Maximum = 0;
            flp_Buttons.VerticalScroll.Visible = false;
            flp_Buttons.HorizontalScroll.Visible = false;
            flp_Buttons.AutoScroll = true;
            flp_Buttons.AutoSize = false;
            flp_Buttons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Without wrapping, every button stays on one row and any overflow goes off the right
            // edge, which is the case the arrows handle.
            flp_Buttons.WrapContents = false;
        }
        public void Clear()
        {
            //Enlever les handlers clic
            foreach (Control c in this.Controls)
            {
                try
                {
                    c.Click -= Evt_Button_Click;
                }
                catch { }
            }
            // Resetting _IndexMax to -1 keeps it equal to Count - 1 now that the row is empty.
            flp_Buttons.Controls.Clear();
            this._IndexMax = -1;
        }
        public VSSplitButton Add_Button(object p_Key, string p_LabelText, string p_ToolTipText)
        {
            VSSplitButton x_Button;
            x_Button = new VSSplitButton();
            x_Button.AutoSize = true;
            x_Button.ImageAlign = ContentAlignment.MiddleLeft;
            // The key is cast to string, so a key of any other type throws InvalidCastException;
            // the Name becomes the key sent with ButtonClick and used by Select_Button.
            x_Button.Name = (string)p_Key;
            x_Button.Text = p_LabelText;
            x_Button.Tag = p_ToolTipText;
            x_Button.Radio = true;
            x_Button.Size = new Size(90, 23);
            x_Button.SplitButtonType = eSplitButtonType.Dropdown;
            x_Button.UseVisualStyleBackColor = true;

            this._ToolTip.SetToolTip(x_Button, p_ToolTipText);
            x_Button.Click += Evt_Button_Click;
            flp_Buttons.Controls.Add(x_Button);
            // Arrow visibility is checked only after the new button is in the row, so the arrows
            // appear as soon as this button overflows.
            f_Affiche_Masque_Boutons_Deplacement();
            _IndexMax++;
            return x_Button;
        }

        public void Select_Button(object p_Key)
        {
            // Each child is cast to VSSplitButton. Only the first button whose Name matches is
            // pressed, and an unknown key changes nothing.
            foreach (VSSplitButton x_Button in this.flp_Buttons.Controls)
            {
                if (x_Button.Name == (string)p_Key)
                {
                    x_Button.Pressed = true;
                    return;
                }
            }
        }

        private void f_Affiche_Masque_Boutons_Deplacement()
        {
            // With zero or one button the arrows stay hidden, even if that one button is wider
            // than the panel.
            if (flp_Buttons.Controls.Count > 1)
            {
                if (flp_Buttons.Controls[flp_Buttons.Controls.Count - 1].Right > this.flp_Buttons.Width)
                {
                    btn_Gauche.Visible = true;
                    btn_Droite.Visible = true;
                }
                else
                {
                    btn_Gauche.Visible = false;
                    btn_Droite.Visible = false;
                }
            }
            else
            {
                btn_Gauche.Visible = false;
                btn_Droite.Visible = false;
            }
        }
        private void f_Configurer_Parametre(string p_CleActif, string p_CleLibelle)
        {
        }
        private bool f_Parametre_Est_Checke(string p_CleActif)
        {
            return false;
        }
        private bool f_Bouton_Est_Visible(int p_Index)
        {
            if (p_Index < 0 | p_Index >= flp_Buttons.Controls.Count)
                return false;
            else
            {
                // A button counts as visible when the points at 1/5 and 4/5 of its width both fall
                // in the client area. For example, Left=200 and Width=100 give x=220 and x=280;
                // with a client width of 250, 280 lies outside, so the button is not visible.
                Point x_PtG = new Point(flp_Buttons.Controls[p_Index].Left + (flp_Buttons.Controls[p_Index].Width / 5), 0);
                Point x_PtD = new Point(flp_Buttons.Controls[p_Index].Left + (flp_Buttons.Controls[p_Index].Width / 5) * 4, 0);
                if (flp_Buttons.ClientRectangle.Contains(x_PtG) && flp_Buttons.ClientRectangle.Contains(x_PtD))
                    return true;
                else
                    return false;
            }
        }
        private int f_Get_Index_Visible_Gauche()
        {
            int indice = 0;
            // Scans upward from 0 to the first visible button; if none is visible it stops at
            // _IndexMax. On an empty row it returns 0.
            while (!f_Bouton_Est_Visible(indice) && indice < _IndexMax)
                indice++;
            return indice;
        }
        private int f_Get_Index_Visible_Droite()
        {
            int indice = _IndexMax;
            // Scans down from _IndexMax to the last visible button, stopping at 0; on an empty row
            // it returns -1.
            while (!f_Bouton_Est_Visible(indice) && indice > 0)
                indice--;
            return indice;
        }
        #region Events de la classe
        private void Evt_Button_Click(object sender, EventArgs e)
        {
            // Every button added by Add_Button is a VSSplitButton, and this handler is attached
            // only to those buttons.
            VSSplitButton x_Button = (VSSplitButton)sender;
            //Selection visuelle du bouton
            x_Button.Pressed = true;

            //Raise d'un evenement typé 
            ButtonClick?.Invoke(this, new CtlFlowPanelBoutonsClicEventArgs(x_Button.Name));
        }

        private void ctlFlowPanelBoutons_Resize(object sender, EventArgs e)
        {
            // pan_Flow is docked Fill, so copying its width makes the button row follow the
            // control's width before the overflow check.
            this.flp_Buttons.Width = this.pan_Flow.Width;
            f_Affiche_Masque_Boutons_Deplacement();
        }

        private void btn_Gauche_Click(object sender, EventArgs e)
        {
            int indice = f_Get_Index_Visible_Gauche();
            if (indice > 0) indice--;
            flp_Buttons.ScrollControlIntoView(flp_Buttons.Controls[indice]);
        }

        private void btn_Droite_Click(object sender, EventArgs e)
        {
            int indice = f_Get_Index_Visible_Droite();
            if (indice < this._IndexMax) indice++;
            flp_Buttons.ScrollControlIntoView(flp_Buttons.Controls[indice]);
        }

        private void btn_Page_Gauche_Click(object sender, EventArgs e)
        {
            int indice = f_Get_Index_Visible_Gauche();
            // Moves back by the number of visible buttons. If buttons 8..11 are visible, tot=3 and
            // indice=8-4=4, so button 4 is scrolled into view. If 3..6 are visible, indice becomes
            // -1 and is clamped to 0.
            int tot = f_Get_Index_Visible_Droite() - indice;
            indice -= tot + 1;
            if (indice < 0) indice = 0;
            if (indice > this._IndexMax) indice = this._IndexMax;
            flp_Buttons.ScrollControlIntoView(flp_Buttons.Controls[indice]);
        }

        private void btn_Page_Droite_Click(object sender, EventArgs e)
        {
            int indice = f_Get_Index_Visible_Gauche();
            int tot = f_Get_Index_Visible_Droite();
            int ecart = tot - indice;
            // Moves forward by one page past the last visible button. If buttons 3..6 are visible,
            // ecart=3 and tot=6+4=10, which is then clamped to _IndexMax.
            tot += ecart + 1;
            if (tot > this._IndexMax) tot = this._IndexMax;
            if (tot < 0) tot = 0;
            flp_Buttons.ScrollControlIntoView(flp_Buttons.Controls[tot]);
        }
        #endregion

        // déclare une délégué d'un évènement (type évènement)
        public delegate void ButtonClickEventHandler(object sender, CtlFlowPanelBoutonsClicEventArgs e);
        // déclare l'événement
        public event ButtonClickEventHandler ButtonClick;
    }
    //-----------------------------------------------------------------------
    // classe de l'objet argument envoyé à l'événement
    //-----------------------------------------------------------------------
    public class CtlFlowPanelBoutonsClicEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the Name of the clicked button, passed in by Evt_Button_Click.
        /// </summary>
        private object _Key;

        public CtlFlowPanelBoutonsClicEventArgs(object Key)
        {
            _Key = Key;
        }
        // la propriété Key est en ReadOnly
        public object Key
        {
            get
            {
                return _Key;
            }
        }
    }
}
