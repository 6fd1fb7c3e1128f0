/*
 * Runs a drag-and-drop of scheduler appointments, whether the drag starts on the scheduler's own
 * appointments or arrives from outside carrying an `IEnumerable<AppointmentItem>`. A factory
 * checks the effects and hit info, then an Init method builds `ViewModels`, whose first entry is
 * the primary view model, and registers the controller on the handler together with a cache
 * callback. Each enter or move recomputes the hit time, the primary and then the secondary times
 * and resources, and the conflicts, then raises the scheduler's drag event. A drop raises the drop
 * event or opens a context menu. A Finish method then selects, removes or restores appointments
 * and calls `Clear`, which unregisters the controller. The flags `CanDrag`, `CanFinish`,
 * `UndoChanges` and `HasDrop`, together with `CurrentEffects`, carry state from one phase to the
 * next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Scheduling.Input;
using DevExpress.XtraScheduler;
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Scheduling.Internal
{
    /// <summary>
    /// Holds the state of one drag. The instance is handed to the handler as `LegacyDragController`
    /// during Init, and `Clear` sets that back to null.
    /// </summary>
    class LegacyAppointmentDragController
    {
        /// <summary>
        /// Returns null when there is no active view, when `allowedEffects` has neither Move nor
        /// Copy, when `startEffects` is None or not a subset of `allowedEffects`, or when the mouse
        /// is over neither a cell nor the all-day area. `InternalInit` can still return early,
        /// which leaves `ViewModels` null.
        /// </summary>
        public static LegacyAppointmentDragController CreateInternal(SchedulerMouseInputHandler handler, AppointmentItem pressedAppointment,
                                                                       DragDropEffects startEffects, DragDropEffects allowedEffects)
        {
            // For example, `startEffects` Copy with `allowedEffects` Move fails, because Move &
            // Copy is None and not Copy.
            if (!handler.ActiveViewType.HasValue || !CanCreateInternal(handler.CurrentLayoutHitInfo, startEffects, allowedEffects))
                return null;

            LegacyAppointmentDragController controller = new LegacyAppointmentDragController();
            controller.InternalInit(handler, pressedAppointment, startEffects, allowedEffects);
            return controller;
        }

        /// <summary>
        /// The hit info is not checked here. `StartExternalDrag` checks it when the data first
        /// enters.
        /// </summary>
        public static LegacyAppointmentDragController CreateExternal(SchedulerMouseInputHandler handler, IDataObject data,
                                                                        DragDropEffects startEffects, DragDropEffects allowedEffects)
        {
            if (!handler.ActiveViewType.HasValue)
                return null;

            // Null when the data lacks the enumerable format or holds something else under it.
            // `CanCreateExternal` then rejects the drag.
            IEnumerable<AppointmentItem> appointments = TryGetAppointments(data);
            if (!CanCreateExternal(appointments, startEffects, allowedEffects))
                return null;

            LegacyAppointmentDragController controller = new LegacyAppointmentDragController();
            controller.ExternalInit(handler, appointments, allowedEffects);
            return controller;
        }

        static bool CanCreateInternal(ISchedulerHitInfo layoutHitInfo, DragDropEffects startEffects, DragDropEffects allowedEffects)
        {
            return AreAllowedEffectsValid(allowedEffects) && AreEffectsValid(startEffects, allowedEffects) && HasCellHitInfo(layoutHitInfo);
        }

        static bool CanCreateExternal(IEnumerable<AppointmentItem> appointments, DragDropEffects startEffects, DragDropEffects allowedEffects)
        {
            // `Count()` walks the whole sequence. `ExternalInit` walks it again through `First`
            // and `Skip`.
            return appointments != null && appointments.Count() > 0 &&
                AreAllowedEffectsValid(allowedEffects) && AreEffectsValid(startEffects, allowedEffects);
        }


        static IEnumerable<AppointmentItem> TryGetAppointments(IDataObject data)
        {
            // The type itself is the data format key. `StartInternalDrag` builds its `DataObject`
            // with this same type, so data dragged out of one scheduler can be read back here.
            Type typeAppointments = typeof(IEnumerable<AppointmentItem>);
            if (data.GetDataPresent(typeAppointments))
                return data.GetData(typeAppointments) as IEnumerable<AppointmentItem>;

            return null;
        }

        /// <summary>
        /// Only a plain cell or the all-day area counts as a drop location. Null hit info gives
        /// false.
        /// </summary>
        static bool HasCellHitInfo(ISchedulerHitInfo info)
        {
            if (info == null)
                return false;
            SchedulerHitTestType type = info.HitTestType;
            return type == SchedulerHitTestType.Cell || type == SchedulerHitTestType.AllDayArea;
        }
        static bool AreAllowedEffectsValid(DragDropEffects allowedEffects)
        {
            // At least one of Move or Copy is required. For example, Link alone gives false.
            return allowedEffects.HasFlag(DragDropEffects.Move) || allowedEffects.HasFlag(DragDropEffects.Copy);
        }
        static bool AreEffectsValid(DragDropEffects startEffects, DragDropEffects allowedEffects)
        {
            // Start effects must be non-None and fully contained in the allowed set. For example,
            // Move against Move|Copy gives (Move|Copy)&Move == Move, so the result is true.
            return startEffects != DragDropEffects.None && (allowedEffects & startEffects) == startEffects;
        }

        /// <summary>
        /// These defaults treat a drag that finishes without an accepted drop as undone. `Clear`
        /// later sets `CanDrag` and `CanFinish` to false, so any further Finish call returns early.
        /// </summary>
        protected LegacyAppointmentDragController()
        {
            CanDrag = true;
            CanFinish = true;
            UndoChanges = true;
            HasDrop = false;
        }

        internal DragDropEffects AllowedEffects { get; private set; }
        /// <summary>
        /// The hit info of the last accepted position. `CheckEqualLayoutInfo` compares the
        /// handler's current hit info against it to skip recalculation.
        /// </summary>
        internal ISchedulerHitInfo LayoutHitInfo { get; private set; }
        /// <summary>
        /// The resource of the cell where an internal drag was pressed. `ExternalInit` never sets
        /// it, and the internal resource methods compare hovered resources against it.
        /// </summary>
        internal ResourceItem PressedResource { get; private set; }
        internal DragDropEffects CurrentEffects { get; private set; }
        internal bool CanDrag { get; private set; }
        internal bool CanFinish { get; private set; }
        /// <summary>
        /// Stays true unless a drop is accepted or the drop context menu opens. The Finish methods
        /// use it to choose between restoring and applying the result.
        /// </summary>
        internal bool UndoChanges { get; private set; }
        internal bool HasDrop { get; private set; }
        internal DateTime MouseHitTime { get; private set; }
        /// <summary>
        /// Index 0 is always the primary view model: the pressed appointment, or the first dropped
        /// one.
        /// </summary>
        internal List<AppointmentDragResizeViewModel> ViewModels { get; set; }
        internal bool HasViewModels { get { return ViewModels != null && ViewModels.Any(); } }
        internal TimeSpan PrimaryOffset { get; private set; }
        internal TimeSpan PrimaryDelta { get; private set; }

        /// <summary>
        /// Reports None while every view model is in conflict, so the cursor shows no drop even
        /// though previews are still drawn.
        /// </summary>
        internal DragDropEffects ActualEffects
        {
            get
            {
                if (HasAllConflicts)
                    return DragDropEffects.None;
                return CurrentEffects;
            }
        }
        /// <summary>
        /// False when `ViewModels` is null. An empty list gives true, because no view model
        /// disproves it.
        /// </summary>
        internal bool HasAllConflicts
        {
            get
            {
                if (ViewModels == null)
                    return false;
                foreach (AppointmentDragResizeViewModel viewModel in ViewModels)
                    if (!viewModel.HasConflicts)
                        return false;
                return true;
            }
        }

        /// <summary>
        /// Requires Init to have filled `ViewModels`, because it indexes the list directly.
        /// </summary>
        AppointmentDragResizeViewModel PrimaryViewModel { get { return ViewModels[0]; } }
        /// <summary>
        /// Projects the original appointments, not the edited copies, and is evaluated lazily on
        /// every enumeration.
        /// </summary>
        IEnumerable<AppointmentItem> SourceAppointments { get { return ViewModels.Select(vm => vm.Appointment); } }
        /// <summary>
        /// Builds a fresh list from `GetChangedAppointment`, in view model order. When `ViewModels`
        /// is null the result is empty.
        /// </summary>
        IEnumerable<AppointmentItem> ChangedAppointments
        {
            get
            {
                if (ViewModels == null)
                    return Enumerable.Empty<AppointmentItem>();
                List<AppointmentItem> appointments = new List<AppointmentItem>();
                foreach (AppointmentDragResizeViewModel viewModel in ViewModels)
                {
                    appointments.Add(viewModel.GetChangedAppointment());
                }
                return appointments;
            }
        }

        #region Init
        /// <summary>
        /// Each early return leaves `ViewModels` null and the controller unregistered on the
        /// handler, yet `CreateInternal` still returns the instance.
        /// </summary>
        internal void InternalInit(SchedulerMouseInputHandler handler, AppointmentItem pressedAppointment, DragDropEffects startEffects, DragDropEffects allowedEffects)
        {
            LayoutHitInfo = handler.CurrentLayoutHitInfo;
            if (LayoutHitInfo == null || LayoutHitInfo.ViewModel == null || !handler.ActiveViewType.HasValue)
                return;

            // The hit time is needed before anything else, because `PrimaryDelta` is derived from
            // it below.
            DateTime? hitTime = handler.CreateDragMouseHitTime();
            if (!hitTime.HasValue)
                return;

            this.CurrentEffects = startEffects;
            this.MouseHitTime = hitTime.Value;
            this.AllowedEffects = allowedEffects;

            // The pressed appointment is added first so that it becomes `PrimaryViewModel`.
            this.ViewModels = new List<AppointmentDragResizeViewModel>();
            ViewModels.Add(handler.CreateDragResizeViewModel(pressedAppointment));

            ISelectableInterval layoutViewModel = LayoutHitInfo.ViewModel;
            // `PressedResource` is the resource of the pressed cell, not of the appointment. Later
            // resource moves are measured from it.
            PressedResource = layoutViewModel.Resource;
            // Must run after `LayoutHitInfo` is set above, because the grouped branch reads the
            // cell's resource.
            IEnumerable<AppointmentDragResizeViewModel> secondaryViewModels = CreateInternalSecondaryViewModels(handler, pressedAppointment);
            if (secondaryViewModels != null)
                ViewModels.AddRange(secondaryViewModels);

            // The handler receives `GetAppointments` as the source for its drag/resize cache. It
            // is called with a client interval.
            handler.InitDragResizeCache(x => GetAppointments(x));
            handler.InitActualDragMode(); //From this moment can use HasAllConflicts and HasConflicts.
            // From here on the handler routes drag events to this instance, until `Clear` resets
            // the property.
            handler.LegacyDragController = this;

            DateTime pressedStart = pressedAppointment.Start;
            // `PrimaryOffset` is the appointment start minus the pressed cell start. For example,
            // an appointment at 10:15 pressed in the 10:00 cell gives 15 minutes, so a snapped
            // drop on the 14:00 cell starts at 14:15.
            PrimaryOffset = pressedStart - layoutViewModel.Interval.Start;
            // `PrimaryDelta` is the mouse time minus the appointment start. For example, pressing
            // at 10:40 on an appointment starting at 10:15 gives 25 minutes, so an unsnapped mouse
            // at 13:05 yields a start of 12:40.
            PrimaryDelta = MouseHitTime - pressedStart;
        }
        /// <summary>
        /// Computes every edited appointment first, so that conflict checks see the whole dragged
        /// set. It then keeps only those whose interval intersects `clientInterval` and sorts them
        /// by start. When `ViewModels` is null it returns an empty list.
        /// </summary>
        internal List<AppointmentItem> GetAppointments(DateTimeRange clientInterval)
        {
            if (ViewModels == null)
                return new List<AppointmentItem>();

            ViewModels.ForEach(vm => vm.CalculateEditedAppointment());
            List<AppointmentItem> dragAppointments = ViewModels.Select(x => x.EditedAppointment).ToList();
            ViewModels.ForEach(vm => vm.CalculateConflicts(dragAppointments));
            return ViewModels.Select(vm => vm.EditedAppointment).Where(apt => apt.Interval.IntersectsWith(clientInterval, false)).OrderBy(apt => apt.Start).ToList();
        }
        /// <summary>
        /// Only the allowed effects and the view models are set here. `LayoutHitInfo`,
        /// `MouseHitTime` and `CurrentEffects` are filled in by `StartExternalDrag`.
        /// </summary>
        internal void ExternalInit(SchedulerMouseInputHandler handler, IEnumerable<AppointmentItem> appointments, DragDropEffects allowedEffects)
        {
            AllowedEffects = allowedEffects;

            ViewModels = new List<AppointmentDragResizeViewModel>();
            // The first dropped appointment becomes primary. `PrimaryOffset` and `PrimaryDelta`
            // stay zero for external drags.
            ViewModels.Add(handler.CreateDragResizeViewModel(appointments.First()));

            IEnumerable<AppointmentDragResizeViewModel> secondaryViewModels = CreateExternalSecondaryViewModels(handler, appointments.Skip(1));
            if (secondaryViewModels != null)
                ViewModels.AddRange(secondaryViewModels);

            // `CreateExternalSecondaryViewModels` marks the secondaries, so after this line every
            // view model is flagged external. Later branches read the flag only from the primary.
            ViewModels[0].IsExternalDragDrop = true;
            handler.InitDragResizeCache(x => GetAppointments(x));
            handler.InitActualDragMode(); //From this moment can use HasAllConflicts and HasConflicts.
            handler.LegacyDragController = this;
        }
        #endregion

        #region Start
        /// <summary>
        /// The effects returned by `handler.DoDragDrop` replace `CurrentEffects`, and
        /// `InternalFinish` then decides between removing, selecting or restoring the source
        /// appointments.
        /// </summary>
        internal void StartInternalDrag(SchedulerMouseInputHandler handler, DragDropEffects startEffects)
        {
            if (AreEffectsValid(startEffects))
            {
                // Data manipulation stays blocked for the whole drag. `Clear` re-allows it.
                handler.DisallowDataManipulation();
                handler.UpdateAppointmentDragDropEffects(startEffects);
                CurrentEffects = startEffects;

                ISchedulerHitInfo layoutHitInfo = handler.CurrentLayoutHitInfo;
                // Off a cell, `LayoutHitInfo` keeps the value from Init and `CanDrag` keeps its
                // previous value.
                if (HasCellHitInfo(layoutHitInfo))
                {
                    LayoutHitInfo = layoutHitInfo;
                    CanDrag = CanInternalDragCore(handler);
                    if (!CanDrag)
                        CurrentEffects = DragDropEffects.None;
                }
                // The data carries the current selection under the enumerable type format. This is
                // the format `TryGetAppointments` reads, so a drop onto a scheduler can build an
                // external controller from it.
                IDataObject data = new DataObject(typeof(IEnumerable<AppointmentItem>), handler.AppointmentSelectionController.SelectedAppointments);
                CurrentEffects = handler.DoDragDrop(data, AllowedEffects);

                InternalFinish(handler);
            }
            else
            {
                // No drag starts and `Clear` is not called, so the controller stays registered on
                // the handler.
                CanDrag = false;
                CurrentEffects = DragDropEffects.None;
            }
        }
        /// <summary>
        /// Both a cell hit and effects inside `AllowedEffects` are required. Otherwise the drag is
        /// refused with None.
        /// </summary>
        internal void StartExternalDrag(SchedulerMouseInputHandler handler, DragDropEffects startEffects)
        {
            UndoChanges = true;

            ISchedulerHitInfo layoutHitInfo = handler.CurrentLayoutHitInfo;
            if (HasCellHitInfo(layoutHitInfo) && AreEffectsValid(startEffects))
            {
                // The handler's drag effects are updated only when the primary is not a new
                // appointment. The same rule applies in `ContinueExternalDrag` and the Finish
                // methods.
                if (!PrimaryViewModel.IsNewAppointment)
                    handler.UpdateAppointmentDragDropEffects(DragDropEffects.Move);
                LayoutHitInfo = layoutHitInfo;
                CurrentEffects = startEffects;
                // `CanStartExternalDrag` sets `MouseHitTime`, recalculates every view model and
                // raises the drag event. Previews are shown only if all of these succeed.
                CanDrag = CanStartExternalDrag(handler);
                if (CanDrag)
                {
                    handler.DisallowDataManipulation();
                    handler.ShowDragResizeAppointments();
                }
                else
                    CurrentEffects = DragDropEffects.None;
            }
            else
            {
                CanDrag = false;
                CurrentEffects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// `setEffects` must be computed before `CurrentEffects` is overwritten, so the handler is
        /// told only about a real change of effects.
        /// </summary>
        internal DragDropEffects InternalDragEnter(SchedulerMouseInputHandler handler, DragDropEffects currentEffects)
        {
            UndoChanges = true;
            HasDrop = false;
            LayoutHitInfo = handler.CurrentLayoutHitInfo;

            bool setEffects = CurrentEffects != currentEffects;
            CurrentEffects = currentEffects;
            CanDrag = CanContinueInternalDrag(handler);
            // Conflicts are recalculated even when `CanDrag` is false, using whatever edited
            // appointments the view models currently hold.
            CalculateConflicts(ViewModels);

            if (CanDrag)
            {
                if (setEffects)
                    handler.UpdateAppointmentDragDropEffects(currentEffects);
                handler.ShowDragResizeAppointments();
                // This can still be None when every view model conflicts, even though the previews
                // are shown.
                return ActualEffects;
            }

            
            UndoChanges = true;
            // Aborting clears the previews and sets the effects to None but keeps the controller
            // registered, so a later move can resume the drag.
            AbortDragDrop(handler);
            return DragDropEffects.None;
        }
        #endregion

        #region Continue
        /// <summary>
        /// Recalculates only when the hovered cell differs from `LayoutHitInfo` or the effects
        /// changed. Either condition alone is enough.
        /// </summary>
        internal DragDropEffects ContinueInternalDrag(SchedulerMouseInputHandler handler, DragDropEffects currentEffects)
        {
            UndoChanges = true;
            HasDrop = false;

            bool setEffects = CurrentEffects != currentEffects;
            // if hit info is equal then the drag-operation is not canceled
            if (!CheckEqualLayoutInfo(handler) | setEffects)
            {
                CurrentEffects = currentEffects;
                LayoutHitInfo = handler.CurrentLayoutHitInfo;
                CanDrag = CanContinueInternalDrag(handler);
                CalculateConflicts(ViewModels);
                if (CanDrag)
                {
                    if (setEffects)
                        handler.UpdateAppointmentDragDropEffects(currentEffects);
                    handler.ShowDragResizeAppointments();
                    return ActualEffects;
                }


                UndoChanges = true;
                AbortDragDrop(handler);
                return DragDropEffects.None;
            }
            else
            {
                // `CanDrag` becomes false although the drag goes on. The returned effects come
                // from the last calculation, and the previews stay as they were.
                CanDrag = false;
                return ActualEffects;
            }
        }
        /// <summary>
        /// Skips recalculation only when both the effects and the hovered cell are unchanged.
        /// </summary>
        internal DragDropEffects ContinueExternalDrag(SchedulerMouseInputHandler handler, DragDropEffects currentEffects)
        {
            UndoChanges = true;
            HasDrop = false;
            if (CurrentEffects == currentEffects && CheckEqualLayoutInfo(handler))
            {
                CanDrag = false;
                return ActualEffects;
            }

            LayoutHitInfo = handler.CurrentLayoutHitInfo;
            CurrentEffects = currentEffects;
            // Short-circuit order matters: the effects are checked first, then the hit time and
            // cell, then the view model calculation and the drag event. The event is raised only
            // when everything before it succeeds.
            CanDrag = AreEffectsValid(currentEffects) && CalculateHitTime(handler) && CanExternalDragCore(handler);
            if (CanDrag)
            {
                if (!PrimaryViewModel.IsNewAppointment)
                    handler.UpdateAppointmentDragDropEffects(currentEffects);
                handler.ShowDragResizeAppointments();

                // Unlike `StartExternalDrag`, `MouseHitTime` here always comes from
                // `CreateDragMouseHitTime`, even when snapping to cells.
                return ActualEffects;
            }

            AbortDragDrop(handler);
            return DragDropEffects.None;
        }
        #endregion

        #region Drop
        internal void Drop(SchedulerMouseInputHandler handler, bool showContextMenu)
        {
            // Set first so that `InternalFinish` knows this drop happened, even on the rejection
            // path.
            HasDrop = true;
            // A drop with invalid effects, outside a cell, or with every view model in conflict is
            // undone, and only the previews are cleared.
            if (!AreEffectsValid(CurrentEffects) || !HasCellHitInfo(LayoutHitInfo) || HasAllConflicts)
            {
                UndoChanges = true;
                handler.ClearDragResizeAppointments();
                return;
            }
            if (showContextMenu)
            {
                // With the menu open, `CanFinish` false makes both `InternalFinish` and
                // `ExternalFinish` return early. The drag then ends through `FinishFromCommand` or
                // `FinishForContextMenuClosed`.
                UndoChanges = false;
                CanFinish = false;
                OpenContextMenu(handler);
            }
            else
            {
                CanFinish = true;
                // The drop event's `Allow` decides. A refusal clears the previews and sets the
                // effects to None, and the finish later restores the sources.
                if (!CanDropFromEvent(handler))
                {
                    UndoChanges = true;
                    AbortDragDrop(handler);
                }
                else
                    UndoChanges = false;
            }
        }
        #endregion

        #region Finish
        /// <summary>
        /// Has three outcomes: undo, which removes or reselects the source appointments; an
        /// accepted drop, which selects the changed appointments and cells; or neither, which
        /// reselects the sources.
        /// </summary>
        internal virtual void InternalFinish(SchedulerMouseInputHandler handler)
        {
            if (!CanFinish)
                return;
            if (UndoChanges)
            {
                var undoedAppointments = SourceAppointments;
                // Removal happens only when the drag ended with Move but this controller's `Drop`
                // never ran, such as when another target accepted the data as a move, and the
                // handler permits deleting those appointments.
                if (CurrentEffects == DragDropEffects.Move && !HasDrop && handler.CanDeleteAppointments(undoedAppointments.ToList()))
                    handler.RemoveAppointments(undoedAppointments);
                else
                    handler.AppointmentSelectionController.SelectAppointments(undoedAppointments);
            }
            else if (CurrentEffects != DragDropEffects.None && HasDrop)
                SelectChangedAppointmentsAndCells(handler);
            else
                handler.AppointmentSelectionController.SelectAppointments(SourceAppointments);

            // Resets the handler's drag effects before `Clear` tears the drag state down.
            handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);
            Clear(handler);
        }
        /// <summary>
        /// Reads `PrimaryViewModel`, so `ViewModels` must be filled. The changed appointments are
        /// selected only after an accepted drop.
        /// </summary>
        internal void ExternalFinish(SchedulerMouseInputHandler handler)
        {
            if (!CanFinish)
                return;
            if (!PrimaryViewModel.IsNewAppointment)
                handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);
            if (!UndoChanges)
                handler.AppointmentSelectionController.SelectAppointments(ChangedAppointments);
            Clear(handler);
        }
        /// <summary>
        /// Sets `CanFinish` back to true and re-validates `dropEffects` against `AllowedEffects`.
        /// It raises the drop event again, and it always ends with `Clear`.
        /// </summary>
        internal void FinishFromCommand(SchedulerMouseInputHandler handler, DragDropEffects dropEffects)
        {
            CanFinish = true;
            if (AreEffectsValid(dropEffects))
            {
                CurrentEffects = dropEffects;
                if (dropEffects != DragDropEffects.None && CanDropFromEvent(handler))
                {
                    // A new appointment from an external drag skips the handler's effects update
                    // and the cell selection. Its changed copies are simply selected.
                    if (PrimaryViewModel.IsExternalDragDrop && PrimaryViewModel.IsNewAppointment)
                    {
                        // The edited appointments are forced to recalculate with the copy flag
                        // implied by `dropEffects`, so that a Copy chosen now overrides the flag
                        // used while dragging.
                        ForceCalculateEditedAppointments(handler, dropEffects == DragDropEffects.Copy);
                        handler.AppointmentSelectionController.SelectAppointments(ChangedAppointments);
                    }
                    else
                    {
                        handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);
                        ForceCalculateEditedAppointments(handler, dropEffects == DragDropEffects.Copy);
                        SelectChangedAppointmentsAndCells(handler);
                    }
                }
                else if (!PrimaryViewModel.IsExternalDragDrop)
                    handler.AppointmentSelectionController.SelectAppointments(SourceAppointments);
            }
            else
                handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);

            Clear(handler);
        }

        /// <summary>
        /// Acts only in the state `Drop` leaves behind when it opens the menu: `CanFinish` false,
        /// `UndoChanges` false, and an internal drag. After `FinishFromCommand`, `Clear` has set
        /// `UndoChanges` to true, so this call returns immediately.
        /// </summary>
        internal void FinishForContextMenuClosed(SchedulerMouseInputHandler handler)
        {
            if (CanFinish || UndoChanges || PrimaryViewModel.IsExternalDragDrop)
                return;

            handler.AppointmentSelectionController.SelectAppointments(SourceAppointments);
            handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);
            Clear(handler);
        }
        #endregion

        #region Internal
        /// <summary>
        /// Finds the view model whose edited appointment is `==` to the argument. It returns Move
        /// when that view model has conflicts, and None when it has none or when no view model
        /// matches.
        /// </summary>
        internal DragDropEffects GetDragDropEffects(AppointmentItem appointment)
        {
            AppointmentDragResizeViewModel viewModel = ViewModels.Where(vm => vm.EditedAppointment == appointment).FirstOrDefault();
            return viewModel != null && viewModel.HasConflicts ? DragDropEffects.Move : DragDropEffects.None;
        }
        /// <summary>
        /// Restores the selection and the effects but does not call `Clear`, so the controller
        /// stays registered.
        /// </summary>
        internal void QueryCancelDrag(SchedulerMouseInputHandler handler)
        {
            handler.AppointmentSelectionController.SelectAppointments(SourceAppointments);
            handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);
        }
        /// <summary>
        /// The previews are cleared before the menu opens, so no preview stays on screen while the
        /// menu waits for a choice.
        /// </summary>
        internal virtual void OpenContextMenu(SchedulerMouseInputHandler handler)
        {
            handler.ClearDragResizeAppointments();
            handler.OpenAppointmentDragContextMenu();
        }
        #endregion

        #region Calculation
        /// <summary>
        /// Returns false without touching `MouseHitTime` when the mouse is off a cell or the
        /// handler yields no hit time.
        /// </summary>
        internal bool CalculateHitTime(SchedulerMouseInputHandler handler)
        {
            if (!HasCellHitInfo(handler.CurrentLayoutHitInfo))
                return false;

            DateTime? hitTime = handler.CreateDragMouseHitTime();
            if (!hitTime.HasValue)
                return false;

            MouseHitTime = hitTime.Value;
            return true;
        }
        /// <summary>
        /// Sets only the primary's start, end and, in some branches, its all-day flag. The
        /// secondaries are placed afterwards relative to its new start.
        /// </summary>
        internal void ChangePrimaryViewModelTime(SchedulerMouseInputHandler handler)
        {
            ISchedulerHitInfo layout = handler.CurrentLayoutHitInfo;
            ViewType? viewType = handler.ActiveViewType;
            AppointmentItem pressedAppointment = PrimaryViewModel.Appointment;
            // In month view, for example, an appointment pressed at 10:15 in a day cell that
            // starts at midnight has an offset of 10:15. Dropped on another day, it starts at
            // 10:15 that day with its duration kept.
            if (viewType == ViewType.MonthView)
            {
                DateTime start = layout.ViewModel.Interval.Start + PrimaryOffset;
                PrimaryViewModel.Start = start;
                PrimaryViewModel.End = start + PrimaryViewModel.Appointment.Duration;
            }
            else if (viewType == ViewType.TimelineView)
            {
                // Snapping places the primary at the cell start plus `PrimaryOffset`. Otherwise it
                // goes to the mouse time minus `PrimaryDelta`.
                DateTime start = handler.SnapToCell ? layout.ViewModel.Interval.Start + PrimaryOffset : MouseHitTime - PrimaryDelta;
                DateTime end = start + pressedAppointment.Duration;
                PrimaryViewModel.Start = start;
                PrimaryViewModel.End = end;
                // All-day stays set only if the new start is exactly midnight and the duration is
                // positive. For example, an unsnapped one-day appointment landing at 03:00 loses
                // its all-day flag.
                if (pressedAppointment.AllDay)
                    PrimaryViewModel.AllDay = end > start && start.TimeOfDay.Ticks == 0;
            }
            else
            {
                DateTimeRange interval = layout.ViewModel.Interval;
                // An appointment counts as formerly all-day when it has the flag or lasts at least
                // a day. For example, a 26-hour timed appointment counts.
                bool oldAllDay = pressedAppointment.AllDay || pressedAppointment.Duration >= TimeSpan.FromDays(1);
                if (handler.ShowAllDayArea)
                {
                    // On the all-day area, formerly all-day appointments keep their offset from
                    // the cell start. Timed ones start exactly at the cell start with their own
                    // duration. Both become all-day.
                    if (layout.HitTestType == SchedulerHitTestType.AllDayArea)
                    {
                        if (oldAllDay)
                        {
                            PrimaryViewModel.Start = interval.Start + PrimaryOffset;
                            PrimaryViewModel.End = PrimaryViewModel.Start + pressedAppointment.Duration;
                        }
                        else
                        {
                            PrimaryViewModel.Start = interval.Start;
                            PrimaryViewModel.End = PrimaryViewModel.Start + pressedAppointment.Duration;
                        }
                        PrimaryViewModel.AllDay = true;
                    }
                    else
                    {
                        // A formerly all-day appointment dropped on a time cell takes the cell's
                        // duration. For example, a 30-minute cell gives a 30-minute appointment,
                        // placed at the cell start when snapping or at the mouse time otherwise.
                        if (oldAllDay)
                        {
                            if (handler.SnapToCell)
                            {
                                PrimaryViewModel.Start = interval.Start;
                                PrimaryViewModel.End = PrimaryViewModel.Start + interval.Duration;
                            }
                            else
                            {
                                PrimaryViewModel.Start = MouseHitTime;
                                PrimaryViewModel.End = PrimaryViewModel.Start + interval.Duration;
                            }
                        }
                        else
                        {
                            // A timed appointment moved between time cells keeps its duration and
                            // uses the same offset or delta rule as the timeline view.
                            if (handler.SnapToCell)
                            {
                                PrimaryViewModel.Start = interval.Start + PrimaryOffset;
                                PrimaryViewModel.End = PrimaryViewModel.Start + pressedAppointment.Duration;
                            }
                            else
                            {
                                PrimaryViewModel.Start = MouseHitTime - PrimaryDelta;
                                PrimaryViewModel.End = PrimaryViewModel.Start + pressedAppointment.Duration;
                            }
                        }
                        PrimaryViewModel.AllDay = false;
                    }
                }
                else
                {
                    // Without the all-day area, only the time moves. The all-day flag is left as
                    // it was.
                    DateTime start = handler.SnapToCell ? interval.Start + PrimaryOffset : MouseHitTime - PrimaryDelta;
                    PrimaryViewModel.Start = start;
                    PrimaryViewModel.End = start + pressedAppointment.Duration;
                }
            }
        }
        /// <summary>
        /// Must run after `ChangePrimaryViewModelTime`, because every branch reads the primary's
        /// new start.
        /// </summary>
        internal void ChangeSecondaryViewModelTime(SchedulerMouseInputHandler handler, AppointmentDragResizeViewModel secondaryViewModel)
        {
            ISchedulerHitInfo layout = handler.CurrentLayoutHitInfo;
            ViewType? viewType = handler.ActiveViewType;
            AppointmentItem primaryPressedAppointment = PrimaryViewModel.Appointment;
            AppointmentItem secondaryPressedAppointment = secondaryViewModel.Appointment;
            // For example, with the primary originally at 10:00 and the secondary at 11:30, the
            // offset is 1:30. Moving the primary to 14:00 places the secondary at 15:30.
            TimeSpan secondaryOffset = secondaryPressedAppointment.Start - primaryPressedAppointment.Start;
            if (viewType == ViewType.MonthView)
            {
                DateTime start = PrimaryViewModel.Start + secondaryOffset;
                secondaryViewModel.Start = start;
                secondaryViewModel.End = start + secondaryPressedAppointment.Duration;
            }
            else if (viewType == ViewType.TimelineView)
            {
                DateTime start = PrimaryViewModel.Start + secondaryOffset;
                DateTime end = start + secondaryPressedAppointment.Duration;
                secondaryViewModel.Start = start;
                secondaryViewModel.End = end;
                if (secondaryPressedAppointment.AllDay)
                    secondaryViewModel.AllDay = end > start && start.TimeOfDay.Ticks == 0;
            }
            else
            {
                DateTimeRange interval = layout.ViewModel.Interval;
                bool oldPrimaryAllDay = primaryPressedAppointment.AllDay || primaryPressedAppointment.Duration >= TimeSpan.FromDays(1);
                bool oldSecondaryAllDay = secondaryPressedAppointment.AllDay || secondaryPressedAppointment.Duration >= TimeSpan.FromDays(1);
                if (handler.ShowAllDayArea)
                {
                    if (layout.HitTestType == SchedulerHitTestType.AllDayArea)
                    {
                        // When a formerly all-day primary stays on the same day-of-month value and
                        // the secondary was timed, the secondary keeps its original times and
                        // stays timed.
                        if (oldPrimaryAllDay && !oldSecondaryAllDay && primaryPressedAppointment.Start.Day == PrimaryViewModel.Start.Day)
                        {
                            secondaryViewModel.Start = secondaryPressedAppointment.Start;
                            secondaryViewModel.End = secondaryPressedAppointment.End;
                            secondaryViewModel.AllDay = false;
                        }
                        else
                        {
                            secondaryViewModel.Start = PrimaryViewModel.Start + secondaryOffset;
                            secondaryViewModel.End = secondaryViewModel.Start + secondaryPressedAppointment.Duration;
                            secondaryViewModel.AllDay = true;
                        }
                    }
                    else
                    {
                        // With a timed primary and an all-day secondary, the secondary stays
                        // untouched while the primary's start is unchanged. Otherwise it shifts by
                        // the offset, takes the cell's duration and becomes timed.
                        if (!oldPrimaryAllDay && oldSecondaryAllDay)
                        {
                            if (primaryPressedAppointment.Start == PrimaryViewModel.Start)
                            {
                                secondaryViewModel.Start = secondaryPressedAppointment.Start;
                                secondaryViewModel.End = secondaryPressedAppointment.End;
                                secondaryViewModel.AllDay = true;
                            }
                            else
                            {
                                secondaryViewModel.Start = PrimaryViewModel.Start + secondaryOffset;
                                secondaryViewModel.End = secondaryViewModel.Start + interval.Duration;
                                secondaryViewModel.AllDay = false;
                            }
                        }
                        else if (oldPrimaryAllDay && oldSecondaryAllDay)
                        {
                            // When both were all-day, the secondary copies the primary's new
                            // length. On a time cell that length is the cell's duration, as set by
                            // the primary calculation.
                            secondaryViewModel.Start = PrimaryViewModel.Start + secondaryOffset;
                            secondaryViewModel.End = secondaryViewModel.Start + (PrimaryViewModel.End - PrimaryViewModel.Start);
                            secondaryViewModel.AllDay = false;
                        }
                        else
                        {
                            secondaryViewModel.Start = PrimaryViewModel.Start + secondaryOffset;
                            secondaryViewModel.End = secondaryViewModel.Start + secondaryPressedAppointment.Duration;
                            secondaryViewModel.AllDay = false;
                        }
                    }
                }
                else
                {
                    secondaryViewModel.Start = PrimaryViewModel.Start + secondaryOffset;
                    secondaryViewModel.End = secondaryViewModel.Start + secondaryPressedAppointment.Duration;
                }
            }
        }

        /// <summary>
        /// Snapshots every edited appointment first, then checks each view model against the whole
        /// set.
        /// </summary>
        void CalculateConflicts(IEnumerable<AppointmentDragResizeViewModel> viewModels)
        {
            List<AppointmentItem> dragAppointments = viewModels.Select(vm => vm.EditedAppointment).ToList();
            foreach (AppointmentDragResizeViewModel viewModel in viewModels)
                viewModel.CalculateConflicts(dragAppointments);
        }
        #endregion

        /// <summary>
        /// When snapping, the hit time is the hovered cell's start. Otherwise it is the handler's
        /// mouse time, and a missing hit time refuses the drag.
        /// </summary>
        bool CanStartExternalDrag(SchedulerMouseInputHandler handler)
        {
            if (handler.SnapToCell)
            {
                MouseHitTime = handler.CurrentLayoutHitInfo.ViewModel.Interval.Start;
                return CanExternalDragCore(handler);
            }
            else
            {
                DateTime? hitTime = handler.CreateDragMouseHitTime();
                if (hitTime.HasValue)
                {
                    MouseHitTime = hitTime.Value;
                    return CanExternalDragCore(handler);
                }
                return false;
            }
        }

        /// <summary>
        /// Does not call `Clear`. The drag can continue when the mouse reaches a valid cell again.
        /// </summary>
        void AbortDragDrop(SchedulerMouseInputHandler handler)
        {
            handler.ClearDragResizeAppointments();
            CurrentEffects = DragDropEffects.None;
        }
        /// <summary>
        /// True means the same drop spot as before, so recalculation can be skipped. On the
        /// timeline without snapping it is always false, so every move recalculates.
        /// </summary>
        bool CheckEqualLayoutInfo(SchedulerMouseInputHandler handler)
        {
            ISchedulerHitInfo layout = handler.CurrentLayoutHitInfo;
            if (LayoutHitInfo == null || layout == null)
                return false;
            if (handler.ActiveViewType == ViewType.TimelineView)
            {
                if (!handler.SnapToCell)
                    return false;
                ISelectableInterval startResizeLayout = LayoutHitInfo.ViewModel;
                ISelectableInterval layoutStart = layout.ViewModel;
                // A snapped timeline position matches when both the cell interval and the resource
                // are the same.
                return startResizeLayout.Interval == layoutStart.Interval && startResizeLayout.Resource == layoutStart.Resource;
            }
            if (handler.ActiveViewType == ViewType.MonthView)
                return LayoutHitInfo.Element == layout.Element;
            // Month view compares elements regardless of snapping. Other views match only when
            // snapping and on the same element.
            return handler.SnapToCell && LayoutHitInfo.Element == layout.Element;
        }
        /// <summary>
        /// Checks against `AllowedEffects`, the set fixed at Init.
        /// </summary>
        bool AreEffectsValid(DragDropEffects effects)
        {
            return AreEffectsValid(effects, AllowedEffects);
        }

        /// <summary>
        /// Returns false when the primary may not change resources. Every other path recomputes the
        /// primary's time and edited appointment.
        /// </summary>
        bool CalculateInternalPrimaryViewModel(SchedulerMouseInputHandler handler)
        {
            // Without grouping, or for an appointment without a resource, only the time changes.
            if (handler.GroupType == SchedulerGroupType.None || PrimaryViewModel.Appointment.HasEmptyResource())
                return CalculatePrimaryViewModel(handler);

            ResourceItem layoutResource = LayoutHitInfo.ViewModel.Resource;

            //drag is inside initialResource
            if (PressedResource.Equals(layoutResource))
            {
                // Back over the pressed resource, the appointment's original resources are
                // restored.
                PrimaryViewModel.InitResources();
                return CalculatePrimaryViewModel(handler);
            }

            //drag is inside non-initial resource
            if (!PrimaryViewModel.HasSeveralSourceResources)
            {
                if (!PrimaryViewModel.AllowAppointmentDragBetweenResources)
                    return false;
                PrimaryViewModel.ChangeResource(layoutResource);
                return CalculatePrimaryViewModel(handler);
            }
            else
            {
                if (handler.KeepResourceDistanceOnAppointmentDrag)
                {
                    if (!PrimaryViewModel.AllowAppointmentDragBetweenResources)
                        return false;
                    // With resource distance kept, the handler derives a shifted set from the
                    // source resources and the step from `PressedResource` to the hovered
                    // resource.
                    IEnumerable<ResourceItem> resources = handler.CreateDragHitResources(PrimaryViewModel.GetSourceResources(), PressedResource, layoutResource);
                    PrimaryViewModel.ChangeResources(resources);
                }
                else
                {
                    // Hovering one of the appointment's own resources restores the originals.
                    // Otherwise the whole set is replaced by the single hovered resource.
                    if (PrimaryViewModel.Appointment.ResourceIds.Contains(layoutResource.Id))
                    {
                        PrimaryViewModel.InitResources();
                        return CalculatePrimaryViewModel(handler);
                    }
                    if (!PrimaryViewModel.AllowAppointmentDragBetweenResources)
                        return false;
                    PrimaryViewModel.ChangeResource(layoutResource);
                }
                return CalculatePrimaryViewModel(handler);
            }
        }
        /// <summary>
        /// Stops at the first secondary that fails. A single failure fails the whole drag.
        /// </summary>
        bool CalculateInternalSecondaryViewModels(SchedulerMouseInputHandler handler)
        {
            if (ViewModels == null)
                return true;
            // Secondaries take the copy flag from `CurrentEffects`. `CalculatePrimaryViewModel`
            // applies the same rule to the primary.
            bool copyAppointment = CurrentEffects == DragDropEffects.Copy;

            if (handler.GroupType == SchedulerGroupType.None)
            {
                foreach (AppointmentDragResizeViewModel viewModel in ViewModels.Skip(1))
                {
                    if (!CalculateSecondaryViewModel(handler, viewModel, copyAppointment))
                        return false;
                }
                return true;
            }

            // With grouping, each secondary's resources are set first, then its time and edited
            // appointment.
            ResourceItem layoutResource = LayoutHitInfo.ViewModel.Resource;
            if (handler.KeepResourceDistanceOnAppointmentDrag)
            {
                foreach (AppointmentDragResizeViewModel viewModel in ViewModels.Skip(1))
                {
                    if (!CreateInternalSecondaryResourcesOnKeepDistance(handler, viewModel, layoutResource))
                        return false;
                    if (!CalculateSecondaryViewModel(handler, viewModel, copyAppointment))
                        return false;
                }
            }
            else
            {
                foreach (AppointmentDragResizeViewModel viewModel in ViewModels.Skip(1))
                {
                    if (!CreateInternalSecondaryResourcesFromLayout(viewModel, layoutResource))
                        return false;
                    if (!CalculateSecondaryViewModel(handler, viewModel, copyAppointment))
                        return false;
                }
            }
            return true;
        }

        bool CalculateExternalPrimaryViewModel(SchedulerMouseInputHandler handler)
        {
            if (handler.GroupType == SchedulerGroupType.None)
                return CalculatePrimaryViewModel(handler);
            // With grouping, the primary always moves to the hovered resource. There is no
            // between-resources permission check on this path.
            PrimaryViewModel.ChangeResource(LayoutHitInfo.ViewModel.Resource);
            return CalculatePrimaryViewModel(handler);
        }
        bool CalculateExternalSecondaryViewModels(SchedulerMouseInputHandler handler)
        {
            if (ViewModels == null)
                return true;
            // Without grouping, the secondaries get the empty resource. The primary's resource is
            // left as it was created.
            ResourceItem resource = handler.GroupType == SchedulerGroupType.None ? ResourceItemEmpty.Resource : LayoutHitInfo.ViewModel.Resource;
            bool copyAppointment = CurrentEffects == DragDropEffects.Copy;
            foreach (AppointmentDragResizeViewModel viewModel in ViewModels.Skip(1))
            {
                viewModel.ChangeResource(resource);
                if (!CalculateSecondaryViewModel(handler, viewModel, copyAppointment))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the forced calculation, which reports no success value, and then recalculates
        /// conflicts for the whole set.
        /// </summary>
        void ForceCalculateEditedAppointments(SchedulerMouseInputHandler handler, bool copyAppointment)
        {
            foreach (AppointmentDragResizeViewModel viewModel in ViewModels)
            {
                viewModel.CopyAppointment = copyAppointment;
                viewModel.ForceCalculateEditedAppointment();
            }
            CalculateConflicts(ViewModels);
        }

        /// <summary>
        /// In month view, or on the all-day area outside the timeline, every item selects the
        /// hovered cell. Elsewhere each changed appointment selects its own interval.
        /// </summary>
        void SelectChangedAppointmentsAndCells(SchedulerMouseInputHandler handler)
        {
            if (ShouldSelectCellsFromLayout(handler))
                SelectChangedAppointmentsAndCellsFromCellSelection(handler);
            else
                SelectChangedAppointmentsAndCellsCore(handler);
        }

        bool CreateInternalSecondaryResourcesFromLayout(AppointmentDragResizeViewModel viewModel, ResourceItem layoutResource)
        {
            if (viewModel.Appointment.HasEmptyResource())
                return true;

            // Resources are kept when the drag stays on the pressed resource or hovers one the
            // appointment already uses. Otherwise the appointment moves to the hovered resource,
            // or fails if that is not permitted.
            if (PressedResource.Equals(layoutResource) || viewModel.Appointment.ResourceIds.Contains(layoutResource.Id))
                viewModel.InitResources();
            else
            {
                if (!viewModel.AllowAppointmentDragBetweenResources)
                    return false;
                viewModel.ChangeResource(layoutResource);
            }
            return true;
        }
        bool CreateInternalSecondaryResourcesOnKeepDistance(SchedulerMouseInputHandler handler, AppointmentDragResizeViewModel viewModel, ResourceItem layoutResource)
        {
            if (viewModel.Appointment.HasEmptyResource())
                return true;

            //drag is inside the source resource
            if (PressedResource.Equals(layoutResource))
            {
                viewModel.InitResources();
                return true;
            }

            //drag is inside non-source resource
            if (!viewModel.AllowAppointmentDragBetweenResources)
                return false;

            if (viewModel.HasSeveralSourceResources)
            {
                // The handler shifts the resource or resources using the distance from
                // `PressedResource` to the hovered resource.
                IEnumerable<ResourceItem> resources = handler.CreateDragHitResources(viewModel.GetSourceResources(), PressedResource, layoutResource);
                viewModel.ChangeResources(resources);
            }
            else
            {
                ResourceItem resource = handler.CreateDragHitResource(viewModel.SourceResource, PressedResource, layoutResource);
                viewModel.ChangeResource(resource);
            }
            return true;
        }

        bool CalculatePrimaryViewModel(SchedulerMouseInputHandler handler)
        {
            ChangePrimaryViewModelTime(handler);
            // The copy flag comes from `CurrentEffects`, the same value secondaries receive.
            return CalculateEditedAppointment(PrimaryViewModel, CurrentEffects == DragDropEffects.Copy);
        }
        bool CalculateSecondaryViewModel(SchedulerMouseInputHandler handler, AppointmentDragResizeViewModel secondaryViewModel, bool copyAppointment)
        {
            ChangeSecondaryViewModelTime(handler, secondaryViewModel);
            return CalculateEditedAppointment(secondaryViewModel, copyAppointment);
        }
        bool CalculateEditedAppointment(AppointmentDragResizeViewModel viewModel, bool copyAppointment)
        {
            viewModel.CopyAppointment = copyAppointment;
            // The try-result is returned directly. False from any view model makes the drag check
            // fail.
            return viewModel.TryCalculateEditedAppointment();
        }

        /// <summary>
        /// Returns null when one or no appointment is selected. The pressed appointment is excluded
        /// with `!=`.
        /// </summary>
        IEnumerable<AppointmentDragResizeViewModel> CreateInternalSecondaryViewModels(SchedulerMouseInputHandler handler, AppointmentItem pressedAppointment)
        {
            IList<AppointmentItem> selectedItems = handler.AppointmentSelectionController.SelectedAppointments;
            if (selectedItems == null || selectedItems.Count <= 1)
                return null;

            IEnumerable<AppointmentItem> otherAppointments = selectedItems.Where(a => pressedAppointment != a);
            // With distance kept or no grouping, resources are adjusted later during the drag.
            if (handler.KeepResourceDistanceOnAppointmentDrag || handler.GroupType == SchedulerGroupType.None)
            {
                if (otherAppointments == null)
                    return null;

                List<AppointmentDragResizeViewModel> viewModels = new List<AppointmentDragResizeViewModel>();
                foreach (AppointmentItem apt in otherAppointments)
                    viewModels.Add(handler.CreateDragResizeViewModel(apt));

                return viewModels.Count == 0 ? null : viewModels;
            }

            ResourceItem layoutResource = LayoutHitInfo.ViewModel.Resource;
            List<AppointmentDragResizeViewModel> fillViewModels = new List<AppointmentDragResizeViewModel>();
            foreach (AppointmentItem apt in otherAppointments)
            {
                AppointmentDragResizeViewModel viewModel = handler.CreateDragResizeViewModel(apt);
                // Otherwise, a secondary that has a resource but not the pressed cell's resource
                // is moved onto that resource at creation.
                if (!viewModel.Resource.Id.Equals(ResourceItemEmpty.Id) && (!viewModel.Resources.Contains(layoutResource)))
                    viewModel.Resource = layoutResource;
                fillViewModels.Add(viewModel);
            }
            return fillViewModels;
        }
        IEnumerable<AppointmentDragResizeViewModel> CreateExternalSecondaryViewModels(SchedulerMouseInputHandler handler, IEnumerable<AppointmentItem> appointments)
        {
            // Returns null for a null or empty sequence, so `ExternalInit` adds nothing.
            if (appointments == null)
                return null;

            List<AppointmentDragResizeViewModel> viewModels = new List<AppointmentDragResizeViewModel>();
            foreach (AppointmentItem apt in appointments)
            {
                AppointmentDragResizeViewModel viewModel = handler.CreateDragResizeViewModel(apt);
                viewModel.IsExternalDragDrop = true;
                viewModels.Add(viewModel);
            }
            return viewModels.Count == 0 ? null : viewModels;
        }

        /// <summary>
        /// Does nothing when the primary conflicts. Otherwise it clears the handler's selection
        /// list in place and rebuilds it.
        /// </summary>
        void SelectChangedAppointmentsAndCellsCore(SchedulerMouseInputHandler handler)
        {
            if (PrimaryViewModel.HasConflicts)
                return;

            IList<AppointmentItem> selectedItems = handler.AppointmentSelectionController.SelectedAppointments;
            selectedItems.Clear();

            CellSelectionController cellSelectionController = handler.CellSelectionController;

            AppointmentItem primaryAppointment = PrimaryViewModel.GetChangedAppointment();
            selectedItems.Add(primaryAppointment);
            DateTimeRange primaryRange = primaryAppointment.Interval;
            if (primaryRange != DateTimeRange.Empty)
                cellSelectionController.SetSelection(primaryRange, PrimaryViewModel.Resource);

            foreach (AppointmentDragResizeViewModel viewModel in ViewModels.Skip(1))
            {
                if(!viewModel.HasConflicts)
                { 
                    AppointmentItem apt = viewModel.GetChangedAppointment();
                    selectedItems.Add(apt);
                    DateTimeRange range = apt.Interval;
                    if (range != DateTimeRange.Empty)
                        cellSelectionController.ContinueSelection(range, false);
                }
            }
        }
        /// <summary>
        /// Every non-conflicting item adds the same hovered cell range, so the cell selection
        /// always covers that one cell. Returns early for an empty, invalid or placeholder cell.
        /// </summary>
        void SelectChangedAppointmentsAndCellsFromCellSelection(SchedulerMouseInputHandler handler)
        {
            ISelectableInterval selectable = LayoutHitInfo.ViewModel;
            if (selectable == null || selectable is EmptySelectableInterval) 
                return;
            DateTimeRange selectedRange = selectable.Interval;
            if (selectedRange.IsEmpty || !selectedRange.IsValid) 
                return;

            IList<AppointmentItem> selectedItems = handler.AppointmentSelectionController.SelectedAppointments;
            selectedItems.Clear();

            ResourceItem selectedResource = selectable.Resource;
            CellSelectionController cellSelectionController = handler.CellSelectionController;
            selectedItems.Add(PrimaryViewModel.GetChangedAppointment());
            cellSelectionController.SetSelection(selectedRange, selectedResource);

            foreach (AppointmentDragResizeViewModel viewModel in ViewModels.Skip(1))
            {
                if (!viewModel.HasConflicts)
                {
                    selectedItems.Add(viewModel.GetChangedAppointment());
                    cellSelectionController.ContinueSelection(selectedRange, false);
                }
            }
        }

        /// <summary>
        /// The effects are checked before the hit time and view model work, so an invalid effect
        /// fails without raising any event.
        /// </summary>
        bool CanContinueInternalDrag(SchedulerMouseInputHandler handler)
        {
            return AreEffectsValid(CurrentEffects) && CalculateHitTime(handler) && CanInternalDragCore(handler);
        }
        bool CanInternalDragCore(SchedulerMouseInputHandler handler)
        {
            // The primary must be computed before the secondaries, because they are placed
            // relative to its new start. The drag event is raised last.
            return CalculateInternalPrimaryViewModel(handler) && CalculateInternalSecondaryViewModels(handler) && CanDragFromEvent(handler);
        }
        bool CanExternalDragCore(SchedulerMouseInputHandler handler)
        {
            return CalculateExternalPrimaryViewModel(handler) && CalculateExternalSecondaryViewModels(handler) && CanDragFromEvent(handler);
        }

        /// <summary>
        /// Subscribers decide through `Allow`.
        /// </summary>
        bool CanDragFromEvent(SchedulerMouseInputHandler handler)
        {
            AppointmentItemDragDropEventArgs args = CreateDragDropArgs();
            handler.Scheduler.RaiseAppointmentDrag(args);
            UpdateViewModelsAfterEvent(args);
            return args.Allow;
        }

        bool CanDropFromEvent(SchedulerMouseInputHandler handler)
        {
            AppointmentItemDragDropEventArgs args = CreateDragDropArgs();
            handler.Scheduler.RaiseAppointmentDrop(args);
            UpdateViewModelsAfterEvent(args);
            return args.Allow;
        }
        void UpdateViewModelsAfterEvent(AppointmentItemDragDropEventArgs args)
        {
            // After either event, every view model in the arguments receives the compatibility
            // setting for converting occurrences when the resource changes.
            foreach (AppointmentDragResizeViewModel viewModel in args.ViewModels)
                viewModel.ConvertOccurrenceToNormalWhenResourceChanged = CompatibilitySettings.ConvertOccurrenceToNormalWhenDragBetweenResources;
        }

        AppointmentItemDragDropEventArgs CreateDragDropArgs()
        {
            // The list is copied, so subscribers cannot add or remove view models. The view models
            // themselves are shared.
            ReadOnlyCollection<AppointmentDragResizeViewModel> viewModels =
                new ReadOnlyCollection<AppointmentDragResizeViewModel>(ViewModels.ToList());
            // The event reports the hovered cell's interval and resource, with the external and
            // copy flags taken from the primary.
            ISelectableInterval selectableInterval = LayoutHitInfo.ViewModel;
            return new AppointmentItemDragDropEventArgs(viewModels, selectableInterval.Interval, selectableInterval.Resource,
                PrimaryViewModel.IsExternalDragDrop, PrimaryViewModel.CopyAppointment);
        }

        /// <summary>
        /// Resets the flags so that later Finish calls return early. It unregisters the controller
        /// from the handler, stops scrolling, clears the previews and the cache, closes the inplace
        /// editor and re-allows data manipulation. `ViewModels` itself is not reset.
        /// </summary>
        void Clear(SchedulerMouseInputHandler handler)
        {
            CanDrag = false;
            CanFinish = false;
            HasDrop = false;
            UndoChanges = true;

            handler.LegacyDragController = null;
            handler.StopScroll();
            handler.ClearDragResizeAppointments();
            handler.InplaceEditorController.Close();
            handler.AllowDataManipulation();
            handler.ClearDragResizeCache();
        }

        bool ShouldSelectCellsFromLayout(SchedulerMouseInputHandler handler)
        {
            ViewType? viewType = handler.ActiveViewType;
            // Timeline gives false and month view gives true. Any other view is true only when the
            // hit is on the all-day area.
            return viewType != ViewType.TimelineView && (viewType == ViewType.MonthView || LayoutHitInfo.HitTestType == SchedulerHitTestType.AllDayArea);
        }
    }
}
