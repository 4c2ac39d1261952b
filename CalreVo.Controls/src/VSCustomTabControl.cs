/*
 * Draws every tab itself. Each tab is filled with a colour taken from the page's state, then from
 * the page's own colour, then from the selected colour set. The tab style then adds a border or an
 * underline, and the selected tab's label is drawn in bold. VSCustomTabPage pages are tracked as
 * they are added: their VisibilityChange event removes them from TabPages, or inserts them back
 * where they first stood, clamped to the current count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    /// <summary>
    /// Onglets dessinés par le contrôle : style de l'onglet (TabStyle), jeu de couleurs (ColorTabManager),
    /// couleur d'état des VSCustomTabPage (information, avertissement, alerte) ou couleur spécifique.
    /// Une VSCustomTabPage masquée quitte la liste des onglets et y revient à son OriginalIndex.
    /// </summary>
    public class VSCustomTabControl : TabControl
    {
        public enum eTabStyle
        {
            Normal,
            Boxed,
            Description,
            Softness,
            Style3D,
            StyleLinea,
            VisualStudio
        }

        public enum eTabColorManager
        {
            Custom,
            DotNetCustom,
            Lemon_Lime,
            Panel,
            Shades,
            TabPage,
            UserChoice
        }

        private eTabStyle _TabStyle = eTabStyle.Normal;
        private eTabColorManager _ColorTabManager = eTabColorManager.Custom;

        public VSCustomTabControl()
        {
            // Owner drawing is what makes the base control call OnDrawItem for each tab; under the
            // default mode the override below would not run.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public eTabStyle TabStyle
        {
            get { return _TabStyle; }
            // Invalidate forces a repaint so the new style shows at once; the colour-set setter
            // does the same.
            set { _TabStyle = value; Invalidate(); }
        }

        public eTabColorManager ColorTabManager
        {
            get { return _ColorTabManager; }
            set { _ColorTabManager = value; Invalidate(); }
        }

        /// <summary>Premier onglet dont le Tag vaut p_Tag, sinon null.</summary>
        public VSCustomTabPage Find_Tab_By_Tag(object p_Tag)
        {
            foreach (TabPage oPage in TabPages)
            {
                // The static Equals handles a null Tag, so searching for null returns the first
                // custom page that has no Tag.
                if (oPage is VSCustomTabPage oCustom && Equals(oCustom.Tag, p_Tag))
                    return oCustom;
            }
            return null;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is VSCustomTabPage oPage)
            {
                // Only the first addition records the index; reinsertion after a hide runs this
                // method again and must not overwrite it.
                if (oPage.OriginalIndex == -1)
                    oPage.OriginalIndex = TabPages.IndexOf(oPage);
                // Unsubscribing first keeps one handler per page, since the same page is added
                // again every time it is shown.
                oPage.VisibilityChange -= f_OnPageVisibilityChange;
                oPage.VisibilityChange += f_OnPageVisibilityChange;
            }
        }

        private void f_OnPageVisibilityChange(object sender, bool p_blnVisible)
        {
            VSCustomTabPage oPage = (VSCustomTabPage)sender;
            if (!p_blnVisible)
            {
                if (TabPages.Contains(oPage))
                    TabPages.Remove(oPage);
            }
            else if (!TabPages.Contains(oPage))
            {
                // Example: a page first at index 5, shown again while only 2 pages remain, goes in
                // at 2, the end; an index of -1 is raised to 0.
                int iIndex = Math.Max(0, Math.Min(oPage.OriginalIndex, TabPages.Count));
                TabPages.Insert(iIndex, oPage);
            }
        }

        /// <summary>Couleur de fond de l'onglet : d'abord l'état de la page, puis le jeu de couleurs.</summary>
        private Color f_TabBackColor(TabPage p_Page, bool p_blnSelected)
        {
            if (p_Page is VSCustomTabPage oCustom)
            {
                // Any other state falls through to the specific colour and then the colour set.
                switch (oCustom.TabState)
                {
                    case VSCustomTabPage.eTabState.Information: return Color.LightSkyBlue;
                    case VSCustomTabPage.eTabState.Warning: return Color.Gold;
                    case VSCustomTabPage.eTabState.Alert: return Color.LightCoral;
                }
                // ToArgb of opaque white is -1, so a white CouleurSpecifique counts as unset and
                // the colour set decides.
                if (_ColorTabManager == eTabColorManager.UserChoice && oCustom.CouleurSpecifique.ToArgb() != -1)
                    return oCustom.CouleurSpecifique;
            }
            switch (_ColorTabManager)
            {
                case eTabColorManager.Lemon_Lime: return p_blnSelected ? Color.LemonChiffon : Color.PaleGreen;
                case eTabColorManager.Shades: return p_blnSelected ? SystemColors.Window : SystemColors.ControlLight;
                case eTabColorManager.Panel: return p_blnSelected ? SystemColors.Window : SystemColors.Control;
                // TabPage takes the page's BackColor whether or not the tab is selected.
                case eTabColorManager.TabPage: return p_Page.BackColor;
                // Custom, DotNetCustom, and UserChoice without a specific colour all land here.
                default: return p_blnSelected ? SystemColors.Window : SystemColors.ControlLight;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // Draw requests for an index outside TabPages are ignored, rather than throwing on the
            // lookup.
            if (e.Index < 0 || e.Index >= TabPages.Count)
                return;
            TabPage oPage = TabPages[e.Index];
            bool blnSelected = e.Index == SelectedIndex;
            Rectangle rect = e.Bounds;
            using (SolidBrush oBrush = new SolidBrush(f_TabBackColor(oPage, blnSelected)))
            {
                e.Graphics.FillRectangle(oBrush, rect);
            }
            switch (_TabStyle)
            {
                case eTabStyle.Boxed:
                case eTabStyle.Style3D:
                    ControlPaint.DrawBorder3D(e.Graphics, rect, blnSelected ? Border3DStyle.Sunken : Border3DStyle.Raised);
                    break;
                case eTabStyle.StyleLinea:
                case eTabStyle.VisualStudio:
                    if (blnSelected)
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, rect.X, rect.Bottom - 2, rect.Width, 2);
                    break;
            }
            // Softness never uses bold, even for the selected tab.
            FontStyle style = blnSelected && _TabStyle != eTabStyle.Softness ? FontStyle.Bold : FontStyle.Regular;
            using (Font oFont = new Font(Font, style))
            {
                // Disabled pages get grey text; EndEllipsis shortens text that is wider than the
                // tab.
                TextRenderer.DrawText(e.Graphics, oPage.Text, oFont, rect, oPage.Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
