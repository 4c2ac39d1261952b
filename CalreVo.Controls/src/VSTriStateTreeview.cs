using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Resources;


namespace CalreVo.Controls
{
    /// <summary>
    /// Tree drawing a three-state check box as each node's image; the image index is the check
    /// state, matching eCheckState.
    /// </summary>
    public class VSTriStateTreeview : TreeView
    {
        /// <summary>
        /// Values are image indexes: 0 partly checked, 1 unchecked, 2 checked. Combining states
        /// with bitwise AND depends on these numbers.
        /// </summary>
        public enum eCheckState { GreyChecked = 0, Unchecked, Checked }

        private ImageList _TriStateImages;
        private System.ComponentModel.IContainer components;

        #region Constructor
        public VSTriStateTreeview()
        {
            InitializeComponent();

            // New nodes start unchecked through the default image index 1.
            ImageList = _TriStateImages;
            ImageIndex = 1;
            SelectedImageIndex = 1;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CheckBoxes = false;

            _TriStateImages = new ImageList(components);
            // La taille de l'icône depend du ResImages.dll
            _TriStateImages.ImageSize = new Size(16, 16);
            _TriStateImages.TransparentColor = Color.Magenta;

            ResourceManager l_rm = new ResourceManager("Calrevo.Controls." + "resImages", this.GetType().Assembly);
            Icon l_ico = (Icon)l_rm.GetObject("checkbox0");
            // L'ordre d'insertion est lié à eCheckState, i.e. à l'yindex de l'image
            _TriStateImages.Images.Add(l_ico);
            l_ico = (Icon)l_rm.GetObject("checkbox1");
            _TriStateImages.Images.Add(l_ico);
            l_ico = (Icon)l_rm.GetObject("checkbox2");
            _TriStateImages.Images.Add(l_ico);
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // The hit test uses the mouse position at the moment the click is handled.
            TreeViewHitTestInfo wHitTest = HitTest(PointToClient(Control.MousePosition));

            if (wHitTest.Location == TreeViewHitTestLocations.Image)
            {
                TreeNode tNode = wHitTest.Node;
                if (tNode != null)
                {
                    f_SwitchNodeState(tNode, TreeViewAction.ByMouse);
                } // If (tNode != null) Then
            } // if OnItemIcon -> user clicked on the check-image
        } // protected override Sub OnClick(e As EventArgs)

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space && this.SelectedNode != null)
            {
                f_SwitchNodeState(this.SelectedNode, TreeViewAction.ByKeyboard);
            }
        } // protected override Sub OnKeyDown(e As KeyEventArgs)

        /// <summary>
        /// Sets the node state incrementally, 
        /// i.e. unchecked->checked->unchecked.
        /// </summary>
        private void f_SwitchNodeState(TreeNode node, TreeViewAction action)
        {
            eCheckState state;
            // toggle check
            if ((node.ImageIndex == 1) || (node.ImageIndex < 0))
            {
                state = eCheckState.Checked;
            }
            else
            {
                // Pour l'instant, pas l'état 'à moitié' avec le mouse/keyboard switch.
                state = eCheckState.Unchecked;
            } // If...Else
            f_SetNodeState(node, state, action);
        }       // private Sub f_SwitchNodeState(node As TreeNode, action As TreeViewAction)

        /// <summary>
        /// Sets the node state.
        /// </summary>
        private void f_SetNodeState(TreeNode node, eCheckState state, TreeViewAction action)
        {
            BeginUpdate();
            bool cancel = false;
            // the image before the change, put back if the change is cancelled
            int w_ImageIndex = node.ImageIndex;
            int w_SelectedImageIndex = node.SelectedImageIndex;

            //  send before check event
            TreeViewCancelEventArgs e = new TreeViewCancelEventArgs(node, cancel, action);
            // The check events are raised by hand; BeforeCheck handlers can cancel the change.
            OnBeforeCheck(e);

            // if cancel requested, reset the image
            if (e.Cancel)
            {
                // On cancel the image the node had before is put back, and the subtree is left
                // alone.
                node.ImageIndex = w_ImageIndex;
                node.SelectedImageIndex = w_SelectedImageIndex;
                EndUpdate();
                return;
            } // If (e.Cancel == true) Then

            // otherwise, change the state
            f_ChangeNode(node, state, action);

            // update upwards recursively
            f_ChangeParent(node.Parent);

            EndUpdate();
        }           // private Sub f_SetNodeState(node As TreeNode, state As eCheckState, action As TreeViewAction)



        /// <summary>
        /// Sets the node and child nodes to the specified state.
        /// </summary>
        /// <param name="node"></param>
        private void f_ChangeNode(TreeNode node, eCheckState state, TreeViewAction action)
        {
            // Sets the whole subtree to one state. AfterCheck fires for the children before their
            // parent.
            node.ImageIndex = (int)state;
            node.SelectedImageIndex = (int)state;

            // update downwards recursively
            foreach (TreeNode subNode in node.Nodes)
            {
                f_ChangeNode(subNode, state, action);
            }

            TreeViewEventArgs e = new TreeViewEventArgs(node, action);
            OnAfterCheck(e);
        }

        /// <summary>
        /// Sets the node to the specified state.
        /// </summary>
        private void f_InternalCheckNode(TreeNode node, eCheckState state)
        {
            node.ImageIndex = (int)state;
            node.SelectedImageIndex = (int)state;
        }

        private void f_ChangeParent(TreeNode node)
        {
            if (node == null)
            {
                return;
            } // If (node == null) Then

            eCheckState oldCheckState = GetNodeCheckState(node);
            // The children's states are combined with AND: all checked 2&2=2, all unchecked 1&1=1,
            // a mix 2&1=0 (partly checked); any 0 child gives 0.
            eCheckState newCheckState = GetNodeCheckState(node.FirstNode);
            foreach (TreeNode n in node.Nodes)
            {
                newCheckState &= GetNodeCheckState(n);
            }

            // Only the image changes here. AfterCheck fires only when the computed state differs,
            // and the update goes on up to the root.
            f_InternalCheckNode(node, newCheckState);

            if (oldCheckState != newCheckState)
            {
                OnAfterCheck(new TreeViewEventArgs(node, TreeViewAction.Unknown));
            }
            f_ChangeParent(node.Parent);
        }

        /// <summary>
        /// Counts only checked leaves; a parent with children counts through its descendants, never
        /// by its own image.
        /// </summary>
        private int f_GetGroupCheckedCount(TreeNodeCollection p_ColNodes)
        {
            int lres = 0;
            foreach (TreeNode w_Node in p_ColNodes)
            {
                if (w_Node.Nodes.Count > 0) { lres += f_GetGroupCheckedCount(w_Node.Nodes); }
                else if (IsNodeChecked(w_Node)) { lres++; }
            } // Foreach w_Node In nodes
            return lres;
        }

        public int GetNodeCheckedCount() { return f_GetGroupCheckedCount(Nodes); }

        public eCheckState GetNodeCheckState(TreeNode node)
        {
            // A node with no image index reads as unchecked.
            if (node.ImageIndex < 0) { return eCheckState.Unchecked; }
            else return (eCheckState)node.ImageIndex;
        }

        /// <summary>
        /// Gets a value indicating whether the node is checked.
        /// </summary>
        public bool IsNodeChecked(TreeNode node)
        {
            if (node.ImageIndex < 0) { return false; }
            return (node.ImageIndex == 2);
        }

        public void CheckNode(TreeNode node) { f_SetNodeState(node, eCheckState.Checked, TreeViewAction.Unknown); }

        public void UncheckNode(TreeNode node) { f_SetNodeState(node, eCheckState.Unchecked, TreeViewAction.Unknown); }
    } // Class VSTriStateTreeview : TreeView
} // Namespace CalreVo.Controls
