using System;
using DirectPlanning.AppLayer;
using System.Windows.Forms;
using CalreVo.Controls;
using System.Drawing;
using CalreVo.Kernel;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;

namespace DirectPlanning.WinLayer
{
	public class frmDetailEntite : frmAdvDetailRoot
	{
        #region Evenements

        /// <summary>
        /// Raised after a successful save for each link flagged in _tabModifLiaison, and after a
        /// linked entity's detail window closes with OK. The argument carries the link number, the
        /// linked code, a level number and this entity's code.
        /// </summary>
        public event Modification_Entite_LieeEventHandler Modification_Entite_Liee;

        /// <summary>
        /// Raised after a successful save in add mode, with the new code, the level number and the
        /// record's item array.
        /// </summary>
        public event Nouvelle_EntiteEventHandler Nouvelle_Entite;

        public delegate void Modification_Entite_LieeEventHandler(object sender, EventDetailEntite e);

        public delegate void Nouvelle_EntiteEventHandler(object sender, EventNouvelleEntite e);

        #endregion
        #region RegionPropriete
        /// <summary>
        /// Link number, from 1 to 9, whose code Formulaire_Configurer forces into the matching link
        /// box. -1 means no forced link. It must be set together with Cod_Liaison_Force before
        /// configuring, as f_Affiche_Nouvelle_Entite does.
        /// </summary>
        public int Num_Liaison_Force
        {
            get { return _Num_Liaison_Force; }
            set { _Num_Liaison_Force = value; }
        }

        /// <summary>
        /// Code forced for link Num_Liaison_Force. Formulaire_Configurer resets both values when no
        /// entity with that level and code exists in the entity table.
        /// </summary>
        public string Cod_Liaison_Force
        {
            get { return _Cod_Liaison_Force; }
            set { _Cod_Liaison_Force = value; }
        }

