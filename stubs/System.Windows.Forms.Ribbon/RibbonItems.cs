// Stand-in for the ribbon library (System.Windows.Forms.Ribbon*): written from the program's callers
// (004 frmMain*, 003/004 frmGanttXGantt*). Only the called types and members. Tabs, panels and items
// are plain objects; the Ribbon control (Ribbon.cs) shows them as plain clickable controls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonElementSizeMode { None, DropDown, Compact, CompactOnly, Medium, Large }
    public enum RibbonArrowDirection { Up, Down, Left, Right }
    public enum RibbonButtonStyle { Normal, DropDown, SplitDropDown }
    public enum RibbonOrbStyle { Office_2007, Office_2010 }
    public enum RibbonTheme { Blue, Silver, Black }
    public enum RibbonWindowMode { InsideWindow, NonClientAreaCustomDrawn, NonClientAreaGlass }

    /// <summary>The state a tab signals, from none to an alert; the code spells "none" two ways.</summary>
    public enum eTabEtat { Normal = 0, vsTabEtatAucun = 0, Information = 1, Alerte = 2 }

    /// <summary>A list of ribbon elements that tells its owner when it changes, so the display follows.</summary>
    public class RibbonElementCollection<T> : Collection<T>
    {
        internal event EventHandler Modifiee;

        public void AddRange(IEnumerable<T> elements)
        {
            foreach (T element in elements)
                Add(element);
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Modifiee?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Modifiee?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Modifiee?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Modifiee?.Invoke(this, EventArgs.Empty); }
    }

    public class RibbonItemCollection : RibbonElementCollection<RibbonItem> { }
    public class RibbonPanelCollection : RibbonElementCollection<RibbonPanel> { }
    public class RibbonTabCollection : RibbonElementCollection<RibbonTab> { }

    /// <summary>
    /// What tabs, panels and items share: a text, a tooltip, and the localisation codes that
    /// the program reads back (through dynamic) when the ribbon is localised.
    /// </summary>
    public abstract class RibbonElement : Component
    {
        private string _text = "";
        private string _toolTip;
        private string _texteDefaut;
        private string _toolTipDefaut;
        private bool _visible = true;
        private bool _enabled = true;

        /// <summary>Raised when something shown changes, so the ribbon redraws.</summary>
        internal event EventHandler Modifie;
        internal void SignalerModification() => Modifie?.Invoke(this, EventArgs.Empty);

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Code_Localisation { get; set; } = "_#0000";
        public string Code_Localisation_ToolTip { get; set; } = "_#0000";

        public virtual string Text
        {
            get => _text;
            set { _text = value ?? ""; SignalerModification(); }
        }

        public string ToolTip
        {
            get => _toolTip;
            set { _toolTip = value; SignalerModification(); }
        }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; SignalerModification(); }
        }

        public bool Enabled
        {
            get => _enabled;
            set { _enabled = value; SignalerModification(); }
        }

        /// <summary>The text before any localisation: the one the designer gave.</summary>
        public string Default_Localisation => _texteDefaut ?? Text;
        public string Default_Localisation_ToolTip => _toolTipDefaut ?? ToolTip ?? "";

        /// <summary>Puts a translated text in place of the text (or of the tooltip).</summary>
        public void Set_Localisation(string texte, bool blnToolTip)
        {
            if (blnToolTip)
            {
                _toolTipDefaut ??= ToolTip ?? "";
                ToolTip = texte;
            }
            else
            {
                _texteDefaut ??= Text;
                Text = texte;
            }
        }
    }

    public class RibbonTab : RibbonElement
    {
        public RibbonTab()
        {
            Panels.Modifiee += (s, e) => SignalerModification();
        }

        public RibbonPanelCollection Panels { get; } = new RibbonPanelCollection();
        public bool KeepAllPanelMaximized { get; set; }
        public string ToolTipTitle { get; set; }
        private eTabEtat _etat;

        /// <summary>The state the tab signals; the ribbon colours the tab after it.</summary>
        public eTabEtat Etat
        {
            get => _etat;
            set { _etat = value; SignalerModification(); }
        }
    }

    public class RibbonPanel : RibbonElement
    {
        public RibbonPanel()
        {
            Items.Modifiee += (s, e) => SignalerModification();
        }

        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
        public Color BackColor { get; set; } = SystemColors.Control;
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public bool Gradient { get; set; }
        public bool ButtonMoreEnabled { get; set; }
        public bool ButtonMoreVisible { get; set; }
    }

    public abstract class RibbonItem : RibbonElement
    {
        /// <summary>Where an item stands in a section of a menu.</summary>
        public enum ePositionsSectionMenu { Gauche = 0, Droite = 1 }

        public enum RibbonItemTextAlignment { Left, Center, Right }

        private bool _checked;

        public event EventHandler Click;

        public object Value { get; set; }
        public Image Image { get; set; }
        public ePositionsSectionMenu PositionSectionMenu { get; set; }
        public RibbonElementSizeMode MaxSizeMode { get; set; } = RibbonElementSizeMode.None;
        public RibbonElementSizeMode MinSizeMode { get; set; } = RibbonElementSizeMode.None;
        public RibbonItemTextAlignment TextAlignment { get; set; }
        public bool ToolTipVisible { get; set; } = true;
        public bool HighLight { get; set; }

        /// <summary>Shows the item again as it now is.</summary>
        public void RedrawItem() => SignalerModification();

        public virtual bool Checked
        {
            get => _checked;
            set { _checked = value; SignalerModification(); }
        }

        /// <summary>Runs the item's command, as a click of the user does.</summary>
        internal virtual void PerformClick()
        {
            if (Enabled)
                OnClick(EventArgs.Empty);
        }

        internal bool AUnClic => Click != null;

        protected virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);

        /// <summary>A blank square image of the given side, to stand in a button's place.</summary>
        public static Image CreateImage(int taille)
        {
            var image = new Bitmap(taille, taille);
            using (Graphics g = Graphics.FromImage(image))
                g.Clear(Color.Transparent);
            return image;
        }
    }

    public class RibbonButton : RibbonItem
    {
        public RibbonButton() { DropDownItems.Modifiee += (s, e) => SignalerModification(); }
        public RibbonButton(string texte) : this() { Text = texte; }

        public RibbonItemCollection DropDownItems { get; } = new RibbonItemCollection();
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public Size MinimumSize { get; set; }
        public RibbonArrowDirection DropDownArrowDirection { get; set; } = RibbonArrowDirection.Down;
        public RibbonButtonStyle Style { get; set; }

        /// <summary>A click opens the drop-down list when the button has no command of its own.</summary>
        internal virtual bool OuvreListeAuClic => DropDownItems.Count > 0 && !AUnClic;

        /// <summary>Set by the ribbon while the button's drop-down list is shown.</summary>
        internal ToolStripDropDown ListeOuverte { get; set; }

        public void CloseDropDown()
        {
            ListeOuverte?.Close();
            ListeOuverte = null;
        }
    }

    public class RibbonOrbMenuItem : RibbonButton
    {
    }

    public class RibbonSeparator : RibbonItem
    {
        public bool DisplayBlank { get; set; }
        public bool DrawBackground { get; set; } = true;
        public int FixedWidth { get; set; }
    }

    public class RibbonCheckBox : RibbonItem
    {
        public event EventHandler CheckBoxCheckChanged;

        public override bool Checked
        {
            get => base.Checked;
            set
            {
                if (value == base.Checked) return;
                base.Checked = value;
                CheckBoxCheckChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class RibbonTextBox : RibbonItem
    {
        private string _textBoxText = "";

        public event EventHandler TextBoxValidated;

        public bool AllowTextEdit { get; set; } = true;
        public int LabelWidth { get; set; }
        public int TextBoxWidth { get; set; } = 100;

        public string TextBoxText
        {
            get => _textBoxText;
            set { _textBoxText = value ?? ""; SignalerModification(); }
        }

        /// <summary>Takes the text the user typed and tells the program.</summary>
        internal void ValiderSaisie(string texte)
        {
            _textBoxText = texte ?? "";
            TextBoxValidated?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RibbonItemEventArgs : EventArgs
    {
        public RibbonItemEventArgs(RibbonItem item) { Item = item; }
        public RibbonItem Item { get; }
    }

    public class RibbonComboBox : RibbonTextBox
    {
        private RibbonItem _selectedItem;

        public RibbonComboBox() { DropDownItems.Modifiee += (s, e) => SignalerModification(); }

        public event EventHandler<RibbonItemEventArgs> DropDownItemClicked;

        public RibbonItemCollection DropDownItems { get; } = new RibbonItemCollection();
        public int DropDownMinWidth { get; set; }

        public RibbonItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                TextBoxText = value?.Text ?? "";
            }
        }

        /// <summary>The Value of the selected item; setting it selects the item holding that value.</summary>
        public object SelectedValue
        {
            get => _selectedItem?.Value;
            set
            {
                RibbonItem trouve = null;
                foreach (RibbonItem item in DropDownItems)
                {
                    if (item.Value != null && value != null && string.Equals(item.Value.ToString(), value.ToString()))
                    {
                        trouve = item;
                        break;
                    }
                }
                SelectedItem = trouve;
            }
        }

        /// <summary>The user picked an item: it becomes the selection and the program is told, by the combo and by the item's own click.</summary>
        internal void SelectionnerParUtilisateur(RibbonItem item)
        {
            SelectedItem = item;
            DropDownItemClicked?.Invoke(this, new RibbonItemEventArgs(item));
            item.PerformClick();
        }
    }

    public enum UpDownStyle { None, LabelTextBoxUpDown }

    public class RibbonUpDown : RibbonTextBox
    {
        public event MouseEventHandler UpButtonClicked;
        public event MouseEventHandler DownButtonClicked;

        public double Min_Value { get; set; }
        public double Max_Value { get; set; } = 100;
        public double Increment { get; set; } = 1;
        /// <summary>The up and down buttons change the value by Increment, within Min_Value and Max_Value.</summary>
        public bool Auto_Increment { get; set; }
        public string TextBoxUnit { get; set; } = "";
        public string LimitErrorText { get; set; }
        public UpDownStyle Style { get; set; }
        public StringAlignment TextBoxAlign { get; set; }
        public int UpDownSize { get; set; }

        private double? _valeur;

        /// <summary>The number shown in the box; text that is no number leaves the last value set (at first Min_Value).</summary>
        public new double Value
        {
            get => double.TryParse(TextBoxText, out double n) ? n : _valeur ?? Min_Value;
            set
            {
                _valeur = value;
                TextBoxText = value.ToString();
            }
        }

        internal void ClicHaut()
        {
            if (Auto_Increment) Value = Math.Min(Max_Value, Value + Increment);
            UpButtonClicked?.Invoke(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        internal void ClicBas()
        {
            if (Auto_Increment) Value = Math.Max(Min_Value, Value - Increment);
            DownButtonClicked?.Invoke(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }
    }

    public class RibbonItemGroup : RibbonItem
    {
        public RibbonItemGroup() { Items.Modifiee += (s, e) => SignalerModification(); }

        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
        public bool DrawBackground { get; set; } = true;
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
    }

    /// <summary>The small row of buttons above the tabs.</summary>
    public class RibbonQuickAccessToolbar : RibbonItemGroup
    {
        public bool DropDownButtonVisible { get; set; }
    }
}
