/*
 * Shows a fixed dialog that asks for a month count from 1 to 12 and reports whether the user chose
 * to go ahead. A caller builds it with a bag so the button captions are localised, calls
 * Formulaire_Configurer to set the prompt and starting count, and shows it. Then it reads NbMois
 * when the result is OK. Only the OK button leads to OK; every other way of closing gives Abort.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public class frmEpurerMois : Form
	{
		private IContainer components;
		internal VSTextBox txt_NbMois;
		internal System.Windows.Forms.Button btn_OK;
		internal System.Windows.Forms.Button btn_Annuler;
		private claBag _oBag;
		private ClaLocalisation _oLocal;
		private bool _Btn_OK_clic;
		private bool _FormulaireCharge;
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// InitializeComponent never assigns components, so only the base disposal does any
				// work here.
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
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEpurerMois));
			txt_NbMois = new CalreVo.Controls.VSTextBox();
			btn_OK = new System.Windows.Forms.Button();
			btn_OK.Click += new System.EventHandler(btn_OK_Click);
			btn_Annuler = new System.Windows.Forms.Button();
			btn_Annuler.Click += new System.EventHandler(btn_Annuler_Click);
			SuspendLayout();
			//txt_NbMois
			txt_NbMois.Autoscaling = true;
			txt_NbMois.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
			txt_NbMois.BoxText = "2";
			txt_NbMois.BoxWidth = 50;
			txt_NbMois.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			txt_NbMois.Location = new System.Drawing.Point(45, 30);
			txt_NbMois.MaxValue = 12;
			txt_NbMois.MinValue = 1;
			txt_NbMois.Name = "txt_NbMois";
			txt_NbMois.ShowTooltipOnText = true;
			txt_NbMois.Size = new System.Drawing.Size(303, 20);
			txt_NbMois.TabIndex = 0;
			txt_NbMois.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			txt_NbMois.ToolTipLButton = "";
			txt_NbMois.ToolTipRButton = "";
			txt_NbMois.ToolTipRButton2 = "";
			txt_NbMois.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;
			//btn_OK
			btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			btn_OK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			btn_OK.Location = new System.Drawing.Point(128, 73);
			btn_OK.Name = "btn_OK";
			btn_OK.Size = new System.Drawing.Size(175, 23);
			btn_OK.TabIndex = 1;
			btn_OK.Text = "xxx";
			//btn_Annuler
			btn_Annuler.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			btn_Annuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
			btn_Annuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			btn_Annuler.Location = new System.Drawing.Point(326, 73);
			btn_Annuler.Name = "btn_Annuler";
			btn_Annuler.Size = new System.Drawing.Size(75, 23);
			btn_Annuler.TabIndex = 2;
			btn_Annuler.Text = "xxx";
			//frmEpurerMois
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(413, 108);
			Controls.Add(txt_NbMois);
			Controls.Add(btn_OK);
			Controls.Add(btn_Annuler);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			KeyPreview = true;
			Name = "frmEpurerMois";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "frmAdminEpurationSession";
			ResumeLayout(false);
		}
		/// <summary>
		/// The box accepts 1 to 12 months and starts at 2.
		/// </summary>
		public int NbMois
		{
			get { return txt_NbMois.GetIntegerValue(); }
			set { txt_NbMois.SetValue(value); }
		}
		/// <summary>
		/// Without a bag nothing is localised, so both buttons keep the "xxx" caption.
		/// </summary>
		public frmEpurerMois() : base()
		{
			InitializeComponent();
			Formulaire_Initialiser();
		}
		public frmEpurerMois(claBag p_oBag) : base()
		{
			_oBag = p_oBag;
			// Reads Local before any control exists, so a null bag throws before the form is
			// built.
			_oLocal = p_oBag.Local;
			// Must precede Formulaire_Localiser, which overwrites the "xxx" captions set here and
			// needs _oLocal assigned.
			InitializeComponent();
			Formulaire_Initialiser();
			Formulaire_Localiser();
		}
		protected override void OnClosing(CancelEventArgs e)
		{
			// Any close other than the OK button, whether Escape, cancel or the close box, reports
			// Abort, so callers should purge only on OK.
			if (_Btn_OK_clic)
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			else
			{
				DialogResult = System.Windows.Forms.DialogResult.Abort;
			}
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// KeyPreview is on, so Escape reaches the form even while the month box has focus.
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				Close();
			}
		}
		private void Formulaire_Initialiser()
		{
		}
		private void Formulaire_Localiser()
		{
			btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1050", "Lancer l'épuration");
			btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
		}
		public bool Formulaire_Configurer(string p_Msg, int p_NbMois)
		{
			txt_NbMois.LabelText = p_Msg;
			// Replaces the designer's starting value of 2 with the caller's count.
			txt_NbMois.SetValue(p_NbMois);
			_FormulaireCharge = true;
			return true;
		}
		private void btn_OK_Click(System.Object sender, System.EventArgs e)
		{
			// Set before Close because OnClosing runs inside Close and reads this flag to choose
			// OK over Abort.
			_Btn_OK_clic = true;
			Close();
		}
		private void btn_Annuler_Click(System.Object sender, System.EventArgs e)
		{
			// Leaves _Btn_OK_clic false, so this ends the same way as Escape or the close box.
			Close();
		}
	}
}