        /// <summary>
        /// Typed view of the base management object. The constructor stores a claAppGestionEntite
        /// there, and Charger_Entite stores what its Factory returns, so the cast relies on that
        /// type.
        /// </summary>
        public claAppGestionEntite ClasseGestion
        {
            get { return (claAppGestionEntite)_oClassGestion; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether modification liaisons
        /// </summary>
        public bool Active_Modification_Liaisons
        {
            // Read by f_Ajouter_Liaison when links are laid out, so it must be set before
            // Formulaire_Configurer to take effect. The constructor starts it at true.
            get
            { return _blnModificationLiaison; }
            set
            { _blnModificationLiaison = value; }
        }
        #endregion

        #region RegionDonneeMembre

        /// <summary>
        /// Palette handed to the colour picker and to child detail windows. The constructor
        /// replaces it with the caller's palette when one is given.
        /// </summary>
        private claPaletteDP _oPalette = new claPaletteDP();

        /// <summary>
        /// Colour restored by the second colour button. White means no colour has been remembered
        /// yet, so that button takes the next free colour instead.
        /// </summary>
        private System.Drawing.Color _Couleur_Initiale = System.Drawing.Color.White;
		private int _Num_Liaison_Force = -1;
		private string _Cod_Liaison_Force = "";
		private string _Lib_Liaison_Force = "";
        /// <summary>
        /// One flag per link, where index = link number - 1. It is set when a link changes through
        /// its picker or its detail window, and the save reads indexes 0 to 8 to raise
        /// Modification_Entite_Liee.
        /// </summary>
        private bool[] _tabModifLiaison = new bool[10];
        /// <summary>
        /// Tooltip for the colour box; its text is set in Formulaire_Localiser.
        /// </summary>
        private ToolTip _ToolTip = new ToolTip();

		/// <summary>
		/// Configuration of this entity's level: labels, active links, and zone labels and types.
		/// Formulaire_Configurer passes it by reference to the Factory, which may replace it.
		/// </summary>
		private claAppGestionConfigEntite _oclaConfigEntite;
		/// <summary>
		/// Parameter panel height. It starts at the designer height, is recomputed from the visible
		/// zones, and is then applied to the panel and summed into the form height.
		/// </summary>
		private int _intHauteurZoneParametre;
		/// <summary>
		/// Height given to the links group. It is set to 0 when no link row is laid out and the
		/// group is hidden.
		/// </summary>
		private int _intHauteurZoneLiaison;
		/// <summary>
		/// Link codes captured after the data is copied into the form, keyed by link number 1 to 9.
		/// </summary>
		private SortedList<int, string> _tab_Cod_Liaison;
		/// <summary>
		/// When false, link code boxes are read-only and the picker button of each link label box
		/// is disabled.
		/// </summary>
		private bool _blnModificationLiaison;
		/// <summary>
		/// Set by Deactivate and cleared by Activated, so an activation that follows a window
		/// switch does not move focus to the code box.
		/// </summary>
		private bool _blnLostFocus;
		#endregion

		#region Concepteur

		private IContainer components;

		internal VSTextBox txt_Couleur;
		internal VSTextBox txt_Cod;
		internal VSTextBox txt_Lib;
		internal GroupBox grp_Liaison;
		internal GroupBox grp_Detail;
		internal Panel pan_Milieu_Vide;
		/// <summary>
		/// The ten zone controls are looked up by the name "ctl_Zp_" + n throughout the code, so
		/// their names must keep that pattern.
		/// </summary>
		internal ctlSaisieZoneParametrable ctl_Zp_10;
		internal ctlSaisieZoneParametrable ctl_Zp_9;
		internal ctlSaisieZoneParametrable ctl_Zp_8;
		internal ctlSaisieZoneParametrable ctl_Zp_7;
		internal ctlSaisieZoneParametrable ctl_Zp_6;
		internal ctlSaisieZoneParametrable ctl_Zp_5;
		internal ctlSaisieZoneParametrable ctl_Zp_4;
		internal ctlSaisieZoneParametrable ctl_Zp_3;
		internal ctlSaisieZoneParametrable ctl_Zp_2;
		internal ctlSaisieZoneParametrable ctl_Zp_1;
		/// <summary>
		/// Link boxes come in pairs found by the names "txt_Code_Liaison_" + n and
		/// "txt_Lib_Liaison_" + n. Handlers read n from the last character of the name, so only
		/// one-digit link numbers work with them.
		/// </summary>
		internal VSTextBox txt_Lib_Liaison_9;
		internal VSTextBox txt_Code_Liaison_9;
		internal VSTextBox txt_Lib_Liaison_8;
		internal VSTextBox txt_Code_Liaison_8;
		internal VSTextBox txt_Lib_Liaison_7;
		internal VSTextBox txt_Code_Liaison_7;
		internal VSTextBox txt_Lib_Liaison_6;
		internal VSTextBox txt_Code_Liaison_6;
		internal VSTextBox txt_Lib_Liaison_5;
		internal VSTextBox txt_Code_Liaison_5;
		internal VSTextBox txt_Lib_Liaison_4;
		internal VSTextBox txt_Code_Liaison_4;
		internal VSTextBox txt_Lib_Liaison_3;
		internal VSTextBox txt_Code_Liaison_3;
		internal VSTextBox txt_Lib_Liaison_2;
		internal VSTextBox txt_Code_Liaison_2;
		internal VSTextBox txt_Lib_Liaison_1;
		internal VSTextBox txt_Code_Liaison_1;
		internal VSCustomTabControl ongr_Ressource;
		internal VSCustomTabPage ong_General;
		internal VSCustomTabPage ong_Memo;
		internal Panel pan_Notes;
		internal VSNotePad txt_Note;

		/// <summary>
		/// Disposes the designer components only on an explicit Dispose. The base form is disposed
		/// in every case, even if the first step throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
					components.Dispose();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Builds and wires the controls. All nine link code boxes share the same left-button,
		/// Validated and ValidatingValue handlers, and all label boxes share the same right-button
		/// picker handler. Each zone routes both Validated and Changement_CodePicker to one
		/// handler. Layout is suspended while the properties are set and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDetailEntite));
			txt_Couleur = new VSTextBox();
			txt_Couleur.RightButtonClick += new EventHandler(txt_Couleur_RightButtonClick);
			txt_Couleur.RightButton2Click += new EventHandler(txt_Couleur_RightButton2Click);
			txt_Cod = new VSTextBox();
			txt_Lib = new VSTextBox();
			grp_Liaison = new GroupBox();
			txt_Lib_Liaison_9 = new VSTextBox();
			txt_Lib_Liaison_9.RightButtonClick += new EventHandler(txt_Lib_Liaison_RightButtonClick);
			txt_Code_Liaison_9 = new VSTextBox();
			txt_Code_Liaison_9.LeftButtonClick += new EventHandler(txt_Cod_Liaison_LeftButtonClick);
			txt_Code_Liaison_9.Validated += new EventHandler(txt_Code_Liaison_Validated);
			txt_Code_Liaison_9.ValidatingValue += new VSCancelEventHandler(txt_Code_Liaison_1_Validating);
			txt_Lib_Liaison_8 = new VSTextBox();
			txt_Lib_Liaison_8.RightButtonClick += new EventHandler(txt_Lib_Liaison_RightButtonClick);
			txt_Code_Liaison_8 = new VSTextBox();
			txt_Code_Liaison_8.LeftButtonClick += new EventHandler(txt_Cod_Liaison_LeftButtonClick);
			txt_Code_Liaison_8.Validated += new EventHandler(txt_Code_Liaison_Validated);
			txt_Code_Liaison_8.ValidatingValue += new VSCancelEventHandler(txt_Code_Liaison_1_Validating);
			txt_Lib_Liaison_7 = new VSTextBox();
			txt_Lib_Liaison_7.RightButtonClick += new EventHandler(txt_Lib_Liaison_RightButtonClick);
			txt_Code_Liaison_7 = new VSTextBox();
			txt_Code_Liaison_7.LeftButtonClick += new EventHandler(txt_Cod_Liaison_LeftButtonClick);
			txt_Code_Liaison_7.Validated += new EventHandler(txt_Code_Liaison_Validated);
			txt_Code_Liaison_7.ValidatingValue += new VSCancelEventHandler(txt_Code_Liaison_1_Validating);
			txt_Lib_Liaison_6 = new VSTextBox();
			txt_Lib_Liaison_6.RightButtonClick += new EventHandler(txt_Lib_Liaison_RightButtonClick);
			txt_Code_Liaison_6 = new VSTextBox();
			txt_Code_Liaison_6.LeftButtonClick += new EventHandler(txt_Cod_Liaison_LeftButtonClick);
			txt_Code_Liaison_6.Validated += new EventHandler(txt_Code_Liaison_Validated);
			txt_Code_Liaison_6.ValidatingValue += new VSCancelEventHandler(txt_Code_Liaison_1_Validating);
			txt_Lib_Liaison_5 = new VSTextBox();
			txt_Lib_Liaison_5.RightButtonClick += new EventHandler(txt_Lib_Liaison_RightButtonClick);
			txt_Code_Liaison_5 = new VSTextBox();
			txt_Code_Liaison_5.LeftButtonClick += new EventHandler(txt_Cod_Liaison_LeftButtonClick);
			txt_Code_Liaison_5.Validated += new EventHandler(txt_Code_Liaison_Validated);
			txt_Code_Liaison_5.ValidatingValue += new VSCancelEventHandler(txt_Code_Liaison_1_Validating);
			txt_Lib_Liaison_4 = new VSTextBox();
			txt_Lib_Liaison_4.RightButtonClick += new EventHandler(txt_Lib_Liaison_RightButtonClick);
			txt_Code_Liaison_4 = new VSTextBox();
			txt_Code_Liaison_4.LeftButtonClick += new EventHandler(txt_Cod_Liaison_LeftButtonClick);
			txt_Code_Liaison_4.Validated += new EventHandler(txt_Code_Liaison_Validated);
			txt_Code_Liaison_4.ValidatingValue += new VSCancelEventHandler(txt_Code_Liaison_1_Validating);
			txt_Lib_Liaison_3 = new VSTextBox();
			txt_Lib_Liaison_3.RightButtonClick += new EventHandler(txt_Lib_Liaison_RightButtonClick);
			txt_Code_Liaison_3 = new VSTextBox();
			txt_Code_Liaison_3.LeftButtonClick += new EventHandler(txt_Cod_Liaison_LeftButtonClick);
			txt_Code_Liaison_3.Validated += new EventHandler(txt_Code_Liaison_Validated);
			txt_Code_Liaison_3.ValidatingValue += new VSCancelEventHandler(txt_Code_Liaison_1_Validating);
			txt_Lib_Liaison_2 = new VSTextBox();
			txt_Lib_Liaison_2.RightButtonClick += new EventHandler(txt_Lib_Liaison_RightButtonClick);
			txt_Code_Liaison_2 = new VSTextBox();
			txt_Code_Liaison_2.LeftButtonClick += new EventHandler(txt_Cod_Liaison_LeftButtonClick);
			txt_Code_Liaison_2.Validated += new EventHandler(txt_Code_Liaison_Validated);
			txt_Code_Liaison_2.ValidatingValue += new VSCancelEventHandler(txt_Code_Liaison_1_Validating);
			txt_Lib_Liaison_1 = new VSTextBox();
			txt_Lib_Liaison_1.RightButtonClick += new EventHandler(txt_Lib_Liaison_RightButtonClick);
			txt_Code_Liaison_1 = new VSTextBox();
			txt_Code_Liaison_1.LeftButtonClick += new EventHandler(txt_Cod_Liaison_LeftButtonClick);
			txt_Code_Liaison_1.Validated += new EventHandler(txt_Code_Liaison_Validated);
			txt_Code_Liaison_1.ValidatingValue += new VSCancelEventHandler(txt_Code_Liaison_1_Validating);
			grp_Detail = new GroupBox();
			pan_Milieu_Vide = new Panel();
			ctl_Zp_10 = new ctlSaisieZoneParametrable();
			ctl_Zp_10.Validated += new EventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_10.Changement_CodePicker += new ctlSaisieZoneParametrable.Changement_CodePickerEventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_9 = new ctlSaisieZoneParametrable();
			ctl_Zp_9.Validated += new EventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_9.Changement_CodePicker += new ctlSaisieZoneParametrable.Changement_CodePickerEventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_8 = new ctlSaisieZoneParametrable();
			ctl_Zp_8.Validated += new EventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_8.Changement_CodePicker += new ctlSaisieZoneParametrable.Changement_CodePickerEventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_7 = new ctlSaisieZoneParametrable();
			ctl_Zp_7.Validated += new EventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_7.Changement_CodePicker += new ctlSaisieZoneParametrable.Changement_CodePickerEventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_6 = new ctlSaisieZoneParametrable();
			ctl_Zp_6.Validated += new EventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_6.Changement_CodePicker += new ctlSaisieZoneParametrable.Changement_CodePickerEventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_5 = new ctlSaisieZoneParametrable();
			ctl_Zp_5.Validated += new EventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_5.Changement_CodePicker += new ctlSaisieZoneParametrable.Changement_CodePickerEventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_4 = new ctlSaisieZoneParametrable();
			ctl_Zp_4.Validated += new EventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_4.Changement_CodePicker += new ctlSaisieZoneParametrable.Changement_CodePickerEventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_3 = new ctlSaisieZoneParametrable();
			ctl_Zp_3.Validated += new EventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_3.Changement_CodePicker += new ctlSaisieZoneParametrable.Changement_CodePickerEventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_2 = new ctlSaisieZoneParametrable();
			ctl_Zp_2.Validated += new EventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_2.Changement_CodePicker += new ctlSaisieZoneParametrable.Changement_CodePickerEventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_1 = new ctlSaisieZoneParametrable();
			ctl_Zp_1.Validated += new EventHandler(ctl_Zp_1_Changement_CodePicker);
			ctl_Zp_1.Changement_CodePicker += new ctlSaisieZoneParametrable.Changement_CodePickerEventHandler(ctl_Zp_1_Changement_CodePicker);
			ongr_Ressource = new VSCustomTabControl();
			ongr_Ressource.SelectedIndexChanged += new EventHandler(ongr_Ressource_SelectedIndexChanged);
			ong_General = new VSCustomTabPage(components);
			ong_Memo = new VSCustomTabPage(components);
			pan_Notes = new Panel();
			txt_Note = new VSNotePad();
			pan_Bas.SuspendLayout();
			grp_Liaison.SuspendLayout();
			grp_Detail.SuspendLayout();
			pan_Milieu_Vide.SuspendLayout();
			ongr_Ressource.SuspendLayout();
			ong_General.SuspendLayout();
			ong_Memo.SuspendLayout();
			pan_Notes.SuspendLayout();
			SuspendLayout();
			// 
			// pan_Bas
			// 
			pan_Bas.Location = new Point(3, 667);
			pan_Bas.Size = new Size(618, 36);
			pan_Bas.TabIndex = 1;
			// 
			// btn_Annuler
			// 
			btn_Annuler.Location = new Point(797, 6);
			btn_Annuler.TabIndex = 2;
			// 
			// btn_OK
			// 
			btn_OK.Location = new Point(662, 6);
			btn_OK.TabIndex = 1;
			// 
			// btn_Suivant
			// 
			btn_Suivant.Location = new Point(527, 6);
			btn_Suivant.TabIndex = 0;
			// 
			// txt_Couleur
			// 
			txt_Couleur.Autoscaling = true;
			txt_Couleur.BoxLeft = 246;
			txt_Couleur.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Couleur.LabelText = "xxx";
			txt_Couleur.Location = new Point(10, 71);
			txt_Couleur.MinValue = int.MinValue;
			txt_Couleur.Name = "txt_Couleur";
			txt_Couleur.Rbtn2Image = (Image)resources.GetObject("txt_Couleur.Rbtn2Image");
			txt_Couleur.Rbtn2Visible = true;
			txt_Couleur.RbtnImage = (Image)resources.GetObject("txt_Couleur.RbtnImage");
			txt_Couleur.RbtnVisible = true;
			txt_Couleur.ReadOnly = true;
			txt_Couleur.ShowTooltipOnText = true;
			txt_Couleur.Size = new Size(457, 20);
			txt_Couleur.TabIndex = 2;
			txt_Couleur.ToolTipLButton = "";
			txt_Couleur.ToolTipRButton = "";
			txt_Couleur.ToolTipRButton2 = "";
			// 
			// txt_Cod
			// 
			txt_Cod.Autoscaling = true;
			txt_Cod.BoxLeft = 246;
			txt_Cod.BoxWidth = 315;
			txt_Cod.CharacterCasing = CharacterCasing.Upper;
			txt_Cod.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Cod.LabelText = "xxx";
			txt_Cod.Location = new Point(10, 19);
			txt_Cod.MaxLength = 50;
			txt_Cod.MinValue = int.MinValue;
			txt_Cod.Name = "txt_Cod";
			txt_Cod.ShowTooltipOnText = true;
			txt_Cod.Size = new Size(560, 20);
			txt_Cod.TabIndex = 0;
			txt_Cod.ToolTipLButton = "";
			txt_Cod.ToolTipRButton = "";
			txt_Cod.ToolTipRButton2 = "";
			// 
			// txt_Lib
			// 
			txt_Lib.Autoscaling = true;
			txt_Lib.BoxLeft = 246;
			txt_Lib.BoxWidth = 315;
			txt_Lib.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Lib.LabelText = "xxx";
			txt_Lib.Location = new Point(10, 45);
			txt_Lib.MaxLength = 200;
			txt_Lib.MinValue = int.MinValue;
			txt_Lib.Name = "txt_Lib";
			txt_Lib.ShowTooltipOnText = true;
			txt_Lib.Size = new Size(560, 20);
			txt_Lib.TabIndex = 1;
			txt_Lib.ToolTipLButton = "";
			txt_Lib.ToolTipRButton = "";
			txt_Lib.ToolTipRButton2 = "";
			// 
			// grp_Liaison
			// 
			grp_Liaison.AutoSize = true;
			grp_Liaison.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			grp_Liaison.BackColor = SystemColors.Control;
			grp_Liaison.Controls.Add(txt_Lib_Liaison_9);
			grp_Liaison.Controls.Add(txt_Code_Liaison_9);
			grp_Liaison.Controls.Add(txt_Lib_Liaison_8);
			grp_Liaison.Controls.Add(txt_Code_Liaison_8);
			grp_Liaison.Controls.Add(txt_Lib_Liaison_7);
			grp_Liaison.Controls.Add(txt_Code_Liaison_7);
			grp_Liaison.Controls.Add(txt_Lib_Liaison_6);
			grp_Liaison.Controls.Add(txt_Code_Liaison_6);
			grp_Liaison.Controls.Add(txt_Lib_Liaison_5);
			grp_Liaison.Controls.Add(txt_Code_Liaison_5);
			grp_Liaison.Controls.Add(txt_Lib_Liaison_4);
			grp_Liaison.Controls.Add(txt_Code_Liaison_4);
			grp_Liaison.Controls.Add(txt_Lib_Liaison_3);
			grp_Liaison.Controls.Add(txt_Code_Liaison_3);
			grp_Liaison.Controls.Add(txt_Lib_Liaison_2);
			grp_Liaison.Controls.Add(txt_Code_Liaison_2);
			grp_Liaison.Controls.Add(txt_Lib_Liaison_1);
			grp_Liaison.Controls.Add(txt_Code_Liaison_1);
			grp_Liaison.Dock = DockStyle.Bottom;
			grp_Liaison.Location = new Point(3, 369);
			grp_Liaison.Name = "grp_Liaison";
			grp_Liaison.Size = new Size(604, 266);
			grp_Liaison.TabIndex = 2;
			grp_Liaison.TabStop = false;
			grp_Liaison.Text = "Liaisons";
			// 
			// txt_Lib_Liaison_9
			// 
			txt_Lib_Liaison_9.Autoscaling = true;
			txt_Lib_Liaison_9.AutoValidate = AutoValidate.EnablePreventFocusChange;
			txt_Lib_Liaison_9.BoxWidth = 180;
			txt_Lib_Liaison_9.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Lib_Liaison_9.LabelUnderLine = false;
			txt_Lib_Liaison_9.Location = new Point(357, 227);
			txt_Lib_Liaison_9.MinValue = int.MinValue;
			txt_Lib_Liaison_9.Name = "txt_Lib_Liaison_9";
			txt_Lib_Liaison_9.RbtnImage = (Image)resources.GetObject("txt_Lib_Liaison_9.RbtnImage");
			txt_Lib_Liaison_9.RbtnVisible = true;
			txt_Lib_Liaison_9.ReadOnly = true;
			txt_Lib_Liaison_9.ShowTooltipOnText = true;
			txt_Lib_Liaison_9.Size = new Size(209, 20);
			txt_Lib_Liaison_9.TabIndex = 17;
			txt_Lib_Liaison_9.ToolTipLButton = "";
			txt_Lib_Liaison_9.ToolTipRButton = "";
			txt_Lib_Liaison_9.ToolTipRButton2 = "";
			// 
			// txt_Code_Liaison_9
			// 
			txt_Code_Liaison_9.Autoscaling = true;
			txt_Code_Liaison_9.CharacterCasing = CharacterCasing.Upper;
			txt_Code_Liaison_9.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Code_Liaison_9.LabelText = "xxx9";
			txt_Code_Liaison_9.LbtnImage = (Image)resources.GetObject("txt_Code_Liaison_9.LbtnImage");
			txt_Code_Liaison_9.LbtnVisible = true;
			txt_Code_Liaison_9.Location = new Point(10, 227);
			txt_Code_Liaison_9.MaxLength = 50;
			txt_Code_Liaison_9.MinValue = int.MinValue;
			txt_Code_Liaison_9.Name = "txt_Code_Liaison_9";
			txt_Code_Liaison_9.ShowTooltipOnText = true;
			txt_Code_Liaison_9.Size = new Size(345, 20);
			txt_Code_Liaison_9.TabIndex = 16;
			txt_Code_Liaison_9.ToolTipLButton = "";
			txt_Code_Liaison_9.ToolTipRButton = "";
			txt_Code_Liaison_9.ToolTipRButton2 = "";
			// 
			// txt_Lib_Liaison_8
			// 
			txt_Lib_Liaison_8.Autoscaling = true;
			txt_Lib_Liaison_8.AutoValidate = AutoValidate.EnablePreventFocusChange;
			txt_Lib_Liaison_8.BoxWidth = 180;
			txt_Lib_Liaison_8.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Lib_Liaison_8.LabelUnderLine = false;
			txt_Lib_Liaison_8.Location = new Point(357, 201);
			txt_Lib_Liaison_8.MinValue = int.MinValue;
			txt_Lib_Liaison_8.Name = "txt_Lib_Liaison_8";
			txt_Lib_Liaison_8.RbtnImage = (Image)resources.GetObject("txt_Lib_Liaison_8.RbtnImage");
			txt_Lib_Liaison_8.RbtnVisible = true;
			txt_Lib_Liaison_8.ReadOnly = true;
			txt_Lib_Liaison_8.ShowTooltipOnText = true;
			txt_Lib_Liaison_8.Size = new Size(209, 20);
			txt_Lib_Liaison_8.TabIndex = 15;
			txt_Lib_Liaison_8.ToolTipLButton = "";
			txt_Lib_Liaison_8.ToolTipRButton = "";
			txt_Lib_Liaison_8.ToolTipRButton2 = "";
			// 
			// txt_Code_Liaison_8
			// 
			txt_Code_Liaison_8.Autoscaling = true;
			txt_Code_Liaison_8.CharacterCasing = CharacterCasing.Upper;
			txt_Code_Liaison_8.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Code_Liaison_8.LabelText = "xxx8";
			txt_Code_Liaison_8.LbtnImage = (Image)resources.GetObject("txt_Code_Liaison_8.LbtnImage");
			txt_Code_Liaison_8.LbtnVisible = true;
			txt_Code_Liaison_8.Location = new Point(10, 201);
			txt_Code_Liaison_8.MaxLength = 50;
			txt_Code_Liaison_8.MinValue = int.MinValue;
			txt_Code_Liaison_8.Name = "txt_Code_Liaison_8";
			txt_Code_Liaison_8.ShowTooltipOnText = true;
			txt_Code_Liaison_8.Size = new Size(345, 20);
			txt_Code_Liaison_8.TabIndex = 14;
			txt_Code_Liaison_8.ToolTipLButton = "";
			txt_Code_Liaison_8.ToolTipRButton = "";
			txt_Code_Liaison_8.ToolTipRButton2 = "";
			// 
			// txt_Lib_Liaison_7
			// 
			txt_Lib_Liaison_7.Autoscaling = true;
			txt_Lib_Liaison_7.AutoValidate = AutoValidate.EnablePreventFocusChange;
			txt_Lib_Liaison_7.BoxWidth = 180;
			txt_Lib_Liaison_7.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Lib_Liaison_7.LabelUnderLine = false;
			txt_Lib_Liaison_7.Location = new Point(357, 175);
			txt_Lib_Liaison_7.MinValue = int.MinValue;
			txt_Lib_Liaison_7.Name = "txt_Lib_Liaison_7";
			txt_Lib_Liaison_7.RbtnImage = (Image)resources.GetObject("txt_Lib_Liaison_7.RbtnImage");
			txt_Lib_Liaison_7.RbtnVisible = true;
			txt_Lib_Liaison_7.ReadOnly = true;
			txt_Lib_Liaison_7.ShowTooltipOnText = true;
			txt_Lib_Liaison_7.Size = new Size(209, 20);
			txt_Lib_Liaison_7.TabIndex = 13;
			txt_Lib_Liaison_7.ToolTipLButton = "";
			txt_Lib_Liaison_7.ToolTipRButton = "";
			txt_Lib_Liaison_7.ToolTipRButton2 = "";
			// 
			// txt_Code_Liaison_7
			// 
			txt_Code_Liaison_7.Autoscaling = true;
			txt_Code_Liaison_7.CharacterCasing = CharacterCasing.Upper;
			txt_Code_Liaison_7.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Code_Liaison_7.LabelText = "xxx7";
			txt_Code_Liaison_7.LbtnImage = (Image)resources.GetObject("txt_Code_Liaison_7.LbtnImage");
			txt_Code_Liaison_7.LbtnVisible = true;
			txt_Code_Liaison_7.Location = new Point(10, 175);
			txt_Code_Liaison_7.MaxLength = 50;
			txt_Code_Liaison_7.MinValue = int.MinValue;
			txt_Code_Liaison_7.Name = "txt_Code_Liaison_7";
			txt_Code_Liaison_7.ShowTooltipOnText = true;
			txt_Code_Liaison_7.Size = new Size(345, 20);
			txt_Code_Liaison_7.TabIndex = 12;
			txt_Code_Liaison_7.ToolTipLButton = "";
			txt_Code_Liaison_7.ToolTipRButton = "";
			txt_Code_Liaison_7.ToolTipRButton2 = "";
			// 
			// txt_Lib_Liaison_6
			// 
			txt_Lib_Liaison_6.Autoscaling = true;
			txt_Lib_Liaison_6.AutoValidate = AutoValidate.EnablePreventFocusChange;
			txt_Lib_Liaison_6.BoxWidth = 180;
			txt_Lib_Liaison_6.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Lib_Liaison_6.LabelUnderLine = false;
			txt_Lib_Liaison_6.Location = new Point(357, 149);
			txt_Lib_Liaison_6.MinValue = int.MinValue;
			txt_Lib_Liaison_6.Name = "txt_Lib_Liaison_6";
			txt_Lib_Liaison_6.RbtnImage = (Image)resources.GetObject("txt_Lib_Liaison_6.RbtnImage");
			txt_Lib_Liaison_6.RbtnVisible = true;
			txt_Lib_Liaison_6.ReadOnly = true;
			txt_Lib_Liaison_6.ShowTooltipOnText = true;
			txt_Lib_Liaison_6.Size = new Size(209, 20);
			txt_Lib_Liaison_6.TabIndex = 11;
			txt_Lib_Liaison_6.ToolTipLButton = "";
			txt_Lib_Liaison_6.ToolTipRButton = "";
			txt_Lib_Liaison_6.ToolTipRButton2 = "";
			// 
			// txt_Code_Liaison_6
			// 
			txt_Code_Liaison_6.Autoscaling = true;
			txt_Code_Liaison_6.CharacterCasing = CharacterCasing.Upper;
			txt_Code_Liaison_6.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Code_Liaison_6.LabelText = "xxx6";
			txt_Code_Liaison_6.LbtnImage = (Image)resources.GetObject("txt_Code_Liaison_6.LbtnImage");
			txt_Code_Liaison_6.LbtnVisible = true;
			txt_Code_Liaison_6.Location = new Point(10, 149);
			txt_Code_Liaison_6.MaxLength = 50;
			txt_Code_Liaison_6.MinValue = int.MinValue;
			txt_Code_Liaison_6.Name = "txt_Code_Liaison_6";
			txt_Code_Liaison_6.ShowTooltipOnText = true;
			txt_Code_Liaison_6.Size = new Size(345, 20);
			txt_Code_Liaison_6.TabIndex = 10;
			txt_Code_Liaison_6.ToolTipLButton = "";
			txt_Code_Liaison_6.ToolTipRButton = "";
			txt_Code_Liaison_6.ToolTipRButton2 = "";
			// 
			// txt_Lib_Liaison_5
			// 
			txt_Lib_Liaison_5.Autoscaling = true;
			txt_Lib_Liaison_5.AutoValidate = AutoValidate.EnablePreventFocusChange;
			txt_Lib_Liaison_5.BoxWidth = 180;
			txt_Lib_Liaison_5.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Lib_Liaison_5.LabelUnderLine = false;
			txt_Lib_Liaison_5.Location = new Point(358, 123);
			txt_Lib_Liaison_5.MinValue = int.MinValue;
			txt_Lib_Liaison_5.Name = "txt_Lib_Liaison_5";
			txt_Lib_Liaison_5.RbtnImage = (Image)resources.GetObject("txt_Lib_Liaison_5.RbtnImage");
			txt_Lib_Liaison_5.RbtnVisible = true;
			txt_Lib_Liaison_5.ReadOnly = true;
			txt_Lib_Liaison_5.ShowTooltipOnText = true;
			txt_Lib_Liaison_5.Size = new Size(208, 20);
			txt_Lib_Liaison_5.TabIndex = 9;
			txt_Lib_Liaison_5.ToolTipLButton = "";
			txt_Lib_Liaison_5.ToolTipRButton = "";
			txt_Lib_Liaison_5.ToolTipRButton2 = "";
			// 
			// txt_Code_Liaison_5
			// 
			txt_Code_Liaison_5.Autoscaling = true;
			txt_Code_Liaison_5.CharacterCasing = CharacterCasing.Upper;
			txt_Code_Liaison_5.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Code_Liaison_5.LabelText = "xxx5";
			txt_Code_Liaison_5.LbtnImage = (Image)resources.GetObject("txt_Code_Liaison_5.LbtnImage");
			txt_Code_Liaison_5.LbtnVisible = true;
			txt_Code_Liaison_5.Location = new Point(10, 123);
			txt_Code_Liaison_5.MaxLength = 50;
			txt_Code_Liaison_5.MinValue = int.MinValue;
			txt_Code_Liaison_5.Name = "txt_Code_Liaison_5";
			txt_Code_Liaison_5.ShowTooltipOnText = true;
			txt_Code_Liaison_5.Size = new Size(345, 20);
			txt_Code_Liaison_5.TabIndex = 8;
			txt_Code_Liaison_5.ToolTipLButton = "";
			txt_Code_Liaison_5.ToolTipRButton = "";
			txt_Code_Liaison_5.ToolTipRButton2 = "";
			// 
			// txt_Lib_Liaison_4
			// 
			txt_Lib_Liaison_4.Autoscaling = true;
			txt_Lib_Liaison_4.AutoValidate = AutoValidate.EnablePreventFocusChange;
			txt_Lib_Liaison_4.BoxWidth = 180;
			txt_Lib_Liaison_4.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Lib_Liaison_4.LabelUnderLine = false;
			txt_Lib_Liaison_4.Location = new Point(358, 97);
			txt_Lib_Liaison_4.MinValue = int.MinValue;
			txt_Lib_Liaison_4.Name = "txt_Lib_Liaison_4";
			txt_Lib_Liaison_4.RbtnImage = (Image)resources.GetObject("txt_Lib_Liaison_4.RbtnImage");
			txt_Lib_Liaison_4.RbtnVisible = true;
			txt_Lib_Liaison_4.ReadOnly = true;
			txt_Lib_Liaison_4.ShowTooltipOnText = true;
			txt_Lib_Liaison_4.Size = new Size(208, 20);
			txt_Lib_Liaison_4.TabIndex = 7;
			txt_Lib_Liaison_4.ToolTipLButton = "";
			txt_Lib_Liaison_4.ToolTipRButton = "";
			txt_Lib_Liaison_4.ToolTipRButton2 = "";
			// 
			// txt_Code_Liaison_4
			// 
			txt_Code_Liaison_4.Autoscaling = true;
			txt_Code_Liaison_4.CharacterCasing = CharacterCasing.Upper;
			txt_Code_Liaison_4.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Code_Liaison_4.LabelText = "xxx4";
			txt_Code_Liaison_4.LbtnImage = (Image)resources.GetObject("txt_Code_Liaison_4.LbtnImage");
			txt_Code_Liaison_4.LbtnVisible = true;
			txt_Code_Liaison_4.Location = new Point(10, 97);
			txt_Code_Liaison_4.MaxLength = 50;
			txt_Code_Liaison_4.MinValue = int.MinValue;
			txt_Code_Liaison_4.Name = "txt_Code_Liaison_4";
			txt_Code_Liaison_4.ShowTooltipOnText = true;
			txt_Code_Liaison_4.Size = new Size(345, 20);
			txt_Code_Liaison_4.TabIndex = 6;
			txt_Code_Liaison_4.ToolTipLButton = "";
			txt_Code_Liaison_4.ToolTipRButton = "";
			txt_Code_Liaison_4.ToolTipRButton2 = "";
			// 
			// txt_Lib_Liaison_3
			// 
			txt_Lib_Liaison_3.Autoscaling = true;
			txt_Lib_Liaison_3.AutoValidate = AutoValidate.EnablePreventFocusChange;
			txt_Lib_Liaison_3.BoxWidth = 180;
			txt_Lib_Liaison_3.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Lib_Liaison_3.LabelUnderLine = false;
			txt_Lib_Liaison_3.Location = new Point(358, 71);
			txt_Lib_Liaison_3.MinValue = int.MinValue;
			txt_Lib_Liaison_3.Name = "txt_Lib_Liaison_3";
			txt_Lib_Liaison_3.RbtnImage = (Image)resources.GetObject("txt_Lib_Liaison_3.RbtnImage");
			txt_Lib_Liaison_3.RbtnVisible = true;
			txt_Lib_Liaison_3.ReadOnly = true;
			txt_Lib_Liaison_3.ShowTooltipOnText = true;
			txt_Lib_Liaison_3.Size = new Size(208, 20);
			txt_Lib_Liaison_3.TabIndex = 5;
			txt_Lib_Liaison_3.ToolTipLButton = "";
			txt_Lib_Liaison_3.ToolTipRButton = "";
			txt_Lib_Liaison_3.ToolTipRButton2 = "";
			// 
			// txt_Code_Liaison_3
			// 
			txt_Code_Liaison_3.Autoscaling = true;
			txt_Code_Liaison_3.CharacterCasing = CharacterCasing.Upper;
			txt_Code_Liaison_3.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Code_Liaison_3.LabelText = "xxx3";
			txt_Code_Liaison_3.LbtnImage = (Image)resources.GetObject("txt_Code_Liaison_3.LbtnImage");
			txt_Code_Liaison_3.LbtnVisible = true;
			txt_Code_Liaison_3.Location = new Point(10, 71);
			txt_Code_Liaison_3.MaxLength = 50;
			txt_Code_Liaison_3.MinValue = int.MinValue;
			txt_Code_Liaison_3.Name = "txt_Code_Liaison_3";
			txt_Code_Liaison_3.ShowTooltipOnText = true;
			txt_Code_Liaison_3.Size = new Size(345, 20);
			txt_Code_Liaison_3.TabIndex = 4;
			txt_Code_Liaison_3.ToolTipLButton = "";
			txt_Code_Liaison_3.ToolTipRButton = "";
			txt_Code_Liaison_3.ToolTipRButton2 = "";
			// 
			// txt_Lib_Liaison_2
			// 
			txt_Lib_Liaison_2.Autoscaling = true;
			txt_Lib_Liaison_2.AutoValidate = AutoValidate.EnablePreventFocusChange;
			txt_Lib_Liaison_2.BoxWidth = 180;
			txt_Lib_Liaison_2.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Lib_Liaison_2.LabelUnderLine = false;
			txt_Lib_Liaison_2.Location = new Point(358, 45);
			txt_Lib_Liaison_2.MinValue = int.MinValue;
			txt_Lib_Liaison_2.Name = "txt_Lib_Liaison_2";
			txt_Lib_Liaison_2.RbtnImage = (Image)resources.GetObject("txt_Lib_Liaison_2.RbtnImage");
			txt_Lib_Liaison_2.RbtnVisible = true;
			txt_Lib_Liaison_2.ReadOnly = true;
			txt_Lib_Liaison_2.ShowTooltipOnText = true;
			txt_Lib_Liaison_2.Size = new Size(208, 20);
			txt_Lib_Liaison_2.TabIndex = 3;
			txt_Lib_Liaison_2.ToolTipLButton = "";
			txt_Lib_Liaison_2.ToolTipRButton = "";
			txt_Lib_Liaison_2.ToolTipRButton2 = "";
			// 
			// txt_Code_Liaison_2
			// 
			txt_Code_Liaison_2.Autoscaling = true;
			txt_Code_Liaison_2.CharacterCasing = CharacterCasing.Upper;
			txt_Code_Liaison_2.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Code_Liaison_2.LabelText = "xxx2";
			txt_Code_Liaison_2.LbtnImage = (Image)resources.GetObject("txt_Code_Liaison_2.LbtnImage");
			txt_Code_Liaison_2.LbtnVisible = true;
			txt_Code_Liaison_2.Location = new Point(10, 45);
			txt_Code_Liaison_2.MaxLength = 50;
			txt_Code_Liaison_2.MinValue = int.MinValue;
			txt_Code_Liaison_2.Name = "txt_Code_Liaison_2";
			txt_Code_Liaison_2.ShowTooltipOnText = true;
			txt_Code_Liaison_2.Size = new Size(345, 20);
			txt_Code_Liaison_2.TabIndex = 2;
			txt_Code_Liaison_2.ToolTipLButton = "";
			txt_Code_Liaison_2.ToolTipRButton = "";
			txt_Code_Liaison_2.ToolTipRButton2 = "";
			// 
			// txt_Lib_Liaison_1
			// 
			txt_Lib_Liaison_1.Autoscaling = true;
			txt_Lib_Liaison_1.AutoValidate = AutoValidate.EnablePreventFocusChange;
			txt_Lib_Liaison_1.BoxWidth = 180;
			txt_Lib_Liaison_1.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Lib_Liaison_1.LabelUnderLine = false;
			txt_Lib_Liaison_1.Location = new Point(357, 19);
			txt_Lib_Liaison_1.MinValue = int.MinValue;
			txt_Lib_Liaison_1.Name = "txt_Lib_Liaison_1";
			txt_Lib_Liaison_1.RbtnImage = (Image)resources.GetObject("txt_Lib_Liaison_1.RbtnImage");
			txt_Lib_Liaison_1.RbtnVisible = true;
			txt_Lib_Liaison_1.ReadOnly = true;
			txt_Lib_Liaison_1.ShowTooltipOnText = true;
			txt_Lib_Liaison_1.Size = new Size(209, 20);
			txt_Lib_Liaison_1.TabIndex = 1;
			txt_Lib_Liaison_1.ToolTipLButton = "";
			txt_Lib_Liaison_1.ToolTipRButton = "";
			txt_Lib_Liaison_1.ToolTipRButton2 = "";
			// 
			// txt_Code_Liaison_1
			// 
			txt_Code_Liaison_1.Autoscaling = true;
			txt_Code_Liaison_1.CharacterCasing = CharacterCasing.Upper;
			txt_Code_Liaison_1.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Code_Liaison_1.LabelText = "xxx1";
			txt_Code_Liaison_1.LbtnImage = (Image)resources.GetObject("txt_Code_Liaison_1.LbtnImage");
			txt_Code_Liaison_1.LbtnVisible = true;
			txt_Code_Liaison_1.Location = new Point(10, 19);
			txt_Code_Liaison_1.MaxLength = 50;
			txt_Code_Liaison_1.MinValue = int.MinValue;
			txt_Code_Liaison_1.Name = "txt_Code_Liaison_1";
			txt_Code_Liaison_1.ShowTooltipOnText = true;
			txt_Code_Liaison_1.Size = new Size(345, 20);
			txt_Code_Liaison_1.TabIndex = 0;
			txt_Code_Liaison_1.ToolTipLButton = "";
			txt_Code_Liaison_1.ToolTipRButton = "";
			txt_Code_Liaison_1.ToolTipRButton2 = "";
			// 
			// grp_Detail
			// 
			grp_Detail.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			grp_Detail.Controls.Add(txt_Cod);
			grp_Detail.Controls.Add(txt_Couleur);
			grp_Detail.Controls.Add(txt_Lib);
			grp_Detail.Dock = DockStyle.Top;
			grp_Detail.Location = new Point(3, 3);
			grp_Detail.Name = "grp_Detail";
			grp_Detail.Size = new Size(604, 101);
			grp_Detail.TabIndex = 0;
			grp_Detail.TabStop = false;
			grp_Detail.Text = "Détail";
			// 
			// pan_Milieu_Vide
			// 
			pan_Milieu_Vide.Controls.Add(ctl_Zp_10);
			pan_Milieu_Vide.Controls.Add(ctl_Zp_9);
			pan_Milieu_Vide.Controls.Add(ctl_Zp_8);
			pan_Milieu_Vide.Controls.Add(ctl_Zp_7);
			pan_Milieu_Vide.Controls.Add(ctl_Zp_6);
			pan_Milieu_Vide.Controls.Add(ctl_Zp_5);
			pan_Milieu_Vide.Controls.Add(ctl_Zp_4);
			pan_Milieu_Vide.Controls.Add(ctl_Zp_3);
			pan_Milieu_Vide.Controls.Add(ctl_Zp_2);
			pan_Milieu_Vide.Controls.Add(ctl_Zp_1);
			pan_Milieu_Vide.Dock = DockStyle.Fill;
			pan_Milieu_Vide.Location = new Point(3, 104);
			pan_Milieu_Vide.Name = "pan_Milieu_Vide";
			pan_Milieu_Vide.Size = new Size(604, 265);
			pan_Milieu_Vide.TabIndex = 2;
			// 
			// ctl_Zp_10
			// 
			ctl_Zp_10.bag = null;
			ctl_Zp_10.ContexteExecution = default(eContexteExecution);
			ctl_Zp_10.ElementContexte = null;
			ctl_Zp_10.ElementContextePrecedent = null;
			ctl_Zp_10.Label = null;
			ctl_Zp_10.LectureSeule = false;
			ctl_Zp_10.Location = new Point(7, 240);
			ctl_Zp_10.Name = "ctl_Zp_10";
			ctl_Zp_10.Numero_Zone = 10;
			ctl_Zp_10.NumeroDonnee = -1;
			ctl_Zp_10.PaysTelephone = "FR";
			ctl_Zp_10.Planning = null;
			ctl_Zp_10.PositionGauche = 0;
			ctl_Zp_10.Size = new Size(559, 21);
			ctl_Zp_10.TabIndex = 9;
			ctl_Zp_10.Texte_Longueur_Champ = "Data exceed maximum length of storage field";
			ctl_Zp_10.Type = default(eNumTypeZone);
			ctl_Zp_10.Valeur = "";
			// 
			// ctl_Zp_9
			// 
			ctl_Zp_9.bag = null;
			ctl_Zp_9.ContexteExecution = default(eContexteExecution);
			ctl_Zp_9.ElementContexte = null;
			ctl_Zp_9.ElementContextePrecedent = null;
			ctl_Zp_9.Label = null;
			ctl_Zp_9.LectureSeule = false;
			ctl_Zp_9.Location = new Point(7, 214);
			ctl_Zp_9.Name = "ctl_Zp_9";
			ctl_Zp_9.Numero_Zone = 9;
			ctl_Zp_9.NumeroDonnee = -1;
			ctl_Zp_9.PaysTelephone = "FR";
			ctl_Zp_9.Planning = null;
			ctl_Zp_9.PositionGauche = 0;
			ctl_Zp_9.Size = new Size(559, 21);
			ctl_Zp_9.TabIndex = 8;
			ctl_Zp_9.Texte_Longueur_Champ = "Data exceed maximum length of storage field";
			ctl_Zp_9.Type = default(eNumTypeZone);
			ctl_Zp_9.Valeur = "";
			// 
			// ctl_Zp_8
			// 
			ctl_Zp_8.bag = null;
			ctl_Zp_8.ContexteExecution = default(eContexteExecution);
			ctl_Zp_8.ElementContexte = null;
			ctl_Zp_8.ElementContextePrecedent = null;
			ctl_Zp_8.Label = null;
			ctl_Zp_8.LectureSeule = false;
			ctl_Zp_8.Location = new Point(7, 188);
			ctl_Zp_8.Name = "ctl_Zp_8";
			ctl_Zp_8.Numero_Zone = 8;
			ctl_Zp_8.NumeroDonnee = -1;
			ctl_Zp_8.PaysTelephone = "FR";
			ctl_Zp_8.Planning = null;
			ctl_Zp_8.PositionGauche = 0;
			ctl_Zp_8.Size = new Size(559, 21);
			ctl_Zp_8.TabIndex = 7;
			ctl_Zp_8.Texte_Longueur_Champ = "Data exceed maximum length of storage field";
			ctl_Zp_8.Type = default(eNumTypeZone);
			ctl_Zp_8.Valeur = "";
			// 
			// ctl_Zp_7
			// 
			ctl_Zp_7.bag = null;
			ctl_Zp_7.ContexteExecution = default(eContexteExecution);
			ctl_Zp_7.ElementContexte = null;
			ctl_Zp_7.ElementContextePrecedent = null;
			ctl_Zp_7.Label = null;
			ctl_Zp_7.LectureSeule = false;
			ctl_Zp_7.Location = new Point(7, 162);
			ctl_Zp_7.Name = "ctl_Zp_7";
			ctl_Zp_7.Numero_Zone = 7;
			ctl_Zp_7.NumeroDonnee = -1;
			ctl_Zp_7.PaysTelephone = "FR";
			ctl_Zp_7.Planning = null;
			ctl_Zp_7.PositionGauche = 0;
			ctl_Zp_7.Size = new Size(559, 21);
			ctl_Zp_7.TabIndex = 6;
			ctl_Zp_7.Texte_Longueur_Champ = "Data exceed maximum length of storage field";
			ctl_Zp_7.Type = default(eNumTypeZone);
			ctl_Zp_7.Valeur = "";
			// 
			// ctl_Zp_6
			// 
			ctl_Zp_6.bag = null;
			ctl_Zp_6.ContexteExecution = default(eContexteExecution);
			ctl_Zp_6.ElementContexte = null;
			ctl_Zp_6.ElementContextePrecedent = null;
			ctl_Zp_6.Label = null;
			ctl_Zp_6.LectureSeule = false;
			ctl_Zp_6.Location = new Point(7, 136);
			ctl_Zp_6.Name = "ctl_Zp_6";
			ctl_Zp_6.Numero_Zone = 6;
			ctl_Zp_6.NumeroDonnee = -1;
			ctl_Zp_6.PaysTelephone = "FR";
			ctl_Zp_6.Planning = null;
			ctl_Zp_6.PositionGauche = 0;
			ctl_Zp_6.Size = new Size(559, 21);
			ctl_Zp_6.TabIndex = 5;
			ctl_Zp_6.Texte_Longueur_Champ = "Data exceed maximum length of storage field";
			ctl_Zp_6.Type = default(eNumTypeZone);
			ctl_Zp_6.Valeur = "";
			// 
			// ctl_Zp_5
			// 
			ctl_Zp_5.bag = null;
			ctl_Zp_5.ContexteExecution = default(eContexteExecution);
			ctl_Zp_5.ElementContexte = null;
			ctl_Zp_5.ElementContextePrecedent = null;
			ctl_Zp_5.Label = null;
			ctl_Zp_5.LectureSeule = false;
			ctl_Zp_5.Location = new Point(7, 110);
			ctl_Zp_5.Name = "ctl_Zp_5";
			ctl_Zp_5.Numero_Zone = 5;
			ctl_Zp_5.NumeroDonnee = -1;
			ctl_Zp_5.PaysTelephone = "FR";
			ctl_Zp_5.Planning = null;
			ctl_Zp_5.PositionGauche = 0;
			ctl_Zp_5.Size = new Size(559, 21);
			ctl_Zp_5.TabIndex = 4;
			ctl_Zp_5.Texte_Longueur_Champ = "Data exceed maximum length of storage field";
			ctl_Zp_5.Type = default(eNumTypeZone);
			ctl_Zp_5.Valeur = "";
			// 
			// ctl_Zp_4
			// 
			ctl_Zp_4.bag = null;
			ctl_Zp_4.ContexteExecution = default(eContexteExecution);
			ctl_Zp_4.ElementContexte = null;
			ctl_Zp_4.ElementContextePrecedent = null;
			ctl_Zp_4.Label = null;
			ctl_Zp_4.LectureSeule = false;
			ctl_Zp_4.Location = new Point(7, 84);
			ctl_Zp_4.Name = "ctl_Zp_4";
			ctl_Zp_4.Numero_Zone = 4;
			ctl_Zp_4.NumeroDonnee = -1;
			ctl_Zp_4.PaysTelephone = "FR";
			ctl_Zp_4.Planning = null;
			ctl_Zp_4.PositionGauche = 0;
			ctl_Zp_4.Size = new Size(559, 21);
			ctl_Zp_4.TabIndex = 3;
			ctl_Zp_4.Texte_Longueur_Champ = "Data exceed maximum length of storage field";
			ctl_Zp_4.Type = default(eNumTypeZone);
			ctl_Zp_4.Valeur = "";
			// 
			// ctl_Zp_3
			// 
			ctl_Zp_3.bag = null;
			ctl_Zp_3.ContexteExecution = default(eContexteExecution);
			ctl_Zp_3.ElementContexte = null;
			ctl_Zp_3.ElementContextePrecedent = null;
			ctl_Zp_3.Label = null;
			ctl_Zp_3.LectureSeule = false;
			ctl_Zp_3.Location = new Point(7, 58);
			ctl_Zp_3.Name = "ctl_Zp_3";
			ctl_Zp_3.Numero_Zone = 3;
			ctl_Zp_3.NumeroDonnee = -1;
			ctl_Zp_3.PaysTelephone = "FR";
			ctl_Zp_3.Planning = null;
			ctl_Zp_3.PositionGauche = 0;
			ctl_Zp_3.Size = new Size(559, 21);
			ctl_Zp_3.TabIndex = 2;
			ctl_Zp_3.Texte_Longueur_Champ = "Data exceed maximum length of storage field";
			ctl_Zp_3.Type = default(eNumTypeZone);
			ctl_Zp_3.Valeur = "";
			// 
			// ctl_Zp_2
			// 
			ctl_Zp_2.bag = null;
			ctl_Zp_2.ContexteExecution = default(eContexteExecution);
			ctl_Zp_2.ElementContexte = null;
			ctl_Zp_2.ElementContextePrecedent = null;
			ctl_Zp_2.Label = null;
			ctl_Zp_2.LectureSeule = false;
			ctl_Zp_2.Location = new Point(7, 32);
			ctl_Zp_2.Name = "ctl_Zp_2";
			ctl_Zp_2.Numero_Zone = 2;
			ctl_Zp_2.NumeroDonnee = -1;
			ctl_Zp_2.PaysTelephone = "FR";
			ctl_Zp_2.Planning = null;
			ctl_Zp_2.PositionGauche = 0;
			ctl_Zp_2.Size = new Size(559, 21);
			ctl_Zp_2.TabIndex = 1;
			ctl_Zp_2.Texte_Longueur_Champ = "Data exceed maximum length of storage field";
			ctl_Zp_2.Type = default(eNumTypeZone);
			ctl_Zp_2.Valeur = "";
			// 
			// ctl_Zp_1
			// 
			ctl_Zp_1.bag = null;
			ctl_Zp_1.ContexteExecution = default(eContexteExecution);
			ctl_Zp_1.ElementContexte = null;
			ctl_Zp_1.ElementContextePrecedent = null;
			ctl_Zp_1.Label = null;
			ctl_Zp_1.LectureSeule = false;
			ctl_Zp_1.Location = new Point(7, 6);
			ctl_Zp_1.Name = "ctl_Zp_1";
			ctl_Zp_1.Numero_Zone = 0;
			ctl_Zp_1.NumeroDonnee = -1;
			ctl_Zp_1.PaysTelephone = "FR";
			ctl_Zp_1.Planning = null;
			ctl_Zp_1.PositionGauche = 0;
			ctl_Zp_1.Size = new Size(559, 21);
			ctl_Zp_1.TabIndex = 0;
			ctl_Zp_1.Texte_Longueur_Champ = "Data exceed maximum length of storage field";
			ctl_Zp_1.Type = default(eNumTypeZone);
			ctl_Zp_1.Valeur = "";
			// 
			// ongr_Ressource
			// 
			ongr_Ressource.ColorTabManager = VSCustomTabControl.eTabColorManager.TabPage;
			ongr_Ressource.Controls.Add(ong_General);
			ongr_Ressource.Controls.Add(ong_Memo);
			ongr_Ressource.Dock = DockStyle.Fill;
			ongr_Ressource.HotTrack = true;
			ongr_Ressource.ItemSize = new Size(62, 18);
			ongr_Ressource.Location = new Point(3, 3);
			ongr_Ressource.Name = "ongr_Ressource";
			ongr_Ressource.Padding = new Point(25, 0);
			ongr_Ressource.SelectedIndex = 0;
			ongr_Ressource.Size = new Size(618, 664);
			ongr_Ressource.TabIndex = 0;
			ongr_Ressource.TabStyle = VSCustomTabControl.eTabStyle.VisualStudio;
			// 
			// ong_General
			// 
			ong_General.Controls.Add(pan_Milieu_Vide);
			ong_General.Controls.Add(grp_Liaison);
			ong_General.Controls.Add(grp_Detail);
			ong_General.Location = new Point(4, 22);
			ong_General.Name = "ong_General";
			ong_General.Padding = new Padding(3);
			ong_General.Size = new Size(610, 638);
			ong_General.TabIndex = 0;
			ong_General.TabState = VSCustomTabPage.eTabState.Normal;
			ong_General.Text = "TabPage1";
			// 
			// ong_Memo
			// 
			ong_Memo.Controls.Add(pan_Notes);
			ong_Memo.Location = new Point(4, 22);
			ong_Memo.Name = "ong_Memo";
			ong_Memo.Padding = new Padding(3);
			ong_Memo.Size = new Size(610, 638);
			ong_Memo.TabIndex = 1;
			ong_Memo.TabState = VSCustomTabPage.eTabState.Normal;
			ong_Memo.Text = "TabPage2";
			// 
			// pan_Notes
			// 
			pan_Notes.BackColor = SystemColors.Control;
			pan_Notes.Controls.Add(txt_Note);
			pan_Notes.Dock = DockStyle.Fill;
			pan_Notes.Location = new Point(3, 3);
			pan_Notes.Name = "pan_Notes";
			pan_Notes.Size = new Size(604, 632);
			pan_Notes.TabIndex = 2;
			// 
			// txt_Note
			// 
			txt_Note.Autoscaling = true;
			txt_Note.BoxLeft = 0;
			txt_Note.BoxRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\nouicompat\\deflang1036{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n{\\*\\generator Riched20 10.0.22621}\\viewkind4\\uc1 \r\n\\pard\\f0\\fs17\\par\r\n}\r\n";
			txt_Note.BoxWidth = 800;
			txt_Note.Dock = DockStyle.Fill;
			txt_Note.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
			txt_Note.Location = new Point(0, 0);
			txt_Note.Name = "txt_Note";
			txt_Note.Size = new Size(604, 632);
			txt_Note.TabIndex = 8;
			// 
			// frmDetailEntite
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(624, 706);
			Controls.Add(ongr_Ressource);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "frmDetailEntite";
			Padding = new Padding(3);
			Text = "xxx";
			Controls.SetChildIndex(pan_Bas, 0);
			Controls.SetChildIndex(ongr_Ressource, 0);
			pan_Bas.ResumeLayout(false);
			grp_Liaison.ResumeLayout(false);
			grp_Detail.ResumeLayout(false);
			pan_Milieu_Vide.ResumeLayout(false);
			ongr_Ressource.ResumeLayout(false);
			ong_General.ResumeLayout(false);
			ong_General.PerformLayout();
			ong_Memo.ResumeLayout(false);
			pan_Notes.ResumeLayout(false);
			FormClosed += new FormClosedEventHandler(frmDetailRessource_FormClosed);
			Activated += new EventHandler(frmDetailEntite_Activated);
			Deactivate += new EventHandler(frmDetailEntite_Deactivate);
			ResumeLayout(false);
		}
		#endregion

		#region RegionInitialisationFormulaire
		/// <summary>
		/// Builds only the controls. No bag, planning, configuration or management object is set by
		/// this constructor.
		/// </summary>
		public frmDetailEntite()
		{
			// Cet appel est requis par le concepteur Windows Form.
            InitializeComponent();

		}

		/// <summary>
		/// Sets the title and code field name before InitializeComponent, then records the designer
		/// heights and creates the configuration and management objects. A null palette gets a new
		/// claPaletteDP, and any other palette is cast to claPaletteDP.
		/// </summary>
		public frmDetailEntite(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent, claPalette p_oPalette)
            : base( p_oBag, p_oPlanning, p_frmListeParent)
		{
            if (p_oPalette == null)
                _oPalette = new claPaletteDP();
            else
                _oPalette = (claPaletteDP)p_oPalette;

			_strTitreFenetre		= _oBag.Local.GetText(Asy.Id_Res, "_#1567", "Entités");
			_strNomChampCode		= "COD_ENTITE";
			
			// Cet appel est requis par le concepteur Windows Form.
			InitializeComponent();
			
			//Sauvegarde de la taille du cadre des zones paramétrées
			_intHauteurZoneParametre = pan_Milieu_Vide.Height;
			
			//Sauvegarde de la taille du cadre des liaisons
			_intHauteurZoneLiaison = grp_Liaison.Height;

			_tab_Cod_Liaison = new SortedList<int, string>();

            _oclaConfigEntite = new claAppGestionConfigEntite(_oBag, _oPlanning);
			// The configuration is only read here, never edited.
			_oclaConfigEntite.Lecture_Seule = true;

            // Management object for the record. Formulaire_Saisie_Charger may replace it with the
            // instance returned by its Factory.
            _oClassGestion = new claAppGestionEntite(_oBag, _oPlanning);
		
			// Links start as editable. A parent can turn this off through
			// Active_Modification_Liaisons before configuring, as
			// Action_Ouvrir_Fenetre_Detail_Liaison does.
			_blnModificationLiaison = true;
		}
		#endregion

		#region RegionEvoenements
		private void frmDetailRessource_FormClosed(object sender, FormClosedEventArgs e)
		{
			//Lorsqu'on ferme la form on doit déconnecter les event parce que sinon ils restent
			//connectés aux zones paramétrables et provoquent une erreur de casting de ctlSaisieZoneParametrable 
			//En effet après cette erreur l'event n'est plus reconnu dans le Code mais quand même transmis 
			//au delà et provoque un crash appli.
			//Il faut le faire à la main car si on laisse Visual Studio s'en charger tout seul ca passe pas par le FormClosed  mais Closed
			//ce qui les laisse connectés.
			f_Deconnecter_Zones_Parametrables();
		}
		#endregion

		#region RegionFonctions
		/// <summary>
		/// Returns 0 when the texts are equal under the current culture. The change check and the
		/// link cascade use it.
		/// </summary>
		private static int Comparer_Texte(string p_Texte1, string p_Texte2)
		{
			// Null is treated as empty, and case, kana type and width are ignored, so "abc" and
			// "ABC" compare equal.
			return CultureInfo.CurrentCulture.CompareInfo.Compare(p_Texte1 ?? "", p_Texte2 ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth);
		}

		/// <summary>
		/// Applies captions after the base localisation. The code and label captions come from the
		/// level configuration and the others from localised resources with fallback text.
		/// Formulaire_Configurer calls it again once the configuration has been read, so the
		/// configured labels are used.
		/// </summary>
		protected override void Formulaire_Localiser()
		{
			base.Formulaire_Localiser();
			
			txt_Cod.LabelText = _oclaConfigEntite.Enregistrement.LABEL_COD_ENTITE;
			txt_Lib.LabelText = _oclaConfigEntite.Enregistrement.LABEL_LIB_ENTITE;
			txt_Couleur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0677", "Couleur");
			grp_Liaison.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1568", "Liaisons");

			// The lengths are set again here to the same 50 and 200 the designer uses.
			txt_Cod.MaxLength = 50;
			txt_Lib.MaxLength = 200;

			_ToolTip.SetToolTip(txt_Couleur, _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible"));
			txt_Couleur.ToolTipTexte = _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible");
			
            txt_Note.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1378", "Notes");
			ong_General.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1540", "Général");
			ong_Memo.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1378", "Notes");
			grp_Detail.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1571", "Détail");

			frmMain.DefInstance.WinMain.Localiser_NotePad(txt_Note);
		}

		/// <summary>
		/// Prepares the dialog for mode p_Mode on level p_NumEntite and record p_CodeEntite. It
		/// returns true only when the configuration and record were obtained and the form is laid
		/// out, sized and ready to show.
		/// </summary>
		public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_NumEntite, string p_CodeEntite)
		{
			base.Formulaire_Configurer(p_Mode, null);


			// The configuration must be read before anything else, because the labels, links,
			// zones and title all come from it. On failure the dialog is not shown.
			if (!claAppGestionConfigEntite.Factory(_oPlanning, p_NumEntite, ref _oclaConfigEntite, false))
				return false;

			// Buttons are right-aligned: Cancel sits 12 pixels from the panel edge, with 7 pixels
			// between buttons.
			btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
			// For example, with a 618-pixel panel and 120-pixel buttons, Cancel's left edge is
			// 618-120-12=486, OK's is 486-120-7=359 and Next's is 359-120-7=232.
			btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
			btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;

            
			// The window title becomes the level's label from the configuration, replacing the
			// generic title set by the constructor.
			_strTitreFenetre = _oclaConfigEntite.Enregistrement.LABEL_ENTITE;

			// Any mode other than add or duplicate, such as modification or consultation, loads
			// the existing record by its code.
			switch (p_Mode)
			{
				case eModeSaisie.Ajout:
					Formulaire_Saisie_Initialiser();
					break;
				case eModeSaisie.Duplication:
					Formulaire_Saisie_Dupliquer(p_CodeEntite);
					break;
				default:
					Formulaire_Saisie_Charger(p_CodeEntite);
					break;
			}

			// A record that is neither new nor loaded means the mode-specific step failed, so the
			// caller gets false.
			if (!ClasseGestion.EstNouveau && !ClasseGestion.EstCharger)
				return false;

			// Zones get their type, number and context, and links their rows, before
			// f_Positionne_Donnees_Formulaire puts values into them.
			f_Formulaire_Configurer_Zones_Parametrables();
			f_Formulaire_Configurer_Liaisons();

			// Formulaire_Agencer runs after the data copy because f_Positionne_Donnees_Formulaire
			// forces the code box read-only, and the mode then decides its final state.
			f_Positionne_Donnees_Formulaire();
			Formulaire_Agencer();

			//Gestion de l'entité forcée
			if (_Cod_Liaison_Force.Length > 0)
			{
				// The forced code is checked in the entity table by level and code. The level is
				// cast to short for that lookup.
				dsEntite0.ENTITERow row = _oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE((short)_Num_Liaison_Force, _Cod_Liaison_Force);
				if (row == null)
				{
					_Num_Liaison_Force = -1;
					_Cod_Liaison_Force = "";
				}
				else
					_Lib_Liaison_Force = row.LIB_ENTITE;
			}


			// The forced code is put into its box and validated silently, so the links before it
			// are filled from that entity exactly as a picker choice would fill them.
			if ((_Num_Liaison_Force > 0) && (_Cod_Liaison_Force.Trim().Length > 0))
			{
				var vstxt = (VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + _Num_Liaison_Force.ToString()];
				vstxt.BoxText = _Cod_Liaison_Force;
				vstxt.Validate();
				// The true argument validates silently, without attaching the entity message
				// handler.
				Action_Valider_Liaison(_Num_Liaison_Force, true);
			}

			//Sauvegarde de la taille du cadre des zones paramétrées
			pan_Milieu_Vide.Height = _intHauteurZoneParametre;

			//Sauvegarde de la taille du cadre des liaisons si plus assez de champs pour remplir le cadre alors la masquer completement
			if (_intHauteurZoneLiaison <= 20)
			{
				// A value of 20 or less means no link row was laid out, since
				// f_Formulaire_Configurer_Liaisons starts at 19 and adds 26 per link.
				_intHauteurZoneLiaison = 0;
				grp_Liaison.Visible = false;
			}
			else
			{
				grp_Liaison.Height = _intHauteurZoneLiaison;
				grp_Liaison.Visible = true;
			}
            
            // Form height is the sum of the visible sections plus fixed margins. For example, with
            // a tab height of 18, a detail box of 101, three parameter zones (6+3*26+10=94), two
            // links (19+2*26=71) and a bottom panel of 36: 40+18+101+94+71+36+20=380.
            Height = 40 + ongr_Ressource.ItemSize.Height + grp_Detail.Height + _intHauteurZoneParametre + _intHauteurZoneLiaison + pan_Bas.Height + 20;
            // Runs after the configuration was read above, so the configured code and label
            // captions are applied.
            Formulaire_Localiser();

			// on affiche le memo si elle n'est pas vide (n°35278)
			if(!string.IsNullOrEmpty(txt_Note.BoxText))
				ong_Memo.TabState= VSCustomTabPage.eTabState.Alert;

			// Pickers and detail windows check this flag, so they stay inactive until
			// configuration has finished.
			_FormulaireCharge = true;

			if (txt_Cod.CanFocus)
			{
				this.ActiveControl = txt_Cod;
			}

			return true;
		}

		/// <summary>
		/// Creates a new record for this level with an empty code. On failure the dialog marks
		/// itself as escaped and closes, and Formulaire_Configurer then checks the record state.
		/// </summary>
		protected override void Formulaire_Saisie_Initialiser()
		{
			// The previous record is cancelled and unloaded before a new one is added.
			_oClassGestion.Annuler();
            _oClassGestion.Decharger();
			if (ClasseGestion.Ajouter((int)_oclaConfigEntite.Enregistrement.NUM_ENTITE, ""))
			{
				_rowDetail = _oClassGestion.Enregistrement;
				// In add mode, the colour assigned to the new record becomes the one the second
				// colour button restores.
				_Couleur_Initiale = System.Drawing.Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
				// The boxes are emptied here, and f_Positionne_Donnees_Formulaire later copies the
				// new record's values into them.
				txt_Cod.BoxText = string.Empty;
				txt_Lib.BoxText = string.Empty;
				_SaisieEnregistree = false;

				f_RemoveHandlers();
				f_Addhandlers();
			}
			else
			{
				_Btn_Escape_clic = true;
				Close();
			}
		}

		/// <summary>
		/// Loads the record with code p_Code on this level. A null code returns without loading,
		/// which leaves the record state for Formulaire_Configurer to check.
		/// </summary>
		public override void Formulaire_Saisie_Charger(object p_Code)
		{
            if (p_Code == null)
				return;

            if (!Charger_Entite())
            {
                _Btn_Escape_clic = true;
                // A failed load hides the dialog and marks it as escaped rather than closing it.
                Hide();
                return;
            }

			f_Addhandlers();

			//Le contrôle couleur ne peut etre positionné que pour le seul ajout (--> if _ModeESaisie = eModeSaisie.Ajout...)
			_Couleur_Initiale = Color.White;

			// Local function. The Factory receives the current management object by reference and
			// may return another one, which replaces _oClassGestion whether or not loading
			// succeeded.
			bool Charger_Entite()
			{
				claAppGestionEntite oEntite = (claAppGestionEntite)_oClassGestion;
				bool result = claAppGestionEntite.Factory(_oPlanning, (int)_oclaConfigEntite.Enregistrement.NUM_ENTITE, (string)p_Code, ref oEntite, false);
				_oClassGestion = oEntite;
				return result;
			}
		}

		/// <summary>
		/// Starts a new record as a copy of record p_Code on this level after discarding the
		/// current one. On failure the dialog marks itself as escaped and closes.
		/// </summary>
		protected override void Formulaire_Saisie_Dupliquer(string p_Code)
		{
            _oClassGestion.Annuler();
            _oClassGestion.Decharger();
            if (ClasseGestion.Dupliquer((int)_oclaConfigEntite.Enregistrement.NUM_ENTITE, p_Code))
            { 
                  f_Addhandlers();
            }
            else
            {
				_Btn_Escape_clic = true;
				Close();
            }
        }

		protected override void Formulaire_Agencer()
		{
			// Consultation locks every field, zone and link. Modification locks only the code. Add
			// and duplicate leave code and label editable.
			if (_ModeSaisie == eModeSaisie.Consultation)
			{
				txt_Lib.ReadOnly = true;
				txt_Cod.ReadOnly = true;
                txt_Note.ReadOnly = true;
                
                // In consultation the colour box and both of its buttons are disabled, so neither
                // the picker nor the next-colour button can change the colour.
                txt_Couleur.Enabled = false;
                txt_Couleur.RbtnEnabled = false;
                txt_Couleur.Rbtn2Enabled = false;

				ctlSaisieZoneParametrable p;
				// Zones and links are found by name, and a missing control is skipped.
				for (int i = 1; i <= 10; i++)
				{
					//Zones paramétrables
					p = (ctlSaisieZoneParametrable)pan_Milieu_Vide.Controls["ctl_Zp_" + i.ToString()];
					if (p != null)
						p.LectureSeule = true;
				}
				//Liaisons
				VSTextBox vstxt;
				for (int i = 1; i <= 9; i++)
				{
					//Code
					vstxt = (VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + i.ToString()];
					if (vstxt != null)
						vstxt.ReadOnly = true;
					
					//Libellé
					vstxt = (VSTextBox)grp_Liaison.Controls["txt_Lib_Liaison_" + i.ToString()];
					if (vstxt != null)
					{
						vstxt.ReadOnly = true;
						// The label box's picker button is disabled too, because choosing from the
						// picker changes the link.
						vstxt.RbtnEnabled = false;
					}
				}
			}
			else if (_ModeSaisie == eModeSaisie.Modification)
			{
				txt_Lib.ReadOnly = false;
				txt_Cod.ReadOnly = true;
			}
			else
			{
				txt_Lib.ReadOnly = false;
				txt_Cod.ReadOnly = false;
			}
		}

		#region RegionParametre
		private void f_Formulaire_Configurer_Zones_Parametrables()
		{
			// Visible zones are stacked from y=6 every 26 pixels, and hidden zones take no row.
			// Adding 10 gives the panel height, so three zones give 94 and none gives 16.
			int j = 6;
			for (int i = 1; i <= 10; i++)
			{
				// A zone is shown only when its configured label is non-blank after trimming. The
				// hidden zones keep no row, so the visible zones close up.
				if (_oclaConfigEntite.get_Libelle_Parametre(i).ToString().Trim().Length > 0)
				{
					f_Ajouter_Zone_Parametrable(i, j, _oclaConfigEntite.get_Libelle_Parametre(i), (int)_oclaConfigEntite.get_Type_Parametre(i));
                    j += 26;
				}
				else
					f_Masquer_Zone_Parametrable(i);
			}
			_intHauteurZoneParametre = j + 10;
		}

		/// <summary>
		/// Configures zone control p_intNumParam at vertical position p_intPosition. It sets the
		/// planning, bag, type, label and phone country, aligns the control with the label box, and
		/// attaches the record as its context. A control missing by name is ignored.
		/// </summary>
		private void f_Ajouter_Zone_Parametrable(int p_intNumParam, int p_intPosition, string p_strLabelParam, int p_intTypeParam)
		{
			var oZpControl = (ctlSaisieZoneParametrable)pan_Milieu_Vide.Controls["ctl_Zp_" + p_intNumParam.ToString()];
			if (oZpControl != null)
			{

				oZpControl.Planning = _oPlanning;
				oZpControl.bag = _oBag;

				oZpControl.Type = (eNumTypeZone)p_intTypeParam;
				oZpControl.Top = p_intPosition;

				// The phone country is read from the system registry under the General chapter.
				oZpControl.PaysTelephone = (string)(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, default(eSousChapitreSysRegistre_General), default(eCleSysRegistre_General)));
				
				oZpControl.Numero_Zone = p_intNumParam;
				oZpControl.Label = p_strLabelParam;
				
				// 246 matches the BoxLeft of the detail boxes, so the zone inputs line up under
				// the code and label inputs.
				oZpControl.PositionGauche = 246;
                oZpControl.Left = txt_Lib.Left;
                oZpControl.Width = txt_Lib.Width;

				// Each zone edits this entity's record directly, with no previous element.
				oZpControl.ContexteExecution = eContexteExecution.ContexteDonneeUnitaire;
				oZpControl.ElementContexte = (claAppGestionEntite)_oClassGestion;
				oZpControl.ElementContextePrecedent = null;

				//Agrandissement des zones des ctl_Zones paramétrables qui contiennent des __commandButton__
				//afin de ne pas masquer la seconde partie de la zone par le commandButton
				var oTypeComplexe = new claTypeParamComplexe((long)p_intTypeParam);
				if (oTypeComplexe.TypeZone == eNumTypeZone.PickerCodeLibEntite)
                {
                    oZpControl.Width += 30;
                }
				else if (oTypeComplexe.TypeZone == eNumTypeZone.PickerCodeRessource)
				{
					oZpControl.Top -= 1;
				}

				oZpControl.Texte_Longueur_Champ = _oBag.Local.GetText(Asy.Id_Res, "_#3311", "La valeur dépasse la capacité de stockage du champ de donnée.%/Vous ne pouvez pas enregistrer cette valeur");

				// f_Deconnecter_Zones_Parametrables removes this handler again when the form
				// closes.
				oZpControl.Affiche_Information_Parametre += new ctlSaisieZoneParametrable.Affiche_Information_ParametreEventHandler(f_Affiche_Information_Parametre);

			}
		}

