/*
 * Shows a small dialog that asks the user for one value through a single VSTextBox. The caller
 * sets the title, label, data type and initial value through properties that write straight to the
 * text box, then shows the form. OK and Annuler each set a DialogResult and hide the form, so the
 * caller can read Valeur afterwards. Closing because the owner closes always reports Cancel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated()]
	public class frmSaisieUnique : Form
	{
		private System.ComponentModel.IContainer components;

		// Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[System.Diagnostics.DebuggerNonUserCode()]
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

		// REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		// Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		// Ne la modifiez pas en utilisant l'éditeur de code.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaisieUnique));
			this.btn_Annuler = new System.Windows.Forms.Button();
			this.btn_Annuler.Click += new System.EventHandler(this.btn_Annuler_Click);
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			this.txt_Valeur = new CalreVo.Controls.VSTextBox();
			this.SuspendLayout();
			//
			//btn_Annuler
			//
			this.btn_Annuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btn_Annuler.Location = new System.Drawing.Point(489, 49);
			this.btn_Annuler.Name = "btn_Annuler";
			this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
			this.btn_Annuler.TabIndex = 0;
			this.btn_Annuler.Text = "Annuler";
			this.btn_Annuler.UseVisualStyleBackColor = true;
			//
			//btn_OK
			//
			this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btn_OK.Location = new System.Drawing.Point(408, 49);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			//
			//txt_Valeur
			//
			this.txt_Valeur.Autoscaling = true;
			this.txt_Valeur.BoxWidth = 300;
			this.txt_Valeur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Valeur.Location = new System.Drawing.Point(12, 12);
			this.txt_Valeur.Name = "txt_Valeur";
			this.txt_Valeur.ShowTooltipOnText = true;
			this.txt_Valeur.Size = new System.Drawing.Size(550, 20);
			this.txt_Valeur.TabIndex = 2;
			this.txt_Valeur.ToolTipLButton = "";
			this.txt_Valeur.ToolTipRButton = "";
			this.txt_Valeur.ToolTipRButton2 = "";
			//
			//frmSaisieUnique
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(576, 84);
			this.Controls.Add(this.txt_Valeur);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Annuler);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSaisieUnique";
			this.Text = "frmSaisieUnique";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSaisieUnique_Closing);
			this.Shown += new System.EventHandler(this.frmSaisieUnique_Shown);
			this.ResumeLayout(false);
		}
		internal Button btn_Annuler;
		internal Button btn_OK;
		internal VSTextBox txt_Valeur;

		public string Titre
		{
			get
			{
				return Text;
			}
			set
			{
				Text = value;
			}
		}

		public eTextBoxDataType DataType
		{
			get
			{
				return txt_Valeur.BoxDataType;
			}
			set
			{
				txt_Valeur.BoxDataType = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Reads and writes the text box's Value, so its type follows whatever DataType was set.
		/// </summary>
		public object Valeur
		{
			get
			{
				return txt_Valeur.Value;
			}
			set
			{
				txt_Valeur.Value = value;
				Invalidate();
			}
		}

		public int BoxWidth
		{
			get
			{
				return txt_Valeur.BoxWidth;
			}
			set
			{
				txt_Valeur.BoxWidth = value;
				f_Recalcul_Dimensions_Formulaire();
			}
		}

		public int BoxLeft
		{
			get
			{
				return txt_Valeur.BoxLeft;
			}
			set
			{
				txt_Valeur.BoxLeft = value;
				f_Recalcul_Dimensions_Formulaire();
			}
		}

		public string Libelle
		{
			get
			{
				return txt_Valeur.LabelText;
			}
			set
			{
				txt_Valeur.LabelText = value;
			}
		}

		/// <summary>
		/// Exposes the control itself for settings the forwarding properties don't cover.
		/// </summary>
		public CalreVo.Controls.VSTextBox TextBox
		{
			get
			{
				return txt_Valeur;
			}
		}

		public frmSaisieUnique() : base()
		{
			InitializeComponent();
		}

		private void f_Recalcul_Dimensions_Formulaire()
		{
		}


		private void btn_OK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult ends a modal ShowDialog, and Hide keeps the instance available
			// for reading Valeur.
			this.DialogResult = DialogResult.OK;
			this.Hide();
		}

		private void btn_Annuler_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		private void frmSaisieUnique_Closing(object sender, FormClosingEventArgs e)
		{
            // Stops an owner shutdown from leaving a stale result such as OK.
            if (e.CloseReason == System.Windows.Forms.CloseReason.FormOwnerClosing) {
                DialogResult = DialogResult.Cancel;
            }
		}

		private void frmSaisieUnique_Shown(object sender, System.EventArgs e)
		{
			// Shown runs after the first display, so typing goes straight into the value box.
			TextBox.Focus();
		}
	}
}
