using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;

using DirectPlanning.WinLayer.My.Resources;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmDetailDisponibilitesRessourceSecondaire : Form
    {
        private System.ComponentModel.IContainer components;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailDisponibilitesRessourceSecondaire));
            var DataGridViewRow2 = new CalreVo.Controls.VSDataGridViewRow();
            var DataGridViewRowHeaderCell1 = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
            var DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            pnl_Haut = new System.Windows.Forms.Panel();
            txt_LibRS = new CalreVo.Controls.VSTextBox();
            btn_suiv = new System.Windows.Forms.Button();
            btn_suiv.Click += new System.EventHandler(btn_suiv_Click);
            dte_Fin_Periode = new CalreVo.Controls.VSDateTimeBox();
            lbl_periode_au = new System.Windows.Forms.Label();
            btn_prec = new System.Windows.Forms.Button();
            btn_prec.Click += new System.EventHandler(btn_prec_Click);
            dte_Debut_Periode = new CalreVo.Controls.VSDateTimeBox();
            dte_Debut_Periode.Validated += new System.EventHandler(dte_Debut_Periode_Validated);
            dte_Debut_Periode.Leave += new System.EventHandler(dte_Debut_Periode_Leave);
            lbl_periode_du = new System.Windows.Forms.Label();
            lbl_Calendrier = new System.Windows.Forms.Label();
            lbl_filtre = new System.Windows.Forms.Label();
            tsm_Principal = new System.Windows.Forms.ToolStrip();
            tsb_Selection_Interval = new System.Windows.Forms.ToolStripDropDownButton();
            tsb_Selection_Interval.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(tsb_Selection_Interval_DropDownItemClicked);
            tsb_Legende = new System.Windows.Forms.ToolStripButton();
            tss_Separateur2 = new System.Windows.Forms.ToolStripSeparator();
            tsb_Effacer = new System.Windows.Forms.ToolStripButton();
            tsb_Effacer.Click += new System.EventHandler(tsb_Effacer_Click);
            tsb_Coller = new System.Windows.Forms.ToolStripButton();
            tsb_Copier = new System.Windows.Forms.ToolStripButton();
            tss_Separateur1 = new System.Windows.Forms.ToolStripSeparator();
            btn_ts_Actions_Export = new System.Windows.Forms.ToolStripSplitButton();
            btn_ts_Actions_Export.Click += new System.EventHandler(btn_ts_Actions_Export_Click);
            tsb_Imprimer = new System.Windows.Forms.ToolStripButton();
            tsb_Apercu = new System.Windows.Forms.ToolStripButton();
            tsb_Apercu.Click += new System.EventHandler(tsb_Apercu_Click);
            pnl_Bas = new System.Windows.Forms.Panel();
            btn_OK = new System.Windows.Forms.Button();
            btn_OK.Click += new System.EventHandler(btn_OK_Click);
            btn_Annuler = new System.Windows.Forms.Button();
            btn_Annuler.Click += new System.EventHandler(btn_Annuler_Click);
            gri_Disponibilites = new CalreVo.Controls.VSDataGridView();
            gri_Disponibilites.CellHeaderFormating += gri_Disponibilites_CellHeaderFormating;
            gri_Disponibilites.CellFormating += gri_Disponibilites_CellFormating;
            gri_Disponibilites.KeyPress += gri_Disponibilites_KeyPress;
            gri_Disponibilites.KeyDown += gri_Disponibilites_KeyDown;
            gri_Disponibilites.ContextMenuShow += gri_Disponibilites_ContextMenuShow;
            gri_Disponibilites.SelectionChanged += gri_Disponibilites_SelectionChanged;
            gri_Disponibilites.DataModified += gri_Disponibilites_DataModified;
            gri_Disponibilites.CollerTerminer += gri_Disponibilites_CollerTerminer;
            gri_Disponibilites.DataMemberChanged += gri_Disponibilites_DataMemberChanged;
            PrintDocument1 = new System.Drawing.Printing.PrintDocument();
            PrintDocument1.PrintPage += PrintDocument1_PrintPage;
            pnl_chargement = new System.Windows.Forms.Panel();
            lbl_chargement = new System.Windows.Forms.Label();
            pnl_Haut.SuspendLayout();
            tsm_Principal.SuspendLayout();
            pnl_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Disponibilites).BeginInit();
            pnl_chargement.SuspendLayout();
            SuspendLayout();
            // 
            // pnl_Haut
            // 
            pnl_Haut.Controls.Add(txt_LibRS);
            pnl_Haut.Controls.Add(btn_suiv);
            pnl_Haut.Controls.Add(dte_Fin_Periode);
            pnl_Haut.Controls.Add(lbl_periode_au);
            pnl_Haut.Controls.Add(btn_prec);
            pnl_Haut.Controls.Add(dte_Debut_Periode);
            pnl_Haut.Controls.Add(lbl_periode_du);
            pnl_Haut.Controls.Add(lbl_Calendrier);
            pnl_Haut.Controls.Add(lbl_filtre);
            pnl_Haut.Controls.Add(tsm_Principal);
            pnl_Haut.Dock = DockStyle.Top;
            pnl_Haut.Location = new Point(0, 0);
            pnl_Haut.Name = "pnl_Haut";
            pnl_Haut.Size = new Size(1136, 127);
            pnl_Haut.TabIndex = 0;
            // 
            // txt_LibRS
            // 
            txt_LibRS.Autoscaling = true;
            txt_LibRS.BoxWidth = 300;
            txt_LibRS.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_LibRS.LabelText = "Ressource";
            txt_LibRS.Location = new Point(12, 53);
            txt_LibRS.Name = "txt_LibRS";
            txt_LibRS.ReadOnly = true;
            txt_LibRS.ShowTooltipOnText = true;
            txt_LibRS.Size = new Size(447, 20);
            txt_LibRS.TabIndex = 4;
            txt_LibRS.ToolTipLButton = "";
            txt_LibRS.ToolTipRButton = "";
            txt_LibRS.ToolTipRButton2 = "";
            // 
            // btn_suiv
            // 
            btn_suiv.CausesValidation = false;
            btn_suiv.Image = Images.fleche_droite_16;
            btn_suiv.Location = new Point(398, 27);
            btn_suiv.Name = "btn_suiv";
            btn_suiv.Size = new Size(51, 20);
            btn_suiv.TabIndex = 3;
            btn_suiv.UseVisualStyleBackColor = true;
            // 
            // dte_Fin_Periode
            // 
            dte_Fin_Periode.BoxBackColor = System.Drawing.Color.LemonChiffon;
            dte_Fin_Periode.Creneau = 30;
            dte_Fin_Periode.Enabled = false;
            dte_Fin_Periode.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            dte_Fin_Periode.Location = new Point(291, 27);
            dte_Fin_Periode.Name = "dte_Fin_Periode";
            dte_Fin_Periode.Size = new Size(101, 20);
            dte_Fin_Periode.TabIndex = 2;
            dte_Fin_Periode.TimeBtnVisible = true;
            // 
            // lbl_periode_au
            // 
            lbl_periode_au.AutoSize = true;
            lbl_periode_au.Location = new Point(264, 27);
            lbl_periode_au.Name = "lbl_periode_au";
            lbl_periode_au.Size = new Size(32, 13);
            lbl_periode_au.TabIndex = 14;
            lbl_periode_au.Text = "au xx";
            lbl_periode_au.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_prec
            // 
            btn_prec.CausesValidation = false;
            btn_prec.Image = Images.fleche_gauche_16;
            btn_prec.Location = new Point(100, 27);
            btn_prec.Name = "btn_prec";
            btn_prec.Size = new Size(51, 20);
            btn_prec.TabIndex = 0;
            btn_prec.UseVisualStyleBackColor = true;
            // 
            // dte_Debut_Periode
            // 
            dte_Debut_Periode.Creneau = 30;
            dte_Debut_Periode.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            dte_Debut_Periode.Location = new Point(157, 27);
            dte_Debut_Periode.Name = "dte_Debut_Periode";
            dte_Debut_Periode.Size = new Size(101, 20);
            dte_Debut_Periode.TabIndex = 1;
            dte_Debut_Periode.TimeBtnVisible = true;
            // 
            // lbl_periode_du
            // 
            lbl_periode_du.Location = new Point(12, 25);
            lbl_periode_du.Name = "lbl_periode_du";
            lbl_periode_du.Size = new Size(81, 22);
            lbl_periode_du.TabIndex = 9;
            lbl_periode_du.Text = "Période : du xx";
            lbl_periode_du.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Calendrier
            // 
            lbl_Calendrier.BackColor = System.Drawing.Color.LightSkyBlue;
            lbl_Calendrier.Dock = DockStyle.Bottom;
            lbl_Calendrier.Font = new Font("Microsoft Sans Serif", 9.75f);
            lbl_Calendrier.ForeColor = SystemColors.ControlText;
            lbl_Calendrier.Location = new Point(0, 79);
            lbl_Calendrier.Name = "lbl_Calendrier";
            lbl_Calendrier.Padding = new Padding(10, 0, 0, 0);
            lbl_Calendrier.Size = new Size(1136, 21);
            lbl_Calendrier.TabIndex = 6;
            lbl_Calendrier.Text = "Filtre des dispos xx";
            lbl_Calendrier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_filtre
            // 
            lbl_filtre.BackColor = System.Drawing.Color.LightSkyBlue;
            lbl_filtre.Dock = DockStyle.Top;
            lbl_filtre.Font = new Font("Microsoft Sans Serif", 9.75f);
            lbl_filtre.ForeColor = SystemColors.ControlText;
            lbl_filtre.Location = new Point(0, 0);
            lbl_filtre.Name = "lbl_filtre";
            lbl_filtre.Padding = new Padding(10, 0, 0, 0);
            lbl_filtre.Size = new Size(1136, 21);
            lbl_filtre.TabIndex = 5;
            lbl_filtre.Text = "Filtre des dispos xx";
            lbl_filtre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsm_Principal
            // 
            tsm_Principal.Dock = DockStyle.Bottom;
            tsm_Principal.ImageScalingSize = new Size(20, 20);
            tsm_Principal.Items.AddRange(new ToolStripItem[] { tsb_Selection_Interval, tsb_Legende, tss_Separateur2, tsb_Effacer, tsb_Coller, tsb_Copier, tss_Separateur1, btn_ts_Actions_Export, tsb_Imprimer, tsb_Apercu });
            tsm_Principal.Location = new Point(0, 100);
            tsm_Principal.Name = "tsm_Principal";
            tsm_Principal.Size = new Size(1136, 27);
            tsm_Principal.TabIndex = 5;
            tsm_Principal.Text = "ToolStrip1";
            // 
            // tsb_Selection_Interval
            // 
            tsb_Selection_Interval.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Selection_Interval.Name = "tsb_Selection_Interval";
            tsb_Selection_Interval.Size = new Size(115, 24);
            tsb_Selection_Interval.Text = "Intervalle de saisie";
            // 
            // tsb_Legende
            // 
            tsb_Legende.Alignment = ToolStripItemAlignment.Right;
            tsb_Legende.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Legende.Image = Images.interro_simple_16;
            tsb_Legende.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Legende.Name = "tsb_Legende";
            tsb_Legende.Size = new Size(24, 24);
            tsb_Legende.Text = "ToolStripButton1";
            tsb_Legende.Visible = false;
            // 
            // tss_Separateur2
            // 
            tss_Separateur2.Alignment = ToolStripItemAlignment.Right;
            tss_Separateur2.Name = "tss_Separateur2";
            tss_Separateur2.Size = new Size(6, 27);
            // 
            // tsb_Effacer
            // 
            tsb_Effacer.Alignment = ToolStripItemAlignment.Right;
            tsb_Effacer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Effacer.Image = Images.fichier_supp_16;
            tsb_Effacer.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Effacer.Name = "tsb_Effacer";
            tsb_Effacer.Size = new Size(24, 24);
            tsb_Effacer.Text = "xxx";
            // 
            // tsb_Coller
            // 
            tsb_Coller.Alignment = ToolStripItemAlignment.Right;
            tsb_Coller.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Coller.Enabled = false;
            tsb_Coller.Image = Images.edit_coller16;
            tsb_Coller.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Coller.Name = "tsb_Coller";
            tsb_Coller.Size = new Size(24, 24);
            tsb_Coller.Text = "xxx";
            // 
            // tsb_Copier
            // 
            tsb_Copier.Alignment = ToolStripItemAlignment.Right;
            tsb_Copier.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Copier.Enabled = false;
            tsb_Copier.Image = Images.dupliquer_16;
            tsb_Copier.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Copier.Name = "tsb_Copier";
            tsb_Copier.Size = new Size(24, 24);
            tsb_Copier.Text = "xxx";
            // 
            // tss_Separateur1
            // 
            tss_Separateur1.Alignment = ToolStripItemAlignment.Right;
            tss_Separateur1.Name = "tss_Separateur1";
            tss_Separateur1.Size = new Size(6, 27);
            // 
            // btn_ts_Actions_Export
            // 
            btn_ts_Actions_Export.Alignment = ToolStripItemAlignment.Right;
            btn_ts_Actions_Export.Image = ((System.Drawing.Image)resources.GetObject("btn_ts_Actions_Export.Image"));
            btn_ts_Actions_Export.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_ts_Actions_Export.Name = "btn_ts_Actions_Export";
            btn_ts_Actions_Export.Size = new Size(64, 24);
            btn_ts_Actions_Export.Text = "XXX";
            // 
            // tsb_Imprimer
            // 
            tsb_Imprimer.Alignment = ToolStripItemAlignment.Right;
            tsb_Imprimer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Imprimer.Image = Images.imprimante_16;
            tsb_Imprimer.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Imprimer.Name = "tsb_Imprimer";
            tsb_Imprimer.Size = new Size(24, 24);
            tsb_Imprimer.Text = "xxx";
            tsb_Imprimer.Visible = false;
            // 
            // tsb_Apercu
            // 
            tsb_Apercu.Alignment = ToolStripItemAlignment.Right;
            tsb_Apercu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Apercu.Image = Images.apercu_16;
            tsb_Apercu.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Apercu.Name = "tsb_Apercu";
            tsb_Apercu.Size = new Size(24, 24);
            tsb_Apercu.Text = "xxx";
            // 
            // pnl_Bas
            // 
            pnl_Bas.Controls.Add(btn_OK);
            pnl_Bas.Controls.Add(btn_Annuler);
            pnl_Bas.Dock = DockStyle.Bottom;
            pnl_Bas.Location = new Point(0, 452);
            pnl_Bas.Name = "pnl_Bas";
            pnl_Bas.Size = new Size(1136, 44);
            pnl_Bas.TabIndex = 1;
            // 
            // btn_OK
            // 
            btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_OK.Location = new Point(908, 9);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(135, 23);
            btn_OK.TabIndex = 0;
            btn_OK.Text = "Enregistrer et fermer";
            btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Annuler
            // 
            btn_Annuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Annuler.Location = new Point(1049, 9);
            btn_Annuler.Name = "btn_Annuler";
            btn_Annuler.Size = new Size(75, 23);
            btn_Annuler.TabIndex = 1;
            btn_Annuler.Text = "Annuler";
            btn_Annuler.UseVisualStyleBackColor = true;
            // 
            // gri_Disponibilites
            // 
            gri_Disponibilites.ActivateColumnSelectionOnClick = false;
            gri_Disponibilites.ActivateEnhancedCopyMode = true;
            gri_Disponibilites.ActiveDropBefore = false;
            gri_Disponibilites.AllowGridManageCopyPasteCut = true;
            gri_Disponibilites.AllowGridManageHeaderRightClick = true;
            gri_Disponibilites.AllowUserToAddRows = false;
            gri_Disponibilites.AllowUserToChangeEditionMode = false;
            gri_Disponibilites.AllowUserToDeleteRows = false;
            gri_Disponibilites.AllowUserToResizeColumns = false;
            gri_Disponibilites.AllowUserToResizeRows = false;
            gri_Disponibilites.AutomaticSelectionOnRightClick = false;
            gri_Disponibilites.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            gri_Disponibilites.BreakSumPrinted = false;
            gri_Disponibilites.CellBorderStyle = DataGridViewCellBorderStyle.None;
            gri_Disponibilites.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gri_Disponibilites.DataGridViewSumBar = null;
            gri_Disponibilites.Datasource = null;
            gri_Disponibilites.DisplayCopyOriginCell = false;
            gri_Disponibilites.Dock = DockStyle.Fill;
            gri_Disponibilites.DropAfterLineColor = System.Drawing.Color.FromArgb(255, 0, 0);
            gri_Disponibilites.DropBeforeLineColor = System.Drawing.Color.FromArgb(0, 255, 0);
            gri_Disponibilites.EditMode = DataGridViewEditMode.EditProgrammatically;
            gri_Disponibilites.Export_Sum_Values = false;
            gri_Disponibilites.ExportZeroValueVisible = true;
            gri_Disponibilites.FilterBar = null;
            gri_Disponibilites.FirstDisplayedScrollingRowIndex = -1;
            gri_Disponibilites.FrozenSeparationLineColor = System.Drawing.Color.Blue;
            gri_Disponibilites.FrozenSeparationLineWidth = 2;
            gri_Disponibilites.Location = new Point(0, 127);
            gri_Disponibilites.Name = "gri_Disponibilites";
            gri_Disponibilites.PermanentFilter = "";
            gri_Disponibilites.PrintRowHeaders = true;
            gri_Disponibilites.ReadOnly = true;
            gri_Disponibilites.ReportSumPrinted = false;
            gri_Disponibilites.RowHeadersWidth = 51;
            DataGridViewRow2.Copied = false;
            DataGridViewRowHeaderCell1.AdvancedBorderStyle = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.InsetDouble;
            DataGridViewRowHeaderCell1.BorderColor = System.Drawing.Color.Black;
            DataGridViewRowHeaderCell1.BorderStyle = DataGridViewCellBorderStyle.None;
            DataGridViewRowHeaderCell1.ErrorText = "";
            DataGridViewRowHeaderCell1.Style = DataGridViewCellStyle2;
            DataGridViewRowHeaderCell1.Value = null;
            DataGridViewRowHeaderCell1.ValueType = typeof(object);
            DataGridViewRow2.HeaderCell = DataGridViewRowHeaderCell1;
            gri_Disponibilites.RowTemplate = DataGridViewRow2;
            gri_Disponibilites.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gri_Disponibilites.SeuilBasculeBeforeAfter = 50;
            gri_Disponibilites.ShowFrozenSeparationLine = true;
            gri_Disponibilites.Size = new Size(1136, 325);
            gri_Disponibilites.SortString = "";
            gri_Disponibilites.TabIndex = 1;
            gri_Disponibilites.TitleFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            // 
            // pnl_chargement
            // 
            pnl_chargement.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnl_chargement.BackColor = SystemColors.Control;
            pnl_chargement.Controls.Add(lbl_chargement);
            pnl_chargement.Location = new Point(0, 133);
            pnl_chargement.Name = "pnl_chargement";
            pnl_chargement.Size = new Size(1136, 319);
            pnl_chargement.TabIndex = 4;
            // 
            // lbl_chargement
            // 
            lbl_chargement.Dock = DockStyle.Fill;
            lbl_chargement.Location = new Point(0, 0);
            lbl_chargement.Name = "lbl_chargement";
            lbl_chargement.Size = new Size(1136, 319);
            lbl_chargement.TabIndex = 0;
            lbl_chargement.Text = "En cours de chargement...";
            lbl_chargement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmDetailDisponibilitesRessourceSecondaire
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1136, 496);
            Controls.Add(gri_Disponibilites);
            Controls.Add(pnl_Bas);
            Controls.Add(pnl_Haut);
            Controls.Add(pnl_chargement);
            Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            KeyPreview = true;
            Name = "frmDetailDisponibilitesRessourceSecondaire";
            Text = "frmDetailDisponibilitesRessourceSecondaire";
            pnl_Haut.ResumeLayout(false);
            pnl_Haut.PerformLayout();
            tsm_Principal.ResumeLayout(false);
            tsm_Principal.PerformLayout();
            pnl_Bas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gri_Disponibilites).EndInit();
            pnl_chargement.ResumeLayout(false);
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmDetailDisponibilitesRessourceSecondaire_KeyDown);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmDetailDisponibilitesRessourceSecondaire_FormClosed);
            Closing += new System.ComponentModel.CancelEventHandler(frmDetailDisponibilitesRessourceSecondaire_Closing);
            Shown += new EventHandler(frmDetailDisponibilitesRessourceSecondaire_Shown);
            ResumeLayout(false);
        }

        internal Panel pnl_Haut;
        internal Panel pnl_Bas;
        internal Button btn_OK;
        internal Button btn_Annuler;
        internal ToolStrip tsm_Principal;
        internal ToolStripDropDownButton tsb_Selection_Interval;
        internal ToolStripButton tsb_Legende;
        internal ToolStripSeparator tss_Separateur2;
        internal ToolStripButton tsb_Effacer;
        internal ToolStripButton tsb_Coller;
        internal ToolStripButton tsb_Copier;
        internal ToolStripSeparator tss_Separateur1;
        internal ToolStripSplitButton btn_ts_Actions_Export;
        internal ToolStripButton tsb_Imprimer;
        internal ToolStripButton tsb_Apercu;
        internal VSDataGridView gri_Disponibilites;
        internal System.Drawing.Printing.PrintDocument PrintDocument1;
        internal Panel pnl_chargement;
        internal Label lbl_chargement;
        private Label lbl_filtre;
        private Label lbl_Calendrier;
        internal Label lbl_periode_du;
        internal VSDateTimeBox dte_Debut_Periode;
        internal Label lbl_periode_au;
        internal Button btn_prec;
        internal VSDateTimeBox dte_Fin_Periode;
        internal Button btn_suiv;
        internal VSTextBox txt_LibRS;
    }
}
