using DirectPlanning.WinLayer.My;

namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmCalendrier : global::System.Windows.Forms.Form
	{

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

		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			CalreVo.Controls.VSDataGridViewRow resources = new CalreVo.Controls.VSDataGridViewRow();
			CalreVo.Controls.VSDataGridViewRowHeaderCell resources2 = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
			System.Windows.Forms.DataGridViewCellStyle resources3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources4 = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendrier));
			Panel1 = new System.Windows.Forms.Panel();
			txt_Annee = new CalreVo.Controls.VSTextBox();
			txt_Annee.LeftButtonClick += new System.EventHandler(txt_Annee_LeftButtonClick);
			txt_Annee.RightButtonClick += new System.EventHandler(txt_Annee_RightButtonClick);
			Panel2 = new System.Windows.Forms.Panel();
			TabControl1 = new System.Windows.Forms.TabControl();
			tab_Calendrier = new System.Windows.Forms.TabPage();
			Panel4 = new System.Windows.Forms.Panel();
			Grille_Semaine = new CalreVo.Controls.VSDataGridView();
			Grille_Semaine.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(Grille_Semaine_CellClick);
			Grille_Semaine.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(Grille_Semaine_CellValueChanged);
			Grille_Semaine.ContextMenuShow += new CalreVo.Controls.VSDataGridView.ContextMenuShowEventHandler(Grille_Semaine_MenuContextuel);
			Panel3 = new System.Windows.Forms.Panel();
			btn_Select_Ressource = new System.Windows.Forms.Button();
			btn_Select_Semaines = new System.Windows.Forms.Button();
			tab_Jours = new System.Windows.Forms.TabPage();
			Panel1.SuspendLayout();
			Panel2.SuspendLayout();
			TabControl1.SuspendLayout();
			tab_Calendrier.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Grille_Semaine).BeginInit();
			Panel3.SuspendLayout();
			SuspendLayout();
			// 
			// Panel1
			// 
			Panel1.Controls.Add(txt_Annee);
			Panel1.Dock = System.Windows.Forms.DockStyle.Top;
			Panel1.Location = new System.Drawing.Point(0, 0);
			Panel1.Name = "Panel1";
			Panel1.Size = new System.Drawing.Size(984, 46);
			Panel1.TabIndex = 2;
			// 
			// txt_Annee
			// 
			txt_Annee.Autoscaling = true;
			txt_Annee.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
			txt_Annee.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			txt_Annee.LabelText = "Année :";
			txt_Annee.LbtnImage = DirectPlanning.WinLayer.My.Resources.Images.fleche_cercle_gauche_16;
			txt_Annee.LbtnVisible = true;
			txt_Annee.Location = new System.Drawing.Point(397, 12);
			txt_Annee.MaxValue = 2500;
			txt_Annee.MinValue = 2000;
			txt_Annee.Name = "txt_Annee";
			txt_Annee.RbtnImage = DirectPlanning.WinLayer.My.Resources.Images.fleche_cercle_droit_16;
			txt_Annee.RbtnVisible = true;
			txt_Annee.ShowTooltipOnText = true;
			txt_Annee.Size = new System.Drawing.Size(191, 20);
			txt_Annee.TabIndex = 0;
			txt_Annee.ToolTipLButton = "";
			txt_Annee.ToolTipRButton = "";
			txt_Annee.ToolTipRButton2 = "";
			// 
			// Panel2
			// 
			Panel2.Controls.Add(TabControl1);
			Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			Panel2.Location = new System.Drawing.Point(0, 46);
			Panel2.Name = "Panel2";
			Panel2.Size = new System.Drawing.Size(984, 516);
			Panel2.TabIndex = 3;
			// 
			// TabControl1
			// 
			TabControl1.Controls.Add(tab_Calendrier);
			TabControl1.Controls.Add(tab_Jours);
			TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			TabControl1.Location = new System.Drawing.Point(0, 0);
			TabControl1.Name = "TabControl1";
			TabControl1.SelectedIndex = 0;
			TabControl1.Size = new System.Drawing.Size(984, 516);
			TabControl1.TabIndex = 2;
			// 
			// tab_Calendrier
			// 
			tab_Calendrier.Controls.Add(Panel4);
			tab_Calendrier.Controls.Add(Grille_Semaine);
			tab_Calendrier.Controls.Add(Panel3);
			tab_Calendrier.Location = new System.Drawing.Point(4, 22);
			tab_Calendrier.Name = "tab_Calendrier";
			tab_Calendrier.Padding = new System.Windows.Forms.Padding(3);
			tab_Calendrier.Size = new System.Drawing.Size(976, 490);
			tab_Calendrier.TabIndex = 0;
			tab_Calendrier.Text = "Calendriers";
			tab_Calendrier.UseVisualStyleBackColor = true;
			// 
			// Panel4
			// 
			this.Panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.Panel4.Location = new System.Drawing.Point(677, 34);
			this.Panel4.Name = "Panel4";
			this.Panel4.Size = new System.Drawing.Size(296, 453);
			this.Panel4.TabIndex = 3;
			// 
			// Grille_Semaine
			// 
			Grille_Semaine.ActivateColumnSelectionOnClick = false;
			Grille_Semaine.ActivateEnhancedCopyMode = false;
			Grille_Semaine.ActiveDropBefore = false;
			Grille_Semaine.AllowGridManageCopyPasteCut = false;
			Grille_Semaine.AllowGridManageHeaderRightClick = true;
			Grille_Semaine.AllowUserToAddRows = false;
			Grille_Semaine.AllowUserToChangeEditionMode = false;
			Grille_Semaine.AllowUserToDeleteRows = false;
			Grille_Semaine.AllowUserToOrderColumns = true;
			Grille_Semaine.AllowUserToResizeRows = false;
			Grille_Semaine.AutomaticSelectionOnRightClick = false;
			Grille_Semaine.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			Grille_Semaine.BreakSumPrinted = false;
			Grille_Semaine.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			Grille_Semaine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			Grille_Semaine.DataGridViewSumBar = null;
			Grille_Semaine.Datasource = null;
			Grille_Semaine.DisplayCopyOriginCell = false;
			Grille_Semaine.Dock = System.Windows.Forms.DockStyle.Fill;
			Grille_Semaine.DropAfterLineColor = System.Drawing.Color.FromArgb(255, 0, 0);
			Grille_Semaine.DropBeforeLineColor = System.Drawing.Color.FromArgb(0, 255, 0);
			Grille_Semaine.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			Grille_Semaine.Export_Sum_Values = false;
			Grille_Semaine.ExportZeroValueVisible = true;
			Grille_Semaine.FilterBar = null;
			Grille_Semaine.FirstDisplayedScrollingRowIndex = -1;
			Grille_Semaine.FrozenSeparationLineColor = System.Drawing.Color.Blue;
			Grille_Semaine.FrozenSeparationLineWidth = 2;
			Grille_Semaine.Location = new System.Drawing.Point(3, 34);
			Grille_Semaine.Name = "Grille_Semaine";
			Grille_Semaine.PermanentFilter = "";
			Grille_Semaine.PrintRowHeaders = true;
			Grille_Semaine.ReadOnly = true;
			Grille_Semaine.ReportSumPrinted = false;
			resources.Copied = false;
			resources2.AdvancedBorderStyle = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.InsetDouble;
			resources2.BorderColor = System.Drawing.Color.Black;
			resources2.BorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			resources2.ErrorText = "";
			resources2.Style = resources3;
			resources2.Value = null;
			resources2.ValueType = typeof(object);
			resources.HeaderCell = resources2;
			Grille_Semaine.RowTemplate = resources;
			Grille_Semaine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			Grille_Semaine.SeuilBasculeBeforeAfter = 50;
			Grille_Semaine.ShowFrozenSeparationLine = true;
			Grille_Semaine.Size = new System.Drawing.Size(970, 453);
			Grille_Semaine.SortString = "";
			Grille_Semaine.TabIndex = 2;
			Grille_Semaine.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			// 
			// Panel3
			// 
			Panel3.Controls.Add(btn_Select_Ressource);
			Panel3.Controls.Add(btn_Select_Semaines);
			Panel3.Dock = System.Windows.Forms.DockStyle.Top;
			Panel3.Location = new System.Drawing.Point(3, 3);
			Panel3.Name = "Panel3";
			Panel3.Size = new System.Drawing.Size(970, 31);
			Panel3.TabIndex = 1;
			// 
			// btn_Select_Ressource
			// 
			btn_Select_Ressource.Location = new System.Drawing.Point(195, 5);
			btn_Select_Ressource.Name = "btn_Select_Ressource";
			btn_Select_Ressource.Size = new System.Drawing.Size(121, 23);
			btn_Select_Ressource.TabIndex = 1;
			btn_Select_Ressource.Text = "Sélection machines ...";
			btn_Select_Ressource.UseVisualStyleBackColor = true;
			// 
			// btn_Select_Semaines
			// 
			btn_Select_Semaines.Location = new System.Drawing.Point(5, 5);
			btn_Select_Semaines.Name = "btn_Select_Semaines";
			btn_Select_Semaines.Size = new System.Drawing.Size(124, 23);
			btn_Select_Semaines.TabIndex = 0;
			btn_Select_Semaines.Text = "Sélection semaines ...";
			btn_Select_Semaines.UseVisualStyleBackColor = true;
			// 
			// tab_Jours
			// 
			tab_Jours.Location = new System.Drawing.Point(4, 22);
			tab_Jours.Name = "tab_Jours";
			tab_Jours.Padding = new System.Windows.Forms.Padding(3);
			tab_Jours.Size = new System.Drawing.Size(976, 490);
			tab_Jours.TabIndex = 1;
			tab_Jours.Text = "Gestion des jours fériés";
			tab_Jours.UseVisualStyleBackColor = true;
			// 
			// frmCalendrier
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(984, 562);
			Controls.Add(Panel2);
			Controls.Add(Panel1);
			Icon = (System.Drawing.Icon)resources4.GetObject("$this.Icon");
			Name = "frmCalendrier";
			Text = "frmCalendrier";
			Panel1.ResumeLayout(false);
			Panel2.ResumeLayout(false);
			TabControl1.ResumeLayout(false);
			tab_Calendrier.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)Grille_Semaine).EndInit();
			Panel3.ResumeLayout(false);
			ResumeLayout(false);
		}

		internal global::System.Windows.Forms.Panel Panel1;
		internal CalreVo.Controls.VSTextBox txt_Annee;
		internal global::System.Windows.Forms.Panel Panel2;
		internal global::System.Windows.Forms.TabControl TabControl1;
		internal global::System.Windows.Forms.TabPage tab_Calendrier;
		internal CalreVo.Controls.VSDataGridView Grille_Semaine;
		internal global::System.Windows.Forms.Panel Panel3;
		internal global::System.Windows.Forms.Button btn_Select_Ressource;
		internal global::System.Windows.Forms.Button btn_Select_Semaines;
		internal global::System.Windows.Forms.TabPage tab_Jours;
		internal global::System.Windows.Forms.Panel Panel4;
	}
}
