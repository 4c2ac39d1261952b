/*
 * Orders tree nodes by the ordre of the Type_calendrier stored in each node's Tag; any pair it
 * cannot read this way compares as equal (0).
 */
using System;
using System.Windows.Forms;
using System.Collections;
namespace DirectPlanning.WinLayer {
	public class SortTreeItem_Cal : IComparer {
		public SortTreeItem_Cal() {
		}

		public int Compare(object x, object y) {
			// Uses exact type equality, so instances of TreeNode subclasses also compare as equal.
			if (x.GetType() != typeof(TreeNode) || y.GetType() != typeof(TreeNode)) return 0;
			TreeNode xx = (TreeNode)x;
			TreeNode yy = (TreeNode)y;
			if (xx.Tag == null || yy.Tag == null) return 0;
			if (xx.Tag.GetType() != typeof(Type_calendrier) || yy.Tag.GetType() != typeof(Type_calendrier)) return 0;
			Type_calendrier xx2 = (Type_calendrier)xx.Tag;
			Type_calendrier yy2 = (Type_calendrier)yy.Tag;
			return xx2.ordre.CompareTo(yy2.ordre);

		}

	}

}
