/*
 * Shows a dialog where the user picks filters and then rebuilds all planning alerts through the
 * planning object. The constructor creates the controls, loads the three checkbox states from the
 * planning's settings store, and applies localized texts. OK saves those states, asks for
 * confirmation, and runs the rebuild with a minimum date and two flags. It hides the form with an
 * OK result only after a rebuild succeeds, and Actualise reports that success to the caller. When
 * the function identifier is 2, an extra button deletes every alert row and resets each task's
 * alerts without any confirmation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated()]
	public class frmReconstruireAlertes : Form
	{
		private IContainer components;

		internal Button btn_Ok;

		internal Button btn_Annuler;

		internal VSDateTimeBox dte_DateMin;

		internal VSCheckBox chk_Filtre_Date;

		internal VSCheckBox chk_Filtre_Alerte_Acquitte_Perm;

		internal VSCheckBox chk_Alerte_Tache_Terminer;

		internal Label lbl_Titre;

		internal Button btn_EffaceTout;

		/// <summary>
		/// Supplies the localized texts and the function identifier that decides whether the
		/// erase-all button shows.
		/// </summary>
		private claBag _oBag;

		/// <summary>
		/// Provides the settings store, the alert rebuild and the task data that the erase-all
		/// button clears.
		/// </summary>
		private ClaAppPlanning _oPlanning;

		/// <summary>
		/// Starts false and is set to true by a successful rebuild; nothing resets it afterwards.
		/// </summary>
		private bool _blnActualise;

		[DebuggerNonUserCode()]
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

		/// <summary>
		/// Creates and places the controls; the placeholder button and label texts are replaced
		/// later by Formulaire_Localiser, and btn_EffaceTout starts hidden.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReconstruireAlertes));
			this.btn_Ok = new System.Windows.Forms.Button();
			this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
			this.btn_Annuler = new System.Windows.Forms.Button();
			this.btn_Annuler.Click += new EventHandler(this.btn_Annuler_Click);
			this.dte_DateMin = new VSDateTimeBox();
			this.chk_Filtre_Date = new CalreVo.Controls.VSCheckBox();
			this.chk_Filtre_Date.CheckedChanged += new EventHandler(this.chk_Filtre_Date_CheckedChanged);
			this.chk_Filtre_Alerte_Acquitte_Perm = new CalreVo.Controls.VSCheckBox();
			this.chk_Alerte_Tache_Terminer = new CalreVo.Controls.VSCheckBox();
			this.lbl_Titre = new System.Windows.Forms.Label();
			this.btn_EffaceTout = new System.Windows.Forms.Button();
			this.btn_EffaceTout.Click += new EventHandler(this.btn_EffaceTout_Click);
			this.SuspendLayout();
			// 
			// btn_Ok
			// 
			this.btn_Ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btn_Ok.Location = new System.Drawing.Point(370, 114);
			this.btn_Ok.Name = "btn_Ok";
			this.btn_Ok.Size = new System.Drawing.Size(75, 23);
			this.btn_Ok.TabIndex = 0;
			this.btn_Ok.Text = "Button1";
			this.btn_Ok.UseVisualStyleBackColor = true;
			// 
			// btn_Annuler
			// 
			this.btn_Annuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btn_Annuler.Location = new System.Drawing.Point(451, 114);
			this.btn_Annuler.Name = "btn_Annuler";
			this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
			this.btn_Annuler.TabIndex = 1;
			this.btn_Annuler.Text = "Button2";
			this.btn_Annuler.UseVisualStyleBackColor = true;
			// 
			// dte_DateMin
			// 
			this.dte_DateMin.BoxWidth = 70;
			this.dte_DateMin.Creneau = ((short)(30));
			this.dte_DateMin.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dte_DateMin.Location = new System.Drawing.Point(333, 30);
			this.dte_DateMin.Name = "dte_DateMin";
			this.dte_DateMin.Size = new System.Drawing.Size(112, 20);
			this.dte_DateMin.TabIndex = 2;
			this.dte_DateMin.TimeBtnVisible = true;
			// 
			// chk_Filtre_Date
			// 
			this.chk_Filtre_Date.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chk_Filtre_Date.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
			this.chk_Filtre_Date.ImageList = null;
			this.chk_Filtre_Date.LabelAutoSize = false;
			this.chk_Filtre_Date.Location = new System.Drawing.Point(9, 30);
			this.chk_Filtre_Date.Name = "chk_Filtre_Date";
			this.chk_Filtre_Date.Size = new System.Drawing.Size(300, 20);
			this.chk_Filtre_Date.TabIndex = 3;
			// 
			// chk_Filtre_Alerte_Acquitte_Perm
			// 
			this.chk_Filtre_Alerte_Acquitte_Perm.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chk_Filtre_Alerte_Acquitte_Perm.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
			this.chk_Filtre_Alerte_Acquitte_Perm.ImageList = null;
			this.chk_Filtre_Alerte_Acquitte_Perm.LabelAutoSize = false;
			this.chk_Filtre_Alerte_Acquitte_Perm.Location = new System.Drawing.Point(9, 56);
			this.chk_Filtre_Alerte_Acquitte_Perm.Name = "chk_Filtre_Alerte_Acquitte_Perm";
			this.chk_Filtre_Alerte_Acquitte_Perm.Size = new System.Drawing.Size(436, 20);
			this.chk_Filtre_Alerte_Acquitte_Perm.TabIndex = 4;
			// 
			// chk_Alerte_Tache_Terminer
			// 
			this.chk_Alerte_Tache_Terminer.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chk_Alerte_Tache_Terminer.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
			this.chk_Alerte_Tache_Terminer.ImageList = null;
			this.chk_Alerte_Tache_Terminer.LabelAutoSize = false;
			this.chk_Alerte_Tache_Terminer.Location = new System.Drawing.Point(9, 82);
			this.chk_Alerte_Tache_Terminer.Name = "chk_Alerte_Tache_Terminer";
			this.chk_Alerte_Tache_Terminer.Size = new System.Drawing.Size(436, 20);
			this.chk_Alerte_Tache_Terminer.TabIndex = 5;
			// 
			// lbl_Titre
			// 
			this.lbl_Titre.AutoSize = true;
			this.lbl_Titre.Location = new System.Drawing.Point(6, 9);
			this.lbl_Titre.Name = "lbl_Titre";
			this.lbl_Titre.Size = new System.Drawing.Size(39, 13);
			this.lbl_Titre.TabIndex = 6;
			this.lbl_Titre.Text = "Label1";
			// 
			// btn_EffaceTout
			// 
			this.btn_EffaceTout.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btn_EffaceTout.Location = new System.Drawing.Point(12, 114);
			this.btn_EffaceTout.Name = "btn_EffaceTout";
			this.btn_EffaceTout.Size = new System.Drawing.Size(75, 23);
			this.btn_EffaceTout.TabIndex = 7;
			this.btn_EffaceTout.Text = "Efface Tout";
			this.btn_EffaceTout.UseVisualStyleBackColor = true;
			this.btn_EffaceTout.Visible = false;
			// 
			// frmReconstruireAlertes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(538, 149);
			this.Controls.Add(this.btn_EffaceTout);
			this.Controls.Add(this.lbl_Titre);
			this.Controls.Add(this.chk_Alerte_Tache_Terminer);
			this.Controls.Add(this.chk_Filtre_Alerte_Acquitte_Perm);
			this.Controls.Add(this.chk_Filtre_Date);
			this.Controls.Add(this.dte_DateMin);
			this.Controls.Add(this.btn_Annuler);
			this.Controls.Add(this.btn_Ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReconstruireAlertes";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reconstruire les alertes";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReconstruireAlerte_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Tells the caller whether a rebuild finished in this dialog instance; it stays false
		/// after Cancel, Escape or a failed rebuild.
		/// </summary>
		public bool Actualise => _blnActualise;

		/// <summary>
		/// InitializeComponent must run first, because the settings load and the localization write
		/// into the controls it creates.
		/// </summary>
		public frmReconstruireAlertes(claBag p_oBag, ClaAppPlanning p_oPlanning)
		{
			InitializeComponent();
			this._oBag = p_oBag;
			this._oPlanning = p_oPlanning;
			Formulaire_Configurer();
			Formulaire_Localiser();
			// Only the checkboxes are stored in the settings; the date resets to today each time
			// the dialog opens.
			this.dte_DateMin.BoxDate = DateTime.Today.Date;
		}

		private void Formulaire_Configurer()
		{
			// Locked first because setting Checked to false from the settings may raise no
			// CheckedChanged event; the handler unlocks the date only when the saved filter is on.
			this.dte_DateMin.ReadOnly = true;
			f_Lecture_Registre();
			// The erase-all button is shown only for this function.
			if (_oBag.IdentifiantFct == 2)
			{
				this.btn_EffaceTout.Visible = true;
			}
		}

		private void Formulaire_Localiser()
		{
			this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3509", "Reconstruire les alertes");
			this.chk_Alerte_Tache_Terminer.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3510", "Ne pas traiter les alertes liées aux tâches terminées.");
			this.chk_Filtre_Alerte_Acquitte_Perm.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3511", "Ne pas traiter les alertes acquittées définitivement.");
			this.chk_Filtre_Date.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3512", "Ne pas traiter les tâches situées avant le :");
			this.btn_Annuler.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
			this.btn_Ok.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1026", "OK");
			this.lbl_Titre.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3509", "Reconstruire les alertes");
		}

		private void chk_Filtre_Date_CheckedChanged(object sender, EventArgs e)
		{
			// The date box is editable only while the date filter is checked; if it is unchecked,
			// any date left in the box is ignored and MinValue is sent instead.
			this.dte_DateMin.ReadOnly = !this.chk_Filtre_Date.Checked;
		}

		private void btn_Ok_Click(object sender, EventArgs e)
		{
			// The checkbox choices are saved before the confirmation, so they persist even if the
			// user answers No.
			f_Sauvegarde_Registre();
			Action_Lance_Traitement();
		}

		private void btn_Annuler_Click(object sender, EventArgs e)
		{
			// Cancel hides the form, whereas Escape closes it; both leave Actualise unchanged.
			this.DialogResult = DialogResult.Cancel;
			Hide();
		}

		private void Action_Lance_Traitement()
		{
			// On No the dialog stays open with its choices.
			if (MessageBox.Show(frmMain.DefInstance, _oBag.Local.GetText(Asy.Id_Res, "_#3410", "Toutes les alertes correspondant aux critères vont êtres réinitialisées.%/Etes-vous sûr de vouloir continuer ?"), "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				Action_Reinitilise_Toutes_Alertes();
				// A false flag means no rebuild has completed, for example after an exception was
				// reported, so the dialog stays open for another try or a cancel.
				if (!this._blnActualise)
				{
					return;
				}
				this.DialogResult = DialogResult.OK;
				// Hide keeps the form alive so the caller can still read DialogResult and
				// Actualise.
				Hide();
			}
		}

		private void Action_Reinitilise_Toutes_Alertes()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// MinValue means no date filter, so every task is kept when the date box is
				// unchecked.
				DateTime dteMin = DateTime.MinValue;
				if (this.chk_Filtre_Date.Checked)
				{
					dteMin = this.dte_DateMin.BoxDate;
				}
				_oPlanning.Actualise_Toutes_Alertes(dteMin, this.chk_Alerte_Tache_Terminer.Checked, this.chk_Filtre_Alerte_Acquitte_Perm.Checked);
				MessageBox.Show(frmMain.DefInstance, _oBag.Local.GetText(Asy.Id_Res, "_#3506", "Traitement terminé."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Set only after the rebuild and the completion message succeed; Actualise reports
				// it to the caller.
				this._blnActualise = true;
			}
			catch (Exception ex)
			{
				// Resets the cursor before the error box so the message is not shown under a wait
				// cursor; the reset after the catch covers the success path.
				this.Cursor = Cursors.Default;
				MessageBox.Show(frmMain.DefInstance, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			this.Cursor = Cursors.Default;
		}

		private void f_Lecture_Registre()
		{
			// Each stored value is cast straight to bool, so the settings entry must hold a
			// boolean. Keys 25 to 27 map to the same checkboxes in f_Sauvegarde_Registre, and
			// setting the date filter here can raise CheckedChanged, which unlocks the date box.
			this.chk_Filtre_Date.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Chapitre1, eSousChapitreSysRegistre_General.SousChapitre1, eCleSysRegistre_Alertes.Cle25);
			this.chk_Filtre_Alerte_Acquitte_Perm.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Chapitre1, eSousChapitreSysRegistre_General.SousChapitre1, eCleSysRegistre_Alertes.Cle26);
			this.chk_Alerte_Tache_Terminer.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Chapitre1, eSousChapitreSysRegistre_General.SousChapitre1, eCleSysRegistre_Alertes.Cle27);
		}

		private void f_Sauvegarde_Registre()
		{
			_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Chapitre1, eSousChapitreSysRegistre_General.SousChapitre1, eCleSysRegistre_Alertes.Cle25, this.chk_Filtre_Date.Checked);
			_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Chapitre1, eSousChapitreSysRegistre_General.SousChapitre1, eCleSysRegistre_Alertes.Cle26, this.chk_Filtre_Alerte_Acquitte_Perm.Checked);
			_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Chapitre1, eSousChapitreSysRegistre_General.SousChapitre1, eCleSysRegistre_Alertes.Cle27, this.chk_Alerte_Tache_Terminer.Checked);
		}

		private void frmReconstruireAlerte_KeyDown(object sender, KeyEventArgs e)
		{
			// The form sees Escape even when a child control has focus, because KeyPreview is
			// true.
			if (e.KeyCode == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private void btn_EffaceTout_Click(object sender, EventArgs e)
		{
			// Select returns an array, so deleting rows does not disturb the loop. Rows are only
			// marked deleted here, and each task's own alerts are then reset.
			foreach (DataRow row in _oPlanning.dsTache.TACHE_ALERTES.Select("", "", DataViewRowState.CurrentRows))
			{
				if (row != null && row.RowState != DataRowState.Deleted)
				{
					row.Delete();
				}
			}
			// After the rows are marked deleted, every task in the planning collection resets its
			// own alerts. This path shows no confirmation, leaves the dialog open and does not
			// change Actualise.
			foreach (claAppGestionTache item in _oPlanning.Collection_Taches.Values)
			{
				item.ReinitialiseAlertes();
			}
		}
	}
}
