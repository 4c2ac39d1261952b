/*
 * Shows a borderless modal picker that lists the rows of one table from a host-supplied DataSet in
 * a read-only grid and returns the chosen codes and labels. The host sets the data source, column
 * names, title and modes, and adds radio options, labels and code/label filter controls. It then
 * calls Formulaire_Configurer once before showing the dialog. Codes_Filtrer_Liste merges every
 * filter source (the base filter, the filter bar, the filter controls and the checked option) into
 * one row filter over a fresh copy of the table. For a linked option it then drops rows that lack
 * a matching child row. OK, Enter or a double-click copies the picked rows into parallel code and
 * label arrays and, in multiple mode, writes them into a bound text box separated by ';'.
 */
using CalreVo.Kernel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Serializable = System.SerializableAttribute;
using CalreVo.Controls;
using DirectPlanning.WinLayer.My;

namespace DirectPlanning.WinLayer
{

	/// <summary>
	/// The explicit IfrmPickerCodeLib members below route to private or public members of the same
	/// form, so callers of the interface and of the class reach the same state.
	/// </summary>
	[DesignerGenerated()]
	public class frmPickerCodeLib : System.Windows.Forms.Form, IfrmPickerCodeLib
	{
		#region Designer code
		private System.ComponentModel.IContainer components;

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// Only the managed path, where disposing is true, releases the container. The
			// finalizer path passes false and goes straight to the base class.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			btn_OK = new System.Windows.Forms.Button();
			btn_OK.Click += new System.EventHandler(btn_OK_Click);
			pan_bas = new System.Windows.Forms.Panel();
			btn_Ajouter_Nouveau = new System.Windows.Forms.Button();
			btn_Ajouter_Nouveau.Click += new System.EventHandler(btn_Ajouter_Nouveau_Click);
			btn_Annuler = new System.Windows.Forms.Button();
			btn_Annuler.Click += new System.EventHandler(btn_Annuler_Click);
			btn_Ajouter = new System.Windows.Forms.Button();
			btn_Ajouter.Click += new System.EventHandler(btn_Ajouter_Click);
			pan_Form = new System.Windows.Forms.Panel();
			gri_ListeCodes = new CalreVo.Controls.VSDataGrid();
			gri_ListeCodes.DoubleClick += new CalreVo.Controls.VSCellPositionEventHandler(this.gri_ListeCodes_DoubleClick);
			gri_ListeCodes.LeftClick += new CalreVo.Controls.VSCellPositionEventHandler(this.gri_ListeCodes_LeftClick);
			gri_ListeCodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gri_ListeCodes_KeyDown);
			lbl_Vide = new System.Windows.Forms.Label();
			grf_ListeCodes = new CalreVo.Controls.VSDataGridFilterBar();
			grf_ListeCodes.FilterChanged += new CalreVo.Controls.VSDataGridFilterBar.FilterChangedEventHandler(this.grf_ListeCodes_FilterChanged);
			pnl_Options = new System.Windows.Forms.Panel();
			pnl_Titre = new System.Windows.Forms.Panel();
			this.lbl_Titre = new System.Windows.Forms.Label();
			btn_Dupliquer_Selection = new System.Windows.Forms.Button();
			btn_Dupliquer_Selection.Click += new System.EventHandler(btn_Dupliquer_Selection_Click);
			pan_bas.SuspendLayout();
			pan_Form.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gri_ListeCodes).BeginInit();
			pnl_Titre.SuspendLayout();
			this.SuspendLayout();
			//
			//btn_OK
			//
			this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btn_OK.BackColor = System.Drawing.SystemColors.Control;
			this.btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_OK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_OK.Location = new System.Drawing.Point(260, 6);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(93, 23);
			this.btn_OK.TabIndex = 25;
			this.btn_OK.Text = "Finir la sélection";
			this.btn_OK.UseVisualStyleBackColor = false;
			//
			//pan_bas
			//
			this.pan_bas.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.pan_bas.Controls.Add(btn_Dupliquer_Selection);
			this.pan_bas.Controls.Add(btn_Ajouter_Nouveau);
			this.pan_bas.Controls.Add(btn_Annuler);
			this.pan_bas.Controls.Add(btn_Ajouter);
			this.pan_bas.Controls.Add(btn_OK);
			this.pan_bas.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pan_bas.Location = new System.Drawing.Point(0, 322);
			this.pan_bas.Name = "pan_bas";
			this.pan_bas.Size = new System.Drawing.Size(468, 32);
			this.pan_bas.TabIndex = 29;
			//
			//btn_Ajouter_Nouveau
			//
			this.btn_Ajouter_Nouveau.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btn_Ajouter_Nouveau.BackColor = System.Drawing.SystemColors.Control;
			this.btn_Ajouter_Nouveau.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_Ajouter_Nouveau.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Ajouter_Nouveau.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_Ajouter_Nouveau.Image = global::DirectPlanning.WinLayer.My.Resources.Images.data_creer16;
			this.btn_Ajouter_Nouveau.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_Ajouter_Nouveau.Location = new System.Drawing.Point(11, 6);
			this.btn_Ajouter_Nouveau.Name = "btn_Ajouter_Nouveau";
			this.btn_Ajouter_Nouveau.Size = new System.Drawing.Size(93, 23);
			this.btn_Ajouter_Nouveau.TabIndex = 26;
			this.btn_Ajouter_Nouveau.Text = "Nouveau";
			this.btn_Ajouter_Nouveau.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_Ajouter_Nouveau.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_Ajouter_Nouveau.UseVisualStyleBackColor = false;
			//
			//btn_Annuler
			//
			this.btn_Annuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btn_Annuler.BackColor = System.Drawing.SystemColors.Control;
			this.btn_Annuler.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_Annuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Annuler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Annuler.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_Annuler.Location = new System.Drawing.Point(364, 6);
			this.btn_Annuler.Name = "btn_Annuler";
			this.btn_Annuler.Size = new System.Drawing.Size(93, 23);
			this.btn_Annuler.TabIndex = 25;
			this.btn_Annuler.Text = "Fermer";
			this.btn_Annuler.UseVisualStyleBackColor = false;
			//
			//btn_Ajouter
			//
			this.btn_Ajouter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btn_Ajouter.BackColor = System.Drawing.SystemColors.Control;
			this.btn_Ajouter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_Ajouter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Ajouter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Ajouter.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_Ajouter.Location = new System.Drawing.Point(143, 6);
			this.btn_Ajouter.Name = "btn_Ajouter";
			this.btn_Ajouter.Size = new System.Drawing.Size(111, 23);
			this.btn_Ajouter.TabIndex = 25;
			this.btn_Ajouter.Text = "Ajouter à la sélection";
			this.btn_Ajouter.UseVisualStyleBackColor = false;
			//
			//pan_Form
			//
			this.pan_Form.BackColor = System.Drawing.Color.Bisque;
			this.pan_Form.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Form.Controls.Add(gri_ListeCodes);
			this.pan_Form.Controls.Add(lbl_Vide);
			this.pan_Form.Controls.Add(grf_ListeCodes);
			this.pan_Form.Controls.Add(pnl_Options);
			this.pan_Form.Controls.Add(pan_bas);
			this.pan_Form.Controls.Add(pnl_Titre);
			this.pan_Form.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pan_Form.Location = new System.Drawing.Point(0, 0);
			this.pan_Form.Name = "pan_Form";
			this.pan_Form.Size = new System.Drawing.Size(470, 356);
			this.pan_Form.TabIndex = 30;
			//
			//gri_ListeCodes
			//
			this.gri_ListeCodes.AllowNavigation = false;
			this.gri_ListeCodes.AlternatingBackColor = System.Drawing.Color.Lavender;
			this.gri_ListeCodes.BackColor = System.Drawing.Color.LemonChiffon;
			this.gri_ListeCodes.BackgroundColor = System.Drawing.Color.LemonChiffon;
			this.gri_ListeCodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gri_ListeCodes.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
			this.gri_ListeCodes.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gri_ListeCodes.CaptionForeColor = System.Drawing.SystemColors.WindowText;
			this.gri_ListeCodes.CaptionText = "Liste";
			this.gri_ListeCodes.CaptionVisible = false;
			this.gri_ListeCodes.DataMember = "";
			this.gri_ListeCodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gri_ListeCodes.ExportLinesStepMessage = "Transfert des lignes #1 à #2";
			this.gri_ListeCodes.ExportStartStepMessage = "Ouverture du tableur";
			this.gri_ListeCodes.ExportWriteStepMessage = "Enregistrement du fichier sur disque dur";
			this.gri_ListeCodes.FlatMode = true;
			this.gri_ListeCodes.GridLineColor = System.Drawing.Color.White;
			this.gri_ListeCodes.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.gri_ListeCodes.HeaderBackColor = System.Drawing.Color.Gold;
			this.gri_ListeCodes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.gri_ListeCodes.Location = new System.Drawing.Point(0, 156);
			this.gri_ListeCodes.Name = "gri_ListeCodes";
			this.gri_ListeCodes.ParentRowsVisible = false;
			this.gri_ListeCodes.PreferredColumnWidth = 50;
			this.gri_ListeCodes.PreferredRowHeight = 15;
			this.gri_ListeCodes.ReadOnly = true;
			this.gri_ListeCodes.RowHeaderWidth = 30;
			this.gri_ListeCodes.RowSelectionBackColor = System.Drawing.Color.LightBlue;
			this.gri_ListeCodes.RowSelectionForeColor = System.Drawing.Color.Black;
			this.gri_ListeCodes.SelectionBackColor = System.Drawing.Color.SteelBlue;
			this.gri_ListeCodes.SelectionForeColor = System.Drawing.Color.White;
			this.gri_ListeCodes.Size = new System.Drawing.Size(468, 166);
			this.gri_ListeCodes.TabIndex = 28;
			//
			//lbl_Vide
			//
			this.lbl_Vide.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Vide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Vide.Location = new System.Drawing.Point(0, 156);
			this.lbl_Vide.Name = "lbl_Vide";
			this.lbl_Vide.Size = new System.Drawing.Size(468, 166);
			this.lbl_Vide.TabIndex = 34;
			this.lbl_Vide.Text = "Aucun élément trouvé";
			this.lbl_Vide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Vide.Visible = false;
			//
			//grf_ListeCodes
			//
			this.grf_ListeCodes.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.grf_ListeCodes.BtnVisible = false;
			this.grf_ListeCodes.Dock = System.Windows.Forms.DockStyle.Top;
			this.grf_ListeCodes.Location = new System.Drawing.Point(0, 129);
			this.grf_ListeCodes.Name = "grf_ListeCodes";
			this.grf_ListeCodes.Size = new System.Drawing.Size(468, 27);
			this.grf_ListeCodes.TabIndex = 30;
			//
			//pnl_Options
			//
			this.pnl_Options.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnl_Options.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.pnl_Options.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_Options.Location = new System.Drawing.Point(0, 29);
			this.pnl_Options.Name = "pnl_Options";
			this.pnl_Options.Size = new System.Drawing.Size(468, 100);
			this.pnl_Options.TabIndex = 32;
			//
			//pnl_Titre
			//
			this.pnl_Titre.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.pnl_Titre.Controls.Add(this.lbl_Titre);
			this.pnl_Titre.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_Titre.Location = new System.Drawing.Point(0, 0);
			this.pnl_Titre.Name = "pnl_Titre";
			this.pnl_Titre.Size = new System.Drawing.Size(468, 29);
			this.pnl_Titre.TabIndex = 33;
			//
			//lbl_Titre
			//
			this.lbl_Titre.BackColor = System.Drawing.Color.Khaki;
			this.lbl_Titre.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Titre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Titre.Location = new System.Drawing.Point(0, 0);
			this.lbl_Titre.Name = "lbl_Titre";
			this.lbl_Titre.Size = new System.Drawing.Size(468, 29);
			this.lbl_Titre.TabIndex = 1;
			this.lbl_Titre.Text = "Titre";
			this.lbl_Titre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//btn_Dupliquer_Selection
			//
			this.btn_Dupliquer_Selection.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btn_Dupliquer_Selection.BackColor = System.Drawing.SystemColors.Control;
			this.btn_Dupliquer_Selection.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_Dupliquer_Selection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Dupliquer_Selection.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_Dupliquer_Selection.Image = global::DirectPlanning.WinLayer.My.Resources.Images.data_dupliquer16;
			this.btn_Dupliquer_Selection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_Dupliquer_Selection.Location = new System.Drawing.Point(110, 6);
			this.btn_Dupliquer_Selection.Name = "btn_Dupliquer_Selection";
			this.btn_Dupliquer_Selection.Size = new System.Drawing.Size(27, 23);
			this.btn_Dupliquer_Selection.TabIndex = 27;
			this.btn_Dupliquer_Selection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_Dupliquer_Selection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_Dupliquer_Selection.UseVisualStyleBackColor = false;
			//
			//frmPickerCodeLib
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(470, 356);
			this.Controls.Add(pan_Form);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "frmPickerCodeLib";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "frmPickerCodeLib";
			pan_bas.ResumeLayout(false);
			pan_Form.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gri_ListeCodes).EndInit();
			pnl_Titre.ResumeLayout(false);
			this.Activated += new System.EventHandler(frmPickerCodeLib_Activated);
			this.ResumeLayout(false);
		}

		internal CalreVo.Controls.VSDataGrid gri_ListeCodes;
		internal System.Windows.Forms.Button btn_OK;
		internal System.Windows.Forms.Panel pan_bas;
		internal System.Windows.Forms.Panel pan_Form;
		/// <summary>
		/// Bound to the grid in Codes_ChargerListe. Its FilterChanged event triggers a full rebuild
		/// of the list, and its Filter text is merged only while SyntaxError is false.
		/// </summary>
		internal CalreVo.Controls.VSDataGridFilterBar grf_ListeCodes;
		internal System.Windows.Forms.Button btn_Annuler;
		internal System.Windows.Forms.Button btn_Ajouter;
		/// <summary>
		/// Holds the radio options, labels and code/label filter controls added at run time. Its
		/// height is recomputed after each addition, and Codes_Filtrer_Liste and Codes_InitGrille
		/// scan its Controls by exact type.
		/// </summary>
		internal System.Windows.Forms.Panel pnl_Options;
		internal System.Windows.Forms.Panel pnl_Titre;
		internal System.Windows.Forms.Label lbl_Titre;
		internal System.Windows.Forms.Label lbl_Vide;
		internal System.Windows.Forms.Button btn_Ajouter_Nouveau;
		internal System.Windows.Forms.Button btn_Dupliquer_Selection;
		#endregion

		/// <summary>
		/// The named table is copied for display. The original stays in the DataSet, so Rows.Find
		/// and relations in linked filtering run against it.
		/// </summary>
		private DataSet _ds_ListeCodes;
		/// <summary>
		/// Target of the multiple-selection result. When it is null, the pick arrays are still
		/// filled, but no text is written.
		/// </summary>
		public CalreVo.Controls.VSTextBox TextBox
		{
			get
			{
				return _TextBox;
			}
			set
			{
				_TextBox = value;
			}
		}

		/// <summary>
		/// Read by Codes_ChargerListe and by the first Codes_Filtrer_Liste as a DataView sort
		/// expression. When it is blank, the code column is used.
		/// </summary>
		public string Tri
		{
			get
			{
				return _strTri;
			}
			set
			{
				_strTri = value;
			}
		}

		/// <summary>
		/// Holds the code of the checked option. It is set by the last Ajoute_Option call that
		/// passes true and by each radio click, and the bag constructor starts it at -1.
		/// </summary>
		public int Option_Courante
		{
			get
			{
				return _intOptionCourante;
			}
		}

		/// <summary>
		/// Names the table in ds_ListeCodes and is also the table style's MappingName, so it must
		/// be set before Formulaire_Configurer.
		/// </summary>
		private string _Nom_DataTable = "";
		/// <summary>
		/// Every rebuilt filter starts from this text before the other parts are ANDed on.
		/// </summary>
		private string _FiltreGrille = "";
		private string _Titre_Colonne_Code = "";
		private string _Titre_Colonne_Libelle = "";
		/// <summary>
		/// When empty, Codes_InitGrille sets it to "code". Sorting, row lookup and picking all read
		/// it afterwards.
		/// </summary>
		private string _Nom_Colonne_Code = "";
		private string _Nom_Colonne_Libelle = "";
		/// <summary>
		/// This width is applied before autosize, and Codes_InitGrille then raises the code column
		/// to at least 150, so the default of 70 only matters if autosize leaves the column wider
		/// than 150.
		/// </summary>
		private int _Largeur_Colonne_Code = 70;
		private bool _SelectionMultiplePermise;
		/// <summary>
		/// When true, the text box receives labels instead of codes.
		/// </summary>
		private bool _SelectionLibelle;
		private CalreVo.Controls.VSTextBox _TextBox;
		/// <summary>
		/// This array and _Libelle_Choisi always have the same length, and index i of each comes
		/// from the same row.
		/// </summary>
		public string[] _Code_Choisi;
		public string[] _Libelle_Choisi;
		/// <summary>
		/// When set, Codes_Remplir_FilterTextBox appends to a non-empty box instead of replacing
		/// its content.
		/// </summary>
		public bool _Ajouter;
		private claBag _oBag;
		private ClaLocalisation _oLocal;
		/// <summary>
		/// This view sits over a private copy of the table. Grid row indices, both CurrentRowIndex
		/// and selection indices, point into this view, not into the source table.
		/// </summary>
		private DataView dv_ListeCodes;
		private bool _FormulaireCharge = false;
		private string _strCodeInitial;
		private int _intOptionCourante;
		/// <summary>
		/// Shared by every grid cell. A left click replaces its text with that cell's value.
		/// </summary>
		private System.Windows.Forms.ToolTip _ToolTip = new System.Windows.Forms.ToolTip();
		private bool _blnGestionFiltreSupplementaire = false;
		/// <summary>
		/// Fitre is a row filter ANDed to the list. RelationLier names a DataSet relation from the
		/// code table, ColonneLier a child column, and FiltreLier a comma-separated list of values
		/// for that column.
		/// </summary>
		private struct sOptionFiltre
		{
			public string Fitre;
			public string RelationLier;
			public string ColonneLier;
			public string FiltreLier;
		}
		/// <summary>
		/// Keyed by option code, which is also the radio button's Tag. Codes_Filtrer_Liste looks up
		/// the checked radio here.
		/// </summary>
		private System.Collections.Generic.SortedList<int, sOptionFiltre> _tabFiltreOption = new System.Collections.Generic.SortedList<int, sOptionFiltre>();
		/// <summary>
		/// Counts the code/label filters. Each one adds a code/label column pair to the grid.
		/// </summary>
		private int _intNbColonneSupplementaires;
		private string _strTri;
		/// <summary>
		/// These three fields record the last applied filter so that identical rebuilds are
		/// skipped.
		/// </summary>
		private string _strFiltreEnCours = "";
		private bool _blnFiltrerLierEnCours = false;
		/// <summary>
		/// Starts at -1, while a rebuild computes 0 when no linked option is checked. This mismatch
		/// makes the first call always rebuild, even with an empty filter.
		/// </summary>
		private int _intIdFilterLierEnCours = -1;
		/// <summary>
		/// Read only by Formulaire_Configurer, which shows the New and Duplicate buttons from it.
		/// </summary>
		private bool _blnAjoutAutoriser = false;
		/// <summary>
		/// Set at the end of Formulaire_Configurer so later calls return at once.
		/// </summary>
		private bool _blnConfigurer = false;

		/// <summary>
		/// Builds the controls only. The bag-dependent state is set by the overload below.
		/// </summary>
		public frmPickerCodeLib()
		{
			this.InitializeComponent();
			this._blnConfigurer = false;
		}

		/// <summary>
		/// Chains to the parameterless constructor, so the controls exist before the defaults are
		/// set.
		/// </summary>
		public frmPickerCodeLib(claBag p_oBag) : this()
		{
			_oBag = p_oBag;
			_oLocal = p_oBag.Local;
			//
			//Config du toolTip
			//
			_ToolTip.AutoPopDelay = 2000;
			// Delays are in milliseconds: the tip appears after 1 s and disappears after 2 s.
			_ToolTip.InitialDelay = 1000;
			_ToolTip.ReshowDelay = 500;
			// Shows tips even when the form is not the active window.
			_ToolTip.ShowAlways = true;
			_strCodeInitial = string.Empty;
			_intNbColonneSupplementaires = 0;
			_strTri = string.Empty;
			// A value of -1 means no option has been chosen yet.
			_intOptionCourante = -1;
			this._blnAjoutAutoriser = false;
		}

		private void frmPickerCodeLib_Activated(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs once. Options and code/label filters must be added before this call, since the
		/// column count is fixed here. Localisation comes first because it fills the default column
		/// titles the grid uses. It needs the constructor taking a bag.
		/// </summary>
		public void Formulaire_Configurer()
		{
			if (this._blnConfigurer)
			{
				return;
			}
			Formulaire_Localiser();
			// The grid columns are built before the view is bound, so the style maps onto the
			// bound table. The filter then applies the starting options, and the initial code is
			// selected last, once rows are in place.
			Codes_InitGrille();
			Codes_ChargerListe();
			Codes_Filtrer_Liste();
			Selection_LigneInitial();
			// The add-to-selection button is shown only in multiple mode, because it reads the
			// grid's row selection.
			this.btn_Ajouter.Visible = SelectionMultiplePermise;
			this.btn_Ajouter_Nouveau.Visible = this._blnAjoutAutoriser;
			this.btn_Dupliquer_Selection.Visible = this._blnAjoutAutoriser;
			// Both arrays start empty here, so a caller reading them after Cancel gets empty
			// arrays, not null.
			_Code_Choisi = new string[0];
			_Libelle_Choisi = new string[0];
			// Tri applies to the first load only; later filtering sorts by the code column.
			_strTri = string.Empty;
			if (this.gri_ListeCodes.CurrentRowIndex == -1)
			{
				// An empty list leaves no current row, so Duplicate is greyed out.
				this.btn_Dupliquer_Selection.Enabled = false;
			}
			this._blnConfigurer = true;
		}

		private void Formulaire_Localiser()
		{
			this.Text = _oLocal.GetText(Asy.Id_Res, "_#2490", "Recherche d'un code");
			// Titles set by the host are kept, and only empty ones receive the localized defaults.
			if (_Titre_Colonne_Code.Length == 0)
			{
				_Titre_Colonne_Code = _oLocal.GetText(Asy.Id_Res, "_#2292", "Code");
			}
			if (_Titre_Colonne_Libelle.Length == 0)
			{
				_Titre_Colonne_Libelle = _oLocal.GetText(Asy.Id_Res, "_#2491", "Libellé");
			}
			this.btn_Ajouter.Text = _oLocal.GetText(Asy.Id_Res, "_#2828", "Ajouter à la sélection");
			// SelectionMultiplePermise must already be set here, because the button captions
			// depend on it.
			if (SelectionMultiplePermise)
			{
				this.btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#2829", "Finir la sélection");
				this.btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");
			}
			else
			{
				this.btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1026", "OK");
				this.btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
			}

			this.lbl_Vide.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé");
			this.btn_Ajouter_Nouveau.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#0606", "Nouveau");

			this.gri_ListeCodes.ExportLinesStepMessage = _oLocal.GetText(Asy.Id_Res, "_#4056", "Transfert des lignes #1 à #2");
			this.gri_ListeCodes.ExportStartStepMessage = _oLocal.GetText(Asy.Id_Res, "_#4057", "Ouverture du tableur");
			this.gri_ListeCodes.ExportWriteStepMessage = _oLocal.GetText(Asy.Id_Res, "_#000", "Enregistrement du fichier sur disque dur");


		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set, so Escape anywhere in the form ends the modal dialog as Cancel.
			// base.OnKeyDown is not called, so form KeyDown handlers are not raised.
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
			}
		}


		private void Codes_InitGrille()
		{
			int intI;
			System.Windows.Forms.DataGridTableStyle tabs_Styles;
			CalreVo.Controls.VSDataGridTextBoxColumn[] tabcol_Colonnes;

			tabs_Styles = new System.Windows.Forms.DataGridTableStyle();
			// The grid has two base columns plus a code/label pair per added filter. With two
			// filters there are six columns, with the pairs at 2-3 and 4-5.
			tabcol_Colonnes = new CalreVo.Controls.VSDataGridTextBoxColumn[1 + (this._intNbColonneSupplementaires * 2) + 1];

			// The bound 1 + 2N is the last index, so all 2N + 2 columns are created. For example,
			// N = 1 gives indices 0 to 3.
			for (intI = 0; intI <= 1 + (this._intNbColonneSupplementaires * 2); intI++)
			{
				tabcol_Colonnes[intI] = new CalreVo.Controls.VSDataGridTextBoxColumn(intI);
				// Every column formats its cells through Codes_FormatterCellules.
				tabcol_Colonnes[intI].CellFormat += new CalreVo.Controls.VSFormatCellEventHandler(this.Codes_FormatterCellules);
			}

			this.gri_ListeCodes.CaptionText = "";
			this.gri_ListeCodes.CaptionVisible = false;
			// Row selection is turned on only in multiple mode, and the GetSelection_* calls in
			// Codes_Valider_Selection_Multiple read that selection.
			this.gri_ListeCodes.RowSelectionEnabled = this.SelectionMultiplePermise;
			this.gri_ListeCodes.TableStyles.Add(tabs_Styles);
			tabs_Styles.GridColumnStyles.AddRange(tabcol_Colonnes);
			tabs_Styles.GridLineColor = System.Drawing.Color.White;
			tabs_Styles.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			tabs_Styles.HeaderBackColor = System.Drawing.Color.Gold;
			tabs_Styles.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			// This matches the table in the view, since Copy keeps the table name.
			tabs_Styles.MappingName = this._Nom_DataTable;
			tabs_Styles.ReadOnly = true;
			tabs_Styles.RowHeadersVisible = false;

			tabs_Styles.AllowSorting = true;

			tabcol_Colonnes[0].HeaderText = this._Titre_Colonne_Code;
			// Defaulting the name here also fixes _Nom_Colonne_Code for the loading, sorting and
			// picking that follow.
			if (this._Nom_Colonne_Code.Length == 0)
			{
				this._Nom_Colonne_Code = "code";
				tabcol_Colonnes[0].MappingName = "code";
			}
			else
			{
				tabcol_Colonnes[0].MappingName = this._Nom_Colonne_Code;
			}
			tabcol_Colonnes[0].ReadOnly = true;
			tabcol_Colonnes[0].Autosize = true;
			// This width is only a starting value, because autosize and the 150 minimum below
			// override it.
			tabcol_Colonnes[0].Width = this._Largeur_Colonne_Code;

			tabcol_Colonnes[1].HeaderText = this._Titre_Colonne_Libelle;
			if (this._Nom_Colonne_Libelle.Length == 0)
			{
				this._Nom_Colonne_Libelle = "libelle";
				tabcol_Colonnes[1].MappingName = "libelle";
			}
			else
			{
				tabcol_Colonnes[1].MappingName = this._Nom_Colonne_Libelle;
			}
			tabcol_Colonnes[1].ReadOnly = true;
			tabcol_Colonnes[1].Autosize = true;


			if (this._intNbColonneSupplementaires > 0)
			{
				// colNum steps through 2, 4, ..., 2N. For N = 2 it visits 2 and 4, filling columns
				// 2 to 5.
				for (int colNum = 2; colNum <= this._intNbColonneSupplementaires * 2; colNum += 2)
				{
					// Every pair rescans all controls in the panel, including radio buttons and
					// labels. The exact type check keeps only the filter controls.
					foreach (System.Windows.Forms.Control ctl in this.pnl_Options.Controls)
					{
						if (ctl.GetType() == typeof(ctlFiltreCodeLibelle))
						{
							// The pair at colNum belongs to the filter whose Code is colNum / 2,
							// so filters must be numbered 1 to N. A pair with no matching filter
							// gets no mapping name.
							if (((ctlFiltreCodeLibelle)ctl).Code == (colNum / 2d))
							{
								tabcol_Colonnes[colNum].HeaderText = ((ctlFiltreCodeLibelle)ctl).LibelleChampCode;
								tabcol_Colonnes[colNum].MappingName = ((ctlFiltreCodeLibelle)ctl).NomChampCode;
								tabcol_Colonnes[colNum].ReadOnly = true;
								// Extra columns have a fixed width of 150 and no filter box, so
								// the filter bar cannot filter on them.
								tabcol_Colonnes[colNum].Autosize = false;
								tabcol_Colonnes[colNum].Width = 150;
								tabcol_Colonnes[colNum].FilterVisible = false;

								tabcol_Colonnes[colNum + 1].HeaderText = ((ctlFiltreCodeLibelle)ctl).LibelleChampLibelle;
								tabcol_Colonnes[colNum + 1].MappingName = ((ctlFiltreCodeLibelle)ctl).NomChampLibelle;
								tabcol_Colonnes[colNum + 1].ReadOnly = true;
								tabcol_Colonnes[colNum + 1].Autosize = false;
								tabcol_Colonnes[colNum + 1].Width = 150;
								tabcol_Colonnes[colNum + 1].FilterVisible = false;
							}
						}
					}
				}
			}

			// Autosize runs first, and the code and label columns are then widened to at least 150
			// pixels.
			this.gri_ListeCodes.CalcAutosize();
			if (tabcol_Colonnes[0].Width < 150)
			{
				tabcol_Colonnes[0].Width = 150;
			}

			if (tabcol_Colonnes[1].Width < 150)
			{
				tabcol_Colonnes[1].Width = 150;
			}
		}
		private void Codes_ChargerListe()
		{
			// A new view is created on each call, so grid bindings from an earlier call do not
			// carry over.
			dv_ListeCodes = new DataView();
			// The list is a copy, so rows deleted by linked filtering never leave the host's
			// table.
			dv_ListeCodes.Table = ds_ListeCodes.Tables[_Nom_DataTable].Copy();

			this.gri_ListeCodes.DataSource = dv_ListeCodes;
			this.gri_ListeCodes.DataMember = "";
			this.grf_ListeCodes.DataGrid = this.gri_ListeCodes;
			this.grf_ListeCodes.KeySensitive = true;
			this.grf_ListeCodes.BuildFilter();

			// Tri is honoured here only on the first load, because Formulaire_Configurer clears it
			// afterwards.
			if (this._strTri.Trim().Length == 0)
			{
				dv_ListeCodes.Sort = _Nom_Colonne_Code;
			}
			else
			{
				dv_ListeCodes.Sort = this._strTri;
			}


		}

		private void Codes_SelectLigneActuelle()
		{
		}
		private void Codes_FormatterCellules(object sender, CalreVo.Controls.VSFormatCellEventArgs e)
		{
			this.gri_ListeCodes.SetRowBrushes(e);
		}
		/// <summary>
		/// A double-click goes through the same path as OK, including writing to the text box in
		/// multiple mode.
		/// </summary>
		private void gri_ListeCodes_DoubleClick(object sender, CalreVo.Controls.VSCellPositionEventArgs e)
		{
			this.btn_OK_Click(sender, new System.EventArgs());
		}
		/// <summary>
		/// The tooltip is attached to the whole grid, so it shows the last clicked value wherever
		/// the pointer hovers.
		/// </summary>
		private void gri_ListeCodes_LeftClick(object sender, CalreVo.Controls.VSCellPositionEventArgs e)
		{
			// The cell is converted to string for the tooltip; DBNull cells show none.
			if (!(this.gri_ListeCodes[e.Row, e.Column] is System.DBNull))
			{
				this._ToolTip.SetToolTip(this.gri_ListeCodes, Convert.ToString(this.gri_ListeCodes[e.Row, e.Column]));
			}
		}

		private void gri_ListeCodes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter on the grid confirms, just like OK.
			if (e.KeyCode == Keys.Enter)
			{
				this.btn_OK_Click(sender, new System.EventArgs());
			}
		}

		/// <summary>
		/// Any edit in the filter bar rebuilds the whole list, not only the bar's part of the
		/// filter.
		/// </summary>
		private void grf_ListeCodes_FilterChanged()
		{
			Codes_Filtrer_Liste();
		}


		/// <summary>
		/// For example, FiltreGrille "actif = 1" and a checked option with filter "type = 2" give
		/// "actif = 1 AND  (type = 2) ". The filter bar text and any code/label filter controls are
		/// ANDed in the same way.
		/// </summary>
		private void Codes_Filtrer_Liste()
		{
			string strFiltre = _FiltreGrille;
			// These stay false and 0 unless the checked option names a relation.
			bool blnfiltrerLier = false;
			int intIdFiltre = 0;


			// The filter bar text is left out while it has a syntax error, so the list keeps the
			// other filters.
			if (!this.grf_ListeCodes.SyntaxError)
			{
				SqlTools.addAnd(ref strFiltre, this.grf_ListeCodes.Filter);
			}

			// Options and code/label filters are read only after an option or a code/label filter
			// was added.
			if (_blnGestionFiltreSupplementaire)
			{
				foreach (System.Windows.Forms.Control objCtlFiltre in this.pnl_Options.Controls)
				{
					if (objCtlFiltre.GetType() == typeof(ctlFiltreCodeLibelle))
					{
						if (((ctlFiltreCodeLibelle)objCtlFiltre).Filtre.Trim().Length > 0)
						{
							if (strFiltre.Trim().Length > 0)
							{
								strFiltre = strFiltre + " AND ";
							}
							strFiltre = strFiltre + " (" + ((ctlFiltreCodeLibelle)objCtlFiltre).Filtre + ") ";
						}
					}
					else if (objCtlFiltre.GetType() == typeof(System.Windows.Forms.RadioButton))
					{
						if (((System.Windows.Forms.RadioButton)objCtlFiltre).Checked)
						{
							// Tag holds the boxed option code set by Ajoute_Option, and it must be
							// a key of _tabFiltreOption. The radio buttons share pnl_Options, so
							// at most one is checked and only its linked filter applies.
							if (this._tabFiltreOption[(int)objCtlFiltre.Tag].Fitre.Trim().Length > 0)
							{
								if (strFiltre.Trim().Length > 0)
								{
									strFiltre += " AND ";
								}
								strFiltre = strFiltre + " (" + this._tabFiltreOption[(int)objCtlFiltre.Tag].Fitre + ") ";
							}

							if (this._tabFiltreOption[(int)objCtlFiltre.Tag].RelationLier.Trim().Length > 0)
							{
								blnfiltrerLier = true;
								// Recorded so the linked pass below and the skip check both know
								// which option's relation and values to use.
								intIdFiltre = Convert.ToInt32(objCtlFiltre.Tag);
							}
						}
					}
				}
			}

			if (dv_ListeCodes != null)
			{
				// The rebuild is skipped when three things are unchanged: the filter text
				// (compared ignoring case, kana type and width), the linked flag and the linked
				// option. This check applies only once the view exists.
				if (string.Compare(strFiltre ?? "", _strFiltreEnCours ?? "", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0 && blnfiltrerLier == _blnFiltrerLierEnCours && intIdFiltre == _intIdFilterLierEnCours)
				{
					return;
				}
			}

			_strFiltreEnCours = strFiltre;
			_blnFiltrerLierEnCours = blnfiltrerLier;
			_intIdFilterLierEnCours = intIdFiltre;


			// The view is null only when this runs before Codes_ChargerListe, for example through
			// the interface. The table set here is replaced by a copy just below.
			if (dv_ListeCodes == null)
			{
				dv_ListeCodes = new DataView();
				dv_ListeCodes.Table = ds_ListeCodes.Tables[_Nom_DataTable];
				this.gri_ListeCodes.DataSource = dv_ListeCodes;
			}


			// Every run binds a fresh copy, so the Delete below only touches the copy. Rows
			// removed by an earlier linked filter come back when the filter changes.
			dv_ListeCodes.Table = ds_ListeCodes.Tables[_Nom_DataTable].Copy();


			// Rows are unselected before the new filter because view indices will no longer point
			// at the same rows.
			this.gri_ListeCodes.UnSelectAllRows();

			// On a bad expression a warning shows and the method stops, leaving the unfiltered
			// copy bound. The filter is already recorded, so the same text does not warn again
			// until something changes.
			try
			{
				dv_ListeCodes.RowFilter = strFiltre;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#0986", "La syntaxe d'une des expressions de filtrage est incorrecte."), _oBag.Local.GetText(Asy.Id_Res, "_#0002", "Attention"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// After the first load Tri is empty, so later rebuilds sort by the code column.
			if (_strTri.Trim().Length == 0)
			{
				dv_ListeCodes.Sort = _Nom_Colonne_Code;
			}
			else
			{
				dv_ListeCodes.Sort = _strTri;
			}


			if (blnfiltrerLier)
			{
				// Values are not trimmed, so in "'A', 'B'" the second value keeps its leading
				// space.
				string[] tabVal = this._tabFiltreOption[intIdFiltre].FiltreLier.Split(',');
				bool blnLierOk;
				DataRow objCodeLib;
				DataRow[] tabDts;


				for (int i = 0; i < tabVal.Length; i++)
				{
					// Quotes are stripped so a list such as 'A','B' becomes A and B, which compare
					// with raw column values.
					tabVal[i] = tabVal[i].Replace("'", "");
				}

				// Walks backwards because Delete drops the row from the view at once, which shifts
				// every later index down by one.
				for (int intCpt = dv_ListeCodes.Count - 1; intCpt >= 0; intCpt--)
				{
					// The lookup goes to the DataSet table, not the view's copy, because a copied
					// table belongs to no DataSet and so has no relations. Rows.Find also needs a
					// primary key on that table.
					objCodeLib = this.ds_ListeCodes.Tables[_Nom_DataTable].Rows.Find(dv_ListeCodes[intCpt].Row[_Nom_Colonne_Code]);
					blnLierOk = false;
					// A row whose code is not found in the source table keeps blnLierOk false and
					// is deleted.
					if (objCodeLib != null)
					{
						// GetChildRows looks the relation up by name, so the name must exist as a
						// relation on the source table, or the call throws.
						tabDts = objCodeLib.GetChildRows(this._tabFiltreOption[intIdFiltre].RelationLier);

						if (tabDts.Length > 0)
						{
							foreach (DataRow objCodelibrelationnel in tabDts)
							{
								foreach (string strValeurLier in tabVal)
								{
									// The linked column must hold strings. A row stays when any of
									// its child rows matches any listed value.
									if (strValeurLier == (string)objCodelibrelationnel[this._tabFiltreOption[intIdFiltre].ColonneLier])
									{
										blnLierOk = true;
										break;
									}
								}
								if (blnLierOk)
								{
									break;
								}
							}
						}
					}

					if (!blnLierOk)
					{
						dv_ListeCodes[intCpt].Delete();
					}
				}
			}

			// lbl_Vide is docked in the same place as the grid, so exactly one of the two is
			// shown.
			if (dv_ListeCodes.Count > 0)
			{
				this.gri_ListeCodes.Visible = true;

				// With an initial code, the row holding that code is selected. Otherwise the first
				// row of the view is selected.
				if (this._strCodeInitial.Trim().Length > 0)
				{
					Selection_LigneInitial();
				}
				else
				{
					this.gri_ListeCodes.Select(0);
				}

				this.lbl_Vide.Visible = false;
			}
			else
			{
				this.gri_ListeCodes.Visible = false;
				this.lbl_Vide.Visible = true;
			}

		}

		/// <summary>
		/// Exposes the same rebuild through IfrmPickerCodeLib.
		/// </summary>
		void IfrmPickerCodeLib.Codes_Filtrer_Liste()
		{
			Codes_Filtrer_Liste();
		}

		private void Codes_Valider_Selection_Simple()
		{
			// With no current row, both arrays become empty rather than null.
			if (this.gri_ListeCodes.CurrentRowIndex == -1)
			{
				_Code_Choisi = new string[0];
				_Libelle_Choisi = new string[0];
			}
			else
			{
				_Code_Choisi = new string[1];
				_Libelle_Choisi = new string[1];

				// A DBNull cell becomes "" through ToString.
				DataRow dtr_Selection = dv_ListeCodes[this.gri_ListeCodes.CurrentRowIndex].Row;
				_Code_Choisi[0] = dtr_Selection[_Nom_Colonne_Code].ToString();
				_Libelle_Choisi[0] = dtr_Selection[_Nom_Colonne_Libelle].ToString();
			}
		}


		/// <summary>
		/// The arrays are sized from the selection count, so the first/next walk must return
		/// exactly that many view indices and then end with -1.
		/// </summary>
		private void Codes_Valider_Selection_Multiple()
		{
			DataRow dtr_Selection;
			int intPos;
			// This count sizes both arrays and decides the empty case below.
			int intNbRow = this.gri_ListeCodes.GetSelection_Count();
			int intI = -1;

			if (intNbRow == 0)
			{
				_Code_Choisi = new string[0];
				_Libelle_Choisi = new string[0];
			}
			else
			{
				_Code_Choisi = new string[intNbRow];
				_Libelle_Choisi = new string[intNbRow];

				// The walk returns -1 when no further selected row exists.
				intPos = this.gri_ListeCodes.GetSelection_FirstRowIndex();

				while (intPos > -1)
				{
					dtr_Selection = dv_ListeCodes[intPos].Row;
					// intI starts at -1, so the first pick lands at index 0.
					intI += 1;
					_Code_Choisi[intI] = dtr_Selection[_Nom_Colonne_Code].ToString();
					_Libelle_Choisi[intI] = dtr_Selection[_Nom_Colonne_Libelle].ToString();

					intPos = this.gri_ListeCodes.GetSelection_NextRowIndex(intPos);
				}
			}
		}


		/// <summary>
		/// In append mode (set by "Ajouter à la sélection") picks are added after a ';' unless
		/// already present. For example, a box holding "A;B" with picks B and C becomes "A;B;C".
		/// Otherwise the box is replaced. Always returns true; without a text box nothing is
		/// written.
		/// </summary>
		private bool Codes_Remplir_FilterTextBox()
		{
			string[] tabValeur;
			// This counts the grid selection, not the pick arrays.
			int intUBond = gri_ListeCodes.GetSelection_Count();

			if (_TextBox == null)
			{
				return true;
			}

			if (_SelectionLibelle)
			{
				tabValeur = _Libelle_Choisi;
			}
			else
			{
				tabValeur = _Code_Choisi;
			}

			// An empty box falls to the replace branch even in append mode, so the first pick
			// writes the box directly.
			if (_Ajouter && !string.IsNullOrEmpty(_TextBox.BoxText))
			{
				if (intUBond > 0)
				{
					foreach (string strValeur in tabValeur)
					{
						string strFiltre = strValeur.Trim();
						// The comparison is exact after trimming, so "a" and "A" count as
						// different values.
						if (!_TextBox.BoxText.Split(';').Select(s => s.Trim()).Contains(strFiltre))
						{
							_TextBox.BoxText = _TextBox.BoxText + ";" + strFiltre;
						}
					}
				}
			}
			else
			{
				if (intUBond == 0)
				{
					// With nothing selected in replace mode, the box is cleared.
					_TextBox.BoxText = "";
				}
				else
				{
					// Picks are trimmed and joined with ';'. For example, "A " and "B" give "A;B".
					_TextBox.BoxText = tabValeur[0].Trim();
					for (int i = 1; i <= tabValeur.GetUpperBound(0); i++)
					{
						_TextBox.BoxText += (";" + tabValeur[i].Trim());

					}
				}
			}

			return true;
		}


		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// SelectionMultiplePermise is read at click time here, but the buttons and grid row
			// selection were set at configuration.
			if (this.SelectionMultiplePermise)
			{
				Codes_Valider_Selection_Multiple();
				// Since Codes_Remplir_FilterTextBox always returns true, OK always closes in
				// multiple mode.
				if (Codes_Remplir_FilterTextBox())
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			else
			{
				// Single selection does not write to the text box.
				Codes_Valider_Selection_Simple();
				this.DialogResult = DialogResult.OK;
			}
		}
		private void btn_Ajouter_Click(object sender, System.EventArgs e)
		{
			// Stays set, so a later OK also appends instead of replacing.
			_Ajouter = true;
			Codes_Valider_Selection_Multiple();
			Codes_Remplir_FilterTextBox();
		}


		/// <summary>
		/// DialogResult is set before Close, so ShowDialog returns Cancel.
		/// </summary>
		private void btn_Annuler_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Registers a radio option with its filter data under p_intCode. For example,
		/// Ajoute_Option(2, "Actifs", true, "actif = 1") checks the option, sets Option_Courante to
		/// 2, and adds (actif = 1) to every rebuild while it stays checked.
		/// </summary>
		public bool Ajoute_Option(int p_intCode, string p_strLabel, bool p_blnEtat, string p_strFiltre = "", string p_strRelationFiltreLier = "", string p_strColonneLier = "", string p_strFiltreLier = "")
		{
			System.Windows.Forms.Control ctl_Radio;
			sOptionFiltre objOptionFiltre;

			objOptionFiltre = new sOptionFiltre();
			ctl_Radio = new System.Windows.Forms.RadioButton();
			ctl_Radio.Text = p_strLabel;
			// The boxed int in Tag is what Codes_Filtrer_Liste and Click_Controle cast back to
			// find the option.
			ctl_Radio.Tag = p_intCode;
			ctl_Radio.Dock = System.Windows.Forms.DockStyle.Top;

			objOptionFiltre.Fitre = p_strFiltre;
			objOptionFiltre.RelationLier = p_strRelationFiltreLier;
			objOptionFiltre.ColonneLier = p_strColonneLier;
			objOptionFiltre.FiltreLier = p_strFiltreLier;

			// SortedList.Add throws on a code already used.
			this._tabFiltreOption.Add(p_intCode, objOptionFiltre);

			this.pnl_Options.Controls.Add(ctl_Radio);
			ctl_Radio.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			_blnGestionFiltreSupplementaire = true;
			// When several calls pass true, the last one wins, both here and on screen, because
			// checking a radio button in the panel unchecks its siblings.
			if (p_blnEtat)
			{
				_intOptionCourante = p_intCode;
			}
			((RadioButton)ctl_Radio).Checked = p_blnEtat;
			// A click updates Option_Courante and rebuilds the list.
			ctl_Radio.Click += new System.EventHandler(this.Click_Controle);
			ctl_Radio.Visible = true;
			// Docked controls stack in reverse z-order, so bringing each new one to the front
			// keeps them top to bottom in the order added.
			ctl_Radio.BringToFront();

			// The panel grows to fit the new control, which pushes the filter bar and grid down.
			Calcul_Hauteur_Panel(ref this.pnl_Options);
			return true;
		}

		/// <summary>
		/// The label is only text among the options. The filter and column scans skip it by type.
		/// </summary>
		public bool Ajoute_Label(string p_strLabel)
		{
			System.Windows.Forms.Control ctl_Label;

			ctl_Label = new System.Windows.Forms.Label();
			ctl_Label.Text = p_strLabel;
			ctl_Label.Dock = System.Windows.Forms.DockStyle.Top;
			((System.Windows.Forms.Label)ctl_Label).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pnl_Options.Controls.Add(ctl_Label);
			ctl_Label.Visible = true;
			ctl_Label.BringToFront();

			Calcul_Hauteur_Panel(ref this.pnl_Options);

			return true;
		}

		/// <summary>
		/// Each call adds one column pair, so it must run before Formulaire_Configurer builds the
		/// grid. Changes in the control raise Changement_Filtre, which rebuilds the list.
		/// </summary>
		public bool Ajoute_Filtre_Code_Libelle(int p_intCode, string p_strLabel, string p_strNomChampCodeFiltrage, string p_strNomChampLibFiltrage, string p_strLibelleChampCode, string p_strLibelleChampLibelle, string p_strFiltreCodeDefaut = "", string p_strFiltreLibelleDefaut = "", string p_strFiltreOptionnel = "")
		{
			ctlFiltreCodeLibelle ctlFiltre;

			ctlFiltre = new ctlFiltreCodeLibelle(p_intCode, p_strLabel, p_strNomChampCodeFiltrage, p_strNomChampLibFiltrage);
			ctlFiltre.Dock = DockStyle.Top;


			ctlFiltre.Code_Filtre = p_strFiltreCodeDefaut;
			ctlFiltre.Libelle_Filtre = p_strFiltreLibelleDefaut;
			ctlFiltre.Filtre_Supplementaire = p_strFiltreOptionnel;
			ctlFiltre.LibelleChampCode = p_strLibelleChampCode;
			ctlFiltre.LibelleChampLibelle = p_strLibelleChampLibelle;

			this.pnl_Options.Controls.Add(ctlFiltre);
			ctlFiltre.Changement_Filtre += new ctlFiltreCodeLibelle.Changement_FiltreEventHandler(this.Change_Filtre);
			ctlFiltre.Visible = true;
			ctlFiltre.BringToFront();

			Calcul_Hauteur_Panel(ref this.pnl_Options);
			this._intNbColonneSupplementaires += 1;
			this._blnGestionFiltreSupplementaire = true;

			// Before configuration the view is null, so this call does nothing.
			Selection_LigneInitial();
			return true;

		}

		/// <summary>
		/// Height is the lowest child bottom plus 3; for example, bottoms of 24 and 48 give 51.
		/// </summary>
		private void Calcul_Hauteur_Panel(ref System.Windows.Forms.Panel p_Panel)
		{
			int intHautMax = 0;

			// Docked top controls stack down the panel, so the largest Bottom marks where the last
			// control ends.
			foreach (System.Windows.Forms.Control ctl in p_Panel.Controls)
			{
				if (intHautMax < ctl.Bottom)
				{
					intHautMax = ctl.Bottom;
				}
			}

			p_Panel.Height = intHautMax + 3;
		}

		private void Click_Controle(object sender, System.EventArgs e)
		{
			// The Tag holds a boxed int, so unboxing gives back the option code.
			_intOptionCourante = (int)((System.Windows.Forms.Control)sender).Tag;
			Codes_Filtrer_Liste();
		}

		/// <summary>
		/// The code is not used, because the rebuild re-reads every filter control anyway.
		/// </summary>
		private void Change_Filtre(int p_intCode)
		{
			Codes_Filtrer_Liste();
		}

		/// <summary>
		/// object.Equals needs the same boxed type, so Code_Initial is converted to the code
		/// column's type first; a boxed int never equals a string.
		/// </summary>
		private void Selection_LigneInitial()
		{
			if (this.dv_ListeCodes != null)
			{
				// The scan is linear and stops at the first row whose code matches.
				for (int intNbLigne = 0, loopTo = dv_ListeCodes.Count - 1; intNbLigne <= loopTo; intNbLigne++)
				{
					// The converted initial code is recomputed for each row, so a large list
					// repeats the conversion.
					if (object.Equals(dv_ListeCodes[intNbLigne].Row[_Nom_Colonne_Code], f_getCode_Type(Code_Initial)))
					{
						this.gri_ListeCodes.Select(intNbLigne);
						return;
					}
				}
			}

		}

		/// <summary>
		/// When conversion fails, the raw string is returned, which can then match only string
		/// columns. With no initial code, the column type's default value is compared instead.
		/// </summary>
		private object f_getCode_Type(string p_strCode)
		{
			try
			{
				// This checks the field rather than the parameter. The only caller passes
				// Code_Initial, so both hold the same value.
				if (!string.IsNullOrEmpty(_strCodeInitial))
				{
					// For example, with an Int32 code column, "42" becomes a boxed 42 that matches
					// a row holding 42, while "4x" throws and falls to the catch.
					return Convert.ChangeType(p_strCode, this._ds_ListeCodes.Tables[_Nom_DataTable].Columns[this._Nom_Colonne_Code].DataType);
				}
				else
				{
					return f_defautvalue();
				}
			}
			catch (System.Exception ex)
			{
				return p_strCode;
			}
		}

		private object f_defautvalue()
		{
			System.Type typeCol;
			// Only these four types get a typed default, and any other type falls back to "".
			typeCol = this._ds_ListeCodes.Tables[_Nom_DataTable].Columns[this._Nom_Colonne_Code].DataType;

			if (typeCol == typeof(string))
			{
				return "";
			}
			else if (typeCol == typeof(int))
			{
				return 0;
			}
			else if (typeCol == typeof(double))
			{
				return 0;
			}
			else if (typeCol == typeof(decimal))
			{
				return decimal.Zero;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Read after the dialog returns. It is empty after configuration and holds one entry after
		/// a single pick or Nouvel_Element.
		/// </summary>
		public string[] Code_Choisi
		{
			get
			{
				return _Code_Choisi;
			}
			set
			{
				_Code_Choisi = value;
			}
		}

		/// <summary>
		/// Must hold the table named Nom_DataTable before Formulaire_Configurer, and that table
		/// needs a primary key when linked options are used.
		/// </summary>
		public System.Data.DataSet ds_ListeCodes
		{
			get
			{
				return this._ds_ListeCodes;
			}
			set
			{
				_ds_ListeCodes = value;
			}
		}

		/// <summary>
		/// Takes effect at the next rebuild, because only Codes_Filtrer_Liste reads it.
		/// </summary>
		public string FiltreGrille
		{
			get
			{
				return _FiltreGrille;
			}
			set
			{
				_FiltreGrille = value;
			}
		}

		public string[] Libelle_Choisi
		{
			get
			{
				return _Libelle_Choisi;
			}
			set
			{
				_Libelle_Choisi = value;
			}
		}

		/// <summary>
		/// StartPosition is Manual, so the location set here is where the dialog opens.
		/// </summary>
		public System.Drawing.Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
			}
		}

		public string Nom_Colonne_Code
		{
			get
			{
				return _Nom_Colonne_Code;
			}
			set
			{
				_Nom_Colonne_Code = value;
			}
		}

		public string Nom_Colonne_Libelle
		{
			get
			{
				return _Nom_Colonne_Libelle;
			}
			set
			{
				_Nom_Colonne_Libelle = value;
			}
		}

		public string Nom_DataTable
		{
			get
			{
				return _Nom_DataTable;
			}
			set
			{
				_Nom_DataTable = value;
			}
		}

		/// <summary>
		/// Hiding the panel hides its options but does not remove their filters from the rebuild.
		/// </summary>
		public bool Options_Visible
		{
			get
			{
				return this.pnl_Options.Visible;
			}
			set
			{
				this.pnl_Options.Visible = value;
			}
		}

		/// <summary>
		/// The interface's ShowDialog routes here, so the interface can take the owner as an
		/// object.
		/// </summary>
		public System.Windows.Forms.DialogResult ShowDialog1(object Owner)
		{
			// Owner must implement IWin32Window, or the cast throws.
			return base.ShowDialog((System.Windows.Forms.IWin32Window)Owner);
		}

		System.Windows.Forms.DialogResult IfrmPickerCodeLib.ShowDialog(object Owner)
		{
			return ShowDialog1(Owner);
		}

		/// <summary>
		/// Sets the title label in the panel, not the window caption. The form has no border, so
		/// the caption is not shown.
		/// </summary>
		public string Titre
		{
			get
			{
				return this.lbl_Titre.Text;
			}
			set
			{
				this.lbl_Titre.Text = value;
			}
		}

		/// <summary>
		/// Must be set before configuration for the first selection. Every rebuild that leaves rows
		/// also uses it to reselect that row.
		/// </summary>
		public string Code_Initial
		{
			get
			{
				return this._strCodeInitial;
			}
			set
			{
				this._strCodeInitial = value;
			}
		}

		public int Largeur_Colonne_Code
		{
			get
			{
				return _Largeur_Colonne_Code;
			}
			set
			{
				_Largeur_Colonne_Code = value;
			}
		}

		/// <summary>
		/// Read at configuration for the grid's row selection, the captions and the Ajouter button,
		/// and read again on each OK click.
		/// </summary>
		public bool SelectionMultiplePermise
		{
			get
			{
				return _SelectionMultiplePermise;
			}
			set
			{
				_SelectionMultiplePermise = value;
			}
		}

		public string Titre_Colonne_Code
		{
			get
			{
				return _Titre_Colonne_Code;
			}
			set
			{
				_Titre_Colonne_Code = value;
			}
		}

		public string Titre_Colonne_Libelle
		{
			get
			{
				return _Titre_Colonne_Libelle;
			}
			set
			{
				_Titre_Colonne_Libelle = value;
			}
		}
		/// <summary>
		/// Chooses labels instead of codes for the text box only. Both pick arrays are filled
		/// either way.
		/// </summary>
		public bool SelectionLibelle
		{
			get
			{
				return _SelectionLibelle;
			}
			set
			{
				_SelectionLibelle = value;
			}
		}

		/// <summary>
		/// Raised by the New button. The host can answer with Nouvel_Element to return the new
		/// entry.
		/// </summary>
		public event IfrmPickerCodeLib.Ajoute_ElementEventHandler Ajoute_Element;

		/// <summary>
		/// Raised by the Duplicate button with the current row's code.
		/// </summary>
		public event IfrmPickerCodeLib.Duplique_ElementEventHandler Duplique_Element;

		/// <summary>
		/// Must be set before Formulaire_Configurer, which is the only place that reads it.
		/// </summary>
		public bool Autorise_Ajout
		{
			get
			{
				return this._blnAjoutAutoriser;
			}
			set
			{
				this._blnAjoutAutoriser = value;
			}
		}

		/// <summary>
		/// Hidden from callers of the class but reachable through IfrmPickerCodeLib.
		/// </summary>
		private new int Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
		}

		/// <summary>
		/// Routes the interface's Height to the hidden property above.
		/// </summary>
		int IfrmPickerCodeLib.Height
		{
			get
			{
				return Height;
			}
			set
			{
				Height = value;
			}
		}

		/// <summary>
		/// Hidden from callers of the class in the same way as Height and reachable through the
		/// interface below.
		/// </summary>
		private new int Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

		int IfrmPickerCodeLib.Width
		{
			get
			{
				return Width;
			}
			set
			{
				Width = value;
			}
		}

		/// <summary>
		/// Called by the host after Ajoute_Element. The new entry becomes the only pick, and Hide
		/// ends the modal loop with OK. The text box is not filled.
		/// </summary>
		public bool Nouvel_Element(string p_strCode, string p_strLabel)
		{
			_Code_Choisi = new string[1];
			_Libelle_Choisi = new string[1];

			_Code_Choisi[0] = p_strCode;
			_Libelle_Choisi[0] = p_strLabel;

			this.DialogResult = DialogResult.OK;
			this.Hide();
			return true;
		}

		/// <summary>
		/// Nothing happens when no handler is attached.
		/// </summary>
		private void btn_Ajouter_Nouveau_Click(object sender, System.EventArgs e)
		{
			if (Ajoute_Element != null)
			{
				Ajoute_Element(this, System.EventArgs.Empty);
			}
		}

		private void btn_Dupliquer_Selection_Click(object sender, System.EventArgs e)
		{

			// With no current row, the event is not raised.
			if (gri_ListeCodes.CurrentRowIndex > -1)
			{
				DataRow drSelect;

				// CurrentRowIndex indexes the filtered, sorted view, not the source table.
				drSelect = dv_ListeCodes[this.gri_ListeCodes.CurrentRowIndex].Row;

				if (Duplique_Element != null)
				{
					// The code travels as a string, so a non-string code column is converted with
					// ToString.
					Duplique_Element(this, new CodeEventArg(drSelect[_Nom_Colonne_Code].ToString()));
				}

			}
		}
	}
}
