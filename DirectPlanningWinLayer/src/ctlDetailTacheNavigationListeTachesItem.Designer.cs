using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class ctlDetailTacheNavigationListeTachesItem : UserControl
    {

        // UserControl remplace la méthode Dispose pour nettoyer la liste des composants.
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

        // Requis par le Concepteur Windows Form
        private IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbl_LibelleMachine = new Label();
            this.lbl_LibelleMachine.Click += new EventHandler(ctlDetailTacheNavigationListeTachesItem_Click);
            this.lbl_DateDebutTache = new Label();
            this.lbl_DateDebutTache.Click += new EventHandler(ctlDetailTacheNavigationListeTachesItem_Click);
            this.lbl_TexteLigneModeAffichage = new Label();
            this.lbl_TexteLigneModeAffichage.Click += new EventHandler(ctlDetailTacheNavigationListeTachesItem_Click);
            this.Panel1 = new Panel();
            this.Panel1.Click += new EventHandler(ctlDetailTacheNavigationListeTachesItem_Click);
            this.Panel1.Paint += new PaintEventHandler(Panel_Paint);
            this.ToolTip1 = new ToolTip(this.components);
            this._CtlDetailTacheNavigationEtatAvancement1 = new ctlDetailTacheNavigationEtatAvancement();
            this._CtlDetailTacheNavigationEtatAvancement1.Click += new EventHandler(ctlDetailTacheNavigationListeTachesItem_Click);
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_LibelleMachine
            // 
            this.lbl_LibelleMachine.BackColor = Color.Transparent;
            this.lbl_LibelleMachine.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbl_LibelleMachine.Location = new Point(3, 9);
            this.lbl_LibelleMachine.Name = "lbl_LibelleMachine";
            this.lbl_LibelleMachine.Size = new Size(198, 13);
            this.lbl_LibelleMachine.TabIndex = 0;
            this.lbl_LibelleMachine.Text = "Libelle Machine";
            this.lbl_LibelleMachine.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_DateDebutTache
            // 
            this.lbl_DateDebutTache.AutoSize = true;
            this.lbl_DateDebutTache.BackColor = Color.White;
            this.lbl_DateDebutTache.BorderStyle = BorderStyle.FixedSingle;
            this.lbl_DateDebutTache.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbl_DateDebutTache.Location = new Point(131, 48);
            this.lbl_DateDebutTache.Name = "lbl_DateDebutTache";
            this.lbl_DateDebutTache.Size = new Size(68, 15);
            this.lbl_DateDebutTache.TabIndex = 2;
            this.lbl_DateDebutTache.Text = "01/01 00:00";
            this.lbl_DateDebutTache.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_TexteLigneModeAffichage
            // 
            this.lbl_TexteLigneModeAffichage.BackColor = Color.Transparent;
            this.lbl_TexteLigneModeAffichage.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbl_TexteLigneModeAffichage.Location = new Point(3, 29);
            this.lbl_TexteLigneModeAffichage.Name = "lbl_TexteLigneModeAffichage";
            this.lbl_TexteLigneModeAffichage.Size = new Size(198, 13);
            this.lbl_TexteLigneModeAffichage.TabIndex = 4;
            this.lbl_TexteLigneModeAffichage.Text = "Libelle Tâche";
            this.lbl_TexteLigneModeAffichage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this._CtlDetailTacheNavigationEtatAvancement1);
            this.Panel1.Controls.Add(this.lbl_LibelleMachine);
            this.Panel1.Controls.Add(this.lbl_DateDebutTache);
            this.Panel1.Controls.Add(this.lbl_TexteLigneModeAffichage);
            this.Panel1.Dock = DockStyle.Fill;
            this.Panel1.Location = new Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new Size(204, 68);
            this.Panel1.TabIndex = 5;
            // 
            // CtlDetailTacheNavigationEtatAvancement1
            // 
            this._CtlDetailTacheNavigationEtatAvancement1.AutoSize = true;
            this._CtlDetailTacheNavigationEtatAvancement1.BackColor = Color.Transparent;
            this._CtlDetailTacheNavigationEtatAvancement1.Location = new Point(0, 0);
            this._CtlDetailTacheNavigationEtatAvancement1.Margin = new Padding(0);
            this._CtlDetailTacheNavigationEtatAvancement1.Name = "_CtlDetailTacheNavigationEtatAvancement1";
            this._CtlDetailTacheNavigationEtatAvancement1.Size = new Size(148, 6);
            this._CtlDetailTacheNavigationEtatAvancement1.TabIndex = 5;
            // 
            // ctlDetailTacheNavigationListeTachesItem
            // 
            this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LemonChiffon;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.Panel1);
            this.Margin = new Padding(0);
            this.Name = "ctlDetailTacheNavigationListeTachesItem";
            this.Size = new Size(204, 68);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.Click += new EventHandler(ctlDetailTacheNavigationListeTachesItem_Click);
            this.Resize += new EventHandler(ctlDetailTacheNavigationListeTachesItem_Resize);
            this.ResumeLayout(false);
        }

        internal Label lbl_LibelleMachine;
        internal Label lbl_DateDebutTache;
        internal Label lbl_TexteLigneModeAffichage;
        internal Panel Panel1;
        private ctlDetailTacheNavigationEtatAvancement _CtlDetailTacheNavigationEtatAvancement1;

        public virtual ctlDetailTacheNavigationEtatAvancement CtlDetailTacheNavigationEtatAvancement1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _CtlDetailTacheNavigationEtatAvancement1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CtlDetailTacheNavigationEtatAvancement1 is object)
                {
                    _CtlDetailTacheNavigationEtatAvancement1.Click -= new EventHandler(ctlDetailTacheNavigationListeTachesItem_Click);
                }

                _CtlDetailTacheNavigationEtatAvancement1 = value;
                if (_CtlDetailTacheNavigationEtatAvancement1 is object)
                {
                    _CtlDetailTacheNavigationEtatAvancement1.Click += new EventHandler(ctlDetailTacheNavigationListeTachesItem_Click);
                }
            }
        }

        internal ToolTip ToolTip1;
    }
}
