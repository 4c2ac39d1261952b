/*
 * Runs a dialog where the user sets a calculation horizon, picks needs from a tree, picks a
 * calculation interval and a result view, and then starts a statistics run. Each end of the
 * horizon is either a fixed date or a count of days or weeks: the start counts from today and the
 * end counts from the computed start. Formulaire_Configurer loads the needs, fills the combos, the
 * tree and the view radios, and then restores the saved choices from SysRegistre. The checked
 * needs form _lstSelectionBesoins, which limits the intervals offered and enables calculation.
 * Calculating saves the choices, resolves the dates, runs the checked view and closes the dialog.
 * The flag _blnAction is shared by the handlers as a re-entry guard.
 */
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My;
using DpWpf.Classes.StatistiquesRS;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated]
	public class frmStatistique : frmAdvDetailRoot
	{
		/// <summary>
		/// Owns ToolTip1, which is created with this container, so disposing the container in
		/// Dispose also releases the tooltip.
		/// </summary>
		private IContainer components;

		internal Panel pan_Date_Debut;

		internal VSComboBox cbo_Rest_Avant_Periode;

		internal RadioButton rad_Rest_Avant_Periode;

		internal RadioButton rad_Rest_Avant_Date;

		internal VSTextBox vtx_AvantPeriode;

		internal Panel pnl_filtre;

		internal VSLine vsl_Selection_besoins;

		internal Panel Panel1;

		internal VSComboBox cbo_IntervalTemps;

		internal VSTextBox vtx_ApresPeriode;

		internal VSComboBox cbo_Rest_Apres_Periode;

		internal VSDateTimeBox dat_Rest_Apres;

		internal RadioButton rad_Rest_Apres_Periode;

		internal RadioButton rad_Rest_Apres_Date;

		internal VSLine Vsl_date_debut;

		internal Panel Panel2;

		internal VSLine Vsl_date_fin;

		internal VSLine vsl_options;

		internal Label lbl_intervalle_calc;

		internal Label lbl_visu_resultats;

		internal TableLayoutPanel tlp_RadioVisu;

		internal VSDateTimeBox dat_Rest_Avant;

		internal Label lbl_help_cboIntervalle;

		internal ToolTip ToolTip1;

		internal PictureBox pic_help_cboIntervalle;

		internal Button btn_Calculer;

		internal PictureBox pic_help_selection_besoin;

		internal CheckBox cbx_selection;

		internal VSTriStateTreeview tvw_Besoins;

		private List<claAppGestionRessource> _lstRessources;

		/// <summary>
		/// Every need of the planning, loaded in Formulaire_Saisie_Initialiser and used to build
		/// the tree children in Ordre order.
		/// </summary>
		private List<claAppGestionBesoin> _lstBesoins;

		/// <summary>
		/// Shared guard that is set while code changes controls or while a calculation runs. While
		/// it is set, f_Update_ListeBesoinSelection and the guarded handlers return without doing
		/// anything.
		/// </summary>
		private bool _blnAction;

		/// <summary>
		/// The needs currently checked in the tree. They are passed to the calculation and scanned
		/// for the smallest interval. Only the constructor that takes the bag and planning creates
		/// this list.
		/// </summary>
		private List<claAppGestionBesoin> _lstSelectionBesoins;

		/// <summary>
		/// Smallest input interval found among the selected needs' resources, with SEMAINE as its
		/// ceiling. f_Charger_Intervals resets and recomputes it on each call.
		/// </summary>
		private eTypeInterval _ePlusPetitIntervalle;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out four panels: start of horizon at top left, end of horizon at top right, needs
		/// tree at bottom left, options at bottom right. The calculate button is added to the
		/// inherited bottom panel, and OK and Next are hidden. The designer captions are replaced
		/// by Formulaire_Localiser. tlp_RadioVisu starts hidden until f_Charger_Radiobouton fills
		/// it.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStatistique));
			pan_Date_Debut = new Panel();
			Vsl_date_debut = new VSLine();
			vtx_AvantPeriode = new VSTextBox();
			cbo_Rest_Avant_Periode = new VSComboBox();
			dat_Rest_Avant = new VSDateTimeBox();
			rad_Rest_Avant_Periode = new RadioButton();
			rad_Rest_Avant_Date = new RadioButton();
			pnl_filtre = new Panel();
			pic_help_selection_besoin = new PictureBox();
			tvw_Besoins = new VSTriStateTreeview();
			cbx_selection = new CheckBox();
			vsl_Selection_besoins = new VSLine();
			Panel1 = new Panel();
			vtx_ApresPeriode = new VSTextBox();
			Vsl_date_fin = new VSLine();
			cbo_Rest_Apres_Periode = new VSComboBox();
			dat_Rest_Apres = new VSDateTimeBox();
			rad_Rest_Apres_Date = new RadioButton();
			rad_Rest_Apres_Periode = new RadioButton();
			cbo_IntervalTemps = new VSComboBox();
			Panel2 = new Panel();
			pic_help_cboIntervalle = new PictureBox();
			lbl_help_cboIntervalle = new Label();
			tlp_RadioVisu = new TableLayoutPanel();
			lbl_visu_resultats = new Label();
			lbl_intervalle_calc = new Label();
			vsl_options = new VSLine();
			ToolTip1 = new ToolTip(components);
			btn_Calculer = new Button();
			pan_Bas.SuspendLayout();
			pan_Date_Debut.SuspendLayout();
			pnl_filtre.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pic_help_selection_besoin).BeginInit();
			Panel1.SuspendLayout();
			Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pic_help_cboIntervalle).BeginInit();
			SuspendLayout();
			pan_Bas.Controls.Add(btn_Calculer);
			pan_Bas.Location = new Point(0, 353);
			pan_Bas.Size = new Size(669, 36);
			pan_Bas.TabIndex = 2;
			pan_Bas.Controls.SetChildIndex(btn_Annuler, 0);
			pan_Bas.Controls.SetChildIndex(btn_OK, 0);
			pan_Bas.Controls.SetChildIndex(btn_Suivant, 0);
			pan_Bas.Controls.SetChildIndex(btn_Calculer, 0);
			btn_Annuler.Font = new Font("Microsoft Sans Serif", 8.25f);
			btn_Annuler.Location = new Point(574, 7);
			btn_OK.CausesValidation = false;
			btn_OK.Location = new Point(491, 7);
			btn_OK.Size = new Size(75, 23);
			btn_OK.Visible = false;
			btn_Suivant.Location = new Point(356, 7);
			btn_Suivant.Visible = false;
			pan_Date_Debut.BackColor = SystemColors.Control;
			pan_Date_Debut.Controls.Add(Vsl_date_debut);
			pan_Date_Debut.Controls.Add(vtx_AvantPeriode);
			pan_Date_Debut.Controls.Add(cbo_Rest_Avant_Periode);
			pan_Date_Debut.Controls.Add(dat_Rest_Avant);
			pan_Date_Debut.Controls.Add(rad_Rest_Avant_Periode);
			pan_Date_Debut.Controls.Add(rad_Rest_Avant_Date);
			pan_Date_Debut.Location = new Point(10, 12);
			pan_Date_Debut.Name = "pan_Date_Debut";
			pan_Date_Debut.Size = new Size(320, 88);
			pan_Date_Debut.TabIndex = 0;
			Vsl_date_debut.Dock = DockStyle.Top;
			Vsl_date_debut.Font = new Font("Microsoft Sans Serif", 8f);
			Vsl_date_debut.ForeColor = Color.CornflowerBlue;
			Vsl_date_debut.Location = new Point(0, 0);
			Vsl_date_debut.Name = "Vsl_date_debut";
			Vsl_date_debut.Size = new Size(320, 23);
			Vsl_date_debut.Style = VSLine.VSLine_STYLE.Color3D;
			Vsl_date_debut.TabIndex = 1028;
			Vsl_date_debut.TabStop = false;
			Vsl_date_debut.Text = "Date de début de la période de calcul xxx";
			vtx_AvantPeriode.Autoscaling = true;
			vtx_AvantPeriode.BoxDataType = eTextBoxDataType.Integer;
			vtx_AvantPeriode.BoxText = "0";
			vtx_AvantPeriode.BoxWidth = 37;
			vtx_AvantPeriode.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			vtx_AvantPeriode.LbtnEnabled = false;
			vtx_AvantPeriode.Location = new Point(39, 59);
			vtx_AvantPeriode.Name = "vtx_AvantPeriode";
			vtx_AvantPeriode.Rbtn2Enabled = false;
			vtx_AvantPeriode.RbtnEnabled = false;
			vtx_AvantPeriode.ShowTooltipOnText = true;
			vtx_AvantPeriode.Size = new Size(37, 20);
			vtx_AvantPeriode.TabIndex = 20;
			vtx_AvantPeriode.TextAlign = HorizontalAlignment.Right;
			vtx_AvantPeriode.ToolTipLButton = "";
			vtx_AvantPeriode.ToolTipRButton = "";
			vtx_AvantPeriode.ToolTipRButton2 = "";
			vtx_AvantPeriode.ZeroValue = eTextBoxZero.ZeroYes;
			cbo_Rest_Avant_Periode.BoxLeft = 0;
			cbo_Rest_Avant_Periode.BoxWidth = 208;
			cbo_Rest_Avant_Periode.DropDownHeight = 106;
			cbo_Rest_Avant_Periode.DropDownStyle = ComboBoxStyle.DropDownList;
			cbo_Rest_Avant_Periode.DropDownWidth = 106;
			cbo_Rest_Avant_Periode.ImageList = null;
			cbo_Rest_Avant_Periode.Item0ForeColor = Color.Blue;
			cbo_Rest_Avant_Periode.ItemImageMethodSelection = eItemImageMethodSelection.ItemData;
			cbo_Rest_Avant_Periode.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			cbo_Rest_Avant_Periode.Location = new Point(83, 59);
			cbo_Rest_Avant_Periode.Name = "cbo_Rest_Avant_Periode";
			cbo_Rest_Avant_Periode.SelectedKey = null;
			cbo_Rest_Avant_Periode.Size = new Size(208, 21);
			cbo_Rest_Avant_Periode.TabIndex = 18;
			dat_Rest_Avant.Creneau = 30;
			dat_Rest_Avant.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dat_Rest_Avant.LabelUnderLine = false;
			dat_Rest_Avant.Location = new Point(37, 27);
			dat_Rest_Avant.Margin = new Padding(5, 3, 3, 3);
			dat_Rest_Avant.MaxDate = new DateTime(2035, 12, 31, 0, 0, 0, 0);
			dat_Rest_Avant.Name = "dat_Rest_Avant";
			dat_Rest_Avant.Size = new Size(101, 20);
			dat_Rest_Avant.TabIndex = 15;
			dat_Rest_Avant.TimeBtnVisible = true;
			rad_Rest_Avant_Periode.AutoSize = true;
			rad_Rest_Avant_Periode.Location = new Point(11, 62);
			rad_Rest_Avant_Periode.Name = "rad_Rest_Avant_Periode";
			rad_Rest_Avant_Periode.Size = new Size(14, 13);
			rad_Rest_Avant_Periode.TabIndex = 14;
			rad_Rest_Avant_Periode.UseVisualStyleBackColor = true;
			rad_Rest_Avant_Periode.CheckedChanged += rad_Rest_Avant_Periode_CheckedChanged_1;
			rad_Rest_Avant_Date.AutoSize = true;
			rad_Rest_Avant_Date.Location = new Point(11, 31);
			rad_Rest_Avant_Date.Name = "rad_Rest_Avant_Date";
			rad_Rest_Avant_Date.Size = new Size(14, 13);
			rad_Rest_Avant_Date.TabIndex = 13;
			rad_Rest_Avant_Date.UseVisualStyleBackColor = true;
			pnl_filtre.Controls.Add(pic_help_selection_besoin);
			pnl_filtre.Controls.Add(tvw_Besoins);
			pnl_filtre.Controls.Add(cbx_selection);
			pnl_filtre.Controls.Add(vsl_Selection_besoins);
			pnl_filtre.Location = new Point(10, 106);
			pnl_filtre.Name = "pnl_filtre";
			pnl_filtre.Size = new Size(320, 242);
			pnl_filtre.TabIndex = 4;
			pic_help_selection_besoin.Cursor = Cursors.Hand;
			pic_help_selection_besoin.Dock = DockStyle.Top;
			pic_help_selection_besoin.Image = My.Resources.Images.interro_simple_16;
			pic_help_selection_besoin.Location = new Point(291, 43);
			pic_help_selection_besoin.Name = "pic_help_selection_besoin";
			pic_help_selection_besoin.Size = new Size(29, 20);
			pic_help_selection_besoin.SizeMode = PictureBoxSizeMode.CenterImage;
			pic_help_selection_besoin.TabIndex = 1037;
			pic_help_selection_besoin.TabStop = false;
			tvw_Besoins.Dock = DockStyle.Left;
			tvw_Besoins.ImageIndex = 1;
			tvw_Besoins.Location = new Point(0, 43);
			tvw_Besoins.Name = "tvw_Besoins";
			tvw_Besoins.SelectedImageIndex = 1;
			tvw_Besoins.Size = new Size(291, 199);
			tvw_Besoins.TabIndex = 6;
			cbx_selection.AutoSize = true;
			cbx_selection.BackColor = Color.Transparent;
			cbx_selection.Dock = DockStyle.Top;
			cbx_selection.Font = new Font("Microsoft Sans Serif", 8f);
			cbx_selection.Location = new Point(0, 23);
			cbx_selection.Name = "cbx_selection";
			cbx_selection.Padding = new Padding(0, 0, 0, 3);
			cbx_selection.Size = new Size(320, 20);
			cbx_selection.TabIndex = 14;
			cbx_selection.Text = "Tout sélectionner/désélectionner xxxxx";
			cbx_selection.UseVisualStyleBackColor = false;
			vsl_Selection_besoins.Dock = DockStyle.Top;
			vsl_Selection_besoins.Font = new Font("Microsoft Sans Serif", 8f);
			vsl_Selection_besoins.ForeColor = Color.CornflowerBlue;
			vsl_Selection_besoins.Location = new Point(0, 0);
			vsl_Selection_besoins.Name = "vsl_Selection_besoins";
			vsl_Selection_besoins.Size = new Size(320, 23);
			vsl_Selection_besoins.Style = VSLine.VSLine_STYLE.Color3D;
			vsl_Selection_besoins.TabIndex = 1027;
			vsl_Selection_besoins.TabStop = false;
			vsl_Selection_besoins.Text = "Sélection des besoins à analyser xxx";
			Panel1.BackColor = SystemColors.Control;
			Panel1.Controls.Add(vtx_ApresPeriode);
			Panel1.Controls.Add(Vsl_date_fin);
			Panel1.Controls.Add(cbo_Rest_Apres_Periode);
			Panel1.Controls.Add(dat_Rest_Apres);
			Panel1.Controls.Add(rad_Rest_Apres_Date);
			Panel1.Controls.Add(rad_Rest_Apres_Periode);
			Panel1.Location = new Point(336, 12);
			Panel1.Name = "Panel1";
			Panel1.Size = new Size(321, 88);
			Panel1.TabIndex = 5;
			vtx_ApresPeriode.Autoscaling = true;
			vtx_ApresPeriode.BoxDataType = eTextBoxDataType.Integer;
			vtx_ApresPeriode.BoxText = "0";
			vtx_ApresPeriode.BoxWidth = 37;
			vtx_ApresPeriode.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			vtx_ApresPeriode.LbtnEnabled = false;
			vtx_ApresPeriode.Location = new Point(41, 58);
			vtx_ApresPeriode.Name = "vtx_ApresPeriode";
			vtx_ApresPeriode.Rbtn2Enabled = false;
			vtx_ApresPeriode.RbtnEnabled = false;
			vtx_ApresPeriode.ShowTooltipOnText = true;
			vtx_ApresPeriode.Size = new Size(37, 20);
			vtx_ApresPeriode.TabIndex = 21;
			vtx_ApresPeriode.TextAlign = HorizontalAlignment.Right;
			vtx_ApresPeriode.ToolTipLButton = "";
			vtx_ApresPeriode.ToolTipRButton = "";
			vtx_ApresPeriode.ToolTipRButton2 = "";
			vtx_ApresPeriode.ZeroValue = eTextBoxZero.ZeroYes;
			Vsl_date_fin.Dock = DockStyle.Top;
			Vsl_date_fin.Font = new Font("Microsoft Sans Serif", 8f);
			Vsl_date_fin.ForeColor = Color.CornflowerBlue;
			Vsl_date_fin.Location = new Point(0, 0);
			Vsl_date_fin.Name = "Vsl_date_fin";
			Vsl_date_fin.Size = new Size(321, 23);
			Vsl_date_fin.Style = VSLine.VSLine_STYLE.Color3D;
			Vsl_date_fin.TabIndex = 1029;
			Vsl_date_fin.TabStop = false;
			Vsl_date_fin.Text = "Date de fin de la période de calcul xxx";
			cbo_Rest_Apres_Periode.BoxLeft = 0;
			cbo_Rest_Apres_Periode.BoxWidth = 208;
			cbo_Rest_Apres_Periode.DropDownHeight = 106;
			cbo_Rest_Apres_Periode.DropDownStyle = ComboBoxStyle.DropDownList;
			cbo_Rest_Apres_Periode.DropDownWidth = 106;
			cbo_Rest_Apres_Periode.ImageList = null;
			cbo_Rest_Apres_Periode.Item0ForeColor = Color.Blue;
			cbo_Rest_Apres_Periode.ItemImageMethodSelection = eItemImageMethodSelection.ItemData;
			cbo_Rest_Apres_Periode.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			cbo_Rest_Apres_Periode.Location = new Point(86, 58);
			cbo_Rest_Apres_Periode.Name = "cbo_Rest_Apres_Periode";
			cbo_Rest_Apres_Periode.SelectedKey = null;
			cbo_Rest_Apres_Periode.Size = new Size(208, 21);
			cbo_Rest_Apres_Periode.TabIndex = 19;
			dat_Rest_Apres.Creneau = 30;
			dat_Rest_Apres.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dat_Rest_Apres.LabelUnderLine = false;
			dat_Rest_Apres.Location = new Point(39, 27);
			dat_Rest_Apres.Margin = new Padding(5, 3, 3, 3);
			dat_Rest_Apres.MaxDate = new DateTime(2035, 12, 31, 0, 0, 0, 0);
			dat_Rest_Apres.Name = "dat_Rest_Apres";
			dat_Rest_Apres.Size = new Size(101, 20);
			dat_Rest_Apres.TabIndex = 15;
			dat_Rest_Apres.TimeBtnVisible = true;
			rad_Rest_Apres_Date.AutoSize = true;
			rad_Rest_Apres_Date.Location = new Point(12, 30);
			rad_Rest_Apres_Date.Name = "rad_Rest_Apres_Date";
			rad_Rest_Apres_Date.Size = new Size(14, 13);
			rad_Rest_Apres_Date.TabIndex = 13;
			rad_Rest_Apres_Date.TabStop = true;
			rad_Rest_Apres_Date.UseVisualStyleBackColor = true;
			rad_Rest_Apres_Periode.AutoSize = true;
			rad_Rest_Apres_Periode.Location = new Point(12, 61);
			rad_Rest_Apres_Periode.Name = "rad_Rest_Apres_Periode";
			rad_Rest_Apres_Periode.Size = new Size(14, 13);
			rad_Rest_Apres_Periode.TabIndex = 14;
			rad_Rest_Apres_Periode.TabStop = true;
			rad_Rest_Apres_Periode.UseVisualStyleBackColor = true;
			rad_Rest_Apres_Periode.CheckedChanged += rad_Rest_Apres_Periode_CheckedChanged_1;
			cbo_IntervalTemps.BoxLeft = 0;
			cbo_IntervalTemps.BoxWidth = 208;
			cbo_IntervalTemps.DropDownHeight = 106;
			cbo_IntervalTemps.DropDownStyle = ComboBoxStyle.DropDownList;
			cbo_IntervalTemps.DropDownWidth = 106;
			cbo_IntervalTemps.ImageList = null;
			cbo_IntervalTemps.Item0ForeColor = Color.Blue;
			cbo_IntervalTemps.ItemImageMethodSelection = eItemImageMethodSelection.ItemData;
			cbo_IntervalTemps.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			cbo_IntervalTemps.Location = new Point(173, 24);
			cbo_IntervalTemps.Name = "cbo_IntervalTemps";
			cbo_IntervalTemps.SelectedKey = null;
			cbo_IntervalTemps.Size = new Size(121, 21);
			cbo_IntervalTemps.TabIndex = 20;
			Panel2.Controls.Add(pic_help_cboIntervalle);
			Panel2.Controls.Add(lbl_help_cboIntervalle);
			Panel2.Controls.Add(tlp_RadioVisu);
			Panel2.Controls.Add(lbl_visu_resultats);
			Panel2.Controls.Add(cbo_IntervalTemps);
			Panel2.Controls.Add(lbl_intervalle_calc);
			Panel2.Controls.Add(vsl_options);
			Panel2.Location = new Point(336, 106);
			Panel2.Name = "Panel2";
			Panel2.Size = new Size(321, 242);
			Panel2.TabIndex = 6;
			pic_help_cboIntervalle.Cursor = Cursors.Hand;
			pic_help_cboIntervalle.Image = My.Resources.Images.interro_simple_16;
			pic_help_cboIntervalle.Location = new Point(300, 24);
			pic_help_cboIntervalle.Name = "pic_help_cboIntervalle";
			pic_help_cboIntervalle.Size = new Size(21, 20);
			pic_help_cboIntervalle.SizeMode = PictureBoxSizeMode.CenterImage;
			pic_help_cboIntervalle.TabIndex = 1036;
			pic_help_cboIntervalle.TabStop = false;
			lbl_help_cboIntervalle.ForeColor = Color.RoyalBlue;
			lbl_help_cboIntervalle.Location = new Point(300, 28);
			lbl_help_cboIntervalle.Name = "lbl_help_cboIntervalle";
			lbl_help_cboIntervalle.Size = new Size(16, 17);
			lbl_help_cboIntervalle.TabIndex = 1035;
			lbl_help_cboIntervalle.Text = "?";
			lbl_help_cboIntervalle.TextAlign = ContentAlignment.MiddleCenter;
			tlp_RadioVisu.ColumnCount = 1;
			tlp_RadioVisu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tlp_RadioVisu.Location = new Point(173, 51);
			tlp_RadioVisu.Name = "tlp_RadioVisu";
			tlp_RadioVisu.RowCount = 10;
			tlp_RadioVisu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlp_RadioVisu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlp_RadioVisu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlp_RadioVisu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlp_RadioVisu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlp_RadioVisu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlp_RadioVisu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlp_RadioVisu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlp_RadioVisu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlp_RadioVisu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tlp_RadioVisu.Size = new Size(121, 162);
			tlp_RadioVisu.TabIndex = 1034;
			tlp_RadioVisu.Visible = false;
			lbl_visu_resultats.Font = new Font("Microsoft Sans Serif", 8f);
			lbl_visu_resultats.Location = new Point(9, 49);
			lbl_visu_resultats.Name = "lbl_visu_resultats";
			lbl_visu_resultats.Size = new Size(165, 23);
			lbl_visu_resultats.TabIndex = 1032;
			lbl_visu_resultats.Text = "Visualisation des résultats xxx";
			lbl_visu_resultats.Visible = false;
			lbl_intervalle_calc.Font = new Font("Microsoft Sans Serif", 8f);
			lbl_intervalle_calc.Location = new Point(9, 26);
			lbl_intervalle_calc.Name = "lbl_intervalle_calc";
			lbl_intervalle_calc.Size = new Size(165, 23);
			lbl_intervalle_calc.TabIndex = 1029;
			lbl_intervalle_calc.Text = "Intervalle de calcul xxx";
			vsl_options.Dock = DockStyle.Top;
			vsl_options.Font = new Font("Microsoft Sans Serif", 8f);
			vsl_options.ForeColor = Color.CornflowerBlue;
			vsl_options.Location = new Point(0, 0);
			vsl_options.Name = "vsl_options";
			vsl_options.Size = new Size(321, 23);
			vsl_options.Style = VSLine.VSLine_STYLE.Color3D;
			vsl_options.TabIndex = 1028;
			vsl_options.TabStop = false;
			vsl_options.Text = "Options de fonctionnement xxx";
			ToolTip1.ToolTipTitle = "test";
			btn_Calculer.Location = new Point(391, 7);
			btn_Calculer.Name = "btn_Calculer";
			btn_Calculer.Size = new Size(185, 23);
			btn_Calculer.TabIndex = 1004;
			btn_Calculer.Text = "Calcul et visualiser sous Excel";
			btn_Calculer.UseVisualStyleBackColor = true;
			btn_Calculer.Click += btn_Calculer_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.ClientSize = new Size(669, 389);
			base.Controls.Add(Panel2);
			base.Controls.Add(Panel1);
			base.Controls.Add(pnl_filtre);
			base.Controls.Add(pan_Date_Debut);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "frmStatistique";
			base.Controls.SetChildIndex(pan_Date_Debut, 0);
			base.Controls.SetChildIndex(pnl_filtre, 0);
			base.Controls.SetChildIndex(Panel1, 0);
			base.Controls.SetChildIndex(Panel2, 0);
			base.Controls.SetChildIndex(pan_Bas, 0);
			pan_Bas.ResumeLayout(false);
			pan_Date_Debut.ResumeLayout(false);
			pan_Date_Debut.PerformLayout();
			pnl_filtre.ResumeLayout(false);
			pnl_filtre.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pic_help_selection_besoin).EndInit();
			Panel1.ResumeLayout(false);
			Panel1.PerformLayout();
			Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pic_help_cboIntervalle).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Builds the controls only. The bag, the planning and the selection list are left unset.
		/// </summary>
		public frmStatistique()
		{
			InitializeComponent();
		}

		public frmStatistique(claBag p_oBag, ClaAppPlanning p_oPlanning)
		{
			// The bag and the planning are set before InitializeComponent, so anything raised
			// during setup can already use them.
			_oBag = p_oBag;
			_oPlanning = p_oPlanning;
			InitializeComponent();
			// The guard starts cleared, and SEMAINE is the starting ceiling for the interval scan.
			_blnAction = false;
			_lstSelectionBesoins = new List<claAppGestionBesoin>();
			_ePlusPetitIntervalle = eTypeInterval.SEMAINE;
		}

		/// <inheritdoc cref="M:frmAdvDetailRoot.Formulaire_Configurer" />
		public object Formulaire_Configurer()
		{
			// The select-all box is hidden and disabled in this dialog.
			cbx_selection.Enabled = false;
			cbx_selection.Visible = false;
			// Order matters. Input setup loads the data and the saved choices, layout then syncs
			// the enabled state to the radios, and localisation overwrites the designer captions
			// last.
			Formulaire_Saisie_Initialiser();
			Formulaire_Agencer();
			Formulaire_Localiser();
			// Each call attaches one more Enter handler, and OnClosed detaches one, so this method
			// is meant to run once per form.
			KeyPress += enter_KeyDown;
			return true;
		}

		/// <inheritdoc cref="M:frmAdvDetailRoot.Formulaire_Localiser" />
		protected override void Formulaire_Localiser()
		{
			// Each caption is looked up by its code in Asy.Id_Res, replacing the text set in
			// InitializeComponent.
			Text = _oBag.Local.GetText(Asy.Id_Res, "_#4226", "Calcul des besoins");
			lbl_intervalle_calc.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4227", "Intervalle de calcul");
			Vsl_date_debut.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4228", "Date de début de l'horizon de calcul");
			Vsl_date_fin.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4229", "Date de fin de l'horizon de calcul");
			vsl_Selection_besoins.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4230", "Sélection des besoins à analyser");
			vsl_options.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3869", "Options de fonctionnement");
			lbl_visu_resultats.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4231", "Visualisation des résultats");
			cbx_selection.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4232", "Tout sélectionner/désélectionner");
			btn_Calculer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4233", "Calculer et visualiser sur Excel");
			btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
		}

		/// <inheritdoc cref="M:frmAdvDetailRoot.Formulaire_Agencer" />
		protected override void Formulaire_Agencer()
		{
			// The enabled state comes from the current radios, not from the argument.
			f_EnableGrpAvantLe(p_option: true);
			f_EnableGrpApresLe(p_option: true);
			btn_Suivant.Visible = false;
		}

		/// <inheritdoc cref="M:frmAdvDetailRoot.Formulaire_Saisie_Initialiser" />
		protected override void Formulaire_Saisie_Initialiser()
		{
			// Must run before Formulaire_Saisie_Charger, whose tree load reads _lstBesoins.
			_lstBesoins = claAppGestionBesoin.getListeBesoins(_oBag, _oPlanning);
			// Defaults to fixed dates before the saved choices are loaded. Formulaire_Agencer then
			// syncs the enabled state with the radios.
			rad_Rest_Avant_Date.Checked = true;
			rad_Rest_Apres_Date.Checked = true;
			Formulaire_Saisie_Charger();
			Formulaire_Agencer();
		}

		protected void Formulaire_Saisie_Charger()
		{
			// The combos are filled before index 0 is selected below and before the saved indexes
			// are reapplied.
			f_Charger_Intervals_Glissement_Temps_Avant();
			f_Charger_Intervals_Glissement_Temps_Apres();
			// The tree load ends by calling f_Charger_Intervals, which reads whatever
			// _lstSelectionBesoins holds at that moment.
			f_Charger_Besoins_Liste_Filtre();
			f_Charger_Radiobouton();
			// Neutral defaults, overwritten by f_charger_choix_registre at the end.
			vtx_AvantPeriode.BoxText = 0.ToString();
			vtx_ApresPeriode.BoxText = 0.ToString();
			cbo_Rest_Avant_Periode.SelectedIndex = 0;
			cbo_Rest_Apres_Periode.SelectedIndex = 0;
			f_charger_choix_registre();
		}

		/// <summary>
		/// Nothing is written here. The choices are saved when the calculation is launched.
		/// </summary>
		protected override DialogResult Formulaire_Saisie_Enregistrer(bool p_Confirmer)
		{
			return DialogResult.OK;
		}

		/// <summary>
		/// The guard prevents a cascade when changing one radio toggles its partner.
		/// </summary>
		private void rad_Rest_Avant_Date_CheckedChanged(object sender, EventArgs e)
		{
			if (!_blnAction)
			{
				_blnAction = true;
				f_EnableOptionAvantGlissant(!rad_Rest_Avant_Date.Checked);
				_blnAction = false;
			}
		}

		/// <summary>
		/// Same guarded pattern for the end: the relative value and unit are enabled only when the
		/// fixed-date radio is unchecked.
		/// </summary>
		private void rad_Rest_Apres_Date_CheckedChanged(object sender, EventArgs e)
		{
			if (!_blnAction)
			{
				_blnAction = true;
				f_EnableOptionApresGlissant(!rad_Rest_Apres_Date.Checked);
				_blnAction = false;
			}
		}

		/// <summary>
		/// Enables the fixed start date box only when the relative radio is unchecked.
		/// </summary>
		private void rad_Rest_Avant_Periode_CheckedChanged(object sender, EventArgs e)
		{
			if (!_blnAction)
			{
				_blnAction = true;
				f_EnableOptionAvantFixe(!rad_Rest_Avant_Periode.Checked);
				_blnAction = false;
			}
		}

		/// <summary>
		/// Enables the fixed end date box only when the relative end radio is unchecked.
		/// </summary>
		private void rad_Rest_Apres_Periode_CheckedChanged(object sender, EventArgs e)
		{
			if (!_blnAction)
			{
				_blnAction = true;
				f_EnableOptionApresFixe(!rad_Rest_Apres_Periode.Checked);
				_blnAction = false;
			}
		}

		/// <summary>
		/// Shows a non-modal popup owned by this form that explains why the interval list is
		/// limited.
		/// </summary>
		private void pic_help_cboIntervalle_Click(object sender, EventArgs e)
		{
			frmPopUpMessage formPopUpMessage = new frmPopUpMessage(string.Empty, _oBag.Local.GetText(Asy.Id_Res, "_#4227", "Intervalle de calcul"), eTypePopUpMessage.Popup);
			Label label = formPopUpMessage.AddText(_oBag.Local.GetText(Asy.Id_Res, "_#4234", "Les intervalles de calcul proposés dépendent %/des besoins sélectionnés et de leurs ressources associées.%/Si le calendrier de disponibilité d'une des ressources %/est défini par 'demi-heure', vous ne pourrez pas lancer un calcul par 'heure'."), false, -1);
			// The label gets a fixed 100 px height with AutoSize off, matching the popup height
			// set below.
			label.Height = 100;
			label.TextAlign = ContentAlignment.TopLeft;
			label.AutoSize = false;
			Point point = default(Point);
			point.X = pic_help_cboIntervalle.Left;
			point.Y = pic_help_cboIntervalle.Bottom + 2;
			// The popup opens 2 px below the help icon, converted from panel to screen
			// coordinates.
			formPopUpMessage.Location = Panel2.PointToScreen(point);
			formPopUpMessage.Height = 100;
			// TopMost keeps the popup above this dialog. Show(this) is non-modal, so the dialog
			// stays usable.
			formPopUpMessage.TopMost = true;
			formPopUpMessage.Show(this);
		}

		/// <summary>
		/// Same popup as the interval help, positioned from pnl_filtre because the icon lives in
		/// that panel.
		/// </summary>
		private void pic_help_selection_besoin_Click(object sender, EventArgs e)
		{
			frmPopUpMessage formPopUpMessage = new frmPopUpMessage(string.Empty, _oBag.Local.GetText(Asy.Id_Res, "_#4235", "Sélection des besoins"), eTypePopUpMessage.Popup);
			Label label = formPopUpMessage.AddText(_oBag.Local.GetText(Asy.Id_Res, "_#4236", "Les besoins liés par des ressources communes %/sont ajoutés automatiquement au calcul"), false, -1);
			label.Height = 100;
			label.TextAlign = ContentAlignment.TopLeft;
			label.AutoSize = false;
			Point point = default(Point);
			point.X = pic_help_selection_besoin.Left;
			point.Y = pic_help_selection_besoin.Bottom + 2;
			formPopUpMessage.Location = pnl_filtre.PointToScreen(point);
			formPopUpMessage.Height = 100;
			formPopUpMessage.TopMost = true;
			formPopUpMessage.Show(this);
		}

		[Obfuscation(Exclude = true)]
		private void f_Charger_Radiobouton()
		{
			// These instances supply only the type, the display name and the order. The run itself
			// uses a new instance created in f_Lancement_calcul.
			List<IStatistiques> list = f_Rechercher_Type_IStatistique();
			int num = 0;
			// One row per view type, plus an AutoSize row appended after the designer's fixed
			// rows.
			tlp_RadioVisu.RowCount = list.Count;
			tlp_RadioVisu.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			// OrdreClasse is resolved at run time through dynamic, so every view type must expose
			// it or this throws. The first view in that order is preselected.
			foreach (IStatistiques item in list.OrderBy((IStatistiques x) => (object)((dynamic)x).OrdreClasse).ToList())
			{
				// The Tag holds the concrete type that f_Lancement_calcul passes to
				// Activator.CreateInstance.
				RadioButton control = new RadioButton
				{
					Tag = item.GetType(),
					Text = item.NomClasse
				};
				tlp_RadioVisu.Controls.Add(control, 0, num);
				if (num == 0)
				{
					control.Checked = true;
				}
				num++;
			}
			// The radios and their label are revealed only once the list is built.
			tlp_RadioVisu.Visible = true;
			lbl_visu_resultats.Visible = true;
		}

		[Obfuscation(Exclude = true)]
		private List<IStatistiques> f_Rechercher_Type_IStatistique()
		{
			// The views offered are fixed here: one Excel and one WPF implementation, each built
			// with the bag.
			return new List<IStatistiques>
			{
				new claAppGestionStatistiqueExcel(_oBag),
				new claAppGestionStatistiqueWPF(_oBag)
			};
		}

		/// <summary>
		/// Turns the relative choices into concrete dates and overwrites the fixed values passed in
		/// only for the ends whose relative radio is checked. The end is counted from the start as
		/// computed here, not from today. With start 10 March and end "5 days", the end is 15
		/// March, then 16 March after the final +1 day, which makes the end exclusive.
		/// </summary>
		private void f_Charger_Dates_Choix(ref DateTime p_dteDateAvant, ref DateTime p_dteDateApres)
		{
			DateTime dateTime;
			if (rad_Rest_Avant_Periode.Checked)
			{
				// SelectedIndex + 1 is read as the enum value, so the combo order must match enum
				// values starting at 1. With no selection (index -1) neither branch matches and
				// the date is left as passed in.
				if ((eTypeGlissementTempsAvant)Enum.ToObject(typeof(eTypeGlissementTempsAvant), cbo_Rest_Avant_Periode.SelectedIndex + 1) == eTypeGlissementTempsAvant.JOURS)
				{
					// Relative start: today's date from the planning registry plus n days. For
					// example, today 10 March and 3 days gives 13 March.
					ref DateTime reference = ref p_dteDateAvant;
					dateTime = _oPlanning.SysRegistre.GetDateNow(false);
					dateTime = dateTime.Date;
					reference = dateTime.AddDays((double)(int)vtx_AvantPeriode.Value);
				}
				else if ((eTypeGlissementTempsAvant)Enum.ToObject(typeof(eTypeGlissementTempsAvant), cbo_Rest_Avant_Periode.SelectedIndex + 1) == eTypeGlissementTempsAvant.SEMAINES)
				{
					ref DateTime reference2 = ref p_dteDateAvant;
					dateTime = _oPlanning.SysRegistre.GetDateNow(false);
					dateTime = dateTime.Date;
					// Weeks are counted as 7 days each, then snapped to the start of that week.
					// For example, 2 weeks from today is today + 14 days, moved back to the first
					// day of its week.
					reference2 = dateTime.AddDays((double)((int)vtx_AvantPeriode.Value * 7));
					p_dteDateAvant = DateTimeTools.GetFirstDayOfWeek(p_dteDateAvant);
				}
			}
			if (!rad_Rest_Apres_Periode.Checked)
			{
				return;
			}
			// Same index + 1 rule as the start. With the start already resolved above, a relative
			// end follows a relative start.
			if ((eTypeGlissementTempsApres)Enum.ToObject(typeof(eTypeGlissementTempsApres), cbo_Rest_Apres_Periode.SelectedIndex + 1) == eTypeGlissementTempsApres.JOURS)
			{
				ref DateTime reference3 = ref p_dteDateApres;
				// Date drops any time of day from the start before the days are added.
				dateTime = p_dteDateAvant.Date;
				reference3 = dateTime.AddDays((double)(int)vtx_ApresPeriode.Value);
			}
			else if ((eTypeGlissementTempsApres)Enum.ToObject(typeof(eTypeGlissementTempsApres), cbo_Rest_Apres_Periode.SelectedIndex + 1) == eTypeGlissementTempsApres.SEMAINES)
			{
				p_dteDateApres = p_dteDateAvant.AddDays((double)((int)vtx_ApresPeriode.Value * 7));
				// A week-based end is moved to the last day of its week before the exclusive +1
				// day below.
				p_dteDateApres = DateTimeTools.GetLastDayOfWeek(p_dteDateApres);
			}
			// Added only on the relative path. Fixed end dates get the same +1 day in
			// f_Lancement_calcul, so both paths pass an exclusive end.
			p_dteDateApres = p_dteDateApres.AddDays(1.0);
		}

		/// <summary>
		/// The fixed date box is enabled only when its date radio is checked, and the relative
		/// value and unit only when the period radio is checked.
		/// </summary>
		private void f_EnableGrpAvantLe(bool p_option)
		{
			f_EnableOptionAvantFixe(rad_Rest_Avant_Date.Checked);
			f_EnableOptionAvantGlissant(rad_Rest_Avant_Periode.Checked);
		}

		/// <summary>
		/// Same rule as for the start group, applied to the end controls.
		/// </summary>
		private void f_EnableGrpApresLe(bool p_option)
		{
			f_EnableOptionApresFixe(rad_Rest_Apres_Date.Checked);
			f_EnableOptionApresGlissant(rad_Rest_Apres_Periode.Checked);
		}

		private void f_EnableOptionAvantFixe(bool p_option)
		{
			dat_Rest_Avant.Enabled = p_option;
		}

		private void f_EnableOptionApresFixe(bool p_option)
		{
			dat_Rest_Apres.Enabled = p_option;
		}

		/// <summary>
		/// The value box is disabled, while the unit combo is set to read-only rather than
		/// disabled.
		/// </summary>
		private void f_EnableOptionAvantGlissant(bool p_option)
		{
			vtx_AvantPeriode.Enabled = p_option;
			cbo_Rest_Avant_Periode.ReadOnly = !p_option;
		}

		private void f_EnableOptionApresGlissant(bool p_option)
		{
			vtx_ApresPeriode.Enabled = p_option;
			cbo_Rest_Apres_Periode.ReadOnly = !p_option;
		}

		private void btn_Calculer_Click(object sender, EventArgs e)
		{
			// The choices are saved first, and the selection is refreshed from the tree so the
			// calculation uses the current checks.
			int num = cbo_IntervalTemps.SelectedIndex;
			f_enregistrer_choix_registre();
			f_Update_ListeBesoinSelection();
			// Rebuilding the selection reloads the interval list and selects its last item. The
			// user's index is put back only if it still exists. For example, a choice of index 0
			// in a 3-item list is restored after the rebuild moved it to index 2.
			if (num >= 0 && num < cbo_IntervalTemps.Items.Count)
			{
				cbo_IntervalTemps.SelectedIndex = num;
			}
			// The dialog closes right after the run returns.
			f_Lancement_calcul();
			Close();
		}

		/// <summary>
		/// Enter runs the same path as the calculate button. The handler is detached in OnClosed.
		/// </summary>
		private void enter_KeyDown(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Sender and arguments are not read by the click handler, so null is passed.
				btn_Calculer_Click(null, null);
			}
		}

		private void f_Lancement_calcul()
		{
			// The cast holds because f_Charger_Radiobouton adds only RadioButton controls to this
			// panel.
			foreach (RadioButton item in (ArrangedElementCollection)tlp_RadioVisu.Controls)
			{
				if (item.Checked && item.Tag != null)
				{
					// The view type is created fresh from the radio Tag and needs a constructor
					// that takes the bag. Only the first checked radio is run because of the
					// break.
					IStatistiques statistiques = (IStatistiques)Activator.CreateInstance((Type)item.Tag, _oBag);
					Cursor = Cursors.WaitCursor;
					// Keeps tree-check handlers from rebuilding the selection while the
					// calculation runs.
					_blnAction = true;
					// Messages from the calculation are shown as message boxes only while Run is
					// active. The handler is detached afterwards.
					statistiques.MsgEvent += EventMessage;
					// The fixed dates are read first, and f_Charger_Dates_Choix replaces only the
					// ends whose relative radio is checked.
					DateTime p_dteDateAvant = dat_Rest_Avant.BoxDate.Date;
					// A fixed end of 31 March is passed as 1 April 00:00, so the whole last day is
					// counted.
					DateTime p_dteDateApres = dat_Rest_Apres.BoxDate.Date.AddDays(1.0);
					f_Charger_Dates_Choix(ref p_dteDateAvant, ref p_dteDateApres);
					// The interval combo index + 1 is cast to eTypeInterval, so the offered items
					// must line up with enum values from 1.
					statistiques.Initialiser(_oBag, _oPlanning, p_dteDateAvant, p_dteDateApres, (eTypeInterval)Enum.ToObject(typeof(eTypeInterval), cbo_IntervalTemps.SelectedIndex + 1), _lstSelectionBesoins);
					// The main window keeps a reference to each view that is started.
					frmMain.DefInstance.ListeFenetresStatistiques.Add(statistiques);
					// Runs with this form as owner, while the wait cursor and the guard are in
					// place.
					statistiques.Run(this);
					statistiques.MsgEvent -= EventMessage;
					_blnAction = false;
					Cursor = Cursors.Default;
					break;
				}
			}
		}

		/// <summary>
		/// Items follow enum value order, so index i maps to the i-th value. f_Charger_Dates_Choix
		/// relies on this when it reads index + 1 as the value.
		/// </summary>
		private void f_Charger_Intervals_Glissement_Temps_Avant()
		{
			cbo_Rest_Avant_Periode.Items.Clear();
			foreach (object value in Enum.GetValues(typeof(eTypeGlissementTempsAvant)))
			{
				eTypeGlissementTempsAvant eTypeGlissementTempsAvant = (eTypeGlissementTempsAvant)Enum.ToObject(typeof(eTypeGlissementTempsAvant), value);
				// Each label is looked up with the localisation source, code and description
				// attached to the enum value.
				string item = _oBag.Local.GetText(int.Parse(claEnumAcces.GetSourceLocalisation(eTypeGlissementTempsAvant, My.Resources.Resources.ID_RES)), claEnumAcces.GetCodeLocalisation(eTypeGlissementTempsAvant), claEnumAcces.GetDescription(eTypeGlissementTempsAvant));
				cbo_Rest_Avant_Periode.Items.Add(item);
			}
		}

		/// <summary>
		/// Same as the start combo, built from eTypeGlissementTempsApres.
		/// </summary>
		private void f_Charger_Intervals_Glissement_Temps_Apres()
		{
			cbo_Rest_Apres_Periode.Items.Clear();
			foreach (object value in Enum.GetValues(typeof(eTypeGlissementTempsApres)))
			{
				eTypeGlissementTempsApres eTypeGlissementTempsApres = (eTypeGlissementTempsApres)Enum.ToObject(typeof(eTypeGlissementTempsApres), value);
				string item = _oBag.Local.GetText(int.Parse(claEnumAcces.GetSourceLocalisation(eTypeGlissementTempsApres, My.Resources.Resources.ID_RES)), claEnumAcces.GetCodeLocalisation(eTypeGlissementTempsApres), claEnumAcces.GetDescription(eTypeGlissementTempsApres));
				cbo_Rest_Apres_Periode.Items.Add(item);
			}
		}

		/// <summary>
		/// Offers only intervals no larger than the smallest input interval among the selected
		/// needs' associated resources, and never SEMAINE itself. The last offered item is
		/// selected. An empty list leaves SelectedIndex at -1.
		/// </summary>
		private void f_Charger_Intervals()
		{
			cbo_IntervalTemps.Items.Clear();
			// Reset before every scan. SEMAINE is the ceiling, because the scan below can only
			// lower it.
			_ePlusPetitIntervalle = eTypeInterval.SEMAINE;
			f_Rechercher_Plus_Petit_Intervalle();
			// GetValues returns values in ascending order, so the items ascend and the last one is
			// the largest interval allowed.
			foreach (object value in Enum.GetValues(typeof(eTypeInterval)))
			{
				eTypeInterval eTypeInterval = (eTypeInterval)Enum.ToObject(typeof(eTypeInterval), value);
				if (_ePlusPetitIntervalle >= eTypeInterval && !cbo_IntervalTemps.Items.Contains(claEnumAcces.GetDescription(eTypeInterval)) && eTypeInterval != eTypeInterval.SEMAINE)
				{
					string item = _oBag.Local.GetText(int.Parse(claEnumAcces.GetSourceLocalisation(eTypeInterval, My.Resources.Resources.ID_RES)), claEnumAcces.GetCodeLocalisation(eTypeInterval), claEnumAcces.GetDescription(eTypeInterval));
					cbo_IntervalTemps.Items.Add(item);
				}
			}
			cbo_IntervalTemps.SelectedIndex = cbo_IntervalTemps.Items.Count - 1;
		}

		/// <summary>
		/// Builds a root "all needs" node with every need as a checked child in Ordre order, then
		/// loads the intervals.
		/// </summary>
		private void f_Charger_Besoins_Liste_Filtre()
		{
			// The root node carries a null Tag. Only its children carry needs.
			TreeNode treeNode = tvw_Besoins.Nodes.Add(_oBag.Local.GetText(Asy.Id_Res, "_#4237", "Tous les besoins"));
			treeNode.Tag = null;
			// All needs start checked, so a new dialog begins with everything selected.
			tvw_Besoins.CheckNode(treeNode);
			foreach (claAppGestionBesoin item in _lstBesoins.OrderBy((claAppGestionBesoin x) => x.Ordre))
			{
				TreeNode treeNode2 = treeNode.Nodes.Add(item.Libelle);
				treeNode2.Tag = item;
				tvw_Besoins.CheckNode(treeNode2);
			}
			tvw_Besoins.ExpandAll();
			f_Charger_Intervals();
		}

		/// <summary>
		/// Checks or unchecks only the top-level nodes directly, then rebuilds the selection from
		/// the children.
		/// </summary>
		private void cbx_selection_Click(object sender, EventArgs e)
		{
			if (!_blnAction)
			{
				_blnAction = true;
				foreach (TreeNode node in tvw_Besoins.Nodes)
				{
					if (cbx_selection.Checked)
					{
						tvw_Besoins.CheckNode(node);
					}
					else
					{
						tvw_Besoins.UncheckNode(node);
					}
				}
				// The guard is cleared first, because f_Update_ListeBesoinSelection returns at
				// once while it is set.
				_blnAction = false;
				f_Update_ListeBesoinSelection();
			}
		}

		/// <summary>
		/// Rebuilds the selection after each check. Checks made while the guard is set are ignored.
		/// </summary>
		private void tvw_Besoins_AfterCheck(object sender, TreeViewEventArgs e)
		{
			f_Update_ListeBesoinSelection();
		}

		/// <summary>
		/// Writes the clicked button back into the message so the running calculation can read the
		/// user's answer.
		/// </summary>
		private void EventMessage(object Sender, claMsgEvent p_oMessage)
		{
			p_oMessage.Response = MessageBox.Show(p_oMessage.Message, "DirectPlanning 4", p_oMessage.MessageBoxButtons, p_oMessage.Icone);
		}

		/// <summary>
		/// Rebuilds the selection from the children of the root node, whose Tags hold the needs.
		/// This requires the tree to be loaded, because Nodes[0] must exist. An empty selection
		/// disables calculation, the interval choice and the view choice.
		/// </summary>
		private void f_Update_ListeBesoinSelection()
		{
			int num = 0;
			// The guard stops re-entry from check events raised while the selection is rebuilt.
			if (!_blnAction)
			{
				_blnAction = true;
				_lstSelectionBesoins.Clear();
				foreach (TreeNode node in tvw_Besoins.Nodes[0].Nodes)
				{
					if (tvw_Besoins.IsNodeChecked(node))
					{
						num++;
						// The Contains test keeps each need once, whatever the tree holds.
						if (!_lstSelectionBesoins.Contains((claAppGestionBesoin)node.Tag))
						{
							_lstSelectionBesoins.Add((claAppGestionBesoin)node.Tag);
						}
					}
					else if (_lstSelectionBesoins.Contains((claAppGestionBesoin)node.Tag))
					{
						_lstSelectionBesoins.Remove((claAppGestionBesoin)node.Tag);
					}
				}
				// The select-all box mirrors whether every need is checked.
				if (tvw_Besoins.Nodes[0].Nodes.Count == num)
				{
					cbx_selection.Checked = true;
				}
				else
				{
					cbx_selection.Checked = false;
				}
				// The allowed intervals depend on the selection, so they are recomputed each time
				// it changes.
				f_Charger_Intervals();
				if (_lstSelectionBesoins.Count == 0)
				{
					btn_Calculer.Enabled = false;
					cbo_IntervalTemps.Enabled = false;
					tlp_RadioVisu.Enabled = false;
				}
				else
				{
					btn_Calculer.Enabled = true;
					cbo_IntervalTemps.Enabled = true;
					tlp_RadioVisu.Enabled = true;
				}
				_blnAction = false;
			}
		}

		/// <summary>
		/// Only lowers the stored value and never raises it, so the caller must reset it to SEMAINE
		/// first. If one resource has an interval below SEMAINE and another has a lower one still,
		/// the lower one is kept.
		/// </summary>
		private void f_Rechercher_Plus_Petit_Intervalle()
		{
			foreach (claAppGestionBesoin item in _lstSelectionBesoins)
			{
				foreach (claAppGestionBesoinRessourceSecondaire item2 in item.Liste_Ressources_Associees())
				{
					if (item2.RessourceSecondaire.Interval_Saisie < _ePlusPetitIntervalle)
					{
						_ePlusPetitIntervalle = item2.RessourceSecondaire.Interval_Saisie;
					}
				}
			}
		}

		/// <summary>
		/// Radio value 0 means fixed date and 1 means relative. The raw boxes and combo indexes are
		/// stored whichever radio is active.
		/// </summary>
		private void f_enregistrer_choix_registre()
		{
			_oPlanning.SysRegistre.RS_Date_Debut = dat_Rest_Avant.BoxDate;
			if (rad_Rest_Avant_Date.Checked)
			{
				_oPlanning.SysRegistre.RS_Radio_Date_Debut = 0;
			}
			else
			{
				_oPlanning.SysRegistre.RS_Radio_Date_Debut = 1;
			}
			_oPlanning.SysRegistre.RS_Date_Fin = dat_Rest_Apres.BoxDate;
			if (rad_Rest_Apres_Date.Checked)
			{
				_oPlanning.SysRegistre.RS_Radio_Date_Fin = 0;
			}
			else
			{
				_oPlanning.SysRegistre.RS_Radio_Date_Fin = 1;
			}
			// The values and indexes are stored as they stand. An unselected combo is stored as
			// -1.
			_oPlanning.SysRegistre.RS_Valeur_Jour_Sem_Avant = (int)vtx_AvantPeriode.Value;
			_oPlanning.SysRegistre.RS_Valeur_Jour_Sem_Apres = (int)vtx_ApresPeriode.Value;
			_oPlanning.SysRegistre.RS_Combo_Jour_Sem_Avant = cbo_Rest_Avant_Periode.SelectedIndex;
			_oPlanning.SysRegistre.RS_Combo_Jour_Sem_Apres = cbo_Rest_Apres_Periode.SelectedIndex;
		}

		/// <summary>
		/// Runs after the defaults are set in Formulaire_Saisie_Charger, so saved values override
		/// the zeros and index 0.
		/// </summary>
		private void f_charger_choix_registre()
		{
			// Setting a radio unchecks its partner in the same panel, which raises the Periode
			// handler and re-syncs the enabled state.
			if (_oPlanning.SysRegistre.RS_Radio_Date_Debut == 0)
			{
				rad_Rest_Avant_Date.Checked = true;
			}
			else
			{
				rad_Rest_Avant_Periode.Checked = true;
			}
			if (_oPlanning.SysRegistre.RS_Radio_Date_Fin == 0)
			{
				rad_Rest_Apres_Date.Checked = true;
			}
			else
			{
				rad_Rest_Apres_Periode.Checked = true;
			}
			// DateTime.MinValue means no start date was saved. A demonstration planning then
			// starts on its demonstration day, and anything else starts today.
			if (_oPlanning.SysRegistre.Planning_Demonstration && _oPlanning.SysRegistre.RS_Date_Debut == DateTime.MinValue)
			{
				dat_Rest_Avant.BoxDate = _oPlanning.SysRegistre.Date_Jour_Planning_Demonstration.Date;
			}
			else if (_oPlanning.SysRegistre.RS_Date_Debut > DateTime.MinValue)
			{
				dat_Rest_Avant.BoxDate = _oPlanning.SysRegistre.RS_Date_Debut;
			}
			else
			{
				dat_Rest_Avant.BoxDate = DateTime.Now.Date;
			}
			// The end date is restored as saved, with no default applied.
			dat_Rest_Apres.BoxDate = _oPlanning.SysRegistre.RS_Date_Fin;
			vtx_AvantPeriode.Text = _oPlanning.SysRegistre.RS_Valeur_Jour_Sem_Avant.ToString();
			vtx_ApresPeriode.Text = _oPlanning.SysRegistre.RS_Valeur_Jour_Sem_Apres.ToString();
			// Saved combo indexes are reapplied as they are, so they must still be valid for the
			// enum-built lists.
			cbo_Rest_Avant_Periode.SelectedIndex = _oPlanning.SysRegistre.RS_Combo_Jour_Sem_Avant;
			cbo_Rest_Apres_Periode.SelectedIndex = _oPlanning.SysRegistre.RS_Combo_Jour_Sem_Apres;
		}

		/// <summary>
		/// Keeps start &lt;= end by pushing the end date forward.
		/// </summary>
		private void dat_Rest_Avant_DateChanged(object sender, EventArgs e)
		{
			// Stops a start date later than the end date from being kept.
			if (dat_Rest_Avant.BoxDate > dat_Rest_Apres.BoxDate)
			{
				dat_Rest_Apres.BoxDate = dat_Rest_Avant.BoxDate;
			}
		}

		/// <summary>
		/// Keeps start &lt;= end by pulling the start date back.
		/// </summary>
		private void dat_Rest_Apres_DateChanged(object sender, EventArgs e)
		{
			if (dat_Rest_Apres.BoxDate < dat_Rest_Avant.BoxDate)
			{
				dat_Rest_Avant.BoxDate = dat_Rest_Apres.BoxDate;
			}
		}

		protected override void OnClosed(EventArgs e)
		{
			// Pairs with the attach in Formulaire_Configurer.
			KeyPress -= enter_KeyDown;
			base.OnClosed(e);
		}

		/// <summary>
		/// Both radios of each group share one panel, so checking either one changes this radio and
		/// calls this handler. Formulaire_Agencer then re-syncs both groups from the radios.
		/// </summary>
		private void rad_Rest_Apres_Periode_CheckedChanged_1(object sender, EventArgs e)
		{
			Formulaire_Agencer();
		}

		/// <summary>
		/// Same as the end-group handler, for the start radios in pan_Date_Debut.
		/// </summary>
		private void rad_Rest_Avant_Periode_CheckedChanged_1(object sender, EventArgs e)
		{
			Formulaire_Agencer();
		}
	}
}
