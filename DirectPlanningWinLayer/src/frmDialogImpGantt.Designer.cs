using DirectPlanning.WinLayer;
using DirectPlanning.WinLayer.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    partial class frmDialogImpGantt : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _pan_bas;
        private System.Windows.Forms.Button _btn_Annuler;
        private System.Windows.Forms.Button _btn_OK;
        private System.Windows.Forms.Label _lbl_Imprimer;
        private CalreVo.Controls.VSDateTimeBox _dat_DateDebut;
        private CalreVo.Controls.VSDateTimeBox _dat_DateFIn;
        private System.Windows.Forms.Button _btn_Configurer;
        private ctlRessourceTreeView _tvw_Ressource;

        // Form écrase la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogImpGantt));
            pan_bas = new System.Windows.Forms.Panel();
            btn_Configurer = new System.Windows.Forms.Button();
            btn_Annuler = new System.Windows.Forms.Button();
            btn_OK = new System.Windows.Forms.Button();
            lbl_Imprimer = new System.Windows.Forms.Label();
            dat_DateDebut = new CalreVo.Controls.VSDateTimeBox();
            dat_DateFIn = new CalreVo.Controls.VSDateTimeBox();
            tvw_Ressource = new ctlRessourceTreeView();
            pan_bas.SuspendLayout();
            SuspendLayout();
            // 
            // pan_bas
            // 
            pan_bas.BackColor = System.Drawing.SystemColors.Control;
            pan_bas.Controls.Add(btn_Configurer);
            pan_bas.Controls.Add(btn_Annuler);
            pan_bas.Controls.Add(btn_OK);
            pan_bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            pan_bas.Location = new System.Drawing.Point(0, 451);
            pan_bas.Name = "pan_bas";
            pan_bas.Size = new System.Drawing.Size(436, 33);
            pan_bas.TabIndex = 12;
            // 
            // btn_Configurer
            // 
            btn_Configurer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_Configurer.BackColor = System.Drawing.SystemColors.Control;
            btn_Configurer.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_Configurer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btn_Configurer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_Configurer.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_Configurer.Location = new System.Drawing.Point(3, 7);
            btn_Configurer.Name = "btn_Configurer";
            btn_Configurer.Size = new System.Drawing.Size(98, 23);
            btn_Configurer.TabIndex = 0;
            btn_Configurer.Text = "xxx";
            btn_Configurer.UseVisualStyleBackColor = false;
            // 
            // btn_Annuler
            // 
            btn_Annuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_Annuler.BackColor = System.Drawing.SystemColors.Control;
            btn_Annuler.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_Annuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btn_Annuler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_Annuler.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_Annuler.Location = new System.Drawing.Point(333, 7);
            btn_Annuler.Name = "btn_Annuler";
            btn_Annuler.Size = new System.Drawing.Size(98, 23);
            btn_Annuler.TabIndex = 2;
            btn_Annuler.Text = "xxx";
            btn_Annuler.UseVisualStyleBackColor = false;
            // 
            // btn_OK
            // 
            btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_OK.BackColor = System.Drawing.SystemColors.Control;
            btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_OK.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_OK.Location = new System.Drawing.Point(229, 7);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new System.Drawing.Size(98, 23);
            btn_OK.TabIndex = 1;
            btn_OK.Text = "xxx";
            btn_OK.UseVisualStyleBackColor = false;
            // 
            // lbl_Imprimer
            // 
            lbl_Imprimer.AutoSize = true;
            lbl_Imprimer.Location = new System.Drawing.Point(12, 21);
            lbl_Imprimer.Name = "lbl_Imprimer";
            lbl_Imprimer.Size = new System.Drawing.Size(22, 13);
            lbl_Imprimer.TabIndex = 0;
            lbl_Imprimer.Text = "xxx";
            // 
            // dat_DateDebut
            // 
            dat_DateDebut.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Date;
            dat_DateDebut.Creneau = 30;
            dat_DateDebut.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dat_DateDebut.LabelText = "xxx";
            dat_DateDebut.LabelUnderLine = false;
            dat_DateDebut.Location = new System.Drawing.Point(13, 52);
            dat_DateDebut.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            dat_DateDebut.Name = "dat_DateDebut";
            dat_DateDebut.Size = new System.Drawing.Size(195, 20);
            dat_DateDebut.TabIndex = 1;
            dat_DateDebut.TimeBtnVisible = true;
            // 
            // dat_DateFIn
            // 
            dat_DateFIn.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Date;
            dat_DateFIn.Creneau = 30;
            dat_DateFIn.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dat_DateFIn.LabelText = "xxx";
            dat_DateFIn.LabelUnderLine = false;
            dat_DateFIn.Location = new System.Drawing.Point(230, 52);
            dat_DateFIn.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            dat_DateFIn.Name = "dat_DateFIn";
            dat_DateFIn.Size = new System.Drawing.Size(190, 20);
            dat_DateFIn.TabIndex = 2;
            dat_DateFIn.TimeBtnVisible = true;
            // 
            // tvw_Ressource
            // 
            tvw_Ressource.Groupe_ReducedList = ((System.Collections.ArrayList)(resources.GetObject("tvw_Ressource.Groupe_ReducedList")));
            tvw_Ressource.Groupe_SelectedList = ((System.Collections.ArrayList)(resources.GetObject("tvw_Ressource.Groupe_SelectedList")));
            tvw_Ressource.Libelle_Option_Groupe_Ressource = "";
            tvw_Ressource.Libelle_Option_Ressource = "";
            tvw_Ressource.Location = new System.Drawing.Point(18, 93);
            tvw_Ressource.Name = "tvw_Ressource";
            tvw_Ressource.PorteeRessource = ePorteeRessource.DOSSIER_COURANT;
            tvw_Ressource.Ressource_ReducedList = ((System.Collections.ArrayList)(resources.GetObject("tvw_Ressource.Ressource_ReducedList")));
            tvw_Ressource.Ressource_SelectedList = ((System.Collections.ArrayList)(resources.GetObject("tvw_Ressource.Ressource_SelectedList")));
            tvw_Ressource.Size = new System.Drawing.Size(402, 341);
            tvw_Ressource.TabIndex = 13;
            // 
            // frmDialogImpGantt
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(436, 484);
            Controls.Add(tvw_Ressource);
            Controls.Add(dat_DateDebut);
            Controls.Add(dat_DateFIn);
            Controls.Add(lbl_Imprimer);
            Controls.Add(pan_bas);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDialogImpGantt";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "frmDialogImpGantt";
            pan_bas.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.Panel pan_bas
        {
            get
            {
                return _pan_bas;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pan_bas = value;
            }
        }

        internal virtual System.Windows.Forms.Button btn_Annuler
        {
            get
            {
                return _btn_Annuler;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btn_Annuler_Click;
                System.Windows.Forms.Button btn_Annuler = _btn_Annuler;
                if (btn_Annuler != null)
                {
                    btn_Annuler.Click -= value2;
                }

                _btn_Annuler = value;
                btn_Annuler = _btn_Annuler;
                if (btn_Annuler != null)
                {
                    btn_Annuler.Click += value2;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btn_OK
        {
            get
            {
                return _btn_OK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btn_OK_Click;
                System.Windows.Forms.Button btn_OK = _btn_OK;
                if (btn_OK != null)
                {
                    btn_OK.Click -= value2;
                }

                _btn_OK = value;
                btn_OK = _btn_OK;
                if (btn_OK != null)
                {
                    btn_OK.Click += value2;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lbl_Imprimer
        {
            get
            {
                return _lbl_Imprimer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_Imprimer = value;
            }
        }

        internal virtual CalreVo.Controls.VSDateTimeBox dat_DateDebut
        {
            get
            {
                return _dat_DateDebut;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = dat_DateDebut_Validated;
                CalreVo.Controls.VSDateTimeBox dat_DateDebut = _dat_DateDebut;
                if (dat_DateDebut != null)
                {
                    dat_DateDebut.Validated -= value2;
                }

                _dat_DateDebut = value;
                dat_DateDebut = _dat_DateDebut;
                if (dat_DateDebut != null)
                {
                    dat_DateDebut.Validated += value2;
                }
            }
        }

        internal virtual CalreVo.Controls.VSDateTimeBox dat_DateFIn
        {
            get
            {
                return _dat_DateFIn;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = dat_DateFIn_Validated;
                CalreVo.Controls.VSDateTimeBox dat_DateFIn = _dat_DateFIn;
                if (dat_DateFIn != null)
                {
                    dat_DateFIn.Validated -= value2;
                }

                _dat_DateFIn = value;
                dat_DateFIn = _dat_DateFIn;
                if (dat_DateFIn != null)
                {
                    dat_DateFIn.Validated += value2;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btn_Configurer
        {
            get
            {
                return _btn_Configurer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btn_Configurer_Click;
                System.Windows.Forms.Button btn_Configurer = _btn_Configurer;
                if (btn_Configurer != null)
                {
                    btn_Configurer.Click -= value2;
                }

                _btn_Configurer = value;
                btn_Configurer = _btn_Configurer;
                if (btn_Configurer != null)
                {
                    btn_Configurer.Click += value2;
                }
            }
        }

        internal virtual ctlRessourceTreeView tvw_Ressource
        {
            get
            {
                return _tvw_Ressource;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tvw_Ressource = value;
            }
        }
    }
}
