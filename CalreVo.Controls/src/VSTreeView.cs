using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CalreVo.Controls
{

    /// <summary>
    /// A treeview with multi-selection enabled and customizable background color
    /// </summary>
    public class VSTreeView : System.Windows.Forms.TreeView
    {
        /// <summary>
        /// Nodes shown as selected; the base control keeps only one, and this list holds the rest.
        /// </summary>
        private List<TreeNode> _SelectedNodesList;
        private bool _EnableMultiSelection;
        private TreeNode _FirstNode;
        /// <summary>
        /// Back color each painted node had before highlighting, keyed by FullPath, so nodes with
        /// equal paths share one entry.
        /// </summary>
        private Dictionary<string, Color> _SelectedNodesColor;

        #region Constructor

        public VSTreeView()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        } // protected override by Sub Dispose(Boolean disposing)

        private void InitializeComponent()
        {
            this._SelectedNodesList = new List<TreeNode>();
            this._SelectedNodesColor = new Dictionary<string, Color>();
            _EnableMultiSelection = false;
        }

        #endregion


        /// <summary>
        /// Assigning a list restores the colors of the old nodes first, then highlights the new
        /// ones.
        /// </summary>
        public List<TreeNode> SelectedNodesList
        {
            get { return _SelectedNodesList; }
            set
            {
                f_RemovePaintFromNodes();
                _SelectedNodesList = value;
                f_PaintSelectedNodes();
            }
        }


        /// <summary>
        /// Multi-selection enable property.
        /// </summary>
        [Category("Special"), DefaultValue(false), Description("Autorise la multi-sélection de nodes.")]
        public bool EnableMultiSelection
        {
            get { return _EnableMultiSelection; }
            set { _EnableMultiSelection = value; }
        }


        /// <summary>
        /// Hides the base property so that setting it in code also updates the list. A node already
        /// listed is only made current; without multi-selection the list is emptied first.
        /// </summary>
        public new TreeNode SelectedNode
        {
            get { return base.SelectedNode; }
            set
            {
                base.SelectedNode = value;

                if (!_SelectedNodesList.Contains(value))
                {
                    f_RemovePaintFromNodes();

                    if (!_EnableMultiSelection)
                    {
                        _SelectedNodesList.Clear();
                    } // If ! _EnableMultiSelection Then

                    if (value != null)
                    {
                        _SelectedNodesList.Add(value);
                    } // If (value != null) Then

                    f_PaintSelectedNodes();
                } //If (_SelectedNodesList.Contains(value) == false) Then
            }
        } // Property SelectedNode As TreeNode



        /// <summary>
        /// While a node is highlighted, the color is stored and applied when the highlight is
        /// removed; otherwise it is applied at once.
        /// </summary>
        public void SetNodeBackColor(TreeNode p_Node, Color p_BackColor)
        {
            if ((p_Node.TreeView != null) && _SelectedNodesColor.ContainsKey(p_Node.FullPath))
            {
                _SelectedNodesColor[p_Node.FullPath] = p_BackColor;
            }
            else
            {
                p_Node.BackColor = p_BackColor;
                p_Node.ForeColor = this.ForeColor;
            } // If...Else
        } // Sub SetNodeBackColor(p_Node As TreeNode, p_BackColor As Color)



        /// <summary>
        /// Ctrl-click on a node already listed cancels the base selection and drops only that node,
        /// which also ends any Shift range anchor. This runs even when multi-selection is off.
        /// </summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            // Check for the ctrl key being pressed
            if ((Control.ModifierKeys == Keys.Control) && (_SelectedNodesList.Contains(e.Node) == true))
            {
                e.Cancel = true; // Cancel the select 
                this.SuspendLayout();
                f_RemovePaintFromNodes();
                _SelectedNodesList.Remove(e.Node);
                f_PaintSelectedNodes();
                this.ResumeLayout();
                _FirstNode = null;
            } // if (ModifierKeys == Keys.Control) && this.SelectedNodesList.Contains(e.node))
        } // protected override Sub OnBeforeSelect(e As TreeViewCancelEventArgs)

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);

            // Exact comparisons: Ctrl+Shift together counts as neither and falls to single
            // selection.
            bool w_IsCtrl = (Control.ModifierKeys == Keys.Control); // Is the CTRL key being pressed?
            bool w_IsShift = (Control.ModifierKeys == Keys.Shift); // Is the SHIFT key being pressed?

            this.SuspendLayout();

            if (w_IsCtrl && _EnableMultiSelection)
            {
                if (_SelectedNodesList.Contains(e.Node) == false)
                {
                    _SelectedNodesList.Add(e.Node);
                    _FirstNode = e.Node;
                }
                else
                {
                    f_RemovePaintFromNodes();
                    _SelectedNodesList.Remove(e.Node);
                    _FirstNode = null;
                } // If...Else
            } // if (IsCtrl && _EnableMultiSelection)

            else if (w_IsShift && _EnableMultiSelection && _FirstNode != null &&
                       ((_FirstNode.Parent == null && e.Node.Parent == null) || (_FirstNode.Parent != null && _FirstNode.Parent.Nodes.Contains(e.Node))))
            {
                TreeNode w_mini;
                TreeNode w_1 = _FirstNode;
                TreeNode w_2 = e.Node;
                int w_IdxMini = w_1.Index;
                int w_IdxMaxi = w_2.Index;

                if (w_IdxMaxi < w_IdxMini)
                {
                    w_mini = w_1; w_1 = w_2; w_2 = w_mini;
                    w_IdxMini = w_1.Index;
                    w_IdxMaxi = w_2.Index;
                }

                w_mini = w_1;

                // Walks siblings from the lower index to the higher, adding each node once.
                // Example: anchor at 2, click at 5 adds 2, 3, 4 and 5.
                for (Int32 w_i = w_IdxMini; w_i <= w_IdxMaxi; w_i++)
                {
                    if (!_SelectedNodesList.Contains(w_mini)) { _SelectedNodesList.Add(w_mini); }

                    w_mini = w_mini.NextNode;
                }

                // On garde la cible actuelle pour la prochaine sélection
                _FirstNode = e.Node;
            } // else if (IsShift && _EnableMultiSelection && _FirstNode != null && ((_FirstNode.Parent == null && e.Node.Parent == null) || (_FirstNode.Parent != null && _FirstNode.Parent.Nodes.Contains(e.Node))))
            else
            {
                f_RemovePaintFromNodes();
                _SelectedNodesList.Clear();
                _SelectedNodesList.Add(e.Node);
                _FirstNode = e.Node;
                // Goes through the property so the base selection and the list agree; the node is
                // already listed, so this does not recurse into painting.
                SelectedNode = e.Node;
            } // If...Else

            f_PaintSelectedNodes();

            this.ResumeLayout();
        } // protected override Sub OnAfterSelect(e As TreeViewEventArgs)

        /// <summary>
        /// Change Nodes BackColor
        /// </summary>
        protected void f_PaintSelectedNodes()
        {
            foreach (TreeNode w_node in _SelectedNodesList)
            {
                // The original color is saved only once per path, so painting again does not save
                // the highlight color as the original.
                if ((w_node.TreeView != null) && _SelectedNodesColor.ContainsKey(w_node.FullPath) != true)
                {
                    _SelectedNodesColor.Add(w_node.FullPath, w_node.BackColor);
                }
                w_node.BackColor = SystemColors.Highlight;
                w_node.ForeColor = SystemColors.HighlightText;
            } // foreach (TreeNode w_node in _SelectedNodesList)
        } // protected void f_PaintSelectedNodes()

        /// <summary>
        /// Remove back color from all nodes
        /// </summary>
        protected void f_RemovePaintFromNodes()
        {
            // Restores every listed node, then forgets all saved colors; callers paint again after
            // changing the list. Nodes already removed from the tree get only their fore color
            // back.
            foreach (TreeNode w_node in _SelectedNodesList)
            {
                if (w_node.TreeView != null)
                {
                    Color w_BackColor;
                    if (_SelectedNodesColor.TryGetValue(w_node.FullPath, out w_BackColor) == true)
                    {
                        w_node.BackColor = w_BackColor;
                    }
                    else
                    {
                        w_node.BackColor = this.BackColor;
                    }
                }
                w_node.ForeColor = this.ForeColor;
            }//foreach (TreeNode node in _SelectedNodesList)
            _SelectedNodesColor.Clear();
        } // protected void f_RemovePaintFromNodes()
    } // End of class VSTreeView
} // End of namespace CalreVo.Controls
