/*
 * Edits one week template: its label, its colour and, for each weekday, a day type or a
 * specific-hours entry shown with up to three time ranges. The data lives in claAppGestionSemaine.
 * Loading clears every row with f_Efface_Semaine_Courante and then redraws from the record with
 * f_Charger_Semaine_Courante. Every user change goes through f_Change_Code_Jour_Type, which writes
 * with Definit_Jour and redraws, so the screen always mirrors the record. _blnCheckEnCours keeps
 * those redraws out of the CheckedChanged handlers. Pickers open as modal dialogs beside the
 * cursor. The day-types button merges the calendars, weeks and dates changed in that list into
 * three collections the caller reads afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using CalreVo.Controls;
using CalreVo.Kernel;

using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My;
using DirectPlanning.WinLayer.My.Resources;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Detail form for one week template. Each weekday has a day-type check box, a specific-hours
    /// check box, a day-type text box, three range text boxes and an edit button. Their name suffix
    /// runs from 0 (Monday) to 6 (Sunday), while their Tag holds the day from 1 to 7. The colour
    /// swatches and short labels use 1 to 7 in their names.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmDetailSemaineTypeV2 : frmAdvDetailRoot
    {

        // Form remplace Form_AdvForm pour la prise en charge du Dispose
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, and the base class
            // then releases the rest.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Il se peut qu'elle soit modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailSemaineTypeV2));
            this._btn_HoraireX6 = new System.Windows.Forms.Button();
            this._btn_HoraireX6.Click += new System.EventHandler(this.btn_HoraireX0_Click);
            this._btn_HoraireX5 = new System.Windows.Forms.Button();
            this._btn_HoraireX5.Click += new System.EventHandler(this.btn_HoraireX0_Click);
            this._btn_HoraireX4 = new System.Windows.Forms.Button();
            this._btn_HoraireX4.Click += new System.EventHandler(this.btn_HoraireX0_Click);
            this._btn_HoraireX3 = new System.Windows.Forms.Button();
            this._btn_HoraireX3.Click += new System.EventHandler(this.btn_HoraireX0_Click);
            this._btn_HoraireX2 = new System.Windows.Forms.Button();
            this._btn_HoraireX2.Click += new System.EventHandler(this.btn_HoraireX0_Click);
            this._btn_HoraireX1 = new System.Windows.Forms.Button();
            this._btn_HoraireX1.Click += new System.EventHandler(this.btn_HoraireX0_Click);
            this._btn_HoraireX0 = new System.Windows.Forms.Button();
            this._btn_HoraireX0.Click += new System.EventHandler(this.btn_HoraireX0_Click);
            this.lbl_Jour6 = new System.Windows.Forms.Label();
            this.lbl_Jour5 = new System.Windows.Forms.Label();
            this.lbl_Jour4 = new System.Windows.Forms.Label();
            this.lbl_Jour3 = new System.Windows.Forms.Label();
            this.lbl_Jour2 = new System.Windows.Forms.Label();
            this.lbl_Jour1 = new System.Windows.Forms.Label();
            this.lbl_Jour0 = new System.Windows.Forms.Label();
            this.lin_Haut = new CalreVo.Controls.VSLine();
            this.btn_JoursType = new System.Windows.Forms.Button();
            this.btn_JoursType.Click += new System.EventHandler(this.btn_JoursType_Click);
            this.txt_Libelle = new CalreVo.Controls.VSTextBox();
            this.txt_Couleur = new CalreVo.Controls.VSTextBox();
            this.txt_Couleur.RightButtonClick += new System.EventHandler(this.txt_Couleur_RightButtonClick);
            this.txt_Couleur.RightButton2Click += new System.EventHandler(this.txt_Couleur_RightButton2Click);
            this.txt_JourType0 = new CalreVo.Controls.VSTextBox();
            this.txt_JourType0.RightButtonClick += new System.EventHandler(this.txt_JourType_RightButtonClick);
            this.txt_JourType0.LeftButtonClick += new System.EventHandler(this.txt_JourType_LeftButtonClick);
            this.txt_JourType1 = new CalreVo.Controls.VSTextBox();
            this.txt_JourType1.RightButtonClick += new System.EventHandler(this.txt_JourType_RightButtonClick);
            this.txt_JourType1.LeftButtonClick += new System.EventHandler(this.txt_JourType_LeftButtonClick);
            this.txt_JourType3 = new CalreVo.Controls.VSTextBox();
            this.txt_JourType3.RightButtonClick += new System.EventHandler(this.txt_JourType_RightButtonClick);
            this.txt_JourType3.LeftButtonClick += new System.EventHandler(this.txt_JourType_LeftButtonClick);
            this.txt_JourType4 = new CalreVo.Controls.VSTextBox();
            this.txt_JourType4.RightButtonClick += new System.EventHandler(this.txt_JourType_RightButtonClick);
            this.txt_JourType4.LeftButtonClick += new System.EventHandler(this.txt_JourType_LeftButtonClick);
            this.txt_JourType5 = new CalreVo.Controls.VSTextBox();
            this.txt_JourType5.RightButtonClick += new System.EventHandler(this.txt_JourType_RightButtonClick);
            this.txt_JourType5.LeftButtonClick += new System.EventHandler(this.txt_JourType_LeftButtonClick);
            this.txt_JourType6 = new CalreVo.Controls.VSTextBox();
            this.txt_JourType6.RightButtonClick += new System.EventHandler(this.txt_JourType_RightButtonClick);
            this.txt_JourType6.LeftButtonClick += new System.EventHandler(this.txt_JourType_LeftButtonClick);
            this.txt_JourType2 = new CalreVo.Controls.VSTextBox();
            this.txt_JourType2.RightButtonClick += new System.EventHandler(this.txt_JourType_RightButtonClick);
            this.txt_JourType2.LeftButtonClick += new System.EventHandler(this.txt_JourType_LeftButtonClick);
            this.txt_Plage0_0 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage0_1 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage0_2 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage1_2 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage1_1 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage1_0 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage2_2 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage2_1 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage2_0 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage3_2 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage3_1 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage3_0 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage4_2 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage4_1 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage4_0 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage5_2 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage5_1 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage5_0 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage6_2 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage6_1 = new CalreVo.Controls.VSTextBox();
            this.txt_Plage6_0 = new CalreVo.Controls.VSTextBox();
            this.chk_JourType1 = new CalreVo.Controls.VSCheckBox();
            this.chk_JourType1.CheckedChanged += new System.EventHandler(this.chk_JourType_CheckedChanged);
            this.chk_JourType0 = new CalreVo.Controls.VSCheckBox();
            this.chk_JourType0.CheckedChanged += new System.EventHandler(this.chk_JourType_CheckedChanged);
            this.chk_JourType2 = new CalreVo.Controls.VSCheckBox();
            this.chk_JourType2.CheckedChanged += new System.EventHandler(this.chk_JourType_CheckedChanged);
            this.chk_JourType3 = new CalreVo.Controls.VSCheckBox();
            this.chk_JourType3.CheckedChanged += new System.EventHandler(this.chk_JourType_CheckedChanged);
            this.chk_JourType4 = new CalreVo.Controls.VSCheckBox();
            this.chk_JourType4.CheckedChanged += new System.EventHandler(this.chk_JourType_CheckedChanged);
            this.chk_JourType5 = new CalreVo.Controls.VSCheckBox();
            this.chk_JourType5.CheckedChanged += new System.EventHandler(this.chk_JourType_CheckedChanged);
            this.chk_JourType6 = new CalreVo.Controls.VSCheckBox();
            this.chk_JourType6.CheckedChanged += new System.EventHandler(this.chk_JourType_CheckedChanged);
            this.chk_HoraireX0 = new CalreVo.Controls.VSCheckBox();
            this.chk_HoraireX0.CheckedChanged += new System.EventHandler(this.chk_Horaire_CheckedChanged);
            this.chk_HoraireX1 = new CalreVo.Controls.VSCheckBox();
            this.chk_HoraireX1.CheckedChanged += new System.EventHandler(this.chk_Horaire_CheckedChanged);
            this.chk_HoraireX2 = new CalreVo.Controls.VSCheckBox();
            this.chk_HoraireX2.CheckedChanged += new System.EventHandler(this.chk_Horaire_CheckedChanged);
            this.chk_HoraireX3 = new CalreVo.Controls.VSCheckBox();
            this.chk_HoraireX3.CheckedChanged += new System.EventHandler(this.chk_Horaire_CheckedChanged);
            this.chk_HoraireX4 = new CalreVo.Controls.VSCheckBox();
            this.chk_HoraireX4.CheckedChanged += new System.EventHandler(this.chk_Horaire_CheckedChanged);
            this.chk_HoraireX5 = new CalreVo.Controls.VSCheckBox();
            this.chk_HoraireX5.CheckedChanged += new System.EventHandler(this.chk_Horaire_CheckedChanged);
            this.chk_HoraireX6 = new CalreVo.Controls.VSCheckBox();
            this.chk_HoraireX6.CheckedChanged += new System.EventHandler(this.chk_Horaire_CheckedChanged);
            this.pic_Coul_J1 = new PictureBox();
            this.pic_Coul_J1.Click += new EventHandler(this.pic_Coul_J1_Click);
            this.pic_Coul_J2 = new PictureBox();
            this.pic_Coul_J2.Click += new EventHandler(this.pic_Coul_J1_Click);
            this.pic_Coul_J3 = new PictureBox();
            this.pic_Coul_J3.Click += new EventHandler(this.pic_Coul_J1_Click);
            this.pic_Coul_J4 = new PictureBox();
            this.pic_Coul_J4.Click += new EventHandler(this.pic_Coul_J1_Click);
            this.pic_Coul_J5 = new PictureBox();
            this.pic_Coul_J5.Click += new EventHandler(this.pic_Coul_J1_Click);
            this.pic_Coul_J6 = new PictureBox();
            this.pic_Coul_J6.Click += new EventHandler(this.pic_Coul_J1_Click);
            this.pic_Coul_J7 = new PictureBox();
            this.pic_Coul_J7.Click += new EventHandler(this.pic_Coul_J1_Click);
            this.lbl_J1 = new Label();
            this.lbl_J2 = new Label();
            this.lbl_J3 = new Label();
            this.lbl_J4 = new Label();
            this.lbl_J5 = new Label();
            this.lbl_J6 = new Label();
            this.lbl_J7 = new Label();
            this.pan_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J7).BeginInit();
            this.SuspendLayout();
            // 
            // pan_Bas
            // 
            this.pan_Bas.Controls.Add(this.btn_JoursType);
            this.pan_Bas.Location = new System.Drawing.Point(0, 494);
            this.pan_Bas.Size = new System.Drawing.Size(586, 36);
            this.pan_Bas.Controls.SetChildIndex(this.btn_Annuler, 0);
            this.pan_Bas.Controls.SetChildIndex(this.btn_OK, 0);
            this.pan_Bas.Controls.SetChildIndex(this.btn_Suivant, 0);
            this.pan_Bas.Controls.SetChildIndex(this.btn_JoursType, 0);
            this.btn_Annuler.Location = new System.Drawing.Point(727, 7);
            this.btn_Annuler.TabIndex = 0;
            this.btn_OK.Location = new System.Drawing.Point(592, 7);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            this.btn_Suivant.Location = new System.Drawing.Point(457, 7);
            this.btn_Suivant.TabIndex = 2;
            // 
            // _btn_HoraireX6
            // 
            this._btn_HoraireX6.BackColor = System.Drawing.SystemColors.Control;
            this._btn_HoraireX6.Cursor = System.Windows.Forms.Cursors.Default;
            this._btn_HoraireX6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btn_HoraireX6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btn_HoraireX6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btn_HoraireX6.Location = new System.Drawing.Point(540, 466);
            this._btn_HoraireX6.Name = "_btn_HoraireX6";
            this._btn_HoraireX6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._btn_HoraireX6.Size = new System.Drawing.Size(16, 16);
            this._btn_HoraireX6.TabIndex = 92;
            this._btn_HoraireX6.Tag = 7;
            this._btn_HoraireX6.UseVisualStyleBackColor = false;
            // 
            // _btn_HoraireX5
            // 
            this._btn_HoraireX5.BackColor = System.Drawing.SystemColors.Control;
            this._btn_HoraireX5.Cursor = System.Windows.Forms.Cursors.Default;
            this._btn_HoraireX5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btn_HoraireX5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btn_HoraireX5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btn_HoraireX5.Location = new System.Drawing.Point(540, 411);
            this._btn_HoraireX5.Name = "_btn_HoraireX5";
            this._btn_HoraireX5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._btn_HoraireX5.Size = new System.Drawing.Size(16, 16);
            this._btn_HoraireX5.TabIndex = 79;
            this._btn_HoraireX5.Tag = 6;
            this._btn_HoraireX5.UseVisualStyleBackColor = false;
            // 
            // _btn_HoraireX4
            // 
            this._btn_HoraireX4.BackColor = System.Drawing.SystemColors.Control;
            this._btn_HoraireX4.Cursor = System.Windows.Forms.Cursors.Default;
            this._btn_HoraireX4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btn_HoraireX4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btn_HoraireX4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btn_HoraireX4.Location = new System.Drawing.Point(540, 355);
            this._btn_HoraireX4.Name = "_btn_HoraireX4";
            this._btn_HoraireX4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._btn_HoraireX4.Size = new System.Drawing.Size(16, 16);
            this._btn_HoraireX4.TabIndex = 66;
            this._btn_HoraireX4.Tag = 5;
            this._btn_HoraireX4.UseVisualStyleBackColor = false;
            // 
            // _btn_HoraireX3
            // 
            this._btn_HoraireX3.BackColor = System.Drawing.SystemColors.Control;
            this._btn_HoraireX3.Cursor = System.Windows.Forms.Cursors.Default;
            this._btn_HoraireX3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btn_HoraireX3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btn_HoraireX3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btn_HoraireX3.Location = new System.Drawing.Point(540, 299);
            this._btn_HoraireX3.Name = "_btn_HoraireX3";
            this._btn_HoraireX3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._btn_HoraireX3.Size = new System.Drawing.Size(16, 16);
            this._btn_HoraireX3.TabIndex = 53;
            this._btn_HoraireX3.Tag = 4;
            this._btn_HoraireX3.UseVisualStyleBackColor = false;
            // 
            // _btn_HoraireX2
            // 
            this._btn_HoraireX2.BackColor = System.Drawing.SystemColors.Control;
            this._btn_HoraireX2.Cursor = System.Windows.Forms.Cursors.Default;
            this._btn_HoraireX2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btn_HoraireX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btn_HoraireX2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btn_HoraireX2.Location = new System.Drawing.Point(540, 243);
            this._btn_HoraireX2.Name = "_btn_HoraireX2";
            this._btn_HoraireX2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._btn_HoraireX2.Size = new System.Drawing.Size(16, 16);
            this._btn_HoraireX2.TabIndex = 40;
            this._btn_HoraireX2.Tag = 3;
            this._btn_HoraireX2.UseVisualStyleBackColor = false;
            // 
            // _btn_HoraireX1
            // 
            this._btn_HoraireX1.BackColor = System.Drawing.SystemColors.Control;
            this._btn_HoraireX1.Cursor = System.Windows.Forms.Cursors.Default;
            this._btn_HoraireX1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btn_HoraireX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btn_HoraireX1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btn_HoraireX1.Location = new System.Drawing.Point(540, 186);
            this._btn_HoraireX1.Name = "_btn_HoraireX1";
            this._btn_HoraireX1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._btn_HoraireX1.Size = new System.Drawing.Size(16, 16);
            this._btn_HoraireX1.TabIndex = 27;
            this._btn_HoraireX1.Tag = 2;
            this._btn_HoraireX1.UseVisualStyleBackColor = false;
            // 
            // _btn_HoraireX0
            // 
            this._btn_HoraireX0.BackColor = System.Drawing.SystemColors.Control;
            this._btn_HoraireX0.Cursor = System.Windows.Forms.Cursors.Default;
            this._btn_HoraireX0.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this._btn_HoraireX0.FlatAppearance.BorderSize = 0;
            this._btn_HoraireX0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btn_HoraireX0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btn_HoraireX0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btn_HoraireX0.Location = new System.Drawing.Point(541, 131);
            this._btn_HoraireX0.Name = "_btn_HoraireX0";
            this._btn_HoraireX0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._btn_HoraireX0.Size = new System.Drawing.Size(16, 16);
            this._btn_HoraireX0.TabIndex = 14;
            this._btn_HoraireX0.Tag = 1;
            this._btn_HoraireX0.UseVisualStyleBackColor = false;
            // 
            // lbl_Jour6
            // 
            this.lbl_Jour6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Jour6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Jour6.Location = new System.Drawing.Point(5, 433);
            this.lbl_Jour6.Name = "lbl_Jour6";
            this.lbl_Jour6.Size = new System.Drawing.Size(88, 16);
            this.lbl_Jour6.TabIndex = 80;
            this.lbl_Jour6.Text = "Dimanche :";
            // 
            // lbl_Jour5
            // 
            this.lbl_Jour5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Jour5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Jour5.Location = new System.Drawing.Point(5, 377);
            this.lbl_Jour5.Name = "lbl_Jour5";
            this.lbl_Jour5.Size = new System.Drawing.Size(88, 16);
            this.lbl_Jour5.TabIndex = 67;
            this.lbl_Jour5.Text = "Samedi :";
            // 
            // lbl_Jour4
            // 
            this.lbl_Jour4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Jour4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Jour4.Location = new System.Drawing.Point(5, 321);
            this.lbl_Jour4.Name = "lbl_Jour4";
            this.lbl_Jour4.Size = new System.Drawing.Size(88, 16);
            this.lbl_Jour4.TabIndex = 54;
            this.lbl_Jour4.Text = "Vendredi :";
            // 
            // lbl_Jour3
            // 
            this.lbl_Jour3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Jour3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Jour3.Location = new System.Drawing.Point(5, 265);
            this.lbl_Jour3.Name = "lbl_Jour3";
            this.lbl_Jour3.Size = new System.Drawing.Size(88, 16);
            this.lbl_Jour3.TabIndex = 41;
            this.lbl_Jour3.Text = "Jeudi :";
            // 
            // lbl_Jour2
            // 
            this.lbl_Jour2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Jour2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Jour2.Location = new System.Drawing.Point(5, 209);
            this.lbl_Jour2.Name = "lbl_Jour2";
            this.lbl_Jour2.Size = new System.Drawing.Size(88, 16);
            this.lbl_Jour2.TabIndex = 28;
            this.lbl_Jour2.Text = "Mercredi :";
            // 
            // lbl_Jour1
            // 
            this.lbl_Jour1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Jour1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Jour1.Location = new System.Drawing.Point(5, 153);
            this.lbl_Jour1.Name = "lbl_Jour1";
            this.lbl_Jour1.Size = new System.Drawing.Size(88, 16);
            this.lbl_Jour1.TabIndex = 15;
            this.lbl_Jour1.Text = "Mardi :";
            // 
            // lbl_Jour0
            // 
            this.lbl_Jour0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_Jour0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Jour0.Location = new System.Drawing.Point(5, 97);
            this.lbl_Jour0.Name = "lbl_Jour0";
            this.lbl_Jour0.Size = new System.Drawing.Size(88, 16);
            this.lbl_Jour0.TabIndex = 2;
            this.lbl_Jour0.Text = "Lundi :";
            // 
            // lin_Haut
            // 
            this.lin_Haut.Location = new System.Drawing.Point(8, 76);
            this.lin_Haut.Name = "lin_Haut";
            this.lin_Haut.Size = new System.Drawing.Size(569, 16);
            this.lin_Haut.TabIndex = 1;
            this.lin_Haut.TabStop = false;
            this.lin_Haut.Text = "Jours travaillés";
            // 
            // btn_JoursType
            // 
            this.btn_JoursType.Image = global::DirectPlanning.WinLayer.My.Resources.Images.cal_jour_type_16;
            this.btn_JoursType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_JoursType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_JoursType.Location = new System.Drawing.Point(12, 7);
            this.btn_JoursType.Name = "btn_JoursType";
            this.btn_JoursType.Size = new System.Drawing.Size(120, 23);
            this.btn_JoursType.TabIndex = 1;
            this.btn_JoursType.Text = "Jours Types...";
            this.btn_JoursType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Libelle
            // 
            this.txt_Libelle.Autoscaling = true;
            this.txt_Libelle.BoxWidth = 250;
            this.txt_Libelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Libelle.LabelText = "Désignation :";
            this.txt_Libelle.Location = new System.Drawing.Point(15, 7);
            this.txt_Libelle.MaxLength = 200;
            this.txt_Libelle.Name = "txt_Libelle";
            this.txt_Libelle.ShowTooltipOnText = true;
            this.txt_Libelle.Size = new System.Drawing.Size(412, 20);
            this.txt_Libelle.TabIndex = 0;
            this.txt_Libelle.ToolTipLButton = "";
            this.txt_Libelle.ToolTipRButton = "";
            this.txt_Libelle.ToolTipRButton2 = "";
            // 
            // txt_Couleur
            // 
            this.txt_Couleur.Autoscaling = true;
            this.txt_Couleur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Couleur.LabelText = "Couleur";
            this.txt_Couleur.Location = new System.Drawing.Point(15, 37);
            this.txt_Couleur.MaxLength = 200;
            this.txt_Couleur.Name = "txt_Couleur";
            this.txt_Couleur.Rbtn2Image = global::DirectPlanning.WinLayer.My.Resources.Images.Change_Couleur;
            this.txt_Couleur.Rbtn2Visible = true;
            this.txt_Couleur.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Couleur.RbtnImage")));
            this.txt_Couleur.RbtnVisible = true;
            this.txt_Couleur.ReadOnly = true;
            this.txt_Couleur.ShowTooltipOnText = true;
            this.txt_Couleur.Size = new System.Drawing.Size(302, 20);
            this.txt_Couleur.TabIndex = 1001;
            this.txt_Couleur.ToolTipLButton = "";
            this.txt_Couleur.ToolTipRButton = "";
            this.txt_Couleur.ToolTipRButton2 = "";
            // 
            // txt_JourType0
            // 
            this.txt_JourType0.Autoscaling = true;
            this.txt_JourType0.BoxLeft = 20;
            this.txt_JourType0.BoxWidth = 390;
            this.txt_JourType0.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_JourType0.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType0.LbtnImage")));
            this.txt_JourType0.LbtnVisible = true;
            this.txt_JourType0.Location = new System.Drawing.Point(129, 110);
            this.txt_JourType0.Name = "txt_JourType0";
            this.txt_JourType0.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType0.RbtnImage")));
            this.txt_JourType0.RbtnVisible = true;
            this.txt_JourType0.ReadOnly = true;
            this.txt_JourType0.ShowTooltipOnText = true;
            this.txt_JourType0.Size = new System.Drawing.Size(429, 20);
            this.txt_JourType0.TabIndex = 1002;
            this.txt_JourType0.Tag = 1;
            this.txt_JourType0.ToolTipLButton = "";
            this.txt_JourType0.ToolTipRButton = "";
            this.txt_JourType0.ToolTipRButton2 = "";
            // 
            // txt_JourType1
            // 
            this.txt_JourType1.Autoscaling = true;
            this.txt_JourType1.BoxLeft = 20;
            this.txt_JourType1.BoxWidth = 390;
            this.txt_JourType1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_JourType1.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType1.LbtnImage")));
            this.txt_JourType1.LbtnVisible = true;
            this.txt_JourType1.Location = new System.Drawing.Point(128, 165);
            this.txt_JourType1.Name = "txt_JourType1";
            this.txt_JourType1.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType1.RbtnImage")));
            this.txt_JourType1.RbtnVisible = true;
            this.txt_JourType1.ReadOnly = true;
            this.txt_JourType1.ShowTooltipOnText = true;
            this.txt_JourType1.Size = new System.Drawing.Size(429, 20);
            this.txt_JourType1.TabIndex = 1003;
            this.txt_JourType1.Tag = 2;
            this.txt_JourType1.ToolTipLButton = "";
            this.txt_JourType1.ToolTipRButton = "";
            this.txt_JourType1.ToolTipRButton2 = "";
            // 
            // txt_JourType3
            // 
            this.txt_JourType3.Autoscaling = true;
            this.txt_JourType3.BoxLeft = 20;
            this.txt_JourType3.BoxWidth = 390;
            this.txt_JourType3.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_JourType3.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType3.LbtnImage")));
            this.txt_JourType3.LbtnVisible = true;
            this.txt_JourType3.Location = new System.Drawing.Point(128, 278);
            this.txt_JourType3.Name = "txt_JourType3";
            this.txt_JourType3.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType3.RbtnImage")));
            this.txt_JourType3.RbtnVisible = true;
            this.txt_JourType3.ReadOnly = true;
            this.txt_JourType3.ShowTooltipOnText = true;
            this.txt_JourType3.Size = new System.Drawing.Size(429, 20);
            this.txt_JourType3.TabIndex = 1005;
            this.txt_JourType3.Tag = 4;
            this.txt_JourType3.ToolTipLButton = "";
            this.txt_JourType3.ToolTipRButton = "";
            this.txt_JourType3.ToolTipRButton2 = "";
            // 
            // txt_JourType4
            // 
            this.txt_JourType4.Autoscaling = true;
            this.txt_JourType4.BoxLeft = 20;
            this.txt_JourType4.BoxWidth = 390;
            this.txt_JourType4.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_JourType4.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType4.LbtnImage")));
            this.txt_JourType4.LbtnVisible = true;
            this.txt_JourType4.Location = new System.Drawing.Point(128, 334);
            this.txt_JourType4.Name = "txt_JourType4";
            this.txt_JourType4.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType4.RbtnImage")));
            this.txt_JourType4.RbtnVisible = true;
            this.txt_JourType4.ReadOnly = true;
            this.txt_JourType4.ShowTooltipOnText = true;
            this.txt_JourType4.Size = new System.Drawing.Size(429, 20);
            this.txt_JourType4.TabIndex = 1006;
            this.txt_JourType4.Tag = 5;
            this.txt_JourType4.ToolTipLButton = "";
            this.txt_JourType4.ToolTipRButton = "";
            this.txt_JourType4.ToolTipRButton2 = "";
            // 
            // txt_JourType5
            // 
            this.txt_JourType5.Autoscaling = true;
            this.txt_JourType5.BoxLeft = 20;
            this.txt_JourType5.BoxWidth = 390;
            this.txt_JourType5.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_JourType5.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType5.LbtnImage")));
            this.txt_JourType5.LbtnVisible = true;
            this.txt_JourType5.Location = new System.Drawing.Point(128, 390);
            this.txt_JourType5.Name = "txt_JourType5";
            this.txt_JourType5.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType5.RbtnImage")));
            this.txt_JourType5.RbtnVisible = true;
            this.txt_JourType5.ReadOnly = true;
            this.txt_JourType5.ShowTooltipOnText = true;
            this.txt_JourType5.Size = new System.Drawing.Size(429, 20);
            this.txt_JourType5.TabIndex = 1007;
            this.txt_JourType5.Tag = 6;
            this.txt_JourType5.ToolTipLButton = "";
            this.txt_JourType5.ToolTipRButton = "";
            this.txt_JourType5.ToolTipRButton2 = "";
            // 
            // txt_JourType6
            // 
            this.txt_JourType6.Autoscaling = true;
            this.txt_JourType6.BoxLeft = 20;
            this.txt_JourType6.BoxWidth = 390;
            this.txt_JourType6.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_JourType6.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType6.LbtnImage")));
            this.txt_JourType6.LbtnVisible = true;
            this.txt_JourType6.Location = new System.Drawing.Point(128, 445);
            this.txt_JourType6.Name = "txt_JourType6";
            this.txt_JourType6.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType6.RbtnImage")));
            this.txt_JourType6.RbtnVisible = true;
            this.txt_JourType6.ReadOnly = true;
            this.txt_JourType6.ShowTooltipOnText = true;
            this.txt_JourType6.Size = new System.Drawing.Size(429, 20);
            this.txt_JourType6.TabIndex = 1008;
            this.txt_JourType6.Tag = 7;
            this.txt_JourType6.ToolTipLButton = "";
            this.txt_JourType6.ToolTipRButton = "";
            this.txt_JourType6.ToolTipRButton2 = "";
            // 
            // txt_JourType2
            // 
            this.txt_JourType2.Autoscaling = true;
            this.txt_JourType2.BoxLeft = 20;
            this.txt_JourType2.BoxWidth = 390;
            this.txt_JourType2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_JourType2.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType2.LbtnImage")));
            this.txt_JourType2.LbtnVisible = true;
            this.txt_JourType2.Location = new System.Drawing.Point(128, 222);
            this.txt_JourType2.Name = "txt_JourType2";
            this.txt_JourType2.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_JourType2.RbtnImage")));
            this.txt_JourType2.RbtnVisible = true;
            this.txt_JourType2.ReadOnly = true;
            this.txt_JourType2.ShowTooltipOnText = true;
            this.txt_JourType2.Size = new System.Drawing.Size(429, 20);
            this.txt_JourType2.TabIndex = 1004;
            this.txt_JourType2.Tag = 3;
            this.txt_JourType2.ToolTipLButton = "";
            this.txt_JourType2.ToolTipRButton = "";
            this.txt_JourType2.ToolTipRButton2 = "";
            // 
            // txt_Plage0_0
            // 
            this.txt_Plage0_0.Autoscaling = true;
            this.txt_Plage0_0.BoxLeft = 1;
            this.txt_Plage0_0.BoxWidth = 125;
            this.txt_Plage0_0.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage0_0.Location = new System.Drawing.Point(148, 129);
            this.txt_Plage0_0.Name = "txt_Plage0_0";
            this.txt_Plage0_0.ReadOnly = true;
            this.txt_Plage0_0.ShowTooltipOnText = true;
            this.txt_Plage0_0.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage0_0.TabIndex = 1009;
            this.txt_Plage0_0.ToolTipLButton = "";
            this.txt_Plage0_0.ToolTipRButton = "";
            this.txt_Plage0_0.ToolTipRButton2 = "";
            // 
            // txt_Plage0_1
            // 
            this.txt_Plage0_1.Autoscaling = true;
            this.txt_Plage0_1.BoxLeft = 1;
            this.txt_Plage0_1.BoxWidth = 125;
            this.txt_Plage0_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage0_1.Location = new System.Drawing.Point(280, 129);
            this.txt_Plage0_1.Name = "txt_Plage0_1";
            this.txt_Plage0_1.ReadOnly = true;
            this.txt_Plage0_1.ShowTooltipOnText = true;
            this.txt_Plage0_1.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage0_1.TabIndex = 1010;
            this.txt_Plage0_1.ToolTipLButton = "";
            this.txt_Plage0_1.ToolTipRButton = "";
            this.txt_Plage0_1.ToolTipRButton2 = "";
            // 
            // txt_Plage0_2
            // 
            this.txt_Plage0_2.Autoscaling = true;
            this.txt_Plage0_2.BoxLeft = 1;
            this.txt_Plage0_2.BoxWidth = 125;
            this.txt_Plage0_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage0_2.Location = new System.Drawing.Point(413, 129);
            this.txt_Plage0_2.Name = "txt_Plage0_2";
            this.txt_Plage0_2.ReadOnly = true;
            this.txt_Plage0_2.ShowTooltipOnText = true;
            this.txt_Plage0_2.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage0_2.TabIndex = 1011;
            this.txt_Plage0_2.ToolTipLButton = "";
            this.txt_Plage0_2.ToolTipRButton = "";
            this.txt_Plage0_2.ToolTipRButton2 = "";
            // 
            // txt_Plage1_2
            // 
            this.txt_Plage1_2.Autoscaling = true;
            this.txt_Plage1_2.BoxLeft = 1;
            this.txt_Plage1_2.BoxWidth = 125;
            this.txt_Plage1_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage1_2.Location = new System.Drawing.Point(412, 184);
            this.txt_Plage1_2.Name = "txt_Plage1_2";
            this.txt_Plage1_2.ReadOnly = true;
            this.txt_Plage1_2.ShowTooltipOnText = true;
            this.txt_Plage1_2.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage1_2.TabIndex = 1014;
            this.txt_Plage1_2.ToolTipLButton = "";
            this.txt_Plage1_2.ToolTipRButton = "";
            this.txt_Plage1_2.ToolTipRButton2 = "";
            // 
            // txt_Plage1_1
            // 
            this.txt_Plage1_1.Autoscaling = true;
            this.txt_Plage1_1.BoxLeft = 1;
            this.txt_Plage1_1.BoxWidth = 125;
            this.txt_Plage1_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage1_1.Location = new System.Drawing.Point(280, 184);
            this.txt_Plage1_1.Name = "txt_Plage1_1";
            this.txt_Plage1_1.ReadOnly = true;
            this.txt_Plage1_1.ShowTooltipOnText = true;
            this.txt_Plage1_1.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage1_1.TabIndex = 1013;
            this.txt_Plage1_1.ToolTipLButton = "";
            this.txt_Plage1_1.ToolTipRButton = "";
            this.txt_Plage1_1.ToolTipRButton2 = "";
            // 
            // txt_Plage1_0
            // 
            this.txt_Plage1_0.Autoscaling = true;
            this.txt_Plage1_0.BoxLeft = 1;
            this.txt_Plage1_0.BoxWidth = 125;
            this.txt_Plage1_0.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage1_0.Location = new System.Drawing.Point(147, 184);
            this.txt_Plage1_0.Name = "txt_Plage1_0";
            this.txt_Plage1_0.ReadOnly = true;
            this.txt_Plage1_0.ShowTooltipOnText = true;
            this.txt_Plage1_0.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage1_0.TabIndex = 1012;
            this.txt_Plage1_0.ToolTipLButton = "";
            this.txt_Plage1_0.ToolTipRButton = "";
            this.txt_Plage1_0.ToolTipRButton2 = "";
            // 
            // txt_Plage2_2
            // 
            this.txt_Plage2_2.Autoscaling = true;
            this.txt_Plage2_2.BoxLeft = 1;
            this.txt_Plage2_2.BoxWidth = 125;
            this.txt_Plage2_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage2_2.Location = new System.Drawing.Point(412, 241);
            this.txt_Plage2_2.Name = "txt_Plage2_2";
            this.txt_Plage2_2.ReadOnly = true;
            this.txt_Plage2_2.ShowTooltipOnText = true;
            this.txt_Plage2_2.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage2_2.TabIndex = 1017;
            this.txt_Plage2_2.ToolTipLButton = "";
            this.txt_Plage2_2.ToolTipRButton = "";
            this.txt_Plage2_2.ToolTipRButton2 = "";
            // 
            // txt_Plage2_1
            // 
            this.txt_Plage2_1.Autoscaling = true;
            this.txt_Plage2_1.BoxLeft = 1;
            this.txt_Plage2_1.BoxWidth = 125;
            this.txt_Plage2_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage2_1.Location = new System.Drawing.Point(280, 241);
            this.txt_Plage2_1.Name = "txt_Plage2_1";
            this.txt_Plage2_1.ReadOnly = true;
            this.txt_Plage2_1.ShowTooltipOnText = true;
            this.txt_Plage2_1.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage2_1.TabIndex = 1016;
            this.txt_Plage2_1.ToolTipLButton = "";
            this.txt_Plage2_1.ToolTipRButton = "";
            this.txt_Plage2_1.ToolTipRButton2 = "";
            // 
            // txt_Plage2_0
            // 
            this.txt_Plage2_0.Autoscaling = true;
            this.txt_Plage2_0.BoxLeft = 1;
            this.txt_Plage2_0.BoxWidth = 125;
            this.txt_Plage2_0.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage2_0.Location = new System.Drawing.Point(147, 241);
            this.txt_Plage2_0.Name = "txt_Plage2_0";
            this.txt_Plage2_0.ReadOnly = true;
            this.txt_Plage2_0.ShowTooltipOnText = true;
            this.txt_Plage2_0.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage2_0.TabIndex = 1015;
            this.txt_Plage2_0.ToolTipLButton = "";
            this.txt_Plage2_0.ToolTipRButton = "";
            this.txt_Plage2_0.ToolTipRButton2 = "";
            // 
            // txt_Plage3_2
            // 
            this.txt_Plage3_2.Autoscaling = true;
            this.txt_Plage3_2.BoxLeft = 1;
            this.txt_Plage3_2.BoxWidth = 125;
            this.txt_Plage3_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage3_2.Location = new System.Drawing.Point(412, 297);
            this.txt_Plage3_2.Name = "txt_Plage3_2";
            this.txt_Plage3_2.ReadOnly = true;
            this.txt_Plage3_2.ShowTooltipOnText = true;
            this.txt_Plage3_2.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage3_2.TabIndex = 1020;
            this.txt_Plage3_2.ToolTipLButton = "";
            this.txt_Plage3_2.ToolTipRButton = "";
            this.txt_Plage3_2.ToolTipRButton2 = "";
            // 
            // txt_Plage3_1
            // 
            this.txt_Plage3_1.Autoscaling = true;
            this.txt_Plage3_1.BoxLeft = 1;
            this.txt_Plage3_1.BoxWidth = 125;
            this.txt_Plage3_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage3_1.Location = new System.Drawing.Point(280, 297);
            this.txt_Plage3_1.Name = "txt_Plage3_1";
            this.txt_Plage3_1.ReadOnly = true;
            this.txt_Plage3_1.ShowTooltipOnText = true;
            this.txt_Plage3_1.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage3_1.TabIndex = 1019;
            this.txt_Plage3_1.ToolTipLButton = "";
            this.txt_Plage3_1.ToolTipRButton = "";
            this.txt_Plage3_1.ToolTipRButton2 = "";
            // 
            // txt_Plage3_0
            // 
            this.txt_Plage3_0.Autoscaling = true;
            this.txt_Plage3_0.BoxLeft = 1;
            this.txt_Plage3_0.BoxWidth = 125;
            this.txt_Plage3_0.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage3_0.Location = new System.Drawing.Point(147, 297);
            this.txt_Plage3_0.Name = "txt_Plage3_0";
            this.txt_Plage3_0.ReadOnly = true;
            this.txt_Plage3_0.ShowTooltipOnText = true;
            this.txt_Plage3_0.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage3_0.TabIndex = 1018;
            this.txt_Plage3_0.ToolTipLButton = "";
            this.txt_Plage3_0.ToolTipRButton = "";
            this.txt_Plage3_0.ToolTipRButton2 = "";
            // 
            // txt_Plage4_2
            // 
            this.txt_Plage4_2.Autoscaling = true;
            this.txt_Plage4_2.BoxLeft = 1;
            this.txt_Plage4_2.BoxWidth = 125;
            this.txt_Plage4_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage4_2.Location = new System.Drawing.Point(412, 353);
            this.txt_Plage4_2.Name = "txt_Plage4_2";
            this.txt_Plage4_2.ReadOnly = true;
            this.txt_Plage4_2.ShowTooltipOnText = true;
            this.txt_Plage4_2.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage4_2.TabIndex = 1023;
            this.txt_Plage4_2.ToolTipLButton = "";
            this.txt_Plage4_2.ToolTipRButton = "";
            this.txt_Plage4_2.ToolTipRButton2 = "";
            // 
            // txt_Plage4_1
            // 
            this.txt_Plage4_1.Autoscaling = true;
            this.txt_Plage4_1.BoxLeft = 1;
            this.txt_Plage4_1.BoxWidth = 125;
            this.txt_Plage4_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage4_1.Location = new System.Drawing.Point(280, 353);
            this.txt_Plage4_1.Name = "txt_Plage4_1";
            this.txt_Plage4_1.ReadOnly = true;
            this.txt_Plage4_1.ShowTooltipOnText = true;
            this.txt_Plage4_1.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage4_1.TabIndex = 1022;
            this.txt_Plage4_1.ToolTipLButton = "";
            this.txt_Plage4_1.ToolTipRButton = "";
            this.txt_Plage4_1.ToolTipRButton2 = "";
            // 
            // txt_Plage4_0
            // 
            this.txt_Plage4_0.Autoscaling = true;
            this.txt_Plage4_0.BoxLeft = 1;
            this.txt_Plage4_0.BoxWidth = 125;
            this.txt_Plage4_0.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage4_0.Location = new System.Drawing.Point(147, 353);
            this.txt_Plage4_0.Name = "txt_Plage4_0";
            this.txt_Plage4_0.ReadOnly = true;
            this.txt_Plage4_0.ShowTooltipOnText = true;
            this.txt_Plage4_0.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage4_0.TabIndex = 1021;
            this.txt_Plage4_0.ToolTipLButton = "";
            this.txt_Plage4_0.ToolTipRButton = "";
            this.txt_Plage4_0.ToolTipRButton2 = "";
            // 
            // txt_Plage5_2
            // 
            this.txt_Plage5_2.Autoscaling = true;
            this.txt_Plage5_2.BoxLeft = 1;
            this.txt_Plage5_2.BoxWidth = 125;
            this.txt_Plage5_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage5_2.Location = new System.Drawing.Point(412, 409);
            this.txt_Plage5_2.Name = "txt_Plage5_2";
            this.txt_Plage5_2.ReadOnly = true;
            this.txt_Plage5_2.ShowTooltipOnText = true;
            this.txt_Plage5_2.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage5_2.TabIndex = 1026;
            this.txt_Plage5_2.ToolTipLButton = "";
            this.txt_Plage5_2.ToolTipRButton = "";
            this.txt_Plage5_2.ToolTipRButton2 = "";
            // 
            // txt_Plage5_1
            // 
            this.txt_Plage5_1.Autoscaling = true;
            this.txt_Plage5_1.BoxLeft = 1;
            this.txt_Plage5_1.BoxWidth = 125;
            this.txt_Plage5_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage5_1.Location = new System.Drawing.Point(280, 409);
            this.txt_Plage5_1.Name = "txt_Plage5_1";
            this.txt_Plage5_1.ReadOnly = true;
            this.txt_Plage5_1.ShowTooltipOnText = true;
            this.txt_Plage5_1.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage5_1.TabIndex = 1025;
            this.txt_Plage5_1.ToolTipLButton = "";
            this.txt_Plage5_1.ToolTipRButton = "";
            this.txt_Plage5_1.ToolTipRButton2 = "";
            // 
            // txt_Plage5_0
            // 
            this.txt_Plage5_0.Autoscaling = true;
            this.txt_Plage5_0.BoxLeft = 1;
            this.txt_Plage5_0.BoxWidth = 125;
            this.txt_Plage5_0.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage5_0.Location = new System.Drawing.Point(147, 409);
            this.txt_Plage5_0.Name = "txt_Plage5_0";
            this.txt_Plage5_0.ReadOnly = true;
            this.txt_Plage5_0.ShowTooltipOnText = true;
            this.txt_Plage5_0.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage5_0.TabIndex = 1024;
            this.txt_Plage5_0.ToolTipLButton = "";
            this.txt_Plage5_0.ToolTipRButton = "";
            this.txt_Plage5_0.ToolTipRButton2 = "";
            // 
            // txt_Plage6_2
            // 
            this.txt_Plage6_2.Autoscaling = true;
            this.txt_Plage6_2.BoxLeft = 1;
            this.txt_Plage6_2.BoxWidth = 125;
            this.txt_Plage6_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage6_2.Location = new System.Drawing.Point(412, 464);
            this.txt_Plage6_2.Name = "txt_Plage6_2";
            this.txt_Plage6_2.ReadOnly = true;
            this.txt_Plage6_2.ShowTooltipOnText = true;
            this.txt_Plage6_2.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage6_2.TabIndex = 1029;
            this.txt_Plage6_2.ToolTipLButton = "";
            this.txt_Plage6_2.ToolTipRButton = "";
            this.txt_Plage6_2.ToolTipRButton2 = "";
            // 
            // txt_Plage6_1
            // 
            this.txt_Plage6_1.Autoscaling = true;
            this.txt_Plage6_1.BoxLeft = 1;
            this.txt_Plage6_1.BoxWidth = 125;
            this.txt_Plage6_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage6_1.Location = new System.Drawing.Point(280, 464);
            this.txt_Plage6_1.Name = "txt_Plage6_1";
            this.txt_Plage6_1.ReadOnly = true;
            this.txt_Plage6_1.ShowTooltipOnText = true;
            this.txt_Plage6_1.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage6_1.TabIndex = 1028;
            this.txt_Plage6_1.ToolTipLButton = "";
            this.txt_Plage6_1.ToolTipRButton = "";
            this.txt_Plage6_1.ToolTipRButton2 = "";
            // 
            // txt_Plage6_0
            // 
            this.txt_Plage6_0.Autoscaling = true;
            this.txt_Plage6_0.BoxLeft = 1;
            this.txt_Plage6_0.BoxWidth = 125;
            this.txt_Plage6_0.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Plage6_0.Location = new System.Drawing.Point(147, 464);
            this.txt_Plage6_0.Name = "txt_Plage6_0";
            this.txt_Plage6_0.ReadOnly = true;
            this.txt_Plage6_0.ShowTooltipOnText = true;
            this.txt_Plage6_0.Size = new System.Drawing.Size(126, 20);
            this.txt_Plage6_0.TabIndex = 1027;
            this.txt_Plage6_0.ToolTipLButton = "";
            this.txt_Plage6_0.ToolTipRButton = "";
            this.txt_Plage6_0.ToolTipRButton2 = "";
            // 
            // chk_JourType1
            // 
            this.chk_JourType1.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_JourType1.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_JourType1.ImageList = null;
            this.chk_JourType1.LabelAutoSize = false;
            this.chk_JourType1.Location = new System.Drawing.Point(20, 165);
            this.chk_JourType1.Name = "chk_JourType1";
            this.chk_JourType1.Size = new System.Drawing.Size(112, 20);
            this.chk_JourType1.TabIndex = 1030;
            this.chk_JourType1.Tag = 2;
            // 
            // chk_JourType0
            // 
            this.chk_JourType0.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_JourType0.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_JourType0.ImageList = null;
            this.chk_JourType0.LabelAutoSize = false;
            this.chk_JourType0.Location = new System.Drawing.Point(20, 110);
            this.chk_JourType0.Name = "chk_JourType0";
            this.chk_JourType0.Size = new System.Drawing.Size(112, 20);
            this.chk_JourType0.TabIndex = 1031;
            this.chk_JourType0.Tag = 1;
            // 
            // chk_JourType2
            // 
            this.chk_JourType2.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_JourType2.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_JourType2.ImageList = null;
            this.chk_JourType2.LabelAutoSize = false;
            this.chk_JourType2.Location = new System.Drawing.Point(20, 222);
            this.chk_JourType2.Name = "chk_JourType2";
            this.chk_JourType2.Size = new System.Drawing.Size(112, 20);
            this.chk_JourType2.TabIndex = 1032;
            this.chk_JourType2.Tag = 3;
            // 
            // chk_JourType3
            // 
            this.chk_JourType3.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_JourType3.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_JourType3.ImageList = null;
            this.chk_JourType3.LabelAutoSize = false;
            this.chk_JourType3.Location = new System.Drawing.Point(20, 278);
            this.chk_JourType3.Name = "chk_JourType3";
            this.chk_JourType3.Size = new System.Drawing.Size(112, 20);
            this.chk_JourType3.TabIndex = 1033;
            this.chk_JourType3.Tag = 4;
            // 
            // chk_JourType4
            // 
            this.chk_JourType4.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_JourType4.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_JourType4.ImageList = null;
            this.chk_JourType4.LabelAutoSize = false;
            this.chk_JourType4.Location = new System.Drawing.Point(20, 334);
            this.chk_JourType4.Name = "chk_JourType4";
            this.chk_JourType4.Size = new System.Drawing.Size(112, 20);
            this.chk_JourType4.TabIndex = 1034;
            this.chk_JourType4.Tag = 5;
            // 
            // chk_JourType5
            // 
            this.chk_JourType5.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_JourType5.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_JourType5.ImageList = null;
            this.chk_JourType5.LabelAutoSize = false;
            this.chk_JourType5.Location = new System.Drawing.Point(20, 390);
            this.chk_JourType5.Name = "chk_JourType5";
            this.chk_JourType5.Size = new System.Drawing.Size(112, 20);
            this.chk_JourType5.TabIndex = 1035;
            this.chk_JourType5.Tag = 6;
            // 
            // chk_JourType6
            // 
            this.chk_JourType6.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_JourType6.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_JourType6.ImageList = null;
            this.chk_JourType6.LabelAutoSize = false;
            this.chk_JourType6.Location = new System.Drawing.Point(20, 445);
            this.chk_JourType6.Name = "chk_JourType6";
            this.chk_JourType6.Size = new System.Drawing.Size(112, 20);
            this.chk_JourType6.TabIndex = 1036;
            this.chk_JourType6.Tag = 7;
            // 
            // chk_HoraireX0
            // 
            this.chk_HoraireX0.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_HoraireX0.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_HoraireX0.ImageList = null;
            this.chk_HoraireX0.LabelAutoSize = false;
            this.chk_HoraireX0.Location = new System.Drawing.Point(20, 129);
            this.chk_HoraireX0.Name = "chk_HoraireX0";
            this.chk_HoraireX0.Size = new System.Drawing.Size(129, 20);
            this.chk_HoraireX0.TabIndex = 1037;
            this.chk_HoraireX0.Tag = 1;
            // 
            // chk_HoraireX1
            // 
            this.chk_HoraireX1.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_HoraireX1.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_HoraireX1.ImageList = null;
            this.chk_HoraireX1.LabelAutoSize = false;
            this.chk_HoraireX1.Location = new System.Drawing.Point(20, 184);
            this.chk_HoraireX1.Name = "chk_HoraireX1";
            this.chk_HoraireX1.Size = new System.Drawing.Size(128, 20);
            this.chk_HoraireX1.TabIndex = 1038;
            this.chk_HoraireX1.Tag = 2;
            // 
            // chk_HoraireX2
            // 
            this.chk_HoraireX2.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_HoraireX2.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_HoraireX2.ImageList = null;
            this.chk_HoraireX2.LabelAutoSize = false;
            this.chk_HoraireX2.Location = new System.Drawing.Point(20, 242);
            this.chk_HoraireX2.Name = "chk_HoraireX2";
            this.chk_HoraireX2.Size = new System.Drawing.Size(128, 20);
            this.chk_HoraireX2.TabIndex = 1039;
            this.chk_HoraireX2.Tag = 3;
            // 
            // chk_HoraireX3
            // 
            this.chk_HoraireX3.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_HoraireX3.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_HoraireX3.ImageList = null;
            this.chk_HoraireX3.LabelAutoSize = false;
            this.chk_HoraireX3.Location = new System.Drawing.Point(20, 299);
            this.chk_HoraireX3.Name = "chk_HoraireX3";
            this.chk_HoraireX3.Size = new System.Drawing.Size(128, 20);
            this.chk_HoraireX3.TabIndex = 1040;
            this.chk_HoraireX3.Tag = 4;
            // 
            // chk_HoraireX4
            // 
            this.chk_HoraireX4.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_HoraireX4.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_HoraireX4.ImageList = null;
            this.chk_HoraireX4.LabelAutoSize = false;
            this.chk_HoraireX4.Location = new System.Drawing.Point(20, 353);
            this.chk_HoraireX4.Name = "chk_HoraireX4";
            this.chk_HoraireX4.Size = new System.Drawing.Size(128, 20);
            this.chk_HoraireX4.TabIndex = 1041;
            this.chk_HoraireX4.Tag = 5;
            // 
            // chk_HoraireX5
            // 
            this.chk_HoraireX5.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_HoraireX5.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_HoraireX5.ImageList = null;
            this.chk_HoraireX5.LabelAutoSize = false;
            this.chk_HoraireX5.Location = new System.Drawing.Point(20, 408);
            this.chk_HoraireX5.Name = "chk_HoraireX5";
            this.chk_HoraireX5.Size = new System.Drawing.Size(128, 20);
            this.chk_HoraireX5.TabIndex = 1042;
            this.chk_HoraireX5.Tag = 6;
            // 
            // chk_HoraireX6
            // 
            this.chk_HoraireX6.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_HoraireX6.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_HoraireX6.ImageList = null;
            this.chk_HoraireX6.LabelAutoSize = false;
            this.chk_HoraireX6.Location = new System.Drawing.Point(20, 464);
            this.chk_HoraireX6.Name = "chk_HoraireX6";
            this.chk_HoraireX6.Size = new System.Drawing.Size(128, 20);
            this.chk_HoraireX6.TabIndex = 1043;
            this.chk_HoraireX6.Tag = 7;
            // 
            // pic_Coul_J1
            // 
            this.pic_Coul_J1.Location = new System.Drawing.Point(340, 37);
            this.pic_Coul_J1.Name = "pic_Coul_J1";
            this.pic_Coul_J1.Size = new System.Drawing.Size(20, 20);
            this.pic_Coul_J1.TabIndex = 1044;
            this.pic_Coul_J1.TabStop = false;
            // 
            // pic_Coul_J2
            // 
            this.pic_Coul_J2.Location = new System.Drawing.Point(373, 37);
            this.pic_Coul_J2.Name = "pic_Coul_J2";
            this.pic_Coul_J2.Size = new System.Drawing.Size(20, 20);
            this.pic_Coul_J2.TabIndex = 1045;
            this.pic_Coul_J2.TabStop = false;
            // 
            // pic_Coul_J3
            // 
            this.pic_Coul_J3.Location = new System.Drawing.Point(406, 37);
            this.pic_Coul_J3.Name = "pic_Coul_J3";
            this.pic_Coul_J3.Size = new System.Drawing.Size(20, 20);
            this.pic_Coul_J3.TabIndex = 1046;
            this.pic_Coul_J3.TabStop = false;
            // 
            // pic_Coul_J4
            // 
            this.pic_Coul_J4.Location = new System.Drawing.Point(439, 37);
            this.pic_Coul_J4.Name = "pic_Coul_J4";
            this.pic_Coul_J4.Size = new System.Drawing.Size(20, 20);
            this.pic_Coul_J4.TabIndex = 1047;
            this.pic_Coul_J4.TabStop = false;
            // 
            // pic_Coul_J5
            // 
            this.pic_Coul_J5.Location = new System.Drawing.Point(472, 37);
            this.pic_Coul_J5.Name = "pic_Coul_J5";
            this.pic_Coul_J5.Size = new System.Drawing.Size(20, 20);
            this.pic_Coul_J5.TabIndex = 1048;
            this.pic_Coul_J5.TabStop = false;
            // 
            // pic_Coul_J6
            // 
            this.pic_Coul_J6.Location = new System.Drawing.Point(505, 37);
            this.pic_Coul_J6.Name = "pic_Coul_J6";
            this.pic_Coul_J6.Size = new System.Drawing.Size(20, 20);
            this.pic_Coul_J6.TabIndex = 1049;
            this.pic_Coul_J6.TabStop = false;
            // 
            // pic_Coul_J7
            // 
            this.pic_Coul_J7.Location = new System.Drawing.Point(538, 37);
            this.pic_Coul_J7.Name = "pic_Coul_J7";
            this.pic_Coul_J7.Size = new System.Drawing.Size(20, 20);
            this.pic_Coul_J7.TabIndex = 1050;
            this.pic_Coul_J7.TabStop = false;
            // 
            // lbl_J1
            // 
            this.lbl_J1.AutoSize = true;
            this.lbl_J1.Location = new System.Drawing.Point(337, 60);
            this.lbl_J1.Name = "lbl_J1";
            this.lbl_J1.Size = new System.Drawing.Size(25, 13);
            this.lbl_J1.TabIndex = 1051;
            this.lbl_J1.Text = "Lun";
            // 
            // lbl_J2
            // 
            this.lbl_J2.AutoSize = true;
            this.lbl_J2.Location = new System.Drawing.Point(370, 60);
            this.lbl_J2.Name = "lbl_J2";
            this.lbl_J2.Size = new System.Drawing.Size(25, 13);
            this.lbl_J2.TabIndex = 1052;
            this.lbl_J2.Text = "Mar";
            // 
            // lbl_J3
            // 
            this.lbl_J3.AutoSize = true;
            this.lbl_J3.Location = new System.Drawing.Point(403, 60);
            this.lbl_J3.Name = "lbl_J3";
            this.lbl_J3.Size = new System.Drawing.Size(25, 13);
            this.lbl_J3.TabIndex = 1053;
            this.lbl_J3.Text = "Mer";
            // 
            // lbl_J4
            // 
            this.lbl_J4.AutoSize = true;
            this.lbl_J4.Location = new System.Drawing.Point(436, 60);
            this.lbl_J4.Name = "lbl_J4";
            this.lbl_J4.Size = new System.Drawing.Size(24, 13);
            this.lbl_J4.TabIndex = 1054;
            this.lbl_J4.Text = "Jeu";
            // 
            // lbl_J5
            // 
            this.lbl_J5.AutoSize = true;
            this.lbl_J5.Location = new System.Drawing.Point(469, 60);
            this.lbl_J5.Name = "lbl_J5";
            this.lbl_J5.Size = new System.Drawing.Size(26, 13);
            this.lbl_J5.TabIndex = 1055;
            this.lbl_J5.Text = "Ven";
            // 
            // lbl_J6
            // 
            this.lbl_J6.AutoSize = true;
            this.lbl_J6.Location = new System.Drawing.Point(502, 60);
            this.lbl_J6.Name = "lbl_J6";
            this.lbl_J6.Size = new System.Drawing.Size(28, 13);
            this.lbl_J6.TabIndex = 1056;
            this.lbl_J6.Text = "Sam";
            // 
            // lbl_J7
            // 
            this.lbl_J7.AutoSize = true;
            this.lbl_J7.Location = new System.Drawing.Point(535, 60);
            this.lbl_J7.Name = "lbl_J7";
            this.lbl_J7.Size = new System.Drawing.Size(25, 13);
            this.lbl_J7.TabIndex = 1057;
            this.lbl_J7.Text = "Dim";
            // 
            // frmDetailSemaineTypeV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(586, 530);
            this.Controls.Add(this.lbl_J7);
            this.Controls.Add(this.lbl_J6);
            this.Controls.Add(this.lbl_J5);
            this.Controls.Add(this.lbl_J4);
            this.Controls.Add(this.lbl_J3);
            this.Controls.Add(this.lbl_J2);
            this.Controls.Add(this.lbl_J1);
            this.Controls.Add(this.pic_Coul_J7);
            this.Controls.Add(this.pic_Coul_J6);
            this.Controls.Add(this.pic_Coul_J5);
            this.Controls.Add(this.pic_Coul_J4);
            this.Controls.Add(this.pic_Coul_J3);
            this.Controls.Add(this.pic_Coul_J2);
            this.Controls.Add(this.chk_HoraireX6);
            this.Controls.Add(this.pic_Coul_J1);
            this.Controls.Add(this.chk_HoraireX5);
            this.Controls.Add(this.chk_HoraireX4);
            this.Controls.Add(this.chk_HoraireX3);
            this.Controls.Add(this.chk_HoraireX2);
            this.Controls.Add(this.chk_HoraireX1);
            this.Controls.Add(this.chk_HoraireX0);
            this.Controls.Add(this.chk_JourType6);
            this.Controls.Add(this.chk_JourType5);
            this.Controls.Add(this.chk_JourType4);
            this.Controls.Add(this.chk_JourType3);
            this.Controls.Add(this.chk_JourType2);
            this.Controls.Add(this.chk_JourType0);
            this.Controls.Add(this.chk_JourType1);
            this.Controls.Add(this.txt_Plage6_2);
            this.Controls.Add(this.txt_Plage6_1);
            this.Controls.Add(this.txt_Plage6_0);
            this.Controls.Add(this.txt_Plage5_2);
            this.Controls.Add(this.txt_Plage5_1);
            this.Controls.Add(this.txt_Plage5_0);
            this.Controls.Add(this.txt_Plage4_2);
            this.Controls.Add(this.txt_Plage4_1);
            this.Controls.Add(this.txt_Plage4_0);
            this.Controls.Add(this.txt_Plage3_2);
            this.Controls.Add(this.txt_Plage3_1);
            this.Controls.Add(this.txt_Plage3_0);
            this.Controls.Add(this.txt_Plage2_2);
            this.Controls.Add(this.txt_Plage2_1);
            this.Controls.Add(this.txt_Plage2_0);
            this.Controls.Add(this.txt_Plage1_2);
            this.Controls.Add(this.txt_Plage1_1);
            this.Controls.Add(this.txt_Plage1_0);
            this.Controls.Add(this.txt_Plage0_2);
            this.Controls.Add(this.txt_Plage0_1);
            this.Controls.Add(this.txt_JourType6);
            this.Controls.Add(this.txt_JourType1);
            this.Controls.Add(this.txt_JourType5);
            this.Controls.Add(this.txt_JourType4);
            this.Controls.Add(this.txt_Plage0_0);
            this.Controls.Add(this.txt_JourType3);
            this.Controls.Add(this.txt_JourType2);
            this.Controls.Add(this.txt_JourType0);
            this.Controls.Add(this.txt_Couleur);
            this.Controls.Add(this.txt_Libelle);
            this.Controls.Add(this._btn_HoraireX6);
            this.Controls.Add(this._btn_HoraireX5);
            this.Controls.Add(this._btn_HoraireX3);
            this.Controls.Add(this._btn_HoraireX2);
            this.Controls.Add(this._btn_HoraireX4);
            this.Controls.Add(this._btn_HoraireX1);
            this.Controls.Add(this._btn_HoraireX0);
            this.Controls.Add(this.lbl_Jour6);
            this.Controls.Add(this.lbl_Jour5);
            this.Controls.Add(this.lbl_Jour4);
            this.Controls.Add(this.lbl_Jour3);
            this.Controls.Add(this.lbl_Jour2);
            this.Controls.Add(this.lbl_Jour1);
            this.Controls.Add(this.lbl_Jour0);
            this.Controls.Add(this.lin_Haut);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDetailSemaineTypeV2";
            this.Controls.SetChildIndex(this.lin_Haut, 0);
            this.Controls.SetChildIndex(this.lbl_Jour0, 0);
            this.Controls.SetChildIndex(this.lbl_Jour1, 0);
            this.Controls.SetChildIndex(this.lbl_Jour2, 0);
            this.Controls.SetChildIndex(this.lbl_Jour3, 0);
            this.Controls.SetChildIndex(this.lbl_Jour4, 0);
            this.Controls.SetChildIndex(this.lbl_Jour5, 0);
            this.Controls.SetChildIndex(this.lbl_Jour6, 0);
            this.Controls.SetChildIndex(this._btn_HoraireX0, 0);
            this.Controls.SetChildIndex(this._btn_HoraireX1, 0);
            this.Controls.SetChildIndex(this._btn_HoraireX4, 0);
            this.Controls.SetChildIndex(this._btn_HoraireX2, 0);
            this.Controls.SetChildIndex(this._btn_HoraireX3, 0);
            this.Controls.SetChildIndex(this._btn_HoraireX5, 0);
            this.Controls.SetChildIndex(this._btn_HoraireX6, 0);
            this.Controls.SetChildIndex(this.txt_Libelle, 0);
            this.Controls.SetChildIndex(this.txt_Couleur, 0);
            this.Controls.SetChildIndex(this.txt_JourType0, 0);
            this.Controls.SetChildIndex(this.txt_JourType2, 0);
            this.Controls.SetChildIndex(this.txt_JourType3, 0);
            this.Controls.SetChildIndex(this.txt_Plage0_0, 0);
            this.Controls.SetChildIndex(this.txt_JourType4, 0);
            this.Controls.SetChildIndex(this.txt_JourType5, 0);
            this.Controls.SetChildIndex(this.txt_JourType1, 0);
            this.Controls.SetChildIndex(this.txt_JourType6, 0);
            this.Controls.SetChildIndex(this.txt_Plage0_1, 0);
            this.Controls.SetChildIndex(this.txt_Plage0_2, 0);
            this.Controls.SetChildIndex(this.txt_Plage1_0, 0);
            this.Controls.SetChildIndex(this.txt_Plage1_1, 0);
            this.Controls.SetChildIndex(this.txt_Plage1_2, 0);
            this.Controls.SetChildIndex(this.txt_Plage2_0, 0);
            this.Controls.SetChildIndex(this.txt_Plage2_1, 0);
            this.Controls.SetChildIndex(this.txt_Plage2_2, 0);
            this.Controls.SetChildIndex(this.txt_Plage3_0, 0);
            this.Controls.SetChildIndex(this.txt_Plage3_1, 0);
            this.Controls.SetChildIndex(this.txt_Plage3_2, 0);
            this.Controls.SetChildIndex(this.txt_Plage4_0, 0);
            this.Controls.SetChildIndex(this.txt_Plage4_1, 0);
            this.Controls.SetChildIndex(this.txt_Plage4_2, 0);
            this.Controls.SetChildIndex(this.txt_Plage5_0, 0);
            this.Controls.SetChildIndex(this.txt_Plage5_1, 0);
            this.Controls.SetChildIndex(this.txt_Plage5_2, 0);
            this.Controls.SetChildIndex(this.txt_Plage6_0, 0);
            this.Controls.SetChildIndex(this.txt_Plage6_1, 0);
            this.Controls.SetChildIndex(this.txt_Plage6_2, 0);
            this.Controls.SetChildIndex(this.chk_JourType1, 0);
            this.Controls.SetChildIndex(this.chk_JourType0, 0);
            this.Controls.SetChildIndex(this.chk_JourType2, 0);
            this.Controls.SetChildIndex(this.chk_JourType3, 0);
            this.Controls.SetChildIndex(this.chk_JourType4, 0);
            this.Controls.SetChildIndex(this.chk_JourType5, 0);
            this.Controls.SetChildIndex(this.chk_JourType6, 0);
            this.Controls.SetChildIndex(this.chk_HoraireX0, 0);
            this.Controls.SetChildIndex(this.chk_HoraireX1, 0);
            this.Controls.SetChildIndex(this.chk_HoraireX2, 0);
            this.Controls.SetChildIndex(this.chk_HoraireX3, 0);
            this.Controls.SetChildIndex(this.chk_HoraireX4, 0);
            this.Controls.SetChildIndex(this.chk_HoraireX5, 0);
            this.Controls.SetChildIndex(this.pic_Coul_J1, 0);
            this.Controls.SetChildIndex(this.chk_HoraireX6, 0);
            this.Controls.SetChildIndex(this.pan_Bas, 0);
            this.Controls.SetChildIndex(this.pic_Coul_J2, 0);
            this.Controls.SetChildIndex(this.pic_Coul_J3, 0);
            this.Controls.SetChildIndex(this.pic_Coul_J4, 0);
            this.Controls.SetChildIndex(this.pic_Coul_J5, 0);
            this.Controls.SetChildIndex(this.pic_Coul_J6, 0);
            this.Controls.SetChildIndex(this.pic_Coul_J7, 0);
            this.Controls.SetChildIndex(this.lbl_J1, 0);
            this.Controls.SetChildIndex(this.lbl_J2, 0);
            this.Controls.SetChildIndex(this.lbl_J3, 0);
            this.Controls.SetChildIndex(this.lbl_J4, 0);
            this.Controls.SetChildIndex(this.lbl_J5, 0);
            this.Controls.SetChildIndex(this.lbl_J6, 0);
            this.Controls.SetChildIndex(this.lbl_J7, 0);
            this.pan_Bas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J4).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J5).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J6).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Coul_J7).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Sits in pan_Bas next to the OK, next and cancel buttons, and opens the day-type list.
        /// </summary>
        internal Button btn_JoursType;
        /// <summary>
        /// Backing field for the Sunday edit button (Tag 7). InitializeComponent writes it
        /// directly, which bypasses the property setter below.
        /// </summary>
        private Button _btn_HoraireX6;

        /// <summary>
        /// The setter unsubscribes btn_HoraireX0_Click from the old button and subscribes it on the
        /// new one, so the handler follows whichever button is stored.
        /// MethodImplOptions.Synchronized locks the form instance for each accessor.
        /// </summary>
        public virtual Button btn_HoraireX6
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btn_HoraireX6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btn_HoraireX6 != null)
                {
                    _btn_HoraireX6.Click -= btn_HoraireX0_Click;
                }

                _btn_HoraireX6 = value;
                if (_btn_HoraireX6 != null)
                {
                    _btn_HoraireX6.Click += btn_HoraireX0_Click;
                }
            }
        }

        private Button _btn_HoraireX5;

        /// <summary>
        /// Same pattern for the Saturday edit button (Tag 6).
        /// </summary>
        public virtual Button btn_HoraireX5
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btn_HoraireX5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btn_HoraireX5 != null)
                {
                    _btn_HoraireX5.Click -= btn_HoraireX0_Click;
                }

                _btn_HoraireX5 = value;
                if (_btn_HoraireX5 != null)
                {
                    _btn_HoraireX5.Click += btn_HoraireX0_Click;
                }
            }
        }

        private Button _btn_HoraireX4;

        /// <summary>
        /// Same pattern for Friday (Tag 5).
        /// </summary>
        public virtual Button btn_HoraireX4
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btn_HoraireX4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btn_HoraireX4 != null)
                {
                    _btn_HoraireX4.Click -= btn_HoraireX0_Click;
                }

                _btn_HoraireX4 = value;
                if (_btn_HoraireX4 != null)
                {
                    _btn_HoraireX4.Click += btn_HoraireX0_Click;
                }
            }
        }

        private Button _btn_HoraireX3;

        /// <summary>
        /// Same pattern for Thursday (Tag 4).
        /// </summary>
        public virtual Button btn_HoraireX3
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btn_HoraireX3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btn_HoraireX3 != null)
                {
                    _btn_HoraireX3.Click -= btn_HoraireX0_Click;
                }

                _btn_HoraireX3 = value;
                if (_btn_HoraireX3 != null)
                {
                    _btn_HoraireX3.Click += btn_HoraireX0_Click;
                }
            }
        }

        private Button _btn_HoraireX2;

        /// <summary>
        /// Same pattern for Wednesday (Tag 3).
        /// </summary>
        public virtual Button btn_HoraireX2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btn_HoraireX2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btn_HoraireX2 != null)
                {
                    _btn_HoraireX2.Click -= btn_HoraireX0_Click;
                }

                _btn_HoraireX2 = value;
                if (_btn_HoraireX2 != null)
                {
                    _btn_HoraireX2.Click += btn_HoraireX0_Click;
                }
            }
        }

        private Button _btn_HoraireX1;

        /// <summary>
        /// Same pattern for Tuesday (Tag 2).
        /// </summary>
        public virtual Button btn_HoraireX1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btn_HoraireX1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btn_HoraireX1 != null)
                {
                    _btn_HoraireX1.Click -= btn_HoraireX0_Click;
                }

                _btn_HoraireX1 = value;
                if (_btn_HoraireX1 != null)
                {
                    _btn_HoraireX1.Click += btn_HoraireX0_Click;
                }
            }
        }

        private Button _btn_HoraireX0;

        /// <summary>
        /// Same pattern for Monday (Tag 1).
        /// </summary>
        public virtual Button btn_HoraireX0
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btn_HoraireX0;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btn_HoraireX0 != null)
                {
                    _btn_HoraireX0.Click -= btn_HoraireX0_Click;
                }

                _btn_HoraireX0 = value;
                if (_btn_HoraireX0 != null)
                {
                    _btn_HoraireX0.Click += btn_HoraireX0_Click;
                }
            }
        }

        /// <summary>
        /// Row captions; Formulaire_Localiser replaces their text with the culture's day names.
        /// </summary>
        internal Label lbl_Jour6;
        internal Label lbl_Jour5;
        internal Label lbl_Jour4;
        internal Label lbl_Jour3;
        internal Label lbl_Jour2;
        internal Label lbl_Jour1;
        internal Label lbl_Jour0;
        internal VSLine lin_Haut;
        internal VSTextBox txt_Libelle;
        /// <summary>
        /// Read-only; its background colour is the week colour, which is what
        /// f_Positionne_Donnees_Enregistrement saves.
        /// </summary>
        internal VSTextBox txt_Couleur;
        /// <summary>
        /// Read-only day-type boxes. The left button opens the linked day type for reading, and the
        /// right button opens the day-type picker.
        /// </summary>
        internal VSTextBox txt_JourType0;
        internal VSTextBox txt_JourType1;
        internal VSTextBox txt_JourType3;
        internal VSTextBox txt_JourType4;
        internal VSTextBox txt_JourType5;
        internal VSTextBox txt_JourType6;
        internal VSTextBox txt_JourType2;
        /// <summary>
        /// Named txt_Plage{row}_{slot}, with slot 0 to 2 running left to right, so txt_Plage2_1 is
        /// Wednesday's middle slot.
        /// </summary>
        internal VSTextBox txt_Plage0_0;
        internal VSTextBox txt_Plage0_1;
        internal VSTextBox txt_Plage0_2;
        internal VSTextBox txt_Plage1_2;
        internal VSTextBox txt_Plage1_1;
        internal VSTextBox txt_Plage1_0;
        internal VSTextBox txt_Plage2_2;
        internal VSTextBox txt_Plage2_1;
        internal VSTextBox txt_Plage2_0;
        internal VSTextBox txt_Plage3_2;
        internal VSTextBox txt_Plage3_1;
        internal VSTextBox txt_Plage3_0;
        internal VSTextBox txt_Plage4_2;
        internal VSTextBox txt_Plage4_1;
        internal VSTextBox txt_Plage4_0;
        internal VSTextBox txt_Plage5_2;
        internal VSTextBox txt_Plage5_1;
        internal VSTextBox txt_Plage5_0;
        internal VSTextBox txt_Plage6_2;
        internal VSTextBox txt_Plage6_1;
        internal VSTextBox txt_Plage6_0;
        /// <summary>
        /// The day-type boxes share chk_JourType_CheckedChanged, and the specific-hours boxes below
        /// share chk_Horaire_CheckedChanged.
        /// </summary>
        internal VSCheckBox chk_JourType1;
        internal VSCheckBox chk_JourType0;
        internal VSCheckBox chk_JourType2;
        internal VSCheckBox chk_JourType3;
        internal VSCheckBox chk_JourType4;
        internal VSCheckBox chk_JourType5;
        internal VSCheckBox chk_JourType6;
        internal VSCheckBox chk_HoraireX0;
        internal VSCheckBox chk_HoraireX1;
        internal VSCheckBox chk_HoraireX2;
        internal VSCheckBox chk_HoraireX3;
        internal VSCheckBox chk_HoraireX4;
        internal VSCheckBox chk_HoraireX5;
        internal VSCheckBox chk_HoraireX6;
        /// <summary>
        /// One swatch per day, all sharing pic_Coul_J1_Click.
        /// </summary>
        internal PictureBox pic_Coul_J1;
        internal PictureBox pic_Coul_J2;
        internal PictureBox pic_Coul_J3;
        internal PictureBox pic_Coul_J4;
        internal PictureBox pic_Coul_J5;
        internal PictureBox pic_Coul_J6;
        internal PictureBox pic_Coul_J7;
        /// <summary>
        /// Short day captions under the swatches, localised in Formulaire_Localiser.
        /// </summary>
        internal Label lbl_J1;
        internal Label lbl_J2;
        internal Label lbl_J3;
        internal Label lbl_J4;
        internal Label lbl_J5;
        internal Label lbl_J6;
        internal Label lbl_J7;
        /// <summary>
        /// Palette handed to the colour picker; Transforme runs on it once, in the constructor.
        /// </summary>
        private claPaletteDP _oPalette;
        /// <summary>
        /// Starts at 1; the Categorie setter explains when it can change.
        /// </summary>
        private int _intCategorie;
        /// <summary>
        /// Re-entrancy guard shared by both CheckedChanged handlers and the two redraw methods.
        /// </summary>
        private bool _blnCheckEnCours;
        /// <summary>
        /// Set only by btn_JoursType_Click, and only when a merge brings something new.
        /// </summary>
        private bool _blnActualisePlanning;


        /// <summary>
        /// Week codes merged from the day-type list, each code stored once.
        /// </summary>
        private List<string> _lstSemainesModifiees;
        /// <summary>
        /// Calendar codes merged from the day-type list, each code stored once.
        /// </summary>
        private List<string> _lstCalendriersModifies;
        /// <summary>
        /// Calendar code mapped to the dates changed in that calendar; each date appears once per
        /// key.
        /// </summary>
        private Dictionary<string, List<DateTime>> _lstDatesCalendriersModifiees;
        /// <summary>
        /// One tooltip serves the seven swatches, and every redraw rebuilds their texts.
        /// </summary>
        private ToolTip _toolTip = new ToolTip();


        // ===========================================================================
        // constructeur

        public frmDetailSemaineTypeV2(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent) : base(p_oBag, p_oPlanning, p_frmListeParent)
        {

            // InitializeComponent must come first, because everything below reads, rewires or
            // renames controls it creates.
            InitializeComponent();
            // The palette is built before any colour picker can open.
            _oPalette = new claPaletteDP();
            _oPalette.Transforme();
            _intCategorie = 1;
            _strTitreFenetre = _oBag.Local.GetText(Asy.Id_Res, "_#0809", "Semaine type", Array.Empty<string>());
            // _strNomChampCode is the label column LIB_SEMAINE_TYPE. Formulaire_Gestion_Titre sets
            // a title only while this name is non-empty.
            _strNomChampCode = _oPlanning.dsCalendrier.SEMAINE_TYPE.LIB_SEMAINE_TYPEColumn.ColumnName;
            // ClasseGestion casts this object back, so it must stay a claAppGestionSemaine.
            _oClassGestion = new claAppGestionSemaine(_oBag, _oPlanning);

            // Assigning each field back through its property runs the setter. The setter removes
            // the Click handler added in InitializeComponent and adds it again, so exactly one
            // subscription remains. If the setter did not remove it first, every click would open
            // the picker twice.
            btn_HoraireX6 = _btn_HoraireX6;
            btn_HoraireX5 = _btn_HoraireX5;
            btn_HoraireX4 = _btn_HoraireX4;
            btn_HoraireX3 = _btn_HoraireX3;
            btn_HoraireX2 = _btn_HoraireX2;
            btn_HoraireX1 = _btn_HoraireX1;
            btn_HoraireX0 = _btn_HoraireX0;

            // The designer named these "_btn_HoraireX0" to "_btn_HoraireX6", but every lookup uses
            // Controls["btn_HoraireX" + n]. Without the rename those lookups return null and
            // setting Visible throws. The string indexer matches only direct children of the form,
            // so the buttons must stay on the form itself and not inside a panel.
            _btn_HoraireX6.Name = "btn_HoraireX6";
            _btn_HoraireX5.Name = "btn_HoraireX5";
            _btn_HoraireX4.Name = "btn_HoraireX4";
            _btn_HoraireX3.Name = "btn_HoraireX3";
            _btn_HoraireX2.Name = "btn_HoraireX2";
            _btn_HoraireX1.Name = "btn_HoraireX1";
            _btn_HoraireX0.Name = "btn_HoraireX0";

            // The three collections are created here and never replaced, so their getters never
            // return null after construction.
            _lstCalendriersModifies = new List<string>();
            _lstSemainesModifiees = new List<string>();
            _lstDatesCalendriersModifiees = new Dictionary<string, List<DateTime>>();
        }

        /// <summary>
        /// These getters hand out the live collections, so readers see every later merge from
        /// btn_JoursType_Click.
        /// </summary>
        public Dictionary<string, List<DateTime>> ListeDatesCalendrierModifiees
        {
            get
            {
                return _lstDatesCalendriersModifiees;
            }
        }

        /// <summary>
        /// The same live list, so a caller that edits it changes what later merges compare against.
        /// </summary>
        public List<string> ListeSemainesModifiees
        {
            get
            {
                return _lstSemainesModifiees;
            }
        }

        /// <summary>
        /// Also live; it holds distinct calendar codes in first-seen order.
        /// </summary>
        public List<string> ListeCalendriersModifies
        {
            get
            {
                return _lstCalendriersModifies;
            }
        }

        /// <summary>
        /// A cast of the object created in the constructor.
        /// </summary>
        public claAppGestionSemaine ClasseGestion
        {
            get
            {
                return (claAppGestionSemaine)_oClassGestion;
            }
        }

        /// <summary>
        /// Example: from the constructor's 1, setting 2 keeps the setter open, while setting 3
        /// makes every later assignment a no-op.
        /// </summary>
        public int Categorie
        {
            get
            {
                return _intCategorie;
            }
            set
            {
                // The new value is accepted only while the current value is 1 or 2; the incoming
                // value is not checked.
                if (_intCategorie == 1 | _intCategorie == 2)
                {
                    _intCategorie = value;
                }

            }
        }

        /// <summary>
        /// True once any merge in btn_JoursType_Click has added a calendar, week or date; nothing
        /// resets it.
        /// </summary>
        public bool Actualise_Planning
        {
            get
            {
                return _blnActualisePlanning;
            }
        }

        // ===========================================================================
        // Méthodes

        public override bool Formulaire_Configurer(eModeSaisie p_Mode, object p_StrCodeSemaine = null)
        {

            // The base decides whether the mode and code are accepted; on refusal nothing is
            // loaded.
            if (!base.Formulaire_Configurer(p_Mode, p_StrCodeSemaine))
            {
                return false;
            }

            // Only add mode clears the rows here. The other modes rely on
            // f_Positionne_Donnees_Formulaire, which clears them before drawing the record.
            if (p_Mode == eModeSaisie.Ajout)
            {
                // A new week starts with all seven days cleared to not worked.
                Formulaire_Saisie_Initialiser();
                f_Efface_Semaine_Courante();
            }
            else if (p_Mode == eModeSaisie.Duplication)
            {
                // Duplication casts p_StrCodeSemaine to string.
                Formulaire_Saisie_Dupliquer((string)p_StrCodeSemaine);
            }
            else
            {
                // Modification and consultation both load the week with this code.
                Formulaire_Saisie_Charger(p_StrCodeSemaine);
            }

            // On sort si Escape a été choisi lors du chargement précédant le Show
            if (_Btn_Escape_clic)
            {
                // Escape during loading tells the caller not to show the form.
                return false;
            }

            // Labels are localised after loading, and _FormulaireCharge then marks the form as
            // ready.
            Formulaire_Localiser();
            // Setting AutomaticDelay to 0 sets the swatch tips' initial delay to zero.
            _toolTip.AutomaticDelay = 0;
            _FormulaireCharge = true;
            // ActiveControl is set only when the label box can take focus; otherwise the default
            // focus stays.
            if (txt_Libelle.CanFocus)
            {
                ActiveControl = txt_Libelle;
            }

            return true;
        }

        protected override void Formulaire_Saisie_Abandonner()
        {

            // nettoie caches
            if (_ModeSaisie == eModeSaisie.Ajout | _ModeSaisie == eModeSaisie.Duplication)
            {
                ClasseGestion.Annuler();
            }

            // In add or duplicate mode the pending record is cancelled before the base runs.
            base.Formulaire_Saisie_Abandonner();
        }

        protected override void Formulaire_Localiser()
        {

            // The base labels are localised first, then this form's own.
            base.Formulaire_Localiser();

            // Localise les libellés de jour d'activité

            for (int i = 0; i <= 6; i++)
            {
                // Only the label lookup is null-checked; the two check boxes with the same suffix
                // are cast without a check.
                if (Controls["lbl_Jour" + i.ToString()] != null)
                {
                    // DayOfWeek numbers Sunday 0 and Monday 1, so indexes 0 to 5 map to Monday to
                    // Saturday by i + 1, and index 6 is Sunday.
                    if (i == 6)
                    {
                        Controls["lbl_Jour" + i.ToString()].Text = _oBag.Local.DateTimeInfo.GetDayName(DayOfWeek.Sunday);
                    }
                    else
                    {
                        Controls["lbl_Jour" + i.ToString()].Text = _oBag.Local.DateTimeInfo.GetDayName((DayOfWeek)(i + 1));
                    }

                    ((VSCheckBox)Controls["chk_JourType" + i.ToString()]).LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1515", "Jour type :", Array.Empty<string>());
                    ((VSCheckBox)Controls["chk_HoraireX" + i.ToString()]).LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1516", "Horaire spécifique :", Array.Empty<string>());
                }
            }

            // Localise les libellés généraux du formulaire
            btn_JoursType.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1513", "Jours types...", Array.Empty<string>());
            // These calls read the localised texts through the same GetText path as the row
            // labels.
            lin_Haut.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1511", "Jours travaillés", Array.Empty<string>());
            txt_Libelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1524", "Désignation :", Array.Empty<string>());
            // Short captions under the swatches, Monday through Sunday.
            lbl_J1.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3221", "Lun.", Array.Empty<string>());
            lbl_J2.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3222", "Mar.", Array.Empty<string>());
            lbl_J3.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3223", "Mer.", Array.Empty<string>());
            lbl_J4.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3224", "Jeu.", Array.Empty<string>());
            lbl_J5.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3225", "Ven.", Array.Empty<string>());
            lbl_J6.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3226", "Sam.", Array.Empty<string>());
            lbl_J7.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3227", "Dim.", Array.Empty<string>());
            txt_Couleur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0677", "Couleur", Array.Empty<string>());

        }

        protected override void Formulaire_Agencer()
        {

            // The edit buttons are reached through their fields rather than by name, so the Name
            // change made in the constructor does not matter here.
            _btn_HoraireX0.Image = Images.data_modifier16;
            _btn_HoraireX1.Image = Images.data_modifier16;
            _btn_HoraireX2.Image = Images.data_modifier16;
            _btn_HoraireX3.Image = Images.data_modifier16;
            _btn_HoraireX4.Image = Images.data_modifier16;
            _btn_HoraireX5.Image = Images.data_modifier16;
            _btn_HoraireX6.Image = Images.data_modifier16;

            // Mode consultation
            if (_ModeSaisie == eModeSaisie.Consultation)
            {
                // Only the label is locked here; the day check boxes and buttons are disabled
                // while the week is loaded.
                txt_Libelle.ReadOnly = true;
            }

        }

        /// <summary>
        /// Sets the window title only when a code column is named, a management object exists and a
        /// record is loaded. Example: in modification, "Modification : %1 &lt; %2 &gt;" gets the
        /// window title for %1 and the record's LIB_SEMAINE_TYPE for %2. Duplication puts
        /// Code_Dupliquer in %2, add shows the title alone, and any other mode leaves Text
        /// unchanged.
        /// </summary>
        protected override void Formulaire_Gestion_Titre()
        {
            // Gestion du titre exclusivement pour l'action Detail
            if (_strNomChampCode.Trim().Length > 0)
            {
                if ((_oClassGestion != null))
                {
                    if ((_oClassGestion.EstCharger))
                    {
                        switch (_ModeSaisie)
                        {
                            case eModeSaisie.Ajout:
                                {
                                    this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0105", "Création : %1", _strTitreFenetre);
                                    break;
                                }

                            case eModeSaisie.Modification:
                                {
                                    this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1521", "Modification : %1 < %2 >", _strTitreFenetre, _oClassGestion.Enregistrement["LIB_SEMAINE_TYPE"].ToString());
                                    break;
                                }

                            case eModeSaisie.Duplication:
                                {
                                    this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1522", "Duplication : %1 < %2 >", _strTitreFenetre, _oClassGestion.Code_Dupliquer);
                                    break;
                                }

                            case eModeSaisie.Consultation:
                                {
                                    this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1523", "Consultation : %1 < %2 >", _strTitreFenetre, _oClassGestion.Enregistrement["LIB_SEMAINE_TYPE"].ToString());
                                    break;
                                }

                            default:
                                {
                                    break;
                                }
                        }
                    }
                }
            }
        }

        protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {
            // Stays -1 unless Valider reports an error context.
            int p_intContexteErreur = -1;

            // Gestion de l'unicité désactivée pour contourner le souci systèlme du designate des semaines types
            ClasseGestion.Active_Evenement_Message = false;

            // Controle l'unicité de la saisie avant de mettre à jour le dataSet
            if (!ClasseGestion.Controle_Unicite(ClasseGestion.Code_Semaine_Type, txt_Libelle.Text))
            {
                // Uniqueness is checked before the form values are copied into the record, so a
                // duplicate name never reaches the dataset.
                p_strMessage = _oClassGestion.Dernier_Message;
                return false;
            }

            // Positionne les données saisies dans le dataSet
            f_Positionne_Donnees_Enregistrement();

            // Enregiste l'enregistrement (opérations de validation interne intégrée)
            if (!ClasseGestion.Valider(ref p_intContexteErreur))
            {
                // Error context 2 refers to the label, so focus moves there.
                if (p_intContexteErreur == 2)
                {
                    txt_Libelle.Focus();
                }

                // Messages are switched back on before the message is read, as on the success
                // path.
                ClasseGestion.Active_Evenement_Message = true;
                p_strMessage = _oClassGestion.Dernier_Message;

                return false;
            }

            // Ré-Active la gestion de message d'unicité
            ClasseGestion.Active_Evenement_Message = true;

            // On success p_strMessage is left as the caller passed it.
            return true;
        }

        protected override void f_Positionne_Donnees_Formulaire()
        {

            // Contre indication du traitement sur enregistrement indéfini
            if (ClasseGestion.Enregistrement == null)
            {
                // Without a record the controls keep their previous contents.
                return;
            }

            // Efface la semaine existante
            f_Efface_Semaine_Courante();

            // Positionne les données dans les controles
            txt_Libelle.Text = ClasseGestion.Enregistrement.LIB_SEMAINE_TYPE;
            // COULEUR is a signed ARGB int and is read back as it is.
            txt_Couleur.BoxRoBackColor = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);

            // Charge la semaine existante
            f_Charger_Semaine_Courante();

        }

        protected override bool f_Controle_Modification()
        {

            // The label comparison ignores case, kana type and width, so changing only letter case
            // ("Bureau" to "BUREAU") is not seen as a modification.
            if (string.Compare(txt_Libelle.Text ?? "", ClasseGestion.Enregistrement.LIB_SEMAINE_TYPE ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
            {
                return true;
            }

            // Contrôle couleur
            if (txt_Couleur.BoxRoBackColor != Color.FromArgb(ClasseGestion.Enregistrement.COULEUR))
            {
                // Color equality also compares known-colour identity. Color.White set by the
                // colour button differs from Color.FromArgb(-1) read from the record, although
                // both are 0xFFFFFFFF.
                return true;
            }

            // Contrôle modification de la semaine type
            if (ClasseGestion.EstModifie)
            {
                // Any day definition changed through Definit_Jour counts as a modification, even
                // when the label and colour match.
                return true;
            }

            // The label, the colour and the day definitions all match the record.
            return false;
        }

        protected override void f_Positionne_Donnees_Enregistrement()
        {

            // Contre indication du traitement sur enregistrement indéfini
            if (ClasseGestion.Enregistrement == null)
            {
                return;
            }

            // The label and colour go into the record; the day definitions were already written by
            // Definit_Jour as they changed.
            ClasseGestion.Libelle_Semaine_Type = txt_Libelle.Text;
            // Stored as a signed ARGB int, the same form Color.FromArgb reads back on load; opaque
            // white is -1.
            ClasseGestion.Couleur = txt_Couleur.BoxRoBackColor.ToArgb();
            // The week code then goes to the main form's SetCalendriersSemainesActualisables on
            // every save of a loaded record, whether anything changed or not.
            frmMain.DefInstance.SetCalendriersSemainesActualisables(ClasseGestion.Code_Semaine_Type);

        }

        /// <summary>
        /// Resets all seven rows to the not-worked state while holding the re-entrancy flag.
        /// </summary>
        private void f_Efface_Semaine_Courante()
        {

            // Efface les contrôles de sélection des jours de semaine type
            bool blnAModifie = false;
            // Same guard as in f_Charger_Semaine_Courante: clearing the check boxes must not run
            // the CheckedChanged handlers.
            if (_blnCheckEnCours == false)
            {
                _blnCheckEnCours = true;
                blnAModifie = true;
            }

            VSCheckBox oVSCheck;

            // Day i drives row i - 1, so day 1 clears txt_JourType0, chk_JourType0 and
            // txt_Plage0_0 to txt_Plage0_2.
            for (int i = 1; i <= 7; i++)
            {
                VSTextBox otxtTexte = (VSTextBox)Controls["txt_JourType" + (i - 1).ToString()];
                // The day-type box shows the localised not-worked text.
                otxtTexte.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#1525", "Jour non travaillé", Array.Empty<string>());
                otxtTexte.BoxRoBackColor = SystemColors.Control;

                oVSCheck = (VSCheckBox)Controls["chk_JourType" + (i - 1).ToString()];
                VSCheckBox oVSCheckHoraire = (VSCheckBox)Controls["chk_HoraireX" + (i - 1).ToString()];
                oVSCheck.Checked = false;
                oVSCheckHoraire.Checked = false;

                // Efface les textes de plage ignorée
                for (int j = 1; j <= 3; j++)
                {
                    VSTextBox otxt = (VSTextBox)Controls["txt_Plage" + (i - 1).ToString() + "_" + (j - 1).ToString()];
                    // Every range slot is reset and hidden; loading shows only the slots that get
                    // text.
                    otxt.BoxText = "00:00-00:00";
                    otxt.Visible = false;
                    otxt.BoxRoBackColor = SystemColors.Control;
                }

                // These two run after the colours above. f_Active_Jour_Type(i, false) turns the
                // day-type box white with DarkGray text and hides its buttons, so a cleared row
                // ends with those colours. f_Active_Jour_Horaire(i, false) hides the edit button.
                f_Active_Jour_Horaire(i, false);
                f_Active_Jour_Type(i, false);
            }

            // Only the call that raised the flag clears it, so a clear made from inside a handler
            // leaves the flag to that handler.
            if (blnAModifie)
            {
                _blnCheckEnCours = false;
            }
        }

        /// <summary>
        /// Chooses the swatch colour for day p_intJour, from 1 to 7.
        /// </summary>
        private void f_Charger_Couleur_Jour(int p_intJour)
        {

            string strCodeJourType = string.Empty;
            bool blnEstCode = false;

            // A fresh read-only loader is created on each call, so one redraw builds seven of
            // them.
            claAppGestionJour oClasseGest = new claAppGestionJour(_oBag, _oPlanning);
            oClasseGest.Lecture_Seule = true;
            // When the week is not loaded the swatch keeps its current colour.
            if ((ClasseGestion == null) || !ClasseGestion.EstCharger)
            {
                return;
            }

            // Only a defined day whose third output is true and whose code loads keeps its day
            // type's COULEUR; every other path gives -1.
            if (ClasseGestion.Est_Jour_Definit(p_intJour, ref strCodeJourType, ref blnEstCode))
            {
                if (blnEstCode)
                {
                    if (oClasseGest.Charger(strCodeJourType))
                    {
                        // COULEUR is passed as the signed ARGB int it is stored as.
                        f_Placer_Couleur_Jour(p_intJour, oClasseGest.Enregistrement.COULEUR);
                    }
                    else
                    {
                        // -1 is 0xFFFFFFFF as ARGB, so the swatch turns opaque white for any day
                        // without a loaded day-type colour.
                        f_Placer_Couleur_Jour(p_intJour, -1);
                    }
                }
                else
                {
                    f_Placer_Couleur_Jour(p_intJour, -1);
                }
            }
            else
            {
                f_Placer_Couleur_Jour(p_intJour, -1);
            }

        }

        private void f_Placer_Couleur_Jour(int p_intJour, int p_Couleur)
        {

            PictureBox opic = (PictureBox)Controls["pic_Coul_J" + p_intJour.ToString()];
            // p_intJour is 1 to 7 here, matching pic_Coul_J1 to pic_Coul_J7, while the other
            // per-day controls use a 0-based suffix.
            opic.BackColor = Color.FromArgb(p_Couleur);

        }

        private void f_Charger_Semaine_Courante()
        {

            dsCalendrier.SEMAINE_TYPERow oSemaine = null;
            dsCalendrier.JOUR_TYPERow oJourType = null;

            VSCheckBox oVSCheckJour, oVSCheckHoraire;
            VSTextBox oVSTexteJour;

            claAppGestionJour oClasseGest = new claAppGestionJour(_oBag, _oPlanning);
            oClasseGest.Lecture_Seule = true;

            bool blnAModifie = false;
            string strLibelleCourant = string.Empty;

            // Setting Checked below raises CheckedChanged. The flag makes both handlers return at
            // once, so loading never opens a picker. blnAModifie lets calls nest: only the call
            // that raised the flag clears it.
            if (_blnCheckEnCours == false)
            {
                _blnCheckEnCours = true;
                blnAModifie = true;
            }

            // la structure dans le calendrier, récupération des plages ignorées distincte quelque soit la sélection
            // (jour type ou horaire)

            if (ClasseGestion.EstCharger)
            {
                // With no loaded week or no record nothing is drawn, and the rows keep what the
                // last clear left.
                if (ClasseGestion.Enregistrement != null)
                {
                    oSemaine = ClasseGestion.Enregistrement;

                    // Day i reads J{i}_COD_JOUR_TYPE, FLAG_J{i}_JOUR_TYPE_ACTIF and
                    // FLAG_J{i}_HORAIRE_EXCEPTIONNEL_ACTIF and draws row i - 1. Example: i = 3
                    // reads J3_COD_JOUR_TYPE and fills chk_JourType2 and txt_Plage2_0 to
                    // txt_Plage2_2.
                    for (int i = 1; i <= 7; i++)
                    {
                        // Reset for each day, so the tooltip step at the end of the loop sees only
                        // this day's linked row.
                        oJourType = null;
                        oVSCheckJour = (VSCheckBox)Controls["chk_JourType" + (i - 1).ToString()];
                        oVSCheckHoraire = (VSCheckBox)Controls["chk_HoraireX" + (i - 1).ToString()];

                        // In consultation both boxes are disabled, so the handlers cannot fire
                        // from the user.
                        oVSCheckJour.Enabled = (_ModeSaisie != eModeSaisie.Consultation);
                        oVSCheckHoraire.Enabled = (_ModeSaisie != eModeSaisie.Consultation);
                        // le test dans le calendrier est la zone code jour type
                        if (oSemaine["J" + i.ToString() + "_COD_JOUR_TYPE"].ToString().Length > 0)
                        {
                            // en fonction du choix on alimente la bonne zone
                            oVSCheckJour.Checked = (bool)oSemaine["FLAG_J" + i.ToString() + "_JOUR_TYPE_ACTIF"];
                            // Both flags come straight from the record. When both are true, the
                            // day-type branch below is taken.
                            oVSCheckHoraire.Checked = (bool)oSemaine["FLAG_J" + i.ToString() + "_HORAIRE_EXCEPTIONNEL_ACTIF"];

                            if (oVSCheckJour.Checked)
                            {
                                oVSTexteJour = (VSTextBox)Controls["txt_JourType" + (i - 1).ToString()];
                                // In consultation the right button stays visible but disabled.
                                oVSTexteJour.RbtnEnabled = (_ModeSaisie != eModeSaisie.Consultation);
                                oVSTexteJour.RbtnVisible = true;
                                oVSTexteJour.LbtnVisible = true;

                                // l'enregistrement calendrier est lié avec un enregistrement règle
                                // récupération des enregistrements de jour type liés
                                if (oSemaine.GetParentRows("JOUR_TYPE_SEMAINE_TYPE_J" + i.ToString()).Length != 0)
                                {
                                    // The first parent row through relation
                                    // JOUR_TYPE_SEMAINE_TYPE_J{i} is taken as the linked day type.
                                    oJourType = (dsCalendrier.JOUR_TYPERow)oSemaine.GetParentRows("JOUR_TYPE_SEMAINE_TYPE_J" + i.ToString())[0];
                                    oVSTexteJour.BoxText = oJourType.LIB_JOUR_TYPE;
                                    strLibelleCourant = oJourType.LIB_JOUR_TYPE;
                                    // Colours: light yellow marks a day type, pink (255, 230, 230)
                                    // marks specific hours, and white with grey text marks an
                                    // inactive box.
                                    oVSTexteJour.BoxRoBackColor = Color.LemonChiffon;
                                    oVSTexteJour.BoxRoForeColor = Color.Black;

                                    // oClasseGest is reused for every day: loaded here and
                                    // unloaded once the ranges are read.
                                    oClasseGest.Charger(oJourType.COD_JOUR_TYPE);
                                    // A whole-day range takes the first slot alone. The
                                    // three-period layout is used only when that range is empty.
                                    if (!string.IsNullOrEmpty(oClasseGest.GetPlageHoraire(eFaction.Jour)))
                                    {
                                        oVSTexteJour = (VSTextBox)Controls["txt_Plage" + (i - 1).ToString() + "_" + 0.ToString()];
                                        oVSTexteJour.BoxText = oClasseGest.GetPlageHoraire(eFaction.Jour);
                                        // The slot is hidden first and shown again only if its
                                        // text is not blank.
                                        oVSTexteJour.Visible = false;

                                        oVSTexteJour.BoxRoBackColor = Color.LemonChiffon;
                                        oVSTexteJour.BoxRoForeColor = Color.Black;

                                        if (oVSTexteJour.Text.Trim().Length > 0)
                                        {
                                            oVSTexteJour.Visible = true;
                                        }
                                        else
                                        {
                                            oVSTexteJour.Visible = false;
                                        }

                                        ((VSTextBox)Controls["txt_Plage" + (i - 1).ToString() + "_" + 1.ToString()]).Visible = false;
                                        ((VSTextBox)Controls["txt_Plage" + (i - 1).ToString() + "_" + 2.ToString()]).Visible = false;
                                    }
                                    else
                                    {
                                        // Slot counter for the three-period layout; the loop below
                                        // reads morning, midday and afternoon in that order.
                                        int intTxt = 0;
                                        string strTxt = string.Empty;
                                        for (int j = 0, loopTo = 2; j <= loopTo; j++)
                                        {
                                            switch (j)
                                            {
                                                case 0:
                                                    {
                                                        strTxt = oClasseGest.GetPlageHoraire(eFaction.Matin);
                                                        break;
                                                    }
                                                case 1:
                                                    {
                                                        strTxt = oClasseGest.GetPlageHoraire(eFaction.MIDI);
                                                        break;
                                                    }
                                                case 2:
                                                    {
                                                        strTxt = oClasseGest.GetPlageHoraire(eFaction.ApresMidi);
                                                        break;
                                                    }
                                            }

                                            // In this branch intTxt grows on every pass, so
                                            // morning, midday and afternoon always land in slots
                                            // 0, 1 and 2. An empty period leaves its own slot
                                            // hidden.
                                            oVSTexteJour = (VSTextBox)Controls["txt_Plage" + (i - 1).ToString() + "_" + intTxt.ToString()];
                                            if (!string.IsNullOrEmpty(strTxt))
                                            {
                                                oVSTexteJour.BoxText = strTxt;
                                                oVSTexteJour.BoxRoBackColor = Color.LemonChiffon;
                                                oVSTexteJour.BoxRoForeColor = Color.Black;
                                                intTxt += 1;
                                            }
                                            else
                                            {
                                                oVSTexteJour.BoxText = string.Empty;
                                                intTxt += 1;
                                            }

                                            if (oVSTexteJour.BoxText.Trim().Length > 0)
                                            {
                                                oVSTexteJour.Visible = true;
                                            }
                                            else
                                            {
                                                oVSTexteJour.Visible = false;
                                            }
                                        }
                                    }

                                    // Unloaded inside the parent-row test, so a day with no linked
                                    // row never loads the loader at all.
                                    oClasseGest.Decharger();
                                }

                                // The edit button is hidden in day-type mode. It shows only for
                                // specific hours and never in consultation.
                                Controls["btn_HoraireX" + (i - 1).ToString()].Visible = false;
                            }
                            else if (oVSCheckHoraire.Checked)
                            {
                                // activation horaire
                                oVSTexteJour = (VSTextBox)Controls["txt_JourType" + (i - 1).ToString()];
                                // While specific hours are active, the day-type box's buttons are
                                // hidden and the box is greyed.
                                oVSTexteJour.RbtnVisible = false;
                                oVSTexteJour.LbtnVisible = false;
                                oVSTexteJour.BoxRoBackColor = Color.White;
                                oVSTexteJour.BoxRoForeColor = Color.DarkGray;

                                // Without a linked row the box stays white with grey text, and its
                                // range slots keep whatever they held before.
                                if (oSemaine.GetParentRows("JOUR_TYPE_SEMAINE_TYPE_J" + i.ToString()).Length != 0)
                                {
                                    oJourType = (dsCalendrier.JOUR_TYPERow)oSemaine.GetParentRows("JOUR_TYPE_SEMAINE_TYPE_J" + i.ToString())[0];
                                    oVSTexteJour.BoxText = oJourType.LIB_JOUR_TYPE;
                                    strLibelleCourant = oJourType.LIB_JOUR_TYPE;
                                    oVSTexteJour.BoxRoBackColor = Color.FromArgb(255, 230, 230);
                                    oVSTexteJour.BoxRoForeColor = Color.Black;

                                    // cas avec des horaires spécifiés par le jour type
                                    oClasseGest.Charger(oJourType.COD_JOUR_TYPE);

                                    if (!string.IsNullOrEmpty(oClasseGest.GetPlageHoraire(eFaction.Jour)))
                                    {
                                        oVSTexteJour = (VSTextBox)Controls["txt_Plage" + (i - 1).ToString() + "_" + 0.ToString()];
                                        oVSTexteJour.BoxText = oClasseGest.GetPlageHoraire(eFaction.Jour);
                                        oVSTexteJour.BoxRoBackColor = Color.FromArgb(255, 230, 230);
                                        oVSTexteJour.BoxRoForeColor = Color.Black;

                                        if (oVSTexteJour.BoxText.Trim().Length > 0)
                                        {
                                            oVSTexteJour.Visible = true;
                                        }
                                        else
                                        {
                                            oVSTexteJour.Visible = false;
                                        }

                                        ((VSTextBox)Controls["txt_Plage" + (i - 1).ToString() + "_" + 1.ToString()]).Visible = false;
                                        ((VSTextBox)Controls["txt_Plage" + (i - 1).ToString() + "_" + 2.ToString()]).Visible = false;
                                    }
                                    else
                                    {
                                        // Same three periods as the day-type branch, but with the
                                        // packing rule described below.
                                        int intTxt = 0;
                                        string strTxt = string.Empty;
                                        for (int j = 0, loopTo1 = 2; j <= loopTo1; j++)
                                        {
                                            switch (j)
                                            {
                                                case 0:
                                                    {
                                                        strTxt = oClasseGest.GetPlageHoraire(eFaction.Matin);
                                                        break;
                                                    }
                                                case 1:
                                                    {
                                                        strTxt = oClasseGest.GetPlageHoraire(eFaction.MIDI);
                                                        break;
                                                    }
                                                case 2:
                                                    {
                                                        strTxt = oClasseGest.GetPlageHoraire(eFaction.ApresMidi);
                                                        break;
                                                    }
                                            }

                                            // Here intTxt grows only when a period has text, so
                                            // filled periods are packed to the left. Example:
                                            // morning empty, midday "12:00-14:00" and afternoon
                                            // "14:00-18:00" give slot 0 = midday and slot 1 =
                                            // afternoon. An empty period hides the slot the next
                                            // filled period would take.
                                            oVSTexteJour = (VSTextBox)Controls["txt_Plage" + (i - 1).ToString() + "_" + intTxt.ToString()];
                                            if (!string.IsNullOrEmpty(strTxt))
                                            {
                                                oVSTexteJour.BoxText = strTxt;
                                                oVSTexteJour.BoxRoBackColor = Color.FromArgb(255, 230, 230);
                                                oVSTexteJour.BoxRoForeColor = Color.Black;
                                                intTxt += 1;

                                                oVSTexteJour.Visible = true;
                                            }
                                            else
                                            {
                                                oVSTexteJour.Visible = false;
                                            }
                                        }
                                    }
                                    // The loader is unloaded here too, ready for the next day.
                                    oClasseGest.Decharger();
                                }

                                // The edit button shows in every editable mode, even when no
                                // linked row was found.
                                Controls["btn_HoraireX" + (i - 1).ToString()].Visible = (_ModeSaisie != eModeSaisie.Consultation);
                            }
                            else
                            {
                                // Il n'y a pas de jour travaillé
                                oVSTexteJour = (VSTextBox)Controls["txt_JourType" + (i - 1).ToString()];
                                // A code is present but neither flag is set, so the day is shown
                                // as not worked and all three ranges are hidden.
                                oVSTexteJour.RbtnEnabled = false;
                                oVSTexteJour.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#1525", "Jour non travaillé", Array.Empty<string>());
                                strLibelleCourant = oVSTexteJour.BoxText;
                                oVSTexteJour.BoxRoBackColor = SystemColors.Control;

                                for (int j = 1; j <= 3; j++)
                                {
                                    oVSTexteJour = (VSTextBox)Controls["txt_Plage" + (i - 1).ToString() + "_" + (j - 1).ToString()];
                                    oVSTexteJour.Visible = false;
                                }

                                oVSTexteJour.BoxRoBackColor = Color.White;
                                oVSTexteJour.BoxRoForeColor = Color.DarkGray;

                                Controls["btn_HoraireX" + (i - 1).ToString()].Visible = false;
                            }
                        }
                        else
                        {
                            // With an empty code the day is not worked, whatever the flags say,
                            // and the right button is disabled.
                            oVSTexteJour = (VSTextBox)Controls["txt_JourType" + (i - 1).ToString()];
                            oVSTexteJour.RbtnEnabled = false;
                            oVSTexteJour.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#1525", "Jour non travaillé", Array.Empty<string>());
                            oVSTexteJour.BoxRoBackColor = Color.White;
                            oVSTexteJour.BoxRoForeColor = Color.DarkGray;
                            for (int j = 1; j <= 3; j++)
                            {
                                oVSTexteJour = (VSTextBox)Controls["txt_Plage" + (i - 1).ToString() + "_" + (j - 1).ToString()];
                                oVSTexteJour.Visible = false;
                            }

                            Controls["btn_HoraireX" + (i - 1).ToString()].Visible = false;
                        }

                        // affiche la couleur du jour
                        f_Charger_Couleur_Jour(i);

                        // The tooltip text is recomputed here from the linked day type and
                        // overrides what the branches above set. A specific-hours day still shows
                        // its linked label, and any day without a linked row shows the not-worked
                        // text.
                        if (oJourType != null)
                        {
                            strLibelleCourant = oJourType.LIB_JOUR_TYPE;
                        }
                        else
                        {
                            strLibelleCourant = _oBag.Local.GetText(Asy.Id_Res, "_#1525", "Jour non travaillé", Array.Empty<string>());
                        }

                        // i picks the swatch and its localised day name; the second line of the
                        // tip is the same for all seven days.
                        switch (i)
                        {
                            case 1:
                                {
                                    _toolTip.SetToolTip(pic_Coul_J1, _oBag.Local.GetText(Asy.Id_Res, "_#0635", "Lundi", Array.Empty<string>()) + " : " + strLibelleCourant + Environment.NewLine + _oBag.Local.GetText(Asy.Id_Res, "_#3248", "Cliquez pour appliquer cette couleur à la semaine type", Array.Empty<string>()));
                                    break;
                                }

                            case 2:
                                {
                                    _toolTip.SetToolTip(pic_Coul_J2, _oBag.Local.GetText(Asy.Id_Res, "_#0636", "Mardi", Array.Empty<string>()) + " : " + strLibelleCourant + Environment.NewLine + _oBag.Local.GetText(Asy.Id_Res, "_#3248", "Cliquez pour appliquer cette couleur à la semaine type", Array.Empty<string>()));
                                    break;
                                }

                            case 3:
                                {
                                    _toolTip.SetToolTip(pic_Coul_J3, _oBag.Local.GetText(Asy.Id_Res, "_#0637", "Mercredi", Array.Empty<string>()) + " : " + strLibelleCourant + Environment.NewLine + _oBag.Local.GetText(Asy.Id_Res, "_#3248", "Cliquez pour appliquer cette couleur à la semaine type", Array.Empty<string>()));
                                    break;
                                }

                            case 4:
                                {
                                    _toolTip.SetToolTip(pic_Coul_J4, _oBag.Local.GetText(Asy.Id_Res, "_#0638", "Jeudi", Array.Empty<string>()) + " : " + strLibelleCourant + Environment.NewLine + _oBag.Local.GetText(Asy.Id_Res, "_#3248", "Cliquez pour appliquer cette couleur à la semaine type", Array.Empty<string>()));
                                    break;
                                }

                            case 5:
                                {
                                    _toolTip.SetToolTip(pic_Coul_J5, _oBag.Local.GetText(Asy.Id_Res, "_#0639", "Vendredi", Array.Empty<string>()) + " : " + strLibelleCourant + Environment.NewLine + _oBag.Local.GetText(Asy.Id_Res, "_#3248", "Cliquez pour appliquer cette couleur à la semaine type", Array.Empty<string>()));
                                    break;
                                }

                            case 6:
                                {
                                    _toolTip.SetToolTip(pic_Coul_J6, _oBag.Local.GetText(Asy.Id_Res, "_#0640", "Samedi", Array.Empty<string>()) + " : " + strLibelleCourant + Environment.NewLine + _oBag.Local.GetText(Asy.Id_Res, "_#3248", "Cliquez pour appliquer cette couleur à la semaine type", Array.Empty<string>()));
                                    break;
                                }

                            case 7:
                                {
                                    _toolTip.SetToolTip(pic_Coul_J7, _oBag.Local.GetText(Asy.Id_Res, "_#0641", "Dimanche", Array.Empty<string>()) + " : " + strLibelleCourant + Environment.NewLine + _oBag.Local.GetText(Asy.Id_Res, "_#3248", "Cliquez pour appliquer cette couleur à la semaine type", Array.Empty<string>()));
                                    break;
                                }
                        }
                    }
                }
            }

            // Only the call that raised the flag clears it.
            if (blnAModifie)
            {
                _blnCheckEnCours = false;
            }
        }

        /// <summary>
        /// Shows or hides the day-type box's two buttons for day p_intJour (1 to 7). The box
        /// becomes LemonChiffon with black text when active, or white with DarkGray text when not.
        /// </summary>
        private void f_Active_Jour_Type(int p_intJour, bool p_blnActif)
        {

            VSCheckBox oVSCheckHoraire, oVSCheckJour;
            VSTextBox oVSTexte = (VSTextBox)Controls["txt_JourType" + (p_intJour - 1).ToString()];

            oVSCheckJour = (VSCheckBox)Controls["chk_JourType" + (p_intJour - 1).ToString()];
            oVSCheckHoraire = (VSCheckBox)Controls["chk_HoraireX" + (p_intJour - 1).ToString()];

            oVSTexte.RbtnVisible = p_blnActif;
            oVSTexte.LbtnVisible = p_blnActif;

            // non affecté, juste une sécurité au cas où l'on serait passé par le code pour forcer l'affichage horaire
            if (p_blnActif)
            {
                // Checked is set only when activating; deactivation leaves both boxes as they are.
                // Callers hold _blnCheckEnCours, so these assignments do not run the handlers.
                oVSCheckJour.Checked = p_blnActif;
                oVSCheckHoraire.Checked = !p_blnActif;
            }

            if (p_blnActif)
            {
                oVSTexte.BoxRoBackColor = Color.LemonChiffon;
                oVSTexte.BoxRoForeColor = Color.Black;
            }
            else
            {
                oVSTexte.BoxRoBackColor = Color.White;
                oVSTexte.BoxRoForeColor = Color.DarkGray;
            }
        }

        /// <summary>
        /// Turns specific hours on or off for day p_intJour (1 to 7). The day-type box's buttons
        /// and colours are left to f_Active_Jour_Type.
        /// </summary>
        private void f_Active_Jour_Horaire(int p_intJour, bool p_blnActif)
        {

            VSCheckBox oVSCheckHoraire, oVSCheckJour;

            Label oLabel = (Label)Controls["lbl_JourType" + (p_intJour - 1).ToString()];

            oVSCheckJour = (VSCheckBox)Controls["chk_JourType" + (p_intJour - 1).ToString()];
            oVSCheckHoraire = (VSCheckBox)Controls["chk_HoraireX" + (p_intJour - 1).ToString()];

            // The edit button follows p_blnActif both ways, while the check boxes are set only on
            // activation.
            Controls["btn_HoraireX" + (p_intJour - 1).ToString()].Visible = p_blnActif;

            if (p_blnActif)
            {
                oVSCheckJour.Checked = !p_blnActif;
                oVSCheckHoraire.Checked = p_blnActif;
            }
        }

        /// <summary>
        /// Opens the specific-hours detail for day p_intJour beside the cursor and returns the code
        /// of the saved entry. p_blnNouveau chooses add mode, and p_blnAfficheAGauche places the
        /// window left of the cursor.
        /// </summary>
        private string f_Affiche_Picker_Horaire_Type(string p_strCode, bool p_blnNouveau, int p_intJour, bool p_blnAfficheAGauche)
        {

            string selectedRecord = p_strCode;

            // on loupe la zone si aucun élèment sinon on écrase alors qu'il faudrait modifier
            frmDetailJourTypeV2 oPicker = new frmDetailJourTypeV2(_oBag, _oPlanning, null);

            // The category, week code and day are set before Formulaire_Configurer, so the
            // configured form already knows all three.
            oPicker.Categorie = eJourType.HORAIRE_SPECIFIQUE;
            // Needs a loaded week record, because Enregistrement is used here without a null
            // check.
            oPicker.CodeSemaine = ClasseGestion.Enregistrement.COD_SEMAINE_TYPE;
            oPicker.OptionAjout = p_intJour;

            if (p_blnNouveau)
            {
                // A new entry is opened in add mode; an existing code is opened for modification.
                oPicker.Formulaire_Configurer(eModeSaisie.Ajout, p_strCode);
            }
            else
            {
                oPicker.Formulaire_Configurer(eModeSaisie.Modification, p_strCode);
            }

            oPicker.StartPosition = FormStartPosition.Manual;

            if (!p_blnAfficheAGauche)
            {
                oPicker.Left = Control.MousePosition.X + 15;
            }
            else
            {
                // The window opens 15 px right of the cursor, or on the left with its right edge
                // 30 px before the cursor. The top centres the window vertically on the cursor:
                // cursor Y 500 and height 300 give a top of 350.
                oPicker.Left = Control.MousePosition.X - 30 - oPicker.Width;
            }

            oPicker.Top = (int)Math.Round(Control.MousePosition.Y - oPicker.Height / 2d);

            if (oPicker.ShowDialog(this) == DialogResult.OK)
            {
                // The code is read from the picker's record before the picker is unloaded and
                // disposed below.
                selectedRecord = oPicker.ClasseGestion.Enregistrement.COD_JOUR_TYPE;
            }
            else
            {
                // Cancel returns an empty string, and callers take an empty result as "nothing
                // chosen". The day-type picker below differs: on cancel it returns the code it was
                // given.
                selectedRecord = string.Empty;
            }

            // The picker is not in a using block; it is unloaded and then disposed by hand on both
            // the OK and cancel paths.
            oPicker.ClasseGestion.Decharger();
            oPicker.Dispose();
            oPicker = null;
            return selectedRecord;
        }

        /// <summary>
        /// Opens the day-type list in selection mode beside the cursor and returns the selected
        /// code.
        /// </summary>
        private string f_Affiche_Picker_Jour_Type(string p_strCode, bool p_blnPositionAGauche)
        {

            string selectedRecord = p_strCode;

            // on loupe la zone si aucun élèment sinon on écrase alors qu'il faudrait modifier
            frmListeJoursTypeV2 oPicker = new frmListeJoursTypeV2(_oBag, _oPlanning);
            // Holidays are hidden, and the list opens read-only with p_strCode preselected.
            oPicker.Affiche_Ferie = false;
            oPicker.Mode_Selection = true;
            oPicker.Formulaire_Initialiser();
            oPicker.Formulaire_Configurer(eModeSaisie.Consultation);

            oPicker.Code_Jour_Selectionner = p_strCode;

            oPicker.StartPosition = FormStartPosition.Manual;
            // The vertical centring on the cursor is the same as in the specific-hours picker.
            oPicker.Top = (int)Math.Round(Control.MousePosition.Y - oPicker.Height / 2d);
            if (!p_blnPositionAGauche)
            {
                oPicker.Left = Control.MousePosition.X + 15;
            }
            else
            {
                oPicker.Left = Control.MousePosition.X - 30 - oPicker.Width;
            }

            if (oPicker.ShowDialog(this) == DialogResult.OK)
            {
                // On cancel the incoming code comes back unchanged. chk_JourType_CheckedChanged
                // passes an empty code, so cancel unchecks the day. txt_JourType_RightButtonClick
                // passes the current code, so cancel writes it back as it was.
                selectedRecord = oPicker.Code_Jour_Selectionner;
            }

            // Disposed by hand after the dialog closes, on every path.
            oPicker.Dispose();
            oPicker = null;
            return selectedRecord;
        }

        /// <summary>
        /// p_intJour runs from 1 to 7, the same values callers read from the controls' Tags.
        /// </summary>
        private void f_Change_Code_Jour_Type(int p_intJour, string p_strCodeJour, bool p_blnJour)
        {

            string strCode = string.Empty;
            if (ClasseGestion.EstCharger)
            {
                if (ClasseGestion.Enregistrement != null)
                {
                    if (ClasseGestion.Enregistrement["J" + p_intJour.ToString() + "_COD_JOUR_TYPE"].ToString().Length > 0)
                    {
                        strCode = (string)ClasseGestion.Enregistrement["J" + p_intJour.ToString() + "_COD_JOUR_TYPE"];
                    }
                }
            }

            // on supprime le rôle lien entre un jour et le calendrier
            ClasseGestion.Definit_Jour(p_intJour, p_blnJour, p_strCodeJour);
            // After Definit_Jour the whole week is redrawn from the record, so the screen always
            // shows what was stored. An empty code clears the day. p_blnJour picks day type (true)
            // or specific hours (false).
            f_Charger_Semaine_Courante();
        }

        private string Recherche_Code_Jour_Type(int p_intJour)
        {

            string strCode = string.Empty;
            if (ClasseGestion.EstCharger)
            {
                if (ClasseGestion.Enregistrement != null)
                {
                    // ToString turns DBNull into "", so this length test keeps the string cast
                    // from ever meeting DBNull. Returns "" when nothing is loaded or the day has
                    // no code.
                    if (ClasseGestion.Enregistrement["J" + p_intJour.ToString() + "_COD_JOUR_TYPE"].ToString().Length > 0)
                    {
                        strCode = (string)ClasseGestion.Enregistrement["J" + p_intJour.ToString() + "_COD_JOUR_TYPE"];
                    }
                }
            }

            return strCode;
        }

        private void Action_Ouvrir_ColorPicker()
        {

            // Ouvre le picker de couleur
            CalreVo.Kernel.frmColorPicker oFrmPicker = new CalreVo.Kernel.frmColorPicker();
            // The picker opens centred on screen and out of the taskbar, starting from the current
            // week colour and the form's palette.
            oFrmPicker.StartPosition = FormStartPosition.CenterScreen;
            oFrmPicker.ShowInTaskbar = false;
            oFrmPicker.Formulaire_Configurer(_oPalette, txt_Couleur.BoxRoBackColor);
            // The colour changes only on OK.
            if (oFrmPicker.ShowDialog(this) == DialogResult.OK)
            {
                txt_Couleur.BoxRoBackColor = oFrmPicker.CouleurChoisie;
            }

            // Disposed whether or not a colour was chosen.
            oFrmPicker.Dispose();
            oFrmPicker = null;
        }

        /// <summary>
        /// Shows one day type read-only. The dialog result is ignored, and the form is disposed
        /// once it closes.
        /// </summary>
        private void Action_Affiche_Detail_Jour_Type(string p_strCodeJour)
        {
            frmDetailJourTypeV2 oFrmDetail = new frmDetailJourTypeV2(_oBag, _oPlanning, null);
            oFrmDetail.Formulaire_Configurer(eModeSaisie.Consultation, p_strCodeJour);
            oFrmDetail.ShowDialog(this);
            oFrmDetail.Dispose();
        }

        private void pic_Coul_J1_Click(object sender, EventArgs e)
        {
            // Shared by all seven swatches. The week takes the colour shown for that day, which is
            // white for a day without a day-type colour.
            txt_Couleur.BoxRoBackColor = ((PictureBox)sender).BackColor;
        }

        private void chk_JourType_CheckedChanged(object sender, EventArgs e)
        {
            int intJour;
            VSCheckBox oVSCheckBox;
            string strLibelleCourant;
            string strCode = string.Empty;
            bool blnCode = false;

            claAppGestionJour oClasseGest = new claAppGestionJour(_oBag, _oPlanning);

            // Setting Checked inside this handler raises it again, and the flag turns that nested
            // call into a no-op. Every path must clear the flag before leaving, or both handlers
            // stay silent for good.
            if (_blnCheckEnCours)
            {
                return;
            }

            _blnCheckEnCours = true;
            oVSCheckBox = (VSCheckBox)sender;
            // Tags hold the day as a boxed int from 1 (Monday) to 7 (Sunday), which is one more
            // than the control suffix.
            intJour = (int)oVSCheckBox.Tag;

            // Checked means a day type is wanted. The day's current definition is read first, and
            // the picker then opens with nothing preselected.
            if (oVSCheckBox.Checked)
            {
                // l'effacer d'abord
                ClasseGestion.Est_Jour_Definit(intJour, ref strCode, ref blnCode);

                // ouvrir une fenêtre
                strLibelleCourant = f_Affiche_Picker_Jour_Type(string.Empty, false);

                // strCode and blnCode hold the day's previous definition, read before the picker
                // opened. An empty result means cancel, so the box is unchecked again.
                if (strLibelleCourant.Trim().Length == 0)
                {
                    // Unchecking here raises CheckedChanged again, and the flag turns that nested
                    // call into a no-op.
                    oVSCheckBox.Checked = false;
                    f_Active_Jour_Type(intJour, false);
                }
                else
                {
                    // par sécurité on supprime pour assurer un effacement propre
                    if (strCode.Trim().Length > 0)
                    {
                        // An existing definition is cleared with its own kind (blnCode), so an old
                        // specific-hours entry does not stay next to the new day type.
                        ClasseGestion.Definit_Jour(intJour, blnCode, "");
                    }

                    // f_Change_Code_Jour_Type redraws while the flag is held. f_Active_Jour_Type
                    // and the Checked assignment then force the day-type look on top of that
                    // redraw.
                    f_Change_Code_Jour_Type(intJour, strLibelleCourant, true);
                    f_Active_Jour_Type(intJour, true);
                    oVSCheckBox.Checked = true;
                }
            }
            else
            {
                // Unchecking clears the day as a day type (true) and greys its row.
                f_Change_Code_Jour_Type(intJour, "", true);
                f_Active_Jour_Type(intJour, false);
                oVSCheckBox.Checked = false;
            }

            _blnCheckEnCours = false;
        }

        /// <summary>
        /// Handles both checking and unchecking of a specific-hours box, under the same flag
        /// discipline as the day-type handler.
        /// </summary>
        private void chk_Horaire_CheckedChanged(object sender, EventArgs e)
        {
            int intJour;
            VSCheckBox oVSCheckBox;
            string strLibelleCourant = string.Empty;
            string strCode = string.Empty;
            bool blnCode = false;


            if (_blnCheckEnCours)
            {
                return;
            }

            // The flag is raised before any Checked change below, so the assignments in this
            // handler do not recurse.
            _blnCheckEnCours = true;
            oVSCheckBox = (VSCheckBox)sender;
            intJour = (int)oVSCheckBox.Tag;

            if (oVSCheckBox.Checked)
            {
                ClasseGestion.Est_Jour_Definit(intJour, ref strCode, ref blnCode);
                strLibelleCourant = f_Affiche_Picker_Horaire_Type(strCode, true, intJour, false);
                // The picker opens in add mode with the current code, and an empty result means
                // cancel. This early return has to reset the flag itself.
                if (strLibelleCourant.Trim().Length == 0)
                {
                    oVSCheckBox.Checked = false;
                    f_Active_Jour_Horaire(intJour, false);
                    _blnCheckEnCours = false;
                    return;
                }

                // saisie on peut activér horaire
                oVSCheckBox.Checked = true;
                // f_Active_Jour_Horaire only sets the pair of check boxes and the edit button. The
                // reload inside f_Change_Code_Jour_Type then repaints the whole day from the
                // record.
                f_Active_Jour_Horaire(intJour, true);
                f_Change_Code_Jour_Type(intJour, strLibelleCourant, false);
            }
            else
            {
                // Unchecking clears the day with the specific-hours kind (false).
                oVSCheckBox.Checked = false;
                f_Active_Jour_Horaire(intJour, false);
                f_Change_Code_Jour_Type(intJour, "", false);
            }

            _blnCheckEnCours = false;
        }

        /// <summary>
        /// Right button of a day-type box: opens the day-type picker left of the cursor with the
        /// current code preselected.
        /// </summary>
        private void txt_JourType_RightButtonClick(object sender, EventArgs e)
        {
            int intJour;
            string strLibelleCourant = string.Empty;


            // Tag is read through dynamic and holds 1 to 7 like the other per-day controls.
            intJour = (int)((dynamic)sender).Tag;
            strLibelleCourant = Recherche_Code_Jour_Type(intJour);

            // The left placement keeps the list clear of the row the user clicked.
            strLibelleCourant = f_Affiche_Picker_Jour_Type(strLibelleCourant, true);
            // On cancel the picker returns the current code, which is written back unchanged.
            f_Change_Code_Jour_Type(intJour, strLibelleCourant, true);
        }

        /// <summary>
        /// Same flow as the day-type box's right button, started from a button whose Tag holds the
        /// day.
        /// </summary>
        private void btn_Action0_Click(object sender, EventArgs e)
        {
            // The direct (int) cast needs a boxed int Tag, so a string Tag would throw.
            int intJour = (int)((Button)sender).Tag;
            string strLibelleCourant = string.Empty;

            strLibelleCourant = Recherche_Code_Jour_Type(intJour);
            strLibelleCourant = f_Affiche_Picker_Jour_Type(strLibelleCourant, true);
            f_Change_Code_Jour_Type(intJour, strLibelleCourant, true);
        }

        /// <summary>
        /// Edit button of a specific-hours row: opens that day's current entry in modification
        /// mode, left of the cursor.
        /// </summary>
        private void btn_HoraireX0_Click(object sender, EventArgs e)
        {
            int intJour;
            string strLibelleCourant = string.Empty;


            intJour = (int)((Button)sender).Tag;
            // Tag 1 to 7 of whichever of the seven buttons was clicked.
            strLibelleCourant = Recherche_Code_Jour_Type(intJour);

            // false means modification mode; the current code is passed so the existing entry is
            // edited.
            strLibelleCourant = f_Affiche_Picker_Horaire_Type(strLibelleCourant, false, intJour, true);
            // An empty result means cancel and leaves the day untouched.
            if (strLibelleCourant.Trim().Length > 0)
            {
                f_Change_Code_Jour_Type(intJour, strLibelleCourant, false);
                f_Charger_Semaine_Courante();
            }
        }

        /// <summary>
        /// Opens the day-type list, redraws the week, then merges the list's changes into this
        /// form's three collections.
        /// </summary>
        private void btn_JoursType_Click(object sender, EventArgs e)
        {

            frmListeJoursTypeV2 oFrm = new frmListeJoursTypeV2(_oBag, _oPlanning);

            oFrm.Formulaire_Initialiser();
            if (_ModeSaisie == eModeSaisie.Consultation)
            {
                // In consultation the list also opens read-only.
                oFrm.Formulaire_Configurer(eModeSaisie.Consultation);
            }
            else
            {
                // In the editable modes Cas_Emploi_Visible is switched off before the list is
                // configured in add mode.
                oFrm.Cas_Emploi_Visible = false;
                oFrm.Formulaire_Configurer(eModeSaisie.Ajout);
            }

            // The list may have changed day types (labels, colours, ranges), so the week is
            // redrawn after it closes.
            oFrm.ShowDialog(this);

            // Actualise les pictures de couleur
            f_Charger_Semaine_Courante();

            // Stocke les modifs sur les calendriers survenues lors de la liste de jour type
            foreach (string strCodeCalendrier in oFrm.ListeCalendriersModifies)
            {
                // Each code is added once, and the refresh flag is raised only when something new
                // arrives.
                if (!_lstCalendriersModifies.Contains(strCodeCalendrier))
                {
                    _lstCalendriersModifies.Add(strCodeCalendrier);
                    _blnActualisePlanning = true;
                }
            }

            // Stocke les modifs sur les semaines types survenues lors de la liste de jour type
            foreach (string strCodeSemaine in oFrm.ListeSemainesModifiees)
            {
                if (!_lstSemainesModifiees.Contains(strCodeSemaine))
                {
                    _lstSemainesModifiees.Add(strCodeSemaine);
                    _blnActualisePlanning = true;
                }
            }

            // Stocke les dates modifs sur les calendriers survenues lors de la liste de jour type
            foreach (string strCodeCalendrier in oFrm.ListeDatesCalendrierModifiees.Keys)
            {
                // Example: if a calendar code already holds dates d1 and d2 and the list reports
                // d2 and d3, only d3 is added and the flag is raised.
                List<DateTime> lstDates = oFrm.ListeDatesCalendrierModifiees[strCodeCalendrier];
                List<DateTime> lstDatesExistante = null;

                // Si la clé n'existe pas dans la liste locale, ajoute là
                if (!_lstDatesCalendriersModifiees.TryGetValue(strCodeCalendrier, out lstDatesExistante))
                {
                    // The child form's list object is stored as it is, not copied, so later dates
                    // for this key are added to that same list.
                    lstDatesExistante = lstDates;
                    _lstDatesCalendriersModifiees.Add(strCodeCalendrier, lstDatesExistante);
                    _blnActualisePlanning = true;
                }
                // Sinon il faut comparer dates par dates pour ajouter uniquement les dates qui ne sont pas déjà existante
                else
                {
                    foreach (DateTime dtDate in lstDates)
                    {
                        // Contains uses DateTime equality, so the same day with a different time
                        // counts as a new date.
                        if (!lstDatesExistante.Contains(dtDate))
                        {
                            lstDatesExistante.Add(dtDate);
                            _blnActualisePlanning = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Marks the Space key as handled on KeyDown; every other key passes through.
        /// </summary>
        private void chk_JourType0_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The colour box's right button opens the colour picker.
        /// </summary>
        private void txt_Couleur_RightButtonClick(object sender, EventArgs e)
        {
            Action_Ouvrir_ColorPicker();
        }

        /// <summary>
        /// Proposes a week colour from the day definitions. Example: Monday coded "JT_NT" and every
        /// other day undefined keeps blnPasDeJT true, which gives white. One day with any other
        /// code, or one day whose third output is false, takes Get_Couleur_Suivante instead.
        /// </summary>
        private void txt_Couleur_RightButton2Click(object sender, EventArgs e)
        {

            string strCode = string.Empty;
            bool blnEstCode = false;
            // Starts true and turns false at the first day that counts, where the loop stops.
            bool blnPasDeJT = true;

            for (int intJour = 1; intJour <= 7; intJour++)
            {
                // strCode and blnEstCode are filled by each call; a day for which it returns false
                // is ignored.
                if (ClasseGestion.Est_Jour_Definit(intJour, ref strCode, ref blnEstCode))
                {
                    // on laisse blanc dans ce cas
                    if (blnEstCode)
                    {
                        // A coded day counts only when its code is not "JT_NT" (compared ignoring
                        // case, kana type and width). Any specific-hours day counts.
                        if (string.Compare(strCode, "JT_NT", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            blnPasDeJT = false;
                            break;
                        }
                    }
                    else
                    {
                        blnPasDeJT = false;
                        break;
                    }
                }
            }

            if (!blnPasDeJT)
            {
                txt_Couleur.BoxRoBackColor = ClasseGestion.Get_Couleur_Suivante();
            }
            else
            {
                // White when no day counts; otherwise the next colour from the management class.
                txt_Couleur.BoxRoBackColor = Color.White;
            }
        }

        /// <summary>
        /// Left button of a day-type box: opens the linked day type for reading.
        /// </summary>
        private void txt_JourType_LeftButtonClick(object sender, EventArgs e)
        {
            // The type test is true for any non-null sender.
            if (sender is object)
            {
                // The Tag is cast straight to int, which matches the boxed int values stored on
                // these boxes.
                int intJour = (int)((VSTextBox)sender).Tag;
                string strCode = Recherche_Code_Jour_Type(intJour);
                if (strCode.Trim().Length > 0)
                {
                    // Opens the read-only detail only when the day has a code.
                    Action_Affiche_Detail_Jour_Type(strCode);
                }
            }
        }

        // ===========================================================================
        // Procédure événementielles

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
