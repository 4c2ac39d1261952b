using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.WinLayer.My.Resources;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated]
	public class frmOrdonnancementReduit : Form
	{
		private IContainer components;

		internal Label lbl_qualite;

		internal DataGridView gri_qualite;

		internal Button btn_restore;

		internal DataGridViewTextBoxColumn qual_numsol;

		internal DataGridViewTextBoxColumn qual_Solution;

		internal DataGridViewImageColumn qual_Qualite;

		private int v_numeroSolutionEnCours;

		private frmOrdonnancementV3 v_frmV3;

		private bool _blnAgrandit;

		public int numeroSolutionEnCours
		{
			get
			{
				return v_numeroSolutionEnCours;
			}
			set
			{
				v_numeroSolutionEnCours = value;
			}
		}

		public Form frmOrdonnancement
		{
			set
			{
				v_frmV3 = (frmOrdonnancementV3)value;
			}
		}

		public object tableDonnees
		{
			get
			{
				return gri_qualite.DataSource;
			}
			set
			{
				gri_qualite.DataSource = value;
			}
		}

		public DataGridView table => gri_qualite;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOrdonnancementReduit));
			lbl_qualite = new Label();
			gri_qualite = new DataGridView();
			gri_qualite.CellDoubleClick += gri_qualite_CellDoubleClick;
			gri_qualite.SelectionChanged += gri_qualite_SelectionChanged;
			qual_numsol = new DataGridViewTextBoxColumn();
			qual_Solution = new DataGridViewTextBoxColumn();
			qual_Qualite = new DataGridViewImageColumn();
			btn_restore = new Button();
			btn_restore.Click += btn_restore_Click;
			((ISupportInitialize)gri_qualite).BeginInit();
			SuspendLayout();
			lbl_qualite.AutoSize = true;
			lbl_qualite.Location = new Point(12, 9);
			lbl_qualite.Name = "lbl_qualite";
			lbl_qualite.Size = new Size(46, 15);
			lbl_qualite.TabIndex = 5;
			lbl_qualite.Text = "Qualité";
			gri_qualite.AllowUserToAddRows = false;
			gri_qualite.AllowUserToDeleteRows = false;
			gri_qualite.AllowUserToResizeRows = false;
			gri_qualite.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			gri_qualite.Columns.AddRange(qual_numsol, qual_Solution, qual_Qualite);
			gri_qualite.Location = new Point(12, 29);
			gri_qualite.MultiSelect = false;
			gri_qualite.Name = "gri_qualite";
			gri_qualite.ReadOnly = true;
			gri_qualite.RowHeadersVisible = false;
			gri_qualite.RowHeadersWidth = 51;
			gri_qualite.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			gri_qualite.Size = new Size(128, 224);
			gri_qualite.TabIndex = 4;
			qual_numsol.HeaderText = "";
			qual_numsol.MinimumWidth = 6;
			qual_numsol.Name = "qual_numsol";
			qual_numsol.ReadOnly = true;
			qual_numsol.Visible = false;
			qual_numsol.Width = 125;
			qual_Solution.HeaderText = "Solution";
			qual_Solution.MinimumWidth = 6;
			qual_Solution.Name = "qual_Solution";
			qual_Solution.ReadOnly = true;
			qual_Solution.Resizable = DataGridViewTriState.False;
			qual_Solution.Width = 48;
			qual_Qualite.HeaderText = "Qualité";
			qual_Qualite.MinimumWidth = 6;
			qual_Qualite.Name = "qual_Qualite";
			qual_Qualite.ReadOnly = true;
			qual_Qualite.Resizable = DataGridViewTriState.False;
			qual_Qualite.Width = 58;
			btn_restore.Image = Images.restore;
			btn_restore.Location = new Point(121, 5);
			btn_restore.Name = "btn_restore";
			btn_restore.Size = new Size(18, 18);
			btn_restore.TabIndex = 6;
			btn_restore.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(151, 279);
			Controls.Add(btn_restore);
			Controls.Add(lbl_qualite);
			Controls.Add(gri_qualite);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmOrdonnancementReduit";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Ordonnancement";
			TopMost = true;
			((ISupportInitialize)gri_qualite).EndInit();
			FormClosing += frmOrdonnancementReduit_FormClosing;
			ResumeLayout(false);
			PerformLayout();
		}

		public frmOrdonnancementReduit()
		{
			_blnAgrandit = false;
			InitializeComponent();
			Formulaire_Grouper_Controles();
			Formulaire_Localiser();
		}

		private void Formulaire_Grouper_Controles()
		{
		}

		private void Formulaire_Localiser()
		{
		}

		public bool Formulaire_Configurer()
		{
			return true;
		}

		private void gri_qualite_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			v_frmV3.Action_AfficherSolutionSelectionnee();
		}

		private void gri_qualite_SelectionChanged(object sender, EventArgs e)
		{
			if (gri_qualite.SelectedRows.Count > 0)
			{
				int v_numsol = (int)gri_qualite.SelectedRows[0].Cells[0].Value;
				v_frmV3.selectionnerSolution(v_numsol, v_frmV3.gri_qualite);
				v_frmV3.selectionnerSolution(v_numsol, v_frmV3.gri_resultatCmax);
				v_frmV3.selectionnerSolution(v_numsol, v_frmV3.gri_resultatLmax);
				v_frmV3.selectionnerSolution(v_numsol, v_frmV3.gri_resultatETi);
				v_frmV3.selectionnerSolution(v_numsol, v_frmV3.gri_resultatEUi);
				v_frmV3.selectionnerSolution(v_numsol, v_frmV3.gri_Resultats);
			}
		}

		private void btn_restore_Click(object sender, EventArgs e)
		{
			v_frmV3.Visible = true;
			v_frmV3._frmReduit = null;
			_blnAgrandit = true;
			Close();
		}

		private void frmOrdonnancementReduit_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!_blnAgrandit)
			{
				v_frmV3.Visible = false;
				v_frmV3._frmReduit = null;
			}
		}
	}
}
