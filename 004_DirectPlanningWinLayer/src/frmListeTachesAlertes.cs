using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My;
using Microsoft.VisualBasic;

namespace DirectPlanning.WinLayer;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
public partial class frmListeTachesAlertes : Form
{
	private IContainer components;

	internal Panel pnl_Titre;

	internal StatusStrip StatusStrip1;

	internal CustomFlowLayoutPanel FlowLayoutPanel1;

	internal ToolStripStatusLabel ToolStripStatusLabel1;

	internal ToolStrip tsp_Filtre_Liste;

	internal Button btn_unDock;

	internal Button btn_reduceLeft;

	internal Button btn_dockRight;

	internal Button btn_DockLeft;

	internal Panel pnl_Reduce;

	internal Button btn_Reduced_Grow_Reduce;

	internal Button btn_Change_Screen;

	internal Panel pnl_Chargement;

	internal PictureBox pic_Chargement;

	internal Button btn_Options;

	internal Panel pnl_Options;

	internal CalreVo.Controls.VSDateTimeBox dte_Date_Limite_Options;

	internal CalreVo.Controls.VSCheckBox chk_Date_Limite;

	internal CalreVo.Controls.VSCheckBox chk_Alerte_Cycle;

	internal CalreVo.Controls.VSCheckBox chk_Tache_Terminee;

	internal Label lbl_Options;

	internal Label lbl_Chargement;

	private claBag _oBag;

	private DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;

	private claControleurListeAlertes _oControleur;

	private eModeSaisie _ModeSaisie;

	private bool _blnAfficheDetail = false;

	private ToolStrip tsp_Filtre;

	private ctlAlerte _lastAlerte;

	private ctlAlerte _curAlerteMenu;

	private bool _blnSuspended;

	private bool _blnAction;

	private FormWindowState _lastMainWindowState;

	private System.Windows.Forms.Timer _tmrUpdate;

	private Dictionary<long, bool[]> _lstModification;

	private Queue<long> _lstQueue;

	private Dictionary<long, ctlAlerte> _lstControles;

	private int _intLastWidth;

	private int _intLastHeight;

	private bool _blnAncrer;

	private bool _blnAncrerDroite;

	private bool _blnFirstAction;

	private bool _blnReduced;

	private bool _blnMasquageEncours;

	private bool _blnAffichageEncours;

	private bool _blnBasculeEnCours;

	private bool _frmMainMultiScreen;

	private bool _blnFormClosing;

	private long _lngSelectionTacheAttente;

	private bool _blnAnnuleChargement;

	private bool _blnOptionChanger;

	private bool _blnAfficheChargement;

	private frmMain _FrmMain;

	private bool _blnCallLocalisation;

	private Dictionary<string, TexteAlerte> _dicLocalisations;

	private ToolStripComboBox tsi_combo;

	private const int SnapDist = 500;

	private const int STD_WIDTH = 270;

	private const int STD_HEIGHT = 630;

	/// <summary>
	/// Equals the 30-pixel pnl_Titre plus the 25-pixel tsp_Filtre_Liste, the y at which the filling
	/// panels start (55).
	/// </summary>
	private const short HEIGHT_EXTEND = 55;

	private const short STD_REDUCED = 50;

	private List<long> _lstTachesSelectionner;

	private bool _blnCloseAppel;

	private bool _Couleurs_Degradees;

	private bool _AffichageEnCours;

	private bool _Masquage_En_Cours;

	private bool _Suspend_Traitements;

	private bool _Suspend_Timer;

	private Form w_frm;

	private bool _blnInterne;

	private bool _blnresize;

	private Task w_taskActualise;

	private bool _blnActualise_Encours;

	private bool _blnAvoidClear;

	private Task _taskCharger;

	private CancellationTokenSource _clsToken;

	private long _IdlastAlerte;

	public new bool Visible { get => base.Visible; set => base.Visible = value; }

