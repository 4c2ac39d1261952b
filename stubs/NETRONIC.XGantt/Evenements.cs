// Stand-in for the Gantt chart control NETRONIC.XGantt: written from the program's callers
// (003/004 frmGanttXGantt*). What the chart's events carry. ReturnStatus is the handler's answer:
// 0 (Default, vcReturnStatusContinue, VrsOK, ...) lets the chart go on, any other value stops it.
using System;
using System.Windows.Forms;

namespace NETRONIC.XGantt
{
    public abstract class VcEventArgs : EventArgs
    {
        public VcReturnStatus ReturnStatus { get; set; }
        internal bool Continuer => (int)ReturnStatus == 0;
    }

    public abstract class VcPositionEventArgs : VcEventArgs
    {
        protected VcPositionEventArgs(int x, int y) { X = x; Y = y; }
        public int X { get; }
        public int Y { get; }
    }

    public class VcNodeClickingEventArgs : VcPositionEventArgs
    {
        internal VcNodeClickingEventArgs(VcNode noeud, VcLocation location, int x, int y) : base(x, y) { Node = noeud; Location = location; }
        public VcNode Node { get; }
        /// <summary>Where the click fell: on the bar (vcLocationNone) or beside it (vcLocationOutside).</summary>
        public VcLocation Location { get; }
    }

    public class VcNodeModifyingEventArgs : VcEventArgs
    {
        internal VcNodeModifyingEventArgs(VcNode noeud, VcNode ancien) { Node = noeud; OldNode = ancien; }
        public VcNode Node { get; }
        public VcNode OldNode { get; }
    }

    public class VcNodeCreatingEventArgs : VcEventArgs
    {
        internal VcNodeCreatingEventArgs(VcNode noeud) { Node = noeud; }
        public VcNode Node { get; }
    }

    public class VcNodeCreatedEventArgs : EventArgs
    {
        internal VcNodeCreatedEventArgs(bool dernier) { IsLast = dernier; }
        /// <summary>True for the last node of the ones just made.</summary>
        public bool IsLast { get; }
    }

    /// <summary>
    /// In this stub, a node about to be deleted comes with no node and only a ReturnStatus. The
    /// real NETRONIC.XGantt passes the node being deleted.
    /// </summary>
    public class VcNodeDeletingEventArgs : VcEventArgs
    {
    }

    public class VcNodesMarkedEventArgs : EventArgs
    {
    }

    public class VcLinkCreatingEventArgs : VcEventArgs
    {
        internal VcLinkCreatingEventArgs(VcLink lien) { Link = lien; }
        public VcLink Link { get; }
    }

    public class VcLinkCreatedEventArgs : EventArgs
    {
        internal VcLinkCreatedEventArgs(VcLink lien) { Link = lien; }
        public VcLink Link { get; }
    }

    /// <summary>
    /// In this stub, a link about to be deleted comes with no link and only a ReturnStatus. The
    /// real NETRONIC.XGantt passes the link being deleted.
    /// </summary>
    public class VcLinkDeletingEventArgs : VcEventArgs
    {
    }

    public class VcLinkDeletedEventArgs : EventArgs
    {
    }

    public class VcLinksClickingEventArgs : VcPositionEventArgs
    {
        internal VcLinksClickingEventArgs(VcLinkCollection liens, int x, int y) : base(x, y) { LinkCollection = liens; }
        public VcLinkCollection LinkCollection { get; }
    }

    public class VcGroupClickingEventArgs : VcPositionEventArgs
    {
        internal VcGroupClickingEventArgs(VcGroup groupe, int x, int y) : base(x, y) { Group = groupe; }
        public VcGroup Group { get; }
    }

    public class VcDiagramClickingEventArgs : VcPositionEventArgs
    {
        internal VcDiagramClickingEventArgs(int x, int y) : base(x, y) { }
    }

    public class VcTimeScaleClickingEventArgs : VcPositionEventArgs
    {
        internal VcTimeScaleClickingEventArgs(int x, int y) : base(x, y) { }
    }

    public class VcNumericScaleClickingEventArgs : VcPositionEventArgs
    {
        internal VcNumericScaleClickingEventArgs(int x, int y) : base(x, y) { }
    }

    public class VcDateLineClickingEventArgs : VcPositionEventArgs
    {
        internal VcDateLineClickingEventArgs(VcDateLine ligne, int x, int y) : base(x, y) { DateLine = ligne; }
        public VcDateLine DateLine { get; }
    }

    public class VcDateLineModifyingEventArgs : VcEventArgs
    {
        internal VcDateLineModifyingEventArgs(VcDateLine ligne) { DateLine = ligne; }
        /// <summary>The date line, already at its new date.</summary>
        public VcDateLine DateLine { get; }
    }

    public class VcDiagramHorizontalScrollingEventArgs : VcEventArgs
    {
        internal VcDiagramHorizontalScrollingEventArgs(VcScrollAction action, DateTime debut, DateTime fin)
        {
            ScrollAction = action;
            CurStartDate = debut;
            CurEndDate = fin;
        }

        public VcScrollAction ScrollAction { get; }
        /// <summary>The first and last dates the view shows.</summary>
        public DateTime CurStartDate { get; }
        public DateTime CurEndDate { get; }
    }

    public class VcComponentScrollingEventArgs : VcEventArgs
    {
    }

    public class VcTimeScaleSectionRescalingEventArgs : VcEventArgs
    {
        internal VcTimeScaleSectionRescalingEventArgs(int largeur) { NewBasicUnitWidth = largeur; }
        public int NewBasicUnitWidth { get; }
    }

    public class VcToolTipTextSupplyingEventArgs : VcPositionEventArgs
    {
        internal VcToolTipTextSupplyingEventArgs(object objet, VcObjectType type, int x, int y) : base(x, y)
        {
            HitObject = objet;
            HitObjectType = type;
        }

        public object HitObject { get; }
        public VcObjectType HitObjectType { get; }
        public string Text { get; set; } = "";
    }

    public class VcTextEntrySupplyingEventArgs : EventArgs
    {
        internal VcTextEntrySupplyingEventArgs(VcTextEntryIndex index, string texte) { ControlIndex = index; Text = texte; }
        public VcTextEntryIndex ControlIndex { get; }
        public string Text { get; set; }
    }

    public class VcErrorOccuringEventArgs : VcEventArgs
    {
    }

    public class VcDragEventArgs : EventArgs
    {
        internal VcDragEventArgs(DragDropEffects effet) { Effect = effet; }

        /// <summary>What the drop would do here; the handler may change it.</summary>
        public DragDropEffects Effect { get; set; }
    }

    public class VcViewComponentsSizeModifiedEventArgs : EventArgs
    {
    }

    public class VcZoomFactorModifiedEventArgs : EventArgs
    {
    }

    public class VcWorldViewClosedEventArgs : EventArgs
    {
    }
}
