/*
 * Shows a modal password dialog in one of two layouts: entering the administration password to
 * connect, or defining a new one with a confirmation box. The claBag constructor takes the
 * localisation object and the screen scale factors, and Formulaire_Configurer then picks the mode
 * and arranges the controls. OK and Return set _Btn_OK_clic and close, while Escape and Annuler
 * close without it. OnClosing validates only when that flag is set, and a failed check cancels the
 * close so the dialog stays open. _Password works both ways: the caller's value goes in before
 * showing, and the accepted entry comes out afterwards.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Kernel;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	/// <summary>
	/// Dialog that either asks for the administration password (Connexion mode) or has a new one
	/// entered and confirmed. After DialogResult.OK the caller reads the accepted value from
	/// Password.
	/// </summary>
	[DesignerGenerated]
	public class frmAdminLogin : Form
	{
		private IContainer components;

		internal CalreVo.Controls.VSTextBox txt_Password;

		internal Label lbl_Acces;

		internal PictureBox img_ClePassword;

		internal Button btn_Annuler;

		internal Button btn_Ok;

		internal CalreVo.Controls.VSTextBox txt_Confirm;

		private claBag _oBag;

		private ClaLocalisation _oLocal;

		private eModeSaisie _ModeSaisie;

		/// <summary>
		/// Set by btn_Ok_Click and read by OnClosing to decide whether this close is a validation
		/// attempt. A failed validation resets it to false.
		/// </summary>
		private bool _Btn_OK_clic;

		private bool _Btn_Escape_clic;

		/// <summary>
		/// Both scale factors are filled through ref by SetScaleFactor in the claBag constructor.
		/// Only the Connexion layout in Formulaire_Configurer reads them.
		/// </summary>
		private float _XScaleFactor;

		private float _YScaleFactor;

		private string _Login = "";

		/// <summary>
		/// In Connexion mode this value prefills the password box. In the other modes it is the
		/// previous password that the new entry must differ from. Only a successful validation
		/// overwrites it.
		/// </summary>
		private string _Password = "";

		public string Login
		{
			get
			{
				return _Login;
			}
			set
			{
				_Login = value;
			}
		}

		public string Password
		{
			get
			{
				return _Password;
			}
			set
			{
				_Password = value;
			}
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure base.Dispose runs even if disposing the components
			// throws.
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
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmAdminLogin));
			this.txt_Password = new CalreVo.Controls.VSTextBox();
			this.lbl_Acces = new System.Windows.Forms.Label();
			this.img_ClePassword = new System.Windows.Forms.PictureBox();
			this.btn_Annuler = new System.Windows.Forms.Button();
			this.btn_Annuler.Click += new System.EventHandler(btn_Annuler_Click);
			this.btn_Ok = new System.Windows.Forms.Button();
			this.btn_Ok.Click += new System.EventHandler(btn_Ok_Click);
			this.txt_Confirm = new CalreVo.Controls.VSTextBox();
			((System.ComponentModel.ISupportInitialize)(this.img_ClePassword)).BeginInit();
			base.SuspendLayout();
			this.txt_Password.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txt_Password.Autoscaling = true;
			this.txt_Password.BoxWidth = 186;
			this.txt_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.txt_Password.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.txt_Password.LabelText = "Mot de passe";
			this.txt_Password.Location = new System.Drawing.Point(12, 215);
			this.txt_Password.MinValue = int.MinValue;
			this.txt_Password.Name = "txt_Password";
			this.txt_Password.PasswordChar = '*';
			this.txt_Password.Size = new System.Drawing.Size(412, 20);
			this.txt_Password.TabIndex = 1;
			this.lbl_Acces.Location = new System.Drawing.Point(8, 80);
			this.lbl_Acces.Name = "lbl_Acces";
			this.lbl_Acces.Size = new System.Drawing.Size(378, 119);
			this.lbl_Acces.TabIndex = 0;
			this.lbl_Acces.Text = "xxxxxxxxxxx";
			this.img_ClePassword.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("img_ClePassword.BackgroundImage");
			this.img_ClePassword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.img_ClePassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.img_ClePassword.Enabled = false;
			this.img_ClePassword.Location = new System.Drawing.Point(0, 0);
			this.img_ClePassword.Name = "img_ClePassword";
			this.img_ClePassword.Size = new System.Drawing.Size(435, 60);
			this.img_ClePassword.TabIndex = 3;
			this.img_ClePassword.TabStop = false;
			this.btn_Annuler.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btn_Annuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Annuler.Location = new System.Drawing.Point(349, 281);
			this.btn_Annuler.Name = "btn_Annuler";
			this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
			this.btn_Annuler.TabIndex = 4;
			this.btn_Annuler.Text = "Annuler";
			this.btn_Ok.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Ok.Location = new System.Drawing.Point(178, 281);
			this.btn_Ok.Name = "btn_Ok";
			this.btn_Ok.Size = new System.Drawing.Size(165, 23);
			this.btn_Ok.TabIndex = 3;
			this.btn_Ok.Text = "OK";
			this.txt_Confirm.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txt_Confirm.Autoscaling = true;
			this.txt_Confirm.BoxWidth = 186;
			this.txt_Confirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.txt_Confirm.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.txt_Confirm.LabelText = "Mot de passe";
			this.txt_Confirm.Location = new System.Drawing.Point(12, 241);
			this.txt_Confirm.MinValue = int.MinValue;
			this.txt_Confirm.Name = "txt_Confirm";
			this.txt_Confirm.PasswordChar = '*';
			this.txt_Confirm.Size = new System.Drawing.Size(412, 20);
			this.txt_Confirm.TabIndex = 2;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(435, 329);
			base.ControlBox = false;
			base.Controls.Add(this.txt_Confirm);
			base.Controls.Add(this.btn_Ok);
			base.Controls.Add(this.btn_Annuler);
			base.Controls.Add(this.img_ClePassword);
			base.Controls.Add(this.lbl_Acces);
			base.Controls.Add(this.txt_Password);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmAdminLogin";
			base.ShowInTaskbar = false;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Identification";
			base.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.img_ClePassword)).EndInit();
			base.Load += new System.EventHandler(frmAdminLogin_Load);
			base.Activated += new System.EventHandler(frmAdminLogin_Activated);
			base.ResumeLayout(false);
		}

		public frmAdminLogin()
		{
			// Builds the controls only. _oBag, _oLocal and both scale factors keep their default
			// values.
			InitializeComponent();
		}

		/// <summary>
		/// _oLocal must be set before Formulaire_Localiser runs. SetScaleFactor fills the scale
		/// factors that Formulaire_Configurer uses, so configure only after this constructor.
		/// </summary>
		public frmAdminLogin(claBag p_oBag)
		{
			_oBag = p_oBag;
			_oLocal = p_oBag.Local;
			InitializeComponent();
			Formulaire_Localiser();
			Form oForm = this;
			SystemTools.SetScaleFactor(ref oForm, ref _XScaleFactor, ref _YScaleFactor);
		}

		private void frmAdminLogin_Load(object sender, EventArgs e)
		{
			// Reapplies the labels the constructor already set, overwriting any LabelText change
			// made between construction and showing.
			Formulaire_Localiser();
		}

		private void frmAdminLogin_Activated(object sender, EventArgs e)
		{
			// Activated fires each time the dialog regains focus, so focus returns to the password
			// box even if the user was last in txt_Confirm.
			txt_Password.Select();
			txt_Password.Focus();
		}

		/// <summary>
		/// KeyPreview is on, so these keys reach the form first. Return takes the same path as the
		/// OK button. Escape closes with _Btn_OK_clic false, which OnClosing turns into Cancel.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				btn_Ok_Click(this, new EventArgs());
			}
			else if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		/// <summary>
		/// Every close passes here, so validation lives here. A failed check clears the flag and
		/// cancels the close, so a later Escape or Annuler cancels instead of validating again.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (!_Btn_OK_clic)
			{
				// On this path _Password keeps the value it had before the dialog was shown.
				base.DialogResult = DialogResult.Cancel;
			}
			else if (Formulaire_Saisie_Valider())
			{
				base.DialogResult = DialogResult.OK;
			}
			else
			{
				_Btn_OK_clic = false;
				e.Cancel = true;
			}
		}

		private void Formulaire_Localiser()
		{
			// btn_Ok is left out here because Formulaire_Configurer sets its text according to the
			// mode.
			txt_Password.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2390", "Mot de passe d'administration des bases", Array.Empty<string>());
			txt_Confirm.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2391", "Confirmation de ce mot de passe", Array.Empty<string>());
			btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler", Array.Empty<string>());
		}

		/// <summary>
		/// Call before showing the dialog. Any mode other than Connexion is treated as setting a
		/// password and shows the confirmation box. Always returns true.
		/// </summary>
		public bool Formulaire_Configurer(eModeSaisie p_ModeSaisie)
		{
			// Formulaire_Saisie_Valider reads this mode later, so the value chosen here decides
			// which checks run on OK.
			_ModeSaisie = p_ModeSaisie;
			if (_ModeSaisie == eModeSaisie.Connexion)
			{
				this.Text = _oLocal.GetText(Asy.Id_Res, "_#2808", "Contrôle d'accès", Array.Empty<string>());
				lbl_Acces.Visible = false;
				txt_Confirm.Visible = false;
				// In this mode the caption is the fixed "OK" and is not localised.
				btn_Ok.Text = "OK";
				// Height scales with _YScaleFactor, but the Top values do not. Example: with a
				// factor of 1.25 the height is 275. With an X factor of 1, btn_Ok becomes 75 wide
				// at Left 349 - 81 = 268.
				base.Height = (int)Math.Round(220f * _YScaleFactor);
				btn_Ok.Top = 140;
				btn_Annuler.Top = btn_Ok.Top;
				txt_Password.Top = 90;
				btn_Ok.Width = (int)Math.Round(btn_Annuler.Width * _XScaleFactor);
				btn_Ok.Left = (int)Math.Round(btn_Annuler.Left - (btn_Ok.Width + 6) * _XScaleFactor);
				// Prefills whatever Password the caller set before configuring.
				txt_Password.BoxText = _Password;
			}
			else
			{
				this.Text = _oLocal.GetText(Asy.Id_Res, "_#2809", "Accès à l'administration des bases", Array.Empty<string>());
				lbl_Acces.Text = _oLocal.GetText(Asy.Id_Res, "_#2810", "L'administration des bases permet de gérer l'intégralité des bases DirectPlanning locales à cet ordinateur.", Array.Empty<string>());
				if (_ModeSaisie == eModeSaisie.AccesInitial)
				{
					Control lblAcces = lbl_Acces;
					lblAcces.Text = lblAcces.Text + Environment.NewLine + Environment.NewLine + _oLocal.GetText(Asy.Id_Res, "_#2811", "C'est votre premier accès à cette administration des bases.", Array.Empty<string>());
					Control lblAcces2 = lbl_Acces;
					lblAcces2.Text = lblAcces2.Text + " " + _oLocal.GetText(Asy.Id_Res, "_#2812", "Vous devez définir un mot de passe d'administration.", Array.Empty<string>());
				}
				else
				{
					Control lblAcces3 = lbl_Acces;
					lblAcces3.Text = lblAcces3.Text + Environment.NewLine + Environment.NewLine + _oLocal.GetText(Asy.Id_Res, "_#2813", "Vous avez demandé à re-définir le mot de passe d'accès à l'administration des bases.", Array.Empty<string>());
				}
				// The closing sentence is added in both non-Connexion modes, after a blank line
				// that follows the mode-specific sentence.
				Control lblAcces4 = lbl_Acces;
				lblAcces4.Text = lblAcces4.Text + Environment.NewLine + Environment.NewLine + _oLocal.GetText(Asy.Id_Res, "_#2814", "Ce mot de passe vous sera demandé lors des futurs accès à cette administration des bases.", Array.Empty<string>());
				btn_Ok.Text = _oLocal.GetText(Asy.Id_Res, "_#1839", "Définir le mot de passe", Array.Empty<string>());
			}
			return true;
		}

		/// <summary>
		/// The checks run in a fixed order: length, then an early return in Connexion mode, then a
		/// non-empty confirmation, a matching confirmation and a difference from the old password.
		/// Each failure shows one message, focuses the box at fault and returns false, so only one
		/// error appears per attempt.
		/// </summary>
		private bool Formulaire_Saisie_Valider()
		{
			string sMessage = "";
			// All of the error messages below share this title.
			string sTitre = _oLocal.GetText(Asy.Id_Res, "_#1371", "Erreur de saisie", Array.Empty<string>());
			// Bounds are inclusive, 3 to 10, so an empty entry fails here.
			if (txt_Password.Text.Length < 3 || txt_Password.Text.Length > 10)
			{
				sMessage = _oLocal.GetText(Asy.Id_Res, "_#2815", "Le mot de passe doit être renseigné et comporter de 3 à 10 caractères.", Array.Empty<string>());
				MessageBox.Show(this, sMessage, sTitre, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				txt_Password.Select();
				txt_Password.Focus();
				return false;
			}
			if (_ModeSaisie == eModeSaisie.Connexion)
			{
				// In this mode the entry is only returned, not compared with anything.
				_Password = txt_Password.BoxText;
				return true;
			}
			// An empty confirmation gets its own message here instead of falling through to the
			// mismatch message.
			if (txt_Confirm.Text.Length == 0)
			{
				sMessage = _oLocal.GetText(Asy.Id_Res, "_#2392", "Vous devez confirmer le mot de passe saisi.", Array.Empty<string>());
				MessageBox.Show(this, sMessage, sTitre, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				txt_Confirm.Select();
				txt_Confirm.Focus();
				return false;
			}
			// Case, kana type and width are ignored, so "Abc" confirms "aBC". string.Concat turns
			// a null into "".
			if (CultureInfo.CurrentCulture.CompareInfo.Compare(string.Concat(txt_Password.Text), string.Concat(txt_Confirm.Text), CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
			{
				sMessage = _oLocal.GetText(Asy.Id_Res, "_#2393", "Erreur dans la confirmation du mot de passe.", Array.Empty<string>());
				MessageBox.Show(this, sMessage, sTitre, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				txt_Confirm.Select();
				txt_Confirm.Focus();
				return false;
			}
			// The new password must differ from the previous Password under the same loose rule.
			// An empty previous value can never match, because the length check above already
			// passed.
			if (CultureInfo.CurrentCulture.CompareInfo.Compare(string.Concat(txt_Password.BoxText), string.Concat(_Password), CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
			{
				sMessage = _oLocal.GetText(Asy.Id_Res, "_#2816", "Le nouveau mot de passe doit être différent de l'ancien.", Array.Empty<string>());
				MessageBox.Show(this, sMessage, sTitre, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				txt_Password.Select();
				txt_Password.Focus();
				return false;
			}
			// _Password is replaced only after every check has passed, so the comparison above
			// still sees the old value.
			_Password = txt_Password.BoxText;
			return true;
		}

		private void btn_Ok_Click(object sender, EventArgs e)
		{
			// Close runs OnClosing before it returns, so the flag must already be set.
			_Btn_OK_clic = true;
			Close();
		}

		private void btn_Annuler_Click(object sender, EventArgs e)
		{
			// The flag is false at this point, so OnClosing sets DialogResult.Cancel without
			// validating.
			Close();
		}
	}
}
