/*
 * Exposes the form's Gantt control and its context menus and menu items as properties whose
 * setters keep event subscriptions in step with the stored instance. Each setter that wires events
 * follows the same steps. It builds the handler delegates, unsubscribes them from the instance
 * currently in the backing field, stores the new value, then subscribes them to that value.
 * Replacing or clearing a control therefore moves every handler with it. Menus and separators that
 * carry no handlers are only stored, with no event wiring.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
	public partial class frmGanttXGantt : frmMDIRoot
	{
		/// <summary>
		/// Chart control of the form. Assigning it routes 41 of its events to handler methods of
		/// this form: key, mouse, click and drag input, plus the chart's node, link, diagram,
		/// group, time scale, numeric scale, date line, tooltip, zoom, sizing and scrolling events.
		/// </summary>
		internal virtual VcGantt obj_gantt
		{
			// The getter takes no lock. Only the setter is synchronized.
			get
			{
				return this._obj_gantt;
			}
			// On an instance member, Synchronized locks on the form object for the whole setter,
			// so two assignments cannot interleave their detach, store and attach steps.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Fresh delegates are built on every call, and no delegate is kept between calls.
				// Removing one from an event still finds the earlier subscription, because
				// delegates compare equal when they share target and method.
				KeyEventHandler value2 = new KeyEventHandler(this.obj_gantt_KeyUp);
				MouseEventHandler value3 = new MouseEventHandler(this.obj_gantt_MouseDown);
				EventHandler value4 = new EventHandler(this.obj_gantt_MouseEnter);
				// Node, link, diagram, group and time scale events use the control's own delegate
				// types, so each handler must match that event's signature rather than the plain
				// EventHandler shape.
				VcGantt.VcNodeLeftClickingEventHandler value5 = new VcGantt.VcNodeLeftClickingEventHandler(this.obj_gantt_VcNodeLeftClicking);
				VcGantt.VcNodeLeftDoubleClickingEventHandler value6 = new VcGantt.VcNodeLeftDoubleClickingEventHandler(this.obj_Gantt_VcNodeLeftDoubleClicking);
				VcGantt.VcNodeRightClickingEventHandler value7 = new VcGantt.VcNodeRightClickingEventHandler(this.obj_Gantt_VcNodeRightClicking);
				VcGantt.VcNodeModifyingEventHandler value8 = new VcGantt.VcNodeModifyingEventHandler(this.obj_gantt_VcNodeModifying);
				VcGantt.VcNodeCreatingEventHandler value9 = new VcGantt.VcNodeCreatingEventHandler(this.obj_gantt_VcNodeCreating);
				VcGantt.VcNodeCreatedEventHandler value10 = new VcGantt.VcNodeCreatedEventHandler(this.obj_gantt_VcNodeCreated);
				VcGantt.VcNodeDeletingEventHandler value11 = new VcGantt.VcNodeDeletingEventHandler(this.obj_gantt_VcNodeDeleting);
				VcGantt.VcLinksLeftDoubleClickingEventHandler value12 = new VcGantt.VcLinksLeftDoubleClickingEventHandler(this.obj_Gantt_VcLinksLeftDoubleClicking);
				VcGantt.VcLinksRightClickingEventHandler value13 = new VcGantt.VcLinksRightClickingEventHandler(this.obj_Gantt_VcLinksRightClicking);
				VcGantt.VcLinkCreatingEventHandler value14 = new VcGantt.VcLinkCreatingEventHandler(this.obj_gantt_VcLinkCreating);
				VcGantt.VcLinkCreatedEventHandler value15 = new VcGantt.VcLinkCreatedEventHandler(this.obj_gantt_VcLinkCreated);
				VcGantt.VcLinkDeletingEventHandler value16 = new VcGantt.VcLinkDeletingEventHandler(this.obj_gantt_VcLinkDeleting);
				VcGantt.VcLinkDeletedEventHandler value17 = new VcGantt.VcLinkDeletedEventHandler(this.obj_gantt_VcLinkDeleted);
				VcGantt.VcDiagramLeftClickingEventHandler value18 = new VcGantt.VcDiagramLeftClickingEventHandler(this.obj_Gantt_VcDiagramLeftClicking);
				VcGantt.VcDiagramLeftDoubleClickingEventHandler value19 = new VcGantt.VcDiagramLeftDoubleClickingEventHandler(this.obj_gantt_VcDiagramLeftDoubleClicking);
				VcGantt.VcDiagramRightClickingEventHandler value20 = new VcGantt.VcDiagramRightClickingEventHandler(this.obj_Gantt_VcDiagramRightClicking);
				VcGantt.VcGroupLeftDoubleClickingEventHandler value21 = new VcGantt.VcGroupLeftDoubleClickingEventHandler(this.obj_gantt_VcGroupLeftDoubleClicking);
				VcGantt.VcGroupRightClickingEventHandler value22 = new VcGantt.VcGroupRightClickingEventHandler(this.obj_Gantt_VcGroupRightClicking);
				VcGantt.VcTimeScaleLeftDoubleClickingEventHandler value23 = new VcGantt.VcTimeScaleLeftDoubleClickingEventHandler(this.obj_Gantt_VcTimeScaleLeftDoubleClicking);
				VcGantt.VcTimeScaleRightClickingEventHandler value24 = new VcGantt.VcTimeScaleRightClickingEventHandler(this.obj_Gantt_VcTimeScaleRightClicking);
				VcGantt.VcTimeScaleSectionRescalingEventHandler value25 = new VcGantt.VcTimeScaleSectionRescalingEventHandler(this.obj_gantt_VcTimeScaleSectionRescaling);
				VcGantt.VcDateLineModifyingEventHandler value26 = new VcGantt.VcDateLineModifyingEventHandler(this.obj_gantt_VcDateLineModifying);
				VcGantt.VcDateLineRightClickingEventHandler value27 = new VcGantt.VcDateLineRightClickingEventHandler(this.obj_Gantt_VcDateLineRightClicking);
				// KeyDown and KeyUp both go to this form, with separate handlers, so a key press
				// reaches obj_gantt_KeyDown and its release reaches obj_gantt_KeyUp.
				KeyEventHandler value28 = new KeyEventHandler(this.obj_gantt_KeyDown);
				VcGantt.VcNodesMarkedEventHandler value29 = new VcGantt.VcNodesMarkedEventHandler(this.obj_gantt_VcNodesMarked);
				VcGantt.VcViewComponentsSizeModifiedEventHandler value30 = new VcGantt.VcViewComponentsSizeModifiedEventHandler(this.obj_gantt_VcViewComponentsSizeModified);
				VcGantt.VcDiagramHorizontalScrollingEventHandler value31 = new VcGantt.VcDiagramHorizontalScrollingEventHandler(this.obj_gantt_VcDiagramHorizontalScrolling);
				VcGantt.VcToolTipTextSupplyingEventHandler value32 = new VcGantt.VcToolTipTextSupplyingEventHandler(this.obj_gantt_VcToolTipTextSupplying);
				// Mouse wheel input is bound to this class's OnMouseWheel method, which takes a
				// sender and MouseEventArgs; it has no obj_gantt_ handler name.
				MouseEventHandler value33 = new MouseEventHandler(this.OnMouseWheel);
				// The plain WinForms Click of the control is subscribed as well as the chart's own
				// diagram and node click events, so one click can raise more than one handler
				// here.
				EventHandler value34 = new EventHandler(this.obj_gantt_Click);
				VcGantt.VcNumericScaleLeftDoubleClickingEventHandler value35 = new VcGantt.VcNumericScaleLeftDoubleClickingEventHandler(this.obj_gantt_VcNumericScaleLeftDoubleClicking);
				// The event name is spelled VcErrorOccuring as the control exposes it. The
				// subscription lines must keep that spelling to compile.
				VcGantt.VcErrorOccuringEventHandler value36 = new VcGantt.VcErrorOccuringEventHandler(this.obj_gantt_VcErrorOccuring);
				VcGantt.VcZoomFactorModifiedEventHandler value37 = new VcGantt.VcZoomFactorModifiedEventHandler(this.obj_gantt_VcZoomFactorModified);
				VcGantt.VcComponentScrollingEventHandler value38 = new VcGantt.VcComponentScrollingEventHandler(this.obj_gantt_VcComponentScrolling);
				MouseEventHandler value39 = new MouseEventHandler(this.obj_gantt_MouseUp);
				DragEventHandler value40 = new DragEventHandler(this.obj_gantt_DragEnter);
				VcGantt.VcDragOverEventHandler value41 = new VcGantt.VcDragOverEventHandler(this.obj_gantt_VcDragOver);
				MouseEventHandler value42 = new MouseEventHandler(this.obj_gantt_MouseMove);
				// The old control is copied to a local before the field changes. Once the field is
				// overwritten, this local is the only reference through which its handlers can be
				// removed.
				VcGantt vcGantt = this._obj_gantt;
				// On the first assignment the field is null, so the detach is skipped. Example:
				// the field is null and control X is assigned; nothing is removed and X gets 41
				// subscriptions.
				if (vcGantt != null)
				{
					// Every handler attached below needs a matching removal here on the same
					// event. If one were left out, a replaced control would keep calling into this
					// form, and assigning the same control again would make that handler run twice
					// per event.
					vcGantt.KeyUp -= value2;
					vcGantt.MouseDown -= value3;
					vcGantt.MouseEnter -= value4;
					vcGantt.VcNodeLeftClicking -= value5;
					vcGantt.VcNodeLeftDoubleClicking -= value6;
					vcGantt.VcNodeRightClicking -= value7;
					vcGantt.VcNodeModifying -= value8;
					vcGantt.VcNodeCreating -= value9;
					vcGantt.VcNodeCreated -= value10;
					vcGantt.VcNodeDeleting -= value11;
					vcGantt.VcLinksLeftDoubleClicking -= value12;
					vcGantt.VcLinksRightClicking -= value13;
					vcGantt.VcLinkCreating -= value14;
					vcGantt.VcLinkCreated -= value15;
					vcGantt.VcLinkDeleting -= value16;
					vcGantt.VcLinkDeleted -= value17;
					vcGantt.VcDiagramLeftClicking -= value18;
					vcGantt.VcDiagramLeftDoubleClicking -= value19;
					vcGantt.VcDiagramRightClicking -= value20;
					vcGantt.VcGroupLeftDoubleClicking -= value21;
					vcGantt.VcGroupRightClicking -= value22;
					vcGantt.VcTimeScaleLeftDoubleClicking -= value23;
					vcGantt.VcTimeScaleRightClicking -= value24;
					vcGantt.VcTimeScaleSectionRescaling -= value25;
					vcGantt.VcDateLineModifying -= value26;
					vcGantt.VcDateLineRightClicking -= value27;
					vcGantt.KeyDown -= value28;
					vcGantt.VcNodesMarked -= value29;
					vcGantt.VcViewComponentsSizeModified -= value30;
					vcGantt.VcDiagramHorizontalScrolling -= value31;
					vcGantt.VcToolTipTextSupplying -= value32;
					// The removal uses the same OnMouseWheel delegate that was added, so the wheel
					// subscription is dropped together with the others.
					vcGantt.MouseWheel -= value33;
					vcGantt.Click -= value34;
					vcGantt.VcNumericScaleLeftDoubleClicking -= value35;
					vcGantt.VcErrorOccuring -= value36;
					vcGantt.VcZoomFactorModified -= value37;
					vcGantt.VcComponentScrolling -= value38;
					vcGantt.MouseUp -= value39;
					vcGantt.DragEnter -= value40;
					vcGantt.VcDragOver -= value41;
					vcGantt.MouseMove -= value42;
				}
				// Assigning the control already held detaches and then reattaches it. Each event
				// ends with exactly one subscription, not two.
				this._obj_gantt = value;
				// The field is read back so the attach step works on what was actually stored.
				vcGantt = this._obj_gantt;
				// Assigning null clears the field and skips attaching, so the form then receives
				// no events from any chart.
				if (vcGantt != null)
				{
					// The three lists must stay parallel: a new event needs a delegate above, a
					// line in the detach block and a line here, in any order within each block.
					vcGantt.KeyUp += value2;
					vcGantt.MouseDown += value3;
					vcGantt.MouseEnter += value4;
					vcGantt.VcNodeLeftClicking += value5;
					vcGantt.VcNodeLeftDoubleClicking += value6;
					vcGantt.VcNodeRightClicking += value7;
					vcGantt.VcNodeModifying += value8;
					vcGantt.VcNodeCreating += value9;
					vcGantt.VcNodeCreated += value10;
					vcGantt.VcNodeDeleting += value11;
					vcGantt.VcLinksLeftDoubleClicking += value12;
					vcGantt.VcLinksRightClicking += value13;
					vcGantt.VcLinkCreating += value14;
					vcGantt.VcLinkCreated += value15;
					vcGantt.VcLinkDeleting += value16;
					vcGantt.VcLinkDeleted += value17;
					vcGantt.VcDiagramLeftClicking += value18;
					vcGantt.VcDiagramLeftDoubleClicking += value19;
					vcGantt.VcDiagramRightClicking += value20;
					vcGantt.VcGroupLeftDoubleClicking += value21;
					vcGantt.VcGroupRightClicking += value22;
					vcGantt.VcTimeScaleLeftDoubleClicking += value23;
					vcGantt.VcTimeScaleRightClicking += value24;
					vcGantt.VcTimeScaleSectionRescaling += value25;
					vcGantt.VcDateLineModifying += value26;
					vcGantt.VcDateLineRightClicking += value27;
					vcGantt.KeyDown += value28;
					vcGantt.VcNodesMarked += value29;
					vcGantt.VcViewComponentsSizeModified += value30;
					vcGantt.VcDiagramHorizontalScrolling += value31;
					vcGantt.VcToolTipTextSupplying += value32;
					// After this block the new control drives all of the form's chart handling;
					// the previous control, if any, no longer reaches this form.
					vcGantt.MouseWheel += value33;
					vcGantt.Click += value34;
					vcGantt.VcNumericScaleLeftDoubleClicking += value35;
					vcGantt.VcErrorOccuring += value36;
					vcGantt.VcZoomFactorModified += value37;
					vcGantt.VcComponentScrolling += value38;
					vcGantt.MouseUp += value39;
					vcGantt.DragEnter += value40;
					vcGantt.VcDragOver += value41;
					vcGantt.MouseMove += value42;
				}
			}
		}

		/// <summary>
		/// Task context menu. It subscribes to nothing here; click handling is attached per item by
		/// the pop_Tache_ properties.
		/// </summary>
		internal virtual ContextMenuStrip popr_Tache
		{
			get
			{
				return this._popr_Tache;
			}
			// This setter is synchronized like the wired ones, even though it only stores the
			// reference.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._popr_Tache = value;
			}
		}

		/// <summary>
		/// Separator in the task menu, stored only; it raises no events this form handles.
		/// </summary>
		internal virtual ToolStripSeparator pop_Tache_sep_SousDiagramme
		{
			get
			{
				return this._pop_Tache_sep_SousDiagramme;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pop_Tache_sep_SousDiagramme = value;
			}
		}

		/// <summary>
		/// Copy item of the task menu. Its Click goes to Pop_Tache_Copier_Click and follows the
		/// assigned item through the same detach, store and attach steps as the chart.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Tache_Copier
		{
			get
			{
				return this._pop_Tache_Copier;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Built on each call and matched on removal by target and method, so the old item
				// loses exactly this one subscription.
				EventHandler value2 = new EventHandler(this.Pop_Tache_Copier_Click);
				ToolStripMenuItem pop_Tache_Copier = this._pop_Tache_Copier;
				// The null check covers the first assignment, when no item is held yet.
				if (pop_Tache_Copier != null)
				{
					pop_Tache_Copier.Click -= value2;
				}
				// From here on the old item, if any, no longer triggers the copy handler.
				this._pop_Tache_Copier = value;
				pop_Tache_Copier = this._pop_Tache_Copier;
				// Setting null leaves no item connected to Pop_Tache_Copier_Click until a new item
				// is assigned.
				if (pop_Tache_Copier != null)
				{
					pop_Tache_Copier.Click += value2;
				}
			}
		}

		/// <summary>
		/// Cut item of the task menu. Its Click is wired to Pop_Tache_Couper_Click.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Tache_Couper
		{
			get
			{
				return this._pop_Tache_Couper;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same pattern as the copy item: remove from the held item, store, add to the new
				// item.
				EventHandler value2 = new EventHandler(this.Pop_Tache_Couper_Click);
				ToolStripMenuItem pop_Tache_Couper = this._pop_Tache_Couper;
				if (pop_Tache_Couper != null)
				{
					pop_Tache_Couper.Click -= value2;
				}
				this._pop_Tache_Couper = value;
				pop_Tache_Couper = this._pop_Tache_Couper;
				if (pop_Tache_Couper != null)
				{
					pop_Tache_Couper.Click += value2;
				}
			}
		}

		/// <summary>
		/// Delete item of the task menu. Its Click is wired to Pop_Tache_Supprimer_Click.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Tache_Supprimer
		{
			get
			{
				return this._pop_Tache_Supprimer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.Pop_Tache_Supprimer_Click);
				ToolStripMenuItem pop_Tache_Supprimer = this._pop_Tache_Supprimer;
				if (pop_Tache_Supprimer != null)
				{
					pop_Tache_Supprimer.Click -= value2;
				}
				this._pop_Tache_Supprimer = value;
				pop_Tache_Supprimer = this._pop_Tache_Supprimer;
				if (pop_Tache_Supprimer != null)
				{
					pop_Tache_Supprimer.Click += value2;
				}
			}
		}

		/// <summary>
		/// Detail item. The handler is Pop_Tache_Details_Click, with a plural ending, so a search
		/// for the item's click handler must use that name.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Tache_Detail
		{
			get
			{
				return this._pop_Tache_Detail;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.Pop_Tache_Details_Click);
				ToolStripMenuItem pop_Tache_Detail = this._pop_Tache_Detail;
				if (pop_Tache_Detail != null)
				{
					pop_Tache_Detail.Click -= value2;
				}
				this._pop_Tache_Detail = value;
				pop_Tache_Detail = this._pop_Tache_Detail;
				if (pop_Tache_Detail != null)
				{
					pop_Tache_Detail.Click += value2;
				}
			}
		}

		/// <summary>
		/// Scinder item. Its Click is bound to pop_Tache_Diviser_Click, whose name does not follow
		/// the property's name, so that handler is where this item's clicks land.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Tache_Scinder
		{
			get
			{
				return this._pop_Tache_Scinder;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Only this delegate links the Scinder item to pop_Tache_Diviser_Click. Changing
				// the handler name means changing this line.
				EventHandler value2 = new EventHandler(this.pop_Tache_Diviser_Click);
				ToolStripMenuItem pop_Tache_Scinder = this._pop_Tache_Scinder;
				if (pop_Tache_Scinder != null)
				{
					pop_Tache_Scinder.Click -= value2;
				}
				this._pop_Tache_Scinder = value;
				pop_Tache_Scinder = this._pop_Tache_Scinder;
				if (pop_Tache_Scinder != null)
				{
					pop_Tache_Scinder.Click += value2;
				}
			}
		}

		/// <summary>
		/// Link context menu, stored only. Its items wire their own handlers below.
		/// </summary>
		internal virtual ContextMenuStrip popr_Lien
		{
			get
			{
				return this._popr_Lien;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._popr_Lien = value;
			}
		}

		/// <summary>
		/// Modify item of the link menu. Its Click goes to pop_Lien_Modifier_Click, detached from
		/// the old item before the new one is stored.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Lien_Modifier
		{
			get
			{
				return this._pop_Lien_Modifier;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.pop_Lien_Modifier_Click);
				ToolStripMenuItem pop_Lien_Modifier = this._pop_Lien_Modifier;
				if (pop_Lien_Modifier != null)
				{
					pop_Lien_Modifier.Click -= value2;
				}
				this._pop_Lien_Modifier = value;
				pop_Lien_Modifier = this._pop_Lien_Modifier;
				if (pop_Lien_Modifier != null)
				{
					pop_Lien_Modifier.Click += value2;
				}
			}
		}

		/// <summary>
		/// Delete item of the link menu. Its Click is wired to pop_Lien_Supprimer_Click.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Lien_Supprimer
		{
			get
			{
				return this._pop_Lien_Supprimer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.pop_Lien_Supprimer_Click);
				ToolStripMenuItem pop_Lien_Supprimer = this._pop_Lien_Supprimer;
				if (pop_Lien_Supprimer != null)
				{
					pop_Lien_Supprimer.Click -= value2;
				}
				this._pop_Lien_Supprimer = value;
				pop_Lien_Supprimer = this._pop_Lien_Supprimer;
				if (pop_Lien_Supprimer != null)
				{
					pop_Lien_Supprimer.Click += value2;
				}
			}
		}

		/// <summary>
		/// Diagram context menu, stored without any event wiring.
		/// </summary>
		internal virtual ContextMenuStrip popr_Diagramme
		{
			get
			{
				return this._popr_Diagramme;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._popr_Diagramme = value;
			}
		}

		/// <summary>
		/// Paste item of the diagram menu. Its Click goes to pop_Diagramme_Coller_Click.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Diagramme_Coller
		{
			get
			{
				return this._pop_Diagramme_Coller;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.pop_Diagramme_Coller_Click);
				ToolStripMenuItem pop_Diagramme_Coller = this._pop_Diagramme_Coller;
				if (pop_Diagramme_Coller != null)
				{
					pop_Diagramme_Coller.Click -= value2;
				}
				this._pop_Diagramme_Coller = value;
				pop_Diagramme_Coller = this._pop_Diagramme_Coller;
				if (pop_Diagramme_Coller != null)
				{
					pop_Diagramme_Coller.Click += value2;
				}
			}
		}

		/// <summary>
		/// Separator in the diagram menu, stored only.
		/// </summary>
		internal virtual ToolStripSeparator pop_Diagramme_sep_Creer_Tache
		{
			get
			{
				return this._pop_Diagramme_sep_Creer_Tache;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pop_Diagramme_sep_Creer_Tache = value;
			}
		}

		/// <summary>
		/// Search item of the diagram menu. Its Click goes to pop_Diagramme_Rechercher_Click,
		/// separate from the projection menu's search handler.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Diagramme_Rechercher
		{
			get
			{
				return this._pop_Diagramme_Rechercher;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.pop_Diagramme_Rechercher_Click);
				ToolStripMenuItem pop_Diagramme_Rechercher = this._pop_Diagramme_Rechercher;
				if (pop_Diagramme_Rechercher != null)
				{
					pop_Diagramme_Rechercher.Click -= value2;
				}
				this._pop_Diagramme_Rechercher = value;
				pop_Diagramme_Rechercher = this._pop_Diagramme_Rechercher;
				if (pop_Diagramme_Rechercher != null)
				{
					pop_Diagramme_Rechercher.Click += value2;
				}
			}
		}

		/// <summary>
		/// Projection context menu, stored only. Its items are wired by the pop_Projection_
		/// properties.
		/// </summary>
		internal virtual ContextMenuStrip popr_Projection
		{
			get
			{
				return this._popr_Projection;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._popr_Projection = value;
			}
		}

		/// <summary>
		/// Scale context menu, stored without any event wiring.
		/// </summary>
		internal virtual ContextMenuStrip popr_Echelle
		{
			get
			{
				return this._popr_Echelle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._popr_Echelle = value;
			}
		}

		/// <summary>
		/// Calendar item of the diagram menu. Its Click goes to pop_Diagramme_Calendrier_Click,
		/// which is distinct from the projection calendar handler.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Diagramme_Calendrier
		{
			get
			{
				return this._pop_Diagramme_Calendrier;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.pop_Diagramme_Calendrier_Click);
				ToolStripMenuItem pop_Diagramme_Calendrier = this._pop_Diagramme_Calendrier;
				if (pop_Diagramme_Calendrier != null)
				{
					pop_Diagramme_Calendrier.Click -= value2;
				}
				this._pop_Diagramme_Calendrier = value;
				pop_Diagramme_Calendrier = this._pop_Diagramme_Calendrier;
				if (pop_Diagramme_Calendrier != null)
				{
					pop_Diagramme_Calendrier.Click += value2;
				}
			}
		}

		/// <summary>
		/// Separator before the mode items in the diagram menu, stored only.
		/// </summary>
		internal virtual ToolStripSeparator pop_Diagramme_sep_Modes
		{
			get
			{
				return this._pop_Diagramme_sep_Modes;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pop_Diagramme_sep_Modes = value;
			}
		}

		/// <summary>
		/// Selection mode item. Each of the three mode items gets its own Click handler; these
		/// setters only wire them.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Diagramme_ModeSelection
		{
			get
			{
				return this._pop_Diagramme_ModeSelection;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.pop_Diagramme_ModeSelection_Click);
				ToolStripMenuItem pop_Diagramme_ModeSelection = this._pop_Diagramme_ModeSelection;
				if (pop_Diagramme_ModeSelection != null)
				{
					pop_Diagramme_ModeSelection.Click -= value2;
				}
				this._pop_Diagramme_ModeSelection = value;
				pop_Diagramme_ModeSelection = this._pop_Diagramme_ModeSelection;
				if (pop_Diagramme_ModeSelection != null)
				{
					pop_Diagramme_ModeSelection.Click += value2;
				}
			}
		}

		/// <summary>
		/// Task creation mode item. Its Click is wired to pop_Diagramme_ModeCreationTache_Click.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Diagramme_ModeCreationTache
		{
			get
			{
				return this._pop_Diagramme_ModeCreationTache;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.pop_Diagramme_ModeCreationTache_Click);
				ToolStripMenuItem pop_Diagramme_ModeCreationTache = this._pop_Diagramme_ModeCreationTache;
				if (pop_Diagramme_ModeCreationTache != null)
				{
					pop_Diagramme_ModeCreationTache.Click -= value2;
				}
				this._pop_Diagramme_ModeCreationTache = value;
				pop_Diagramme_ModeCreationTache = this._pop_Diagramme_ModeCreationTache;
				if (pop_Diagramme_ModeCreationTache != null)
				{
					pop_Diagramme_ModeCreationTache.Click += value2;
				}
			}
		}

		/// <summary>
		/// Link creation mode item. Its Click is wired to pop_Diagramme_ModeCreationLien_Click.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Diagramme_ModeCreationLien
		{
			get
			{
				return this._pop_Diagramme_ModeCreationLien;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.pop_Diagramme_ModeCreationLien_Click);
				ToolStripMenuItem pop_Diagramme_ModeCreationLien = this._pop_Diagramme_ModeCreationLien;
				if (pop_Diagramme_ModeCreationLien != null)
				{
					pop_Diagramme_ModeCreationLien.Click -= value2;
				}
				this._pop_Diagramme_ModeCreationLien = value;
				pop_Diagramme_ModeCreationLien = this._pop_Diagramme_ModeCreationLien;
				if (pop_Diagramme_ModeCreationLien != null)
				{
					pop_Diagramme_ModeCreationLien.Click += value2;
				}
			}
		}

		/// <summary>
		/// Separator in the projection menu, stored only.
		/// </summary>
		internal virtual ToolStripSeparator pop_Projection_sep_Recherche
		{
			get
			{
				return this._pop_Projection_sep_Recherche;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pop_Projection_sep_Recherche = value;
			}
		}

		/// <summary>
		/// Search item of the projection menu. Its Click goes to pop_Projection_Rechercher_Click,
		/// which is not the diagram menu's search handler.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Projection_Rechercher
		{
			get
			{
				return this._pop_Projection_Rechercher;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.pop_Projection_Rechercher_Click);
				ToolStripMenuItem pop_Projection_Rechercher = this._pop_Projection_Rechercher;
				if (pop_Projection_Rechercher != null)
				{
					pop_Projection_Rechercher.Click -= value2;
				}
				this._pop_Projection_Rechercher = value;
				pop_Projection_Rechercher = this._pop_Projection_Rechercher;
				if (pop_Projection_Rechercher != null)
				{
					pop_Projection_Rechercher.Click += value2;
				}
			}
		}

		/// <summary>
		/// Load item of the projection menu. Its Click goes to pop_Projection_Charge_Click and is
		/// moved whenever the item is replaced.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Projection_Charge
		{
			get
			{
				return this._pop_Projection_Charge;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.pop_Projection_Charge_Click);
				ToolStripMenuItem pop_Projection_Charge = this._pop_Projection_Charge;
				if (pop_Projection_Charge != null)
				{
					pop_Projection_Charge.Click -= value2;
				}
				this._pop_Projection_Charge = value;
				pop_Projection_Charge = this._pop_Projection_Charge;
				if (pop_Projection_Charge != null)
				{
					pop_Projection_Charge.Click += value2;
				}
			}
		}

		/// <summary>
		/// Calendar item of the projection menu. Its Click is wired to
		/// pop_Projection_Calendrier_Click with the same detach, store and attach steps as every
		/// wired property here.
		/// </summary>
		internal virtual ToolStripMenuItem pop_Projection_Calendrier
		{
			get
			{
				return this._pop_Projection_Calendrier;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.pop_Projection_Calendrier_Click);
				ToolStripMenuItem pop_Projection_Calendrier = this._pop_Projection_Calendrier;
				if (pop_Projection_Calendrier != null)
				{
					pop_Projection_Calendrier.Click -= value2;
				}
				this._pop_Projection_Calendrier = value;
				pop_Projection_Calendrier = this._pop_Projection_Calendrier;
				if (pop_Projection_Calendrier != null)
				{
					pop_Projection_Calendrier.Click += value2;
				}
			}
		}
	}
}
