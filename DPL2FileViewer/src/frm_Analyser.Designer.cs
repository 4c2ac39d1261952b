namespace DPL2_File_Viewer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frm_Analyser : global::System.Windows.Forms.Form
	{
		//Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components is not null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private global::System.ComponentModel.IContainer components;

		//REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		//Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		//Ne la modifiez pas en utilisant l'éditeur de code.
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			CalreVo.Controls.VSDataGridViewRow a = new CalreVo.Controls.VSDataGridViewRow();
			CalreVo.Controls.VSDataGridViewRowHeaderCell b = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
			System.Windows.Forms.DataGridViewCellStyle c = new System.Windows.Forms.DataGridViewCellStyle();
			this.btn_Charger_Historique = new System.Windows.Forms.Button();
			this.btn_Charger_Historique.Click += new global::System.EventHandler(this.btn_Charger_Historique_Click);
			this.btn_Charger_Dataset = new System.Windows.Forms.Button();
			this.btn_Charger_Dataset.Click += new global::System.EventHandler(this.btn_Charger_Dataset_Click);
			this.Panel1 = new System.Windows.Forms.Panel();
			this.VsDataGridView1 = new CalreVo.Controls.VSDataGridView();
			this.VsDataGridFilterBar1 = new CalreVo.Controls.VSDataGridFilterBar();
			this.grd_Taches = new System.Windows.Forms.DataGridView();
			this.grd_Taches.CellContentClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellContentClick);
			this.Panel2 = new System.Windows.Forms.Panel();
			this.trv_Histo = new System.Windows.Forms.TreeView();
			this.cbo_Table = new System.Windows.Forms.ComboBox();
			this.cbo_Table.SelectedIndexChanged += new global::System.EventHandler(this.cbo_Table_SelectedIndexChanged);
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Button1 = new System.Windows.Forms.Button();
			this.Button1.Click += new global::System.EventHandler(this.Button1_Click);
			this.Panel1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.VsDataGridView1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.grd_Taches).BeginInit();
			this.Panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_Charger_Historique
			// 
			this.btn_Charger_Historique.Location = new System.Drawing.Point(12, 12);
			this.btn_Charger_Historique.Name = "btn_Charger_Historique";
			this.btn_Charger_Historique.Size = new System.Drawing.Size(75, 23);
			this.btn_Charger_Historique.TabIndex = 0;
			this.btn_Charger_Historique.Text = "Historique";
			this.btn_Charger_Historique.UseVisualStyleBackColor = true;
			// 
			// btn_Charger_Dataset
			// 
			this.btn_Charger_Dataset.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btn_Charger_Dataset.Location = new System.Drawing.Point(12, 231);
			this.btn_Charger_Dataset.Name = "btn_Charger_Dataset";
			this.btn_Charger_Dataset.Size = new System.Drawing.Size(75, 23);
			this.btn_Charger_Dataset.TabIndex = 1;
			this.btn_Charger_Dataset.Text = "Dataset";
			this.btn_Charger_Dataset.UseVisualStyleBackColor = true;
			// 
			// Panel1
			// 
			this.Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.Panel1.Controls.Add(this.VsDataGridView1);
			this.Panel1.Controls.Add(this.VsDataGridFilterBar1);
			this.Panel1.Controls.Add(this.grd_Taches);
			this.Panel1.Location = new System.Drawing.Point(12, 266);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(1078, 305);
			this.Panel1.TabIndex = 2;
			// 
			// VsDataGridView1
			// 
			this.VsDataGridView1.ActivateColumnSelectionOnClick = false;
			this.VsDataGridView1.ActivateEnhancedCopyMode = false;
			this.VsDataGridView1.ActiveDropBefore = false;
			this.VsDataGridView1.AllowGridManageCopyPasteCut = false;
			this.VsDataGridView1.AllowGridManageHeaderRightClick = true;
			this.VsDataGridView1.AllowUserToAddRows = false;
			this.VsDataGridView1.AllowUserToChangeEditionMode = false;
			this.VsDataGridView1.AllowUserToDeleteRows = false;
			this.VsDataGridView1.AllowUserToResizeRows = false;
			this.VsDataGridView1.AutomaticSelectionOnRightClick = false;
			this.VsDataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.VsDataGridView1.BreakSumPrinted = false;
			this.VsDataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.VsDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.VsDataGridView1.DataGridViewSumBar = null;
			this.VsDataGridView1.Datasource = null;
			this.VsDataGridView1.DisplayCopyOriginCell = false;
			this.VsDataGridView1.DropAfterLineColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.VsDataGridView1.DropBeforeLineColor = System.Drawing.Color.FromArgb(0, 255, 0);
			this.VsDataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.VsDataGridView1.Export_Sum_Values = false;
			this.VsDataGridView1.FilterBar = null;
			this.VsDataGridView1.FirstDisplayedScrollingRowIndex = -1;
			this.VsDataGridView1.FrozenSeparationLineColor = System.Drawing.Color.Blue;
			this.VsDataGridView1.FrozenSeparationLineWidth = 2;
			this.VsDataGridView1.Location = new System.Drawing.Point(229, 138);
			this.VsDataGridView1.Name = "VsDataGridView1";
			this.VsDataGridView1.PermanentFilter = "";
			this.VsDataGridView1.PrintRowHeaders = true;
			this.VsDataGridView1.ReadOnly = true;
			this.VsDataGridView1.ReportSumPrinted = false;
			a.Copied = false;
			b.ErrorText = "";
			b.Style = c;
			b.Value = null;
			b.ValueType = typeof(object);
			a.HeaderCell = b;
			this.VsDataGridView1.RowTemplate = a;
			this.VsDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.VsDataGridView1.SeuilBasculeBeforeAfter = 50;
			this.VsDataGridView1.ShowFrozenSeparationLine = true;
			this.VsDataGridView1.Size = new System.Drawing.Size(240, 150);
			this.VsDataGridView1.SortString = "";
			this.VsDataGridView1.TabIndex = 4;
			this.VsDataGridView1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VsDataGridView1.Visible = false;
			// 
			// VsDataGridFilterBar1
			// 
			this.VsDataGridFilterBar1.Location = new System.Drawing.Point(95, 36);
			this.VsDataGridFilterBar1.Name = "VsDataGridFilterBar1";
			this.VsDataGridFilterBar1.Size = new System.Drawing.Size(312, 24);
			this.VsDataGridFilterBar1.TabIndex = 3;
			this.VsDataGridFilterBar1.Visible = false;
			// 
			// grd_Taches
			// 
			this.grd_Taches.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grd_Taches.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grd_Taches.Location = new System.Drawing.Point(0, -5);
			this.grd_Taches.Name = "grd_Taches";
			this.grd_Taches.Size = new System.Drawing.Size(1078, 311);
			this.grd_Taches.TabIndex = 2;
			// 
			// Panel2
			// 
			this.Panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Panel2.Controls.Add(this.trv_Histo);
			this.Panel2.Location = new System.Drawing.Point(12, 41);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(1078, 184);
			this.Panel2.TabIndex = 3;
			// 
			// trv_Histo
			// 
			this.trv_Histo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.trv_Histo.Location = new System.Drawing.Point(0, 0);
			this.trv_Histo.Name = "trv_Histo";
			this.trv_Histo.Size = new System.Drawing.Size(1078, 184);
			this.trv_Histo.TabIndex = 0;
			// 
			// cbo_Table
			// 
			this.cbo_Table.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.cbo_Table.FormattingEnabled = true;
			this.cbo_Table.Location = new System.Drawing.Point(93, 233);
			this.cbo_Table.Name = "cbo_Table";
			this.cbo_Table.Size = new System.Drawing.Size(300, 21);
			this.cbo_Table.TabIndex = 4;
			// 
			// Label1
			// 
			this.Label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(399, 236);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(39, 13);
			this.Label1.TabIndex = 5;
			this.Label1.Text = "Label1";
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(90, 17);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(39, 13);
			this.Label2.TabIndex = 6;
			this.Label2.Text = "Label2";
			// 
			// Button1
			// 
			this.Button1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.Button1.Location = new System.Drawing.Point(482, 231);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(75, 23);
			this.Button1.TabIndex = 7;
			this.Button1.Text = "Button1";
			this.Button1.UseVisualStyleBackColor = true;
			// 
			// frm_Analyser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1102, 583);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.cbo_Table);
			this.Controls.Add(this.Panel2);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.btn_Charger_Dataset);
			this.Controls.Add(this.btn_Charger_Historique);
			this.Name = "frm_Analyser";
			this.Text = "frm_Analyser";
			this.Panel1.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.VsDataGridView1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.grd_Taches).EndInit();
			this.Panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal global::System.Windows.Forms.Button btn_Charger_Historique;
		internal global::System.Windows.Forms.Button btn_Charger_Dataset;
		internal global::System.Windows.Forms.Panel Panel1;
		internal global::System.Windows.Forms.Panel Panel2;
		internal global::System.Windows.Forms.TreeView trv_Histo;
		internal global::System.Windows.Forms.ComboBox cbo_Table;
		internal global::System.Windows.Forms.Label Label1;
		internal global::System.Windows.Forms.Label Label2;
		internal global::System.Windows.Forms.DataGridView grd_Taches;
		internal CalreVo.Controls.VSDataGridView VsDataGridView1;
		internal CalreVo.Controls.VSDataGridFilterBar VsDataGridFilterBar1;
		internal global::System.Windows.Forms.Button Button1;
	}
}
