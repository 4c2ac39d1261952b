/*
 * This is the general settings page of the planning configuration. It shows and edits the planning
 * type (industry, project or service), the planning name, the default phone country, the
 * programmable formulas switch and a demo mode with a fixed current date. Controle_Charger copies
 * values from a ClaAppPlanning and its SysRegistre into the controls. The type radio handler
 * checks each change and writes the new type to the planning straight away. Controle_Sauvegarder
 * then validates the page and writes everything back, clearing task date limits when the planning
 * becomes a service planning.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using CalreVo.Tools;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated]
	public class ctlConfigGeneral : ctlConfigBase
	{
		private IContainer components;

		
		internal Panel pnl_General;

		
		internal VSLine ln_Generale;

		
		internal RadioButton rdo_Type_Projet;

		
		internal RadioButton rdo_Type_Industrie;

		
		internal Label lbl_Type_Projet;

		
		internal Label lbl_Type_Industrie;

		
		internal VSTextBox txt_Nom_Planning;

		
		internal Label lbl_Typologie;

		
		internal Label lbl_Type_Service;

		
		internal RadioButton rdo_Type_Service;

		
		internal VSComboBox cbo_Pays_Telephone;

		
		internal VSLine lin_Formats;

		
		internal VSCheckBox chk_Planning_Demonstration;

		
		internal VSCheckBox chk_Active_Methodes_Calcul;

		
		internal VSDateTimeBox dte_Date_Jour_Demo;

		/// <summary>
		/// The planning last loaded. The radio and demo handlers read it. It stays null until the
		/// first Controle_Charger has set the radios.
		/// </summary>
		private ClaAppPlanning _oPlanning;

		/// <summary>
		/// True while Controle_Charger runs, so the radio handler does not call
		/// verrouilleFormulaire on the container for changes made by the code itself.
		/// </summary>
		private bool _blnChargement;

		/// <summary>
		/// The planning type as it was when loaded. Controle_Sauvegarder compares it with the
		/// current type to tell whether the type changed since then.
		/// </summary>
		private eTypePlanning _oTypeplanning;
		
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		
		/// <summary>
		/// Only the project and service radios are wired to rdo_Type_Service_CheckedChanged.
		/// Choosing industry still raises it, because checking one radio unchecks its sibling in
		/// the same panel. The formulas checkbox is hidden and placed at the same spot as the demo
		/// checkbox. The demo date box stays hidden until demo mode is checked.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.pnl_General = new Panel();
			this.dte_Date_Jour_Demo = new VSDateTimeBox();
			this.chk_Active_Methodes_Calcul = new VSCheckBox();
			this.chk_Planning_Demonstration = new VSCheckBox();
			this.chk_Planning_Demonstration.CheckedChanged += new EventHandler(this.chk_Planning_Demonstration_CheckedChanged);
			this.cbo_Pays_Telephone = new VSComboBox();
			this.lin_Formats = new VSLine();
			this.lbl_Type_Service = new Label();
			this.rdo_Type_Service = new RadioButton();
			this.rdo_Type_Service.CheckedChanged += new EventHandler(this.rdo_Type_Service_CheckedChanged);
			this.lbl_Typologie = new Label();
			this.txt_Nom_Planning = new VSTextBox();
			this.lbl_Type_Projet = new Label();
			this.lbl_Type_Industrie = new Label();
			this.rdo_Type_Projet = new RadioButton();
			this.rdo_Type_Projet.CheckedChanged += new EventHandler(this.rdo_Type_Service_CheckedChanged);
			this.rdo_Type_Industrie = new RadioButton();
			this.ln_Generale = new VSLine();
			this.pnl_General.SuspendLayout();
			base.SuspendLayout();
			this.pnl_General.Controls.Add(this.dte_Date_Jour_Demo);
			this.pnl_General.Controls.Add(this.chk_Active_Methodes_Calcul);
			this.pnl_General.Controls.Add(this.chk_Planning_Demonstration);
			this.pnl_General.Controls.Add(this.cbo_Pays_Telephone);
			this.pnl_General.Controls.Add(this.lin_Formats);
			this.pnl_General.Controls.Add(this.lbl_Type_Service);
			this.pnl_General.Controls.Add(this.rdo_Type_Service);
			this.pnl_General.Controls.Add(this.lbl_Typologie);
			this.pnl_General.Controls.Add(this.txt_Nom_Planning);
			this.pnl_General.Controls.Add(this.lbl_Type_Projet);
			this.pnl_General.Controls.Add(this.lbl_Type_Industrie);
			this.pnl_General.Controls.Add(this.rdo_Type_Projet);
			this.pnl_General.Controls.Add(this.rdo_Type_Industrie);
			this.pnl_General.Controls.Add(this.ln_Generale);
			this.pnl_General.Dock = DockStyle.Fill;
			this.pnl_General.Location = new Point(0, 0);
			this.pnl_General.Name = "pnl_General";
			this.pnl_General.Size = new Size(690, 450);
			this.pnl_General.TabIndex = 6;
			this.dte_Date_Jour_Demo.BackColor = Color.Transparent;
			this.dte_Date_Jour_Demo.BoxDataType = eDateTimeBoxDataType.Date;
			this.dte_Date_Jour_Demo.BoxLeft = 110;
			this.dte_Date_Jour_Demo.BoxWidth = 65;
			this.dte_Date_Jour_Demo.CalShowWeekNumbers = true;
			this.dte_Date_Jour_Demo.Creneau = 30;
			this.dte_Date_Jour_Demo.DayNameVisible = true;
			this.dte_Date_Jour_Demo.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dte_Date_Jour_Demo.LabelText = "Date du jour :";
			this.dte_Date_Jour_Demo.Location = new Point(346, 348);
			this.dte_Date_Jour_Demo.MaxDate = new DateTime(2035, 12, 31, 0, 0, 0, 0);
			this.dte_Date_Jour_Demo.Name = "dte_Date_Jour_Demo";
			this.dte_Date_Jour_Demo.Size = new Size(257, 20);
			this.dte_Date_Jour_Demo.TabIndex = 13;
			this.dte_Date_Jour_Demo.TextAlign = HorizontalAlignment.Center;
			this.dte_Date_Jour_Demo.TimeBtnVisible = true;
			this.dte_Date_Jour_Demo.Visible = false;
			this.chk_Active_Methodes_Calcul.Check_FlatStyle = FlatStyle.System;
			this.chk_Active_Methodes_Calcul.Check_Position = ContentAlignment.MiddleCenter;
			this.chk_Active_Methodes_Calcul.Checked = true;
			this.chk_Active_Methodes_Calcul.ImageList = null;
			this.chk_Active_Methodes_Calcul.LabelAutoSize = false;
			this.chk_Active_Methodes_Calcul.Location = new Point(6, 347);
			this.chk_Active_Methodes_Calcul.Name = "chk_Active_Methodes_Calcul";
			this.chk_Active_Methodes_Calcul.Size = new Size(300, 20);
			this.chk_Active_Methodes_Calcul.TabIndex = 9;
			this.chk_Active_Methodes_Calcul.Visible = false;
			this.chk_Planning_Demonstration.Check_FlatStyle = FlatStyle.System;
			this.chk_Planning_Demonstration.Check_Position = ContentAlignment.MiddleCenter;
			this.chk_Planning_Demonstration.ImageList = null;
			this.chk_Planning_Demonstration.LabelAutoSize = false;
			this.chk_Planning_Demonstration.Location = new Point(6, 347);
			this.chk_Planning_Demonstration.Name = "chk_Planning_Demonstration";
			this.chk_Planning_Demonstration.Size = new Size(300, 20);
			this.chk_Planning_Demonstration.TabIndex = 10;
			this.cbo_Pays_Telephone.BoxLeft = 215;
			this.cbo_Pays_Telephone.BoxWidth = 150;
			this.cbo_Pays_Telephone.DropDownHeight = 106;
			this.cbo_Pays_Telephone.DropDownStyle = ComboBoxStyle.DropDown;
			this.cbo_Pays_Telephone.DropDownWidth = 150;
			this.cbo_Pays_Telephone.ImageList = null;
			this.cbo_Pays_Telephone.Item0ForeColor = Color.Blue;
			this.cbo_Pays_Telephone.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbo_Pays_Telephone.Location = new Point(4, 403);
			this.cbo_Pays_Telephone.Name = "cbo_Pays_Telephone";
			this.cbo_Pays_Telephone.Size = new Size(428, 23);
			this.cbo_Pays_Telephone.TabIndex = 12;
			this.lin_Formats.ForeColor = Color.CornflowerBlue;
			this.lin_Formats.Location = new Point(3, 373);
			this.lin_Formats.Name = "lin_Formats";
			this.lin_Formats.Size = new Size(623, 24);
			this.lin_Formats.Style = VSLine.VSLine_STYLE.SingleLine;
			this.lin_Formats.TabIndex = 11;
			this.lin_Formats.TabStop = false;
			this.lin_Formats.Text = "Formats";
			this.lbl_Type_Service.ForeColor = Color.CornflowerBlue;
			this.lbl_Type_Service.Location = new Point(24, 283);
			this.lbl_Type_Service.Name = "lbl_Type_Service";
			this.lbl_Type_Service.Size = new Size(602, 61);
			this.lbl_Type_Service.TabIndex = 8;
			this.lbl_Type_Service.Text = "Label1";
			this.rdo_Type_Service.AutoSize = true;
			this.rdo_Type_Service.Location = new Point(6, 263);
			this.rdo_Type_Service.Name = "rdo_Type_Service";
			this.rdo_Type_Service.Size = new Size(90, 17);
			this.rdo_Type_Service.TabIndex = 7;
			this.rdo_Type_Service.TabStop = true;
			this.rdo_Type_Service.Text = "RadioButton1";
			this.rdo_Type_Service.UseVisualStyleBackColor = true;
			this.lbl_Typologie.AutoSize = true;
			this.lbl_Typologie.Location = new Point(3, 70);
			this.lbl_Typologie.Name = "lbl_Typologie";
			this.lbl_Typologie.Size = new Size(39, 13);
			this.lbl_Typologie.TabIndex = 2;
			this.lbl_Typologie.Text = "Label1";
			this.txt_Nom_Planning.Autoscaling = true;
			this.txt_Nom_Planning.BoxLeft = 215;
			this.txt_Nom_Planning.BoxWidth = 300;
			this.txt_Nom_Planning.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_Nom_Planning.Location = new Point(6, 33);
			this.txt_Nom_Planning.Name = "txt_Nom_Planning";
			this.txt_Nom_Planning.ShowTooltipOnText = true;
			this.txt_Nom_Planning.Size = new Size(519, 20);
			this.txt_Nom_Planning.TabIndex = 1;
			this.txt_Nom_Planning.ToolTipLButton = "";
			this.txt_Nom_Planning.ToolTipRButton = "";
			this.txt_Nom_Planning.ToolTipRButton2 = "";
			this.lbl_Type_Projet.ForeColor = Color.CornflowerBlue;
			this.lbl_Type_Projet.Location = new Point(24, 200);
			this.lbl_Type_Projet.Name = "lbl_Type_Projet";
			this.lbl_Type_Projet.Size = new Size(602, 61);
			this.lbl_Type_Projet.TabIndex = 6;
			this.lbl_Type_Projet.Text = "Label1";
			this.lbl_Type_Industrie.ForeColor = Color.CornflowerBlue;
			this.lbl_Type_Industrie.Location = new Point(24, 117);
			this.lbl_Type_Industrie.Name = "lbl_Type_Industrie";
			this.lbl_Type_Industrie.Size = new Size(602, 56);
			this.lbl_Type_Industrie.TabIndex = 4;
			this.lbl_Type_Industrie.Text = "Label1";
			this.rdo_Type_Projet.AutoSize = true;
			this.rdo_Type_Projet.Location = new Point(4, 180);
			this.rdo_Type_Projet.Name = "rdo_Type_Projet";
			this.rdo_Type_Projet.Size = new Size(90, 17);
			this.rdo_Type_Projet.TabIndex = 5;
			this.rdo_Type_Projet.TabStop = true;
			this.rdo_Type_Projet.Text = "RadioButton1";
			this.rdo_Type_Projet.UseVisualStyleBackColor = true;
			this.rdo_Type_Industrie.AutoSize = true;
			this.rdo_Type_Industrie.Location = new Point(6, 97);
			this.rdo_Type_Industrie.Name = "rdo_Type_Industrie";
			this.rdo_Type_Industrie.Size = new Size(90, 17);
			this.rdo_Type_Industrie.TabIndex = 3;
			this.rdo_Type_Industrie.TabStop = true;
			this.rdo_Type_Industrie.Text = "RadioButton1";
			this.rdo_Type_Industrie.UseVisualStyleBackColor = true;
			this.ln_Generale.ForeColor = Color.CornflowerBlue;
			this.ln_Generale.Location = new Point(3, 3);
			this.ln_Generale.Name = "ln_Generale";
			this.ln_Generale.Size = new Size(623, 24);
			this.ln_Generale.Style = VSLine.VSLine_STYLE.SingleLine;
			this.ln_Generale.TabIndex = 0;
			this.ln_Generale.TabStop = false;
			this.ln_Generale.Text = "Propriété de la famille de ressource";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			this.BackColor = SystemColors.Control;
			base.Controls.Add(this.pnl_General);
			this.MinimumSize = new Size(690, 450);
			base.Name = "ctlConfigGeneral";
			base.Size = new Size(690, 450);
			this.pnl_General.ResumeLayout(false);
			this.pnl_General.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// The bag goes to the base class, and only then are the child controls built.
		/// </summary>
		public ctlConfigGeneral(claBag p_oBag) : base(p_oBag)
		{
			this.InitializeComponent();
		}

		public override void Controle_Initialiser()
		{
			base.Controle_Initialiser();
			// The page keeps the same resource code as its title, which is used as the lookup key
			// with the French text as fallback.
			this._strCode_Localisation = "_#1547";
			this._strTitre = base.Bag.Local.GetText(Asy.Id_Res, "_#1547", "Configuration générale");
		}

		/// <summary>
		/// Each text is looked up by resource id, with the French text as fallback. Where an array
		/// is passed, it supplies Environment.NewLine for the %1 markers, so the descriptions break
		/// into lines.
		/// </summary>
		protected override void Controle_Localiser()
		{
			base.Controle_Localiser();
			this.rdo_Type_Industrie.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1195", "Planning orienté « industrie ».");
			this.lbl_Type_Industrie.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1196", "Ce type de planning permet de planifier une activité industrielle en donnant accès à des données techniques : %1sections ateliers, machines, quantités, cadences, temps de réglage, opérations, éléments techniques, etc. %1Les durées des tâches peuvent être calculées automatiquement selon ces données.", new string[]
			{
				Environment.NewLine
			});
			this.rdo_Type_Projet.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1197", "Planning orienté « projet ».");
			this.lbl_Type_Projet.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1198", "Ce type de planning permet de planifier une activité non industrielle de type « projet », comme un projet marketing, un projet de développement informatique, un planning de construction BTP, etc.%1Tout comme dans le mode industrie une aide à la planification permet d'optimiser le positionnement des tâches.", new string[]
			{
				Environment.NewLine
			});
			this.rdo_Type_Service.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1199", "Planning orienté « service ».");
			this.lbl_Type_Service.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1200", "Ce type de planning permet de gérer des plannings plus simples. Il est adapté à la planification de ressources humaines, de salles, de véhicules , etc. ");
			this.txt_Nom_Planning.LabelText = base.Bag.Local.GetText(Asy.Id_Res, "_#1201", "Nom du planning");
			this.ln_Generale.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1202", "Caractéristiques générales du planning");
			this.lbl_Typologie.Text = base.Bag.Local.GetText(Asy.Id_Res, "_#1203", "Typologie de planning :");
			this.cbo_Pays_Telephone.LabelText = base.Bag.Local.GetText(Asy.Id_Res, "_#1204", "Format téléphonique par défaut : ");
			this.chk_Planning_Demonstration.LabelText = base.Bag.Local.GetText(Asy.Id_Res, "_#3529", "Planning de démonstration (La date du jour est figée)");
			this.chk_Active_Methodes_Calcul.LabelText = base.Bag.Local.GetText(Asy.Id_Res, "_#3607", "Activer les formules programmables");
			this.dte_Date_Jour_Demo.LabelText = base.Bag.Local.GetText(Asy.Id_Res, "_#3731", "Date du jour :");
		}

		/// <summary>
		/// Returns true in every case. _blnChargement brackets the whole fill, so handlers fired by
		/// setting Checked skip the container call.
		/// </summary>
		public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
		{
			// Annuler (Controle_Annuler) recharge la page avec le planning que la base garde.
			base.Controle_Charger(p_oPlanning);
			this._blnChargement = true;
			eTypePlanning type_Planning = p_oPlanning.Type_Planning;
			// eOrdonnancement checks industry, eMixte checks project and Service checks service.
			// Any other value leaves all three radios as they were.
			if (type_Planning != eTypePlanning.eOrdonnancement)
			{
				if (type_Planning != eTypePlanning.eMixte)
				{
					if (type_Planning == eTypePlanning.Service)
					{
						this.rdo_Type_Service.Checked = true;
					}
				}
				else
				{
					this.rdo_Type_Projet.Checked = true;
				}
			}
			else
			{
				this.rdo_Type_Industrie.Checked = true;
			}
			// The licence offer limits which types can be picked. Base leaves only service
			// enabled, Projet disables industry, and other offers enable all three. The radio
			// already checked keeps its state even when disabled.
			eTypeOffre type_Offre = base.Bag.Licence.Global.Type_Offre;
			if (type_Offre != eTypeOffre.Base)
			{
				if (type_Offre == eTypeOffre.Projet)
				{
					this.rdo_Type_Industrie.Enabled = false;
				}
			}
			else
			{
				this.rdo_Type_Industrie.Enabled = false;
				this.rdo_Type_Projet.Enabled = false;
			}
			this.txt_Nom_Planning.BoxText = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Nom_Planning);
			// _oPlanning is assigned only after the radios are set. On the first load the radio
			// handler therefore finds it null and does nothing.
			this._oPlanning = p_oPlanning;
			this.f_Charger_Liste_Telephone();
			this.cbo_Pays_Telephone.SelectedKey = p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_General.Pays_Telephone);
			this._oTypeplanning = p_oPlanning.Type_Planning;
			// Once any calculation method exists, the formulas switch is forced on and locked.
			// Only an empty METHODES_CALCUL table lets the user change it.
			if (p_oPlanning.dsMethodesCalcul.METHODES_CALCUL.Count == 0)
			{
				this.chk_Active_Methodes_Calcul.Enabled = true;
				this.chk_Active_Methodes_Calcul.Checked = p_oPlanning.SysRegistre.Active_Methodes_Calcul;
			}
			else
			{
				this.chk_Active_Methodes_Calcul.Checked = true;
				this.chk_Active_Methodes_Calcul.Enabled = false;
			}
			// When this turns the checkbox on, its handler runs first and may fill an empty date
			// with GetDateNow(true). The next line then overwrites that date with
			// GetDateNow(false).
			this.chk_Planning_Demonstration.Checked = p_oPlanning.SysRegistre.Planning_Demonstration;
			if (this.chk_Planning_Demonstration.Checked)
			{
				this.dte_Date_Jour_Demo.BoxDate = p_oPlanning.SysRegistre.GetDateNow(false);
			}
			this._blnChargement = false;
			return true;
		}

		/// <summary>
		/// Returns false only when the name fails validation. By then the type, the task changes
		/// and the calendar flag have already been applied to p_oPlanning.
		/// </summary>
		public override bool Controle_Sauvegarder(ClaAppPlanning p_oPlanning)
		{
			if (this.rdo_Type_Projet.Checked)
			{
				p_oPlanning.Type_Planning = eTypePlanning.eMixte;
			}
			else if (this.rdo_Type_Industrie.Checked)
			{
				p_oPlanning.Type_Planning = eTypePlanning.eOrdonnancement;
			}
			else
			{
				// The radio handler writes the chosen type to _oPlanning as soon as a radio
				// changes. If p_oPlanning is that same object, this compare detects a switch made
				// since loading.
				if (this._oTypeplanning != p_oPlanning.Type_Planning)
				{
					// For every current task, this clears the cycle and task alert numbers,
					// removes three planification window alerts, and nulls all six earliest start
					// and latest end dates.
					foreach (DataRow row in this._oPlanning.dsTache.TACHE.Select("", "", DataViewRowState.CurrentRows))
					{
						dsTache1.TACHERow tacheRow = (dsTache1.TACHERow)row;
						tacheRow.NUM_ALERTE_CYCLE = 0;
						p_oPlanning.Supprime_AlerteTache(tacheRow, eFamille_Alerte.Dates, eClasse_Alerte.Tache, eNumero_Alerte.Tache_Plannifiee_Plus_Tot_Que_DebutPlanif, 0, true);
						p_oPlanning.Supprime_AlerteTache(tacheRow, eFamille_Alerte.Dates, eClasse_Alerte.Tache, eNumero_Alerte.Tache_Plannifiee_Plus_Tot_Que_DebutPlanif_En_Retard, 0, true);
						p_oPlanning.Supprime_AlerteTache(tacheRow, eFamille_Alerte.Dates, eClasse_Alerte.Tache, eNumero_Alerte.Tache_Plannifiee_Plus_Tard_Que_FinPlanif, 0, true);
						tacheRow.NUM_ALERTE_TACHE = 0;
						tacheRow.SetDATE_DEBUT_PLUS_TOT_REELLENull();
						tacheRow.SetDATE_DEBUT_PLUS_TOT_CALCULEENull();
						tacheRow.SetDATE_DEBUT_PLUS_TOT_SAISIENull();
						tacheRow.SetDATE_FIN_PLUS_TARD_SAISIENull();
						tacheRow.SetDATE_FIN_PLUS_TARD_CALCULEENull();
						tacheRow.SetDATE_FIN_AU_PLUS_TARD_REELLENull();
					}
					// The task alerts are refreshed once, after all rows are cleared, not for each
					// row.
					this._oPlanning.IndusTache_Actualise_Alertes();
				}
				p_oPlanning.Type_Planning = eTypePlanning.Service;
			}
			// The day step optimisation flag is set only when the type changed and no JOUR_TYPE
			// row has the morning, afternoon or night shift flag set. The filter ORs the three
			// columns, so a single row with any flag set leaves the setting as it was. Service
			// gets false and the other types get true.
			if (this._oTypeplanning != p_oPlanning.Type_Planning && p_oPlanning.dsCalendrier.JOUR_TYPE.Select(string.Concat(new string[]
			{
				p_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_APRESMIDI_ACTIVEColumn.ColumnName,
				" OR ",
				p_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_MATIN_ACTIVEColumn.ColumnName,
				" OR ",
				p_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_NUIT_ACTIVEColumn.ColumnName
			}), "", DataViewRowState.CurrentRows).Length == 0)
			{
				if (p_oPlanning.Type_Planning == eTypePlanning.Service)
				{
					p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Parametre, eSousChapitreSysRegistre_General.Planification, ecleSysRegistre_Calendrier.Optimiser_Pas_Temps_Journee, false);
				}
				else
				{
					p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Parametre, eSousChapitreSysRegistre_General.Planification, ecleSysRegistre_Calendrier.Optimiser_Pas_Temps_Journee, true);
				}
			}
			// The file name check runs before the empty check. An invalid name shows its own
			// message, and only a valid but empty name reaches the second message.
			this.txt_Nom_Planning.Validate();
			if (!Divers.Valide_Fichier(this.txt_Nom_Planning.BoxText))
			{
				MessageBox.Show(this.ParentForm, base.Bag.Local.GetText(Asy.Id_Res, "_#1205", "Le nom du planning contient des caractères invalides."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (this.txt_Nom_Planning.BoxText.Length == 0)
			{
				MessageBox.Show(this.ParentForm, base.Bag.Local.GetText(Asy.Id_Res, "_#1206", "Le nom du planning ne peut pas être vide."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Nom_Planning, this.txt_Nom_Planning.BoxText);
			// With no country selected, "FR" is stored.
			if (this.cbo_Pays_Telephone.SelectedKey != null)
			{
				p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_General.Pays_Telephone, this.cbo_Pays_Telephone.SelectedKey);
			}
			else
			{
				p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_General.Pays_Telephone, "FR");
			}
			p_oPlanning.SysRegistre.Active_Methodes_Calcul = this.chk_Active_Methodes_Calcul.Checked;
			if (p_oPlanning.SysRegistre.Planning_Demonstration != this.chk_Planning_Demonstration.Checked)
			{
				p_oPlanning.SysRegistre.Planning_Demonstration = this.chk_Planning_Demonstration.Checked;
			}
			// The demo date is stored before the four Calcul_ methods run. They run in this order:
			// planification start and end, then ordonnancement start and end.
			if (p_oPlanning.SysRegistre.Planning_Demonstration)
			{
				p_oPlanning.SysRegistre.Date_Jour_Planning_Demonstration = this.dte_Date_Jour_Demo.BoxDate;
				p_oPlanning.SysRegistre.Date_Debut_Aide_Planification = p_oPlanning.SysRegistre.Calcul_Date_Debut_Planification();
				p_oPlanning.SysRegistre.Date_Fin_Aide_Planification = p_oPlanning.SysRegistre.Calcul_Date_Fin_Planification();
				p_oPlanning.SysRegistre.Date_Debut_Ordonnancement = p_oPlanning.SysRegistre.Calcul_Date_Debut_Ordonnancement();
				p_oPlanning.SysRegistre.Date_Fin_Ordonnancement = p_oPlanning.SysRegistre.Calcul_Date_Fin_Ordonnancement();
			}
			return true;
		}
		
		/// <summary>
		/// Moving to project or service must pass Controle_Changement_Type. Moving to industry
		/// (neither of those checked) is written without any check.
		/// </summary>
		private void rdo_Type_Service_CheckedChanged(object sender, EventArgs e)
		{
			if (this._oPlanning != null)
			{
				if (this.rdo_Type_Projet.Checked)
				{
					if (!this._oPlanning.Controle_Changement_Type(eTypePlanning.eMixte))
					{
						string strMessage = base.Bag.Local.GetText(Asy.Id_Res, "_#1207", "Attention la modification n'est pas possible car il existe des éléments non gérés par le type de planning que vous avez sélectionné.%/Ces éléments peuvent être des quantités, temps de réglage ou de passage réalisés, des états d'avancement, temps de transition et des éléments techniques.");
						MessageBox.Show(this.ParentForm, strMessage, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						// Checking the radio of the stored type raises this handler again. For
						// example, with a stored eOrdonnancement and a refused switch to service,
						// checking industry unchecks service. The nested call then finds neither
						// radio checked and writes eOrdonnancement again.
						switch (this._oPlanning.Type_Planning)
						{
						case eTypePlanning.eOrdonnancement:
							this.rdo_Type_Industrie.Checked = true;
							break;
						case eTypePlanning.eMixte:
							this.rdo_Type_Projet.Checked = true;
							break;
						case eTypePlanning.Service:
							this.rdo_Type_Service.Checked = true;
							break;
						}
					}
					else
					{
						this._oPlanning.Type_Planning = eTypePlanning.eMixte;
					}
				}
				else if (this.rdo_Type_Service.Checked)
				{
					if (!this._oPlanning.Controle_Changement_Type(eTypePlanning.Service))
					{
						string strMessage2 = base.Bag.Local.GetText(Asy.Id_Res, "_#1207", "Attention la modification n'est pas possible car il existe des éléments non gérés par le type de planning que vous avez sélectionné.%/Ces éléments peuvent être des quantités, temps de réglage ou de passage réalisés, des états d'avancement, temps de transition et des éléments techniques.");
						MessageBox.Show(this.ParentForm, strMessage2, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						switch (this._oPlanning.Type_Planning)
						{
						case eTypePlanning.eOrdonnancement:
							this.rdo_Type_Industrie.Checked = true;
							break;
						case eTypePlanning.eMixte:
							this.rdo_Type_Projet.Checked = true;
							break;
						case eTypePlanning.Service:
							this.rdo_Type_Service.Checked = true;
							break;
						}
					}
					else
					{
						this._oPlanning.Type_Planning = eTypePlanning.Service;
					}
				}
				else
				{
					this._oPlanning.Type_Planning = eTypePlanning.eOrdonnancement;
				}
			}
			// After a user change, the container receives whether the radio for the planning's
			// current type is checked.
			if (!this._blnChargement)
			{
				switch (this._oPlanning.Type_Planning)
				{
				case eTypePlanning.eOrdonnancement:
					base.Formulaire_Conteneur.verrouilleFormulaire(this.rdo_Type_Industrie.Checked);
					break;
				case eTypePlanning.eMixte:
					base.Formulaire_Conteneur.verrouilleFormulaire(this.rdo_Type_Projet.Checked);
					break;
				case eTypePlanning.Service:
					base.Formulaire_Conteneur.verrouilleFormulaire(this.rdo_Type_Service.Checked);
					break;
				}
			}
		}

		
		/// <summary>
		/// Rebuilds the country list from Xml\phone.xml under the startup folder. A missing file
		/// leaves the list empty. Each lib_pays becomes the shown text and each cod_pays the key,
		/// and SelectedKey matches that key. A null XmlResolver keeps the loader from fetching
		/// external resources.
		/// </summary>
		private void f_Charger_Liste_Telephone()
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			this.cbo_Pays_Telephone.ClearKeys();
			if (File.Exists(Application.StartupPath + "\\Xml\\phone.xml"))
			{
				xmlDocument.Load(Application.StartupPath + "\\Xml\\phone.xml");
				foreach (XmlNode xmlNode in xmlDocument.ChildNodes)
				{
					// The two values are reset for each top level node, not for each entry. An
					// entry that lacks one of the tags therefore keeps the value from the entry
					// before it.
					string text = string.Empty;
					string text2 = string.Empty;
					foreach (object obj in xmlNode.ChildNodes)
					{
						XmlNode xmlNode2 = (XmlNode)obj;
						foreach (object obj2 in xmlNode2.ChildNodes)
						{
							XmlElement xmlElement = (XmlElement)obj2;
							// Tag names are compared ignoring case, width and kana type, so
							// "COD_PAYS" also matches.
							if (CultureInfo.CurrentCulture.CompareInfo.Compare(xmlElement.Name, "cod_pays", CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0)
							{
								text = xmlElement.InnerText;
							}
							else if (CultureInfo.CurrentCulture.CompareInfo.Compare(xmlElement.Name, "lib_pays", CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0)
							{
								text2 = xmlElement.InnerText;
							}
						}
						// An entry is added only when both the code and the label have text other
						// than spaces.
						if (text.Trim().Length > 0 && text2.Trim().Length > 0)
						{
							this.cbo_Pays_Telephone.AddKey(text2, text);
						}
					}
				}
			}
		}

		
		/// <summary>
		/// The container is told to refresh whenever demo mode is toggled. The date box is visible
		/// only while the checkbox is checked.
		/// </summary>
		private void chk_Planning_Demonstration_CheckedChanged(object sender, EventArgs e)
		{
			if (this._frmFormConteneur != null)
			{
				this._frmFormConteneur.Force_Actualisation = true;
			}
			this.dte_Date_Jour_Demo.Visible = this.chk_Planning_Demonstration.Checked;
			// MinDate means the box has never been filled. In that case it gets GetDateNow(true),
			// and a date already entered is kept.
			if (this.chk_Planning_Demonstration.Checked && this.dte_Date_Jour_Demo.BoxDate == this.dte_Date_Jour_Demo.MinDate)
			{
				this.dte_Date_Jour_Demo.BoxDate = this._oPlanning.SysRegistre.GetDateNow(true);
			}
		}
	}
}
