using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
	/// <summary>
	/// Combo dont la liste déroulante est une grille arborescente.
	/// </summary>
	public class VsComboBoxTreeView : System.Windows.Forms.ComboBox
	{
		/// <summary>
		/// The tree view lives inside this host so it can be shown in a ToolStripDropDown; the
		/// TreeView property reads it back from here.
		/// </summary>
		private ToolStripControlHost treeViewHost;

		private ToolStripDropDown dropDown;

		/// <summary>
		/// La treeview associée.
		/// </summary>
		public TreeView TreeView
		{
			get { return treeViewHost.Control as TreeView; }
		}

		public VsComboBoxTreeView()
		{
			TreeView treeView = new TreeView();
			treeView.AfterSelect += treeView_AfterSelect;
			treeView.AfterExpand += treeView_AfterExpand;
			treeView.BorderStyle = BorderStyle.None;
			this.treeViewHost = new ToolStripControlHost(treeView);
			this.dropDown = new ToolStripDropDown();
			// Width is taken when the control is built, before any resize; ShowDropDown later
			// sizes the host from DropDownWidth instead.
			this.dropDown.Width = this.Width * 2;
			this.dropDown.Items.Add(this.treeViewHost);
		}

		/// <summary>
		/// Complément obligatoire si un objet ToolStripDropDown AND
		/// ToolStripControlHost sont implémentés
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Only the drop-down is disposed here; it holds the host, which holds the tree view,
			// and all three are created in the constructor.
			if (disposing)
			{
				if (this.dropDown != null)
				{
					this.dropDown.Dispose();
					this.dropDown = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Une sélection est faite par l'utilisateur.
		/// On renseigne le texte du combo et on ferme la liste
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// SelectedNode is the node just selected, so it is not null when AfterSelect fires for
			// the user's choice.
			this.Text = TreeView.SelectedNode.Text;
			this.dropDown.Close();
		}

		/// <summary>
		/// Ajuster la largeur de la liste déroulante
		/// à la largeur maximale des enfants déroulés du noeud courant.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// 
		private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
		{
			// The width only grows: it starts at the current client width and widens to the
			// rightmost child edge, never shrinking below it.
			int oMinWidth = TreeView.ClientSize.Width;
			if (e.Node.Nodes != null)
			{
				foreach (TreeNode oNode in e.Node.Nodes)
				{
					oMinWidth = Math.Max(oMinWidth, oNode.Bounds.Right);
				}
				TreeView.ClientSize = new Size(oMinWidth, TreeView.ClientSize.Height);
			}
		}

		/// <summary>
		/// Deplier la liste déroulante (clic sur btn ou clavier F4)
		/// </summary>
		private void ShowDropDown()
		{
			if (this.dropDown != null)
				if (this.TreeView.Nodes.Count > 0)
				{
					// On ajuste les dimensions de la treeview et on ouvre la liste
					this.treeViewHost.Size = new Size(this.DropDownWidth - 2, this.DropDownHeight);
					// The list opens just under the combo, at its left edge and at a vertical
					// offset equal to its height.
					this.dropDown.Show(this, 0, this.Height);

					// Si le text est non vide, on essai de trouver le noeud qui correspond
					// le focus est systematiquement sur le premier noeud
					// (affichage inadmissible dans le cas de combo multi choix)
					// On essai avec SelectedText ( prudence SelectedValue s'il s'agit d'un
					// vrai combo databoundé)
					TreeNode tn = this.TrouverNoeud(this.SelectedText, null);
					// When no node text equals SelectedText the tree keeps its own selection and
					// focus stays where it was.
					if (tn != null)
					{
						tn.SelectedImageIndex = tn.ImageIndex;
						this.treeViewHost.Focus();
					}

					// On renseigne la longueur maximum de la combo
					treeView_AfterExpand(TreeView, new TreeViewEventArgs(TreeView.Nodes[0]));
				}
		}

		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONDBLCLK = 0x0203;

		/// <summary>
		/// Left clicks and double clicks open the tree list and are not passed to the base
		/// ComboBox, so the native list never opens on a click.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if ((m.Msg == WM_LBUTTONDBLCLK)
				|| (m.Msg == WM_LBUTTONDOWN))
			{
				this.ShowDropDown();
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		/// <summary>
		/// Recherche récursive d'un noeud dont le texte est identique 
		/// au ligblle recherchée.
		/// </summary>
		/// <param name="p_strCode"></param>
		/// <param name="p_Node"></param>
		/// <returns></returns>
		private TreeNode TrouverNoeud(string p_strCode, TreeNode p_Node)
		{
			// A null node means start from the roots; otherwise only the children of that node are
			// searched, depth first, returning the first match.
			if (p_Node == null)
			{
				foreach (TreeNode oNode in TreeView.Nodes)
				{
					// Null and empty text compare equal here, so a node with no text matches an
					// empty search string.
					if ((oNode.Text ?? "") == (p_strCode ?? ""))
					{
						return oNode;
					}

					if (oNode.Nodes.Count > 0)
					{
						TreeNode oNodeTrouve = this.TrouverNoeud(p_strCode, oNode);
						if (oNodeTrouve != null)
						{
							return oNodeTrouve;
						}
					}
				}
			}
			else
			{
				foreach (TreeNode oNode in p_Node.Nodes)
				{
					if ((oNode.Text ?? "") == (p_strCode ?? ""))
					{
						return oNode;
					}

					if (oNode.Nodes.Count > 0)
					{
						TreeNode oNodeTrouve = this.TrouverNoeud(p_strCode, oNode);
						if (oNodeTrouve != null)
						{
							return oNodeTrouve;
						}
					}
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Class personnalisée d'une Combo TreeView pour apparaître dans 
	/// DataGridView.
	/// </summary>
	public class VsDataGridViewTreeViewEditingControl : VsComboBoxTreeView, IDataGridViewEditingControl
	{
		/// <summary>
		/// Index de ligne
		/// </summary>
		protected int _rowIndex;
		/// <summary>
		/// Référence à la VSDataGridView
		/// </summary>
		protected VSDataGridView dataGridView;
		/// <summary>
		/// La valeur a changé ?
		/// </summary>
		protected bool valueChanged;
		/// <summary>
		/// Index de colonne
		/// </summary>
		protected int _columnIndex;
		/// <summary>
		/// Liste de valeurs à afficher = source de données.
		/// </summary>
		private List<VSDataGridViewItemDataSource> _oList;

		/// <summary>
		/// Constructeur
		/// </summary>
		public VsDataGridViewTreeViewEditingControl()
		{

		}

		/// <summary>
		/// Text selectionné
		/// </summary>
		public string SelectedText
		{
			// Throws when no node is selected; callers need a selection first.
			get { return this.TreeView.SelectedNode.Text; }
		}

		/// <summary>
		/// Code du texte sélectionné
		/// </summary>
		public string SelectedCode
		{
			// Throws when no node is selected or the node has no Tag; Tag holds the item Code set
			// in PrepareEditingControlForEdit.
			get { return this.TreeView.SelectedNode.Tag.ToString(); }
		}

		/// <summary>
		/// Index de la colonne d'édition
		/// </summary>
		public int Column
		{
			get { return this._columnIndex; }
			set { this._columnIndex = value; }
		}

		/// <summary>
		/// Curseur souris sur la case d'édition (I)
		/// </summary>
		public Cursor EditingPanelCursor
		{
			get { return Cursors.IBeam; }
		}

		/// <summary>
		/// Reférence à la vsdatagridview
		/// </summary>
		public DataGridView EditingControlDataGridView
		{
			get { return this.dataGridView; }
			set
			{
				// The cast fails unless the hosting grid is a VSDataGridView.
				this.dataGridView = (VSDataGridView)value;

				// Binding
				this.DisplayMember = "Libelle";
				this.ValueMember = "Code";

				// _oList is the list loaded by the last PrepareEditingControlForEdit, or null
				// before the first one.
				this.DataSource = _oList;
			}
		}

		/// <summary>
		/// Valeur formattée
		/// </summary>
		public object EditingControlFormattedValue
		{
			get { return this.Text; }
			set
			{
				this.Text = value.ToString();
				this.NotifyDataGridViewOfValueChange();
			}
		}

		/// <summary>
		/// Reposition du control sur la cellule si la valeur a changé
		/// </summary>
		public virtual bool RepositionEditingControlOnValueChange
		{
			get { return false; }
		}

		/// <summary>
		/// Index de ligne
		/// </summary>
		public int EditingControlRowIndex
		{
			get { return this._rowIndex; }
			set { this._rowIndex = value; }
		}

		/// <summary>
		/// La valeur edité a t-elle a changé ?
		/// </summary>
		public bool EditingControlValueChanged
		{
			get { return this.valueChanged; }
			set { this.valueChanged = value; }
		}

		/// <summary>
		/// Evenement texte changé:
		/// Notifier au grid du changement de valeur
		/// </summary>
		/// <param name="e"></param>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// Every text change, including ones made by code, marks the grid cell dirty; this
			// needs the grid reference to be set first.
			this.NotifyDataGridViewOfValueChange();
		}

		/// <summary>
		/// Overrride fonction formatage de valeur
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			return this.Text;
		}

		/// <summary>
		/// Notifier le grid du changement de valeur
		/// </summary>
		private void NotifyDataGridViewOfValueChange()
		{
			this.valueChanged = true;
			this.dataGridView.NotifyCurrentCellDirty(true);
		}

		/// <summary>
		/// Recherche recursive de noeud avec élements de données
		/// </summary>
		/// <param name="p_strCode"></param>
		/// <param name="p_Node"></param>
		/// <returns></returns>
		private TreeNode TrouverNoeud(string p_strCode, TreeNode p_Node)
		{
			if (p_Node == null)
			{
				foreach (TreeNode oNode in TreeView.Nodes)
				{
					// Matches on the Tag (the item Code), not on the displayed text, and throws if
					// a visited node has a null Tag.
					if (oNode.Tag.ToString() == p_strCode)
					{
						return oNode;
					}

					if (oNode.Nodes.Count > 0)
					{
						TreeNode oNodeTrouve = this.TrouverNoeud(p_strCode, oNode);
						if (oNodeTrouve != null)
						{
							return oNodeTrouve;
						}
					}
				}
			}
			else
			{
				foreach (TreeNode oNode in p_Node.Nodes)
				{
					if (oNode.Tag.ToString() == p_strCode)
					{
						return oNode;
					}

					if (oNode.Nodes.Count > 0)
					{
						TreeNode oNodeTrouve = this.TrouverNoeud(p_strCode, oNode);
						if (oNodeTrouve != null)
						{
							return oNodeTrouve;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Déclare un nouveau style de cellule
		/// </summary>
		/// <param name="dataGridViewCellStyle"></param>
		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
		{
			this.Font = dataGridViewCellStyle.Font;
			this.ForeColor = dataGridViewCellStyle.ForeColor;
			this.BackColor = dataGridViewCellStyle.BackColor;
		}

		/// <summary>
		/// Controle d'accès des touches de saisie (touches de navigation)
		/// </summary>
		/// <param name="key"></param>
		/// <param name="dataGridViewWantsInputKey"></param>
		/// <returns></returns>
		public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
		{
			// Let the TreeViewDataGridViewComboBoxEditingControl handle the 
			// keys listed.
			switch (key & Keys.KeyCode)
			{
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.End:
				case Keys.Home:
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Préparation à l'édition de la case
		/// </summary>
		/// <param name="selectAll"></param>
		public void PrepareEditingControlForEdit(bool selectAll)
		{
			// Init datasource
			_oList = dataGridView.getEditControlDataList(_columnIndex, _rowIndex);

			// The tree is rebuilt on every edit from the list the grid returns for this cell.
			TreeView.Nodes.Clear();
			foreach (VSDataGridViewItemDataSource oSource in _oList)
			{
				if (oSource.Parent.Trim().Length == 0)
				{
					TreeNode oNode = new TreeNode(oSource.Libelle, 0, 0);
					oNode.Tag = oSource.Code;
					oNode.ImageIndex = oSource.ImageIndex;
					TreeView.Nodes.Add(oNode);
				}
				else
				{
					// A parent must already be in the tree to be found, so children must follow
					// their parent in the list; otherwise they are added as roots.
					TreeNode oNoeudParent = this.TrouverNoeud(oSource.Parent, null);
					if (oNoeudParent != null)
					{
						var re = new TreeNode(oSource.Libelle, 0, 0);
						re.Tag = oSource.Code;
						re.ImageIndex = oSource.ImageIndex;
						oNoeudParent.Nodes.Add(re);
					}
					else
					{
						TreeNode oNode = new TreeNode(oSource.Libelle, 0, 0);
						oNode.Tag = oSource.Code;
						oNode.ImageIndex = oSource.ImageIndex;
						TreeView.Nodes.Add(oNode);
					}
				}
			}
		}
	}
}
