/*
 * Exercises the script editor control: its change flag and TextChanged event as text is typed into
 * the inner text box, and the autocomplete item that matches member paths typed with arguments. A
 * polling helper pumps the message loop so that delayed reactions are handled before the asserts.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Calrevo.Controls;
using FastColoredTextBoxNS;
using Xunit;

namespace Tests.Script
{
    [Collection("WinForms")]
    public class VSScriptEditorTests
    {
        [Fact]
        public void An_edit_raises_TextChanged_once_until_the_text_is_set_again()
        {
            using (VSScriptEditor w_editor = new VSScriptEditor())
            {
                int w_nb = 0;
                w_editor.TextChanged += (s, e) => w_nb++;
                w_editor.Text = "x = 1\r\ny = 2";
                FastColoredTextBox w_box = (FastColoredTextBox)w_editor.Controls.Find("txt_Editor", true).Single();

                // The condition is always false, so this just pumps messages for 300 ms. Any
                // delayed reaction to setting Text has then run before the flag is checked.
                f_Attendre(() => false, 300);
                Assert.False(w_editor.IsChanged);
                Assert.Equal("x = 1\r\ny = 2", w_editor.Text);

                w_box.InsertText("z");
                f_Attendre(() => w_editor.IsChanged, 20000);
                w_box.InsertText("t");
                // After the second edit the counter stays at 1: the event fires once per change,
                // not once per keystroke.
                f_Attendre(() => false, 300);
                Assert.True(w_editor.IsChanged);
                Assert.Equal(1, w_nb);

                // Assigning Text clears the change flag again, which re-arms the single event.
                w_editor.Text = "x = 3";
                Assert.False(w_editor.IsChanged);
            }
        }

        [Fact]
        public void Autocomplete_matches_members_with_their_arguments_collapsed()
        {
            var w_item = new VSScriptEditor.ScriptEditorAutocompleteItem("Client.Adresses().Ville");

            // The typed "(2)" matches the item's empty "()". The replacement keeps what was typed,
            // argument included, and appends the item's last segment.
            Assert.Equal(CompareResult.Visible, w_item.Compare("client.adresses(2).vi"));
            Assert.Equal("client.adresses(2).Ville", w_item.GetTextForReplace());
            Assert.Equal("Ville", w_item.ToString());
            // An item stays hidden until the typed text reaches its last segment; "cl" shows the
            // one-segment item Client but hides the longer path.
            Assert.Equal(CompareResult.Hidden, w_item.Compare("client.ad"));
            Assert.Equal(CompareResult.Hidden, w_item.Compare("cl"));
            Assert.Equal(CompareResult.Visible, new VSScriptEditor.ScriptEditorAutocompleteItem("Client").Compare("cl"));
        }

        /// <summary>
        /// The condition is tested before the time, so a condition that is already true returns
        /// without pumping any messages.
        /// </summary>
        private static void f_Attendre(System.Func<bool> p_Condition, int p_ms)
        {
            Stopwatch w_chrono = Stopwatch.StartNew();
            while (!p_Condition() && w_chrono.ElapsedMilliseconds < p_ms)
                Application.DoEvents();
        }
    }
}
