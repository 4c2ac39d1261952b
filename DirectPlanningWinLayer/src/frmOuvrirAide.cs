/*
 * Shows a dialog of PDF guides in French or English and opens the one the user clicks. The
 * constructor builds the controls, stores the shared bag, picks the starting language from the
 * user's settings, attaches a full file path to each guide link, and then replaces the designer
 * texts with localized ones. The two radio buttons toggle which of two overlapping link panels is
 * visible. All eight links go through one click handler, which opens the stored path when the file
 * exists and warns otherwise. The About button hands off to the main window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DirectPlanning;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated]
	public class frmOuvrirAide : Form
	{
		private System.ComponentModel.IContainer components;

		internal VSctlGradientPanel pnlFrancais;

		internal VSctlGradientPanel pnlEnglish;

		internal Label lbl_doc;

		internal RadioButton rdb_francais;

		internal RadioButton rdb_english;

		internal LinkLabel lnk_en_service;

		internal LinkLabel lnk_en_projet;

		internal LinkLabel lnk_en_industrie;

		internal LinkLabel lnk_en_admin;

		internal LinkLabel lnk_fr_service;

		internal LinkLabel lnk_fr_projet;

		internal LinkLabel lnk_fr_industrie;

		internal LinkLabel lnk_fr_admin;

		internal Panel Pan_logo;

		internal PictureBox Pic_logo;

		internal Button btnFermer;

		internal Button btnAPropos;

		internal VSctlGradientPanel pnl_licence;

		internal VSctlGradientPanel PanelDegrade2;

		private const string _cstDirEnglish = "\\doc\\en\\";

		private const string _cstDirFrancais = "\\doc\\fr\\";

		private const string _cstGuideAdminFr = "Direct Planning - Guide d’administration et d’utilisation.pdf";

		private const string _cstGuideAdminEn = "Direct Planning - Administrator and User Guide.pdf";

		private const string _cstGuideUtilIndusFr = "DirectPlanning3_Utilisateur_Industrie.pdf";

		private const string _cstGuideUtilProjetFr = "DirectPlanning3_Utilisateur_Projet.pdf";

		private const string _cstGuideUtilServiceFr = "DirectPlanning3_Utilisateur_Service.pdf";

		private const string _cstGuideUtilIndusEn = "DirectPlanning3_User_Industry.pdf";

		private const string _cstGuideUtilProjetEn = "DirectPlanning3_User_Project.pdf";

		private const string _cstGuideUtilServiceEn = "DirectPlanning3_User_Service.pdf";

		/// <summary>
		/// Holds the bag passed to the constructor. The language setting and every localized text,
		/// including the missing-file warning, are read through it, so it is null until the
		/// constructor assigns it.
		/// </summary>
		private claBag _obag;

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
				// Runs even if disposing the components throws.
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Creates every control and wires all eight guide links to the single link handler and
		/// both radio buttons to ChangerLangue. The French panel starts visible and the English one
		/// hidden, matching rdb_francais starting checked. In each panel only the admin link starts
		/// visible; the industry, project and service links start hidden.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager obj = new System.ComponentModel.ComponentResourceManager(typeof(frmOuvrirAide));
			pnlFrancais = new VSctlGradientPanel();
			lnk_fr_service = new LinkLabel();
			lnk_fr_service.LinkClicked += lnk_fr_admin_LinkClicked;
			lnk_fr_projet = new LinkLabel();
			lnk_fr_projet.LinkClicked += lnk_fr_admin_LinkClicked;
			lnk_fr_industrie = new LinkLabel();
			lnk_fr_industrie.LinkClicked += lnk_fr_admin_LinkClicked;
			lnk_fr_admin = new LinkLabel();
			lnk_fr_admin.LinkClicked += lnk_fr_admin_LinkClicked;
			pnlEnglish = new VSctlGradientPanel();
			lnk_en_service = new LinkLabel();
			lnk_en_service.LinkClicked += lnk_fr_admin_LinkClicked;
			lnk_en_projet = new LinkLabel();
			lnk_en_projet.LinkClicked += lnk_fr_admin_LinkClicked;
			lnk_en_industrie = new LinkLabel();
			lnk_en_industrie.LinkClicked += lnk_fr_admin_LinkClicked;
			lnk_en_admin = new LinkLabel();
			lnk_en_admin.LinkClicked += lnk_fr_admin_LinkClicked;
			lbl_doc = new Label();
			rdb_francais = new RadioButton();
			rdb_francais.CheckedChanged += ChangerLangue;
			rdb_english = new RadioButton();
			rdb_english.CheckedChanged += ChangerLangue;
			Pan_logo = new Panel();
			Pic_logo = new PictureBox();
			btnFermer = new Button();
			btnFermer.Click += btnFermer_Click;
			btnAPropos = new Button();
			btnAPropos.Click += btnAPropos_Click;
			pnl_licence = new VSctlGradientPanel();
			PanelDegrade2 = new VSctlGradientPanel();
			pnlFrancais.SuspendLayout();
			pnlEnglish.SuspendLayout();
			Pan_logo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Pic_logo).BeginInit();
			pnl_licence.SuspendLayout();
			PanelDegrade2.SuspendLayout();
			SuspendLayout();
			pnlFrancais.BackColor = Color.Transparent;
			pnlFrancais.Controls.Add(lnk_fr_service);
			pnlFrancais.Controls.Add(lnk_fr_projet);
			pnlFrancais.Controls.Add(lnk_fr_industrie);
			pnlFrancais.Controls.Add(lnk_fr_admin);
			pnlFrancais.GradientAlpha = 0f;
			pnlFrancais.GradientColorEnd = Color.Transparent;
			pnlFrancais.GradientColorStart = Color.Transparent;
			pnlFrancais.Location = new Point(31, 14);
			pnlFrancais.Name = "pnlFrancais";
			pnlFrancais.Size = new Size(326, 128);
			pnlFrancais.TabIndex = 502;
			lnk_fr_service.AutoSize = true;
			lnk_fr_service.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lnk_fr_service.Location = new Point(2, 97);
			lnk_fr_service.Name = "lnk_fr_service";
			lnk_fr_service.Size = new Size(202, 15);
			lnk_fr_service.TabIndex = 4;
			lnk_fr_service.TabStop = true;
			lnk_fr_service.Text = "Guide de l'utilisateur - Mode service";
			lnk_fr_service.Visible = false;
			lnk_fr_projet.AutoSize = true;
			lnk_fr_projet.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lnk_fr_projet.Location = new Point(2, 68);
			lnk_fr_projet.Name = "lnk_fr_projet";
			lnk_fr_projet.Size = new Size(195, 15);
			lnk_fr_projet.TabIndex = 3;
			lnk_fr_projet.TabStop = true;
			lnk_fr_projet.Text = "Guide de l'utilisateur - Mode projet";
			lnk_fr_projet.Visible = false;
			lnk_fr_industrie.AutoSize = true;
			lnk_fr_industrie.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lnk_fr_industrie.Location = new Point(2, 39);
			lnk_fr_industrie.Name = "lnk_fr_industrie";
			lnk_fr_industrie.Size = new Size(211, 15);
			lnk_fr_industrie.TabIndex = 2;
			lnk_fr_industrie.TabStop = true;
			lnk_fr_industrie.Text = "Guide de l'utilisateur - Mode industrie";
			lnk_fr_industrie.Visible = false;
			lnk_fr_admin.AutoSize = true;
			lnk_fr_admin.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lnk_fr_admin.Location = new Point(2, 10);
			lnk_fr_admin.Name = "lnk_fr_admin";
			lnk_fr_admin.Size = new Size(209, 15);
			lnk_fr_admin.TabIndex = 1;
			lnk_fr_admin.TabStop = true;
			lnk_fr_admin.Text = "Guide d’administration et d’utilisation";
			pnlEnglish.BackColor = Color.Transparent;
			pnlEnglish.Controls.Add(lnk_en_service);
			pnlEnglish.Controls.Add(lnk_en_projet);
			pnlEnglish.Controls.Add(lnk_en_industrie);
			pnlEnglish.Controls.Add(lnk_en_admin);
			pnlEnglish.GradientAlpha = 0f;
			pnlEnglish.GradientColorEnd = Color.Transparent;
			pnlEnglish.GradientColorStart = Color.Transparent;
			pnlEnglish.Location = new Point(34, 14);
			pnlEnglish.Name = "pnlEnglish";
			pnlEnglish.Size = new Size(326, 128);
			pnlEnglish.TabIndex = 503;
			pnlEnglish.Visible = false;
			lnk_en_service.AutoSize = true;
			lnk_en_service.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lnk_en_service.Location = new Point(2, 97);
			lnk_en_service.Name = "lnk_en_service";
			lnk_en_service.Size = new Size(259, 15);
			lnk_en_service.TabIndex = 3;
			lnk_en_service.TabStop = true;
			lnk_en_service.Text = "User guide - Service mode ( for now, in french)";
			lnk_en_service.Visible = false;
			lnk_en_projet.AutoSize = true;
			lnk_en_projet.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lnk_en_projet.Location = new Point(2, 68);
			lnk_en_projet.Name = "lnk_en_projet";
			lnk_en_projet.Size = new Size(260, 15);
			lnk_en_projet.TabIndex = 2;
			lnk_en_projet.TabStop = true;
			lnk_en_projet.Text = "User guide - Project mode ( for now, in french )";
			lnk_en_projet.Visible = false;
			lnk_en_industrie.AutoSize = true;
			lnk_en_industrie.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lnk_en_industrie.Location = new Point(2, 39);
			lnk_en_industrie.Name = "lnk_en_industrie";
			lnk_en_industrie.Size = new Size(154, 15);
			lnk_en_industrie.TabIndex = 1;
			lnk_en_industrie.TabStop = true;
			lnk_en_industrie.Text = "User guide - Industry mode";
			lnk_en_industrie.Visible = false;
			lnk_en_admin.AutoSize = true;
			lnk_en_admin.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lnk_en_admin.Location = new Point(2, 10);
			lnk_en_admin.Name = "lnk_en_admin";
			lnk_en_admin.Size = new Size(168, 15);
			lnk_en_admin.TabIndex = 0;
			lnk_en_admin.TabStop = true;
			lnk_en_admin.Text = "Administrator and User Guide";
			lbl_doc.AutoSize = true;
			lbl_doc.BackColor = Color.Transparent;
			lbl_doc.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lbl_doc.Location = new Point(5, 116);
			lbl_doc.Name = "lbl_doc";
			lbl_doc.Size = new Size(206, 17);
			lbl_doc.TabIndex = 504;
			lbl_doc.Text = "Documentation au format PDF :";
			rdb_francais.AutoSize = true;
			rdb_francais.BackColor = Color.Transparent;
			rdb_francais.Checked = true;
			rdb_francais.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			rdb_francais.Location = new Point(3, 16);
			rdb_francais.Name = "rdb_francais";
			rdb_francais.Size = new Size(96, 21);
			rdb_francais.TabIndex = 505;
			rdb_francais.TabStop = true;
			rdb_francais.Text = "en français";
			rdb_francais.UseVisualStyleBackColor = false;
			rdb_english.AutoSize = true;
			rdb_english.BackColor = Color.Transparent;
			rdb_english.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			rdb_english.Location = new Point(3, 45);
			rdb_english.Name = "rdb_english";
			rdb_english.Size = new Size(86, 21);
			rdb_english.TabIndex = 506;
			rdb_english.Text = "in english";
			rdb_english.UseVisualStyleBackColor = false;
			Pan_logo.BackColor = Color.White;
			Pan_logo.BorderStyle = BorderStyle.Fixed3D;
			Pan_logo.Controls.Add(Pic_logo);
			Pan_logo.Location = new Point(8, 8);
			Pan_logo.Name = "Pan_logo";
			Pan_logo.Size = new Size(489, 86);
			Pan_logo.TabIndex = 507;
			Pic_logo.BackgroundImage = (Image)obj.GetObject("Pic_logo.BackgroundImage");
			Pic_logo.BackgroundImageLayout = ImageLayout.Center;
			Pic_logo.ImeMode = ImeMode.NoControl;
			Pic_logo.Location = new Point(169, 4);
			Pic_logo.Name = "Pic_logo";
			Pic_logo.Size = new Size(150, 75);
			Pic_logo.SizeMode = PictureBoxSizeMode.StretchImage;
			Pic_logo.TabIndex = 1;
			Pic_logo.TabStop = false;
			btnFermer.DialogResult = DialogResult.Cancel;
			btnFermer.FlatStyle = FlatStyle.System;
			btnFermer.ImeMode = ImeMode.NoControl;
			btnFermer.Location = new Point(385, 316);
			btnFermer.Name = "btnFermer";
			btnFermer.Size = new Size(112, 24);
			btnFermer.TabIndex = 8;
			btnFermer.Text = "Fermer";
			btnAPropos.FlatStyle = FlatStyle.System;
			btnAPropos.ImeMode = ImeMode.NoControl;
			btnAPropos.Location = new Point(8, 316);
			btnAPropos.Name = "btnAPropos";
			btnAPropos.Size = new Size(210, 24);
			btnAPropos.TabIndex = 16;
			btnAPropos.Text = "A propos de Direct Planning";
			pnl_licence.BackColor = Color.White;
			pnl_licence.BorderStyle = BorderStyle.Fixed3D;
			pnl_licence.Controls.Add(pnlEnglish);
			pnl_licence.Controls.Add(pnlFrancais);
			pnl_licence.GradientAlpha = 0f;
			pnl_licence.GradientColorEnd = Color.Transparent;
			pnl_licence.GradientColorStart = Color.FromArgb(207, 218, 248);
			pnl_licence.Location = new Point(130, 136);
			pnl_licence.Name = "pnl_licence";
			pnl_licence.ShowGradientColor = true;
			pnl_licence.Size = new Size(367, 163);
			pnl_licence.TabIndex = 22;
			PanelDegrade2.BackColor = Color.FromArgb(196, 219, 255);
			PanelDegrade2.Controls.Add(rdb_francais);
			PanelDegrade2.Controls.Add(rdb_english);
			PanelDegrade2.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
			PanelDegrade2.GradientAlpha = 0f;
			PanelDegrade2.GradientColorEnd = Color.FromArgb(207, 218, 248);
			PanelDegrade2.GradientColorStart = Color.FromArgb(125, 177, 255);
			PanelDegrade2.Location = new Point(8, 136);
			PanelDegrade2.Name = "PanelDegrade2";
			PanelDegrade2.ShowGradientColor = true;
			PanelDegrade2.Size = new Size(116, 163);
			PanelDegrade2.TabIndex = 25;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.WhiteSmoke;
			CancelButton = btnFermer;
			ClientSize = new Size(509, 352);
			Controls.Add(PanelDegrade2);
			Controls.Add(pnl_licence);
			Controls.Add(btnAPropos);
			Controls.Add(btnFermer);
			Controls.Add(Pan_logo);
			Controls.Add(lbl_doc);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)obj.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmOuvrirAide";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Documentation Direct Planning";
			pnlFrancais.ResumeLayout(false);
			pnlFrancais.PerformLayout();
			pnlEnglish.ResumeLayout(false);
			pnlEnglish.PerformLayout();
			Pan_logo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)Pic_logo).EndInit();
			pnl_licence.ResumeLayout(false);
			PanelDegrade2.ResumeLayout(false);
			PanelDegrade2.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		public frmOuvrirAide(ref claBag p_oBag)
		{
			InitializeComponent();
			// Keep the bag before the next two calls, since both read settings and texts from it.
			_obag = p_oBag;
			Formulaire_Initialiser();
			// Run this after InitializeComponent so the localized texts replace the designer's
			// French texts. Each French string is the fallback when no translation is found.
			Formulaire_Localiser();
		}

		private void Formulaire_Initialiser()
		{
			// Only the exact value "fr" (binary comparison) picks French. Any other value, or
			// none, falls back to English. Checking a radio button raises ChangerLangue, which
			// shows the matching panel.
			if (Operators.ConditionalCompareObjectEqual(_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.AppLanguage), "fr", false))
			{
				rdb_francais.Checked = true;
			}
			else
			{
				rdb_english.Checked = true;
			}
			// Each link area starts at character 0 and takes its length from the path string, and
			// the full path is stored as link data for the click handler. For example, with
			// StartupPath "C:\App" the English admin link holds "C:\App\doc\en\Direct Planning -
			// Administrator and User Guide.pdf".
			string link = Application.StartupPath + "\\doc\\en\\Direct Planning - Administrator and User Guide.pdf";
			lnk_en_admin.Links.Add(0, link.Length, link);
			link = Application.StartupPath + "\\doc\\en\\DirectPlanning3_User_Industry.pdf";
			lnk_en_industrie.Links.Add(0, link.Length, link);
			link = Application.StartupPath + "\\doc\\en\\DirectPlanning3_User_Project.pdf";
			lnk_en_projet.Links.Add(0, link.Length, link);
			link = Application.StartupPath + "\\doc\\en\\DirectPlanning3_User_Service.pdf";
			lnk_en_service.Links.Add(0, link.Length, link);
			link = Application.StartupPath + "\\doc\\fr\\Direct Planning - Guide d’administration et d’utilisation.pdf";
			lnk_fr_admin.Links.Add(0, link.Length, link);
			link = Application.StartupPath + "\\doc\\fr\\DirectPlanning3_Utilisateur_Industrie.pdf";
			lnk_fr_industrie.Links.Add(0, link.Length, link);
			link = Application.StartupPath + "\\doc\\fr\\DirectPlanning3_Utilisateur_Projet.pdf";
			lnk_fr_projet.Links.Add(0, link.Length, link);
			link = Application.StartupPath + "\\doc\\fr\\DirectPlanning3_Utilisateur_Service.pdf";
			lnk_fr_service.Links.Add(0, link.Length, link);
		}

		private void Formulaire_Localiser()
		{
			// GetText takes the resource id, a text key and the French default.
			btnAPropos.Text = _obag.Local.GetText(Asy.Id_Res, "_#2187", "A propos de Direct Planning");
			btnFermer.Text = _obag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
			Text = _obag.Local.GetText(Asy.Id_Res, "_#2188", "Documentation Direct Planning");
			lbl_doc.Text = _obag.Local.GetText(Asy.Id_Res, "_#2189", "Documentation au format PDF :");
		}

		private void ChangerLangue(object sender, EventArgs e)
		{
			// Both language panels sit at the same spot inside pnl_licence, so exactly one must be
			// visible. Both radios fire this handler on a switch, and each call gives the same
			// result.
			pnlFrancais.Visible = rdb_francais.Checked;
			pnlEnglish.Visible = !rdb_francais.Checked;
		}

		private void btnFermer_Click(object sender, EventArgs e)
		{
			// Pressing Esc also lands here, because btnFermer is the form's CancelButton.
			Close();
		}

		private void btnAPropos_Click(object sender, EventArgs e)
		{
			// Opens the About window through the main form's default instance; this dialog is not
			// closed by it.
			frmMain.DefInstance.Action_Affiche_Apropos();
		}

		/// <summary>
		/// Every guide link shares this handler. Each link's data is the full PDF path set in
		/// Formulaire_Initialiser. The file opens with whatever program Windows associates with it,
		/// and a missing file shows the reinstall warning instead of starting anything.
		/// </summary>
		private void lnk_fr_admin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The same link data feeds both the existence check and Process.Start. Exists is false
			// for a missing file and also for a path that names a directory.
			if (new FileInfo(e.Link.LinkData.ToString()).Exists)
			{
				Process.Start(e.Link.LinkData.ToString());
			}
			else
			{
				MessageBox.Show(_obag.Local.GetText(Asy.Id_Res, "_#2190", "Le fichier n'existe pas. Veuillez réinstaller Direct Planning"), _obag.Local.GetText(Asy.Id_Res, "_#2191", "Fichier introuvable"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
