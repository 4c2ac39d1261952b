using System.Runtime.CompilerServices;

namespace CalreVo.Controls
{
    public partial class VSNotePad : System.Windows.Forms.UserControl
    {

        // Contrôle remplaçant Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
                Internal_Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Requis par le Concepteur de composants
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ToolStripButton btn_Copy;
        internal System.Windows.Forms.ToolStripButton btn_Paste;
        internal System.Windows.Forms.ToolStripButton btn_Delete;
        internal System.Windows.Forms.ToolStripSeparator sep_1;
        internal System.Windows.Forms.ToolStripDropDownButton cbo_Style;
        internal System.Windows.Forms.ToolStripSeparator sep_2;
        internal System.Windows.Forms.ToolStripButton btn_Bold;
        internal System.Windows.Forms.ToolStripButton btn_Italic;
        internal System.Windows.Forms.ToolStripButton btn_Underline;
        internal System.Windows.Forms.ToolStripSeparator sep_3;
        internal System.Windows.Forms.ToolStripButton btn_Bullet;
        internal System.Windows.Forms.ToolStripSeparator sep_4;
        internal System.Windows.Forms.ToolStripMenuItem item_Style0;
        internal System.Windows.Forms.ToolStripMenuItem item_Style1;
        internal System.Windows.Forms.ToolStripMenuItem item_Style2;
        internal System.Windows.Forms.ToolStripButton btn_Cut;
        internal VSToolStripColorPickerButton btn_ForeColor;
        internal VSToolStripColorPickerButton btn_BackColor;

        private VSRichTextBox _VsRichTextBox1;

        public virtual VSRichTextBox VsRichTextBox1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _VsRichTextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_VsRichTextBox1 is object)
                {
                    _VsRichTextBox1.GotFocus -= VsRichTextBox1_GotFocus;
                    _VsRichTextBox1.LostFocus -= VsRichTextBox1_LostFocus;
                    _VsRichTextBox1.KeyPress -= VsRichTextBox_KeyPress;
                }

