/*
 * Orders tree nodes by the Ordre value of the sTreeItem stored in each node's Tag, and treats any
 * pair it cannot read as equal.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    public class SortTreeItem : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            // The check is on exact type, so a class derived from TreeNode also returns 0.
            if (x.GetType() != typeof(System.Windows.Forms.TreeNode) || y.GetType() != typeof(System.Windows.Forms.TreeNode)) { return 0; }

            System.Windows.Forms.TreeNode a = (System.Windows.Forms.TreeNode)x;
            System.Windows.Forms.TreeNode b = (System.Windows.Forms.TreeNode)y;

            // A missing Tag, or one of another exact type, counts as equal instead of failing at
            // the casts below.
            if (a.Tag == null || b.Tag == null) { return 0; }
            if (a.Tag.GetType() != typeof(sTreeItem) || b.Tag.GetType() != typeof(sTreeItem)) { return 0; }

            sTreeItem atag = (sTreeItem)a.Tag;
            sTreeItem btag = (sTreeItem)b.Tag;
            // Sorts ascending by Ordre's own CompareTo, so a negative result puts node a first.
            return atag.Ordre.CompareTo(btag.Ordre);
            
        }
    }
}