		/// <summary>
		/// Lors d'une erreur dans la validation d'une zone paramétrable
		/// </summary>
		private void f_Affiche_Information_Parametre(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Déconnecte les zones paramétrables de leur événement
		/// </summary>
		private void f_Deconnecter_Zones_Parametrables()
		{
			foreach (Control c in pan_Milieu_Vide.Controls)
			{
				// The exact type is compared, so subclasses of the zone control are not
				// disconnected. Any error while unsubscribing is ignored.
				if (c.GetType() == typeof(ctlSaisieZoneParametrable))
				{
					var zonParam = (ctlSaisieZoneParametrable)c;
					try
					{
						zonParam.Affiche_Information_Parametre -= new ctlSaisieZoneParametrable.Affiche_Information_ParametreEventHandler(f_Affiche_Information_Parametre);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Masque la zone paramétrable passée en paramètre
		/// </summary>
		private void f_Masquer_Zone_Parametrable(int p_intNumParam)
		{
			var oZpControl = (ctlSaisieZoneParametrable)pan_Milieu_Vide.Controls["ctl_Zp_" + p_intNumParam.ToString()];
			if (oZpControl != null)
				oZpControl.Visible = false;
		}
		#endregion

		#region Liaisons

		/// <summary>
		/// Ajoute chaque entité liée associée dans le formulaire
		/// </summary>
		private void f_Formulaire_Configurer_Liaisons()
		{
			// Link rows start at y=19 and step by 26. The final value is kept as the group height
			// tested later against 20.
			int j = 19;

			claAppGestionConfigEntite oGestionConfigEntiteLie = null;

			for (int i = 1; i <= 9; i++)
			{
				// A link is shown only when this level's flag for it is set and the linked level's
				// configuration can be read. Otherwise both of its boxes are hidden and it takes
				// no row.
				if ((bool)this._oclaConfigEntite.Enregistrement["FLAG_LIAISON_ENTITE_" + i.ToString()])
				{
					if (claAppGestionConfigEntite.Factory(_oPlanning, i, ref oGestionConfigEntiteLie, false))
					{
						f_Ajouter_Liaison(i, j, oGestionConfigEntiteLie.Enregistrement.LABEL_ENTITE);
						j += 26;
					}
					else
						f_Masquer_Liaison(i);
				}
				else
					f_Masquer_Liaison(i);
			}
			_intHauteurZoneLiaison = j;
		}

		/// <summary>
		/// Moves the code and label boxes of link p_intNumParam to row p_intPosition and captions
		/// the code box with the linked level's label.
		/// </summary>
		private void f_Ajouter_Liaison(int p_intNumParam, int p_intPosition, string p_strLabelParam)
		{
			//Code
			var vstxt = (VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + p_intNumParam.ToString()];
			if (vstxt != null)
			{
				vstxt.Top = p_intPosition;
				vstxt.LabelText = p_strLabelParam;
			}
			// Link codes can be typed only while link modification is allowed. The label box is
			// always read-only, and its picker button follows the same flag.
			vstxt.ReadOnly = !_blnModificationLiaison;

			//Libellé
			vstxt = (VSTextBox)grp_Liaison.Controls["txt_Lib_Liaison_" + p_intNumParam.ToString()];
			if (vstxt != null)
			{
				vstxt.Top = p_intPosition;
			}
			vstxt.RbtnEnabled = _blnModificationLiaison;
			vstxt.ReadOnly = true;
		}

		private void f_Masquer_Liaison(int p_intNumParam)
		{
			//Code
			var vstxt = (VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + p_intNumParam.ToString()];
			if (vstxt != null)
				vstxt.Visible = false;

			//Libellé
			vstxt = (VSTextBox)grp_Liaison.Controls["txt_Lib_Liaison_" + p_intNumParam.ToString()];
			if (vstxt != null)
				vstxt.Visible = false;
		}

		/// <summary>
		/// Snapshots each link code box into _tab_Cod_Liaison. The list is cleared first because
		/// Add throws on a key already present, so a second call would fail without it.
		/// </summary>
		private void Formulaire_Memoriser_Cod_Liaison()
		{
			this._tab_Cod_Liaison.Clear();

			VSTextBox vstxt;
			for (int i = 1; i <= 9; i++)
			{
				//Code
				vstxt = (VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + i.ToString()];
				if (vstxt != null)
					this._tab_Cod_Liaison.Add(i, vstxt.BoxText);
			}
		}

		#endregion
		#endregion

		#region RegionOverride
		/// <summary>
		/// The base save runs first, and any result other than OK is returned unchanged, without
		/// raising events.
		/// </summary>
		protected override DialogResult Formulaire_Saisie_Enregistrer(bool p_Confirmer)
		{
			DialogResult retourEnregistrer = base.Formulaire_Saisie_Enregistrer(p_Confirmer);
			if (retourEnregistrer != DialogResult.OK)
				return retourEnregistrer;

			//Statut Ajouter : on crée un element et on place celui-ci dans la ctl de AddPicker puis on fait un validate
			if (this._ModeSaisie == eModeSaisie.Ajout && this.Nouvelle_Entite != null)
				this.Nouvelle_Entite(this, new EventNouvelleEntite(this.ClasseGestion.Enregistrement.COD_ENTITE, this.ClasseGestion.Enregistrement.NUM_ENTITE, this.ClasseGestion.Enregistrement.ItemArray));

			//Statut Modification : on appelle l'event Modification_Entite_Liee de ctlSaisieEntiteLibelle
			for (int numeroLiaison = 0; numeroLiaison <= 8; numeroLiaison++)
			{
				// Index n stands for link n+1. Only flagged links raise the event, and each passes
				// the code now stored in the record for that link.
				if (this._tabModifLiaison[numeroLiaison])
				{
					if (this.Modification_Entite_Liee != null)
					{
						this.Modification_Entite_Liee(this, new EventDetailEntite(numeroLiaison + 1, this.ClasseGestion.Enregistrement.get_COD_ENTITE_LIEE(numeroLiaison + 1), this._oclaConfigEntite.Enregistrement.NUM_ENTITE, this.ClasseGestion.Enregistrement.COD_ENTITE));
					}
				}
			}
			this.txt_Cod.Focus();
			return DialogResult.OK;
		}

		/// <summary>
		/// Copies the controls into the record, then asks the management object to validate it.
		/// p_Controle_Perimetre receives a number telling which field failed, and the message is
		/// returned through p_strMessage.
		/// </summary>
		protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
		{
			int p_Controle_Perimetre = -1;

			f_Positionne_Donnees_Enregistrement();

			// Entity messages are turned off during validation so the error comes back through
			// p_strMessage. They are turned back on in both paths.
			ClasseGestion.Active_Evenement_Message = false;
			if (!ClasseGestion.Valider(ref p_Controle_Perimetre))
			{
				// 1 and 2 send focus to the code and label boxes; other values leave focus
				// unchanged.
				switch (p_Controle_Perimetre)
				{
					case 1:
						txt_Cod.Focus();
						break;
					case 2:
						txt_Lib.Focus();
						break;
				}
				ClasseGestion.Active_Evenement_Message = true;
				p_strMessage = _oClassGestion.Dernier_Message;
				return false;
			}

			ClasseGestion.Active_Evenement_Message = true;
			return true;
		}

		/// <summary>
		/// Reports whether the form differs from the loaded record. It checks code, label, memo,
		/// colour, link codes and zones in that order and returns at the first difference. Pending
		/// edits are validated first so that BoxText holds committed values. A missing or unloaded
		/// record reports no change.
		/// </summary>
		protected override bool f_Controle_Modification()
		{
			txt_Cod.Validate();
			txt_Lib.Validate();

            if (ClasseGestion == null) return false;
            if (!ClasseGestion.EstCharger) return false;

			// Comparisons ignore case, so retyping the same code in another case is not a change.
			if (Comparer_Texte(ClasseGestion.Enregistrement.COD_ENTITE, txt_Cod.BoxText) != 0) return true;
			if (Comparer_Texte(ClasseGestion.Enregistrement.LIB_ENTITE, txt_Lib.BoxText) != 0) return true;

			// An empty stored memo counts as changed as soon as any text is typed. A non-empty
			// memo is compared with the RTF, since the RTF is what gets saved.
			if (ClasseGestion.Enregistrement.MEMO_ENTITE.Trim().Length == 0 && txt_Note.BoxText.Trim().Length > 0)
				return true;

			if (ClasseGestion.Enregistrement.MEMO_ENTITE.Trim().Length > 0 && Comparer_Texte(ClasseGestion.Enregistrement.MEMO_ENTITE, txt_Note.BoxRtf) != 0) 
				return true;

			// In add or duplicate mode, a colour difference counts only while code and label are
			// both still empty. A filled code or label that differs has already returned true
			// above.
			if ((_ModeSaisie == eModeSaisie.Ajout) | (_ModeSaisie == eModeSaisie.Duplication))
			{
				if (txt_Cod.BoxText.Trim().Length == 0 && txt_Lib.BoxText.Trim().Length == 0)
				{
					if (ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
						return true;
				}
			}
			else
			{
				if (ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
					return true;
			}

			VSTextBox vstxt;
			// Index 10 finds no control, and the null check skips it.
			for (int i = 1; i <= 10; i++)
			{
				vstxt = (VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + i];

				if (vstxt != null)
				{
					vstxt.Validate();
					// Link n of the record is compared with code box n. For example, a stored "A1"
					// against a typed "a1" counts as unchanged.
					if (Comparer_Texte(ClasseGestion.Enregistrement.get_COD_ENTITE_LIEE(i), vstxt.BoxText) != 0)  return true;
				}
			}

			ctlSaisieZoneParametrable oCtlSaisie;
			for (int i = 1; i <= 10; i++)
			{
				oCtlSaisie = (ctlSaisieZoneParametrable)pan_Milieu_Vide.Controls["ctl_Zp_" + i];
				// ctl_Zp_1 has Numero_Zone 0 from the designer until f_Ajouter_Zone_Parametrable
				// gives it its number. An unconfigured first zone is therefore not compared.
				if ((oCtlSaisie != null) && (oCtlSaisie.Numero_Zone > 0))
				{
					oCtlSaisie.Validate();
					// le ControleChangementDonnee ici ne fonctionne pas car on regarde si la valeur entrée est identique à un parametre de l'enregistrement.

					int intColOrdinal = ClasseGestion.Enregistrement.Table.Columns["DONNEE_PARAM_" + oCtlSaisie.Numero_Zone.ToString()].Ordinal;
					// Each zone value is compared with the saved copy of the record, found by the
					// ordinal of its DONNEE_PARAM column. Without a saved copy, zones never count
					// as changed.
					if ((ClasseGestion.Tableau_Sauvegarde != null) && (ClasseGestion.Enregistrement.get_DONNEE_PARAM(oCtlSaisie.Numero_Zone) != (string)ClasseGestion.Tableau_Sauvegarde.GetValue(intColOrdinal)))
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Copies the controls into the record: the code (only when adding or duplicating), the
		/// colour as ARGB, the label, the memo as RTF, the nine link codes, and the zones that
		/// changed.
		/// </summary>
		protected override void f_Positionne_Donnees_Enregistrement()
		{
			txt_Cod.Validate();
			txt_Lib.Validate();

			// The code is written only when adding or duplicating. In modification it stays
			// read-only, and the record keeps its key.
			if ((_ModeSaisie == eModeSaisie.Ajout) | (_ModeSaisie == eModeSaisie.Duplication))
				ClasseGestion.Enregistrement.COD_ENTITE = txt_Cod.BoxText;

			// The colour is taken from the box's read-only background, which both colour buttons
			// set.
			ClasseGestion.Enregistrement.COULEUR = txt_Couleur.BoxRoBackColor.ToArgb();
			ClasseGestion.Enregistrement.LIB_ENTITE = txt_Lib.BoxText;
			ClasseGestion.Enregistrement.MEMO_ENTITE = txt_Note.BoxRtf;

			VSTextBox vstxt;
			for (int i = 1; i <= 9; i++)
			{
				vstxt = (VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + i.ToString()];
				if (vstxt != null)
				{
					vstxt.Validate();
					// Every link box passes its code, including empty ones, so a cleared link is
					// cleared in the record too.
					ClasseGestion.set_Code_Entite_Liee(i, vstxt.BoxText);
				}
			}

			ctlSaisieZoneParametrable p;
			for (int i = 1; i <= 10; i++)
			{
				p = (ctlSaisieZoneParametrable)pan_Milieu_Vide.Controls["ctl_Zp_" + i];
				if (p != null)
				{
					p.Validate();

					// A zone value is written back only when the control reports it differs from
					// the stored value.
					if (p.ControleChangementDonnee(ClasseGestion.Enregistrement.get_DONNEE_PARAM(i)))
						ClasseGestion.set_Parametre(i, p.Valeur);
				}
			}
		}

		/// <summary>
		/// Copies the record into the controls: colour, code, label, memo, each active link with
		/// its label, and all ten zones. Link codes are then snapshotted for later comparison.
		/// </summary>
		protected override void f_Positionne_Donnees_Formulaire()
		{
			txt_Couleur.BoxRoBackColor = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
			txt_Cod.BoxText = ClasseGestion.Enregistrement.COD_ENTITE;
			txt_Lib.BoxText = ClasseGestion.Enregistrement.LIB_ENTITE;
			txt_Note.BoxRtf = ClasseGestion.Enregistrement.MEMO_ENTITE;

			//Ne pas permettre de saisie manuelle car impossible a contrôler coté code
			txt_Cod.ReadOnly = true;
			
			//Remplissage libellé en fonction de leur code
			VSTextBox vstxtLiaisonLib, vstxtLiaisonCode;
			string strCodeLit;
				for (int i = 1; i <= 9; i++)
				{
					// Each active link has three cases. A stored code is shown with its label.
					// With no stored code but text already in the box, that text is kept and its
					// label looked up. Otherwise both boxes are emptied and the detail button is
					// disabled.
					if (_oclaConfigEntite.Enregistrement.get_LIAISON_ENTITE(i))
					{
						strCodeLit=ClasseGestion.Enregistrement.get_COD_ENTITE_LIEE(i);

						vstxtLiaisonLib = (VSTextBox)grp_Liaison.Controls["txt_Lib_Liaison_" + i.ToString()];
						vstxtLiaisonCode = (VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + i.ToString()];
				
						if ((vstxtLiaisonLib != null) && (strCodeLit.Trim().Length > 0))
						{
							// The link number is passed as the level, because link n always points
							// to entities of level n, matching the picker filter "NUM_ENTITE = n".
							vstxtLiaisonLib.BoxText = _oPlanning.dsEntite.ENTITE.GetLibelle((short)i, strCodeLit);
							vstxtLiaisonCode.BoxText = strCodeLit;
							vstxtLiaisonCode.LbtnEnabled = true;
						}
						else
							if ((strCodeLit.Trim().Length == 0) && (vstxtLiaisonCode.BoxText.Trim().Length > 0))
							{
								strCodeLit = vstxtLiaisonCode.BoxText;
								vstxtLiaisonLib.BoxText = _oPlanning.dsEntite.ENTITE.GetLibelle((short)i, strCodeLit);
								vstxtLiaisonCode.LbtnEnabled = true;
							}
					
							else
							{
								vstxtLiaisonCode.BoxText = string.Empty;
								vstxtLiaisonLib.BoxText = string.Empty;
								vstxtLiaisonCode.LbtnEnabled = false;
							}

					}
				}
			
			//Memorisation des codes liés afin de pouvoir provoquer l'event de modif d'une entité liée plus tard
			Formulaire_Memoriser_Cod_Liaison();

			//Positionnement des zones paramétrables
			ctlSaisieZoneParametrable p;
			// Every zone, hidden or not, receives its stored value.
			for (int i = 1; i <= 10; i++)
			{
				p = (ctlSaisieZoneParametrable)pan_Milieu_Vide.Controls["ctl_Zp_" + i];
				p.Valeur = ClasseGestion.get_Parametre(i);
			}
		}
		#endregion

		#region RegionCouleur

		/// <summary>
		/// Opens the colour picker modally over this form with the palette and the current colour.
		/// The box changes only when the picker returns OK.
		/// </summary>
		private void Action_Ouvrir_ColorPicker()
		{
			frmColorPicker oFrmPicker = new frmColorPicker();
			oFrmPicker.StartPosition = FormStartPosition.CenterScreen;
			oFrmPicker.ShowInTaskbar = false;

			oFrmPicker.Formulaire_Configurer(_oPalette, txt_Couleur.BoxRoBackColor);

			if (oFrmPicker.ShowDialog(this) == DialogResult.OK)
				txt_Couleur.BoxRoBackColor = oFrmPicker.CouleurChoisie;
		}
		#endregion

		#region AccesFormulairesFilles

		/// <summary>
		/// Ouvre la fenêtre de détail pour la liaison donnée
		/// </summary>
		/// <param name="p_Num_Entite_Liaison">Numéro de la liaison (1 à 9) que l'on veut consulter</param>
		private void Action_Ouvrir_Fenetre_Detail_Liaison(int p_Num_Entite_Liaison)
		{
			if (!_FormulaireCharge) return;

			string strLibelle;
			string strCode = ((VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + p_Num_Entite_Liaison.ToString()]).BoxText;

			if (strCode.Trim().Length == 0) return;

			// The child is a new instance of this dialog that shares the bag, planning and
			// palette, has no list parent, and inherits this dialog's link-modification setting.
			frmDetailEntite frmDetailEntite = new frmDetailEntite(_oBag, _oPlanning, null, _oPalette);
			frmDetailEntite.Active_Modification_Liaisons = this._blnModificationLiaison;

			frmDetailEntite.StartPosition = FormStartPosition.Manual;
			frmDetailEntite.Left = Left + 30;
			frmDetailEntite.Top = Top + 30;

			// A read-only dialog opens the linked entity read-only too; otherwise the linked
			// entity is opened for modification.
			var modeOuverture = (_ModeSaisie == eModeSaisie.Consultation) ? eModeSaisie.Consultation : eModeSaisie.Modification;

			// The child is configured on level p_Num_Entite_Liaison with the code from the box,
			// since link n points to level n.
			if (frmDetailEntite.Formulaire_Configurer(modeOuverture, p_Num_Entite_Liaison, strCode))
			{
				strLibelle = "";
				// After OK, the label comes from this record's SUP_LIB_ENTITE_n column. The event
				// is raised and the link is flagged so that the next save raises the event again.
				if (frmDetailEntite.ShowDialog(this) == DialogResult.OK)
				{
					switch (p_Num_Entite_Liaison)
					{
						case 1:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_1;
							break;
						case 2:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_2;
							break;
						case 3:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_3;
							break;
						case 4:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_4;
							break;
						case 5:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_5;
							break;
						case 6:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_6;
							break;
						case 7:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_7;
							break;
						case 8:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_8;
							break;
						case 9:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_9;
							break;
					}

					// on envoi l'event qui permettra lancer une sauvegarde en quittant consulte
					if (this.Modification_Entite_Liee != null)
					{
						this.Modification_Entite_Liee(this, new EventDetailEntite(p_Num_Entite_Liaison, strCode, ClasseGestion.Enregistrement.NUM_ENTITE, ClasseGestion.Enregistrement.COD_ENTITE));
					}
					// on memorise le changement de l'entité liee
					this._tabModifLiaison[p_Num_Entite_Liaison - 1] = true;
					((VSTextBox)grp_Liaison.Controls["txt_Lib_Liaison_" + p_Num_Entite_Liaison.ToString()]).BoxText = strLibelle;


				}

				//debut modif libellé
				for (int i = 1; i <= 9; i++)
				{
					// All nine label boxes are then refreshed from this record's SUP_LIB_ENTITE
					// columns, whether or not the child returned OK.
					switch (i)
					{
						case 1:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_1;
							break;
						case 2:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_2;
							break;
						case 3:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_3;
							break;
						case 4:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_4;
							break;
						case 5:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_5;
							break;
						case 6:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_6;
							break;
						case 7:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_7;
							break;
						case 8:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_8;
							break;
						case 9:
							strLibelle = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_9;
							break;
					}

					((VSTextBox)grp_Liaison.Controls["txt_Lib_Liaison_" + i.ToString()]).BoxText = strLibelle;

				}
				// fin modif libellé
			}

			// The child's record is cancelled and unloaded in every case, including when
			// configuration failed, before the form is disposed.
			frmDetailEntite.ClasseGestion.Annuler();
            frmDetailEntite.ClasseGestion.Decharger();
			frmDetailEntite.Close();
			frmDetailEntite.Dispose();
			frmDetailEntite = null;
		}

		#endregion

		#region Liaisons

		/// <summary>
		/// Contrôle la validité d'une liaison et remplit le libellé correspondant au code
		/// </summary>
		private bool Action_Valider_Liaison(int p_Num_Entite_Liaison, bool p_Muet)
		{
			bool blnResult = false;

			VSTextBox p0, p1;

			claAppGestionEntite oEntite = null;

			p0 = (VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + p_Num_Entite_Liaison.ToString()];
			p1 = (VSTextBox)grp_Liaison.Controls["txt_Lib_Liaison_" + p_Num_Entite_Liaison.ToString()];

			//Erreur de definition du formulaire
			if ((p0 == null) || (p1 == null))
			{
				p0.LbtnEnabled = false;
				return false;
			}

			//Lorsqu'il n'y a pas de valeur alors le validating se termine instantanément et aucun test n'est fait
			if (p0.BoxText.Trim().Length == 0)
			{
				p0.BoxText = "";
				p1.BoxText = "";
				p0.LbtnEnabled = false;
				return true;
			}

			p0.LbtnEnabled = true;
			if (p0.BoxText.Trim().Length > 0)
			{
				// The code is looked up on level p_Num_Entite_Liaison. An unknown code colours the
				// box salmon, empties the label and returns false, and the ValidatingValue handler
				// turns that into a cancel.
				if (!claAppGestionEntite.Factory(_oPlanning, p_Num_Entite_Liaison, p0.BoxText, ref oEntite, false))
				{
					p1.BoxText = string.Empty;
					p0.BoxBackColor = Color.Salmon;
					p0.LbtnEnabled = false;
					blnResult = false;
				}
				else
				{
					// The message handler is attached only for a spoken check on a box not already
					// marked in error. It is detached after f_Positionne_Entites, so repeated
					// validations never stack handlers.
					if ((!p_Muet) && (p0.BoxBackColor != Color.Salmon))
						oEntite.Message_Court += new claAppGestionRoot.Message_CourtEventHandler(Message_Entite);
					
					// f_Positionne_Entites spreads the found entity's link codes into the earlier
					// links and clears the later ones. If it fails, the label is emptied and the
					// result is false.
					if(this.f_Positionne_Entites( oEntite))
					{
						p1.BoxText = oEntite.Enregistrement.LIB_ENTITE;
						blnResult = true;
					}
					else										
					{
						p1.BoxText = string.Empty;
						p0.LbtnEnabled = false; 
						blnResult = false;
					}
					
					// A found code clears the salmon error colour, even when the cascade failed.
					p0.BoxBackColor = Color.White;
										
					if (!p_Muet)
						oEntite.Message_Court -= new claAppGestionRoot.Message_CourtEventHandler(Message_Entite);
				}

				return blnResult;
			}
			else
				return blnResult;
		}
		#endregion

		#region RegionGestionEvent

		#region Liaisons
		/// <summary>
		/// The left button of a link code box opens the detail window of the linked entity.
		/// </summary>
		private void txt_Cod_Liaison_LeftButtonClick(object sender, EventArgs e)
		{
			int numPublicParam;
			// The link number is the last character of the control name. With nine links, one
			// digit is enough.
			if (int.TryParse(((VSTextBox)sender).Name.Substring(((VSTextBox)sender).Name.Length - 1, 1), out numPublicParam))
			{
				this.Action_Ouvrir_Fenetre_Detail_Liaison(numPublicParam);
			}
		}
		#endregion

		#region Couleurs

		/// <summary>
		/// The first right button of the colour box opens the colour picker.
		/// </summary>
		private void txt_Couleur_RightButtonClick(object sender, EventArgs e)
		{
			Action_Ouvrir_ColorPicker();
		}

		/// <summary>
		/// When the remembered colour is white, the next free colour is taken and remembered. Later
		/// clicks restore that remembered colour.
		/// </summary>
		private void txt_Couleur_RightButton2Click()
		{
			if (_Couleur_Initiale.ToArgb() == Color.White.ToArgb())
			{
				txt_Couleur.BoxRoBackColor = ClasseGestion.Get_Couleur_Suivante();
				_Couleur_Initiale = txt_Couleur.BoxRoBackColor;
			}
			else
			{
				if (txt_Couleur.BoxRoBackColor != _Couleur_Initiale)
					txt_Couleur.BoxRoBackColor = _Couleur_Initiale;
			}
		}
		#endregion
		#region Liaisons
		/// <summary>
		/// Applies the entity just chosen for link N. Links 1..N that are active both here and in
		/// N's configuration take the chosen entity's codes. Links N+1..9 are emptied, because they
		/// depended on the previous choice. Returns false when the entity is not loaded or its
		/// configuration cannot be read.
		/// </summary>
		private bool f_Positionne_Entites(claAppGestionEntite p_Entite)
		{
			claAppGestionConfigEntite oConfigLiaison = null;
			string strLib;

			if ((p_Entite == null) || (!p_Entite.EstCharger))
				return false;

			if (!claAppGestionConfigEntite.Factory(_oPlanning, p_Entite.Enregistrement.NUM_ENTITE, ref oConfigLiaison, false))
				return false;

			//Verification si une valeur existe déja, en cas de modification --> sauvegarde
			if (Comparer_Texte(ClasseGestion.Enregistrement.get_COD_ENTITE_LIEE(p_Entite.Enregistrement.NUM_ENTITE) , p_Entite.Enregistrement.COD_ENTITE) == 0)
				return true;

			//SI IL N'Y a PAS DE SAUVEGARDE ON MET A JOUR LES LIAISONS SYSTEMES
			//Champs precedents
			for (int numLiaison = p_Entite.Enregistrement.NUM_ENTITE; numLiaison >= 1; numLiaison--)
			{
				// The loop runs from the chosen entity's level down to 1. For a level-3 entity,
				// links 3, 2 and 1 are checked in that order. If only link 2 is active in both
				// configurations, link 2 takes the entity's own link-2 code and links 1 and 3 keep
				// their values.
				if (_oclaConfigEntite.get_Liaison_Active(numLiaison) & oConfigLiaison.get_Liaison_Active(numLiaison))
				{
					ClasseGestion.set_Code_Entite_Liee(numLiaison, p_Entite.get_Code_Entite_Liee(numLiaison));
					// The label is read back from the record's SUP_LIB_ENTITE_n column after the
					// code is set, and the code box is refilled from the COD_ENTITE_LIEE_n column.
					switch (numLiaison)
					{
						case 1:
							strLib = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_1;
							break;
						case 2:
							strLib = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_2;
							break;
						case 3:
							strLib = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_3;
							break;
						case 4:
							strLib = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_4;
							break;
						case 5:
							strLib = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_5;
							break;
						case 6:
							strLib = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_6;
							break;
						case 7:
							strLib = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_7;
							break;
						case 8:
							strLib = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_8;
							break;
						case 9:
							strLib = ClasseGestion.Enregistrement.SUP_LIB_ENTITE_9;
							break;
						default:
							strLib = string.Empty;
							break;
					}
					((VSTextBox)grp_Liaison.Controls["txt_Lib_Liaison_" + numLiaison.ToString()]).BoxText = strLib;
					((VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + numLiaison.ToString()]).BoxText = (string)ClasseGestion.Enregistrement["COD_ENTITE_LIEE_" + numLiaison.ToString()];
					((VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + numLiaison.ToString()]).LbtnEnabled = true;

				}
			}
			//champs suivants
			for (int numLiaison = p_Entite.Enregistrement.NUM_ENTITE + 1; numLiaison <= 9; numLiaison++)
			{
				// Later links are cleared only when they are active on this level. The code and
				// label are blanked in the record and on screen, and the detail button is
				// disabled.
				if (_oclaConfigEntite.get_Liaison_Active(numLiaison))
				{
					ClasseGestion.set_Code_Entite_Liee(numLiaison, string.Empty);
					ClasseGestion.set_Sup_Lib_Entite_Liee(numLiaison, string.Empty);

					((VSTextBox)grp_Liaison.Controls["txt_Lib_Liaison_" + numLiaison.ToString()]).BoxText = string.Empty;
					((VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + numLiaison.ToString()]).BoxText = string.Empty;
					((VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + numLiaison.ToString()]).LbtnEnabled = false;
				}
			}

			return true;
		}

		/// <summary>
		/// Opens a code and label picker over the entity table, filtered to level p_numZone and to
		/// the earlier links the target level uses, and applies a chosen code through
		/// Action_Valider_Liaison. The picker allows adding, which is routed to
		/// f_Ajoute_Element_Picker.
		/// </summary>
		private void Action_Ouvrir_Picker_Liaison(int p_numZone)
		{
			var picker = new frmPickerCodeLib(_oBag);

			if (!_FormulaireCharge) return;

			picker.ds_ListeCodes = _oPlanning.dsEntite;
			picker.Nom_DataTable = _oPlanning.dsEntite.ENTITE.TableName;
			picker.Nom_Colonne_Code = _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName;
			picker.Nom_Colonne_Libelle = _oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName;

			var txtcode = ((VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + p_numZone.ToString()]);
			var txtLib = ((VSTextBox)grp_Liaison.Controls["txt_Lib_Liaison_" + p_numZone.ToString()]);

			if ((txtcode == null) | (txtLib == null)) return;

			// The code column is as wide as the label part of the code box: its total width minus
			// its input width.
			picker.Largeur_Colonne_Code = txtcode.Width - txtcode.BoxWidth;

			// f_Ajoute_Element_Picker parses this exact text back to find the level, so the two
			// must change together.
			picker.FiltreGrille = "NUM_ENTITE = " + p_numZone.ToString();
			
			picker.SelectionMultiplePermise = false;
			picker.Options_Visible = false;

			claAppGestionConfigEntite oEntite = null;
			
			if (claAppGestionConfigEntite.Factory(_oPlanning, p_numZone, ref oEntite, false))
			{
				picker.Titre_Colonne_Code = oEntite.Enregistrement.LABEL_COD_ENTITE;
				picker.Titre_Colonne_Libelle = oEntite.Enregistrement.LABEL_LIB_ENTITE;
				picker.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1569", "Liste de sélection de '%1'", oEntite.Enregistrement.LABEL_ENTITE);

				claAppGestionConfigEntite oConfig_Entite_Liee = null;

				VSTextBox oVSTxtLiaisonCode, oVSTxtLiaisonLib;
				claAppGestionEntite oEntiteLiee;

				// Every link up to the picked one that the target configuration activates becomes
				// a filter in the picker. The current box code is written into the record first.
				for (int numLiaison = 1; numLiaison <= p_numZone; numLiaison++)
				{
					if ((bool)oEntite.Enregistrement["FLAG_LIAISON_ENTITE_" + numLiaison.ToString()])
					{
						if (claAppGestionConfigEntite.Factory(_oPlanning, numLiaison, ref oConfig_Entite_Liee, false))
						{
							oVSTxtLiaisonCode = (VSTextBox)grp_Liaison.Controls["txt_Code_Liaison_" + numLiaison.ToString()];
							oVSTxtLiaisonLib = (VSTextBox)grp_Liaison.Controls["txt_Lib_Liaison_" + numLiaison.ToString()];
							string valLib = string.Empty;
							if (oVSTxtLiaisonCode != null)
							{
								oEntiteLiee = null;

								if (claAppGestionEntite.Factory(_oPlanning, numLiaison, oVSTxtLiaisonCode.BoxText, ref oEntiteLiee, false))
								{
									oVSTxtLiaisonLib.BoxText = oEntiteLiee.Libelle;
									valLib = oVSTxtLiaisonLib.BoxText;
								}
								ClasseGestion.Enregistrement.set_COD_ENTITE_LIEE(numLiaison, oVSTxtLiaisonCode.BoxText);
								// Derives the COD_ENTITE_LIEE column name for this link from the
								// link 1 column name.
								string cod_entite_liee = _oPlanning.dsEntite.ENTITE.COD_ENTITE_LIEE_1Column.ColumnName.Replace_Format_LastInt(numLiaison.ToString());
								picker.Ajoute_Filtre_Code_Libelle(numLiaison, oVSTxtLiaisonCode.LabelText, cod_entite_liee, "", oConfig_Entite_Liee.Enregistrement.LABEL_COD_ENTITE, oConfig_Entite_Liee.Enregistrement.LABEL_LIB_ENTITE, oVSTxtLiaisonCode.BoxText, valLib, "");
							}

							// Options are shown as soon as one earlier link's configuration is
							// found.
							picker.Options_Visible = true;
						}
					}
				}
			}

			Rectangle temp_rec = txtLib.RectangleToScreen(txtLib.ClientRectangle);
			// The picker opens at the right end of the label box, 16 pixels in from its edge.
			temp_rec.X = temp_rec.X + txtLib.Width - 16;
			picker.Location = temp_rec.Location;
			
			picker.Code_Initial = txtcode.BoxText;
			picker.Autorise_Ajout = true;
			picker.Ajoute_Element += new IfrmPickerCodeLib.Ajoute_ElementEventHandler(f_Ajoute_Element_Picker);
			picker.Formulaire_Configurer();

			if (picker.ShowDialog(this) == DialogResult.OK)
			{
				// Only the first selection is used, since multiple selection is turned off above.
				if (picker._Code_Choisi.Length > 0)
				{
					txtcode.BoxText = picker._Code_Choisi[0];
					txtLib.BoxText = picker._Libelle_Choisi[0];
					// Validated aloud, so the chosen entity's messages can appear while the
					// cascade runs.
					Action_Valider_Liaison(p_numZone, false);
					// Marks the link so the save raises Modification_Entite_Liee for it.
					_tabModifLiaison[p_numZone - 1] = true;
				}
			}

			else
				txtcode.Focus();

			picker.Dispose();
		}
		/// <summary>
		/// The right button of a link label box opens the picker for that link.
		/// </summary>
		private void txt_Lib_Liaison_RightButtonClick(object sender, EventArgs e)
		{
            
            int numPublicParam;
			var vstxt = (VSTextBox)sender;
			// A name whose last character is not a digit throws here, unlike the TryParse used for
			// the left button.
			numPublicParam = int.Parse(vstxt.Name.Substring(vstxt.Name.Length - 1, 1));

			Action_Ouvrir_Picker_Liaison(numPublicParam);
		}

		/// <summary>
		/// Re-checks the link aloud after a code box is validated, and the result is ignored here.
		/// The digit is converted through a double and rounded, which gives the same number for one
		/// digit.
		/// </summary>
		private void txt_Code_Liaison_Validated(object sender, EventArgs e)
		{
			var vstxt = (VSTextBox)sender;

			int numero = (int)Math.Round(Convert.ToDouble(vstxt.Name.Substring(vstxt.Name.Length - 1, 1)));
			Action_Valider_Liaison(numero, false);
		}

		/// <summary>
		/// Cancels the ValidatingValue event when the link check fails. With the Validated handler,
		/// a valid code is checked twice on leaving the box.
		/// </summary>
		private void txt_Code_Liaison_1_Validating(object sender, VSCancelEventArgs e)
		{
			if (sender is VSTextBox)
			{
				var vstxt = (VSTextBox)sender;
				int numero = (int)Math.Round(Convert.ToDouble(vstxt.Name.Substring(vstxt.Name.Length - 1, 1)));
				if (!Action_Valider_Liaison(numero, false))
					e.Cancel = true;
			}
		}
		#endregion

		/// <summary>
		/// Shows the entity's short message in a modal box owned by this form and returns the
		/// button the user pressed through p_arg.Retour.
		/// </summary>
		private void Message_Entite(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_arg)
		{
			p_arg.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
		}

		private void frmDetailEntite_Activated(object sender, EventArgs e)
		{
			// Focus goes to the code box only when activation does not follow a deactivation, so
			// returning from another window keeps the user's focus.
			if (!_blnLostFocus)
				txt_Cod.Focus();

			_blnLostFocus = false;
		}

		/// <summary>
		/// Switching to the notes tab selects and focuses the note pad.
		/// </summary>
		private void ongr_Ressource_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ongr_Ressource.SelectedTab == ong_Memo)
			{
				txt_Note.Select();
				txt_Note.Focus();
				// Puts the caret at the end of the notes when the tab is opened.
				txt_Note.VsRichTextBox1.SelectionStart = txt_Note.BoxText.Length;
			}
		}

		private void frmDetailEntite_Deactivate(object sender, EventArgs e)
		{
			_blnLostFocus = true;
		}

		/// <summary>
		/// Opens a child dialog in add mode for level p_Num_Entite. On OK it returns the new code
		/// and label through the ref parameters and returns true. It returns false if configuration
		/// fails or the user cancels.
		/// </summary>
		private bool f_Affiche_Nouvelle_Entite(ref string p_strCode, ref string p_strLib, int p_Num_Entite)
		{
			// Affiche le formulaire d'ajout d'une entité
			frmDetailEntite frmDetailEntite = new frmDetailEntite(_oBag, _oPlanning, null, new claPaletteDP());
			bool blnResult = false;

			//Boucle pour valoriser la premiere liaison possible
			if (p_Num_Entite > 1)
			{
				// The nearest active link below the requested entity number is forced in the new
				// entity's dialog, using this entity's code for that link.
				for (int i = p_Num_Entite - 1; i >= 1; i--)
				{
					if (_oclaConfigEntite.get_Liaison_Active(i))
					{
						// For example, with p_Num_Entite 4, link 3 inactive and link 2 active
						// here, the child is forced to this record's link-2 code on link 2.
						frmDetailEntite.Cod_Liaison_Force = ClasseGestion.get_Code_Entite_Liee(i);
						frmDetailEntite.Num_Liaison_Force = i;
						break;
					}
				}
			}

			frmDetailEntite.Masque_Suivant = true;

			if (frmDetailEntite.Formulaire_Configurer(eModeSaisie.Ajout, p_Num_Entite, null))
			{
				if (frmDetailEntite.ShowDialog(this) == DialogResult.OK)
				{
					p_strCode = frmDetailEntite.ClasseGestion.Code;
					p_strLib = frmDetailEntite.ClasseGestion.Libelle;
					blnResult = true;
				}
			}

			// The child's record is cancelled in every case before the child is disposed, so an
			// unsaved addition is discarded.
			frmDetailEntite.ClasseGestion.Annuler();
			frmDetailEntite.Dispose();
			frmDetailEntite = null;

			return blnResult;
		}
		/// <summary>
		/// Runs when the user asks the picker to add an element. It reads the level from the picker
		/// filter, opens an add dialog for that level, and hands the new code and label to the
		/// picker.
		/// </summary>
		private void f_Ajoute_Element_Picker(object sender, EventArgs e)
		{
			var oPicker = (frmPickerCodeLib)sender;
			string strCode = string.Empty, strLib = string.Empty;

			// The filter is always written as "NUM_ENTITE = " followed by the link number, so the
			// digits start 13 characters after the match. For "NUM_ENTITE = 3" (length 14) one
			// digit is read. For "NUM_ENTITE = 12" (length 15 or more) two are read. Any other
			// length yields "zz", which fails TryParse, and no entity is offered.
			int int_npos = oPicker.FiltreGrille.IndexOf("NUM_ENTITE =");
			if ((int_npos >= 0))
			{
				string str_Num;
				if ((oPicker.FiltreGrille.Length >= (int_npos + 15)))
					str_Num=oPicker.FiltreGrille.Substring(int_npos + 13, 2);
				else
				if ((oPicker.FiltreGrille.Length == (int_npos + 14)))
					str_Num=oPicker.FiltreGrille.Substring(int_npos + 13, 1);
				else
					str_Num="zz";

				int val1 = 0;
				if (int.TryParse(str_Num, out val1))  
				{
					if (f_Affiche_Nouvelle_Entite(ref strCode, ref strLib, val1))
					{
						oPicker.Nouvel_Element(strCode, strLib);
					}
				}
			}
		}
		/// <summary>
		/// Also wired to Validated. After the value is stored, every zone whose type has a function
		/// number is refreshed, since its displayed value may depend on the zone just changed.
		/// </summary>
		private void ctl_Zp_1_Changement_CodePicker(object sender, EventArgs e)
		{
			var p = (ctlSaisieZoneParametrable)sender;
			// The zone's value goes into the record at once, so dependent zones read the new value
			// when they are refreshed below.
			ClasseGestion.set_Parametre(p.Numero_Zone, p.Valeur);
			p.Invalidate(true);

			for (int i = 1; i <= 10; i++)
			{

				var oTypeParametre = ClasseGestion.get_Type_Parametre(i);
                // The type is converted through int to long, the form claTypeParamComplexe takes.
                var oTypeComplexe = new claTypeParamComplexe((long)(int)oTypeParametre);
				if (oTypeComplexe.NumFonction > 0)
				{
					// The panel is scanned for the zone whose Numero_Zone equals i, since a zone's
					// number and its control name can differ.
					foreach (Control c in pan_Milieu_Vide.Controls)
					{
						if (c.GetType() == typeof(ctlSaisieZoneParametrable))
						{
							if (((ctlSaisieZoneParametrable)c).Numero_Zone == i)
								((ctlSaisieZoneParametrable)c).Actualise();
						}
					}

				}
			}
		}
		#endregion

		~frmDetailEntite()
		{
		}

		/// <summary>
		/// EventHandler adapter wired by the designer; it forwards to the parameterless colour
		/// method.
		/// </summary>
		private void txt_Couleur_RightButton2Click(object sender, EventArgs e)
		{
			txt_Couleur_RightButton2Click();
		}
	}
}
