/*
 * Checks that hiding a VSCustomTabPage removes it from TabPages and from Find_Tab_By_Tag. Showing
 * it again puts it back at its first position, between the other two pages.
 */
using CalreVo.Controls;
using Xunit;

namespace Tests.Controls
{
    public class VSCustomTabControlTests
    {
        [Fact]
        public void Hidden_page_leaves_the_tabs_and_comes_back_at_its_original_index()
        {
            using (var tabs = new VSCustomTabControl())
            {
                var general = new VSCustomTabPage { Text = "Général", Tag = 1 };
                var notes = new VSCustomTabPage { Text = "Notes", Tag = 2 };
                var alertes = new VSCustomTabPage { Text = "Alertes", Tag = 3 };
                tabs.TabPages.AddRange(new System.Windows.Forms.TabPage[] { general, notes, alertes });

                notes.Visible = false;
                Assert.Equal(2, tabs.TabPages.Count);
                Assert.Null(tabs.Find_Tab_By_Tag(2));

                notes.Visible = true;
                // Index 1 is where the page sat when added, not the end of the list.
                Assert.Equal(1, tabs.TabPages.IndexOf(notes));
                Assert.Same(alertes, tabs.Find_Tab_By_Tag(3));
            }
        }
    }
}
