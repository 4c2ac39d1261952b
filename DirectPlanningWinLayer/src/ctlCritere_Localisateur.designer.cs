using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated]
    public partial class ctlCritere_Localisateur : global::System.Windows.Forms.UserControl
    {
        private global::System.ComponentModel.IContainer components;

        [global::System.Diagnostics.DebuggerNonUserCode]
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

        [global::System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlCritere_Localisateur));
            this.FilterBox = new CalreVo.Controls.VSFilterTextBox();
            this.FilterBox.RightButtonClick += new global::System.EventHandler(this.VsFilterTextBox1_RightButtonClick);
            this.FilterBox.LeftButtonClick += new global::System.EventHandler(this.VsFilterTextBox1_LeftButtonClick);
            this.FilterBox.RightButton2Click += new global::System.EventHandler(this.VsFilterTextBox1_RightButton2Click);
            this.FilterBox.Validated += new global::System.EventHandler(this.FilterBox_Validated);
            this.FilterBox.MouseHover += new global::System.EventHandler(this.FilterBox_MouseHover);
            this.btn_Tache_Courante = new global::System.Windows.Forms.Button();
            this.btn_Tache_Courante.Click += new global::System.EventHandler(this.btn_Tache_Courante_Click);
            this.btn_Tache_Courante.MouseHover += new global::System.EventHandler(this.btn_Tache_Courante_MouseHover);
            this.pic_Action = new global::System.Windows.Forms.PictureBox();
            this.pic_Action.Click += new global::System.EventHandler(this.pic_Action_Click);
            this.pic_Action.MouseHover += new global::System.EventHandler(this.pic_Action_MouseHover);
            this.lbl_Ajouter = new global::System.Windows.Forms.Label();
            this.lbl_Ajouter.MouseHover += new global::System.EventHandler(this.lbl_Ajouter_MouseHover);
            this.lbl_Ajouter.Click += new global::System.EventHandler(this.lbl_Ajouter_Click);
            ((global::System.ComponentModel.ISupportInitialize)this.pic_Action).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Tache_Courante
            // 
            this.btn_Tache_Courante.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_Prev16;
            this.btn_Tache_Courante.Location = new global::System.Drawing.Point(472, 1);
            this.btn_Tache_Courante.Name = "btn_Tache_Courante";
            this.btn_Tache_Courante.Size = new global::System.Drawing.Size(127, 23);
            this.btn_Tache_Courante.TabIndex = 2;
            this.btn_Tache_Courante.Text = "Tâche courante";
            this.btn_Tache_Courante.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_Tache_Courante.UseCompatibleTextRendering = true;
            this.btn_Tache_Courante.UseVisualStyleBackColor = true;
            // 
            // FilterBox
            // 
            this.FilterBox.Autoscaling = true;
            this.FilterBox.BoxWidth = 200;
            this.FilterBox.CaseSensitive = true;
            this.FilterBox.LabelFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.FilterBox.Location = new global::System.Drawing.Point(21, 3);
            this.FilterBox.MinDate = new global::System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.FilterBox.Name = "FilterBox";
            this.FilterBox.Rbtn2Image = (global::System.Drawing.Image)resources.GetObject("FilterBox.Rbtn2Image");
            this.FilterBox.Rbtn2Visible = true;
            this.FilterBox.RbtnImage = (global::System.Drawing.Image)resources.GetObject("FilterBox.RbtnImage");
            this.FilterBox.RbtnVisible = true;
            this.FilterBox.ShowTooltipOnText = true;
            this.FilterBox.Size = new global::System.Drawing.Size(445, 20);
            this.FilterBox.TabIndex = 3;
            this.FilterBox.ToolTipLButton = "";
            this.FilterBox.ToolTipRButton = "";
            this.FilterBox.ToolTipRButton2 = "";
            // 
            // pic_Action
            // 
            this.pic_Action.Location = new global::System.Drawing.Point(3, 4);
            this.pic_Action.Name = "pic_Action";
            this.pic_Action.Size = new global::System.Drawing.Size(18, 18);
            this.pic_Action.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Action.TabIndex = 4;
            this.pic_Action.TabStop = false;
            // 
            // lbl_Ajouter
            // 
            this.lbl_Ajouter.AutoSize = true;
            this.lbl_Ajouter.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Ajouter.Location = new global::System.Drawing.Point(23, 7);
            this.lbl_Ajouter.Name = "lbl_Ajouter";
            this.lbl_Ajouter.Padding = new global::System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lbl_Ajouter.Size = new global::System.Drawing.Size(158, 13);
            this.lbl_Ajouter.TabIndex = 5;
            this.lbl_Ajouter.Text = "Ajouter un critère de recherche";
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Ajouter);
            this.Controls.Add(this.pic_Action);
            this.Controls.Add(this.FilterBox);
            this.Controls.Add(this.btn_Tache_Courante);
            this.Name = "ctlCritere_Localisateur";
            this.Size = new global::System.Drawing.Size(601, 26);
            ((global::System.ComponentModel.ISupportInitialize)this.pic_Action).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal global::System.Windows.Forms.Button btn_Tache_Courante;
        internal CalreVo.Controls.VSFilterTextBox FilterBox;
        internal global::System.Windows.Forms.PictureBox pic_Action;
        internal global::System.Windows.Forms.Label lbl_Ajouter;
    }
}
