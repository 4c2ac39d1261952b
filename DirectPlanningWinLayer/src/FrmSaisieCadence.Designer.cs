using Microsoft.VisualBasic.CompilerServices;
namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class frmSaisieCadence : System.Windows.Forms.Form
    {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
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

        // Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaisieCadence));
            pnl_Cadences = new System.Windows.Forms.Panel();
            txt_Cadence_6 = new CalreVo.Controls.VSTextBox();
            txt_Cadence_6.Validated += new System.EventHandler(txt_Cadence_Validated);
            txt_Cadence_6.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Cadence_Validating);
            txt_Cadence_5 = new CalreVo.Controls.VSTextBox();
            txt_Cadence_5.Validated += new System.EventHandler(txt_Cadence_Validated);
            txt_Cadence_5.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Cadence_Validating);
            txt_Cadence_4 = new CalreVo.Controls.VSTextBox();
            txt_Cadence_4.Validated += new System.EventHandler(txt_Cadence_Validated);
            txt_Cadence_4.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Cadence_Validating);
            txt_Cadence_3 = new CalreVo.Controls.VSTextBox();
            txt_Cadence_3.Validated += new System.EventHandler(txt_Cadence_Validated);
            txt_Cadence_3.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Cadence_Validating);
            txt_Cadence_2 = new CalreVo.Controls.VSTextBox();
            txt_Cadence_2.Validated += new System.EventHandler(txt_Cadence_Validated);
            txt_Cadence_2.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Cadence_Validating);
            txt_Plage_6 = new CalreVo.Controls.VSTextBox();
            txt_Plage_6.Validated += new System.EventHandler(txt_Plage_Validated);
            txt_Plage_6.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Plage_Validating);
            txt_Plage_5 = new CalreVo.Controls.VSTextBox();
            txt_Plage_5.Validated += new System.EventHandler(txt_Plage_Validated);
            txt_Plage_5.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Plage_Validating);
            txt_Plage_4 = new CalreVo.Controls.VSTextBox();
            txt_Plage_4.Validated += new System.EventHandler(txt_Plage_Validated);
            txt_Plage_4.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Plage_Validating);
            txt_Plage_3 = new CalreVo.Controls.VSTextBox();
            txt_Plage_3.Validated += new System.EventHandler(txt_Plage_Validated);
            txt_Plage_3.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Plage_Validating);
            txt_Plage_2 = new CalreVo.Controls.VSTextBox();
            txt_Plage_2.Validated += new System.EventHandler(txt_Plage_Validated);
            txt_Plage_2.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Plage_Validating);
            txt_Cadence_1 = new CalreVo.Controls.VSTextBox();
            txt_Cadence_1.Validated += new System.EventHandler(txt_Cadence_Validated);
            txt_Cadence_1.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Cadence_Validating);
            txt_Plage_1 = new CalreVo.Controls.VSTextBox();
            txt_Plage_1.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Plage_Validating);
            pnl_ComboElementTech1 = new System.Windows.Forms.Panel();
            txt_Element_Technique_1 = new CalreVo.Controls.VSTextBox();
            txt_Element_Technique_1.RightButtonClick += new System.EventHandler(txt_Element_Technique_1_RightButtonClick);
            pnl_Grille = new System.Windows.Forms.Panel();
            gri_Reglages = new System.Windows.Forms.DataGridView();
            gri_Reglages.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(gri_Reglages_CellEndEdit);
            gri_Reglages.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(gri_Reglages_CellEnter);
            gri_Reglages.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(gri_Reglages_CellMouseClick);
            gri_Reglages.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(gri_Reglages_CellValidating);
            gri_Reglages.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(gri_Reglages_CellValueNeeded);
            gri_Reglages.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(gri_Reglages_RowHeaderMouseClick);
            gri_Reglages.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(gri_Reglages_RowsAdded);
            gri_Reglages.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(gri_Reglages_SortCompare);
            ts_Barre = new System.Windows.Forms.ToolStrip();
            ts_btn_Effacer = new System.Windows.Forms.ToolStripButton();
            ts_btn_Effacer.Click += new System.EventHandler(ts_btn_Effacer_Click);
            pnl_Information = new System.Windows.Forms.Panel();
            lbl_Informations = new System.Windows.Forms.Label();
            pnl_Bas = new System.Windows.Forms.Panel();
            btn_Fermer = new System.Windows.Forms.Button();
            btn_Fermer.Click += new System.EventHandler(btn_Fermer_Click);
            pnl_ComboElementTech2 = new System.Windows.Forms.Panel();
            txt_Element_Technique_2 = new CalreVo.Controls.VSTextBox();
            txt_Element_Technique_2.RightButtonClick += new System.EventHandler(txt_Element_Technique_2_RightButtonClick);
            pnl_Cadences.SuspendLayout();
            pnl_ComboElementTech1.SuspendLayout();
            pnl_Grille.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Reglages).BeginInit();
            ts_Barre.SuspendLayout();
            pnl_Information.SuspendLayout();
            pnl_Bas.SuspendLayout();
            pnl_ComboElementTech2.SuspendLayout();
            SuspendLayout();
            // 
            // pnl_Cadences
            // 
            pnl_Cadences.AutoSize = true;
            pnl_Cadences.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pnl_Cadences.Controls.Add(txt_Cadence_6);
            pnl_Cadences.Controls.Add(txt_Cadence_5);
            pnl_Cadences.Controls.Add(txt_Cadence_4);
            pnl_Cadences.Controls.Add(txt_Cadence_3);
            pnl_Cadences.Controls.Add(txt_Cadence_2);
            pnl_Cadences.Controls.Add(txt_Plage_6);
            pnl_Cadences.Controls.Add(txt_Plage_5);
            pnl_Cadences.Controls.Add(txt_Plage_4);
            pnl_Cadences.Controls.Add(txt_Plage_3);
            pnl_Cadences.Controls.Add(txt_Plage_2);
            pnl_Cadences.Controls.Add(txt_Cadence_1);
            pnl_Cadences.Controls.Add(txt_Plage_1);
            pnl_Cadences.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Cadences.Location = new System.Drawing.Point(0, 0);
            pnl_Cadences.MinimumSize = new System.Drawing.Size(791, 48);
            pnl_Cadences.Name = "pnl_Cadences";
            pnl_Cadences.Size = new System.Drawing.Size(1008, 52);
            pnl_Cadences.TabIndex = 0;
            // 
            // txt_Cadence_6
            // 
            txt_Cadence_6.Autoscaling = true;
            txt_Cadence_6.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Cadence_6.BoxWidth = 75;
            txt_Cadence_6.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Cadence_6.LabelUnderLine = false;
            txt_Cadence_6.Location = new System.Drawing.Point(703, 29);
            txt_Cadence_6.Name = "txt_Cadence_6";
            txt_Cadence_6.ShowTooltipOnText = true;
            txt_Cadence_6.Size = new System.Drawing.Size(76, 20);
            txt_Cadence_6.TabIndex = 11;
            txt_Cadence_6.Tag = "6";
            txt_Cadence_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Cadence_6.ThousandsVisible = true;
            txt_Cadence_6.ToolTipLButton = "";
            txt_Cadence_6.ToolTipRButton = "";
            txt_Cadence_6.ToolTipRButton2 = "";
            // 
            // txt_Cadence_5
            // 
            txt_Cadence_5.Autoscaling = true;
            txt_Cadence_5.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Cadence_5.BoxWidth = 75;
            txt_Cadence_5.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Cadence_5.LabelUnderLine = false;
            txt_Cadence_5.Location = new System.Drawing.Point(612, 29);
            txt_Cadence_5.Name = "txt_Cadence_5";
            txt_Cadence_5.ShowTooltipOnText = true;
            txt_Cadence_5.Size = new System.Drawing.Size(76, 20);
            txt_Cadence_5.TabIndex = 9;
            txt_Cadence_5.Tag = "5";
            txt_Cadence_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Cadence_5.ThousandsVisible = true;
            txt_Cadence_5.ToolTipLButton = "";
            txt_Cadence_5.ToolTipRButton = "";
            txt_Cadence_5.ToolTipRButton2 = "";
            // 
            // txt_Cadence_4
            // 
            txt_Cadence_4.Autoscaling = true;
            txt_Cadence_4.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Cadence_4.BoxWidth = 75;
            txt_Cadence_4.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Cadence_4.LabelUnderLine = false;
            txt_Cadence_4.Location = new System.Drawing.Point(519, 29);
            txt_Cadence_4.Name = "txt_Cadence_4";
            txt_Cadence_4.ShowTooltipOnText = true;
            txt_Cadence_4.Size = new System.Drawing.Size(76, 20);
            txt_Cadence_4.TabIndex = 7;
            txt_Cadence_4.Tag = "4";
            txt_Cadence_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Cadence_4.ThousandsVisible = true;
            txt_Cadence_4.ToolTipLButton = "";
            txt_Cadence_4.ToolTipRButton = "";
            txt_Cadence_4.ToolTipRButton2 = "";
            // 
            // txt_Cadence_3
            // 
            txt_Cadence_3.Autoscaling = true;
            txt_Cadence_3.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Cadence_3.BoxWidth = 75;
            txt_Cadence_3.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Cadence_3.LabelUnderLine = false;
            txt_Cadence_3.Location = new System.Drawing.Point(425, 29);
            txt_Cadence_3.Name = "txt_Cadence_3";
            txt_Cadence_3.ShowTooltipOnText = true;
            txt_Cadence_3.Size = new System.Drawing.Size(76, 20);
            txt_Cadence_3.TabIndex = 5;
            txt_Cadence_3.Tag = "3";
            txt_Cadence_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Cadence_3.ThousandsVisible = true;
            txt_Cadence_3.ToolTipLButton = "";
            txt_Cadence_3.ToolTipRButton = "";
            txt_Cadence_3.ToolTipRButton2 = "";
            // 
            // txt_Cadence_2
            // 
            txt_Cadence_2.Autoscaling = true;
            txt_Cadence_2.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Cadence_2.BoxWidth = 75;
            txt_Cadence_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Cadence_2.LabelUnderLine = false;
            txt_Cadence_2.Location = new System.Drawing.Point(331, 29);
            txt_Cadence_2.Name = "txt_Cadence_2";
            txt_Cadence_2.ShowTooltipOnText = true;
            txt_Cadence_2.Size = new System.Drawing.Size(76, 20);
            txt_Cadence_2.TabIndex = 3;
            txt_Cadence_2.Tag = "2";
            txt_Cadence_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Cadence_2.ThousandsVisible = true;
            txt_Cadence_2.ToolTipLButton = "";
            txt_Cadence_2.ToolTipRButton = "";
            txt_Cadence_2.ToolTipRButton2 = "";
            // 
            // txt_Plage_6
            // 
            txt_Plage_6.Autoscaling = true;
            txt_Plage_6.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Plage_6.BoxWidth = 75;
            txt_Plage_6.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Plage_6.LabelUnderLine = false;
            txt_Plage_6.Location = new System.Drawing.Point(669, 3);
            txt_Plage_6.Name = "txt_Plage_6";
            txt_Plage_6.ShowTooltipOnText = true;
            txt_Plage_6.Size = new System.Drawing.Size(76, 20);
            txt_Plage_6.TabIndex = 10;
            txt_Plage_6.Tag = "6";
            txt_Plage_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Plage_6.ThousandsVisible = true;
            txt_Plage_6.ToolTipLButton = "";
            txt_Plage_6.ToolTipRButton = "";
            txt_Plage_6.ToolTipRButton2 = "";
            // 
            // txt_Plage_5
            // 
            txt_Plage_5.Autoscaling = true;
            txt_Plage_5.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Plage_5.BoxWidth = 75;
            txt_Plage_5.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Plage_5.LabelUnderLine = false;
            txt_Plage_5.Location = new System.Drawing.Point(571, 3);
            txt_Plage_5.Name = "txt_Plage_5";
            txt_Plage_5.ShowTooltipOnText = true;
            txt_Plage_5.Size = new System.Drawing.Size(76, 20);
            txt_Plage_5.TabIndex = 8;
            txt_Plage_5.Tag = "5";
            txt_Plage_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Plage_5.ThousandsVisible = true;
            txt_Plage_5.ToolTipLButton = "";
            txt_Plage_5.ToolTipRButton = "";
            txt_Plage_5.ToolTipRButton2 = "";
            // 
            // txt_Plage_4
            // 
            txt_Plage_4.Autoscaling = true;
            txt_Plage_4.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Plage_4.BoxWidth = 75;
            txt_Plage_4.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Plage_4.LabelUnderLine = false;
            txt_Plage_4.Location = new System.Drawing.Point(473, 2);
            txt_Plage_4.Name = "txt_Plage_4";
            txt_Plage_4.ShowTooltipOnText = true;
            txt_Plage_4.Size = new System.Drawing.Size(76, 20);
            txt_Plage_4.TabIndex = 6;
            txt_Plage_4.Tag = "4";
            txt_Plage_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Plage_4.ThousandsVisible = true;
            txt_Plage_4.ToolTipLButton = "";
            txt_Plage_4.ToolTipRButton = "";
            txt_Plage_4.ToolTipRButton2 = "";
            // 
            // txt_Plage_3
            // 
            txt_Plage_3.Autoscaling = true;
            txt_Plage_3.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Plage_3.BoxWidth = 75;
            txt_Plage_3.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Plage_3.LabelUnderLine = false;
            txt_Plage_3.Location = new System.Drawing.Point(375, 2);
            txt_Plage_3.Name = "txt_Plage_3";
            txt_Plage_3.ShowTooltipOnText = true;
            txt_Plage_3.Size = new System.Drawing.Size(76, 20);
            txt_Plage_3.TabIndex = 4;
            txt_Plage_3.Tag = "3";
            txt_Plage_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Plage_3.ThousandsVisible = true;
            txt_Plage_3.ToolTipLButton = "";
            txt_Plage_3.ToolTipRButton = "";
            txt_Plage_3.ToolTipRButton2 = "";
            // 
            // txt_Plage_2
            // 
            txt_Plage_2.Autoscaling = true;
            txt_Plage_2.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            txt_Plage_2.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Plage_2.BoxWidth = 75;
            txt_Plage_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Plage_2.LabelUnderLine = false;
            txt_Plage_2.Location = new System.Drawing.Point(277, 2);
            txt_Plage_2.MinValue = 1;
            txt_Plage_2.Name = "txt_Plage_2";
            txt_Plage_2.SelectOnFocus = true;
            txt_Plage_2.ShowTooltipOnText = true;
            txt_Plage_2.Size = new System.Drawing.Size(76, 20);
            txt_Plage_2.TabIndex = 2;
            txt_Plage_2.Tag = "2";
            txt_Plage_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Plage_2.ThousandsVisible = true;
            txt_Plage_2.ToolTipLButton = "";
            txt_Plage_2.ToolTipRButton = "";
            txt_Plage_2.ToolTipRButton2 = "";
            // 
            // txt_Cadence_1
            // 
            txt_Cadence_1.Autoscaling = true;
            txt_Cadence_1.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Cadence_1.BoxWidth = 75;
            txt_Cadence_1.DecimalDigits = 0;
            txt_Cadence_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Cadence_1.LabelText = "Cadences";
            txt_Cadence_1.Location = new System.Drawing.Point(4, 29);
            txt_Cadence_1.Name = "txt_Cadence_1";
            txt_Cadence_1.SelectOnFocus = true;
            txt_Cadence_1.ShowTooltipOnText = true;
            txt_Cadence_1.Size = new System.Drawing.Size(309, 20);
            txt_Cadence_1.TabIndex = 1;
            txt_Cadence_1.Tag = "1";
            txt_Cadence_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Cadence_1.ThousandsVisible = true;
            txt_Cadence_1.ToolTipLButton = "";
            txt_Cadence_1.ToolTipRButton = "";
            txt_Cadence_1.ToolTipRButton2 = "";
            // 
            // txt_Plage_1
            // 
            txt_Plage_1.Autoscaling = true;
            txt_Plage_1.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            txt_Plage_1.BoxText = "1";
            txt_Plage_1.BoxWidth = 75;
            txt_Plage_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Plage_1.LabelText = "Plages de quantités ";
            txt_Plage_1.Location = new System.Drawing.Point(4, 3);
            txt_Plage_1.Name = "txt_Plage_1";
            txt_Plage_1.ReadOnly = true;
            txt_Plage_1.ShowTooltipOnText = true;
            txt_Plage_1.Size = new System.Drawing.Size(251, 20);
            txt_Plage_1.TabIndex = 0;
            txt_Plage_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txt_Plage_1.ToolTipLButton = "";
            txt_Plage_1.ToolTipRButton = "";
            txt_Plage_1.ToolTipRButton2 = "";
            // 
            // pnl_ComboElementTech1
            // 
            pnl_ComboElementTech1.Controls.Add(txt_Element_Technique_1);
            pnl_ComboElementTech1.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_ComboElementTech1.Location = new System.Drawing.Point(0, 52);
            pnl_ComboElementTech1.Name = "pnl_ComboElementTech1";
            pnl_ComboElementTech1.Size = new System.Drawing.Size(1008, 28);
            pnl_ComboElementTech1.TabIndex = 1;
            pnl_ComboElementTech1.Visible = false;
            // 
            // txt_Element_Technique_1
            // 
            txt_Element_Technique_1.Autoscaling = true;
            txt_Element_Technique_1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            txt_Element_Technique_1.BoxWidth = 431;
            txt_Element_Technique_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Element_Technique_1.Location = new System.Drawing.Point(3, 5);
            txt_Element_Technique_1.MinValue = int.MinValue;
            txt_Element_Technique_1.Name = "txt_Element_Technique_1";
            txt_Element_Technique_1.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Element_Technique_1.RbtnImage");
            txt_Element_Technique_1.RbtnVisible = true;
            txt_Element_Technique_1.ReadOnly = true;
            txt_Element_Technique_1.ShowTooltipOnText = true;
            txt_Element_Technique_1.Size = new System.Drawing.Size(685, 20);
            txt_Element_Technique_1.TabIndex = 0;
            txt_Element_Technique_1.ToolTipLButton = "";
            txt_Element_Technique_1.ToolTipRButton = "";
            txt_Element_Technique_1.ToolTipRButton2 = "";
            // 
            // pnl_Grille
            // 
            pnl_Grille.Controls.Add(gri_Reglages);
            pnl_Grille.Controls.Add(ts_Barre);
            pnl_Grille.Controls.Add(pnl_Information);
            pnl_Grille.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Grille.Location = new System.Drawing.Point(0, 108);
            pnl_Grille.Name = "pnl_Grille";
            pnl_Grille.Size = new System.Drawing.Size(1008, 468);
            pnl_Grille.TabIndex = 2;
            // 
            // gri_Reglages
            // 
            gri_Reglages.AllowUserToAddRows = false;
            gri_Reglages.AllowUserToDeleteRows = false;
            gri_Reglages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gri_Reglages.Dock = System.Windows.Forms.DockStyle.Fill;
            gri_Reglages.Location = new System.Drawing.Point(0, 65);
            gri_Reglages.MultiSelect = false;
            gri_Reglages.Name = "gri_Reglages";
            gri_Reglages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            gri_Reglages.Size = new System.Drawing.Size(1008, 403);
            gri_Reglages.TabIndex = 1;
            // 
            // ts_Barre
            // 
            ts_Barre.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ts_btn_Effacer });
            ts_Barre.Location = new System.Drawing.Point(0, 40);
            ts_Barre.Name = "ts_Barre";
            ts_Barre.Size = new System.Drawing.Size(1008, 25);
            ts_Barre.TabIndex = 2;
            ts_Barre.Text = "ToolStrip1";
            // 
            // ts_btn_Effacer
            // 
            ts_btn_Effacer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            ts_btn_Effacer.Image = (System.Drawing.Image)My.Resources.Images.Effacer_16;
            ts_btn_Effacer.ImageTransparentColor = System.Drawing.Color.Magenta;
            ts_btn_Effacer.Name = "ts_btn_Effacer";
            ts_btn_Effacer.Size = new System.Drawing.Size(89, 22);
            ts_btn_Effacer.Text = "Tout effacer";
            // 
            // pnl_Information
            // 
            pnl_Information.Controls.Add(lbl_Informations);
            pnl_Information.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Information.Location = new System.Drawing.Point(0, 0);
            pnl_Information.Name = "pnl_Information";
            pnl_Information.Size = new System.Drawing.Size(1008, 40);
            pnl_Information.TabIndex = 1;
            // 
            // lbl_Informations
            // 
            lbl_Informations.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_Informations.Location = new System.Drawing.Point(0, 0);
            lbl_Informations.Name = "lbl_Informations";
            lbl_Informations.Padding = new System.Windows.Forms.Padding(3, 6, 0, 0);
            lbl_Informations.Size = new System.Drawing.Size(1008, 40);
            lbl_Informations.TabIndex = 0;
            lbl_Informations.Text = "Informations";
            // 
            // pnl_Bas
            // 
            pnl_Bas.Controls.Add(btn_Fermer);
            pnl_Bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnl_Bas.Location = new System.Drawing.Point(0, 576);
            pnl_Bas.Name = "pnl_Bas";
            pnl_Bas.Size = new System.Drawing.Size(1008, 38);
            pnl_Bas.TabIndex = 3;
            // 
            // btn_Fermer
            // 
            btn_Fermer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_Fermer.Location = new System.Drawing.Point(921, 6);
            btn_Fermer.Name = "btn_Fermer";
            btn_Fermer.Size = new System.Drawing.Size(75, 23);
            btn_Fermer.TabIndex = 0;
            btn_Fermer.Text = "Fermer";
            btn_Fermer.UseVisualStyleBackColor = true;
            // 
            // pnl_ComboElementTech2
            // 
            pnl_ComboElementTech2.Controls.Add(txt_Element_Technique_2);
            pnl_ComboElementTech2.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_ComboElementTech2.Location = new System.Drawing.Point(0, 80);
            pnl_ComboElementTech2.Name = "pnl_ComboElementTech2";
            pnl_ComboElementTech2.Size = new System.Drawing.Size(1008, 28);
            pnl_ComboElementTech2.TabIndex = 2;
            pnl_ComboElementTech2.Visible = false;
            // 
            // txt_Element_Technique_2
            // 
            txt_Element_Technique_2.Autoscaling = true;
            txt_Element_Technique_2.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            txt_Element_Technique_2.BoxWidth = 431;
            txt_Element_Technique_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Element_Technique_2.Location = new System.Drawing.Point(3, 5);
            txt_Element_Technique_2.MinValue = int.MinValue;
            txt_Element_Technique_2.Name = "txt_Element_Technique_2";
            txt_Element_Technique_2.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Element_Technique_2.RbtnImage");
            txt_Element_Technique_2.RbtnVisible = true;
            txt_Element_Technique_2.ReadOnly = true;
            txt_Element_Technique_2.ShowTooltipOnText = true;
            txt_Element_Technique_2.Size = new System.Drawing.Size(685, 20);
            txt_Element_Technique_2.TabIndex = 0;
            txt_Element_Technique_2.ToolTipLButton = "";
            txt_Element_Technique_2.ToolTipRButton = "";
            txt_Element_Technique_2.ToolTipRButton2 = "";
            // 
            // frmSaisieCadence
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(1008, 614);
            Controls.Add(pnl_Grille);
            Controls.Add(pnl_ComboElementTech2);
            Controls.Add(pnl_Bas);
            Controls.Add(pnl_ComboElementTech1);
            Controls.Add(pnl_Cadences);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(807, 180);
            Name = "frmSaisieCadence";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "frmSaisieReglage";
            pnl_Cadences.ResumeLayout(false);
            pnl_ComboElementTech1.ResumeLayout(false);
            pnl_Grille.ResumeLayout(false);
            pnl_Grille.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Reglages).EndInit();
            ts_Barre.ResumeLayout(false);
            ts_Barre.PerformLayout();
            pnl_Information.ResumeLayout(false);
            pnl_Bas.ResumeLayout(false);
            pnl_ComboElementTech2.ResumeLayout(false);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmSaisieReglage_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.Panel pnl_Cadences;
        internal System.Windows.Forms.Panel pnl_ComboElementTech1;
        internal System.Windows.Forms.Panel pnl_Grille;
        internal System.Windows.Forms.Panel pnl_Information;
        internal System.Windows.Forms.DataGridView gri_Reglages;
        internal CalreVo.Controls.VSTextBox txt_Cadence_5;
        internal CalreVo.Controls.VSTextBox txt_Cadence_4;
        internal CalreVo.Controls.VSTextBox txt_Cadence_3;
        internal CalreVo.Controls.VSTextBox txt_Cadence_2;
        internal CalreVo.Controls.VSTextBox txt_Plage_6;
        internal CalreVo.Controls.VSTextBox txt_Plage_5;
        internal CalreVo.Controls.VSTextBox txt_Plage_4;
        internal CalreVo.Controls.VSTextBox txt_Plage_3;
        internal CalreVo.Controls.VSTextBox txt_Plage_2;
        internal CalreVo.Controls.VSTextBox txt_Cadence_1;
        internal CalreVo.Controls.VSTextBox txt_Plage_1;
        internal CalreVo.Controls.VSTextBox txt_Cadence_6;
        internal System.Windows.Forms.Label lbl_Informations;
        internal System.Windows.Forms.Panel pnl_Bas;
        internal System.Windows.Forms.Button btn_Fermer;
        internal CalreVo.Controls.VSTextBox txt_Element_Technique_1;
        internal System.Windows.Forms.Panel pnl_ComboElementTech2;
        internal CalreVo.Controls.VSTextBox txt_Element_Technique_2;
        internal System.Windows.Forms.ToolStrip ts_Barre;
        internal System.Windows.Forms.ToolStripButton ts_btn_Effacer;
    }
}
