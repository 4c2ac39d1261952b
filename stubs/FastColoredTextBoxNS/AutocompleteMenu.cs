// Stand-in for the FastColoredTextBox code editor box (namespace FastColoredTextBoxNS), which no
// package registry serves here. Own code, written from its callers in CalrevoControls
// (VSScriptEditor): the autocomplete popup that lists, as the user types, the items whose Compare
// accepts the fragment before the caret, and writes the chosen one in its place.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public enum CompareResult
    {
        Hidden,
        Visible
    }

    public class AutocompleteItem
    {
        public AutocompleteItem(string p_Text)
        {
            Text = p_Text;
            ImageIndex = -1;
        }

        public string Text { get; set; }
        public int ImageIndex { get; set; }
        public AutocompleteMenu Parent { get; internal set; }

        /// <summary>Shown when the text starts with the fragment, case ignored.</summary>
        public virtual CompareResult Compare(string p_fragmentText)
        {
            if (Text.StartsWith(p_fragmentText, StringComparison.OrdinalIgnoreCase) && Text != p_fragmentText)
                return CompareResult.Visible;
            return CompareResult.Hidden;
        }

        public virtual string GetTextForReplace()
        {
            return Text;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>A member offered after a dot: "obj.Me" offers "Method" and writes "obj.Method".</summary>
    public class MethodAutocompleteItem : AutocompleteItem
    {
        public MethodAutocompleteItem(string p_Text) : base(p_Text)
        {
        }

        public override CompareResult Compare(string p_fragmentText)
        {
            int i = p_fragmentText.LastIndexOf('.');
            if (i < 0)
                return CompareResult.Hidden;
            if (Text.StartsWith(p_fragmentText.Substring(i + 1), StringComparison.OrdinalIgnoreCase))
                return CompareResult.Visible;
            return CompareResult.Hidden;
        }

        public override string GetTextForReplace()
        {
            string w_fragment = Parent == null || Parent.Fragment == null ? string.Empty : Parent.Fragment.Text;
            return w_fragment.Substring(0, w_fragment.LastIndexOf('.') + 1) + Text;
        }
    }

    /// <summary>A block of code; "^" marks where the caret lands once it is written.</summary>
    public class SnippetAutocompleteItem : AutocompleteItem
    {
        public SnippetAutocompleteItem(string p_Snippet) : base(p_Snippet)
        {
        }

        /// <summary>The first line, without the caret mark.</summary>
        public override string ToString()
        {
            string w_ligne = Text.Replace("^", string.Empty).Split('\n')[0].TrimEnd('\r');
            return w_ligne == Text ? w_ligne : w_ligne + "...";
        }
    }

    public class AutocompleteMenu : ToolStripDropDown
    {
        private const int MinFragmentLength = 2;

        private readonly FastColoredTextBox _tb;
        private readonly ToolStripControlHost _host;

        /// <summary>A new menu on a box replaces the one it had.</summary>
        public AutocompleteMenu(FastColoredTextBox p_tb)
        {
            _tb = p_tb;
            if (_tb.MenuAutocompletion != null)
                _tb.MenuAutocompletion.f_Detacher();
            _tb.MenuAutocompletion = this;

            AutoClose = false;
            AutoSize = false;
            Margin = Padding.Empty;
            Padding = Padding.Empty;
            SearchPattern = @"[\w\.]";
            Items = new AutocompleteListView(this);
            _host = new ToolStripControlHost(Items) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
            base.Items.Add(_host);

            _tb.KeyDown += f_tb_KeyDown;
            _tb.KeyUp += f_tb_KeyUp;
            _tb.LostFocus += f_tb_LostFocus;
        }

        public new AutocompleteListView Items { get; private set; }

        /// <summary>Chars that make up the fragment before the caret.</summary>
        public string SearchPattern { get; set; }

        /// <summary>Tab also writes the chosen item.</summary>
        public bool AllowTabKey { get; set; }

        /// <summary>The text before the caret that the items are compared with.</summary>
        public Range Fragment { get; private set; }

        /// <summary>Lists the items for the fragment before the caret; closes when none fits.</summary>
        public void ShowForFragment()
        {
            Fragment = f_Fragment();
            string w_fragment = Fragment.Text;
            if (_tb.ReadOnly || w_fragment.Length < MinFragmentLength || Items.Filter(w_fragment) == 0)
            {
                Close();
                return;
            }
            int w_hauteur = Math.Min(Items.Items.Count * (Items.Font.Height + 4) + 4, Items.MaximumSize.Height > 0 ? Items.MaximumSize.Height : 300);
            Items.Size = new Size(Items.Width, w_hauteur);
            _host.Size = Items.Size;
            Size = Items.Size;
            Point w_point = _tb.GetPositionFromCharIndex(Fragment.Start);
            w_point.Offset(0, _tb.Font.Height + 2);
            Show(_tb, w_point);
            _tb.Focus();
        }

        /// <summary>Writes the item in place of the fragment; a "^" in it gives the caret's place.</summary>
        internal void Choisir(AutocompleteItem p_Item)
        {
            string w_texte = p_Item.GetTextForReplace().Replace("\r\n", "\n");
            int w_caret = w_texte.IndexOf('^');
            _tb.Select(Fragment.Start, Fragment.End - Fragment.Start);
            _tb.InsertText(w_texte.Replace("^", string.Empty));
            if (w_caret >= 0)
                _tb.SelectionStart = Fragment.Start + w_caret;
            Close();
            _tb.Focus();
        }

        private Range f_Fragment()
        {
            Regex w_regex = new Regex(SearchPattern);
            string w_texte = _tb.TexteInterne;
            int w_fin = _tb.SelectionStart;
            int w_debut = w_fin;
            while (w_debut > 0 && w_regex.IsMatch(w_texte[w_debut - 1].ToString()))
                w_debut--;
            return new Range(_tb, w_debut, w_fin);
        }

        private void f_Detacher()
        {
            _tb.KeyDown -= f_tb_KeyDown;
            _tb.KeyUp -= f_tb_KeyUp;
            _tb.LostFocus -= f_tb_LostFocus;
            Close();
        }

        private void f_tb_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Visible)
                return;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    Items.Deplacer(-1);
                    break;
                case Keys.Down:
                    Items.Deplacer(1);
                    break;
                case Keys.Tab:
                    if (!AllowTabKey)
                        return;
                    Items.ChooseSelected();
                    break;
                case Keys.Enter:
                    Items.ChooseSelected();
                    break;
                case Keys.Escape:
                    Close();
                    break;
                default:
                    return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void f_tb_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Escape:
                case Keys.ShiftKey:
                case Keys.ControlKey:
                case Keys.Menu:
                    return;
            }
            ShowForFragment();
        }

        /// <summary>Closes when the box loses the focus, unless to a click in the list.</summary>
        private void f_tb_LostFocus(object sender, EventArgs e)
        {
            if (!Visible || Items.ClientRectangle.Contains(Items.PointToClient(Control.MousePosition)))
                return;
            Close();
        }
    }

    /// <summary>The list of the popup: one line per item that fits the fragment.</summary>
    public class AutocompleteListView : ListView
    {
        private readonly AutocompleteMenu _menu;
        private IEnumerable<AutocompleteItem> _source = new AutocompleteItem[0];

        internal AutocompleteListView(AutocompleteMenu p_menu)
        {
            _menu = p_menu;
            View = View.Details;
            HeaderStyle = ColumnHeaderStyle.None;
            FullRowSelect = true;
            MultiSelect = false;
            HideSelection = false;
            Columns.Add(string.Empty);
            ItemActivate += (s, e) => ChooseSelected();
        }

        public ImageList ImageList
        {
            get { return SmallImageList; }
            set { SmallImageList = value; }
        }

        /// <summary>The list is read again at each keystroke, so items added later are offered too.</summary>
        public void SetAutocompleteItems(IEnumerable<AutocompleteItem> p_Items)
        {
            _source = p_Items;
        }

        /// <summary>Lists the items whose Compare accepts the fragment; gives their count.</summary>
        public int Filter(string p_fragment)
        {
            BeginUpdate();
            Items.Clear();
            foreach (AutocompleteItem w_item in _source)
            {
                w_item.Parent = _menu;
                if (w_item.Compare(p_fragment) == CompareResult.Visible)
                    Items.Add(new ListViewItem(w_item.ToString(), w_item.ImageIndex) { Tag = w_item });
            }
            Columns[0].Width = Math.Max(Width - 4, 10);
            if (Items.Count > 0)
                Items[0].Selected = true;
            EndUpdate();
            return Items.Count;
        }

        internal void Deplacer(int p_pas)
        {
            if (Items.Count == 0)
                return;
            int w_index = SelectedIndices.Count == 0 ? 0 : SelectedIndices[0] + p_pas;
            w_index = Math.Max(0, Math.Min(Items.Count - 1, w_index));
            Items[w_index].Selected = true;
            Items[w_index].EnsureVisible();
        }

        internal void ChooseSelected()
        {
            if (SelectedItems.Count > 0)
                _menu.Choisir((AutocompleteItem)SelectedItems[0].Tag);
        }
    }
}
