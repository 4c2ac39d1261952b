/*
 * Extends the standard rich text box with three features. Dropped text or file paths are inserted
 * at the caret. A French-labelled edit context menu is rebuilt each time it opens. Printing is
 * paged through the control's native EM_FORMATRANGE message. Menu labels come from static fields
 * shared by every instance, so setting them once relabels all boxes. Printing keeps its position
 * in an instance field between PrintPage calls, so one print job should run at a time per box.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace CalreVo.Controls
{
    public class VSRichTextBox : RichTextBox
    {
        /// <summary>
        /// The ANSI entry point is used; every call here passes pointers only, so no string
        /// conversion is involved.
        /// </summary>
        [DllImport("USER32", EntryPoint = "SendMessageA")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        /// <summary>
        /// PrintPageEventArgs bounds are in hundredths of an inch and EM_FORMATRANGE expects twips
        /// (1440 per inch), so each value is multiplied by 14.4; a 100-unit margin becomes 1440
        /// twips.
        /// </summary>
        const double AnInch = 14.4;
        const int WM_USER = 0x0400;
        const int EM_FORMATRANGE = WM_USER + 57;


        /// <summary>
        /// Sequential layout makes these structs match the Win32 CHARRANGE, FORMATRANGE and RECT
        /// layouts that are marshalled to the control.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CHARRANGE
        {
            public int cpMin;
            public int cpMax;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct FORMATRANGE
        {
            public IntPtr hdc;
            public IntPtr hdcTarget;
            public RECT rc;
            public RECT rcPage;
            public CHARRANGE chrg;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        private ContextMenuStrip _cms_Edit;
        /// <summary>
        /// The setter moves the Opening handler from the old strip to the new one, so only the
        /// current strip rebuilds its items; assigning null just detaches.
        /// </summary>
        internal virtual ContextMenuStrip cms_Edit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _cms_Edit; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cms_Edit != null)
                {
                    _cms_Edit.Opening -= crms_Cube_Opening;
                }
                _cms_Edit = value;
                if (_cms_Edit != null)
                {
                    _cms_Edit.Opening += crms_Cube_Opening;
                }
            }
        } // cms_Edit : Menu contextuel

        /// <summary>
        /// An empty label means the built-in French default is shown in the context menu; set these
        /// once to localize every instance.
        /// </summary>
        private static string _Msg_Cut = "";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_Cut
        {
            get { return _Msg_Cut; }
            set { _Msg_Cut = value; }
        } // Msg_Cut : Message d'"option de contextmenu"
        private static string _Msg_Copy = "";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_Copy
        {
            get { return _Msg_Copy; }
            set { _Msg_Copy = value; }
        } // Msg_Copy : Message d'"option de contextmenu"
        private static string _Msg_Paste = "";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_Paste
        {
            get { return _Msg_Paste; }
            set { _Msg_Paste = value; }
        } // Msg_Paste : Message d'"option de contextmenu"
        private static string _Msg_Delete = "";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_Delete
        {
            get { return _Msg_Delete; }
            set { _Msg_Delete = value; }
        } // Msg_Delete : Message d'"option de contextmenu"
        private static string _Msg_SelectAll = "";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_SelectAll
        {
            get { return _Msg_SelectAll; }
            set { _Msg_SelectAll = value; }
        } // Msg_SelectAll : Message d'"option de contextmenu"

        public VSRichTextBox()
        {
            // Cet appel est requis par le Concepteur.
            InitializeComponent();

            // Assigned through the property so the Opening handler gets attached before the strip
            // is shown.
            cms_Edit = new ContextMenuStrip();

            // Cree le menu contextuel
            ContextMenuStrip = cms_Edit;
            // Drop support is enabled here; the handlers below decide which data formats are
            // accepted.
            AllowDrop = true;
            DragEnter += VSRichTextBox_DragEnter;
            DragDrop += VSRichTextBox_DragDrop;
            LinkClicked += Link_Clicked;
        } // Sub New()

        // Déclaration de Finalize du composant pour nettoyer la liste des composants.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Mono hands back the box's own font (the shared default one) as SelectionFont:
                // that one is not disposed, or every control created afterwards fails to draw.
                if (SelectionFont != null && !ReferenceEquals(SelectionFont, Font))
                {
                    SelectionFont.Dispose();
                }
                DragEnter -= VSRichTextBox_DragEnter;
                DragDrop -= VSRichTextBox_DragDrop;
                LinkClicked -= Link_Clicked;
                // Setting the property to null afterwards also runs the setter's detach branch
                // before the field is cleared.
                if (cms_Edit != null)
                {
                    _cms_Edit.Opening -= crms_Cube_Opening;
                    cms_Edit.Items.Clear();
                    cms_Edit.Dispose();
                    cms_Edit = null;
                }
            } // If disposing Then
            base.Dispose(disposing);
        } // protected override Sub Dispose(Boolean disposing)

        // le composant requis par le Concepteur
        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        private void InitializeComponent()
        {
        } // Sub InitializeComponent()

        /// <summary>
        /// Inserts text at the caret and leaves the caret just after it; a space is appended unless
        /// the text already ends with a newline.
        /// </summary>
        public void Inserer_Texte(String p_Texte)
        {
            // The prefix length equals the current SelectionStart, so the caret target below is
            // the old caret position plus the inserted length.
            String l_TmpDeb = Rtf.Substring(0, SelectionStart);
            String l_Texte;
            if (p_Texte.EndsWith(System.Environment.NewLine))
            {
                l_Texte = p_Texte;
            }
            else
            {
                l_Texte = p_Texte + " ";
            }
            // Zero length makes SelectedText insert at the caret instead of replacing a selection.
            SelectionLength = 0;
            SelectedText = l_Texte;
            // The box stores line breaks as a single character, so CRLF is collapsed before
            // counting; inserting "ab\r\n" at position 5 puts the caret at 5 + 3 = 8.
            SelectionStart = l_TmpDeb.Length + l_Texte.Replace(System.Environment.NewLine, "\n").Length;
            SelectionLength = 0;
            ScrollToCaret();
            Focus();
        } // Sub Inserer_Texte(p_Texte As String)

        void VSRichTextBox_DragEnter(object sender, DragEventArgs e)
        {
            // Only plain text or file lists are offered a Copy effect; anything else shows the
            // no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.Text) || e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            } // If 
            else
            {
                e.Effect = DragDropEffects.None;
            } // If...Else
        } // Sub VSRichTextBox_DragEnter(sender As Object, e As DragEventArgs)

        void VSRichTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // Text takes precedence when a drop carries both text and a file list.
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                Inserer_Texte(e.Data.GetData(DataFormats.Text).ToString());
            } // If
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                String[] lcol_TabFich = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (String l_fich in lcol_TabFich)
                {
                    // Each path ends with a newline, so it lands on its own line and gets no
                    // trailing space.
                    Inserer_Texte(l_fich + System.Environment.NewLine);
                } // For Each
            } // ElseIf
            e.Effect = DragDropEffects.None;
        } // Sub VSRichTextBox_DragDrop(sender As Object, e As DragEventArgs)

        void Link_Clicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                // Failures to open the link are swallowed, so a bad link never raises out of the
                // click event.
                Process.Start(e.LinkText);
            } // Try
            catch
            {
            } // Catch
        } // Sub Link_Clicked(sender As Object, e As LinkClickedEventArgs)

        #region Gestion d'impression
        int _charPrint = 0;
        /// <summary>
        /// Call once per PrintPage event; the box keeps track of the next character to print across
        /// pages.
        /// </summary>
        public void Print(System.Drawing.Printing.PrintPageEventArgs e)
        {
            _charPrint = f_Print_Page(_charPrint, -1, e);
            // EM_FORMATRANGE returns the index just past the last character that fit, so anything
            // less than TextLength means more pages remain.
            if (_charPrint < TextLength)
            {
                e.HasMorePages = true;
            } // If
            else
            {
                // Resetting to zero lets the next print job start from the beginning of the text.
                _charPrint = 0;
            } // If...Else
        } // Sub Print(e As System.Drawing.Printing.PrintPageEventArgs)

        /// <summary>
        /// Renders characters charFrom..charTo onto the page's device context and returns the index
        /// of the first character that did not fit; charTo of -1 means through the end of the text.
        /// </summary>
        int f_Print_Page(int charFrom, int charTo, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (TextLength == 0)
            {
                return 0;
            } // If TextLength = 0 Then

            // An explicit end is clamped to the text length, and a start past the end returns at
            // once without rendering.
            if (charTo > -1)
            {
                if (charTo > TextLength)
                {
                    charTo = TextLength;
                }
                if (charFrom > charTo)
                {
                    return charTo;
                }
            } // If charTo > -1 Then

            CHARRANGE l_charRange;
            l_charRange.cpMin = charFrom;
            l_charRange.cpMax = charTo;

            RECT l_printBuffer;
            // rc is the margin area that receives the text and rcPage the full page, both
            // converted to twips.
            l_printBuffer.Top = (int)Math.Round(e.MarginBounds.Top * AnInch);
            l_printBuffer.Bottom = (int)Math.Round(e.MarginBounds.Bottom * AnInch);
            l_printBuffer.Left = (int)Math.Round(e.MarginBounds.Left * AnInch);
            l_printBuffer.Right = (int)Math.Round(e.MarginBounds.Right * AnInch);

            RECT l_pageBuffer;
            l_pageBuffer.Top = (int)Math.Round(e.PageBounds.Top * AnInch);
            l_pageBuffer.Bottom = (int)Math.Round(e.PageBounds.Bottom * AnInch);
            l_pageBuffer.Left = (int)Math.Round(e.PageBounds.Left * AnInch);
            l_pageBuffer.Right = (int)Math.Round(e.PageBounds.Right * AnInch);

            // The HDC must be released before the Graphics object is used again, which is done
            // after the message returns.
            IntPtr l_pHDC = e.Graphics.GetHdc();

            FORMATRANGE l_formatRange;
            l_formatRange.chrg = l_charRange;
            l_formatRange.hdc = l_pHDC;
            l_formatRange.hdcTarget = l_pHDC;
            l_formatRange.rc = l_printBuffer;
            l_formatRange.rcPage = l_pageBuffer;

            IntPtr res = new IntPtr(0);

            IntPtr wp = IntPtr.Zero;
            // A nonzero wParam tells the control to render the text, not just measure it.
            wp = new IntPtr(1);

            IntPtr lp = IntPtr.Zero;
            // The struct is copied into unmanaged memory because SendMessage receives it as a raw
            // pointer; that memory is freed right after the call.
            lp = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_formatRange));

            Marshal.StructureToPtr(l_formatRange, lp, false);
            res = SendMessage(this.Handle, EM_FORMATRANGE, wp, lp);
            Marshal.FreeCoTaskMem(lp);

            e.Graphics.ReleaseHdc(l_pHDC);

            return res.ToInt32();
        } // Function f_Print_Page(charFrom As Integer, charTo As Integer, e As System.Drawing.Printing.PrintPageEventArgs) As Integer
        #endregion

        #region Gestion des menus contextuels

        /// <summary>
        /// Rebuilds the menu on every opening so item availability follows the current selection,
        /// ReadOnly state and text.
        /// </summary>
        private void crms_Cube_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ToolStripItemCollection lcol_menu = cms_Edit.Items;
            lcol_menu.Clear();
            if (!this.ReadOnly)
            {
                // Cut, Paste and Delete are added only for editable boxes; Cut, Copy and Delete
                // are greyed out when nothing is selected.
                lcol_menu.Add(_Msg_Cut.Length > 0 ? _Msg_Cut : "Couper", null, (_, __) => cms_Cut()).Enabled = SelectedText.Length > 0;
            } // If Not Me.ReadOnly Then
            lcol_menu.Add(_Msg_Copy.Length > 0 ? _Msg_Copy : "Copier", null, (_, __) => cms_Copy()).Enabled = SelectedText.Length > 0;
            if (!this.ReadOnly)
            {
                lcol_menu.Add(_Msg_Paste.Length > 0 ? _Msg_Paste : "Coller", null, (_, __) => cms_Paste());
                lcol_menu.Add(_Msg_Delete.Length > 0 ? _Msg_Delete : "Supprimer", null, (_, __) => cms_Delete()).Enabled = SelectedText.Length > 0;
            } // If Not Me.ReadOnly Then
            lcol_menu.Add("-");
            // Select All is greyed out when the box is empty.
            lcol_menu.Add(_Msg_SelectAll.Length > 0 ? _Msg_SelectAll : "Tout Selectionner", null, (_, __) => cms_SelectAll()).Enabled = Text.Length > 0;
            // Annule l'affichage si le menu est vide
            e.Cancel = (cms_Edit.Items.Count == 0);
        } // Sub crms_Cube_Opening(sender As Object, e As System.ComponentModel.CancelEventArgs)

        private void cms_Bold()
        {
            Font l_Font = new Font("Arial", 12, FontStyle.Bold);
            if (SelectionLength > 0)
            {
                if (SelectionFont != null)
                {
                    SelectionFont.Dispose();
                }
                SelectionFont = l_Font;
            }
        } // Sub cms_Bold()
        /// <summary>
        /// Cut is a copy followed by deleting the selection, so it does nothing when nothing is
        /// selected.
        /// </summary>
        private void cms_Cut()
        {
            cms_Copy();
            cms_Delete();
        }
        private void cms_Copy()
        {
            if (SelectionLength > 0)
            {
                Clipboard.SetText(SelectedText);
            }
        } // Sub cms_Copy()
        private void cms_Paste()
        {
            // Paste is skipped unless the clipboard holds text.
            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                Paste();
            }
        }
        private void cms_Delete()
        {
            if (SelectionLength > 0)
            {
                SelectedText = "";
            }
        }
        private void cms_SelectAll()
        {
            SelectAll();
        }
        #endregion
    } // Class VSRichTextBox
} // Namespace CalreVo.Controls
