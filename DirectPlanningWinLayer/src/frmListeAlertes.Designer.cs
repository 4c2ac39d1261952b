using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
partial class frmListeAlertes
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
        protected internal System.Windows.Forms.Panel pnl_Filtres;
        internal CalreVo.Controls.VSCheckBox chk_Inactif;
        internal CalreVo.Controls.VSDataGridViewFilterBar grf_Filtres;
        internal CalreVo.Controls.VSDataGridView gri_Liste;
        internal CalreVo.Controls.VSDataGridSumBar VsDataGridSumBar1;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    [System.Diagnostics.DebuggerNonUserCode()]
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

    #region Code généré par le Concepteur Windows Form

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
            CalreVo.Controls.VSDataGridViewRow vsDataGridViewRow1 = new CalreVo.Controls.VSDataGridViewRow();
            CalreVo.Controls.VSDataGridViewRowHeaderCell vsDataGridViewRowHeaderCell1 = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            pnl_Filtres = new System.Windows.Forms.Panel();
            chk_Inactif = new CalreVo.Controls.VSCheckBox();
            chk_Inactif.CheckedChanged += new System.EventHandler(chk_Inactif_CheckedChanged);
            grf_Filtres = new CalreVo.Controls.VSDataGridViewFilterBar();
            gri_Liste = new CalreVo.Controls.VSDataGridView();
            gri_Liste.CellFormating += new CalreVo.Controls.VSDataGridView.CellFormatingEventHandler(gri_Liste_CellFormating);
            gri_Liste.ContextMenuShow += new CalreVo.Controls.VSDataGridView.ContextMenuShowEventHandler(gri_Liste_ContextMenuShow);
            VsDataGridSumBar1 = new CalreVo.Controls.VSDataGridSumBar();
            pnl_Filtres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Liste).BeginInit();
            SuspendLayout();
        // 
        // pnl_Filtres
        // 
        pnl_Filtres.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        pnl_Filtres.Controls.Add(chk_Inactif);
        pnl_Filtres.Dock = System.Windows.Forms.DockStyle.Top;
        pnl_Filtres.Location = new System.Drawing.Point(0, 0);
        pnl_Filtres.Name = "pnl_Filtres";
        pnl_Filtres.Size = new System.Drawing.Size(1036, 30);
        pnl_Filtres.TabIndex = 40;
        // 
        // chk_Inactif
        // 
        chk_Inactif.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        chk_Inactif.ImageList = null;
        chk_Inactif.LabelText = "Voir les alertes acquittées";
        chk_Inactif.Location = new System.Drawing.Point(12, 4);
        chk_Inactif.Name = "chk_Inactif";
        chk_Inactif.Size = new System.Drawing.Size(190, 20);
        chk_Inactif.TabIndex = 8;
        // 
        // grf_Filtres
        // 
        grf_Filtres.BtnBackColor = System.Drawing.Color.Gold;
        grf_Filtres.BtnVisible = true;
        grf_Filtres.DataGridView = gri_Liste;
        grf_Filtres.Dock = System.Windows.Forms.DockStyle.Top;
        grf_Filtres.KeySensitive = false;
        grf_Filtres.Location = new System.Drawing.Point(0, 30);
        grf_Filtres.Name = "grf_Filtres";
        grf_Filtres.Size = new System.Drawing.Size(1036, 23);
        grf_Filtres.TabIndex = 41;
        // 
        // gri_Liste
        // 
        gri_Liste.ActivateColumnSelectionOnClick = false;
        gri_Liste.ActivateEnhancedCopyMode = false;
        gri_Liste.AllowGridManageCopyPasteCut = false;
        gri_Liste.AllowUserToAddRows = false;
        gri_Liste.AllowUserToChangeEditionMode = false;
        gri_Liste.AllowUserToDeleteRows = false;
        gri_Liste.AllowUserToOrderColumns = true;
        gri_Liste.AllowUserToResizeRows = false;
        gri_Liste.AutomaticSelectionOnRightClick = false;
        gri_Liste.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        gri_Liste.BreakSumPrinted = false;
        gri_Liste.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
        gri_Liste.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        gri_Liste.Datasource = null;
        gri_Liste.DisplayCopyOriginCell = false;
        gri_Liste.Dock = System.Windows.Forms.DockStyle.Fill;
        gri_Liste.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        gri_Liste.FilterBar = grf_Filtres;
        gri_Liste.Location = new System.Drawing.Point(0, 53);
        gri_Liste.Name = "gri_Liste";
        gri_Liste.PermanentFilter = "";
        gri_Liste.PrintRowHeaders = true;
        gri_Liste.ReadOnly = true;
        gri_Liste.ReportSumPrinted = false;
        vsDataGridViewRow1.Copied = false;
        vsDataGridViewRowHeaderCell1.ErrorText = "";
        vsDataGridViewRowHeaderCell1.Style = dataGridViewCellStyle1;
        vsDataGridViewRowHeaderCell1.Value = null;
        vsDataGridViewRowHeaderCell1.ValueType = typeof(object);
        vsDataGridViewRow1.HeaderCell = vsDataGridViewRowHeaderCell1;
        gri_Liste.RowTemplate = vsDataGridViewRow1;
        gri_Liste.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        gri_Liste.Size = new System.Drawing.Size(1036, 508);
        gri_Liste.TabIndex = 42;
        gri_Liste.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        // 
        // VsDataGridSumBar1
        // 
        VsDataGridSumBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
        VsDataGridSumBar1.Location = new System.Drawing.Point(0, 561);
        VsDataGridSumBar1.Name = "VsDataGridSumBar1";
        VsDataGridSumBar1.Size = new System.Drawing.Size(1036, 23);
        VsDataGridSumBar1.TabIndex = 43;
        // 
        // frmListeAlertes
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1036, 584);
        Controls.Add(gri_Liste);
        Controls.Add(VsDataGridSumBar1);
        Controls.Add(grf_Filtres);
        Controls.Add(pnl_Filtres);
        Name = "frmListeAlertes";
        Text = "frmListeAlertes";
        pnl_Filtres.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gri_Liste).EndInit();
        ResumeLayout(false);
    }

    #endregion

    private claAppGestionTacheAlertesCollection _oclaAlerte;
}
}
