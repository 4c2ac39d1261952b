/*
 * Lays out a sizable tool window and moves it on screen. InitializeComponent builds the window's
 * pieces: a title bar of dock, reduce, screen-switch and options buttons, a filter tool strip, and
 * a status strip. Below them, a loading panel, a scrolling flow panel and a reduced panel all fill
 * the same area, and a hidden options panel sits over the top. The same method wires clicks,
 * resizes, moves, key presses and closing to the form's handlers. MySetWindowPos moves the window
 * through the Win32 SetWindowPos call and hands the move to the UI thread when called from another
 * thread.
 */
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

	/// <summary>
	/// Sits at the same (107,3) spot as btn_Options and starts hidden, so at most one of the two
	/// shows unless code toggles both.
	/// </summary>
	internal Button btn_unDock;

	internal Button btn_reduceLeft;

	internal Button btn_dockRight;

	internal Button btn_DockLeft;

	/// <summary>
	/// Shares the 254x489 fill area with pnl_Chargement and FlowLayoutPanel1, so only the front
	/// visible one is seen.
	/// </summary>
	internal Panel pnl_Reduce;

	internal Button btn_Reduced_Grow_Reduce;

	internal Button btn_Change_Screen;

	internal Panel pnl_Chargement;

	internal PictureBox pic_Chargement;

	internal Button btn_Options;

	/// <summary>
	/// Not docked: it is placed at y=30 with a height of 104, so when shown it covers the filter
	/// strip and the top of the list.
	/// </summary>
	internal Panel pnl_Options;

	internal CalreVo.Controls.VSDateTimeBox dte_Date_Limite_Options;

	internal CalreVo.Controls.VSCheckBox chk_Date_Limite;

	/// <summary>
	/// Placed at (8,62) like chk_Date_Limite and starts hidden, so the two check boxes overlap in
	/// the options panel.
	/// </summary>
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

	/// <summary>
	/// Forwards straight to base.Visible, so it behaves the same whether reached through this type
	/// or a Form reference.
	/// </summary>
	public new bool Visible { get => base.Visible; set => base.Visible = value; }

	[System.Diagnostics.DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		try
		{
			// With disposing false, managed parts are left alone, as the standard dispose pattern
			// requires for finalizer calls.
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
		pnl_Titre.SuspendLayout();
		pnl_Reduce.SuspendLayout();
		StatusStrip1.SuspendLayout();
		pnl_Chargement.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pic_Chargement).BeginInit();
		pnl_Options.SuspendLayout();
		this.SuspendLayout();
		pnl_Titre.Controls.Add(btn_Options);
		pnl_Titre.Controls.Add(btn_Change_Screen);
		pnl_Titre.Controls.Add(btn_unDock);
		pnl_Titre.Controls.Add(btn_reduceLeft);
		pnl_Titre.Controls.Add(btn_dockRight);
		pnl_Titre.Controls.Add(btn_DockLeft);
		pnl_Titre.Dock = System.Windows.Forms.DockStyle.Top;
		pnl_Titre.Location = new System.Drawing.Point(0, 0);
		pnl_Titre.Name = "pnl_Titre";
		pnl_Titre.Size = new System.Drawing.Size(254, 30);
		pnl_Titre.TabIndex = 0;
		pnl_Titre.Paint += new System.Windows.Forms.PaintEventHandler(pnl_Titre_Paint);
		btn_Options.Anchor = System.Windows.Forms.AnchorStyles.Top;
		btn_Options.Image = My.Resources.Images.engrenage16;
		btn_Options.Location = new System.Drawing.Point(107, 3);
		btn_Options.Name = "btn_Options";
		btn_Options.Size = new System.Drawing.Size(34, 24);
		btn_Options.TabIndex = 6;
		btn_Options.UseVisualStyleBackColor = true;
		btn_Options.Click += new System.EventHandler(btn_Options_Click);
		btn_Change_Screen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		btn_Change_Screen.Image = My.Resources.Images.bascule_ecran_16;
		btn_Change_Screen.Location = new System.Drawing.Point(217, 3);
		btn_Change_Screen.Name = "btn_Change_Screen";
		btn_Change_Screen.Size = new System.Drawing.Size(34, 24);
		btn_Change_Screen.TabIndex = 5;
		btn_Change_Screen.UseVisualStyleBackColor = true;
		btn_Change_Screen.Click += new System.EventHandler(btn_Change_Screen_Click);
		btn_unDock.Anchor = System.Windows.Forms.AnchorStyles.Top;
		btn_unDock.Location = new System.Drawing.Point(107, 3);
		btn_unDock.Name = "btn_unDock";
		btn_unDock.Size = new System.Drawing.Size(34, 24);
		btn_unDock.TabIndex = 3;
		btn_unDock.UseVisualStyleBackColor = true;
		btn_unDock.Visible = false;
		btn_unDock.Click += new System.EventHandler(btn_unDock_Click);
		btn_reduceLeft.Image = My.Resources.Images.reduire_gauche_16;
		btn_reduceLeft.Location = new System.Drawing.Point(3, 3);
		btn_reduceLeft.Name = "btn_reduceLeft";
		btn_reduceLeft.Size = new System.Drawing.Size(34, 24);
		btn_reduceLeft.TabIndex = 1;
		btn_reduceLeft.UseVisualStyleBackColor = true;
		btn_reduceLeft.Click += new System.EventHandler(btn_reduceLeft_Click);
		btn_dockRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
		btn_dockRight.Image = My.Resources.Images.Dock_Droite;
		btn_dockRight.Location = new System.Drawing.Point(147, 3);
		btn_dockRight.Name = "btn_dockRight";
		btn_dockRight.Size = new System.Drawing.Size(29, 24);
		btn_dockRight.TabIndex = 4;
		btn_dockRight.UseVisualStyleBackColor = true;
		btn_dockRight.Click += new System.EventHandler(btn_dockRight_Click);
		btn_DockLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
		btn_DockLeft.Image = My.Resources.Images.Dock_Gauche;
		btn_DockLeft.Location = new System.Drawing.Point(72, 3);
		btn_DockLeft.Name = "btn_DockLeft";
		btn_DockLeft.Size = new System.Drawing.Size(29, 24);
		btn_DockLeft.TabIndex = 2;
		btn_DockLeft.UseVisualStyleBackColor = true;
		btn_DockLeft.Click += new System.EventHandler(btn_DockLeft_Click);
		pnl_Reduce.Controls.Add(btn_Reduced_Grow_Reduce);
		pnl_Reduce.Dock = System.Windows.Forms.DockStyle.Fill;
		pnl_Reduce.Location = new System.Drawing.Point(0, 55);
		pnl_Reduce.Name = "pnl_Reduce";
		pnl_Reduce.Size = new System.Drawing.Size(254, 489);
		pnl_Reduce.TabIndex = 0;
		pnl_Reduce.Paint += new System.Windows.Forms.PaintEventHandler(pnl_Reduce_Paint);
		pnl_Reduce.DoubleClick += new System.EventHandler(pnl_Reduce_DoubleClick);
		btn_Reduced_Grow_Reduce.Image = My.Resources.Images.reduire_gauche_16;
		btn_Reduced_Grow_Reduce.Location = new System.Drawing.Point(3, 3);
		btn_Reduced_Grow_Reduce.Name = "btn_Reduced_Grow_Reduce";
		btn_Reduced_Grow_Reduce.Size = new System.Drawing.Size(29, 24);
		btn_Reduced_Grow_Reduce.TabIndex = 8;
		btn_Reduced_Grow_Reduce.UseVisualStyleBackColor = true;
		btn_Reduced_Grow_Reduce.Click += new System.EventHandler(btn_Reduced_ReduceLeft_Click);
		StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[1] { ToolStripStatusLabel1 });
		StatusStrip1.Location = new System.Drawing.Point(0, 544);
		StatusStrip1.Name = "StatusStrip1";
		StatusStrip1.Size = new System.Drawing.Size(254, 22);
		StatusStrip1.SizingGrip = false;
		StatusStrip1.TabIndex = 2;
		StatusStrip1.Text = "StatusStrip1";
		ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
		ToolStripStatusLabel1.Size = new System.Drawing.Size(119, 17);
		ToolStripStatusLabel1.Text = "ToolStripStatusLabel1";
		tsp_Filtre_Liste.Location = new System.Drawing.Point(0, 30);
		tsp_Filtre_Liste.Name = "tsp_Filtre_Liste";
		tsp_Filtre_Liste.Size = new System.Drawing.Size(254, 25);
		tsp_Filtre_Liste.TabIndex = 6;
		tsp_Filtre_Liste.Text = "ToolStrip1";
		pnl_Chargement.Controls.Add(pic_Chargement);
		pnl_Chargement.Controls.Add(lbl_Chargement);
		pnl_Chargement.Dock = System.Windows.Forms.DockStyle.Fill;
		pnl_Chargement.Location = new System.Drawing.Point(0, 55);
		pnl_Chargement.Name = "pnl_Chargement";
		pnl_Chargement.Size = new System.Drawing.Size(254, 489);
		pnl_Chargement.TabIndex = 7;
		pnl_Chargement.Visible = false;
		pic_Chargement.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		pic_Chargement.Image = My.Resources.Images.Chargement_Volume;
		pic_Chargement.Location = new System.Drawing.Point(12, 107);
		pic_Chargement.Name = "pic_Chargement";
		pic_Chargement.Size = new System.Drawing.Size(230, 135);
		pic_Chargement.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		pic_Chargement.TabIndex = 1;
		pic_Chargement.TabStop = false;
		lbl_Chargement.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		lbl_Chargement.AutoSize = true;
		lbl_Chargement.Location = new System.Drawing.Point(12, 322);
		lbl_Chargement.MinimumSize = new System.Drawing.Size(230, 22);
		lbl_Chargement.Name = "lbl_Chargement";
		lbl_Chargement.Size = new System.Drawing.Size(230, 22);
		lbl_Chargement.TabIndex = 0;
		lbl_Chargement.Text = "Label1";
		pnl_Options.Controls.Add(lbl_Options);
		pnl_Options.Controls.Add(dte_Date_Limite_Options);
		pnl_Options.Controls.Add(chk_Date_Limite);
		pnl_Options.Controls.Add(chk_Alerte_Cycle);
		pnl_Options.Controls.Add(chk_Tache_Terminee);
		pnl_Options.Location = new System.Drawing.Point(0, 30);
		pnl_Options.Name = "pnl_Options";
		pnl_Options.Size = new System.Drawing.Size(254, 104);
		pnl_Options.TabIndex = 8;
		pnl_Options.Visible = false;
		lbl_Options.AutoSize = true;
		lbl_Options.Location = new System.Drawing.Point(12, 12);
		lbl_Options.Name = "lbl_Options";
		lbl_Options.Size = new System.Drawing.Size(115, 13);
		lbl_Options.TabIndex = 4;
		lbl_Options.Text = "Exclure les alertes sur :";
		dte_Date_Limite_Options.BoxWidth = 65;
		dte_Date_Limite_Options.Creneau = 30;
		dte_Date_Limite_Options.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dte_Date_Limite_Options.Location = new System.Drawing.Point(147, 62);
		dte_Date_Limite_Options.Name = "dte_Date_Limite_Options";
		dte_Date_Limite_Options.ReadOnly = true;
		dte_Date_Limite_Options.Size = new System.Drawing.Size(95, 20);
		dte_Date_Limite_Options.TabIndex = 3;
		dte_Date_Limite_Options.TimeBtnVisible = true;
		dte_Date_Limite_Options.Validated += new System.EventHandler(dte_Date_Limite_Options_Validated);
		chk_Date_Limite.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Date_Limite.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Date_Limite.ImageList = null;
		chk_Date_Limite.LabelAutoSize = false;
		chk_Date_Limite.LabelText = "Les taches avant le :";
		chk_Date_Limite.Location = new System.Drawing.Point(8, 62);
		chk_Date_Limite.Name = "chk_Date_Limite";
		chk_Date_Limite.Size = new System.Drawing.Size(222, 20);
		chk_Date_Limite.TabIndex = 2;
		chk_Date_Limite.CheckedChanged += new System.EventHandler(chk_Date_Limite_CheckedChanged);
		chk_Alerte_Cycle.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Alerte_Cycle.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Alerte_Cycle.ImageList = null;
		chk_Alerte_Cycle.LabelAutoSize = false;
		chk_Alerte_Cycle.LabelText = "Les alertes de cycle";
		chk_Alerte_Cycle.Location = new System.Drawing.Point(8, 62);
		chk_Alerte_Cycle.Name = "chk_Alerte_Cycle";
		chk_Alerte_Cycle.Size = new System.Drawing.Size(222, 20);
		chk_Alerte_Cycle.TabIndex = 1;
		chk_Alerte_Cycle.Visible = false;
		chk_Alerte_Cycle.CheckedChanged += new System.EventHandler(chk_Alerte_Cycle_CheckedChanged);
		chk_Tache_Terminee.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Tache_Terminee.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Tache_Terminee.ImageList = null;
		chk_Tache_Terminee.LabelAutoSize = false;
		chk_Tache_Terminee.LabelText = "les taches terminée";
		chk_Tache_Terminee.Location = new System.Drawing.Point(8, 36);
		chk_Tache_Terminee.Name = "chk_Tache_Terminee";
		chk_Tache_Terminee.Size = new System.Drawing.Size(222, 20);
		chk_Tache_Terminee.TabIndex = 0;
		chk_Tache_Terminee.CheckedChanged += new System.EventHandler(chk_Tache_Terminee_CheckedChanged);
		FlowLayoutPanel1.AutoScroll = true;
		FlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		FlowLayoutPanel1.Location = new System.Drawing.Point(0, 55);
		FlowLayoutPanel1.Name = "FlowLayoutPanel1";
		FlowLayoutPanel1.Size = new System.Drawing.Size(254, 489);
		FlowLayoutPanel1.TabIndex = 4;
		FlowLayoutPanel1.Scroll += new System.Windows.Forms.ScrollEventHandler(FlowLayoutPanel1_Scroll);
		FlowLayoutPanel1.Click += new System.EventHandler(FlowLayoutPanel1_Click);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(254, 566);
		this.Controls.Add(pnl_Options);
		this.Controls.Add(pnl_Chargement);
		this.Controls.Add(FlowLayoutPanel1);
		this.Controls.Add(pnl_Reduce);
		this.Controls.Add(tsp_Filtre_Liste);
		this.Controls.Add(StatusStrip1);
		this.Controls.Add(pnl_Titre);
		this.DoubleBuffered = true;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmListeTachesAlertes";
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.Activated += new System.EventHandler(frmListeTachesAlertes_Activated);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmListeTachesAlertes_FormClosing);
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmListeTachesAlertes_FormClosed);
		this.Shown += new System.EventHandler(frmListeTachesAlertes_Shown);
		this.ResizeEnd += new System.EventHandler(frmListeTachesAlertes_ResizeEnd);
		this.GotFocus += new System.EventHandler(frmListeTachesAlertes_GotFocus);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmListeTachesAlertes_KeyDown);
		this.Leave += new System.EventHandler(frmListeTachesAlertes_Leave);
		this.Move += new System.EventHandler(frmListeTachesAlertes_Move);
		this.Resize += new System.EventHandler(frmListeTachesAlertes_Resize);
		this.Disposed += new System.EventHandler(frmListeTachesAlertes_Disposed);
		pnl_Titre.ResumeLayout(false);
		pnl_Reduce.ResumeLayout(false);
		StatusStrip1.ResumeLayout(false);
		StatusStrip1.PerformLayout();
		pnl_Chargement.ResumeLayout(false);
		pnl_Chargement.PerformLayout();
		((System.ComponentModel.ISupportInitialize)pic_Chargement).EndInit();
		pnl_Options.ResumeLayout(false);
		pnl_Options.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// Off the UI thread the move is queued with BeginInvoke and true is returned before it runs.
	/// While _blnAffichageEncours or _blnSuspended is set, the move is dropped but true is still
	/// returned. So the result only reflects SetWindowPos when called on the UI thread.
	/// </summary>
	public bool MySetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
	{
		// True when the caller is not on the thread that created the form's handle, where Win32
		// window calls must be made.
		if (base.InvokeRequired)
		{
			if (!_blnAffichageEncours && !_blnSuspended)
			{
				// The caller's hWnd is not passed on, because f_Invoke_SetWindowsPos uses this
				// form's own handle. The call does not wait for the move.
				base.BeginInvoke(new Action(delegate
				{
					f_Invoke_SetWindowsPos(hWndInsertAfter, X, Y, cx, cy, uFlags);
				}));
				return true;
			}
			return true;
		}
		// On the UI thread the given hWnd is used as passed, so it may target another window.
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
				SetWindowPos((int)base.Handle, hWndInsertAfter, X, Y, cx, cy, uFlags);
			}
		}
		catch
		{
		}
	}

	[DllImport("user32.dll", CharSet = CharSet.Auto)]
	private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

	/// <summary>
	/// Returns false when the Win32 call fails; MySetWindowPos passes this result back only on the
	/// UI thread.
	/// </summary>
	[DllImport("user32.dll")]
	public static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

	public event SuspendedChangeEventHandler SuspendedChange;

	public event AffichageEnCoursChangeEventHandler AffichageEnCoursChange;
}
