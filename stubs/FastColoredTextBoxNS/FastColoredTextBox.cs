// Stand-in for the FastColoredTextBox code editor box (namespace FastColoredTextBoxNS), which no
// package registry serves here. Own code, written from its callers in CalrevoControls
// (VSScriptEditor): a RichTextBox that colours ranges of its text with styles, runs the VB syntax
// highlighter and raises TextChangedDelayed shortly after each change. The layout settings of a
// drawn editor (char size, paddings, line numbers, service colours, selection colour) are kept as
// given: the RichTextBox lays its text out itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class FastColoredTextBox : RichTextBox, ISupportInitialize
    {
        private readonly List<Style> _Styles = new List<Style>();
        private StyleIndex[] _Masques = new StyleIndex[0];
        private readonly Timer _TimerDelayed;
        private bool _blnInit;
        private bool _blnColoriage;
        private string _FinDeLigne = Environment.NewLine;

        public FastColoredTextBox()
        {
            AllowDrop = true;
            AcceptsTab = true;
            DetectUrls = false;
            _TimerDelayed = new Timer { Interval = 100 };
            _TimerDelayed.Tick += f_TimerDelayed_Tick;
        }

        /// <summary>Raised once the text has stayed unchanged for 100 ms after a change.</summary>
        public event EventHandler<TextChangedEventArgs> TextChangedDelayed;

        public char[] AutoCompleteBracketsList { get; set; }
        public string AutoIndentCharsPatterns { get; set; }
        public Size AutoScrollMinSize { get; set; }
        public Brush BackBrush { get; set; }
        public int CharHeight { get; set; }
        public int CharWidth { get; set; }
        public string CommentPrefix { get; set; }
        public Color DisabledColor { get; set; }
        public bool IsReplaceMode { get; set; }
        public char LeftBracket { get; set; }
        public char RightBracket { get; set; }
        public Padding Paddings { get; set; }
        public ServiceColors ServiceColors { get; set; }
        public bool ShowLineNumbers { get; set; }
        /// <summary>Colour of the selection highlight (not of the selected text).</summary>
        public new Color SelectionColor { get; set; }
        public Language Language { get; set; }
        public SyntaxHighlighter SyntaxHighlighter { get; set; }

        /// <summary>Zoom in percent.</summary>
        public int Zoom
        {
            get { return (int)Math.Round(ZoomFactor * 100); }
            set { ZoomFactor = value / 100f; }
        }

        /// <summary>
        /// Lines are held with "\n" inside; the text is given back with the line ends it was set
        /// with ("\r\n" or "\n").
        /// </summary>
        public override string Text
        {
            get { return base.Text.Replace("\n", _FinDeLigne); }
            set
            {
                string w_texte = value ?? string.Empty;
                _FinDeLigne = w_texte.Contains("\r\n") ? "\r\n" : (w_texte.Contains("\n") ? "\n" : Environment.NewLine);
                base.Text = w_texte.Replace("\r\n", "\n");
            }
        }

        /// <summary>The whole text.</summary>
        public Range Range
        {
            get { return new Range(this, 0, TexteInterne.Length); }
        }

        /// <summary>Text as held inside, with "\n" line ends: the positions of ranges and of the caret
        /// (TextLength may count line ends otherwise).</summary>
        internal string TexteInterne
        {
            get { return base.Text; }
        }

        internal AutocompleteMenu MenuAutocompletion { get; set; }

        public void BeginInit()
        {
            _blnInit = true;
        }

        public void EndInit()
        {
            _blnInit = false;
        }

        /// <summary>Replaces the selection with the text and puts the caret after it.</summary>
        public void InsertText(string p_Text)
        {
            SelectedText = (p_Text ?? string.Empty).Replace("\r\n", "\n");
        }

        public int PointToPosition(Point p_Point)
        {
            return GetCharIndexFromPosition(p_Point);
        }

        /// <summary>Forgets every style and the ranges they colour.</summary>
        public void ClearStylesBuffer()
        {
            _Styles.Clear();
            _Masques = new StyleIndex[TexteInterne.Length];
        }

        /// <summary>Runs the highlighter of the language on the range and colours the text.</summary>
        public virtual void OnSyntaxHighlight(TextChangedEventArgs p_args)
        {
            if (SyntaxHighlighter != null && Language == Language.VB)
                SyntaxHighlighter.VBSyntaxHighlight(p_args.ChangedRange);
            f_Coloriser();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_blnColoriage || _blnInit)
                return;
            _Masques = new StyleIndex[TexteInterne.Length];
            _TimerDelayed.Stop();
            _TimerDelayed.Start();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ReadOnly || AutoCompleteBracketsList == null)
                return;
            // Pairs (opening, closing): typing an opening char writes the pair with the caret
            // inside; typing the closing char in front of the same char steps over it.
            for (int i = 0; i + 1 < AutoCompleteBracketsList.Length; i += 2)
            {
                char w_ouvrant = AutoCompleteBracketsList[i];
                char w_fermant = AutoCompleteBracketsList[i + 1];
                if (e.KeyChar == w_fermant && SelectionLength == 0 && SelectionStart < TexteInterne.Length && TexteInterne[SelectionStart] == w_fermant)
                {
                    SelectionStart++;
                    e.Handled = true;
                    return;
                }
                if (e.KeyChar == w_ouvrant)
                {
                    int w_position = SelectionStart;
                    SelectedText = new string(new[] { w_ouvrant, w_fermant });
                    SelectionStart = w_position + 1;
                    e.Handled = true;
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _TimerDelayed.Dispose();
            base.Dispose(disposing);
        }

        private void f_TimerDelayed_Tick(object sender, EventArgs e)
        {
            _TimerDelayed.Stop();
            TextChangedEventArgs w_args = new TextChangedEventArgs(Range);
            OnSyntaxHighlight(w_args);
            if (TextChangedDelayed != null)
                TextChangedDelayed(this, w_args);
        }

        internal StyleIndex GetStyleMask(Style p_Style, bool p_blnAjouter)
        {
            int w_index = _Styles.IndexOf(p_Style);
            if (w_index < 0)
            {
                if (!p_blnAjouter)
                    return StyleIndex.None;
                if (_Styles.Count == 16)
                    throw new InvalidOperationException("FastColoredTextBox: 16 styles at most.");
                _Styles.Add(p_Style);
                w_index = _Styles.Count - 1;
            }
            return (StyleIndex)(1 << w_index);
        }

        internal StyleIndex[] Masques
        {
            get
            {
                if (_Masques.Length != TexteInterne.Length)
                    _Masques = new StyleIndex[TexteInterne.Length];
                return _Masques;
            }
        }

        /// <summary>
        /// Paints each run of chars with the same styles; where styles overlap, the one registered
        /// first wins.
        /// </summary>
        private void f_Coloriser()
        {
            StyleIndex[] w_masques = Masques;
            int w_debut = SelectionStart;
            int w_longueur = SelectionLength;
            _blnColoriage = true;
            try
            {
                Select(0, TexteInterne.Length);
                base.SelectionColor = ForeColor;
                SelectionBackColor = BackColor;
                SelectionFont = Font;
                int i = 0;
                while (i < w_masques.Length)
                {
                    int j = i + 1;
                    while (j < w_masques.Length && w_masques[j] == w_masques[i])
                        j++;
                    TextStyle w_style = f_StylePrincipal(w_masques[i]);
                    if (w_style != null)
                    {
                        Select(i, j - i);
                        if (w_style.ForeBrush is SolidBrush)
                            base.SelectionColor = ((SolidBrush)w_style.ForeBrush).Color;
                        if (w_style.BackgroundBrush is SolidBrush)
                            SelectionBackColor = ((SolidBrush)w_style.BackgroundBrush).Color;
                        SelectionFont = w_style.GetFont(Font);
                    }
                    i = j;
                }
                Select(w_debut, w_longueur);
            }
            finally
            {
                _blnColoriage = false;
            }
        }

        private TextStyle f_StylePrincipal(StyleIndex p_Masque)
        {
            for (int i = 0; i < _Styles.Count; i++)
            {
                if ((p_Masque & (StyleIndex)(1 << i)) != 0 && _Styles[i] is TextStyle)
                    return (TextStyle)_Styles[i];
            }
            return null;
        }
    }

    /// <summary>Colours of the editor's service marks, as the designer's resources give them.</summary>
    [Serializable]
    public class ServiceColors
    {
    }

    public enum Language
    {
        Custom,
        VB
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Range p_ChangedRange)
        {
            ChangedRange = p_ChangedRange;
        }

        public Range ChangedRange { get; private set; }
    }
}
