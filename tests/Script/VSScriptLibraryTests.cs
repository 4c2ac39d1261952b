/*
 * Loads this test assembly into a script library for a given script type and type_planning filter,
 * then checks what the library lists: objects with their nodes and sub-items, variables and
 * function templates. The second fact changes both the script type and the filter. The third goes
 * through the editor, which builds its explorer tree from an assembly path with a filter added
 * first.
 */
using System.Linq;
using System.Windows.Forms;
using Calrevo.Controls;
using Xunit;

namespace Tests.Script
{
    [Collection("WinForms")]
    public class VSScriptLibraryTests
    {
        private static VSScriptLibrary f_Library(int p_ScriptType, object p_TypePlanning)
        {
            VSScriptLibrary w_lib = new VSScriptLibrary(p_ScriptType);
            // The filter is set before LoadAssembly, the same order the editor test keeps with
            // AddFilter before SetAssembly.
            w_lib.Filters.Add("type_planning", p_TypePlanning);
            w_lib.LoadAssembly(typeof(Article).Assembly);
            return w_lib;
        }

        [Fact]
        public void Library_lists_the_attributed_classes_members_variables_and_functions()
        {
            // Script type 1 with filter 2 keeps Quantite (filters 1 and 2), drops Cadence (filter
            // 3 only) and drops Reglage (script type 2).
            VSScriptLibrary w_lib = f_Library(1, 2);

            VSScriptObject w_article = w_lib.Objects.Single(a => a.Name == "Article");
            Assert.Equal("Article courant", w_article.Description);
            // The node holds Libelle; the empty node is left out; Cadence fails the filter and
            // Reglage belongs to script type 2.
            Assert.Equal(new[] { "Informations", "Quantite", "Lot" }, w_article.SubItems.Select(a => a.Name));
            // Libelle has no filter, so the node keeps its single child in both script types.
            Assert.Equal("Libelle", w_article.SubItems[0].SubItems.Single().Name);
            // The sub-class is expanded with the members of Lot.
            VSScriptObject w_lot = w_article.SubItems[2];
            Assert.Equal(0, w_lot.ArrayLength);
            Assert.Equal("Code", w_lot.SubItems.Single().Name);

            Assert.Equal("Compteur", w_lib.Variables.Single().Name);
            // Templates show only visible parameter names in braces. Changement's expanded object
            // arguments and MemeJour's hidden ones do not appear, and the list is sorted because
            // its order is not asserted.
            Assert.Equal(new[] { "Arrondir({Valeur},{Decimales})", "Changement({Objet},{Defaut})", "MemeJour()" },
                w_lib.Functions.Select(a => a.Template).OrderBy(a => a));
        }

        [Fact]
        public void Another_script_type_takes_its_own_attributes()
        {
            VSScriptLibrary w_lib = f_Library(2, 3);

            VSScriptObject w_article = w_lib.Objects.Single(a => a.Name == "Article");
            // Type 2 with filter 3 reverses the member choice. Only MemeJour is marked USED_IN 2,
            // and Compteur belongs to type 1, so there are no variables.
            Assert.Equal(new[] { "Informations", "Cadence", "Reglage", "Lot" }, w_article.SubItems.Select(a => a.Name));
            Assert.Equal("MemeJour", w_lib.Functions.Single().Name);
            Assert.Empty(w_lib.Variables);
        }

        [Fact]
        public void Editor_explorer_shows_the_library_of_an_assembly()
        {
            using (VSScriptEditor w_editor = new VSScriptEditor())
            {
                w_editor.AddFilter("type_planning", 2);
                // The second argument is the script type, here 1, so the tree matches the first
                // library test.
                w_editor.SetAssembly(typeof(Article).Assembly.Location, 1);

                TreeView w_tree = (TreeView)w_editor.Controls.Find("tvw_Explorer", true).Single();
                // Root nodes are keyed by group ("Objets", "Fonctions", "Var"). Member keys are
                // full dotted paths, with "()" after a method, as in Article.Lot().Code.
                TreeNode w_article = w_tree.Nodes["Objets"].Nodes["Article"];
                Assert.NotNull(w_article.Nodes["Article.Lot()"].Nodes["Article.Lot().Code"]);
                Assert.Equal("Article courant", w_article.ToolTipText);
                Assert.NotNull(w_tree.Nodes["Fonctions"].Nodes["Arrondir({Valeur},{Decimales})"]);
                Assert.NotNull(w_tree.Nodes["Var"].Nodes["Compteur"]);
            }
        }
    }
}
