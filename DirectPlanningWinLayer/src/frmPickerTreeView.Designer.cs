using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated]
	public class frmPickerTreeView : Form
	{
		private IContainer components;

		internal Button btn_OK;

		internal Panel pan_bas;

		internal Panel pan_Form;

		internal Button btn_Annuler;

		internal TreeView tvw_ListeCodes;

		internal Panel Pan_haut;

		internal Label lbl_Titre;

		private claBag _oBag;

		private CalreVo.Kernel.ClaLocalisation _oLocal;

		private eTypePlanning _Type_Planning;

		private dsListeConfig.dtListeChampDataTable _dt_Champ;

		private dsListeConfig.dtListeGroupeDataTable _dt_Groupe;

		private bool _flag_Picker_Filtre;

		private bool _FormulaireCharge;

		private ArrayList _tab_Cat_Tabou = new ArrayList();

		private string _Code_Choisi = "";

		private string _Libelle_Choisi = "";

		private ToolTip _ToolTip = new ToolTip();

		private int _CurrentRowSelected = -1;

		private string _Code_Origine = "";

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if ((disposing && components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			this.pan_bas = new System.Windows.Forms.Panel();
			this.btn_Annuler = new System.Windows.Forms.Button();
			this.btn_Annuler.Click += new System.EventHandler(this.btn_Annuler_Click);
			this.pan_Form = new System.Windows.Forms.Panel();
			this.tvw_ListeCodes = new System.Windows.Forms.TreeView();
			this.tvw_ListeCodes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvw_ListeCodes_AfterSelect);
			this.tvw_ListeCodes.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvw_ListeCodes_NodeMouseDoubleClick1);
			this.tvw_ListeCodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvw_listecodes_KeyDown);
			this.Pan_haut = new System.Windows.Forms.Panel();
			this.lbl_Titre = new System.Windows.Forms.Label();
			this.pan_bas.SuspendLayout();
			this.pan_Form.SuspendLayout();
			this.Pan_haut.SuspendLayout();
			base.SuspendLayout();
			this.btn_OK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btn_OK.BackColor = System.Drawing.SystemColors.Control;
			this.btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btn_OK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_OK.Location = new System.Drawing.Point(91, 6);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(123, 23);
			this.btn_OK.TabIndex = 25;
			this.btn_OK.Text = "Sélectionner";
			this.btn_OK.UseVisualStyleBackColor = false;
			this.pan_bas.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.pan_bas.Controls.Add(this.btn_Annuler);
			this.pan_bas.Controls.Add(this.btn_OK);
			this.pan_bas.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pan_bas.Location = new System.Drawing.Point(0, 425);
			this.pan_bas.Name = "pan_bas";
			this.pan_bas.Size = new System.Drawing.Size(367, 32);
			this.pan_bas.TabIndex = 29;
			this.btn_Annuler.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btn_Annuler.BackColor = System.Drawing.SystemColors.Control;
			this.btn_Annuler.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_Annuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Annuler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btn_Annuler.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_Annuler.Location = new System.Drawing.Point(233, 6);
			this.btn_Annuler.Name = "btn_Annuler";
			this.btn_Annuler.Size = new System.Drawing.Size(123, 23);
			this.btn_Annuler.TabIndex = 25;
			this.btn_Annuler.Text = "Fermer";
			this.btn_Annuler.UseVisualStyleBackColor = false;
			this.pan_Form.BackColor = System.Drawing.Color.Bisque;
			this.pan_Form.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Form.Controls.Add(this.tvw_ListeCodes);
			this.pan_Form.Controls.Add(this.Pan_haut);
			this.pan_Form.Controls.Add(this.pan_bas);
			this.pan_Form.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pan_Form.Location = new System.Drawing.Point(0, 0);
			this.pan_Form.Name = "pan_Form";
			this.pan_Form.Size = new System.Drawing.Size(369, 459);
			this.pan_Form.TabIndex = 30;
			this.tvw_ListeCodes.BackColor = System.Drawing.Color.LemonChiffon;
			this.tvw_ListeCodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvw_ListeCodes.Location = new System.Drawing.Point(0, 32);
			this.tvw_ListeCodes.Name = "tvw_ListeCodes";
			this.tvw_ListeCodes.Size = new System.Drawing.Size(367, 393);
			this.tvw_ListeCodes.TabIndex = 32;
			this.Pan_haut.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.Pan_haut.Controls.Add(this.lbl_Titre);
			this.Pan_haut.Dock = System.Windows.Forms.DockStyle.Top;
			this.Pan_haut.Location = new System.Drawing.Point(0, 0);
			this.Pan_haut.Name = "Pan_haut";
			this.Pan_haut.Size = new System.Drawing.Size(367, 32);
			this.Pan_haut.TabIndex = 31;
			this.lbl_Titre.AutoSize = true;
			this.lbl_Titre.Location = new System.Drawing.Point(12, 10);
			this.lbl_Titre.Name = "lbl_Titre";
			this.lbl_Titre.Size = new System.Drawing.Size(27, 13);
			this.lbl_Titre.TabIndex = 0;
			this.lbl_Titre.Text = "xxxx";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(369, 459);
			base.Controls.Add(this.pan_Form);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.KeyPreview = true;
			base.Name = "frmPickerTreeView";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.pan_bas.ResumeLayout(false);
			this.pan_Form.ResumeLayout(false);
			this.Pan_haut.ResumeLayout(false);
			this.Pan_haut.PerformLayout();
			base.Activated += new System.EventHandler(this.frmPickerTreeView_Activated);
			base.ResumeLayout(false);
		}

		public frmPickerTreeView()
		{
			this.InitializeComponent();
		}

		public frmPickerTreeView(claBag p_oBag)
		{
			this.InitializeComponent();
			this.Formulaire_Initialiser();
			this._oBag = p_oBag;
			this._oLocal = p_oBag.Local;
		}

		private void Formulaire_Initialiser()
		{
			this._ToolTip.AutoPopDelay = 2000;
			this._ToolTip.InitialDelay = 1000;
			this._ToolTip.ReshowDelay = 500;
			this._ToolTip.ShowAlways = true;
		}

		public void Formulaire_Configurer(eTypePlanning p_Type_Planning)
		{
			Rectangle workingArea = Screen.FromPoint(base.Location).WorkingArea;
			if (base.Left + base.Width > workingArea.Right)
			{
				base.Left = workingArea.Right - base.Width;
			}
			if (base.Top + base.Height > workingArea.Bottom)
			{
				base.Top = workingArea.Bottom - base.Height;
			}
			this._Type_Planning = p_Type_Planning;
			this.Formulaire_Localiser();
			this._Code_Origine = this._Code_Choisi;
			this.tvw_ListeCodes.Nodes.Add("?", "< " + this._oLocal.GetText(Asy.Id_Res, "_#2493", "Aucune", new string[0]) + " >").Tag = "";
			this.Champ_Charger_Groupe(null, tvw_ListeCodes.Nodes, "");
			this.tvw_ListeCodes.ExpandAll();
			this._Code_Choisi = "";
			this._Libelle_Choisi = "";
			this.btn_OK.Enabled = false;
		}

		public string Libelle_Choisi
		{
			get
			{
				return this._Libelle_Choisi;
			}
		}

		public string Code_Choisi
		{
			get
			{
				return this._Code_Choisi;
			}
		}

		public dsListeConfig.dtListeChampDataTable dt_Champ
		{
			get
			{
				return this._dt_Champ;
			}
			set
			{
				this._dt_Champ = value;
			}
		}

		public dsListeConfig.dtListeGroupeDataTable dt_Groupe
		{
			get
			{
				return this._dt_Groupe;
			}
			set
			{
				this._dt_Groupe = value;
			}
		}

		public bool Flag_Picker_Filtre
		{
			get
			{
				return this._flag_Picker_Filtre;
			}
			set
			{
				this._flag_Picker_Filtre = value;
			}
		}

		private void Formulaire_Localiser()
		{
			this.lbl_Titre.Text = this._oLocal.GetText(Asy.Id_Res, "_#2834", "Liste des données", new string[0]);
			this.btn_OK.Text = this._oLocal.GetText(Asy.Id_Res, "_#2556", "Sélectionner", new string[0]);
			this.btn_Annuler.Text = this._oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer", new string[0]);
		}

		private void frmPickerTreeView_Activated(object sender, EventArgs e)
		{
			this.tvw_ListeCodes.Focus();
			this.tvw_ListeCodes.SelectedNode = this.tvw_ListeCodes.Nodes[0];
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				base.DialogResult = DialogResult.Abort;
			}
		}

		private void Champ_Charger_Groupe(TreeNode p_NodeParent, TreeNodeCollection p_ColNodes, string p_GroupName)
		{
			string groupeFiltre = (p_GroupName ?? "").Replace("'", "''");
			dsListeConfig.dtListeGroupeRow[] array = (dsListeConfig.dtListeGroupeRow[])this._dt_Groupe.Select("isnull(parentname,'')='" + groupeFiltre + "'", "position", DataViewRowState.CurrentRows);
			string text = "";
			switch (this._Type_Planning)
			{
			case eTypePlanning.eOrdonnancement:
				text = this._dt_Champ.Planning_IndustrieColumn.ColumnName + "=true";
				break;
			case eTypePlanning.eMixte:
				text = this._dt_Champ.Planning_ProjetColumn.ColumnName + "=true";
				break;
			case eTypePlanning.Service:
				text = this._dt_Champ.Planning_ServiceColumn.ColumnName + "=true";
				break;
			default:
				text = "1=2";
				break;
			}
			CalreVo.Kernel.SqlTools.addAnd(ref text, "isnull(groupname,'')='" + groupeFiltre + "'");
			if (this._flag_Picker_Filtre)
			{
				CalreVo.Kernel.SqlTools.addAnd(ref text, "FilterEnabled=True");
			}
			else
			{
				CalreVo.Kernel.SqlTools.addAnd(ref text, "GridEnabled=True");
			}
			dsListeConfig.dtListeChampRow[] array2 = (dsListeConfig.dtListeChampRow[])this._dt_Champ.Select(text, "PickerPosition", DataViewRowState.CurrentRows);
			dsListeConfig.dtListeGroupeRow[] array3 = array;
			foreach (dsListeConfig.dtListeGroupeRow dtListeGroupeRow in array3)
			{
				TreeNode treeNode = p_ColNodes.Add(dtListeGroupeRow.GroupName, dtListeGroupeRow.LongName);
				treeNode.Tag = "groupe";
				this.Champ_Charger_Groupe(treeNode, treeNode.Nodes, dtListeGroupeRow.GroupName);
				if (treeNode.Nodes.Count == 0)
				{
					p_ColNodes.Remove(treeNode);
				}
			}
			dsListeConfig.dtListeChampRow[] array4 = array2;
			foreach (dsListeConfig.dtListeChampRow dtListeChampRow in array4)
			{
				if (!this._tab_Cat_Tabou.Contains(dtListeChampRow.FieldName))
				{
					TreeNode treeNode = p_ColNodes.Add(dtListeChampRow.FieldName, dtListeChampRow.LongName);
					treeNode.Tag = "";
				}
			}
			if ((p_NodeParent != null && array2.Length != 0))
			{
				p_NodeParent.Collapse();
			}
		}

		private bool Codes_Valider_Selection()
		{
			bool result;
			if ((tvw_ListeCodes.SelectedNode == null))
			{
				result = false;
			}
			else
			{
				if (((tvw_ListeCodes.SelectedNode.Tag != null && Operators.CompareString((string)tvw_ListeCodes.SelectedNode.Tag, "", false) != 0)))
				{
					result = false;
				}
				else
				{
					this._Code_Choisi = this.tvw_ListeCodes.SelectedNode.Name;
					this._Libelle_Choisi = this.tvw_ListeCodes.SelectedNode.Text;
					result = true;
				}
			}
			return result;
		}

		private void tvw_ListeCodes_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if ((e.Node.Tag != null))
			{
				this.btn_OK.Enabled = (Operators.CompareString((string)e.Node.Tag, "", false) == 0);
			}
		}

		private void tvw_ListeCodes_NodeMouseDoubleClick1(object sender, TreeNodeMouseClickEventArgs e)
		{
			this.btn_OK_Click(this, new EventArgs());
		}

		private void tvw_listecodes_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.btn_Annuler_Click(this, new EventArgs());
			}
			else
			{
				if (e.KeyCode == Keys.Enter)
				{
					this.btn_OK_Click(this, new EventArgs());
				}
			}
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			if (this.Codes_Valider_Selection())
			{
				base.DialogResult = DialogResult.OK;
			}
		}

		private void btn_Annuler_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Abort;
			base.Close();
		}
	}
}
