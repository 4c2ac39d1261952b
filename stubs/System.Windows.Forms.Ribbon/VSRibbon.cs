// The project's own ribbon types (VSRibbon*), declared nowhere else and written in
// System.Windows.Forms, where the callers name them (004 frmMain*), from those callers. They extend
// the ribbon stand-in beside them.
using System.Drawing;

namespace System.Windows.Forms
{
    public enum VSRibbonButtonStyle
    {
        Default,
        Normal,
        Standard,
        Classic,
        Check,
        CheckBoxDropDown,
        Drop,
        DropDown,
        DropDownText,
        SplitDropDown,
        SingleButton,
        SplitButton,
        ToolStripItem,
        RibbonButtonDefautStyle,
        RibbonButtonMenuStyle
    }

    public class VSRibbon : Ribbon
    {
    }

    public class VSRibbonPanel : RibbonPanel
    {
    }

    public class VSRibbonSeparator : RibbonSeparator
    {
    }

    public class VSRibbonItemGroup : RibbonItemGroup
    {
    }

    public class VSRibbonButton : RibbonButton
    {
        public VSRibbonButton() { }
        public VSRibbonButton(string texte) : base(texte) { }

        public new VSRibbonButtonStyle Style { get; set; }
        public bool CheckOnClick { get; set; }
        public bool ShowDropDownAutomatique { get; set; }
        public bool IsGrouped { get; set; }
        public string AltKey { get; set; }
        public Size DropDownArrowSize { get; set; }
        public Image FlashSmallImage { get; set; }
        public Image ToolTipImage { get; set; }
        public string ToolTipTitle { get; set; }

        internal override bool OuvreListeAuClic => DropDownItems.Count > 0 && (ShowDropDownAutomatique || !AUnClic);

        /// <summary>A check button turns over before its command runs.</summary>
        internal override void PerformClick()
        {
            if (!Enabled) return;
            if (CheckOnClick) Checked = !Checked;
            OnClick(EventArgs.Empty);
        }
    }
}