	[System.Diagnostics.DebuggerNonUserCode]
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
			// Sits in finally so the base form is disposed even if disposing components throws.
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// pnl_Titre, tsp_Filtre_Liste and StatusStrip1 are added after the Fill panels so they dock
	/// first. pnl_Chargement, FlowLayoutPanel1 and pnl_Reduce then overlap in the same 254x489 area
	/// below.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	private void InitializeComponent()
	{
		pnl_Titre = new System.Windows.Forms.Panel();
		btn_Options = new System.Windows.Forms.Button();
		btn_Change_Screen = new System.Windows.Forms.Button();
		btn_unDock = new System.Windows.Forms.Button();
		btn_reduceLeft = new System.Windows.Forms.Button();
		btn_dockRight = new System.Windows.Forms.Button();
		btn_DockLeft = new System.Windows.Forms.Button();
		pnl_Reduce = new System.Windows.Forms.Panel();
		btn_Reduced_Grow_Reduce = new System.Windows.Forms.Button();
		StatusStrip1 = new System.Windows.Forms.StatusStrip();
		ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
		tsp_Filtre_Liste = new System.Windows.Forms.ToolStrip();
		pnl_Chargement = new System.Windows.Forms.Panel();
		pic_Chargement = new System.Windows.Forms.PictureBox();
		lbl_Chargement = new System.Windows.Forms.Label();
		pnl_Options = new System.Windows.Forms.Panel();
		lbl_Options = new System.Windows.Forms.Label();
		dte_Date_Limite_Options = new CalreVo.Controls.VSDateTimeBox();
		chk_Date_Limite = new CalreVo.Controls.VSCheckBox();
		chk_Alerte_Cycle = new CalreVo.Controls.VSCheckBox();
		chk_Tache_Terminee = new CalreVo.Controls.VSCheckBox();
		FlowLayoutPanel1 = new DirectPlanning.WinLayer.CustomFlowLayoutPanel();
		((System.Windows.Forms.Control)pnl_Titre).SuspendLayout();
		((System.Windows.Forms.Control)pnl_Reduce).SuspendLayout();
		((System.Windows.Forms.Control)StatusStrip1).SuspendLayout();
		((System.Windows.Forms.Control)pnl_Chargement).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pic_Chargement).BeginInit();
		((System.Windows.Forms.Control)pnl_Options).SuspendLayout();
		((System.Windows.Forms.Control)this).SuspendLayout();
		((System.Windows.Forms.Control)pnl_Titre).Controls.Add((System.Windows.Forms.Control)(object)btn_Options);
		((System.Windows.Forms.Control)pnl_Titre).Controls.Add((System.Windows.Forms.Control)(object)btn_Change_Screen);
		((System.Windows.Forms.Control)pnl_Titre).Controls.Add((System.Windows.Forms.Control)(object)btn_unDock);
		((System.Windows.Forms.Control)pnl_Titre).Controls.Add((System.Windows.Forms.Control)(object)btn_reduceLeft);
		((System.Windows.Forms.Control)pnl_Titre).Controls.Add((System.Windows.Forms.Control)(object)btn_dockRight);
		((System.Windows.Forms.Control)pnl_Titre).Controls.Add((System.Windows.Forms.Control)(object)btn_DockLeft);
		((System.Windows.Forms.Control)pnl_Titre).Dock = System.Windows.Forms.DockStyle.Top;
		((System.Windows.Forms.Control)pnl_Titre).Location = new System.Drawing.Point(0, 0);
		((System.Windows.Forms.Control)pnl_Titre).Name = "pnl_Titre";
		((System.Windows.Forms.Control)pnl_Titre).Size = new System.Drawing.Size(254, 30);
		((System.Windows.Forms.Control)pnl_Titre).TabIndex = 0;
		((System.Windows.Forms.Control)pnl_Titre).Paint += new System.Windows.Forms.PaintEventHandler(pnl_Titre_Paint);
		((System.Windows.Forms.Control)btn_Options).Anchor = System.Windows.Forms.AnchorStyles.Top;
		((System.Windows.Forms.ButtonBase)btn_Options).Image = My.Resources.Images.engrenage16;
		((System.Windows.Forms.Control)btn_Options).Location = new System.Drawing.Point(107, 3);
		((System.Windows.Forms.Control)btn_Options).Name = "btn_Options";
		((System.Windows.Forms.Control)btn_Options).Size = new System.Drawing.Size(34, 24);
		((System.Windows.Forms.Control)btn_Options).TabIndex = 6;
		btn_Options.UseVisualStyleBackColor = true;
		((System.Windows.Forms.Control)btn_Options).Click += new System.EventHandler(btn_Options_Click);
		((System.Windows.Forms.Control)btn_Change_Screen).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		((System.Windows.Forms.ButtonBase)btn_Change_Screen).Image = My.Resources.Images.bascule_ecran_16;
		((System.Windows.Forms.Control)btn_Change_Screen).Location = new System.Drawing.Point(217, 3);
		((System.Windows.Forms.Control)btn_Change_Screen).Name = "btn_Change_Screen";
		((System.Windows.Forms.Control)btn_Change_Screen).Size = new System.Drawing.Size(34, 24);
		((System.Windows.Forms.Control)btn_Change_Screen).TabIndex = 5;
		btn_Change_Screen.UseVisualStyleBackColor = true;
		((System.Windows.Forms.Control)btn_Change_Screen).Click += new System.EventHandler(btn_Change_Screen_Click);
		((System.Windows.Forms.Control)btn_unDock).Anchor = System.Windows.Forms.AnchorStyles.Top;
		((System.Windows.Forms.Control)btn_unDock).Location = new System.Drawing.Point(107, 3);
		((System.Windows.Forms.Control)btn_unDock).Name = "btn_unDock";
		((System.Windows.Forms.Control)btn_unDock).Size = new System.Drawing.Size(34, 24);
		((System.Windows.Forms.Control)btn_unDock).TabIndex = 3;
		btn_unDock.UseVisualStyleBackColor = true;
		((System.Windows.Forms.Control)btn_unDock).Visible = false;
		((System.Windows.Forms.Control)btn_unDock).Click += new System.EventHandler(btn_unDock_Click);
		((System.Windows.Forms.ButtonBase)btn_reduceLeft).Image = My.Resources.Images.reduire_gauche_16;
		((System.Windows.Forms.Control)btn_reduceLeft).Location = new System.Drawing.Point(3, 3);
		((System.Windows.Forms.Control)btn_reduceLeft).Name = "btn_reduceLeft";
		((System.Windows.Forms.Control)btn_reduceLeft).Size = new System.Drawing.Size(34, 24);
		((System.Windows.Forms.Control)btn_reduceLeft).TabIndex = 1;
		btn_reduceLeft.UseVisualStyleBackColor = true;
		((System.Windows.Forms.Control)btn_reduceLeft).Click += new System.EventHandler(btn_reduceLeft_Click);
		((System.Windows.Forms.Control)btn_dockRight).Anchor = System.Windows.Forms.AnchorStyles.Top;
		((System.Windows.Forms.ButtonBase)btn_dockRight).Image = My.Resources.Images.Dock_Droite;
		((System.Windows.Forms.Control)btn_dockRight).Location = new System.Drawing.Point(147, 3);
		((System.Windows.Forms.Control)btn_dockRight).Name = "btn_dockRight";
		((System.Windows.Forms.Control)btn_dockRight).Size = new System.Drawing.Size(29, 24);
		((System.Windows.Forms.Control)btn_dockRight).TabIndex = 4;
		btn_dockRight.UseVisualStyleBackColor = true;
		((System.Windows.Forms.Control)btn_dockRight).Click += new System.EventHandler(btn_dockRight_Click);
		((System.Windows.Forms.Control)btn_DockLeft).Anchor = System.Windows.Forms.AnchorStyles.Top;
		((System.Windows.Forms.ButtonBase)btn_DockLeft).Image = My.Resources.Images.Dock_Gauche;
		((System.Windows.Forms.Control)btn_DockLeft).Location = new System.Drawing.Point(72, 3);
		((System.Windows.Forms.Control)btn_DockLeft).Name = "btn_DockLeft";
		((System.Windows.Forms.Control)btn_DockLeft).Size = new System.Drawing.Size(29, 24);
		((System.Windows.Forms.Control)btn_DockLeft).TabIndex = 2;
		btn_DockLeft.UseVisualStyleBackColor = true;
		((System.Windows.Forms.Control)btn_DockLeft).Click += new System.EventHandler(btn_DockLeft_Click);
		((System.Windows.Forms.Control)pnl_Reduce).Controls.Add((System.Windows.Forms.Control)(object)btn_Reduced_Grow_Reduce);
		((System.Windows.Forms.Control)pnl_Reduce).Dock = System.Windows.Forms.DockStyle.Fill;
		((System.Windows.Forms.Control)pnl_Reduce).Location = new System.Drawing.Point(0, 55);
		((System.Windows.Forms.Control)pnl_Reduce).Name = "pnl_Reduce";
		((System.Windows.Forms.Control)pnl_Reduce).Size = new System.Drawing.Size(254, 489);
		((System.Windows.Forms.Control)pnl_Reduce).TabIndex = 0;
		((System.Windows.Forms.Control)pnl_Reduce).Paint += new System.Windows.Forms.PaintEventHandler(pnl_Reduce_Paint);
		((System.Windows.Forms.Control)pnl_Reduce).DoubleClick += new System.EventHandler(pnl_Reduce_DoubleClick);
		((System.Windows.Forms.ButtonBase)btn_Reduced_Grow_Reduce).Image = My.Resources.Images.reduire_gauche_16;
		((System.Windows.Forms.Control)btn_Reduced_Grow_Reduce).Location = new System.Drawing.Point(3, 3);
		((System.Windows.Forms.Control)btn_Reduced_Grow_Reduce).Name = "btn_Reduced_Grow_Reduce";
		((System.Windows.Forms.Control)btn_Reduced_Grow_Reduce).Size = new System.Drawing.Size(29, 24);
		((System.Windows.Forms.Control)btn_Reduced_Grow_Reduce).TabIndex = 8;
		btn_Reduced_Grow_Reduce.UseVisualStyleBackColor = true;
		((System.Windows.Forms.Control)btn_Reduced_Grow_Reduce).Click += new System.EventHandler(btn_Reduced_ReduceLeft_Click);
		((System.Windows.Forms.ToolStrip)StatusStrip1).Items.AddRange(new System.Windows.Forms.ToolStripItem[1] { ToolStripStatusLabel1 });
		((System.Windows.Forms.Control)StatusStrip1).Location = new System.Drawing.Point(0, 544);
		((System.Windows.Forms.Control)StatusStrip1).Name = "StatusStrip1";
		((System.Windows.Forms.Control)StatusStrip1).Size = new System.Drawing.Size(254, 22);
		StatusStrip1.SizingGrip = false;
		((System.Windows.Forms.Control)StatusStrip1).TabIndex = 2;
		((System.Windows.Forms.Control)StatusStrip1).Text = "StatusStrip1";
		((System.Windows.Forms.ToolStripItem)ToolStripStatusLabel1).Name = "ToolStripStatusLabel1";
		((System.Windows.Forms.ToolStripItem)ToolStripStatusLabel1).Size = new System.Drawing.Size(119, 17);
		((System.Windows.Forms.ToolStripItem)ToolStripStatusLabel1).Text = "ToolStripStatusLabel1";
		((System.Windows.Forms.Control)tsp_Filtre_Liste).Location = new System.Drawing.Point(0, 30);
		((System.Windows.Forms.Control)tsp_Filtre_Liste).Name = "tsp_Filtre_Liste";
		((System.Windows.Forms.Control)tsp_Filtre_Liste).Size = new System.Drawing.Size(254, 25);
		((System.Windows.Forms.Control)tsp_Filtre_Liste).TabIndex = 6;
		((System.Windows.Forms.Control)tsp_Filtre_Liste).Text = "ToolStrip1";
		((System.Windows.Forms.Control)pnl_Chargement).Controls.Add((System.Windows.Forms.Control)(object)pic_Chargement);
		((System.Windows.Forms.Control)pnl_Chargement).Controls.Add((System.Windows.Forms.Control)(object)lbl_Chargement);
		((System.Windows.Forms.Control)pnl_Chargement).Dock = System.Windows.Forms.DockStyle.Fill;
		((System.Windows.Forms.Control)pnl_Chargement).Location = new System.Drawing.Point(0, 55);
		((System.Windows.Forms.Control)pnl_Chargement).Name = "pnl_Chargement";
		((System.Windows.Forms.Control)pnl_Chargement).Size = new System.Drawing.Size(254, 489);
		((System.Windows.Forms.Control)pnl_Chargement).TabIndex = 7;
		((System.Windows.Forms.Control)pnl_Chargement).Visible = false;
		((System.Windows.Forms.Control)pic_Chargement).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		pic_Chargement.Image = My.Resources.Images.Chargement_Volume;
		((System.Windows.Forms.Control)pic_Chargement).Location = new System.Drawing.Point(12, 107);
		((System.Windows.Forms.Control)pic_Chargement).Name = "pic_Chargement";
		((System.Windows.Forms.Control)pic_Chargement).Size = new System.Drawing.Size(230, 135);
		pic_Chargement.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		pic_Chargement.TabIndex = 1;
		pic_Chargement.TabStop = false;
		((System.Windows.Forms.Control)lbl_Chargement).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		((System.Windows.Forms.Control)lbl_Chargement).AutoSize = true;
		((System.Windows.Forms.Control)lbl_Chargement).Location = new System.Drawing.Point(12, 322);
		((System.Windows.Forms.Control)lbl_Chargement).MinimumSize = new System.Drawing.Size(230, 22);
		((System.Windows.Forms.Control)lbl_Chargement).Name = "lbl_Chargement";
		((System.Windows.Forms.Control)lbl_Chargement).Size = new System.Drawing.Size(230, 22);
		((System.Windows.Forms.Control)lbl_Chargement).TabIndex = 0;
		((System.Windows.Forms.Control)lbl_Chargement).Text = "Label1";
		((System.Windows.Forms.Control)pnl_Options).Controls.Add((System.Windows.Forms.Control)(object)lbl_Options);
		((System.Windows.Forms.Control)pnl_Options).Controls.Add((System.Windows.Forms.Control)(object)dte_Date_Limite_Options);
		((System.Windows.Forms.Control)pnl_Options).Controls.Add((System.Windows.Forms.Control)(object)chk_Date_Limite);
		((System.Windows.Forms.Control)pnl_Options).Controls.Add((System.Windows.Forms.Control)(object)chk_Alerte_Cycle);
		((System.Windows.Forms.Control)pnl_Options).Controls.Add((System.Windows.Forms.Control)(object)chk_Tache_Terminee);
		((System.Windows.Forms.Control)pnl_Options).Location = new System.Drawing.Point(0, 30);
		((System.Windows.Forms.Control)pnl_Options).Name = "pnl_Options";
		((System.Windows.Forms.Control)pnl_Options).Size = new System.Drawing.Size(254, 104);
		((System.Windows.Forms.Control)pnl_Options).TabIndex = 8;
		((System.Windows.Forms.Control)pnl_Options).Visible = false;
		((System.Windows.Forms.Control)lbl_Options).AutoSize = true;
		((System.Windows.Forms.Control)lbl_Options).Location = new System.Drawing.Point(12, 12);
		((System.Windows.Forms.Control)lbl_Options).Name = "lbl_Options";
		((System.Windows.Forms.Control)lbl_Options).Size = new System.Drawing.Size(115, 13);
		((System.Windows.Forms.Control)lbl_Options).TabIndex = 4;
		((System.Windows.Forms.Control)lbl_Options).Text = "Exclure les alertes sur :";
		dte_Date_Limite_Options.BoxWidth = 65;
		dte_Date_Limite_Options.Creneau = 30;
		dte_Date_Limite_Options.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		((System.Windows.Forms.Control)dte_Date_Limite_Options).Location = new System.Drawing.Point(147, 62);
		((System.Windows.Forms.Control)dte_Date_Limite_Options).Name = "dte_Date_Limite_Options";
		dte_Date_Limite_Options.ReadOnly = true;
		((System.Windows.Forms.Control)dte_Date_Limite_Options).Size = new System.Drawing.Size(95, 20);
		((System.Windows.Forms.Control)dte_Date_Limite_Options).TabIndex = 3;
		dte_Date_Limite_Options.TimeBtnVisible = true;
		dte_Date_Limite_Options.Validated += new System.EventHandler(dte_Date_Limite_Options_Validated);
		chk_Date_Limite.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Date_Limite.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Date_Limite.ImageList = null;
		chk_Date_Limite.LabelAutoSize = false;
		chk_Date_Limite.LabelText = "Les taches avant le :";
		((System.Windows.Forms.Control)chk_Date_Limite).Location = new System.Drawing.Point(8, 62);
		((System.Windows.Forms.Control)chk_Date_Limite).Name = "chk_Date_Limite";
		((System.Windows.Forms.Control)chk_Date_Limite).Size = new System.Drawing.Size(222, 20);
		((System.Windows.Forms.Control)chk_Date_Limite).TabIndex = 2;
		chk_Date_Limite.CheckedChanged += new System.EventHandler(chk_Date_Limite_CheckedChanged);
		chk_Alerte_Cycle.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Alerte_Cycle.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Alerte_Cycle.ImageList = null;
		chk_Alerte_Cycle.LabelAutoSize = false;
		chk_Alerte_Cycle.LabelText = "Les alertes de cycle";
		((System.Windows.Forms.Control)chk_Alerte_Cycle).Location = new System.Drawing.Point(8, 62);
		((System.Windows.Forms.Control)chk_Alerte_Cycle).Name = "chk_Alerte_Cycle";
		((System.Windows.Forms.Control)chk_Alerte_Cycle).Size = new System.Drawing.Size(222, 20);
		((System.Windows.Forms.Control)chk_Alerte_Cycle).TabIndex = 1;
		((System.Windows.Forms.Control)chk_Alerte_Cycle).Visible = false;
		chk_Alerte_Cycle.CheckedChanged += new System.EventHandler(chk_Alerte_Cycle_CheckedChanged);
		chk_Tache_Terminee.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Tache_Terminee.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Tache_Terminee.ImageList = null;
		chk_Tache_Terminee.LabelAutoSize = false;
		chk_Tache_Terminee.LabelText = "les taches terminée";
		((System.Windows.Forms.Control)chk_Tache_Terminee).Location = new System.Drawing.Point(8, 36);
		((System.Windows.Forms.Control)chk_Tache_Terminee).Name = "chk_Tache_Terminee";
		((System.Windows.Forms.Control)chk_Tache_Terminee).Size = new System.Drawing.Size(222, 20);
		((System.Windows.Forms.Control)chk_Tache_Terminee).TabIndex = 0;
		chk_Tache_Terminee.CheckedChanged += new System.EventHandler(chk_Tache_Terminee_CheckedChanged);
		((System.Windows.Forms.ScrollableControl)FlowLayoutPanel1).AutoScroll = true;
		((System.Windows.Forms.Control)FlowLayoutPanel1).Dock = System.Windows.Forms.DockStyle.Fill;
		((System.Windows.Forms.Control)FlowLayoutPanel1).Location = new System.Drawing.Point(0, 55);
		((System.Windows.Forms.Control)FlowLayoutPanel1).Name = "FlowLayoutPanel1";
		((System.Windows.Forms.Control)FlowLayoutPanel1).Size = new System.Drawing.Size(254, 489);
		((System.Windows.Forms.Control)FlowLayoutPanel1).TabIndex = 4;
		((System.Windows.Forms.ScrollableControl)FlowLayoutPanel1).Scroll += new System.Windows.Forms.ScrollEventHandler(FlowLayoutPanel1_Scroll);
		((System.Windows.Forms.Control)FlowLayoutPanel1).Click += new System.EventHandler(FlowLayoutPanel1_Click);
		((System.Windows.Forms.Form)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		((System.Windows.Forms.Form)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		((System.Windows.Forms.Form)this).ClientSize = new System.Drawing.Size(254, 566);
		((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)pnl_Options);
		((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)pnl_Chargement);
		((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)FlowLayoutPanel1);
		((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)pnl_Reduce);
		((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)tsp_Filtre_Liste);
		((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)StatusStrip1);
		((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)pnl_Titre);
		this.DoubleBuffered = true;
		((System.Windows.Forms.Form)this).FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		((System.Windows.Forms.Form)this).KeyPreview = true;
		((System.Windows.Forms.Form)this).MaximizeBox = false;
		((System.Windows.Forms.Form)this).MinimizeBox = false;
		((System.Windows.Forms.Control)this).Name = "frmListeTachesAlertes";
		((System.Windows.Forms.Form)this).SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		((System.Windows.Forms.Form)this).Activated += new System.EventHandler(frmListeTachesAlertes_Activated);
		((System.Windows.Forms.Form)this).FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmListeTachesAlertes_FormClosing);
		((System.Windows.Forms.Form)this).FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmListeTachesAlertes_FormClosed);
		((System.Windows.Forms.Form)this).Shown += new System.EventHandler(frmListeTachesAlertes_Shown);
		((System.Windows.Forms.Form)this).ResizeEnd += new System.EventHandler(frmListeTachesAlertes_ResizeEnd);
		((System.Windows.Forms.Control)this).GotFocus += new System.EventHandler(frmListeTachesAlertes_GotFocus);
		((System.Windows.Forms.Control)this).KeyDown += new System.Windows.Forms.KeyEventHandler(frmListeTachesAlertes_KeyDown);
		((System.Windows.Forms.Control)this).Leave += new System.EventHandler(frmListeTachesAlertes_Leave);
		((System.Windows.Forms.Control)this).Move += new System.EventHandler(frmListeTachesAlertes_Move);
		((System.Windows.Forms.Control)this).Resize += new System.EventHandler(frmListeTachesAlertes_Resize);
		((System.ComponentModel.Component)this).Disposed += new System.EventHandler(frmListeTachesAlertes_Disposed);
		((System.Windows.Forms.Control)pnl_Titre).ResumeLayout(false);
		((System.Windows.Forms.Control)pnl_Reduce).ResumeLayout(false);
		((System.Windows.Forms.Control)StatusStrip1).ResumeLayout(false);
		((System.Windows.Forms.Control)StatusStrip1).PerformLayout();
		((System.Windows.Forms.Control)pnl_Chargement).ResumeLayout(false);
		((System.Windows.Forms.Control)pnl_Chargement).PerformLayout();
		((System.ComponentModel.ISupportInitialize)pic_Chargement).EndInit();
		((System.Windows.Forms.Control)pnl_Options).ResumeLayout(false);
		((System.Windows.Forms.Control)pnl_Options).PerformLayout();
		((System.Windows.Forms.Control)this).ResumeLayout(false);
		((System.Windows.Forms.Control)this).PerformLayout();
	}

	/// <summary>
	/// Off the UI thread the move is queued with BeginInvoke and true is returned before it runs.
	/// While _blnAffichageEncours or _blnSuspended is set, the move is dropped but true is still
	/// returned. So the result only reflects SetWindowPos when called on the UI thread.
	/// </summary>
	public bool MySetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
	{
		if (base.InvokeRequired)
		{
			if (!_blnAffichageEncours && !_blnSuspended)
			{
				base.BeginInvoke((Delegate)new Action(delegate
				{
					f_Invoke_SetWindowsPos(hWndInsertAfter, X, Y, cx, cy, uFlags);
				}));
				return true;
			}
			return true;
		}
		return SetWindowPos(hWnd, hWndInsertAfter, X, Y, cx, cy, uFlags);
	}

	/// <summary>
	/// Runs on the UI thread and always targets this form's own handle, so it takes no hWnd.
	/// Exceptions from the call are discarded.
	/// </summary>
	private void f_Invoke_SetWindowsPos(int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
	{
		try
		{
			if (this != null)
			{
				SetWindowPos((int)(IntPtr)base.Handle, hWndInsertAfter, X, Y, cx, cy, uFlags);
			}
		}
		catch
		{
		}
	}

	[DllImport("user32.dll", CharSet = CharSet.Auto)]
	private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

	[DllImport("user32.dll")]
	public static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

	public event SuspendedChangeEventHandler SuspendedChange;

	public event AffichageEnCoursChangeEventHandler AffichageEnCoursChange;
}
