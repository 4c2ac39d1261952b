using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class frmPickerLibre : System.Windows.Forms.Form, CalreVo.Controls.IfrmPickerCodeLib
    {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        internal VSDataGrid gri_ListeCodes;
        internal System.Windows.Forms.Button btn_OK;
        internal System.Windows.Forms.Panel pan_bas;
        internal System.Windows.Forms.Panel pan_Form;
        internal VSDataGridFilterBar grf_ListeCodes;
        internal System.Windows.Forms.Button btn_Annuler;
        internal System.Windows.Forms.Button btn_Ajouter;
        internal System.Windows.Forms.Panel pnl_Options;
        internal System.Windows.Forms.Panel pnl_Titre;
        internal System.Windows.Forms.Label lbl_Titre;
        internal System.Windows.Forms.Label lbl_Vide;
        internal System.Windows.Forms.Button btn_Ajouter_Nouveau;
        internal System.Windows.Forms.Button btn_Dupliquer_Selection;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.pan_bas = new Panel();
            this.btn_Ajouter_Nouveau = new Button();
            this.btn_Ajouter_Nouveau.Click += new EventHandler(this.btn_Ajouter_Nouveau_Click);
            this.btn_Annuler = new System.Windows.Forms.Button();
            this.btn_Annuler.Click += new EventHandler(this.btn_Annuler_Click);
            this.btn_Ajouter = new System.Windows.Forms.Button();
            this.btn_Ajouter.Click += new EventHandler(this.btn_Ajouter_Click);
            this.pan_Form = new Panel();
            this.gri_ListeCodes = new VSDataGrid();
            this.gri_ListeCodes.DoubleClick += new VSCellPositionEventHandler(this.gri_ListeCodes_DoubleClick);
            this.gri_ListeCodes.LeftClick += new VSCellPositionEventHandler(this.gri_ListeCodes_LeftClick);
            this.gri_ListeCodes.KeyDown += new KeyEventHandler(this.gri_ListeCodes_KeyDown);
            this.lbl_Vide = new Label();
            this.grf_ListeCodes = new VSDataGridFilterBar();
            this.grf_ListeCodes.FilterChanged += new VSDataGridFilterBar.FilterChangedEventHandler(this.grf_ListeCodes_FilterChanged);
            this.pnl_Options = new Panel();
            this.pnl_Titre = new Panel();
            this.lbl_Titre = new Label();
            this.btn_Dupliquer_Selection = new Button();
            this.btn_Dupliquer_Selection.Click += new EventHandler(this.btn_Dupliquer_Selection_Click);
            this.pan_bas.SuspendLayout();
            this.pan_Form.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gri_ListeCodes).BeginInit();
            this.pnl_Titre.SuspendLayout();
            this.SuspendLayout();
            this.btn_OK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btn_OK.BackColor = System.Drawing.SystemColors.Control;
            this.btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_OK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_OK.Location = new System.Drawing.Point(260, 6);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(93, 23);
            this.btn_OK.TabIndex = 25;
            this.btn_OK.Text = "Finir la sélection";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.pan_bas.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.pan_bas.Controls.Add(this.btn_Dupliquer_Selection);
            this.pan_bas.Controls.Add(this.btn_Ajouter_Nouveau);
            this.pan_bas.Controls.Add(this.btn_Annuler);
            this.pan_bas.Controls.Add(this.btn_Ajouter);
            this.pan_bas.Controls.Add(this.btn_OK);
            this.pan_bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pan_bas.Location = new System.Drawing.Point(0, 322);
            this.pan_bas.Name = "pan_bas";
            this.pan_bas.Size = new System.Drawing.Size(468, 32);
            this.pan_bas.TabIndex = 29;
            this.btn_Ajouter_Nouveau.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Ajouter_Nouveau.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Ajouter_Nouveau.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Ajouter_Nouveau.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_Ajouter_Nouveau.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Ajouter_Nouveau.Image = My.Resources.Images.data_creer16;
            this.btn_Ajouter_Nouveau.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Ajouter_Nouveau.Location = new System.Drawing.Point(11, 6);
            this.btn_Ajouter_Nouveau.Name = "btn_Ajouter_Nouveau";
            this.btn_Ajouter_Nouveau.Size = new System.Drawing.Size(93, 23);
            this.btn_Ajouter_Nouveau.TabIndex = 26;
            this.btn_Ajouter_Nouveau.Text = "Nouveau";
            this.btn_Ajouter_Nouveau.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Ajouter_Nouveau.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_Ajouter_Nouveau.UseVisualStyleBackColor = false;
            this.btn_Annuler.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Annuler.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Annuler.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Annuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Annuler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_Annuler.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Annuler.Location = new System.Drawing.Point(364, 6);
            this.btn_Annuler.Name = "btn_Annuler";
            this.btn_Annuler.Size = new System.Drawing.Size(93, 23);
            this.btn_Annuler.TabIndex = 25;
            this.btn_Annuler.Text = "Fermer";
            this.btn_Annuler.UseVisualStyleBackColor = false;
            this.btn_Ajouter.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Ajouter.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Ajouter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Ajouter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Ajouter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_Ajouter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Ajouter.Location = new System.Drawing.Point(143, 6);
            this.btn_Ajouter.Name = "btn_Ajouter";
            this.btn_Ajouter.Size = new System.Drawing.Size(111, 23);
            this.btn_Ajouter.TabIndex = 25;
            this.btn_Ajouter.Text = "Ajouter à la sélection";
            this.btn_Ajouter.UseVisualStyleBackColor = false;
            this.pan_Form.BackColor = System.Drawing.Color.Bisque;
            this.pan_Form.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Form.Controls.Add(this.gri_ListeCodes);
            this.pan_Form.Controls.Add(this.lbl_Vide);
            this.pan_Form.Controls.Add(this.grf_ListeCodes);
            this.pan_Form.Controls.Add(this.pnl_Options);
            this.pan_Form.Controls.Add(this.pan_bas);
            this.pan_Form.Controls.Add(this.pnl_Titre);
            this.pan_Form.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_Form.Location = new System.Drawing.Point(0, 0);
            this.pan_Form.Name = "pan_Form";
            this.pan_Form.Size = new System.Drawing.Size(470, 356);
            this.pan_Form.TabIndex = 30;
            this.gri_ListeCodes.AllowNavigation = false;
            this.gri_ListeCodes.AlternatingBackColor = System.Drawing.Color.Lavender;
            this.gri_ListeCodes.BackColor = System.Drawing.Color.LemonChiffon;
            this.gri_ListeCodes.BackgroundColor = System.Drawing.Color.LemonChiffon;
            this.gri_ListeCodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gri_ListeCodes.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
            this.gri_ListeCodes.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.gri_ListeCodes.CaptionForeColor = System.Drawing.SystemColors.WindowText;
            this.gri_ListeCodes.CaptionText = "Liste";
            this.gri_ListeCodes.CaptionVisible = false;
            this.gri_ListeCodes.DataMember = "";
            this.gri_ListeCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gri_ListeCodes.ExportLinesStepMessage = "Transfert des lignes #1 à #2";
            this.gri_ListeCodes.ExportStartStepMessage = "Ouverture du tableur";
            this.gri_ListeCodes.ExportWriteStepMessage = "Enregistrement du fichier sur disque dur";
            this.gri_ListeCodes.FlatMode = true;
            this.gri_ListeCodes.GridLineColor = System.Drawing.Color.White;
            this.gri_ListeCodes.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.gri_ListeCodes.HeaderBackColor = System.Drawing.Color.Gold;
            this.gri_ListeCodes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.gri_ListeCodes.Location = new System.Drawing.Point(0, 156);
            this.gri_ListeCodes.Name = "gri_ListeCodes";
            this.gri_ListeCodes.ParentRowsVisible = false;
            this.gri_ListeCodes.PreferredColumnWidth = 50;
            this.gri_ListeCodes.PreferredRowHeight = 15;
            this.gri_ListeCodes.ReadOnly = true;
            this.gri_ListeCodes.RowHeaderWidth = 30;
            this.gri_ListeCodes.RowSelectionBackColor = System.Drawing.Color.LightBlue;
            this.gri_ListeCodes.RowSelectionForeColor = System.Drawing.Color.Black;
            this.gri_ListeCodes.SelectionBackColor = System.Drawing.Color.SteelBlue;
            this.gri_ListeCodes.SelectionForeColor = System.Drawing.Color.White;
            this.gri_ListeCodes.Size = new System.Drawing.Size(468, 166);
            this.gri_ListeCodes.TabIndex = 28;
            this.lbl_Vide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Vide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vide.Location = new System.Drawing.Point(0, 156);
            this.lbl_Vide.Name = "lbl_Vide";
            this.lbl_Vide.Size = new System.Drawing.Size(468, 166);
            this.lbl_Vide.TabIndex = 34;
            this.lbl_Vide.Text = "Aucun élément trouvé";
            this.lbl_Vide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Vide.Visible = false;
            this.grf_ListeCodes.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.grf_ListeCodes.BtnVisible = false;
            this.grf_ListeCodes.Dock = System.Windows.Forms.DockStyle.Top;
            this.grf_ListeCodes.Location = new System.Drawing.Point(0, 129);
            this.grf_ListeCodes.Name = "grf_ListeCodes";
            this.grf_ListeCodes.Size = new System.Drawing.Size(468, 27);
            this.grf_ListeCodes.TabIndex = 30;
            // Ne pas modifier !
            this.pnl_Options.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnl_Options.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.pnl_Options.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Options.Location = new System.Drawing.Point(0, 29);
            this.pnl_Options.Name = "pnl_Options";
            this.pnl_Options.Size = new System.Drawing.Size(468, 100);
            this.pnl_Options.TabIndex = 32;
            this.pnl_Titre.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.pnl_Titre.Controls.Add(this.lbl_Titre);
            this.pnl_Titre.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Titre.Location = new System.Drawing.Point(0, 0);
            this.pnl_Titre.Name = "pnl_Titre";
            this.pnl_Titre.Size = new System.Drawing.Size(468, 29);
            this.pnl_Titre.TabIndex = 33;
            this.lbl_Titre.BackColor = System.Drawing.Color.Khaki;
            this.lbl_Titre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Titre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Titre.Location = new System.Drawing.Point(0, 0);
            this.lbl_Titre.Name = "lbl_Titre";
            this.lbl_Titre.Size = new System.Drawing.Size(468, 29);
            this.lbl_Titre.TabIndex = 1;
            this.lbl_Titre.Text = "Titre";
            this.lbl_Titre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Dupliquer_Selection.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Dupliquer_Selection.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Dupliquer_Selection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Dupliquer_Selection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_Dupliquer_Selection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Dupliquer_Selection.Image = My.Resources.Images.data_dupliquer16;
            this.btn_Dupliquer_Selection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Dupliquer_Selection.Location = new System.Drawing.Point(110, 6);
            this.btn_Dupliquer_Selection.Name = "btn_Dupliquer_Selection";
            this.btn_Dupliquer_Selection.Size = new System.Drawing.Size(27, 23);
            this.btn_Dupliquer_Selection.TabIndex = 27;
            this.btn_Dupliquer_Selection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Dupliquer_Selection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_Dupliquer_Selection.UseVisualStyleBackColor = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 356);
            this.Controls.Add(this.pan_Form);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmPickerCodeLib";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmPickerCodeLib";
            this.pan_bas.ResumeLayout(false);
            this.pan_Form.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gri_ListeCodes).EndInit();
            this.pnl_Titre.ResumeLayout(false);
            this.Activated += new EventHandler(this.frmPickerCodeLib_Activated);
            this.ResumeLayout(false);
        }

    }
}
