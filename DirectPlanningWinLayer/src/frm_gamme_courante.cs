/*
 * Shows, in a borderless always-on-top window, the chain of linked tasks (GammeReel) of one source
 * task chosen in the main planning form. The chain appears either as a data grid or as a WPF graph
 * view hosted in an ElementHost. The main form drives the window through Changement_Selection,
 * Recalculer and Suppression_Tache, which load _oTacheSource with claAppGestionTache.Factory and
 * refill _dtGamme and the graph; grid actions go back through _frmMain to highlight, filter,
 * select or centre tasks. The window moves and resizes itself from mouse-move handlers that share
 * w_shtDim, _blnDeplacementEnCours and the _last* anchors, and each geometry change is written to
 * user preferences kept apart for list mode and graph mode. Run the two-argument constructor
 * first, set MainForm before a task is loaded, then call Formulaire_Configurer to place the window
 * and pick the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using DpWpf.Classes;
using VelneTro.AppLayer;
using CalreVo.Controls;
using CalreVo.Kernel;
using CalreVo.Tools;

namespace DirectPlanning.WinLayer
{
    public class frm_Gamme_Courante : Form
    {
        private System.ComponentModel.IContainer components;
        internal Panel pnl_Titre;
        internal Panel pnl_Titre_Voir;
        internal Label lbl_Titre_Voir;
        internal PictureBox pic_Titre_Voir;
        internal Label lbl_Titre;
        internal Panel pnl_Tools;
        internal ToolStrip ts_Menu;
        internal ToolStripButton tsb_Evidence;
        internal ToolStripSeparator ToolStripSeparator1;
        internal ToolStripButton tsb_Filtrer;
        internal ToolStripSeparator ToolStripSeparator2;
        internal ToolStripButton tsb_Premier;
        internal ToolStripButton tsb_Precedent;
        internal ToolStripButton tsb_Suivant;
        internal ToolStripButton tsb_Dernier;
        internal ToolStripSeparator ToolStripSeparator3;
        internal ToolStripLabel tsl_Information;
        /// <summary>
        /// List view of the chain. It is bound to _dsGamme in f_Grille_Charger_Donnees and shares
        /// pnl_Grille with HostWpf_Gamme; only one of the two is visible at a time.
        /// </summary>
        internal VSDataGridView gri_Gamme;
        internal Button btn_Close_Window;
        /// <summary>
        /// Holds the single check image that f_Grille_Creer_Colonnes shows in the Planifier column
        /// for a true value.
        /// </summary>
        internal ImageList _ImageListe;
        internal Panel pnl_Grille;
        // Held as a plain Control / object: a field of a WPF type would stop the class from loading under Mono, and with it every caller.
        internal System.Windows.Forms.Integration.ElementHost HostWpf_Gamme { get => (System.Windows.Forms.Integration.ElementHost)_ctlHostWpf_Gamme; set => _ctlHostWpf_Gamme = value; }
        private Control _ctlHostWpf_Gamme;
        internal Label lbl_Titre_Bascule;
        internal PictureBox pic_Titre_Bascule;
        internal VSLine VsLine1;
        /// <summary>
        /// True while the window is expanded, false while it is collapsed to its minimum height.
        /// The parameterless constructor starts it at true, f_Action_Bascule_Affichage flips it,
        /// and a vertical resize forces it back to true.
        /// </summary>
        private bool _blnBasculeVoirPlus;
        private Size _szLastSize;
        /// <summary>
        /// Task whose chain is shown. Factory calls fill it through a ref argument, and most
        /// readers check EstCharger before using it, because a null or unloaded value means nothing
        /// is displayed.
        /// </summary>
        private claAppGestionTache _oTacheSource;
        private DataSet _dsGamme;
        private DataTable _dtGamme;
        /// <summary>
        /// Kept so the grid can be sorted by start date after each reload, and so
        /// f_Construit_Liste_Evidence can read each row's start date by column index.
        /// </summary>
        private VSDataGridViewColumn _colDateDebut;
        /// <summary>
        /// Index of the hidden Id_Tache column, fixed when the columns are created and used to read
        /// task ids back from grid rows.
        /// </summary>
        private int _idColIdentifiant;
        /// <summary>
        /// Set during a window drag and around programmatic navigation or status changes. While it
        /// is true, Changement_Selection and gri_Gamme_SelectionChanged return at once, so
        /// callbacks caused by this window's own actions do not reload or re-evaluate the grid.
        /// </summary>
        private bool _blnDeplacementEnCours;
        /// <summary>
        /// Task that context-menu actions and f_Enter work on. It is set just before
        /// f_Action_Centrer_Sur_Tache or f_Action_Detail_Tache runs.
        /// </summary>
        private long _lngIdTacheMenu;
        private bool _blnRecalculerListe;
        /// <summary>
        /// _lastBottom and _lastRight keep the window edge that stays fixed while the opposite edge
        /// is dragged. The first resize move captures them, and f_Efface_Variables_Position resets
        /// them to 0.
        /// </summary>
        private int _lastBottom;
        private int _lastRight;
        /// <summary>
        /// When true, highlighting in the main form is not refreshed, and f_Agencer_Bouton_Evidence
        /// disables and unchecks the highlight and filter buttons.
        /// </summary>
        private bool _blnMiseEnEvidenceSuspendue;
        private claBag _oBag;
        private ClaAppPlanning _oPlanning;
        private frmMain _frmMain;
        /// <summary>
        /// Cursor screen position at mouse down on the toggle label or image.
        /// pnl_Titre_Voir_MouseUp compares it with the position at mouse up to tell a click from a
        /// drag.
        /// </summary>
        private Point w_LocationSouris;
        /// <summary>
        /// Column widths by data property name. f_Grille_Creer_Colonnes reads the keys Machine,
        /// Planifier, Statut, Date_Debut and Fin with the indexer, so all five must be present when
        /// the columns are built.
        /// </summary>
        private Dictionary<string, int> _dicLargeurCol;
        /// <summary>
        /// Lowest height that f_Agrandit_Fenetre_V allows while the user drags an edge. It is 122,
        /// larger than the 50 of MinimumSize, which is used only when the window is collapsed.
        /// </summary>
        private int w_intHauteurMin;
        /// <summary>
        /// Last task id given to Changement_Selection other than -1. Recalculer reloads the source
        /// from it, and Suppression_Tache resets it to -1 when that task is deleted.
        /// </summary>
        private long _lngLastIdTache;
        /// <summary>
        /// True while f_Action_Selectionner_Dans_Planning hands a selection to the main form, so
        /// selection callbacks coming back to Changement_Selection are ignored.
        /// </summary>
        private bool _blnSelectionEnCours;
        private bool _blnClosing;
        /// <summary>
        /// True when the graph view is shown, false for the grid. Formulaire_Configurer reads it
        /// from the Option_Bordure preference and f_Bascule_Vue flips it.
        /// </summary>
        private bool _blnVueSchema;
        private claXMLListeParamTache _oXML_Origine;
        private claAppListeParamTache _oListeParam;
        private dsListeConfig.dtListeGroupeDataTable _dt_Groupe;
        private dsListeConfig.dtListeChampDataTable _dt_ChampRef;
        /// <summary>
        /// Display mode used for node colours, tooltips and second text lines in the graph. It is
        /// null when Charger fails in the constructor, and f_ConvertitNoeud checks for that.
        /// </summary>
        private claAppGestionModeAffichage _oclaModeAffichage;
        private ToolTip _toolTip;
        /// <summary>
        /// Typed as object in its backing field and cast on each access, in the same way as
        /// HostWpf_Gamme.
        /// </summary>
        private DpWpf.Core.GammeView _WpfChild { get => (DpWpf.Core.GammeView)_objWpfChild; set => _objWpfChild = value; }
        private object _objWpfChild;
        /// <summary>
        /// The two routed handlers are created once in the constructor and stored, so the exact
        /// same delegate instances can be added and later removed with -=, which only removes an
        /// identical delegate.
        /// </summary>
        private Delegate _delClickWpf;
        private Delegate _delRightClickWpf;
        /// <summary>
        /// Memo from task id to the graph node already built. f_InitGamme_interface recreates it on
        /// each call, and it lets f_ConvertitNoeud build each id once even when the links form
        /// cycles.
        /// </summary>
        private Dictionary<long, NoeudReelVisu> w_listNoeuds;
        /// <summary>
        /// Window size at mouse down. The mouse-up handlers compare it with the current size and
        /// call Window_OnRezise on the graph only when the size changed.
        /// </summary>
        private Size _size;

        /// <summary>
        /// Grab point inside the window at the start of a drag; Point.Empty means no drag has
        /// started. _lastCursorPosWindow is the matching screen point for a resize.
        /// </summary>
        private Point _lastCursorPos = Point.Empty;
        private Point _lastCursorPosWindow = Point.Empty;
        /// <summary>
        /// Mouse edge state shared by the move handlers: -1 idle (recompute), 0 inside (drag), 1
        /// left or right edge, 2 bottom edge, 3 bottom-right corner, 4 bottom-left corner. Values
        /// up to 0 are recomputed by f_Agrandit_Fenetre_Cursor on the next move.
        /// </summary>
        private short w_shtDim = -1;

        /// <summary>
        /// Disposes the designer container when disposing is true; base.Dispose runs in the finally
        /// block even if that disposal throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                    this.components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the controls and wires every event in code. pnl_Tools and pnl_Grille share the
        /// title bar's mouse-down and mouse-up handlers. The grid and HostWpf_Gamme are both docked
        /// to fill pnl_Grille, so visibility alone picks the view, and KeyPreview lets the form's
        /// KeyDown see keys before child controls.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            VSDataGridViewRow vsDataGridViewRow1 = new VSDataGridViewRow();
            VSDataGridViewRowHeaderCell vsDataGridViewRowHeaderCell1 = new VSDataGridViewRowHeaderCell();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.pnl_Titre = new Panel();
            this.pnl_Titre.MouseDoubleClick += new MouseEventHandler(this.pnl_Titre_MouseDoubleClick);
            this.pnl_Titre.MouseMove += new MouseEventHandler(this.lbl_Titre_MouseMove);
            this.pnl_Titre.MouseDown += new MouseEventHandler(this.pnl_Titre_MouseDown);
            this.pnl_Titre.MouseUp += new MouseEventHandler(this.pnl_Titre_MouseUp);
            this.pnl_Titre_Voir = new Panel();
            this.VsLine1 = new VSLine();
            this.pic_Titre_Bascule = new PictureBox();
            this.lbl_Titre_Bascule = new Label();
            this.lbl_Titre_Bascule.MouseUp += new MouseEventHandler(this.lbl_Titre_Bascule_MouseUp);
            this.lbl_Titre_Voir = new Label();
            this.lbl_Titre_Voir.MouseMove += new MouseEventHandler(this.lbl_Titre_MouseMove);
            this.lbl_Titre_Voir.MouseUp += new MouseEventHandler(this.pnl_Titre_Voir_MouseUp);
            this.lbl_Titre_Voir.MouseDown += new MouseEventHandler(this.pnl_Titre_Voir_MouseDown);
            this.pic_Titre_Voir = new PictureBox();
            this.pic_Titre_Voir.MouseMove += new MouseEventHandler(this.lbl_Titre_MouseMove);
            this.pic_Titre_Voir.MouseUp += new MouseEventHandler(this.pnl_Titre_Voir_MouseUp);
            this.pic_Titre_Voir.MouseDown += new MouseEventHandler(this.pnl_Titre_Voir_MouseDown);
            this.btn_Close_Window = new Button();
            this.btn_Close_Window.KeyDown += new KeyEventHandler(this.frm_Gamme_Courante_KeyDown);
            this.btn_Close_Window.Click += new EventHandler(this.btn_Close_Window_Click);
            this.btn_Close_Window.MouseMove += new MouseEventHandler(this.btn_Close_Window_MouseMove);
            this.btn_Close_Window.MouseUp += new MouseEventHandler(this.btn_Close_Window_MouseUp);
            this.lbl_Titre = new Label();
            this.lbl_Titre.MouseDoubleClick += new MouseEventHandler(this.lbl_Titre_MouseDoubleClick);
            this.lbl_Titre.MouseMove += new MouseEventHandler(this.lbl_Titre_MouseMove);
            this.lbl_Titre.MouseUp += new MouseEventHandler(this.lbl_Titre_MouseUp);
            this.pnl_Tools = new Panel();
            this.pnl_Tools.MouseMove += new MouseEventHandler(this.pnl_Tools_MouseMove);
            this.pnl_Tools.MouseDown += new MouseEventHandler(this.pnl_Titre_MouseDown);
            this.pnl_Tools.MouseUp += new MouseEventHandler(this.pnl_Titre_MouseUp);
            this.ts_Menu = new ToolStrip();
            this.ts_Menu.MouseMove += new MouseEventHandler(this.ToolStrip1_MouseMove);
            this.ts_Menu.MouseHover += new EventHandler(this.ts_Menu_MouseHover);
            this.tsb_Evidence = new ToolStripButton();
            this.tsb_Evidence.MouseMove += new MouseEventHandler(this.Menu_MouseMove);
            this.tsb_Evidence.Click += new EventHandler(this.tsb_Evidence_Click);
            this.ToolStripSeparator1 = new ToolStripSeparator();
            this.tsb_Filtrer = new ToolStripButton();
            this.tsb_Filtrer.MouseMove += new MouseEventHandler(this.Menu_MouseMove);
            this.tsb_Filtrer.Click += new EventHandler(this.tsb_Filtrer_Click);
            this.ToolStripSeparator2 = new ToolStripSeparator();
            this.tsb_Premier = new ToolStripButton();
            this.tsb_Premier.MouseMove += new MouseEventHandler(this.Menu_MouseMove);
            this.tsb_Premier.Click += new EventHandler(this.tsb_Premier_Click);
            this.tsb_Premier.MouseHover += new EventHandler(this.ts_Menu_MouseHover);
            this.tsb_Precedent = new ToolStripButton();
            this.tsb_Precedent.MouseMove += new MouseEventHandler(this.Menu_MouseMove);
            this.tsb_Precedent.Click += new EventHandler(this.tsb_Precedent_Click);
            this.tsb_Precedent.MouseHover += new EventHandler(this.ts_Menu_MouseHover);
            this.tsb_Suivant = new ToolStripButton();
            this.tsb_Suivant.MouseMove += new MouseEventHandler(this.Menu_MouseMove);
            this.tsb_Suivant.Click += new EventHandler(this.tsb_Suivant_Click);
            this.tsb_Suivant.MouseHover += new EventHandler(this.ts_Menu_MouseHover);
            this.tsb_Dernier = new ToolStripButton();
            this.tsb_Dernier.MouseMove += new MouseEventHandler(this.Menu_MouseMove);
            this.tsb_Dernier.Click += new EventHandler(this.tsb_Dernier_Click);
            this.tsb_Dernier.MouseHover += new EventHandler(this.ts_Menu_MouseHover);
            this.ToolStripSeparator3 = new ToolStripSeparator();
            this.tsl_Information = new ToolStripLabel();
            this.tsl_Information.MouseMove += new MouseEventHandler(this.Menu_MouseMove);
            this.gri_Gamme = new VSDataGridView();
            this.gri_Gamme.ContextMenuShow += new VSDataGridView.ContextMenuShowEventHandler(this.gri_Gamme_ContextMenuShow);
            this.gri_Gamme.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gri_Gamme_CellMouseDoubleClick);
            this.gri_Gamme.MouseMove += new MouseEventHandler(this.gri_Gamme_MouseMove);
            this.gri_Gamme.MouseUp += new MouseEventHandler(this.gri_Gamme_MouseUp);
            this.gri_Gamme.SelectionChanged += new EventHandler(this.gri_Gamme_SelectionChanged);
            this._ImageListe = new ImageList(this.components);
            this.pnl_Grille = new Panel();
            this.pnl_Grille.MouseMove += new MouseEventHandler(this.pnl_Grille_MouseMove);
            this.pnl_Grille.MouseDown += new MouseEventHandler(this.pnl_Titre_MouseDown);
            this.pnl_Grille.MouseUp += new MouseEventHandler(this.pnl_Titre_MouseUp);
            this.HostWpf_Gamme = new System.Windows.Forms.Integration.ElementHost();
            this.HostWpf_Gamme.KeyDown += new KeyEventHandler(this.frm_Gamme_Courante_KeyDown);
            this.pnl_Titre.SuspendLayout();
            this.pnl_Titre_Voir.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pic_Titre_Bascule).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Titre_Voir).BeginInit();
            this.pnl_Tools.SuspendLayout();
            this.ts_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gri_Gamme).BeginInit();
            this.pnl_Grille.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Titre
            // 
            this.pnl_Titre.BackColor = Color.DodgerBlue;
            this.pnl_Titre.Controls.Add(this.pnl_Titre_Voir);
            this.pnl_Titre.Controls.Add(this.btn_Close_Window);
            this.pnl_Titre.Controls.Add(this.lbl_Titre);
            this.pnl_Titre.Dock = DockStyle.Top;
            this.pnl_Titre.Location = new Point(0, 0);
            this.pnl_Titre.Name = "pnl_Titre";
            this.pnl_Titre.Size = new Size(530, 23);
            this.pnl_Titre.TabIndex = 0;
            // 
            // pnl_Titre_Voir
            // 
            this.pnl_Titre_Voir.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pnl_Titre_Voir.BackColor = SystemColors.GradientActiveCaption;
            this.pnl_Titre_Voir.Controls.Add(this.VsLine1);
            this.pnl_Titre_Voir.Controls.Add(this.pic_Titre_Bascule);
            this.pnl_Titre_Voir.Controls.Add(this.lbl_Titre_Bascule);
            this.pnl_Titre_Voir.Controls.Add(this.lbl_Titre_Voir);
            this.pnl_Titre_Voir.Controls.Add(this.pic_Titre_Voir);
            this.pnl_Titre_Voir.Location = new Point(173, -7);
            this.pnl_Titre_Voir.Name = "pnl_Titre_Voir";
            this.pnl_Titre_Voir.Size = new Size(325, 30);
            this.pnl_Titre_Voir.TabIndex = 2;
            // 
            // VsLine1
            // 
            this.VsLine1.BackColor = Color.Transparent;
            this.VsLine1.Epaisseur = 2;
            this.VsLine1.ForeColor = SystemColors.ControlText;
            this.VsLine1.Location = new Point(196, 0);
            this.VsLine1.Name = "VsLine1";
            this.VsLine1.Orientation = Orientation.Vertical;
            this.VsLine1.Size = new Size(16, 29);
            this.VsLine1.Style = default(VSLine.VSLine_STYLE);
            this.VsLine1.TabIndex = 6;
            this.VsLine1.TabStop = false;
            this.VsLine1.Text = "VsLine1";
            // 
            // pic_Titre_Bascule
            // 
            this.pic_Titre_Bascule.BackColor = SystemColors.GradientActiveCaption;
            this.pic_Titre_Bascule.BackgroundImageLayout = ImageLayout.None;
            this.pic_Titre_Bascule.Image = My.Resources.Images.gamme_16;
            this.pic_Titre_Bascule.Location = new Point(0, 8);
            this.pic_Titre_Bascule.Margin = new Padding(0, 3, 3, 3);
            this.pic_Titre_Bascule.Name = "pic_Titre_Bascule";
            this.pic_Titre_Bascule.Size = new Size(21, 21);
            this.pic_Titre_Bascule.SizeMode = PictureBoxSizeMode.Zoom;
            this.pic_Titre_Bascule.TabIndex = 5;
            this.pic_Titre_Bascule.TabStop = false;
            // 
            // lbl_Titre_Bascule
            // 
            this.lbl_Titre_Bascule.Cursor = Cursors.Hand;
            this.lbl_Titre_Bascule.Location = new Point(36, 8);
            this.lbl_Titre_Bascule.Name = "lbl_Titre_Bascule";
            this.lbl_Titre_Bascule.Size = new Size(167, 21);
            this.lbl_Titre_Bascule.TabIndex = 2;
            this.lbl_Titre_Bascule.Text = "Label2";
            this.lbl_Titre_Bascule.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_Titre_Voir
            // 
            this.lbl_Titre_Voir.Cursor = Cursors.Hand;
            this.lbl_Titre_Voir.Location = new Point(233, 6);
            this.lbl_Titre_Voir.Name = "lbl_Titre_Voir";
            this.lbl_Titre_Voir.Size = new Size(94, 21);
            this.lbl_Titre_Voir.TabIndex = 1;
            this.lbl_Titre_Voir.Text = "Label2";
            this.lbl_Titre_Voir.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pic_Titre_Voir
            // 
            this.pic_Titre_Voir.BackgroundImageLayout = ImageLayout.None;
            this.pic_Titre_Voir.Image = My.Resources.Images.fleche_bas_16;
            this.pic_Titre_Voir.Location = new Point(208, 8);
            this.pic_Titre_Voir.Margin = new Padding(0, 3, 3, 3);
            this.pic_Titre_Voir.Name = "pic_Titre_Voir";
            this.pic_Titre_Voir.Size = new Size(21, 21);
            this.pic_Titre_Voir.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pic_Titre_Voir.TabIndex = 0;
            this.pic_Titre_Voir.TabStop = false;
            // 
            // btn_Close_Window
            // 
            this.btn_Close_Window.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_Close_Window.AutoSize = true;
            this.btn_Close_Window.BackColor = SystemColors.Control;
            this.btn_Close_Window.BackgroundImageLayout = ImageLayout.Center;
            this.btn_Close_Window.CausesValidation = false;
            this.btn_Close_Window.Cursor = Cursors.Default;
            this.btn_Close_Window.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btn_Close_Window.ForeColor = Color.Black;
            this.btn_Close_Window.Location = new Point(503, 0);
            this.btn_Close_Window.Margin = new Padding(0);
            this.btn_Close_Window.Name = "btn_Close_Window";
            this.btn_Close_Window.Size = new Size(24, 23);
            this.btn_Close_Window.TabIndex = 1;
            this.btn_Close_Window.Text = "X";
            this.btn_Close_Window.UseVisualStyleBackColor = true;
            // 
            // lbl_Titre
            // 
            this.lbl_Titre.AutoSize = true;
            this.lbl_Titre.Location = new Point(31, 5);
            this.lbl_Titre.Name = "lbl_Titre";
            this.lbl_Titre.Size = new Size(39, 13);
            this.lbl_Titre.TabIndex = 0;
            this.lbl_Titre.Text = "Label1";
            // 
            // pnl_Tools
            // 
            this.pnl_Tools.Controls.Add(this.ts_Menu);
            this.pnl_Tools.Dock = DockStyle.Top;
            this.pnl_Tools.Location = new Point(0, 23);
            this.pnl_Tools.Name = "pnl_Tools";
            this.pnl_Tools.Padding = new Padding(3, 0, 3, 0);
            this.pnl_Tools.Size = new Size(530, 27);
            this.pnl_Tools.TabIndex = 1;
            // 
            // ts_Menu
            // 
            this.ts_Menu.AutoSize = false;
            this.ts_Menu.GripMargin = new Padding(0);
            this.ts_Menu.GripStyle = ToolStripGripStyle.Hidden;
            this.ts_Menu.ImageScalingSize = new Size(20, 20);
            this.ts_Menu.Items.AddRange(new ToolStripItem[] { this.tsb_Evidence, this.ToolStripSeparator1, this.tsb_Filtrer, this.ToolStripSeparator2, this.tsb_Premier, this.tsb_Precedent, this.tsb_Suivant, this.tsb_Dernier, this.ToolStripSeparator3, this.tsl_Information });
            this.ts_Menu.Location = new Point(3, 0);
            this.ts_Menu.Margin = new Padding(0, 0, 5, 0);
            this.ts_Menu.Name = "ts_Menu";
            this.ts_Menu.Padding = new Padding(0, 0, 5, 0);
            this.ts_Menu.Size = new Size(524, 25);
            this.ts_Menu.TabIndex = 0;
            // 
            // tsb_Evidence
            // 
            this.tsb_Evidence.Image = My.Resources.Images.evidence_16;
            this.tsb_Evidence.ImageTransparentColor = Color.Magenta;
            this.tsb_Evidence.Name = "tsb_Evidence";
            this.tsb_Evidence.Size = new Size(132, 22);
            this.tsb_Evidence.Text = "Mettre en évidence";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsb_Filtrer
            // 
            this.tsb_Filtrer.Image = My.Resources.Images.filtre_16;
            this.tsb_Filtrer.ImageTransparentColor = Color.Magenta;
            this.tsb_Filtrer.Name = "tsb_Filtrer";
            this.tsb_Filtrer.Size = new Size(61, 22);
            this.tsb_Filtrer.Text = "Filtrer";
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new Size(6, 25);
            // 
            // tsb_Premier
            // 
            this.tsb_Premier.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_Premier.Image = My.Resources.Images.fleche_cercle_precedent_16;
            this.tsb_Premier.ImageTransparentColor = Color.Magenta;
            this.tsb_Premier.Name = "tsb_Premier";
            this.tsb_Premier.Size = new Size(24, 22);
            this.tsb_Premier.Text = "ToolStripButton1";
            // 
            // tsb_Precedent
            // 
            this.tsb_Precedent.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_Precedent.Image = My.Resources.Images.fleche_cercle_gauche_16;
            this.tsb_Precedent.ImageTransparentColor = Color.Magenta;
            this.tsb_Precedent.Name = "tsb_Precedent";
            this.tsb_Precedent.Size = new Size(24, 22);
            this.tsb_Precedent.Text = "ToolStripButton1";
            // 
            // tsb_Suivant
            // 
            this.tsb_Suivant.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_Suivant.Image = My.Resources.Images.fleche_cercle_droit_16;
            this.tsb_Suivant.ImageTransparentColor = Color.Magenta;
            this.tsb_Suivant.Name = "tsb_Suivant";
            this.tsb_Suivant.Size = new Size(24, 22);
            this.tsb_Suivant.Text = "ToolStripButton1";
            // 
            // tsb_Dernier
            // 
            this.tsb_Dernier.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsb_Dernier.Image = My.Resources.Images.fleche_cercle_suivant_16;
            this.tsb_Dernier.ImageTransparentColor = Color.Magenta;
            this.tsb_Dernier.Name = "tsb_Dernier";
            this.tsb_Dernier.Size = new Size(24, 22);
            this.tsb_Dernier.Text = "ToolStripButton1";
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            this.ToolStripSeparator3.Size = new Size(6, 25);
            // 
            // tsl_Information
            // 
            this.tsl_Information.Name = "tsl_Information";
            this.tsl_Information.Size = new Size(118, 22);
            this.tsl_Information.Text = "xxx éléments trouvés";
            // 
            // gri_Gamme
            // 
            this.gri_Gamme.ActivateColumnSelectionOnClick = false;
            this.gri_Gamme.ActivateEnhancedCopyMode = false;
            this.gri_Gamme.ActiveDropBefore = false;
            this.gri_Gamme.AllowGridManageCopyPasteCut = false;
            this.gri_Gamme.AllowGridManageHeaderRightClick = true;
            this.gri_Gamme.AllowUserToAddRows = false;
            this.gri_Gamme.AllowUserToChangeEditionMode = false;
            this.gri_Gamme.AllowUserToDeleteRows = false;
            this.gri_Gamme.AllowUserToResizeRows = false;
            this.gri_Gamme.AutomaticSelectionOnRightClick = false;
            this.gri_Gamme.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.gri_Gamme.BackgroundColor = SystemColors.ButtonFace;
            this.gri_Gamme.BorderStyle = BorderStyle.None;
            this.gri_Gamme.BreakSumPrinted = false;
            this.gri_Gamme.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gri_Gamme.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gri_Gamme.DataGridViewSumBar = null;
            this.gri_Gamme.Datasource = null;
            this.gri_Gamme.DisplayCopyOriginCell = false;
            this.gri_Gamme.Dock = DockStyle.Fill;
            this.gri_Gamme.DropAfterLineColor = Color.FromArgb(255, 0, 0);
            this.gri_Gamme.DropBeforeLineColor = Color.FromArgb(0, 255, 0);
            this.gri_Gamme.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.gri_Gamme.Export_Sum_Values = false;
            this.gri_Gamme.ExportZeroValueVisible = true;
            this.gri_Gamme.FilterBar = null;
            this.gri_Gamme.FirstDisplayedScrollingRowIndex = -1;
            this.gri_Gamme.FrozenSeparationLineColor = Color.Blue;
            this.gri_Gamme.FrozenSeparationLineWidth = (short)2;
            this.gri_Gamme.Location = new Point(3, 0);
            this.gri_Gamme.Name = "gri_Gamme";
            this.gri_Gamme.PermanentFilter = "";
            this.gri_Gamme.PrintRowHeaders = true;
            this.gri_Gamme.ReadOnly = true;
            this.gri_Gamme.ReportSumPrinted = false;
            this.gri_Gamme.RowHeadersVisible = false;
            this.gri_Gamme.RowHeadersWidth = 51;
            vsDataGridViewRow1.Copied = false;
            vsDataGridViewRowHeaderCell1.AdvancedBorderStyle = DataGridViewAdvancedCellBorderStyle.InsetDouble;
            vsDataGridViewRowHeaderCell1.BorderColor = Color.Black;
            vsDataGridViewRowHeaderCell1.BorderStyle = DataGridViewCellBorderStyle.None;
            vsDataGridViewRowHeaderCell1.ErrorText = "";
            vsDataGridViewRowHeaderCell1.Style = dataGridViewCellStyle1;
            vsDataGridViewRowHeaderCell1.Value = null;
            vsDataGridViewRowHeaderCell1.ValueType = typeof(object);
            vsDataGridViewRow1.HeaderCell = vsDataGridViewRowHeaderCell1;
            this.gri_Gamme.RowTemplate = vsDataGridViewRow1;
            this.gri_Gamme.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gri_Gamme.SeuilBasculeBeforeAfter = (short)50;
            this.gri_Gamme.ShowFrozenSeparationLine = true;
            this.gri_Gamme.Size = new Size(524, 109);
            this.gri_Gamme.SortString = "";
            this.gri_Gamme.TabIndex = 2;
            this.gri_Gamme.TitleFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            // 
            // _ImageListe
            // 
            this._ImageListe.ColorDepth = ColorDepth.Depth8Bit;
            this._ImageListe.ImageSize = new Size(16, 16);
            this._ImageListe.TransparentColor = Color.Transparent;
            // 
            // pnl_Grille
            // 
            this.pnl_Grille.AutoSize = true;
            this.pnl_Grille.Controls.Add(this.HostWpf_Gamme);
            this.pnl_Grille.Controls.Add(this.gri_Gamme);
            this.pnl_Grille.Dock = DockStyle.Fill;
            this.pnl_Grille.Location = new Point(0, 50);
            this.pnl_Grille.Name = "pnl_Grille";
            this.pnl_Grille.Padding = new Padding(3, 0, 3, 3);
            this.pnl_Grille.Size = new Size(530, 112);
            this.pnl_Grille.TabIndex = 3;
            // 
            // HostWpf_Gamme
            // 
            this.HostWpf_Gamme.Dock = DockStyle.Fill;
            this.HostWpf_Gamme.ImeMode = ImeMode.NoControl;
            this.HostWpf_Gamme.Location = new Point(3, 0);
            this.HostWpf_Gamme.Name = "HostWpf_Gamme";
            this.HostWpf_Gamme.Size = new Size(524, 109);
            this.HostWpf_Gamme.TabIndex = 3;
            this.HostWpf_Gamme.Text = "ElementHost1";
            this.HostWpf_Gamme.Child = null;
            // 
            // frm_Gamme_Courante
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(530, 162);
            this.Controls.Add(this.pnl_Grille);
            this.Controls.Add(this.pnl_Tools);
            this.Controls.Add(this.pnl_Titre);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MinimumSize = new Size(430, 50);
            this.Name = "frm_Gamme_Courante";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "xxx Gamme courante (Ctrl+G)";
            this.TopMost = true;
            this.pnl_Titre.ResumeLayout(false);
            this.pnl_Titre.PerformLayout();
            this.pnl_Titre_Voir.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pic_Titre_Bascule).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Titre_Voir).EndInit();
            this.pnl_Tools.ResumeLayout(false);
            this.ts_Menu.ResumeLayout(false);
            this.ts_Menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.gri_Gamme).EndInit();
            this.pnl_Grille.ResumeLayout(false);
            this.FormClosing += new FormClosingEventHandler(this.frm_Gamme_Courante_FormClosing);
            this.KeyPress += new KeyPressEventHandler(this.frm_Gamme_Courante_KeyPress);
            this.KeyUp += new KeyEventHandler(this.frm_Gamme_Courante_KeyUp);
            this.MouseMove += new MouseEventHandler(this.frm_Gamme_Courante_MouseMove);
            this.MouseUp += new MouseEventHandler(this.frm_Gamme_Courante_MouseUp);
            this.MouseDown += new MouseEventHandler(this.frm_Gamme_Courante_MouseDown);
            this.MouseHover += new EventHandler(this.frm_Gamme_Courante_MouseHover);
            this.KeyDown += new KeyEventHandler(this.frm_Gamme_Courante_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the defaults that the two-argument constructor and Formulaire_Configurer rely on:
        /// expanded state, list view, empty data and a width dictionary ready to be filled.
        /// </summary>
        public frm_Gamme_Courante()
        {
            this.InitializeComponent();
            this._blnBasculeVoirPlus = true;
            this._oBag = null;
            this._oPlanning = null;
            this._oTacheSource = null;
            this._dsGamme = null;
            this._dtGamme = null;
            this._dicLargeurCol = new Dictionary<string, int>();
            this.w_intHauteurMin = 122;
            this._blnSelectionEnCours = false;
            this._blnVueSchema = false;
            this._toolTip = new ToolTip();
        }

        /// <summary>
        /// Runs the steps in a fixed order: display mode and parameter list, configuration read,
        /// columns, then the empty dataset and texts. The columns need the widths that
        /// f_Lecture_Configuration may fill, and f_Grille_Charger_Donnees later needs the _dtGamme
        /// created here.
        /// </summary>
        public frm_Gamme_Courante(claBag p_oBag, ClaAppPlanning p_oPlanning)
          : this()
        {
            this._oBag = p_oBag;
            this._oPlanning = p_oPlanning;
            // The display mode comes from the main form's active display and is opened read-only;
            // if Charger fails the field is set to null, so graph nodes get no colour or tooltip.
            this._oclaModeAffichage = new claAppGestionModeAffichage(p_oBag, p_oPlanning);
            this._oclaModeAffichage.Lecture_Seule = true;
            if (!this._oclaModeAffichage.Charger(frmMain.DefInstance.AffichageActif.Id_Mode_Affichage))
                this._oclaModeAffichage = null;
            this._oListeParam = new claAppListeParamTache(this._oBag, this._oPlanning);
            this._oListeParam.Initialiser();
            // The group and field tables of the parameter list's configuration dataset are kept
            // for later use.
            this._dt_Groupe = this._oListeParam.dsListeConfig.dtListeGroupe;
            this._dt_ChampRef = this._oListeParam.dsListeConfig.dtListeChamp;
            this.f_Lecture_Configuration();
            this.f_Grille_Creer_Colonnes();
            this.f_Grille_Generer_Dataset();
            this.Formulaire_Localiser();
            if (!this._blnVueSchema)
                this.ActiveControl = this.pnl_Grille;
            else
                this.ActiveControl = this.HostWpf_Gamme;
            // The lambdas ignore their routed-event arguments. Storing them once here lets
            // f_Charge_Wpf attach them and Fermer_Formulaire detach them with the same instances.
            if (this._delClickWpf == null)
                this._delClickWpf = new System.Windows.RoutedEventHandler((object _, System.Windows.RoutedEventArgs __) => this.ClickWpf());
            if (this._delRightClickWpf == null)
                this._delRightClickWpf = new System.Windows.RoutedEventHandler((object _, System.Windows.RoutedEventArgs __) => this.ClickWpf());
        }

        /// <summary>
        /// A message with Msg 256 and WParam 13 is diverted to f_Enter and never reaches
        /// base.WndProc, so default handling of that key is skipped. Each other message goes to the
        /// base; for Msg 32 the form also takes focus if it does not have it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 256 && (long)m.WParam == 13L)
                this.f_Enter();
            else
                base.WndProc(ref m);
            if (m.Msg != 32)
                return;
            if (!this.Focused)
                this.Focus();
        }

        /// <summary>
        /// Scrolls the grid by one row per wheel event, whatever the size of the delta. Scrolling
        /// up stops at row 0 because of the check on FirstDisplayedScrollingRowIndex.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta > 0 && this.gri_Gamme.FirstDisplayedScrollingRowIndex > 0)
                --this.gri_Gamme.FirstDisplayedScrollingRowIndex;
            else if (e.Delta < 0)
                ++this.gri_Gamme.FirstDisplayedScrollingRowIndex;
        }

        /// <summary>
        /// Parses text of the form "name:width;name:width;" into p_Dic. For example,
        /// "Machine:80;Statut:90;" adds two entries. It returns false for empty or blank text, for
        /// any segment without exactly one colon, or when Add throws on a duplicate name. Values
        /// that are not integers are skipped without error, and entries added before a failure stay
        /// in the dictionary.
        /// </summary>
        private bool f_ParseDictionnaire(string p_StringSource, ref Dictionary<string, int> p_Dic)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(p_StringSource))
                    return false;
                foreach (string str in p_StringSource.Split(new char[1] { ';' }))
                {
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        string[] source = str.Split(new char[1] { ':' });
                        if (source.Length != 2)
                            return false;
                        int result;
                        if (int.TryParse(source[1], out result))
                            p_Dic.Add(source[0], result);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes each column as DataPropertyName:Width; in grid order, in the format
        /// f_ParseDictionnaire reads. The hidden Id_Tache column is included, giving for example
        /// "Id_Tache:80;Machine:80;...".
        /// </summary>
        private string f_GrilleColonnesDimensionToString()
        {
            string str = "";
            foreach (VSDataGridViewColumn column in this.gri_Gamme.Columns)
                str = str + column.DataPropertyName + ":" + column.Width.ToString() + ";";
            return str;
        }

        /// <summary>
        /// Becomes true as the first step of FormClosing, so callers can tell that the window is
        /// closing.
        /// </summary>
        public bool IsClosing
        {
            get
            {
                return this._blnClosing;
            }
        }

        /// <summary>
        /// Hides Form.Height with a pass-through, so assignments in this class and from callers
        /// behave like the base property.
        /// </summary>
        public new int Height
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
        /// Reports the expanded state (_blnBasculeVoirPlus) to callers.
        /// </summary>
        public bool Agrandit
        {
            get
            {
                return this._blnBasculeVoirPlus;
            }
        }

        /// <summary>
        /// Several methods use _frmMain without a null check (KeyDown, f_Grille_Charger_Donnees,
        /// f_Action_Selectionner_Dans_Planning), so it must be set before the user can use the
        /// window.
        /// </summary>
        public frmMain MainForm
        {
            get
            {
                return this._frmMain;
            }
            set
            {
                this._frmMain = value;
            }
        }

        /// <summary>
        /// Places and sizes the window from saved preferences, chooses the view and sets the texts
        /// that depend on it. It always returns true. A saved list position that lies on no screen,
        /// or has a negative Y, sends it to the default branch, which docks the window at the
        /// bottom-left of the primary working area.
        /// </summary>
        public bool Formulaire_Configurer()
        {
            bool blnPositionValide = true;
            // The list-mode saved X/Y is the test point for both views; the graph-mode position is
            // checked only later, through Formulaire_Visible_Ecran.
            if (!SystemTools.ScreensContains(new Point((int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X), (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y))))
                blnPositionValide = false;
            // The view mode is stored under the Option_Bordure key; FormClosing writes
            // _blnVueSchema back to the same key.
            this._blnVueSchema = (bool)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Option_Bordure);
            if (blnPositionValide && (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y) >= 0)
            {
                if (this._blnVueSchema)
                {
                    // A graph-mode Y above 0 means a graph geometry was saved; otherwise the graph
                    // view reuses the list position with a fixed 800 by 350 size.
                    if ((int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y) > 0)
                    {
                        this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y);
                        this.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X);
                        this.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur);
                        this.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur);
                        Form form = this;
                        // If the restored rectangle is not visible on a screen, the user's saved
                        // window geometry is reset and the now-reset graph values are applied
                        // again.
                        if (!ScreenExtension.Formulaire_Visible_Ecran(ref form))
                        {
                            this._oPlanning.Utilisateur_Courant.f_Reinitialise_Position_Fenetre_Gamme();
                            this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y);
                            this.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X);
                            this.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur);
                            this.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur);
                        }
                    }
                    else
                    {
                        this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y);
                        this.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X);
                        this.Width = 800;
                        this.Height = 350;
                        Form form = this;
                        if (!ScreenExtension.Formulaire_Visible_Ecran(ref form))
                        {
                            // Puts the window's bottom on the working-area bottom: with a
                            // working-area bottom of 1040 and height 350, Top becomes 690. The new
                            // spot is saved as the list position.
                            this.Top = Screen.PrimaryScreen.WorkingArea.Bottom - this.Height;
                            this.Left = Screen.PrimaryScreen.WorkingArea.Left;
                            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y, this.Top);
                            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X, this.Left);
                        }
                    }
                }
                else
                {
                    this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y);
                    this.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X);
                    this.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur);
                    this.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur);
                    Form form = this;
                    if (!ScreenExtension.Formulaire_Visible_Ecran(ref form))
                    {
                        this._oPlanning.Utilisateur_Courant.f_Reinitialise_Position_Fenetre_Gamme();
                        this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y);
                        this.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X);
                        this.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur);
                        this.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur);
                    }
                }
            }
            else
            {
                // No usable saved position: the current size becomes the list size, and 800 by 350
                // becomes the graph size before the window is docked bottom-left.
                this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur, this.Width);
                this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur, this.Height);
                this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur, 800);
                this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur, 350);
                if (this._blnVueSchema)
                {
                    this.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur);
                    this.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur);
                }
                // Docks the window at the bottom-left of the primary working area; the resulting
                // Top and Left are saved for whichever view is active.
                this.Top = Screen.PrimaryScreen.WorkingArea.Bottom - this.Height;
                this.Left = Screen.PrimaryScreen.WorkingArea.Left;
                if (this._blnVueSchema)
                {
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y, this.Top);
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X, this.Left);
                }
                else
                {
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y, this.Top);
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X, this.Left);
                }
            }
            // _blnBasculeVoirPlus is still true from the constructor here, so this call collapses
            // the window. The false argument skips saving the current geometry as the expanded
            // geometry.
            if (!(bool)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.BoolRevenirFenetreGammeCouranteAuDemarrage))
                this.f_Action_Bascule_Affichage(false);
            if (this._blnVueSchema)
            {
                this.HostWpf_Gamme.Visible = true;
                this.gri_Gamme.Visible = false;
                this.pic_Titre_Bascule.Image = My.Resources.Images.gamme_16;
                this._toolTip.RemoveAll();
                this._toolTip.SetToolTip(this.pic_Titre_Bascule, this._oBag.Local.GetText(Asy.Id_Res, "_#4119", "Cliquez pour basculer en mode visualisation par liste", new string[0]));
                this._toolTip.SetToolTip(this.lbl_Titre_Bascule, this._oBag.Local.GetText(Asy.Id_Res, "_#4119", "Cliquez pour basculer en mode visualisation par liste", new string[0]));
                // Builds or refreshes the WPF view only in graph mode; the list branch detaches it
                // by setting Child to null.
                this.f_Charge_Wpf(false);
                this.lbl_Titre_Bascule.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1509", "Basculer mode liste", new string[0]);
                this.lbl_Titre.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3787", "%1 - Gamme courante (Ctrl+G) ", this._oBag.Local.GetText(Asy.Id_Res, "_#4164", "Mode gamme", new string[0]));
            }
            else
            {
                this.HostWpf_Gamme.Visible = false;
                this.gri_Gamme.Visible = true;
                this.pic_Titre_Bascule.Image = My.Resources.Images.mode_liste_16;
                this.HostWpf_Gamme.Child = null;
                this._toolTip.RemoveAll();
                this._toolTip.SetToolTip(this.pic_Titre_Bascule, this._oBag.Local.GetText(Asy.Id_Res, "_#4121", "Cliquez pour basculer en mode visualisation de la gamme", new string[0]));
                this._toolTip.SetToolTip(this.lbl_Titre_Bascule, this._oBag.Local.GetText(Asy.Id_Res, "_#4121", "Cliquez pour basculer en mode visualisation de la gamme", new string[0]));
                this.lbl_Titre_Bascule.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#4120", "Basculer mode gamme", new string[0]);
                this.lbl_Titre.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3787", "%1 - Gamme courante (Ctrl+G) ", this._oBag.Local.GetText(Asy.Id_Res, "_#4165", "Mode liste", new string[0]));
            }
            // Resets the counter text to its "no item" message until the first load.
            this.tsl_Information.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé", new string[0]);
            // Sets the highlight, filter and navigation buttons for an empty grid.
            this.f_Agencer_Bouton_Evidence();
            return true;
        }

        /// <summary>
        /// Reads the XML_gammecourante preference into _oXML_Origine. Empty text, or text that
        /// fails to deserialize, falls back to f_Initialise_NewParametres, which is also the step
        /// that adds the default column widths.
        /// </summary>
        private void f_Lecture_Configuration()
        {
            string propertyValue = (string)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.XML_gammecourante);
            if (string.IsNullOrWhiteSpace(propertyValue))
            {
                this.f_Initialise_NewParametres();
            }
            else
            {
                claXmlStream claXmlStream = new claXmlStream();
                this._oXML_Origine = new claXMLListeParamTache();
                try
                {
                    // Deserialiser takes its target by ref as object, so the field goes through a
                    // local object variable and is cast back afterwards.
                    object obj = this._oXML_Origine;
                    claXmlStream.Deserialiser(propertyValue, ref obj);
                    this._oXML_Origine = (claXMLListeParamTache)obj;
                }
                catch (Exception)
                {
                    this.f_Initialise_NewParametres();
                }
            }
        }

        /// <summary>
        /// Stores the current view mode in the parameter object, serializes it and saves it as the
        /// XML_gammecourante preference. If serialization throws, the in-memory parameters are
        /// rebuilt with defaults and nothing is saved.
        /// </summary>
        private void f_Enregistre_Configuration()
        {
            claXmlStream claXmlStream = new claXmlStream();
            this._oXML_Origine.set_Option("Visu_Gamme", this._blnVueSchema);
            try
            {
                string propertyValue = claXmlStream.Serialiser(this._oXML_Origine);
                this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.XML_gammecourante, propertyValue);
            }
            catch (Exception)
            {
                this.f_Initialise_NewParametres();
            }
        }

        /// <summary>
        /// Starts from a new parameter list with no fields and no sort, and adds the five default
        /// column widths. Dictionary.Add throws when a key is already present, so the widths can be
        /// added only once per instance.
        /// </summary>
        private void f_Initialise_NewParametres()
        {
            this._oXML_Origine = this._oListeParam.Get_New_ListeParam();
            this._oXML_Origine.Tableau_Champs.Clear();
            this._dicLargeurCol.Add("Machine", 80);
            this._dicLargeurCol.Add("Planifier", 60);
            this._dicLargeurCol.Add("Statut", 90);
            this._dicLargeurCol.Add("Date_Debut", 90);
            this._dicLargeurCol.Add("Fin", 90);
            this._oXML_Origine.set_Option("Visu_Gamme", this._blnVueSchema);
            this._oXML_Origine.Tableau_Tri.Clear();
        }

        /// <summary>
        /// Sets the localized texts of the toggle label, the toolbar buttons and their tooltips.
        /// The title and toggle texts chosen here are set again by Formulaire_Configurer and
        /// f_Bascule_Vue for the active view.
        /// </summary>
        public void Formulaire_Localiser()
        {
            this.lbl_Titre_Voir.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3879", "Voir moins", new string[0]);
            this.tsb_Evidence.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1592", "Mettre en évidence", new string[0]);
            this.tsb_Filtrer.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1593", "Filtrer", new string[0]);
            if (!this._blnVueSchema)
            {
                this.lbl_Titre_Bascule.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1509", "Basculer mode liste", new string[0]);
                this.lbl_Titre.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3787", "%1 - Gamme courante (Ctrl+G) ", this._oBag.Local.GetText(Asy.Id_Res, "_#4164", "Mode gamme", new string[0]));
                this.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3787", "%1 - Gamme courante (Ctrl+G) ", this._oBag.Local.GetText(Asy.Id_Res, "_#4164", "Mode gamme", new string[0]));
            }
            else
            {
                this.lbl_Titre_Bascule.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#4120", "Basculer mode gamme", new string[0]);
                this.lbl_Titre.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3787", "%1 - Gamme courante (Ctrl+G) ", this._oBag.Local.GetText(Asy.Id_Res, "_#4166", "Baculer mode liste", new string[0]));
                this.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3787", "%1 - Gamme courante (Ctrl+G) ", this._oBag.Local.GetText(Asy.Id_Res, "_#1509", "Basculer mode liste", new string[0]));
            }
            this.tsb_Evidence.ToolTipText = this._oBag.Local.GetText(Asy.Id_Res, "_#3880", "Mettre en évidence les tâches dans la fenêtre principale", new string[0]);
            this.tsb_Filtrer.ToolTipText = this._oBag.Local.GetText(Asy.Id_Res, "_#3881", "Filtrer les tâches dans la fenêtre principale", new string[0]);
            this.tsb_Dernier.ToolTipText = this._oBag.Local.GetText(Asy.Id_Res, "_#3882", "Atteindre le dernier élément de la liste", new string[0]);
            this.tsb_Premier.ToolTipText = this._oBag.Local.GetText(Asy.Id_Res, "_#3883", "Atteindre le premier élément de la liste", new string[0]);
            this.tsb_Precedent.ToolTipText = this._oBag.Local.GetText(Asy.Id_Res, "_#3884", "Atteindre l'élément précédent de la liste", new string[0]);
            this.tsb_Suivant.ToolTipText = this._oBag.Local.GetText(Asy.Id_Res, "_#3885", "Atteindre l'élément suivant de la liste", new string[0]);
        }

        /// <summary>
        /// Public entry that saves the current geometry under the active view's keys.
        /// </summary>
        public void Formulaire_Sauvegarder()
        {
            this.f_Enregistre_Dimensions_Fenetre();
        }

        /// <summary>
        /// Saves column widths, collapsed state, view mode and dimensions. The WPF unhooking and
        /// the notice to the main form then run on the UI thread.
        /// </summary>
        private void frm_Gamme_Courante_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set first, so IsClosing is already true for any caller reacting to the steps below.
            this._blnClosing = true;
            this._toolTip.RemoveAll();
            string columnesDimensionToString = this.f_GrilleColonnesDimensionToString();
            // The string built by f_GrilleColonnesDimensionToString is stored under the
            // XML_gammecourante key, the same key that f_Lecture_Configuration reads at the next
            // start.
            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.XML_gammecourante, columnesDimensionToString);
            // Formulaire_Configurer reads this value back at startup and collapses the window when
            // it is false.
            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.BoolRevenirFenetreGammeCouranteAuDemarrage, this._blnBasculeVoirPlus);
            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Option_Bordure, this._blnVueSchema);
            this.f_Enregistre_Dimensions_Fenetre();
            this.Fermer_Formulaire();
        }

        /// <summary>
        /// Detaches the stored WPF handlers from the current graph view, then tells the main form
        /// that this window is gone. It stops after the detach when MainForm was never set.
        /// </summary>
        private void Fermer_Formulaire()
        {
            if (this._WpfChild != null)
            {
                this._WpfChild.Click -= (System.Windows.RoutedEventHandler)this._delClickWpf;
                this._WpfChild.RightClick -= (System.Windows.RoutedEventHandler)this._delRightClickWpf;
            }
            if (this._frmMain == null)
                return;
            this._frmMain.Action_Fermer_Gamme_Courante(false);
        }

        private void frm_Gamme_Courante_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// With Ctrl: A selects all grid rows, G notifies the main form and closes, and L closes
        /// the locator if it is open and shows it otherwise. Other Ctrl combinations are ignored.
        /// Keys without Ctrl go to f_Touches_Deplacement; Ctrl+G also passes through FormClosing,
        /// so Action_Fermer_Gamme_Courante is called a second time there.
        /// </summary>
        private void frm_Gamme_Courante_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.A:
                        this.f_Action_Selectionner_Tout();
                        break;
                    case Keys.G:
                        this._frmMain.Action_Fermer_Gamme_Courante(false);
                        this.Close();
                        break;
                    case Keys.L:
                        if (this._frmMain.frmLocalisateur != null)
                        {
                            this._frmMain.Action_Fermer_Localiseur(true);
                            break;
                        }
                        this._frmMain.Action_Affiche_Localiseur();
                        break;
                }
            }
            else
                this.f_Touches_Deplacement(e.KeyCode);
        }

        /// <summary>
        /// Graph-mode Enter: takes the task of the node selected in _WpfChild, centres the main
        /// plan on it, selects that node again and returns focus here. It does nothing while the
        /// graph view is not loaded or no node is selected.
        /// </summary>
        private void f_Enter()
        {
            if (this._WpfChild == null || this._WpfChild.SelectNode == null)
                return;
            // Stored in _lngIdTacheMenu because f_Action_Centrer_Sur_Tache takes its target from
            // that field.
            this._lngIdTacheMenu = this._WpfChild.SelectNode.Model.Identifiant;
            this.f_Action_Centrer_Sur_Tache();
            this._WpfChild.setSelected(this._lngIdTacheMenu);
            this.Focus();
        }

        private void frm_Gamme_Courante_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// In list mode only paging, Home and End move the grid; key code 177 is treated like
        /// Prior. In graph mode arrows, paging, Home, End and Return act on _WpfChild, which must
        /// exist because this branch calls it without a null check.
        /// </summary>
        private void f_Touches_Deplacement(Keys p_KeyCode)
        {
            if (!this._blnVueSchema)
            {
                if (p_KeyCode == Keys.Next || p_KeyCode == Keys.Next)
                    this.gri_Gamme.MovePageDown();
                else if (p_KeyCode == Keys.Prior || (int)p_KeyCode == 177)
                    this.gri_Gamme.MovePageUp();
                else if (p_KeyCode == Keys.Home)
                    this.gri_Gamme.MoveFirst();
                else if (p_KeyCode == Keys.End)
                    this.gri_Gamme.MoveLast();
            }
            else if (p_KeyCode == Keys.Next)
                this._WpfChild.MovePageDown();
            else if (p_KeyCode == Keys.Prior)
                this._WpfChild.MovePageUp();
            else if (p_KeyCode == Keys.Down)
                this._WpfChild.MoveDown();
            else if (p_KeyCode == Keys.Up)
                this._WpfChild.MoveUp();
            else if (p_KeyCode == Keys.Left)
                this._WpfChild.MoveLeft();
            else if (p_KeyCode == Keys.Right)
                this._WpfChild.MoveRight();
            else if (p_KeyCode == Keys.Home)
                this._WpfChild.MoveFirst();
            else if (p_KeyCode == Keys.End)
                this._WpfChild.MoveLast();
            else if (p_KeyCode == Keys.Return)
            {
                this.f_Enter();
            }
        }

        /// <summary>
        /// Fills a bitmap the size of the button with a 90-degree linear gradient between two ARGB
        /// colours and sets it as the button's background, so a checked button stands out. The
        /// bitmap stays with the button; the click handlers set BackgroundImage to null to remove
        /// it.
        /// </summary>
        private void f_Dessine_Selection_Bouton(ref ToolStripButton tsbtn)
        {
            Bitmap image = new Bitmap(tsbtn.Width, tsbtn.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            GraphicsUnit pageUnit = GraphicsUnit.Pixel;
            System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush1 = new System.Drawing.Drawing2D.LinearGradientBrush(image.GetBounds(ref pageUnit), Color.LemonChiffon, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush2 = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height), Color.FromArgb((int)byte.MaxValue, byte.MaxValue, 245, 220), Color.FromArgb((int)byte.MaxValue, byte.MaxValue, 197, 89), 90f);
            linearGradientBrush2.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.FillRectangle(linearGradientBrush2, image.GetBounds(ref pageUnit));
                tsbtn.BackgroundImage = image;
            }
            linearGradientBrush1.Dispose();
            linearGradientBrush2.Dispose();
        }

        /// <summary>
        /// Saves the window rectangle under the active view's keys. When expanded, it is also saved
        /// as the expanded geometry. Nothing is written when no planning is open, and any exception
        /// is swallowed, so a failed save never interrupts a drag or resize.
        /// </summary>
        private void f_Enregistre_Dimensions_Fenetre()
        {
            try
            {
                if (this._oPlanning == null || !this._oPlanning.Est_Ouvert)
                    return;
                if (this._blnVueSchema)
                {
                    if (this._blnBasculeVoirPlus)
                    {
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionY, this.Top);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionX, this.Left);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieLargeur, this.Width);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieHauteur, this.Height);
                    }
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y, this.Top);
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X, this.Left);
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur, this.Width);
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur, this.Height);
                }
                else
                {
                    if (this._blnBasculeVoirPlus)
                    {
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionY, this.Top);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionX, this.Left);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieLargeur, this.Width);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieHauteur, this.Height);
                    }
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y, this.Top);
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X, this.Left);
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur, this.Width);
                    this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur, this.Height);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Collapses the window to its minimum height or expands it back to the saved expanded
        /// geometry of the active view, then flips _blnBasculeVoirPlus. The screen is taken from
        /// Location before anything moves, so the bottom clamp below uses the screen the window
        /// started on.
        /// </summary>
        private void f_Action_Bascule_Affichage(bool p_blnSauv = true)
        {
            Screen screen = Screen.FromPoint(this.Location);
            if (this._blnBasculeVoirPlus)
            {
                // Only Y, height and width are saved as expanded geometry here; X is left as it
                // was.
                if (p_blnSauv)
                {
                    if (this._blnVueSchema)
                    {
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionY, this.Top);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieHauteur, this.Height);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieLargeur, this.Width);
                    }
                    else
                    {
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionY, this.Top);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieHauteur, this.Height);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieLargeur, this.Width);
                    }
                }
                this._szLastSize = base.Size;
                this.lbl_Titre_Voir.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3886", "Voir plus", new string[0]);
                this.pic_Titre_Voir.Image = My.Resources.Images.fleche_bas_16;
                // MinimumSize.Height is 50, so the collapsed window keeps about the title bar and
                // toolbar.
                this.Height = this.MinimumSize.Height;
                // The collapsed Top is saved as Position_Y for both views, so either view reopens
                // at the same height.
                this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y, this.Top);
                this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y, this.Top);
            }
            else if (this._blnVueSchema)
            {
                this.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieHauteur);
                this.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieLargeur);
                this.lbl_Titre_Voir.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3879", "Voir moins", new string[0]);
                this.pic_Titre_Voir.Image = My.Resources.Images.fleche_haut_16;
                this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionY);
                // Keeps the restored window inside the working area: with its bottom at 1040, a
                // restored Top of 900 and a height of 350 give a bottom of 1250, so Top becomes
                // 690.
                if (this.Bottom > screen.WorkingArea.Bottom)
                    this.Top = screen.WorkingArea.Bottom - this.Height;
            }
            else
            {
                this.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieHauteur);
                this.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandieLargeur);
                this.lbl_Titre_Voir.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3879", "Voir moins", new string[0]);
                this.pic_Titre_Voir.Image = My.Resources.Images.fleche_haut_16;
                this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionY);
                if (this.Bottom > screen.WorkingArea.Bottom)
                    this.Top = screen.WorkingArea.Bottom - this.Height;
            }
            this._blnBasculeVoirPlus = !this._blnBasculeVoirPlus;
        }

        /// <summary>
        /// Moves the window while the left button is held. It does so only when the cursor is
        /// inside the window (w_shtDim 0) or a drag is already running, so a drag that reaches an
        /// edge goes on as a move. Another button clears the anchors and returns false. The first
        /// call stores the grab point; later calls subtract it from the cursor's screen point. For
        /// example, grab (100, 10) and cursor at screen (600, 410) give Left 500 and Top 400.
        /// </summary>
        private bool f_Deplace_Fenetre(Point p_Location, bool p_blnLeftButton)
        {
            Console.WriteLine("f_Deplace_Fenetre");
            if ((int)this.w_shtDim != 0 && !this._blnDeplacementEnCours)
                return false;
            if (!p_blnLeftButton)
            {
                this.f_Efface_Variables_Position();
                return false;
            }
            if (this._lastCursorPos == Point.Empty)
                this._lastCursorPos = p_Location;
            Point point = this.PointToScreen(p_Location);
            this.Left = point.X - this._lastCursorPos.X;
            this.Top = point.Y - this._lastCursorPos.Y;
            // The new position is written to both views and to both the normal and expanded keys,
            // so switching view or expanding afterwards does not jump back.
            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionY, this.Top);
            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionX, this.Left);
            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y, this.Top);
            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X, this.Left);
            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionY, this.Top);
            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.CouranteAgrandiePositionX, this.Left);
            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y, this.Top);
            this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X, this.Left);
            this._blnDeplacementEnCours = true;
            return true;
        }

        /// <summary>
        /// Clears the drag and resize anchors so the next drag or resize captures fresh ones.
        /// </summary>
        private void f_Efface_Variables_Position()
        {
            this._lastCursorPos = Point.Empty;
            this._lastCursorPosWindow = Point.Empty;
            this._lastBottom = 0;
            this._lastRight = 0;
        }

        /// <summary>
        /// Saves location and size in one call for the active view, then sets w_shtDim to -1 so the
        /// next move works out the edge state again.
        /// </summary>
        private void f_Signale_Position_Fenetre()
        {
            if (this._blnVueSchema)
                this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeGamme(this.Location, this.Size);
            else
                this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(this.Location, this.Size);
            this.w_shtDim = -1;
        }

        /// <summary>
        /// Reacts only when the deleted id is the loaded source task or the last selected id. The
        /// source is then cleared and the grid reloaded empty; with no rows, the selection loop in
        /// f_Grille_Charger_Donnees never reads the null source.
        /// </summary>
        public void Suppression_Tache(ref long p_lngIdTache)
        {
            if ((this._oTacheSource == null || !this._oTacheSource.EstCharger || this._oTacheSource.Identifiant != p_lngIdTache) && this._lngLastIdTache != p_lngIdTache)
                return;
            this._oTacheSource = null;
            this._lngLastIdTache = -1L;
            this.f_Grille_Charger_Donnees();
        }

        /// <summary>
        /// Reloads the source from _lngLastIdTache when that is set, otherwise needs an already
        /// loaded source. Unless p_blnForcer is true, it redisplays only if some modified task id
        /// above 0 belongs to the source's chain, and loads that chain on demand. The redisplay
        /// goes through Changement_Selection, so it is skipped while a drag or selection is
        /// running.
        /// </summary>
        public void Recalculer(bool p_blnForcer)
        {
            bool flag = false;
            this._blnRecalculerListe = true;
            if (this._oPlanning == null)
                return;
            if (this._lngLastIdTache > 0L)
            {
                if (!claAppGestionTache.Factory(this._oPlanning, this._lngLastIdTache, ref this._oTacheSource, true))
                    return;
            }
            else if (this._oTacheSource == null || !this._oTacheSource.EstCharger)
                return;
            if (p_blnForcer)
            {
                flag = true;
            }
            else
            {
                foreach (long wIdTache in this._oPlanning.ColModifTache.Keys)
                {
                    if (wIdTache > 0L)
                    {
                        if (this._oTacheSource.GammeReel == null)
                            this._oTacheSource.Recherche_Gamme_Reelle();
                        if (this._oTacheSource.GammeReel.Find(x => x.lngIdentifiant == wIdTache) != null)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
            }
            if (!flag || this._oTacheSource == null || !this._oTacheSource.EstCharger)
                return;
            this.Changement_Selection(new long?(this._oTacheSource.Identifiant));
        }

        /// <summary>
        /// Suspending while highlighting is on clears the main form's highlight, using the same
        /// first argument 2 as every highlight call here. Focus goes to the main form for the call
        /// and then comes back.
        /// </summary>
        public void Suspend_Mise_En_Evidence(bool p_blnSuspend)
        {
            this._blnMiseEnEvidenceSuspendue = p_blnSuspend;
            if (this._frmMain != null && this._blnMiseEnEvidenceSuspendue && this.tsb_Evidence.Checked)
            {
                this._frmMain.Focus();
                this._frmMain.Action_Mettre_En_Evidence_Liste_Speciale(2, false, null, false);
                this.Focus();
            }
            this.f_Agencer_Bouton_Evidence();
        }

        /// <summary>
        /// Main entry from the main form when the selected task changes. A null id only clears the
        /// grid selection and keeps the source. Otherwise the source is loaded, the grid is
        /// refilled or cleared, and the graph is rebuilt. Highlighting is sent again for ids above
        /// 1 when it is on and not suspended. An id of -1 is never stored as the last id.
        /// </summary>
        public void Changement_Selection(long? p_idTache)
        {
            if (this._blnDeplacementEnCours || this._blnSelectionEnCours)
                return;
            if (!p_idTache.HasValue)
            {
                this.gri_Gamme.ClearSelection();
                return;
            }
            if (claAppGestionTache.Factory(this._oPlanning, p_idTache.Value, ref this._oTacheSource, true))
                this.f_Grille_Charger_Donnees();
            else
                this.gri_Gamme.ClearSelection();
            // Runs whatever happened in Factory, so the graph follows the latest _oTacheSource in
            // both views.
            this.f_Charge_Wpf(false);
            if (this._frmMain != null && this.tsb_Evidence.Checked && !this._blnMiseEnEvidenceSuspendue && p_idTache.Value > 1L)
            {
                this._frmMain.Focus();
                this._frmMain.Action_Mettre_En_Evidence_Liste_Speciale(2, true, this.f_Construit_Liste_Evidence(), true);
                this.Focus();
            }
            this.f_Agencer_Bouton_Evidence();
            if (p_idTache.Value != -1L)
                this._lngLastIdTache = p_idTache.Value;
        }

        /// <summary>
        /// Asks the main form to select the task, with this window as the origin, then reloads
        /// _oTacheSource for that id with false as the last Factory argument. The grid is not
        /// refilled here. The id is cast to int for the main form call.
        /// </summary>
        private void f_Action_Positionne_Tache_Xgantt(long p_idTache)
        {
            if (this._frmMain == null)
                return;
            this._frmMain.Action_Selectionner_Tache((int)p_idTache, true, this);
            claAppGestionTache.Factory(this._oPlanning, p_idTache, ref this._oTacheSource, false);
        }

        private void f_Action_Centrer_Sur_Tache()
        {
            this.f_Action_Positionne_Tache_Xgantt(this._lngIdTacheMenu);
        }

        /// <summary>
        /// Opens the menu task in Consultation mode; does nothing without a main form.
        /// </summary>
        private void f_Action_Detail_Tache()
        {
            if (this._frmMain == null)
                return;
            this._frmMain.Action_Modifier_Tache(this._lngIdTacheMenu, eModeSaisie.Consultation, null);
        }

        private void f_Action_Selectionner_Tout()
        {
            this.gri_Gamme.SelectAllRows();
        }

        /// <summary>
        /// Disables the window and shows a wait cursor while the main form selects the grid's
        /// selected tasks. _blnSelectionEnCours makes Changement_Selection ignore the notifications
        /// that selection sends back.
        /// </summary>
        private void f_Action_Selectionner_Dans_Planning()
        {
            this._blnSelectionEnCours = true;
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            this._frmMain.Action_Selectionner_Taches(this.f_getListeTachesSelection());
            this.Enabled = true;
            this.Cursor = Cursors.Default;
            this._blnSelectionEnCours = false;
        }

        /// <summary>
        /// Collects the task id of every grid row in display order.
        /// </summary>
        private List<long> f_getListeTaches()
        {
            List<long> lstId = new List<long>();
            int num = this.gri_Gamme.RowCount - 1;
            for (int index = 0; index <= num; ++index)
                lstId.Add(this.f_get_Identifiant_Tache_Grille_Row(index));
            return lstId;
        }

        /// <summary>
        /// Collects the task ids of the selected rows in the order of SelectedRows, which need not
        /// be display order.
        /// </summary>
        private List<long> f_getListeTachesSelection()
        {
            List<long> lstId = new List<long>();
            foreach (DataGridViewBand selectedRow in (BaseCollection)this.gri_Gamme.SelectedRows)
                lstId.Add(this.f_get_Identifiant_Tache_Grille_Row(selectedRow.Index));
            return lstId;
        }

        /// <summary>
        /// The selection is read before the main form changes status, because the reload rebuilds
        /// every row. Ids, not indexes, are then used to select the same tasks again. True starts
        /// the tasks; false, from menu tag 3-3, marks them not started.
        /// </summary>
        private void f_Action_Commencer_Tache(bool p_blnCommencer)
        {
            List<long> p_lst = this.f_getListeTachesSelection();
            this._blnDeplacementEnCours = true;
            this._frmMain.Action_Nodes_Basculer_Commencer_Liste(p_blnCommencer, p_lst);
            this._blnDeplacementEnCours = false;
            this.f_Grille_Charger_Donnees();
            this.f_Action_Selection_Taches(ref p_lst);
        }

        private void f_Action_Terminer_Tache(bool p_blnTerminer)
        {
            List<long> p_lst = this.f_getListeTachesSelection();
            this._blnDeplacementEnCours = true;
            this._frmMain.Action_Nodes_Basculer_Termine_Liste(p_blnTerminer, p_lst);
            this._blnDeplacementEnCours = false;
            this.f_Grille_Charger_Donnees();
            this.f_Action_Selection_Taches(ref p_lst);
        }

        /// <summary>
        /// Clears the selection and adds back each row whose id is in the list; each row costs one
        /// list lookup.
        /// </summary>
        private void f_Action_Selection_Taches(ref List<long> p_lst)
        {
            this.gri_Gamme.ClearSelection();
            int num = this.gri_Gamme.RowCount - 1;
            for (int p_intIndex = 0; p_intIndex <= num; ++p_intIndex)
            {
                if (p_lst.Contains(this.f_get_Identifiant_Tache_Grille_Row(p_intIndex)))
                    this.gri_Gamme.RowSelectionAdd(p_intIndex);
            }
        }

        /// <summary>
        /// Adds the hidden id column and then the visible columns. None of them can be sorted by
        /// the user, because f_Grille_Charger_Donnees applies the start-date sort itself.
        /// </summary>
        private void f_Grille_Creer_Colonnes()
        {
            List<VSDataGridViewItemDataSource> p_DataSourceBool = new List<VSDataGridViewItemDataSource>();
            this._ImageListe.Images.Add(My.Resources.Images.action_valider16);
            ImageList.ImageCollection images = this._ImageListe.Images;
            int index = 0;
            // The image is passed by ref to the data-source item and written back to the list at
            // index 0, because an indexer cannot be passed by ref.
            Image image = images[index];
            VSDataGridViewItemDataSource viewItemDataSource = new VSDataGridViewItemDataSource(true, "True", ref image, "", 0);
            images[index] = image;
            p_DataSourceBool.Add(viewItemDataSource);
            VSDataGridViewColumn column2 = this.gri_Gamme.AddColumn("Id", "Id_Tache", eTextBoxColumnType.Integer, 80, true, null);
            column2.Visible = false;
            this._idColIdentifiant = column2.Index;
            (this.gri_Gamme.AddColumn(this._oBag.Local.GetText(Asy.Id_Res, "_#3572", "Machine", new string[0]), "Machine", eTextBoxColumnType.String, this._dicLargeurCol["Machine"], true, null)).SortMode = DataGridViewColumnSortMode.NotSortable;
            VSDataGridViewColumn column3 = this.gri_Gamme.AddColumn(this._oBag.Local.GetText(Asy.Id_Res, "_#3887", "Planifié", new string[0]), "Planifier", eTextBoxColumnType.Boolean, eDataGridViewTypeSaisie.Standard, this._dicLargeurCol["Planifier"], true, p_DataSourceBool, 0);
            column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            column3.ListeImage = this._ImageListe;
            column3.TextAlignment = StringAlignment.Center;
            (this.gri_Gamme.AddColumn(this._oBag.Local.GetText(Asy.Id_Res, "_#1677", "Statut", new string[0]), "Statut", eTextBoxColumnType.String, this._dicLargeurCol["Statut"], true, null)).SortMode = DataGridViewColumnSortMode.NotSortable;
            VSDataGridViewColumn column4 = this.gri_Gamme.AddColumn(this._oBag.Local.GetText(Asy.Id_Res, "_#3888", "Date début", new string[0]), "Date_Debut", eTextBoxColumnType.Date, this._dicLargeurCol["Date_Debut"], true, null);
            column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Short date with a 2-digit year followed by short time; for example, dd/MM/yyyy and
            // HH:mm give dd/MM/yy HH:mm. A pattern without yyyy is left as it is.
            column4.Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Replace("yyyy", "yy") + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            this._colDateDebut = column4;
            VSDataGridViewColumn column5 = this.gri_Gamme.AddColumn(this._oBag.Local.GetText(Asy.Id_Res, "_#0645", "Fin", new string[0]), "Fin", eTextBoxColumnType.Date, this._dicLargeurCol["Fin"], true, null);
            column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            column5.Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Replace("yyyy", "yy") + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            VSDataGridViewColumn column6 = this.gri_Gamme.AddColumn(this._oBag.Local.GetText(Asy.Id_Res, "_#3889", "Vers", new string[0]), "Vers", eTextBoxColumnType.String, 100, true, null);
            column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Vers fills whatever width remains after the fixed-width columns.
            column6.Autosize = true;
            column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Refills _dtGamme from the source's chain. A task is kept when it loads, overlaps the
        /// active display horizon and sits on a visible resource and section. The grid is then
        /// rebound, sorted by start date and moved to the source task's row. The counter text uses
        /// its 0, 1 or many form.
        /// </summary>
        private void f_Grille_Charger_Donnees()
        {
            claAppGestionTache p_tacheSuivante = null;
            claAppGestionTache p_tacheEnCours = null;
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] p_lstRessource = null;
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] p_lstSection = null;
            this._dtGamme.Clear();
            if (this._oTacheSource != null && this._oTacheSource.EstCharger)
            {
                foreach (sNoeudReel sNoeudReel in this._oTacheSource.GammeReel)
                {
                    // A task is dropped when it ends before the horizon start or starts after the
                    // horizon end; a task touching either bound is kept.
                    if (claAppGestionTache.Factory(this._oPlanning, sNoeudReel.lngIdentifiant, ref p_tacheSuivante, true) && !(this._frmMain.FormStatus.AffichageActif.DateDebutHorizon > p_tacheSuivante.Date_Fin_Tache) && !(this._frmMain.FormStatus.AffichageActif.DateFinHorizon < p_tacheSuivante.Date_Debut_Tache))
                    {
                        // The visible resource and section lists are fetched once, on the first
                        // task in range, and reused for the rest of the loop.
                        if (p_lstRessource == null)
                        {
                            p_lstRessource = this._frmMain.FormStatus.AffichageActif.GetRessourcesVisible();
                            p_lstSection = this._frmMain.FormStatus.AffichageActif.GetSectionsVisible();
                        }
                        if (this._frmMain.FormStatus.AffichageActif.EstRessourceVisible(p_tacheSuivante.Ressource.Code_Ressource, p_lstRessource) && this._frmMain.FormStatus.AffichageActif.EstSectionVisible(p_tacheSuivante.Ressource.Code_Section, p_lstSection))
                        {
                            DataRow row = this._dtGamme.NewRow();
                            row["Id_Tache"] = p_tacheSuivante.Identifiant;
                            row["Machine"] = p_tacheSuivante.Ressource.Code_Ressource;
                            row["Planifier"] = p_tacheSuivante.Est_Planifier;
                            row["Statut"] = p_tacheSuivante.Libelle_Etat_Avancement();
                            row["Date_Debut"] = p_tacheSuivante.Date_Debut_Tache;
                            row["Fin"] = p_tacheSuivante.Date_Fin_Tache;
                            row["Vers"] = "";
                            // Joins the successors' resource codes with ';'. For successors A, B
                            // and C the result is "A;B;C". A successor that fails to load adds no
                            // code, but its separator is still written, giving "A;;C" when B
                            // fails.
                            int num = sNoeudReel.Sortant.Count - 1;
                            for (int index = 0; index <= num; ++index)
                            {
                                if (claAppGestionTache.Factory(this._oPlanning, sNoeudReel.Sortant[index].lngIdentifiant, ref p_tacheEnCours, true))
                                    row["Vers"] = row["Vers"]?.ToString() + p_tacheEnCours.Code_Ressource;
                                if (index <= sNoeudReel.Sortant.Count - 2)
                                    row["Vers"] = row["Vers"]?.ToString() + ";";
                            }
                            this._dtGamme.Rows.Add(row);
                        }
                    }
                }
            }
            this.gri_Gamme.Datasource = this._dsGamme;
            this.gri_Gamme.DataMember = "Gamme";
            this.gri_Gamme.Refresh();
            this.gri_Gamme.AddSort(this._colDateDebut, System.ComponentModel.ListSortDirection.Ascending);
            // Selects each row whose id equals the source task id; with an empty table the body
            // never runs.
            foreach (VSDataGridViewRow row in this.gri_Gamme.Rows)
            {
                if ((long)((DataRowView)row.DataBoundItem)["Id_Tache"] == this._oTacheSource.Identifiant)
                    this.gri_Gamme.RowSelectionChange(row.Index);
            }
            switch (this.gri_Gamme.Rows.Count)
            {
                case 0:
                    this.tsl_Information.Text = " " + this._oBag.Local.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé", new string[0]);
                    break;
                case 1:
                    this.tsl_Information.Text = " " + this._oBag.Local.GetText(Asy.Id_Res, "_#2793", "1 élément trouvé", new string[0]);
                    break;
                default:
                    this.tsl_Information.Text = " " + this._oBag.Local.GetText(Asy.Id_Res, "_#2792", "%1 éléments trouvés", this.gri_Gamme.Rows.Count.ToString());
                    break;
            }
        }

        /// <summary>
        /// Column names must match both the grid columns' data property names and the keys written
        /// in f_Grille_Charger_Donnees.
        /// </summary>
        private void f_Grille_Generer_Dataset()
        {
            this._dsGamme = new DataSet("Gammes");
            this._dtGamme = new DataTable("Gamme");
            this._dtGamme.Columns.Add("Id_Tache", typeof(long));
            this._dtGamme.Columns.Add("Machine", typeof(string));
            this._dtGamme.Columns.Add("Planifier", typeof(bool));
            this._dtGamme.Columns.Add("Statut", typeof(string));
            this._dtGamme.Columns.Add("Date_Debut", typeof(DateTime));
            this._dtGamme.Columns.Add("Fin", typeof(DateTime));
            this._dtGamme.Columns.Add("Vers", typeof(string));
            this._dsGamme.Tables.Add(this._dtGamme);
        }

        private long f_get_Identifiant_Tache_Grille_Row(int p_rowIndex)
        {
            // Returns -1 when the index is negative or greater than RowCount; callers treat -1 as
            // no task.
            return p_rowIndex < 0 || this.gri_Gamme.RowCount < p_rowIndex ? -1L : (long)this.gri_Gamme.Rows[p_rowIndex].Cells[this._idColIdentifiant].Value;
        }

        /// <summary>
        /// Rebuilds the grid's context menu on each right click. A click on no row leaves the menu
        /// empty. With more than one row selected, centring and editing are disabled, while select
        /// all and select in planning stay enabled. Edit and status items appear only in
        /// Consultation or EcranTache input mode. Each item's Tag selects its action in
        /// onClickMenu.
        /// </summary>
        private void gri_Gamme_ContextMenuShow(
          object sender,
          VSDataGridViewContextMenuEventArg e)
        {
            e.ContextMenu.Items.Clear();
            bool flag = this.gri_Gamme.SelectedRows.Count > 1;
            this._lngIdTacheMenu = this.f_get_Identifiant_Tache_Grille_Row(e.RowIndex);
            if (this._lngIdTacheMenu == -1L)
                return;
            ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#3324", "Centrer sur la tâche", new string[0]), My.Resources.Images.centrer_tache_16, new EventHandler(this.onClickMenu));
            toolStripMenuItem1.Tag = "1";
            toolStripMenuItem1.Enabled = !flag;
            e.ContextMenu.Items.Add(toolStripMenuItem1);
            if (this._oPlanning.ModeSaisie == eModeSaisie.Consultation || this._oPlanning.ModeSaisie == eModeSaisie.EcranTache)
            {
                e.ContextMenu.Items.Add(new ToolStripSeparator());
                ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#3796", "Modifier la tâche", new string[0]), My.Resources.Images.modifier_tache_16, new EventHandler(this.onClickMenu));
                toolStripMenuItem2.Tag = "2";
                toolStripMenuItem2.Enabled = !flag;
                e.ContextMenu.Items.Add(toolStripMenuItem2);
            }
            if (this._oPlanning.ModeSaisie == eModeSaisie.Consultation || this._oPlanning.ModeSaisie == eModeSaisie.EcranTache)
            {
                ContextMenuStrip contextMenu = e.ContextMenu;
                this.f_Menu_Ajoute_Etat_Avancement(ref contextMenu, this._lngIdTacheMenu);
                e.ContextMenu = contextMenu;
            }
            e.ContextMenu.Items.Add(new ToolStripSeparator());
            ToolStripMenuItem toolStripMenuItem3 = new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#3890", "Sélectionner tout (Ctrl+A)", new string[0]), null, new EventHandler(this.onClickMenu));
            toolStripMenuItem3.Tag = "4";
            e.ContextMenu.Items.Add(toolStripMenuItem3);
            e.ContextMenu.Items.Add(new ToolStripSeparator());
            ToolStripMenuItem toolStripMenuItem4 = new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#3974", "Sélectionner dans le planning", new string[0]), My.Resources.Images.select16, new EventHandler(this.onClickMenu));
            toolStripMenuItem4.Tag = "5";
            e.ContextMenu.Items.Add(toolStripMenuItem4);
        }

        /// <summary>
        /// Adds a status submenu for the selection. Start is disabled when every selected task is
        /// started, and Finish when every one is finished. Not started is enabled only when all are
        /// started and not all are finished. For one started, unfinished task and one started,
        /// finished task, Start is disabled and the other two are enabled. If any selected task
        /// fails to load, no submenu is added.
        /// </summary>
        private void f_Menu_Ajoute_Etat_Avancement(
          ref ContextMenuStrip p_Menu,
          long p_idTache)
        {
            claAppGestionTache p_oTache = null;
            bool flag = this.gri_Gamme.SelectedRows.Count > 1;
            bool p_blnCommencerTout = true;
            bool p_blnTerminerTout = true;
            foreach (DataGridViewRow selectedRow in (BaseCollection)this.gri_Gamme.SelectedRows)
            {
                long identificationTache = this.f_get_Identifiant_Tache_Grille_Row(selectedRow.Index);
                if (identificationTache > 0L)
                {
                    if (!claAppGestionTache.Factory(this._oPlanning, identificationTache, ref p_oTache, true))
                        return;
                    if (!p_oTache.Commencer)
                        p_blnCommencerTout = false;
                    if (!p_oTache.Terminer)
                        p_blnTerminerTout = false;
                }
            }
            ToolStripMenuItem p_Menu1 = !flag ? new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#3891", "Etat d'avancement de cette tâche", new string[0]), My.Resources.Images.Avancement_16, new EventHandler(this.onClickMenu)) : new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#3892", "Etat d'avancement de la sélection", new string[0]), My.Resources.Images.Avancement_16, new EventHandler(this.onClickMenu));
            p_Menu1.Tag = "3";
            ToolStripMenuItem parent1 = !flag ? new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#3893", "Commencer la tâche", new string[0]), My.Resources.Images.Commencer_16, new EventHandler(this.onClickMenu)) : new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#3412", "Commencer les tâches", new string[0]), My.Resources.Images.Commencer_16, new EventHandler(this.onClickMenu));
            parent1.Tag = "3-1";
            p_Menu1.DropDownItems.Add(parent1);
            if (p_blnCommencerTout)
                parent1.Enabled = false;
            ToolStripMenuItem parent2 = !flag ? new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#1623", "Terminer la tâche", new string[0]), My.Resources.Images.Terminer_16, new EventHandler(this.onClickMenu)) : new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#2560", "Terminer les tâches", new string[0]), My.Resources.Images.Terminer_16, new EventHandler(this.onClickMenu));
            parent2.Tag = "3-2";
            p_Menu1.DropDownItems.Add(parent2);
            if (p_blnTerminerTout)
                parent2.Enabled = false;
            ToolStripMenuItem parent3 = !flag ? new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#1624", "Tâche non commencée", new string[0]), My.Resources.Images.Non_Commencer_16, new EventHandler(this.onClickMenu)) : new ToolStripMenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#2578", "Tâches non commencées", new string[0]), My.Resources.Images.Non_Commencer_16, new EventHandler(this.onClickMenu));
            parent3.Tag = "3-3";
            p_Menu1.DropDownItems.Add(parent3);
            if (!p_blnCommencerTout || p_blnTerminerTout)
                parent3.Enabled = false;
            p_Menu.Items.Add(p_Menu1);
        }

        /// <summary>
        /// Dispatches on the first character of the Tag, and on the full tag for the status items.
        /// The parent status item, tagged "3", matches none of the full tags and does nothing.
        /// </summary>
        private void onClickMenu(object sender, EventArgs e)
        {
            if (!((ToolStripItem)sender).Tag.ToString().Substring(0, 1).Equals("1"))
            {
                if (((ToolStripItem)sender).Tag.ToString().Substring(0, 1).Equals("2"))
                {
                    this.f_Action_Detail_Tache();
                    return;
                }
                if (((ToolStripItem)sender).Tag.ToString().Substring(0, 1).Equals("3"))
                {
                    string str = ((ToolStripItem)sender).Tag.ToString();
                    if (str.Equals("3-1"))
                    {
                        this.f_Action_Commencer_Tache(true);
                        return;
                    }
                    if (str.Equals("3-2"))
                    {
                        this.f_Action_Terminer_Tache(true);
                        return;
                    }
                    if (str.Equals("3-3"))
                    {
                        this.f_Action_Commencer_Tache(false);
                        return;
                    }
                    if (str.Equals("3-4"))
                    {
                        this.f_Action_Terminer_Tache(false);
                        return;
                    }
                    return;
                }
                if (((ToolStripItem)sender).Tag.ToString().Substring(0, 1).Equals("4"))
                {
                    this.f_Action_Selectionner_Tout();
                    return;
                }
                if (((ToolStripItem)sender).Tag.ToString().Substring(0, 1).Equals("5"))
                {
                    this.f_Action_Selectionner_Dans_Planning();
                    return;
                }
            }
            else
                this.f_Action_Centrer_Sur_Tache();
        }

        /// <summary>
        /// Switches between the grid and the graph and moves the window to the geometry saved for
        /// the target view. The flag is flipped only after the move, so the branches test the view
        /// being left. Entering graph mode calls f_Charge_Wpf twice, the second time forced, and
        /// the four navigation buttons are disabled while the graph is shown.
        /// </summary>
        private void f_Bascule_Vue()
        {
            if (this._blnVueSchema)
            {
                this.HostWpf_Gamme.Visible = false;
                this.gri_Gamme.Visible = true;
                this.pic_Titre_Bascule.Image = My.Resources.Images.mode_liste_16;
                this.HostWpf_Gamme.Child = null;
                this._toolTip.RemoveAll();
                this._toolTip.SetToolTip(this.pic_Titre_Bascule, this._oBag.Local.GetText(Asy.Id_Res, "_#4121", "Cliquez pour basculer en mode visualisation de la gamme", new string[0]));
                this._toolTip.SetToolTip(this.lbl_Titre_Bascule, this._oBag.Local.GetText(Asy.Id_Res, "_#4121", "Cliquez pour basculer en mode visualisation de la gamme", new string[0]));
                this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y);
                this.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X);
                this.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur);
                this.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur);
                Form form = this;
                // A restored list rectangle that is off every screen makes the saved geometry
                // reset, and the reset list values are applied.
                if (!ScreenExtension.Formulaire_Visible_Ecran(ref form))
                {
                    this._oPlanning.Utilisateur_Courant.f_Reinitialise_Position_Fenetre_Gamme();
                    this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y);
                    this.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X);
                    this.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur);
                    this.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur);
                }
            }
            else
            {
                this.HostWpf_Gamme.Visible = true;
                this.gri_Gamme.Visible = false;
                this.pic_Titre_Bascule.Image = My.Resources.Images.gamme_16;
                this.f_Charge_Wpf(false);
                this._toolTip.RemoveAll();
                this._toolTip.SetToolTip(this.pic_Titre_Bascule, this._oBag.Local.GetText(Asy.Id_Res, "_#4119", "Cliquez pour basculer en mode visualisation par liste", new string[0]));
                this._toolTip.SetToolTip(this.lbl_Titre_Bascule, this._oBag.Local.GetText(Asy.Id_Res, "_#4119", "Cliquez pour basculer en mode visualisation par liste", new string[0]));
                if ((int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y) > 0)
                {
                    this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y);
                    this.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X);
                    this.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur);
                    this.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur);
                    Form form = this;
                    if (!ScreenExtension.Formulaire_Visible_Ecran(ref form))
                    {
                        this._oPlanning.Utilisateur_Courant.f_Reinitialise_Position_Fenetre_Gamme();
                        this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y);
                        this.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X);
                        this.Width = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur);
                        this.Height = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur);
                    }
                }
                else
                {
                    this.Top = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y);
                    this.Left = (int)this._oPlanning.Utilisateur_Courant.GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X);
                    this.Width = 800;
                    this.Height = 350;
                    Form form = this;
                    if (!ScreenExtension.Formulaire_Visible_Ecran(ref form))
                    {
                        this.Top = Screen.PrimaryScreen.WorkingArea.Bottom - this.Height;
                        this.Left = Screen.PrimaryScreen.WorkingArea.Left;
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y, this.Top);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X, this.Left);
                    }
                    // Puts the window's bottom at the working-area bottom of the screen under its
                    // location: with a working area of 0,0 to 1920,1040 and height 350, Top
                    // becomes 690 and Left 0.
                    Rectangle boundScreenFromWindow = this.getBoundScreenFromWindow(this.Location);
                    this.Top = boundScreenFromWindow.Bottom - this.Height;
                    this.Left = boundScreenFromWindow.Left;
                }
                this.f_Charge_Wpf(true);
            }
            this._blnVueSchema = !this._blnVueSchema;
            if (!this._blnVueSchema)
            {
                this.lbl_Titre_Bascule.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#4120", "Basculer mode gamme", new string[0]);
                this.lbl_Titre.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3787", "%1 - Gamme courante (Ctrl+G) ", this._oBag.Local.GetText(Asy.Id_Res, "_#4165", "Mode liste", new string[0]));
            }
            else
            {
                this.lbl_Titre_Bascule.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1509", "Basculer mode liste", new string[0]);
                this.lbl_Titre.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3787", "%1 - Gamme courante (Ctrl+G) ", this._oBag.Local.GetText(Asy.Id_Res, "_#4164", "Mode gamme", new string[0]));
            }
            this.tsb_Dernier.Enabled = !this._blnVueSchema;
            this.tsb_Precedent.Enabled = !this._blnVueSchema;
            this.tsb_Premier.Enabled = !this._blnVueSchema;
            this.tsb_Suivant.Enabled = !this._blnVueSchema;
        }

        /// <summary>
        /// Returns the working area, not the full bounds, of the first screen whose bounds contain
        /// the point, and the primary screen's working area when none does.
        /// </summary>
        private Rectangle getBoundScreenFromWindow(Point p)
        {
            foreach (Screen allScreen in Screen.AllScreens)
            {
                if (allScreen.Bounds.Contains(p))
                    return allScreen.WorkingArea;
            }
            return Screen.PrimaryScreen.WorkingArea;
        }

        /// <summary>
        /// Makes sure a GammeView exists and sits in HostWpf_Gamme, gives it its context-menu
        /// entries and callbacks, then loads the source's chain with the display horizon when a
        /// source is loaded. The stored click handlers are added only when this call created the
        /// view. When the host already holds a view, that view is taken as _WpfChild and the
        /// handlers are removed from it.
        /// </summary>
        private void f_Charge_Wpf(bool p_blnForce = false)
        {
            bool flag = false;
            if (this._WpfChild == null)
            {
                flag = true;
                this._WpfChild = new DpWpf.Core.GammeView();
            }
            if (this.HostWpf_Gamme.Child != null)
            {
                this._WpfChild = (DpWpf.Core.GammeView)this.HostWpf_Gamme.Child;
                this._WpfChild.Click -= (System.Windows.RoutedEventHandler)this._delClickWpf;
                this._WpfChild.RightClick -= (System.Windows.RoutedEventHandler)this._delRightClickWpf;
            }
            // A forced call replaces the view with a new instance, which receives the menu,
            // callbacks and data below.
            if (p_blnForce)
                this._WpfChild = new DpWpf.Core.GammeView();
            List<DpWpf.Core.TackContextualMenuParams> p_Params = new List<DpWpf.Core.TackContextualMenuParams>();
            // Menu entry 1 centres the main plan on the task and entry 2 opens it in Consultation
            // mode; the numbers are the ids passed to TackContextualMenuParams.
            p_Params.Add(new DpWpf.Core.TackContextualMenuParams(1, this._oBag.Local.GetText(Asy.Id_Res, "_#3324", "Centrer sur la tâche", new string[0]), new DpWpf.Core.TaskDelegate(OnNavigateGamme), My.Resources.Images.centrer_tache_16));
            p_Params.Add(new DpWpf.Core.TackContextualMenuParams(2, this._oBag.Local.GetText(Asy.Id_Res, "_#3796", "Modifier la tâche", new string[0]), new DpWpf.Core.TaskDelegate(OnTaskDoubleCLicked), My.Resources.Images.modifier_tache_16));
            this._WpfChild.setText(1, this._oBag.Local.GetText(Asy.Id_Res, "_#4122", "Recentrer", new string[0]));
            this._WpfChild.InitCallback(new DpWpf.Core.TaskDelegate(this.OnNavigateGamme), p_Params, null);
            this.HostWpf_Gamme.Child = this._WpfChild;
            if (flag)
            {
                this._WpfChild.Click += (System.Windows.RoutedEventHandler)this._delClickWpf;
                this._WpfChild.RightClick += (System.Windows.RoutedEventHandler)this._delRightClickWpf;
            }
            if (this._oTacheSource == null || !this._oTacheSource.EstCharger)
                return;
            List<INoeudReelVisu> lstGamme = this.f_InitGamme_interface();
            this._WpfChild.DateDebutAffichage = frmMain.DefInstance.AffichageActif.DateDebutHorizon;
            this._WpfChild.DateFinAffichage = frmMain.DefInstance.AffichageActif.DateFinHorizon;
            // The source id is passed with the node list, which makes the source the principal
            // node of the graph.
            this._WpfChild.setGamme(lstGamme, this._oTacheSource.Identifiant);
        }

        /// <summary>
        /// Opens the task in Consultation mode, then rebuilds all nodes from current data and
        /// pushes the rebuilt node with that id into the view, so changes made in the dialog show
        /// in the graph.
        /// </summary>
        private void OnTaskDoubleCLicked(long taskId)
        {
            frmMain.DefInstance.Action_Modifier_Tache(taskId, eModeSaisie.Consultation, null);
            foreach (INoeudReelVisu allNoeud in this.f_InitGamme_interface())
            {
                if (allNoeud.lngIdentifiant == taskId)
                {
                    this._WpfChild.UpdateTache(taskId, allNoeud);
                }
            }
        }

        /// <summary>
        /// Centres the main plan on the task, then makes it both the principal and the selected
        /// node of the graph. The id is cast to int for the main form.
        /// </summary>
        private void OnNavigateGamme(long taskId)
        {
            frmMain.DefInstance.CentrerSurTache((int)taskId);
            this._WpfChild.setPrincipal(taskId);
            this._WpfChild.setSelected(taskId);
        }

        /// <summary>
        /// Writes the selected node's id to the console; does nothing when there is no view or no
        /// selected node.
        /// </summary>
        private void ClickWpf()
        {
            if (this._WpfChild == null || this._WpfChild.SelectNode == null)
                return;
            Console.WriteLine("Click sur tâche : " + this._WpfChild.SelectNode.Model.Identifiant.ToString());
        }

        private void RightClickWpf()
        {
            if (this._WpfChild == null || this._WpfChild.SelectNode == null)
                return;
            Console.WriteLine("Click droit sur tâche : " + this._WpfChild.SelectNode.Model.Identifiant.ToString());
        }

        /// <summary>
        /// Returns one node per chain entry, built with a fresh memo on each call so node data
        /// reflects the current tasks. Entries already built through an earlier node's links are
        /// reused, so each id gives one shared object. For A linked to B, converting A builds B as
        /// a successor, and B's own entry then reuses that object.
        /// </summary>
        private List<INoeudReelVisu> f_InitGamme_interface()
        {
            List<INoeudReelVisu> lst = new List<INoeudReelVisu>();
            this.w_listNoeuds = new Dictionary<long, NoeudReelVisu>();
            if (this._oTacheSource != null && this._oTacheSource.EstCharger)
            {
                foreach (sNoeudReel sNoeudReel in this._oTacheSource.GammeReel)
                {
                    if (this.w_listNoeuds.ContainsKey(sNoeudReel.lngIdentifiant))
                        lst.Add(this.w_listNoeuds[sNoeudReel.lngIdentifiant]);
                    else
                        lst.Add(this.f_ConvertitNoeud(sNoeudReel));
                }
            }
            return lst;
        }

        /// <summary>
        /// Converts one routing node and, recursively, its predecessors and successors. If getTache
        /// returns null, the node stays empty with no links. Tooltip, colour and second text line
        /// come from _oclaModeAffichage and stay unset without it.
        /// </summary>
        private NoeudReelVisu f_ConvertitNoeud(sNoeudReel p_Noeud)
        {
            NoeudReelVisu p_noeudParent = new NoeudReelVisu();
            claAppGestionTache tache = this._oTacheSource.getTache(p_Noeud.lngIdentifiant);
            // Registering the node before following its links stops the recursion on cycles: for A
            // and B linked both ways, converting B finds A in the memo instead of converting it
            // again.
            this.w_listNoeuds.Add(p_Noeud.lngIdentifiant, p_noeudParent);
            if (tache != null)
            {
                p_noeudParent.lngIdentifiant = tache.Identifiant;
                p_noeudParent.Avancement = tache.Etat_Avancement;
                p_noeudParent.Commencer = tache.Commencer;
                p_noeudParent.Terminer = tache.Terminer;
                p_noeudParent.Verrouiller = tache.Verrouiller;
                // The node's Planifier is the negation of the task's A_Planifier flag.
                p_noeudParent.Planifier = !tache.A_Planifier;
                if (this._oclaModeAffichage != null)
                {
                    p_noeudParent.TooltipContent.AddRange(this._oclaModeAffichage.GetTextesToolTip(tache));
                    p_noeudParent.Couleur = new Color?(this._oclaModeAffichage.GetCouleurTacheNavigation(tache.Identifiant));
                }
                p_noeudParent.DteDateDebut = tache.Date_Debut_Tache;
                p_noeudParent.DteDateFin = tache.Date_Fin_Tache;
                p_noeudParent.Texte_Ligne1 = tache.Ressource.Libelle;
                if (this._oclaModeAffichage != null)
                    p_noeudParent.Texte_Ligne2 = this._oclaModeAffichage.GetTexteTacheNavigation(tache);
                foreach (sNoeudReel p_Noeud1 in p_Noeud.Entrant)
                {
                    if (!this.w_listNoeuds.ContainsKey(p_Noeud1.lngIdentifiant))
                        p_noeudParent.Entrant.Add(this.f_ConvertitNoeud(p_Noeud1));
                    else
                        p_noeudParent.Entrant.Add(this.w_listNoeuds[p_Noeud1.lngIdentifiant]);
                }
                foreach (sNoeudReel p_Noeud1 in p_Noeud.Sortant)
                {
                    if (!this.w_listNoeuds.ContainsKey(p_Noeud1.lngIdentifiant))
                        p_noeudParent.Sortant.Add(this.f_ConvertitNoeud(p_Noeud1));
                    else
                        p_noeudParent.Sortant.Add(this.w_listNoeuds[p_Noeud1.lngIdentifiant]);
                }
                foreach (long key in p_Noeud.Durees.Keys)
                    p_noeudParent.Durees.Add(key, p_Noeud.Durees[key]);
            }
            return p_noeudParent;
        }

        /// <summary>
        /// Sets the cursor and returns the edge code for a point in the window, using a 5-pixel
        /// band. Corners are tested first and the top edge is never detected. With a 530 by 162
        /// window, (527, 160) gives 3, (2, 160) gives 4, (2, 80) gives 1 and (300, 158) gives 2. It
        /// returns 0 during a drag.
        /// </summary>
        private short f_Agrandit_Fenetre_Cursor(Point p_Location)
        {
            short num = 0;
            if (this._blnDeplacementEnCours)
                return 0;
            if (p_Location.X >= this.Width - 5 && p_Location.Y >= this.Height - 5)
            {
                this.Cursor = Cursors.SizeNWSE;
                num = 3;
            }
            else if (p_Location.X <= 5 && p_Location.Y >= this.Height - 5)
            {
                this.Cursor = Cursors.SizeNESW;
                num = 4;
            }
            else if (p_Location.X <= 5 || p_Location.X >= this.Width - 5)
            {
                this.Cursor = Cursors.VSplit;
                num = 1;
            }
            else if (p_Location.Y >= this.Height - 5)
            {
                this.Cursor = Cursors.HSplit;
                num = 2;
            }
            else
                this.Cursor = Cursors.Default;
            return num;
        }

        /// <summary>
        /// Resizes horizontally for codes 1, 3 and 4 while the left button is down; otherwise it
        /// clears the anchors. The half of the window the cursor is in picks the edge that moves,
        /// and the geometry is saved on every move.
        /// </summary>
        private void f_Agrandit_Fenetre_H(Point p_Location, bool p_blnLeftButton)
        {
            if (((int)this.w_shtDim == 1 || (int)this.w_shtDim == 3 || (int)this.w_shtDim == 4) & p_blnLeftButton)
            {
                if (this._lastCursorPosWindow == Point.Empty)
                {
                    this._lastCursorPosWindow = this.PointToScreen(p_Location);
                    this._lastRight = this.Right;
                }
                bool flag;
                if (p_Location.X > (double)this.Width / 2.0)
                    flag = true;
                else
                    flag = false;
                Point point = this.PointToScreen(p_Location);
                if (!flag)
                {
                    // Left edge: the right edge captured at the start stays fixed. With _lastRight
                    // 830 and cursor screen X 201, Left becomes 200 and Width |830 - 200| = 630.
                    this.Left = point.X - 1;
                    this.Width = Math.Abs(this._lastRight - (point.X - 1));
                }
                else
                    this.Width = Math.Abs(this.Location.X - point.X + 1);
                this.f_Enregistre_Dimensions_Fenetre();
            }
            else
                this.f_Efface_Variables_Position();
        }

        /// <summary>
        /// Resizes vertically for codes 2, 3 and 4 while the left button is down, never below
        /// w_intHauteurMin. The half of the window the cursor is in picks the edge that moves. A
        /// vertical resize counts as expanding the window, so the expanded flag and texts are
        /// updated.
        /// </summary>
        private void f_Agrandit_Fenetre_V(Point p_Location, bool p_blnLeftButton)
        {
            if (((int)this.w_shtDim == 2 || (int)this.w_shtDim == 3 || (int)this.w_shtDim == 4) & p_blnLeftButton)
            {
                if (this._lastCursorPosWindow == Point.Empty)
                {
                    this._lastCursorPosWindow = this.PointToScreen(p_Location);
                    this._lastBottom = this.Bottom;
                }
                Point point = this.PointToScreen(p_Location);
                bool flag;
                if (p_Location.Y > (double)this.Height / 2.0)
                    flag = true;
                else
                    flag = false;
                if (!flag)
                {
                    this.Top = point.Y - 1;
                    // Top edge: the bottom captured at the start stays fixed; with _lastBottom 900
                    // and cursor Y 701, Top is 700 and Height max(200, 122) = 200.
                    this.Height = Math.Max(Math.Abs(this._lastBottom - (point.Y - 1)), this.w_intHauteurMin);
                }
                else
                    this.Height = Math.Max(Math.Abs(this.Location.Y - point.Y), this.w_intHauteurMin);
                this._lastCursorPos = p_Location;
                this.f_Enregistre_Dimensions_Fenetre();
                if (!this._blnBasculeVoirPlus)
                {
                    this._blnBasculeVoirPlus = true;
                    this.lbl_Titre_Voir.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3879", "Voir moins", new string[0]);
                    this.pic_Titre_Voir.Image = My.Resources.Images.fleche_bas_16;
                }
                if (!this._blnVueSchema)
                    this.lbl_Titre_Bascule.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#4120", "Basculer mode gamme", new string[0]);
                else
                    this.lbl_Titre_Bascule.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1509", "Basculer mode liste", new string[0]);
            }
            else
                this.f_Efface_Variables_Position();
        }

        /// <summary>
        /// On the window's own surface, a move first works out the edge state when idle. Inside the
        /// window (code 0) nothing happens. On an edge, f_Deplace_Fenetre goes on with a drag
        /// already running; otherwise it returns false and the resize runs.
        /// </summary>
        private void frm_Gamme_Courante_MouseMove(object sender, MouseEventArgs e)
        {
            if ((int)this.w_shtDim <= 0)
                this.w_shtDim = this.f_Agrandit_Fenetre_Cursor(e.Location);
            if ((int)this.w_shtDim <= 0 || this.f_Deplace_Fenetre(e.Location, e.Button == MouseButtons.Left))
                return;
            this.f_Agrandit_Fenetre(e.Location, e.Button == MouseButtons.Left);
        }

        /// <summary>
        /// Navigation is marked as running around the call, so the selection callback from the main
        /// form does not reload this grid.
        /// </summary>
        private void gri_Gamme_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            this._blnDeplacementEnCours = true;
            this.f_Action_Positionne_Tache_Xgantt(this.f_get_Identifiant_Tache_Grille_Row(e.RowIndex));
            this._blnDeplacementEnCours = false;
        }

        /// <summary>
        /// The grid point is shifted down by 51 before the edge test and the resize, while the drag
        /// call gets the unshifted point.
        /// </summary>
        private void gri_Gamme_MouseMove(object sender, MouseEventArgs e)
        {
            if ((int)this.w_shtDim <= 0)
                this.w_shtDim = this.f_Agrandit_Fenetre_Cursor(new Point(e.Location.X, e.Location.Y + 51));
            if ((int)this.w_shtDim <= 0 || this.f_Deplace_Fenetre(new Point(e.Location.X, e.Location.Y), e.Button == MouseButtons.Left))
                return;
            this.f_Agrandit_Fenetre(new Point(e.Location.X, e.Location.Y + 51), e.Button == MouseButtons.Left);
        }

        private void pnl_Grille_MouseMove(object sender, MouseEventArgs e)
        {
            if ((int)this.w_shtDim <= 0)
                this.w_shtDim = this.f_Agrandit_Fenetre_Cursor(new Point(e.Location.X, e.Location.Y + 51));
            if ((int)this.w_shtDim <= 0 || this.f_Deplace_Fenetre(new Point(e.Location.X, e.Location.Y), e.Button == MouseButtons.Left))
                return;
            this.f_Agrandit_Fenetre(new Point(e.Location.X, e.Location.Y + 51), e.Button == MouseButtons.Left);
        }

        private void pnl_Titre_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.f_Action_Bascule_Affichage(true);
        }

        private void Menu_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unlike the other handlers, a state up to 0 goes to f_Deplace_Fenetre, and the handler
        /// returns only when that drag succeeds. An edge state, or a move without the left button,
        /// goes to f_Agrandit_Fenetre, which with no button down only sets w_shtDim to 0. The edge
        /// test and resize use the point shifted down by 26.
        /// </summary>
        private void pnl_Tools_MouseMove(object sender, MouseEventArgs e)
        {
            if ((int)this.w_shtDim <= 0)
                this.w_shtDim = this.f_Agrandit_Fenetre_Cursor(new Point(e.Location.X, e.Location.Y + 26));
            if ((int)this.w_shtDim <= 0 && this.f_Deplace_Fenetre(new Point(e.Location.X, e.Location.Y), e.Button == MouseButtons.Left))
                return;
            this.f_Agrandit_Fenetre(new Point(e.Location.X, e.Location.Y + 26), e.Button == MouseButtons.Left);
        }

        private void lbl_Titre_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.f_Action_Bascule_Affichage(true);
        }

        /// <summary>
        /// The edge test uses the point shifted right by 6; a drag is attempted on every move, and
        /// f_Deplace_Fenetre refuses it unless the state is 0 or a drag is running.
        /// </summary>
        private void lbl_Titre_MouseMove(object sender, MouseEventArgs e)
        {
            if ((int)this.w_shtDim <= 0)
                this.w_shtDim = this.f_Agrandit_Fenetre_Cursor(new Point(e.Location.X + 6, e.Location.Y));
            this.f_Deplace_Fenetre(e.Location, e.Button == MouseButtons.Left);
        }

        private void ToolStrip1_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Dispatches a resize by edge code; corners resize in both directions, horizontal first.
        /// Releasing the left button sets the code to 0, so nothing is dispatched.
        /// </summary>
        private void f_Agrandit_Fenetre(Point p_Location, bool p_blnLeftButton)
        {
            Console.WriteLine("f_Agrandit_Fenetre");
            if ((int)this.w_shtDim <= 0)
                this.w_shtDim = this.f_Agrandit_Fenetre_Cursor(p_Location);
            if (!p_blnLeftButton)
                this.w_shtDim = 0;
            if ((int)this.w_shtDim == 1)
                this.f_Agrandit_Fenetre_H(p_Location, p_blnLeftButton);
            else if ((int)this.w_shtDim == 2)
                this.f_Agrandit_Fenetre_V(p_Location, p_blnLeftButton);
            else if ((int)this.w_shtDim == 3 || (int)this.w_shtDim == 4)
            {
                this.f_Agrandit_Fenetre_H(p_Location, p_blnLeftButton);
                this.f_Agrandit_Fenetre_V(p_Location, p_blnLeftButton);
            }
        }

        /// <summary>
        /// If the cursor moved since mouse down, the gesture ends like a drag; if it is on the same
        /// spot, it counts as a click and collapses or expands the window.
        /// </summary>
        private void pnl_Titre_Voir_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.w_LocationSouris != Cursor.Position)
            {
                this.f_Signale_Position_Fenetre();
                this._blnDeplacementEnCours = false;
                this.gri_Gamme.Refresh();
                this.f_Efface_Variables_Position();
            }
            else
            {
                this.f_Action_Bascule_Affichage(true);
            }
        }

        private void pnl_Titre_Voir_MouseDown(object sender, MouseEventArgs e)
        {
            this.w_LocationSouris = System.Windows.Forms.Cursor.Position;
        }

        private void lbl_Titre_MouseUp(object sender, MouseEventArgs e)
        {
            this.f_Signale_Position_Fenetre();
            this._blnDeplacementEnCours = false;
            this.gri_Gamme.Refresh();
            this.f_Efface_Variables_Position();
        }

        /// <summary>
        /// Size at mouse down, compared at mouse up to decide whether the graph must redo its
        /// layout.
        /// </summary>
        private void pnl_Titre_MouseDown(object sender, MouseEventArgs e)
        {
            this._size = this.Size;
        }

        /// <summary>
        /// Ends a drag or resize, saves the geometry and clears the anchors; in graph mode a
        /// changed size also makes the view redo its layout.
        /// </summary>
        private void pnl_Titre_MouseUp(object sender, MouseEventArgs e)
        {
            this.f_Signale_Position_Fenetre();
            this._blnDeplacementEnCours = false;
            this.gri_Gamme.Refresh();
            this.f_Efface_Variables_Position();
            if (!this._blnVueSchema || !(this._size != this.Size) || this._WpfChild == null)
                return;
            this._WpfChild.Window_OnRezise();
        }

        /// <summary>
        /// Sets the edge state to idle so the next move over the grid works it out again.
        /// </summary>
        private void gri_Gamme_MouseUp(object sender, MouseEventArgs e)
        {
            this.w_shtDim = -1;
            this._blnDeplacementEnCours = false;
            this.gri_Gamme.Refresh();
            this.f_Efface_Variables_Position();
        }

        private void frm_Gamme_Courante_MouseUp(object sender, MouseEventArgs e)
        {
            this.w_shtDim = -1;
            this._blnDeplacementEnCours = false;
            this.gri_Gamme.Refresh();
            // & binds tighter than &&, so the test reads (graph mode and size changed) and a view
            // exists.
            if (this._blnVueSchema & this._size != this.Size && this._WpfChild != null)
                this._WpfChild.Window_OnRezise();
            this.f_Efface_Variables_Position();
        }

        private void frm_Gamme_Courante_MouseDown(object sender, MouseEventArgs e)
        {
            this._size = this.Size;
        }

        private void btn_Close_Window_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaving an edge for the close button resets the edge state and cursor, so no resize
        /// cursor stays on the button.
        /// </summary>
        private void btn_Close_Window_MouseMove(object sender, MouseEventArgs e)
        {
            this.w_shtDim = -1;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Closing happens on mouse up, which also runs FormClosing and its saving.
        /// </summary>
        private void btn_Close_Window_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// One entry per grid row, in display order (start date ascending), with the task id and
        /// start date. The casts expect both cells to hold values.
        /// </summary>
        private List<claItemEvidence> f_Construit_Liste_Evidence()
        {
            List<claItemEvidence> p_lst = new List<claItemEvidence>();
            foreach (VSDataGridViewRow row in this.gri_Gamme.Rows)
                p_lst.Add(new claItemEvidence((long)row.Cells(this._idColIdentifiant).Value, (DateTime)row.Cells(this._colDateDebut.Index).Value));
            return p_lst;
        }

        /// <summary>
        /// Enables highlight and filter only when there are rows and highlighting is not suspended.
        /// The navigation buttons follow the single selected row: at the first row only next and
        /// last stay on, at the last row only first and previous, in between all four. With no
        /// selection, first and last stay on; with several selected rows or fewer than two rows,
        /// all are off. In graph mode every navigation button is off.
        /// </summary>
        private void f_Agencer_Bouton_Evidence()
        {
            if (this.gri_Gamme.Rows.Count > 0 && !this._blnMiseEnEvidenceSuspendue)
            {
                this.tsb_Evidence.Enabled = true;
                this.tsb_Filtrer.Enabled = true;
            }
            else
            {
                this.tsb_Evidence.Enabled = false;
                this.tsb_Evidence.Checked = false;
                this.tsb_Filtrer.Enabled = false;
                this.tsb_Evidence.BackgroundImage = null;
            }
            if (this.gri_Gamme.RowCount > 0)
            {
                if (this.gri_Gamme.RowCount > 1)
                {
                    if (this.gri_Gamme.SelectedRows.Count == 0)
                    {
                        this.tsb_Dernier.Enabled = !this._blnVueSchema;
                        this.tsb_Precedent.Enabled = false;
                        this.tsb_Suivant.Enabled = false;
                        this.tsb_Premier.Enabled = !this._blnVueSchema;
                    }
                    else if (this.gri_Gamme.SelectedRows.Count == 1)
                    {
                        if (this.gri_Gamme.SelectedRows[0].Index == 0)
                        {
                            this.tsb_Premier.Enabled = false;
                            this.tsb_Precedent.Enabled = false;
                            this.tsb_Suivant.Enabled = !this._blnVueSchema;
                            this.tsb_Dernier.Enabled = !this._blnVueSchema;
                        }
                        else if (this.gri_Gamme.SelectedRows[0].Index == this.gri_Gamme.Rows.Count - 1)
                        {
                            this.tsb_Premier.Enabled = !this._blnVueSchema;
                            this.tsb_Precedent.Enabled = !this._blnVueSchema;
                            this.tsb_Suivant.Enabled = false;
                            this.tsb_Dernier.Enabled = false;
                        }
                        else
                        {
                            this.tsb_Premier.Enabled = !this._blnVueSchema;
                            this.tsb_Precedent.Enabled = !this._blnVueSchema;
                            this.tsb_Suivant.Enabled = !this._blnVueSchema;
                            this.tsb_Dernier.Enabled = !this._blnVueSchema;
                        }
                    }
                    else
                    {
                        this.tsb_Dernier.Enabled = false;
                        this.tsb_Precedent.Enabled = false;
                        this.tsb_Suivant.Enabled = false;
                        this.tsb_Premier.Enabled = false;
                    }
                }
                else
                {
                    this.tsb_Dernier.Enabled = false;
                    this.tsb_Precedent.Enabled = false;
                    this.tsb_Suivant.Enabled = false;
                    this.tsb_Premier.Enabled = false;
                }
            }
            else
            {
                // With no rows the filter is also unchecked and its background removed, so an
                // empty grid never shows an active filter.
                this.tsb_Dernier.Enabled = false;
                this.tsb_Precedent.Enabled = false;
                this.tsb_Suivant.Enabled = false;
                this.tsb_Premier.Enabled = false;
                this.tsb_Filtrer.Enabled = false;
                this.tsb_Filtrer.Checked = false;
                this.tsb_Filtrer.BackgroundImage = null;
            }
        }

        /// <summary>
        /// Toggles highlighting of the grid's tasks in the main form and draws or clears the
        /// checked background. Focus moves to the main form for the call and then back. The buttons
        /// are re-evaluated even without a main form.
        /// </summary>
        private void tsb_Evidence_Click(object sender, EventArgs e)
        {
            if (this._frmMain != null)
            {
                this._frmMain.Focus();
                if (!this.tsb_Evidence.Checked)
                {
                    this.tsb_Evidence.Checked = true;
                    this._frmMain.Action_Mettre_En_Evidence_Liste_Speciale(2, true, this.f_Construit_Liste_Evidence(), true);
                    ToolStripButton tsbtn = this.tsb_Evidence;
                    this.f_Dessine_Selection_Bouton(ref tsbtn);
                    this.tsb_Evidence = tsbtn;
                }
                else
                {
                    this.tsb_Evidence.Checked = false;
                    this._frmMain.Action_Mettre_En_Evidence_Liste_Speciale(2, false, null, false);
                    this.tsb_Evidence.BackgroundImage = null;
                }
                this.Focus();
            }
            this.f_Agencer_Bouton_Evidence();
        }

        /// <summary>
        /// The four navigation handlers mark navigation as running, move the grid selection, select
        /// the same task in the main form and then re-evaluate the buttons. They need one selected
        /// row, so they depend on f_Agencer_Bouton_Evidence disabling them otherwise.
        /// </summary>
        private void tsb_Premier_Click(object sender, EventArgs e)
        {
            this._blnDeplacementEnCours = true;
            this.gri_Gamme.RowSelectionChange(0);
            this.f_Action_Positionne_Tache_Xgantt(this.f_get_Identifiant_Tache_Grille_Row(this.gri_Gamme.SelectedRows[0].Index));
            this._blnDeplacementEnCours = false;
            this.f_Agencer_Bouton_Evidence();
            this.Focus();
        }

        private void tsb_Precedent_Click(object sender, EventArgs e)
        {
            this._blnDeplacementEnCours = true;
            int index = this.gri_Gamme.SelectedRows[0].Index;
            // Index - 1 is valid only because Previous is disabled while row 0 is selected.
            this.gri_Gamme.RowSelectionChange(index - 1);
            this.f_Action_Positionne_Tache_Xgantt(this.f_get_Identifiant_Tache_Grille_Row(this.gri_Gamme.SelectedRows[0].Index));
            this._blnDeplacementEnCours = false;
            this.f_Agencer_Bouton_Evidence();
            this.Focus();
        }

        private void tsb_Suivant_Click(object sender, EventArgs e)
        {
            this._blnDeplacementEnCours = true;
            int index = this.gri_Gamme.SelectedRows[0].Index;
            this.gri_Gamme.RowSelectionChange(index + 1);
            this.f_Action_Positionne_Tache_Xgantt(this.f_get_Identifiant_Tache_Grille_Row(this.gri_Gamme.SelectedRows[0].Index));
            this._blnDeplacementEnCours = false;
            this.f_Agencer_Bouton_Evidence();
            this.Focus();
        }

        private void tsb_Dernier_Click(object sender, EventArgs e)
        {
            this._blnDeplacementEnCours = true;
            this.gri_Gamme.RowSelectionChange(this.gri_Gamme.Rows.Count - 1);
            this.f_Action_Positionne_Tache_Xgantt(this.f_get_Identifiant_Tache_Grille_Row(this.gri_Gamme.SelectedRows[0].Index));
            this._blnDeplacementEnCours = false;
            this.f_Agencer_Bouton_Evidence();
            this.Focus();
        }

        /// <summary>
        /// Like the highlight toggle, but asks the main form to filter to the grid's tasks, or to
        /// remove that filter.
        /// </summary>
        private void tsb_Filtrer_Click(object sender, EventArgs e)
        {
            if (this._frmMain != null)
            {
                this._frmMain.Focus();
                if (!this.tsb_Filtrer.Checked)
                {
                    this._frmMain.Action_Filtrer_Liste_Speciale(2, true, this.f_Construit_Liste_Evidence(), true);
                    this.tsb_Filtrer.Checked = true;
                    ToolStripButton tsbtn = this.tsb_Filtrer;
                    this.f_Dessine_Selection_Bouton(ref tsbtn);
                    this.tsb_Filtrer = tsbtn;
                }
                else
                {
                    this._frmMain.Action_Filtrer_Liste_Speciale(2, false, null, false);
                    this.tsb_Filtrer.Checked = false;
                    this.tsb_Filtrer.BackgroundImage = null;
                }
                this.Focus();
            }
            this.f_Agencer_Bouton_Evidence();
        }

        /// <summary>
        /// Button states are not re-evaluated during navigation here, because the navigation
        /// handlers re-evaluate them themselves once the move is done.
        /// </summary>
        private void gri_Gamme_SelectionChanged(object sender, EventArgs e)
        {
            if (this._blnDeplacementEnCours)
                return;
            this.f_Agencer_Bouton_Evidence();
        }

        private void frm_Gamme_Courante_MouseHover(object sender, EventArgs e)
        {
        }

        private void ts_Menu_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A mouse up on the toggle label switches between the grid and the graph.
        /// </summary>
        private void lbl_Titre_Bascule_MouseUp(object sender, MouseEventArgs e)
        {
            this.f_Bascule_Vue();
        }
    }
}
