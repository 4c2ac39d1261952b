/*
 * Checks that SortTreeItem orders tree nodes by the Ordre of the sTreeItem held in each node's
 * Tag, not by the node text.
 */
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.WinLayer
{
    public class SortTreeItemTests
    {
        /// <summary>
        /// The text doubles as the Code. Only Ordre drives the sort, and it is stored as a short.
        /// </summary>
        private static TreeNode Noeud(string p_strTexte, short p_intOrdre)
        {
            return new TreeNode(p_strTexte) { Tag = new sTreeItem { Type = sTreeItem.eType.Machine, Code = p_strTexte, Ordre = p_intOrdre } };
        }

        [Fact]
        public void Resource_tree_sorts_nodes_by_their_order_not_their_text()
        {
            // As frmCopieCalendrier sorts its source and destination trees.
            using (var w_Arbre = new TreeView { TreeViewNodeSorter = new SortTreeItem() })
            {
                w_Arbre.Nodes.Add(Noeud("A", 3));
                w_Arbre.Nodes.Add(Noeud("B", 1));
                w_Arbre.Nodes.Add(Noeud("C", 2));
                w_Arbre.Sort();
                // Alphabetical order would give "ABC". Ordre values 1, 2 and 3 give B, C, A.
                Assert.Equal("BCA", w_Arbre.Nodes[0].Text + w_Arbre.Nodes[1].Text + w_Arbre.Nodes[2].Text);
            }
        }
    }
}
