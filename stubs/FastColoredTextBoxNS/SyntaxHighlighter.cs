// Stand-in for the FastColoredTextBox code editor box (namespace FastColoredTextBoxNS), which no
// package registry serves here. Own code, written from its callers in CalrevoControls
// (VSScriptEditor.ScriptSyntaxHighlighter): the VB highlighter that colours strings, comments,
// numbers and keywords.
using System.Drawing;
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
    public class SyntaxHighlighter
    {
        protected static readonly RegexOptions RegexCompiledOption = RegexOptions.Compiled;

        protected readonly FastColoredTextBox currentTb;

        // Registered in this order on first use: a string wins over a comment sign inside it, a
        // comment over the keywords it holds.
        protected readonly Style StringStyle = new TextStyle(Brushes.Brown, null, FontStyle.Regular);
        protected readonly Style CommentStyle = new TextStyle(Brushes.Green, null, FontStyle.Italic);
        protected readonly Style NumberStyle = new TextStyle(Brushes.Magenta, null, FontStyle.Regular);
        protected readonly Style KeywordStyle = new TextStyle(Brushes.Blue, null, FontStyle.Regular);

        private static readonly Regex _VBStringRegex = new Regex("\"(?:\"\"|[^\"\\n])*\"?", RegexCompiledOption);
        private static readonly Regex _VBNumberRegex = new Regex(@"\b\d+(\.\d+)?\b", RegexCompiledOption);
        private static readonly Regex _VBKeywordRegex = new Regex(
            @"\b(And|As|Boolean|Case|Dim|Do|Each|Else|ElseIf|End|False|For|Function|If|In|Integer|Is|Long|Loop|New|Next|Not|Nothing|Or|Return|Select|Step|String|Sub|Then|To|True|Until|While)\b",
            RegexOptions.IgnoreCase | RegexCompiledOption);

        public SyntaxHighlighter(FastColoredTextBox p_tb)
        {
            currentTb = p_tb;
        }

        public virtual void VBSyntaxHighlight(Range range)
        {
            // The comment sign is the box's CommentPrefix ("'" when none is given), or REM.
            string w_prefixe = Regex.Escape(string.IsNullOrEmpty(currentTb.CommentPrefix) ? "'" : currentTb.CommentPrefix);
            Regex w_commentRegex = new Regex("(" + w_prefixe + @"|\bREM\b).*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

            range.ClearStyle(StringStyle, CommentStyle, NumberStyle, KeywordStyle);
            range.SetStyle(StringStyle, _VBStringRegex);
            range.SetStyle(CommentStyle, w_commentRegex);
            range.SetStyle(NumberStyle, _VBNumberRegex);
            range.SetStyle(KeywordStyle, _VBKeywordRegex);
        }
    }
}
