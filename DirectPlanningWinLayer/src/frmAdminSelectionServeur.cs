/*
 * A fixed-size dialog that asks whether to administer databases on this computer or on a remote
 * server, and exposes the choice through Selection_Local and Serveur. The claBag constructor
 * localizes the captions, and Formulaire_Configurer can force the remote option. The server list
 * is filled lazily, on the first drop-down of the combo box while remote is checked. OK keeps the
 * dialog open until a remote choice has a server name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated]
	public class frmAdminSelectionServeur : Form
	{
		private IContainer components;

		internal PictureBox img_ClePassword;

		internal RadioButton rdo_Serveur_Local;

		internal RadioButton rdo_Serveur_Distant;

		internal Button btn_Annuler;

		internal Button btn_OK;

		internal ComboBox cbo_Liste_Serveurs;

		internal Label lbl_Titre;

		private bool _blnDistantUniquement;

		private claBaseSQLSERVER _oServeur;

		/// <summary>
		/// Set only by the claBag constructor; localization, list loading and the OK check all read
		/// it.
		/// </summary>
		private claBag _obag;

		/// <summary>
		/// Set only after f_Charge_Liste_Serveur returns, so the search runs once per dialog; if
		/// loading throws, it stays false and the next drop-down retries.
		/// </summary>
		private bool _blnListeChargee;

		public bool Selection_Local => rdo_Serveur_Local.Checked;

		/// <summary>
		/// Returns the combo box text, which may be typed rather than picked from the loaded list.
		/// </summary>
		public string Serveur => cbo_Liste_Serveurs.Text;

		[DebuggerNonUserCode]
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

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmAdminSelectionServeur));
			this.img_ClePassword = new System.Windows.Forms.PictureBox();
			this.rdo_Serveur_Local = new System.Windows.Forms.RadioButton();
			this.rdo_Serveur_Distant = new System.Windows.Forms.RadioButton();
			this.rdo_Serveur_Distant.CheckedChanged += new System.EventHandler(rdo_Serveur_Distant_CheckedChanged);
			this.btn_Annuler = new System.Windows.Forms.Button();
			this.btn_Annuler.Click += new System.EventHandler(btn_Annuler_Click);
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_OK.Click += new System.EventHandler(btn_OK_Click);
			this.cbo_Liste_Serveurs = new System.Windows.Forms.ComboBox();
			this.cbo_Liste_Serveurs.DropDown += new System.EventHandler(cbo_Liste_Serveurs_DropDown);
			this.lbl_Titre = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.img_ClePassword)).BeginInit();
			base.SuspendLayout();
			this.img_ClePassword.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("img_ClePassword.BackgroundImage");
			this.img_ClePassword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.img_ClePassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.img_ClePassword.Enabled = false;
			this.img_ClePassword.Location = new System.Drawing.Point(0, 0);
			this.img_ClePassword.Name = "img_ClePassword";
			this.img_ClePassword.Size = new System.Drawing.Size(423, 60);
			this.img_ClePassword.TabIndex = 4;
			this.img_ClePassword.TabStop = false;
			this.rdo_Serveur_Local.AutoSize = true;
			this.rdo_Serveur_Local.Checked = true;
			this.rdo_Serveur_Local.Location = new System.Drawing.Point(12, 98);
			this.rdo_Serveur_Local.Name = "rdo_Serveur_Local";
			this.rdo_Serveur_Local.Size = new System.Drawing.Size(47, 17);
			this.rdo_Serveur_Local.TabIndex = 5;
			this.rdo_Serveur_Local.TabStop = true;
			this.rdo_Serveur_Local.Text = "local";
			this.rdo_Serveur_Local.UseVisualStyleBackColor = true;
			this.rdo_Serveur_Distant.AutoSize = true;
			this.rdo_Serveur_Distant.Location = new System.Drawing.Point(12, 121);
			this.rdo_Serveur_Distant.Name = "rdo_Serveur_Distant";
			this.rdo_Serveur_Distant.Size = new System.Drawing.Size(56, 17);
			this.rdo_Serveur_Distant.TabIndex = 6;
			this.rdo_Serveur_Distant.Text = "distant";
			this.rdo_Serveur_Distant.UseVisualStyleBackColor = true;
			this.btn_Annuler.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btn_Annuler.Location = new System.Drawing.Point(336, 156);
			this.btn_Annuler.Name = "btn_Annuler";
			this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
			this.btn_Annuler.TabIndex = 7;
			this.btn_Annuler.Text = "Annuler";
			this.btn_Annuler.UseVisualStyleBackColor = true;
			this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btn_OK.Location = new System.Drawing.Point(255, 156);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 8;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.cbo_Liste_Serveurs.Enabled = false;
			this.cbo_Liste_Serveurs.FormattingEnabled = true;
			this.cbo_Liste_Serveurs.Location = new System.Drawing.Point(187, 120);
			this.cbo_Liste_Serveurs.Name = "cbo_Liste_Serveurs";
			this.cbo_Liste_Serveurs.Size = new System.Drawing.Size(224, 21);
			this.cbo_Liste_Serveurs.TabIndex = 9;
			this.lbl_Titre.AutoSize = true;
			this.lbl_Titre.Location = new System.Drawing.Point(12, 73);
			this.lbl_Titre.Name = "lbl_Titre";
			this.lbl_Titre.Size = new System.Drawing.Size(27, 13);
			this.lbl_Titre.TabIndex = 10;
			this.lbl_Titre.Text = "xxxx";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(423, 191);
			base.Controls.Add(this.lbl_Titre);
			base.Controls.Add(this.cbo_Liste_Serveurs);
			base.Controls.Add(this.btn_OK);
			base.Controls.Add(this.btn_Annuler);
			base.Controls.Add(this.rdo_Serveur_Distant);
			base.Controls.Add(this.rdo_Serveur_Local);
			base.Controls.Add(this.img_ClePassword);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmAdminSelectionServeur";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmAdminSelectionServeur";
			((System.ComponentModel.ISupportInitialize)(this.img_ClePassword)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public frmAdminSelectionServeur()
		{
			InitializeComponent();
			_blnDistantUniquement = false;
			_oServeur = new claBaseSQLSERVER();
		}

		public frmAdminSelectionServeur(claBag p_oBag)
			: this()
		{
			_obag = p_oBag;
			_blnListeChargee = false;
			Formulaire_Localiser();
		}

		/// <summary>
		/// Passing true hides the local option and checks remote, which enables the combo box
		/// through the CheckedChanged handler; passing false does not show the local option again.
		/// </summary>
		public void Formulaire_Configurer(bool p_blnDistantUniquement)
		{
			_blnDistantUniquement = p_blnDistantUniquement;
			if (_blnDistantUniquement)
			{
				rdo_Serveur_Local.Visible = false;
				rdo_Serveur_Distant.Checked = true;
			}
		}

		private void Formulaire_Localiser()
		{
			this.Text = _obag.Local.GetText(Asy.Id_Res, "_#2809", "Accès à l'administration des bases", Array.Empty<string>());
			lbl_Titre.Text = _obag.Local.GetText(Asy.Id_Res, "_#3305", "Sélectionnez le serveur sur lequel vous désirez vous connecter.", Array.Empty<string>());
			rdo_Serveur_Local.Text = _obag.Local.GetText(Asy.Id_Res, "_#3306", "Cet ordinateur", Array.Empty<string>());
			rdo_Serveur_Distant.Text = _obag.Local.GetText(Asy.Id_Res, "_#3307", "Un autre serveur :", Array.Empty<string>());
		}

		private void f_Charge_Liste_Serveur()
		{
			_obag.Progression.Titre = _obag.Local.GetText(Asy.Id_Res, "_#2301", "Administration des bases %1", new string[1] { "DirectPlanning 4" });
			_obag.Progression.ModifierProgression1(0, _obag.Local.GetText(Asy.Id_Res, "_#3308", "Recherche des serveurs disponibles", Array.Empty<string>()));
			claCollectionSQLSERVER oListeInstances = new claCollectionSQLSERVER();
			cbo_Liste_Serveurs.Items.Clear();
			foreach (claInstanceSQLSERVER instance in oListeInstances.Instances)
			{
				// Only instances with this name, compared ignoring case, kana type and width, add
				// their server name to the list.
				if (CultureInfo.CurrentCulture.CompareInfo.Compare(instance.NomInstance, "SQLEXPRESS_VSW", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
				{
					cbo_Liste_Serveurs.Items.Add(instance.NomServeur);
				}
			}
			BringToFront();
			BringToFront();
			BringToFront();
		}

		private void btn_Annuler_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			// A local choice needs no server; a remote choice with empty text shows a message and
			// leaves the dialog open with no DialogResult set.
			if (rdo_Serveur_Distant.Checked && string.IsNullOrEmpty(Serveur))
			{
				MessageBox.Show(_obag.Local.GetText(Asy.Id_Res, "_#3309", "Vous devez sélectionner un serveur.", Array.Empty<string>()), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				base.DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void rdo_Serveur_Distant_CheckedChanged(object sender, EventArgs e)
		{
			cbo_Liste_Serveurs.Enabled = rdo_Serveur_Distant.Checked;
		}

		private void cbo_Liste_Serveurs_DropDown(object sender, EventArgs e)
		{
			if (rdo_Serveur_Distant.Checked && !_blnListeChargee)
			{
				f_Charge_Liste_Serveur();
				_blnListeChargee = true;
			}
		}
	}
}
