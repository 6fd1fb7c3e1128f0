/*
 * Publishes the Gantt view's scheduling and mouse-editing notifications as events, and gives the
 * rest of the view internal Raise methods that fire them. Each Raise method packs its inputs into
 * a new args object and passes it to a protected virtual On method, whose base body calls
 * RaiseEvent. It then copies back through its ref parameters any values the handlers may have
 * changed. Its return value turns the args' Handled flag into HandledEventResult.Handled or
 * Proceed, so a caller gets both the edited values and whether a handler claimed the event. Most
 * interactive edits come as begin, in-progress, finished and canceled steps.
 */
using System;
using System.Windows;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Gantt.Native;
using PredLinkType = DevExpress.Mvvm.Gantt.PredecessorLinkType;

namespace DevExpress.Garsator.Gantt {
    public partial class GanttView : TreeListView {
        /// <summary>
        /// Overrides of this and every other On method here get the exact args object their Raise
        /// method later reads back. An override can inspect or change the args before or after
        /// calling the base. If an override skips the base, no handlers run, but the Raise method
        /// still copies back whatever the args hold and still reports its Handled value.
        /// </summary>
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnAddingNewResourceLink(AddingNewResourceLinkEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// The caller's newResourceLink is always overwritten with args.NewResourceLink, so a
        /// handler can supply or replace the link object. Task, resource and allocationPercentage
        /// go in by value and are never copied back. For example, a handler that sets
        /// NewResourceLink to its own object and Handled to true gives the caller that object and
        /// the Handled result.
        /// </summary>
        internal HandledEventResult RaiseAddingNewResourceLink(ref object newResourceLink, object task, object resource, double allocationPercentage) {
            AddingNewResourceLinkEventArgs args = new AddingNewResourceLinkEventArgs(this, newResourceLink, task, resource, allocationPercentage);
            OnAddingNewResourceLink(args);
            newResourceLink = args.NewResourceLink;
            // Handled is read only after every handler has run, so the last value set wins. False
            // maps to Proceed and true maps to Handled, and every Raise method in this class ends
            // with this same mapping.
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }

        #region TasksScheduled event
        /// <summary>
        /// Ocurrs after tasks are autoscheduled.    
        /// </summary>
        public event EventHandler<TasksScheduledEventArgs> TasksScheduled {
            // Handlers are not kept in a delegate field. They are registered through AddHandler
            // under the TasksScheduledEvent key, so only the RaiseEvent call in OnTasksScheduled
            // reaches them. Every event in this class uses this same add and remove pairing with
            // its own key.
            add {
                AddHandler(TasksScheduledEvent, value);
            }
            // Removal uses the same key as add, so a handler removed here no longer runs on the
            // next RaiseTasksScheduled call.
            remove {
                RemoveHandler(TasksScheduledEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnTasksScheduled(TasksScheduledEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// invalidPredecessorLinks is passed as a read-only collection, so handlers can read the
        /// reported links but cannot add or remove items. rollbackChanges goes in as the caller's
        /// default and comes back as the final RollbackChanges. For example, if the caller passes
        /// false and one handler sets RollbackChanges to true, the caller's flag ends up true.
        /// </summary>
        internal HandledEventResult RaiseTasksScheduled(System.Collections.ObjectModel.ReadOnlyCollection<object> invalidPredecessorLinks, ref bool rollbackChanges) {
            TasksScheduledEventArgs args = new TasksScheduledEventArgs(this, invalidPredecessorLinks, rollbackChanges);
            OnTasksScheduled(args);
            // The rollback decision is copied back before Handled is checked. The caller therefore
            // gets the handlers' choice even when the result is Proceed.
            rollbackChanges = args.RollbackChanges;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region CalculateSummaryTaskProgress event
        /// <summary>
        /// Ocurrs before a summary task progress/status is updated.
        /// </summary>
        public event EventHandler<CalculateSummaryTaskProgressEventArgs> CalculateSummaryTaskProgress {
            add {
                AddHandler(CalculateSummaryTaskProgressEvent, value);
            }
            remove {
                RemoveHandler(CalculateSummaryTaskProgressEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnCalculateSummaryTaskProgress(CalculateSummaryTaskProgressEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// progress enters as the value the caller already has and leaves as args.Progress, so a
        /// handler can put its own figure in place of it. For example, if 0.4 goes in and a handler
        /// sets Progress to 0.75, the caller continues with 0.75. This method applies no range
        /// check.
        /// </summary>
        internal HandledEventResult RaiseCalculateSummaryTaskProgress(TreeListNode node, ref double progress) {
            CalculateSummaryTaskProgressEventArgs args = new CalculateSummaryTaskProgressEventArgs(this, node, progress);
            OnCalculateSummaryTaskProgress(args);
            progress = args.Progress;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region CalculateSummaryTaskBounds event
        /// <summary>
        /// Ocurrs before a summary task duration is updated.
        /// </summary>
        public event EventHandler<CalculateSummaryTaskBoundsEventArgs> CalculateSummaryTaskBounds {
            add {
                AddHandler(CalculateSummaryTaskBoundsEvent, value);
            }
            remove {
                RemoveHandler(CalculateSummaryTaskBoundsEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnCalculateSummaryTaskBounds(CalculateSummaryTaskBoundsEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// Both dates are copied back exactly as the handlers left them, start date first and
        /// finish date second. This method does not check their order, so the caller receives
        /// whatever pair the handlers produced. If no handler touches the args, the dates come back
        /// as args.StartDate and args.FinishDate.
        /// </summary>
        internal HandledEventResult RaiseCalculateSummaryTaskBounds(TreeListNode node, ref System.DateTime startDate, ref System.DateTime finishDate) {
            CalculateSummaryTaskBoundsEventArgs args = new CalculateSummaryTaskBoundsEventArgs(this, node, startDate, finishDate);
            OnCalculateSummaryTaskBounds(args);
            startDate = args.StartDate;
            finishDate = args.FinishDate;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region QueryKeepTasksLinked event
        /// <summary>
        /// Ocurrs when a task is moved outside the defined predecessor link constraints (e.g. the finish date of the predecessor task is greater than the start date of its successor), to check whether these tasks should be kept linked and re-scheduled.
        /// </summary>
        public event EventHandler<QueryKeepTasksLinkedEventArgs> QueryKeepTasksLinked {
            add {
                AddHandler(QueryKeepTasksLinkedEvent, value);
            }
            remove {
                RemoveHandler(QueryKeepTasksLinkedEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnQueryKeepTasksLinked(QueryKeepTasksLinkedEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// The link object and both nodes go in by value; only keepLinked comes back. The caller's
        /// starting value acts as the default answer. For example, if true goes in and a handler
        /// sets KeepLinked to false, the caller's flag becomes false for this predecessor/successor
        /// pair.
        /// </summary>
        internal HandledEventResult RaiseQueryKeepTasksLinked(object predecessorLink, TreeListNode predecessor, TreeListNode successor, ref bool keepLinked) {
            QueryKeepTasksLinkedEventArgs args = new QueryKeepTasksLinkedEventArgs(this, predecessorLink, predecessor, successor, keepLinked);
            OnQueryKeepTasksLinked(args);
            // The flag is copied back whether or not any handler is attached, so with no handlers
            // the caller gets the args' KeepLinked value.
            keepLinked = args.KeepLinked;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion 
        #region QueryAllowScheduleTask event
        /// <summary>
        /// Ocurrs when a task is moved outside the defined predecessor link constraints (e.g. the finish date of the predecessor task is greater than the start date of its successor) to check whether the successor task should be re-scheduled.
        /// </summary>
        public event EventHandler<QueryAllowScheduleTaskEventArgs> QueryAllowScheduleTask {
            add {
                AddHandler(QueryAllowScheduleTaskEvent, value);
            }
            remove {
                RemoveHandler(QueryAllowScheduleTaskEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnQueryAllowScheduleTask(QueryAllowScheduleTaskEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// Only allowSchedule is returned, as args.AllowSchedule. The node is input only. For
        /// example, passing true and having a handler set AllowSchedule to false leaves the
        /// caller's flag false, while Handled still decides the returned result.
        /// </summary>
        internal HandledEventResult RaiseQueryAllowScheduleTask(TreeListNode node, ref bool allowSchedule) {
            QueryAllowScheduleTaskEventArgs args = new QueryAllowScheduleTaskEventArgs(this, node, allowSchedule);
            OnQueryAllowScheduleTask(args);
            allowSchedule = args.AllowSchedule;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region QueryAllowPredecessorLinkEdit event
        /// <summary>
        /// Occurs before the link mode is activated on the Gantt Chart. Use the event handler to check whether or not the specified predecessor link can be edited.
        /// </summary>
        public event EventHandler<QueryAllowPredecessorLinkEditEventArgs> QueryAllowPredecessorLinkEdit {
            add {
                AddHandler(QueryAllowPredecessorLinkEditEvent, value);
            }
            remove {
                RemoveHandler(QueryAllowPredecessorLinkEditEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnQueryAllowPredecessorLinkEdit(QueryAllowPredecessorLinkEditEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// allowEdit and allowDelete are copied back separately, so a handler can allow one and
        /// forbid the other. For example, if true and true go in and a handler clears only
        /// AllowDelete, the caller ends with true and false. linkType goes in by value and is not
        /// returned.
        /// </summary>
        internal HandledEventResult RaiseQueryAllowPredecessorLinkEdit(object predecessorLink, TreeListNode predecessor, TreeListNode successor, PredLinkType linkType, ref bool allowEdit, ref bool allowDelete) {
            QueryAllowPredecessorLinkEditEventArgs args = new QueryAllowPredecessorLinkEditEventArgs(this, predecessorLink, predecessor, successor, linkType, allowEdit, allowDelete);
            OnQueryAllowPredecessorLinkEdit(args);
            allowEdit = args.AllowEdit;
            allowDelete = args.AllowDelete;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region QueryAllowPredecessorEdit event
        /// <summary>
        /// Occurs before predecessors get active. Use the event handler to check whether or not the specified task can have predecessors.
        /// </summary>
        public event EventHandler<QueryAllowPredecessorEditEventArgs> QueryAllowPredecessorEdit {
            add {
                AddHandler(QueryAllowPredecessorEditEvent, value);
            }
            remove {
                RemoveHandler(QueryAllowPredecessorEditEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnQueryAllowPredecessorEdit(QueryAllowPredecessorEditEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// Only visibleConnectorThumbKind comes back. Handlers choose it from the node and its
        /// predecessor, and the caller's value serves as the default if they leave
        /// args.VisibleConnectorThumbKind as it is.
        /// </summary>
        internal HandledEventResult RaiseQueryAllowPredecessorEdit(TreeListNode node, TreeListNode predecessor, ref ConnectorThumbKind visibleConnectorThumbKind) {
            QueryAllowPredecessorEditEventArgs args = new QueryAllowPredecessorEditEventArgs(this, node, predecessor, visibleConnectorThumbKind);
            OnQueryAllowPredecessorEdit(args);
            visibleConnectorThumbKind = args.VisibleConnectorThumbKind;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region BeginTaskMove event
        /// <summary>
        /// Ocurrs when tasks move starts.
        /// </summary>
        public event EventHandler<BeginTaskMoveEventArgs> BeginTaskMove {
            add {
                AddHandler(BeginTaskMoveEvent, value);
            }
            remove {
                RemoveHandler(BeginTaskMoveEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnBeginTaskMove(BeginTaskMoveEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// No value flows back from this notification. The caller learns only whether a handler
        /// marked the start of the move as handled.
        /// </summary>
        internal HandledEventResult RaiseBeginTaskMove(TreeListNode node) {
            BeginTaskMoveEventArgs args = new BeginTaskMoveEventArgs(this, node);
            OnBeginTaskMove(args);
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region TaskMoving event
        /// <summary>
        /// Ocurrs while a task is moved.
        /// </summary>
        public event EventHandler<TaskMovingEventArgs> TaskMoving {
            add {
                AddHandler(TaskMovingEvent, value);
            }
            remove {
                RemoveHandler(TaskMovingEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnTaskMoving(TaskMovingEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// startDate is written back on every call, so a handler can pin or round the dragged start
        /// date while the task moves. For example, if a handler sets StartDate to the same date at
        /// midnight, the caller continues with that date.
        /// </summary>
        internal HandledEventResult RaiseTaskMoving(TreeListNode node, ref System.DateTime startDate) {
            TaskMovingEventArgs args = new TaskMovingEventArgs(this, node, startDate);
            OnTaskMoving(args);
            startDate = args.StartDate;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region TaskMoved event
        /// <summary>
        /// Ocurrs after a task is moved.
        /// </summary>
        public event EventHandler<TaskMovedEventArgs> TaskMoved {
            add {
                AddHandler(TaskMovedEvent, value);
            }
            remove {
                RemoveHandler(TaskMovedEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnTaskMoved(TaskMovedEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// The final start date and the cancel flag are both copied back, in that order. A handler
        /// can adjust where the task lands and can also set Cancel. The caller receives both values
        /// no matter what Handled holds.
        /// </summary>
        internal HandledEventResult RaiseTaskMoved(TreeListNode node, ref System.DateTime startDate, ref bool cancel) {
            TaskMovedEventArgs args = new TaskMovedEventArgs(this, node, startDate, cancel);
            OnTaskMoved(args);
            startDate = args.StartDate;
            // cancel starts as the caller's value, so a caller that passes true keeps true unless
            // a handler sets Cancel back to false.
            cancel = args.Cancel;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region TaskMoveCanceled event
        /// <summary>
        /// Ocurrs if task move is cancelled.
        /// </summary>
        public event EventHandler<TaskMoveCanceledEventArgs> TaskMoveCanceled {
            add {
                AddHandler(TaskMoveCanceledEvent, value);
            }
            remove {
                RemoveHandler(TaskMoveCanceledEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnTaskMoveCanceled(TaskMoveCanceledEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// Only the node goes in and nothing comes back but the Handled result, so handlers of this
        /// event can only observe the canceled move.
        /// </summary>
        internal HandledEventResult RaiseTaskMoveCanceled(TreeListNode node) {
            TaskMoveCanceledEventArgs args = new TaskMoveCanceledEventArgs(this, node);
            OnTaskMoveCanceled(args);
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region BeginTaskFinishDateMove event
        /// <summary>
        /// Ocurrs when the finish date of a task is changed.
        /// </summary>
        public event EventHandler<BeginTaskFinishDateMoveEventArgs> BeginTaskFinishDateMove {
            add {
                AddHandler(BeginTaskFinishDateMoveEvent, value);
            }
            remove {
                RemoveHandler(BeginTaskFinishDateMoveEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnBeginTaskFinishDateMove(BeginTaskFinishDateMoveEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// Like RaiseBeginTaskMove, this passes just the node and reports only Handled. No date is
        /// offered at this step.
        /// </summary>
        internal HandledEventResult RaiseBeginTaskFinishDateMove(TreeListNode node) {
            BeginTaskFinishDateMoveEventArgs args = new BeginTaskFinishDateMoveEventArgs(this, node);
            OnBeginTaskFinishDateMove(args);
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region TaskFinishDateMoving event
        /// <summary>
        /// Ocurrs while the finish date of a task is changed.
        /// </summary>
        public event EventHandler<TaskFinishDateMovingEventArgs> TaskFinishDateMoving {
            add {
                AddHandler(TaskFinishDateMovingEvent, value);
            }
            remove {
                RemoveHandler(TaskFinishDateMovingEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnTaskFinishDateMoving(TaskFinishDateMovingEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// finishDate is copied back on each call, so a handler can clamp the finish date being
        /// dragged. For example, a handler that sets FinishDate to a limit value whenever the
        /// dragged date passes it keeps the caller at that limit.
        /// </summary>
        internal HandledEventResult RaiseTaskFinishDateMoving(TreeListNode node, ref System.DateTime finishDate) {
            TaskFinishDateMovingEventArgs args = new TaskFinishDateMovingEventArgs(this, node, finishDate);
            OnTaskFinishDateMoving(args);
            finishDate = args.FinishDate;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region TaskFinishDateMoved event
        /// <summary>
        /// Ocurrs after the finish date of a task is changed.
        /// </summary>
        public event EventHandler<TaskFinishDateMovedEventArgs> TaskFinishDateMoved {
            add {
                AddHandler(TaskFinishDateMovedEvent, value);
            }
            remove {
                RemoveHandler(TaskFinishDateMovedEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnTaskFinishDateMoved(TaskFinishDateMovedEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// Both finishDate and cancel are copied back from the args, finish date first. The caller
        /// gets the handlers' final finish date together with their cancel decision.
        /// </summary>
        internal HandledEventResult RaiseTaskFinishDateMoved(TreeListNode node, ref System.DateTime finishDate, ref bool cancel) {
            TaskFinishDateMovedEventArgs args = new TaskFinishDateMovedEventArgs(this, node, finishDate, cancel);
            OnTaskFinishDateMoved(args);
            finishDate = args.FinishDate;
            cancel = args.Cancel;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region TaskFinishDateMoveCanceled event
        /// <summary>
        /// Ocurrs if finish date changing is cancelled.
        /// </summary>
        public event EventHandler<TaskFinishDateMoveCanceledEventArgs> TaskFinishDateMoveCanceled {
            add {
                AddHandler(TaskFinishDateMoveCanceledEvent, value);
            }
            remove {
                RemoveHandler(TaskFinishDateMoveCanceledEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnTaskFinishDateMoveCanceled(TaskFinishDateMoveCanceledEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// A notification with only the node as input. The returned result reflects only Handled.
        /// </summary>
        internal HandledEventResult RaiseTaskFinishDateMoveCanceled(TreeListNode node) {
            TaskFinishDateMoveCanceledEventArgs args = new TaskFinishDateMoveCanceledEventArgs(this, node);
            OnTaskFinishDateMoveCanceled(args);
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region BeginProgressMove event
        /// <summary>
        /// Ocurrs when the progress of a task is changed.
        /// </summary>
        public event EventHandler<BeginProgressMoveEventArgs> BeginProgressMove {
            add {
                AddHandler(BeginProgressMoveEvent, value);
            }
            remove {
                RemoveHandler(BeginProgressMoveEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnBeginProgressMove(BeginProgressMoveEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// Passes the node alone and reports only Handled; no progress value is offered when the
        /// progress move begins.
        /// </summary>
        internal HandledEventResult RaiseBeginProgressMove(TreeListNode node) {
            BeginProgressMoveEventArgs args = new BeginProgressMoveEventArgs(this, node);
            OnBeginProgressMove(args);
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region ProgressMoving event
        /// <summary>
        /// Ocurrs while the progress of a task is changed.
        /// </summary>
        public event EventHandler<ProgressMovingEventArgs> ProgressMoving {
            add {
                AddHandler(ProgressMovingEvent, value);
            }
            remove {
                RemoveHandler(ProgressMovingEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnProgressMoving(ProgressMovingEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// progress is copied back on every call, so a handler can snap the value being dragged.
        /// For example, if 0.33 goes in and a handler sets Progress to 0.3, the caller continues
        /// with 0.3. This method applies no bounds.
        /// </summary>
        internal HandledEventResult RaiseProgressMoving(TreeListNode node, ref double progress) {
            ProgressMovingEventArgs args = new ProgressMovingEventArgs(this, node, progress);
            OnProgressMoving(args);
            progress = args.Progress;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region ProgressMoved event
        /// <summary>
        /// Ocurrs after the progress of a task is changed.
        /// </summary>
        public event EventHandler<ProgressMovedEventArgs> ProgressMoved {
            add {
                AddHandler(ProgressMovedEvent, value);
            }
            remove {
                RemoveHandler(ProgressMovedEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnProgressMoved(ProgressMovedEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// The final progress and the cancel flag both come back from the args. A handler can
        /// adjust the stored progress and can also set Cancel; the caller receives both values.
        /// </summary>
        internal HandledEventResult RaiseProgressMoved(TreeListNode node, ref double progress, ref bool cancel) {
            ProgressMovedEventArgs args = new ProgressMovedEventArgs(this, node, progress, cancel);
            OnProgressMoved(args);
            progress = args.Progress;
            cancel = args.Cancel;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region ProgressMoveCanceled event
        /// <summary>
        /// Ocurrs if changing progress is cancelled.
        /// </summary>
        public event EventHandler<ProgressMoveCanceledEventArgs> ProgressMoveCanceled {
            add {
                AddHandler(ProgressMoveCanceledEvent, value);
            }
            remove {
                RemoveHandler(ProgressMoveCanceledEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnProgressMoveCanceled(ProgressMoveCanceledEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// A notification with only the node as input. The returned result reflects only Handled.
        /// </summary>
        internal HandledEventResult RaiseProgressMoveCanceled(TreeListNode node) {
            ProgressMoveCanceledEventArgs args = new ProgressMoveCanceledEventArgs(this, node);
            OnProgressMoveCanceled(args);
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region BeginNewTaskDraw event
        /// <summary>
        /// Ocurrs when by pressing and holding the left mouse button over the timeline area, a new task drawing has started.
        /// </summary>
        public event EventHandler<BeginNewTaskDrawEventArgs> BeginNewTaskDraw {
            add {
                AddHandler(BeginNewTaskDrawEvent, value);
            }
            remove {
                RemoveHandler(BeginNewTaskDrawEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnBeginNewTaskDraw(BeginNewTaskDrawEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// No node exists yet at this step, so only the start date is offered. The caller's
        /// startDate is replaced with args.StartDate, which lets a handler move where the drawn
        /// task begins.
        /// </summary>
        internal HandledEventResult RaiseBeginNewTaskDraw(ref System.DateTime startDate) {
            BeginNewTaskDrawEventArgs args = new BeginNewTaskDrawEventArgs(this, startDate);
            OnBeginNewTaskDraw(args);
            startDate = args.StartDate;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region NewTaskDrawing event
        /// <summary>
        /// Ocurrs while a new task being drawn on the timeline area by pressing and holding the left mouse button.
        /// </summary>
        public event EventHandler<NewTaskDrawingEventArgs> NewTaskDrawing {
            add {
                AddHandler(NewTaskDrawingEvent, value);
            }
            remove {
                RemoveHandler(NewTaskDrawingEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnNewTaskDrawing(NewTaskDrawingEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// startDate goes in by value and is not returned, so handlers can read it but not change
        /// it here. Only finishDate comes back. For example, a handler can set FinishDate to no
        /// earlier than the start date plus one day, and the caller uses that date.
        /// </summary>
        internal HandledEventResult RaiseNewTaskDrawing(System.DateTime startDate, ref System.DateTime finishDate) {
            NewTaskDrawingEventArgs args = new NewTaskDrawingEventArgs(this, startDate, finishDate);
            OnNewTaskDrawing(args);
            finishDate = args.FinishDate;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region NewTaskDrawn event
        /// <summary>
        /// Ocurrs after a new task has been drawn on the timeline area by pressing and holding the left mouse button.
        /// </summary>
        public event EventHandler<NewTaskDrawnEventArgs> NewTaskDrawn {
            add {
                AddHandler(NewTaskDrawnEvent, value);
            }
            remove {
                RemoveHandler(NewTaskDrawnEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnNewTaskDrawn(NewTaskDrawnEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// As in RaiseNewTaskDrawing, startDate is input only. The handlers' final finishDate and
        /// cancel flag are both copied back to the caller.
        /// </summary>
        internal HandledEventResult RaiseNewTaskDrawn(System.DateTime startDate, ref System.DateTime finishDate, ref bool cancel) {
            NewTaskDrawnEventArgs args = new NewTaskDrawnEventArgs(this, startDate, finishDate, cancel);
            OnNewTaskDrawn(args);
            finishDate = args.FinishDate;
            cancel = args.Cancel;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region NewTaskDrawCanceled event
        /// <summary>
        /// Ocurrs if drawing a new task on the timeline area by pressing and holing the left mouse button is cancelled.
        /// </summary>
        public event EventHandler<NewTaskDrawCanceledEventArgs> NewTaskDrawCanceled {
            add {
                AddHandler(NewTaskDrawCanceledEvent, value);
            }
            remove {
                RemoveHandler(NewTaskDrawCanceledEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnNewTaskDrawCanceled(NewTaskDrawCanceledEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// The only notification here with no node and no date. The args carry just this view, and
        /// the caller gets only the Handled result.
        /// </summary>
        internal HandledEventResult RaiseNewTaskDrawCanceled() {
            NewTaskDrawCanceledEventArgs args = new NewTaskDrawCanceledEventArgs(this);
            OnNewTaskDrawCanceled(args);
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region BeginPredecessorLinkEdit event
        /// <summary>
        /// Ocurrs when the link mode is activated by hovering the mouse pointer over the predecessors of a selected task.
        /// </summary>
        public event EventHandler<BeginPredecessorLinkEditEventArgs> BeginPredecessorLinkEdit {
            add {
                AddHandler(BeginPredecessorLinkEditEvent, value);
            }
            remove {
                RemoveHandler(BeginPredecessorLinkEditEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnBeginPredecessorLinkEdit(BeginPredecessorLinkEditEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// linkType is nullable, so the args can carry a missing link type. Nothing is copied back;
        /// the caller learns only whether a handler marked the start of the edit as handled.
        /// </summary>
        internal HandledEventResult RaiseBeginPredecessorLinkEdit(object predecessorLink, TreeListNode predecessor, TreeListNode successor, PredLinkType? linkType) {
            BeginPredecessorLinkEditEventArgs args = new BeginPredecessorLinkEditEventArgs(this, predecessorLink, predecessor, successor, linkType);
            OnBeginPredecessorLinkEdit(args);
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region PredecessorLinkEdited event
        /// <summary>
        /// Ocurrs after the predecessor link of a task has been changed.
        /// </summary>
        public event EventHandler<PredecessorLinkEditedEventArgs> PredecessorLinkEdited {
            add {
                AddHandler(PredecessorLinkEditedEvent, value);
            }
            remove {
                RemoveHandler(PredecessorLinkEditedEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnPredecessorLinkEdited(PredecessorLinkEditedEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// Both oldSuccessor and successor are passed, so handlers can compare the link's previous
        /// and new successor. changeType tells which PredecessorLinkAction took place. Only cancel
        /// comes back, which lets a handler turn the edit down.
        /// </summary>
        internal HandledEventResult RaisePredecessorLinkEdited(object predecessorLink, TreeListNode predecessor, TreeListNode oldSuccessor, TreeListNode successor, PredLinkType? linkType, PredecessorLinkAction changeType, ref bool cancel) {
            PredecessorLinkEditedEventArgs args = new PredecessorLinkEditedEventArgs(this, predecessorLink, predecessor, oldSuccessor, successor, linkType, changeType, cancel);
            OnPredecessorLinkEdited(args);
            // Cancel is copied back before Handled is checked, so the caller receives the
            // handlers' decision whether the result is Handled or Proceed.
            cancel = args.Cancel;
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
        #region PredecessorLinkEditCanceled event
        /// <summary>
        /// Ocurrs if editing a predecessor link on the Gantt Chart by hovering the mouse pointer over the predecessors of a selected task is cancelled.
        /// </summary>
        public event EventHandler<PredecessorLinkEditCanceledEventArgs> PredecessorLinkEditCanceled {
            add {
                AddHandler(PredecessorLinkEditCanceledEvent, value);
            }
            remove {
                RemoveHandler(PredecessorLinkEditCanceledEvent, value);
            }
        }
        [DevExpress.Garsator.Gantt.Native.Api]
        protected virtual void OnPredecessorLinkEditCanceled(PredecessorLinkEditCanceledEventArgs e) {
            RaiseEvent(e);
        }
        /// <summary>
        /// Carries the same link, predecessor, successor and nullable link type as
        /// RaiseBeginPredecessorLinkEdit, so handlers can match a canceled edit to the one that
        /// began. Nothing is copied back except the Handled result.
        /// </summary>
        internal HandledEventResult RaisePredecessorLinkEditCanceled(object predecessorLink, TreeListNode predecessor, TreeListNode successor, PredLinkType? linkType) {
            PredecessorLinkEditCanceledEventArgs args = new PredecessorLinkEditCanceledEventArgs(this, predecessorLink, predecessor, successor, linkType);
            OnPredecessorLinkEditCanceled(args);
            return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
        }
        #endregion
    }
}
