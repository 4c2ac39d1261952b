namespace DirectPlanning.WinLayer
{
		partial class frmAdminDetailSession
		{
				/// <summary>
				/// Clean up any resources being used.
				/// </summary>
				/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
				protected override void Dispose ( bool disposing )
				{
						try
						{
								if ( disposing && components != null )
								{
										components.Dispose ( );
								}
						}
						finally
						{
								base.Dispose ( disposing );
						}
				}
				#region Windows Form Designer generated code
				/// <summary>
				/// Required method for Designer support - do not modify
				/// the contents of this method with the code editor.
				/// </summary>
				private void InitializeComponent ( )
				{
            this.components = new System.ComponentModel.Container();
            this.btn_OK = new System.Windows.Forms.Button();
            this.tap_Events = new System.Windows.Forms.TabPage();
            this.txt_Events = new CalreVo.Controls.VSRichTextBox();
            this.tap_Generale = new CalreVo.Controls.VSCustomTabPage(this.components);
            this.txt_Nb_Imports = new CalreVo.Controls.VSTextBox();
            this.txt_Nb_Sauvegardes = new CalreVo.Controls.VSTextBox();
            this.chk_Erreur = new CalreVo.Controls.VSCheckBox();
            this.dat_dernier_import = new CalreVo.Controls.VSDateTimeBox();
            this.dat_derniere_sauvegarde = new CalreVo.Controls.VSDateTimeBox();
            this.txt_message_erreur = new CalreVo.Controls.VSTextBox();
            this.dat_date_debut = new CalreVo.Controls.VSDateTimeBox();
            this.chk_session_terminee = new CalreVo.Controls.VSCheckBox();
            this.txt_UserName = new CalreVo.Controls.VSTextBox();
            this.txt_nom_machine = new CalreVo.Controls.VSTextBox();
            this.txt_type_session = new CalreVo.Controls.VSTextBox();
            this.dat_date_fin = new CalreVo.Controls.VSDateTimeBox();
            this.txt_duree = new CalreVo.Controls.VSTextBox();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.tap_Events.SuspendLayout();
            this.tap_Generale.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.BackColor = System.Drawing.SystemColors.Control;
            this.btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.Location = new System.Drawing.Point(556, 409);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = "Fermer";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // tap_Events
            // 
            this.tap_Events.Controls.Add(this.txt_Events);
            this.tap_Events.Location = new System.Drawing.Point(4, 22);
            this.tap_Events.Name = "tap_Events";
            this.tap_Events.Padding = new System.Windows.Forms.Padding(3);
            this.tap_Events.Size = new System.Drawing.Size(633, 377);
            this.tap_Events.TabIndex = 0;
            this.tap_Events.Text = "Evenements";
            this.tap_Events.UseVisualStyleBackColor = true;
            // 
            // txt_Events
            // 
            this.txt_Events.Width = 624;
            this.txt_Events.Location = new System.Drawing.Point(1, 3);
            this.txt_Events.Multiline = true;
            this.txt_Events.Name = "txt_Events";
            this.txt_Events.ReadOnly = true;
            this.txt_Events.Size = new System.Drawing.Size(624, 368);
            this.txt_Events.TabIndex = 19;
            // 
            // tap_Generale
            // 
            this.tap_Generale.Controls.Add(this.txt_Nb_Imports);
            this.tap_Generale.Controls.Add(this.txt_Nb_Sauvegardes);
            this.tap_Generale.Controls.Add(this.chk_Erreur);
            this.tap_Generale.Controls.Add(this.dat_dernier_import);
            this.tap_Generale.Controls.Add(this.dat_derniere_sauvegarde);
            this.tap_Generale.Controls.Add(this.txt_message_erreur);
            this.tap_Generale.Controls.Add(this.dat_date_debut);
            this.tap_Generale.Controls.Add(this.chk_session_terminee);
            this.tap_Generale.Controls.Add(this.txt_UserName);
            this.tap_Generale.Controls.Add(this.txt_nom_machine);
            this.tap_Generale.Controls.Add(this.txt_type_session);
            this.tap_Generale.Controls.Add(this.dat_date_fin);
            this.tap_Generale.Controls.Add(this.txt_duree);
            this.tap_Generale.Location = new System.Drawing.Point(4, 22);
            this.tap_Generale.Name = "tap_Generale";
            this.tap_Generale.Padding = new System.Windows.Forms.Padding(3);
            this.tap_Generale.Size = new System.Drawing.Size(633, 377);
            this.tap_Generale.TabIndex = 0;
            this.tap_Generale.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            this.tap_Generale.Text = "Générale";
            this.tap_Generale.UseVisualStyleBackColor = true;
            // 
            // txt_Nb_Imports
            // 
            this.txt_Nb_Imports.Autoscaling = true;
            this.txt_Nb_Imports.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            this.txt_Nb_Imports.BoxWidth = 40;
            this.txt_Nb_Imports.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Nb_Imports.LabelText = "Nombre";
            this.txt_Nb_Imports.Location = new System.Drawing.Point(333, 152);
            this.txt_Nb_Imports.MinValue = -2147483648;
            this.txt_Nb_Imports.Name = "txt_Nb_Imports";
            this.txt_Nb_Imports.ReadOnly = true;
            this.txt_Nb_Imports.Size = new System.Drawing.Size(270, 20);
            this.txt_Nb_Imports.TabIndex = 23;
            this.txt_Nb_Imports.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Nb_Imports.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYesHide;
            // 
            // txt_Nb_Sauvegardes
            // 
            this.txt_Nb_Sauvegardes.Autoscaling = true;
            this.txt_Nb_Sauvegardes.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            this.txt_Nb_Sauvegardes.BoxWidth = 40;
            this.txt_Nb_Sauvegardes.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Nb_Sauvegardes.LabelText = "Nombre";
            this.txt_Nb_Sauvegardes.Location = new System.Drawing.Point(333, 117);
            this.txt_Nb_Sauvegardes.MinValue = -2147483648;
            this.txt_Nb_Sauvegardes.Name = "txt_Nb_Sauvegardes";
            this.txt_Nb_Sauvegardes.ReadOnly = true;
            this.txt_Nb_Sauvegardes.Size = new System.Drawing.Size(270, 20);
            this.txt_Nb_Sauvegardes.TabIndex = 22;
            this.txt_Nb_Sauvegardes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Nb_Sauvegardes.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYesHide;
            // 
            // chk_Erreur
            // 
            this.chk_Erreur.ImageList = null;
            this.chk_Erreur.LabelText = "Erreur";
            this.chk_Erreur.Location = new System.Drawing.Point(3, 213);
            this.chk_Erreur.Name = "chk_Erreur";
            this.chk_Erreur.RbtnButtonEnabled = false;
            this.chk_Erreur.ReadOnly = true;
            this.chk_Erreur.Size = new System.Drawing.Size(296, 16);
            this.chk_Erreur.TabIndex = 21;
            // 
            // dat_dernier_import
            // 
            this.dat_dernier_import.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            this.dat_dernier_import.Creneau = ((short)(30));
            this.dat_dernier_import.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dat_dernier_import.LabelText = "Date dernier import";
            this.dat_dernier_import.Location = new System.Drawing.Point(3, 152);
            this.dat_dernier_import.Name = "dat_dernier_import";
            this.dat_dernier_import.ReadOnly = true;
            this.dat_dernier_import.Size = new System.Drawing.Size(310, 20);
            this.dat_dernier_import.TabIndex = 19;
            this.dat_dernier_import.TimeBtnVisible = true;
            // 
            // dat_derniere_sauvegarde
            // 
            this.dat_derniere_sauvegarde.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            this.dat_derniere_sauvegarde.Creneau = ((short)(30));
            this.dat_derniere_sauvegarde.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dat_derniere_sauvegarde.LabelText = "Date derniere sauvegarde";
            this.dat_derniere_sauvegarde.Location = new System.Drawing.Point(3, 117);
            this.dat_derniere_sauvegarde.Name = "dat_derniere_sauvegarde";
            this.dat_derniere_sauvegarde.ReadOnly = true;
            this.dat_derniere_sauvegarde.Size = new System.Drawing.Size(310, 20);
            this.dat_derniere_sauvegarde.TabIndex = 20;
            this.dat_derniere_sauvegarde.TimeBtnVisible = true;
            // 
            // txt_message_erreur
            // 
            this.txt_message_erreur.Autoscaling = true;
            this.txt_message_erreur.BoxWidth = 454;
            this.txt_message_erreur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_message_erreur.LabelText = "Message d\'erreur";
            this.txt_message_erreur.Location = new System.Drawing.Point(0, 235);
            this.txt_message_erreur.MinValue = -2147483648;
            this.txt_message_erreur.Multiline = true;
            this.txt_message_erreur.Name = "txt_message_erreur";
            this.txt_message_erreur.ReadOnly = true;
            this.txt_message_erreur.Size = new System.Drawing.Size(608, 136);
            this.txt_message_erreur.TabIndex = 18;
            // 
            // dat_date_debut
            // 
            this.dat_date_debut.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            this.dat_date_debut.Creneau = ((short)(30));
            this.dat_date_debut.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dat_date_debut.LabelText = "Date début session";
            this.dat_date_debut.Location = new System.Drawing.Point(312, 12);
            this.dat_date_debut.Name = "dat_date_debut";
            this.dat_date_debut.ReadOnly = true;
            this.dat_date_debut.Size = new System.Drawing.Size(310, 20);
            this.dat_date_debut.TabIndex = 16;
            this.dat_date_debut.TimeBtnVisible = true;
            // 
            // chk_session_terminee
            // 
            this.chk_session_terminee.ImageList = null;
            this.chk_session_terminee.LabelText = "Session terminée";
            this.chk_session_terminee.Location = new System.Drawing.Point(3, 188);
            this.chk_session_terminee.Name = "chk_session_terminee";
            this.chk_session_terminee.RbtnButtonEnabled = false;
            this.chk_session_terminee.ReadOnly = true;
            this.chk_session_terminee.Size = new System.Drawing.Size(296, 16);
            this.chk_session_terminee.TabIndex = 15;
            // 
            // txt_UserName
            // 
            this.txt_UserName.Autoscaling = true;
            this.txt_UserName.BoxWidth = 140;
            this.txt_UserName.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_UserName.LabelText = "Utilisateur";
            this.txt_UserName.Location = new System.Drawing.Point(0, 47);
            this.txt_UserName.MinValue = -2147483648;
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.ReadOnly = true;
            this.txt_UserName.Size = new System.Drawing.Size(296, 20);
            this.txt_UserName.TabIndex = 14;
            // 
            // txt_nom_machine
            // 
            this.txt_nom_machine.Autoscaling = true;
            this.txt_nom_machine.BoxWidth = 140;
            this.txt_nom_machine.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_nom_machine.LabelText = "Nom de la machine";
            this.txt_nom_machine.Location = new System.Drawing.Point(0, 82);
            this.txt_nom_machine.MinValue = -2147483648;
            this.txt_nom_machine.Name = "txt_nom_machine";
            this.txt_nom_machine.ReadOnly = true;
            this.txt_nom_machine.Size = new System.Drawing.Size(296, 20);
            this.txt_nom_machine.TabIndex = 11;
            // 
            // txt_type_session
            // 
            this.txt_type_session.Autoscaling = true;
            this.txt_type_session.BoxWidth = 140;
            this.txt_type_session.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_type_session.LabelText = "Type de la session";
            this.txt_type_session.Location = new System.Drawing.Point(0, 12);
            this.txt_type_session.MinValue = -2147483648;
            this.txt_type_session.Name = "txt_type_session";
            this.txt_type_session.ReadOnly = true;
            this.txt_type_session.Size = new System.Drawing.Size(296, 20);
            this.txt_type_session.TabIndex = 12;
            // 
            // dat_date_fin
            // 
            this.dat_date_fin.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            this.dat_date_fin.Creneau = ((short)(30));
            this.dat_date_fin.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dat_date_fin.LabelText = "Date fin session";
            this.dat_date_fin.Location = new System.Drawing.Point(312, 47);
            this.dat_date_fin.Name = "dat_date_fin";
            this.dat_date_fin.ReadOnly = true;
            this.dat_date_fin.Size = new System.Drawing.Size(310, 20);
            this.dat_date_fin.TabIndex = 17;
            this.dat_date_fin.TimeBtnVisible = true;
            // 
            // txt_duree
            // 
            this.txt_duree.Autoscaling = true;
            this.txt_duree.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_duree.BoxWidth = 138;
            this.txt_duree.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_duree.LabelText = "Durée";
            this.txt_duree.Location = new System.Drawing.Point(312, 82);
            this.txt_duree.MinValue = -2147483648;
            this.txt_duree.Name = "txt_duree";
            this.txt_duree.ReadOnly = true;
            this.txt_duree.RightUnit = "s";
            this.txt_duree.Size = new System.Drawing.Size(291, 20);
            this.txt_duree.TabIndex = 13;
            this.txt_duree.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_duree.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYesHide;
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.tap_Generale);
            this.TabControl1.Controls.Add(this.tap_Events);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(641, 403);
            this.TabControl1.TabIndex = 13;
            // 
            // frmAdminDetailSession
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(641, 444);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdminDetailSession";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NonCommencee";

            this.tap_Events.ResumeLayout(false);
            this.tap_Generale.ResumeLayout(false);
            this.TabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
				}
				#endregion

				private System.ComponentModel.IContainer components;
				internal System.Windows.Forms.Button btn_OK;
				internal System.Windows.Forms.TabPage tap_Events;
				internal CalreVo.Controls.VSRichTextBox txt_Events;
				internal CalreVo.Controls.VSCustomTabPage tap_Generale;
				internal CalreVo.Controls.VSTextBox txt_Nb_Imports;
				internal CalreVo.Controls.VSTextBox txt_Nb_Sauvegardes;
				internal CalreVo.Controls.VSCheckBox chk_Erreur;
				internal CalreVo.Controls.VSDateTimeBox dat_dernier_import;
				internal CalreVo.Controls.VSDateTimeBox dat_derniere_sauvegarde;
				internal CalreVo.Controls.VSTextBox txt_message_erreur;
				internal CalreVo.Controls.VSDateTimeBox dat_date_debut;
				internal CalreVo.Controls.VSCheckBox chk_session_terminee;
				internal CalreVo.Controls.VSTextBox txt_UserName;
				internal CalreVo.Controls.VSTextBox txt_nom_machine;
				internal CalreVo.Controls.VSTextBox txt_type_session;
				internal CalreVo.Controls.VSDateTimeBox dat_date_fin;
				internal CalreVo.Controls.VSTextBox txt_duree;
				internal System.Windows.Forms.TabControl TabControl1;
		}
}