                _VsRichTextBox1 = value;
                if (_VsRichTextBox1 is object)
                {
                    _VsRichTextBox1.GotFocus += VsRichTextBox1_GotFocus;
                    _VsRichTextBox1.LostFocus += VsRichTextBox1_LostFocus;
                    _VsRichTextBox1.KeyPress += VsRichTextBox_KeyPress;
                }
            }
        }

        private System.Windows.Forms.ToolStrip _ts_NotePad;

        public virtual System.Windows.Forms.ToolStrip ts_NotePad
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _ts_NotePad;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ts_NotePad = value;
            }
        }

        internal System.Windows.Forms.ToolStripSeparator sep_0;
        internal System.Windows.Forms.Panel pan_Box;
        internal System.Windows.Forms.Panel pan_ts;
        internal System.Windows.Forms.Label lbl_ToolBar;
        internal System.Windows.Forms.ToolStripSeparator sep_5;
        internal System.Windows.Forms.ToolStripButton btn_InsertLink;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(VSNotePad));
            _ts_NotePad = new System.Windows.Forms.ToolStrip();
            sep_5 = new System.Windows.Forms.ToolStripSeparator();
            btn_Bullet = new System.Windows.Forms.ToolStripButton();
            btn_Bullet.Click += new System.EventHandler(btn_Bullet_Click);
            sep_4 = new System.Windows.Forms.ToolStripSeparator();
            btn_ForeColor = new VSToolStripColorPickerButton();
            btn_ForeColor.ColorClick += new VSToolStripColorClickEventHandler(btn_ForeColor_Click);
            btn_BackColor = new VSToolStripColorPickerButton();
            btn_BackColor.ColorClick += new VSToolStripColorClickEventHandler(btn_backColor_Click);
            sep_3 = new System.Windows.Forms.ToolStripSeparator();
            btn_Underline = new System.Windows.Forms.ToolStripButton();
            btn_Underline.Click += new System.EventHandler(btn_Underline_Click);
            btn_Italic = new System.Windows.Forms.ToolStripButton();
            btn_Italic.Click += new System.EventHandler(btn_Italic_Click);
            btn_Bold = new System.Windows.Forms.ToolStripButton();
            btn_Bold.Click += new System.EventHandler(btn_Bold_Click);
            sep_2 = new System.Windows.Forms.ToolStripSeparator();
            cbo_Style = new System.Windows.Forms.ToolStripDropDownButton();
            item_Style0 = new System.Windows.Forms.ToolStripMenuItem();
            item_Style0.Click += new System.EventHandler(item_StyleX_Click);
            item_Style1 = new System.Windows.Forms.ToolStripMenuItem();
            item_Style1.Click += new System.EventHandler(item_StyleX_Click);
            item_Style2 = new System.Windows.Forms.ToolStripMenuItem();
            item_Style2.Click += new System.EventHandler(item_StyleX_Click);
            sep_1 = new System.Windows.Forms.ToolStripSeparator();
            btn_Delete = new System.Windows.Forms.ToolStripButton();
            btn_Delete.Click += new System.EventHandler(btn_Delete_Click);
            btn_Paste = new System.Windows.Forms.ToolStripButton();
            btn_Paste.Click += new System.EventHandler(btn_Paste_Click);
            btn_Copy = new System.Windows.Forms.ToolStripButton();
            btn_Copy.Click += new System.EventHandler(btn_Copy_Click);
            btn_Cut = new System.Windows.Forms.ToolStripButton();
            btn_Cut.Click += new System.EventHandler(btn_Cut_Click);
            sep_0 = new System.Windows.Forms.ToolStripSeparator();
            pan_Box = new System.Windows.Forms.Panel();
            _VsRichTextBox1 = new VSRichTextBox();
            _VsRichTextBox1.GotFocus += new System.EventHandler(VsRichTextBox1_GotFocus);
            _VsRichTextBox1.LostFocus += new System.EventHandler(VsRichTextBox1_LostFocus);
            _VsRichTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(VsRichTextBox_KeyPress);
            pan_ts = new System.Windows.Forms.Panel();
            lbl_ToolBar = new System.Windows.Forms.Label();
            btn_InsertLink = new System.Windows.Forms.ToolStripButton();
            btn_InsertLink.Click += new System.EventHandler(btn_InsertLink_Click);
            _ts_NotePad.SuspendLayout();
            pan_Box.SuspendLayout();
            pan_ts.SuspendLayout();
            SuspendLayout();
            // 
            // ts_NotePad
            // 
            _ts_NotePad.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            _ts_NotePad.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btn_InsertLink, sep_5, btn_Bullet, sep_4, btn_ForeColor, btn_BackColor, sep_3, btn_Underline, btn_Italic, btn_Bold, sep_2, cbo_Style, sep_1, btn_Delete, btn_Paste, btn_Copy, btn_Cut, sep_0 });
            _ts_NotePad.Location = new System.Drawing.Point(0, 0);
            _ts_NotePad.Name = "_ts_NotePad";
            _ts_NotePad.Size = new System.Drawing.Size(457, 25);
            _ts_NotePad.TabIndex = 1;
            // 
            // sep_5
            // 
            sep_5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            sep_5.Name = "sep_5";
            sep_5.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_Bullet
            // 
            btn_Bullet.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btn_Bullet.AutoToolTip = false;
            btn_Bullet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btn_Bullet.Image = (System.Drawing.Image)resources.GetObject("btn_Bullet.Image");
            btn_Bullet.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Bullet.Name = "btn_Bullet";
            btn_Bullet.Size = new System.Drawing.Size(23, 22);
            // 
            // sep_4
            // 
            sep_4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            sep_4.Name = "sep_4";
            sep_4.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_ForeColor
            // 
            btn_ForeColor.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btn_ForeColor.AutoToolTip = false;
            btn_ForeColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btn_ForeColor.Image = (System.Drawing.Image)resources.GetObject("btn_ForeColor.Image");
            btn_ForeColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_ForeColor.IsHorizontal = true;
            btn_ForeColor.Name = "btn_ForeColor";
            btn_ForeColor.RowCount = 2;
            btn_ForeColor.Size = new System.Drawing.Size(29, 22);
            // 
            // btn_BackColor
            // 
            btn_BackColor.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btn_BackColor.AutoToolTip = false;
            btn_BackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btn_BackColor.Image = (System.Drawing.Image)resources.GetObject("btn_BackColor.Image");
            btn_BackColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_BackColor.IsHorizontal = true;
            btn_BackColor.Name = "btn_BackColor";
            btn_BackColor.RowCount = 2;
            btn_BackColor.Size = new System.Drawing.Size(29, 22);
            // 
            // sep_3
            // 
            sep_3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            sep_3.Name = "sep_3";
            sep_3.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_Underline
            // 
            btn_Underline.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btn_Underline.AutoToolTip = false;
            btn_Underline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            btn_Underline.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, (byte)0);
            btn_Underline.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Underline.Name = "btn_Underline";
            btn_Underline.Size = new System.Drawing.Size(23, 22);
            btn_Underline.Text = "S";
            // 
            // btn_Italic
            // 
            btn_Italic.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btn_Italic.AutoToolTip = false;
            btn_Italic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            btn_Italic.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, (byte)0);
            btn_Italic.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Italic.Name = "btn_Italic";
            btn_Italic.Size = new System.Drawing.Size(23, 22);
            btn_Italic.Text = "I";
            // 
            // btn_Bold
            // 
            btn_Bold.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btn_Bold.AutoToolTip = false;
            btn_Bold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            btn_Bold.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            btn_Bold.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Bold.Name = "btn_Bold";
            btn_Bold.Size = new System.Drawing.Size(24, 22);
            btn_Bold.Text = "G";
            // 
            // sep_2
            // 
            sep_2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            sep_2.Name = "sep_2";
            sep_2.Size = new System.Drawing.Size(6, 25);
            // 
            // cbo_Style
            // 
            cbo_Style.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            cbo_Style.AutoToolTip = false;
            cbo_Style.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            cbo_Style.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { item_Style0, item_Style1, item_Style2 });
            cbo_Style.Image = (System.Drawing.Image)resources.GetObject("cbo_Style.Image");
            cbo_Style.ImageTransparentColor = System.Drawing.Color.Magenta;
            cbo_Style.Name = "cbo_Style";
            cbo_Style.Size = new System.Drawing.Size(45, 22);
            cbo_Style.Text = "Style";
            // 
            // item_Style0
            // 
            item_Style0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            item_Style0.Name = "item_Style0";
            item_Style0.Size = new System.Drawing.Size(127, 24);
            item_Style0.Text = "Normal";
            // 
            // item_Style1
            // 
            item_Style1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            item_Style1.Name = "item_Style1";
            item_Style1.Size = new System.Drawing.Size(127, 24);
            item_Style1.Text = "Titre 1";
            // 
            // item_Style2
            // 
            item_Style2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, (byte)0);
            item_Style2.Name = "item_Style2";
            item_Style2.Size = new System.Drawing.Size(127, 24);
            item_Style2.Text = "Titre 2";
            // 
            // sep_1
            // 
            sep_1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            sep_1.Name = "sep_1";
            sep_1.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_Delete
            // 
            btn_Delete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btn_Delete.AutoToolTip = false;
            btn_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btn_Delete.Image = (System.Drawing.Image)resources.GetObject("btn_Delete.Image");
            btn_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Delete.Name = "btn_Delete";
            btn_Delete.Size = new System.Drawing.Size(23, 22);
            // 
            // btn_Paste
            // 
            btn_Paste.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btn_Paste.AutoToolTip = false;
            btn_Paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btn_Paste.Image = (System.Drawing.Image)resources.GetObject("btn_Paste.Image");
            btn_Paste.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Paste.Name = "btn_Paste";
            btn_Paste.Size = new System.Drawing.Size(23, 22);
            // 
            // btn_Copy
            // 
            btn_Copy.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btn_Copy.AutoToolTip = false;
            btn_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btn_Copy.Image = (System.Drawing.Image)resources.GetObject("btn_Copy.Image");
            btn_Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Copy.Name = "btn_Copy";
            btn_Copy.Size = new System.Drawing.Size(23, 22);
            // 
            // btn_Cut
            // 
            btn_Cut.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btn_Cut.AutoToolTip = false;
            btn_Cut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btn_Cut.Image = (System.Drawing.Image)resources.GetObject("btn_Cut.Image");
            btn_Cut.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Cut.Name = "btn_Cut";
            btn_Cut.Size = new System.Drawing.Size(23, 22);
            // 
            // sep_0
            // 
            sep_0.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            sep_0.Name = "sep_0";
            sep_0.Size = new System.Drawing.Size(6, 25);
            // 
            // pan_Box
            // 
            pan_Box.Controls.Add(_VsRichTextBox1);
            pan_Box.Controls.Add(pan_ts);
            pan_Box.Location = new System.Drawing.Point(14, 15);
            pan_Box.Margin = new System.Windows.Forms.Padding(0);
            pan_Box.Name = "pan_Box";
            pan_Box.Size = new System.Drawing.Size(457, 180);
            pan_Box.TabIndex = 2;
            // 
            // VsRichTextBox1
            // 
            _VsRichTextBox1.AcceptsTab = true;
            _VsRichTextBox1.AllowDrop = true;
            _VsRichTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            _VsRichTextBox1.EnableAutoDragDrop = true;
            _VsRichTextBox1.Location = new System.Drawing.Point(0, 25);
            _VsRichTextBox1.Name = "_VsRichTextBox1";
            _VsRichTextBox1.Size = new System.Drawing.Size(457, 155);
            _VsRichTextBox1.TabIndex = 0;
            _VsRichTextBox1.Text = "";
            // 
            // pan_ts
            // 
            pan_ts.Controls.Add(lbl_ToolBar);
            pan_ts.Controls.Add(_ts_NotePad);
            pan_ts.Dock = System.Windows.Forms.DockStyle.Top;
            pan_ts.Location = new System.Drawing.Point(0, 0);
            pan_ts.Name = "pan_ts";
            pan_ts.Size = new System.Drawing.Size(457, 25);
            pan_ts.TabIndex = 2;
            // 
            // lbl_ToolBar
            // 
            lbl_ToolBar.AutoSize = true;
            lbl_ToolBar.Location = new System.Drawing.Point(5, 7);
            lbl_ToolBar.Name = "lbl_ToolBar";
            lbl_ToolBar.Size = new System.Drawing.Size(35, 13);
            lbl_ToolBar.TabIndex = 3;
            lbl_ToolBar.Text = "Notes";
            // 
            // btn_InsertLink
            // 
            btn_InsertLink.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btn_InsertLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btn_InsertLink.Image = (System.Drawing.Image)resources.GetObject("btn_InsertLink.Image");
            btn_InsertLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_InsertLink.Name = "btn_InsertLink";
            btn_InsertLink.Size = new System.Drawing.Size(23, 22);
            // 
            // VSNotePad
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pan_Box);
            Name = "VSNotePad";
            Size = new System.Drawing.Size(545, 258);
            _ts_NotePad.ResumeLayout(false);
            _ts_NotePad.PerformLayout();
            pan_Box.ResumeLayout(false);
            pan_ts.ResumeLayout(false);
            pan_ts.PerformLayout();
            ResumeLayout(false);
        }
    }
}
