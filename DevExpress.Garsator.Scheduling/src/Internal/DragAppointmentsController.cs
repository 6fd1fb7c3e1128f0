/*
 * Runs one appointment drag-and-drop in the scheduler as a state machine kept in State. A press is
 * recorded by InitializeInternal. OnInternalMouseMove waits until the pointer has moved far
 * enough, then builds the source appointments and their edited copies, raises StartAppointmentDrag
 * and calls handler.DoDragDrop. FinishAppointmentDrag runs as soon as that call returns. While the
 * drag runs, the WPF drag events come in through the public handlers and move State between
 * ShowDrag, HideDrag, ContextMenu, Drop and Cancel. Drags that start outside the scheduler enter
 * through OnDragEnter and build their appointments from the data object. SourceAppointments,
 * DragAppointments, ConflictedAppointments, Errors and Differences are parallel lists, and index 0
 * is the pressed (primary) appointment. OnClearDragDrop resets everything at the end.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Utils.Internal;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Scheduling.Input;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Utils;
using DevExpress.Garsator.Scheduling.Reporting;
using DevExpress.XtraScheduler;
using DevExpress.Garsator.Printing.Native;
using System.Windows.Media.Media3D;
using System.Windows.Controls.Primitives;
using DevExpress.Garsator.Editors.Helpers;
using System.Collections;
using System.Windows.Documents;
using DevExpress.Garsator.Core.Native;
using DevExpress.XtraScheduler.Native;
using DevExpress.Mvvm.Native;

namespace DevExpress.Garsator.Scheduling.Internal {
    /// <summary>
    /// The properties below hold the state of one drag at a time. OnClearDragDrop resets them, so
    /// the same instance can serve the next press.
    /// </summary>
    internal class DragAppointmentsController {
        /// <summary>
        /// Creates every list up front, so later Clear, AddRange and Count calls need no null
        /// checks. UseDefaultCursors starts true, the same value OnClearDragDrop restores.
        /// </summary>
        public DragAppointmentsController() {
            SourceAppointments = new List<AppointmentItem>();
            DragAppointments = new List<AppointmentItem>();
            ConflictedAppointments = new List<List<AppointmentItem>>();
            ChangedAppointments = new List<AppointmentItem>();
            Errors = new List<DragResizeAppointmentsError>();
            Differences = new List<AppointmentsDifferences>();
            UseDefaultCursors = true;
        }
        /// <summary>
        /// The last accepted hit. Its ViewModel gives the target cell's interval and resource to
        /// CalculatePrimaryTime and to the resource-id builders, and CanRecalculateTimeResource
        /// compares it with the fresh hit to decide whether to recompute.
        /// </summary>
        internal ISchedulerHitInfo LayoutHitInfo { get; set; }
        /// <summary>
        /// The appointments being dragged, with the pressed one first. For an internal drag these
        /// are the scheduler's own items. For a drag from outside they are built from the dropped
        /// data.
        /// </summary>
        internal List<AppointmentItem> SourceAppointments { get; set; }
        /// <summary>
        /// Edited copies, one per source at the same index. CalculateTimeResource rewrites their
        /// time, resources and type on every recalculation, and a drop takes its new values from
        /// them.
        /// </summary>
        internal List<AppointmentItem> DragAppointments { get; set; }
        /// <summary>
        /// One conflict list per drag copy, at the same index. Entry 0 decides HasPrimaryConflicts,
        /// which forces the reported effect to None.
        /// </summary>
        internal List<List<AppointmentItem>> ConflictedAppointments { get; set; }
        /// <summary>
        /// One entry per drag copy. CalculateTimeResourceCore appends them in index order after
        /// CalculateTimeResource has cleared the list.
        /// </summary>
        internal List<DragResizeAppointmentsError> Errors { get; set; }
        /// <summary>
        /// Per-copy change flags, parallel to Errors. UpdateSourceAppointments skips any copy whose
        /// flags are Empty.
        /// </summary>
        internal List<AppointmentsDifferences> Differences { get; set; }
        /// <summary>
        /// Items that a drop added. They are selected afterwards, and when the list is empty the
        /// original selection is restored instead.
        /// </summary>
        internal List<AppointmentItem> ChangedAppointments { get; set; }
        /// <summary>
        /// Snapshot taken at the press, or when an outside drag enters. It holds the pressed
        /// appointment, the offsets, the initial effect and the context-menu flag. It is null after
        /// OnClearDragDrop.
        /// </summary>
        internal InitializeDragInfo InitializeInfo { get; set; }
        /// <summary>
        /// Scheduler time under the pointer. CheckValid rejects a hit without a value, and
        /// CalculatePrimaryTime uses it when snapping to cells is off.
        /// </summary>
        internal DateTime? MouseHitTime { get; set; }
        internal DragAppointmentsState State { get; set; }
        internal IDataObject Data { get; set; }
        internal DragDropEffects AllowedEffects { get; set; }
        /// <summary>
        /// The effect decided during drag-over. It stays null until first set, and until then
        /// LastOverEffects falls back to the initial effect in InitializeInfo.
        /// </summary>
        internal DragDropEffects? OverEffects { get; set; }
        internal DragDropKeyStates KeyStates { get; set; }
        internal DragAction Action { get; set; }
        /// <summary>
        /// Escape state from the last QueryContinueDrag, which is passed on to scheduler event
        /// handlers.
        /// </summary>
        internal bool EscapePressed { get; set; }
        /// <summary>
        /// Cursor choice returned by GiveAppointmentDragFeedback handlers and copied back onto the
        /// WPF feedback args.
        /// </summary>
        internal bool UseDefaultCursors { get; set; }
        /// <summary>
        /// Set when a drop event reaches the scheduler. FinishAppointmentDrag uses it to tell a
        /// drop here from one elsewhere.
        /// </summary>
        internal bool HasDrop { get; set; }
        /// <summary>
        /// True while the pointer is over the scheduler during a drag. OnDragLeaveCore clears it,
        /// so a drag that ends elsewhere is completed with an outside effect.
        /// </summary>
        internal bool CanInternalDrop { get; set; }
        internal bool HasControlPressed { get; set; }
        /// <summary>
        /// OnDragEnter sets this and OnDragLeave clears it. The deferred leave check reads it, so a
        /// leave that is followed at once by an enter is ignored.
        /// </summary>
        internal bool LockLeave { get; set; }
        /// <summary>
        /// Marks a drag that started outside the scheduler. Those drags pass no source list to
        /// handlers, only add new items and skip the source-appointment effect updates.
        /// </summary>
        internal bool IsFromOutside { get; set; }
        public bool IsInitialized { get; internal set; }
        /// <summary>
        /// True once a press is recorded and the controller has gone past the pre-drag MouseMove
        /// phase. ProcessScroll only acts while this holds.
        /// </summary>
        public bool IsStarted { get { return IsInitialized && State != DragAppointmentsState.Clear && State != DragAppointmentsState.MouseMove; } }
        /// <summary>
        /// The effect reported to WPF. It is None whenever the primary copy conflicts. Otherwise it
        /// is the current OverEffects, or the initial effect before any drag-over has set one.
        /// </summary>
        DragDropEffects LastOverEffects {
            get {
                if(HasPrimaryConflicts)
                    return DragDropEffects.None;
                return OverEffects ?? InitializeInfo.Effects;
            }
        }
        /// <summary>
        /// A Move may update sources only when the lists line up: one error and one difference per
        /// drag copy, and as many copies as sources, with at least one. Example: 3 sources and 3
        /// copies but 2 errors gives false.
        /// </summary>
        bool CanUpdateSourceAppointments {
            get {
                return DragAppointments != null && Errors.Count == DragAppointments.Count && Differences.Count == DragAppointments.Count && SourceAppointments.Count != 0 && DragAppointments.Count == SourceAppointments.Count;
            }
        }
        /// <summary>
        /// A Copy needs one error, one difference and one conflict list per drag copy. It does not
        /// compare against the source count.
        /// </summary>
        bool CanAddNewAppointments {
            get {
                return DragAppointments != null && Errors.Count == DragAppointments.Count && Differences.Count == DragAppointments.Count && ConflictedAppointments.Count == DragAppointments.Count;
            }
        }
        /// <summary>
        /// Invalid when there are no drag copies, or when any copy has an error.
        /// </summary>
        bool IsValidDragCalculationResults {
            get {
                if(DragAppointments.Count == 0)
                    return false;
                foreach(DragResizeAppointmentsError error in Errors) {
                    if(error != DragResizeAppointmentsError.None)
                        return false;
                }
                return true;
            }
        }
        /// <summary>
        /// The primary copy conflicts if its conflict list exists and is non-empty.
        /// </summary>
        bool HasPrimaryConflicts { get { return ConflictedAppointments.Count > 0 && ConflictedAppointments[0].Count > 0; } }
        /// <summary>
        /// Records a press on an appointment. It stores the hit and time and builds InitializeInfo
        /// with the offsets later used for placement. It leaves IsInitialized false if the pointer
        /// is not on a cell or all-day area, has no time, or hits no appointment. The cache
        /// callback returns the drag copies that intersect a given interval, ordered by start.
        /// </summary>
        public void InitializeInternal(SchedulerMouseInputHandler handler) {
            var layoutHitInfo = handler.CurrentLayoutHitInfo;
            var appointment = handler.CurrentHitAppointment;
            var mouseHitTime = handler.CreateDragMouseHitTime();
            if(!CheckValid(layoutHitInfo, mouseHitTime) || appointment == null)
                return;
            IsInitialized = true;
            IsFromOutside = false;
            MouseHitTime = mouseHitTime;
            LayoutHitInfo = layoutHitInfo;
            handler.InitActualDragMode();
            handler.InitDragResizeCache((x) => GetAppointments(DragAppointments, x));
            InitializeInfo = InitializeDragInfo.CreateInternal(appointment, layoutHitInfo, mouseHitTime.Value, handler.CreateDragDropKeyStates());
            ChangeState(DragAppointmentsState.MouseMove);
        }
        /// <summary>
        /// A state left over from an outside drag is discarded and replaced by a fresh internal
        /// press. While still in MouseMove, moving onto a different appointment re-records the
        /// press on that one.
        /// </summary>
        public void OnInternalMouseMove(SchedulerMouseInputHandler handler) {
            if(IsFromOutside) {
                OnClearDragDrop(handler);
                InitializeInternal(handler);
            } else {
                var appointment = handler.CurrentHitAppointment;
                if(appointment != null && State == DragAppointmentsState.MouseMove && InitializeInfo != null && InitializeInfo.Appointment != null) {
                    if(InitializeInfo.Appointment != appointment) {
                        OnClearDragDrop(handler);
                        InitializeInternal(handler);
                    }
                }
            }
            var layoutHitInfo = handler.CurrentLayoutHitInfo;
            // The drag starts only when no in-place editor is open and the pointer has left the
            // minimum drag distance. Until then only the position is tracked.
            if(handler.InplaceEditorController.InplaceEditorViewModel == null && CanInternalStartDrag(layoutHitInfo)) {
                handler.CreateScrollViewersAndHotZones();
                // StartAppointmentDrag ends in handler.DoDragDrop, and FinishAppointmentDrag
                // handles the outcome right after it returns. ProcessScroll then does nothing
                // unless IsStarted still holds, for example when FinishAppointmentDrag left the
                // ContextMenu state open.
                StartAppointmentDrag(handler);
                FinishAppointmentDrag(handler);
                ProcessScroll(handler, layoutHitInfo);
            } else {
                LayoutHitInfo = layoutHitInfo;
                MouseHitTime = handler.CreateDragMouseHitTime();
                ChangeState(DragAppointmentsState.MouseMove);
            }
        }
        /// <summary>
        /// LockLeave is set first, so a leave deferred by OnDragLeave sees it and is dropped. With
        /// no internal press, or while an outside drag runs, this is treated as an outside drag
        /// entering.
        /// </summary>
        public void OnDragEnter(SchedulerMouseInputHandler handler, DragEventArgs e) {
            LockLeave = true;
            if(!IsInitialized || IsFromOutside) {
                OnStartAppointmentDragFromOutside(handler, e.Data, e.AllowedEffects, e.Effects, e.KeyStates);
                e.Effects = LastOverEffects;
                e.Handled = true;
                return;
            }
            // An internal drag coming back over the scheduler shows its copies again on a valid
            // cell, or reports None elsewhere.
            CanInternalDrop = true;
            var layoutHitInfo = handler.CurrentLayoutHitInfo;
            var mouseHitTime = handler.CreateDragMouseHitTime();
            e.Handled = true;
            if(CheckValid(layoutHitInfo, mouseHitTime)) {
                ChangeState(DragAppointmentsState.ShowDrag);
                e.Effects = LastOverEffects;
            } else {
                ChangeState(DragAppointmentsState.HideDrag);
                e.Effects = DragDropEffects.None;
            }
        }
        /// <summary>
        /// WPF raises a leave when the pointer crosses between child elements, and an enter follows
        /// at once. Deferring the real work through the dispatcher lets that enter set LockLeave
        /// first, so only a genuine leave reaches OnDragLeaveCore.
        /// </summary>
        public void OnDragLeave(SchedulerMouseInputHandler handler, DragEventArgs e) {
            LockLeave = false;
            handler.Dispatcher.BeginInvoke(new Action(() => {
                if(!LockLeave)
                    OnDragLeaveCore(handler, e);
                else
                    LockLeave = true;
            }));
        }
        /// <summary>
        /// A release before any drag started discards the recorded press.
        /// </summary>
        public void OnMouseUp(SchedulerMouseInputHandler handler) {
            if(IsInitialized)
                OnClearDragDrop(handler);
        }
        /// <summary>
        /// Applies the command chosen from the drop context menu, and acts only while that menu is
        /// pending. The completion uses None, so OnCompleteDragDrop does not remove the sources,
        /// which the drop itself has already edited or copied.
        /// </summary>
        public void FinishDropFromCommand(SchedulerMouseInputHandler handler, DragDropEffects dropEffects) {
            if(State != DragAppointmentsState.ContextMenu)
                return;
            OnDragDropFromCommand(handler, dropEffects);
            OnCompleteDragDrop(handler, DragDropEffects.None);
            OnClearDragDrop(handler);
        }
        /// <summary>
        /// Closing the menu without a command cancels the drop. The source selection is restored,
        /// the appointment effects are reset, and the completion is raised before clearing. After a
        /// command has finished the drop, State is no longer ContextMenu and this returns.
        /// </summary>
        public void OnAppointmentDropContextMenuClosed(SchedulerMouseInputHandler handler) {
            if(State != DragAppointmentsState.ContextMenu)
                return;
            ChangeState(DragAppointmentsState.Cancel);
            RestoreSourceAppointmentSelection(handler);
            handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);
            OnCompleteDragDrop(handler, DragDropEffects.None);
            OnClearDragDrop(handler);
        }

        /// <summary>
        /// Enter is handled only in MouseMove, where a press exists but no drag has started. It
        /// ends the press, raising the completion with None for an internal press. Other keys and
        /// states are ignored.
        /// </summary>
        public void OnKeyDown(SchedulerMouseInputHandler handler, KeyEventArgs e) {
            if(State == DragAppointmentsState.Clear)
                return;
            if(State == DragAppointmentsState.MouseMove && e.Key == Key.Enter) {
                if(IsInitialized && !IsFromOutside)
                    OnCompleteDragDrop(handler, DragDropEffects.None);
                OnClearDragDrop(handler);
            }
        }
        /// <summary>
        /// Skipped during auto-scroll, so scrolling cannot turn into a drop or cancel. The action
        /// decided here, possibly changed by scheduler handlers, is written back to WPF.
        /// </summary>
        public void OnQueryContinueDrag(SchedulerMouseInputHandler handler, QueryContinueDragEventArgs e) {
            if(!IsInitialized || handler.ScrollController.IsActive)
                return;
            OnQueryContinueDrag(handler, e.Action, e.KeyStates, e.EscapePressed);
            e.Action = Action;
        }
        public void OnDragOver(SchedulerMouseInputHandler handler, DragEventArgs e) {
            // Stored so OnQueryContinueDragCore can later correct the Effects of the latest
            // drag-over args when Ctrl or the right button changes the effect.
            handler.CurrentDragOverEventArgs = e;
            var layoutHitInfo = handler.CurrentLayoutHitInfo;
            if(layoutHitInfo != null) {
                // Inside an auto-scroll hot zone the view is scrolled and normal processing is
                // skipped, leaving e.Effects as it was. Leaving all zones stops scrolling.
                handler.CreateActualHotZoneAndActualScrollViewer(layoutHitInfo.HitPoint, layoutHitInfo.HitTestType == SchedulerHitTestType.AllDayArea);
                if(handler.ScrollController.IsActive) {
                    handler.ScrollController.StartScroll(handler);
                    return;
                } else if(handler.ScrollController.IsEmpty) {
                    handler.ScrollController.StopScroll(handler);
                }
            }
            OnDragOver(handler, e.Data, e.AllowedEffects, e.Effects, e.KeyStates);
            e.Handled = true;
            e.Effects = LastOverEffects;
        }
        /// <summary>
        /// A drop is processed only for an initialized drag. The resulting effect goes back to WPF
        /// through LastOverEffects, which gives None for a conflicting primary copy.
        /// </summary>
        public void OnDragDrop(SchedulerMouseInputHandler handler, DragEventArgs e) {
            if(!IsInitialized)
                return;
            OnDragDrop(handler, e.KeyStates);
            e.Effects = LastOverEffects;
            e.Handled = true;
        }
        /// <summary>
        /// During auto-scroll the event is only marked handled, and no scheduler feedback event is
        /// raised.
        /// </summary>
        public void OnGiveFeedback(SchedulerMouseInputHandler handler, GiveFeedbackEventArgs e) {
            if(!IsInitialized)
                return;
            if(handler.ScrollController.IsActive) {
                e.Handled = true;
                return;
            }
            var args = OnGiveFeedback(handler, e.UseDefaultCursors);
            e.UseDefaultCursors = UseDefaultCursors;
            e.Handled = args.Handled;
        }
        /// <summary>
        /// Scrolling moves the content under a still pointer, so the hit is recomputed from the
        /// last drag-over args and the copies are placed again. Only internal drags push a changed
        /// effect to the source appointments.
        /// </summary>
        public void OnDragOverForScroll(SchedulerMouseInputHandler handler, ScrollChangedEventArgs e, DragEventArgs overArgs) {
            if(!IsInitialized || overArgs == null || InitializeInfo == null)
                return;
            handler.CalculateCurrentHitInfos(overArgs);
            LayoutHitInfo = handler.CurrentLayoutHitInfo;
            MouseHitTime = handler.CreateDragMouseHitTime();
            if(CheckValid(LayoutHitInfo, MouseHitTime)) {
                var overEffects = CreateOverEffects(LastOverEffects, InitializeInfo.UseContextMenu, HasControlPressed);
                if(LastOverEffects != overEffects && !IsFromOutside)
                    handler.UpdateAppointmentDragDropEffects(overEffects);
                CalculateTimeResource(handler, overEffects == DragDropEffects.Copy);
                handler.ShowDragResizeAppointments();
            }
        }
        /// <summary>
        /// Gives Move for a drag copy that has conflicts. It gives None for a copy without
        /// conflicts and for an item that is not a drag copy, where IndexOf is -1.
        /// </summary>
        public DragDropEffects GetDragDropEffects(AppointmentItem appointment) {
            var i = DragAppointments.IndexOf(appointment);
            if(i >= 0 && ConflictedAppointments[i].Count != 0)
                return DragDropEffects.Move;
            return DragDropEffects.None;
        }
        /// <summary>
        /// Needs a pressed point, which only CreateInternal sets; outside drags pass null. It also
        /// needs a hit beyond the minimum drag distance from that point.
        /// </summary>
        internal bool CanInternalStartDrag(ISchedulerHitInfo layoutHitInfo) {
            return InitializeInfo != null && InitializeInfo.Appointment != null && InitializeInfo.PressedPoint.HasValue && layoutHitInfo != null && DragResizeAppointmentHelper.IsLeaveMinimumDragDistance(InitializeInfo.PressedPoint.Value, layoutHitInfo.HitPoint);
        }
        /// <summary>
        /// Rebuilds the lists for a new internal drag and returns with nothing dragged when there
        /// is no selection or no pressed appointment. Data holds a serialized snapshot of the
        /// sources, and each edited copy gets an empty conflict list. Allowed effects come from the
        /// edit and copy permissions. Both exits call OnStartAppointmentDrag; the state chosen
        /// before it only decides whether the copies start visible.
        /// </summary>
        internal void StartAppointmentDrag(SchedulerMouseInputHandler handler) {
            SourceAppointments.Clear();
            DragAppointments.Clear();
            ConflictedAppointments.Clear();
            var internalSourceAppointments = CreateInternalSourceAppointments(handler);
            if(internalSourceAppointments == null || internalSourceAppointments.Count == 0)
                return;
            SourceAppointments.AddRange(CreateInternalSourceAppointments(handler));
            Data = CreateData(SourceAppointments);
            DragAppointments.AddRange(handler.CreateEditedAppointmentsCopy(SourceAppointments));
            for(int i = 0; i < DragAppointments.Count; i++)
                ConflictedAppointments.Add(new List<AppointmentItem>());
            KeyStates = InitializeInfo.KeyStates;
            LayoutHitInfo = handler.CurrentLayoutHitInfo;
            MouseHitTime = handler.CreateDragMouseHitTime();
            AllowedEffects = CreateAllowEffects(handler);
            if(CheckValid(LayoutHitInfo, MouseHitTime)) {
                CalculateTimeResource(handler, InitializeInfo.Effects == DragDropEffects.Copy);
                // If the placement cannot be used, the initial effect is cleared, so
                // LastOverEffects reports None until a drag-over sets OverEffects. The drag starts
                // shown only with a valid placement, a non-None effect and a primary copy without
                // conflicts.
                if(!IsValidDragCalculationResults)
                    InitializeInfo.ClearEffects();
                else if(InitializeInfo.Effects != DragDropEffects.None && ConflictedAppointments[0].Count == 0) {
                    ChangeState(DragAppointmentsState.ShowDrag);
                    OnStartAppointmentDrag(handler);
                    return;
                }
            }
            ChangeState(DragAppointmentsState.HideDrag);
            OnStartAppointmentDrag(handler);
        }
        /// <summary>
        /// Sets up a drag whose data comes from outside the scheduler. A None allowed-effect set is
        /// widened to Move and Copy. Appointments found in the data become preliminary copies.
        /// Handlers of StartAppointmentDragFromOutside may replace the data, the allowed effects
        /// and the drag appointments before the lists are built.
        /// </summary>
        internal void OnStartAppointmentDragFromOutside(SchedulerMouseInputHandler handler, IDataObject data, DragDropEffects allowedEffects, DragDropEffects effects, DragDropKeyStates keyStates) {
            CanInternalDrop = true;
            IsFromOutside = true;
            var viewType = handler.ActiveViewType.Value;
            if(allowedEffects == DragDropEffects.None)
                allowedEffects = DragDropEffects.Move | DragDropEffects.Copy;

            var receivedAppointments = GetData(data);
            var dragAppointments = receivedAppointments == null ? new List<AppointmentItem>() : handler.CreateAppointments(receivedAppointments);
            var dragEventArgs = CreateStartAppointmentDragFromOutsideEventArgs(data, allowedEffects, keyStates, dragAppointments, effects);
            handler.Scheduler.RaiseStartAppointmentDragFromOutside(dragEventArgs);
            Data = dragEventArgs.Data;
            AllowedEffects = dragEventArgs.AllowedEffects;
            KeyStates = keyStates;
            HasControlPressed = keyStates.HasFlag(DragDropKeyStates.ControlKey);

            dragAppointments = dragEventArgs.DragAppointments;
            List<AppointmentItem> sourceAppointments;
            // Appointments supplied by handlers become the drag list, with edited copies of them
            // as sources. Otherwise both lists are rebuilt from the data as it stands after the
            // event, which may have been replaced.
            if(dragAppointments != null && dragAppointments.Count > 0) {
                sourceAppointments = handler.CreateEditedAppointmentsCopy(dragAppointments);
            } else {
                receivedAppointments = GetData(Data);
                if(receivedAppointments == null) {
                    dragAppointments = new List<AppointmentItem>();
                    sourceAppointments = new List<AppointmentItem>();
                } else {
                    dragAppointments = handler.CreateAppointments(receivedAppointments);
                    sourceAppointments = handler.CreateAppointments(receivedAppointments);
                }
            }
            // Needs at least one source and equal counts. Anything else cancels the drag and
            // removes any shown copies.
            if(CheckValid(sourceAppointments, dragAppointments)) {
                LayoutHitInfo = handler.CurrentLayoutHitInfo;
                var mouseHitTime = handler.CreateDragMouseHitTime();
                MouseHitTime = mouseHitTime;
                SourceAppointments.Clear();
                DragAppointments.Clear();
                ConflictedAppointments.Clear();
                SourceAppointments.AddRange(sourceAppointments);
                DragAppointments.AddRange(dragAppointments);
                ConflictedAppointments.Clear();
                for(int i = 0; i < dragAppointments.Count; i++)
                    ConflictedAppointments.Add(new List<AppointmentItem>());
                // The entry effect ignores the context menu. With Ctrl pressed it is Copy if
                // offered, otherwise Move if offered, else None.
                InitializeDragFromOutside(handler, keyStates, CreateOverEffects(dragEventArgs.Effects, false, HasControlPressed));
                if(CheckValid(LayoutHitInfo, mouseHitTime)) {
                    // Every source takes the resource of the cell under the pointer before
                    // placement, so the resource-id builders start from that resource.
                    foreach(var sourceAppointment in SourceAppointments)
                        sourceAppointment.ResourceId = LayoutHitInfo.ViewModel.Resource.Id;
                    CalculateTimeResource(handler, InitializeInfo.Effects == DragDropEffects.Copy);
                    if(!IsValidDragCalculationResults) {
                        OverEffects = DragDropEffects.None;
                        HideDrag(handler);
                        return;
                    }
                    // A conflicting primary copy still shows the copies but reports None, so the
                    // pointer shows the drop is refused.
                    OverEffects = HasPrimaryConflicts ? DragDropEffects.None : InitializeInfo.Effects;
                    ChangeState(DragAppointmentsState.ShowDrag);
                    return;
                } else {
                    OverEffects = DragDropEffects.None;
                    HideDrag(handler);
                    return;
                }
            }
            OverEffects = DragDropEffects.None;
            ChangeState(DragAppointmentsState.Cancel);
            handler.ClearDragResizeAppointments();
        }
        /// <summary>
        /// Decides whether the drag goes on. Escape cancels. When no key or button is held, for
        /// example right after the left button is released, the action is Drop. Otherwise WPF's own
        /// action is kept. QueryContinueAppointmentDrag handlers may override the decision, and
        /// Cancel moves the state to Cancel.
        /// </summary>
        internal void OnQueryContinueDrag(SchedulerMouseInputHandler handler, DragAction action, DragDropKeyStates keyStates, bool escapePressed) {
            HasControlPressed = KeyStates.HasFlag(DragDropKeyStates.ControlKey);
            Action = escapePressed
                ? DragAction.Cancel
                : keyStates == DragDropKeyStates.None
                    ? DragAction.Drop
                    : action;
            KeyStates = keyStates;
            EscapePressed = escapePressed;
            var queryArgs = CreateQueryContinueAppointmentDragEventArgs(SourceAppointments, new ReadOnlyCollection<AppointmentItem>(DragAppointments), KeyStates, EscapePressed, Action);
            handler.Scheduler.RaiseQueryContinueAppointmentDrag(queryArgs);
            Action = queryArgs.Action;
            if(Action == DragAction.Cancel)
                ChangeState(DragAppointmentsState.Cancel);
            if(Action == DragAction.Drop)
                return;
            // The effect only switches while the copies are shown. With the right button held it
            // is forced to Move, and the drop then opens the context menu.
            if(State != DragAppointmentsState.ShowDrag)
                return;
            if(keyStates.HasFlag(DragDropKeyStates.RightMouseButton))
                OnQueryContinueDragCore(handler, DragDropEffects.Move);
            else if(keyStates.HasFlag(DragDropKeyStates.ControlKey)) {
                if(OverEffects == DragDropEffects.Move && AllowedEffects.HasFlag(DragDropEffects.Copy)) {
                    OnQueryContinueDragCore(handler, DragDropEffects.Copy);
                    handler.UpdateAppointmentDragDropEffects(LastOverEffects);
                }
            } else {
                if(OverEffects == DragDropEffects.Copy && AllowedEffects.HasFlag(DragDropEffects.Move)) {
                    OnQueryContinueDragCore(handler, DragDropEffects.Move);
                    handler.UpdateAppointmentDragDropEffects(LastOverEffects);
                }
            }

        }
        /// <summary>
        /// Records the data, keys and allowed effects from each drag-over, then acts by state. In
        /// states other than HideDrag, Cancel and ShowDrag nothing beyond this recording happens.
        /// </summary>
        internal void OnDragOver(SchedulerMouseInputHandler handler, IDataObject data, DragDropEffects allowedEffects, DragDropEffects effects, DragDropKeyStates keyStates) {
            Data = data;
            KeyStates = keyStates;
            HasControlPressed = keyStates.HasFlag(DragDropKeyStates.ControlKey);
            AllowedEffects = allowedEffects;
            switch(State) {
                // Re-entering a valid cell from the hidden state. An outside drag rebuilds its
                // InitializeInfo and takes the cell's resource first. Then placement is computed
                // and DragAppointmentOver handlers get the final say on the effect.
                case DragAppointmentsState.HideDrag:
                    LayoutHitInfo = handler.CurrentLayoutHitInfo;
                    MouseHitTime = handler.CreateDragMouseHitTime();
                    if(CheckValid(LayoutHitInfo, MouseHitTime) && SourceAppointments.Count > 0) {
                        DragDropEffects overEffects;
                        if(IsFromOutside) {
                            overEffects = CreateOverEffects(effects, false, HasControlPressed);
                            foreach(var sourceAppointment in SourceAppointments)
                                sourceAppointment.ResourceId = LayoutHitInfo.ViewModel.Resource.Id;
                            InitializeDragFromOutside(handler, keyStates, overEffects);
                        } else {
                            overEffects = CreateOverEffects(effects, InitializeInfo.UseContextMenu, HasControlPressed);
                        }
                        CalculateTimeResource(handler, overEffects == DragDropEffects.Copy);
                        OverEffects = IsValidDragCalculationResults ? overEffects : DragDropEffects.None;
                        var overArgs = CreateDragAppointmentOverEventArgs(IsFromOutside ? null : SourceAppointments, DragAppointments, ConflictedAppointments,
                            Data, AllowedEffects, KeyStates, IsFromOutside, OverEffects.Value);
                        handler.Scheduler.RaiseDragAppointmentOver(overArgs);
                        OverEffects = overArgs.Effects;
                        // A handler returning None keeps the copies hidden and the state at
                        // HideDrag.
                        if(OverEffects == DragDropEffects.None) {
                            handler.ClearDragResizeAppointments();
                            break;
                        }
                        // Copies with a conflicting primary are shown but report None.
                        if(ConflictedAppointments[0].Count > 0)
                            OverEffects = DragDropEffects.None;
                        ChangeState(DragAppointmentsState.ShowDrag);
                        handler.ShowDragResizeAppointments();
                    } else {
                        OverEffects = DragDropEffects.None;
                        HideDrag(handler);
                    }
                    break;
                // A cancelled drag keeps reporting None and keeps its copies cleared until it
                // ends.
                case DragAppointmentsState.Cancel:
                    OverEffects = DragDropEffects.None;
                    handler.ClearDragResizeAppointments();
                    break;
                case DragAppointmentsState.ShowDrag:
                    var layoutHitInfo = handler.CurrentLayoutHitInfo;
                    var mouseHitTime = handler.CreateDragMouseHitTime();
                    if(CheckValid(layoutHitInfo, mouseHitTime) && SourceAppointments.Count > 0) {
                        DragDropEffects overEffects;
                        // An outside drag that has no InitializeInfo yet builds one here, as in
                        // the HideDrag branch.
                        if(InitializeInfo == null && IsFromOutside) {
                            overEffects = CreateOverEffects(effects, false, HasControlPressed);
                            foreach(var sourceAppointment in SourceAppointments)
                                sourceAppointment.ResourceId = LayoutHitInfo.ViewModel.Resource.Id;
                            InitializeDragFromOutside(handler, keyStates, overEffects);
                        } else {
                            overEffects = CreateOverEffects(effects, InitializeInfo.UseContextMenu, HasControlPressed);
                        }
                        // Placement is recomputed only when the hit cell, time step, resource,
                        // effect or keys changed. Otherwise only the stored position and effect
                        // are updated, which avoids re-raising DragAppointmentOver on every small
                        // move.
                        if(CanRecalculateTimeResource(handler, layoutHitInfo, overEffects, KeyStates)) {
                            // For internal drags the source appointments are told about an effect
                            // change, comparing against the previous effect or, before any, the
                            // initial one.
                            if((OverEffects ?? InitializeInfo.Effects) != overEffects && !IsFromOutside) {
                                handler.UpdateAppointmentDragDropEffects(overEffects);
                            }
                            OverEffects = overEffects;
                            LayoutHitInfo = layoutHitInfo;
                            MouseHitTime = mouseHitTime;
                            CalculateTimeResource(handler, overEffects == DragDropEffects.Copy);
                            OverEffects = IsValidDragCalculationResults ? overEffects : DragDropEffects.None;
                            var overArgs = CreateDragAppointmentOverEventArgs(IsFromOutside ? null : SourceAppointments, DragAppointments, ConflictedAppointments,
                               Data, AllowedEffects, KeyStates, IsFromOutside, OverEffects.Value);
                            handler.Scheduler.RaiseDragAppointmentOver(overArgs);
                            OverEffects = overArgs.Effects;
                            // A None effect from handlers hides the copies and leaves this method.
                            if(OverEffects == DragDropEffects.None) {
                                OverEffects = DragDropEffects.None;
                                HideDrag(handler);
                                return;
                            }
                            if(ConflictedAppointments[0].Count > 0)
                                OverEffects = DragDropEffects.None;
                            ChangeState(DragAppointmentsState.ShowDrag);
                            handler.ShowDragResizeAppointments();
                        } else {
                            OverEffects = overEffects;
                            LayoutHitInfo = layoutHitInfo;
                            MouseHitTime = mouseHitTime;
                            ChangeState(DragAppointmentsState.ShowDrag);
                            break;
                        }
                    } else {
                        // Off a valid cell, the position is still stored so a return can be
                        // compared, and the copies are hidden.
                        LayoutHitInfo = layoutHitInfo;
                        MouseHitTime = mouseHitTime;
                        OverEffects = DragDropEffects.None;
                        HideDrag(handler);
                    }
                    break;
            }
        }
        /// <summary>
        /// Raises GiveAppointmentDragFeedback with the current lists and effect and keeps the
        /// cursor choice made by its handlers.
        /// </summary>
        internal GiveAppointmentDragFeedbackEventArgs OnGiveFeedback(SchedulerMouseInputHandler handler, bool useDefaultCursors) {
            var args = new GiveAppointmentDragFeedbackEventArgs(SourceAppointments, DragAppointments, ConflictedAppointments, LastOverEffects);
            args.UseDefaultCursors = useDefaultCursors;
            handler.Scheduler.RaiseGiveAppointmentDragFeedback(args);
            UseDefaultCursors = args.UseDefaultCursors;
            return args;
        }
        /// <summary>
        /// A right-button drag only opens the drop context menu here, with the copies removed.
        /// FinishDropFromCommand or OnAppointmentDropContextMenuClosed finishes the drop later. Any
        /// other internal drop is applied now, and the effect chosen by the drop handlers is
        /// stored.
        /// </summary>
        internal void OnDragDrop(SchedulerMouseInputHandler handler, DragDropKeyStates keyStates) {
            HasDrop = true;
            KeyStates = keyStates;
            if(IsFromOutside) {
                OnDragDropFromOutside(handler);
                return;
            }
            if(InitializeInfo.UseContextMenu) {
                ChangeState(DragAppointmentsState.ContextMenu);
                handler.ClearDragResizeAppointments();
                handler.OpenAppointmentDragContextMenu();
            } else
                OverEffects = OnInternalDragDrop(handler);
        }
        /// <summary>
        /// The command's effect replaces the current one, and key states are cleared for the event.
        /// Copy and Move are applied only if allowed. With a disallowed effect nothing is applied
        /// and the selection is left as it is. Cancelling in DropAppointment restores the source
        /// selection.
        /// </summary>
        internal void OnDragDropFromCommand(SchedulerMouseInputHandler handler, DragDropEffects dropEffects) {
            KeyStates = DragDropKeyStates.None;
            OverEffects = dropEffects;
            ChangeState(DragAppointmentsState.Drop);
            var args = CreateDropAppointmentEventArgs(IsFromOutside ? null : SourceAppointments, DragAppointments, ConflictedAppointments,
                Data, AllowedEffects, KeyStates, IsFromOutside, dropEffects);
            handler.Scheduler.RaiseDropAppointment(args);
            if(args.Cancel) {
                ChangeState(DragAppointmentsState.Cancel);
                RestoreSourceAppointmentSelection(handler);
                return;
            }
            if(dropEffects == DragDropEffects.Copy) {
                if(AllowedEffects.HasFlag(DragDropEffects.Copy)) {
                    if(CanAddNewAppointments)
                        AddNewAppointments(handler);
                    if(ChangedAppointments.Count > 0)
                        SelectChangedAppointments(handler);
                    else
                        RestoreSourceAppointmentSelection(handler);
                }
            } else if(dropEffects == DragDropEffects.Move) {
                if(AllowedEffects.HasFlag(DragDropEffects.Move)) {
                    if(CanUpdateSourceAppointments)
                        UpdateSourceAppointments(handler);
                    if(ChangedAppointments.Count > 0)
                        SelectChangedAppointments(handler);
                    else
                        RestoreSourceAppointmentSelection(handler);
                }
            }
        }
        /// <summary>
        /// Every state change goes through this virtual method, so a subclass can observe or extend
        /// the transitions.
        /// </summary>
        protected virtual void ChangeState(DragAppointmentsState state) {
            State = state;
        }
        /// <summary>
        /// Cancelling StartAppointmentDrag marks the action Cancel and skips DoDragDrop. Otherwise
        /// the data and allowed effects from the handlers are adopted and data manipulation is
        /// locked. OnClearDragDrop unlocks it. The result of DoDragDrop becomes OverEffects.
        /// </summary>
        void OnStartAppointmentDrag(SchedulerMouseInputHandler handler) {
            var args = CreateStartAppointmentDragArgs(SourceAppointments, DragAppointments, Data, AllowedEffects);
            handler.Scheduler.RaiseStartAppointmentDrag(args);
            if(args.Cancel) {
                Action = DragAction.Cancel;
                ChangeState(DragAppointmentsState.Cancel);
                return;
            }
            Data = args.Data;
            AllowedEffects = args.AllowedEffects;
            handler.DisallowDataManipulation();
            handler.UpdateAppointmentDragDropEffects(InitializeInfo.Effects);
            OverEffects = handler.DoDragDrop(Data, AllowedEffects);
        }
        /// <summary>
        /// Ignored while the drop menu is open. When the leave carries no allowed effects, an
        /// outside drag, a missing hit or a conflicting primary ends the whole drag. The completion
        /// is raised for internal drags only.
        /// </summary>
        void OnDragLeaveCore(SchedulerMouseInputHandler handler, DragEventArgs e) {
            if(!IsInitialized || State == DragAppointmentsState.ContextMenu)
                return;
            if(e.AllowedEffects == DragDropEffects.None) {
                if(IsFromOutside || LayoutHitInfo == null || HasPrimaryConflicts) {
                    Action = DragAction.Cancel;
                    KeyStates = DragDropKeyStates.None;
                    OverEffects = DragDropEffects.None;
                    if(!IsFromOutside)
                        OnCompleteDragDrop(handler, DragDropEffects.None);
                    OnClearDragDrop(handler);
                    return;
                }
            }
            // A plain leave hides the copies and reports None. CanInternalDrop turns false, so
            // FinishAppointmentDrag treats an end outside the scheduler as a drop elsewhere.
            CanInternalDrop = false;
            ChangeState(DragAppointmentsState.HideDrag);
            handler.ClearDragResizeAppointments();
            e.Handled = true;
            e.Effects = DragDropEffects.None;
        }
        /// <summary>
        /// The completion counts as cancelled when Action is Cancel, and
        /// CompleteAppointmentDragDrop handlers may change that and the effect. Move removes the
        /// sources, as after a drop outside the scheduler. Drops onto the scheduler pass None
        /// because they have already edited or copied the sources.
        /// </summary>
        internal void OnCompleteDragDrop(SchedulerMouseInputHandler handler, DragDropEffects completeEffects) {
            var args = CreateCompleteAppointmentDragDropEventArgs(Action == DragAction.Cancel, completeEffects);
            handler.Scheduler.RaiseCompleteAppointmentDragDrop(args);
            ChangeState(DragAppointmentsState.Complete);
            if(args.Canceled)
                RestoreSourceAppointmentSelection(handler);
            else if(args.Effects == DragDropEffects.Move)
                handler.RemoveAppointments(SourceAppointments);
        }
        /// <summary>
        /// Any change forces a recompute: no previous hit, a new effect, other keys, another
        /// resource, or a time change the helper detects for the current snapping and view.
        /// Example: the same cell and keys with the same effect gives false.
        /// </summary>
        protected virtual bool CanRecalculateTimeResource(SchedulerMouseInputHandler handler, ISchedulerHitInfo layoutHitInfo, DragDropEffects newOverEffects, DragDropKeyStates keyStates) {
            return LayoutHitInfo == null || OverEffects != newOverEffects || KeyStates != keyStates || LayoutHitInfo.ViewModel.Resource != layoutHitInfo.ViewModel.Resource
                || DragResizeAppointmentHelper.CanRecalculateTime(LayoutHitInfo, layoutHitInfo, handler.SnapToCell, handler.ActiveViewType == ViewType.TimelineView);
        }
        /// <summary>
        /// Builds the args from the controller's own lists, the same ones StartAppointmentDrag
        /// passes in.
        /// </summary>
        StartAppointmentDragEventArgs CreateStartAppointmentDragArgs(IReadOnlyList<AppointmentItem> sourceAppointments, IReadOnlyList<AppointmentItem> dragAppointments, IDataObject data, DragDropEffects allowedEffects) {
            return new StartAppointmentDragEventArgs(SourceAppointments, DragAppointments) { Data = data, AllowedEffects = allowedEffects };
        }
        StartAppointmentDragFromOutsideEventArgs CreateStartAppointmentDragFromOutsideEventArgs(IDataObject data, DragDropEffects allowedEffects, DragDropKeyStates keyStates, IList<AppointmentItem> dragAppointments, DragDropEffects effects) {
            return new StartAppointmentDragFromOutsideEventArgs(data, allowedEffects, keyStates, dragAppointments) { Effects = effects };
        }
        QueryContinueAppointmentDragEventArgs CreateQueryContinueAppointmentDragEventArgs(IReadOnlyList<AppointmentItem> sourceAppointments, IReadOnlyList<AppointmentItem> dragAppointments, DragDropKeyStates keyStates, bool escapePressed, DragAction action) {
            return new QueryContinueAppointmentDragEventArgs(sourceAppointments, dragAppointments, keyStates, escapePressed) { Action = action };
        }
        DragAppointmentOverEventArgs CreateDragAppointmentOverEventArgs(IReadOnlyList<AppointmentItem> sourceAppointments, IReadOnlyList<AppointmentItem> dragAppointments, IReadOnlyList<IList<AppointmentItem>> conflictedAppointments,
            IDataObject data, DragDropEffects allowedEffects, DragDropKeyStates keyStates, bool isFromOutside, DragDropEffects effects) {
            return new DragAppointmentOverEventArgs(sourceAppointments, dragAppointments, conflictedAppointments, data, allowedEffects, keyStates, isFromOutside) { Effects = effects };
        }
        DropAppointmentEventArgs CreateDropAppointmentEventArgs(IReadOnlyList<AppointmentItem> sourceAppointments, IReadOnlyList<AppointmentItem> dragAppointments, IReadOnlyList<IReadOnlyList<AppointmentItem>> conflictedAppointments,
            IDataObject data, DragDropEffects allowedEffects, DragDropKeyStates keyStates, bool isFromOutside, DragDropEffects effects) {
            return new DropAppointmentEventArgs(sourceAppointments, dragAppointments, conflictedAppointments, data, allowedEffects, keyStates, isFromOutside) { Effects = effects };
        }
        CompleteAppointmentDragDropEventArgs CreateCompleteAppointmentDragDropEventArgs(bool canceled, DragDropEffects effects) {
            return new CompleteAppointmentDragDropEventArgs(canceled) { Effects = effects };
        }
        /// <summary>
        /// Returns null with no selection or no pressed appointment. Otherwise the pressed
        /// appointment comes first and the other selected ones follow in selection order. Example:
        /// selection [A,B,C] with B pressed gives [B,A,C]. With a single selected A and B pressed
        /// the result is just [B].
        /// </summary>
        List<AppointmentItem> CreateInternalSourceAppointments(SchedulerMouseInputHandler handler) {
            var selectedAppointments = handler.AppointmentSelectionController.SelectedAppointments;
            if(selectedAppointments == null || selectedAppointments.Count == 0 || InitializeInfo == null)
                return null;
            var pressedAppointment = InitializeInfo.Appointment;
            if(pressedAppointment == null)
                return null;
            var result = new List<AppointmentItem>(selectedAppointments.Count);
            result.Add(pressedAppointment);
            if(selectedAppointments.Count > 1)
                result.AddRange(selectedAppointments.Where(a => a != pressedAppointment));
            return result;
        }
        /// <summary>
        /// Keeps the drag alive but removes the displayed copies.
        /// </summary>
        void HideDrag(SchedulerMouseInputHandler handler) {
            ChangeState(DragAppointmentsState.HideDrag);
            handler.ClearDragResizeAppointments();
        }
        /// <summary>
        /// Outside drops pass no source list to handlers. Unless DropAppointment is cancelled, the
        /// valid copies are added as new appointments and then selected. The displayed copies are
        /// removed either way.
        /// </summary>
        void OnDragDropFromOutside(SchedulerMouseInputHandler handler) {
            var args = CreateDropAppointmentEventArgs(IsFromOutside ? null : SourceAppointments, DragAppointments, ConflictedAppointments,
                Data, AllowedEffects, KeyStates, IsFromOutside, LastOverEffects);
            handler.Scheduler.RaiseDropAppointment(args);
            if(args.Cancel)
                ChangeState(DragAppointmentsState.Cancel);
            else {
                ChangeState(DragAppointmentsState.Drop);
                if(CanAddNewAppointments)
                    AddNewAppointments(handler);
                if(ChangedAppointments.Count > 0)
                    SelectChangedAppointments(handler);
            }
            handler.ClearDragResizeAppointments();
        }
        /// <summary>
        /// DropAppointment handlers may switch the effect at drop time. Copy adds new items and
        /// Move updates the sources, each only when the lists line up. Any other effect applies
        /// nothing and restores the selection. The returned effect becomes OverEffects.
        /// </summary>
        DragDropEffects OnInternalDragDrop(SchedulerMouseInputHandler handler) {
            var args = CreateDropAppointmentEventArgs(IsFromOutside ? null : SourceAppointments, DragAppointments, ConflictedAppointments,
            Data, AllowedEffects, KeyStates, IsFromOutside, LastOverEffects);
            handler.Scheduler.RaiseDropAppointment(args);
            if(args.Cancel)
                ChangeState(DragAppointmentsState.Cancel);
            else {
                ChangeState(DragAppointmentsState.Drop);
                if(args.Effects == DragDropEffects.Copy && CanAddNewAppointments)
                    AddNewAppointments(handler);
                else if(args.Effects == DragDropEffects.Move && CanUpdateSourceAppointments)
                    UpdateSourceAppointments(handler);
                if(ChangedAppointments.Count > 0)
                    SelectChangedAppointments(handler);
                else
                    RestoreSourceAppointmentSelection(handler);
            }
            return args.Effects;
        }
        /// <summary>
        /// Needs at least one source, since SourceAppointments[0] becomes the pressed appointment.
        /// Offsets are zero and there is no pressed point, so with snapping the copies start at the
        /// cell's start.
        /// </summary>
        void InitializeDragFromOutside(SchedulerMouseInputHandler handler, DragDropKeyStates keyStates, DragDropEffects effects) {
            InitializeInfo = InitializeDragInfo.CreateFromOutside(SourceAppointments[0], keyStates, effects);
            handler.InitActualDragMode();
            handler.InitDragResizeCache((x) => GetAppointments(DragAppointments, x));
            handler.DisallowDataManipulation();
            IsInitialized = true;
        }
        /// <summary>
        /// Expects at least one source and a copy at each of its indexes. The primary copy is
        /// placed from the hit, and each secondary keeps its offset from the primary. Example:
        /// sources at 9:00 and 10:30 with the primary dropped at 14:00 put the secondary at 15:30,
        /// subject to the view rules. Each call appends one error and one difference per copy in
        /// index order.
        /// </summary>
        void CalculateTimeResource(SchedulerMouseInputHandler handler, bool copy) {
            var count = DragAppointments.Count;
            Errors.Clear();
            Differences.Clear();
            var primarySourceAppointment = SourceAppointments[0];
            var primaryDragAppointment = DragAppointments[0];
            CalculatePrimaryTime(handler, primarySourceAppointment, primaryDragAppointment);
            CalculateTimeResourceCore(handler, primarySourceAppointment, primaryDragAppointment, copy, (h, a) => CreatePrimaryResourceIds(h, a));
            for(int i = 1; i < count; i++) {
                var secondarySourceAppointment = SourceAppointments[i];
                var secondaryDragAppointment = DragAppointments[i];
                CalculateSecondaryTime(handler, primarySourceAppointment, primaryDragAppointment, secondarySourceAppointment, secondaryDragAppointment);
                CalculateTimeResourceCore(handler, secondarySourceAppointment, secondaryDragAppointment, copy, (h, a) => CreateSecondaryResourceIds(h, a));
            }
            // Conflict entries are replaced by index, one for each list the handler returns, so
            // indexes past its count keep their previous lists.
            var conflictedAppointments = handler.CalculateConflicts(SourceAppointments, DragAppointments, copy);
            for(int i = 0; i < conflictedAppointments.Count; i++)
                ConflictedAppointments[i] = conflictedAppointments[i].ToList();
        }
        /// <summary>
        /// Ignored off a valid cell. The new effect is also written into the latest drag-over args,
        /// so WPF shows the switched cursor. A None effect hides the copies.
        /// </summary>
        void OnQueryContinueDragCore(SchedulerMouseInputHandler handler, DragDropEffects newOverEffects) {
            LayoutHitInfo = handler.CurrentLayoutHitInfo;
            if(!CheckValid(LayoutHitInfo, handler.CreateDragMouseHitTime()))
                return;
            OverEffects = newOverEffects;
            var dragOver = handler.CurrentDragOverEventArgs;
            if(dragOver != null) {
                if(dragOver.Effects != OverEffects)
                    dragOver.Effects = newOverEffects;
            }
            if(OverEffects == DragDropEffects.None) {
                ChangeState(DragAppointmentsState.HideDrag);
                handler.ClearDragResizeAppointments();
            }
        }
        /// <summary>
        /// Starts or stops auto-scroll for the pointer's position, only while the drag has started.
        /// </summary>
        void ProcessScroll(SchedulerMouseInputHandler handler, ISchedulerHitInfo layoutHitInfo) {
            if(!IsStarted)
                return;
            handler.CreateActualHotZoneAndActualScrollViewer(layoutHitInfo.HitPoint, layoutHitInfo.HitTestType == SchedulerHitTestType.AllDayArea);
            handler.ToggleScroll();
        }
        /// <summary>
        /// Runs once DoDragDrop has returned, after stopping any scroll. A cleared state needs
        /// nothing more.
        /// </summary>
        void FinishAppointmentDrag(SchedulerMouseInputHandler handler) {
            handler.ScrollController.StopScroll(handler);
            if(State == DragAppointmentsState.Clear)
                return;
            // The drag ended outside the scheduler with no drop here. If an effect was showing,
            // the completion carries Move or Copy from the allowed effects and Ctrl. Example: Move
            // and Copy allowed without Ctrl gives Move, and OnCompleteDragDrop then removes the
            // sources.
            if(!HasDrop && !CanInternalDrop) {
                OnCompleteDragDrop(handler, LastOverEffects != DragDropEffects.None
                ? CreateOverEffects(AllowedEffects, false, HasControlPressed)
                : DragDropEffects.None);
                OnClearDragDrop(handler);
            } else {
                // A pending context menu keeps the state for its command. Otherwise a drop here,
                // or a Drop action over the scheduler, completes with None; any other end uses the
                // allowed effect with Ctrl.
                if(InitializeInfo.UseContextMenu)
                    return;
                var effects = HasDrop || CanInternalDrop && Action == DragAction.Drop ? DragDropEffects.None : CreateOverEffects(AllowedEffects, false, HasControlPressed);
                OnCompleteDragDrop(handler, effects);
                OnClearDragDrop(handler);
            }
        }
        /// <summary>
        /// Resets the drag and releases the data-manipulation lock. IsFromOutside, Action, Data,
        /// KeyStates and the hit are kept. InitializeInternal resets IsFromOutside on the next
        /// internal press, and the other fields are set again when a new drag starts.
        /// </summary>
        void OnClearDragDrop(SchedulerMouseInputHandler handler) {
            if(IsInitialized && !IsFromOutside) {
                OverEffects = DragDropEffects.None;
                handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);
            }
            ChangeState(DragAppointmentsState.Clear);
            handler.ClearDragResizeCache();
            handler.StopScroll();
            handler.ClearDragResizeAppointments();
            handler.AllowDataManipulation();
            Errors.Clear();
            Differences.Clear();
            ChangedAppointments.Clear();
            ConflictedAppointments.Clear();
            DragAppointments.Clear();
            SourceAppointments.Clear();
            InitializeInfo = null;
            UseDefaultCursors = true;
            HasDrop = false;
            CanInternalDrop = false;
            HasControlPressed = false;
            IsInitialized = false;
        }
        /// <summary>
        /// Creates a fresh appointment for each copy that has no error and no conflict, and adds
        /// them in one call. They are recorded as changed only when the handler reports success.
        /// Example: 3 copies with the second conflicting adds 2.
        /// </summary>
        void AddNewAppointments(SchedulerMouseInputHandler handler) {
            int count = SourceAppointments.Count;
            var targetAppointments = new List<AppointmentItem>();
            for(int i = 0; i < count; i++) {
                if(Errors[i] == DragResizeAppointmentsError.None && ConflictedAppointments[i].Count == 0) {
                    var appointment = handler.CreateAppointmentItem();
                    AppointmentItem.CopyProperties(DragAppointments[i], appointment, false, true, false, false);
                    targetAppointments.Add(appointment);
                }
            }
            if(handler.AddAppointments(targetAppointments, null, true))
                ChangedAppointments.AddRange(targetAppointments);
        }
        /// <summary>
        /// Applies a move, skipping copies that have errors or no changes. A changed occurrence
        /// moved to another resource with the compatibility setting on has its source turned into a
        /// deleted occurrence, and its copy is added as a new appointment. All other changed copies
        /// edit their sources in place.
        /// </summary>
        void UpdateSourceAppointments(SchedulerMouseInputHandler handler) {
            int count = SourceAppointments.Count;
            var resourceDragAppointments = new List<AppointmentItem>();
            var simpleSourceAppointments = new List<AppointmentItem>();
            var simpleDragAppointments = new List<AppointmentItem>();
            var resourceConflictedAppointments = new List<List<AppointmentItem>>();
            var simpleConflictedAppointments = new List<List<AppointmentItem>>();
            for(int i = 0; i < count; i++) {
                var differences = Differences[i];
                if(Errors[i] == DragResizeAppointmentsError.None && differences != AppointmentsDifferences.Empty) {
                    if(SchedulerUtils.IsOccurrenceType(SourceAppointments[i].Type) && differences.HasFlag(AppointmentsDifferences.Resources) && CompatibilitySettings.ConvertOccurrenceToNormalWhenDragBetweenResources) {
                        SourceAppointments[i].Type = AppointmentType.DeletedOccurrence;
                        resourceDragAppointments.Add(DragAppointments[i]);
                        resourceConflictedAppointments.Add(ConflictedAppointments[i]);
                    } else {
                        simpleSourceAppointments.Add(SourceAppointments[i]);
                        simpleDragAppointments.Add(DragAppointments[i]);
                        simpleConflictedAppointments.Add(ConflictedAppointments[i]);
                    }
                }
            }
            handler.AddAppointments(resourceDragAppointments, resourceConflictedAppointments, false);
            handler.EditAppointments(simpleSourceAppointments, simpleDragAppointments, simpleConflictedAppointments, false);
        }
        /// <summary>
        /// Nothing is selected when the primary copy conflicts or no hit is known. Outside the
        /// timeline view, month view and the all-day area select the hit cell. Other cases select
        /// each appointment's own interval.
        /// </summary>
        void SelectChangedAppointments(SchedulerMouseInputHandler handler) {
            if(ConflictedAppointments.Count == 0)
                return;
            if(LayoutHitInfo == null || ConflictedAppointments[0].Count > 0)
                return;
            var viewType = handler.ActiveViewType.Value;
            if(viewType != ViewType.TimelineView && (viewType == ViewType.MonthView || LayoutHitInfo.HitTestType == SchedulerHitTestType.AllDayArea))
                SelectChangedAppointmentsAndCellsFromCellSelection(handler);
            else
                SelectChangedAppointmentsAndCellsCore(handler);
        }
        /// <summary>
        /// Needs at least one changed item, which both callers check. The first one replaces the
        /// appointment selection and sets the cell selection to its interval, with its resource
        /// when that resource is found. The others extend both selections.
        /// </summary>
        void SelectChangedAppointmentsAndCellsCore(SchedulerMouseInputHandler handler) {
            var firstAppointment = ChangedAppointments[0];
            var appointmentController = handler.AppointmentSelectionController;
            var cellController = handler.CellSelectionController;
            appointmentController.SelectSingleAppointment(firstAppointment);
            var firstAppointmentInterval = firstAppointment.Interval;
            if(firstAppointmentInterval != DevExpress.Mvvm.DateTimeRange.Empty) {
                ResourceItem resorceItem = handler.ResourceItems.GetById(firstAppointment.ResourceId);
                if(resorceItem != null)
                    cellController.SetSelection(firstAppointmentInterval, resorceItem);
                else
                    cellController.SetSelection(firstAppointmentInterval);
            }
            var count = ChangedAppointments.Count;
            // ChangedAppointments holds only the items that were actually changed, in drag order.
            for(int i = 1; i < count; i++) {
                var changedAppointment = ChangedAppointments[i];
                appointmentController.ContinueSelectionAppointment(changedAppointment);
                var changedAppointmentInterval = changedAppointment.Interval;
                if(changedAppointmentInterval != DevExpress.Mvvm.DateTimeRange.Empty)
                    cellController.ContinueSelection(changedAppointmentInterval, false);
            }
        }
        /// <summary>
        /// Returns without changing anything if the hit cell has no usable interval. Otherwise the
        /// selected list is replaced by the changed items, and the hit cell's interval is selected
        /// once and extended once per extra item.
        /// </summary>
        void SelectChangedAppointmentsAndCellsFromCellSelection(SchedulerMouseInputHandler handler) {
            var selectedAppointments = handler.AppointmentSelectionController.SelectedAppointments;
            var cellController = handler.CellSelectionController;
            var viewModel = LayoutHitInfo.ViewModel;
            if(viewModel == null || viewModel is EmptySelectableInterval)
                return;
            var interval = viewModel.Interval;
            if(interval.IsEmpty || !interval.IsValid)
                return;
            selectedAppointments.Clear();
            var resourceItem = viewModel.Resource;
            selectedAppointments.Add(ChangedAppointments[0]);
            cellController.SetSelection(interval, resourceItem);
            var count = ChangedAppointments.Count;
            for(int i = 1; i < count; i++) {
                selectedAppointments.Add(ChangedAppointments[i]);
                cellController.ContinueSelection(interval, false);
            }
        }
        /// <summary>
        /// Puts the selection back on the original appointments after a cancel or a drop that
        /// changed nothing.
        /// </summary>
        void RestoreSourceAppointmentSelection(SchedulerMouseInputHandler handler) {
            handler.AppointmentSelectionController.SelectAppointments(SourceAppointments);
        }
        /// <summary>
        /// Feeds the drag-resize cache with the drag copies overlapping an interval, ordered by
        /// start. A null input gives an empty list.
        /// </summary>
        List<AppointmentItem> GetAppointments(IEnumerable<AppointmentItem> appointments, DevExpress.Mvvm.DateTimeRange clientInterval) {
            if(appointments != null)
                return appointments
                    .Where(apt => apt.Interval.IntersectsWith(clientInterval, false))
                    .OrderBy(apt => apt.Start).ToList();
            return new List<AppointmentItem>();
        }
        /// <summary>
        /// Places the primary copy. AppointmentOffsetRelativeToCell is the appointment's start
        /// minus the pressed cell's start. Month view adds it to the target cell, so an appointment
        /// at 10:00 moved to another day keeps 10:00 and the copy's length and all-day flag.
        /// </summary>
        void CalculatePrimaryTime(SchedulerMouseInputHandler handler, AppointmentItem sourceAppointment, AppointmentItem dragAppointment) {
            var viewType = handler.ActiveViewType.Value;
            var interval = LayoutHitInfo.ViewModel.Interval;
            if(viewType == ViewType.MonthView) {
                dragAppointment.Start = interval.Start + InitializeInfo.AppointmentOffsetRelativeToCell;
                dragAppointment.End = dragAppointment.Start + dragAppointment.Duration;
                dragAppointment.AllDay = sourceAppointment.AllDay;
            } else if(viewType == ViewType.TimelineView) {
                dragAppointment.Start = handler.SnapToCell ? interval.Start + InitializeInfo.AppointmentOffsetRelativeToCell : MouseHitTime.Value - InitializeInfo.MouseOffsetRelativeToAppointment;
                dragAppointment.End = dragAppointment.Start + dragAppointment.Duration;
                dragAppointment.AllDay = sourceAppointment.AllDay
                    && dragAppointment.Duration > TimeSpan.Zero && dragAppointment.Start.TimeOfDay.Ticks == 0;
            } else {
                // A source counts as full-day when it is all-day or lasts at least one day.
                var isFullDayAppointment = sourceAppointment.AllDay || sourceAppointment.Duration >= TimeSpan.FromDays(1);
                if(handler.ShowAllDayArea) {
                    // Dropped on the all-day area, the copy becomes all-day and keeps the source's
                    // length. A full-day source keeps its offset from the cell, and a shorter one
                    // starts at the cell.
                    if(LayoutHitInfo.HitTestType == SchedulerHitTestType.AllDayArea) {
                        if(isFullDayAppointment) {
                            dragAppointment.Start = interval.Start + InitializeInfo.AppointmentOffsetRelativeToCell;
                            dragAppointment.End = dragAppointment.Start + sourceAppointment.Duration;
                        } else {
                            dragAppointment.Start = interval.Start;
                            dragAppointment.End = dragAppointment.Start + sourceAppointment.Duration;
                        }
                        dragAppointment.AllDay = true;
                    } else {
                        // Dropped into the time area, a full-day source shrinks to one cell at the
                        // cell start or pointer time. Example: an all-day event dropped on a
                        // 30-minute cell at 11:00 becomes 11:00–11:30.
                        if(isFullDayAppointment) {
                            dragAppointment.Start = handler.SnapToCell ? interval.Start : MouseHitTime.Value;
                            dragAppointment.End = dragAppointment.Start + interval.Duration;
                        } else {
                            if(handler.SnapToCell) {
                                dragAppointment.Start = interval.Start + InitializeInfo.AppointmentOffsetRelativeToCell;
                                dragAppointment.End = dragAppointment.Start + sourceAppointment.Duration;
                            } else {
                                dragAppointment.Start = MouseHitTime.Value - InitializeInfo.MouseOffsetRelativeToAppointment;
                                dragAppointment.End = dragAppointment.Start + sourceAppointment.Duration;
                            }
                        }
                        dragAppointment.AllDay = false;
                    }
                } else {
                    // Without an all-day area, the copy keeps the source's length and is all-day
                    // exactly when the source was full-day.
                    dragAppointment.Start = handler.SnapToCell ? interval.Start + InitializeInfo.AppointmentOffsetRelativeToCell : MouseHitTime.Value - InitializeInfo.MouseOffsetRelativeToAppointment;
                    dragAppointment.End = dragAppointment.Start + sourceAppointment.Duration;
                    dragAppointment.AllDay = isFullDayAppointment;
                }
            }
        }
        /// <summary>
        /// Places a secondary copy by keeping its start offset from the primary, with view-specific
        /// all-day rules. Month view copies the source's all-day flag. Timeline view re-evaluates
        /// all-day only for all-day sources.
        /// </summary>
        void CalculateSecondaryTime(SchedulerMouseInputHandler handler, AppointmentItem primarySourceAppointment, AppointmentItem primaryDragAppointment, AppointmentItem secondarySourceAppointment, AppointmentItem secondaryDragAppointment) {
            var viewType = handler.ActiveViewType.Value;
            if(viewType == ViewType.MonthView) {
                secondaryDragAppointment.Start = primaryDragAppointment.Start + (secondarySourceAppointment.Start - primarySourceAppointment.Start);
                secondaryDragAppointment.End = secondaryDragAppointment.Start + secondarySourceAppointment.Duration;
                secondaryDragAppointment.AllDay = secondarySourceAppointment.AllDay;
            } else if(viewType == ViewType.TimelineView) {
                secondaryDragAppointment.Start = primaryDragAppointment.Start + (secondarySourceAppointment.Start - primarySourceAppointment.Start);
                secondaryDragAppointment.End = secondaryDragAppointment.Start + secondarySourceAppointment.Duration;
                if(secondarySourceAppointment.AllDay) {
                    secondaryDragAppointment.AllDay = secondaryDragAppointment.Duration > TimeSpan.Zero
                        && secondaryDragAppointment.Start.TimeOfDay.Ticks == 0;
                }
            } else {
                if(handler.ShowAllDayArea) {
                    var primaryIsFullDayAppointment = primarySourceAppointment.AllDay || primarySourceAppointment.Duration >= TimeSpan.FromDays(1);
                    var secondaryIsFullDayAppointment = secondarySourceAppointment.AllDay || secondarySourceAppointment.Duration >= TimeSpan.FromDays(1);
                    // In the all-day area, a timed secondary of a full-day primary keeps its
                    // original times and stays timed while the primary's day of month is
                    // unchanged. Otherwise it is shifted and made all-day with its source's
                    // length.
                    if(LayoutHitInfo.HitTestType == SchedulerHitTestType.AllDayArea) {
                        if(primaryIsFullDayAppointment && !secondaryIsFullDayAppointment) {
                            if(primarySourceAppointment.Start.Day == primaryDragAppointment.Start.Day) {
                                secondaryDragAppointment.AllDay = false;
                                secondaryDragAppointment.Start = secondarySourceAppointment.Start;
                                secondaryDragAppointment.End = secondarySourceAppointment.End;
                                return;
                            }
                        }
                        secondaryDragAppointment.AllDay = true;
                        secondaryDragAppointment.Start = primaryDragAppointment.Start + (secondarySourceAppointment.Start - primarySourceAppointment.Start);
                        secondaryDragAppointment.End = secondaryDragAppointment.Start + secondarySourceAppointment.Duration;
                    } else {
                        // In the time area, a full-day secondary of a timed primary stays put and
                        // all-day while the primary's start is unchanged. Otherwise it becomes
                        // timed and one hit-cell long. Two full-day appointments both become
                        // timed, one cell long.
                        if(!primaryIsFullDayAppointment && secondaryIsFullDayAppointment) {
                            if(primarySourceAppointment.Start == primaryDragAppointment.Start) {
                                secondaryDragAppointment.Start = secondarySourceAppointment.Start;
                                secondaryDragAppointment.End = secondaryDragAppointment.Start + secondaryDragAppointment.Duration;
                                secondaryDragAppointment.AllDay = true;
                            } else {
                                secondaryDragAppointment.AllDay = false;
                                secondaryDragAppointment.Start = primaryDragAppointment.Start + (secondarySourceAppointment.Start - primarySourceAppointment.Start);
                                secondaryDragAppointment.End = secondaryDragAppointment.Start + LayoutHitInfo.ViewModel.Interval.Duration;
                            }
                        } else if(primaryIsFullDayAppointment && secondaryIsFullDayAppointment) {
                            secondaryDragAppointment.AllDay = false;

                            secondaryDragAppointment.Start = primaryDragAppointment.Start + (secondarySourceAppointment.Start - primarySourceAppointment.Start);
                            secondaryDragAppointment.End = secondaryDragAppointment.Start + LayoutHitInfo.ViewModel.Interval.Duration;

                        } else {
                            secondaryDragAppointment.AllDay = false;
                            secondaryDragAppointment.Start = primaryDragAppointment.Start + (secondarySourceAppointment.Start - primarySourceAppointment.Start);
                            secondaryDragAppointment.End = secondaryDragAppointment.Start + secondarySourceAppointment.Duration;
                        }
                    }
                } else {
                    // Without an all-day area, the source's all-day flag is copied and only the
                    // start is shifted by the primary's move.
                    secondaryDragAppointment.AllDay = secondarySourceAppointment.AllDay;
                    secondaryDragAppointment.Start = primaryDragAppointment.Start + (secondarySourceAppointment.Start - primarySourceAppointment.Start);
                    secondaryDragAppointment.End = secondaryDragAppointment.Start + secondaryDragAppointment.Duration;
                }
            }
        }
        /// <summary>
        /// Applies the new resource ids to the copy. A resource change the handler forbids gives
        /// InvalidChangeResources with no differences; outside drags are checked against the copy
        /// and internal ones against the source. Outside copies only need to be creatable and are
        /// forced to Normal. Internal copies get differences, an error and a type. Exactly one
        /// error and one difference are appended, which keeps the lists parallel.
        /// </summary>
        void CalculateTimeResourceCore(SchedulerMouseInputHandler handler, AppointmentItem sourceAppointment, AppointmentItem dragAppointment, bool copy, Func<SchedulerMouseInputHandler, AppointmentItem, IList<object>> createResourceIds) {
            var sourceResourceIds = sourceAppointment.ResourceIds;
            var dragResourceIds = createResourceIds(handler, sourceAppointment);
            dragAppointment.SetResourceIds(dragResourceIds);
            AppointmentsDifferences differences;
            DragResizeAppointmentsError error;
            if(HasResourcesDifferences(sourceResourceIds, dragResourceIds) && !handler.CanDragAppointmentBetweenResources(IsFromOutside ? dragAppointment : sourceAppointment)) {
                    differences = AppointmentsDifferences.Empty;
                    error = DragResizeAppointmentsError.InvalidChangeResources;
            } else {
                if(IsFromOutside) {
                    differences = AppointmentsDifferences.Empty;
                    error = CreateErrorFromOutside(handler, dragAppointment.Interval);
                    dragAppointment.Type = AppointmentType.Normal;
                } else {
                    differences = CreateInternalDifferences(sourceAppointment, dragAppointment);
                    error = CreateInternalError(handler, sourceAppointment, dragAppointment.Interval, differences, copy);
                    dragAppointment.Type = CreateInternalAppointmentType(sourceAppointment.Type, differences, copy);
                }
            }
            Errors.Add(error);
            Differences.Add(differences);
        }
        /// <summary>
        /// Combines resource, time and core change flags. Example: moving to a later time on the
        /// same resource gives Time only, and an unchanged copy gives Empty.
        /// </summary>
        AppointmentsDifferences CreateInternalDifferences(AppointmentItem sourceAppointment, AppointmentItem dragAppointment) {
            var resourcesDifferences = DragResizeAppointmentHelper.HasResourcesDifferences(sourceAppointment, dragAppointment);
            var timeDifferences = DragResizeAppointmentHelper.HasTimeDifferences(sourceAppointment, dragAppointment);
            var coreDifferences = DragResizeAppointmentHelper.HasCoreDifferences(sourceAppointment, dragAppointment);
            AppointmentsDifferences differences = AppointmentsDifferences.Empty;
            if(DragResizeAppointmentHelper.HasResourcesDifferences(sourceAppointment, dragAppointment))
                differences |= AppointmentsDifferences.Resources;
            if(DragResizeAppointmentHelper.HasTimeDifferences(sourceAppointment, dragAppointment))
                differences |= AppointmentsDifferences.Time;
            if(DragResizeAppointmentHelper.HasCoreDifferences(sourceAppointment, dragAppointment))
                differences |= AppointmentsDifferences.Core;
            return differences;
        }
        /// <summary>
        /// Copies are always Normal and unchanged items keep their type. Otherwise the helper
        /// decides from whether the source was Normal and whether a resource change converts an
        /// occurrence.
        /// </summary>
        AppointmentType CreateInternalAppointmentType(AppointmentType sourceType, AppointmentsDifferences differences, bool copy) {
            if(copy)
                return AppointmentType.Normal;
            if(differences == AppointmentsDifferences.Empty)
                return sourceType;
            return DragResizeAppointmentHelper.CreateEditedAppointmentType(sourceType == AppointmentType.Normal, differences.HasFlag(AppointmentsDifferences.Resources) && CompatibilitySettings.ConvertOccurrenceToNormalWhenDragBetweenResources);
        }
        /// <summary>
        /// InvalidChangeTime if the new range falls outside the allowed limits, if a copy cannot be
        /// created, or if a changed item fails the move check.
        /// </summary>
        DragResizeAppointmentsError CreateInternalError(SchedulerMouseInputHandler handler, AppointmentItem sourceAppointment, DevExpress.Mvvm.DateTimeRange dragInterval, AppointmentsDifferences differences, bool copy) {
            if(!DragResizeAppointmentHelper.IsValidEditedRange(handler.LimitInterval, handler.BaseTimeScale, dragInterval)
                || (copy && !IsValidCopySourceAppointment(handler, sourceAppointment, dragInterval))
                || (differences != AppointmentsDifferences.Empty && !IsValidMoveDragAppointment(handler, sourceAppointment, differences.HasFlag(AppointmentsDifferences.Resources), dragInterval)))
                    return DragResizeAppointmentsError.InvalidChangeTime;
            return DragResizeAppointmentsError.None;
        }
        /// <summary>
        /// A copy requires permission to copy the source and to create an appointment in the target
        /// range.
        /// </summary>
        bool IsValidCopySourceAppointment(SchedulerMouseInputHandler handler, AppointmentItem appointment, DevExpress.Mvvm.DateTimeRange dragRange) {
            return handler.CanCopyAppointment(appointment)
                && handler.CanCreateAppointment(dragRange, appointment.Type != AppointmentType.Normal);
        }
        /// <summary>
        /// Only occurrences moved across resources with the compatibility setting on are checked.
        /// They are turned into new appointments, so the target must be creatable and the source
        /// deletable. Every other move passes.
        /// </summary>
        bool IsValidMoveDragAppointment(SchedulerMouseInputHandler handler, AppointmentItem sourceAppointment, bool hasResourcesDifferences, DevExpress.Mvvm.DateTimeRange dragRange) {
            return (!hasResourcesDifferences || !CompatibilitySettings.ConvertOccurrenceToNormalWhenDragBetweenResources)
                || !SchedulerUtils.IsOccurrenceType(sourceAppointment.Type)
                || (handler.CanCreateAppointment(dragRange, sourceAppointment.Type != AppointmentType.Normal) && handler.CanDeleteAppointment(sourceAppointment));
        }
        /// <summary>
        /// Outside items only need permission to create an appointment in the target range.
        /// </summary>
        DragResizeAppointmentsError CreateErrorFromOutside(SchedulerMouseInputHandler handler, DevExpress.Mvvm.DateTimeRange dragInterval) {
            if(!handler.CanCreateAppointment(dragInterval, false))
                return DragResizeAppointmentsError.InvalidChangeTime;
            return DragResizeAppointmentsError.None;
        }
        /// <summary>
        /// Without grouping, or when the press had no resource or the target is the pressed
        /// resource, the source ids are kept; an empty resource gives null. A single resource
        /// becomes the target. With keep-distance, every resource is shifted by the press-to-target
        /// distance. Otherwise the ids stay if they already contain the target. Example: [R1,R3]
        /// dropped on R3 stays, dropped on R2 gives [R2].
        /// </summary>
        IList<object> CreatePrimaryResourceIds(SchedulerMouseInputHandler handler, AppointmentItem sourceAppointment) {
            if(handler.GroupType == SchedulerGroupType.None)
                return sourceAppointment.ResourceIds;
            if(sourceAppointment.HasEmptyResource())
                return null;
            var pressedResourceId = InitializeInfo.PressedResourceId;
            if(pressedResourceId == null)
                return !sourceAppointment.HasEmptyResource() ? sourceAppointment.ResourceIds : null;
            var resource = LayoutHitInfo.ViewModel.Resource;
            var id = resource.Id;
            if(pressedResourceId.Equals(id))
                return !sourceAppointment.HasEmptyResource() ? sourceAppointment.ResourceIds : null;
            if(sourceAppointment.ResourceIds.Count == 1)
                return new List<object>(1) { id };
            if(handler.KeepResourceDistanceOnAppointmentDrag) {
                var resourceItems = handler.ResourceItems;
                return handler
                    .CreateDragHitResources(GetResources(resourceItems, sourceAppointment), resourceItems.GetById(pressedResourceId), resource)
                    .Select(x => x.Id)
                    .ToList();
            } else {
                if(sourceAppointment.ResourceIds.Contains(id)) {
                    return sourceAppointment.ResourceIds;
                } else {
                    return new List<object>(1) { id };
                }
            }
        }
        /// <summary>
        /// Matches the primary rules, except that secondaries follow the press-to-target move of
        /// the primary. With keep-distance, a single-resource secondary is shifted from its own
        /// resource, and a multi-resource one has all its resources shifted.
        /// </summary>
        IList<object> CreateSecondaryResourceIds(SchedulerMouseInputHandler handler, AppointmentItem sourceAppointment) {
            if(handler.GroupType == SchedulerGroupType.None)
                return sourceAppointment.ResourceIds;
            if(sourceAppointment.HasEmptyResource())
                return null;
            var pressedResourceId = InitializeInfo.PressedResourceId;
            if(pressedResourceId == null)
                return sourceAppointment.ResourceIds;
            var resource = LayoutHitInfo.ViewModel.Resource;
            var id = resource.Id;
            if(pressedResourceId.Equals(id))
                return sourceAppointment.ResourceIds;
            if(handler.KeepResourceDistanceOnAppointmentDrag) {
                if(sourceAppointment.ResourceIds.Count > 1)
                    return handler
                            .CreateDragHitResources(GetResources(handler.ResourceItems, sourceAppointment), handler.ResourceItems.GetById(pressedResourceId), resource)
                            .Select(x => x.Id)
                            .ToList();
                return new List<object>(1) { handler.CreateDragHitResource(handler.ResourceItems.GetById(sourceAppointment.ResourceId), handler.ResourceItems.GetById(pressedResourceId), resource).Id };
            } else {
                if(sourceAppointment.ResourceIds.Contains(id)) {
                    return sourceAppointment.ResourceIds;
                } else {
                    return new List<object>(1) { resource.Id };
                }
            }
        }
        /// <summary>
        /// Ids that are not in the collection are dropped.
        /// </summary>
        IEnumerable<ResourceItem> GetResources(ResourceItemCollection resources, AppointmentItem appointment) {
            return appointment.ResourceIds.Select(id => resources.GetById(id)).Where(r => r != null);
        }
        /// <summary>
        /// An empty or null old list differs only if the new one has items. Otherwise order
        /// matters. Example: [R1,R2] against [R2,R1] counts as different.
        /// </summary>
        bool HasResourcesDifferences(IList<object> oldResourceIds, IList<object> newResourceIds) {
            if(oldResourceIds == null || oldResourceIds.Count == 0)
                return newResourceIds != null && newResourceIds.Count > 0;
            return !oldResourceIds.SequenceEqual(newResourceIds);
        }
        /// <summary>
        /// Move needs edit permission for all the sources and Copy needs copy permission. Neither
        /// permission gives None.
        /// </summary>
        DragDropEffects CreateAllowEffects(SchedulerMouseInputHandler handler) {
            var result = DragDropEffects.None;
            var canMove = handler.CanEditAppointments(SourceAppointments);
            if(canMove)
                result |= DragDropEffects.Move;
            var canCopy = handler.CanCopyAppointments(SourceAppointments);
            if(canCopy)
                result |= DragDropEffects.Copy;
            return result;
        }
        /// <summary>
        /// Stores a serializable snapshot of each source under the same type key that GetData and
        /// GetDataPresent read.
        /// </summary>
        DataObject CreateData(List<AppointmentItem> appointments) {
            var dataObject = new DataObject();
            var appointmentsList = new List<AppointmentItemData>();
            appointments.ForEach(x => appointmentsList.Add(SerializableItemDataHelper.CreateAppointmentData(x)));
            SetData(dataObject, appointmentsList);
            return dataObject;
        }
        /// <summary>
        /// With the context menu, any Move or Copy gives Move and the menu chooses later. Without
        /// Ctrl, Move is taken if offered; with Ctrl, Copy is taken if offered; otherwise None.
        /// Example: Ctrl with only Move offered gives None.
        /// </summary>
        DragDropEffects CreateOverEffects(DragDropEffects effects, bool useContextMenu, bool hasControlPressed) {
            if(useContextMenu) {
                if(!effects.HasFlag(DragDropEffects.Copy) && !effects.HasFlag(DragDropEffects.Move))
                    return DragDropEffects.None;
                return DragDropEffects.Move;
            }
            if(!hasControlPressed)
                return effects.HasFlag(DragDropEffects.Move) ? DragDropEffects.Move : DragDropEffects.None;
            return effects.HasFlag(DragDropEffects.Copy) ? DragDropEffects.Copy : DragDropEffects.None;
        }
        /// <summary>
        /// Only cells and the all-day area accept a drop, and the hit must have a time.
        /// </summary>
        bool CheckValid(ISchedulerHitInfo layoutHitInfo, DateTime? mouseHitTime) {
            return layoutHitInfo != null && mouseHitTime.HasValue &&
                (layoutHitInfo.HitTestType == SchedulerHitTestType.Cell || layoutHitInfo.HitTestType == SchedulerHitTestType.AllDayArea);
        }
        /// <summary>
        /// The two lists must be non-empty and the same length, because the calculation pairs them
        /// by index.
        /// </summary>
        bool CheckValid(IList<AppointmentItem> sourceAppointments, IList<AppointmentItem> dragAppointments) {
            return sourceAppointments != null && sourceAppointments.Count > 0 && dragAppointments != null && dragAppointments.Count == sourceAppointments.Count;
        }
        void SetData(IDataObject data, IEnumerable<AppointmentItemData> list) {
            data.SetData(typeof(IEnumerable<AppointmentItemData>), list);
        }
        /// <summary>
        /// Returns null when the data object is null or has no appointment list under the expected
        /// key.
        /// </summary>
        IEnumerable<AppointmentItemData> GetData(IDataObject data) {
            if(data == null || !GetDataPresent(data))
                return null;
            return (IEnumerable<AppointmentItemData>)data.GetData(typeof(IEnumerable<AppointmentItemData>));
        }
        bool GetDataPresent(IDataObject data) {
            return data.GetDataPresent(typeof(IEnumerable<AppointmentItemData>));
        }
        /// <summary>
        /// Gives the appointment of a view model, or null when there is no view model.
        /// </summary>
        AppointmentItem GetAppointment(AppointmentViewModel viewModel) {
            return viewModel == null ? null : viewModel.Appointment;
        }
        /// <summary>
        /// A snapshot of the press. Every value is fixed at creation except the effect, which
        /// ClearEffects can reset.
        /// </summary>
        public class InitializeDragInfo {
            /// <summary>
            /// The cell offset is the appointment's start minus the hit cell's start, and the mouse
            /// offset is the press time minus the appointment's start. Example: an appointment at
            /// 10:15 pressed at 10:40 in a 10:00 cell gives 15 and 25 minutes. A right-button press
            /// enables the drop context menu.
            /// </summary>
            public static InitializeDragInfo CreateInternal(AppointmentItem appointment, ISchedulerHitInfo layoutHitInfo, DateTime mouseHitTime, DragDropKeyStates keyStates) {
                return new InitializeDragInfo(appointment, layoutHitInfo.HitPoint, layoutHitInfo.ViewModel.Resource == null ? null : layoutHitInfo.ViewModel.Resource.Id,
                    ((appointment.Start - layoutHitInfo.ViewModel.Interval.Start)), (mouseHitTime - appointment.Start), keyStates, CreateEffects(keyStates), keyStates.HasFlag(DragDropKeyStates.RightMouseButton));
            }
            /// <summary>
            /// Outside drags have no pressed point, use the empty resource's id, have zero offsets
            /// and no context menu.
            /// </summary>
            public static InitializeDragInfo CreateFromOutside(AppointmentItem appointment, DragDropKeyStates keyStates, DragDropEffects effects) {
                return new InitializeDragInfo(appointment, null, ResourceItemEmpty.Id, TimeSpan.Zero, TimeSpan.Zero, keyStates, effects, false);
            }

            /// <summary>
            /// Left button with Ctrl gives Copy and left button alone gives Move. Right button
            /// gives Move, leaving the real choice to the context menu. Anything else gives None.
            /// </summary>
            static DragDropEffects CreateEffects(DragDropKeyStates keyStates) {
                if(keyStates.HasFlag(DragDropKeyStates.LeftMouseButton))
                    return keyStates.HasFlag(DragDropKeyStates.ControlKey) ? DragDropEffects.Copy : DragDropEffects.Move;
                if(keyStates.HasFlag(DragDropKeyStates.RightMouseButton))
                    return DragDropEffects.Move;
                return DragDropEffects.None;
            }
            public InitializeDragInfo(AppointmentItem appointment, Point? pressedPoint, object pressedResourceId, TimeSpan appointmentOffsetRelativeToCell, TimeSpan mouseOffsetRelativeToAppointment, DragDropKeyStates keyStates, DragDropEffects effects, bool useContextMenu) {
                Appointment = appointment;
                PressedPoint = pressedPoint;
                PressedResourceId = pressedResourceId;
                AppointmentOffsetRelativeToCell = appointmentOffsetRelativeToCell;
                MouseOffsetRelativeToAppointment = mouseOffsetRelativeToAppointment;
                KeyStates = keyStates;
                Effects = effects;
                UseContextMenu = useContextMenu;
            }
            public AppointmentItem Appointment { get; private set; }
            public Point? PressedPoint { get; private set; }
            public object PressedResourceId { get; private set; }
            public TimeSpan AppointmentOffsetRelativeToCell { get; private set; }
            public TimeSpan MouseOffsetRelativeToAppointment { get; private set; }
            public DragDropEffects Effects { get; private set; }
            public DragDropKeyStates KeyStates { get; private set; }
            public bool UseContextMenu { get; private set; }
            /// <summary>
            /// Used when the first placement fails, so the drag starts reporting None.
            /// </summary>
            public void ClearEffects() {
                Effects = DragDropEffects.None;
            }
        }
    }
}
