/*
 * Wires SchedulerControl's printing, view switching, change application and lifecycle together.
 * Printing calls are handed to SchedulerPrintHelper. Model and option changes are turned into
 * SchedulerChangeActions flags and handed to ActionQueue. ApplyChangesCore then rebuilds visual
 * data, cells and appointment layout for the active view and raises the matching events.
 * ActiveViewIndex, ActiveViewType and ActiveView are kept in step by three change handlers, and
 * lockActiveViewChanged stops them from feeding back into each other. Loading flushes the queue,
 * starts a 30-second current-time timer and sets up the clipboard; unloading stops the timer,
 * closes open appointment windows and finalizes the clipboard.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Win32;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Data.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Reporting;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Reporting;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling {
    public partial class SchedulerControl {
        /// <summary>
        /// Report creation, printing and preview all pass this control to SchedulerPrintHelper,
        /// which builds the output from the given template.
        /// </summary>
        public ISchedulerReport CreateReport(ReportTemplate reportTemplate) {
            return SchedulerPrintHelper.CreateReport(this, reportTemplate);
        }
        public void Print(ReportTemplate reportTemplate) {
            SchedulerPrintHelper.Print(this, reportTemplate);
        }
        public void PrintDirect(ReportTemplate reportTemplate, string printerName = null) {
            SchedulerPrintHelper.PrintDirect(this, reportTemplate, printerName);
        }
        public void ShowPrintPreview(ReportTemplate reportTemplate, string title = null,
            bool dialog = false, bool ribbon = true) {
            // This overload passes null as the owner.
            SchedulerPrintHelper.ShowPrintPreview(this, null, reportTemplate, title, dialog, ribbon);
        }
        public void ShowPrintPreview(FrameworkElement owner, ReportTemplate reportTemplate, string title = null,
            bool dialog = false, bool ribbon = true) {
            SchedulerPrintHelper.ShowPrintPreview(this, owner, reportTemplate, title, dialog, ribbon);
        }
        /// <summary>
        /// Does nothing while no view is active.
        /// </summary>
        public void MakeAppointmentVisible(AppointmentItem appointment) {
            if (ActiveView != null)
                ActiveView.MakeAppointmentVisible(appointment);
        }
        /// <summary>
        /// The resource check uses the ids of the currently visible resources. Its second argument
        /// is true exactly when ShowOnlyResourceAppointments is false, so the result depends on
        /// that option as well as on the visible resources.
        /// </summary>
        internal bool CheckValidAppointmentVisibleResources(AppointmentItem appointment) {
            return appointment.HasAtLeastOneResource(ResourceItems.VisibleResources.Select(r => r.Id),
                ShowOnlyResourceAppointments == false);
        }
        internal bool CheckValidTimeRegionVisibleResources(TimeRegionItem timeRegions) {
            return timeRegions.HasAtLeastOneResource(ResourceItems.VisibleResources.Select(r => r.Id),
                ShowOnlyResourceTimeRegions == false);
        }
        /// <summary>
        /// Without a custom limit interval every range passes, empty ones included. With one, the
        /// limit and the value must both be non-empty and valid and must intersect. For example, a
        /// limit from Jan 1 to Jan 31 rejects a value from Feb 3 to Feb 4.
        /// </summary>
        internal bool CheckValidRange(DateTimeRange value) {
            if (IsCustomLimitInterval)
                return (!LimitInterval.IsEmpty &&
                    LimitInterval.IsValid && !value.IsEmpty &&
                    value.IsValid &&
                    value.IntersectsWith(LimitInterval, false));
            return true;
        }
        /// <summary>
        /// Converts DateTimeNow from the local zone into the engine's operation time zone, which
        /// UpdateTimeZones sets from TimeZone.
        /// </summary>
        internal DateTime GetClientTime() {
            return TimeZoneEngine.ToOperationTime(DateTimeNow, DevExpress.XtraScheduler.Native.TimeZoneEngine.Local.Id);
        }
        internal bool IsMouseCapturing {
            get { return isMouseCapturing; }
        }
        /// <summary>
        /// isMouseCapturing is true only while CaptureMouse runs. Code called synchronously from
        /// the capture can read it through IsMouseCapturing, and a nested call to this method
        /// returns at once instead of capturing again.
        /// </summary>
        internal void SchedulerRootCaptureMouse() {
            if (isMouseCapturing)
                return;
            isMouseCapturing = true;
            schedulerRoot.CaptureMouse();
            isMouseCapturing = false;
        }
        internal void SchedulerRootReleaseMouseCapture() {
            schedulerRoot.ReleaseMouseCapture();
        }
        /// <summary>
        /// Both methods drop the request, rather than deferring it, while queueLocker is held,
        /// while no view is active, or before initialization. The two differ only in which
        /// ActionQueue method receives the flags.
        /// </summary>
        internal void QueueApplyChanges(SchedulerChangeActions changeActions) {
            if (!queueLocker && ActiveView != null && IsInitialized) {
                ActionQueue.EnqueueChangeActions(changeActions);
            }
        }
        internal void QueueOrRunApplyChanges(SchedulerChangeActions changeActions) {
            if (!queueLocker && ActiveView != null && IsInitialized) {
                ActionQueue.EnqueueOrRunChangeActions(changeActions);
            }
        }
        /// <summary>
        /// Raised from a finally block, so listeners hear about every pass, including early returns
        /// and passes that throw.
        /// </summary>
        internal event EventHandler ApplyChangesCompleted;
        /// <summary>
        /// Steps run in this order. Visual data is obtained or rebuilt first. The visible-intervals
        /// event is then raised under queueLocker, so QueueApplyChanges calls made from its
        /// handlers are ignored. Next come cells, then appointment layout, then events, selection
        /// and buttons.
        /// </summary>
        internal virtual void ApplyChangesCore(SchedulerChangeActions actions) {
            try {
                IViewVisualData visualData = GetOrCreateVisualData(actions);
                if (visualData == null)
                    return;

                if (SchedulerChangeActionsHelper.Contains(actions, SchedulerChangeActions.RaiseVisibleIntervalsChanged))
                    queueLocker.DoLockedActionIfNotLocked(() => TryRaiseVisibleIntervalsChanged());

                SchedulerViewBase schedulerView = ActiveView as SchedulerViewBase;
                if (schedulerView != null) {
                    // The cast assumes that a SchedulerViewBase always exposes a ViewVisualData.
                    // Any other type would throw InvalidCastException here.
                    ViewVisualData schedulerViewVisualData = (ViewVisualData)visualData;

                    // Cells are created before appointments are laid out, so the layout works
                    // against the cells built for this pass.
                    schedulerViewVisualData.CreateCells(actions);
                    ActiveView.UpdateLayoutAppointments(actions);

                    if (SchedulerChangeActionsHelper.Contains(actions, SchedulerChangeActions.RaiseAppointmentsUpdated))
                        RaiseAppointmentsUpdated();
                    if (SchedulerChangeActionsHelper.Contains(actions, SchedulerChangeActions.RaiseAppointmentDatesChanged))
                        RaiseAppointmentDatesChanged();
                    if (SchedulerChangeActionsHelper.Contains(actions, SchedulerChangeActions.UpdateCellSelection))
                        schedulerViewVisualData.UpdateCellSelection(actions);
                    schedulerViewVisualData.UpdateButtons(actions);
                }
                else {
                    // Views that are not SchedulerViewBase have no cell grid here, so only layout
                    // and the two events apply.
                    ActiveView.UpdateLayoutAppointments(actions);
                    if (SchedulerChangeActionsHelper.Contains(actions, SchedulerChangeActions.RaiseAppointmentsUpdated))
                        RaiseAppointmentsUpdated();
                    if (SchedulerChangeActionsHelper.Contains(actions, SchedulerChangeActions.RaiseAppointmentDatesChanged))
                        RaiseAppointmentDatesChanged();
                }
            }
            finally {
                if (ApplyChangesCompleted != null)
                    ApplyChangesCompleted(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Visual data is rebuilt only when RecreateVisualData is set. With no active view this
        /// returns null, which ApplyChangesCore treats as nothing to apply.
        /// </summary>
        IViewVisualData GetOrCreateVisualData(SchedulerChangeActions actions) {
            if (SchedulerChangeActionsHelper.Contains(actions, SchedulerChangeActions.RecreateVisualData))
                if (ActiveView != null)
                    ActiveView.RecreateVisualData();
            return ActiveView != null ? ActiveView.VisualData : null;
        }
        #region ContextMenu
        /// <summary>
        /// For each hit type, a menu from OptionsContextMenu is preferred, and the one from
        /// OptionsDefaultContextMenu is the fallback. With yields null when its source is null.
        /// Every hit type other than Appointment and Ruler gets the cell menu.
        /// </summary>
        internal void CalculateContextMenu(SchedulerHitTestType hitTest) {
            switch (hitTest) {
                case SchedulerHitTestType.Appointment:
                    BarPopupBase appointmentMenu = OptionsContextMenu.With(
                            x => x.AppointmentContextMenu)
                        ?? OptionsDefaultContextMenu.With(x => x.AppointmentContextMenu);
                    SetContextMenu(appointmentMenu);
                    break;
                case SchedulerHitTestType.Ruler:
                    BarPopupBase timeRulerMenu = OptionsContextMenu.With(
                            x => x.TimeRulerContextMenu)
                        ?? OptionsDefaultContextMenu.With(x => x.TimeRulerContextMenu);
                    SetContextMenu(timeRulerMenu);
                    break;
                default:
                    BarPopupBase cellMenu = OptionsContextMenu.With(
                            x => x.CellContextMenu)
                        ?? OptionsDefaultContextMenu.With(x => x.CellContextMenu);
                    SetContextMenu(cellMenu);
                    break;
            }
        }
        /// <summary>
        /// The event is raised first. Only when no handler sets Handled does the control jump to a
        /// day view at the interval's start.
        /// </summary>
        internal void OnMoreButtonClick(DateTimeRange interval, ResourceItem resource) {
            MoreButtonClickEventArgs e = new MoreButtonClickEventArgs(interval, resource);
            RaiseMoreButtonClick(e);
            if (!e.Handled)
                SwitchToDayView(interval.Start, resource);
        }
        /// <summary>
        /// Runs inside one ActionQueue batch. When the views hold no DayView, nothing changes. A
        /// resource that is not among VisibleResources gives IndexOf -1 as the first visible index.
        /// </summary>
        internal virtual void SwitchToDayView(DateTime start, ResourceItem resource) {
            ActionQueue.Batch(() => {
                DayView dayView = views.FirstOrDefault(x => x is DayView) as DayView;
                if (dayView != null) {
                    dayView.IsActive = true;
                    Start = start;
                    dayView.FirstVisibleResourceIndex = VisibleResources.IndexOf(resource);
                }
            });
        }
        #endregion
        /// <summary>
        /// Clears both the appointment selection and the cell selection, so neither survives a
        /// reset.
        /// </summary>
        internal void ClearSelection() {
            appointmentSelectionController.ClearSelection();
            CellSelectionController.ClearSelection();
        }
        /// <summary>
        /// Calls made before schedulerRoot exists are ignored.
        /// </summary>
        internal void SetContextMenu(Bars.IPopupControl value) {
            if(schedulerRoot != null)
                BarManager.SetDXContextMenu(schedulerRoot, value);
        }
        internal void ClearContextMenu() {
            if (schedulerRoot != null)
                BarManager.SetDXContextMenu(schedulerRoot, null);
        }
        /// <summary>
        /// The drop menu opens at the mouse pointer. It is also installed as the control's context
        /// menu before being returned.
        /// </summary>
        internal BarPopupBase GetDragContextMenu() {
            BarPopupBase popup = OptionsContextMenu.With(x => x.AppointmentDropContextMenu)
                ?? OptionsDefaultContextMenu.With(x => x.AppointmentDropContextMenu);
            popup.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
            SetContextMenu(popup);
            return popup;
        }
        /// <summary>
        /// Queued actions are flushed before the modal drag loop, so the drag starts from current
        /// state, and again afterwards, so changes queued during the drag are applied. Any
        /// exception from DoDragDrop is swallowed and reported as DragDropEffects.None.
        /// </summary>
        protected internal DragDropEffects DoDragDrop(IDataObject data, DragDropEffects allowedEffects) {
            ActionQueue.ForceRunAllQueuedActions();
            try {
                return System.Windows.DragDrop.DoDragDrop(schedulerRoot, data, allowedEffects);
            }
            catch {
                return DragDropEffects.None;
            }
            finally {
                ActionQueue.ForceRunAllQueuedActions();
            }
        }
        protected void OnIsDataManipulationAllowedChanged(bool oldValue, bool newValue) {
            RaiseIsDataManipulationAllowedChanged(oldValue, newValue);
        }
        /// <summary>
        /// An unset Start (DateTime.MinValue) becomes today's date in operation time. Views are set
        /// up before the data source is attached. System time-change events are followed only when
        /// no explicit TimeZone is given.
        /// </summary>
        protected override void OnInitialized(EventArgs e) {
            base.OnInitialized(e);
            if (Start == DateTime.MinValue)
                SetCurrentValue(StartProperty, GetClientTime().Date);
            InitViews();
            InitDataSource();
            if (TimeZone == null)
                SubscribeTimeSystemEvents();
        }
        /// <summary>
        /// The keyboard behavior sees the key first, then the mouse handler, if one exists.
        /// </summary>
        protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e) {
            base.OnPreviewKeyDown(e);
            if (KeyboardBehavior != null)
                KeyboardBehavior.OnKeyDown(e);
            MouseHandler.Do(x => x.OnKeyDown(e));
        }
        protected override void OnPreviewTextInput(System.Windows.Input.TextCompositionEventArgs e) {
            base.OnPreviewTextInput(e);
            if (KeyboardBehavior != null)
                KeyboardBehavior.OnTextInput(e);
        }
        /// <summary>
        /// Indices below VisualChildrenCount go to the base class. Higher ones are offset into
        /// visualChildrenList: with a count of 2, index 3 reads visualChildrenList[1].
        /// </summary>
        protected override System.Windows.Media.Visual GetVisualChild(int index) {
            if (index < VisualChildrenCount)
                return base.GetVisualChild(index);
            else
                return visualChildrenList[index - VisualChildrenCount];
        }
        /// <summary>
        /// Stops at either end instead of wrapping. With seven views, index 6 stays at 6 and index
        /// 0 stays at 0.
        /// </summary>
        protected internal virtual void SwitchToNextView() {
            if (ActiveViewIndex == Views.Count - 1)
                return;
            ActiveViewIndex++;
        }
        protected internal virtual void SwitchToPrevView() {
            if (ActiveViewIndex == 0)
                return;
            ActiveViewIndex--;
        }
    }
    public partial class SchedulerControl {
        /// <summary>
        /// The timer is torn down only outside design mode, which matches OnLoaded creating it only
        /// there. The window count is taken before the loop. Each pass closes whichever window is
        /// last at that moment, so the loop runs exactly that many times.
        /// </summary>
        void OnUnloaded(object sender, System.Windows.RoutedEventArgs e) {
            if (!DesignerProperties.GetIsInDesignMode(this) && currentTimeTimer != null) {
                currentTimeTimer.Stop();
                currentTimeTimer.Tick -= OnCurrentTimeTimer;
                currentTimeTimer = null;
            }
            int count = this.WindowsBehavior.OpenAppointmentWindows.Count();
            for (int i = count; i > 0; i--) {
                this.WindowsBehavior.OpenAppointmentWindows.Last().Value.Close();
            }

            FinalizeClipboard();
        }
        /// <summary>
        /// Queued actions are flushed when the control appears. A fresh timer then refreshes the
        /// current-time display every 30 seconds, and it is dropped again on unload.
        /// </summary>
        void OnLoaded(object sender, RoutedEventArgs e) {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            ActionQueue.ForceRunAllQueuedActions();

            currentTimeTimer = new DispatcherTimer();
            currentTimeTimer.Interval = TimeSpan.FromSeconds(30);
            currentTimeTimer.Tick += OnCurrentTimeTimer;
            currentTimeTimer.Start();

            InitializeClipboard();
        }
        /// <summary>
        /// Only ViewVisualData is refreshed; other kinds of visual data are left alone.
        /// </summary>
        void OnCurrentTimeTimer(object sender, EventArgs e) {
            if (ActiveView == null) return;
            ViewVisualData viewVisualData = ActiveView?.VisualData as ViewVisualData;
            if (viewVisualData != null) {
                viewVisualData.UpdateCurrentTime();
            }
        }
        /// <summary>
        /// Any change to the triggered reminders, removals included, tries to show the reminders
        /// window, but only when the command exists and can execute.
        /// </summary>
        void OnTriggeredRemindersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if (Commands.ShowRemindersWindowCommand != null && Commands.ShowRemindersWindowCommand.CanExecute(null))
                Commands.ShowRemindersWindowCommand.Execute(null);
        }
        /// <summary>
        /// OnDataSourceChanged ignores calls made before initialization. A data source assigned
        /// earlier is therefore attached here, by replaying the change with a null old value.
        /// </summary>
        void InitDataSource() {
            if (DataSource != null)
                OnDataSourceChanged(null, DataSource);
        }
        /// <summary>
        /// Clearing TimeZoneInfo's cached data makes the new system settings visible before the
        /// engine is rebuilt and data is refreshed.
        /// </summary>
        void SyncTimeZones() {
            TimeZoneInfo.ClearCachedData();
            OnTimeZoneChangedCore();
        }
        /// <summary>
        /// SyncTimeZones is wrapped in a WeakEventHandler. Its second delegate removes the handler
        /// from the static SystemEvents.TimeChanged event.
        /// </summary>
        void SubscribeTimeSystemEvents() {
            this.useTimeChangedWeakEventHandler = new WeakEventHandler<SchedulerControl, EventArgs, EventHandler>(
                this,
                (s, o, ea) => { s.SyncTimeZones(); },
                (wh, o) => { UnsubscribeTimeChangedCore(wh.Handler); },
                wh => wh.Handler);
            SubscribeTimeChangedCore(useTimeChangedWeakEventHandler.Handler);
        }
        /// <summary>
        /// Safe to call when not subscribed; the field is nulled after the handler is removed.
        /// </summary>
        void UnSubscribeTimeSystemEvents() {
            if (useTimeChangedWeakEventHandler != null) {
                UnsubscribeTimeChangedCore(useTimeChangedWeakEventHandler.Handler);
                useTimeChangedWeakEventHandler = null;
            }
        }
        [System.Security.SecuritySafeCritical]
        static void SubscribeTimeChangedCore(EventHandler handler) {
            SystemEvents.TimeChanged += handler;
        }
        [System.Security.SecuritySafeCritical]
        static void UnsubscribeTimeChangedCore(EventHandler handler) {
            SystemEvents.TimeChanged -= handler;
        }
        /// <summary>
        /// The subscription follows TimeZone. Going from a set zone to null subscribes, setting any
        /// zone unsubscribes, and null to null does neither. The core update always runs.
        /// </summary>
        void OnTimeZoneChanged(TimeZoneInfo oldValue, TimeZoneInfo newValue) {
            if (newValue == null && oldValue != null)
                SubscribeTimeSystemEvents();
            else if (newValue != null)
                UnSubscribeTimeSystemEvents();
            OnTimeZoneChangedCore();
        }
        /// <summary>
        /// The engine is rebuilt first, so that appointments and time regions are refreshed in the
        /// new zone before the view change is queued.
        /// </summary>
        void OnTimeZoneChangedCore() {
            UpdateTimeZones();
            RefreshData(RefreshDataKind.Appointments | RefreshDataKind.TimeRegions);
            QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged);
        }
        void UpdateTimeZones() {
            // A null TimeZone falls back to the local zone. A new engine object replaces the old
            // one on each call.
            TimeZoneInfo timeZone = TimeZone ?? DevExpress.XtraScheduler.Native.TimeZoneEngine.Local;
            TimeZoneEngine = new DevExpress.XtraScheduler.Native.TimeZoneEngine() { OperationTimeZone = timeZone };
        }
        /// <summary>
        /// Ignored before initialization, when InitViews sets Start instead. startChangedLocker
        /// means a Start change made while a view is handling the previous one is not forwarded
        /// again.
        /// </summary>
        void OnStartChanged(DateTime oldValue, DateTime newValue) {
            if (!IsInitialized)
                return;
            startChangedLocker.DoLockedActionIfNotLocked(() => {
                if (ActiveView != null) {
                    if (ActiveView is SchedulerViewBase)
                        ((SchedulerViewBase)ActiveView).OnStartChanged();
                    if (ActiveView is AgendaView)
                        ((AgendaView)ActiveView).OnStartChanged();
                }
            });
        }
        /// <summary>
        /// Ignored before initialization, since InitDataSource replays it later. The old source is
        /// detached as a logical child and loses its Scheduler. The new one is attached and pointed
        /// at this control. Queued actions are then flushed.
        /// </summary>
        void OnDataSourceChanged(DataSource oldValue, DataSource newValue) {
            if (!IsInitialized)
                return;
            DataSource newDataSource = (DataSource)newValue;
            DataSource oldDataSource = (DataSource)oldValue;
            if (oldDataSource != null) {
                RemoveLogicalChildCore(oldDataSource);
                oldDataSource.Scheduler = null;
            }
            if (newDataSource != null) {
                AddLogicalChildCore(newDataSource);
                newDataSource.Scheduler = this;
            }
            ActionQueue.ForceRunAllQueuedActions();
        }
        /// <summary>
        /// Forwards the new list to the appointment selection controller.
        /// </summary>
        void OnSelectedAppointmentsSourceChanged(IList oldValue, IList newValue) {
            appointmentSelectionController.SelectedAppointmentsSource = newValue;
        }
        /// <summary>
        /// The resource update and the queued view change share one batch.
        /// </summary>
        void OnGroupTypeChanged(SchedulerGroupType oldValue, SchedulerGroupType newValue) {
            UpdateFilterTimeStamp(true, true);
            ActionQueue.Batch(() => {
                if (ActiveView != null)
                    ActiveView.Update(UpdateActions.UpdateResources);
                QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged);
            });
        }
        /// <summary>
        /// Ignored while InitViews adds the default views, before initialization, or when no index
        /// is set. The index is clamped into the new range: index 6 with four views left becomes 3.
        /// With no views left it becomes 0, and GetViewByIndex then returns null. An unchanged
        /// index reruns the handler so ActiveView picks up whatever view now sits at that position.
        /// </summary>
        void OnViewsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if (lockViewsCollectionChanged)
                return;
            if (!IsInitialized || ActiveViewIndex == -1)
                return;
            int newActiveViewIndex = Math.Max(0, Math.Min(ActiveViewIndex, views.Count - 1));
            if (ActiveViewIndex != newActiveViewIndex)
                SetCurrentValue(ActiveViewIndexProperty, newActiveViewIndex);
            else
                OnActiveViewIndexChanged(newActiveViewIndex, newActiveViewIndex);
        }
        /// <summary>
        /// lockActiveViewChanged is held while this method runs, so the ActiveView assignment does
        /// not come back through OnActiveViewChanged and set the index again. ActiveViewType
        /// becomes the new view's type, or null when the index matches no view.
        /// </summary>
        void OnActiveViewIndexChanged(int oldValue, int newValue) {
            if (!IsInitialized)
                return;
            lockActiveViewChanged = true;
            try {
                ViewBase activeView = GetViewByIndex(newValue);
                SetCurrentValue(ActiveViewTypeProperty, activeView == null ? (ViewType?)null : activeView.Type);
                ActionQueue.Batch(() => {
                    ActiveView = activeView;
                    ViewBase oldView = GetViewByIndex(oldValue);
                    if (oldView is ListViewBase)
                        ((ListViewBase)oldView).UnSubscribeSelection();
                    // Selection is switched only when moving into or out of a ListView, not
                    // between two ListViews or two other views.
                    if (oldView is ListView && !(activeView is ListView) || !(oldView is ListView) && activeView is ListView)
                        appointmentSelectionController.SwitchSelection();
                    SetViewIsSelected(oldView, activeView);
                    // A non-empty selected interval moves Start to its start date, so the new view
                    // opens on the selection.
                    if (!SelectedInterval.IsEmpty)
                        Start = SelectedInterval.Start.Date;
                    if (KeyboardBehavior != null)
                        this.KeyboardBehavior.UpdateKeys();

                    ActiveView?.Update(UpdateActions.UpdateIntervals | UpdateActions.UpdateResources);
                    SyncronizeViewsStart(oldView, activeView);
                    UpdateFilterTimeStamp(true, true);
                    QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged);
                });
            }
            finally {
                lockActiveViewChanged = false;
            }
        }
        /// <summary>
        /// A null type clears the index to -1. Otherwise the index of the first view of that type
        /// is used, and FindIndex gives -1 when none matches.
        /// </summary>
        void OnActiveViewTypeChanged(ViewType? oldValue, ViewType? newValue) {
            if (!newValue.HasValue)
                SetCurrentValue(ActiveViewIndexProperty, -1);
            else
                SetCurrentValue(ActiveViewIndexProperty,
                    Views.FindIndex(x => x.Type == newValue));
        }
        /// <summary>
        /// Indices out of range, -1 included, give null instead of throwing.
        /// </summary>
        ViewBase GetViewByIndex(int index) {
            if (index < 0 || index >= views.Count)
                return null;
            return Views[index];
        }
        /// <summary>
        /// Runs inside visibleIntervalsEventLocker. It does nothing before initialization or while
        /// OnActiveViewIndexChanged is assigning ActiveView itself. A view that is not in views
        /// maps to index -1.
        /// </summary>
        void OnActiveViewChanged(ViewBase oldValue, ViewBase newValue) {
            visibleIntervalsEventLocker.DoLockedAction(() => {
                if (!IsInitialized)
                    return;
                if (lockActiveViewChanged)
                    return;
                int index = newValue == null ? -1 : views.IndexOf(newValue);
                SetViewIsSelected(oldValue, newValue);
                this.SetCurrentValue(ActiveViewIndexProperty, index);
            });
        }
        /// <summary>
        /// IsActive is changed only where it differs. ActiveViewChanged is raised even when old and
        /// new are the same view.
        /// </summary>
        void SetViewIsSelected(ViewBase oldValue, ViewBase newValue) {
            if (oldValue != null && oldValue.IsActive)
                oldValue.IsActive = false;
            if (newValue != null && !newValue.IsActive)
                newValue.IsActive = true;
            RaiseActiveViewChanged(oldValue, newValue);
        }
        /// <summary>
        /// Seven default views are added under lockViewsCollectionChanged, so each Add does not
        /// trigger re-selection. The active view then comes from ActiveViewIndex, else
        /// ActiveViewType, else ActiveView, else index 0. Active flags are cleared first on the
        /// index and type paths, so only the chosen view stays active.
        /// </summary>
        void InitViews() {
            if (views.Count == 0) {
                lockViewsCollectionChanged = true;
                views.Add(new DayView());
                views.Add(new WorkWeekView());
                views.Add(new WeekView());
                views.Add(new MonthView());
                views.Add(new TimelineView());
                views.Add(new AgendaView());
                views.Add(new ListView());
                lockViewsCollectionChanged = false;
            }
            if (ActiveViewIndex != -1) {
                views.Where(v => v.IsActive).ForEach(v => v.IsActive = false);
                OnActiveViewIndexChanged(ActiveViewIndex, ActiveViewIndex);
            }
            else if (ActiveViewType != null) {
                views.Where(v => v.IsActive).ForEach(v => v.IsActive = false);
                OnActiveViewTypeChanged(ActiveViewType, ActiveViewType);
            }
            else if (ActiveView != null) {
                OnActiveViewChanged(ActiveView, ActiveView);
            }
            else {
                ActiveViewIndex = 0;
            }
            if (ActiveView == null)
                return;
            ActiveView.Update(UpdateActions.UpdateIntervals);

            // Start is aligned to the first visible interval, and the stored cell selection is
            // restored.
            if (VisibleIntervals.Count > 0)
                SetCurrentValue(StartProperty, VisibleIntervals[0].Start);
            CellSelectionController.SetSelection(SelectedInterval, SelectedResource);
        }
        /// <summary>
        /// From timeline to a day-based view, the top row takes the timeline start's time of day.
        /// This happens when the base scale is hourly or when the two start dates differ. From a
        /// day-based view to timeline, Start is the visible date plus the top row time, so a date
        /// with TopRowTime 09:00 gives 09:00 on that date.
        /// </summary>
        void SyncronizeViewsStart(ViewBase oldView, ViewBase newView) {
            if (oldView is TimelineView && newView is DayViewBase) {
                DayViewBase dayView = (DayViewBase)newView;
                TimelineView timeView = (TimelineView)oldView;
                if (timeView.GetBaseTimeScale() is TimeScaleHour
                    || dayView.VisibleInterval.Start.Date != timeView.ScaleController.Start.Date)
                    dayView.TopRowTime = timeView.ScaleController.Start.TimeOfDay;
            }
            if (oldView is DayViewBase && newView is TimelineView) {
                DayViewBase dayView = (DayViewBase)oldView;
                Start = dayView.VisibleInterval.Start.Date.Add(dayView.TopRowTime);
            }
        }
    }
}
