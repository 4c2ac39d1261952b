using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;


using Microsoft.VisualBasic.CompilerServices;
using Drawing = System.Drawing;

namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmVisualisationJournal : Form
	{
		private System.ComponentModel.IContainer components;

		[DebuggerNonUserCode()]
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

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVisualisationJournal));
			var VsDataGridViewRow1 = new CalreVo.Controls.VSDataGridViewRow();
			var VsDataGridViewRowHeaderCell1 = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
			var DataGridViewCellStyle1 = new DataGridViewCellStyle();
			this.btn_Fermer = new Button();
			this.btn_Fermer.Click += new EventHandler(btn_Fermer_Click);
			this.cbo_Liste_Imports = new CalreVo.Controls.VSComboBox();
			this.cbo_Liste_Imports.SelectedIndexChanged += new EventHandler(cbo_Liste_Imports_SelectedIndexChanged);
			this.cbo_Liste_Imports.LeftButtonClick += new EventHandler(cbo_Liste_Imports_LeftButtonClick);
			this.txt_Erreurs = new CalreVo.Controls.VSTextBox();
			this.btn_Voir_Fichiers = new Button();
			this.btn_Voir_Fichiers.Click += new EventHandler(btn_Voir_Fichiers_Click);
			this.txt_Recherche = new CalreVo.Controls.VSTextBox();
			this.txt_Recherche.Validated += new EventHandler(txt_Recherche_Validated);
			this.chk_Erreurs = new CalreVo.Controls.VSCheckBox();
			this.chk_Erreurs.CheckedChanged += new EventHandler(chk_Erreurs_CheckedChanged);
			this.dtgJournal = new CalreVo.Controls.VSDataGridView();
			this.dtgJournal.CellFormating += new CalreVo.Controls.VSDataGridView.CellFormatingEventHandler(dtgJournal_CellFormating);
			this.dtgJournal.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgJournal_CellFormatting);
			this.btn_Precedent = new Button();
			this.btn_Precedent.Click += new EventHandler(btn_Precedent_Click);
			this.btn_Suivant = new Button();
			this.btn_Suivant.Click += new EventHandler(btn_Suivant_Click);
			((System.ComponentModel.ISupportInitialize)this.dtgJournal).BeginInit();
			this.SuspendLayout();
			// 
			// btn_Fermer
			// 
			this.btn_Fermer.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btn_Fermer.Location = new Drawing.Point(798, 10);
			this.btn_Fermer.Name = "btn_Fermer";
			this.btn_Fermer.Size = new Drawing.Size(147, 23);
			this.btn_Fermer.TabIndex = 0;
			this.btn_Fermer.Text = "Fermer";
			this.btn_Fermer.UseVisualStyleBackColor = true;
			// 
			// cbo_Liste_Imports
			// 
			this.cbo_Liste_Imports.BoxWidth = 200;
			this.cbo_Liste_Imports.DropDownHeight = 106;
			this.cbo_Liste_Imports.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbo_Liste_Imports.DropDownWidth = 100;
			this.cbo_Liste_Imports.ImageList = null;
			this.cbo_Liste_Imports.Item0ForeColor = Drawing.Color.Blue;
			this.cbo_Liste_Imports.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.ItemData;
			this.cbo_Liste_Imports.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, Drawing.FontStyle.Regular, Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cbo_Liste_Imports.LabelText = "Import du";
			this.cbo_Liste_Imports.LbtnButtonVisible = true;
			this.cbo_Liste_Imports.LbtnImage = (Drawing.Image)resources.GetObject("cbo_Liste_Imports.LbtnImage");
			this.cbo_Liste_Imports.Location = new Drawing.Point(12, 12);
			this.cbo_Liste_Imports.Name = "cbo_Liste_Imports";
			this.cbo_Liste_Imports.SelectedKey = null;
			this.cbo_Liste_Imports.Size = new Drawing.Size(410, 21);
			this.cbo_Liste_Imports.TabIndex = 1;
			// 
			// txt_Erreurs
			// 
			this.txt_Erreurs.Autoscaling = true;
			this.txt_Erreurs.BoxLeft = 0;
			this.txt_Erreurs.BoxWidth = 250;
			this.txt_Erreurs.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, Drawing.FontStyle.Regular, Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.txt_Erreurs.Location = new Drawing.Point(494, 13);
			this.txt_Erreurs.Name = "txt_Erreurs";
			this.txt_Erreurs.ShowTooltipOnText = true;
			this.txt_Erreurs.Size = new Drawing.Size(250, 20);
			this.txt_Erreurs.TabIndex = 2;
			this.txt_Erreurs.ToolTipLButton = "";
			this.txt_Erreurs.ToolTipRButton = "";
			this.txt_Erreurs.ToolTipRButton2 = "";
			// 
			// btn_Voir_Fichiers
			// 
			this.btn_Voir_Fichiers.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btn_Voir_Fichiers.Location = new Drawing.Point(798, 39);
			this.btn_Voir_Fichiers.Name = "btn_Voir_Fichiers";
			this.btn_Voir_Fichiers.Size = new Drawing.Size(147, 23);
			this.btn_Voir_Fichiers.TabIndex = 3;
			this.btn_Voir_Fichiers.Text = "Voir les fichiers d'import";
			this.btn_Voir_Fichiers.UseVisualStyleBackColor = true;
			// 
			// txt_Recherche
			// 
			this.txt_Recherche.Autoscaling = true;
			this.txt_Recherche.BoxWidth = 200;
			this.txt_Recherche.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, Drawing.FontStyle.Regular, Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.txt_Recherche.LabelText = "Rechercher";
			this.txt_Recherche.Location = new Drawing.Point(12, 39);
			this.txt_Recherche.Name = "txt_Recherche";
			this.txt_Recherche.ShowTooltipOnText = true;
			this.txt_Recherche.Size = new Drawing.Size(410, 20);
			this.txt_Recherche.TabIndex = 4;
			this.txt_Recherche.ToolTipLButton = "";
			this.txt_Recherche.ToolTipRButton = "";
			this.txt_Recherche.ToolTipRButton2 = "";
			// 
			// chk_Erreurs
			// 
			this.chk_Erreurs.Check_FlatStyle = FlatStyle.System;
			this.chk_Erreurs.Check_Position = Drawing.ContentAlignment.MiddleLeft;
			this.chk_Erreurs.ImageList = null;
			this.chk_Erreurs.LabelAutoSize = false;
			this.chk_Erreurs.LabelText = "voir uniquement les lignes en erreur ou avertissement";
			this.chk_Erreurs.Location = new Drawing.Point(492, 41);
			this.chk_Erreurs.Name = "chk_Erreurs";
			this.chk_Erreurs.Size = new Drawing.Size(363, 20);
			this.chk_Erreurs.TabIndex = 5;
			// 
			// dtgJournal
			// 
			this.dtgJournal.ActivateColumnSelectionOnClick = false;
			this.dtgJournal.ActivateEnhancedCopyMode = false;
			this.dtgJournal.ActiveDropBefore = false;
			this.dtgJournal.AllowGridManageCopyPasteCut = false;
			this.dtgJournal.AllowGridManageHeaderRightClick = true;
			this.dtgJournal.AllowUserToAddRows = false;
			this.dtgJournal.AllowUserToChangeEditionMode = false;
			this.dtgJournal.AllowUserToDeleteRows = false;
			this.dtgJournal.AllowUserToResizeRows = false;
			this.dtgJournal.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.dtgJournal.AutomaticSelectionOnRightClick = false;
			this.dtgJournal.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dtgJournal.BreakSumPrinted = false;
			this.dtgJournal.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.dtgJournal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dtgJournal.DataGridViewSumBar = null;
			this.dtgJournal.Datasource = null;
			this.dtgJournal.DisplayCopyOriginCell = false;
			this.dtgJournal.DropAfterLineColor = Drawing.Color.FromArgb(Conversions.ToInteger("255"), Conversions.ToInteger("0"), Conversions.ToInteger("0"));
			this.dtgJournal.DropBeforeLineColor = Drawing.Color.FromArgb(Conversions.ToInteger("0"), Conversions.ToInteger("255"), Conversions.ToInteger("0"));
			this.dtgJournal.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dtgJournal.Export_Sum_Values = false;
			this.dtgJournal.ExportZeroValueVisible = true;
			this.dtgJournal.FilterBar = null;
			this.dtgJournal.FirstDisplayedScrollingRowIndex = -1;
			this.dtgJournal.FrozenSeparationLineColor = Drawing.Color.Blue;
			this.dtgJournal.FrozenSeparationLineWidth = 2;
			this.dtgJournal.Location = new Drawing.Point(12, 77);
			this.dtgJournal.Name = "dtgJournal";
			this.dtgJournal.PermanentFilter = "";
			this.dtgJournal.PrintRowHeaders = true;
			this.dtgJournal.ReadOnly = true;
			this.dtgJournal.ReportSumPrinted = false;
			// 
			// RowTemplate
			// 
			VsDataGridViewRow1.Copied = false;
			VsDataGridViewRow1.DefaultCellStyle.Font = new System.Drawing.Font("Lucida Console", 8.25f, Drawing.FontStyle.Regular, Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			VsDataGridViewRowHeaderCell1.AdvancedBorderStyle = DataGridViewAdvancedCellBorderStyle.InsetDouble;
			VsDataGridViewRowHeaderCell1.BorderColor = Drawing.Color.Black;
			VsDataGridViewRowHeaderCell1.BorderStyle = DataGridViewCellBorderStyle.None;
			VsDataGridViewRowHeaderCell1.ErrorText = "";
			VsDataGridViewRowHeaderCell1.Style = DataGridViewCellStyle1;
			VsDataGridViewRowHeaderCell1.Value = null;
			VsDataGridViewRowHeaderCell1.ValueType = typeof(object);
			VsDataGridViewRow1.HeaderCell = VsDataGridViewRowHeaderCell1;
			this.dtgJournal.RowTemplate = VsDataGridViewRow1;
			this.dtgJournal.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dtgJournal.SeuilBasculeBeforeAfter = 50;
			this.dtgJournal.ShowFrozenSeparationLine = true;
			this.dtgJournal.Size = new Drawing.Size(933, 361);
			this.dtgJournal.SortString = "";
			this.dtgJournal.TabIndex = 6;
			this.dtgJournal.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, Drawing.FontStyle.Regular, Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			// 
			// btn_Precedent
			// 
			this.btn_Precedent.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set2_Prev16;
			this.btn_Precedent.Location = new Drawing.Point(428, 10);
			this.btn_Precedent.Name = "btn_Precedent";
			this.btn_Precedent.Size = new Drawing.Size(29, 25);
			this.btn_Precedent.TabIndex = 7;
			this.btn_Precedent.UseVisualStyleBackColor = true;
			// 
			// btn_Suivant
			// 
			this.btn_Suivant.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set2_Next16;
			this.btn_Suivant.Location = new Drawing.Point(459, 10);
			this.btn_Suivant.Name = "btn_Suivant";
			this.btn_Suivant.Size = new Drawing.Size(29, 25);
			this.btn_Suivant.TabIndex = 8;
			this.btn_Suivant.UseVisualStyleBackColor = true;
			// 
			// frmVisualisationJournal
			// 
			this.AutoScaleDimensions = new Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Drawing.Size(957, 450);
			this.Controls.Add(this.btn_Suivant);
			this.Controls.Add(this.btn_Precedent);
			this.Controls.Add(this.dtgJournal);
			this.Controls.Add(this.chk_Erreurs);
			this.Controls.Add(this.txt_Recherche);
			this.Controls.Add(this.btn_Voir_Fichiers);
			this.Controls.Add(this.txt_Erreurs);
			this.Controls.Add(this.cbo_Liste_Imports);
			this.Controls.Add(this.btn_Fermer);
			this.Icon = (Drawing.Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.MinimumSize = new Drawing.Size(973, 489);
			this.Name = "frmVisualisationJournal";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Journal d'import";
			this.WindowState = FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)this.dtgJournal).EndInit();
			this.KeyDown += new KeyEventHandler(frmVisualisationJournal_KeyDown);
			this.Load += new EventHandler(frmVisualisationJournal_Load);
			this.KeyPress += new KeyPressEventHandler(frmVisualisationJournal_KeyPress);
			this.ResumeLayout(false);
		}

		internal Button btn_Fermer;
		internal CalreVo.Controls.VSComboBox cbo_Liste_Imports;
		internal CalreVo.Controls.VSTextBox txt_Erreurs;
		internal Button btn_Voir_Fichiers;
		internal CalreVo.Controls.VSTextBox txt_Recherche;
		internal CalreVo.Controls.VSCheckBox chk_Erreurs;
		internal CalreVo.Controls.VSDataGridView dtgJournal;
		internal Button btn_Precedent;
		internal Button btn_Suivant;
	}
}
