using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Interfaces;
using Microsoft.VisualBasic;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailModeAffichage : frmDetailRoot
    {
        /// <summary>
        /// Zone tags are zero-based "layer;field" ("1;0" = layer 2, A); swap tags are one-based.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailModeAffichage));
            pan_Tache_Bas.Size = new System.Drawing.Size(934, 295);
            pan_Tache_Bas.TabIndex = 148;
            this.chk_Affiche_Layer_Reglage.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Affiche_Layer_Reglage.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Affiche_Layer_Reglage.ImageList = null;
            this.chk_Affiche_Layer_Reglage.LabelAutoSize = false;
            this.chk_Affiche_Layer_Reglage.Location = new System.Drawing.Point(15, 163);
            this.chk_Affiche_Layer_Reglage.Name = "chk_Affiche_Layer_Reglage";
            this.chk_Affiche_Layer_Reglage.RbtnButtonEnabled = false;
            this.chk_Affiche_Layer_Reglage.Size = new System.Drawing.Size(279, 20);
            this.chk_Affiche_Layer_Reglage.TabIndex = 24;
            this.lbl_Numero_Ligne_Prinicpale.AutoSize = true;
            this.lbl_Numero_Ligne_Prinicpale.Location = new System.Drawing.Point(8, 12);
            this.lbl_Numero_Ligne_Prinicpale.Name = "lbl_Numero_Ligne_Prinicpale";
            this.lbl_Numero_Ligne_Prinicpale.Size = new System.Drawing.Size(39, 13);
            this.lbl_Numero_Ligne_Prinicpale.TabIndex = 23;
            this.lbl_Numero_Ligne_Prinicpale.Text = "Label1";
            this.upd_Num_Ligne_Principale.Location = new System.Drawing.Point(299, 10);
            this.upd_Num_Ligne_Principale.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.upd_Num_Ligne_Principale.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.upd_Num_Ligne_Principale.Name = "upd_Num_Ligne_Principale";
            this.upd_Num_Ligne_Principale.Size = new System.Drawing.Size(38, 20);
            this.upd_Num_Ligne_Principale.TabIndex = 22;
            this.upd_Num_Ligne_Principale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upd_Num_Ligne_Principale.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.pic_Tool_Liens.Image = global::DirectPlanning.WinLayer.My.Resources.Images.Help16;
            this.pic_Tool_Liens.InitialImage = global::DirectPlanning.WinLayer.My.Resources.Images.Help16;
            this.pic_Tool_Liens.Location = new System.Drawing.Point(299, 115);
            this.pic_Tool_Liens.Name = "pic_Tool_Liens";
            this.pic_Tool_Liens.Size = new System.Drawing.Size(16, 16);
            this.pic_Tool_Liens.TabIndex = 20;
            this.pic_Tool_Liens.TabStop = false;
            this.pic_Tool_Liens.Click += new System.EventHandler(this.pic_Tool_Liens_Click);
            this.chk_Affiche_Coloration_Lien.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Affiche_Coloration_Lien.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Affiche_Coloration_Lien.ImageList = null;
            this.chk_Affiche_Coloration_Lien.LabelAutoSize = false;
            this.chk_Affiche_Coloration_Lien.Location = new System.Drawing.Point(15, 111);
            this.chk_Affiche_Coloration_Lien.Name = "chk_Affiche_Coloration_Lien";
            this.chk_Affiche_Coloration_Lien.RbtnButtonEnabled = false;
            this.chk_Affiche_Coloration_Lien.Size = new System.Drawing.Size(279, 20);
            this.chk_Affiche_Coloration_Lien.TabIndex = 6;
            this.upd_Num_Ligne_Alerte.Location = new System.Drawing.Point(299, 33);
            this.upd_Num_Ligne_Alerte.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.upd_Num_Ligne_Alerte.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.upd_Num_Ligne_Alerte.Name = "upd_Num_Ligne_Alerte";
            this.upd_Num_Ligne_Alerte.Size = new System.Drawing.Size(38, 20);
            this.upd_Num_Ligne_Alerte.TabIndex = 1;
            this.upd_Num_Ligne_Alerte.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upd_Num_Ligne_Alerte.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.chk_Affiche_Alerte.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Affiche_Alerte.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Affiche_Alerte.ImageList = null;
            this.chk_Affiche_Alerte.LabelAutoSize = false;
            this.chk_Affiche_Alerte.Location = new System.Drawing.Point(15, 33);
            this.chk_Affiche_Alerte.Name = "chk_Affiche_Alerte";
            this.chk_Affiche_Alerte.RbtnButtonEnabled = false;
            this.chk_Affiche_Alerte.Size = new System.Drawing.Size(279, 20);
            this.chk_Affiche_Alerte.TabIndex = 0;
            this.chk_Affiche_Alerte.CheckedChanged += new System.EventHandler(this.chk_Affiche_Alerte_CheckedChanged);
            this.chk_Affiche_liens_directs.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Affiche_liens_directs.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Affiche_liens_directs.ImageList = null;
            this.chk_Affiche_liens_directs.LabelAutoSize = false;
            this.chk_Affiche_liens_directs.Location = new System.Drawing.Point(15, 137);
            this.chk_Affiche_liens_directs.Name = "chk_Affiche_liens_directs";
            this.chk_Affiche_liens_directs.RbtnButtonEnabled = false;
            this.chk_Affiche_liens_directs.Size = new System.Drawing.Size(279, 20);
            this.chk_Affiche_liens_directs.TabIndex = 4;
            this.chk_Affiche_Jauge.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Affiche_Jauge.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Affiche_Jauge.ImageList = null;
            this.chk_Affiche_Jauge.LabelAutoSize = false;
            this.chk_Affiche_Jauge.Location = new System.Drawing.Point(15, 85);
            this.chk_Affiche_Jauge.Name = "chk_Affiche_Jauge";
            this.chk_Affiche_Jauge.RbtnButtonEnabled = false;
            this.chk_Affiche_Jauge.Size = new System.Drawing.Size(279, 20);
            this.chk_Affiche_Jauge.TabIndex = 2;
            this.chk_Affiche_Verrou.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Affiche_Verrou.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Affiche_Verrou.ImageList = null;
            this.chk_Affiche_Verrou.LabelAutoSize = false;
            this.chk_Affiche_Verrou.Location = new System.Drawing.Point(15, 59);
            this.chk_Affiche_Verrou.Name = "chk_Affiche_Verrou";
            this.chk_Affiche_Verrou.RbtnButtonEnabled = false;
            this.chk_Affiche_Verrou.Size = new System.Drawing.Size(279, 20);
            this.chk_Affiche_Verrou.TabIndex = 3;
            pan_Tache_Haut.Controls.Add(this.pic_echange_45);
            pan_Tache_Haut.Controls.Add(this.pic_echange_34);
            pan_Tache_Haut.Controls.Add(this.pic_echange_23);
            pan_Tache_Haut.Controls.Add(this.pic_echange_12);
            pan_Tache_Haut.Controls.Add(this.chk_Couleur_Layer_5);
            pan_Tache_Haut.Controls.Add(this.chk_Couleur_Layer_4);
            pan_Tache_Haut.Controls.Add(this.chk_Couleur_Layer_3);
            pan_Tache_Haut.Controls.Add(this.chk_Couleur_Layer_2);
            pan_Tache_Haut.Controls.Add(this.chk_Couleur_Layer_1);
            pan_Tache_Haut.Controls.Add(this.cbo_Couleur_Layer_5);
            pan_Tache_Haut.Controls.Add(this.cbo_Couleur_Layer_4);
            pan_Tache_Haut.Controls.Add(this.cbo_Couleur_Layer_3);
            pan_Tache_Haut.Controls.Add(this.cbo_Couleur_Layer_2);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_2_A);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_2_B);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_2_C);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_3_A);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_3_B);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_5_C);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_3_C);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_5_B);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_4_A);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_5_A);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_4_B);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_4_C);
            pan_Tache_Haut.Controls.Add(this.cbo_Couleur_Layer_1);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_1_C);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_1_B);
            pan_Tache_Haut.Controls.Add(this.txt_Zone_Layer_1_A);
            pan_Tache_Haut.Controls.Add(this.rad_Couleur_Degrade);
            pan_Tache_Haut.Controls.Add(this.rad_Couleur_Uni);
            pan_Tache_Haut.Controls.Add(this.cbo_Taille_Texte);
            pan_Tache_Haut.Controls.Add(this.cbo_Donnee_Couleur_Tache);
            pan_Tache_Haut.Controls.Add(this.upd_Nb_Ligne_Par_Tache);
            pan_Tache_Haut.Controls.Add(this.lbl_Nb_Ligne_par_Tache);
            pan_Tache_Haut.Controls.Add(this.lbl_Zone_Couleur_Tache);
            pan_Tache_Haut.Controls.Add(this.lbl_Couleur_Layer_1);
            pan_Tache_Haut.Controls.Add(this.lbl_Couleur_Degrade);
            pan_Tache_Haut.Controls.Add(this.lbl_Couleur_Layer_2);
            pan_Tache_Haut.Controls.Add(this.lbl_Couleur_Layer_3);
            pan_Tache_Haut.Controls.Add(this.lbl_Couleur_Layer_4);
            pan_Tache_Haut.Controls.Add(this.lbl_Couleur_Layer_5);
            pan_Tache_Haut.Controls.Add(this.lbl_Taille_Texte);
            pan_Tache_Haut.Controls.Add(this.lbl_layer_1);
            pan_Tache_Haut.Controls.Add(this.lbl_layer_2);
            pan_Tache_Haut.Controls.Add(this.lbl_layer_3);
            pan_Tache_Haut.Controls.Add(this.lbl_layer_4);
            pan_Tache_Haut.Controls.Add(this.lbl_layer_5);
            pan_Tache_Haut.Dock = System.Windows.Forms.DockStyle.Top;
            pan_Tache_Haut.Location = new System.Drawing.Point(3, 16);
            pan_Tache_Haut.Name = "pan_Tache_Haut";
            pan_Tache_Haut.Size = new System.Drawing.Size(934, 306);
            pan_Tache_Haut.TabIndex = 147;
            // 
            // pic_echange_45
            // 
            this.pic_echange_45.Image = ((System.Drawing.Image)(resources.GetObject("pic_echange_45.Image")));
            this.pic_echange_45.Location = new System.Drawing.Point(896, 257);
            this.pic_echange_45.Name = "pic_echange_45";
            this.pic_echange_45.Size = new System.Drawing.Size(29, 16);
            this.pic_echange_45.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_echange_45.TabIndex = 54;
            this.pic_echange_45.TabStop = false;
            this.pic_echange_45.Tag = "4;5";
            this.pic_echange_45.Click += new System.EventHandler(this.pic_echange_Click);
            // 
            // pic_echange_34
            // 
            this.pic_echange_34.Image = ((System.Drawing.Image)(resources.GetObject("pic_echange_34.Image")));
            this.pic_echange_34.Location = new System.Drawing.Point(896, 213);
            this.pic_echange_34.Name = "pic_echange_34";
            this.pic_echange_34.Size = new System.Drawing.Size(29, 16);
            this.pic_echange_34.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_echange_34.TabIndex = 53;
            this.pic_echange_34.TabStop = false;
            this.pic_echange_34.Tag = "3;4";
            this.pic_echange_34.Click += new System.EventHandler(this.pic_echange_Click);
            // 
            // pic_echange_23
            // 
            this.pic_echange_23.Image = ((System.Drawing.Image)(resources.GetObject("pic_echange_23.Image")));
            this.pic_echange_23.Location = new System.Drawing.Point(896, 170);
            this.pic_echange_23.Name = "pic_echange_23";
            this.pic_echange_23.Size = new System.Drawing.Size(29, 16);
            this.pic_echange_23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_echange_23.TabIndex = 52;
            this.pic_echange_23.TabStop = false;
            this.pic_echange_23.Tag = "2;3";
            this.pic_echange_23.Click += new System.EventHandler(this.pic_echange_Click);
            // 
            // pic_echange_12
            // 
            this.pic_echange_12.Image = ((System.Drawing.Image)(resources.GetObject("pic_echange_12.Image")));
            this.pic_echange_12.Location = new System.Drawing.Point(896, 126);
            this.pic_echange_12.Name = "pic_echange_12";
            this.pic_echange_12.Size = new System.Drawing.Size(29, 16);
            this.pic_echange_12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_echange_12.TabIndex = 51;
            this.pic_echange_12.TabStop = false;
            this.pic_echange_12.Tag = "1;2";
            this.pic_echange_12.Click += new System.EventHandler(this.pic_echange_Click);
            // 
            // chk_Couleur_Layer_5
            // 
            this.chk_Couleur_Layer_5.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Couleur_Layer_5.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Couleur_Layer_5.ImageList = null;
            this.chk_Couleur_Layer_5.LabelAutoSize = false;
            this.chk_Couleur_Layer_5.LabelUnderLine = false;
            this.chk_Couleur_Layer_5.Location = new System.Drawing.Point(607, 278);
            this.chk_Couleur_Layer_5.Name = "chk_Couleur_Layer_5";
            this.chk_Couleur_Layer_5.RbtnButtonEnabled = false;
            this.chk_Couleur_Layer_5.Size = new System.Drawing.Size(18, 20);
            this.chk_Couleur_Layer_5.TabIndex = 41;
            this.chk_Couleur_Layer_5.Tag = 4;
            this.chk_Couleur_Layer_5.CheckedChanged += new System.EventHandler(this.chk_Couleur_Layer_x_CheckedChanged);
            // 
            // chk_Couleur_Layer_4
            // 
            this.chk_Couleur_Layer_4.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Couleur_Layer_4.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Couleur_Layer_4.ImageList = null;
            this.chk_Couleur_Layer_4.LabelAutoSize = false;
            this.chk_Couleur_Layer_4.LabelUnderLine = false;
            this.chk_Couleur_Layer_4.Location = new System.Drawing.Point(607, 234);
            this.chk_Couleur_Layer_4.Name = "chk_Couleur_Layer_4";
            this.chk_Couleur_Layer_4.RbtnButtonEnabled = false;
            this.chk_Couleur_Layer_4.Size = new System.Drawing.Size(18, 20);
            this.chk_Couleur_Layer_4.TabIndex = 34;
            this.chk_Couleur_Layer_4.Tag = 3;
            this.chk_Couleur_Layer_4.CheckedChanged += new System.EventHandler(this.chk_Couleur_Layer_x_CheckedChanged);
            // 
            // chk_Couleur_Layer_3
            // 
            this.chk_Couleur_Layer_3.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Couleur_Layer_3.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Couleur_Layer_3.ImageList = null;
            this.chk_Couleur_Layer_3.LabelAutoSize = false;
            this.chk_Couleur_Layer_3.LabelUnderLine = false;
            this.chk_Couleur_Layer_3.Location = new System.Drawing.Point(607, 190);
            this.chk_Couleur_Layer_3.Name = "chk_Couleur_Layer_3";
            this.chk_Couleur_Layer_3.RbtnButtonEnabled = false;
            this.chk_Couleur_Layer_3.Size = new System.Drawing.Size(18, 20);
            this.chk_Couleur_Layer_3.TabIndex = 27;
            this.chk_Couleur_Layer_3.Tag = 2;
            this.chk_Couleur_Layer_3.CheckedChanged += new System.EventHandler(this.chk_Couleur_Layer_x_CheckedChanged);
            // 
            // chk_Couleur_Layer_2
            // 
            this.chk_Couleur_Layer_2.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Couleur_Layer_2.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Couleur_Layer_2.ImageList = null;
            this.chk_Couleur_Layer_2.LabelAutoSize = false;
            this.chk_Couleur_Layer_2.LabelUnderLine = false;
            this.chk_Couleur_Layer_2.Location = new System.Drawing.Point(607, 147);
            this.chk_Couleur_Layer_2.Name = "chk_Couleur_Layer_2";
            this.chk_Couleur_Layer_2.RbtnButtonEnabled = false;
            this.chk_Couleur_Layer_2.Size = new System.Drawing.Size(18, 20);
            this.chk_Couleur_Layer_2.TabIndex = 20;
            this.chk_Couleur_Layer_2.Tag = 1;
            this.chk_Couleur_Layer_2.CheckedChanged += new System.EventHandler(this.chk_Couleur_Layer_x_CheckedChanged);
            // 
            // chk_Couleur_Layer_1
            // 
            this.chk_Couleur_Layer_1.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Couleur_Layer_1.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Couleur_Layer_1.ImageList = null;
            this.chk_Couleur_Layer_1.LabelAutoSize = false;
            this.chk_Couleur_Layer_1.LabelUnderLine = false;
            this.chk_Couleur_Layer_1.Location = new System.Drawing.Point(607, 104);
            this.chk_Couleur_Layer_1.Name = "chk_Couleur_Layer_1";
            this.chk_Couleur_Layer_1.RbtnButtonEnabled = false;
            this.chk_Couleur_Layer_1.Size = new System.Drawing.Size(18, 20);
            this.chk_Couleur_Layer_1.TabIndex = 13;
            this.chk_Couleur_Layer_1.Tag = 0;
            this.chk_Couleur_Layer_1.CheckedChanged += new System.EventHandler(this.chk_Couleur_Layer_x_CheckedChanged);
            // 
            // cbo_Couleur_Layer_5
            // 
            this.cbo_Couleur_Layer_5.BoxLeft = 24;
            this.cbo_Couleur_Layer_5.BoxWidth = 240;
            this.cbo_Couleur_Layer_5.DropDownAutoSize = true;
            this.cbo_Couleur_Layer_5.DropDownHeight = 106;
            this.cbo_Couleur_Layer_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Couleur_Layer_5.DropDownWidth = 200;
            this.cbo_Couleur_Layer_5.ImageList = null;
            this.cbo_Couleur_Layer_5.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Couleur_Layer_5.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.ItemData;
            this.cbo_Couleur_Layer_5.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbo_Couleur_Layer_5.LabelUnderLine = false;
            this.cbo_Couleur_Layer_5.Location = new System.Drawing.Point(627, 276);
            this.cbo_Couleur_Layer_5.Name = "cbo_Couleur_Layer_5";
            this.cbo_Couleur_Layer_5.SelectedKey = null;
            this.cbo_Couleur_Layer_5.Size = new System.Drawing.Size(266, 21);
            this.cbo_Couleur_Layer_5.TabIndex = 43;
            this.cbo_Couleur_Layer_5.Tag = "C4";
            this.cbo_Couleur_Layer_5.LeftButtonClick += new System.EventHandler(this.cbo_Couleur_x_LeftButtonClick);
            this.cbo_Couleur_Layer_5.SelectedIndexChanged += new System.EventHandler(this.cbo_Couleur_x_SelectedIndexChanged);
            // 
            // cbo_Couleur_Layer_4
            // 
            this.cbo_Couleur_Layer_4.BoxLeft = 24;
            this.cbo_Couleur_Layer_4.BoxWidth = 240;
            this.cbo_Couleur_Layer_4.DropDownAutoSize = true;
            this.cbo_Couleur_Layer_4.DropDownHeight = 106;
            this.cbo_Couleur_Layer_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Couleur_Layer_4.DropDownWidth = 200;
            this.cbo_Couleur_Layer_4.ImageList = null;
            this.cbo_Couleur_Layer_4.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Couleur_Layer_4.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.ItemData;
            this.cbo_Couleur_Layer_4.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbo_Couleur_Layer_4.LabelUnderLine = false;
            this.cbo_Couleur_Layer_4.Location = new System.Drawing.Point(627, 232);
            this.cbo_Couleur_Layer_4.Name = "cbo_Couleur_Layer_4";
            this.cbo_Couleur_Layer_4.SelectedKey = null;
            this.cbo_Couleur_Layer_4.Size = new System.Drawing.Size(266, 21);
            this.cbo_Couleur_Layer_4.TabIndex = 36;
            this.cbo_Couleur_Layer_4.Tag = "C3";
            this.cbo_Couleur_Layer_4.LeftButtonClick += new System.EventHandler(this.cbo_Couleur_x_LeftButtonClick);
            this.cbo_Couleur_Layer_4.SelectedIndexChanged += new System.EventHandler(this.cbo_Couleur_x_SelectedIndexChanged);
            // 
            // cbo_Couleur_Layer_3
            // 
            this.cbo_Couleur_Layer_3.BoxLeft = 24;
            this.cbo_Couleur_Layer_3.BoxWidth = 240;
            this.cbo_Couleur_Layer_3.DropDownAutoSize = true;
            this.cbo_Couleur_Layer_3.DropDownHeight = 106;
            this.cbo_Couleur_Layer_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Couleur_Layer_3.DropDownWidth = 200;
            this.cbo_Couleur_Layer_3.ImageList = null;
            this.cbo_Couleur_Layer_3.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Couleur_Layer_3.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.ItemData;
            this.cbo_Couleur_Layer_3.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbo_Couleur_Layer_3.LabelUnderLine = false;
            this.cbo_Couleur_Layer_3.Location = new System.Drawing.Point(627, 188);
            this.cbo_Couleur_Layer_3.Name = "cbo_Couleur_Layer_3";
            this.cbo_Couleur_Layer_3.SelectedKey = null;
            this.cbo_Couleur_Layer_3.Size = new System.Drawing.Size(266, 21);
            this.cbo_Couleur_Layer_3.TabIndex = 29;
            this.cbo_Couleur_Layer_3.Tag = "C2";
            this.cbo_Couleur_Layer_3.LeftButtonClick += new System.EventHandler(this.cbo_Couleur_x_LeftButtonClick);
            this.cbo_Couleur_Layer_3.SelectedIndexChanged += new System.EventHandler(this.cbo_Couleur_x_SelectedIndexChanged);
            // 
            // cbo_Couleur_Layer_2
            // 
            this.cbo_Couleur_Layer_2.BoxLeft = 24;
            this.cbo_Couleur_Layer_2.BoxWidth = 240;
            this.cbo_Couleur_Layer_2.DropDownAutoSize = true;
            this.cbo_Couleur_Layer_2.DropDownHeight = 106;
            this.cbo_Couleur_Layer_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Couleur_Layer_2.DropDownWidth = 200;
            this.cbo_Couleur_Layer_2.ImageList = null;
            this.cbo_Couleur_Layer_2.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Couleur_Layer_2.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.ItemData;
            this.cbo_Couleur_Layer_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbo_Couleur_Layer_2.LabelUnderLine = false;
            this.cbo_Couleur_Layer_2.Location = new System.Drawing.Point(627, 145);
            this.cbo_Couleur_Layer_2.Name = "cbo_Couleur_Layer_2";
            this.cbo_Couleur_Layer_2.SelectedKey = null;
            this.cbo_Couleur_Layer_2.Size = new System.Drawing.Size(266, 21);
            this.cbo_Couleur_Layer_2.TabIndex = 22;
            this.cbo_Couleur_Layer_2.Tag = "C1";
            this.cbo_Couleur_Layer_2.LeftButtonClick += new System.EventHandler(this.cbo_Couleur_x_LeftButtonClick);
            this.cbo_Couleur_Layer_2.SelectedIndexChanged += new System.EventHandler(this.cbo_Couleur_x_SelectedIndexChanged);
            // 
            // txt_Zone_Layer_2_A
            // 
            this.txt_Zone_Layer_2_A.Autoscaling = true;
            this.txt_Zone_Layer_2_A.BoxWidth = 140;
            this.txt_Zone_Layer_2_A.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_2_A.LabelUnderLine = false;
            this.txt_Zone_Layer_2_A.Location = new System.Drawing.Point(2, 147);
            this.txt_Zone_Layer_2_A.MinValue = int.MinValue;
            this.txt_Zone_Layer_2_A.Name = "txt_Zone_Layer_2_A";
            this.txt_Zone_Layer_2_A.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_2_A.Rbtn2Image")));
            this.txt_Zone_Layer_2_A.Rbtn2Visible = true;
            this.txt_Zone_Layer_2_A.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_2_A.RbtnImage")));
            this.txt_Zone_Layer_2_A.RbtnVisible = true;
            this.txt_Zone_Layer_2_A.ReadOnly = true;
            this.txt_Zone_Layer_2_A.ShowTooltipOnText = true;
            this.txt_Zone_Layer_2_A.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_2_A.TabIndex = 17;
            this.txt_Zone_Layer_2_A.Tag = "1;0";
            this.txt_Zone_Layer_2_A.ToolTipLButton = "";
            this.txt_Zone_Layer_2_A.ToolTipRButton = "";
            this.txt_Zone_Layer_2_A.ToolTipRButton2 = "";
            this.txt_Zone_Layer_2_A.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_2_A.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_2_A.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_2_B
            // 
            this.txt_Zone_Layer_2_B.Autoscaling = true;
            this.txt_Zone_Layer_2_B.BoxWidth = 140;
            this.txt_Zone_Layer_2_B.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_2_B.LabelUnderLine = false;
            this.txt_Zone_Layer_2_B.Location = new System.Drawing.Point(203, 147);
            this.txt_Zone_Layer_2_B.MinValue = int.MinValue;
            this.txt_Zone_Layer_2_B.Name = "txt_Zone_Layer_2_B";
            this.txt_Zone_Layer_2_B.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_2_B.Rbtn2Image")));
            this.txt_Zone_Layer_2_B.Rbtn2Visible = true;
            this.txt_Zone_Layer_2_B.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_2_B.RbtnImage")));
            this.txt_Zone_Layer_2_B.RbtnVisible = true;
            this.txt_Zone_Layer_2_B.ReadOnly = true;
            this.txt_Zone_Layer_2_B.ShowTooltipOnText = true;
            this.txt_Zone_Layer_2_B.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_2_B.TabIndex = 18;
            this.txt_Zone_Layer_2_B.Tag = "1;1";
            this.txt_Zone_Layer_2_B.ToolTipLButton = "";
            this.txt_Zone_Layer_2_B.ToolTipRButton = "";
            this.txt_Zone_Layer_2_B.ToolTipRButton2 = "";
            this.txt_Zone_Layer_2_B.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_2_B.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_2_B.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_2_C
            // 
            this.txt_Zone_Layer_2_C.Autoscaling = true;
            this.txt_Zone_Layer_2_C.BoxWidth = 140;
            this.txt_Zone_Layer_2_C.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_2_C.LabelUnderLine = false;
            this.txt_Zone_Layer_2_C.Location = new System.Drawing.Point(403, 147);
            this.txt_Zone_Layer_2_C.MinValue = int.MinValue;
            this.txt_Zone_Layer_2_C.Name = "txt_Zone_Layer_2_C";
            this.txt_Zone_Layer_2_C.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_2_C.Rbtn2Image")));
            this.txt_Zone_Layer_2_C.Rbtn2Visible = true;
            this.txt_Zone_Layer_2_C.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_2_C.RbtnImage")));
            this.txt_Zone_Layer_2_C.RbtnVisible = true;
            this.txt_Zone_Layer_2_C.ReadOnly = true;
            this.txt_Zone_Layer_2_C.ShowTooltipOnText = true;
            this.txt_Zone_Layer_2_C.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_2_C.TabIndex = 19;
            this.txt_Zone_Layer_2_C.Tag = "1;2";
            this.txt_Zone_Layer_2_C.ToolTipLButton = "";
            this.txt_Zone_Layer_2_C.ToolTipRButton = "";
            this.txt_Zone_Layer_2_C.ToolTipRButton2 = "";
            this.txt_Zone_Layer_2_C.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_2_C.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_2_C.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_3_A
            // 
            this.txt_Zone_Layer_3_A.Autoscaling = true;
            this.txt_Zone_Layer_3_A.BoxWidth = 140;
            this.txt_Zone_Layer_3_A.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_3_A.LabelUnderLine = false;
            this.txt_Zone_Layer_3_A.Location = new System.Drawing.Point(3, 191);
            this.txt_Zone_Layer_3_A.MinValue = int.MinValue;
            this.txt_Zone_Layer_3_A.Name = "txt_Zone_Layer_3_A";
            this.txt_Zone_Layer_3_A.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_3_A.Rbtn2Image")));
            this.txt_Zone_Layer_3_A.Rbtn2Visible = true;
            this.txt_Zone_Layer_3_A.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_3_A.RbtnImage")));
            this.txt_Zone_Layer_3_A.RbtnVisible = true;
            this.txt_Zone_Layer_3_A.ReadOnly = true;
            this.txt_Zone_Layer_3_A.ShowTooltipOnText = true;
            this.txt_Zone_Layer_3_A.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_3_A.TabIndex = 24;
            this.txt_Zone_Layer_3_A.Tag = "2;0";
            this.txt_Zone_Layer_3_A.ToolTipLButton = "";
            this.txt_Zone_Layer_3_A.ToolTipRButton = "";
            this.txt_Zone_Layer_3_A.ToolTipRButton2 = "";
            this.txt_Zone_Layer_3_A.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_3_A.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_3_A.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_3_B
            // 
            this.txt_Zone_Layer_3_B.Autoscaling = true;
            this.txt_Zone_Layer_3_B.BoxWidth = 140;
            this.txt_Zone_Layer_3_B.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_3_B.LabelUnderLine = false;
            this.txt_Zone_Layer_3_B.Location = new System.Drawing.Point(203, 191);
            this.txt_Zone_Layer_3_B.MinValue = int.MinValue;
            this.txt_Zone_Layer_3_B.Name = "txt_Zone_Layer_3_B";
            this.txt_Zone_Layer_3_B.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_3_B.Rbtn2Image")));
            this.txt_Zone_Layer_3_B.Rbtn2Visible = true;
            this.txt_Zone_Layer_3_B.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_3_B.RbtnImage")));
            this.txt_Zone_Layer_3_B.RbtnVisible = true;
            this.txt_Zone_Layer_3_B.ReadOnly = true;
            this.txt_Zone_Layer_3_B.ShowTooltipOnText = true;
            this.txt_Zone_Layer_3_B.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_3_B.TabIndex = 25;
            this.txt_Zone_Layer_3_B.Tag = "2;1";
            this.txt_Zone_Layer_3_B.ToolTipLButton = "";
            this.txt_Zone_Layer_3_B.ToolTipRButton = "";
            this.txt_Zone_Layer_3_B.ToolTipRButton2 = "";
            this.txt_Zone_Layer_3_B.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_3_B.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_3_B.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_5_C
            // 
            this.txt_Zone_Layer_5_C.Autoscaling = true;
            this.txt_Zone_Layer_5_C.BoxWidth = 140;
            this.txt_Zone_Layer_5_C.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_5_C.LabelUnderLine = false;
            this.txt_Zone_Layer_5_C.Location = new System.Drawing.Point(403, 278);
            this.txt_Zone_Layer_5_C.MinValue = int.MinValue;
            this.txt_Zone_Layer_5_C.Name = "txt_Zone_Layer_5_C";
            this.txt_Zone_Layer_5_C.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_5_C.Rbtn2Image")));
            this.txt_Zone_Layer_5_C.Rbtn2Visible = true;
            this.txt_Zone_Layer_5_C.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_5_C.RbtnImage")));
            this.txt_Zone_Layer_5_C.RbtnVisible = true;
            this.txt_Zone_Layer_5_C.ReadOnly = true;
            this.txt_Zone_Layer_5_C.ShowTooltipOnText = true;
            this.txt_Zone_Layer_5_C.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_5_C.TabIndex = 40;
            this.txt_Zone_Layer_5_C.Tag = "4;2";
            this.txt_Zone_Layer_5_C.ToolTipLButton = "";
            this.txt_Zone_Layer_5_C.ToolTipRButton = "";
            this.txt_Zone_Layer_5_C.ToolTipRButton2 = "";
            this.txt_Zone_Layer_5_C.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_5_C.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_5_C.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_3_C
            // 
            this.txt_Zone_Layer_3_C.Autoscaling = true;
            this.txt_Zone_Layer_3_C.BoxWidth = 140;
            this.txt_Zone_Layer_3_C.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_3_C.LabelUnderLine = false;
            this.txt_Zone_Layer_3_C.Location = new System.Drawing.Point(403, 190);
            this.txt_Zone_Layer_3_C.MinValue = int.MinValue;
            this.txt_Zone_Layer_3_C.Name = "txt_Zone_Layer_3_C";
            this.txt_Zone_Layer_3_C.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_3_C.Rbtn2Image")));
            this.txt_Zone_Layer_3_C.Rbtn2Visible = true;
            this.txt_Zone_Layer_3_C.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_3_C.RbtnImage")));
            this.txt_Zone_Layer_3_C.RbtnVisible = true;
            this.txt_Zone_Layer_3_C.ReadOnly = true;
            this.txt_Zone_Layer_3_C.ShowTooltipOnText = true;
            this.txt_Zone_Layer_3_C.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_3_C.TabIndex = 26;
            this.txt_Zone_Layer_3_C.Tag = "2;2";
            this.txt_Zone_Layer_3_C.ToolTipLButton = "";
            this.txt_Zone_Layer_3_C.ToolTipRButton = "";
            this.txt_Zone_Layer_3_C.ToolTipRButton2 = "";
            this.txt_Zone_Layer_3_C.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_3_C.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_3_C.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_5_B
            // 
            this.txt_Zone_Layer_5_B.Autoscaling = true;
            this.txt_Zone_Layer_5_B.BoxWidth = 140;
            this.txt_Zone_Layer_5_B.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_5_B.LabelUnderLine = false;
            this.txt_Zone_Layer_5_B.Location = new System.Drawing.Point(203, 280);
            this.txt_Zone_Layer_5_B.MinValue = int.MinValue;
            this.txt_Zone_Layer_5_B.Name = "txt_Zone_Layer_5_B";
            this.txt_Zone_Layer_5_B.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_5_B.Rbtn2Image")));
            this.txt_Zone_Layer_5_B.Rbtn2Visible = true;
            this.txt_Zone_Layer_5_B.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_5_B.RbtnImage")));
            this.txt_Zone_Layer_5_B.RbtnVisible = true;
            this.txt_Zone_Layer_5_B.ReadOnly = true;
            this.txt_Zone_Layer_5_B.ShowTooltipOnText = true;
            this.txt_Zone_Layer_5_B.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_5_B.TabIndex = 39;
            this.txt_Zone_Layer_5_B.Tag = "4;1";
            this.txt_Zone_Layer_5_B.ToolTipLButton = "";
            this.txt_Zone_Layer_5_B.ToolTipRButton = "";
            this.txt_Zone_Layer_5_B.ToolTipRButton2 = "";
            this.txt_Zone_Layer_5_B.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_5_B.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_5_B.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_4_A
            // 
            this.txt_Zone_Layer_4_A.Autoscaling = true;
            this.txt_Zone_Layer_4_A.BoxWidth = 140;
            this.txt_Zone_Layer_4_A.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_4_A.LabelUnderLine = false;
            this.txt_Zone_Layer_4_A.Location = new System.Drawing.Point(3, 235);
            this.txt_Zone_Layer_4_A.MinValue = int.MinValue;
            this.txt_Zone_Layer_4_A.Name = "txt_Zone_Layer_4_A";
            this.txt_Zone_Layer_4_A.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_4_A.Rbtn2Image")));
            this.txt_Zone_Layer_4_A.Rbtn2Visible = true;
            this.txt_Zone_Layer_4_A.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_4_A.RbtnImage")));
            this.txt_Zone_Layer_4_A.RbtnVisible = true;
            this.txt_Zone_Layer_4_A.ReadOnly = true;
            this.txt_Zone_Layer_4_A.ShowTooltipOnText = true;
            this.txt_Zone_Layer_4_A.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_4_A.TabIndex = 31;
            this.txt_Zone_Layer_4_A.Tag = "3;0";
            this.txt_Zone_Layer_4_A.ToolTipLButton = "";
            this.txt_Zone_Layer_4_A.ToolTipRButton = "";
            this.txt_Zone_Layer_4_A.ToolTipRButton2 = "";
            this.txt_Zone_Layer_4_A.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_4_A.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_4_A.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_5_A
            // 
            this.txt_Zone_Layer_5_A.Autoscaling = true;
            this.txt_Zone_Layer_5_A.BoxWidth = 140;
            this.txt_Zone_Layer_5_A.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_5_A.LabelUnderLine = false;
            this.txt_Zone_Layer_5_A.Location = new System.Drawing.Point(3, 279);
            this.txt_Zone_Layer_5_A.MinValue = int.MinValue;
            this.txt_Zone_Layer_5_A.Name = "txt_Zone_Layer_5_A";
            this.txt_Zone_Layer_5_A.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_5_A.Rbtn2Image")));
            this.txt_Zone_Layer_5_A.Rbtn2Visible = true;
            this.txt_Zone_Layer_5_A.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_5_A.RbtnImage")));
            this.txt_Zone_Layer_5_A.RbtnVisible = true;
            this.txt_Zone_Layer_5_A.ReadOnly = true;
            this.txt_Zone_Layer_5_A.ShowTooltipOnText = true;
            this.txt_Zone_Layer_5_A.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_5_A.TabIndex = 38;
            this.txt_Zone_Layer_5_A.Tag = "4;0";
            this.txt_Zone_Layer_5_A.ToolTipLButton = "";
            this.txt_Zone_Layer_5_A.ToolTipRButton = "";
            this.txt_Zone_Layer_5_A.ToolTipRButton2 = "";
            this.txt_Zone_Layer_5_A.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_5_A.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_5_A.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_4_B
            // 
            this.txt_Zone_Layer_4_B.Autoscaling = true;
            this.txt_Zone_Layer_4_B.BoxWidth = 140;
            this.txt_Zone_Layer_4_B.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_4_B.LabelUnderLine = false;
            this.txt_Zone_Layer_4_B.Location = new System.Drawing.Point(203, 235);
            this.txt_Zone_Layer_4_B.MinValue = int.MinValue;
            this.txt_Zone_Layer_4_B.Name = "txt_Zone_Layer_4_B";
            this.txt_Zone_Layer_4_B.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_4_B.Rbtn2Image")));
            this.txt_Zone_Layer_4_B.Rbtn2Visible = true;
            this.txt_Zone_Layer_4_B.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_4_B.RbtnImage")));
            this.txt_Zone_Layer_4_B.RbtnVisible = true;
            this.txt_Zone_Layer_4_B.ReadOnly = true;
            this.txt_Zone_Layer_4_B.ShowTooltipOnText = true;
            this.txt_Zone_Layer_4_B.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_4_B.TabIndex = 32;
            this.txt_Zone_Layer_4_B.Tag = "3;1";
            this.txt_Zone_Layer_4_B.ToolTipLButton = "";
            this.txt_Zone_Layer_4_B.ToolTipRButton = "";
            this.txt_Zone_Layer_4_B.ToolTipRButton2 = "";
            this.txt_Zone_Layer_4_B.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_4_B.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_4_B.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_4_C
            // 
            this.txt_Zone_Layer_4_C.Autoscaling = true;
            this.txt_Zone_Layer_4_C.BoxWidth = 140;
            this.txt_Zone_Layer_4_C.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_4_C.LabelUnderLine = false;
            this.txt_Zone_Layer_4_C.Location = new System.Drawing.Point(403, 234);
            this.txt_Zone_Layer_4_C.MinValue = int.MinValue;
            this.txt_Zone_Layer_4_C.Name = "txt_Zone_Layer_4_C";
            this.txt_Zone_Layer_4_C.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_4_C.Rbtn2Image")));
            this.txt_Zone_Layer_4_C.Rbtn2Visible = true;
            this.txt_Zone_Layer_4_C.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_4_C.RbtnImage")));
            this.txt_Zone_Layer_4_C.RbtnVisible = true;
            this.txt_Zone_Layer_4_C.ReadOnly = true;
            this.txt_Zone_Layer_4_C.ShowTooltipOnText = true;
            this.txt_Zone_Layer_4_C.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_4_C.TabIndex = 33;
            this.txt_Zone_Layer_4_C.Tag = "3;2";
            this.txt_Zone_Layer_4_C.ToolTipLButton = "";
            this.txt_Zone_Layer_4_C.ToolTipRButton = "";
            this.txt_Zone_Layer_4_C.ToolTipRButton2 = "";
            this.txt_Zone_Layer_4_C.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_4_C.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_4_C.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // cbo_Couleur_Layer_1
            // 
            this.cbo_Couleur_Layer_1.BoxLeft = 24;
            this.cbo_Couleur_Layer_1.BoxWidth = 240;
            this.cbo_Couleur_Layer_1.DropDownAutoSize = true;
            this.cbo_Couleur_Layer_1.DropDownHeight = 106;
            this.cbo_Couleur_Layer_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Couleur_Layer_1.DropDownWidth = 200;
            this.cbo_Couleur_Layer_1.ImageList = null;
            this.cbo_Couleur_Layer_1.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Couleur_Layer_1.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.ItemData;
            this.cbo_Couleur_Layer_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbo_Couleur_Layer_1.LabelUnderLine = false;
            this.cbo_Couleur_Layer_1.LbtnButtonVisible = true;
            this.cbo_Couleur_Layer_1.LbtnImage = ((System.Drawing.Image)(resources.GetObject("cbo_Couleur_Layer_1.LbtnImage")));
            this.cbo_Couleur_Layer_1.Location = new System.Drawing.Point(627, 103);
            this.cbo_Couleur_Layer_1.Name = "cbo_Couleur_Layer_1";
            this.cbo_Couleur_Layer_1.SelectedKey = null;
            this.cbo_Couleur_Layer_1.Size = new System.Drawing.Size(266, 21);
            this.cbo_Couleur_Layer_1.TabIndex = 15;
            this.cbo_Couleur_Layer_1.Tag = "C0";
            this.cbo_Couleur_Layer_1.LeftButtonClick += new System.EventHandler(this.cbo_Couleur_x_LeftButtonClick);
            this.cbo_Couleur_Layer_1.SelectedIndexChanged += new System.EventHandler(this.cbo_Couleur_x_SelectedIndexChanged);
            // 
            // txt_Zone_Layer_1_C
            // 
            this.txt_Zone_Layer_1_C.Autoscaling = true;
            this.txt_Zone_Layer_1_C.BoxWidth = 140;
            this.txt_Zone_Layer_1_C.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_1_C.LabelUnderLine = false;
            this.txt_Zone_Layer_1_C.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_1_C.LbtnImage")));
            this.txt_Zone_Layer_1_C.LbtnVisible = true;
            this.txt_Zone_Layer_1_C.Location = new System.Drawing.Point(403, 104);
            this.txt_Zone_Layer_1_C.MinValue = int.MinValue;
            this.txt_Zone_Layer_1_C.Name = "txt_Zone_Layer_1_C";
            this.txt_Zone_Layer_1_C.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_1_C.Rbtn2Image")));
            this.txt_Zone_Layer_1_C.Rbtn2Visible = true;
            this.txt_Zone_Layer_1_C.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_1_C.RbtnImage")));
            this.txt_Zone_Layer_1_C.RbtnVisible = true;
            this.txt_Zone_Layer_1_C.ReadOnly = true;
            this.txt_Zone_Layer_1_C.ShowTooltipOnText = true;
            this.txt_Zone_Layer_1_C.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_1_C.TabIndex = 12;
            this.txt_Zone_Layer_1_C.Tag = "0;2";
            this.txt_Zone_Layer_1_C.ToolTipLButton = "";
            this.txt_Zone_Layer_1_C.ToolTipRButton = "";
            this.txt_Zone_Layer_1_C.ToolTipRButton2 = "";
            this.txt_Zone_Layer_1_C.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_1_C.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_1_C.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_1_B
            // 
            this.txt_Zone_Layer_1_B.Autoscaling = true;
            this.txt_Zone_Layer_1_B.BoxWidth = 140;
            this.txt_Zone_Layer_1_B.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_1_B.LabelUnderLine = false;
            this.txt_Zone_Layer_1_B.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_1_B.LbtnImage")));
            this.txt_Zone_Layer_1_B.LbtnVisible = true;
            this.txt_Zone_Layer_1_B.Location = new System.Drawing.Point(203, 104);
            this.txt_Zone_Layer_1_B.MinValue = int.MinValue;
            this.txt_Zone_Layer_1_B.Name = "txt_Zone_Layer_1_B";
            this.txt_Zone_Layer_1_B.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_1_B.Rbtn2Image")));
            this.txt_Zone_Layer_1_B.Rbtn2Visible = true;
            this.txt_Zone_Layer_1_B.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_1_B.RbtnImage")));
            this.txt_Zone_Layer_1_B.RbtnVisible = true;
            this.txt_Zone_Layer_1_B.ReadOnly = true;
            this.txt_Zone_Layer_1_B.ShowTooltipOnText = true;
            this.txt_Zone_Layer_1_B.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_1_B.TabIndex = 11;
            this.txt_Zone_Layer_1_B.Tag = "0;1";
            this.txt_Zone_Layer_1_B.ToolTipLButton = "";
            this.txt_Zone_Layer_1_B.ToolTipRButton = "";
            this.txt_Zone_Layer_1_B.ToolTipRButton2 = "";
            this.txt_Zone_Layer_1_B.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_1_B.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_1_B.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // txt_Zone_Layer_1_A
            // 
            this.txt_Zone_Layer_1_A.Autoscaling = true;
            this.txt_Zone_Layer_1_A.BoxWidth = 140;
            this.txt_Zone_Layer_1_A.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zone_Layer_1_A.LabelUnderLine = false;
            this.txt_Zone_Layer_1_A.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_1_A.LbtnImage")));
            this.txt_Zone_Layer_1_A.LbtnVisible = true;
            this.txt_Zone_Layer_1_A.Location = new System.Drawing.Point(3, 105);
            this.txt_Zone_Layer_1_A.MinValue = int.MinValue;
            this.txt_Zone_Layer_1_A.Name = "txt_Zone_Layer_1_A";
            this.txt_Zone_Layer_1_A.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_1_A.Rbtn2Image")));
            this.txt_Zone_Layer_1_A.Rbtn2Visible = true;
            this.txt_Zone_Layer_1_A.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Zone_Layer_1_A.RbtnImage")));
            this.txt_Zone_Layer_1_A.RbtnVisible = true;
            this.txt_Zone_Layer_1_A.ReadOnly = true;
            this.txt_Zone_Layer_1_A.ShowTooltipOnText = true;
            this.txt_Zone_Layer_1_A.Size = new System.Drawing.Size(200, 20);
            this.txt_Zone_Layer_1_A.TabIndex = 10;
            this.txt_Zone_Layer_1_A.Tag = "0;0";
            this.txt_Zone_Layer_1_A.ToolTipLButton = "";
            this.txt_Zone_Layer_1_A.ToolTipRButton = "";
            this.txt_Zone_Layer_1_A.ToolTipRButton2 = "";
            this.txt_Zone_Layer_1_A.LeftButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_LeftButtonClick);
            this.txt_Zone_Layer_1_A.RightButtonClick += new System.EventHandler(this.txt_Zone_Layer_x_RightButtonClick);
            this.txt_Zone_Layer_1_A.RightButton2Click += new System.EventHandler(this.txt_Zone_Layer_x_RightButton2Click);
            // 
            // rad_Couleur_Degrade
            // 
            this.rad_Couleur_Degrade.AutoSize = true;
            this.rad_Couleur_Degrade.Location = new System.Drawing.Point(606, 41);
            this.rad_Couleur_Degrade.Name = "rad_Couleur_Degrade";
            this.rad_Couleur_Degrade.Size = new System.Drawing.Size(90, 17);
            this.rad_Couleur_Degrade.TabIndex = 6;
        }
    }
}
