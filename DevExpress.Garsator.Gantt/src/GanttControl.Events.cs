/*
 * Defines the routed event argument classes that GanttView raises around interactive editing.
 * There are permission queries for keeping tasks linked, scheduling a task and editing links or
 * connectors. There are also begin, in-progress, completed and canceled sets for moving a task's
 * start, dragging its finish date, dragging its progress, drawing a new task and editing a
 * predecessor link. Every constructor is internal and passes the matching GanttView routed event
 * identifier to RoutedEventArgs, so each class belongs to exactly one event and only this assembly
 * creates instances. Get-only properties describe the situation, and settable ones are left open
 * for handlers to change.
 */
using System;
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Gantt;
using DevExpress.Garsator.Gantt.Native;
namespace DevExpress.Garsator.Gantt {
	/// <summary>
	/// Arguments for asking whether a successor stays linked to its predecessor; PredecessorLink is
	/// typed only as object, while both ends are tree list nodes.
	/// </summary>
	public sealed class QueryKeepTasksLinkedEventArgs : RoutedEventArgs {
		public object PredecessorLink { get; }
		public Grid.TreeListNode Predecessor { get; }
		public Grid.TreeListNode Successor { get; }
		public bool KeepLinked { get; set; }
		/// <summary>
		/// KeepLinked is seeded with the caller's value, so a handler that leaves it untouched
		/// keeps that answer.
		/// </summary>
		internal QueryKeepTasksLinkedEventArgs(GanttView source, object predecessorLink, Grid.TreeListNode predecessor, Grid.TreeListNode successor, bool keepLinked)
			: base(GanttView.QueryKeepTasksLinkedEvent, source) {
			PredecessorLink = predecessorLink;
			Predecessor = predecessor;
			Successor= successor;
			KeepLinked = keepLinked;
		}
	}
	/// <summary>
	/// Asks whether the task in Node may be scheduled; AllowSchedule is the settable answer,
	/// initialized from the constructor argument.
	/// </summary>
	public sealed class QueryAllowScheduleTaskEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		public bool AllowSchedule { get; set; }
		internal QueryAllowScheduleTaskEventArgs(GanttView source, Grid.TreeListNode node, bool allowSchedule)
			: base(GanttView.QueryAllowScheduleTaskEvent, source) {
			Node = node;
			AllowSchedule = allowSchedule;
		}
	}
	/// <summary>
	/// Describes one existing link with a fixed LinkType; AllowEdit and AllowDelete are independent
	/// flags, so a link can be deletable but not editable, or the reverse.
	/// </summary>
	public sealed class QueryAllowPredecessorLinkEditEventArgs : RoutedEventArgs {
		public object PredecessorLink { get; }
		public Grid.TreeListNode Predecessor { get; }
		public Grid.TreeListNode Successor { get; }
		public PredecessorLinkType LinkType { get; }
		public bool AllowEdit { get; set; }
		public bool AllowDelete { get; set; }
		internal QueryAllowPredecessorLinkEditEventArgs(GanttView source, object predecessorLink, Grid.TreeListNode predecessor, Grid.TreeListNode successor, PredecessorLinkType linkType, bool allowEdit, bool allowDelete)
			: base(GanttView.QueryAllowPredecessorLinkEditEvent, source) {
			PredecessorLink = predecessorLink;
			Predecessor = predecessor;
			Successor = successor;
			LinkType = linkType;
			AllowEdit = allowEdit;
			AllowDelete = allowDelete;
		}
	}
	/// <summary>
	/// VisibleConnectorThumbKind is the only settable member, letting a handler change which
	/// ConnectorThumbKind is reported as visible for Node in relation to Predecessor.
	/// </summary>
	public sealed class QueryAllowPredecessorEditEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		public Grid.TreeListNode Predecessor { get; }
		public ConnectorThumbKind VisibleConnectorThumbKind { get; set; }
		internal QueryAllowPredecessorEditEventArgs(GanttView source, Grid.TreeListNode node, Grid.TreeListNode predecessor, ConnectorThumbKind visibleConnectorThumbKind)
			: base(GanttView.QueryAllowPredecessorEditEvent, source) {
			Node = node;
			Predecessor = predecessor;
			VisibleConnectorThumbKind = visibleConnectorThumbKind;
		}
	}
	/// <summary>
	/// Opens the task move set and carries only the node, since no new date exists before dragging
	/// starts.
	/// </summary>
	public sealed class BeginTaskMoveEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		internal BeginTaskMoveEventArgs(GanttView source, Grid.TreeListNode node) : base(GanttView.BeginTaskMoveEvent, source) {
			Node = node;
		}
	}
	/// <summary>
	/// StartDate is settable, so a handler can adjust the candidate start at each step of the drag.
	/// </summary>
	public sealed class TaskMovingEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		public DateTime StartDate { get; set; }
		internal TaskMovingEventArgs(GanttView source, Grid.TreeListNode node, DateTime startDate) : base(GanttView.TaskMovingEvent, source) {
			Node = node;
			StartDate = startDate;
		}
	}
	/// <summary>
	/// Carries the final StartDate together with Cancel, which lets a handler reject the move; both
	/// start from the constructor values.
	/// </summary>
	public sealed class TaskMovedEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		public DateTime StartDate { get; set; }
		public bool Cancel { get; set; }
		internal TaskMovedEventArgs(GanttView source, Grid.TreeListNode node, DateTime startDate, bool cancel) : base(GanttView.TaskMovedEvent, source) {
			Node = node;
			StartDate = startDate;
			Cancel = cancel;
		}
	}
	/// <summary>
	/// Carries only the node whose move ended without completing.
	/// </summary>
	public sealed class TaskMoveCanceledEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		internal TaskMoveCanceledEventArgs(GanttView source, Grid.TreeListNode node) : base(GanttView.TaskMoveCanceledEvent, source) {
			Node = node;
		}
	}
	/// <summary>
	/// Opens the finish-date drag for Node, in the same way that BeginTaskMoveEventArgs opens a
	/// task move.
	/// </summary>
	public sealed class BeginTaskFinishDateMoveEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		internal BeginTaskFinishDateMoveEventArgs(GanttView source, Grid.TreeListNode node) : base(GanttView.BeginTaskFinishDateMoveEvent, source) {
			Node = node;
		}
	}
	/// <summary>
	/// FinishDate is settable in the same way as StartDate in TaskMovingEventArgs.
	/// </summary>
	public sealed class TaskFinishDateMovingEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		public DateTime FinishDate { get; set; }
		internal TaskFinishDateMovingEventArgs(GanttView source, Grid.TreeListNode node, DateTime finishDate) : base(GanttView.TaskFinishDateMovingEvent, source) {
			Node = node;
			FinishDate = finishDate;
		}
	}
	/// <summary>
	/// FinishDate and Cancel follow the same rules as StartDate and Cancel in TaskMovedEventArgs.
	/// </summary>
	public sealed class TaskFinishDateMovedEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		public DateTime FinishDate { get; set; }
		public bool Cancel { get; set; }
		internal TaskFinishDateMovedEventArgs(GanttView source, Grid.TreeListNode node, DateTime finishDate, bool cancel) : base(GanttView.TaskFinishDateMovedEvent, source) {
			Node = node;
			FinishDate = finishDate;
			Cancel = cancel;
		}
	}
	public sealed class TaskFinishDateMoveCanceledEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		internal TaskFinishDateMoveCanceledEventArgs(GanttView source, Grid.TreeListNode node) : base(GanttView.TaskFinishDateMoveCanceledEvent, source) {
			Node = node;
		}
	}
	/// <summary>
	/// Progress drag set: it has the same stages as a task move, with a double Progress value in
	/// place of a date.
	/// </summary>
	public sealed class BeginProgressMoveEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		internal BeginProgressMoveEventArgs(GanttView source, Grid.TreeListNode node) : base(GanttView.BeginProgressMoveEvent, source) {
			Node = node;
		}
	}
	public sealed class ProgressMovingEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		public double Progress { get; set; }
		internal ProgressMovingEventArgs(GanttView source, Grid.TreeListNode node, double progress) : base(GanttView.ProgressMovingEvent, source) {
			Node = node;
			Progress = progress;
		}
	}
	/// <summary>
	/// Progress and Cancel are both settable and start from the constructor values.
	/// </summary>
	public sealed class ProgressMovedEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		public double Progress { get; set; }
		public bool Cancel { get; set; }
		internal ProgressMovedEventArgs(GanttView source, Grid.TreeListNode node, double progress, bool cancel) : base(GanttView.ProgressMovedEvent, source) {
			Node = node;
			Progress = progress;
			Cancel = cancel;
		}
	}
	public sealed class ProgressMoveCanceledEventArgs : RoutedEventArgs {
		public Grid.TreeListNode Node { get; }
		internal ProgressMoveCanceledEventArgs(GanttView source, Grid.TreeListNode node) : base(GanttView.ProgressMoveCanceledEvent, source) {
			Node = node;
		}
	}
	/// <summary>
	/// Drawing a new task has no node yet, so these args hold dates only; StartDate is settable
	/// here, letting a handler move the point where drawing begins.
	/// </summary>
	public sealed class BeginNewTaskDrawEventArgs : RoutedEventArgs {
		public DateTime StartDate { get; set; }
		internal BeginNewTaskDrawEventArgs(GanttView source, DateTime startDate)
			: base(GanttView.BeginNewTaskDrawEvent, source) {
			StartDate = startDate;
		}
	}
	/// <summary>
	/// From this stage on StartDate is read-only, and only FinishDate can be adjusted.
	/// </summary>
	public sealed class NewTaskDrawingEventArgs : RoutedEventArgs {
		public DateTime StartDate { get; }
		public DateTime FinishDate { get; set; }
		internal NewTaskDrawingEventArgs(GanttView source, DateTime startDate, DateTime finishDate)
			: base(GanttView.NewTaskDrawingEvent, source) {
			StartDate = startDate;
			FinishDate = finishDate;
		}
	}
	/// <summary>
	/// Same split as NewTaskDrawingEventArgs, plus Cancel so a handler can reject the drawn task.
	/// </summary>
	public sealed class NewTaskDrawnEventArgs : RoutedEventArgs {
		public DateTime StartDate { get; }
		public DateTime FinishDate { get; set; }
		public bool Cancel { get; set; }
		internal NewTaskDrawnEventArgs(GanttView source, DateTime startDate, DateTime finishDate, bool cancel)
			: base(GanttView.NewTaskDrawnEvent, source) {
			StartDate = startDate;
			FinishDate = finishDate;
			Cancel = cancel;
		}
	}
	/// <summary>
	/// Has no payload beyond the source, because no task exists for a canceled drawing.
	/// </summary>
	public sealed class NewTaskDrawCanceledEventArgs : RoutedEventArgs {
		internal NewTaskDrawCanceledEventArgs(GanttView source)
			: base(GanttView.NewTaskDrawCanceledEvent, source) { }
	}
	/// <summary>
	/// LinkType is nullable here, unlike in QueryAllowPredecessorLinkEditEventArgs, so these args
	/// can describe an edit for which no link type is given.
	/// </summary>
	public sealed class BeginPredecessorLinkEditEventArgs : RoutedEventArgs {
		public object PredecessorLink { get; }
		public Grid.TreeListNode Predecessor { get; }
		public Grid.TreeListNode Successor { get; }
		public PredecessorLinkType? LinkType { get; }
		internal BeginPredecessorLinkEditEventArgs(GanttView source, object predecessorLink, Grid.TreeListNode predecessor, Grid.TreeListNode successor, PredecessorLinkType? linkType) : base(GanttView.BeginPredecessorLinkEditEvent, source) {
			PredecessorLink = predecessorLink;
			Predecessor = predecessor;
			Successor = successor;
			LinkType = linkType;
		}
	}
	/// <summary>
	/// Holds both OldSuccessor and Successor so a handler can compare the successor before and
	/// after the edit, and ChangeType gives the PredecessorLinkAction; every member except Cancel
	/// is read-only.
	/// </summary>
	public sealed class PredecessorLinkEditedEventArgs : RoutedEventArgs {
		public object PredecessorLink { get; }
		public Grid.TreeListNode Predecessor { get; }
		public Grid.TreeListNode OldSuccessor { get; }
		public Grid.TreeListNode Successor { get; }
		public PredecessorLinkType? LinkType { get; }
		public PredecessorLinkAction ChangeType { get; }
		public bool Cancel { get; set; }
		internal PredecessorLinkEditedEventArgs(GanttView source, object predecessorLink, Grid.TreeListNode predecessor, Grid.TreeListNode oldSuccessor, Grid.TreeListNode successor, PredecessorLinkType? linkType, PredecessorLinkAction changeType, bool cancel) : base(GanttView.PredecessorLinkEditedEvent, source) {
			PredecessorLink = predecessorLink;
			Predecessor = predecessor;
			OldSuccessor = oldSuccessor;
			Successor = successor;
			LinkType = linkType;
			ChangeType = changeType;
			Cancel = cancel;
		}
	}
	/// <summary>
	/// Matches BeginPredecessorLinkEditEventArgs member for member, with nothing settable.
	/// </summary>
	public sealed class PredecessorLinkEditCanceledEventArgs : RoutedEventArgs {
		public object PredecessorLink { get; }
		public Grid.TreeListNode Predecessor { get; }
		public Grid.TreeListNode Successor { get; }
		public PredecessorLinkType? LinkType { get; }
		internal PredecessorLinkEditCanceledEventArgs(GanttView source, object predecessorLink, Grid.TreeListNode predecessor, Grid.TreeListNode successor, PredecessorLinkType? linkType) : base(GanttView.PredecessorLinkEditCanceledEvent, source) {
			PredecessorLink = predecessorLink;
			Predecessor = predecessor;
			Successor = successor;
			LinkType = linkType;
		}
	}
}
