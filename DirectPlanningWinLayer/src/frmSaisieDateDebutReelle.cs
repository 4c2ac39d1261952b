/*
 * Dialog for choosing a task's real start date from candidate dates: the declared end of the
 * preceding task, the latest declared end among finished tasks of the same resource, a border date
 * from the resource's calendar, or a custom date. The constructor fills the labels with localized
 * text. The caller must then call Formulaire_Configurer, which stores each candidate date in its
 * radio button's Tag and disables options that have no value. When OK is clicked, the checked
 * option's date is copied into DateSelection.
 */
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;

namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmSaisieDateDebutReelle : System.Windows.Forms.Form
	{
		// Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// components stays null unless the designer adds components; base.Dispose sits in
				// finally so it runs even if that Dispose throws.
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

		// Requise par le Concepteur Windows Form
		private System.ComponentModel.IContainer components = null;
		internal System.Windows.Forms.Button btn_Annuler;

		// REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		// Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		// Ne la modifiez pas en utilisant l'éditeur de code.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			btn_Annuler = new System.Windows.Forms.Button();
			btn_Annuler.Click += new System.EventHandler(btn_Annuler_Click);
			btn_OK = new System.Windows.Forms.Button();
			btn_OK.Click += new System.EventHandler(btn_OK_Click);
			rdo_DateFin_Prec = new System.Windows.Forms.RadioButton();
			rdo_DateFin_ZI = new System.Windows.Forms.RadioButton();
			rdo_DateFin_Perso = new System.Windows.Forms.RadioButton();
			rdo_DateFin_Perso.CheckedChanged += new System.EventHandler(rdo_DateFin_Perso_CheckedChanged);
			lbl_Titre = new System.Windows.Forms.Label();
			dte_DatePerso = new CalreVo.Controls.VSDateTimeBox();
			rdo_DateFin_PrecTerminee = new System.Windows.Forms.RadioButton();
			lbl_DateFin_Prec = new System.Windows.Forms.Label();
			lbl_DateFin_PrecTerminee = new System.Windows.Forms.Label();
			lbl_DateFin_ZI = new System.Windows.Forms.Label();
			SuspendLayout();
			// 
			// btn_Annuler
			// 
			btn_Annuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btn_Annuler.Location = new System.Drawing.Point(411, 118);
			btn_Annuler.Name = "btn_Annuler";
			btn_Annuler.Size = new System.Drawing.Size(75, 23);
			btn_Annuler.TabIndex = 0;
			btn_Annuler.Text = "Annuler";
			btn_Annuler.UseVisualStyleBackColor = true;
			// 
			// btn_OK
			// 
			btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btn_OK.Location = new System.Drawing.Point(330, 118);
			btn_OK.Name = "btn_OK";
			btn_OK.Size = new System.Drawing.Size(75, 23);
			btn_OK.TabIndex = 1;
			btn_OK.Text = "OK";
			btn_OK.UseVisualStyleBackColor = true;
			// 
			// rdo_DateFin_Prec
			// 
			rdo_DateFin_Prec.AutoSize = true;
			rdo_DateFin_Prec.Checked = true;
			rdo_DateFin_Prec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			rdo_DateFin_Prec.Location = new System.Drawing.Point(12, 38);
			rdo_DateFin_Prec.Name = "rdo_DateFin_Prec";
			rdo_DateFin_Prec.Size = new System.Drawing.Size(129, 17);
			rdo_DateFin_Prec.TabIndex = 2;
			rdo_DateFin_Prec.TabStop = true;
			rdo_DateFin_Prec.Text = "01/01/2000 01:01";
			rdo_DateFin_Prec.UseVisualStyleBackColor = true;
			// 
			// rdo_DateFin_ZI
			// 
			rdo_DateFin_ZI.AutoSize = true;
			rdo_DateFin_ZI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			rdo_DateFin_ZI.Location = new System.Drawing.Point(11, 84);
			rdo_DateFin_ZI.Name = "rdo_DateFin_ZI";
			rdo_DateFin_ZI.Size = new System.Drawing.Size(129, 17);
			rdo_DateFin_ZI.TabIndex = 3;
			rdo_DateFin_ZI.TabStop = true;
			rdo_DateFin_ZI.Text = "01/01/2000 01:01";
			rdo_DateFin_ZI.UseVisualStyleBackColor = true;
			// 
			// rdo_DateFin_Perso
			// 
			rdo_DateFin_Perso.AutoSize = true;
			rdo_DateFin_Perso.Location = new System.Drawing.Point(11, 107);
			rdo_DateFin_Perso.Name = "rdo_DateFin_Perso";
			rdo_DateFin_Perso.Size = new System.Drawing.Size(91, 17);
			rdo_DateFin_Perso.TabIndex = 4;
			rdo_DateFin_Perso.TabStop = true;
			rdo_DateFin_Perso.Text = "Personalisée :";
			rdo_DateFin_Perso.UseVisualStyleBackColor = true;
			// 
			// lbl_Titre
			// 
			lbl_Titre.AutoSize = true;
			lbl_Titre.Location = new System.Drawing.Point(12, 9);
			lbl_Titre.Name = "lbl_Titre";
			lbl_Titre.Size = new System.Drawing.Size(256, 13);
			lbl_Titre.TabIndex = 5;
			lbl_Titre.Text = "xxx Obtenir automatiquement la date de début avec :";
			// 
			// dte_DatePerso
			// 
			dte_DatePerso.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
			dte_DatePerso.Creneau = 30;
			dte_DatePerso.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dte_DatePerso.Location = new System.Drawing.Point(108, 107);
			dte_DatePerso.Name = "dte_DatePerso";
			dte_DatePerso.ReadOnly = true;
			dte_DatePerso.Size = new System.Drawing.Size(160, 20);
			dte_DatePerso.TabIndex = 6;
			dte_DatePerso.TimeBtnVisible = true;
			// 
			// rdo_DateFin_PrecTerminee
			// 
			rdo_DateFin_PrecTerminee.AutoSize = true;
			rdo_DateFin_PrecTerminee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			rdo_DateFin_PrecTerminee.Location = new System.Drawing.Point(11, 61);
			rdo_DateFin_PrecTerminee.Name = "rdo_DateFin_PrecTerminee";
			rdo_DateFin_PrecTerminee.Size = new System.Drawing.Size(129, 17);
			rdo_DateFin_PrecTerminee.TabIndex = 7;
			rdo_DateFin_PrecTerminee.TabStop = true;
			rdo_DateFin_PrecTerminee.Text = "01/01/2000 01:01";
			rdo_DateFin_PrecTerminee.UseVisualStyleBackColor = true;
			// 
			// lbl_DateFin_Prec
			// 
			lbl_DateFin_Prec.AutoSize = true;
			lbl_DateFin_Prec.Location = new System.Drawing.Point(143, 40);
			lbl_DateFin_Prec.Name = "lbl_DateFin_Prec";
			lbl_DateFin_Prec.Size = new System.Drawing.Size(224, 13);
			lbl_DateFin_Prec.TabIndex = 8;
			lbl_DateFin_Prec.Text = ": xxx Date de fin réelle de la tâche précédente";
			// 
			// lbl_DateFin_PrecTerminee
			// 
			lbl_DateFin_PrecTerminee.AutoSize = true;
			lbl_DateFin_PrecTerminee.Location = new System.Drawing.Point(143, 63);
			lbl_DateFin_PrecTerminee.Name = "lbl_DateFin_PrecTerminee";
			lbl_DateFin_PrecTerminee.Size = new System.Drawing.Size(267, 13);
			lbl_DateFin_PrecTerminee.TabIndex = 9;
			lbl_DateFin_PrecTerminee.Text = ": xxx Date de fin réelle de la tâche terminée précédente";
			// 
			// lbl_DateFin_ZI
			// 
			lbl_DateFin_ZI.AutoSize = true;
			lbl_DateFin_ZI.Location = new System.Drawing.Point(143, 85);
			lbl_DateFin_ZI.Name = "lbl_DateFin_ZI";
			lbl_DateFin_ZI.Size = new System.Drawing.Size(247, 13);
			lbl_DateFin_ZI.TabIndex = 10;
			lbl_DateFin_ZI.Text = ": xxx Date de fin de la Zone d'inactivité précédente";
			// 
			// frmSaisieDateDebutReelle
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(498, 153);
			Controls.Add(lbl_DateFin_ZI);
			Controls.Add(lbl_DateFin_PrecTerminee);
			Controls.Add(lbl_DateFin_Prec);
			Controls.Add(rdo_DateFin_PrecTerminee);
			Controls.Add(dte_DatePerso);
			Controls.Add(lbl_Titre);
			Controls.Add(rdo_DateFin_Perso);
			Controls.Add(rdo_DateFin_ZI);
			Controls.Add(rdo_DateFin_Prec);
			Controls.Add(btn_OK);
			Controls.Add(btn_Annuler);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			Name = "frmSaisieDateDebutReelle";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "frmSaisieDateDebutReelle";
			ResumeLayout(false);
			PerformLayout();
		}

		internal System.Windows.Forms.Button btn_OK;
		internal System.Windows.Forms.RadioButton rdo_DateFin_Prec;
		internal System.Windows.Forms.RadioButton rdo_DateFin_ZI;
		internal System.Windows.Forms.RadioButton rdo_DateFin_Perso;
		internal System.Windows.Forms.Label lbl_Titre;
		internal CalreVo.Controls.VSDateTimeBox dte_DatePerso;
		internal System.Windows.Forms.RadioButton rdo_DateFin_PrecTerminee;
		internal System.Windows.Forms.Label lbl_DateFin_Prec;
		internal System.Windows.Forms.Label lbl_DateFin_PrecTerminee;
		internal System.Windows.Forms.Label lbl_DateFin_ZI;

		#region " Déclaration/Définition de Propriétés "

		#region " Propriété DateSelection - Membre MyDateSelection "

		/// <summary>
		/// Only f_Lecture_Date sets this, on OK; after Cancel it keeps default(DateTime).
		/// </summary>
		private System.DateTime _dteDateSelection;
		public System.DateTime DateSelection
		{
			get
			{
				return _dteDateSelection;
			}
		}
		#endregion

		#endregion


		#region " Déclaration res et obj "

		private claBag _oBag;
		private ClaAppPlanning _oPlanning;

		private claAppGestionTache _oclaTache;
		#endregion

		/// <summary>
		/// InitializeComponent must run before Formulaire_Localiser, because localization writes
		/// into the controls it creates.
		/// </summary>
		public frmSaisieDateDebutReelle(claBag p_oBag, ClaAppPlanning p_oPlanning)
		{
			_oBag = p_oBag;
			_oPlanning = p_oPlanning;

			// Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();

			Formulaire_Localiser();
		}

		#region " Marge Externe - Code d'initialisation à ajouter "

		/// <summary>
		/// Each GetText call takes the resource id, a key and French fallback text, and replaces
		/// the designer placeholder texts.
		/// </summary>
		private void Formulaire_Localiser()
		{
			this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3417", "Sélection d'une date de début réelle");
			lbl_Titre.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3418", "Obtenir automatiquement la date de début avec :");
			lbl_DateFin_Prec.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3419", ": Date de fin réelle de la tâche précédente");
			lbl_DateFin_PrecTerminee.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3420", ": Date de fin réelle de la tâche terminée précédente");
			lbl_DateFin_ZI.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3421", ": Date de fin de la Zone d'inactivité précédente");
			rdo_DateFin_Perso.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3422", "Personnalisée :");
		}


		/// <summary>
		/// f_Lecture_Date unboxes the Tags set here, so this must be called before the user can
		/// click OK. The ref argument is only read and stored.
		/// </summary>
		public void Formulaire_Configurer(ref claAppGestionTache p_oclaTache)
		{
			_oclaTache = p_oclaTache;

			System.DateTime dtePrec;
			System.DateTime dteFinZI;
			// -1 means no predecessor; the >= 0 test below skips the lookup in that case.
			long idTachePrecedente = -1;
			idTachePrecedente = _oclaTache.Identifiant_Tache_Precedente;
			claAppGestionTache oclaTache = null;
			// Short-circuit evaluation means Factory runs only for a non-negative id, and
			// oclaTache is read only when Factory returns true. A predecessor whose declared end
			// equals its declared start is rejected.
			if (idTachePrecedente >= 0 && claAppGestionTache.Factory(_oPlanning, idTachePrecedente, ref oclaTache, true) == true && oclaTache.Date_Fin_Declaree > claGlobalInfo.XGANTT_DATE_NULLE && oclaTache.Date_Fin_Declaree != oclaTache.Date_Debut_Declaree)
			{
				dtePrec = oclaTache.Date_Fin_Declaree;
				rdo_DateFin_Prec.Tag = dtePrec;
				rdo_DateFin_Prec.Text = dtePrec.ToString("dd/MM/yyyy HH:mm");
			}
			else
			{
				rdo_DateFin_Prec.Text = "- Aucune valeure -";
				rdo_DateFin_Prec.Enabled = false;
				lbl_DateFin_Prec.Enabled = false;
				// The default choice moves down the list as options turn out empty. For example,
				// if both earlier options are empty, the checked state falls through to the ZI
				// option.
				rdo_DateFin_PrecTerminee.Checked = true;
			}

			// The filter keeps finished tasks (flag = 1) of the same resource whose declared start
			// is not after this task's start. PrepareString and PrepareDateTime format the values
			// for the filter expression.
			string strFiltre = _oPlanning.dsTache.TACHE.FLAG_TACHE_TERMINEEColumn.ColumnName + " = 1 ";
			strFiltre = strFiltre + " AND " + _oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + " =  " + CalreVo.Kernel.SqlTools.PrepareString(_oclaTache.Code_Ressource, true);
			strFiltre = strFiltre + " AND " + _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHE_DECLAREEColumn.ColumnName + " <= " + CalreVo.Kernel.SqlTools.PrepareDateTime(_oclaTache.Date_Debut_Tache);
			string strSort = _oPlanning.dsTache.TACHE.DATE_FIN_TACHE_DECLAREEColumn.ColumnName + " DESC";
			// Sorting on declared end descending puts the latest end in row 0. These row states
			// leave out deleted rows and use current values for modified rows.
			dsTache1.TACHERow[] oTachesRows = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(strFiltre, strSort, System.Data.DataViewRowState.Unchanged | System.Data.DataViewRowState.Added | System.Data.DataViewRowState.ModifiedCurrent);
			// Only row 0 is examined: if its declared end is null, the option is disabled even
			// when later rows have an end.
			if (oTachesRows.Length > 0 && oTachesRows[0].IsDATE_FIN_TACHE_DECLAREENull() == false)
			{
				dtePrec = oTachesRows[0].DATE_FIN_TACHE_DECLAREE;
				rdo_DateFin_PrecTerminee.Tag = dtePrec;
				rdo_DateFin_PrecTerminee.Text = dtePrec.ToString("dd/MM/yyyy HH:mm");
			}
			else
			{
				rdo_DateFin_PrecTerminee.Text = "- Aucune valeure -";
				rdo_DateFin_PrecTerminee.Enabled = false;
				lbl_DateFin_PrecTerminee.Enabled = false;
				// The default is moved on only if this option was checked, which happens only when
				// the first option was empty.
				if (rdo_DateFin_PrecTerminee.Checked)
				{
					rdo_DateFin_ZI.Checked = true;
				}
			}

			// The date comes from the planning's Chrono, using this task's start and its
			// resource's calendar code; values not after XGANTT_DATE_NULLE count as absent.
			dteFinZI = _oPlanning.Chrono.Calendrier_GetPreviousIntervalBorder(this._oclaTache.Date_Debut_Tache, this._oclaTache.Ressource.Calendrier.CodeCalendrier);
			if (dteFinZI > claGlobalInfo.XGANTT_DATE_NULLE)
			{
				rdo_DateFin_ZI.Tag = dteFinZI;
				rdo_DateFin_ZI.Text = dteFinZI.ToString("dd/MM/yyyy HH:mm");
			}
			else
			{
				rdo_DateFin_ZI.Text = "- Aucune valeure -";
				rdo_DateFin_ZI.Enabled = false;
				lbl_DateFin_ZI.Enabled = false;
				if (rdo_DateFin_ZI.Checked)
				{
					rdo_DateFin_Perso.Checked = true;
				}
			}
		}

		#endregion

		#region " Marge Externe - Chargement de données "
		#endregion

		#region " Marge Externe - Méthodes privé/public "

		private void f_Lecture_Date()
		{
			if (rdo_DateFin_Prec.Checked)
			{
				this._dteDateSelection = (System.DateTime)this.rdo_DateFin_Prec.Tag;
			}
			else if (rdo_DateFin_PrecTerminee.Checked)
			{
				this._dteDateSelection = (System.DateTime)this.rdo_DateFin_PrecTerminee.Tag;
			}
			else if (rdo_DateFin_ZI.Checked)
			{
				this._dteDateSelection = (System.DateTime)this.rdo_DateFin_ZI.Tag;
			}
			else
			{
				// The custom box is also the fallback when no option is checked.
				this._dteDateSelection = this.dte_DatePerso.BoxDate;
			}
		}

		#endregion

		#region " Marge Externe - Evennements "

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// The date is read before closing, while the radio buttons still reflect the user's
			// choice.
			this.f_Lecture_Date();
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void btn_Annuler_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}


		/// <summary>
		/// The date box is editable only while the custom option is checked.
		/// </summary>
		private void rdo_DateFin_Perso_CheckedChanged(object sender, System.EventArgs e)
		{
			this.dte_DatePerso.ReadOnly = !this.rdo_DateFin_Perso.Checked;
		}
		#endregion

	}

}
