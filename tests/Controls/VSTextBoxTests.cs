/*
 * Exercises the input controls of CalreVo.Controls through their inner text boxes. Keystrokes are
 * checked for refusal; then text is set and the Validating and Validated steps are raised in that
 * order, and the test reads what Value, BoxText or BoxDate end up holding. Several tests first
 * call FrenchCulture, and their expected strings ("12,50", "25/12/2026") assume a comma decimal
 * separator and day-first dates. Other tests draw controls to a bitmap so that they load their
 * button images, show a form so that binding and focus take effect, and read the check states of a
 * tri-state tree.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using Xunit;
using static Tests.Controls.ControlTestHelper;

namespace Tests.Controls
{
    /// <summary>
    /// Each test creates its own controls inside using blocks, so they are disposed at the end of
    /// that test.
    /// </summary>
    public class VSTextBoxTests
    {
        [Fact]
        public void Integer_box_takes_digits_and_sign_and_refuses_letters()
        {
            FrenchCulture();
            // The range -100 to 1000 includes the negative value validated below.
            using (var box = new VSTextBox { BoxDataType = eTextBoxDataType.Integer, MinValue = -100, MaxValue = 1000 })
            {
                // KeyRefused returning false means the character was let through. The comma is
                // expected to be refused in this integer box, while the decimal box in the next
                // test accepts it.
                Assert.False(KeyRefused(box.TextBox1, '7'));
                Assert.False(KeyRefused(box.TextBox1, '-'));
                Assert.True(KeyRefused(box.TextBox1, 'a'));
                Assert.True(KeyRefused(box.TextBox1, ','));

                // Setting Text directly does not go through key filtering, so only the raised
                // validation steps turn "-42" into Value.
                box.TextBox1.Text = "-42";
                var e = new CancelEventArgs();
                Raise(box.TextBox1, "OnValidating", e);
                Raise(box.TextBox1, "OnValidated", EventArgs.Empty);
                // Cancel left false means Validating accepted the text.
                Assert.False(e.Cancel);
                Assert.Equal(-42, box.Value);
            }
        }

        [Fact]
        public void Decimal_box_takes_the_culture_separator_and_keeps_its_digits()
        {
            FrenchCulture();
            // DecimalDigits = 2 decides how many decimals the box displays after validation.
            using (var box = new VSTextBox { BoxDataType = eTextBoxDataType.Decimal, DecimalDigits = 2, MaxValue = 1000 })
            {
                Assert.False(KeyRefused(box.TextBox1, ','));
                Assert.True(KeyRefused(box.TextBox1, 'x'));

                // The text is typed with the comma separator. Validated gives Value = 12.5m and
                // rewrites the display padded to two decimals, "12,50". Trim allows for padding
                // around the displayed text.
                box.TextBox1.Text = "12,5";
                Raise(box.TextBox1, "OnValidated", EventArgs.Empty);
                Assert.Equal(12.5m, box.Value);
                Assert.Equal("12,50", box.TextBox1.Text.Trim());
            }
        }

        [Fact]
        public void Decimal_box_left_unedited_keeps_the_digits_it_does_not_show()
        {
            FrenchCulture();
            using (var box = new VSTextBox { BoxDataType = eTextBoxDataType.Decimal, DecimalDigits = 2, MaxValue = 1000 })
            {
                // BoxText takes the value with a dot whatever the culture. The display rounds it
                // to two decimals: 12.3456 becomes "12,35", because the dropped part 0.0056 is at
                // least 0.005.
                box.BoxText = "12.3456";
                Assert.Equal("12,35", box.TextBox1.Text.Trim());

                var e = new CancelEventArgs();
                Raise(box.TextBox1, "OnValidating", e);
                Raise(box.TextBox1, "OnValidated", EventArgs.Empty);
                Assert.False(e.Cancel);
                // The displayed text was left unedited, so validating must not write back the
                // rounded 12.35. BoxText keeps all four decimals.
                Assert.Equal("12.3456", box.BoxText);
            }
        }

        [Fact]
        public void Unit_box_stores_a_typed_decimal()
        {
            FrenchCulture();
            using (var box = new VSUniteTextBox { BoxDataType = eUniteBoxDataType.Decimal, DecimalDigits = 2 })
            {
                // The unit box's text box is txt_Texte rather than TextBox1, and its value is
                // typed with a comma.
                box.txt_Texte.Text = "12,5";
                var e = new CancelEventArgs();
                Raise(box.txt_Texte, "OnValidating", e);
                Raise(box.txt_Texte, "OnValidated", EventArgs.Empty);
                Assert.False(e.Cancel);
                // BoxText stores the typed value with a dot and without padding to DecimalDigits:
                // "12.5", not "12.50".
                Assert.Equal("12.5", box.BoxText);
            }
        }

        [Fact]
        public void Read_only_box_refuses_every_key()
        {
            // ReadOnly makes even a letter in a String box refused.
            using (var box = new VSTextBox { BoxDataType = eTextBoxDataType.String, ReadOnly = true })
            {
                Assert.True(KeyRefused(box.TextBox1, 'a'));
            }
        }

        [Fact]
        public void Zero_display_follows_the_zero_rule()
        {
            FrenchCulture();
            using (var hide = new VSTextBox { BoxDataType = eTextBoxDataType.Integer, ZeroValue = eTextBoxZero.ZeroYesHide })
            using (var show = new VSTextBox { BoxDataType = eTextBoxDataType.Integer, ZeroValue = eTextBoxZero.ZeroYes })
            using (var empty = new VSTextBox { BoxDataType = eTextBoxDataType.Integer, ZeroValue = eTextBoxZero.ZeroEmptyYes })
            {
                hide.Value = 0;
                show.Value = 0;
                // With ZeroYesHide a zero value shows as empty text, while ZeroYes shows "0".
                Assert.Equal("", hide.TextBox1.Text);
                Assert.Equal("0", show.TextBox1.Text.Trim());

                // An empty entry stays empty with ZeroEmptyYes, and becomes 0 otherwise.
                empty.TextBox1.Text = "";
                // Only Validated is raised here; the empty text must not be turned into 0 for the
                // ZeroEmptyYes box.
                Raise(empty.TextBox1, "OnValidated", EventArgs.Empty);
                show.TextBox1.Text = "";
                Raise(show.TextBox1, "OnValidated", EventArgs.Empty);
                Assert.Equal("", empty.BoxText);
                // The ZeroYes box turns the same empty entry into "0".
                Assert.Equal("0", show.BoxText);
            }
        }

        [Fact]
        public void Date_box_takes_digits_and_separator_and_reads_a_typed_date()
        {
            FrenchCulture();
            using (var box = new VSDateTimeBox { BoxDataType = eDateTimeBoxDataType.Date })
            {
                // The date separator is accepted and a letter is refused.
                Assert.False(KeyRefused(box.TextBox1, '/'));
                Assert.True(KeyRefused(box.TextBox1, 'j'));

                // The date is read day first. BoxDate is already set after Validating alone, with
                // no Validated step raised.
                box.TextBox1.Text = "25/12/2026";
                var e = new CancelEventArgs();
                Raise(box.TextBox1, "OnValidating", e);
                Assert.False(e.Cancel);
                Assert.Equal(new DateTime(2026, 12, 25), box.BoxDate);
            }
        }

        [Fact]
        public void Button_images_load_from_the_embedded_resource_when_drawn()
        {
            using (var box = new VSTextBox { RbtnVisible = true, Size = new Size(200, 22) })
            using (var bmp = new Bitmap(200, 22))
            using (var tree = new VSTriStateTreeview())
            {
                // The box is never shown, so DrawToBitmap is what forces it to paint. A non-null
                // RbtnImage afterwards shows that the right button image was loaded.
                box.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 22));
                Assert.NotNull(box.RbtnImage);
                // The tree is not drawn, yet its ImageList is expected to hold three images.
                Assert.Equal(3, tree.ImageList.Images.Count);
            }
        }

        [Fact]
        public void Check_box_bound_to_a_text_column_writes_back_0_when_the_user_unchecks_it()
        {
            var table = new DataTable("TACHE");
            table.Columns.Add("ACTIF", typeof(string));
            // The text column holds "True" rather than a bool.
            table.Rows.Add("True");
            using (var form = new Form { ShowInTaskbar = false })
            using (var box = new VSCheckBox())
            {
                // Here binding comes before the box is added to the form; the test at the end of
                // this file binds after adding it, so both orders are covered.
                box.BindData(table, "ACTIF");
                form.Controls.Add(box);
                // Showing the form gives the parented box a binding context, so Checked reflects
                // the row.
                form.Show();
                Assert.True(box.Checked);

                // The click at (5, 5) falls inside the inner check box and toggles it off.
                box.CheckBox1.Focus();
                Clic(box.CheckBox1, new Point(5, 5));
                Assert.False(box.Checked);
                // Raising Validating on the VSCheckBox itself is what writes back. The text column
                // receives "0", not "False".
                Raise(box, "OnValidating", new CancelEventArgs());
                Assert.Equal("0", table.Rows[0]["ACTIF"]);
            }
        }

        [Fact]
        public void Tree_leaves_a_node_as_it_was_when_a_BeforeCheck_handler_cancels_its_change()
        {
            using (var form = new Form { ShowInTaskbar = false })
            using (var tree = new VSTriStateTreeview())
            {
                form.Controls.Add(tree);
                TreeNode groupe = tree.Nodes.Add("Tâche");
                TreeNode champ = groupe.Nodes.Add("Durée");
                groupe.Nodes.Add("Début");
                form.Show();
                // Checking one of the two children leaves the group partially checked,
                // GreyChecked.
                tree.CheckNode(champ);
                Assert.Equal(VSTriStateTreeview.eCheckState.GreyChecked, tree.GetNodeCheckState(groupe));

                // This handler cancels every BeforeCheck that follows.
                tree.BeforeCheck += (s, e) => e.Cancel = true;
                tree.SelectedNode = groupe;
                // Space on the selected group would change its check state; with the change
                // cancelled, the group keeps GreyChecked.
                Raise(tree, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Assert.Equal(VSTriStateTreeview.eCheckState.GreyChecked, tree.GetNodeCheckState(groupe));
                // The cancelling handler is still attached, and champ is expected to stay checked
                // after another CheckNode call.
                tree.CheckNode(champ);
                Assert.True(tree.IsNodeChecked(champ));
            }
        }

        [Fact]
        public void Check_box_bound_to_a_text_column_holding_1_shows_checked()
        {
            var table = new DataTable("TACHE");
            table.Columns.Add("ACTIF", typeof(string));
            // "1" in a text column is read as checked.
            table.Rows.Add("1");
            using (var form = new Form { ShowInTaskbar = false })
            using (var box = new VSCheckBox())
            {
                form.Controls.Add(box);
                box.BindData(table, "ACTIF");
                form.Show();
                Assert.True(box.Checked);
            }
        }

        [Fact]
        public void Box_button_hidden_then_shown_again_keeps_its_own_image()
        {
            // Three distinct bitmaps let Assert.Same tell whether each control kept its own image.
            Image image1 = new Bitmap(16, 16), image2 = new Bitmap(16, 16), image3 = new Bitmap(16, 16);
            using (var combo = new VSComboBox { LbtnImage = image1, LbtnButtonVisible = true, Size = new Size(200, 22) })
            using (var text = new VSTextBox { RbtnImage = image2, RbtnVisible = true, Size = new Size(200, 22) })
            using (var picker = new VsCodeLibellePicker { LbtnImage = image3, LbtnVisible = true, Size = new Size(200, 22) })
            using (var bmp = new Bitmap(200, 22))
            {
                // DrawToBitmap forces each control to paint, which is when button images are
                // handled.
                Action draw = () =>
                {
                    foreach (Control box in new Control[] { combo, text, picker })
                        box.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 22));
                };
                draw();
                // Hiding and then showing each button between draws must not swap the image set
                // above for another one.
                combo.LbtnButtonVisible = false;
                text.RbtnVisible = false;
                picker.LbtnVisible = false;
                draw();
                combo.LbtnButtonVisible = true;
                text.RbtnVisible = true;
                picker.LbtnVisible = true;
                draw();
                Assert.Same(image1, combo.LbtnImage);
                Assert.Same(image2, text.RbtnImage);
                Assert.Same(image3, picker.LbtnImage);
            }
        }
    }
}
