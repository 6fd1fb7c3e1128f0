/*
 * Property-change handlers and helpers of SchedulerControl. Most return early until the control is
 * initialized and has an active view. They push new values to the selection controllers or the
 * active view and then queue or run scheduler change actions. They also listen to the window's
 * clipboard to refresh the paste command, rebuild the visible resources from the grouping setting,
 * and force-close edit windows of removed appointments. Measuring rejects infinite sizes unless
 * that is allowed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Interop;
using DevExpress.Data.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.Scheduling.Automation;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.Garsator.Scheduling {
    public partial class SchedulerControl : SchedulerControlBase, ITimeZoneHost, IAppointmentFlyoutProvider {
        /// <summary>
        /// Only SchedulerViewBase and AgendaView views are told about the change; other view types,
        /// or no view, are ignored.
        /// </summary>
        private void OnLimitIntervalChanged(DateTimeRange oldValue, DateTimeRange newValue) {
            if (!IsInitialized) {
                return;
            }
            var schedulerView = ActiveView as SchedulerViewBase;
            if (schedulerView != null) {
                schedulerView.OnLimitIntervalChanged();
            }
            var agendaView = ActiveView as AgendaView;
            if (agendaView != null) {
                agendaView.OnLimitIntervalChanged();
            }
        }
        internal void UpdateStart(DateTime start) {
            // Start is set inside FreezeSelectionWhileDo, so the cell selection controller holds
            // the selection while the start date changes.
            CellSelectionController.FreezeSelectionWhileDo(() => Start = start);
        }
        internal void UpdateCellSelection(DateTimeRange selectedRange) {
            CellSelectionController.SetSelection(selectedRange, SelectedResource);
        }
        /// <summary>
        /// Moves both ends by the same shift: a 10:00–11:00 selection shifted by one day becomes
        /// 10:00–11:00 on the next day. An empty selection stays empty.
        /// </summary>
        internal DateTimeRange CreateShiftedSelectedInterval(TimeSpan shift) {
            if (SelectedInterval.IsEmpty)
                return DateTimeRange.Empty;
            return new DateTimeRange(SelectedInterval.Start.Add(shift), SelectedInterval.End.Add(shift));
        }
        /// <summary>
        /// A valid value is clipped to the full notification range; an invalid value is replaced by
        /// that whole range.
        /// </summary>
        DateTimeRange CoerceLimitInterval(DateTimeRange value) {
            if (value.IsValid)
                return NotificationTimeInterval.FullRange.ToDateTimeRange().Intersect(value, true);
            return NotificationTimeInterval.FullRange.ToDateTimeRange();
        }
        void OnAllowAppointmentMultiSelectChanged(bool oldValue, bool newValue) {
            AppointmentSelectionController.AllowAppointmentMultiSelect = newValue;
        }
        void OnAllowCellMultiSelectChanged(bool oldValue, bool newValue) {
            CellSelectionController.AllowMultiSelect = newValue;
        }
        void OnShowOnlyResourceAppointmentsChanged() {
            if (IsInitialized && ActiveView != null) {
                // The flags mark only the appointment filter as stale; the time-region handler
                // below marks only the region filter.
                UpdateFilterTimeStamp(true, false);
                QueueOrRunApplyChanges(SchedulerChangeActions.AppointmentsChanged);
            }
        }
        void OnShowOnlyResourceTimeRegionsChanged() {
            if (IsInitialized && ActiveView != null) {
                UpdateFilterTimeStamp(false, true);
                QueueOrRunApplyChanges(SchedulerChangeActions.UpdateLayoutTimeRegions);
            }
        }
        void OnFirstDayOfWeekChanged(DayOfWeek oldValue, DayOfWeek newValue) {
            if (!IsInitialized)
                return;
            if (ActiveView == null)
                return;
            // Intervals are rebuilt before change actions are queued and the event is raised, so
            // handlers see the new week layout.
            ActiveView.Update(UpdateActions.UpdateIntervals);
            QueueOrRunApplyChanges(SchedulerChangeActions.VisibleIntervalsChanged);
            RaiseFirstDayOfWeekChanged();
        }
        void OnWorkDaysChanged(WeekDays oldValue, WeekDays newValue) {
            if (!IsInitialized)
                return;
            if (ActiveView == null)
                return;
            ActiveView.Update(UpdateActions.UpdateIntervals);
            RaiseWorkDaysChanged();
            QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged);
        }
        void OnWorkTimeChanged(TimeSpanRange oldValue, TimeSpanRange newValue) {
            // Unlike the handlers above, this one raises and queues without checking
            // initialization or the active view.
            RaiseWorkTimeChanged();
            QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged);
        }
        void InitializeClipboard() {
            // A listener is created only when the control is hosted in an HwndSource; otherwise
            // clipboard changes do not refresh the paste command.
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            if (source == null)
                return;
            clipboardListener = new ClipboardChangeListener(source);
            clipboardListener.OnClipboardChanged += OnClipboardContentChanged;
        }
        void FinalizeClipboard() {
            if (clipboardListener != null) {
                clipboardListener.OnClipboardChanged -= OnClipboardContentChanged;
                clipboardListener.FreeResources();
                // Nulled after freeing, so a second call does nothing.
                clipboardListener = null;
            }
        }
        void OnClipboardContentChanged(object sender, EventArgs e) {
            var pasteCommand = Commands.PasteFromClipboardCommand as DelegateCommand;
            // CanExecute is refreshed only when the paste command is a DelegateCommand.
            if (pasteCommand != null)
                pasteCommand.RaiseCanExecuteChanged();
        }

        internal void UpdateActualGroupTypeAndVisibleResources() {
            // Grouping falls back to None when no grouping is set or no resource is visible. The
            // visible list then holds the single empty resource, and work is queued only if the
            // actual group type was changing.
            if (GroupType == SchedulerGroupType.None || ResourceItems.VisibleResources.Count == 0) {
                if (ActualGroupType != SchedulerGroupType.None) {
                    ActualGroupType = SchedulerGroupType.None;
                    visibleResources.Clear();
                    visibleResources.Add(ResourceItemEmpty.Resource);
                    CellSelectionController.ClearSelectedResource();
                    QueueApplyChanges(SchedulerChangeActions.ActiveViewChanged);
                }
                return;
            }
            // Otherwise the visible resources are copied and a view change is queued every time,
            // even if the group type did not change.
            ActualGroupType = GroupType;
            visibleResources.Clear();
            visibleResources.AddRange(ResourceItems.VisibleResources);
            QueueApplyChanges(SchedulerChangeActions.ActiveViewChanged);
        }
        void OnAppointmentItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            var storage = this.WindowsBehavior.OpenAppointmentWindows;
            Window window;
            // Only Remove and Reset close windows; Add, Replace and Move leave open windows alone.
            switch (e.Action) {
                case NotifyCollectionChangedAction.Remove :
                    foreach (AppointmentItem item in e.OldItems) {
                        if (storage.TryGetValue(item, out window)) {
                            ForceCloseAppointmentWindow(window);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Keys are copied to a list first, so the dictionary is not enumerated while
                    // its windows are being closed.
                    var keys = this.WindowsBehavior.OpenAppointmentWindows.Keys.ToList();
                    foreach (AppointmentItem key in keys) {
                        ForceCloseAppointmentWindow(storage[key]);
                    }
                    break;
            }
        }
        /// <summary>
        /// The window's DataContext must be an AppointmentWindowViewModel; ForceCloseWindow is set
        /// before Close is called.
        /// </summary>
        void ForceCloseAppointmentWindow(Window window) {
            ((AppointmentWindowViewModel)window.DataContext).ForceCloseWindow = true;
            window.Close();
        }
        protected override Size MeasureOverride(Size avSize) {
            // The infinite-size check is skipped in design mode or when the static
            // AllowInfiniteSize flag is set.
            if (!ViewModelBase.IsInDesignMode && !AllowInfiniteSize) {
                if (Double.IsPositiveInfinity(avSize.Width) || Double.IsPositiveInfinity(avSize.Height)) {
                    throw new InvalidOperationException("By default, the SchedulerControl does not allow an infinite width or height. To overcome this, place the SchedulerControl into a container that will give a finite width and height to the SchedulerControl, or manually specify the SchedulerControl's Width/MaxWidth and Height/MaxHeight. Note that you can also avoid this exception by setting the static SchedulerControl.AllowInfiniteSize property to True.");
                }
            }
            return base.MeasureOverride(avSize);
        }

        protected override AutomationPeer OnCreateAutomationPeer() {
            return new SchedulerAutomationPeer(this);
        }
    }
}
