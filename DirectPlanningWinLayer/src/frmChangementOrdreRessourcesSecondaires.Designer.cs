namespace DirectPlanning.WinLayer
{
    partial class frmChangementOrdreRessourcesSecondaires : global::System.Windows.Forms.Form
    {

        [global::System.Diagnostics.DebuggerNonUserCode()]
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

        private System.ComponentModel.IContainer components;

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangementOrdreRessourcesSecondaires));
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.pnl_Bas = new System.Windows.Forms.Panel();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Annuler = new System.Windows.Forms.Button();
            this.grd_Ordre = new CalreVo.Controls.VSDataGridView();
            this.pnl_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Ordre)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Top
            // 
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(688, 47);
            this.pnl_Top.TabIndex = 0;
            // 
            // pnl_Bas
            // 
            this.pnl_Bas.Controls.Add(this.btn_OK);
            this.pnl_Bas.Controls.Add(this.btn_Annuler);
            this.pnl_Bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bas.Location = new System.Drawing.Point(0, 513);
            this.pnl_Bas.Name = "pnl_Bas";
            this.pnl_Bas.Size = new System.Drawing.Size(688, 35);
            this.pnl_Bas.TabIndex = 1;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(520, 6);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "Button1";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Location = new System.Drawing.Point(601, 6);
            this.btn_Annuler.Name = "btn_Annuler";
            this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
            this.btn_Annuler.TabIndex = 0;
            this.btn_Annuler.Text = "Button1";
            this.btn_Annuler.UseVisualStyleBackColor = true;
            // 
            // grd_Ordre
            // 
            this.grd_Ordre.ActivateColumnSelectionOnClick = false;
            this.grd_Ordre.ActivateEnhancedCopyMode = false;
            this.grd_Ordre.ActiveDropBefore = false;
            this.grd_Ordre.AllowGridManageCopyPasteCut = false;
            this.grd_Ordre.AllowGridManageHeaderRightClick = true;
            this.grd_Ordre.AllowUserToAddRows = false;
            this.grd_Ordre.AllowUserToChangeEditionMode = false;
            this.grd_Ordre.AllowUserToDeleteRows = false;
            this.grd_Ordre.AllowUserToResizeRows = false;
            this.grd_Ordre.AutomaticSelectionOnRightClick = false;
            this.grd_Ordre.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grd_Ordre.BreakSumPrinted = false;
            this.grd_Ordre.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grd_Ordre.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_Ordre.DataGridViewSumBar = null;
            this.grd_Ordre.Datasource = null;
            this.grd_Ordre.DisplayCopyOriginCell = false;
            this.grd_Ordre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_Ordre.DropAfterLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.grd_Ordre.DropBeforeLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.grd_Ordre.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grd_Ordre.Export_Sum_Values = false;
            this.grd_Ordre.ExportZeroValueVisible = true;
            this.grd_Ordre.FilterBar = null;
            this.grd_Ordre.FirstDisplayedScrollingRowIndex = -1;
            this.grd_Ordre.FrozenSeparationLineColor = System.Drawing.Color.Blue;
            this.grd_Ordre.FrozenSeparationLineWidth = ((short)(2));
            this.grd_Ordre.Location = new System.Drawing.Point(0, 47);
            this.grd_Ordre.Name = "grd_Ordre";
            this.grd_Ordre.PermanentFilter = "";
            this.grd_Ordre.PrintRowHeaders = true;
            this.grd_Ordre.ReadOnly = true;
            this.grd_Ordre.ReportSumPrinted = false;
            CalreVo.Controls.VSDataGridViewRow dataGridViewRow1 = new CalreVo.Controls.VSDataGridViewRow();
            CalreVo.Controls.VSDataGridViewRowHeaderCell dataGridViewCellStyle1 = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewRow1.Copied = false;
            dataGridViewCellStyle1.AdvancedBorderStyle = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.InsetDouble;
            dataGridViewCellStyle1.BorderColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.BorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.ErrorText = "";
            dataGridViewCellStyle1.Style = dataGridViewCellStyle2;
            dataGridViewCellStyle1.Value = null;
            dataGridViewCellStyle1.ValueType = typeof(object);
            dataGridViewRow1.HeaderCell = dataGridViewCellStyle1;
            this.grd_Ordre.RowTemplate = dataGridViewRow1;
            this.grd_Ordre.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd_Ordre.SeuilBasculeBeforeAfter = ((short)(50));
            this.grd_Ordre.ShowFrozenSeparationLine = true;
            this.grd_Ordre.Size = new System.Drawing.Size(688, 466);
            this.grd_Ordre.SortString = "";
            this.grd_Ordre.TabIndex = 2;
            this.grd_Ordre.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // frmChangementOrdreRessourcesSecondaires
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 548);
            this.Controls.Add(this.grd_Ordre);
            this.Controls.Add(this.pnl_Bas);
            this.Controls.Add(this.pnl_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChangementOrdreRessourcesSecondaires";
            this.Text = "frmChangementOrdreRessourcesSecondaires";
            this.pnl_Bas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_Ordre)).EndInit();
            this.ResumeLayout(false);

        }
        internal System.Windows.Forms.Panel pnl_Top;
        internal System.Windows.Forms.Panel pnl_Bas;
        internal System.Windows.Forms.Button btn_OK;
        internal System.Windows.Forms.Button btn_Annuler;
        internal CalreVo.Controls.VSDataGridView grd_Ordre;
    }
}
