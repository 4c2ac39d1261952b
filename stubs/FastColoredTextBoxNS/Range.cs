// Stand-in for the FastColoredTextBox code editor box (namespace FastColoredTextBoxNS), which no
// package registry serves here. Own code, written from its callers in CalrevoControls
// (VSScriptEditor): a range of the box's text, and the styles that colour it.
using System;
using System.Drawing;
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
    /// <summary>Chars [Start, End) of the box's text.</summary>
    public class Range
    {
        private readonly FastColoredTextBox _tb;

        public Range(FastColoredTextBox p_tb, int p_Start, int p_End)
        {
            _tb = p_tb;
            Start = Math.Max(0, p_Start);
            End = Math.Min(p_tb.TexteInterne.Length, Math.Max(Start, p_End));
        }

        public int Start { get; private set; }
        public int End { get; private set; }

        public string Text
        {
            get { return _tb.TexteInterne.Substring(Start, End - Start); }
        }

        /// <summary>Gives the style to every match of the regex inside the range.</summary>
        public void SetStyle(Style p_Style, Regex p_Regex)
        {
            StyleIndex w_masque = _tb.GetStyleMask(p_Style, true);
            StyleIndex[] w_masques = _tb.Masques;
            foreach (Match w_match in p_Regex.Matches(Text))
            {
                for (int i = Start + w_match.Index; i < Start + w_match.Index + w_match.Length; i++)
                    w_masques[i] |= w_masque;
            }
        }

        public void ClearStyle(params Style[] p_Styles)
        {
            StyleIndex w_masque = StyleIndex.None;
            foreach (Style w_style in p_Styles)
                w_masque |= _tb.GetStyleMask(w_style, false);
            ClearStyle(w_masque);
        }

        public void ClearStyle(StyleIndex p_Masque)
        {
            StyleIndex[] w_masques = _tb.Masques;
            for (int i = Start; i < End; i++)
                w_masques[i] &= ~p_Masque;
        }
    }

    /// <summary>One bit per style of a box; All clears every style.</summary>
    [Flags]
    public enum StyleIndex : ushort
    {
        None = 0,
        All = 0xFFFF
    }

    public abstract class Style : IDisposable
    {
        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>Text colour, background and font style; a null brush keeps the box's colour.</summary>
    public class TextStyle : Style
    {
        private Font _Font;

        public TextStyle(Brush p_ForeBrush, Brush p_BackgroundBrush, FontStyle p_FontStyle)
        {
            ForeBrush = p_ForeBrush;
            BackgroundBrush = p_BackgroundBrush;
            FontStyle = p_FontStyle;
        }

        public Brush ForeBrush { get; private set; }
        public Brush BackgroundBrush { get; private set; }
        public FontStyle FontStyle { get; private set; }

        /// <summary>The box's font in this style, made once per font.</summary>
        internal Font GetFont(Font p_Base)
        {
            if (_Font == null || _Font.FontFamily.Name != p_Base.FontFamily.Name || _Font.Size != p_Base.Size)
            {
                if (_Font != null)
                    _Font.Dispose();
                _Font = new Font(p_Base, FontStyle);
            }
            return _Font;
        }

        public override void Dispose()
        {
            if (_Font != null)
                _Font.Dispose();
            _Font = null;
            base.Dispose();
        }
    }
}
