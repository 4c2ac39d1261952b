using CalreVo.Kernel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmConfigMarqueur : frmConfigRoot
	{
		private int _NumMarqueur;

		protected bool _blnForceActualisation;

		private claAppgestionConfigMarqueur _oClasseGestion;

		public bool Force_Actualisation
		{
			
			get
			{
				return this._blnForceActualisation;
			}
			
			set
			{
				this._blnForceActualisation = value;
			}
		}

		public claAppgestionConfigMarqueur ClasseGestion
		{
			
			get
			{
				return this._oClasseGestion;
			}
		}

		
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DirectPlanning.WinLayer.frmConfigMarqueur));
			this.pan_General = new System.Windows.Forms.Panel();
			this.grp_Visuel_Indicatif_Actif = new System.Windows.Forms.GroupBox();
			this.pic_Motif_Etat_Simple = new System.Windows.Forms.PictureBox();
			this.pic_Motif_Etat_Simple.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Motif_Etat_Indicatif_Paint);
			this.pic_Motif_Etat_Simple.Click += new System.EventHandler(this.pic_Motif_Etat_Indicatif_Click);
			this.pic_Couleur_Etat_Simple = new System.Windows.Forms.PictureBox();
			this.pic_Couleur_Etat_Simple.Click += new System.EventHandler(this.pic_Couleur_Etat_Indicatif_Click);
			this.lbl_Etat_Couleur_Indicatif = new System.Windows.Forms.Label();
			this.lbl_Etat_Motif_Indicatif = new System.Windows.Forms.Label();
			this.grp_Avance = new System.Windows.Forms.GroupBox();
			this.btn_Complement = new System.Windows.Forms.Button();
			this.btn_Complement.Click += new System.EventHandler(this.btn_Complement_Click);
			this.btn_Portee = new System.Windows.Forms.Button();
			this.btn_Portee.Click += new System.EventHandler(this.btn_Portee_Click);
			this.grp_Visuel_Inactif = new System.Windows.Forms.GroupBox();
			this.pic_Couleur_Inactif = new System.Windows.Forms.PictureBox();
			this.pic_Couleur_Inactif.Click += new System.EventHandler(this.pic_Couleur_Inactif_Click);
			this.rad_Inactif_Couleur = new System.Windows.Forms.RadioButton();
			this.rad_Inactif_Couleur.CheckedChanged += new System.EventHandler(this.rad_Inactif_x_CheckedChanged);
			this.rad_Inactif_Invisible = new System.Windows.Forms.RadioButton();
			this.rad_Inactif_Invisible.CheckedChanged += new System.EventHandler(this.rad_Inactif_x_CheckedChanged);
			this.grp_Visuel_MultiEtat_Actif = new System.Windows.Forms.GroupBox();
			this.txt_Etat_Label_5 = new CalreVo.Controls.VSTextBox();
			this.cbo_Etat_Reception_5 = new System.Windows.Forms.ComboBox();
			this.pic_Motif_Etat_5 = new System.Windows.Forms.PictureBox();
			this.pic_Motif_Etat_5.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Motif_Etat_Indicatif_Paint);
			this.pic_Motif_Etat_5.Click += new System.EventHandler(this.pic_Motif_Etat_5_Click);
			this.pic_Couleur_Etat_5 = new System.Windows.Forms.PictureBox();
			this.pic_Couleur_Etat_5.Click += new System.EventHandler(this.pic_Couleur_Etat_5_Click);
			this.chk_Active_Etat_5 = new System.Windows.Forms.CheckBox();
			this.chk_Active_Etat_5.CheckedChanged += new System.EventHandler(this.chk_Etat_Active_x_CheckedChanged);
			this.txt_Etat_Label_4 = new CalreVo.Controls.VSTextBox();
			this.cbo_Etat_Reception_4 = new System.Windows.Forms.ComboBox();
			this.cbo_Etat_Reception_4.SelectedIndexChanged += new System.EventHandler(this.cbo_Etat_Reception_1_SelectedIndexChanged);
			this.pic_Motif_Etat_4 = new System.Windows.Forms.PictureBox();
			this.pic_Motif_Etat_4.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Motif_Etat_Indicatif_Paint);
			this.pic_Motif_Etat_4.Click += new System.EventHandler(this.pic_Motif_Etat_4_Click);
			this.pic_Couleur_Etat_4 = new System.Windows.Forms.PictureBox();
			this.pic_Couleur_Etat_4.Click += new System.EventHandler(this.pic_Couleur_Etat_4_Click);
			this.chk_Active_Etat_4 = new System.Windows.Forms.CheckBox();
			this.chk_Active_Etat_4.CheckedChanged += new System.EventHandler(this.chk_Etat_Active_x_CheckedChanged);
			this.txt_Etat_Label_3 = new CalreVo.Controls.VSTextBox();
			this.cbo_Etat_Reception_3 = new System.Windows.Forms.ComboBox();
			this.cbo_Etat_Reception_3.SelectedIndexChanged += new System.EventHandler(this.cbo_Etat_Reception_1_SelectedIndexChanged);
			this.pic_Motif_Etat_3 = new System.Windows.Forms.PictureBox();
			this.pic_Motif_Etat_3.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Motif_Etat_Indicatif_Paint);
			this.pic_Motif_Etat_3.Click += new System.EventHandler(this.pic_Motif_Etat_3_Click);
			this.pic_Couleur_Etat_3 = new System.Windows.Forms.PictureBox();
			this.pic_Couleur_Etat_3.Click += new System.EventHandler(this.pic_Couleur_Etat_3_Click);
			this.chk_Active_Etat_3 = new System.Windows.Forms.CheckBox();
			this.chk_Active_Etat_3.CheckedChanged += new System.EventHandler(this.chk_Etat_Active_x_CheckedChanged);
			this.txt_Etat_Label_2 = new CalreVo.Controls.VSTextBox();
			this.cbo_Etat_Reception_2 = new System.Windows.Forms.ComboBox();
			this.cbo_Etat_Reception_2.SelectedIndexChanged += new System.EventHandler(this.cbo_Etat_Reception_1_SelectedIndexChanged);
			this.pic_Motif_Etat_2 = new System.Windows.Forms.PictureBox();
			this.pic_Motif_Etat_2.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Motif_Etat_Indicatif_Paint);
			this.pic_Motif_Etat_2.Click += new System.EventHandler(this.pic_Motif_Etat_2_Click);
			this.pic_Couleur_Etat_2 = new System.Windows.Forms.PictureBox();
			this.pic_Couleur_Etat_2.Click += new System.EventHandler(this.pic_Couleur_Etat_2_Click);
			this.chk_Active_Etat_2 = new System.Windows.Forms.CheckBox();
			this.chk_Active_Etat_2.CheckedChanged += new System.EventHandler(this.chk_Etat_Active_x_CheckedChanged);
			this.txt_Etat_Label_1 = new CalreVo.Controls.VSTextBox();
			this.cbo_Etat_Reception_1 = new System.Windows.Forms.ComboBox();
			this.cbo_Etat_Reception_1.SelectedIndexChanged += new System.EventHandler(this.cbo_Etat_Reception_1_SelectedIndexChanged);
			this.pic_Motif_Etat_1 = new System.Windows.Forms.PictureBox();
			this.pic_Motif_Etat_1.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Motif_Etat_Indicatif_Paint);
			this.pic_Motif_Etat_1.Click += new System.EventHandler(this.pic_Motif_Etat_1_Click);
			this.pic_Couleur_Etat_1 = new System.Windows.Forms.PictureBox();
			this.pic_Couleur_Etat_1.Click += new System.EventHandler(this.pic_Couleur_Etat_1_Click);
			this.chk_Active_Etat_1 = new System.Windows.Forms.CheckBox();
			this.chk_Active_Etat_1.CheckedChanged += new System.EventHandler(this.chk_Etat_Active_x_CheckedChanged);
			this.lbl_Etat_Couleur = new System.Windows.Forms.Label();
			this.lbl_Etat_Motif = new System.Windows.Forms.Label();
			this.lbl_Etat_Reception = new System.Windows.Forms.Label();
			this.lbl_Etat_Active = new System.Windows.Forms.Label();
			this.grp_TypeMarqueur = new System.Windows.Forms.GroupBox();
			this.lbl_Alerte_Couleur = new System.Windows.Forms.Label();
			this.pic_Couleur_Alerte = new System.Windows.Forms.PictureBox();
			this.pic_Couleur_Alerte.Click += new System.EventHandler(this.pic_Couleur_Alerte_Click);
			this.chk_Alerte_Element_Non_Recu = new System.Windows.Forms.CheckBox();
			this.chk_Alerte_Element_Non_Recu.CheckedChanged += new System.EventHandler(this.chk_Alerte_Element_Non_Recu_CheckedChanged);
			this.rad_TypeMarqueur_3 = new System.Windows.Forms.RadioButton();
			this.rad_TypeMarqueur_3.CheckedChanged += new System.EventHandler(this.rad_TypeMarqueur_x_CheckedChanged);
			this.rad_TypeMarqueur_2 = new System.Windows.Forms.RadioButton();
			this.rad_TypeMarqueur_2.CheckedChanged += new System.EventHandler(this.rad_TypeMarqueur_x_CheckedChanged);
			this.rad_TypeMarqueur_1 = new System.Windows.Forms.RadioButton();
			this.rad_TypeMarqueur_1.CheckedChanged += new System.EventHandler(this.rad_TypeMarqueur_x_CheckedChanged);
			this.txt_Label_Marqueur = new CalreVo.Controls.VSTextBox();
			this.chk_ActiveMarqueur = new CalreVo.Controls.VSCheckBox();
			this.chk_ActiveMarqueur.CheckedChanged += new System.EventHandler(this.chk_ActiveMarqueur_CheckedChanged);
			this.pan_General.SuspendLayout();
			this.grp_Visuel_Indicatif_Actif.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_Simple).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_Simple).BeginInit();
			this.grp_Avance.SuspendLayout();
			this.grp_Visuel_Inactif.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Inactif).BeginInit();
			this.grp_Visuel_MultiEtat_Actif.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_5).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_5).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_4).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_4).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_1).BeginInit();
			this.grp_TypeMarqueur.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Alerte).BeginInit();
			this.SuspendLayout();
			//
			//pan_General
			//
			this.pan_General.Controls.Add(this.grp_Visuel_Indicatif_Actif);
			this.pan_General.Controls.Add(this.grp_Avance);
			this.pan_General.Controls.Add(this.grp_Visuel_Inactif);
			this.pan_General.Controls.Add(this.grp_Visuel_MultiEtat_Actif);
			this.pan_General.Controls.Add(this.grp_TypeMarqueur);
			this.pan_General.Controls.Add(this.txt_Label_Marqueur);
			this.pan_General.Controls.Add(this.chk_ActiveMarqueur);
			this.pan_General.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pan_General.Location = new System.Drawing.Point(0, 0);
			this.pan_General.Name = "pan_General";
			this.pan_General.Size = new System.Drawing.Size(496, 488);
			this.pan_General.TabIndex = 8;
			//
			//grp_Visuel_Indicatif_Actif
			//
			this.grp_Visuel_Indicatif_Actif.Controls.Add(this.pic_Motif_Etat_Simple);
			this.grp_Visuel_Indicatif_Actif.Controls.Add(this.pic_Couleur_Etat_Simple);
			this.grp_Visuel_Indicatif_Actif.Controls.Add(this.lbl_Etat_Couleur_Indicatif);
			this.grp_Visuel_Indicatif_Actif.Controls.Add(this.lbl_Etat_Motif_Indicatif);
			this.grp_Visuel_Indicatif_Actif.Location = new System.Drawing.Point(11, 252);
			this.grp_Visuel_Indicatif_Actif.Name = "grp_Visuel_Indicatif_Actif";
			this.grp_Visuel_Indicatif_Actif.Size = new System.Drawing.Size(473, 58);
			this.grp_Visuel_Indicatif_Actif.TabIndex = 20;
			this.grp_Visuel_Indicatif_Actif.TabStop = false;
			this.grp_Visuel_Indicatif_Actif.Text = "Visuel";
			//
			//pic_Motif_Etat_Simple
			//
			this.pic_Motif_Etat_Simple.BackColor = System.Drawing.Color.White;
			this.pic_Motif_Etat_Simple.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Motif_Etat_Simple.Location = new System.Drawing.Point(328, 19);
			this.pic_Motif_Etat_Simple.Name = "pic_Motif_Etat_Simple";
			this.pic_Motif_Etat_Simple.Size = new System.Drawing.Size(20, 20);
			this.pic_Motif_Etat_Simple.TabIndex = 16;
			this.pic_Motif_Etat_Simple.TabStop = false;
			//
			//pic_Couleur_Etat_Simple
			//
			this.pic_Couleur_Etat_Simple.BackColor = System.Drawing.Color.White;
			this.pic_Couleur_Etat_Simple.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Couleur_Etat_Simple.Location = new System.Drawing.Point(105, 19);
			this.pic_Couleur_Etat_Simple.Name = "pic_Couleur_Etat_Simple";
			this.pic_Couleur_Etat_Simple.Size = new System.Drawing.Size(20, 20);
			this.pic_Couleur_Etat_Simple.TabIndex = 16;
			this.pic_Couleur_Etat_Simple.TabStop = false;
			//
			//lbl_Etat_Couleur_Indicatif
			//
			this.lbl_Etat_Couleur_Indicatif.AutoSize = true;
			this.lbl_Etat_Couleur_Indicatif.Location = new System.Drawing.Point(31, 22);
			this.lbl_Etat_Couleur_Indicatif.Name = "lbl_Etat_Couleur_Indicatif";
			this.lbl_Etat_Couleur_Indicatif.Size = new System.Drawing.Size(42, 13);
			this.lbl_Etat_Couleur_Indicatif.TabIndex = 17;
			this.lbl_Etat_Couleur_Indicatif.Text = "couleur";
			//
			//lbl_Etat_Motif_Indicatif
			//
			this.lbl_Etat_Motif_Indicatif.AutoSize = true;
			this.lbl_Etat_Motif_Indicatif.Location = new System.Drawing.Point(262, 22);
			this.lbl_Etat_Motif_Indicatif.Name = "lbl_Etat_Motif_Indicatif";
			this.lbl_Etat_Motif_Indicatif.Size = new System.Drawing.Size(30, 13);
			this.lbl_Etat_Motif_Indicatif.TabIndex = 18;
			this.lbl_Etat_Motif_Indicatif.Text = "Motif";
			//
			//grp_Avance
			//
			this.grp_Avance.Controls.Add(this.btn_Complement);
			this.grp_Avance.Controls.Add(this.btn_Portee);
			this.grp_Avance.Location = new System.Drawing.Point(11, 426);
			this.grp_Avance.Name = "grp_Avance";
			this.grp_Avance.Size = new System.Drawing.Size(473, 54);
			this.grp_Avance.TabIndex = 62;
			this.grp_Avance.TabStop = false;
			this.grp_Avance.Text = "Avance";
			//
			//btn_Complement
			//
			this.btn_Complement.Location = new System.Drawing.Point(284, 19);
			this.btn_Complement.Name = "btn_Complement";
			this.btn_Complement.Size = new System.Drawing.Size(154, 23);
			this.btn_Complement.TabIndex = 66;
			this.btn_Complement.Text = "Button2";
			this.btn_Complement.UseVisualStyleBackColor = true;
			//
			//btn_Portee
			//
			this.btn_Portee.Location = new System.Drawing.Point(39, 19);
			this.btn_Portee.Name = "btn_Portee";
			this.btn_Portee.Size = new System.Drawing.Size(154, 23);
			this.btn_Portee.TabIndex = 64;
			this.btn_Portee.Text = "Button1";
			this.btn_Portee.UseVisualStyleBackColor = true;
			//
			//grp_Visuel_Inactif
			//
			this.grp_Visuel_Inactif.Controls.Add(this.pic_Couleur_Inactif);
			this.grp_Visuel_Inactif.Controls.Add(this.rad_Inactif_Couleur);
			this.grp_Visuel_Inactif.Controls.Add(this.rad_Inactif_Invisible);
			this.grp_Visuel_Inactif.Location = new System.Drawing.Point(11, 201);
			this.grp_Visuel_Inactif.Name = "grp_Visuel_Inactif";
			this.grp_Visuel_Inactif.Size = new System.Drawing.Size(475, 45);
			this.grp_Visuel_Inactif.TabIndex = 6;
			this.grp_Visuel_Inactif.TabStop = false;
			this.grp_Visuel_Inactif.Text = "Visuel";
			//
			//pic_Couleur_Inactif
			//
			this.pic_Couleur_Inactif.BackColor = System.Drawing.Color.White;
			this.pic_Couleur_Inactif.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Couleur_Inactif.Location = new System.Drawing.Point(242, 19);
			this.pic_Couleur_Inactif.Name = "pic_Couleur_Inactif";
			this.pic_Couleur_Inactif.Size = new System.Drawing.Size(20, 20);
			this.pic_Couleur_Inactif.TabIndex = 19;
			this.pic_Couleur_Inactif.TabStop = false;
			//
			//rad_Inactif_Couleur
			//
			this.rad_Inactif_Couleur.AutoSize = true;
			this.rad_Inactif_Couleur.Location = new System.Drawing.Point(13, 19);
			this.rad_Inactif_Couleur.Name = "rad_Inactif_Couleur";
			this.rad_Inactif_Couleur.Size = new System.Drawing.Size(60, 17);
			this.rad_Inactif_Couleur.TabIndex = 0;
			this.rad_Inactif_Couleur.TabStop = true;
			this.rad_Inactif_Couleur.Text = "couleur";
			this.rad_Inactif_Couleur.UseVisualStyleBackColor = true;
			//
			//rad_Inactif_Invisible
			//
			this.rad_Inactif_Invisible.AutoSize = true;
			this.rad_Inactif_Invisible.Location = new System.Drawing.Point(284, 19);
			this.rad_Inactif_Invisible.Name = "rad_Inactif_Invisible";
			this.rad_Inactif_Invisible.Size = new System.Drawing.Size(62, 17);
			this.rad_Inactif_Invisible.TabIndex = 1;
			this.rad_Inactif_Invisible.TabStop = true;
			this.rad_Inactif_Invisible.Text = "invisible";
			this.rad_Inactif_Invisible.UseVisualStyleBackColor = true;
			//
			//grp_Visuel_MultiEtat_Actif
			//
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.txt_Etat_Label_5);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.cbo_Etat_Reception_5);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.pic_Motif_Etat_5);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.pic_Couleur_Etat_5);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.chk_Active_Etat_5);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.txt_Etat_Label_4);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.cbo_Etat_Reception_4);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.pic_Motif_Etat_4);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.pic_Couleur_Etat_4);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.chk_Active_Etat_4);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.txt_Etat_Label_3);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.cbo_Etat_Reception_3);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.pic_Motif_Etat_3);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.pic_Couleur_Etat_3);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.chk_Active_Etat_3);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.txt_Etat_Label_2);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.cbo_Etat_Reception_2);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.pic_Motif_Etat_2);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.pic_Couleur_Etat_2);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.chk_Active_Etat_2);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.txt_Etat_Label_1);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.cbo_Etat_Reception_1);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.pic_Motif_Etat_1);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.pic_Couleur_Etat_1);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.chk_Active_Etat_1);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.lbl_Etat_Couleur);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.lbl_Etat_Motif);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.lbl_Etat_Reception);
			this.grp_Visuel_MultiEtat_Actif.Controls.Add(this.lbl_Etat_Active);
			this.grp_Visuel_MultiEtat_Actif.Location = new System.Drawing.Point(11, 252);
			this.grp_Visuel_MultiEtat_Actif.Name = "grp_Visuel_MultiEtat_Actif";
			this.grp_Visuel_MultiEtat_Actif.Size = new System.Drawing.Size(474, 170);
			this.grp_Visuel_MultiEtat_Actif.TabIndex = 18;
			this.grp_Visuel_MultiEtat_Actif.TabStop = false;
			this.grp_Visuel_MultiEtat_Actif.Text = "Visuel";
			//
			//txt_Etat_Label_5
			//
			this.txt_Etat_Label_5.Autoscaling = true;
			this.txt_Etat_Label_5.BoxWidth = 188;
			this.txt_Etat_Label_5.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Etat_Label_5.LabelText = "xxx";
			this.txt_Etat_Label_5.Location = new System.Drawing.Point(40, 140);
			this.txt_Etat_Label_5.MaxLength = 100;
			this.txt_Etat_Label_5.MinValue = global::System.Int32.MinValue;
			this.txt_Etat_Label_5.Name = "txt_Etat_Label_5";
			this.txt_Etat_Label_5.ShowTooltipOnText = true;
			this.txt_Etat_Label_5.Size = new System.Drawing.Size(188, 20);
			this.txt_Etat_Label_5.TabIndex = 58;
			this.txt_Etat_Label_5.ToolTipLButton = "";
			this.txt_Etat_Label_5.ToolTipRButton = "";
			this.txt_Etat_Label_5.ToolTipRButton2 = "";
			//
			//cbo_Etat_Reception_5
			//
			this.cbo_Etat_Reception_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Etat_Reception_5.FormattingEnabled = true;
			this.cbo_Etat_Reception_5.Location = new System.Drawing.Point(313, 140);
			this.cbo_Etat_Reception_5.Name = "cbo_Etat_Reception_5";
			this.cbo_Etat_Reception_5.Size = new System.Drawing.Size(148, 21);
			this.cbo_Etat_Reception_5.TabIndex = 60;
			//
			//pic_Motif_Etat_5
			//
			this.pic_Motif_Etat_5.BackColor = System.Drawing.Color.White;
			this.pic_Motif_Etat_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Motif_Etat_5.Location = new System.Drawing.Point(276, 140);
			this.pic_Motif_Etat_5.Name = "pic_Motif_Etat_5";
			this.pic_Motif_Etat_5.Size = new System.Drawing.Size(20, 20);
			this.pic_Motif_Etat_5.TabIndex = 39;
			this.pic_Motif_Etat_5.TabStop = false;
			//
			//pic_Couleur_Etat_5
			//
			this.pic_Couleur_Etat_5.BackColor = System.Drawing.Color.White;
			this.pic_Couleur_Etat_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Couleur_Etat_5.Location = new System.Drawing.Point(242, 140);
			this.pic_Couleur_Etat_5.Name = "pic_Couleur_Etat_5";
			this.pic_Couleur_Etat_5.Size = new System.Drawing.Size(20, 20);
			this.pic_Couleur_Etat_5.TabIndex = 38;
			this.pic_Couleur_Etat_5.TabStop = false;
			//
			//chk_Active_Etat_5
			//
			this.chk_Active_Etat_5.AutoSize = true;
			this.chk_Active_Etat_5.Location = new System.Drawing.Point(12, 142);
			this.chk_Active_Etat_5.Name = "chk_Active_Etat_5";
			this.chk_Active_Etat_5.Size = new System.Drawing.Size(15, 14);
			this.chk_Active_Etat_5.TabIndex = 56;
			this.chk_Active_Etat_5.UseVisualStyleBackColor = true;
			//
			//txt_Etat_Label_4
			//
			this.txt_Etat_Label_4.Autoscaling = true;
			this.txt_Etat_Label_4.BoxWidth = 188;
			this.txt_Etat_Label_4.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Etat_Label_4.LabelText = "xxx";
			this.txt_Etat_Label_4.Location = new System.Drawing.Point(40, 113);
			this.txt_Etat_Label_4.MaxLength = 100;
			this.txt_Etat_Label_4.MinValue = global::System.Int32.MinValue;
			this.txt_Etat_Label_4.Name = "txt_Etat_Label_4";
			this.txt_Etat_Label_4.ShowTooltipOnText = true;
			this.txt_Etat_Label_4.Size = new System.Drawing.Size(188, 20);
			this.txt_Etat_Label_4.TabIndex = 52;
			this.txt_Etat_Label_4.ToolTipLButton = "";
			this.txt_Etat_Label_4.ToolTipRButton = "";
			this.txt_Etat_Label_4.ToolTipRButton2 = "";
			//
			//cbo_Etat_Reception_4
			//
			this.cbo_Etat_Reception_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Etat_Reception_4.FormattingEnabled = true;
			this.cbo_Etat_Reception_4.Location = new System.Drawing.Point(313, 113);
			this.cbo_Etat_Reception_4.Name = "cbo_Etat_Reception_4";
			this.cbo_Etat_Reception_4.Size = new System.Drawing.Size(148, 21);
			this.cbo_Etat_Reception_4.TabIndex = 54;
			//
			//pic_Motif_Etat_4
			//
			this.pic_Motif_Etat_4.BackColor = System.Drawing.Color.White;
			this.pic_Motif_Etat_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Motif_Etat_4.Location = new System.Drawing.Point(276, 113);
			this.pic_Motif_Etat_4.Name = "pic_Motif_Etat_4";
			this.pic_Motif_Etat_4.Size = new System.Drawing.Size(20, 20);
			this.pic_Motif_Etat_4.TabIndex = 34;
			this.pic_Motif_Etat_4.TabStop = false;
			//
			//pic_Couleur_Etat_4
			//
			this.pic_Couleur_Etat_4.BackColor = System.Drawing.Color.White;
			this.pic_Couleur_Etat_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Couleur_Etat_4.Location = new System.Drawing.Point(242, 113);
			this.pic_Couleur_Etat_4.Name = "pic_Couleur_Etat_4";
			this.pic_Couleur_Etat_4.Size = new System.Drawing.Size(20, 20);
			this.pic_Couleur_Etat_4.TabIndex = 33;
			this.pic_Couleur_Etat_4.TabStop = false;
			//
			//chk_Active_Etat_4
			//
			this.chk_Active_Etat_4.AutoSize = true;
			this.chk_Active_Etat_4.Location = new System.Drawing.Point(12, 116);
			this.chk_Active_Etat_4.Name = "chk_Active_Etat_4";
			this.chk_Active_Etat_4.Size = new System.Drawing.Size(15, 14);
			this.chk_Active_Etat_4.TabIndex = 50;
			this.chk_Active_Etat_4.UseVisualStyleBackColor = true;
			//
			//txt_Etat_Label_3
			//
			this.txt_Etat_Label_3.Autoscaling = true;
			this.txt_Etat_Label_3.BoxWidth = 188;
			this.txt_Etat_Label_3.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Etat_Label_3.LabelText = "xxx";
			this.txt_Etat_Label_3.Location = new System.Drawing.Point(40, 87);
			this.txt_Etat_Label_3.MaxLength = 100;
			this.txt_Etat_Label_3.MinValue = global::System.Int32.MinValue;
			this.txt_Etat_Label_3.Name = "txt_Etat_Label_3";
			this.txt_Etat_Label_3.ShowTooltipOnText = true;
			this.txt_Etat_Label_3.Size = new System.Drawing.Size(188, 20);
			this.txt_Etat_Label_3.TabIndex = 46;
			this.txt_Etat_Label_3.ToolTipLButton = "";
			this.txt_Etat_Label_3.ToolTipRButton = "";
			this.txt_Etat_Label_3.ToolTipRButton2 = "";
			//
			//cbo_Etat_Reception_3
			//
			this.cbo_Etat_Reception_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Etat_Reception_3.FormattingEnabled = true;
			this.cbo_Etat_Reception_3.Location = new System.Drawing.Point(313, 87);
			this.cbo_Etat_Reception_3.Name = "cbo_Etat_Reception_3";
			this.cbo_Etat_Reception_3.Size = new System.Drawing.Size(148, 21);
			this.cbo_Etat_Reception_3.TabIndex = 48;
			//
			//pic_Motif_Etat_3
			//
			this.pic_Motif_Etat_3.BackColor = System.Drawing.Color.White;
			this.pic_Motif_Etat_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Motif_Etat_3.Location = new System.Drawing.Point(276, 87);
			this.pic_Motif_Etat_3.Name = "pic_Motif_Etat_3";
			this.pic_Motif_Etat_3.Size = new System.Drawing.Size(20, 20);
			this.pic_Motif_Etat_3.TabIndex = 29;
			this.pic_Motif_Etat_3.TabStop = false;
			//
			//pic_Couleur_Etat_3
			//
			this.pic_Couleur_Etat_3.BackColor = System.Drawing.Color.White;
			this.pic_Couleur_Etat_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Couleur_Etat_3.Location = new System.Drawing.Point(242, 87);
			this.pic_Couleur_Etat_3.Name = "pic_Couleur_Etat_3";
			this.pic_Couleur_Etat_3.Size = new System.Drawing.Size(20, 20);
			this.pic_Couleur_Etat_3.TabIndex = 28;
			this.pic_Couleur_Etat_3.TabStop = false;
			//
			//chk_Active_Etat_3
			//
			this.chk_Active_Etat_3.AutoSize = true;
			this.chk_Active_Etat_3.Location = new System.Drawing.Point(12, 90);
			this.chk_Active_Etat_3.Name = "chk_Active_Etat_3";
			this.chk_Active_Etat_3.Size = new System.Drawing.Size(15, 14);
			this.chk_Active_Etat_3.TabIndex = 44;
			this.chk_Active_Etat_3.UseVisualStyleBackColor = true;
			//
			//txt_Etat_Label_2
			//
			this.txt_Etat_Label_2.Autoscaling = true;
			this.txt_Etat_Label_2.BoxWidth = 188;
			this.txt_Etat_Label_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Etat_Label_2.LabelText = "xxx";
			this.txt_Etat_Label_2.Location = new System.Drawing.Point(40, 62);
			this.txt_Etat_Label_2.MaxLength = 100;
			this.txt_Etat_Label_2.MinValue = global::System.Int32.MinValue;
			this.txt_Etat_Label_2.Name = "txt_Etat_Label_2";
			this.txt_Etat_Label_2.ShowTooltipOnText = true;
			this.txt_Etat_Label_2.Size = new System.Drawing.Size(188, 20);
			this.txt_Etat_Label_2.TabIndex = 40;
			this.txt_Etat_Label_2.ToolTipLButton = "";
			this.txt_Etat_Label_2.ToolTipRButton = "";
			this.txt_Etat_Label_2.ToolTipRButton2 = "";
			//
			//cbo_Etat_Reception_2
			//
			this.cbo_Etat_Reception_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Etat_Reception_2.FormattingEnabled = true;
			this.cbo_Etat_Reception_2.Location = new System.Drawing.Point(313, 61);
			this.cbo_Etat_Reception_2.Name = "cbo_Etat_Reception_2";
			this.cbo_Etat_Reception_2.Size = new System.Drawing.Size(148, 21);
			this.cbo_Etat_Reception_2.TabIndex = 42;
			//
			//pic_Motif_Etat_2
			//
			this.pic_Motif_Etat_2.BackColor = System.Drawing.Color.White;
			this.pic_Motif_Etat_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Motif_Etat_2.Location = new System.Drawing.Point(276, 61);
			this.pic_Motif_Etat_2.Name = "pic_Motif_Etat_2";
			this.pic_Motif_Etat_2.Size = new System.Drawing.Size(20, 20);
			this.pic_Motif_Etat_2.TabIndex = 24;
			this.pic_Motif_Etat_2.TabStop = false;
			//
			//pic_Couleur_Etat_2
			//
			this.pic_Couleur_Etat_2.BackColor = System.Drawing.Color.White;
			this.pic_Couleur_Etat_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Couleur_Etat_2.Location = new System.Drawing.Point(242, 61);
			this.pic_Couleur_Etat_2.Name = "pic_Couleur_Etat_2";
			this.pic_Couleur_Etat_2.Size = new System.Drawing.Size(20, 20);
			this.pic_Couleur_Etat_2.TabIndex = 23;
			this.pic_Couleur_Etat_2.TabStop = false;
			//
			//chk_Active_Etat_2
			//
			this.chk_Active_Etat_2.AutoSize = true;
			this.chk_Active_Etat_2.Location = new System.Drawing.Point(12, 64);
			this.chk_Active_Etat_2.Name = "chk_Active_Etat_2";
			this.chk_Active_Etat_2.Size = new System.Drawing.Size(15, 14);
			this.chk_Active_Etat_2.TabIndex = 38;
			this.chk_Active_Etat_2.UseVisualStyleBackColor = true;
			//
			//txt_Etat_Label_1
			//
			this.txt_Etat_Label_1.Autoscaling = true;
			this.txt_Etat_Label_1.BoxWidth = 188;
			this.txt_Etat_Label_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Etat_Label_1.LabelText = "xxx";
			this.txt_Etat_Label_1.Location = new System.Drawing.Point(40, 36);
			this.txt_Etat_Label_1.MinValue = global::System.Int32.MinValue;
			this.txt_Etat_Label_1.Name = "txt_Etat_Label_1";
			this.txt_Etat_Label_1.ShowTooltipOnText = true;
			this.txt_Etat_Label_1.Size = new System.Drawing.Size(188, 20);
			this.txt_Etat_Label_1.TabIndex = 15;
			this.txt_Etat_Label_1.ToolTipLButton = "";
			this.txt_Etat_Label_1.ToolTipRButton = "";
			this.txt_Etat_Label_1.ToolTipRButton2 = "";
			//
			//cbo_Etat_Reception_1
			//
			this.cbo_Etat_Reception_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Etat_Reception_1.FormattingEnabled = true;
			this.cbo_Etat_Reception_1.Location = new System.Drawing.Point(313, 35);
			this.cbo_Etat_Reception_1.Name = "cbo_Etat_Reception_1";
			this.cbo_Etat_Reception_1.Size = new System.Drawing.Size(148, 21);
			this.cbo_Etat_Reception_1.TabIndex = 19;
			//
			//pic_Motif_Etat_1
			//
			this.pic_Motif_Etat_1.BackColor = System.Drawing.Color.White;
			this.pic_Motif_Etat_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Motif_Etat_1.Location = new System.Drawing.Point(276, 36);
			this.pic_Motif_Etat_1.Name = "pic_Motif_Etat_1";
			this.pic_Motif_Etat_1.Size = new System.Drawing.Size(20, 20);
			this.pic_Motif_Etat_1.TabIndex = 16;
			this.pic_Motif_Etat_1.TabStop = false;
			//
			//pic_Couleur_Etat_1
			//
			this.pic_Couleur_Etat_1.BackColor = System.Drawing.Color.White;
			this.pic_Couleur_Etat_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Couleur_Etat_1.Location = new System.Drawing.Point(242, 35);
			this.pic_Couleur_Etat_1.Name = "pic_Couleur_Etat_1";
			this.pic_Couleur_Etat_1.Size = new System.Drawing.Size(20, 20);
			this.pic_Couleur_Etat_1.TabIndex = 16;
			this.pic_Couleur_Etat_1.TabStop = false;
			//
			//chk_Active_Etat_1
			//
			this.chk_Active_Etat_1.AutoSize = true;
			this.chk_Active_Etat_1.Enabled = false;
			this.chk_Active_Etat_1.Location = new System.Drawing.Point(12, 38);
			this.chk_Active_Etat_1.Name = "chk_Active_Etat_1";
			this.chk_Active_Etat_1.Size = new System.Drawing.Size(15, 14);
			this.chk_Active_Etat_1.TabIndex = 0;
			this.chk_Active_Etat_1.UseVisualStyleBackColor = true;
			//
			//lbl_Etat_Couleur
			//
			this.lbl_Etat_Couleur.AutoSize = true;
			this.lbl_Etat_Couleur.Location = new System.Drawing.Point(229, 19);
			this.lbl_Etat_Couleur.Name = "lbl_Etat_Couleur";
			this.lbl_Etat_Couleur.Size = new System.Drawing.Size(42, 13);
			this.lbl_Etat_Couleur.TabIndex = 17;
			this.lbl_Etat_Couleur.Text = "couleur";
			//
			//lbl_Etat_Motif
			//
			this.lbl_Etat_Motif.AutoSize = true;
			this.lbl_Etat_Motif.Location = new System.Drawing.Point(271, 20);
			this.lbl_Etat_Motif.Name = "lbl_Etat_Motif";
			this.lbl_Etat_Motif.Size = new System.Drawing.Size(30, 13);
			this.lbl_Etat_Motif.TabIndex = 18;
			this.lbl_Etat_Motif.Text = "Motif";
			//
			//lbl_Etat_Reception
			//
			this.lbl_Etat_Reception.AutoSize = true;
			this.lbl_Etat_Reception.Location = new System.Drawing.Point(313, 20);
			this.lbl_Etat_Reception.Name = "lbl_Etat_Reception";
			this.lbl_Etat_Reception.Size = new System.Drawing.Size(115, 13);
			this.lbl_Etat_Reception.TabIndex = 20;
			this.lbl_Etat_Reception.Text = "Réception de l'élément";
			//
			//lbl_Etat_Active
			//
			this.lbl_Etat_Active.AutoSize = true;
			this.lbl_Etat_Active.Location = new System.Drawing.Point(10, 20);
			this.lbl_Etat_Active.Name = "lbl_Etat_Active";
			this.lbl_Etat_Active.Size = new System.Drawing.Size(40, 13);
			this.lbl_Etat_Active.TabIndex = 1;
			this.lbl_Etat_Active.Text = "Activer";
			//
			//grp_TypeMarqueur
			//
			this.grp_TypeMarqueur.Controls.Add(this.lbl_Alerte_Couleur);
			this.grp_TypeMarqueur.Controls.Add(this.pic_Couleur_Alerte);
			this.grp_TypeMarqueur.Controls.Add(this.chk_Alerte_Element_Non_Recu);
			this.grp_TypeMarqueur.Controls.Add(this.rad_TypeMarqueur_3);
			this.grp_TypeMarqueur.Controls.Add(this.rad_TypeMarqueur_2);
			this.grp_TypeMarqueur.Controls.Add(this.rad_TypeMarqueur_1);
			this.grp_TypeMarqueur.Location = new System.Drawing.Point(12, 57);
			this.grp_TypeMarqueur.Name = "grp_TypeMarqueur";
			this.grp_TypeMarqueur.Size = new System.Drawing.Size(474, 138);
			this.grp_TypeMarqueur.TabIndex = 4;
			this.grp_TypeMarqueur.TabStop = false;
			this.grp_TypeMarqueur.Text = "Type marqueur";
			//
			//lbl_Alerte_Couleur
			//
			this.lbl_Alerte_Couleur.AutoSize = true;
			this.lbl_Alerte_Couleur.Location = new System.Drawing.Point(81, 112);
			this.lbl_Alerte_Couleur.Name = "lbl_Alerte_Couleur";
			this.lbl_Alerte_Couleur.Size = new System.Drawing.Size(42, 13);
			this.lbl_Alerte_Couleur.TabIndex = 18;
			this.lbl_Alerte_Couleur.Text = "couleur";
			//
			//pic_Couleur_Alerte
			//
			this.pic_Couleur_Alerte.BackColor = System.Drawing.Color.White;
			this.pic_Couleur_Alerte.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_Couleur_Alerte.Location = new System.Drawing.Point(241, 108);
			this.pic_Couleur_Alerte.Name = "pic_Couleur_Alerte";
			this.pic_Couleur_Alerte.Size = new System.Drawing.Size(20, 20);
			this.pic_Couleur_Alerte.TabIndex = 17;
			this.pic_Couleur_Alerte.TabStop = false;
			//
			//chk_Alerte_Element_Non_Recu
			//
			this.chk_Alerte_Element_Non_Recu.AutoSize = true;
			this.chk_Alerte_Element_Non_Recu.Location = new System.Drawing.Point(43, 90);
			this.chk_Alerte_Element_Non_Recu.Name = "chk_Alerte_Element_Non_Recu";
			this.chk_Alerte_Element_Non_Recu.Size = new System.Drawing.Size(70, 17);
			this.chk_Alerte_Element_Non_Recu.TabIndex = 12;
			this.chk_Alerte_Element_Non_Recu.Text = "Non recu";
			this.chk_Alerte_Element_Non_Recu.UseVisualStyleBackColor = true;
			//
			//rad_TypeMarqueur_3
			//
			this.rad_TypeMarqueur_3.AutoSize = true;
			this.rad_TypeMarqueur_3.Location = new System.Drawing.Point(12, 65);
			this.rad_TypeMarqueur_3.Name = "rad_TypeMarqueur_3";
			this.rad_TypeMarqueur_3.Size = new System.Drawing.Size(90, 17);
			this.rad_TypeMarqueur_3.TabIndex = 10;
			this.rad_TypeMarqueur_3.TabStop = true;
			this.rad_TypeMarqueur_3.Text = "RadioButton1";
			this.rad_TypeMarqueur_3.UseVisualStyleBackColor = true;
			//
			//rad_TypeMarqueur_2
			//
			this.rad_TypeMarqueur_2.AutoSize = true;
			this.rad_TypeMarqueur_2.Location = new System.Drawing.Point(12, 42);
			this.rad_TypeMarqueur_2.Name = "rad_TypeMarqueur_2";
			this.rad_TypeMarqueur_2.Size = new System.Drawing.Size(90, 17);
			this.rad_TypeMarqueur_2.TabIndex = 8;
			this.rad_TypeMarqueur_2.TabStop = true;
			this.rad_TypeMarqueur_2.Text = "RadioButton1";
			this.rad_TypeMarqueur_2.UseVisualStyleBackColor = true;
			//
			//rad_TypeMarqueur_1
			//
			this.rad_TypeMarqueur_1.AutoSize = true;
			this.rad_TypeMarqueur_1.Location = new System.Drawing.Point(12, 19);
			this.rad_TypeMarqueur_1.Name = "rad_TypeMarqueur_1";
			this.rad_TypeMarqueur_1.Size = new System.Drawing.Size(90, 17);
			this.rad_TypeMarqueur_1.TabIndex = 6;
			this.rad_TypeMarqueur_1.TabStop = true;
			this.rad_TypeMarqueur_1.Text = "RadioButton1";
			this.rad_TypeMarqueur_1.UseVisualStyleBackColor = true;
			//
			//txt_Label_Marqueur
			//
			this.txt_Label_Marqueur.Autoscaling = true;
			this.txt_Label_Marqueur.BoxWidth = 220;
			this.txt_Label_Marqueur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Label_Marqueur.LabelText = "xxx";
			this.txt_Label_Marqueur.Location = new System.Drawing.Point(253, 21);
			this.txt_Label_Marqueur.MaxLength = 100;
			this.txt_Label_Marqueur.MinValue = global::System.Int32.MinValue;
			this.txt_Label_Marqueur.Name = "txt_Label_Marqueur";
			this.txt_Label_Marqueur.ShowTooltipOnText = true;
			this.txt_Label_Marqueur.Size = new System.Drawing.Size(221, 20);
			this.txt_Label_Marqueur.TabIndex = 2;
			this.txt_Label_Marqueur.ToolTipLButton = "";
			this.txt_Label_Marqueur.ToolTipRButton = "";
			this.txt_Label_Marqueur.ToolTipRButton2 = "";
			//
			//chk_ActiveMarqueur
			//
			this.chk_ActiveMarqueur.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chk_ActiveMarqueur.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
			this.chk_ActiveMarqueur.ImageList = null;
			this.chk_ActiveMarqueur.LabelAutoSize = false;
			this.chk_ActiveMarqueur.Location = new System.Drawing.Point(13, 21);
			this.chk_ActiveMarqueur.Name = "chk_ActiveMarqueur";
			this.chk_ActiveMarqueur.RbtnButtonEnabled = false;
			this.chk_ActiveMarqueur.Size = new System.Drawing.Size(242, 20);
			this.chk_ActiveMarqueur.TabIndex = 0;
			//
			//frmConfigMarqueur
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.ClientSize = new System.Drawing.Size(496, 524);
			this.Controls.Add(this.pan_General);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "frmConfigMarqueur";
			this.Controls.SetChildIndex(this.pan_General, 0);
			this.pan_General.ResumeLayout(false);
			this.grp_Visuel_Indicatif_Actif.ResumeLayout(false);
			this.grp_Visuel_Indicatif_Actif.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_Simple).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_Simple).EndInit();
			this.grp_Avance.ResumeLayout(false);
			this.grp_Visuel_Inactif.ResumeLayout(false);
			this.grp_Visuel_Inactif.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Inactif).EndInit();
			this.grp_Visuel_MultiEtat_Actif.ResumeLayout(false);
			this.grp_Visuel_MultiEtat_Actif.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_5).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_5).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Motif_Etat_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Etat_1).EndInit();
			this.grp_TypeMarqueur.ResumeLayout(false);
			this.grp_TypeMarqueur.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pic_Couleur_Alerte).EndInit();
			this.ResumeLayout(false);
		}

		internal System.Windows.Forms.Panel pan_General;

		internal CalreVo.Controls.VSTextBox txt_Label_Marqueur;

		internal CalreVo.Controls.VSCheckBox chk_ActiveMarqueur;

		internal System.Windows.Forms.GroupBox grp_TypeMarqueur;

		internal System.Windows.Forms.RadioButton rad_TypeMarqueur_3;

		internal System.Windows.Forms.RadioButton rad_TypeMarqueur_2;

		internal System.Windows.Forms.RadioButton rad_TypeMarqueur_1;

		internal System.Windows.Forms.CheckBox chk_Alerte_Element_Non_Recu;

		internal System.Windows.Forms.GroupBox grp_Visuel_MultiEtat_Actif;

		internal System.Windows.Forms.GroupBox grp_Visuel_Inactif;

		internal System.Windows.Forms.RadioButton rad_Inactif_Couleur;

		internal System.Windows.Forms.RadioButton rad_Inactif_Invisible;

		internal CalreVo.Controls.VSTextBox txt_Etat_Label_1;

		internal System.Windows.Forms.Label lbl_Etat_Active;

		internal System.Windows.Forms.CheckBox chk_Active_Etat_1;

		internal System.Windows.Forms.PictureBox pic_Couleur_Etat_1;

		internal System.Windows.Forms.PictureBox pic_Motif_Etat_1;

		internal System.Windows.Forms.Label lbl_Etat_Motif;

		internal System.Windows.Forms.Label lbl_Etat_Couleur;

		internal System.Windows.Forms.ComboBox cbo_Etat_Reception_1;

		internal System.Windows.Forms.Label lbl_Etat_Reception;

		internal CalreVo.Controls.VSTextBox txt_Etat_Label_5;

		internal System.Windows.Forms.ComboBox cbo_Etat_Reception_5;

		internal System.Windows.Forms.PictureBox pic_Motif_Etat_5;

		internal System.Windows.Forms.PictureBox pic_Couleur_Etat_5;

		internal System.Windows.Forms.CheckBox chk_Active_Etat_5;

		internal CalreVo.Controls.VSTextBox txt_Etat_Label_4;

		internal System.Windows.Forms.ComboBox cbo_Etat_Reception_4;

		internal System.Windows.Forms.PictureBox pic_Motif_Etat_4;

		internal System.Windows.Forms.PictureBox pic_Couleur_Etat_4;

		internal System.Windows.Forms.CheckBox chk_Active_Etat_4;

		internal CalreVo.Controls.VSTextBox txt_Etat_Label_3;

		internal System.Windows.Forms.ComboBox cbo_Etat_Reception_3;

		internal System.Windows.Forms.PictureBox pic_Motif_Etat_3;

		internal System.Windows.Forms.PictureBox pic_Couleur_Etat_3;

		internal System.Windows.Forms.CheckBox chk_Active_Etat_3;

		internal CalreVo.Controls.VSTextBox txt_Etat_Label_2;

		internal System.Windows.Forms.ComboBox cbo_Etat_Reception_2;

		internal System.Windows.Forms.PictureBox pic_Motif_Etat_2;

		internal System.Windows.Forms.PictureBox pic_Couleur_Etat_2;

		internal System.Windows.Forms.CheckBox chk_Active_Etat_2;

		internal System.Windows.Forms.GroupBox grp_Avance;

		internal System.Windows.Forms.Button btn_Complement;

		internal System.Windows.Forms.Button btn_Portee;

		internal System.Windows.Forms.Label lbl_Alerte_Couleur;

		internal System.Windows.Forms.PictureBox pic_Couleur_Alerte;

		internal System.Windows.Forms.GroupBox grp_Visuel_Indicatif_Actif;

		internal System.Windows.Forms.PictureBox pic_Motif_Etat_Simple;

		internal System.Windows.Forms.PictureBox pic_Couleur_Etat_Simple;

		internal System.Windows.Forms.Label lbl_Etat_Couleur_Indicatif;

		internal System.Windows.Forms.Label lbl_Etat_Motif_Indicatif;

		internal System.Windows.Forms.PictureBox pic_Couleur_Inactif;

		private IContainer components = null;

		private claPaletteDP _oPalette = new claPaletteDP();

		private claCouleur _oCouleurBlanche = new claCouleur(-1);

		private RadioButton[] _tab_rad_TypeMarqueur = new RadioButton[3];

		private CalreVo.Controls.VSTextBox[] _tab_txt_Etat_Label = new CalreVo.Controls.VSTextBox[5];

		private CheckBox[] _tab_chk_Etat_Active = new CheckBox[5];

		private PictureBox[] _tab_pic_Etat_Couleur = new PictureBox[5];

		private PictureBox[] _tab_pic_Etat_Motif = new PictureBox[5];

		private ComboBox[] _tab_cbo_Etat_Reception = new ComboBox[5];
		public frmConfigMarqueur()
		{
			this.InitializeComponent();
		}

		public frmConfigMarqueur(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
		{
			this.InitializeComponent();
			this.Formulaire_Grouper_Controles();
			this.Formulaire_Charger_Valeurs_Fixes();
		}

		private void Formulaire_Grouper_Controles()
		{
			this._tab_rad_TypeMarqueur[0] = this.rad_TypeMarqueur_1;
			this._tab_rad_TypeMarqueur[1] = this.rad_TypeMarqueur_2;
			this._tab_rad_TypeMarqueur[2] = this.rad_TypeMarqueur_3;
			this._tab_txt_Etat_Label[0] = this.txt_Etat_Label_1;
			this._tab_txt_Etat_Label[1] = this.txt_Etat_Label_2;
			this._tab_txt_Etat_Label[2] = this.txt_Etat_Label_3;
			this._tab_txt_Etat_Label[3] = this.txt_Etat_Label_4;
			this._tab_txt_Etat_Label[4] = this.txt_Etat_Label_5;
			this._tab_chk_Etat_Active[0] = this.chk_Active_Etat_1;
			this._tab_chk_Etat_Active[1] = this.chk_Active_Etat_2;
			this._tab_chk_Etat_Active[2] = this.chk_Active_Etat_3;
			this._tab_chk_Etat_Active[3] = this.chk_Active_Etat_4;
			this._tab_chk_Etat_Active[4] = this.chk_Active_Etat_5;
			this._tab_pic_Etat_Couleur[0] = this.pic_Couleur_Etat_1;
			this._tab_pic_Etat_Couleur[1] = this.pic_Couleur_Etat_2;
			this._tab_pic_Etat_Couleur[2] = this.pic_Couleur_Etat_3;
			this._tab_pic_Etat_Couleur[3] = this.pic_Couleur_Etat_4;
			this._tab_pic_Etat_Couleur[4] = this.pic_Couleur_Etat_5;
			this._tab_pic_Etat_Motif[0] = this.pic_Motif_Etat_1;
			this._tab_pic_Etat_Motif[1] = this.pic_Motif_Etat_2;
			this._tab_pic_Etat_Motif[2] = this.pic_Motif_Etat_3;
			this._tab_pic_Etat_Motif[3] = this.pic_Motif_Etat_4;
			this._tab_pic_Etat_Motif[4] = this.pic_Motif_Etat_5;
			this._tab_cbo_Etat_Reception[0] = this.cbo_Etat_Reception_1;
			this._tab_cbo_Etat_Reception[1] = this.cbo_Etat_Reception_2;
			this._tab_cbo_Etat_Reception[2] = this.cbo_Etat_Reception_3;
			this._tab_cbo_Etat_Reception[3] = this.cbo_Etat_Reception_4;
			this._tab_cbo_Etat_Reception[4] = this.cbo_Etat_Reception_5;
		}

		protected override void Formulaire_Localiser()
		{
			base.Formulaire_Localiser();
			this.Text = this._oLocal.GetText(Asy.Id_Res, "_#1548", Conversions.ToString("Configuration du marqueur %1"), new string[]
			{_NumMarqueur.ToString()});
			this.chk_ActiveMarqueur.LabelText = this._oLocal.GetText(Asy.Id_Res, "_#1549", Conversions.ToString("Activer le marqueur %1 et le nommer"), new string[]
			{_NumMarqueur.ToString()});
			this.txt_Label_Marqueur.MaxLength = 100;
			this.grp_Visuel_Indicatif_Actif.Text = this._oLocal.GetText(Asy.Id_Res, "_#1550", Conversions.ToString("Visuel du marqueur indicatif actif"), Array.Empty<string>());
			this.grp_Visuel_MultiEtat_Actif.Text = this._oLocal.GetText(Asy.Id_Res, "_#2674", Conversions.ToString("Visuel du marqueur multi-état actif"), Array.Empty<string>());
			this.grp_TypeMarqueur.Text = this._oLocal.GetText(Asy.Id_Res, "_#1551", Conversions.ToString("Type de marqueur"), Array.Empty<string>());
			this.grp_Visuel_Inactif.Text = this._oLocal.GetText(Asy.Id_Res, "_#1552", Conversions.ToString("Visuel du marqueur inactif"), Array.Empty<string>());
			this.grp_Avance.Text = this._oLocal.GetText(Asy.Id_Res, "_#1546", Conversions.ToString("Options avancées"), Array.Empty<string>());
			this.rad_TypeMarqueur_1.Text = this._oLocal.GetText(Asy.Id_Res, "_#1553", Conversions.ToString("Indicatif"), Array.Empty<string>());
			this.rad_TypeMarqueur_2.Text = this._oLocal.GetText(Asy.Id_Res, "_#2675", Conversions.ToString("Multi-état"), Array.Empty<string>());
			this.rad_TypeMarqueur_3.Text = this._oLocal.GetText(Asy.Id_Res, "_#2676", Conversions.ToString("Multi-état avec attente de réception d'un élément"), Array.Empty<string>());
			this.chk_Alerte_Element_Non_Recu.Text = this._oLocal.GetText(Asy.Id_Res, "_#2677", Conversions.ToString("Générer une alerte si élément non reçu et date de réception prévue dépassée"), Array.Empty<string>());
			this.lbl_Alerte_Couleur.Text = this._oLocal.GetText(Asy.Id_Res, "_#1554", Conversions.ToString("Couleur de cette alerte"), Array.Empty<string>()) + " :";
			this.rad_Inactif_Couleur.Text = this._oLocal.GetText(Asy.Id_Res, "_#1555", Conversions.ToString("Couleur marqueur inactif"), Array.Empty<string>()) + " :";
			this.rad_Inactif_Invisible.Text = this._oLocal.GetText(Asy.Id_Res, "_#1556", Conversions.ToString("Marqueur inactif invisible"), Array.Empty<string>());
			this.lbl_Etat_Active.Text = this._oLocal.GetText(Asy.Id_Res, "_#2678", Conversions.ToString("Activer l'état et le nommer :"), Array.Empty<string>());
			this.lbl_Etat_Couleur.Text = this._oLocal.GetText(Asy.Id_Res, "_#0677", Conversions.ToString("Couleur"), Array.Empty<string>());
			this.lbl_Etat_Motif.Text = this._oLocal.GetText(Asy.Id_Res, "_#1557", Conversions.ToString("Motif"), Array.Empty<string>());
			this.lbl_Etat_Reception.Text = this._oLocal.GetText(Asy.Id_Res, "_#1675", Conversions.ToString("Réception de l'élément"), Array.Empty<string>());
			this.btn_Portee.Text = this._oLocal.GetText(Asy.Id_Res, "_#2679", Conversions.ToString("Portée du marqueur..."), Array.Empty<string>());
			this.btn_Complement.Text = this._oLocal.GetText(Asy.Id_Res, "_#2680", Conversions.ToString("Compléments multi-états..."), Array.Empty<string>());
			this.lbl_Etat_Couleur_Indicatif.Text = this._oLocal.GetText(Asy.Id_Res, "_#0677", Conversions.ToString("Couleur"), Array.Empty<string>());
		}

		private void Formulaire_Charger_Valeurs_Fixes()
		{
			short num = 0;
			do
			{
				this._tab_txt_Etat_Label[(int)num].BoxRoBackColor = this.BackColor;
				this._tab_cbo_Etat_Reception[(int)num].Tag = num;
				this._tab_cbo_Etat_Reception[(int)num].Items.Add(this._oLocal.GetText(Asy.Id_Res, "_#1683", Conversions.ToString("Attente de réception"), Array.Empty<string>()));
				this._tab_cbo_Etat_Reception[(int)num].Items.Add(this._oLocal.GetText(Asy.Id_Res, "_#1682", Conversions.ToString("Elément reçu"), Array.Empty<string>()));
				num += 1;
			} while (num <= 4);
		}

		public bool Formulaire_Configurer(eModeSaisie p_Mode, claAppgestionConfigMarqueur p_oClasse)
		{
			base.Formulaire_Configurer(p_Mode);
			this._oClasseGestion = p_oClasse;
			if (this.ClasseGestion.Enregistrement == null)
			{
				if (this._ModeSaisie != DirectPlanning.eModeSaisie.Modification)
				{
					this._ModeSaisie = DirectPlanning.eModeSaisie.Ajout;
				}
				this.Formulaire_Saisie_Initialiser();
			}
			else
			{
				this._NumMarqueur = this._oClasseGestion.Enregistrement.NUM_MARQUEUR;
				this.Formulaire_Saisie_Charger();
			}
			this.Formulaire_Localiser();
			this.Action_Activer_Marqueur();
			this.Action_Activer_TypeMarqueur(null);
			this.Action_Activer_MultiEtat();
			this.Action_Activer_Inactif();
			this._FormulaireCharge = true;
			this.txt_Label_Marqueur.Focus();
			return true;
		}

		private void Formulaire_Saisie_Initialiser()
		{
			this.chk_ActiveMarqueur.Checked = false;
			this.txt_Label_Marqueur.BoxText = "";
			this.rad_TypeMarqueur_1.Checked = true;
			this.rad_TypeMarqueur_2.Checked = false;
			this.rad_TypeMarqueur_3.Checked = false;
			this.chk_Alerte_Element_Non_Recu.Checked = false;
			this.pic_Couleur_Alerte.BackColor = this._oPalette.CouleurAlerte.Color;
			this.pic_Couleur_Alerte.Tag = this.pic_Couleur_Alerte.BackColor;
			this.rad_Inactif_Couleur.Checked = false;
			this.rad_Inactif_Invisible.Checked = true;
			this.pic_Couleur_Inactif.BackColor = Color.White;
			this.pic_Couleur_Inactif.Tag = this.pic_Couleur_Inactif.BackColor;
			this.pic_Couleur_Etat_Simple.BackColor = this._oPalette.CouleurDefaut.Color;
			this.pic_Motif_Etat_Simple.Tag = null;
			this.pic_Motif_Etat_Simple.Refresh();
			int num = 0;
			do
			{
				this._tab_chk_Etat_Active[num].Checked = (num == 0);
				this._tab_txt_Etat_Label[num].Text = "";
				this._tab_pic_Etat_Couleur[num].BackColor = this._oPalette.CouleurDefaut.Color;
				this._tab_cbo_Etat_Reception[num].SelectedIndex = 0;
				this._tab_pic_Etat_Couleur[num].Tag = this._tab_pic_Etat_Couleur[num].BackColor;
				this._tab_pic_Etat_Motif[num].Tag = null;
				this._tab_pic_Etat_Motif[num].Refresh();
				num++;
			} while (num <= 4);
		}

		private void Formulaire_Saisie_Charger()
		{
			bool flag = false;
			this.chk_ActiveMarqueur.Checked = this._oClasseGestion.EstActif();
			this.txt_Label_Marqueur.BoxText = this.ClasseGestion.Enregistrement.LABEL_MARQUEUR;
			int num = 1;
			do
			{
				this._tab_rad_TypeMarqueur[num - 1].Checked = (this.ClasseGestion.Enregistrement.TYPE_MARQUEUR == num);
				num++;
			} while (num <= 3);
			if (this.ClasseGestion.Enregistrement.TYPE_MARQUEUR == 3)
			{
				this.chk_Alerte_Element_Non_Recu.Checked = this.ClasseGestion.Enregistrement.FLAG_ALERTE_ELEMENT_NON_RECU;
				if (this.chk_Alerte_Element_Non_Recu.Checked)
				{
					this.pic_Couleur_Alerte.BackColor = Color.FromArgb(this.ClasseGestion.Enregistrement.COULEUR_ALERTE);
				}
				else
				{
					this.pic_Couleur_Alerte.BackColor = this._oPalette.CouleurAlerte.Color;
				}
			}
			else
			{
				this.chk_Alerte_Element_Non_Recu.Checked = false;
				this.pic_Couleur_Alerte.BackColor = this._oPalette.CouleurAlerte.Color;
			}
			this.pic_Couleur_Alerte.Tag = this.pic_Couleur_Alerte.BackColor;
			this.rad_Inactif_Couleur.Checked = this.ClasseGestion.Enregistrement.FLAG_INACTIF_VISIBLE;
			this.rad_Inactif_Invisible.Checked = !this.ClasseGestion.Enregistrement.FLAG_INACTIF_VISIBLE;
			this.pic_Couleur_Inactif.BackColor = Color.FromArgb(this.ClasseGestion.Enregistrement.COULEUR_INACTIF);
			this.pic_Couleur_Inactif.Tag = this.pic_Couleur_Inactif.BackColor;
			if (this.ClasseGestion.Enregistrement.TYPE_MARQUEUR == 1)
			{
				this.pic_Couleur_Etat_Simple.BackColor = Color.FromArgb(this.ClasseGestion.Enregistrement.COULEUR_SIMPLE);
				this.pic_Motif_Etat_Simple.Tag = (HatchStyle)this.ClasseGestion.Enregistrement.MOTIF_SIMPLE;
				this.pic_Motif_Etat_Simple.Refresh();
				num = 0;
				do
				{
					this._tab_chk_Etat_Active[num].Checked = (num == 0);
					this._tab_txt_Etat_Label[num].Text = "";
					this._tab_pic_Etat_Couleur[num].BackColor = this._oPalette.CouleurDefaut.Color;
					this._tab_pic_Etat_Couleur[num].Tag = this._tab_pic_Etat_Couleur[num].BackColor;
					this._tab_pic_Etat_Motif[num].Tag = null;
					this._tab_pic_Etat_Motif[num].Refresh();
					this._tab_cbo_Etat_Reception[num].SelectedIndex = 0;
					num++;
				} while (num <= 4);
			}
			else
			{
				this.pic_Couleur_Etat_Simple.BackColor = this._oPalette.CouleurDefaut.Color;
				this.pic_Motif_Etat_Simple.Tag = null;
				this.pic_Motif_Etat_Simple.Refresh();
				num = 0;
				do
				{
					this._tab_txt_Etat_Label[num].BoxText = this.ClasseGestion.Enregistrement.get_LABEL_ETAT(num + 1);
					this._tab_pic_Etat_Couleur[num].BackColor = Color.FromArgb(this.ClasseGestion.Enregistrement.get_COULEUR_ETAT(num + 1));
					this._tab_pic_Etat_Couleur[num].Tag = this._tab_pic_Etat_Couleur[num].BackColor;
					this._tab_pic_Etat_Motif[num].Tag = (HatchStyle)this.ClasseGestion.Enregistrement.get_MOTIF_ETAT(num + 1);
					this._tab_pic_Etat_Motif[num].Refresh();
					this._tab_chk_Etat_Active[num].Checked = (num == 0 || this._tab_txt_Etat_Label[num].BoxText.Length > 0);
					if (this._tab_chk_Etat_Active[num].Checked)
					{
						this._tab_cbo_Etat_Reception[num].SelectedIndex = (int)this.ClasseGestion.Enregistrement.get_RECEPTION_ELEMENT_ETAT(num + 1);
						if (this._tab_cbo_Etat_Reception[num].SelectedIndex == 1)
						{
							flag = true;
						}
					}
					else if (flag)
					{
						this._tab_cbo_Etat_Reception[num].SelectedIndex = 1;
					}
					else
					{
						this._tab_cbo_Etat_Reception[num].SelectedIndex = 0;
					}
					num++;
				} while (num <= 4);
			}
		}

		protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
		{
			bool result;
			if (this.chk_ActiveMarqueur.Checked)
			{
				if (!this._oClasseGestion.EstCharger)
				{
					if (!this._oClasseGestion.Ajouter(Conversions.ToString(this._NumMarqueur)))
					{
						result = false;
						return result;
					}
				}
				this.ClasseGestion.Enregistrement.FLAG_ACTIF = true;
			}
			else
			{
				this._oClasseGestion.Desactive();
				this._SaisieEnregistree = true;
				this._blnForceActualisation = true;
				result = true;
				return result;
			}
			if (this.rad_TypeMarqueur_1.Checked && this.ClasseGestion.Enregistrement.TYPE_MARQUEUR != 1 && MessageBox.Show(this, this._oBag.Local.GetText(Asy.Id_Res, "_#2681", Conversions.ToString("Attention, ce changement de configuration amènera la perte de toutes les informations précédemment saisies sur ce marqueur."), Array.Empty<string>()), "DirectPlanning 4", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
			{
				result = false;
			}
			else
			{
				if (this.rad_TypeMarqueur_1.Checked && this.ClasseGestion.Enregistrement.TYPE_MARQUEUR != 1)
				{
					this._oClasseGestion.ChangementType = true;
				}
				if (this.rad_TypeMarqueur_3.Checked)
				{
					bool flag = false;
					bool flag2 = false;
					int num = 1;
					do
					{
						if (this._tab_chk_Etat_Active[num - 1].Checked)
						{
							if (Conversions.ToShort(this._tab_cbo_Etat_Reception[num - 1].SelectedIndex) == 0)
							{
								flag = true;
							}
							else if (Conversions.ToShort(this._tab_cbo_Etat_Reception[num - 1].SelectedIndex) == 1)
							{
								flag2 = true;
							}
						}
						num++;
					} while (num <= 5);
					if (!(flag & flag2))
					{
						MessageBox.Show(this, this._oBag.Local.GetText(Asy.Id_Res, "_#2682", Conversions.ToString("Attention, vous devez à minima avoir un état en 'Attente de réception' et un état 'Elément reçu'."), Array.Empty<string>()), "DirectPlanning 4", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
						result = false;
						return result;
					}
				}
				dsConfigMarqueur0.CONFIG_MARQUEURRow eNREGISTREMENT = this.ClasseGestion.Enregistrement;
				eNREGISTREMENT.LABEL_MARQUEUR = this.txt_Label_Marqueur.BoxText.Trim();
				if (this.rad_TypeMarqueur_1.Checked)
				{
					if (eNREGISTREMENT.TYPE_MARQUEUR != 1)
					{
						this._blnForceActualisation = true;
					}
					eNREGISTREMENT.TYPE_MARQUEUR = 1;
				}
				else if (this.rad_TypeMarqueur_2.Checked)
				{
					if (eNREGISTREMENT.TYPE_MARQUEUR != 2)
					{
						this._blnForceActualisation = true;
					}
					eNREGISTREMENT.TYPE_MARQUEUR = 2;
				}
				else
				{
					if (eNREGISTREMENT.TYPE_MARQUEUR != 3)
					{
						this._blnForceActualisation = true;
					}
					eNREGISTREMENT.TYPE_MARQUEUR = 3;
				}
				if (eNREGISTREMENT.TYPE_MARQUEUR == 3)
				{
					if (this.chk_Alerte_Element_Non_Recu.Checked)
					{
						if (!eNREGISTREMENT.FLAG_ALERTE_ELEMENT_NON_RECU || eNREGISTREMENT.COULEUR_ALERTE != this.pic_Couleur_Alerte.BackColor.ToArgb())
						{
							this._blnForceActualisation = true;
						}
						eNREGISTREMENT.FLAG_ALERTE_ELEMENT_NON_RECU = true;
						eNREGISTREMENT.COULEUR_ALERTE = this.pic_Couleur_Alerte.BackColor.ToArgb();
					}
					else
					{
						eNREGISTREMENT.FLAG_ALERTE_ELEMENT_NON_RECU = false;
						eNREGISTREMENT.COULEUR_ALERTE = -1;
					}
				}
				else
				{
					eNREGISTREMENT.FLAG_ALERTE_ELEMENT_NON_RECU = false;
					eNREGISTREMENT.COULEUR_ALERTE = -1;
				}
				if (eNREGISTREMENT.FLAG_INACTIF_VISIBLE != this.rad_Inactif_Couleur.Checked)
				{
					this._blnForceActualisation = true;
				}
				eNREGISTREMENT.FLAG_INACTIF_VISIBLE = this.rad_Inactif_Couleur.Checked;
				if (eNREGISTREMENT.FLAG_INACTIF_VISIBLE)
				{
					if (eNREGISTREMENT.COULEUR_INACTIF != this.pic_Couleur_Inactif.BackColor.ToArgb())
					{
						this._blnForceActualisation = true;
					}
					eNREGISTREMENT.COULEUR_INACTIF = this.pic_Couleur_Inactif.BackColor.ToArgb();
				}
				else
				{
					if (eNREGISTREMENT.COULEUR_INACTIF != Color.White.ToArgb())
					{
						this._blnForceActualisation = true;
					}
					eNREGISTREMENT.COULEUR_INACTIF = Color.White.ToArgb();
				}
				if (eNREGISTREMENT.TYPE_MARQUEUR == 1)
				{
					if (eNREGISTREMENT.COULEUR_SIMPLE != this.pic_Couleur_Etat_Simple.BackColor.ToArgb() || eNREGISTREMENT.MOTIF_SIMPLE != ((this.pic_Motif_Etat_Simple.Tag == null) ? -1 : Conversions.ToShort((HatchStyle)this.pic_Motif_Etat_Simple.Tag)))
					{
						this._blnForceActualisation = true;
					}
					eNREGISTREMENT.COULEUR_SIMPLE = this.pic_Couleur_Etat_Simple.BackColor.ToArgb();
					eNREGISTREMENT.MOTIF_SIMPLE = ((this.pic_Motif_Etat_Simple.Tag == null) ? (short)(-1) : Conversions.ToShort((HatchStyle)this.pic_Motif_Etat_Simple.Tag));
					int num = 1;
					do
					{
						eNREGISTREMENT.set_LABEL_ETAT(num, "");
						eNREGISTREMENT.set_COULEUR_ETAT(num, -1);
						eNREGISTREMENT.set_MOTIF_ETAT(num, -1);
						eNREGISTREMENT.set_RECEPTION_ELEMENT_ETAT(num, 0);
						num++;
					} while (num <= 5);
					eNREGISTREMENT.FLAG_PORTEE_ETENDUE = this.ClasseGestion.Enregistrement.FLAG_PORTEE_ETENDUE;
					eNREGISTREMENT.NUM_ENTITE_PORTEE = this.ClasseGestion.Enregistrement.NUM_ENTITE_PORTEE;
				}
				else
				{
					eNREGISTREMENT.COULEUR_SIMPLE = -1;
					eNREGISTREMENT.MOTIF_SIMPLE = -1;
					int num = 1;
					do
					{
						if (this._tab_chk_Etat_Active[num - 1].Checked)
						{
							eNREGISTREMENT.set_LABEL_ETAT(num, Conversions.ToString(this._tab_txt_Etat_Label[num - 1].BoxText));
							if (eNREGISTREMENT.get_LABEL_ETAT(num).Length == 0)
							{
								eNREGISTREMENT.set_LABEL_ETAT(num, this._oLocal.GetText(Asy.Id_Res, "_#0057", Conversions.ToString("Etat %1"), new string[]
								{num.ToString()}));
							}
							if (eNREGISTREMENT.get_COULEUR_ETAT(num) != this._tab_pic_Etat_Couleur[num - 1].BackColor.ToArgb() || eNREGISTREMENT.get_MOTIF_ETAT(num) != ((this._tab_pic_Etat_Motif[num - 1].Tag == null) ? -1 : Conversions.ToShort((HatchStyle)this._tab_pic_Etat_Motif[num - 1].Tag)))
							{
								this._blnForceActualisation = true;
							}
							eNREGISTREMENT.set_COULEUR_ETAT(num, this._tab_pic_Etat_Couleur[num - 1].BackColor.ToArgb());
							eNREGISTREMENT.set_MOTIF_ETAT(num, (this._tab_pic_Etat_Motif[num - 1].Tag == null) ? (short)(-1) : Conversions.ToShort((HatchStyle)this._tab_pic_Etat_Motif[num - 1].Tag));
						}
						else
						{
							eNREGISTREMENT.set_LABEL_ETAT(num, "");
							eNREGISTREMENT.set_COULEUR_ETAT(num, -1);
							eNREGISTREMENT.set_MOTIF_ETAT(num, -1);
						}
						num++;
					} while (num <= 5);
					if (eNREGISTREMENT.TYPE_MARQUEUR == 2)
					{
						num = 1;
						do
						{
							eNREGISTREMENT.set_RECEPTION_ELEMENT_ETAT(num, 0);
							num++;
						} while (num <= 5);
						eNREGISTREMENT.FLAG_PORTEE_ETENDUE = this.ClasseGestion.Enregistrement.FLAG_PORTEE_ETENDUE;
						eNREGISTREMENT.NUM_ENTITE_PORTEE = this.ClasseGestion.Enregistrement.NUM_ENTITE_PORTEE;
					}
					else
					{
						num = 1;
						do
						{
							if (this._tab_chk_Etat_Active[num - 1].Checked)
							{
								if ((int)eNREGISTREMENT.get_RECEPTION_ELEMENT_ETAT(num) != Conversions.ToShort(this._tab_cbo_Etat_Reception[num - 1].SelectedIndex))
								{
									this._blnForceActualisation = true;
								}
								eNREGISTREMENT.set_RECEPTION_ELEMENT_ETAT(num, Conversions.ToShort(this._tab_cbo_Etat_Reception[num - 1].SelectedIndex));
							}
							else
							{
								eNREGISTREMENT.set_RECEPTION_ELEMENT_ETAT(num, 0);
							}
							num++;
						} while (num <= 5);
						eNREGISTREMENT.FLAG_PORTEE_ETENDUE = false;
						eNREGISTREMENT.NUM_ENTITE_PORTEE = 0;
					}
				}
				if (this.ClasseGestion.Enregistrement.LABEL_MARQUEUR.Length == 0)
				{
					this.ClasseGestion.Enregistrement.LABEL_MARQUEUR = this._oLocal.GetText(Asy.Id_Res, "_#0052", Conversions.ToString("Marqueur %1"), new string[]
					{this.ClasseGestion.Enregistrement.NUM_MARQUEUR.ToString()});
				}
				this._SaisieEnregistree = true;
				result = true;
			}
			return result;
		}

		private void Action_Activer_TypeMarqueur(RadioButton p_TypePrecedent = null)
		{
			string text = string.Empty;
			if (this.rad_TypeMarqueur_3.Checked)
			{
				if (this.ClasseGestion.Enregistrement.TYPE_MARQUEUR == 2)
				{
					text = this._oBag.Local.GetText(Asy.Id_Res, "_#2683", Conversions.ToString("Le passage du marqueur en multi-état avec attente de réception va le désactiver de toutes les tâches sur lesquelles il est actif.%/"), Array.Empty<string>());
				}
				if (this.ClasseGestion.Enregistrement.FLAG_PORTEE_ETENDUE && p_TypePrecedent != null)
				{
					if (MessageBox.Show(text + this._oBag.Local.GetText(Asy.Id_Res, "_#2684", Conversions.ToString("Le passage du marqueur en multi-état avec attente de réception d'un élément va désactiver la portée du marqueur.%/Voulez-vous continuer ?"), Array.Empty<string>()), "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						p_TypePrecedent.Checked = true;
						return;
					}
					if (Operators.CompareString(text.TrimEnd(Array.Empty<char>()), "", false) > 0)
					{
						this.ClasseGestion.ChangementType = true;
					}
				}
				this.chk_Alerte_Element_Non_Recu.Enabled = true;
				this.lbl_Alerte_Couleur.Enabled = true;
				this.btn_Portee.Enabled = false;
				if (this.chk_Alerte_Element_Non_Recu.Checked)
				{
					this.pic_Couleur_Alerte.BackColor = (Color)this.pic_Couleur_Alerte.Tag;
				}
				else
				{
					this.pic_Couleur_Alerte.BackColor = this.BackColor;
				}
			}
			else
			{
				this.btn_Portee.Enabled = true;
				this.chk_Alerte_Element_Non_Recu.Enabled = false;
				this.lbl_Alerte_Couleur.Enabled = false;
				this.pic_Couleur_Alerte.BackColor = this.BackColor;
			}
			if (this.rad_TypeMarqueur_1.Checked)
			{
				this.grp_Visuel_Indicatif_Actif.Visible = true;
				this.grp_Visuel_MultiEtat_Actif.Visible = false;
				this.btn_Complement.Enabled = false;
				return;
			}
			this.grp_Visuel_Indicatif_Actif.Visible = false;
			this.grp_Visuel_MultiEtat_Actif.Visible = true;
			this.btn_Complement.Enabled = true;
			if (this.rad_TypeMarqueur_2.Checked)
			{
				this.lbl_Etat_Reception.Visible = false;
				for (int i = 0; i <= 4; i++)
				{
					this._tab_cbo_Etat_Reception[i].Visible = false;
				}
				return;
			}
			this.lbl_Etat_Reception.Visible = true;
			for (int i = 0; i <= 4; i++)
			{
				this._tab_cbo_Etat_Reception[i].Visible = true;
			}
		}

		private void Action_Activer_MultiEtat()
		{
			for (int i = 0; i <= 4; i++)
			{
				if (this._tab_chk_Etat_Active[i].Checked)
				{
					this._tab_txt_Etat_Label[i].ReadOnly = false;
					this._tab_pic_Etat_Couleur[i].BackColor = (Color)this._tab_pic_Etat_Couleur[i].Tag;
					this._tab_pic_Etat_Motif[i].BackColor = Color.White;
					this._tab_pic_Etat_Motif[i].Refresh();
					this._tab_cbo_Etat_Reception[i].Enabled = true;
				}
				else
				{
					this._tab_txt_Etat_Label[i].ReadOnly = true;
					this._tab_pic_Etat_Couleur[i].BackColor = this.BackColor;
					this._tab_pic_Etat_Motif[i].BackColor = this.BackColor;
					this._tab_pic_Etat_Motif[i].Refresh();
					this._tab_cbo_Etat_Reception[i].Enabled = false;
				}
			}
		}

		private void Action_Activer_Marqueur()
		{
			if (this.chk_ActiveMarqueur.Checked)
			{
				this.txt_Label_Marqueur.Enabled = true;
				this.grp_TypeMarqueur.Enabled = true;
				this.grp_Visuel_Inactif.Enabled = true;
				this.grp_Visuel_MultiEtat_Actif.Enabled = true;
				this.grp_Visuel_Indicatif_Actif.Enabled = true;
				this.grp_Avance.Enabled = true;
			}
			else
			{
				this.txt_Label_Marqueur.Enabled = false;
				this.grp_TypeMarqueur.Enabled = false;
				this.grp_Visuel_Inactif.Enabled = false;
				this.grp_Visuel_MultiEtat_Actif.Enabled = false;
				this.grp_Visuel_Indicatif_Actif.Enabled = false;
				this.grp_Avance.Enabled = false;
				this.pic_Couleur_Etat_Simple.BackColor = Color.White;
				this.pic_Motif_Etat_Simple.BackColor = Color.White;
				this.pic_Motif_Etat_Simple.Tag = null;
				this.txt_Label_Marqueur.BoxText = string.Empty;
			}
		}

		private void Action_Activer_Inactif()
		{
			if (this.rad_Inactif_Couleur.Checked)
			{
				this.pic_Couleur_Inactif.BackColor = (Color)this.pic_Couleur_Inactif.Tag;
			}
			else
			{
				this.pic_Couleur_Inactif.BackColor = this.BackColor;
			}
		}

		private void Action_Changer_Etat_Reception(int p_Index_Change)
		{
			if (this._tab_cbo_Etat_Reception[p_Index_Change].SelectedIndex == 1)
			{
				int num = p_Index_Change + 1;
				int upperBound = this._tab_cbo_Etat_Reception.GetUpperBound(0);
				for (int i = num; i <= upperBound; i++)
				{
					this._tab_cbo_Etat_Reception[i].SelectedIndex = 1;
				}
			}
		}

		private void Action_Ouvrir_ColorPicker(PictureBox p_box)
		{
			frmColorPicker frmColorPicker = new frmColorPicker();
			frmColorPicker.StartPosition = FormStartPosition.CenterScreen;
			frmColorPicker.ShowInTaskbar = false;
			frmColorPicker.Formulaire_Configurer(this._oPalette, p_box.BackColor);
			if (frmColorPicker.ShowDialog(this) == DialogResult.OK)
			{
				p_box.BackColor = frmColorPicker.CouleurChoisie;
				p_box.Tag = frmColorPicker.CouleurChoisie;
			}
		}

		private void Action_Ouvrir_HatchPicker(PictureBox p_box)
		{
			frmHatchPicker frmHatchPicker = new frmHatchPicker();
			frmHatchPicker.StartPosition = FormStartPosition.CenterScreen;
			frmHatchPicker.Formulaire_Configurer((p_box.Tag == null) ? ((HatchStyle)(-1)) : ((HatchStyle)p_box.Tag));
			if (frmHatchPicker.ShowDialog() == DialogResult.OK)
			{
				p_box.Tag = frmHatchPicker.MotifChoisi;
				p_box.Refresh();
			}
		}

		private void Action_Ouvrir_frmPortee()
		{
			frmConfigMarqueurPortee frmConfigMarqueurPortee = new frmConfigMarqueurPortee(this._oBag, this._oPlanning);
			if (this.rad_TypeMarqueur_3.Checked)
			{
				this.ClasseGestion.Enregistrement.FLAG_PORTEE_ETENDUE = false;
				frmConfigMarqueurPortee.Formulaire_Configurer(DirectPlanning.eModeSaisie.Modification, this.ClasseGestion.Enregistrement);
			}
			else
			{
				frmConfigMarqueurPortee.Formulaire_Configurer(this._ModeSaisie, this.ClasseGestion.Enregistrement);
			}
			frmConfigMarqueurPortee.ShowDialog();
		}

		private void Action_Ouvrir_frmControles()
		{
			frmConfigMarqueurControles frmConfigMarqueurControles = new frmConfigMarqueurControles(this._oBag, this._oPlanning);
			frmConfigMarqueurControles.Formulaire_Configurer(this._ModeSaisie, this.ClasseGestion.Enregistrement);
			frmConfigMarqueurControles.ShowDialog();
		}

		private void chk_ActiveMarqueur_CheckedChanged(object sender, EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				this.Action_Activer_Marqueur();
				this._blnForceActualisation = true;
			}
		}

		private void rad_TypeMarqueur_x_CheckedChanged(object sender, EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				if (!((RadioButton)sender).Checked)
				{
					this.Action_Activer_TypeMarqueur((RadioButton)sender);
				}
				else
				{
					this.Action_Activer_TypeMarqueur(null);
				}
			}
		}

		private void chk_Alerte_Element_Non_Recu_CheckedChanged(object sender, EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				this.Action_Activer_TypeMarqueur(null);
			}
		}

		private void chk_Etat_Active_x_CheckedChanged(object sender, EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				this.Action_Activer_MultiEtat();
			}
		}

		private void rad_Inactif_x_CheckedChanged(object sender, EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				this.Action_Activer_Inactif();
			}
		}

		private void cbo_Etat_Reception_1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				this.Action_Changer_Etat_Reception((int)Math.Round(Conversions.ToDouble(((ComboBox)sender).Tag)));
			}
		}

		private void pic_Motif_Etat_Indicatif_Paint(object sender, PaintEventArgs e)
		{
			if (((PictureBox)sender).BackColor == Color.White)
			{
				Brush brush = this._oCouleurBlanche.GetBrush((int)((((PictureBox)sender).Tag == null) ? ((HatchStyle)(-1)) : ((HatchStyle)((PictureBox)sender).Tag)));
				e.Graphics.FillRectangle(brush, this.pic_Motif_Etat_Simple.ClientRectangle);
				brush = null;
			}
		}

		private void pic_Couleur_Alerte_Click(object sender, EventArgs e)
		{
			if (this.rad_TypeMarqueur_3.Checked)
			{
				if (this.chk_Alerte_Element_Non_Recu.Checked)
				{
					this.Action_Ouvrir_ColorPicker(this.pic_Couleur_Alerte);
				}
			}
		}

		private void pic_Couleur_Inactif_Click(object sender, EventArgs e)
		{
			if (this.rad_Inactif_Couleur.Checked)
			{
				this.Action_Ouvrir_ColorPicker(this.pic_Couleur_Inactif);
			}
		}

		private void pic_Couleur_Etat_Indicatif_Click(object sender, EventArgs e)
		{
			this.Action_Ouvrir_ColorPicker(this.pic_Couleur_Etat_Simple);
		}

		private void pic_Motif_Etat_Indicatif_Click(object sender, EventArgs e)
		{
			this.Action_Ouvrir_HatchPicker(this.pic_Motif_Etat_Simple);
		}

		private void pic_Couleur_Etat_1_Click(object sender, EventArgs e)
		{
			if (this.chk_Active_Etat_1.Checked)
			{
				this.Action_Ouvrir_ColorPicker(this.pic_Couleur_Etat_1);
			}
		}

		private void pic_Couleur_Etat_2_Click(object sender, EventArgs e)
		{
			if (this.chk_Active_Etat_2.Checked)
			{
				this.Action_Ouvrir_ColorPicker(this.pic_Couleur_Etat_2);
			}
		}

		private void pic_Couleur_Etat_3_Click(object sender, EventArgs e)
		{
			if (this.chk_Active_Etat_3.Checked)
			{
				this.Action_Ouvrir_ColorPicker(this.pic_Couleur_Etat_3);
			}
		}

		private void pic_Couleur_Etat_4_Click(object sender, EventArgs e)
		{
			if (this.chk_Active_Etat_4.Checked)
			{
				this.Action_Ouvrir_ColorPicker(this.pic_Couleur_Etat_4);
			}
		}

		private void pic_Couleur_Etat_5_Click(object sender, EventArgs e)
		{
			if (this.chk_Active_Etat_5.Checked)
			{
				this.Action_Ouvrir_ColorPicker(this.pic_Couleur_Etat_5);
			}
		}

		private void pic_Motif_Etat_1_Click(object sender, EventArgs e)
		{
			if (this.chk_Active_Etat_1.Checked)
			{
				this.Action_Ouvrir_HatchPicker(this.pic_Motif_Etat_1);
			}
		}

		private void pic_Motif_Etat_2_Click(object sender, EventArgs e)
		{
			if (this.chk_Active_Etat_2.Checked)
			{
				this.Action_Ouvrir_HatchPicker(this.pic_Motif_Etat_2);
			}
		}

		private void pic_Motif_Etat_3_Click(object sender, EventArgs e)
		{
			if (this.chk_Active_Etat_3.Checked)
			{
				this.Action_Ouvrir_HatchPicker(this.pic_Motif_Etat_3);
			}
		}

		private void pic_Motif_Etat_4_Click(object sender, EventArgs e)
		{
			if (this.chk_Active_Etat_4.Checked)
			{
				this.Action_Ouvrir_HatchPicker(this.pic_Motif_Etat_4);
			}
		}

		private void pic_Motif_Etat_5_Click(object sender, EventArgs e)
		{
			if (this.chk_Active_Etat_5.Checked)
			{
				this.Action_Ouvrir_HatchPicker(this.pic_Motif_Etat_5);
			}
		}

		private void btn_Portee_Click(object sender, EventArgs e)
		{
			this.Action_Ouvrir_frmPortee();
		}

		private void btn_Complement_Click(object sender, EventArgs e)
		{
			this.Action_Ouvrir_frmControles();
		}
	}
}
