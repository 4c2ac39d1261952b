namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmGestionFichierJoursFerie : System.Windows.Forms.Form
    {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        // Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel pnl_Top;
        internal System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.Button withEventsField_btn_Ok;
        internal System.Windows.Forms.Button btn_Ok
        {
            get
            {
                return withEventsField_btn_Ok;
            }
            set
            {
                if (withEventsField_btn_Ok is not null)
                {
                    withEventsField_btn_Ok.Click -= btn_Ok_Click;
                }

                withEventsField_btn_Ok = value;
                if (withEventsField_btn_Ok is not null)
                {
                    withEventsField_btn_Ok.Click += btn_Ok_Click;
                }
            }
        }

        private System.Windows.Forms.Button withEventsField_btn_Annuler;
        internal System.Windows.Forms.Button btn_Annuler
        {
            get
            {
                return withEventsField_btn_Annuler;
            }
            set
            {
                if (withEventsField_btn_Annuler is not null)
                {
                    withEventsField_btn_Annuler.Click -= btn_Annuler_Click;
                }

                withEventsField_btn_Annuler = value;
                if (withEventsField_btn_Annuler is not null)
                {
                    withEventsField_btn_Annuler.Click += btn_Annuler_Click;
                }
            }
        }

        internal CalreVo.Controls.VSTextBox txt_Annee;
        internal CalreVo.Controls.VSTextBox txt_Designation;
        private CalreVo.Controls.VSDataGridView withEventsField_gri_Liste;

        internal CalreVo.Controls.VSDataGridView gri_Liste
        {
            get
            {
                return withEventsField_gri_Liste;
            }

            set
            {
                if (withEventsField_gri_Liste is not null)
                {
                    withEventsField_gri_Liste.ContextMenuShow -= gri_Liste_ContextMenuShow;
                }

                withEventsField_gri_Liste = value;
                if (withEventsField_gri_Liste is not null)
                {
                    withEventsField_gri_Liste.ContextMenuShow += gri_Liste_ContextMenuShow;
                }
            }
        }

        internal System.Windows.Forms.ToolStrip tls;
        private System.Windows.Forms.ToolStripButton withEventsField_tlb_Supprimer;
        internal System.Windows.Forms.ToolStripButton tlb_Supprimer
        {
            get
            {
                return withEventsField_tlb_Supprimer;
            }
            set
            {
                if (withEventsField_tlb_Supprimer is not null)
                {
                    withEventsField_tlb_Supprimer.Click -= tlb_Supprimer_Click;
                }

                withEventsField_tlb_Supprimer = value;
                if (withEventsField_tlb_Supprimer is not null)
                {
                    withEventsField_tlb_Supprimer.Click += tlb_Supprimer_Click;
                }
            }
        }

        private System.Windows.Forms.ToolStripButton withEventsField_tlb_Ajouter;
        internal System.Windows.Forms.ToolStripButton tlb_Ajouter
        {
            get
            {
                return withEventsField_tlb_Ajouter;
            }
            set
            {
                if (withEventsField_tlb_Ajouter is not null)
                {
                    withEventsField_tlb_Ajouter.Click -= tlb_Ajouter_Click;
                }

                withEventsField_tlb_Ajouter = value;
                if (withEventsField_tlb_Ajouter is not null)
                {
                    withEventsField_tlb_Ajouter.Click += tlb_Ajouter_Click;
                }
            }
        }

        internal CalreVo.Controls.VSComboBox cbo_Pays;
        internal System.Windows.Forms.ToolStripSplitButton ts_btn_Import;
        internal System.Windows.Forms.ToolStripSplitButton ts_btn_Export;
        private System.Windows.Forms.ToolStripMenuItem withEventsField_ts_btn_Export_XML;

        internal System.Windows.Forms.ToolStripMenuItem ts_btn_Export_XML
        {
            get
            {
                return withEventsField_ts_btn_Export_XML;
            }
            set
            {
                if (withEventsField_ts_btn_Export_XML is not null)
                {
                    withEventsField_ts_btn_Export_XML.Click -= ts_btn_Export_XML_Click;
                }

                withEventsField_ts_btn_Export_XML = value;
                if (withEventsField_ts_btn_Export_XML is not null)
                {
                    withEventsField_ts_btn_Export_XML.Click += ts_btn_Export_XML_Click;
                }
            }
        }

        private System.Windows.Forms.ToolStripMenuItem withEventsField_ts_btn_Menu_Import_XML;

        internal System.Windows.Forms.ToolStripMenuItem ts_btn_Menu_Import_XML
        {
            get
            {
                return withEventsField_ts_btn_Menu_Import_XML;
            }
            set
            {
                if (withEventsField_ts_btn_Menu_Import_XML is not null)
                {
                    withEventsField_ts_btn_Menu_Import_XML.Click -= ts_btn_Menu_Import_XML_Click;
                }

                withEventsField_ts_btn_Menu_Import_XML = value;
                if (withEventsField_ts_btn_Menu_Import_XML is not null)
                {
                    withEventsField_ts_btn_Menu_Import_XML.Click += ts_btn_Menu_Import_XML_Click;
                }
            }
        }

        private System.Windows.Forms.ToolStripMenuItem withEventsField_ts_btn_Menu_Import_CSV;

        internal System.Windows.Forms.ToolStripMenuItem ts_btn_Menu_Import_CSV
        {
            get
            {
                return withEventsField_ts_btn_Menu_Import_CSV;
            }
            set
            {
                if (withEventsField_ts_btn_Menu_Import_CSV is not null)
                {
                    withEventsField_ts_btn_Menu_Import_CSV.Click -= ts_btn_Menu_Import_CSV_Click;
                }

                withEventsField_ts_btn_Menu_Import_CSV = value;
                if (withEventsField_ts_btn_Menu_Import_CSV is not null)
                {
                    withEventsField_ts_btn_Menu_Import_CSV.Click += ts_btn_Menu_Import_CSV_Click;
                }
            }
        }

        private System.Windows.Forms.ToolStripMenuItem withEventsField_ts_btn_Menu_Import_ICAL;

        internal System.Windows.Forms.ToolStripMenuItem ts_btn_Menu_Import_ICAL
        {
            get
            {
                return withEventsField_ts_btn_Menu_Import_ICAL;
            }
            set
            {
                if (withEventsField_ts_btn_Menu_Import_ICAL is not null)
                {
                    withEventsField_ts_btn_Menu_Import_ICAL.Click -= ts_btn_Menu_Import_ICAL_Click;
                }

                withEventsField_ts_btn_Menu_Import_ICAL = value;
                if (withEventsField_ts_btn_Menu_Import_ICAL is not null)
                {
                    withEventsField_ts_btn_Menu_Import_ICAL.Click += ts_btn_Menu_Import_ICAL_Click;
                }
            }
        }

        private System.Windows.Forms.ToolStripMenuItem withEventsField_ts_btn_Menu_Export_CSV;

        internal System.Windows.Forms.ToolStripMenuItem ts_btn_Menu_Export_CSV
        {
            get
            {
                return withEventsField_ts_btn_Menu_Export_CSV;
            }
            set
            {
                if (withEventsField_ts_btn_Menu_Export_CSV is not null)
                {
                    withEventsField_ts_btn_Menu_Export_CSV.Click -= ts_btn_Menu_Export_CSV_Click;
                }

                withEventsField_ts_btn_Menu_Export_CSV = value;
                if (withEventsField_ts_btn_Menu_Export_CSV is not null)
                {
                    withEventsField_ts_btn_Menu_Export_CSV.Click += ts_btn_Menu_Export_CSV_Click;
                }
            }
        }

        private System.Windows.Forms.ToolStripMenuItem withEventsField_ts_btn_Export_ICAL;

        internal System.Windows.Forms.ToolStripMenuItem ts_btn_Export_ICAL
        {
            get
            {
                return withEventsField_ts_btn_Export_ICAL;
            }
            set
            {
                if (withEventsField_ts_btn_Export_ICAL is not null)
                {
                    withEventsField_ts_btn_Export_ICAL.Click -= ts_btn_Export_ICAL_Click;
                }

                withEventsField_ts_btn_Export_ICAL = value;
                if (withEventsField_ts_btn_Export_ICAL is not null)
                {
                    withEventsField_ts_btn_Export_ICAL.Click += ts_btn_Export_ICAL_Click;
                }
            }
        }

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var gri_Liste_RowTemplate_HeaderCell = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
            var DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            var gri_Liste_RowTemplate = new CalreVo.Controls.VSDataGridViewRow();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGestionFichierJoursFerie));
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.cbo_Pays = new CalreVo.Controls.VSComboBox();
            this.txt_Designation = new CalreVo.Controls.VSTextBox();
            this.txt_Annee = new CalreVo.Controls.VSTextBox();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Annuler = new System.Windows.Forms.Button();
            this.gri_Liste = new CalreVo.Controls.VSDataGridView();
            this.tls = new System.Windows.Forms.ToolStrip();
            this.tlb_Supprimer = new System.Windows.Forms.ToolStripButton();
            this.tlb_Ajouter = new System.Windows.Forms.ToolStripButton();
            this.ts_btn_Import = new System.Windows.Forms.ToolStripSplitButton();
            this.ts_btn_Menu_Import_XML = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_btn_Menu_Import_CSV = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_btn_Menu_Import_ICAL = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_btn_Export = new System.Windows.Forms.ToolStripSplitButton();
            this.ts_btn_Export_XML = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_btn_Menu_Export_CSV = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_btn_Export_ICAL = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_Top.SuspendLayout();
            this.pnl_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gri_Liste).BeginInit();
            this.tls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Top
            // 
            this.pnl_Top.Controls.Add(this.cbo_Pays);
            this.pnl_Top.Controls.Add(this.txt_Designation);
            this.pnl_Top.Controls.Add(this.txt_Annee);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(597, 86);
            this.pnl_Top.TabIndex = 2;
            // 
            // cbo_Pays
            // 
            this.cbo_Pays.DropDownHeight = 106;
            this.cbo_Pays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Pays.DropDownWidth = 100;
            this.cbo_Pays.ImageList = null;
            this.cbo_Pays.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Pays.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Pays.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.cbo_Pays.Location = new System.Drawing.Point(12, 29);
            this.cbo_Pays.Name = "cbo_Pays";
            this.cbo_Pays.SelectedKey = null;
            this.cbo_Pays.Size = new System.Drawing.Size(327, 22);
            this.cbo_Pays.TabIndex = 6;
            // 
            // txt_Designation
            // 
            this.txt_Designation.Autoscaling = true;
            this.txt_Designation.BoxWidth = 350;
            this.txt_Designation.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Designation.Location = new System.Drawing.Point(12, 54);
            this.txt_Designation.Name = "txt_Designation";
            this.txt_Designation.ShowTooltipOnText = true;
            this.txt_Designation.Size = new System.Drawing.Size(577, 20);
            this.txt_Designation.TabIndex = 5;
            this.txt_Designation.ToolTipLButton = "";
            this.txt_Designation.ToolTipRButton = "";
            this.txt_Designation.ToolTipRButton2 = "";
            // 
            // txt_Annee
            // 
            this.txt_Annee.Autoscaling = true;
            this.txt_Annee.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            this.txt_Annee.BoxWidth = 75;
            this.txt_Annee.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Annee.Location = new System.Drawing.Point(12, 3);
            this.txt_Annee.Name = "txt_Annee";
            this.txt_Annee.ReadOnly = true;
            this.txt_Annee.ShowTooltipOnText = true;
            this.txt_Annee.Size = new System.Drawing.Size(302, 20);
            this.txt_Annee.TabIndex = 3;
            this.txt_Annee.ToolTipLButton = "";
            this.txt_Annee.ToolTipRButton = "";
            this.txt_Annee.ToolTipRButton2 = "";
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Controls.Add(this.btn_Ok);
            this.pnl_Bottom.Controls.Add(this.btn_Annuler);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Location = new System.Drawing.Point(0, 385);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(597, 34);
            this.pnl_Bottom.TabIndex = 3;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Ok.Location = new System.Drawing.Point(428, 6);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "Button2";
            this.btn_Ok.UseVisualStyleBackColor = true;
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Annuler.Location = new System.Drawing.Point(510, 6);
            this.btn_Annuler.Name = "btn_Annuler";
            this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
            this.btn_Annuler.TabIndex = 0;
            this.btn_Annuler.Text = "Button1";
            this.btn_Annuler.UseVisualStyleBackColor = true;
            // 
            // gri_Liste
            // 
            this.gri_Liste.ActivateColumnSelectionOnClick = false;
            this.gri_Liste.ActivateEnhancedCopyMode = false;
            this.gri_Liste.ActiveDropBefore = false;
            this.gri_Liste.AllowGridManageCopyPasteCut = false;
            this.gri_Liste.AllowGridManageHeaderRightClick = true;
            this.gri_Liste.AllowUserToAddRows = false;
            this.gri_Liste.AllowUserToChangeEditionMode = false;
            this.gri_Liste.AllowUserToDeleteRows = false;
            this.gri_Liste.AllowUserToOrderColumns = true;
            this.gri_Liste.AllowUserToResizeRows = false;
            this.gri_Liste.AutomaticSelectionOnRightClick = false;
            this.gri_Liste.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gri_Liste.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gri_Liste.BreakSumPrinted = false;
            this.gri_Liste.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gri_Liste.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gri_Liste.DataGridViewSumBar = null;
            this.gri_Liste.Datasource = null;
            this.gri_Liste.DisplayCopyOriginCell = false;
            this.gri_Liste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gri_Liste.DropAfterLineColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.gri_Liste.DropBeforeLineColor = System.Drawing.Color.FromArgb(0, 255, 0);
            this.gri_Liste.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gri_Liste.Export_Sum_Values = false;
            this.gri_Liste.ExportZeroValueVisible = true;
            this.gri_Liste.FilterBar = null;
            this.gri_Liste.FirstDisplayedScrollingRowIndex = -1;
            this.gri_Liste.FrozenSeparationLineColor = System.Drawing.Color.Blue;
            this.gri_Liste.FrozenSeparationLineWidth = (short)2;
            this.gri_Liste.Location = new System.Drawing.Point(0, 111);
            this.gri_Liste.Name = "gri_Liste";
            this.gri_Liste.PermanentFilter = "";
            this.gri_Liste.PrintRowHeaders = true;
            this.gri_Liste.ReadOnly = true;
            this.gri_Liste.ReportSumPrinted = false;
            gri_Liste_RowTemplate.Copied = false;
            gri_Liste_RowTemplate_HeaderCell.AdvancedBorderStyle = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.InsetDouble;
            gri_Liste_RowTemplate_HeaderCell.BorderColor = System.Drawing.Color.Black;
            gri_Liste_RowTemplate_HeaderCell.BorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            gri_Liste_RowTemplate_HeaderCell.ErrorText = "";
            gri_Liste_RowTemplate_HeaderCell.Style = DataGridViewCellStyle1;
            gri_Liste_RowTemplate_HeaderCell.Value = null;
            gri_Liste_RowTemplate_HeaderCell.ValueType = typeof(object);
            gri_Liste_RowTemplate.HeaderCell = gri_Liste_RowTemplate_HeaderCell;
            this.gri_Liste.RowTemplate = gri_Liste_RowTemplate;
            this.gri_Liste.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gri_Liste.SeuilBasculeBeforeAfter = (short)50;
            this.gri_Liste.ShowFrozenSeparationLine = true;
            this.gri_Liste.Size = new System.Drawing.Size(597, 274);
            this.gri_Liste.SortString = "";
            this.gri_Liste.TabIndex = 4;
            this.gri_Liste.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            // 
            // tls
            // 
            this.tls.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tlb_Supprimer, this.tlb_Ajouter, this.ts_btn_Import, this.ts_btn_Export });
            this.tls.Location = new System.Drawing.Point(0, 86);
            this.tls.Name = "tls";
            this.tls.Size = new System.Drawing.Size(597, 25);
            this.tls.TabIndex = 7;
            this.tls.Text = "ToolStrip1";
            // 
            // tlb_Supprimer
            // 
            this.tlb_Supprimer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlb_Supprimer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlb_Supprimer.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fichier_supprime_16;
            this.tlb_Supprimer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlb_Supprimer.Name = "tlb_Supprimer";
            this.tlb_Supprimer.Size = new System.Drawing.Size(23, 22);
            // 
            // tlb_Ajouter
            // 
            this.tlb_Ajouter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlb_Ajouter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlb_Ajouter.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fichier_ajout_16;
            this.tlb_Ajouter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlb_Ajouter.Name = "tlb_Ajouter";
            this.tlb_Ajouter.Size = new System.Drawing.Size(23, 22);
            // 
            // ts_btn_Import
            // 
            this.ts_btn_Import.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ts_btn_Menu_Import_XML, this.ts_btn_Menu_Import_CSV, this.ts_btn_Menu_Import_ICAL });
            this.ts_btn_Import.Image = (System.Drawing.Image)resources.GetObject("ts_btn_Import.Image");
            this.ts_btn_Import.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_btn_Import.Name = "ts_btn_Import";
            this.ts_btn_Import.Size = new System.Drawing.Size(96, 22);
            this.ts_btn_Import.Text = "Import xxx";
            // 
            // ts_btn_Menu_Import_XML
            // 
            this.ts_btn_Menu_Import_XML.Name = "ts_btn_Menu_Import_XML";
            this.ts_btn_Menu_Import_XML.Size = new System.Drawing.Size(180, 22);
            this.ts_btn_Menu_Import_XML.Text = "Import XML";
            // 
            // ts_btn_Menu_Import_CSV
            // 
            this.ts_btn_Menu_Import_CSV.Name = "ts_btn_Menu_Import_CSV";
            this.ts_btn_Menu_Import_CSV.Size = new System.Drawing.Size(180, 22);
            this.ts_btn_Menu_Import_CSV.Text = "Import CSV";
            // 
            // ts_btn_Menu_Import_ICAL
            // 
            this.ts_btn_Menu_Import_ICAL.Name = "ts_btn_Menu_Import_ICAL";
            this.ts_btn_Menu_Import_ICAL.Size = new System.Drawing.Size(180, 22);
            this.ts_btn_Menu_Import_ICAL.Text = "Import ICAL";
            // 
            // ts_btn_Export
            // 
            this.ts_btn_Export.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ts_btn_Export_XML, this.ts_btn_Menu_Export_CSV, this.ts_btn_Export_ICAL });
            this.ts_btn_Export.Image = (System.Drawing.Image)resources.GetObject("ts_btn_Export.Image");
            this.ts_btn_Export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_btn_Export.Name = "ts_btn_Export";
            this.ts_btn_Export.Size = new System.Drawing.Size(94, 22);
            this.ts_btn_Export.Text = "Export xxx";
            // 
            // ts_btn_Export_XML
            // 
            this.ts_btn_Export_XML.Name = "ts_btn_Export_XML";
            this.ts_btn_Export_XML.Size = new System.Drawing.Size(180, 22);
            this.ts_btn_Export_XML.Text = "Export XML ";
            // 
            // ts_btn_Menu_Export_CSV
            // 
            this.ts_btn_Menu_Export_CSV.Name = "ts_btn_Menu_Export_CSV";
            this.ts_btn_Menu_Export_CSV.Size = new System.Drawing.Size(180, 22);
            this.ts_btn_Menu_Export_CSV.Text = "Export CSV";
            // 
            // ts_btn_Export_ICAL
            // 
            this.ts_btn_Export_ICAL.Name = "ts_btn_Export_ICAL";
            this.ts_btn_Export_ICAL.Size = new System.Drawing.Size(180, 22);
            this.ts_btn_Export_ICAL.Text = "Export ICAL";
            // 
            // frmGestionFichierJoursFerie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 419);
            this.Controls.Add(this.gri_Liste);
            this.Controls.Add(this.tls);
            this.Controls.Add(this.pnl_Bottom);
            this.Controls.Add(this.pnl_Top);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frmGestionFichierJoursFerie";
            this.Text = "frmGestionFichierJoursFerie";
            this.pnl_Top.ResumeLayout(false);
            this.pnl_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gri_Liste).EndInit();
            this.tls.ResumeLayout(false);
            this.tls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
