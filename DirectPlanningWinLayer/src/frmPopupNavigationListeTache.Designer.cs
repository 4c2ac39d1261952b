using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class frmPopupNavigationListeTache : Form
    {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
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

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;
        internal ctlDetailTacheNavigationListeTachesItem CtlDetailTacheNavigationListeTachesItem1;
        internal ctlDetailTacheNavigationListeTachesItem CtlDetailTacheNavigationListeTachesItem2;
        internal VsButton VsButton1;
        internal ctlDetailTacheNavigationListeTachesItem CtlDetailTacheNavigationListeTachesItem3;
        internal VsButton object_79417e8c_6fbd_4942_a692_5b219e8f9671;
        internal VsButton VsButton2;
        private System.Windows.Forms.FlowLayoutPanel _FlowLayoutPanel1;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _FlowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            VsButton1 = new VsButton(components);
            object_79417e8c_6fbd_4942_a692_5b219e8f9671 = new VsButton(components);
            VsButton2 = new VsButton(components);
            SuspendLayout();
            // 
            // _FlowLayoutPanel1
            // 
            _FlowLayoutPanel1.AutoScroll = true;
            _FlowLayoutPanel1.Dock = DockStyle.Fill;
            _FlowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            _FlowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            _FlowLayoutPanel1.Margin = new Padding(0);
            _FlowLayoutPanel1.Name = "_FlowLayoutPanel1";
            _FlowLayoutPanel1.Size = new System.Drawing.Size(175, 190);
            _FlowLayoutPanel1.TabIndex = 0;
            _FlowLayoutPanel1.WrapContents = false;
            // 
            // VsButton1
            // 
            VsButton1.Location = new System.Drawing.Point(3, 22);
            VsButton1.Name = "VsButton1";
            VsButton1.Size = new System.Drawing.Size(144, 32);
            VsButton1.TabIndex = 1;
            VsButton1.Text = "Aller à la tache";
            VsButton1.UseVisualStyleBackColor = true;
            // 
            // object_79417e8c_6fbd_4942_a692_5b219e8f9671
            // 
            object_79417e8c_6fbd_4942_a692_5b219e8f9671.Location = new System.Drawing.Point(3, 22);
            object_79417e8c_6fbd_4942_a692_5b219e8f9671.Name = "object_79417e8c_6fbd_4942_a692_5b219e8f9671";
            object_79417e8c_6fbd_4942_a692_5b219e8f9671.Size = new System.Drawing.Size(144, 32);
            object_79417e8c_6fbd_4942_a692_5b219e8f9671.TabIndex = 1;
            object_79417e8c_6fbd_4942_a692_5b219e8f9671.Text = "Aller à la tache";
            object_79417e8c_6fbd_4942_a692_5b219e8f9671.UseVisualStyleBackColor = true;
            // 
            // VsButton2
            // 
            VsButton2.Location = new System.Drawing.Point(3, 22);
            VsButton2.Name = "VsButton2";
            VsButton2.Size = new System.Drawing.Size(144, 32);
            VsButton2.TabIndex = 1;
            VsButton2.Text = "Aller à la tache";
            VsButton2.UseVisualStyleBackColor = true;
            // 
            // frmPopupNavigationListeTache
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(175, 190);
            ControlBox = false;
            Controls.Add(_FlowLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPopupNavigationListeTache";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Deactivate += new System.EventHandler(Form_Deactivate);
            Resize += new System.EventHandler(frmPopupNavigationListeTache_Resize);
            ResumeLayout(false);
        }

        public virtual System.Windows.Forms.FlowLayoutPanel FlowLayoutPanel1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _FlowLayoutPanel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FlowLayoutPanel1 = value;
            }
        }
    }
}
