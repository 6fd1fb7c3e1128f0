/*
 * Presents the scheduler as a month grid: the visible range is one interval of whole weeks
 * covering MonthCount calendar months, counted from the month of the scheduler's start date.
 * Navigation moves the start by MonthCount months. When the scheduler has a limit interval,
 * navigation goes through LimitIntervalHelper instead of plain month arithmetic. Property changes
 * reach the view in one of three ways: a control refresh, a queued ActiveViewChanged apply, or a
 * recalculation of the visible intervals. Visual data is built according to the scheduler's group
 * type, while keyboard cell selection always uses the group-by-resource selection manager.
 * ShowWorkDaysOnly trims the visible range and selections to working days.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Scheduling.Internal {
    [StyleTypedProperty(Property = "CellStyle", StyleTargetType = typeof(MonthCellControl))]
    [StyleTypedProperty(Property = "AppointmentStyle", StyleTargetType = typeof(MonthAppointmentControl))]
    public class OneMonthView : SchedulerViewBase {
        public static readonly DependencyProperty DateHeaderUseUpperCaseProperty;
        public static readonly DependencyProperty DateHeaderStringFormatProperty;
        public static readonly DependencyProperty DateHeaderStringFormatsProperty;
        public static readonly DependencyProperty AppointmentContentTemplateProperty;
        public static readonly DependencyProperty AppointmentContentTemplateSelectorProperty;
        public static readonly DependencyProperty AppointmentMinHeightProperty;
        public static readonly DependencyProperty AppointmentStyleProperty;
        public static readonly DependencyProperty CellContentTemplateProperty;
        public static readonly DependencyProperty CellContentTemplateSelectorProperty;
        public static readonly DependencyProperty CellStyleProperty;
        public static readonly DependencyProperty MonthCountProperty;
        public static readonly DependencyProperty ShowWorkDaysOnlyProperty;
        public static readonly DependencyProperty HighlightEvenMonthsProperty;
        public static readonly DependencyProperty WeeksAutoHeightProperty;
        public static readonly DependencyProperty WeekMinHeightProperty;
        public static readonly DependencyProperty WeekMaxHeightProperty;

        /// <summary>
        /// Registers every dependency property with its default and change callback: MonthCount 1,
        /// AppointmentMinHeight 20, WeekMinHeight 50 and WeekMaxHeight 100. It also overrides the
        /// base appointment flags so that status, location, arrow, recurrence and reminder images
        /// are shown and interval and description are hidden. The DateHeaderStringFormats default
        /// is picked from SchedulerControl.UseClassicStyle once, when the type is initialized.
        /// </summary>
        static OneMonthView() {
            DependencyPropertyRegistrator<OneMonthView>.New()
                .Register(x => x.DateHeaderUseUpperCase, out DateHeaderUseUpperCaseProperty, true, x => { x.UpdateViewControl(); })
                .Register(x => x.DateHeaderStringFormat, out DateHeaderStringFormatProperty, null, x => { x.UpdateViewControl(); })
                .Register(x => x.DateHeaderStringFormats, out DateHeaderStringFormatsProperty, SchedulerControl.UseClassicStyle ? FormatHelper.MonthViewDateHeaderStringFormats_Classic : FormatHelper.MonthViewDateHeaderStringFormats,
                    x => { x.UpdateViewControl(); })
            .OverrideDefaultStyleKey()
                .OverrideMetadata(SchedulerViewBase.ShowAppointmentStatusProperty, true, null, 0)
                .OverrideMetadata(SchedulerViewBase.ShowAppointmentIntervalProperty, false, null, 0)
                .OverrideMetadata(SchedulerViewBase.ShowAppointmentLocationProperty, true, null, 0)
                .OverrideMetadata(SchedulerViewBase.ShowAppointmentDescriptionProperty, false, null, 0)
                .OverrideMetadata(SchedulerViewBase.ShowAppointmentArrowImagesProperty, true, null, 0)
                .OverrideMetadata(SchedulerViewBase.ShowAppointmentRecurrenceImageProperty, true, null, 0)
                .OverrideMetadata(SchedulerViewBase.ShowAppointmentReminderImageProperty, true, null, 0)
            .Register(x => x.MonthCount, out MonthCountProperty, 1, (x, oldValue, newValue) => { x.OnMonthCountChanged(oldValue, newValue); })
                .Register(x => x.AppointmentMinHeight, out AppointmentMinHeightProperty, 20d)
                .Register(x => x.CellStyle, out CellStyleProperty, null)
                .Register(x => x.CellContentTemplate, out CellContentTemplateProperty, null)
                .Register(x => x.CellContentTemplateSelector, out CellContentTemplateSelectorProperty, null)
                .Register(x => x.AppointmentStyle, out AppointmentStyleProperty, null)
                .Register(x => x.AppointmentContentTemplate, out AppointmentContentTemplateProperty, null)
                .Register(x => x.AppointmentContentTemplateSelector, out AppointmentContentTemplateSelectorProperty, null)
                .Register(x => x.ShowWorkDaysOnly, out ShowWorkDaysOnlyProperty,
                    false, x => { x.OnShowWorkDaysOnlyChanged(); })
                .Register(x => x.HighlightEvenMonths, out HighlightEvenMonthsProperty,
                    true, x => { x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged); })
                .Register(x => x.WeeksAutoHeight, out WeeksAutoHeightProperty, true, x => { x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged); })
                .Register(x => x.WeekMinHeight, out WeekMinHeightProperty, 50d, x => { x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged); })
                .Register(x => x.WeekMaxHeight, out WeekMaxHeightProperty, 100d, x => { x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged); })
                ;
        }

        [Description("Specifies whether to capitalize the header text. This is a dependency property.")]
        public bool DateHeaderUseUpperCase
        {
            get { return (bool)GetValue(DateHeaderUseUpperCaseProperty); }
            set { SetValue(DateHeaderUseUpperCaseProperty, value); }
        }
        [Description("Specifies the format of the string displayed in date headers. This is a dependency property.")]
        public string DateHeaderStringFormat
        {
            get { return (string)GetValue(DateHeaderStringFormatProperty); }
            set { SetValue(DateHeaderStringFormatProperty, value); }
        }
        [Description("Specifies the formats of the string displayed in date headers. This is a dependency property.")]
        public IEnumerable<string> DateHeaderStringFormats
        {
            get { return (IEnumerable<string>)GetValue(DateHeaderStringFormatsProperty); }
            set { SetValue(DateHeaderStringFormatsProperty, value); }
        }
        [Description("")]
        public int MonthCount
        {
            get { return (int)GetValue(MonthCountProperty); }
            set { SetValue(MonthCountProperty, value); }
        }
        [Description("Gets or sets the minimum height of appointments in the Month View. This is a dependency property.")]
        public double AppointmentMinHeight
        {
            get { return (double)GetValue(AppointmentMinHeightProperty); }
            set { SetValue(AppointmentMinHeightProperty, value); }
        }
        [Description("Gets or sets the style of time cells in the Month View. This is a dependency property.")]
        public Style CellStyle
        {
            get { return (Style)GetValue(CellStyleProperty); }
            set { SetValue(CellStyleProperty, value); }
        }
        [Description("Gets or sets the data template used to display the content of time cells in the Month View. This is a dependency property.")]
        public DataTemplate CellContentTemplate
        {
            get { return (DataTemplate)GetValue(CellContentTemplateProperty); }
            set { SetValue(CellContentTemplateProperty, value); }
        }
        [Description("Gets or sets an object that selects a time cell content template based on custom logic. This is a dependency property.")]
        public DataTemplateSelector CellContentTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(CellContentTemplateSelectorProperty); }
            set { SetValue(CellContentTemplateSelectorProperty, value); }
        }
        [Description("Gets or sets the style of appointments in the Month View. This is a dependency property.")]
        public Style AppointmentStyle
        {
            get { return (Style)GetValue(AppointmentStyleProperty); }
            set { SetValue(AppointmentStyleProperty, value); }
        }
        [Description("Gets or sets the data template used to display the content of appointments in the Month View. This is a dependency property.")]
        public DataTemplate AppointmentContentTemplate
        {
            get { return (DataTemplate)GetValue(AppointmentContentTemplateProperty); }
            set { SetValue(AppointmentContentTemplateProperty, value); }
        }
        [Description("Gets or sets an object that selects an appointment content template based on custom logic. This is a dependency property.")]
        public DataTemplateSelector AppointmentContentTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(AppointmentContentTemplateSelectorProperty); }
            set { SetValue(AppointmentContentTemplateSelectorProperty, value); }
        }
        [Description("Gets or sets a value indicating whether the Month View should display its data for the working days only. This is a dependency property.")]
        public bool ShowWorkDaysOnly
        {
            get { return (bool)GetValue(ShowWorkDaysOnlyProperty); }
            set { SetValue(ShowWorkDaysOnlyProperty, value); }
        }
        [Description("Specifies whether to highlight even months. This is a dependency property.")]
        public bool HighlightEvenMonths
        {
            get { return (bool)GetValue(HighlightEvenMonthsProperty); }
            set { SetValue(HighlightEvenMonthsProperty, value); }
        }
        public bool WeeksAutoHeight
        {
            get { return (bool)GetValue(WeeksAutoHeightProperty); }
            set { SetValue(WeeksAutoHeightProperty, value); }
        }
        public double WeekMinHeight
        {
            get { return (double)GetValue(WeekMinHeightProperty); }
            set { SetValue(WeekMinHeightProperty, value); }
        }
        public double WeekMaxHeight
        {
            get { return (double)GetValue(WeekMaxHeightProperty); }
            set { SetValue(WeekMaxHeightProperty, value); }
        }
        public override ViewType Type { get { return ViewType.MonthView; } }
        /// <summary>
        /// Integer division of the whole visible span by seven, so a 35-day span gives 5. It is 0
        /// while the view is not attached to a scheduler.
        /// </summary>
        public int WeekCount { get { return Scheduler == null ? 0 : Scheduler.InnerVisibleIntervals.Interval.Duration.Days / 7; } }
        /// <summary>
        /// Length in days of the first visible interval, or 0 without a scheduler.
        /// </summary>
        public int WeekDaysCount { get { return Scheduler == null ? 0 : Scheduler.InnerVisibleIntervals.First().Duration.Days; } }
        /// <summary>
        /// Hands back the scheduler's own interval collection rather than a separate one, so it is
        /// null until a scheduler is attached.
        /// </summary>
        internal override TimeIntervalCollection InnerActualVisibleIntervals { get { return Scheduler == null ? null : Scheduler.InnerVisibleIntervals; } }
        /// <summary>
        /// Without a scheduler, falls back to the default value registered for
        /// SchedulerControl.WorkDaysProperty, so callers get a usable WeekDays value before
        /// attachment.
        /// </summary>
        internal virtual WeekDays WorkDays { get { return Scheduler != null ? Scheduler.WorkDays : (WeekDays)SchedulerControl.WorkDaysProperty.DefaultMetadata.DefaultValue; } }
        /// <summary>
        /// A single explicit DateHeaderStringFormat takes precedence and is wrapped in a
        /// one-element array. Only when it is null is the DateHeaderStringFormats list used.
        /// </summary>
        internal IEnumerable<string> ActualDateHeaderStringFormats { get { return DateHeaderStringFormat != null ? new[] { DateHeaderStringFormat } : DateHeaderStringFormats; } }

        protected override bool IsRightCellContextMenuPlacementMode { get { return false; } }

        /// <summary>
        /// Both branches update with a one-day selection built from the target day and then
        /// recalculate the intervals from Scheduler.Start. With a limit interval, the date is first
        /// coerced into the limit, so the selection follows the coerced day rather than the
        /// requested one.
        /// </summary>
        internal override void GoToDate(DateTime date) {
            if (!HasLimitInterval) {
                VisibleIntervalsHelper.Update(this, date, CreateMonthTodayRange(date));
                UpdateVisibleIntervals(Scheduler.Start);
                return;
            }
            DateTime start = LimitIntervalHelper.CoerceStart(this, date);
            VisibleIntervalsHelper.Update(this, start, CreateMonthTodayRange(start));
            UpdateVisibleIntervals(Scheduler.Start);
        }
        /// <summary>
        /// Spans midnight of the given day to the next midnight; a time of 14:30 yields that whole
        /// calendar day.
        /// </summary>
        internal DateTimeRange CreateMonthTodayRange(DateTime start) {
            return new DateTimeRange(start.Date, start.Date + TimeSpan.FromDays(1)); ;
        }
        /// <summary>
        /// Forward and backward move by MonthCount months, the same step used by
        /// NavigateNextInterval and NavigatePrevInterval below.
        /// </summary>
        public override void NavigateForward() {
            ShiftStartAndCellSelection(MonthCount);



        }
        public override void NavigateBackward() {
            ShiftStartAndCellSelection(-MonthCount);
        }
        internal override void NavigateNextInterval() {
            ShiftStartAndCellSelection(MonthCount);
        }

        internal override void NavigatePrevInterval() {
            ShiftStartAndCellSelection(-MonthCount);
        }
        /// <summary>
        /// Widens an arbitrary range to whole days on the day scale. For example, 09:00 to 13:00 on
        /// one day becomes midnight of that day to the next midnight.
        /// </summary>
        public override DateTimeRange RoundSelectedInterval(DateTimeRange interval) {
            DateTime start = interval.Start.Date;
            ITimeScale scale = GetBaseTimeScale();
            start = scale.Floor(start);
            DateTime end = scale.Ceil(interval.End);
            return new DateTimeRange(start, end);
        }

        /// <summary>
        /// Zooming is not supported in this view, and both CanZoom checks report false so callers
        /// can disable the commands.
        /// </summary>
        public override void ZoomIn() { }
        internal override bool CanZoomIn() { return false; }

        public override void ZoomOut() { }
        internal override bool CanZoomOut() { return false; }

        /// <summary>
        /// Scrolls the resource page only as far as needed. With FirstVisibleResourceIndex 0,
        /// ResourcesPerPage 3 and resource index 5, the first index becomes 5 - 3 + 1 = 3, so
        /// resources 3 to 5 are shown. A resource before the page simply becomes the first one.
        /// </summary>
        public override void EnsureResourceVisible(ResourceItem resource) {
            int resourceIndex = VisibleResources.IndexOf(resource);
            if (FirstVisibleResourceIndex > resourceIndex)
                FirstVisibleResourceIndex = resourceIndex;
            else if (FirstVisibleResourceIndex + ResourcesPerPage <= resourceIndex)
                FirstVisibleResourceIndex = resourceIndex - ResourcesPerPage + 1;
        }
        /// <summary>
        /// Runs as one batch in the scheduler's action queue, so the appointment-selection clear
        /// and the cell move are applied together. When extending the selection, the intersection
        /// with the visible interval is locked for the duration of the move.
        /// </summary>
        internal override void MoveSelection(SelectionAction direction, bool continueSelection) {
            Scheduler.ActionQueue.Batch(() => {
                Scheduler.AppointmentSelectionController.ClearSelection();
                if (continueSelection)
                    using (LockSelectionIntersectionWithVisibleInterval()) {
                        CreateCellSelectionManager().MoveSelection(direction, continueSelection);
                    }
                else
                    CreateCellSelectionManager().MoveSelection(direction, continueSelection);
            });
        }

        /// <summary>
        /// Only acts when the appointment does not overlap the visible interval; merely touching
        /// its bounds counts as not overlapping. In that case the scheduler start jumps to the
        /// start of the week containing the appointment start, using the scheduler's
        /// FirstDayOfWeek.
        /// </summary>
        internal override void MakeAppointmentVisible(AppointmentItem appointment) {
            if (!InnerActualVisibleIntervals.Interval.IntersectsWithExcludingBoundsEx(DateTimeRangeHelper.ToTimeInterval(appointment))) {
                DateTime weekStart = DaysHelper.CreateWeekStart(appointment.Start, Scheduler.FirstDayOfWeek);
                Scheduler.Start = weekStart;
            }
        }
        /// <summary>
        /// Visual data is rebuilt only while attached, because CreateVisualData reads
        /// Scheduler.ActualGroupType.
        /// </summary>
        internal override void RecreateVisualData() {
            if (Scheduler != null)
                VisualData = CreateVisualData();
        }
        /// <summary>
        /// Date grouping gets the group-by-date visual data. Every other group type falls through
        /// to the group-by-resource variant.
        /// </summary>
        OneMonthViewVisualDataBase CreateVisualData() {
            if (Scheduler.ActualGroupType == SchedulerGroupType.Date)
                return new OneMonthViewGroupByDateVisualData(this);
            return new OneMonthViewGroupByResourceVisualData(this);
        }
        internal override ITimeScale GetBaseTimeScale() {
            return new TimeScaleDay();
        }
        /// <summary>
        /// The default selection is the single day-scale range containing the first moment of the
        /// visible range.
        /// </summary>
        internal override DateTimeRange CreateDefaultSelectedInterval() {
            DateTime date = GetVisibleRange().Start;
            ITimeScale scale = GetBaseTimeScale();
            return scale.GetTimeRange(date);
        }
        /// <summary>
        /// Takes the first day of start's month and rounds it back to the start of its week. It
        /// then takes the first day of the month MonthCount months later and rounds it up to a week
        /// end. For MonthCount 1, a month beginning on a Wednesday with FirstDayOfWeek Sunday
        /// starts on the preceding Sunday and ends on the week boundary after the month's last day.
        /// The collection receives exactly this one interval.
        /// </summary>
        internal override TimeIntervalCollection CalculateVisibleIntervals(DateTime start) {
            WeekIntervalCollection intervals = (WeekIntervalCollection)CreateInnerVisibleIntervals();
            DateTime monthStart = new DateTime(start.Year, start.Month, 1);
            DateTime intervalStart = intervals.RoundToStart(new TimeInterval(monthStart, TimeSpan.Zero));
            DateTime intervalEnd = intervals.RoundToEnd(new TimeInterval(monthStart.AddMonthsSafe(MonthCount), TimeSpan.Zero));
            intervals.Add(new TimeInterval(intervalStart, intervalEnd));
            return intervals;
        }
        /// <summary>
        /// Without ShowWorkDaysOnly this is a plain intersection of the visible range with the
        /// selection. Otherwise both the visible range and the resulting intersection are trimmed
        /// so they begin and end on working days.
        /// </summary>
        internal override DateTimeRange IntersectWithVisibleIntervals(DateTimeRange selection) {
            DateTimeRange visibleIntervalRange = GetVisibleRange();
            WeekDays workDays = Scheduler.WorkDays;
            if (ShowWorkDaysOnly && !visibleIntervalRange.IsEmpty) {
                ITimeScale scale = GetBaseTimeScale();
                DateTime intervalStart = visibleIntervalRange.Start;
                if (!DaysHelper.IsWorkDay(intervalStart.DayOfWeek, workDays))
                    intervalStart = scale.GetNextTimeRange(intervalStart, x => DaysHelper.IsWorkDay(x.Start.DayOfWeek, workDays)).Start;
                // The end is always moved back to the end of the last working day before the
                // visible end. The trimmed range is used only if it still has positive length, so
                // a range with no working days is left as is.
                DateTime intervalEnd = scale.GetPrevTimeRange(visibleIntervalRange.End, x => DaysHelper.IsWorkDay(x.Start.DayOfWeek, workDays)).End;
                if (intervalStart < intervalEnd)
                    visibleIntervalRange = new DateTimeRange(intervalStart, intervalEnd);
            }
            DateTimeRange intersection = visibleIntervalRange.Intersect(selection, true);
            // Trims the intersection start forward to a working day and its end back to a working
            // day. If the trimming collapses the range, the end becomes the start of the next
            // day-scale range after the start. For example, with Monday to Friday work days, a
            // Saturday-to-Monday selection starts on Monday, its end equals the start, so the
            // result covers Monday only.
            if (ShowWorkDaysOnly && !intersection.IsEmpty) {
                ITimeScale scale = GetBaseTimeScale();
                DateTime intersectionStart = intersection.Start;
                if (!DaysHelper.IsWorkDay(intersectionStart.DayOfWeek, workDays))
                    intersectionStart = scale.GetNextTimeRange(intersectionStart, x => DaysHelper.IsWorkDay(x.Start.DayOfWeek, workDays)).Start;
                DateTime intersectionEnd = intersection.End;
                if (!DaysHelper.IsWorkDay(intersectionEnd.DayOfWeek, workDays))
                    intersectionEnd = scale.GetPrevTimeRange(intersectionEnd, x => DaysHelper.IsWorkDay(x.Start.DayOfWeek, workDays)).End;
                return new DateTimeRange(intersectionStart, intersectionStart < intersectionEnd ? intersectionEnd : scale.GetNextTimeRange(intersectionStart).Start);
            }
            return intersection;
        }
        /// <summary>
        /// Creates a week-based collection anchored on the scheduler's FirstDayOfWeek. It
        /// dereferences Scheduler, so it is only called once the view is attached.
        /// </summary>
        protected override TimeIntervalCollection CreateInnerVisibleIntervals() {
            return new WeekIntervalCollection {
                FirstDayOfWeek = Scheduler.FirstDayOfWeek
            };
        }
        /// <summary>
        /// Start changes need no extra handling here; intervals are recalculated by the navigation
        /// methods themselves.
        /// </summary>
        protected override void OnStartChangedCore(DateTime newValue) { }
        /// <summary>
        /// Without a limit, the start moves by shiftedMonths. The selection is then shifted by the
        /// distance between the new and current visible starts; for example, a visible start five
        /// weeks later moves the selection 35 days. With a limit, LimitIntervalHelper proposes a
        /// new start, and a null result means nothing changes.
        /// </summary>
        void ShiftStartAndCellSelection(int shiftedMonths) {
            if (!HasLimitInterval) {
                DateTime shiftedStart = Scheduler.Start.AddMonthsSafe(shiftedMonths);
                VisibleIntervalsHelper.Update(this, shiftedStart, Scheduler.CreateShiftedSelectedInterval(CalculateVisibleIntervals(shiftedStart).Start - InnerActualVisibleIntervals[0].Start));
            } else {
                var shiftedStartCandidate = LimitIntervalHelper.CreateMonthStartOnShift(Scheduler.LimitInterval, Scheduler.FirstDayOfWeek, InnerActualVisibleIntervals.Start, InnerActualVisibleIntervals.End, Scheduler.Start, shiftedMonths);
                if (shiftedStartCandidate.HasValue) {
                    DateTime shiftedStart = shiftedStartCandidate.Value;
                    VisibleIntervalsHelper.Update(this, shiftedStart, LimitIntervalHelper.CreateShiftedSelectedInterval(this, shiftedStart));
                }
            }
        }
        /// <summary>
        /// A group-by-resource selection manager is created for every move, whatever the
        /// scheduler's actual group type.
        /// </summary>
        OneMonthViewCellSelectionManager CreateCellSelectionManager() {
            return new OneMonthViewGroupByResourceSelectionManager(Scheduler, this);
        }
        /// <summary>
        /// Guards OnMonthCountChanged against being re-entered while it is already running.
        /// </summary>
        Locker monthCountChangedLocker = new Locker();
        /// <summary>
        /// Changes made before the scheduler is attached and initialized are ignored, because the
        /// intervals will be calculated later anyway. Afterwards, the intervals are recalculated
        /// from the current start and a VisibleIntervalsChanged apply is queued or run.
        /// </summary>
        void OnMonthCountChanged(int oldValue, int newValue) {
            monthCountChangedLocker.DoLockedActionIfNotLocked(() => {
                if (Scheduler == null || !Scheduler.IsInitialized)
                    return;
                UpdateVisibleIntervals(Scheduler.Start);
                QueueOrRunApplyChanges(SchedulerChangeActions.VisibleIntervalsChanged);
            });
        }
        /// <summary>
        /// The intervals are updated before ActiveViewChanged is queued, so the view is reapplied
        /// against the new work-day range.
        /// </summary>
        private void OnShowWorkDaysOnlyChanged() {
            Update(UpdateActions.UpdateIntervals);
            QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged);
        }
    }
}
