/*
 * Holds the fields, properties and thread-marshalling helpers of the Gantt form that wraps a
 * VcGantt chart control. The obj_gantt property is the one place where the form's handlers are
 * attached to and detached from the chart's mouse, keyboard, node, link, scale and scrolling
 * events. The constructor assigns the control to itself so that those handlers end up attached
 * exactly once. Calendar codes, week codes and per-calendar date lists are gathered into three
 * collections that callers can read. The getGantt and set_Gantt* methods let another thread reach
 * the chart by running themselves again on the UI thread.
 */
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VelneTro
{
	public partial class frmGanttXGantt : frmMDIRoot
	{
		/// <summary>
		/// Both accessors are Synchronized, so for this instance member they lock on the form
		/// itself, and a reassignment cannot interleave with a read from another thread.
		/// </summary>
		internal virtual VcGantt obj_gantt
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _obj_gantt;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The old control is unhooked first. Otherwise it would keep calling into this
				// form, and assigning the same control again would subscribe every handler twice,
				// so each event would run its handler twice.
				if (_obj_gantt != null)
				{
					_obj_gantt.KeyUp -= obj_gantt_KeyUp;
					_obj_gantt.MouseDown -= obj_gantt_MouseDown;
					_obj_gantt.MouseEnter -= obj_gantt_MouseEnter;
					_obj_gantt.VcNodeLeftClicking -= obj_gantt_VcNodeLeftClicking;
					_obj_gantt.VcNodeLeftDoubleClicking -= obj_Gantt_VcNodeLeftDoubleClicking;
					_obj_gantt.VcNodeRightClicking -= obj_Gantt_VcNodeRightClicking;
					_obj_gantt.VcNodeModifying -= obj_gantt_VcNodeModifying;
					_obj_gantt.VcNodeCreating -= obj_gantt_VcNodeCreating;
					_obj_gantt.VcNodeCreated -= obj_gantt_VcNodeCreated;
					_obj_gantt.VcNodeDeleting -= obj_gantt_VcNodeDeleting;
					_obj_gantt.VcLinksLeftDoubleClicking -= obj_Gantt_VcLinksLeftDoubleClicking;
					_obj_gantt.VcLinksRightClicking -= obj_Gantt_VcLinksRightClicking;
					_obj_gantt.VcLinkCreating -= obj_gantt_VcLinkCreating;
					_obj_gantt.VcLinkCreated -= obj_gantt_VcLinkCreated;
					_obj_gantt.VcLinkDeleting -= obj_gantt_VcLinkDeleting;
					_obj_gantt.VcLinkDeleted -= obj_gantt_VcLinkDeleted;
					_obj_gantt.VcDiagramLeftClicking -= obj_Gantt_VcDiagramLeftClicking;
					_obj_gantt.VcDiagramLeftDoubleClicking -= obj_gantt_VcDiagramLeftDoubleClicking;
					_obj_gantt.VcDiagramRightClicking -= obj_Gantt_VcDiagramRightClicking;
					_obj_gantt.VcGroupLeftDoubleClicking -= obj_gantt_VcGroupLeftDoubleClicking;
					_obj_gantt.VcGroupRightClicking -= obj_Gantt_VcGroupRightClicking;
					_obj_gantt.VcTimeScaleLeftDoubleClicking -= obj_Gantt_VcTimeScaleLeftDoubleClicking;
					_obj_gantt.VcTimeScaleRightClicking -= obj_Gantt_VcTimeScaleRightClicking;
					_obj_gantt.VcTimeScaleSectionRescaling -= obj_gantt_VcTimeScaleSectionRescaling;
					_obj_gantt.VcDateLineModifying -= obj_gantt_VcDateLineModifying;
					_obj_gantt.VcDateLineRightClicking -= obj_Gantt_VcDateLineRightClicking;
					_obj_gantt.KeyDown -= obj_gantt_KeyDown;
					_obj_gantt.VcNodesMarked -= obj_gantt_VcNodesMarked;
					_obj_gantt.VcViewComponentsSizeModified -= obj_gantt_VcViewComponentsSizeModified;
					_obj_gantt.VcDiagramHorizontalScrolling -= obj_gantt_VcDiagramHorizontalScrolling;
					_obj_gantt.VcToolTipTextSupplying -= obj_gantt_VcToolTipTextSupplying;
					_obj_gantt.MouseWheel -= OnMouseWheel;
					_obj_gantt.Click -= obj_gantt_Click;
					_obj_gantt.VcNumericScaleLeftDoubleClicking -= obj_gantt_VcNumericScaleLeftDoubleClicking;
					_obj_gantt.VcErrorOccuring -= obj_gantt_VcErrorOccuring;
					_obj_gantt.VcZoomFactorModified -= obj_gantt_VcZoomFactorModified;
					_obj_gantt.VcComponentScrolling -= obj_gantt_VcComponentScrolling;
					_obj_gantt.MouseUp -= obj_gantt_MouseUp;
					_obj_gantt.DragEnter -= obj_gantt_DragEnter;
					_obj_gantt.VcDragOver -= obj_gantt_VcDragOver;
					_obj_gantt.MouseMove -= obj_gantt_MouseMove;
				}

				_obj_gantt = value;
				// Assigning null leaves the form with no chart handlers at all. Every event
				// unhooked above is hooked again here, so the two lists must be edited together.
				if (_obj_gantt != null)
				{
					_obj_gantt.KeyUp += obj_gantt_KeyUp;
					_obj_gantt.MouseDown += obj_gantt_MouseDown;
					_obj_gantt.MouseEnter += obj_gantt_MouseEnter;
					_obj_gantt.VcNodeLeftClicking += obj_gantt_VcNodeLeftClicking;
					_obj_gantt.VcNodeLeftDoubleClicking += obj_Gantt_VcNodeLeftDoubleClicking;
					_obj_gantt.VcNodeRightClicking += obj_Gantt_VcNodeRightClicking;
					_obj_gantt.VcNodeModifying += obj_gantt_VcNodeModifying;
					_obj_gantt.VcNodeCreating += obj_gantt_VcNodeCreating;
					_obj_gantt.VcNodeCreated += obj_gantt_VcNodeCreated;
					_obj_gantt.VcNodeDeleting += obj_gantt_VcNodeDeleting;
					_obj_gantt.VcLinksLeftDoubleClicking += obj_Gantt_VcLinksLeftDoubleClicking;
					_obj_gantt.VcLinksRightClicking += obj_Gantt_VcLinksRightClicking;
					_obj_gantt.VcLinkCreating += obj_gantt_VcLinkCreating;
					_obj_gantt.VcLinkCreated += obj_gantt_VcLinkCreated;
					_obj_gantt.VcLinkDeleting += obj_gantt_VcLinkDeleting;
					_obj_gantt.VcLinkDeleted += obj_gantt_VcLinkDeleted;
					_obj_gantt.VcDiagramLeftClicking += obj_Gantt_VcDiagramLeftClicking;
					_obj_gantt.VcDiagramLeftDoubleClicking += obj_gantt_VcDiagramLeftDoubleClicking;
					_obj_gantt.VcDiagramRightClicking += obj_Gantt_VcDiagramRightClicking;
					_obj_gantt.VcGroupLeftDoubleClicking += obj_gantt_VcGroupLeftDoubleClicking;
					_obj_gantt.VcGroupRightClicking += obj_Gantt_VcGroupRightClicking;
					_obj_gantt.VcTimeScaleLeftDoubleClicking += obj_Gantt_VcTimeScaleLeftDoubleClicking;
					_obj_gantt.VcTimeScaleRightClicking += obj_Gantt_VcTimeScaleRightClicking;
					_obj_gantt.VcTimeScaleSectionRescaling += obj_gantt_VcTimeScaleSectionRescaling;
					_obj_gantt.VcDateLineModifying += obj_gantt_VcDateLineModifying;
					_obj_gantt.VcDateLineRightClicking += obj_Gantt_VcDateLineRightClicking;
					_obj_gantt.KeyDown += obj_gantt_KeyDown;
					_obj_gantt.VcNodesMarked += obj_gantt_VcNodesMarked;
					_obj_gantt.VcViewComponentsSizeModified += obj_gantt_VcViewComponentsSizeModified;
					_obj_gantt.VcDiagramHorizontalScrolling += obj_gantt_VcDiagramHorizontalScrolling;
					_obj_gantt.VcToolTipTextSupplying += obj_gantt_VcToolTipTextSupplying;
					_obj_gantt.MouseWheel += OnMouseWheel;
					_obj_gantt.Click += obj_gantt_Click;
					_obj_gantt.VcNumericScaleLeftDoubleClicking += obj_gantt_VcNumericScaleLeftDoubleClicking;
					_obj_gantt.VcErrorOccuring += obj_gantt_VcErrorOccuring;
					_obj_gantt.VcZoomFactorModified += obj_gantt_VcZoomFactorModified;
					_obj_gantt.VcComponentScrolling += obj_gantt_VcComponentScrolling;
					_obj_gantt.MouseUp += obj_gantt_MouseUp;
					_obj_gantt.DragEnter += obj_gantt_DragEnter;
					_obj_gantt.VcDragOver += obj_gantt_VcDragOver;
					_obj_gantt.MouseMove += obj_gantt_MouseMove;
				}
			}
		}

		//Pour le RIGHT-CLIC
		public event ClickGanttEventHandler ClickGantt;
		/// <summary>
		/// These start at -1 and empty strings, and nothing here changes them.
		/// </summary>
		protected short _GroupLevelCurr = -1;
		protected string _GroupNameCurr = "";
		protected string _SuperGroupNameCurr = "";
		protected List<int> _NodeOrder = new List<int>();
		protected List<string> _tabLinkVisibles = new List<string>();
		/// <summary>
		/// Parses the current node's ID as a long, so ID "1542" gives 1542. With no current node it
		/// returns 0, and a non-numeric ID makes long.Parse throw FormatException instead of
		/// returning 0.
		/// </summary>
		public long Id_TacheCourante
		{
			get
			{
				if (_NodeCurr != null)
				{
					return long.Parse(_NodeCurr.ID);
				}
				return 0L;
			}
		}

		protected System.Windows.Forms.ToolTip _ToolTip = new System.Windows.Forms.ToolTip();
		/// <summary>
		/// All three tables are sized for indices 0 to 4, and the zone table holds three strings
		/// for each index.
		/// </summary>
		protected string[,] _tab_Zone_Layer = new string[5, 3];
		protected bool[] _tab_Impose_Couleur = new bool[5];
		protected string[] _tab_Couleur_Layer = new string[5];
		private object _objLock = new object();
		private int _CouleurEvidence = -1;
		private Point _DiagramClicPoint = new Point(-1, -1);
		/// <summary>
		/// Formulaire_Grouper_Controles fills this array so that index i holds marker menu item
		/// i+1, and code can reach a marker item by its number.
		/// </summary>
		private ToolStripMenuItem[] _tab_pop_Tache_Marqueur = new ToolStripMenuItem[10];
		private List<int> _tabTacheAjoutee = new List<int>();
		private Dictionary<string, int> _lstCoulRessource = new Dictionary<string, int>();
		private Dictionary<string, int> _lstCoulGrpRessource = new Dictionary<string, int>();
		private Dictionary<string, int> _lstCoulEntite = new Dictionary<string, int>();
		private Dictionary<string, int> _lstCoulTechnique = new Dictionary<string, int>();
		private Dictionary<string, int> _lstCoulUnite = new Dictionary<string, int>();
		private Dictionary<string, int> _lstCoulOperation = new Dictionary<string, int>();
		private Dictionary<string, int> _lstCoulDonneeRef = new Dictionary<string, int>();

		/// <summary>
		/// SortedSet keeps the marked node ids in ascending order and ignores an id that is added a
		/// second time.
		/// </summary>
		private SortedSet<long> _lstMarkedNodes = new SortedSet<long>();

		private System.DateTime _dteDateDebutDrag = System.DateTime.MinValue;

		private List<string> _lstCalendriersActualisables = new List<string>();
		private Dictionary<string, List<System.DateTime>> _lstCalendriersDatesActualisables = new Dictionary<string, List<System.DateTime>>();
		private List<string> _lstCalendriersSemainesActualisables = new List<string>();
		public bool ActualiseCalendrier
		{
			get { return _blnActualiseCalendriers; }
			set { _blnActualiseCalendriers = value; }
		}

		/// <summary>
		/// Returns the live dictionary rather than a copy, so callers see and can change the
		/// gathered dates directly.
		/// </summary>
		public Dictionary<string, List<System.DateTime>> CalendriersDatesActualisables
		{
			get { return _lstCalendriersDatesActualisables; }
		}

		public List<string> CalendriersActualisables
		{
			get { return _lstCalendriersActualisables; }
		}

		/// <summary>
		/// Adds the code only when it is absent. Contains is a linear scan, and the list stays free
		/// of duplicates in first-added order.
		/// </summary>
		public void SetCalendriersActualisables(string p_strCodeCalendrier)
		{
			if (!(_lstCalendriersActualisables.Contains(p_strCodeCalendrier)))
			{
				_lstCalendriersActualisables.Add(p_strCodeCalendrier);
			}
		}
		/// <summary>
		/// A null list is ignored, and codes repeated inside the argument are added only once, so
		/// [A, B, A] merged into [B] gives [B, A].
		/// </summary>
		public void SetCalendriersActualisables(List<string> p_lstCalendriers)
		{
			if (p_lstCalendriers != null)
			{
				foreach (string strcode in p_lstCalendriers)
				{
					if (!(_lstCalendriersActualisables.Contains(strcode)))
					{
						_lstCalendriersActualisables.Add(strcode);
					}
				}
			}
		}

		/// <summary>
		/// Keeps the same no-duplicate, first-added order as the calendar code list, but for week
		/// codes.
		/// </summary>
		public void SetCalendriersSemainesActualisables(string p_strCodeSemaine)
		{
			if (!(_lstCalendriersSemainesActualisables.Contains(p_strCodeSemaine)))
			{
				_lstCalendriersSemainesActualisables.Add(p_strCodeSemaine);
			}
		}
		public void SetCalendriersSemainesActualisables(List<string> p_lstSemaine)
		{
			if (p_lstSemaine != null)
			{
				foreach (string strsemaine in p_lstSemaine)
				{
					if (!(_lstCalendriersSemainesActualisables.Contains(strsemaine)))
					{
						_lstCalendriersSemainesActualisables.Add(strsemaine);
					}
				}
			}
		}

		/// <summary>
		/// Unlike the code lists, dates are appended with no duplicate check. If A already holds
		/// [d1] and the argument maps A to [d1, d2], A becomes [d1, d1, d2]. A missing key gets a
		/// fresh list first so the indexer does not throw, and a null list value makes AddRange
		/// throw ArgumentNullException.
		/// </summary>
		public void SetDatesCalendriersModifies(Dictionary<string, List<DateTime>> p_List)
		{
			if (p_List != null)
			{
				foreach (string strcode in p_List.Keys)
				{
					if (!(_lstCalendriersDatesActualisables.ContainsKey(strcode)))
					{
						List<DateTime> lstDates = new List<DateTime>();
						_lstCalendriersDatesActualisables.Add(strcode, lstDates);
					}
					_lstCalendriersDatesActualisables[strcode].AddRange(p_List[strcode]);
				}
			}
		}

		private Timer _timer = new Timer();

		private claPaletteDP _p = new claPaletteDP();

		private Stopwatch _stRec = new Stopwatch();

		private Stopwatch _stRecUpdate = new Stopwatch();

		public bool AfficheLienMutiples
		{
			get { return _blnAfficheLienMultiple; }
		}

		private SortedDictionary<string, object[]> w_tabGroupement = new SortedDictionary<string, object[]>();
		private SortedDictionary<string, object[]> w_tabProjection = new SortedDictionary<string, object[]>();


		public frmGanttXGantt(claBag p_oBag, ClaAppPlanning p_oAppPlanning)
			: base(p_oBag, p_oAppPlanning, CLASS_MDI_TYPE)
		{
			InitializeComponent();
			// claGanttFormStatus is built from _oPlanning, which the base constructor has already
			// had the chance to set.
			_oFormStatus = new claGanttFormStatus(_oPlanning);
			_blnAfficheLienMultiple = false;
			// The tooltip waits 200 ms, uses balloon style and shows even when the form is
			// inactive. It is created with Active false, so it displays nothing until Active is
			// set to true.
			_ToolTip.AutomaticDelay = 200;
			_ToolTip.ShowAlways = true;
			_ToolTip.IsBalloon = true;
			_ToolTip.Active = false;
			// This handler is attached here directly and not in the obj_gantt setter. A later
			// reassignment of obj_gantt therefore neither removes it from this control nor adds it
			// to the new one.
			obj_gantt.VcTextEntrySupplying += obj_gantt_VcTextEntrySupplying;
			// This must run after InitializeComponent, because the marker menu items it copies are
			// null until then.
			Formulaire_Grouper_Controles();
			Formulaire_Localiser();

			_blnFormulaire_Geler = false;
			// A Windows Forms Timer does not tick until it is enabled or started, and neither
			// timer is started here. One ticks every 20 ms and the other every 2 seconds.
			_timer.Interval = 20;
			_timer.Tick += f_Timer_Deplacement;

			_tmrIci = new Timer();
			_tmrIci.Interval = 2000;
			_tmrIci.Tick += f_Timer_Ici;

			// Assigning the control to itself runs the setter, which unhooks any handlers already
			// present and hooks them again. Each handler is then attached exactly once, whether
			// InitializeComponent set the field or the property.
			obj_gantt = _obj_gantt;
			_obj_gantt.Name = "obj_gantt";
		}

		/// <summary>
		/// Calls the inherited Dispose. Component.Dispose() is not virtual, so this method runs
		/// only when it is called through a frmGanttXGantt reference.
		/// </summary>
		public void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		/// Until this runs, _tab_pop_Tache_Marqueur holds ten null entries.
		/// </summary>
		private void Formulaire_Grouper_Controles()
		{
			_tab_pop_Tache_Marqueur[0] = Pop_Tache_Marqueur_1;
			_tab_pop_Tache_Marqueur[1] = Pop_Tache_Marqueur_2;
			_tab_pop_Tache_Marqueur[2] = Pop_Tache_Marqueur_3;
			_tab_pop_Tache_Marqueur[3] = Pop_Tache_Marqueur_4;
			_tab_pop_Tache_Marqueur[4] = Pop_Tache_Marqueur_5;
			_tab_pop_Tache_Marqueur[5] = Pop_Tache_Marqueur_6;
			_tab_pop_Tache_Marqueur[6] = Pop_Tache_Marqueur_7;
			_tab_pop_Tache_Marqueur[7] = Pop_Tache_Marqueur_8;
			_tab_pop_Tache_Marqueur[8] = Pop_Tache_Marqueur_9;
			_tab_pop_Tache_Marqueur[9] = Pop_Tache_Marqueur_10;
		}

		public int NodeModifying_cptNode1
		{
			get { return _NodeModifying_cptNode1; }
			set { _NodeModifying_cptNode1 = value; }
		}

		public int NodeModifying_cptNode2
		{
			get { return _NodeModifying_cptNode2; }
			set { _NodeModifying_cptNode2 = value; }
		}

		public event Selection_Aucune_TacheEventHandler Selection_Aucune_Tache;

		public event Selection_Tache_UniqueEventHandler Selection_Tache_Unique;

		public event Selection_Tache_MultiplesEventHandler Selection_Tache_Multiples;

		public bool Formulaire_Geler
		{
			get
			{
				return _blnFormulaire_Geler;
			}
		}

		// Fenêtre MDI
		public static string ClassMDIType
		{
			get { return CLASS_MDI_TYPE; }
		}

		public claGanttFormStatus FormStatus
		{
			get { return _oFormStatus; }
		}

		public VcNode getCurrent_Node
		{
			get { return _NodeCurr; }
		}

		public dsTache1.TACHERow getCurrent_Tache
		{
			get
			{
				// The | operator binds tighter than &&, so the null check guards both RowState
				// tests. A row that has been deleted or detached returns null, and so does a null
				// row.
				if (_TacheCurr != null && _TacheCurr.RowState == DataRowState.Deleted | _TacheCurr.RowState == DataRowState.Detached)
				{
					return null;
				}
				else
				{
					return _TacheCurr;
				}
			}
		}

		public List<ListElementsEvidence> ListEvidences
		{
			get { return _ListEvidences; }
		}

		public int CouleurEvidence
		{
			get { return _CouleurEvidence; }
			set { _CouleurEvidence = value; }
		}

		/// <summary>
		/// Called from a thread other than the one that owns the control, this passes a delegate to
		/// itself to Invoke. That call blocks until the UI thread runs it again, where
		/// InvokeRequired is false, and returns its result.
		/// </summary>
		public VcGantt getGantt()
		{
			if (this.obj_gantt.InvokeRequired)
			{
				delGantt d = new delGantt(getGantt);
				return (VcGantt)this.Invoke(d, new object[]{});
			}
			else
			{
				return obj_gantt;
			}
		}

		/// <summary>
		/// Uses the same self-invoking pattern as getGantt, so the Enabled change always happens on
		/// the UI thread, and a worker caller waits for it.
		/// </summary>
		public void set_GanttEnable(bool p_blnEnable)
		{
			if (this.obj_gantt.InvokeRequired)
			{
				setGanttEnable d = new setGanttEnable(set_GanttEnable);
				this.Invoke(d, new object[] {p_blnEnable});
			}
			else
			{
				obj_gantt.Enabled = p_blnEnable;
			}
		}

		/// <summary>
		/// Runs Update on the UI thread, and an off-thread caller blocks until it has finished.
		/// </summary>
		public void set_GanttUpdate()
		{
			if (this.obj_gantt.InvokeRequired)
			{
				setGanttUpdate d = new setGanttUpdate(set_GanttUpdate);
				this.Invoke(d, new object[] {});
			}
			else
			{
				obj_gantt.Update();
			}
		}

		/// <summary>
		/// The flag is passed unchanged to SuspendUpdate. As in the methods above, Invoke blocks
		/// the calling thread until the UI thread has run the call.
		/// </summary>
		public void set_GanttSuspendUpdate(bool p_blnSuspend)
		{
			if (this.obj_gantt.InvokeRequired)
			{
				setGanttSuspendUpdate d = new setGanttSuspendUpdate(set_GanttSuspendUpdate);
				this.Invoke(d, new object[] {p_blnSuspend});
			}
			else
			{
				obj_gantt.SuspendUpdate(p_blnSuspend);
			}
		}

		/// <summary>
		/// Returns the same control as getGantt but does not check InvokeRequired, so no
		/// marshalling is done.
		/// </summary>
		public VcGantt Gantt
		{
			get
			{
				return obj_gantt;
			}
		}

	}
}
